/*
 * Declares COM interfaces that the runtime binds to objects of the QBFC14 COM library. Each
 * interface is identified by its Guid, and TypeIdentifier lets it match other copies of the same
 * interface through type equivalence. No member has a managed body: ComImport with InternalCall
 * routes every call to the COM object, and the MarshalAs attributes decide how interfaces, BSTR
 * strings and scalars cross that boundary. Data flows down chains of getters, from query, return
 * and choice interfaces to basic property types whose GetValue and SetValue carry the actual
 * values. List interfaces pair Count with GetAt, and IResponse exposes a status and a Detail
 * object for the caller to cast.
 */
namespace Interop.QBFC14
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    /// <summary>
    /// With no InterfaceType attribute these interfaces are treated as dual, so calls go through
    /// vtable slots in declaration order. Reordering members here would send a call to the wrong
    /// slot. The Guid must equal the library's interface ID, or casting a COM object to this
    /// interface throws InvalidCastException.
    /// </summary>
    [Guid("5B300120-FF53-459F-8C6A-54993A0D015A")]
    [TypeIdentifier]
    [ComImport]
    public interface IORCustomerListQuery : IQBBase
    {
        /// <summary>
        /// Each getter read is a separate COM call that returns the child interface wrapped by the
        /// runtime, so cache the result when it is used repeatedly.
        /// </summary>
        [DispId(4)]
        IBSTRList ListIDList
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// DispId 6 here matches the filter getters of IORListQuery and IORVendorListQuery, and the
        /// ListIDList getter at DispId 4 matches both as well.
        /// </summary>
        [DispId(6)]
        ICustomerListFilter CustomerListFilter
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    /// <summary>
    /// An entry appended to an IORInvoiceLineAddList; its InvoiceLineAdd getter is the route from
    /// that entry to the line's own fields.
    /// </summary>
    [TypeIdentifier]
    [Guid("5B300208-FF53-459F-8C6A-54993A0D015A")]
    [ComImport]
    public interface IORInvoiceLineAdd : IQBBase
    {
        [DispId(4)]
        IInvoiceLineAdd InvoiceLineAdd
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    [TypeIdentifier]
    [Guid("5B301022-FF53-459F-8C6A-54993A0D015A")]
    [ComImport]
    public interface IORInvoiceLineAddList : IQBBase
    {
        /// <summary>
        /// Append returns the new entry rather than taking one, so a line is filled by chaining
        /// Append().InvoiceLineAdd and then setting values on that returned interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(6)]
        IORInvoiceLineAdd Append();
    }
    /// <summary>
    /// Groups five item getters at DispIds 4 through 8 and an ortype getter at DispId 16 under one
    /// COM object.
    /// </summary>
    [Guid("5B300458-FF53-459F-8C6A-54993A0D015A")]
    [TypeIdentifier]
    [ComImport]
    public interface IORItemRet : IQBBase
    {
        [DispId(4)]
        IItemServiceRet ItemServiceRet
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(5)]
        IItemNonInventoryRet ItemNonInventoryRet
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(6)]
        IItemOtherChargeRet ItemOtherChargeRet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(7)]
        IItemInventoryRet ItemInventoryRet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(8)]
        IItemInventoryAssemblyRet ItemInventoryAssemblyRet
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Unlike the other getters this one returns an enum rather than an interface, so it has no
        /// MarshalAs return attribute and is marshaled as the enum's underlying integer.
        /// </summary>
        [DispId(16)]
        ENORItemRet ortype
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(16)]
            get;
        }
    }
    [Guid("5B301048-FF53-459F-8C6A-54993A0D015A")]
    [TypeIdentifier]
    [ComImport]
    public interface IORItemRetList : IQBBase
    {
        /// <summary>
        /// Count and GetAt together walk the list: read Count, then call GetAt for each index,
        /// getting an IORItemRet each time.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IORItemRet GetAt(int index);

        /// <summary>
        /// Count is fetched through a COM call on every read, so keep it in a local for a loop
        /// bound instead of re-reading it each iteration.
        /// </summary>
        [DispId(5)]
        int Count
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
    /// <summary>
    /// Exposes only a filter getter, placed at DispId 6 like the filter getters of the customer and
    /// vendor list queries.
    /// </summary>
    [TypeIdentifier]
    [Guid("5B300125-FF53-459F-8C6A-54993A0D015A")]
    [ComImport]
    public interface IORListQuery : IQBBase
    {
        [DispId(6)]
        IListFilter ListFilter
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    [TypeIdentifier]
    [Guid("5B300156-FF53-459F-8C6A-54993A0D015A")]
    [ComImport]
    public interface IORListQueryWithOwnerIDAndClass : IQBBase
    {
        /// <summary>
        /// ListIDList returns an IBSTRList at DispId 4, the same layout as the ListIDList getters
        /// of IORCustomerListQuery and IORVendorListQuery.
        /// </summary>
        [DispId(4)]
        IBSTRList ListIDList
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    /// <summary>
    /// IORNameFilter has no setters of its own, so range values are set on the INameRangeFilter
    /// this getter returns.
    /// </summary>
    [TypeIdentifier]
    [Guid("5B300105-FF53-459F-8C6A-54993A0D015A")]
    [ComImport]
    public interface IORNameFilter : IQBBase
    {
        [DispId(5)]
        INameRangeFilter NameRangeFilter
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    /// <summary>
    /// An amount is read or written as a double through the returned IQBPriceType; ISalesOrPurchase
    /// reaches this interface via its ORPrice getter.
    /// </summary>
    [Guid("5B300153-FF53-459F-8C6A-54993A0D015A")]
    [TypeIdentifier]
    [ComImport]
    public interface IORPrice : IQBBase
    {
        [DispId(4)]
        IQBPriceType Price
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    /// <summary>
    /// Rate uses the same IQBPriceType at DispId 4 as IORPrice.Price, so both are handled the same
    /// way.
    /// </summary>
    [TypeIdentifier]
    [Guid("5B300210-FF53-459F-8C6A-54993A0D015A")]
    [ComImport]
    public interface IORRatePriceLevel : IQBBase
    {
        [DispId(4)]
        IQBPriceType Rate
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    /// <summary>
    /// Offers two shapes: ISalesOrPurchase with a single Desc, ORPrice and AccountRef, and
    /// ISalesAndPurchase with separate sales and purchase fields plus a vendor reference.
    /// </summary>
    [TypeIdentifier]
    [Guid("5B300152-FF53-459F-8C6A-54993A0D015A")]
    [ComImport]
    public interface IORSalesPurchase : IQBBase
    {
        [DispId(4)]
        ISalesOrPurchase SalesOrPurchase
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(5)]
        ISalesAndPurchase SalesAndPurchase
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    /// <summary>
    /// Offers StandardTermsRet at DispId 4 and DateDrivenTermsRet at DispId 5 from one COM object.
    /// </summary>
    [Guid("5B300452-FF53-459F-8C6A-54993A0D015A")]
    [TypeIdentifier]
    [ComImport]
    public interface IORTermsRet : IQBBase
    {
        [DispId(4)]
        IStandardTermsRet StandardTermsRet
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(5)]
        IDateDrivenTermsRet DateDrivenTermsRet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    /// <summary>
    /// Same GetAt at DispId 4 and Count at DispId 5 as IORItemRetList, with each element returned
    /// as an IORTermsRet.
    /// </summary>
    [Guid("5B301071-FF53-459F-8C6A-54993A0D015A")]
    [TypeIdentifier]
    [ComImport]
    public interface IORTermsRetList : IQBBase
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        IORTermsRet GetAt(int index);

        [DispId(5)]
        int Count
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
    /// <summary>
    /// Mirrors IORCustomerListQuery, with ListIDList at DispId 4 and a vendor filter at DispId 6.
    /// </summary>
    [TypeIdentifier]
    [Guid("5B300129-FF53-459F-8C6A-54993A0D015A")]
    [ComImport]
    public interface IORVendorListQuery : IQBBase
    {
        [DispId(4)]
        IBSTRList ListIDList
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(6)]
        IVendorListFilter VendorListFilter
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    /// <summary>
    /// A reference carries another entry's ListID. Reading it takes a chain such as
    /// PrefVendorRef.ListID.GetValue(), which yields the ID as a managed string.
    /// </summary>
    [TypeIdentifier]
    [Guid("24539D4A-6F8B-4069-97D7-830F16FC243E")]
    [ComImport]
    public interface IQBBaseRef : IQBBase
    {
        [DispId(4)]
        IQBIDType ListID
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    /// <summary>
    /// With no MarshalAs, a bool on a COM interface method is marshaled as VARIANT_BOOL.
    /// SetValue(true) therefore passes -1 and SetValue(false) passes 0, and any nonzero result from
    /// GetValue comes back as true.
    /// </summary>
    [Guid("5667B2FB-31AF-4E0E-8DE3-8B3C58CC8F85")]
    [TypeIdentifier]
    [ComImport]
    public interface IQBBoolType : IBasicPropertyType
    {
        /// <summary>
        /// SetValue at DispId 5 and GetValue at DispId 6 follow the same numbering as IQBIDType,
        /// IQBPriceType, IQBQuanType and IQBStringType.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void SetValue(bool val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        bool GetValue();
    }
    [Guid("08C4C525-5DD0-40FB-A573-6D053E5FF7F6")]
    [TypeIdentifier]
    [ComImport]
    public interface IQBDateTimeType : IBasicPropertyType
    {
        /// <summary>
        /// With no MarshalAs, a DateTime return on a COM method arrives as an OLE Automation DATE,
        /// a double day count converted by the same rules as DateTime.FromOADate.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        DateTime GetValue();
    }
    [Guid("5B300109-FF53-459F-8C6A-54993A0D015A")]
    [TypeIdentifier]
    [ComImport]
    public interface IQBENAccountTypeType : IBasicPropertyType
    {
        /// <summary>
        /// The marshaler copies the returned BSTR into a managed string and frees it, so the caller
        /// has nothing to release.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAsString();
    }
    [TypeIdentifier]
    [Guid("5B300108-FF53-459F-8C6A-54993A0D015A")]
    [ComImport]
    public interface IQBENActiveStatusType : IBasicPropertyType
    {
        /// <summary>
        /// The ENActiveStatus argument crosses the boundary as its underlying integer value.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetValue(ENActiveStatus val);
    }
    [TypeIdentifier]
    [Guid("5B300641-FF53-459F-8C6A-54993A0D015A")]
    [ComImport]
    public interface IQBENTemplateTypeType : IBasicPropertyType
    {
        /// <summary>
        /// IsSet sits at DispId 1 here and in IQBIDType and IQBStringType, and its bool result is
        /// marshaled as VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool IsSet();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        ENTemplateType GetValue();
    }
    [Guid("4FC05BD1-F61E-4001-AF7B-D41698BA6462")]
    [TypeIdentifier]
    [ComImport]
    public interface IQBIDType : IBasicPropertyType
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsSet();

        /// <summary>
        /// The marshaler allocates a BSTR copy of val for the call and frees it afterward; a null
        /// string is passed as a null BSTR.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetValue([MarshalAs(UnmanagedType.BStr)] string val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetValue();
    }
    [ComImport]
    [Guid("2FBD3D3E-816E-44ED-A300-63FC64AC3DE2")]
    [TypeIdentifier]
    public interface IQBPriceType : IBasicPropertyType
    {
        /// <summary>
        /// Prices are plain doubles, not decimals, so 0.1 + 0.2 gives 0.30000000000000004 in
        /// managed code; round before comparing or displaying.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void SetValue(double val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        double GetValue();
    }
    [Guid("D27C6EEF-5DE1-4CA1-9C75-DBB86AA6737C")]
    [TypeIdentifier]
    [ComImport]
    public interface IQBQuanType : IBasicPropertyType
    {
        /// <summary>
        /// Same layout as IQBPriceType but with a different Guid. A wrapper cast to one cannot be
        /// cast to the other unless the COM object answers QueryInterface for both IDs.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetValue(double val);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetValue();
    }
    [ComImport]
    [Guid("5C1241CD-8D3C-4532-B8D5-F8846D568372")]
    [TypeIdentifier]
    public interface IQBStringType : IBasicPropertyType
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsSet();

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetValue([MarshalAs(UnmanagedType.BStr)] string val);

        /// <summary>
        /// The returned BSTR is copied into a managed string and freed by the marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetValue();
    }
    /// <summary>
    /// Unlike most interfaces here, IResponse does not extend IQBBase; it carries a status code, a
    /// status message and a detail object.
    /// </summary>
    [ComImport]
    [Guid("AAD979AD-B314-452B-B7D2-E010F9DFC652")]
    [TypeIdentifier]
    public interface IResponse
    {
        [DispId(1)]
        int StatusCode
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(3)]
        string StatusMessage
        {
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Detail is typed as IQBBase. Casting it to a specific interface such as IORItemRetList
        /// makes the runtime call QueryInterface, and the cast throws InvalidCastException when the
        /// object lacks that interface.
        /// </summary>
        [DispId(4)]
        IQBBase Detail
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    [TypeIdentifier]
    [Guid("4AF395EF-D8B1-4A83-AEDB-9F1E82566D7F")]
    [ComImport]
    public interface IResponseList
    {
        /// <summary>
        /// GetAt returns one IResponse per index, each with its own StatusCode, StatusMessage and
        /// Detail.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        IResponse GetAt(int index);
    }
    /// <summary>
    /// Keeps sales and purchase fields apart: SalesDesc and SalesPrice on one side and PurchaseCost
    /// on the other, with both prices as IQBPriceType.
    /// </summary>
    [Guid("5B300925-FF53-459F-8C6A-54993A0D015A")]
    [TypeIdentifier]
    [ComImport]
    public interface ISalesAndPurchase : IQBBase
    {
        [DispId(4)]
        IQBStringType SalesDesc
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(5)]
        IQBPriceType SalesPrice
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(8)]
        IQBPriceType PurchaseCost
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// PrefVendorRef leads to another entry's ListID through IQBBaseRef rather than holding the
        /// vendor's data itself.
        /// </summary>
        [DispId(11)]
        IQBBaseRef PrefVendorRef
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    /// <summary>
    /// Sets a price through two hops, for example SalesOrPurchase.ORPrice.Price.SetValue(19.99),
    /// since ORPrice returns an IORPrice and not the price itself.
    /// </summary>
    [Guid("5B300894-FF53-459F-8C6A-54993A0D015A")]
    [TypeIdentifier]
    [ComImport]
    public interface ISalesOrPurchase : IQBBase
    {
        [DispId(4)]
        IQBStringType Desc
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(5)]
        IORPrice ORPrice
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(6)]
        IQBBaseRef AccountRef
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    /// <summary>
    /// Shares ListID at DispId 4 and Name at DispId 8 with ITemplateRet, so code reading both can
    /// use the same ID and string handling.
    /// </summary>
    [Guid("5B300898-FF53-459F-8C6A-54993A0D015A")]
    [TypeIdentifier]
    [ComImport]
    public interface IStandardTermsRet : IQBBase
    {
        [DispId(4)]
        IQBIDType ListID
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(8)]
        IQBStringType Name
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    [Guid("5B300640-FF53-459F-8C6A-54993A0D015A")]
    [TypeIdentifier]
    [ComImport]
    public interface ITemplateRet : IQBBase
    {
        [DispId(4)]
        IQBIDType ListID
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(8)]
        IQBStringType Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// IsActive and TemplateType are read through their GetValue calls, returning a
        /// VARIANT_BOOL-marshaled bool and an ENTemplateType respectively.
        /// </summary>
        [DispId(9)]
        IQBBoolType IsActive
        {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(10)]
        IQBENTemplateTypeType TemplateType
        {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
