// Stand-in for the QuickBooks Desktop SDK (QBFC 14, a COM library that can't be had here):
// the Interop.QBFC14 interfaces that src/Interop doesn't declare, with only the members QBI calls.
// QBSessionManager.cs and QBFC14.Objects.cs beside this file implement them on a JSON company file.
using System;

namespace Interop.QBFC14
{
    public interface IQBBase { }
    public interface IBasicPropertyType { }

    public interface IAddress : IQBBase
    {
        IQBStringType Addr1 { get; }
        IQBStringType Addr2 { get; }
        IQBStringType Addr3 { get; }
        IQBStringType Addr4 { get; }
        IQBStringType City { get; }
        IQBStringType State { get; }
        IQBStringType PostalCode { get; }
        IQBStringType Country { get; }
    }

    public interface IMsgSetRequest
    {
        IAttributesRqSet Attributes { get; }
        void ClearRequests();
        IHostQuery AppendHostQueryRq();
        ICompanyQuery AppendCompanyQueryRq();
        IClassQuery AppendClassQueryRq();
        ITemplateQuery AppendTemplateQueryRq();
        IAccountQuery AppendAccountQueryRq();
        ITermsQuery AppendTermsQueryRq();
        ICustomerQuery AppendCustomerQueryRq();
        ICustomerAdd AppendCustomerAddRq();
        ICustomerMod AppendCustomerModRq();
        IVendorQuery AppendVendorQueryRq();
        IVendorAdd AppendVendorAddRq();
        IVendorMod AppendVendorModRq();
        IItemQuery AppendItemQueryRq();
        IItemServiceAdd AppendItemServiceAddRq();
        IItemInventoryQuery AppendItemInventoryQueryRq();
        IItemInventoryAdd AppendItemInventoryAddRq();
        IItemInventoryMod AppendItemInventoryModRq();
        IInvoiceAdd AppendInvoiceAddRq();
    }

    public interface IMsgSetResponse
    {
        IResponseList ResponseList { get; }
    }

    //Host and company
    public interface IHostQuery : IQBBase { }
    public interface IHostRet : IQBBase
    {
        IQBStringType Country { get; }
        IBSTRList SupportedQBXMLVersionList { get; }
    }
    public interface ICompanyQuery : IQBBase { }
    public interface ICompanyRet : IQBBase
    {
        IQBStringType CompanyName { get; }
    }

    //Lists
    public interface IListFilter : IQBBase
    {
        IQBENActiveStatusType ActiveStatus { get; }
    }
    public interface IORAccountListQuery : IQBBase
    {
        IAccountListFilter AccountListFilter { get; }
    }
    public interface ITemplateQuery : IQBBase { }
    public interface ITemplateRetList : IQBBase
    {
        ITemplateRet GetAt(int index);
        int Count { get; }
    }
    public interface ITermsQuery : IQBBase { }
    public interface IDateDrivenTermsRet : IQBBase
    {
        IQBIDType ListID { get; }
        IQBStringType Name { get; }
    }
    public interface INameRangeFilter : IQBBase { }

    //Customers
    public interface ICustomerListFilter : IQBBase
    {
        IQBENActiveStatusType ActiveStatus { get; }
    }
    public interface ICustomerQuery : IQBBase
    {
        IBSTRList IncludeRetElementList { get; }
        IORCustomerListQuery ORCustomerListQuery { get; }
    }
    public interface ICustomerRet : IQBBase
    {
        IQBIDType ListID { get; }
        IQBStringType FullName { get; }
        IQBStringType EditSequence { get; }
        IQBDateTimeType TimeCreated { get; }
        IQBDateTimeType TimeModified { get; }
        IAddress BillAddress { get; }
        IAddress ShipAddress { get; }
        IQBStringType Phone { get; }
        IQBStringType Fax { get; }
        IQBStringType AltPhone { get; }
        IQBStringType Email { get; }
        IQBStringType Contact { get; }
        IQBStringType AccountNumber { get; }
    }
    public interface ICustomerRetList : IQBBase
    {
        ICustomerRet GetAt(int index);
        int Count { get; }
    }
    public interface ICustomerAdd : IQBBase
    {
        IQBStringType Name { get; }
        IAddress BillAddress { get; }
        IAddress ShipAddress { get; }
        IQBStringType Phone { get; }
        IQBStringType Fax { get; }
        IQBStringType AltPhone { get; }
        IQBStringType Email { get; }
        IQBStringType AccountNumber { get; }
        IQBBaseRef TermsRef { get; }
    }
    /// <summary>
    /// ICustomerMod inherits its name, address, phone, email, account number and terms members from
    /// ICustomerAdd here, so a mod object also converts to ICustomerAdd; in QBFC the two are
    /// separate interfaces, so such a conversion works only against this stub. IVendorMod below
    /// inherits from IVendorAdd in the same way.
    /// </summary>
    public interface ICustomerMod : ICustomerAdd
    {
        IQBIDType ListID { get; }
        IQBStringType EditSequence { get; }
    }

    //Vendors
    public interface IVendorListFilter : IQBBase
    {
        IQBENActiveStatusType ActiveStatus { get; }
    }
    public interface IVendorQuery : IQBBase
    {
        IBSTRList IncludeRetElementList { get; }
        IORVendorListQuery ORVendorListQuery { get; }
    }
    public interface IVendorRet : IQBBase
    {
        IQBIDType ListID { get; }
        IQBStringType Name { get; }
        IQBStringType EditSequence { get; }
        IQBDateTimeType TimeCreated { get; }
        IQBDateTimeType TimeModified { get; }
        IAddress VendorAddress { get; }
        IQBStringType Phone { get; }
        IQBStringType Fax { get; }
        IQBStringType AltPhone { get; }
        IQBStringType Email { get; }
        IQBStringType Contact { get; }
        IQBStringType AccountNumber { get; }
    }
    public interface IVendorRetList : IQBBase
    {
        IVendorRet GetAt(int index);
        int Count { get; }
    }
    public interface IVendorAdd : IQBBase
    {
        IQBStringType Name { get; }
        IAddress VendorAddress { get; }
        IQBStringType Phone { get; }
        IQBStringType Fax { get; }
        IQBStringType AltPhone { get; }
        IQBStringType Email { get; }
        IQBStringType Contact { get; }
        IQBStringType AccountNumber { get; }
    }
    public interface IVendorMod : IVendorAdd
    {
        IQBIDType ListID { get; }
        IQBStringType EditSequence { get; }
    }

    //Items
    public interface IItemQuery : IQBBase
    {
        IORListQuery ORListQuery { get; }
    }
    public interface IItemServiceRet : IQBBase
    {
        IQBIDType ListID { get; }
        IQBStringType FullName { get; }
        IORSalesPurchase ORSalesPurchase { get; }
    }
    /// <summary>
    /// Here the non-inventory and other-charge item interfaces derive from IItemServiceRet, so one
    /// IItemServiceRet reference can read ListID, FullName and ORSalesPurchase from any of the
    /// three; QBFC declares them as unrelated interfaces. IItemInventoryAssemblyRet deriving from
    /// IItemInventoryRet works the same way.
    /// </summary>
    public interface IItemNonInventoryRet : IItemServiceRet { }
    public interface IItemOtherChargeRet : IItemServiceRet { }
    public interface IItemInventoryRet : IQBBase
    {
        IQBIDType ListID { get; }
        IQBStringType FullName { get; }
        IQBStringType EditSequence { get; }
        IQBStringType SalesDesc { get; }
        IQBPriceType SalesPrice { get; }
        IQBPriceType PurchaseCost { get; }
        IQBBaseRef PrefVendorRef { get; }
    }
    public interface IItemInventoryAssemblyRet : IItemInventoryRet { }
    public interface IItemInventoryRetList : IQBBase
    {
        IItemInventoryRet GetAt(int index);
        int Count { get; }
    }
    public interface IItemInventoryQuery : IQBBase
    {
        IORListQueryWithOwnerIDAndClass ORListQueryWithOwnerIDAndClass { get; }
    }
    public interface IItemServiceAdd : IQBBase
    {
        IQBStringType Name { get; }
        IORSalesPurchase ORSalesPurchase { get; }
    }
    public interface IItemInventoryAdd : IQBBase
    {
        IQBStringType Name { get; }
        IQBStringType SalesDesc { get; }
        IQBPriceType SalesPrice { get; }
        IQBPriceType PurchaseCost { get; }
        IQBBaseRef IncomeAccountRef { get; }
        IQBBaseRef COGSAccountRef { get; }
        IQBBaseRef AssetAccountRef { get; }
        IQBBaseRef PrefVendorRef { get; }
    }
    public interface IItemInventoryMod : IQBBase
    {
        IQBIDType ListID { get; }
        IQBStringType EditSequence { get; }
        IQBStringType Name { get; }
        IQBStringType SalesDesc { get; }
        IQBPriceType SalesPrice { get; }
        IQBPriceType PurchaseCost { get; }
        IQBBaseRef PrefVendorRef { get; }
    }

    //Invoices
    public interface IInvoiceAdd : IQBBase
    {
        IQBBaseRef CustomerRef { get; }
        IQBBaseRef ClassRef { get; }
        IQBBaseRef TemplateRef { get; }
        IQBBoolType IsToBePrinted { get; }
        IQBStringType Memo { get; }
        IORInvoiceLineAddList ORInvoiceLineAddList { get; }
    }
    public interface IInvoiceLineAdd : IQBBase
    {
        IQBBaseRef ItemRef { get; }
        IQBStringType Desc { get; }
        IQBQuanType Quantity { get; }
        IORRatePriceLevel ORRatePriceLevel { get; }
    }
    public interface IInvoiceRet : IQBBase
    {
        IQBStringType RefNumber { get; }
    }
}
