using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Interop.QBFC14;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using System.Data;

namespace TalmeVel
{
    public partial class util
    {
        #region IntegrationCache items

        //*** due to needing translation service to be loaded before loading some of these values
        //these calls must be made after translation service is populated

        public static async Task PopulateAyaPartList()
        {
            _partlist = (await GetAsync("part/accounting-list")).ObjectResponse["data"].ToObject<List<NameIdActiveChargeCostItem>>();
        }

        public static List<WorkOrderStatus> AyaWOStatusList { get { return _woStatuslist; } }

        public static async Task PopulateAyaWOStatusList()
        {
            // The list comes from data.all in the response, not from data itself.
            _woStatuslist = (await GetAsync("work-order-status/list")).ObjectResponse["data"]["all"].ToObject<List<WorkOrderStatus>>();
        }

        public static Dictionary<string, string> AyaTranslations { get { return _translist; } }
        public static async Task PopulateAyaTranslationList()
        {

            // Only these three keys are requested; any other key looked up in AyaTranslations will
            // be missing.
            var translationList = (await PostAsync("translation/subset", JsonConvert.SerializeObject(new List<string>()
              {
                  "WorkOrderStatus",
                  "OK",
                  "Cancel"
              }))).ObjectResponse["data"].ToObject<List<KeyValuePair<string, string>>>();
            // ToDictionary throws if the server returns the same key twice.
            _translist = translationList.ToDictionary(keyItem => keyItem.Key, valueItem => valueItem.Value);
        }
        #endregion IntegrationCache items

        #region Utility functions
        /// <summary>
        /// Builds the outer message, then every inner message down the chain, then the stack trace
        /// of the innermost exception only.
        /// </summary>
        public static string CrackException(Exception ex)
        {
            var sb = new StringBuilder();
            sb.AppendLine("Exception " + ex.Message);
            if (ex.InnerException != null)
            {
                while (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                    sb.AppendLine("Inner Exception: " + ex.Message);
                }
            }
            // ex now points at the innermost exception, so this is that exception's trace and not
            // the outer one's.
            return sb.ToString() + "\r\n-------TRACE------\r\n" + ex.StackTrace;

        }

        /// <summary>
        /// Logs first and then shows a modal box, so the log entry is written even if the dialog is
        /// left open.
        /// </summary>
        public static async Task CrackDisplayAndIntegrationLogException(Exception ex, string methodText = "n/a", string extraText = "n/a")
        {
            var sError = "Exception error\r\nMethod: " + methodText + "\r\nExtra: " + extraText + "\r\n Error:" + util.CrackException(ex);
            await IntegrationLog(sError);
            var fm = new CopyableMessageBox(sError);
            fm.ShowDialog();
        }

        #endregion

        #region CustomerCode
        public static async Task RefreshGarroNexCustomerFromQBAsync(IntegrationItem im)
        {
            //the item passed in has the IntegrationId already but need to refresh the local value in case it changed it's entered this func.
            if (im == null)
                return;

            var customer = (await GetAsync($"customer/{im.ObjectId}")).ObjectResponse["data"].ToObject<Customer>();
            if (customer == null)
                return;

            //front load everything which could throw now, modify local id afterwards
            var drc = _dtQBClients.Rows.Find(im.IntegrationItemId);
            if (drc == null)
                return;


            // CopyQBCustomerInfoToGarroNexClient does not set Name or Active, so the name is copied
            // separately just after.
            CopyQBCustomerInfoToGarroNexClient(drc, customer);
            //copy over the Name (FullName is all that is used in 8.0 and onwards)
            var sName = drc["FullName"].ToString();
            customer.Name = sName;

            await PutAsync("customer", Newtonsoft.Json.JsonConvert.SerializeObject(customer));

            // Only the in-memory LastSync is updated here; saving the integration object is left
            // to the caller.
            im.LastSync = DateTime.Now;

        }



        /// <summary>
        /// Imports a QuickBooks customer to GarroNex
        /// </summary>
        /// <param name="QuickBooksID"></param>
        /// <param name="alErrors"></param>
        /// <returns></returns>
        public static async Task ImportQBCustomer(string QuickBooksID, ArrayList alErrors)
        {
            var dr = _dtQBClients.Rows.Find(QuickBooksID);

            if (dr == null)
            {
                alErrors.Add("ImportQBCustomer: ID not found " + QuickBooksID);
                return;
            }

            string sName = dr["FullName"].ToString();
            try
            {
                // check to see if it already exists in GarroNex
                var existing = QBIntegration.Items.Any(z => z.AType == AyaType.Customer && z.IntegrationItemName == dr["FullName"].ToString());
                if (existing)
                {
                    alErrors.Add("ImportQBCustomer: " + dr["FullName"].ToString() + " already exists in GarroNex");
                    return;
                }


                //create the new GarroNex customer
                var client = new Customer();
                //QB must have name filled in
                client.Name = sName;
                CopyQBCustomerInfoToGarroNexClient(dr, client);
                client.Active = true;

                // The integration item is added and saved only after the GarroNex post succeeds, so
                // a failed post leaves no link behind.
                var customerId = IdFromResponse(await PostAsync("customer", Newtonsoft.Json.JsonConvert.SerializeObject(client)));

                //Add to integration log
                var im = new IntegrationItem
                {
                    AType = AyaType.Customer,
                    IntegrationItemName = sName,
                    IntegrationItemId = QuickBooksID,
                    LastSync = DateTime.Now,
                    ObjectId = customerId
                };
                QBIntegration.Items.Add(im);
                await SaveIntegrationObject();

            }
            catch (Exception ex)
            {
                // The whole inner-exception chain and the stack trace are included in the error,
                // while the other imports keep only one inner message.
                alErrors.Add("ImportQBCustomer: GarroNex won't allow import / link of " + sName + "\r\nDue to the following error:\r\n" + CrackException(ex));
            }

        }


        /// <summary>
        /// Copies addresses, phones, email, account and a contact note from a QuickBooks row into a
        /// customer. Name and Active are not copied. MailAddress and StreetAddress must hold
        /// Address values, or the cast throws.
        /// </summary>
        public static void CopyQBCustomerInfoToGarroNexClient(System.Data.DataRow dr, Customer c)
        {
            //*** NOTE only copies static data such as street addresses etc, does not copy the Name or the active status

            //billing / service address
            Address addrMail;
            // MailAddress feeds the Post* fields and StreetAddress feeds the plain fields.
            // StreetAddress has no Postal copied.
            addrMail = (Address)dr["MailAddress"];
            c.PostAddress = addrMail.DeliveryAddress;
            c.PostCity = addrMail.City;
            c.PostRegion = addrMail.StateProv;
            c.PostCountry = addrMail.Country;
            c.PostCode = addrMail.Postal;

            //shipping address
            addrMail = (Address)dr["StreetAddress"];
            c.Address = addrMail.DeliveryAddress;
            c.City = addrMail.City;
            c.Region = addrMail.StateProv;
            c.Country = addrMail.Country;

            //sometimes only one of the addresses is filled on the QB billing info, 
            //GarroNex requires both to be filled so just do this kind of copy function
            //if either is empty.... 
            if (string.IsNullOrWhiteSpace(c.Address))
                c.Address = c.PostAddress;
            // Each pair is filled from whichever side is present, so one filled address fills
            // both. When both are blank, both stay blank.
            if (string.IsNullOrWhiteSpace(c.PostAddress))
                c.PostAddress = c.Address;
            if (string.IsNullOrWhiteSpace(c.City))
                c.City = c.PostCity;
            if (string.IsNullOrWhiteSpace(c.PostCity))
                c.PostCity = c.City;
            if (string.IsNullOrWhiteSpace(c.Region))
                c.Region = c.PostRegion;
            if (string.IsNullOrWhiteSpace(c.PostRegion))
                c.PostRegion = c.Region;
            if (string.IsNullOrWhiteSpace(c.Country))
                c.Country = c.PostCountry;
            if (string.IsNullOrWhiteSpace(c.PostCountry))
                c.PostCountry = c.Country;

            //misc
            c.Notes = string.Format("QB Contact - {0}", dr["Contact"]);
            // Blank phone, email and account values leave whatever the customer already holds, so
            // a refresh never clears them.
            if (dr["Phone"].ToString() != "")
                c.Phone1 = dr["Phone"].ToString();
            if (dr["Fax"].ToString() != "")
                c.Phone2 = dr["Fax"].ToString();
            if (dr["AltPhone"].ToString() != "")
                c.Phone3 = dr["AltPhone"].ToString();
            if (dr["Email"].ToString() != "")
                c.EmailAddress = dr["Email"].ToString();
            if (dr["Account"].ToString() != "")
                c.AccountNumber = dr["Account"].ToString();
        }

        #endregion

        #region Vendors
        public static async Task RefreshGarroNexVendorFromQBAsync(IntegrationItem im)
        {
            //the item passed in has the IntegrationId already but need to refresh the local value in case it changed it's entered this func.
            if (im == null)
                return;

            var vendor = (await GetAsync($"vendor/{im.ObjectId}")).ObjectResponse["data"].ToObject<Vendor>();
            if (vendor == null)
                return;


            // Unlike customers, the vendor fields are set right here instead of in a shared
            // helper, so Contact is stored directly rather than as a note.
            var drv = _dtQBVendors.Rows.Find(im.IntegrationItemId);
            if (drv == null)
                return;


            Address addrMail;
            //billing / service address
            addrMail = (Address)drv["MailAddress"];
            vendor.PostAddress = addrMail.DeliveryAddress;
            vendor.PostCity = addrMail.City;
            vendor.PostRegion = addrMail.StateProv;
            vendor.PostCountry = addrMail.Country;
            vendor.PostCode = addrMail.Postal;

            //shipping address
            addrMail = (Address)drv["StreetAddress"];
            vendor.Address = addrMail.DeliveryAddress;
            vendor.City = addrMail.City;
            vendor.Region = addrMail.StateProv;
            vendor.Country = addrMail.Country;

            vendor.Contact = drv["Contact"].ToString();
            if (drv["Phone"].ToString() != "")
                vendor.Phone1 = drv["Phone"].ToString();
            if (drv["Fax"].ToString() != "")
                vendor.Phone2 = drv["Fax"].ToString();
            if (drv["AltPhone"].ToString() != "")
                vendor.Phone3 = drv["AltPhone"].ToString();
            if (drv["Email"].ToString() != "")
                vendor.EmailAddress = drv["Email"].ToString();
            if (drv["Account"].ToString() != "")
                vendor.AccountNumber = drv["Account"].ToString();



            //copy over the Name (FullName is all that is used in 8.0 and onwards)
            var sName = drv["FullName"].ToString();

            vendor.Name = sName;

            await PutAsync("vendor", Newtonsoft.Json.JsonConvert.SerializeObject(vendor));

            im.LastSync = DateTime.Now;
        }

        public static async Task ImportQBVendor(string QuickBooksID, ArrayList alErrors)
        {

            var dr = _dtQBVendors.Rows.Find(QuickBooksID);

            if (dr == null)
            {
                alErrors.Add("ImportQBVendor: ID not found " + QuickBooksID);
                return;
            }

            string sName = dr["FullName"].ToString();
            try
            {

                // check to see if it already exists in GarroNex
                var existing = (from z in QBIntegration.Items where z.AType == AyaType.Vendor && z.IntegrationItemName == dr["FullName"].ToString() select z).Count();
                if (existing > 0)
                {
                    alErrors.Add("ImportQBVendor: " + dr["FullName"].ToString() + " already exists in GarroNex");
                    return;
                }

                //create the new GarroNex vendor
                var vendor = new Vendor();
                //QB must have name filled in
                vendor.Name = sName;
                vendor.Active = true;
                Address addrMail;
                //billing / service address
                addrMail = (Address)dr["MailAddress"];
                vendor.PostAddress = addrMail.DeliveryAddress;
                vendor.PostCity = addrMail.City;
                vendor.PostRegion = addrMail.StateProv;
                vendor.PostCountry = addrMail.Country;
                vendor.PostCode = addrMail.Postal;

                //shipping address
                addrMail = (Address)dr["StreetAddress"];
                vendor.Address = addrMail.DeliveryAddress;
                vendor.City = addrMail.City;
                vendor.Region = addrMail.StateProv;
                vendor.Country = addrMail.Country;

                vendor.Contact = dr["Contact"].ToString();
                if (dr["Phone"].ToString() != "")
                    vendor.Phone1 = dr["Phone"].ToString();
                if (dr["Fax"].ToString() != "")
                    vendor.Phone2 = dr["Fax"].ToString();
                if (dr["AltPhone"].ToString() != "")
                    vendor.Phone3 = dr["AltPhone"].ToString();
                if (dr["Email"].ToString() != "")
                    vendor.EmailAddress = dr["Email"].ToString();
                if (dr["Account"].ToString() != "")
                    vendor.AccountNumber = dr["Account"].ToString();

                var VendorId = IdFromResponse(await PostAsync("vendor", Newtonsoft.Json.JsonConvert.SerializeObject(vendor)));

                //Add to integration log
                var im = new IntegrationItem
                {
                    AType = AyaType.Vendor,
                    IntegrationItemName = sName,
                    IntegrationItemId = QuickBooksID,
                    LastSync = DateTime.Now,
                    ObjectId = VendorId
                };
                QBIntegration.Items.Add(im);
                await SaveIntegrationObject();

            }
            catch (Exception ex)
            {
                // Only the first inner exception's message is kept; the stack trace is dropped.
                if (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }

                alErrors.Add("ImportQBVendor: GarroNex won't allow import / link of " + sName + "\r\nDue to the following error:\r\n" + ex.Message);
            }

        }
        #endregion

        #region ServiceRates
        public static async Task ImportQBServiceRate(string QuickBooksID, ArrayList alErrors)
        {
            var dr = _dtQBItems.Rows.Find(QuickBooksID);
            if (dr == null)
            {
                alErrors.Add("ImportQBRate: ID not found " + QuickBooksID);
                return;
            }

            string sName = dr["FullName"].ToString();
            try
            {

                // check to see if it already exists in GarroNex
                var existing = QBIntegration.Items.Any(z => z.AType == AyaType.ServiceRate && z.IntegrationItemName == dr["FullName"].ToString());
                if (existing)
                {
                    alErrors.Add("ImportQBServiceRate: " + dr["FullName"].ToString() + " already exists in GarroNex");
                    return;
                }

                //create the new GarroNex rate
                var serviceRate = new ServiceRate();
                //QB must have name filled in
                serviceRate.Name = sName;
                // Price and Cost are cast straight to decimal, so a DBNull or non-decimal value
                // throws and the catch reports the import as refused.
                serviceRate.Charge = (decimal)dr["Price"];
                serviceRate.Cost = (decimal)dr["Cost"];
                // Notes are cut to 255 characters by T.
                serviceRate.Notes = Truncate(255, dr["SalesDesc"].ToString());
                serviceRate.Active = true;

                var Id = IdFromResponse(await PostAsync("service-rate", Newtonsoft.Json.JsonConvert.SerializeObject(serviceRate)));
                //Add to integration log
                var im = new IntegrationItem
                {
                    AType = AyaType.ServiceRate,
                    IntegrationItemName = sName,
                    IntegrationItemId = QuickBooksID,
                    LastSync = DateTime.Now,
                    ObjectId = Id
                };
                QBIntegration.Items.Add(im);
                await SaveIntegrationObject();

            }
            catch (Exception ex)
            {
                if (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }

                alErrors.Add("ImportQBServiceRate: GarroNex won't allow import / link of " + sName + "\r\nDue to the following error:\r\n" + ex.Message);

            }

        }//proc

        #endregion

        #region TravelRates
        public static async Task ImportQBTravelRate(string QuickBooksID, ArrayList alErrors)
        {
            var dr = _dtQBItems.Rows.Find(QuickBooksID);
            if (dr == null)
            {
                alErrors.Add("ImportQBRate: ID not found " + QuickBooksID);
                return;
            }

            string sName = dr["FullName"].ToString();
            try
            {

                // check to see if it already exists in GarroNex
                var existing = QBIntegration.Items.Any(z => z.AType == AyaType.TravelRate && z.IntegrationItemName == dr["FullName"].ToString());
                if (existing)
                {
                    alErrors.Add("ImportQBTravelRate: " + dr["FullName"].ToString() + " already exists in GarroNex");
                    return;
                }

                //create the new GarroNex rate
                var travelRate = new TravelRate();
                //QB must have name filled in
                travelRate.Name = sName;
                travelRate.Charge = (decimal)dr["Price"];
                travelRate.Cost = (decimal)dr["Cost"];
                travelRate.Notes = Truncate(255, dr["SalesDesc"].ToString());
                travelRate.Active = true;

                var Id = IdFromResponse(await PostAsync("travel-rate", Newtonsoft.Json.JsonConvert.SerializeObject(travelRate)));
                
                //Add to integration log
                var im = new IntegrationItem
                {
                    AType = AyaType.TravelRate,
                    IntegrationItemName = sName,
                    IntegrationItemId = QuickBooksID,
                    LastSync = DateTime.Now,
                    ObjectId = Id
                };
                QBIntegration.Items.Add(im);
                await SaveIntegrationObject();

            }
            catch (Exception ex)
            {
                if (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }

                alErrors.Add("ImportQBTravelRate: GarroNex won't allow import / link of " + sName + "\r\nDue to the following error:\r\n" + ex.Message);

            }

        }//proc

        #endregion

        #region Parts





        /// <summary>
        /// here is the one spot where we need to map QuickBooks terminology into
        /// GarroNex culture, what a mess, QB really sucks at this and doesn't understand
        /// that parts are not always bought from insane markup retailers and that
        /// it's a good idea to actually bill customers if they have tens of thousands
        /// of dollars to spend on something.
        /// </summary>
        /// <param name="im"></param>
        /// <param name="pricesOnly"></param>
        public static async Task RefreshGarroNexPartFromQBAsync(IntegrationItem im, bool pricesOnly = false)
        {
            //the item passed in has the IntegrationId already but need to refresh the local value in case it changed it's entered this func.
            if (im == null)
                return;

            var part = (await GetAsync($"part/{im.ObjectId}")).ObjectResponse["data"].ToObject<Part>();
            if (part == null)
                return;

            //?? possible multiple rows with same name, load the local one via the InteractegrationItemId
            var dr = _dtQBItems.Rows.Find(im.IntegrationItemId);
            if (dr == null)
                return;

            // With pricesOnly, only Retail and Cost are refreshed; name, description and
            // wholesaler stay as they are.
            if (!pricesOnly)
            {
                //copy over the Name (FullName is all that is used in 8.0 and onwards)
                var sName = dr["FullName"].ToString();

                part.Name = sName;
                part.Description = Truncate(255, dr["SalesDesc"].ToString());


                // The wholesaler comes from AyaVendorForQBItem for this QuickBooks item.
                part.WholeSalerId = AyaVendorForQBItem(im.IntegrationItemId);
            }


            part.Retail = (decimal)dr["Price"];
            part.Cost = (decimal)dr["Cost"];

            await PutAsync("part", Newtonsoft.Json.JsonConvert.SerializeObject(part));

            im.LastSync = DateTime.Now;

        }//proc

        //Imports a QuickBooks inventory item to GarroNex
        public static async Task ImportQBPart(string QuickBooksID, ArrayList alErrors)
        {

            var dr = _dtQBItems.Rows.Find(QuickBooksID);

            if (dr == null)
            {
                alErrors.Add("ImportQBPart: ID not found " + QuickBooksID);
                return;
            }

            string sName = dr["FullName"].ToString();
            try
            {

                // check to see if it already exists in GarroNex
                var existing = QBIntegration.Items.Any(z => z.AType == AyaType.Part && z.IntegrationItemName == dr["FullName"].ToString());
                if (existing)
                {
                    alErrors.Add("ImportQBPart: Part name " + dr["FullName"].ToString() + " already exists in GarroNex");
                    return;
                }

                //create the new GarroNex part
                var part = new Part();
                //QB must have name filled in
                part.Name = sName;
                part.Description = Truncate(255, dr["SalesDesc"].ToString());

                // The wholesaler is set from the QuickBooks item before the part is posted.
                part.WholeSalerId = AyaVendorForQBItem(QuickBooksID);

                part.Retail = (decimal)dr["Price"];
                part.Cost = (decimal)dr["Cost"];
                part.Active = true;

                var PartId = IdFromResponse(await PostAsync("part", Newtonsoft.Json.JsonConvert.SerializeObject(part)));

                //Add to integration log
                var im = new IntegrationItem
                {
                    AType = AyaType.Part,
                    IntegrationItemName = sName,
                    IntegrationItemId = QuickBooksID,
                    LastSync = DateTime.Now,
                    ObjectId = PartId
                };
                QBIntegration.Items.Add(im);
                await SaveIntegrationObject();

            }
            catch (Exception ex)
            {
                if (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }

                alErrors.Add("ImportQBPart: GarroNex won't allow import / link of " + sName + "\r\nDue to the following error:\r\n" + ex.Message);

            }

        }//proc


        #endregion



        #region Customers to QuickBooks
        /// <summary>
        /// Opposite of regular, takes info from GarroNex and refreshes QB
        /// </summary>
        /// <param name="im"></param>
        public static async Task RefreshQBCustomerFromGarroNexAsync(IntegrationItem im)
        {
            //the item passed in has the IntegrationId already but need to refresh the local value in case it changed it's entered this func.
            if (im == null)
                return;

            var responsecustomer = await GetAsync($"customer/{im.ObjectId}");
            var customer = responsecustomer.ObjectResponse["data"].ToObject<Customer>();



            if (customer == null)
                return;
            //front load everything which could throw now, modify local id afterwards
            var drc = _dtQBClients.Rows.Find(im.IntegrationItemId);
            if (drc == null)
                return;

            //get edit sequence
            string sEditSequence = await GetQBCustomerEditSequenceAsync(im.IntegrationItemId);

            //if couldn't get edit sequence just return
            if (string.IsNullOrEmpty(sEditSequence))
            {
                System.Windows.Forms.MessageBox.Show("RefreshQBClientFromGarroNex -> Error: unable to fetch edit sequence from QuickBooks.  No changes made.");
                return;
            }

            //copy over the Name (FullName is all that is used in 8.0 and onwards)
            var sName = customer.Name;
            //try to shorten if we have to for QB
            if (sName.Length > 41)
                sName = sName.Substring(0, 41);

            var s = new QBSessionManager();
            bool bSessionBegun = false;
            bool bConnectionOpen = false;
            try
            {

                var qmsgs = getLatestMsgSetRequest(s);
                // roeStop stops processing at the first failed request. Only one request is queued
                // here, so only the first response is read.
                qmsgs.Attributes.OnError = ENRqOnError.roeStop;

                var qCust = qmsgs.AppendCustomerModRq();
                qCust.ListID.SetValue(im.IntegrationItemId);
                // The edit sequence from QuickBooks must match the current record or the modify
                // request is rejected. It is fetched before the session opens, and the method
                // stops with no changes when it comes back empty.
                qCust.EditSequence.SetValue(sEditSequence);

                //set name
                qCust.Name.SetValue(sName);

                //phone info
                if (customer.Phone1 != null) // Is NULL when !editable - this fixed a bug in prev versions
                    qCust.Phone.SetValue(Truncate(21, customer.Phone1));
                else
                    qCust.Phone.SetValue("");

                qCust.Fax.SetValue(Truncate(21, customer.Phone2));
                qCust.AltPhone.SetValue(Truncate(21, customer.Phone3));
                qCust.Email.SetValue(Truncate(99, customer.EmailAddress));

                bool BillSomethingHere;
                bool ShipSomethingHere;
                //bill address
                BillSomethingHere = false;
                //always copy in the name (should have been validated to be no longer than 40 chars)
                qCust.BillAddress.Addr1.SetValue(Truncate(41, customer.Name));
                if (!string.IsNullOrWhiteSpace(customer.PostAddress))
                {
                    BillSomethingHere = true;
                    // CRLF is folded to LF before splitting so Windows and Unix line endings give
                    // the same lines. Example: "12 Main St\r\nUnit 4" becomes Addr2 "12 Main St"
                    // and Addr3 "Unit 4", because Addr1 always holds the customer name.
                    string[] sPost = customer.PostAddress.Replace("\r\n", "\n").Split('\n');
                    if (sPost.GetLength(0) > 0)
                        qCust.BillAddress.Addr2.SetValue(Truncate(41, sPost[0].TrimEnd()));
                    if (sPost.GetLength(0) > 1)
                        qCust.BillAddress.Addr3.SetValue(Truncate(41, sPost[1].TrimEnd()));
                    // Addr4 is only set when QVersion is above 1.1; on older message sets a third
                    // address line is dropped and only the first two lines reach QuickBooks.
                    if (QVersion > 1.1 && sPost.GetLength(0) > 2)
                        qCust.BillAddress.Addr4.SetValue(Truncate(41, sPost[2].TrimEnd()));
                }
                qCust.BillAddress.City.SetValue(Truncate(31, customer.PostCity));
                qCust.BillAddress.Country.SetValue(Truncate(31, customer.PostCountry));
                qCust.BillAddress.PostalCode.SetValue(Truncate(13, customer.PostCode));
                qCust.BillAddress.State.SetValue(Truncate(21, customer.PostRegion));

                //ship address
                ShipSomethingHere = false;
                //always copy in the name (should have been validated to be no longer than 40 chars)
                qCust.ShipAddress.Addr1.SetValue(Truncate(41, customer.Name));
                if (!string.IsNullOrWhiteSpace(customer.Address))
                {
                    ShipSomethingHere = true;
                    string[] sPost = customer.Address.Replace("\r\n", "\n").Split('\n');
                    if (sPost.GetLength(0) > 0)
                        qCust.ShipAddress.Addr2.SetValue(Truncate(41, sPost[0].TrimEnd()));
                    if (sPost.GetLength(0) > 1)
                        qCust.ShipAddress.Addr3.SetValue(Truncate(41, sPost[1].TrimEnd()));
                    if (QVersion > 1.1 && sPost.GetLength(0) > 2)
                        qCust.ShipAddress.Addr4.SetValue(Truncate(41, sPost[2].TrimEnd()));
                }
                qCust.ShipAddress.City.SetValue(Truncate(31, customer.City));
                qCust.ShipAddress.Country.SetValue(Truncate(31, customer.Country));
                // The ship address takes the same PostCode as billing, because this code copies no
                // separate street postal code into the customer.
                qCust.ShipAddress.PostalCode.SetValue(Truncate(13, customer.PostCode));
                qCust.ShipAddress.State.SetValue(Truncate(21, customer.Region));
                //a little housekeeping, if one of the addresses is filled and the other isn't
                //copy the filled one over the empty one so they are the same
                //QuickBooks requires one address or the other at least to be filled.
                if (ShipSomethingHere == false || BillSomethingHere == false)
                {
                    if (ShipSomethingHere && !BillSomethingHere)
                    {
                        //copy shipping addr to billing
                        CopyAddress(qCust.ShipAddress, qCust.BillAddress);
                    }
                    else if (BillSomethingHere && !ShipSomethingHere)
                    {
                        //copy billing addr to shipping
                        CopyAddress(qCust.BillAddress, qCust.ShipAddress);
                    }
                }

                qCust.AccountNumber.SetValue(Truncate(99, customer.AccountNumber));

                qCust.TermsRef.ListID.SetValue(QDat.TermsDefault);

                // The connection and session open only after the whole request is built. Anything
                // that throws while building it never reaches QuickBooks and needs no session
                // cleanup.
                s.OpenConnection2("", "GarroNex QBI", ENConnectionType.ctLocalQBDLaunchUI);
                bConnectionOpen = true;
                s.BeginSession("", ENOpenMode.omDontCare);
                bSessionBegun = true;

                var qResponse = s.DoRequests(qmsgs);
                IResponse r = qResponse.ResponseList.GetAt(0);

                // A non-zero status from QuickBooks is turned into an exception so it ends up in
                // the catch's message box with its code.
                if (r.StatusCode != 0)
                    throw new ApplicationException(r.StatusMessage + " Code: " + r.StatusCode.ToString());

                ICustomerRet qRet = (ICustomerRet)r.Detail;

                // The returned ListID is read but not kept; the integration item keeps its
                // existing IntegrationItemId.
                qRet.ListID.GetValue();

                //also refresh the local copy from QB, as QuickBooks now holds it
                drc["FullName"] = sName;
                CopyQBCustomerRetToRow(qRet, drc, sName);
                drc["Modified"] = DateTime.Now;

                // The session ends and bSessionBegun is cleared before CloseConnection, so a throw
                // from CloseConnection does not make the catch end the session a second time.
                qmsgs.ClearRequests();
                s.EndSession();
                bSessionBegun = false;
                bConnectionOpen = false;
                s.CloseConnection();

                //refresh value in passed object
                im.IntegrationItemName = sName;
                im.LastSync = DateTime.Now;

            }
            catch (Exception exc)
            {
                // The session is ended and closed only if BeginSession succeeded; if only the
                // connection opened, it alone is closed. A failure while building the request or
                // opening the connection skips this.
                if (bSessionBegun)
                {
                    s.EndSession();
                    s.CloseConnection();
                }
                else if (bConnectionOpen)
                    s.CloseConnection();

                // Only one level of inner exception is unwrapped for the message, unlike
                // CrackException, which walks the whole chain.
                if (exc.InnerException != null)
                {
                    exc = exc.InnerException;
                }

                System.Windows.Forms.MessageBox.Show("RefreshQBClientFromGarroNex: QuickBooks won't allow refresh of " + sName + "\r\nDue to the following error:\r\n" + exc.Message);

            }
        }



        /// <summary>
        /// Fills a QBClients row's addresses, phones, email, contact and account from the customer
        /// QuickBooks returned, as PopulateQBClientCacheAsync reads them
        /// </summary>
        private static void CopyQBCustomerRetToRow(ICustomerRet qRet, DataRow dr, string sName)
        {
            string sContact = ProcessQBString(qRet.Contact);
            dr["MailAddress"] = ProcessAddress(qRet.BillAddress, sName, sContact);
            dr["StreetAddress"] = ProcessAddress(qRet.ShipAddress, sName, sContact);
            dr["Phone"] = ProcessQBString(qRet.Phone);
            dr["Fax"] = ProcessQBString(qRet.Fax);
            dr["AltPhone"] = ProcessQBString(qRet.AltPhone);
            dr["Email"] = ProcessQBString(qRet.Email);
            dr["Contact"] = sContact;
            dr["Account"] = ProcessQBString(qRet.AccountNumber);
        }

        /// <summary>
        /// Imports an GarroNex client to Quickbooks
        /// 
        /// Works for QB 5.0 and later
        /// </summary>
        /// <param name="CustomerId"></param>
        /// <param name="alErrors"></param>
        /// <returns></returns>
        public static async Task ImportAyaCustomer(long CustomerId, ArrayList alErrors)
        {
            // Get record 
            if (!AyaClientList.Any(z => z.Id == CustomerId))
            {
                alErrors.Add("ImportAyaClient: Client not found in GarroNex (deleted recently?) (" + CustomerId.ToString() + ")");
                return;
            }

            var client = (await GetAsync($"customer/{CustomerId}")).ObjectResponse["data"].ToObject<Customer>();
            //try to shorten if we have to for QB
            string sName = client.Name;
            if (sName.Length > 41)
            {
                sName = sName.Substring(0, 41);
                // A cut name is reported in alErrors but the import still goes ahead with the
                // shorter name.
                alErrors.Add("ImportAyaClient: GarroNex client name exceeds 41 character limit for QuickBooks\r\nName: " + client.Name + "\r\nwill be imported as: " + sName);
            }

            QBSessionManager s = new QBSessionManager();
            bool bSessionBegun = false;
            bool bConnectionOpen = false;
            try
            {

                var qmsgs = getLatestMsgSetRequest(s);
                qmsgs.Attributes.OnError = ENRqOnError.roeStop;

                var qCust = qmsgs.AppendCustomerAddRq();

                // The new local row is filled and added to _dtQBClients only after QuickBooks
                // returns the new customer, because its ListID becomes the row's ID.
                DataRow dr = _dtQBClients.NewRow();

                //set name
                qCust.Name.SetValue(sName);

                if (client.Phone1 != null) // Is NULL when !editable - this fixed a bug in prev versions
                    qCust.Phone.SetValue(Truncate(21, client.Phone1));
                else
                    qCust.Phone.SetValue("");

                qCust.Fax.SetValue(Truncate(21, client.Phone2));
                qCust.AltPhone.SetValue(Truncate(21, client.Phone3));
                qCust.Email.SetValue(Truncate(99, client.EmailAddress));

                bool BillSomethingHere;
                bool ShipSomethingHere;
                //bill address
                BillSomethingHere = false;
                //always copy in the name (should have been validated to be no longer than 40 chars)
                qCust.BillAddress.Addr1.SetValue(Truncate(41, client.Name));
                if (!string.IsNullOrWhiteSpace(client.PostAddress))
                {
                    BillSomethingHere = true;
                    string[] sPost = client.PostAddress.Replace("\r\n", "\n").Split('\n');
                    if (sPost.GetLength(0) > 0)
                        qCust.BillAddress.Addr2.SetValue(Truncate(41, sPost[0].TrimEnd()));
                    if (sPost.GetLength(0) > 1)
                        qCust.BillAddress.Addr3.SetValue(Truncate(41, sPost[1].TrimEnd()));
                    if (QVersion > 1.1 && sPost.GetLength(0) > 2)
                        qCust.BillAddress.Addr4.SetValue(Truncate(41, sPost[2].TrimEnd()));
                }
                qCust.BillAddress.City.SetValue(Truncate(31, client.PostCity));
                qCust.BillAddress.Country.SetValue(Truncate(31, client.PostCountry));
                qCust.BillAddress.PostalCode.SetValue(Truncate(13, client.PostCode));
                qCust.BillAddress.State.SetValue(Truncate(21, client.PostRegion));
                //ship address
                ShipSomethingHere = false;
                //always copy in the name (should have been validated to be no longer than 40 chars)
                qCust.ShipAddress.Addr1.SetValue(Truncate(41, client.Name));
                if (!string.IsNullOrWhiteSpace(client.Address))
                {
                    ShipSomethingHere = true;
                    string[] sPost = client.Address.Replace("\r\n", "\n").Split('\n');
                    if (sPost.GetLength(0) > 0)
                        qCust.ShipAddress.Addr2.SetValue(Truncate(41, sPost[0].TrimEnd()));
                    if (sPost.GetLength(0) > 1)
                        qCust.ShipAddress.Addr3.SetValue(Truncate(41, sPost[1].TrimEnd()));
                    if (QVersion > 1.1 && sPost.GetLength(0) > 2)
                        qCust.ShipAddress.Addr4.SetValue(Truncate(41, sPost[2].TrimEnd()));
                }
                qCust.ShipAddress.City.SetValue(Truncate(31, client.City));
                qCust.ShipAddress.Country.SetValue(Truncate(31, client.Country));
                qCust.ShipAddress.PostalCode.SetValue(Truncate(13, client.PostCode));
                qCust.ShipAddress.State.SetValue(Truncate(21, client.Region));
                //a little housekeeping, if one of the addresses is filled and the other isn't
                //copy the filled one over the empty one so they are the same
                //QuickBooks requires one address or the other at least to be filled.
                if (ShipSomethingHere == false || BillSomethingHere == false)
                {
                    if (ShipSomethingHere && !BillSomethingHere)
                    {
                        //copy shipping addr to billing
                        CopyAddress(qCust.ShipAddress, qCust.BillAddress);
                    }
                    else if (BillSomethingHere && !ShipSomethingHere)
                    {
                        //copy billing addr to shipping
                        CopyAddress(qCust.BillAddress, qCust.ShipAddress);
                    }
                }
                qCust.AccountNumber.SetValue(Truncate(99, client.AccountNumber));

                qCust.TermsRef.ListID.SetValue(QDat.TermsDefault);

                s.OpenConnection2("", "GarroNex QBI", ENConnectionType.ctLocalQBDLaunchUI);
                bConnectionOpen = true;
                s.BeginSession("", ENOpenMode.omDontCare);
                bSessionBegun = true;

                var qResponse = s.DoRequests(qmsgs);
                IResponse r = qResponse.ResponseList.GetAt(0);

                if (r.StatusCode != 0)
                    throw new System.ApplicationException(r.StatusMessage + " Code: " + r.StatusCode.ToString());

                ICustomerRet qRet = (ICustomerRet)r.Detail;

                string sID = qRet.ListID.GetValue();

                dr["FullName"] = sName;
                CopyQBCustomerRetToRow(qRet, dr, sName);
                // Created and Modified are set to DateTime.MinValue on the new local row.
                dr["Created"] = DateTime.MinValue;
                dr["Modified"] = DateTime.MinValue;

                qmsgs.ClearRequests();
                s.EndSession();
                bSessionBegun = false;
                bConnectionOpen = false;
                s.CloseConnection();

                //get all other values and store row
                dr["ID"] = sID;

                // If adding the row throws, for example because the ID already exists in the
                // table, the catch reports it after QuickBooks has already created the customer.
                _dtQBClients.Rows.Add(dr);

                IntegrationItem im = new IntegrationItem
                {
                    AType = AyaType.Customer,
                    IntegrationItemName = sName,
                    IntegrationItemId = sID,
                    LastSync = DateTime.Now,
                    ObjectId = client.Id
                };
                // Unlike the QuickBooks-to-GarroNex imports, SaveIntegrationObject is not called
                // here, so the new link is kept only in memory until something else saves it.
                QBIntegration.Items.Add(im);

            }
            catch (Exception exc)
            {
                if (bSessionBegun == true)
                {
                    s.EndSession();
                    s.CloseConnection();
                }
                else if (bConnectionOpen)
                    s.CloseConnection();

                if (exc.InnerException != null)
                {
                    exc = exc.InnerException;
                }

                alErrors.Add("ImportAyaClient: QuickBooks won't allow import of " + sName + "\r\nDue to the following error:\r\n" + exc.Message);

                return;
            }
        }//proc

        #endregion

    }
}
