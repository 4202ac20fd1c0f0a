/*
 * Talks to QuickBooks Desktop through the QBFC session manager: checking the connection, filling
 * the item cache, and adding or updating vendors, rates and parts in QuickBooks. Each operation
 * here opens its own connection and session, sends one request set and ends both, so no session is
 * held between calls. QBValidate sets QCountry and QVersion, which getLatestMsgSetRequest reads,
 * so it has to succeed before the other requests are built. Imports add the new record to a local
 * cache table and a new link to QBIntegration.Items, and collect problems in the caller's
 * ArrayList. Refreshes update a cached row and the passed IntegrationItem, and show failures in a
 * message box.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Interop.QBFC14;

namespace TalmeVel
{
    public partial class util
    {
        #region QuickBooks connection

        /// <summary>
        /// Connects to QuickBooks and reads the open company's name, file, country and the newest
        /// SDK version it supports. While QuickBooks can't be reached the user is offered Retry or
        /// Cancel; Cancel answers pfstat.Cancel.
        /// </summary>
        public static async Task<pfstat> QBValidate()
        {
            // Each pass builds a new session manager and repeats the whole read. The loop leaves
            // only with OK after a successful read, or with Cancel.
            while (true)
            {
                var sessionManager = new QBSessionManager();
                // These two flags record how far the attempt got, so the catch undoes only what
                // was actually opened.
                bool booSessionBegun = false;
                bool booConnectionOpen = false;
                try
                {
                    // Version 1.0 is the oldest request set, so every QuickBooks answers it; the
                    // newest version found here is then used by getLatestMsgSetRequest.
                    IMsgSetRequest requestMsgSet = sessionManager.CreateMsgSetRequest("US", 1, 0);
                    // With roeStop, QuickBooks stops at the first request that fails, so the
                    // company query is not run when the host query fails.
                    requestMsgSet.Attributes.OnError = ENRqOnError.roeStop;
                    requestMsgSet.AppendHostQueryRq();
                    requestMsgSet.AppendCompanyQueryRq();

                    // The second argument is the application name QuickBooks shows when asking the
                    // user to allow access.
                    sessionManager.OpenConnection2("", "GarroNex QBI", ENConnectionType.ctLocalQBDLaunchUI);
                    booConnectionOpen = true;
                    // An empty file name means the company file currently open in QuickBooks.
                    sessionManager.BeginSession("", ENOpenMode.omDontCare);
                    booSessionBegun = true;
                    IResponseList responses = sessionManager.DoRequests(requestMsgSet).ResponseList;

                    // Responses come back in the order the requests were appended: host first,
                    // then company.
                    IResponse response = responses.GetAt(0);
                    if (response.StatusCode != 0)
                        throw new ApplicationException(response.StatusMessage + " Code: " + response.StatusCode);
                    IHostRet host = (IHostRet)response.Detail;
                    // The country is replaced only when QuickBooks reports one; otherwise QCountry
                    // keeps its earlier value.
                    if (ProcessQBString(host.Country) != "")
                        QCountry = host.Country.GetValue();
                    // Keeps the largest version that parses. Example: "1.0", "2.0", "13.0", "14.0"
                    // gives 14.0. The invariant culture lets "13.0" parse on comma-decimal
                    // systems, and entries that don't parse are skipped.
                    double dNewest = 1.0;
                    for (int i = 0; i < host.SupportedQBXMLVersionList.Count; i++)
                    {
                        double d;
                        if (double.TryParse(host.SupportedQBXMLVersionList.GetAt(i), NumberStyles.Float, CultureInfo.InvariantCulture, out d) && d > dNewest)
                            dNewest = d;
                    }
                    // getLatestMsgSetRequest later splits this into major and minor; 13.0 becomes
                    // 13 and 0.
                    QVersion = dNewest;

                    response = responses.GetAt(1);
                    if (response.StatusCode != 0)
                        throw new ApplicationException(response.StatusMessage + " Code: " + response.StatusCode);
                    QCompanyName = ((ICompanyRet)response.Detail).CompanyName.GetValue();
                    QCompanyFile = sessionManager.GetCurrentCompanyFileName();

                    // The flags are cleared before CloseConnection, so if closing throws, the
                    // catch does not end the session or close the connection a second time.
                    sessionManager.EndSession();
                    booSessionBegun = false;
                    booConnectionOpen = false;
                    sessionManager.CloseConnection();
                    return pfstat.OK;
                }
                catch (Exception ex)
                {
                    // The failure is logged before the cleanup and before the user is asked.
                    await IntegrationLog("QBValidate: Failed with exception:" + ex.Message);
                    if (booSessionBegun)
                    {
                        sessionManager.EndSession();
                        sessionManager.CloseConnection();
                    }
                    else if (booConnectionOpen)
                        sessionManager.CloseConnection();
                    // Retry falls through to the next pass of the loop. No other path returns
                    // anything but OK or Cancel.
                    if (MessageBox.Show("QBI can not connect to QuickBooks:\r\n" + ex.Message + "\r\n\r\nStart QuickBooks, open the company file and select Retry\r\nor select Cancel to exit QBI",
                        "QuickBooks connection", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                        return pfstat.Cancel;
                }
            }
        }

        /// <summary>
        /// Fills every QuickBooks list cache behind a progress window, as PopulateAyaListCache does
        /// for GarroNex.
        /// </summary>
        public static async Task PopulateQBListCache()
        {
            // The progress window is modeless. The finally closes it even when a step throws, and
            // the exception still reaches the caller.
            Waiting w = new Waiting();
            w.Show();
            try
            {
                // The caches are filled in this fixed order; a failure stops the remaining steps.
                w.Ops = "Reading from QuickBooks...";
                w.Step = "Classes";
                await PopulateQBClassCacheAsync();
                w.Step = "Invoice templates";
                await PopulateQBInvoiceTemplatesAsync();
                w.Step = "Customers";
                await PopulateQBClientCacheAsync();
                w.Step = "Vendors";
                await PopulateQBVendorCacheAsync();
                w.Step = "Accounts";
                await PopulateQBAccountCacheAsync();
                w.Step = "Terms";
                await PopulateQBTermsCache();
                w.Step = "Items";
                await PopulateQBItemCacheAsync();
            }
            finally
            {
                w.Close();
            }
        }
        #endregion QuickBooks connection

        #region QBItems

        /// <summary>
        /// Null until PopulateQBItemCacheAsync first runs.
        /// </summary>
        public static DataTable QBItems
        {
            get { return _dtQBItems; }
        }

        //Queries QBD and fills datatable in cache with the active items of the kinds in qbitemtype
        public static async Task PopulateQBItemCacheAsync()
        {
            //Create or clear out dt
            if (_dtQBItems == null)
            {
                // The table is built only once. Later calls clear its rows, so the table and its
                // DefaultView stay the same objects for anyone holding them.
                _dtQBItems = new DataTable("QBItems");
                _dtQBItems.Columns.Add("ID", typeof(string));
                _dtQBItems.Columns.Add("FullName", typeof(string));
                _dtQBItems.Columns.Add("Type", typeof(qbitemtype));
                _dtQBItems.Columns.Add("Price", typeof(decimal));
                _dtQBItems.Columns.Add("Cost", typeof(decimal));
                _dtQBItems.Columns.Add("SalesDesc", typeof(string));
                // ListID of the preferred QuickBooks vendor, "" when there is none
                _dtQBItems.Columns.Add("PrefVendorID", typeof(string));
                // The primary key on ID (the QuickBooks ListID) lets Rows.Find work in the
                // mismatch check, AyaVendorForQBItem and the refreshes. Adding a second row with
                // the same ListID throws.
                _dtQBItems.PrimaryKey = new DataColumn[] { _dtQBItems.Columns[0] };
                // The default view lists items by full name.
                _dtQBItems.DefaultView.Sort = "FullName asc";
            }
            else
            {
                // Rows are removed before the query, so a failed query leaves the table empty.
                _dtQBItems.Clear();
            }

            var sessionManager = new QBSessionManager();
            bool booSessionBegun = false;
            bool booConnectionOpen = false;
            try
            {
                // Uses the country and version that QBValidate found.
                IMsgSetRequest requestMsgSet = getLatestMsgSetRequest(sessionManager);
                requestMsgSet.Attributes.OnError = ENRqOnError.roeStop;

                IItemQuery ql = requestMsgSet.AppendItemQueryRq();
                // Inactive items never reach the cache.
                ql.ORListQuery.ListFilter.ActiveStatus.SetValue(ENActiveStatus.asActiveOnly);

                sessionManager.OpenConnection2("", "GarroNex QBI", ENConnectionType.ctLocalQBDLaunchUI);
                booConnectionOpen = true;
                sessionManager.BeginSession("", ENOpenMode.omDontCare);
                booSessionBegun = true;
                IResponse response = sessionManager.DoRequests(requestMsgSet).ResponseList.GetAt(0);

                // Codes 1 to 499 are not treated as failures; the table is then simply left empty.
                if (response.StatusCode > 499)
                    throw new ApplicationException(response.StatusMessage + " Code: " + response.StatusCode);

                // Only status 0 carries a list of items to read.
                if (response.StatusCode == 0)
                {
                    IORItemRetList retList = response.Detail as IORItemRetList;
                    for (int i = 0; i <= retList.Count - 1; i++)
                    {
                        IORItemRet ret = retList.GetAt(i);
                        // Null entries in the list are skipped.
                        if (ret == null)
                            continue;
                        // Only the five kinds QBI uses; subtotals, discounts, groups etc. are skipped
                        switch (ret.ortype)
                        {
                            case ENORItemRet.orirItemServiceRet:
                                _dtQBItems.Rows.Add(QBItemRow(ret.ItemServiceRet, qbitemtype.Service));
                                break;
                            case ENORItemRet.orirItemNonInventoryRet:
                                _dtQBItems.Rows.Add(QBItemRow(ret.ItemNonInventoryRet, qbitemtype.NonInventory));
                                break;
                            case ENORItemRet.orirItemOtherChargeRet:
                                _dtQBItems.Rows.Add(QBItemRow(ret.ItemOtherChargeRet, qbitemtype.OtherCharge));
                                break;
                            case ENORItemRet.orirItemInventoryRet:
                                _dtQBItems.Rows.Add(QBItemRow(ret.ItemInventoryRet, qbitemtype.Inventory));
                                break;
                            case ENORItemRet.orirItemInventoryAssemblyRet:
                                _dtQBItems.Rows.Add(QBItemRow(ret.ItemInventoryAssemblyRet, qbitemtype.Assembly));
                                break;
                        }
                    }
                }

                // Same flag clearing as in QBValidate, so a failing close is not repeated in the
                // catch.
                sessionManager.EndSession();
                booSessionBegun = false;
                booConnectionOpen = false;
                sessionManager.CloseConnection();
            }
            catch (Exception ex)
            {
                await IntegrationLog("PopulateQBItems: Failed with exception:" + ex.Message);
                if (booSessionBegun)
                {
                    sessionManager.EndSession();
                    sessionManager.CloseConnection();
                }
                else if (booConnectionOpen)
                    sessionManager.CloseConnection();
                // After logging and cleanup the original exception reaches the caller, and
                // PopulateQBListCache still closes its progress window.
                throw;
            }
        }

        /// <summary>
        /// QBItems row values of a service, non-inventory or other charge item. Its price is the
        /// SalesOrPurchase price or the SalesAndPurchase sales price; only the latter has a cost.
        /// </summary>
        private static object[] QBItemRow(IItemServiceRet ret, qbitemtype t)
        {
            // Both values stay 0 when neither sales form is present.
            decimal dPrice = 0, dCost = 0;
            IORSalesPurchase sp = ret.ORSalesPurchase;
            // The SalesOrPurchase form gives a price only, so cost stays 0.
            if (sp != null && sp.SalesOrPurchase != null && sp.SalesOrPurchase.ORPrice != null && sp.SalesOrPurchase.ORPrice.Price != null)
                dPrice = (decimal)sp.SalesOrPurchase.ORPrice.Price.GetValue();
            // The SalesAndPurchase form wins when present. Example: sales price 80.00 and purchase
            // cost 50.00 give Price 80 and Cost 50.
            if (sp != null && sp.SalesAndPurchase != null)
            {
                dPrice = (decimal)sp.SalesAndPurchase.SalesPrice.GetValue();
                dCost = (decimal)sp.SalesAndPurchase.PurchaseCost.GetValue();
            }
            // ItemArray and Rows.Add go by position, so this order must match the columns added
            // above: ID, FullName, Type, Price, Cost, SalesDesc, PrefVendorID.
            return new object[] { ret.ListID.GetValue(), ret.FullName.GetValue(), t, dPrice, dCost, SalesDescGrabber(sp), PrefVendorGrabber(sp) };
        }

        /// <summary>
        /// QBItems row values of an inventory or assembly item
        /// </summary>
        private static object[] QBItemRow(IItemInventoryRet ret, qbitemtype t)
        {
            // "" stands for no preferred vendor, the same value AyaVendorForQBItem checks for.
            string sVendor = "";
            if (ret.PrefVendorRef != null && ret.PrefVendorRef.ListID != null && ret.PrefVendorRef.ListID.IsSet())
                sVendor = ret.PrefVendorRef.ListID.GetValue();
            // Same column order as the other QBItemRow overload; price and cost come straight from
            // the inventory item.
            return new object[] { ret.ListID.GetValue(), ret.FullName.GetValue(), t, (decimal)ret.SalesPrice.GetValue(),
                (decimal)ret.PurchaseCost.GetValue(), ProcessQBString(ret.SalesDesc), sVendor };
        }

        /// <summary>
        /// GarroNex vendor linked to the item's preferred QuickBooks vendor, null when the item
        /// has none or it isn't linked
        /// </summary>
        public static long? AyaVendorForQBItem(string QBItemListID)
        {
            // Null when the item is not in the cache, for example because it is inactive.
            DataRow dr = _dtQBItems.Rows.Find(QBItemListID);
            if (dr == null || dr["PrefVendorID"].ToString() == "")
                return null;
            // Finds the first vendor link whose QuickBooks id is the item's preferred vendor.
            IntegrationItem im = QBIntegration.Items.FirstOrDefault(z => z.AType == AyaType.Vendor && z.IntegrationItemId == dr["PrefVendorID"].ToString());
            if (im == null)
                return null;
            return im.ObjectId;
        }

        /// <summary>
        /// QuickBooks vendor linked to a GarroNex vendor, null when not linked
        /// </summary>
        private static string QBVendorForAyaVendor(long? AyaVendorId)
        {
            // A null id matches no link, so the result is null.
            IntegrationItem im = QBIntegration.Items.FirstOrDefault(z => z.AType == AyaType.Vendor && z.ObjectId == AyaVendorId);
            return im == null ? null : im.IntegrationItemId;
        }
        #endregion QBItems

        /// <summary>
        /// Sends the request in qmsgs to QuickBooks in a session of its own and answers its result
        /// record; a status other than 0 throws with QuickBooks' message and code. The session and
        /// the connection are ended either way.
        /// </summary>
        private static IQBBase QBDoOneRequest(QBSessionManager s, IMsgSetRequest qmsgs)
        {
            // The connection is opened outside the try, so if opening fails there is nothing to
            // close. The nested finally blocks end the session before closing the connection,
            // whether or not the request throws.
            s.OpenConnection2("", "GarroNex QBI", ENConnectionType.ctLocalQBDLaunchUI);
            try
            {
                s.BeginSession("", ENOpenMode.omDontCare);
                try
                {
                    // Only the first response is read; each caller appends exactly one request to
                    // the set.
                    IResponse r = s.DoRequests(qmsgs).ResponseList.GetAt(0);
                    if (r.StatusCode != 0)
                        throw new ApplicationException(r.StatusMessage + " Code: " + r.StatusCode.ToString());
                    // Detail is the returned record; the caller casts it to the type matching its
                    // request.
                    return r.Detail;
                }
                finally
                {
                    s.EndSession();
                }
            }
            finally
            {
                s.CloseConnection();
            }
        }

        #region Vendors to QuickBooks

        /// <summary>
        /// Imports a GarroNex vendor to QuickBooks
        /// </summary>
        public static async Task ImportAyaVendor(long VendorId, ArrayList alErrors)
        {
            // Checks the cached vendor list first; an unknown id is added to the errors rather
            // than thrown.
            if (!AyaVendorList.Any(z => z.Id == VendorId))
            {
                alErrors.Add("ImportAyaVendor: Vendor not found in GarroNex (deleted recently?) (" + VendorId.ToString() + ")");
                return;
            }

            // This fetch is outside the try below, so its failures reach the caller instead of
            // alErrors.
            var vendor = (await GetAsync($"vendor/{VendorId}")).ObjectResponse["data"].ToObject<Vendor>();
            //try to shorten if we have to for QB
            string sName = Truncate(41, vendor.Name);
            // Example: a 50-character name is imported as its first 41 characters, and a note is
            // added but the import goes on.
            if (sName != vendor.Name)
                alErrors.Add("ImportAyaVendor: GarroNex vendor name exceeds 41 character limit for QuickBooks\r\nName: " + vendor.Name + "\r\nwill be imported as: " + sName);

            // Failures while building or sending the request are added to alErrors rather than
            // thrown.
            try
            {
                var s = new QBSessionManager();
                var qmsgs = getLatestMsgSetRequest(s);
                qmsgs.Attributes.OnError = ENRqOnError.roeStop;

                // The name is set here because CopyGarroNexVendorToQB leaves it out.
                var qVendor = qmsgs.AppendVendorAddRq();
                qVendor.Name.SetValue(sName);
                CopyGarroNexVendorToQB(vendor, qVendor);

                // QBDoOneRequest throws on any non-zero status, so the lines below run only after
                // QuickBooks has created the vendor.
                IVendorRet qRet = (IVendorRet)QBDoOneRequest(s, qmsgs);

                //store the new row as QuickBooks holds it
                DataRow dr = _dtQBVendors.NewRow();
                // The row is built from QuickBooks' answer, so it holds the new ListID and
                // QuickBooks' own times.
                dr.ItemArray = QBVendorRow(qRet);
                _dtQBVendors.Rows.Add(dr);

                // Map saves the integration object after its loop
                QBIntegration.Items.Add(new IntegrationItem
                {
                    AType = AyaType.Vendor,
                    IntegrationItemName = sName,
                    IntegrationItemId = qRet.ListID.GetValue(),
                    LastSync = DateTime.Now,
                    ObjectId = vendor.Id
                });
            }
            catch (Exception exc)
            {
                // One level of InnerException is unwrapped so the message shows the underlying
                // error.
                if (exc.InnerException != null)
                {
                    exc = exc.InnerException;
                }

                alErrors.Add("ImportAyaVendor: QuickBooks won't allow import of " + sName + "\r\nDue to the following error:\r\n" + exc.Message);
            }
        }//proc

        /// <summary>
        /// Opposite of regular, takes info from GarroNex and refreshes the QuickBooks vendor
        /// </summary>
        public static async Task RefreshQBVendorFromGarroNexAsync(IntegrationItem im)
        {
            // A null link returns without any message.
            if (im == null)
                return;

            var vendor = (await GetAsync($"vendor/{im.ObjectId}")).ObjectResponse["data"].ToObject<Vendor>();
            // A vendor the server doesn't return is skipped without any message.
            if (vendor == null)
                return;
            //front load everything which could throw now, modify local id afterwards
            var drv = _dtQBVendors.Rows.Find(im.IntegrationItemId);
            // A vendor missing from the QuickBooks cache is left unchanged.
            if (drv == null)
                return;

            // The edit sequence is QuickBooks' concurrency token: a change sent with an
            // out-of-date value is refused. It is fetched before anything is changed.
            string sEditSequence = await GetQBVendorEditSequenceAsync(im.IntegrationItemId);
            if (string.IsNullOrEmpty(sEditSequence))
            {
                MessageBox.Show("RefreshQBVendorFromGarroNex -> Error: unable to fetch edit sequence from QuickBooks.  No changes made.");
                return;
            }

            // Unlike the import, a name cut to 41 characters is not reported here.
            string sName = Truncate(41, vendor.Name);

            try
            {
                var s = new QBSessionManager();
                var qmsgs = getLatestMsgSetRequest(s);
                qmsgs.Attributes.OnError = ENRqOnError.roeStop;

                // A vendor change has to name the vendor by ListID and carry the current edit
                // sequence.
                var qVendor = qmsgs.AppendVendorModRq();
                qVendor.ListID.SetValue(im.IntegrationItemId);
                qVendor.EditSequence.SetValue(sEditSequence);
                qVendor.Name.SetValue(sName);
                CopyGarroNexVendorToQB(vendor, qVendor);

                // A refused change throws here, leaving the cached row and im as they were.
                IVendorRet qRet = (IVendorRet)QBDoOneRequest(s, qmsgs);

                //also refresh the local copy from QB
                drv.ItemArray = QBVendorRow(qRet);

                //refresh value in passed object
                im.IntegrationItemName = sName;
                // Nothing here saves the integration object; only the in-memory link is updated.
                im.LastSync = DateTime.Now;
            }
            catch (Exception exc)
            {
                if (exc.InnerException != null)
                {
                    exc = exc.InnerException;
                }

                // Failures are shown to the user, not collected.
                MessageBox.Show("RefreshQBVendorFromGarroNex: QuickBooks won't allow refresh of " + sName + "\r\nDue to the following error:\r\n" + exc.Message);
            }
        }

        /// <summary>
        /// Copies the address (post address lines under the name), phones, email, contact and account
        /// number of a GarroNex vendor into a QuickBooks vendor add or mod request. Name is not copied.
        /// </summary>
        private static void CopyGarroNexVendorToQB(Vendor vendor, IVendorAdd qVendor)
        {
            // Phone1, Phone2 and Phone3 map to Phone, Fax and AltPhone. Truncate turns null into
            // "", so missing values are sent as empty strings.
            qVendor.Phone.SetValue(Truncate(21, vendor.Phone1));
            qVendor.Fax.SetValue(Truncate(21, vendor.Phone2));
            qVendor.AltPhone.SetValue(Truncate(21, vendor.Phone3));
            qVendor.Email.SetValue(Truncate(99, vendor.EmailAddress));
            qVendor.Contact.SetValue(Truncate(41, vendor.Contact));
            qVendor.AccountNumber.SetValue(Truncate(99, vendor.AccountNumber));

            //always copy in the name as the first address line
            qVendor.VendorAddress.Addr1.SetValue(Truncate(41, vendor.Name));
            // Line ends are made uniform before splitting. Example: "12 Main St\r\nSuite 4" gives
            // Addr2 "12 Main St" and Addr3 "Suite 4". A third line goes to Addr4 only when
            // QVersion is above 1.1, and further lines are dropped.
            if (!string.IsNullOrWhiteSpace(vendor.PostAddress))
            {
                string[] sPost = vendor.PostAddress.Replace("\r\n", "\n").Split('\n');
                // Split returns at least one element, so the first line is always written once
                // this block runs.
                if (sPost.GetLength(0) > 0)
                    qVendor.VendorAddress.Addr2.SetValue(Truncate(41, sPost[0].TrimEnd()));
                if (sPost.GetLength(0) > 1)
                    qVendor.VendorAddress.Addr3.SetValue(Truncate(41, sPost[1].TrimEnd()));
                if (QVersion > 1.1 && sPost.GetLength(0) > 2)
                    qVendor.VendorAddress.Addr4.SetValue(Truncate(41, sPost[2].TrimEnd()));
            }
            // Limits: city and country 31, postal code 13, state 21 characters.
            qVendor.VendorAddress.City.SetValue(Truncate(31, vendor.PostCity));
            qVendor.VendorAddress.Country.SetValue(Truncate(31, vendor.PostCountry));
            qVendor.VendorAddress.PostalCode.SetValue(Truncate(13, vendor.PostCode));
            qVendor.VendorAddress.State.SetValue(Truncate(21, vendor.PostRegion));
        }

        /// <summary>
        /// QBVendors row values of a QuickBooks vendor, as PopulateQBVendorCacheAsync reads them
        /// </summary>
        private static object[] QBVendorRow(IVendorRet ret)
        {
            // The vendor's name serves as the full name.
            string strFullName = ret.Name.GetValue();
            string strContact = ProcessQBString(ret.Contact);
            // Values are placed by position, so this order must match the columns of _dtQBVendors.
            return new object[] { ret.ListID.GetValue(), strFullName,
                ProcessAddress(ret.VendorAddress, strFullName, strContact),
                ProcessAddress(ret.VendorAddress, strFullName, strContact),
                ProcessQBString(ret.Phone), ProcessQBString(ret.Fax), ProcessQBString(ret.AltPhone),
                ProcessQBString(ret.Email), strContact, ret.TimeCreated.GetValue(), ret.TimeModified.GetValue(),
                ProcessQBString(ret.AccountNumber) };
        }
        #endregion Vendors to QuickBooks

        #region Rates and parts to QuickBooks

        /// <summary>
        /// Imports a GarroNex service rate to QuickBooks as a Service item
        /// </summary>
        public static async Task ImportAyaServiceRate(long RateId, ArrayList alErrors)
        {
            // Same existence check as the vendor import; an unknown id goes to the errors list.
            if (!AyaServiceRateList.Any(z => z.Id == RateId))
            {
                alErrors.Add("ImportAyaServiceRate: Service rate not found in GarroNex (deleted recently?) (" + RateId.ToString() + ")");
                return;
            }
            var rate = (await GetAsync($"service-rate/{RateId}")).ObjectResponse["data"].ToObject<ServiceRate>();
            // Service and travel rates share ImportAyaRate. The first argument prefixes its
            // messages, and the type tells their links apart.
            await ImportAyaRate("ImportAyaServiceRate", AyaType.ServiceRate, rate.Id, rate.Name, rate.Notes, rate.Charge, alErrors);
        }

        /// <summary>
        /// Imports a GarroNex travel rate to QuickBooks as a Service item
        /// </summary>
        public static async Task ImportAyaTravelRate(long RateId, ArrayList alErrors)
        {
            if (!AyaTravelRateList.Any(z => z.Id == RateId))
            {
                alErrors.Add("ImportAyaTravelRate: Travel rate not found in GarroNex (deleted recently?) (" + RateId.ToString() + ")");
                return;
            }
            // The travel rate is read from its own route and imported the same way as a service
            // rate.
            var rate = (await GetAsync($"travel-rate/{RateId}")).ObjectResponse["data"].ToObject<TravelRate>();
            await ImportAyaRate("ImportAyaTravelRate", AyaType.TravelRate, rate.Id, rate.Name, rate.Notes, rate.Charge, alErrors);
        }

        /// <summary>
        /// Adds a Service item priced at the rate's charge with the income account chosen in
        /// SetQBImportServiceRateAccounts, then caches and links it
        /// </summary>
        private static async Task ImportAyaRate(string sCaller, AyaType t, long RateId, string sRateName, string sNotes, decimal dCharge, ArrayList alErrors)
        {
            //try to shorten if we have to for QB
            string sName = Truncate(31, sRateName);
            // Item names are limited to 31 characters. A longer name is reported but still
            // imported cut short.
            if (sName != sRateName)
                alErrors.Add(sCaller + ": GarroNex rate name exceeds 31 character limit for QuickBooks\r\nName: " + sRateName + "\r\nwill be imported as: " + sName);

            try
            {
                var s = new QBSessionManager();
                var qmsgs = getLatestMsgSetRequest(s);
                qmsgs.Attributes.OnError = ENRqOnError.roeStop;

                var qItem = qmsgs.AppendItemServiceAddRq();
                qItem.Name.SetValue(sName);
                // The rate's notes become the item description, at most 4095 characters.
                qItem.ORSalesPurchase.SalesOrPurchase.Desc.SetValue(Truncate(4095, sNotes));
                // The decimal charge is converted to double for QBFC; 85.50 becomes 85.5.
                qItem.ORSalesPurchase.SalesOrPurchase.ORPrice.Price.SetValue((double)dCharge);
                // The income account comes from the saved settings in QDat.
                qItem.ORSalesPurchase.SalesOrPurchase.AccountRef.ListID.SetValue(QDat.QBServiceIncomeAccountRef);

                IItemServiceRet qRet = (IItemServiceRet)QBDoOneRequest(s, qmsgs);

                // The new item is added to the cache directly, so it can be used without
                // reloading.
                _dtQBItems.Rows.Add(QBItemRow(qRet, qbitemtype.Service));

                // The link type is the passed t, so service and travel rates with the same id stay
                // separate.
                QBIntegration.Items.Add(new IntegrationItem
                {
                    AType = t,
                    IntegrationItemName = sName,
                    IntegrationItemId = qRet.ListID.GetValue(),
                    LastSync = DateTime.Now,
                    ObjectId = RateId
                });
            }
            catch (Exception exc)
            {
                if (exc.InnerException != null)
                {
                    exc = exc.InnerException;
                }

                alErrors.Add(sCaller + ": QuickBooks won't allow import of " + sName + "\r\nDue to the following error:\r\n" + exc.Message);
            }
        }//proc

        /// <summary>
        /// Imports a GarroNex part to QuickBooks as an inventory item with the accounts chosen in
        /// SetQBImportInventoryAccounts
        /// </summary>
        public static async Task ImportAyaPart(long PartId, ArrayList alErrors)
        {
            if (!AyaPartList.Any(z => z.Id == PartId))
            {
                alErrors.Add("ImportAyaPart: Part not found in GarroNex (deleted recently?) (" + PartId.ToString() + ")");
                return;
            }

            // This fetch is outside the try, so its failures reach the caller.
            var part = (await GetAsync($"part/{PartId}")).ObjectResponse["data"].ToObject<Part>();
            //try to shorten if we have to for QB
            string sName = Truncate(31, part.Name);
            // Names over 31 characters are reported and imported cut short.
            if (sName != part.Name)
                alErrors.Add("ImportAyaPart: GarroNex part name exceeds 31 character limit for QuickBooks\r\nName: " + part.Name + "\r\nwill be imported as: " + sName);

            try
            {
                var s = new QBSessionManager();
                var qmsgs = getLatestMsgSetRequest(s);
                qmsgs.Attributes.OnError = ENRqOnError.roeStop;

                var qItem = qmsgs.AppendItemInventoryAddRq();
                qItem.Name.SetValue(sName);
                qItem.SalesDesc.SetValue(Truncate(4095, part.Description));
                qItem.SalesPrice.SetValue((double)part.Retail);
                qItem.PurchaseCost.SetValue((double)part.Cost);
                // All three inventory accounts come from the saved settings in QDat.
                qItem.IncomeAccountRef.ListID.SetValue(QDat.QBInventoryIncomeAccountRef);
                qItem.COGSAccountRef.ListID.SetValue(QDat.QBInventoryCOGSAccountRef);
                qItem.AssetAccountRef.ListID.SetValue(QDat.QBInventoryAssetAccountRef);
                // A preferred vendor is set only when the part's wholesaler is linked to a
                // QuickBooks vendor; otherwise it is left unset.
                string sVendor = QBVendorForAyaVendor(part.WholeSalerId);
                if (sVendor != null)
                    qItem.PrefVendorRef.ListID.SetValue(sVendor);

                IItemInventoryRet qRet = (IItemInventoryRet)QBDoOneRequest(s, qmsgs);

                // The cached row is typed Inventory, which the refresh below depends on.
                _dtQBItems.Rows.Add(QBItemRow(qRet, qbitemtype.Inventory));

                QBIntegration.Items.Add(new IntegrationItem
                {
                    AType = AyaType.Part,
                    IntegrationItemName = sName,
                    IntegrationItemId = qRet.ListID.GetValue(),
                    LastSync = DateTime.Now,
                    ObjectId = part.Id
                });
            }
            catch (Exception exc)
            {
                if (exc.InnerException != null)
                {
                    exc = exc.InnerException;
                }

                alErrors.Add("ImportAyaPart: QuickBooks won't allow import of " + sName + "\r\nDue to the following error:\r\n" + exc.Message);
            }
        }//proc

        /// <summary>
        /// Opposite of regular, takes info from GarroNex and refreshes the QuickBooks inventory item;
        /// with pricesOnly only its sales price and purchase cost change
        /// </summary>
        public static async Task RefreshQBPartFromGarroNex(IntegrationItem im, bool pricesOnly)
        {
            if (im == null)
                return;

            // A part the server doesn't return is skipped without any message.
            var part = (await GetAsync($"part/{im.ObjectId}")).ObjectResponse["data"].ToObject<Part>();
            if (part == null)
                return;
            //front load everything which could throw now, modify local id afterwards
            var dr = _dtQBItems.Rows.Find(im.IntegrationItemId);
            if (dr == null)
                return;
            // Only rows cached as Inventory can be changed here; any other type is refused with a
            // message.
            qbitemtype itemtype = (qbitemtype)dr["Type"];
            if (itemtype != qbitemtype.Inventory)
            {
                MessageBox.Show("Only inventory items in QuickBooks can be updated from GarroNex" + System.Environment.NewLine + "The item " + dr["FullName"].ToString() + " is of type: " + itemtype.ToString());
                return;
            }

            //Get the edit sequence, this is "optimistic concurrency"
            string sEditSequence = await GetInventoryItemEditSequenceAsync(im.IntegrationItemId);

            // The name is worked out even with pricesOnly, because the error message uses it.
            string sName = Truncate(31, part.Name);

            try
            {
                var s = new QBSessionManager();
                var qmsgs = getLatestMsgSetRequest(s);
                qmsgs.Attributes.OnError = ENRqOnError.roeStop;

                var qItem = qmsgs.AppendItemInventoryModRq();
                qItem.ListID.SetValue(im.IntegrationItemId);
                qItem.EditSequence.SetValue(sEditSequence);
                // Sales price and purchase cost are sent on every refresh.
                qItem.SalesPrice.SetValue((double)part.Retail);
                qItem.PurchaseCost.SetValue((double)part.Cost);
                // With pricesOnly, the name, description and preferred vendor stay as they are in
                // QuickBooks.
                if (!pricesOnly)
                {
                    qItem.Name.SetValue(sName);
                    qItem.SalesDesc.SetValue(Truncate(4095, part.Description));
                    string sVendor = QBVendorForAyaVendor(part.WholeSalerId);
                    if (sVendor != null)
                        qItem.PrefVendorRef.ListID.SetValue(sVendor);
                }

                // A stale edit sequence or any other refusal throws here, before the cached row is
                // touched.
                IItemInventoryRet qRet = (IItemInventoryRet)QBDoOneRequest(s, qmsgs);

                //also refresh the local copy from QB
                dr.ItemArray = QBItemRow(qRet, itemtype);

                //refresh value in passed object
                im.IntegrationItemName = dr["FullName"].ToString();
                // The link's name is taken from the refreshed row, so it shows QuickBooks' full
                // name rather than the cut part name.
                im.LastSync = DateTime.Now;
            }
            catch (Exception exc)
            {
                if (exc.InnerException != null)
                {
                    exc = exc.InnerException;
                }

                // Failures are shown to the user; the cache and the link keep their old values.
                MessageBox.Show("RefreshQBPartFromGarroNex: QuickBooks won't allow refresh of " + sName + "\r\nDue to the following error:\r\n" + exc.Message);
            }
        }
        #endregion Rates and parts to QuickBooks
    }//eoc
}//eons
