/*
 * Gives each kind of business object the API and server handle a fixed integer identity, and that
 * number is what gets stored and logged in place of the name. Every member has an explicit value,
 * so reordering the lines never changes a stored number. Because the base type is int, a value
 * read back from storage casts straight to this type.
 */
namespace TalmeVel
{

    /// <summary>
    /// Enum for business objects in use by this api and this server
    /// NOTE: can't delete values because persistant log might then be wrong
    /// NOTE: it is safe to ADD values
    /// </summary>
    public enum AyaType : int
    {
        /// <summary>
        /// NoType is 0, the default of any unassigned AyaType field, so an object whose type was
        /// never set reads as NoType rather than as a real kind.
        /// </summary>
        NoType = 0,
        Global = 1,
        FormUserOptions = 2,
        User = 3,
        ServerState = 4,
        License = 5,
        LogFile = 6,
        PickListTemplate = 7,
        Customer = 8,
        ServerJob = 9,
        Contract = 10,
        TrialSeeder = 11,
        ServerMetrics = 12,
        Translation = 13,
        UserOptions = 14,
        HeadOffice = 15,
        LoanUnit = 16,
        /// <summary>
        /// server side object only, not for external use except getting/deleting/diagnostics/storage reports
        /// </summary>
        FileAttachment = 17,
        DataListSavedFilter = 18,
        FormCustom = 19,
        Part = 20,
        PM = 21,
        PMItem = 22,
        QuoteItemExpense = 23,
        QuoteItemLabor = 24,
        Project = 25,
        PurchaseOrder = 26,
        Quote = 27,
        QuoteItem = 28,
        QuoteItemLoan = 29,
        QuoteItemPart = 30,
        Unit = 31,
        UnitModel = 32,
        Vendor = 33,
        WorkOrder = 34,
        WorkOrderItem = 35,
        WorkOrderItemExpense = 36,
        WorkOrderItemLabor = 37,
        WorkOrderItemLoan = 38,
        WorkOrderItemPart = 39,
        WorkOrderItemPartRequest = 40,
        WorkOrderItemScheduledUser = 41,
        WorkOrderItemTask = 42,
        WorkOrderItemTravel = 43,
        WorkOrderItemUnit = 44,
        QuoteItemScheduledUser = 45,
        QuoteItemTask = 46,
        GlobalOps = 47,
        BizMetrics = 48,
        Backup = 49,
        Notification = 50,
        NotifySubscription = 51,
        Reminder = 52,
        UnitMeterReading = 53,
        CustomerServiceRequest = 54,
        /// <summary>
        /// No member has the value 55: CustomerServiceRequest is 54 and this is 56, so casting a
        /// stored 55 gives an unnamed value for which Enum.IsDefined returns false.
        /// </summary>
        OpsNotificationSettings = 56,
        Report = 57,
        DashboardView = 58,
        CustomerNote = 59,
        Memo = 60,
        Review = 61,
        ServiceRate = 62,
        TravelRate = 63,
        TaxCode = 64,
        PartAssembly = 65,
        PartWarehouse = 66,
        PartInventory = 67,
        DataListColumnView = 68,
        PartInventoryRestock = 69,
        PartInventoryRequest = 70,
        WorkOrderStatus = 71,
        TaskGroup = 72,
        WorkOrderItemOutsideService = 73,
        WorkOrderItemPriority = 74,
        WorkOrderItemStatus = 75,
        QuoteItemTravel = 76,
        QuoteItemUnit = 77,
        QuoteStatus = 78,
        QuoteItemOutsideService = 79,
        PMItemExpense = 80,
        PMItemLabor = 81,
        PMItemLoan = 82,
        PMItemPart = 83,
        CustomerNotifySubscription = 84,
        PMItemScheduledUser = 85,
        PMItemTask = 86,
        PMItemTravel = 87,
        PMItemUnit = 88,
        PMItemOutsideService = 89,
        PartInventoryDataList = 90,
        PartInventoryRequestDataList = 91,
        /// <summary>
        /// Integration holds the highest value, 92; a new member placed after it without an
        /// initializer would get 93, since C# counts on from the previous member.
        /// </summary>
        Integration = 92
    };
}
