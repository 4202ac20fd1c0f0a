/*
 * Turns one or more work orders fetched from a web API into a single QuickBooks Desktop invoice
 * through the QBFC SDK, then writes the invoice number and status changes back to each work order.
 * Invoice first fetches every selected work order and builds the whole invoice request in memory,
 * adding charge lines through InvoiceAddCharge and free-text lines through InvoiceAddText, filled
 * from the templates held in the static QDat settings. Only after the request is complete does it
 * open the QuickBooks connection and session, send the single request and close both, so no
 * QuickBooks session is open during the earlier web calls. It then fetches each work order again,
 * posts status changes and saves the invoice number on it. Static fields hold the settings, item
 * mappings and connection details these steps share, and small helpers open URLs and format
 * versions and dates.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using Newtonsoft.Json.Linq;
using System.Data;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Interop.QBFC14;

namespace TalmeVel
{
    public partial class util
    {
        /// <summary>
        /// Pairs an HttpResponseMessage with a JObject; Invoice reads each payload from the
        /// JObject's "data" property and converts it with ToObject.
        /// </summary>
        public class ApiResponse
        {
            public HttpResponseMessage HttpResponse { get; set; }
            public JObject ObjectResponse { get; set; }
            public string CompactResponse
            {
                get
                {
                    // Serializes the JSON with no indentation or line breaks, so the whole object
                    // comes out on one line; it throws NullReferenceException if ObjectResponse
                    // was never set.
                    return ObjectResponse.ToString(Formatting.None);
                }
            }
        }
        internal static GarroNexLicense ALicense { get; set; } = null;
        /// <summary>
        /// Invoice searches these mappings by ObjectId and AType to find the QuickBooks ListID
        /// (IntegrationItemId) of each customer, part, service rate and travel rate; an absent
        /// mapping makes First() throw InvalidOperationException, which ends the invoice in the
        /// catch block.
        /// </summary>
        internal static Integration QBIntegration { get; set; } = null;
        /// <summary>
        /// Settings read throughout Invoice: memo and print flags, template and class ListIDs, the
        /// ListIDs that expenses, loans and outside services are charged as, the text templates and
        /// the status to post afterwards. Invoice dereferences it without a null check, so it must
        /// be set before Invoice runs.
        /// </summary>
        internal static QBIIntegrationData QDat { get; set; } = null;
        internal static bool LOG_AVAILABLE { get; set; } = false;
        internal static bool USE_INVENTORY { get; set; } = false;
        /// <summary>
        /// Status posted on every work order right after the invoice is created and before the work
        /// order is saved; the state returned by that post supplies the concurrency value the save
        /// uses.
        /// </summary>
        internal static long ACCOUNTING_INTEGRATION_WORKORDER_STATUS_ID { get; set; } = 0L;
        public static string QCountry = "US";
        /// <summary>
        /// Version of Quickbooks we're communicating with, AutoSetup() default is 1.1
        /// QB PRO 2003 is 3.0 so features of v3+ should only be used if Version is >= 3, 
        /// and mention of that shoudl be made in the help file
        /// </summary>
        public static double QVersion = 1.1;
        public static int HTTPCLIENT_TIMEOUT_SECONDS = 100;
        public static HttpClient client = null;

        /// <summary>
        /// Path to quickbooks company .qbw file
        /// </summary>
        public static string QCompanyFile = "";
        public static string QCompanyName = "";
        //
        /// <summary>
        /// As the string returned by the last request to Quickbooks using the XML SDK
        /// </summary>
        public static string sLastRequestXML = "";
        private static DataTable _dtQBItems = null;
        /// <summary>
        /// Sentinel ListID meaning no transaction class was picked; Invoice treats it like a null
        /// or empty TransactionClass and leaves the invoice's ClassRef unset.
        /// </summary>
        public static string TRANSACTION_CLASS_NO_CLASS_SELECTED = "<GZNOCLASS>";
        private static DataTable _dtQBClasses = null;
        private static DataTable _dtQBInvoiceTemplates = null;
        private static DataTable _dtQBClients = null;
        private static DataTable _dtQBVendors = null;
        private static DataTable _dtQBAccounts = null;
        private static DataTable _dtQBTerms = null;
        private static List<NameIdActiveItem> _clientlist = null;
        private static List<NameIdActiveItem> _vendorlist = null;
        private static List<NameIdActiveChargeCostItem> _ServiceRatelist = null;
        private static List<NameIdActiveChargeCostItem> _TravelRatelist = null;
        private static List<NameIdActiveChargeCostItem> _partlist = null;
        private static List<WorkOrderStatus> _woStatuslist = null;
        private static Dictionary<string, string> _translist = null;
        /// <summary>
        /// Carries one record: which object it concerns (id and type, plus work order, item and
        /// part ids where they apply), its name, a MisMatchReason, the two prices side by side, a
        /// QuickBooks ListID and a Fix string.
        /// </summary>
        public class MisMatch
        {
            public long ObjectId { get; set; }
            public AyaType ObjectType { get; set; }
            public string Name { get; set; }
            public MisMatchReason Reason { get; set; }
            public decimal AyaPrice { get; set; }
            public decimal QBPrice { get; set; }
            public long WorkOrderItemPartId { get; set; }
            public long WorkOrderItemId { get; set; }
            public long WorkOrderId { get; set; }
            public string QBListID { get; set; }
            public string Fix { get; set; }
        }

        /// <summary>
        /// Builds one invoice for every id in selectedWorkOrderIdList and reports failure by
        /// appending a message to alErrors instead of throwing. For each work order the lines go in
        /// a fixed order: header text, parts, labor, travel, charged expenses, loans, outside
        /// services, then per-item footer text, so lines from several work orders follow one
        /// another in list order.
        /// </summary>
        public static async Task Invoice(List<long> selectedWorkOrderIdList, ArrayList alErrors)
        {

            // An empty list returns before any QuickBooks object is created or any web call is
            // made.
            if (selectedWorkOrderIdList.Count == 0)
                return;

            QBSessionManager sessionManager = new QBSessionManager();
            IMsgSetRequest requestSet;
            IInvoiceAdd i;
            IResponse response;
            IInvoiceRet invoiceret;
            // These two flags record how far the QuickBooks connection got, so the catch block
            // undoes only the steps that succeeded.
            bool booSessionBegun = false;
            bool booConnectionOpen = false;
            List<WorkOrderItem> WorkOrderItems;

            try
            {
                requestSet = getLatestMsgSetRequest(sessionManager);
                // With roeStop QuickBooks stops processing the set at the first failing request;
                // this set holds a single InvoiceAddRq, whose response is read at index 0 later.
                requestSet.Attributes.OnError = ENRqOnError.roeStop;
                i = requestSet.AppendInvoiceAddRq();

                // Memo example: with SetMemoField on and two work orders with serials 1001 and
                // 1002 the memo reads "Imported by: <user> Workorders: 1001, 1002"; the ", "
                // separator is added only from the second loop pass on, so no leading comma
                // appears.
                System.Text.StringBuilder sbMemo = new System.Text.StringBuilder();

                if (QDat.SetMemoField)
                {
                    sbMemo.Append("Imported by: " + GarroNexUserName);
                    if (selectedWorkOrderIdList.Count > 1)
                        sbMemo.Append(" Workorders: ");
                    else
                        sbMemo.Append(" Workorder: ");
                }

                bool bFirstLoop = true;

                foreach (long SelectedWorkOrderId in selectedWorkOrderIdList)
                {
                    // Each work order is fetched in full because the charge lines and template
                    // text come from its items, parts, labors and other collections; a JSON null
                    // under "data" yields a null w and the exception below, which the catch turns
                    // into an alErrors message. The items are then sorted by Sequence so lines
                    // follow the work order's item order.
                    ApiResponse woReponse = await GetAsync(string.Format("workorder/{0}", SelectedWorkOrderId));
                    WorkOrder w = woReponse.ObjectResponse["data"].ToObject<WorkOrder>();
                    if (w == null)
                    {
                        throw new Exception(string.Format("util.Invoice: WorkOrder with record id {0} was not found in GarroNex and may have just been deleted.\r\nUnable to invoice this wo.", SelectedWorkOrderId));
                    }

                    //sort list by sequence number ascending
                    WorkOrderItems = w.Items.OrderBy(z => z.Sequence).ToList();


                    // Header fields are set only on the first pass: CustomerRef takes the ListID
                    // mapped to the first work order's CustomerId, so every listed work order is
                    // billed to that one customer and later customers are never looked up.
                    if (bFirstLoop)
                    {
                        //need to set the customer id
                        bFirstLoop = false;
                        //need to set the customer id
                        i.CustomerRef.ListID.SetValue((from z in QBIntegration.Items where z.ObjectId == w.CustomerId && z.AType == AyaType.Customer select z).First().IntegrationItemId); // "Customer:Job"

                        //template id for transaction
                        if (QVersion >= 3 && QDat.QBInvoiceTemplate != null && QDat.QBInvoiceTemplate != "")
                        {
                            // TemplateRef is sent only when QVersion is at least 3 and a template
                            // ListID is configured; with the 1.1 default no template is sent at
                            // all.
                            i.TemplateRef.ListID.SetValue(QDat.QBInvoiceTemplate);
                        }

                        if (QDat.TransactionClass != null && QDat.TransactionClass != "" && QDat.TransactionClass != TRANSACTION_CLASS_NO_CLASS_SELECTED)
                        {
                            i.ClassRef.ListID.SetValue(QDat.TransactionClass);
                        }

                        if (QDat.ToBePrinted)
                        {
                            i.IsToBePrinted.SetValue(true);
                        }

                    }
                    else
                    {
                        if (QDat.SetMemoField)
                            sbMemo.Append(", ");
                    }

                    if (QDat.SetMemoField)
                        sbMemo.Append(w.Serial.ToString());


                    //HEADER
                    if (QDat.HasInvoiceHeaderTemplate)
                    {
                        // Header placeholders are replaced one by one; string.Replace swaps every
                        // occurrence, and a null value such as empty Notes just removes the
                        // placeholder because Replace treats a null new value as empty. Example:
                        // "WO ~WO#~ / ~SERVDATE~" with serial 1001 and no service date becomes "WO
                        // 1001 / -".
                        string InvoiceFragment = QDat.InvoiceHeaderTemplate;
                        if (InvoiceFragment.IndexOf("~WO#~") != -1)
                            InvoiceFragment = InvoiceFragment.Replace("~WO#~", w.Serial.ToString());

                        if (InvoiceFragment.IndexOf("~CONTACT~") != -1)
                            InvoiceFragment = InvoiceFragment.Replace("~CONTACT~", w.CustomerContactName);

                        if (InvoiceFragment.IndexOf("~CREF#~") != -1)
                            InvoiceFragment = InvoiceFragment.Replace("~CREF#~", w.CustomerReferenceNumber);

                        if (InvoiceFragment.IndexOf("~OURREF#~") != -1)
                            InvoiceFragment = InvoiceFragment.Replace("~OURREF#~", w.InternalReferenceNumber);

                        if (InvoiceFragment.IndexOf("~PROJ~") != -1)
                            InvoiceFragment = InvoiceFragment.Replace("~PROJ~", w.ProjectViz);

                        if (InvoiceFragment.IndexOf("~CLIENT~") != -1)
                            InvoiceFragment = InvoiceFragment.Replace("~CLIENT~", w.CustomerViz);

                        if (InvoiceFragment.IndexOf("~SERVDATE~") != -1)
                            InvoiceFragment = InvoiceFragment.Replace("~SERVDATE~", DateToLocalString(w.ServiceDate));

                        if (InvoiceFragment.IndexOf("~STAT~") != -1)
                            InvoiceFragment = InvoiceFragment.Replace("~STAT~", w.LastStateNameViz);

                        if (InvoiceFragment.IndexOf("~DESC~") != -1)
                            InvoiceFragment = InvoiceFragment.Replace("~DESC~", w.Notes);


                        // The finished header may be any length; InvoiceAddText splits it into
                        // description-only lines of at most 4094 characters.
                        InvoiceAddText(i, InvoiceFragment);

                    }

                    //Parts
                    foreach (WorkOrderItem aWOItem in WorkOrderItems)
                    {
                        // Each part becomes a charge line at PriceViz per unit, followed by an
                        // "SN: " line when Serials holds non-blank text and a line for its
                        // Description, so a part's text sits directly under its own charge line.
                        foreach (WorkOrderItemPart p in aWOItem.Parts)
                        {
                            InvoiceAddCharge(i, (from z in QBIntegration.Items where z.ObjectId == p.PartId && z.AType == AyaType.Part select z).First().IntegrationItemId, p.Quantity, p.PriceViz);

                            string serial = p.Serials;
                            if (!string.IsNullOrWhiteSpace(serial))
                            {
                                InvoiceAddText(i, "SN: " + serial);
                            }
                            if (!string.IsNullOrWhiteSpace(p.Description))
                            {
                                InvoiceAddText(i, p.Description);
                            }
                        }
                    }

                    //Service
                    //    Service item
                    foreach (WorkOrderItem aWOItem in WorkOrderItems)
                    {
                        foreach (WorkOrderItemLabor l in aWOItem.Labors)
                        {
                            // Labor charges ServiceRateQuantity at the Charge of the matching
                            // entry in AyaServiceRateList rather than a price stored on the labor
                            // record; both the QuickBooks mapping and that list must contain the
                            // rate id or First() throws.
                            InvoiceAddCharge(i, (from z in QBIntegration.Items where z.ObjectId == l.ServiceRateId && z.AType == AyaType.ServiceRate select z).First().IntegrationItemId, l.ServiceRateQuantity, (from z in AyaServiceRateList where z.Id == l.ServiceRateId select z).First().Charge);
                        }
                    }

                    //Travel rate
                    foreach (WorkOrderItem aWOItem in WorkOrderItems)
                    {
                        foreach (WorkOrderItemTravel l in aWOItem.Travels)
                        {
                            // Travel follows the same pattern, charging TravelRateQuantity at the
                            // Charge found in AyaTravelRateList for the travel rate id.
                            InvoiceAddCharge(i, (from z in QBIntegration.Items where z.ObjectId == l.TravelRateId && z.AType == AyaType.TravelRate select z).First().IntegrationItemId, l.TravelRateQuantity, (from z in AyaTravelRateList where z.Id == l.TravelRateId select z).First().Charge);
                        }
                    }

                    //Misc
                    //    Charge item
                    foreach (WorkOrderItem aWOItem in WorkOrderItems)
                        foreach (WorkOrderItemExpense l in aWOItem.Expenses)
                            if (l.ChargeToCustomer)
                                InvoiceAddCharge(i, QDat.MiscExpenseChargeAs, decimal.One, l.ChargeAmount);

                    //Loan = $ item
                    foreach (WorkOrderItem aWOItem in WorkOrderItems)
                        foreach (WorkOrderItemLoan l in aWOItem.Loans)
                        {
                            // Expenses above add a line only when ChargeToCustomer is set, as
                            // quantity 1 at ChargeAmount under MiscExpenseChargeAs; each loan here
                            // is charged Quantity at PriceViz under WorkorderItemLoanChargeAs.
                            InvoiceAddCharge(i, QDat.WorkorderItemLoanChargeAs, l.Quantity, l.PriceViz);
                        }

                    foreach (WorkOrderItem aWOItem in WorkOrderItems)
                        foreach (WorkOrderItemOutsideService l in aWOItem.OutsideServices)
                        {
                            // Outside services with a zero PriceViz add no charge line; the rest
                            // are charged as quantity 1 at PriceViz under OutsideServiceChargeAs.
                            // Their template text further down is still written for every outside
                            // service, priced or not.
                            if (l.PriceViz != decimal.Zero)
                                InvoiceAddCharge(i, QDat.OutsideServiceChargeAs, decimal.One, l.PriceViz);
                        }


                    //Work Order Items
                    if (QDat.HasAnyInvoiceFooterTemplateFields)
                    {
                        // Footer text is written item by item in sequence order: for each item the
                        // item template comes first, then one line per unit, labor, travel,
                        // outside service, expense and loan from their templates.
                        // HasAnyInvoiceFooterTemplateFields gates the whole block, and each
                        // template is skipped when blank.
                        foreach (WorkOrderItem aWOItem in WorkOrderItems)
                        {
                            //ITEM TEMPLATE
                            if (!string.IsNullOrWhiteSpace(QDat.InvoiceFooterTemplate))
                            {
                                // Item placeholders use the item's own fields; tags are joined
                                // with commas and no spaces, so tags "urgent" and "warranty" give
                                // "urgent,warranty".
                                string InvoiceFragment = QDat.InvoiceFooterTemplate;

                                if (InvoiceFragment.IndexOf("~ITEM_SUMMARY~") != -1)
                                    InvoiceFragment = InvoiceFragment.Replace("~ITEM_SUMMARY~", aWOItem.Notes);

                                if (InvoiceFragment.IndexOf("~ITEM_SERVICE_NOTES~") != -1)
                                    InvoiceFragment = InvoiceFragment.Replace("~ITEM_SERVICE_NOTES~", aWOItem.TechNotes);

                                if (InvoiceFragment.IndexOf("~ITEM_TAGS~") != -1)
                                    InvoiceFragment = InvoiceFragment.Replace("~ITEM_TAGS~", string.Join(",", aWOItem.Tags));

                                if (InvoiceFragment.IndexOf("~ITEM_REQUEST_DATE~") != -1)
                                    InvoiceFragment = InvoiceFragment.Replace("~ITEM_REQUEST_DATE~", DateToLocalString(aWOItem.RequestDate));

                                if (InvoiceFragment.IndexOf("~ITEM_STATUS~") != -1)
                                    InvoiceFragment = InvoiceFragment.Replace("~ITEM_STATUS~", aWOItem.WorkOrderItemStatusNameViz);

                                InvoiceAddText(i, InvoiceFragment);
                            }

                            //UNIT TEMPLATE
                            if (!string.IsNullOrWhiteSpace(QDat.InvoiceUnitTemplate))
                            {
                                // One text line is added per unit on the item, each built from a
                                // fresh copy of the unit template.
                                foreach (WorkOrderItemUnit aUnit in aWOItem.Units)
                                {
                                    string InvoiceFragment = QDat.InvoiceUnitTemplate;

                                    if (InvoiceFragment.IndexOf("~UNIT_DESC~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~UNIT_DESC~", aUnit.UnitDescriptionViz);

                                    //unit name
                                    if (InvoiceFragment.IndexOf("~UNIT_NAME~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~UNIT_NAME~", aUnit.UnitViz);

                                    //unit meter
                                    if (InvoiceFragment.IndexOf("~UNIT_METER~") != -1)
                                    {
                                        // Unmetered units get an empty string; metered ones cost
                                        // one extra web call per unit for the latest reading. If
                                        // that reading comes back null, the ~UNIT_METER~ text
                                        // stays in the line unchanged.
                                        if (!aUnit.UnitMeteredViz)
                                        {
                                            //Not metered means blank
                                            InvoiceFragment = InvoiceFragment.Replace("~UNIT_METER~", "");
                                        }
                                        else
                                        {
                                            woReponse = await GetAsync(string.Format("unit/meter-reading/{0}", aUnit.UnitId));
                                            UnitMeterReading aRec = woReponse.ObjectResponse["data"].ToObject<UnitMeterReading>();
                                            if (aRec != null)
                                                InvoiceFragment = InvoiceFragment.Replace("~UNIT_METER~", aRec.Meter.ToString());
                                        }
                                    }

                                    //unit make
                                    if (InvoiceFragment.IndexOf("~UNIT_MAKE~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~UNIT_MAKE~", aUnit.UnitModelVendorViz);

                                    //unit model name
                                    if (InvoiceFragment.IndexOf("~UNIT_MODEL_NAME~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~UNIT_MODEL_NAME~", aUnit.UnitModelNameViz);

                                    //add this line of text
                                    InvoiceAddText(i, InvoiceFragment);
                                }
                            }

                            //SERVICE TEMPLATE
                            if (!string.IsNullOrWhiteSpace(QDat.InvoiceServiceTemplate))
                            {
                                // One text line per labor record; start and stop go through
                                // DateToLocalString, so an absent date shows "-", and ~RATE_NAME~
                                // looks the rate up in AyaServiceRateList by ServiceRateId,
                                // throwing if it is absent.
                                foreach (WorkOrderItemLabor l in aWOItem.Labors)
                                {
                                    string InvoiceFragment = QDat.InvoiceServiceTemplate;

                                    //service start
                                    if (InvoiceFragment.IndexOf("~SERVICE_START~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~SERVICE_START~", DateToLocalString(l.ServiceStartDate));

                                    //service stop
                                    if (InvoiceFragment.IndexOf("~SERVICE_STOP~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~SERVICE_STOP~", DateToLocalString(l.ServiceStopDate));

                                    //service quantity
                                    if (InvoiceFragment.IndexOf("~SERVICE_QUANTITY~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~SERVICE_QUANTITY~", l.ServiceRateQuantity.ToString());

                                    //no charge quantity
                                    if (InvoiceFragment.IndexOf("~NO_CHARGE_QUANTITY~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~NO_CHARGE_QUANTITY~", l.NoChargeQuantity.ToString());

                                    //service rate viz
                                    if (InvoiceFragment.IndexOf("~RATE_NAME~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~RATE_NAME~", (from z in AyaServiceRateList where z.Id == l.ServiceRateId select z).First().Name);

                                    //service tech
                                    if (InvoiceFragment.IndexOf("~SERVICE_TECH~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~SERVICE_TECH~", l.UserViz);

                                    //service details
                                    if (InvoiceFragment.IndexOf("~DETAILS~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~DETAILS~", l.ServiceDetails);

                                    //add this line of text
                                    InvoiceAddText(i, InvoiceFragment);
                                }
                            }


                            //TRAVEL TEMPLATE
                            if (!string.IsNullOrWhiteSpace(QDat.InvoiceTravelTemplate))
                            {
                                foreach (WorkOrderItemTravel wt in aWOItem.Travels)
                                {
                                    // One text line per travel record; quantities and Distance are
                                    // formatted with ToString under the current culture, and
                                    // ~TRAVEL_RATE_NAME~ needs the rate to be in
                                    // AyaTravelRateList.
                                    string InvoiceFragment = QDat.InvoiceTravelTemplate;

                                    //travel start
                                    if (InvoiceFragment.IndexOf("~TRAVEL_START~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~TRAVEL_START~", DateToLocalString(wt.TravelStartDate));

                                    //travel stop
                                    if (InvoiceFragment.IndexOf("~TRAVEL_STOP~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~TRAVEL_STOP~", DateToLocalString(wt.TravelStopDate));

                                    //travel quantity
                                    if (InvoiceFragment.IndexOf("~TRAVEL_QUANTITY~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~TRAVEL_QUANTITY~", wt.TravelRateQuantity.ToString());

                                    //travel no charge quantity
                                    if (InvoiceFragment.IndexOf("~TRAVEL_NO_CHARGE_QUANTITY~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~TRAVEL_NO_CHARGE_QUANTITY~", wt.NoChargeQuantity.ToString());

                                    //travel rate viz
                                    if (InvoiceFragment.IndexOf("~TRAVEL_RATE_NAME~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~TRAVEL_RATE_NAME~", (from z in AyaTravelRateList where z.Id == wt.TravelRateId select z).First().Name);

                                    //travel tech
                                    if (InvoiceFragment.IndexOf("~TRAVEL_TECH~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~TRAVEL_TECH~", wt.UserViz);

                                    //travel details
                                    if (InvoiceFragment.IndexOf("~TRAVEL_DETAILS~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~TRAVEL_DETAILS~", wt.TravelDetails);

                                    //distance
                                    if (InvoiceFragment.IndexOf("~TRAVEL_DISTANCE~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~TRAVEL_DISTANCE~", wt.Distance.ToString());

                                    //add this line of text
                                    InvoiceAddText(i, InvoiceFragment);
                                }
                            }

                            //OUTSERVE TEMPLATE
                            if (!string.IsNullOrWhiteSpace(QDat.InvoiceOutsideServiceTemplate))
                            {
                                foreach (WorkOrderItemOutsideService l in aWOItem.OutsideServices)
                                {
                                    string InvoiceFragment = QDat.InvoiceOutsideServiceTemplate;

                                    // The "c" format uses the current culture's currency, so 12.5
                                    // prints as "$12.50" under en-US.
                                    if (InvoiceFragment.IndexOf("~REPAIR_PRICE~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~REPAIR_PRICE~", l.RepairPrice.ToString("c"));

                                    if (InvoiceFragment.IndexOf("~SHIP_CHARGE~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~SHIP_CHARGE~", l.ShippingPrice.ToString("c"));

                                    //serviceout start
                                    if (InvoiceFragment.IndexOf("~SENT~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~SENT~", DateToLocalString(l.SentDate));

                                    //serviceout stop
                                    if (InvoiceFragment.IndexOf("~RETURNED~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~RETURNED~", DateToLocalString(l.ReturnDate));

                                    //serviceout details
                                    if (InvoiceFragment.IndexOf("~NOTES~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~NOTES~", l.Notes);

                                    //add this line of text
                                    InvoiceAddText(i, InvoiceFragment);
                                }
                            }

                            //MISC EXPENSE
                            if (!string.IsNullOrWhiteSpace(QDat.InvoiceMiscExpenseTemplate))
                            {
                                foreach (WorkOrderItemExpense l in aWOItem.Expenses)
                                {
                                    // Expense text is written for every expense, including those
                                    // not charged to the customer and so absent from the charge
                                    // lines above.
                                    string InvoiceFragment = QDat.InvoiceMiscExpenseTemplate;

                                    //amount
                                    if (InvoiceFragment.IndexOf("~CHARGES~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~CHARGES~", l.ChargeAmount.ToString("c"));
                                    //summary
                                    if (InvoiceFragment.IndexOf("~SUMMARY~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~SUMMARY~", l.Name);
                                    //description
                                    if (InvoiceFragment.IndexOf("~DESCRIPTION~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~DESCRIPTION~", l.Description);
                                    //user
                                    if (InvoiceFragment.IndexOf("~TECH~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~TECH~", l.UserViz);

                                    //add this line of text
                                    InvoiceAddText(i, InvoiceFragment);
                                }
                            }


                            //LOAN
                            if (!string.IsNullOrWhiteSpace(QDat.InvoiceLoanItemTemplate))
                            {
                                foreach (WorkOrderItemLoan l in aWOItem.Loans)
                                {
                                    // ~CHARGE~ prints NetViz as currency, while the loan's charge
                                    // line above was built from Quantity and PriceViz.
                                    string InvoiceFragment = QDat.InvoiceLoanItemTemplate;

                                    //charge
                                    if (InvoiceFragment.IndexOf("~CHARGE~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~CHARGE~", l.NetViz.ToString("c"));
                                    //loan
                                    if (InvoiceFragment.IndexOf("~ITEM~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~ITEM~", l.LoanUnitViz);
                                    //loan start
                                    if (InvoiceFragment.IndexOf("~LOANED~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~LOANED~", DateToLocalString(l.OutDate));
                                    //loan return
                                    if (InvoiceFragment.IndexOf("~LOAN_RETURNED~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~LOAN_RETURNED~", DateToLocalString(l.ReturnDate));
                                    //loan note
                                    if (InvoiceFragment.IndexOf("~LOAN_NOTES~") != -1)
                                        InvoiceFragment = InvoiceFragment.Replace("~LOAN_NOTES~", l.Notes);

                                    //add this line of text
                                    InvoiceAddText(i, InvoiceFragment);
                                }
                            }

                        }//end foreach work order item
                    }//end footer
                }//end foreach wo

                //Note, no support for special items like freight, discount, sales tax, and so on

                if (QDat.SetMemoField)
                    i.Memo.SetValue(Truncate(4094, sbMemo.ToString()));

                // The connection opens only now, after every web call for the invoice has
                // finished, and the memo has just been set through Truncate with the same 4094 cap
                // InvoiceAddText uses. ctLocalQBDLaunchUI connects to QuickBooks Desktop on this
                // machine and may start its UI; the flag is set right after the call, so it is
                // true only if the open succeeded.
                sessionManager.OpenConnection2("", "GarroNex QBI", ENConnectionType.ctLocalQBDLaunchUI);
                booConnectionOpen = true;

                // An empty path begins the session on the company file QuickBooks currently has
                // open, and omDontCare accepts either single- or multi-user mode.
                sessionManager.BeginSession("", ENOpenMode.omDontCare);
                booSessionBegun = true;

                // The set holds one request, so its response is at index 0; any non-zero
                // StatusCode is treated as failure, its message and code reach alErrors through
                // the catch, and no work order is updated.
                response = sessionManager.DoRequests(requestSet).ResponseList.GetAt(0);
                if (response.StatusCode != 0)
                    throw new ApplicationException(response.StatusMessage + " Code: " + response.StatusCode);

                string InvoiceNumber = "";
                // Detail is cast to IInvoiceRet because the request was an InvoiceAdd; when
                // RefNumber is absent InvoiceNumber stays empty, and that empty value is what gets
                // saved on the work orders.
                invoiceret = (IInvoiceRet)response.Detail;
                if (invoiceret.RefNumber != null)
                    InvoiceNumber = invoiceret.RefNumber.GetValue();


                // The session is ended before the GarroNex updates so a slow or failing web call
                // cannot leave QuickBooks locked; booSessionBegun is cleared so the catch block
                // does not end it a second time.
                requestSet.ClearRequests();
                sessionManager.EndSession();
                // Both flags are cleared before CloseConnection, so if it throws, the catch does
                // not try to end the session or close the connection again.
                booSessionBegun = false;
                booConnectionOpen = false;
                sessionManager.CloseConnection();

                //New concurrency.
                foreach (long SelectedWorkOrderId in selectedWorkOrderIdList)
                {
                    // Each work order is fetched again rather than reusing the first loop's copy,
                    // so the save below starts from the current server state; a null work order is
                    // skipped silently. An exception in this loop reaches the catch after the
                    // invoice already exists in QuickBooks, so that alErrors entry does not mean
                    // no invoice was made, and earlier work orders in the list may already be
                    // updated.
                    ApiResponse woReponse = await GetAsync(string.Format("workorder/{0}", SelectedWorkOrderId));
                    WorkOrder w = woReponse.ObjectResponse["data"].ToObject<WorkOrder>();
                    if (w != null)
                    {


                        // Kept so it can be restored at the end when no PostWOStatus is set; null
                        // means there is nothing to restore. The order below matters: the
                        // accounting status is posted first and its NewWOConcurrency is copied
                        // into w, then InvoiceNumber is set and Items cleared to shrink the PUT
                        // body before w is saved with that concurrency value.
                        long? StatusOfWorkOrderBeforeModifications = w.LastStatusId;


                        //Post Invoice Accounting status, required to invoice
                        //But we first retrieve the new concurrency to update with
                        WorkOrderState ws = (await PostAsync("workorder/states", JsonConvert.SerializeObject(new WorkOrderState()
                        {
                            WorkOrderId = w.Id,
                            UserId = 0L,
                            WorkOrderStatusId = ACCOUNTING_INTEGRATION_WORKORDER_STATUS_ID
                        }))).ObjectResponse["data"].ToObject<WorkOrderState>();

                        //keep track of concurrency version so we can push the wo changes
                        w.Concurrency = ws.NewWOConcurrency;
                        //get invoice number so it may eventually appear on the wo
                        w.InvoiceNumber = InvoiceNumber;
                        //not needed for the put request and vastly reduces http payload size
                        w.Items.Clear();

                        //save wo back to aynova
                        await PutAsync("workorder", JsonConvert.SerializeObject(w));


                        //Last of all set a new wostatus (optional)
                        if (QDat.PostWOStatus != 0L)
                        {
                            // Final status: PostWOStatus when non-zero, otherwise the status saved
                            // earlier, so the accounting status is left in place only when there
                            // was no earlier status. Example: a work order at status 5 with
                            // PostWOStatus 0 goes 5, then the accounting status, then back to 5.
                            await PostAsync("workorder/states", JsonConvert.SerializeObject(new WorkOrderState()
                            {
                                WorkOrderId = w.Id,
                                UserId = 0L,
                                WorkOrderStatusId = QDat.PostWOStatus
                            }));
                        }
                        else
                        {
                            if (StatusOfWorkOrderBeforeModifications != null)
                            {
                                //Restore back to status before the accounting status change (optional)
                                await PostAsync("workorder/states", JsonConvert.SerializeObject(new WorkOrderState()
                                {
                                    WorkOrderId = w.Id,
                                    UserId = 0L,
                                    WorkOrderStatusId = StatusOfWorkOrderBeforeModifications.Value
                                }));
                            }
                        }



                    }//if w not null
                }//foreach work order
            }
            catch (System.Exception ex)
            {
                // Cleanup follows the flags: a begun session is ended and its connection closed, a
                // connection opened without a session is only closed, and a failure before the
                // connection step touches neither.
                if (booSessionBegun)
                {
                    sessionManager.EndSession();
                    sessionManager.CloseConnection();
                }
                else if (booConnectionOpen)
                    sessionManager.CloseConnection();

                // Only one level of wrapping is removed; the inner exception's message then goes
                // into alErrors after a fixed prefix, and the exception is not rethrown.
                if (ex.InnerException != null)
                    ex = ex.InnerException;

                alErrors.Add("Invoice: Invoicing failed due to the following error:\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Adds free text as description-only invoice lines; null or empty text adds nothing.
        /// Longer text is cut in order into pieces of at most 4094 characters as counted by
        /// string.Length: 9000 characters become lines of 4094, 4094 and 812.
        /// </summary>
        private static void InvoiceAddText(IInvoiceAdd i, string Text)
        {
            if (Text == null || Text == "")
                return;

            //for some reason Quickbooks newlines a string that is exactly 4095 bytes long. Seems it the cap for this property is 4094 not 4095
            //so when the string length is 4095 bytes a newline is put in it
            const int MAX_INVOICE_TEXT_LINELENGTH = 4094;
            //
            // Cut a long text into 4094 byte long pieces for importing for Quickbooks, appends them into an ArrayList
            System.Collections.ArrayList B = new ArrayList();
            // Text is reassigned locally as pieces are removed; the caller's string is not changed
            // because strings are immutable.
            while (Text.Length > MAX_INVOICE_TEXT_LINELENGTH)
            {
                B.Add(Text.Substring(0, MAX_INVOICE_TEXT_LINELENGTH));
                Text = Text.Remove(0, MAX_INVOICE_TEXT_LINELENGTH);
            }
            // And the remaining part.
            if (Text.Length > 0)
            {
                B.Add(Text);
            }

            foreach (string s in B)
            {
                IInvoiceLineAdd lineAdd;
                lineAdd = i.ORInvoiceLineAddList.Append().InvoiceLineAdd;
                lineAdd.Desc.SetValue(s);
            }
        }

        /// <summary>
        /// Appends one item line with a ListID, quantity and rate; the SDK setters take doubles, so
        /// both decimals are converted, and no amount or description is set here.
        /// </summary>
        private static void InvoiceAddCharge(IInvoiceAdd i, string QBListID, decimal Quantity, decimal rate)
        {
            IInvoiceLineAdd lineAdd;

            lineAdd = i.ORInvoiceLineAddList.Append().InvoiceLineAdd;
            lineAdd.ItemRef.ListID.SetValue(QBListID);
            lineAdd.Quantity.SetValue(System.Convert.ToDouble(Quantity));
            lineAdd.ORRatePriceLevel.Rate.SetValue(System.Convert.ToDouble(rate));
        }

        //Send a string to OpenWebURL and open the default browser to that address via shell execute
        /// <summary>
        /// Open web browser to value in passed var, if it contains https already, use it, otherwise prepend https:// and use that
        /// </summary>
        /// <param name="oUrl">string obj must be populated with url info without http:// prepended</param>
        public static void OpenWebURL(object oUrl)
        {
            if (oUrl == null)
                return;

            string sUrl = oUrl.ToString();
            if (sUrl == "")
                return;

            if (sUrl.ToLower().StartsWith("http"))
            {
                Process.Start(sUrl);
            }
            else
            {
                Process.Start("https://" + sUrl);
            }
        }

        public static string DisplayVersion(Version fileVersion)
        {
            return fileVersion.Major + "." + fileVersion.Minor;
        }


        /// <summary>
        /// A null date gives "-", which the templates show for absent dates. Otherwise ToLocalTime
        /// converts the value to local time, treating an Unspecified kind as UTC, and ToString
        /// formats it in the current culture's general date and time pattern.
        /// </summary>
        private static string DateToLocalString(DateTime? d)
        {
            string Result = "-";

            if (d != null)
                Result = d.Value.ToLocalTime().ToString();

            return Result;
        }
    }
}
