// Stand-in for the QuickBooks Desktop SDK (QBFC 14): the objects behind its interfaces, i.e. the
// requests QBI fills, the records QuickBooks answers with (the *Ret objects), their lists and the
// responses. A request and the record it adds or changes share one class over a JSON object keyed
// as in the company file (see QBSessionManager.cs), so what a request sets is what the record holds.
using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json.Linq;

namespace Interop.QBFC14
{
    /// <summary>
    /// One field of a request or record: the value under key in its JSON object; unset when absent
    /// or null, and then GetValue gives null or the type's default.
    /// </summary>
    internal sealed class QbField : IQBStringType, IQBIDType, IQBPriceType, IQBQuanType, IQBBoolType, IQBDateTimeType,
        IQBENActiveStatusType, IQBENTemplateTypeType, IQBENAccountTypeType
    {
        readonly JObject j;
        readonly string key;
        internal QbField(JObject j, string key) { this.j = j; this.key = key; }

        JToken V { get { JToken t = j[key]; return t == null || t.Type == JTokenType.Null ? null : t; } }
        public bool IsSet() { return V != null; }
        public void SetValue(string val) { j[key] = val; }
        public string GetValue() { return (string)V; }
        void IQBPriceType.SetValue(double val) { j[key] = val; }
        double IQBPriceType.GetValue() { return V == null ? 0 : V.Value<double>(); }
        void IQBQuanType.SetValue(double val) { j[key] = val; }
        double IQBQuanType.GetValue() { return V == null ? 0 : V.Value<double>(); }
        void IQBBoolType.SetValue(bool val) { j[key] = val; }
        bool IQBBoolType.GetValue() { return V != null && V.Value<bool>(); }
        DateTime IQBDateTimeType.GetValue() { return V == null ? default(DateTime) : DateTime.Parse((string)V, CultureInfo.InvariantCulture); }
        void IQBENActiveStatusType.SetValue(ENActiveStatus val) { j[key] = val.ToString(); }
        ENTemplateType IQBENTemplateTypeType.GetValue() { return V == null ? default(ENTemplateType) : (ENTemplateType)Enum.Parse(typeof(ENTemplateType), "ttt" + (string)V); }
        string IQBENAccountTypeType.GetAsString() { return (string)V; }
    }

    internal sealed class QbStrList : IBSTRList
    {
        internal readonly List<string> L = new List<string>();
        public void Add(string addValue) { L.Add(addValue); }
        public string GetAt(int index) { return L[index]; }
        public int Count => L.Count;
    }

    /// <summary>A reference to another record: its ListID kept under key (e.g. "termsId")</summary>
    internal sealed class QbRef : IQBBaseRef
    {
        readonly QbField id;
        internal QbRef(JObject j, string key) { id = new QbField(j, key); }
        public IQBIDType ListID => id;
    }

    /// <summary>
    /// A request or record over its JSON object. On a request every part is there to be set; on a
    /// record read back (IsRet) an absent reference or address is null, as the SDK gives it.
    /// </summary>
    internal abstract class QbBag : IQBBase
    {
        internal readonly JObject J;
        internal readonly bool IsRet;
        protected QbBag(JObject j, bool isRet) { J = j; IsRet = isRet; }

        protected QbField F(string key) { return new QbField(J, key); }
        protected QbRef R(string key) { return IsRet && !Has(J, key) ? null : new QbRef(J, key); }
        protected IAddress A(string key)
        {
            JObject o = J[key] as JObject;
            if (o == null)
            {
                if (IsRet)
                    return null;
                J[key] = o = new JObject();
            }
            return new QbAddress(o, IsRet);
        }

        /// <summary>key holds a value other than null or ""</summary>
        internal static bool Has(JObject j, string key)
        {
            JToken t = j[key];
            return t != null && t.Type != JTokenType.Null && (t.Type != JTokenType.String || (string)t != "");
        }
    }

    internal sealed class QbAddress : QbBag, IAddress
    {
        internal QbAddress(JObject j, bool isRet) : base(j, isRet) { }
        public IQBStringType Addr1 => F("addr1");
        public IQBStringType Addr2 => F("addr2");
        public IQBStringType Addr3 => F("addr3");
        public IQBStringType Addr4 => F("addr4");
        public IQBStringType City => F("city");
        public IQBStringType State => F("state");
        public IQBStringType PostalCode => F("postalCode");
        public IQBStringType Country => F("country");
    }

    /// <summary>A customer or vendor: add and mod requests and the record</summary>
    internal sealed class QbParty : QbBag, ICustomerMod, ICustomerRet, IVendorMod, IVendorRet
    {
        internal QbParty(JObject j, bool isRet) : base(j, isRet) { }
        public IQBIDType ListID => F("listId");
        public IQBStringType Name => F("name");
        public IQBStringType FullName => F("name");
        public IQBStringType EditSequence => F("editSequence");
        public IQBDateTimeType TimeCreated => F("timeCreated");
        public IQBDateTimeType TimeModified => F("timeModified");
        public IAddress BillAddress => A("billAddress");
        public IAddress ShipAddress => A("shipAddress");
        public IAddress VendorAddress => A("vendorAddress");
        public IQBStringType Phone => F("phone");
        public IQBStringType Fax => F("fax");
        public IQBStringType AltPhone => F("altPhone");
        public IQBStringType Email => F("email");
        public IQBStringType Contact => F("contact");
        public IQBStringType AccountNumber => F("accountNumber");
        public IQBBaseRef TermsRef => R("termsId");
    }

    /// <summary>An item of any of the five kinds (its "type"): add and mod requests, the record and its OR wrapper</summary>
    internal sealed class QbItem : QbBag, IItemServiceAdd, IItemInventoryAdd, IItemInventoryMod,
        IItemNonInventoryRet, IItemOtherChargeRet, IItemInventoryAssemblyRet, IORItemRet
    {
        internal QbItem(JObject j, bool isRet) : base(j, isRet) { }
        string Type => (string)J["type"];
        public IQBIDType ListID => F("listId");
        public IQBStringType Name => F("name");
        public IQBStringType FullName => F("name");
        public IQBStringType EditSequence => F("editSequence");
        public IORSalesPurchase ORSalesPurchase => new QbSalesPurchase(J, IsRet);
        public IQBStringType SalesDesc => F("salesDesc");
        public IQBPriceType SalesPrice => F("salesPrice");
        public IQBPriceType PurchaseCost => F("purchaseCost");
        public IQBBaseRef PrefVendorRef => R("prefVendorId");
        public IQBBaseRef IncomeAccountRef => R("incomeAccountId");
        public IQBBaseRef COGSAccountRef => R("cogsAccountId");
        public IQBBaseRef AssetAccountRef => R("assetAccountId");

        public IItemServiceRet ItemServiceRet => Type == "Service" ? this : null;
        public IItemNonInventoryRet ItemNonInventoryRet => Type == "NonInventory" ? this : null;
        public IItemOtherChargeRet ItemOtherChargeRet => Type == "OtherCharge" ? this : null;
        public IItemInventoryRet ItemInventoryRet => Type == "Inventory" ? this : null;
        public IItemInventoryAssemblyRet ItemInventoryAssemblyRet => Type == "Assembly" ? this : null;
        public ENORItemRet ortype
        {
            get { return (ENORItemRet)Enum.Parse(typeof(ENORItemRet), "orirItem" + (Type == "Assembly" ? "InventoryAssembly" : Type) + "Ret"); }
        }
    }

    /// <summary>
    /// The sales and purchase side of a service, non-inventory or other charge item. A record that
    /// is bought as well as sold (it has a cost or a preferred vendor) has the SalesAndPurchase
    /// shape, else SalesOrPurchase; both write the same fields of the item.
    /// </summary>
    internal sealed class QbSalesPurchase : QbBag, IORSalesPurchase, ISalesOrPurchase, ISalesAndPurchase, IORPrice
    {
        internal QbSalesPurchase(JObject j, bool isRet) : base(j, isRet) { }
        bool Both => Has(J, "purchaseCost") || Has(J, "prefVendorId");
        public ISalesOrPurchase SalesOrPurchase => IsRet && Both ? null : this;
        public ISalesAndPurchase SalesAndPurchase => IsRet && !Both ? null : this;
        public IQBStringType Desc => F("salesDesc");
        public IORPrice ORPrice => this;
        public IQBPriceType Price => F("salesPrice");
        public IQBBaseRef AccountRef => R("incomeAccountId");
        public IQBStringType SalesDesc => F("salesDesc");
        public IQBPriceType SalesPrice => F("salesPrice");
        public IQBPriceType PurchaseCost => F("purchaseCost");
        public IQBBaseRef PrefVendorRef => R("prefVendorId");
    }

    /// <summary>An invoice: the add request with its line list, and the record</summary>
    internal sealed class QbInvoice : QbBag, IInvoiceAdd, IInvoiceRet, IORInvoiceLineAddList
    {
        internal QbInvoice(JObject j, bool isRet) : base(j, isRet) { }
        public IQBBaseRef CustomerRef => R("customerId");
        public IQBBaseRef ClassRef => R("classId");
        public IQBBaseRef TemplateRef => R("templateId");
        public IQBBoolType IsToBePrinted => F("isToBePrinted");
        public IQBStringType Memo => F("memo");
        public IQBStringType RefNumber => F("refNumber");
        public IORInvoiceLineAddList ORInvoiceLineAddList => this;
        public IORInvoiceLineAdd Append()
        {
            JArray a = J["lines"] as JArray;
            if (a == null)
                J["lines"] = a = new JArray();
            var line = new JObject();
            a.Add(line);
            return new QbLine(line);
        }
    }

    internal sealed class QbLine : QbBag, IORInvoiceLineAdd, IInvoiceLineAdd, IORRatePriceLevel
    {
        internal QbLine(JObject j) : base(j, false) { }
        public IInvoiceLineAdd InvoiceLineAdd => this;
        public IQBBaseRef ItemRef => R("itemId");
        public IQBStringType Desc => F("desc");
        public IQBQuanType Quantity => F("quantity");
        public IORRatePriceLevel ORRatePriceLevel => this;
        public IQBPriceType Rate => F("rate");
    }

    /// <summary>A record of the plain lists: account, class, template or terms (standard or date-driven)</summary>
    internal sealed class QbListRet : QbBag, IAccountRet, IClassRet, ITemplateRet, IORTermsRet, IStandardTermsRet, IDateDrivenTermsRet
    {
        internal QbListRet(JObject j) : base(j, true) { }
        bool DateDriven => J["dateDriven"] != null && (bool)J["dateDriven"];
        public IQBIDType ListID => F("listId");
        public IQBStringType Name => F("name");
        public IQBStringType FullName => F("name");
        public IQBBoolType IsActive => F("isActive");
        public IQBENAccountTypeType AccountType => F("accountType");
        public IQBENTemplateTypeType TemplateType => F("templateType");
        public IStandardTermsRet StandardTermsRet => DateDriven ? null : this;
        public IDateDrivenTermsRet DateDrivenTermsRet => DateDriven ? this : null;
    }

    /// <summary>The host and company answers, read from the company file's top level</summary>
    internal sealed class QbCompanyRet : QbBag, IHostRet, ICompanyRet
    {
        internal QbCompanyRet(JObject j) : base(j, true) { }
        public IQBStringType Country => F("country");
        public IQBStringType CompanyName => F("companyName");
        public IBSTRList SupportedQBXMLVersionList
        {
            get
            {
                var l = new QbStrList();
                foreach (JToken v in (JArray)J["supportedQBXMLVersions"])
                    l.Add((string)v);
                return l;
            }
        }
    }

    /// <summary>
    /// A query of any list. The SDK's nested query and filter objects (ORCustomerListQuery,
    /// CustomerListFilter, ListFilter ...) are all this one object, so whatever
    /// path sets a filter, the query sees it.
    /// </summary>
    internal sealed class QbQuery : QbBag, IHostQuery, ICompanyQuery, IClassQuery, ITemplateQuery, IAccountQuery, ITermsQuery,
        ICustomerQuery, IVendorQuery, IItemQuery, IItemInventoryQuery,
        IORCustomerListQuery, ICustomerListFilter, IORVendorListQuery, IVendorListFilter,
        IORListQuery, IListFilter, IORAccountListQuery, IAccountListFilter, IORListQueryWithOwnerIDAndClass
    {
        internal readonly QbStrList Ids = new QbStrList();
        readonly QbStrList include = new QbStrList();
        internal QbQuery() : base(new JObject(), false) { }
        public IBSTRList IncludeRetElementList => include;
        public IBSTRList ListIDList => Ids;
        public IQBENActiveStatusType ActiveStatus => F("activeStatus");
        public IORCustomerListQuery ORCustomerListQuery => this;
        public ICustomerListFilter CustomerListFilter => this;
        public IORVendorListQuery ORVendorListQuery => this;
        public IVendorListFilter VendorListFilter => this;
        public IORListQuery ORListQuery => this;
        public IListFilter ListFilter => this;
        public IORAccountListQuery ORAccountListQuery => this;
        public IAccountListFilter AccountListFilter => this;
        public IORListQueryWithOwnerIDAndClass ORListQueryWithOwnerIDAndClass => this;
    }

    /// <summary>The records a query found, read through the list interface of the query's kind</summary>
    internal sealed class QbRetList : ICustomerRetList, IVendorRetList, IAccountRetList, IClassRetList, ITemplateRetList,
        IORTermsRetList, IORItemRetList, IItemInventoryRetList
    {
        readonly List<object> l;
        internal QbRetList(List<object> l) { this.l = l; }
        public int Count => l.Count;
        ICustomerRet ICustomerRetList.GetAt(int index) { return (ICustomerRet)l[index]; }
        IVendorRet IVendorRetList.GetAt(int index) { return (IVendorRet)l[index]; }
        IAccountRet IAccountRetList.GetAt(int index) { return (IAccountRet)l[index]; }
        IClassRet IClassRetList.GetAt(int index) { return (IClassRet)l[index]; }
        ITemplateRet ITemplateRetList.GetAt(int index) { return (ITemplateRet)l[index]; }
        IORTermsRet IORTermsRetList.GetAt(int index) { return (IORTermsRet)l[index]; }
        IORItemRet IORItemRetList.GetAt(int index) { return (IORItemRet)l[index]; }
        IItemInventoryRet IItemInventoryRetList.GetAt(int index) { return (IItemInventoryRet)l[index]; }
    }

    internal sealed class QbResponse : IResponse
    {
        internal QbResponse(int code, string message, IQBBase detail) { StatusCode = code; StatusMessage = message; Detail = detail; }
        public int StatusCode { get; }
        public string StatusMessage { get; }
        public IQBBase Detail { get; }
    }

    internal sealed class QbResponses : IMsgSetResponse, IResponseList
    {
        internal readonly List<IResponse> L = new List<IResponse>();
        public IResponseList ResponseList => this;
        public IResponse GetAt(int index) { return L[index]; }
    }

    /// <summary>A request set: its requests in order, each with its kind (the name in its Append...Rq)</summary>
    internal sealed class QbMsgSet : IMsgSetRequest, IAttributesRqSet
    {
        internal readonly List<KeyValuePair<string, QbBag>> Requests = new List<KeyValuePair<string, QbBag>>();
        public IAttributesRqSet Attributes => this;
        public ENRqOnError OnError { get; set; } = ENRqOnError.roeStop;
        public void ClearRequests() { Requests.Clear(); }

        T Rq<T>(string kind, T rq) where T : QbBag
        {
            Requests.Add(new KeyValuePair<string, QbBag>(kind, rq));
            return rq;
        }
        static QbParty Party() { return new QbParty(new JObject(), false); }
        static QbItem Item() { return new QbItem(new JObject(), false); }

        public IHostQuery AppendHostQueryRq() { return Rq("HostQuery", new QbQuery()); }
        public ICompanyQuery AppendCompanyQueryRq() { return Rq("CompanyQuery", new QbQuery()); }
        public IClassQuery AppendClassQueryRq() { return Rq("ClassQuery", new QbQuery()); }
        public ITemplateQuery AppendTemplateQueryRq() { return Rq("TemplateQuery", new QbQuery()); }
        public IAccountQuery AppendAccountQueryRq() { return Rq("AccountQuery", new QbQuery()); }
        public ITermsQuery AppendTermsQueryRq() { return Rq("TermsQuery", new QbQuery()); }
        public ICustomerQuery AppendCustomerQueryRq() { return Rq("CustomerQuery", new QbQuery()); }
        public ICustomerAdd AppendCustomerAddRq() { return Rq("CustomerAdd", Party()); }
        public ICustomerMod AppendCustomerModRq() { return Rq("CustomerMod", Party()); }
        public IVendorQuery AppendVendorQueryRq() { return Rq("VendorQuery", new QbQuery()); }
        public IVendorAdd AppendVendorAddRq() { return Rq("VendorAdd", Party()); }
        public IVendorMod AppendVendorModRq() { return Rq("VendorMod", Party()); }
        public IItemQuery AppendItemQueryRq() { return Rq("ItemQuery", new QbQuery()); }
        public IItemServiceAdd AppendItemServiceAddRq() { return Rq("ItemServiceAdd", Item()); }
        public IItemInventoryQuery AppendItemInventoryQueryRq() { return Rq("ItemInventoryQuery", new QbQuery()); }
        public IItemInventoryAdd AppendItemInventoryAddRq() { return Rq("ItemInventoryAdd", Item()); }
        public IItemInventoryMod AppendItemInventoryModRq() { return Rq("ItemInventoryMod", Item()); }
        public IInvoiceAdd AppendInvoiceAddRq() { return Rq("InvoiceAdd", new QbInvoice(new JObject(), false)); }
    }
}
