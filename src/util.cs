using System;
using System.Windows.Forms;
using System.Data;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Threading.Tasks;

using System.Timers;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;




namespace TalmeVel
{
    public partial class util
    {

        private const string TRIAL_FEATURE_NAME = "TrialMode";
        private const string ACCOUNTING_INTEGRATION_WORK_ORDER_STATUS_NAME = "z_Accounting integration edit";

        public static Guid QBI_INTEGRATION_ID
        {
            get
            {
                return new Guid("{82CD3609-4601-4C1A-9633-7836F92D2D06}");
            }
        }


        //  ============================  HttpClient stuff =====================

        //Test route that can be used to confirm ellgibility
        public const string TEST_ROUTE = "notify/hello";

        public const string API_BASE_ROUTE = "api/v8/";

        const int MAX_TRIES = 3;
        const int API_RETRY_DELAY = 3000;    //Three second delay between attempts on API fail..        

        internal static string ApiBaseUrl { get; set; }
        internal static string GuessClientUrl { get; set; }
        internal static string JWT { get; set; }
        internal static string GarroNexUserName { get; set; }
        internal static AuthorizationRoles GarroNexUserRoles { get; set; }

        internal static UserType GarroNexUserType { get; set; }

        public static void InitClient()
        {
            // Any existing client is disposed before a new one replaces it, so a request still in
            // flight on the old client may fail.
            if (client != null)
            {
                client.Dispose();
                client = null;
            }

            client = new HttpClient();
            client.Timeout = TimeSpan.FromSeconds(HTTPCLIENT_TIMEOUT_SECONDS);
        }

        //Validate Address and also log in again
        //call initial test route to check if server present and ready to work
        public static async Task<string> InitAndConfirmAddressAsync(string serverUrl)
        {
            //setup url's from address
            ApiBaseUrl = serverUrl;

            InitClient();

            try
            {
                // This uses the raw client with no retry and no auth header, so one failed probe
                // returns "Failed" at once.
                var result = await client.GetAsync(serverUrl + TEST_ROUTE);
                if (result.IsSuccessStatusCode)
                {
                    return "OK";
                }
                else
                {
                    return "Failed: " + result.StatusCode.ToString();
                }
            }
            catch (Exception ex)
            {
                while (ex.InnerException != null) ex = ex.InnerException;
                return "Failed exception: \r\n" + ex.Message;
            }
        }


        /// <summary>
        /// Authenticate with error capture
        /// </summary>
        /// <returns>True if login successful</returns>
        /// <exception cref="Exception">Some exceptions are thrown if the login process fails</exception>
        public static async Task<bool> AuthenticateAsync(string login, string password = null)
        {
            var postob = new
            {
                login,
                password
            };

          
            // The login POST is sent once, not through the retrying PostAsync, so bad credentials
            // are not posted three times; a refused login throws with the server's error.
            return ProcessLoginResponse(
                await TryPostAsync("login", JsonConvert.SerializeObject(postob))
            );
        }

        
        private static bool ProcessLoginResponse(ApiResponse r)
        {
            // A blank response body parses to null, which is treated as a failed login rather than
            // an error.
            if (r.ObjectResponse == null)
            {
                return false;
            }
            else
            {
                if (!r.HttpResponse.IsSuccessStatusCode)
                {
                    return false;
                }
                else
                {
                    // The "l" flag in the login data makes login fail with an exception even
                    // though the server accepted the credentials.
                    if (r.ObjectResponse["data"]["l"].Value<bool>())
                    {
                        throw new Exception("Server login from QBI is disabled due to GarroNex license issue");
                    }
                    // JWT is set here and then sent as a Bearer header on every later GET, POST
                    // and PUT; while it is blank no auth header is sent.
                    JWT = r.ObjectResponse["data"]["token"].Value<string>();

                    GarroNexUserName = r.ObjectResponse["data"]["name"].Value<string>();
                    // Roles and user type arrive as JSON values read as strings and then parsed as
                    // integers before casting to the enums; a non-numeric value throws
                    // FormatException.
                    GarroNexUserRoles = (AuthorizationRoles)int.Parse(r.ObjectResponse["data"]["roles"].Value<string>());
                    GarroNexUserType = (UserType)int.Parse(r.ObjectResponse["data"]["usertype"].Value<string>());
                    return true;
                }
            }
        }

        //GET THE OBJECT and return the response object, all custom error checking removed and just bubbles out exception from HttpRequest
        //Retries up to MAX_TRIES, waits API_RETRY_DELAY between attempts
        public static async Task<ApiResponse> GetAsync(string route)
        {
            Exception FirstException = null;
            // Up to MAX_TRIES attempts with API_RETRY_DELAY ms after each failure, so a call that
            // never succeeds takes at least 3 x 3000 = 9000 ms before throwing. The delay also
            // runs after the last failed try.
            for (int TryCount = 0; TryCount < MAX_TRIES; ++TryCount)
            {
                try
                {
                    return await TryGetAsync(route);
                }
                catch (Exception ex)
                {
                    if (FirstException == null)
                        FirstException = ex;
                }
                //wait for a couple of seconds before trying again
                await Task.Delay(API_RETRY_DELAY);
            }
            // Only the first failure is kept as the inner exception; later failures are dropped,
            // so the reported cause is the earliest one.
            throw new Exception("API call failed after " + MAX_TRIES + " attempts", FirstException);
        }

        //Returns Json object
        private static async Task<ApiResponse> TryGetAsync(string route)
        {
            //Need to build the request so I can add the auth header
            var request = new HttpRequestMessage(HttpMethod.Get, ApiBaseUrl + route);

            //add auth header
            if (!string.IsNullOrWhiteSpace(JWT))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", JWT);
            }

          

            HttpResponseMessage r;
            try
            {
                // Only HttpRequestException is rewrapped with route details; a timeout surfaces as
                // TaskCanceledException and reaches the retry loop unchanged.
                r = await client.SendAsync(request);
            }
            catch (System.Net.Http.HttpRequestException ex)
            {
                string msg = ex.Message;
                string innermsg = "";
                if (ex.InnerException != null)
                {
                    innermsg = ex.InnerException.Message;
                }
                throw new Exception("GET error, route: " + route + "\r\nError:" + msg + "\r\nInner error:" + innermsg + "\r\nStack:" + ex.StackTrace);
            }
            // The body is read before the status check so a failing call can include the server's
            // error text in the exception message.
            var rString = await r.Content.ReadAsStringAsync();
            if (!r.IsSuccessStatusCode)
            {
                throw new Exception(
                    string.Format("GET error, code: {0}, route: {1}\r\n{2}\r\n{3}", (int)r.StatusCode, route, rString, r.ReasonPhrase)
                    );
            }
            else
            {
              
                return new ApiResponse { HttpResponse = r, ObjectResponse = Parse(rString) };
            }
        }

        //POST THE OBJECT and return the response object.  All custom error checking removed and just bubbles out exception from HttpRequest
        public static async Task<ApiResponse> PostAsync(string route, object d)
        {
            return await PostAsync(route, JsonConvert.SerializeObject(d));
        }

        //POST THE STRING JSON OBJECT and return the response object.  All custom error checking removed and just bubbles out exception from HttpRequest and retries automatically on error
        //Call this postasync if posting json to reduce extra serialize/deserialize overhead
        //Retries up to MAX_TRIES, waits API_RETRY_DELAY between attempts
        public static async Task<ApiResponse> PostAsync(string route, string s = null)
        {
            Exception FirstException = null;
            // Every failure is retried, including non-success status codes, so a POST that the
            // server partly handled can be sent up to three times.
            for (int TryCount = 0; TryCount < MAX_TRIES; ++TryCount)
            {
                try
                {
                    return await TryPostAsync(route, s);
                }
                catch (Exception ex)
                {
                    if (FirstException == null)
                        FirstException = ex;
                }
                //wait for a couple of seconds before trying again
                await Task.Delay(API_RETRY_DELAY);
            }
            throw new Exception("API call failed after " + MAX_TRIES + " attempts", FirstException);
        }



        internal static async Task<ApiResponse> TryPostAsync(string route, string postJson = null)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, ApiBaseUrl + route);
         


            //add auth header
            if (!string.IsNullOrWhiteSpace(JWT))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", JWT);
            }



            // A null or whitespace body sends a request with no content at all, not an empty JSON
            // object.
            if (!string.IsNullOrWhiteSpace(postJson))
                request.Content = new StringContent(postJson, Encoding.UTF8, "application/json");

            HttpResponseMessage r;

            try
            {
                r = await client.SendAsync(request);
            }
            catch (System.Net.Http.HttpRequestException ex)
            {
                string msg = ex.Message;
                string innermsg = "";
                if (ex.InnerException != null)
                {
                    innermsg = ex.InnerException.Message;
                }
                throw new Exception("POST error, route: " + route + "\r\nError:" + msg + "\r\nInner error:" + innermsg + "\r\nStack:" + ex.StackTrace);
            }


            var rString = await r.Content.ReadAsStringAsync();

            if (!r.IsSuccessStatusCode)
            {
                // The posted body is left out of the message: it may hold a password or PIN.
                throw new Exception(
                    string.Format("POST error, code: {0}, route: {1}\r\n{2}\r\n{3}", (int)r.StatusCode, route, rString, r.ReasonPhrase)
                    );
            }


            else
            {
                return new ApiResponse { HttpResponse = r, ObjectResponse = Parse(rString) };
            }
        }



         /// <summary>
         /// Returns null for a blank body, so callers that index ObjectResponse["data"] will throw
         /// NullReferenceException on an empty success response.
         /// </summary>
         public static JObject Parse(string jsonString)
        {
            if (string.IsNullOrWhiteSpace(jsonString))
                return null;
            return JObject.Parse(jsonString);
        }

       
        public static long IdFromResponse(ApiResponse r)
        {
            return r.ObjectResponse["data"]["id"].Value<long>();
        }

        /// <summary>
        /// The concurrency token read from "data.concurrency" must be an unsigned integer; a
        /// negative or non-numeric value throws while converting.
        /// </summary>
        public static uint CTokenFromResponse(ApiResponse r)
        {
            return r.ObjectResponse["data"]["concurrency"].Value<uint>();
        }




        //PUT THE OBJECT and return the response object, all custom error checking removed and just bubbles out exception from HttpRequest
        public static async Task<ApiResponse> PutAsync(string route, object d)
        {
            return await PutAsync(route, JsonConvert.SerializeObject(d));
        }

        //PUT THE OBJECT and return the response object, all custom error checking removed and just bubbles out exception from HttpRequest
        //Retries up to MAX_TRIES, waits API_RETRY_DELAY between attempts
        public static async Task<ApiResponse> PutAsync(string route, string s = null)
        {
            Exception FirstException = null;
            for (int TryCount = 0; TryCount < MAX_TRIES; ++TryCount)
            {
                try
                {
                    return await TryPutAsync(route, s);
                }
                catch (Exception ex)
                {
                    if (FirstException == null)
                        FirstException = ex;
                }
                //wait for a couple of seconds before trying again
                await Task.Delay(API_RETRY_DELAY);
            }
            throw new Exception("API call failed after " + MAX_TRIES + " attempts", FirstException);
        }

        //Overload that sends "empty json" for convenience
        public static async Task<ApiResponse> PutAsync(string route)
        {
            Exception FirstException = null;
            for (int TryCount = 0; TryCount < MAX_TRIES; ++TryCount)
            {
                try
                {
                    return await util.TryPutAsync(route, null);
                }
                catch (Exception ex)
                {
                    if (FirstException == null)
                        FirstException = ex;
                }
                //wait for a couple of seconds before trying again
                await Task.Delay(API_RETRY_DELAY);
            }
            throw new Exception("API call failed after " + MAX_TRIES + " attempts", FirstException);
        }



        public static async Task<ApiResponse> TryPutAsync(string route, string putJson = null)
        {
            var request = new HttpRequestMessage(HttpMethod.Put, ApiBaseUrl + route);
            
            
            //add auth header
            if (!string.IsNullOrWhiteSpace(JWT))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", JWT);
            }


            if (!string.IsNullOrWhiteSpace(putJson))
                request.Content = new StringContent(putJson, Encoding.UTF8, "application/json");


            HttpResponseMessage r;

            try
            {
                r = await client.SendAsync(request);
            }
            catch (System.Net.Http.HttpRequestException ex)
            {
                string msg = ex.Message;
                string innermsg = "";
                if (ex.InnerException != null)
                {
                    innermsg = ex.InnerException.Message;
                }
                throw new Exception("PUT error, route: " + route + "\r\nError:" + msg + "\r\nInner error:" + innermsg + "\r\nStack:" + ex.StackTrace + "\r\nPOSTED OBJECT:\r\n" + putJson);
            }


            var rString = await r.Content.ReadAsStringAsync();

            if (!r.IsSuccessStatusCode)
            {
                if (string.IsNullOrWhiteSpace(putJson))
                {
                    putJson = "n/a";
                }

                throw new Exception(
                    string.Format("PUT error, code: {0}, route: {1}\r\n{2}\r\n{3}\r\nPUT OBJECT:\r\n{4}", (int)r.StatusCode, route, rString, r.ReasonPhrase, putJson)
                    );
            }
            else
            {
                return new ApiResponse { HttpResponse = r, ObjectResponse = Parse(rString) };
            }
        }

        /// <summary>
        /// Pre-Flight-Check launch
        /// </summary>
        /// <param name="initErrors">StringBuilder to collect errors preventing initialization</param>
        /// <returns>True of class ready to go, else false, errors to be found in initErrors(StringBulder)</returns>
        public static async Task<bool> InitializeQBI(StringBuilder initErrors)
        {
            //Log the user in with a modal dialog and present any failures there in that dialog
            auth af = new auth();
            
            // Only Cancel stops startup; any other dialog result continues, and the role and
            // license checks below rely on values set by a successful login.
            if (af.ShowDialog() == DialogResult.Cancel)
            {
                return false;
            }

            // Roles are flags, so Accounting only has to be one of the user's roles.
            if (!GarroNexUserRoles.HasFlag(AuthorizationRoles.Accounting))
            {
                initErrors.AppendLine("User must have the \"Accounting\" Role to use QBI\r\n");
                return false;
            }


            //Check the status of the GarroNex license to confirm it's not expired
            ALicense = (await util.GetAsync("license")).ObjectResponse["data"]["license"].ToObject<GarroNexLicense>();
            // Only licenses marked to expire are date checked; the expiry is compared in UTC and
            // shown in local time.
            if (ALicense.licenseWillExpire)
            {
                if (ALicense.licenseExpiration < DateTime.UtcNow)
                {
                    initErrors.AppendLine("GarroNex license has expired " + ALicense.licenseExpiration.ToLocalTime().ToString("g"));
                    return false;
                }
            }

            //check that the license for this QBI build is still active
            if (!ALicense.features.Exists(z => z.Feature == TRIAL_FEATURE_NAME))
            {
                //Not trial mode, check ..
                if (ALicense.maintenanceExpiration < Timestamp.BuildAt)
                {
                    initErrors.AppendLine($"NOT LICENSED!\r\n\r\nThis QBI build was released {Timestamp.BuildAt.ToString("g")}\r\nbut the licensed Maintenance plan has ended on {ALicense.maintenanceExpiration.ToLocalTime().ToString("g")}\r\n\r\nDowngrade back to your previous licensed QBI version or\r\npurchase an GarroNex Maintenance plan subscription to continue using this version of QBI.");
                    return false;
                }
            }

            // IntegrationCheck must run before any IntegrationLog call, since logging reads
            // QBIntegration.Id.
            if (!await IntegrationCheck(initErrors))
            {
                return false;
            }

            // Set only after the integration object is loaded, for the same reason.
            LOG_AVAILABLE = true;
            //Check if inventory is setup and being used in GarroNex
            USE_INVENTORY = (await util.GetAsync("global-biz-setting/client")).ObjectResponse["data"]["useInventory"].Value<bool>();

            await IntegrationLog("PFC: GarroNex user \"" + GarroNexUserName + "\" starting QBI session, pre-flight check (PFC) commencing...");

            //Attach to QB, if it's not auto-started then the user can configure it or run QB and let it finish startup

            try
            {
                if (await util.QBValidate() == util.pfstat.Cancel)
                {
                    await IntegrationLog("PFC: Unable to validate QuickBooks connection, user selected cancel");
                    return false;
                }

                await IntegrationLog(string.Format("PFC: QB Company name= {0}, QB Country version={1}, QBVersion={2}, Companyfile={3}", QCompanyName, QCountry, QVersion, QCompanyFile));

                // Both list caches must be filled before the mapping check and status check, which
                // read QBClients, QBVendors, QBItems and _woStatuslist.
                await PopulateQBListCache();
                await PopulateAyaListCache();
                if (!await ValidateQuickBooksHasMappedItems(initErrors))
                    return false;
 

                if (!await EnsureAccountingIntegrationWorkOrderStatus(initErrors))
                    return false;

                await IntegrationLog("PFC: QBI initialized and ready for use");
               

                return true;
            }
            catch (Exception ex)
            {
                initErrors.AppendLine("QuickBooks connection validation failed before connecting\r\n" + ex.Message);
                return false;
            }


         
        }



        /// <summary>
        /// Make sure QBI integration settings registered and exist
        /// </summary>
        /// <param name="initErrors"></param>
        /// <returns></returns>
        public static async Task<bool> IntegrationCheck(StringBuilder initErrors)
        {
            ApiResponse r=null;
            try
            {
                // The exists route returns a bare boolean in "data"; false means this app id has
                // no settings record yet, so a fresh one is created.
                r = await util.GetAsync($"integration/exists/{QBI_INTEGRATION_ID}");
                if(!r.ObjectResponse["data"].Value<bool>())
                {
                    //integration doesn't exist so add it here
                    QBIntegration = new Integration();
                    QBIntegration.IntegrationAppId = QBI_INTEGRATION_ID;
                    QBIntegration.Active = true;
                    QBIntegration.Name = "QBI - QuickBooks Desktop integration";
                    //Add blank data object
                    QDat = new QBIIntegrationData();
                    // A new record stores an empty settings object serialized to JSON, so
                    // IntegrationData is never blank for a record created here.
                    QBIntegration.IntegrationData = JsonConvert.SerializeObject(QDat);
                    r = await util.PostAsync("integration", JsonConvert.SerializeObject(QBIntegration));
                    // The posted copy is replaced with the server's copy so fields set by the
                    // server, such as Id, are available for logging and saving.
                    QBIntegration = r.ObjectResponse["data"].ToObject<Integration>();
                    await IntegrationLog("GarroNex QBI Integration installed to GarroNex");
                    
                }
                else
                {
                   //It does exist, load it into QBIntegration
                   r = await util.GetAsync($"integration/{QBI_INTEGRATION_ID}");
                   QBIntegration = r.ObjectResponse["data"].ToObject<Integration>();


                    //got data?
                    if (string.IsNullOrWhiteSpace(QBIntegration.IntegrationData))
                    {
                            // A blank settings string is refused rather than replaced with
                            // defaults, so stored mappings are not silently lost.
                            initErrors.AppendLine("QBI Integration data is empty which should not happen normally and indicates corruption of some kind with the QBI setttings data stored in GarroNex.\r\nThe QBI settings should be removed and re-created by deleting the QBI Integration object in GarroNex\r\nSee the Administration section -> Integrations -> QuickBooks Desktop integration record in GarroNex\r\nThis record should be deleted then restart QBI to start setup again and create a fresh QBI integration settings object in GarroNex");
                            return false;
                    }

                    //QBIntegration.IntegrationData can contain a valid value here now so ok to use it
                    QDat = JsonConvert.DeserializeObject<QBIIntegrationData>(QBIntegration.IntegrationData);

                    // The settings are still loaded into QDat before the Active check, so a
                    // deactivated record returns false with QDat already set.
                    if (!QBIntegration.Active)
                    {
                        initErrors.AppendLine("QBI Integration is currently deactivated and can not be used\r\nThis setting can be changed in GarroNex in the Administration section -> Integrations -> QuickBooks Desktop integration record\r\nSet to active and save to enable QBI");
                        return false;
                    }

                }
                return true;
            }

            catch (Exception ex)
            {
                initErrors.AppendLine("Error fetching QBI Integration object");
                initErrors.AppendLine(ex.Message);
                // r may still hold the previous successful response when the later step failed, so
                // the appended details can belong to an earlier call.
                if (r != null)
                    initErrors.AppendLine(r.CompactResponse);
                return false;
            }

        }




        public static async Task<bool> EnsureAccountingIntegrationWorkOrderStatus(StringBuilder initErrors)
        {

            // The status is matched by exact, case-sensitive name; renaming it in GarroNex causes a
            // second one to be created on the next start.
            var AccountingStatus = _woStatuslist.FirstOrDefault(z => z.Name == ACCOUNTING_INTEGRATION_WORK_ORDER_STATUS_NAME);
            if (AccountingStatus != null)
            {
                // The id is recorded even when the checks below fail, so it is set whenever a
                // status with that name exists.
                ACCOUNTING_INTEGRATION_WORKORDER_STATUS_ID = AccountingStatus.Id;
                // All problems are collected before returning so the user sees every wrong setting
                // at once.
                bool bad = false;
                if (!AccountingStatus.SelectRoles.HasFlag(AuthorizationRoles.Accounting))
                {
                    bad = true;
                    initErrors.AppendLine($"Work order Status \"{AccountingStatus.Name}\" SELECT Roles must include Accounting Role");
                }
                if (!AccountingStatus.RemoveRoles.HasFlag(AuthorizationRoles.Accounting))
                {
                    bad = true;
                    initErrors.AppendLine($"Work order Status \"{AccountingStatus.Name}\" REMOVE Roles must include Accounting Role");
                }
                if (!AccountingStatus.Active)
                {
                    bad = true;
                    initErrors.AppendLine($"Work order Status \"{AccountingStatus.Name}\" must be set to Active=true");
                }
                if (AccountingStatus.Locked)
                {
                    bad = true;
                    initErrors.AppendLine($"Work order Status \"{AccountingStatus.Name}\" must *not* be a locking status");
                }
                if (AccountingStatus.Completed)
                {
                    bad = true;
                    initErrors.AppendLine($"Work order Status \"{AccountingStatus.Name}\" must *not* be a completed status");
                }

                return !bad;
            }

            //doesn't exist, create it
            //Create the Accounting Work Order status id
            AccountingStatus = new WorkOrderStatus();
            ApiResponse r=null;
            try
            {
                AccountingStatus.Name = ACCOUNTING_INTEGRATION_WORK_ORDER_STATUS_NAME;
                AccountingStatus.Active = true;
                AccountingStatus.Completed = false;
                AccountingStatus.Locked = false;
                // Select and remove roles are set to Accounting only, which satisfies the flag
                // checks above on the next start.
                AccountingStatus.SelectRoles = AuthorizationRoles.Accounting;
                AccountingStatus.RemoveRoles = AuthorizationRoles.Accounting;
                AccountingStatus.Notes = "DO NOT MODIFY - Special status required for Accounting integration applications to modify locked Work orders.";
                AccountingStatus.Color = "#6D3C2176";

                r = await util.PostAsync("work-order-status", JsonConvert.SerializeObject(AccountingStatus));
                ACCOUNTING_INTEGRATION_WORKORDER_STATUS_ID = util.IdFromResponse(r);

                return true;
            }

            catch (Exception ex)
            {
                initErrors.AppendLine($"Error creating required Work order Status \"{AccountingStatus.Name}\"");
                initErrors.AppendLine(ex.Message);
                if (r != null)
                    initErrors.AppendLine(r.CompactResponse);
                return false;
            }
        }

        public static async Task<bool>  ValidateQuickBooksHasMappedItems(StringBuilder initErrors)
        {
            bool qbItemsOK = true;

            //iterate the map checking if it exists in qb, if it doesn't then put it in the collection
            List<NameIdItem> BadIntegrationItemIds = new List<NameIdItem>();

            foreach (var item in QBIntegration.Items)
            {
                // Reset for each item; types not listed in the switch are always treated as found.
                qbItemsOK = true;
                switch (item.AType)
                {
                    case AyaType.Customer:
                        // Rows.Contains looks up by primary key, so these tables must have a
                        // primary key set on the QuickBooks id or it throws.
                        qbItemsOK = QBClients.Rows.Contains(item.IntegrationItemId);
                        break;

                    case AyaType.Vendor:
                        qbItemsOK = QBVendors.Rows.Contains(item.IntegrationItemId);
                        break;

                    case AyaType.Part:
                    case AyaType.ServiceRate:
                    case AyaType.TravelRate:
                        qbItemsOK = QBItems.Rows.Contains(item.IntegrationItemId);
                        break;
                }


                if (!qbItemsOK)
                    BadIntegrationItemIds.Add(new NameIdItem { Name = item.IntegrationItemName, Id = item.Id });
            }


            if (BadIntegrationItemIds.Count > 0)
            {
                //something mismatch, prompt the user how to fix it....
                //If ALL ids are bad, then it's likely BAD database mismatch (you've opened another database than the one QBI was used with previously), offer to unlink all
                //otherwise need to unlink them one by one

                if (BadIntegrationItemIds.Count == QBIntegration.Items.Count)
                {

                    await IntegrationLog("PFC: No integration maps match qb database objects!");
                    //No integration objects match QB OBJECTS so either replace them in GarroNex on-the-fly
                    //or alert the user that they have likely opened the wrong quickbooks database? Do that now.
                    if (MessageBox.Show("None of the mapped items in GarroNex were found in the \r\nCurrently open QuickBooks database.\r\nIt's possible you have the wrong database open.\r\n\r\nDo you want to remove all mappings from GarroNex?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button3) == DialogResult.Yes)
                    {
                        if (MessageBox.Show("If you select YES all mappings will be removed from GarroNex.", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button3) == DialogResult.Yes)
                        {
                            //they want to remove all items?
                            await IntegrationLog("PFC: User opted to remove all mappings after double warning.");
                            QBIntegration.Items.Clear();
                           
                            // Startup stops after clearing because the mappings are gone and must
                            // be set up again.
                            await SaveIntegrationObject();

                            //Short circuit tests, we're not going to run QBI this time around, close and restart to get mapped
                            //Since the map is now kaput
                            return false;

                        }
                    }

                }
                else
                {
                    //Some items match, so only unlink the ones that exist
                    await IntegrationLog("PFC: Some integration maps do not match qb database objects");
                    //Iterate and ask the user item-by-item what to do about each unlinked item
                    foreach (var item in BadIntegrationItemIds)
                    {
                        var result = MessageBox.Show("Linked object: " + item.Name + "\r\nIs missing or set Inactive in QuickBooks.\r\n\r\nRemove it's link from GarroNex?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button3);

                        // Cancel stops startup before anything is saved, so removals already
                        // accepted in this loop are lost.
                        if (result == DialogResult.Cancel)
                        {
                            //they want to cancel....
                            return false;
                        }

                        if (result == DialogResult.Yes)
                        {
                            // First throws if the entry is missing; by construction each bad id
                            // came from QBIntegration.Items just above.
                            var itemToRemove = (from z in QBIntegration.Items where z.Id == item.Id select z).First();
                            if (!QBIntegration.Items.Remove(itemToRemove))
                            {
                                MessageBox.Show("Error attempting to remove unmapped item; it could not be found in the map list");
                            }
                            continue;
                        }



                    }
                    // Saved once after the loop, even when the user answered No to every item.
                    await SaveIntegrationObject();
                }

            }
 

            return true;
        }


        /// <summary>
        /// Each log line is a POST with retries, so one failing log call can delay startup by about
        /// nine seconds before throwing.
        /// </summary>
        public static async Task IntegrationLog(string logLine)
        {
            await util.PostAsync("integration/log", JsonConvert.SerializeObject(new NameIdItem { Id = QBIntegration.Id, Name = logLine }));
        }




    }
}
