/*
 * Keeps in-memory copies of QuickBooks Desktop lists and GarroNex lists for the forms, and reads
 * or changes single QuickBooks records. Each QuickBooks method builds one QBFC14 request, opens a
 * connection, begins a session, sends the request and reads the first response, then ends the
 * session and closes the connection. On any exception it logs, closes whatever it had opened and
 * rethrows. The cache fillers reuse one static DataTable per list, keyed on ID and sorted by
 * FullName, and clear its rows on each refresh. GarroNex lists come from API calls whose JSON
 * "data" array replaces the cached list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Resources;
using System.Net.Http;
using System.Linq;

namespace TalmeVel
{
    public partial class util
    {
        #region QBLists
        //common DataTables for the form to show useful values etc once these are populated
        #region QBItems

        private static string SalesDescGrabber(Interop.QBFC14.IORSalesPurchase sp)
        {
            // Returns the sales description of an item's sales/purchase block, or "" when sp is
            // null or neither branch holds a description. The two branches are checked in turn, so
            // a value found in the second check replaces the first.
            string retval = "";
            if (sp != null)
            {
                if (sp.SalesOrPurchase != null && sp.SalesOrPurchase.Desc != null)
                {
                    retval = sp.SalesOrPurchase.Desc.GetValue();
                }
                // Checked after SalesOrPurchase, so when SalesAndPurchase carries a SalesDesc it
                // wins; for a buy-and-sell item the sales-side text is the one returned.
                if (sp.SalesAndPurchase != null && sp.SalesAndPurchase.SalesDesc != null)
                {
                    retval = sp.SalesAndPurchase.SalesDesc.GetValue();
                }
            }
            return retval;
        }
        /// <summary>
        /// Returns the ListID of the preferred vendor, which only the SalesAndPurchase branch
        /// carries. Any missing link in the chain (sp, SalesAndPurchase, PrefVendorRef, ListID)
        /// leaves the result as "", so callers get a string and never null.
        /// </summary>
        private static string PrefVendorGrabber(Interop.QBFC14.IORSalesPurchase sp)
        {
            string retval = "";
            if (sp != null)
            {
                if (sp.SalesAndPurchase != null)
                {
                    if (sp.SalesAndPurchase.PrefVendorRef != null)
                    {
                        if (sp.SalesAndPurchase.PrefVendorRef.ListID != null)
                        {
                            retval = sp.SalesAndPurchase.PrefVendorRef.ListID.GetValue();
                        }
                    }
                }

            }
            return retval;
        }
        #endregion QBItems

        #region "classes"

        /// <summary>
        /// Returns the cached table as it stands: null until PopulateQBClassCacheAsync has run
        /// once, and the same instance afterwards, refreshed in place.
        /// </summary>
        public static DataTable QBClasses
        {
            get { return _dtQBClasses; }
        }


        //Queries QBD and fills datatable in cache
        private static async Task PopulateQBClassCacheAsync()
        {
            //Create or clear out dt
            if (_dtQBClasses == null)
            {
                // The table is built only once and then reused, so a control bound to this
                // instance keeps its binding across refreshes; later calls only clear its rows.
                _dtQBClasses = new DataTable("QBClasses");
                _dtQBClasses.Columns.Add("ID", typeof(string));
                _dtQBClasses.Columns.Add("FullName", typeof(string));
                // ListID is the primary key, so Rows.Find can look a class up by ID, and adding a
                // second row with the same ID throws a ConstraintException, which the catch below
                // logs and rethrows.
                _dtQBClasses.PrimaryKey = new DataColumn[] { _dtQBClasses.Columns[0] };
                // Sorting applies to DefaultView only; views bound to it list classes
                // alphabetically, while Rows itself keeps insertion order with the placeholder row
                // first.
                _dtQBClasses.DefaultView.Sort = "FullName asc";
            }
            else
            {
                // Clear drops the rows but keeps the columns, key and view sort set above. The
                // placeholder row is then added again, so it is present after every refresh, even
                // one whose query returns nothing.
                _dtQBClasses.Clear();
            }

            //blank row for default to none
            _dtQBClasses.Rows.Add(new object[] { TRANSACTION_CLASS_NO_CLASS_SELECTED, "< Do not use classes >" });

            // A fresh session manager per call: no connection or session is shared between the
            // methods here, so each call connects and disconnects on its own.
            var sessionManager = new Interop.QBFC14.QBSessionManager();
            // These two flags record how far setup got, so the catch block undoes only what was
            // opened: session and connection when BeginSession succeeded, just the connection when
            // it did not.
            bool booSessionBegun = false;
            bool booConnectionOpen = false;
            try
            {
                // getLatestMsgSetRequest builds the request set for this session manager; exactly
                // one query is appended to it below.
                Interop.QBFC14.IMsgSetRequest requestMsgSet = getLatestMsgSetRequest(sessionManager);
                // With roeStop, processing halts at the first failing request; the set holds a
                // single query here.
                requestMsgSet.Attributes.OnError = Interop.QBFC14.ENRqOnError.roeStop;


                Interop.QBFC14.IClassQuery ql = requestMsgSet.AppendClassQueryRq();

                // Only active classes are requested, so inactive classes never reach the table.
                ql.ORListQuery.ListFilter.ActiveStatus.SetValue(Interop.QBFC14.ENActiveStatus.asActiveOnly);



                // ctLocalQBDLaunchUI connects to QuickBooks Desktop on this machine and may start
                // its UI; the name passed is the one QuickBooks shows when asking for access.
                sessionManager.OpenConnection2("", "GarroNex QBI", Interop.QBFC14.ENConnectionType.ctLocalQBDLaunchUI);
                booConnectionOpen = true;
                // An empty file name targets the company file already open in QuickBooks, and
                // omDontCare accepts it in whichever user mode it is open.
                sessionManager.BeginSession("", Interop.QBFC14.ENOpenMode.omDontCare);
                booSessionBegun = true;
                // The set holds one request, so the first entry of the response list is its reply.
                Interop.QBFC14.IResponse response = sessionManager.DoRequests(requestMsgSet).ResponseList.GetAt(0);

                // Any nonzero status leaves only the placeholder row and does not throw here;
                // unlike the customer and vendor queries there is no check that turns high codes
                // into an exception.
                if (response.StatusCode == 0)
                {
                    Interop.QBFC14.IClassRetList retList = response.Detail as Interop.QBFC14.IClassRetList;
                    if (retList.Count != 0)
                    {
                        for (int i = 0; i <= retList.Count - 1; i++)
                        {
                            // Rows lacking a FullName or ListID are skipped rather than added with
                            // blanks.
                            Interop.QBFC14.IClassRet ret = retList.GetAt(i);
                            //load into datatable
                            if (ret != null && ret.FullName != null && ret.ListID != null)
                            {
                                _dtQBClasses.Rows.Add(new object[] { ret.ListID.GetValue(), ret.FullName.GetValue() });
                            }
                        }
                    }
                }


                // The flags are cleared before CloseConnection, so if closing throws, the catch
                // block does not try to end or close a second time.
                sessionManager.EndSession();
                booSessionBegun = false;
                booConnectionOpen = false;
                sessionManager.CloseConnection();
            }
            catch (Exception ex)
            {
                // The log keeps only the message text; the exception itself is rethrown below with
                // its stack intact.
                await IntegrationLog("PopulateQBClasses: Failed with exception:" + ex.Message);
                // EndSession comes before CloseConnection, the same order as the normal path.
                if (booSessionBegun)
                {
                    sessionManager.EndSession();
                    sessionManager.CloseConnection();
                }
                else if (booConnectionOpen)
                    sessionManager.CloseConnection();
                // Rethrown so the caller sees the failure; the table may be left holding only the
                // rows added before the error.
                throw;
            }
        }
        #endregion classes


        #region Invoicetemplates

        /// <summary>
        /// Null until PopulateQBInvoiceTemplatesAsync has run once; afterwards the same instance is
        /// refilled in place.
        /// </summary>
        public static DataTable QBInvoiceTemplates
        {
            get { return _dtQBInvoiceTemplates; }
        }


        //Queries QBD and fills datatable in cache
        private static async Task PopulateQBInvoiceTemplatesAsync()
        {
            //Create or clear out dt
            if (_dtQBInvoiceTemplates == null)
            {
                // Same ID/FullName layout as the other list tables, with the template's Name
                // stored in the FullName column.
                _dtQBInvoiceTemplates = new DataTable("QBInvoiceTemplates");
                _dtQBInvoiceTemplates.Columns.Add("ID", typeof(string));
                _dtQBInvoiceTemplates.Columns.Add("FullName", typeof(string));
                _dtQBInvoiceTemplates.PrimaryKey = new DataColumn[] { _dtQBInvoiceTemplates.Columns[0] };
                _dtQBInvoiceTemplates.DefaultView.Sort = "FullName asc";
            }
            else
            {
                // Rows are cleared and the placeholder row is added back below, so it is present
                // on every refresh.
                _dtQBInvoiceTemplates.Clear();
            }

            //blank row for default to none
            //Note: can't really have a None because they must be a type so set to QB default
            _dtQBInvoiceTemplates.Rows.Add(new object[] { "", "< Use default >" });



            var sessionManager = new Interop.QBFC14.QBSessionManager();
            bool booSessionBegun = false;
            bool booConnectionOpen = false;
            try
            {
                Interop.QBFC14.IMsgSetRequest requestMsgSet = getLatestMsgSetRequest(sessionManager);
                requestMsgSet.Attributes.OnError = Interop.QBFC14.ENRqOnError.roeStop;

                // The template query has no filter, so every template type and inactive templates
                // come back; the loop keeps invoice templates only.
                requestMsgSet.AppendTemplateQueryRq();

                sessionManager.OpenConnection2("", "GarroNex QBI", Interop.QBFC14.ENConnectionType.ctLocalQBDLaunchUI);
                booConnectionOpen = true;
                sessionManager.BeginSession("", Interop.QBFC14.ENOpenMode.omDontCare);
                booSessionBegun = true;
                Interop.QBFC14.IResponse response = sessionManager.DoRequests(requestMsgSet).ResponseList.GetAt(0);

                if (response.StatusCode == 0)
                {
                    // A nonzero status skips loading and leaves just the placeholder row.
                    Interop.QBFC14.ITemplateRetList retList = response.Detail as Interop.QBFC14.ITemplateRetList;
                    if (retList.Count != 0)
                    {
                        for (int i = 0; i <= retList.Count - 1; i++)
                        {
                            //try..catch this because some templates are very badly / improperly built in quickbooks and
                            //cause an exception here of overflow or something - these cannot be used and are not of interest anyway - don't think non letters etc in names will matter, teh built in template for instance is called "INVOICE" and is of type invoice
                            try
                            {

                                // Reading a template can raise a COMException for some malformed
                                // templates; the inner catch skips that one entry and the loop
                                // goes on with the rest.
                                Interop.QBFC14.ITemplateRet ret = retList.GetAt(i);
                                bool booA = ret.IsActive.GetValue();

                                //load into datatable
                                if (ret != null && ret.Name != null && ret.ListID != null && ret.TemplateType.IsSet() && ret.TemplateType.GetValue() == Interop.QBFC14.ENTemplateType.tttInvoice)
                                {
                                    // Added only when the template type is set and equals
                                    // tttInvoice; other template types are dropped.
                                    _dtQBInvoiceTemplates.Rows.Add(new object[] { ret.ListID.GetValue(), ret.Name.GetValue() });
                                }

                            }
                            catch (COMException)
                            {
                                //ignore and just skip this one, it is an unusable template type
                            }
                        }
                    }
                }


                // Reached whether or not any template loaded; skipped templates do not count as a
                // failure.
                sessionManager.EndSession();
                booSessionBegun = false;
                booConnectionOpen = false;
                sessionManager.CloseConnection();
            }
            catch (Exception ex)
            {
                await IntegrationLog("PopulateQBInvoiceTemplates: Failed with exception:" + ex.Message);
                if (booSessionBegun)
                {
                    sessionManager.EndSession();
                    sessionManager.CloseConnection();
                }
                else if (booConnectionOpen)
                    sessionManager.CloseConnection();
                throw;
            }
        }
        #endregion Invoicetemplates


        #region QBCustomers

        //returns edit sequence
        private static async Task<string> GetQBCustomerEditSequenceAsync(string customerid)
        {
            // Returns the customer's current EditSequence, which QuickBooks modify requests must
            // carry. The result stays "" when the customer is not found or the status is a nonzero
            // code below 500.
            string strEditSequence = "";
            var sessionManager = new Interop.QBFC14.QBSessionManager();
            bool booSessionBegun = false;
            bool booConnectionOpen = false;
            try
            {
                Interop.QBFC14.IMsgSetRequest requestMsgSet = getLatestMsgSetRequest(sessionManager);
                requestMsgSet.Attributes.OnError = Interop.QBFC14.ENRqOnError.roeStop;

                //build request
                Interop.QBFC14.ICustomerQuery ql = requestMsgSet.AppendCustomerQueryRq();

                // Limits the reply to the EditSequence element, so other fields of the returned
                // customer are not filled in.
                ql.IncludeRetElementList.Add("EditSequence");

                // Filters the query to this one ListID.
                ql.ORCustomerListQuery.ListIDList.Add(customerid);

                sessionManager.OpenConnection2("", "GarroNex QBI", Interop.QBFC14.ENConnectionType.ctLocalQBDLaunchUI);
                booConnectionOpen = true;
                sessionManager.BeginSession("", Interop.QBFC14.ENOpenMode.omDontCare);
                booSessionBegun = true;
                Interop.QBFC14.IResponse response = sessionManager.DoRequests(requestMsgSet).ResponseList.GetAt(0);

                // Codes above 499 become an ApplicationException carrying QuickBooks' message and
                // code; for example 500 throws here, while 1 falls through and the method returns
                // "".
                if (response.StatusCode > 499)
                    throw new System.ApplicationException(response.StatusMessage + " Code: " + response.StatusCode);

                if (response.StatusCode == 0)
                {
                    Interop.QBFC14.ICustomerRetList retList = response.Detail as Interop.QBFC14.ICustomerRetList;
                    if (retList.Count != 0)
                    {
                        // Only the first entry is read; a ListID filter matches at most one
                        // customer.
                        Interop.QBFC14.ICustomerRet ret = retList.GetAt(0);
                        if (ret != null)
                        {
                            strEditSequence = ret.EditSequence.GetValue();
                        }
                    }
                }


                sessionManager.EndSession();
                booSessionBegun = false;
                booConnectionOpen = false;
                sessionManager.CloseConnection();
            }
            catch (Exception ex)
            {
                await IntegrationLog("GetClientEditSequence: Failed with exception:" + ex.Message);
                if (booSessionBegun)
                {
                    sessionManager.EndSession();
                    sessionManager.CloseConnection();
                }
                else if (booConnectionOpen)
                    sessionManager.CloseConnection();
                throw;
            }
            // Reached only on success; every exception leaves through the rethrow in the catch.
            return strEditSequence;
        }
        #endregion QBCustomers



        #region QBClients


        /// <summary>
        /// Null until PopulateQBClientCacheAsync has run once; refreshes clear and refill the same
        /// instance.
        /// </summary>
        public static DataTable QBClients
        {
            get { return _dtQBClients; }
        }
        //Queries QBD and fills datatable in cache
        internal static async Task PopulateQBClientCacheAsync()
        {
            //Create or clear out dt
            if (_dtQBClients == null)
            {
                // Column order here must match the object array in the Rows.Add call below, which
                // fills the row by position.
                _dtQBClients = new DataTable("QBClients");
                _dtQBClients.Columns.Add("ID", typeof(string));
                _dtQBClients.Columns.Add("FullName", typeof(string));
                // Address-typed columns hold the value built by ProcessAddress: MailAddress from
                // the billing address, StreetAddress from the shipping address.
                _dtQBClients.Columns.Add("MailAddress", typeof(Address));
                _dtQBClients.Columns.Add("StreetAddress", typeof(Address));
                _dtQBClients.Columns.Add("Phone", typeof(string));
                _dtQBClients.Columns.Add("Fax", typeof(string));
                _dtQBClients.Columns.Add("AltPhone", typeof(string));
                _dtQBClients.Columns.Add("Email", typeof(string));
                _dtQBClients.Columns.Add("Contact", typeof(string));
                // Created and Modified take QuickBooks' creation and last-change times as DateTime
                // values.
                _dtQBClients.Columns.Add("Created", typeof(DateTime));
                _dtQBClients.Columns.Add("Modified", typeof(DateTime));
                _dtQBClients.Columns.Add("Account", typeof(string));
                _dtQBClients.PrimaryKey = new DataColumn[] { _dtQBClients.Columns[0] };
                _dtQBClients.DefaultView.Sort = "FullName asc";
            }
            else
            {
                // Unlike the class and template tables, no placeholder row is added back here, so
                // the table holds only real customers.
                _dtQBClients.Clear();
            }

            var sessionManager = new Interop.QBFC14.QBSessionManager();
            bool booSessionBegun = false;
            bool booConnectionOpen = false;
            try
            {
                Interop.QBFC14.IMsgSetRequest requestMsgSet = getLatestMsgSetRequest(sessionManager);
                requestMsgSet.Attributes.OnError = Interop.QBFC14.ENRqOnError.roeStop;

                //build request
                Interop.QBFC14.ICustomerQuery ql = requestMsgSet.AppendCustomerQueryRq();

                // Only active customers are requested.
                ql.ORCustomerListQuery.CustomerListFilter.ActiveStatus.SetValue(Interop.QBFC14.ENActiveStatus.asActiveOnly);


                sessionManager.OpenConnection2("", "GarroNex QBI", Interop.QBFC14.ENConnectionType.ctLocalQBDLaunchUI);
                booConnectionOpen = true;
                sessionManager.BeginSession("", Interop.QBFC14.ENOpenMode.omDontCare);
                booSessionBegun = true;
                Interop.QBFC14.IResponse response = sessionManager.DoRequests(requestMsgSet).ResponseList.GetAt(0);

                // Codes above 499 throw; a lower nonzero code leaves the table empty without an
                // error.
                if (response.StatusCode > 499)
                    throw new System.ApplicationException(response.StatusMessage + " Code: " + response.StatusCode);

                if (response.StatusCode == 0)
                {
                    Interop.QBFC14.ICustomerRetList retList = response.Detail as Interop.QBFC14.ICustomerRetList;
                    if (retList.Count != 0)
                    {
                        for (int i = 0; i <= retList.Count - 1; i++)
                        {
                            Interop.QBFC14.ICustomerRet ret = retList.GetAt(i);
                            //load into datatable
                            if (ret != null)
                            {
                                // FullName and Contact are read once because each is stored in its
                                // own column and also passed to ProcessAddress to strip repeated
                                // name and contact lines from both addresses.
                                string strFullName = ret.FullName.GetValue();
                                string strContact = ProcessQBString(ret.Contact);
                                // Optional text fields go through ProcessQBString, while ListID,
                                // FullName and the two timestamps are read with GetValue directly.
                                _dtQBClients.Rows.Add(new object[] { ret.ListID.GetValue(),
                                        strFullName,
                                        ProcessAddress(ret.BillAddress, strFullName, strContact),
                                        ProcessAddress(ret.ShipAddress, strFullName, strContact),
                                        ProcessQBString(ret.Phone),
                                        ProcessQBString(ret.Fax),
                                        ProcessQBString(ret.AltPhone),
                                        ProcessQBString(ret.Email),
                                         strContact,
                                        ret.TimeCreated.GetValue(),
                                        ret.TimeModified.GetValue(),
                                        ProcessQBString(ret.AccountNumber) });

                            }
                        }
                    }
                }


                sessionManager.EndSession();
                booSessionBegun = false;
                booConnectionOpen = false;
                sessionManager.CloseConnection();
            }
            catch (Exception ex)
            {
                await IntegrationLog("PopulateQBClients: Failed with exception:" + ex.Message);
                if (booSessionBegun)
                {
                    sessionManager.EndSession();
                    sessionManager.CloseConnection();
                }
                else if (booConnectionOpen)
                    sessionManager.CloseConnection();
                throw;
            }
        }

        /// <summary>
        /// Converts a QuickBooks address into an Address value whose delivery lines are joined by
        /// CRLF, with the record's name and contact lines removed. Every field starts as "", so a
        /// null address returns an all-empty Address.
        /// </summary>
        static Address ProcessAddress(Interop.QBFC14.IAddress a, string filteroutname, string filteroutcontact)
        {
            // Address is filled field by field without new, which compiles only because it is a
            // struct; all five fields must be set before r can be returned.
            Address r;
            r.City = "";
            r.Country = "";
            r.DeliveryAddress = "";
            r.Postal = "";
            r.StateProv = "";
            if (a == null)
                return r;

            // Addr2, Addr3 and, when QVersion allows, Addr4 are appended after it through
            // PrefixIfNotBlank with a CRLF separator.
            r.DeliveryAddress = ProcessQBString(a.Addr1);
            r.DeliveryAddress += PrefixIfNotBlank("\r\n", ProcessQBString(a.Addr2));
            r.DeliveryAddress += PrefixIfNotBlank("\r\n", ProcessQBString(a.Addr3));
            // Addr4 is added only when QVersion is above 1.1; at 1.1 or lower the fourth line is
            // left out.
            if (QVersion > 1.1)
                r.DeliveryAddress += PrefixIfNotBlank("\r\n", ProcessQBString(a.Addr4));

            //have to filter out the first line of name and/or contact also sometimes repetitive
            r.DeliveryAddress = r.DeliveryAddress.Replace(filteroutname + "\r\n", "");
            // Removal works on text followed by CRLF, so only a name or contact line that has
            // another line after it is stripped: name "Acme Ltd" with lines "Acme Ltd\r\n12 High
            // St" gives "12 High St", while a lone last line "Acme Ltd" stays. The contact is
            // removed only when non-empty, since replacing "" plus CRLF would delete every line
            // break and merge all lines.
            if (filteroutcontact != "")
                r.DeliveryAddress = r.DeliveryAddress.Replace(filteroutcontact + "\r\n", "");

            // City, state, country and postal code are copied as they come, without any filtering.
            r.City = ProcessQBString(a.City);
            r.StateProv = ProcessQBString(a.State);
            r.Country = ProcessQBString(a.Country);
            r.Postal = ProcessQBString(a.PostalCode);


            return r;
        }

        #endregion QBClients

        #region QBVendors


        /// <summary>
        /// Null until PopulateQBVendorCacheAsync has run once; later calls refill the same
        /// instance.
        /// </summary>
        public static DataTable QBVendors
        {
            get { return _dtQBVendors; }
        }
        //Queries QBD and fills datatable in cache
        internal static async Task PopulateQBVendorCacheAsync()
        {
            //Create or clear out dt
            if (_dtQBVendors == null)
            {
                // Mirrors the client table column for column, in the same order as the positional
                // Rows.Add below.
                _dtQBVendors = new DataTable("QBVendors");
                _dtQBVendors.Columns.Add("ID", typeof(string));
                _dtQBVendors.Columns.Add("FullName", typeof(string));
                _dtQBVendors.Columns.Add("MailAddress", typeof(Address));
                _dtQBVendors.Columns.Add("StreetAddress", typeof(Address));
                _dtQBVendors.Columns.Add("Phone", typeof(string));
                _dtQBVendors.Columns.Add("Fax", typeof(string));
                _dtQBVendors.Columns.Add("AltPhone", typeof(string));
                _dtQBVendors.Columns.Add("Email", typeof(string));
                _dtQBVendors.Columns.Add("Contact", typeof(string));
                _dtQBVendors.Columns.Add("Created", typeof(DateTime));
                _dtQBVendors.Columns.Add("Modified", typeof(DateTime));
                _dtQBVendors.Columns.Add("Account", typeof(string));
                _dtQBVendors.PrimaryKey = new DataColumn[] { _dtQBVendors.Columns[0] };
                _dtQBVendors.DefaultView.Sort = "FullName asc";
            }
            else
            {
                // As with clients, no placeholder row is added, so only real vendors are listed.
                _dtQBVendors.Clear();
            }

            var sessionManager = new Interop.QBFC14.QBSessionManager();
            bool booSessionBegun = false;
            bool booConnectionOpen = false;
            try
            {
                Interop.QBFC14.IMsgSetRequest requestMsgSet = getLatestMsgSetRequest(sessionManager);
                requestMsgSet.Attributes.OnError = Interop.QBFC14.ENRqOnError.roeStop;





                Interop.QBFC14.IVendorQuery ql = requestMsgSet.AppendVendorQueryRq();

                // Only active vendors are requested.
                ql.ORVendorListQuery.VendorListFilter.ActiveStatus.SetValue(Interop.QBFC14.ENActiveStatus.asActiveOnly);




                sessionManager.OpenConnection2("", "GarroNex QBI", Interop.QBFC14.ENConnectionType.ctLocalQBDLaunchUI);
                booConnectionOpen = true;
                sessionManager.BeginSession("", Interop.QBFC14.ENOpenMode.omDontCare);
                booSessionBegun = true;
                Interop.QBFC14.IResponse response = sessionManager.DoRequests(requestMsgSet).ResponseList.GetAt(0);
                // Codes above 499 throw; a lower nonzero code leaves the table empty.
                if (response.StatusCode > 499)
                    throw new System.ApplicationException(response.StatusMessage + " Code: " + response.StatusCode);

                if (response.StatusCode == 0)
                {
                    Interop.QBFC14.IVendorRetList retList = response.Detail as Interop.QBFC14.IVendorRetList;
                    if (retList.Count != 0)
                    {
                        for (int i = 0; i <= retList.Count - 1; i++)
                        {
                            Interop.QBFC14.IVendorRet ret = retList.GetAt(i);
                            //load into datatable
                            if (ret != null)
                            {
                                // Vendors use Name for the FullName column; it is also passed to
                                // ProcessAddress to strip repeated name lines.
                                string strFullName = ret.Name.GetValue();
                                string strContact = ProcessQBString(ret.Contact);
                                // Both MailAddress and StreetAddress are built from VendorAddress,
                                // so the two columns hold the same value for every vendor.
                                _dtQBVendors.Rows.Add(new object[] { ret.ListID.GetValue(),
                                        strFullName,
                                        ProcessAddress(ret.VendorAddress, strFullName, strContact),
                                         ProcessAddress(ret.VendorAddress, strFullName, strContact),
                                        ProcessQBString(ret.Phone),
                                        ProcessQBString(ret.Fax),
                                        ProcessQBString(ret.AltPhone),
                                        ProcessQBString(ret.Email),
                                        strContact,
                                        ret.TimeCreated.GetValue(),
                                        ret.TimeModified.GetValue(),
                                        ProcessQBString(ret.AccountNumber) });

                            }
                        }
                    }
                }


                sessionManager.EndSession();
                booSessionBegun = false;
                booConnectionOpen = false;
                sessionManager.CloseConnection();
            }
            catch (Exception ex)
            {
                await IntegrationLog("PopulateQBVendors: Failed with exception:" + ex.Message);
                if (booSessionBegun)
                {
                    sessionManager.EndSession();
                    sessionManager.CloseConnection();
                }
                else if (booConnectionOpen)
                    sessionManager.CloseConnection();
                throw;
            }
        }
        #endregion QBVendors
        #region QBVendors

        //returns edit sequence
        private static async Task<string> GetQBVendorEditSequenceAsync(string vendorid)
        {
            // Returns the vendor's current EditSequence, or "" when no vendor matches or
            // QuickBooks returns a nonzero code below 500.
            string strEditSequence = "";
            var sessionManager = new Interop.QBFC14.QBSessionManager();
            bool booSessionBegun = false;
            bool booConnectionOpen = false;
            try
            {
                Interop.QBFC14.IMsgSetRequest requestMsgSet = getLatestMsgSetRequest(sessionManager);
                requestMsgSet.Attributes.OnError = Interop.QBFC14.ENRqOnError.roeStop;

                //build request
                Interop.QBFC14.IVendorQuery ql = requestMsgSet.AppendVendorQueryRq();

                // Only EditSequence is requested back, so the returned vendor carries no other
                // fields.
                ql.IncludeRetElementList.Add("EditSequence");

                // Filters the query to this one ListID.
                ql.ORVendorListQuery.ListIDList.Add(vendorid);

                sessionManager.OpenConnection2("", "GarroNex QBI", Interop.QBFC14.ENConnectionType.ctLocalQBDLaunchUI);
                booConnectionOpen = true;
                sessionManager.BeginSession("", Interop.QBFC14.ENOpenMode.omDontCare);
                booSessionBegun = true;
                Interop.QBFC14.IResponse response = sessionManager.DoRequests(requestMsgSet).ResponseList.GetAt(0);

                // Codes above 499 raise an ApplicationException with QuickBooks' message and code.
                if (response.StatusCode > 499)
                    throw new System.ApplicationException(response.StatusMessage + " Code: " + response.StatusCode);

                if (response.StatusCode == 0)
                {
                    Interop.QBFC14.IVendorRetList retList = response.Detail as Interop.QBFC14.IVendorRetList;
                    if (retList.Count != 0)
                    {
                        // A ListID filter matches at most one vendor, so only the first entry is
                        // read.
                        Interop.QBFC14.IVendorRet ret = retList.GetAt(0);
                        if (ret != null)
                        {
                            strEditSequence = ret.EditSequence.GetValue();
                        }
                    }
                }


                sessionManager.EndSession();
                booSessionBegun = false;
                booConnectionOpen = false;
                sessionManager.CloseConnection();
            }
            catch (Exception ex)
            {
                await IntegrationLog("GetVendorEditSequence: Failed with exception:" + ex.Message);
                if (booSessionBegun)
                {
                    sessionManager.EndSession();
                    sessionManager.CloseConnection();
                }
                else if (booConnectionOpen)
                    sessionManager.CloseConnection();
                throw;
            }
            return strEditSequence;
        }
        #endregion QBVendors
        #region QBAccounts

        /// <summary>
        /// Null until PopulateQBAccountCacheAsync has run once; refreshes reuse the same instance.
        /// </summary>
        public static DataTable QBAccounts
        {
            get { return _dtQBAccounts; }
        }


        //Queries QBD and fills datatable in cache
        private static async Task PopulateQBAccountCacheAsync()
        {
            //Create or clear out dt
            if (_dtQBAccounts == null)
            {
                // An extra Type column sits after ID and FullName; the positional Rows.Add below
                // fills all three.
                _dtQBAccounts = new DataTable("QBAccounts");
                _dtQBAccounts.Columns.Add("ID", typeof(string));
                _dtQBAccounts.Columns.Add("FullName", typeof(string));
                _dtQBAccounts.Columns.Add("Type", typeof(string));
                _dtQBAccounts.PrimaryKey = new DataColumn[] { _dtQBAccounts.Columns[0] };
                _dtQBAccounts.DefaultView.Sort = "FullName asc";
            }
            else
            {
                _dtQBAccounts.Clear();
            }

            var sessionManager = new Interop.QBFC14.QBSessionManager();
            bool booSessionBegun = false;
            bool booConnectionOpen = false;
            try
            {
                //Build query:
                Interop.QBFC14.IMsgSetRequest requestMsgSet = getLatestMsgSetRequest(sessionManager);
                requestMsgSet.Attributes.OnError = Interop.QBFC14.ENRqOnError.roeStop;
                Interop.QBFC14.IAccountQuery ql = requestMsgSet.AppendAccountQueryRq();

                // Only active accounts are requested.
                ql.ORAccountListQuery.AccountListFilter.ActiveStatus.SetValue(Interop.QBFC14.ENActiveStatus.asActiveOnly);

                sessionManager.OpenConnection2("", "GarroNex QBI", Interop.QBFC14.ENConnectionType.ctLocalQBDLaunchUI);
                booConnectionOpen = true;
                sessionManager.BeginSession("", Interop.QBFC14.ENOpenMode.omDontCare);
                booSessionBegun = true;
                Interop.QBFC14.IResponse response = sessionManager.DoRequests(requestMsgSet).ResponseList.GetAt(0);


                // Any nonzero status leaves the table empty without throwing.
                if (response.StatusCode == 0)
                {
                    Interop.QBFC14.IAccountRetList retList = response.Detail as Interop.QBFC14.IAccountRetList;
                    if (retList.Count != 0)
                    {
                        for (int i = 0; i <= retList.Count - 1; i++)
                        {
                            Interop.QBFC14.IAccountRet ret = retList.GetAt(i);
                            //load into datatable
                            if (ret != null && ret.FullName != null && ret.ListID != null)
                            {
                                // FullName is built as type text, " - ", then the full name, so
                                // the FullName-sorted view groups accounts by type first; the bare
                                // type text also goes into the Type column.
                                _dtQBAccounts.Rows.Add(new object[] { ret.ListID.GetValue(), ret.AccountType.GetAsString() + " - " + ret.FullName.GetValue(), ret.AccountType.GetAsString() });
                            }
                        }
                    }
                }


                sessionManager.EndSession();
                booSessionBegun = false;
                booConnectionOpen = false;
                sessionManager.CloseConnection();
            }
            catch (Exception ex)
            {
                await IntegrationLog("PopulateQBAccounts: Failed with exception:" + ex.Message);
                if (booSessionBegun)
                {
                    sessionManager.EndSession();
                    sessionManager.CloseConnection();
                }
                else if (booConnectionOpen)
                    sessionManager.CloseConnection();
                throw;
            }
        }
        #endregion QBAccounts

        #region QBTerms

        /// <summary>
        /// Null until PopulateQBTermsCache has run once; later calls refill the same instance.
        /// </summary>
        public static DataTable QBTerms
        {
            get { return _dtQBTerms; }
        }


        //Queries QBD and fills datatable in cache
        private static async Task PopulateQBTermsCache()
        {
            //Create or clear out dt
            if (_dtQBTerms == null)
            {
                // Same two-column ID/FullName layout as the class table, without a placeholder
                // row.
                _dtQBTerms = new DataTable("QBTerms");
                _dtQBTerms.Columns.Add("ID", typeof(string));
                _dtQBTerms.Columns.Add("FullName", typeof(string));
                _dtQBTerms.PrimaryKey = new DataColumn[] { _dtQBTerms.Columns[0] };
                _dtQBTerms.DefaultView.Sort = "FullName asc";
            }
            else
            {
                _dtQBTerms.Clear();
            }

            var sessionManager = new Interop.QBFC14.QBSessionManager();
            bool booSessionBegun = false;
            bool booConnectionOpen = false;
            try
            {
                Interop.QBFC14.IMsgSetRequest requestMsgSet = getLatestMsgSetRequest(sessionManager);
                // The terms query appended next has no filter, so inactive terms come back as
                // well.
                requestMsgSet.Attributes.OnError = Interop.QBFC14.ENRqOnError.roeStop;


                //Build up queries, Append to the existing request
                requestMsgSet.AppendTermsQueryRq();

                sessionManager.OpenConnection2("", "GarroNex QBI", Interop.QBFC14.ENConnectionType.ctLocalQBDLaunchUI);
                booConnectionOpen = true;
                sessionManager.BeginSession("", Interop.QBFC14.ENOpenMode.omDontCare);
                booSessionBegun = true;
                Interop.QBFC14.IResponse response = sessionManager.DoRequests(requestMsgSet).ResponseList.GetAt(0);

                if (response.StatusCode == 0)
                {
                    // Each entry holds either a standard or a date-driven term, and the branch is
                    // chosen per entry below.
                    Interop.QBFC14.IORTermsRetList retList = response.Detail as Interop.QBFC14.IORTermsRetList;
                    if (retList.Count != 0)
                    {

                        for (int i = 0; i <= retList.Count - 1; i++)
                        {
                            Interop.QBFC14.IORTermsRet ret = retList.GetAt(i);
                            //load into datatable
                            if (ret != null)
                            {
                                // An entry is taken as standard when StandardTermsRet exists and
                                // has a ListID; every other entry is read as date-driven.
                                if (ret.StandardTermsRet != null && ret.StandardTermsRet.ListID.IsSet())
                                {
                                    _dtQBTerms.Rows.Add(new object[] { ret.StandardTermsRet.ListID.GetValue(), ret.StandardTermsRet.Name.GetValue() });
                                }
                                else
                                {
                                    _dtQBTerms.Rows.Add(new object[] { ret.DateDrivenTermsRet.ListID.GetValue(), ret.DateDrivenTermsRet.Name.GetValue() });
                                }
                            }
                        }
                    }

                }


                sessionManager.EndSession();
                booSessionBegun = false;
                booConnectionOpen = false;
                sessionManager.CloseConnection();
            }
            catch (Exception ex)
            {
                await IntegrationLog("PopulateQBTerms: Failed with exception:" + ex.Message);
                if (booSessionBegun)
                {
                    sessionManager.EndSession();
                    sessionManager.CloseConnection();
                }
                else if (booConnectionOpen)
                    sessionManager.CloseConnection();
                throw;
            }
        }
        #endregion QBTerms

        #region ItemUpdates
        /// <summary>
        /// Sets a new sales price on a QuickBooks inventory item and copies it into the QBItems
        /// cache. The item type comes from the cached QBItems row found by ListID, so that cache
        /// must already be loaded. Any other item type gets a message box and the method returns
        /// normally without contacting QuickBooks. The edit sequence is fetched in its own session
        /// first, and the modify request carries it; a nonzero reply throws before the cache is
        /// touched.
        /// </summary>
        public static async Task ChangeQBItemPrice(string QBListID, decimal NewPrice)
        {
            // Get the item type

            qbitemtype itemtype = (qbitemtype)QBItems.Rows.Find(QBListID)["Type"];
            if (itemtype != qbitemtype.Inventory)
            {
                // The user sees the item's actual type in the message; the caller gets no
                // exception or flag.
                MessageBox.Show("Only inventory items in QuickBooks can have their price changed" + System.Environment.NewLine + "The current item is of type: " + itemtype.ToString());
                return;
            }

            //Get the edit sequence, this is "optimistic concurrency"
            string editsequence = await GetInventoryItemEditSequenceAsync(QBListID);


            // This session opens only after the edit sequence lookup has closed its own, so the
            // two QuickBooks round trips do not overlap.
            var sessionManager = new Interop.QBFC14.QBSessionManager();
            bool booSessionBegun = false;
            bool booConnectionOpen = false;
            try
            {
                Interop.QBFC14.IMsgSetRequest requestMsgSet = getLatestMsgSetRequest(sessionManager);
                requestMsgSet.Attributes.OnError = Interop.QBFC14.ENRqOnError.roeStop;

                Interop.QBFC14.IItemInventoryMod ql = requestMsgSet.AppendItemInventoryModRq();

                // ListID and EditSequence identify the item and the version being changed;
                // QuickBooks refuses a modify whose edit sequence is not the current one.
                ql.ListID.SetValue(QBListID);
                ql.EditSequence.SetValue(editsequence);
                // SalesPrice takes a double, so the decimal is converted: 19.99m becomes the
                // nearest double, while the cached Price column receives the original decimal.
                ql.SalesPrice.SetValue((double)NewPrice);


                sessionManager.OpenConnection2("", "GarroNex QBI", Interop.QBFC14.ENConnectionType.ctLocalQBDLaunchUI);
                booConnectionOpen = true;
                sessionManager.BeginSession("", Interop.QBFC14.ENOpenMode.omDontCare);
                booSessionBegun = true;
                // A status other than 0 (QuickBooks refused the change) raises here, so the cache
                // keeps the old price.
                Interop.QBFC14.IResponse response = sessionManager.DoRequests(requestMsgSet).ResponseList.GetAt(0);
                if (response.StatusCode != 0)
                    throw new System.ApplicationException(response.StatusMessage + " Code: " + response.StatusCode);

                sessionManager.EndSession();
                booSessionBegun = false;
                booConnectionOpen = false;
                // The cached row's Price is updated only after a successful reply and after the
                // session is closed, so the cache changes only when QuickBooks has accepted the
                // new price.
                sessionManager.CloseConnection();

                //also refresh in datatable so it doesn't have to be done again..
                QBItems.Rows.Find(QBListID)["Price"] = NewPrice;


            }
            catch (Exception ex)
            {
                // On any failure the cached price is left as it was and the exception is rethrown.
                await IntegrationLog("ChangeQBItemPrice: Failed with exception:" + ex.Message);
                if (booSessionBegun)
                {
                    sessionManager.EndSession();
                    sessionManager.CloseConnection();
                }
                else if (booConnectionOpen)
                    sessionManager.CloseConnection();
                throw;
            }
        }

        //returns edit sequence
        public static async Task<string> GetInventoryItemEditSequenceAsync(string QBListID)
        {
            // Reads the current EditSequence of one inventory item by ListID. Unlike the customer
            // and vendor lookups it has no "" default and returns the value of the first returned
            // item directly.
            var sessionManager = new Interop.QBFC14.QBSessionManager();
            bool booSessionBegun = false;
            bool booConnectionOpen = false;
            try
            {
                Interop.QBFC14.IMsgSetRequest requestMsgSet = getLatestMsgSetRequest(sessionManager);
                requestMsgSet.Attributes.OnError = Interop.QBFC14.ENRqOnError.roeStop;

                Interop.QBFC14.IItemInventoryQuery ql = requestMsgSet.AppendItemInventoryQueryRq();
                // Filters the inventory query to this one ListID.
                ql.ORListQueryWithOwnerIDAndClass.ListIDList.Add(QBListID);



                sessionManager.OpenConnection2("", "GarroNex QBI", Interop.QBFC14.ENConnectionType.ctLocalQBDLaunchUI);
                booConnectionOpen = true;
                sessionManager.BeginSession("", Interop.QBFC14.ENOpenMode.omDontCare);
                booSessionBegun = true;
                Interop.QBFC14.IResponse response = sessionManager.DoRequests(requestMsgSet).ResponseList.GetAt(0);
                // Codes above 499 throw with QuickBooks' message and code.
                if (response.StatusCode > 499)
                    throw new System.ApplicationException(response.StatusMessage + " Code: " + response.StatusCode);

                Interop.QBFC14.IItemInventoryRetList retList = response.Detail as Interop.QBFC14.IItemInventoryRetList;

                // The first returned item supplies the edit sequence used by ChangeQBItemPrice.
                string ret = retList.GetAt(0).EditSequence.GetValue();


                sessionManager.EndSession();
                booSessionBegun = false;
                booConnectionOpen = false;
                sessionManager.CloseConnection();
                //return on retrieval
                return ret;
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
                throw;
            }
        }

        #endregion ItemUpdates

        #region AyaLists

        /// <summary>
        /// Loads every GarroNex list in turn behind a progress window, updating the step text before
        /// each call so the window shows which list is loading. The window is closed after the last
        /// list, or when a call throws.
        /// </summary>
        public static async Task PopulateAyaListCache()
        {
            // The progress window is shown before any list loads, and the finally block closes it
            // even when a loader throws.
            Waiting w = new Waiting();
            w.Show();
            try
            {
                // Ops is set once for the whole run; only Step changes between loads.
                w.Ops = "Reading from GarroNex...";
                w.Step = "Translation text";
                // Lists load one after another; each await finishes before the next step label is
                // shown.
                await PopulateAyaTranslationList();
                w.Step = "Clients";
                await PopulateAyaClientList();
                w.Step = "Vendors";
                await PopulateAyaVendorList();
                w.Step = "Rates";
                // Service rates and travel rates are both loaded under the single "Rates" step.
                await PopulateAyaServiceRateList();
                await PopulateAyaTravelRateList();
                w.Step = "Parts";
                await PopulateAyaPartList();

                w.Step = "WorkOrder status list";
                // A failure in any earlier step stops the run, so later lists keep whatever they
                // held before.
                await PopulateAyaWOStatusList();
            }
            finally
            {
                w.Close();
            }
        }

        //GarroNexClients

        public static List<NameIdActiveItem> AyaClientList
        {
            // Null until PopulateAyaClientList has run once.
            get { return _clientlist; }
        }
        /// <summary>
        /// Calls the customer list endpoint and deserializes the JSON "data" member into a new list
        /// that replaces the cached one. The assignment comes after the await, so a failing call
        /// leaves the previous list in place.
        /// </summary>
        public static async Task PopulateAyaClientList()
        {
            //populates cached list of Clients in program
            var resobj = await GetAsync("customer/accounting-list");
            _clientlist = resobj.ObjectResponse["data"].ToObject<List<NameIdActiveItem>>();
        }
        //GarroNexVendors

        public static List<NameIdActiveItem> AyaVendorList
        {
            // Null until PopulateAyaVendorList has run once.
            get { return _vendorlist; }
        }
        /// <summary>
        /// Same pattern as the client list, using the vendor endpoint; the whole list is replaced
        /// on success.
        /// </summary>
        public static async Task PopulateAyaVendorList()
        {
            //populates cached list of Vendors in program
            var resobj = await GetAsync("vendor/accounting-list");
            _vendorlist = resobj.ObjectResponse["data"].ToObject<List<NameIdActiveItem>>();
        }


        //GarroNexServiceRates

        public static List<NameIdActiveChargeCostItem> AyaServiceRateList
        {
            // Null until PopulateAyaServiceRateList has run once.
            get { return _ServiceRatelist; }
        }
        /// <summary>
        /// Service rates deserialize into NameIdActiveChargeCostItem, the same item type used for
        /// travel rates and parts.
        /// </summary>
        public static async Task PopulateAyaServiceRateList()
        {
            //populates cached list of Service rates in program
            var resobj = await GetAsync("service-rate/accounting-list");
            _ServiceRatelist = resobj.ObjectResponse["data"].ToObject<List<NameIdActiveChargeCostItem>>();
        }

        //GarroNexTravelRates

        public static List<NameIdActiveChargeCostItem> AyaTravelRateList
        {
            // Null until PopulateAyaTravelRateList has run once.
            get { return _TravelRatelist; }
        }
        /// <summary>
        /// Replaces the cached travel rate list with the "data" array from the travel rate
        /// endpoint.
        /// </summary>
        public static async Task PopulateAyaTravelRateList()
        {
            //populates cached list of Travel rates in program
            var resobj = await GetAsync("travel-rate/accounting-list");
            _TravelRatelist = resobj.ObjectResponse["data"].ToObject<List<NameIdActiveChargeCostItem>>();
        }

        //GarroNexParts

        public static List<NameIdActiveChargeCostItem> AyaPartList
        {
            // Returns the list filled by PopulateAyaPartList, which PopulateAyaListCache calls
            // under the "Parts" step.
            get { return _partlist; }
        }

        #endregion AyaLists
        #endregion QBLists
    }
}
