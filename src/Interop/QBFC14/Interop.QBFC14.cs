/*
 * Declares the part of the QuickBooks Foundation Classes version 14 COM API that the program uses.
 * The enums' integer values cross the COM boundary unchanged. The interfaces carry TypeIdentifier,
 * so the runtime treats each local type as equivalent to the library type with the same identifier
 * and only the needed members have to be declared. Queries work in two steps: a query object such
 * as IAccountQuery or IClassQuery exposes an OR list query, and the results come back as a list
 * interface whose Count bounds calls to GetAt, each of which returns a Ret object carrying ListID
 * and FullName. IAttributesRqSet holds the OnError choice for a request set, and IBSTRList
 * collects strings that are passed in as BSTRs.
 */
namespace Interop.QBFC14
{
    /// <summary>
    /// Active Status type.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute("ae580877-774f-40bd-ab9a-04fb7cd96dc0", "Interop.QBFC14.ENActiveStatus")]
    public enum ENActiveStatus
    {

        /// <summary>
        /// Each number here reaches QuickBooks as the raw integer, so these values must stay
        /// exactly as declared.
        /// </summary>
        asActiveOnly = 0,

        asInactiveOnly = 1,

        asAll = 2,
    }

    /// <summary>
    /// Sets how the SDK opens/connects to QuickBooks. 
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute("ae580877-774f-40bd-ab9a-04fb7cd96dc0", "Interop.QBFC14.ENConnectionType")]
    public enum ENConnectionType
    {

        /// <summary>
        /// ctUnknown is 0, so a field of this type that is left unassigned reads as unknown rather
        /// than as one of the real connection kinds.
        /// </summary>
        ctUnknown = 0,

        ctLocalQBD = 1,

        ctRemoteQBD = 2,

        ctLocalQBDLaunchUI = 3,

        ctRemoteQBOE = 4,
    }

    /// <summary>
    /// OR ItemRet Type.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute("ae580877-774f-40bd-ab9a-04fb7cd96dc0", "Interop.QBFC14.ENORItemRet")]
    public enum ENORItemRet
    {
        /// <summary>
        /// orirNA is -1, outside the 0 to 11 range of the item kinds, so it cannot collide with any
        /// of them, not even orirItemServiceRet at 0.
        /// </summary>
        orirNA = -1,

        orirItemServiceRet = 0,

        orirItemNonInventoryRet = 1,

        orirItemOtherChargeRet = 2,

        orirItemInventoryRet = 3,

        orirItemInventoryAssemblyRet = 4,

        orirItemFixedAssetRet = 5,

        orirItemSubtotalRet = 6,

        orirItemDiscountRet = 7,

        orirItemPaymentRet = 8,

        orirItemSalesTaxRet = 9,

        orirItemSalesTaxGroupRet = 10,

        orirItemGroupRet = 11,
    }

    /// <summary>
    /// Open QuickBooks Mode.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute("ae580877-774f-40bd-ab9a-04fb7cd96dc0", "Interop.QBFC14.ENOpenMode")]
    public enum ENOpenMode
    {

        /// <summary>
        /// omDontCare is 2 and is not a flag made of 0 and 1, so it cannot be built by ORing the
        /// other two modes.
        /// </summary>
        omSingleUser = 0,

        omMultiUser = 1,

        omDontCare = 2,
    }

    /// <summary>
    /// How QuickBooks should respond when an error occurs 
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute("ae580877-774f-40bd-ab9a-04fb7cd96dc0", "Interop.QBFC14.ENRqOnError")]
    public enum ENRqOnError
    {

        /// <summary>
        /// Assigned through IAttributesRqSet.OnError below; the setter passes the value in as its
        /// integer, so 0, 1 and 2 must match the SDK's numbers.
        /// </summary>
        roeStop = 0,

        roeContinue = 1,

        roeRollback = 2,
    }

    /// <summary>
    /// The type of Template to query
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute("ae580877-774f-40bd-ab9a-04fb7cd96dc0", "Interop.QBFC14.ENTemplateType")]
    public enum ENTemplateType
    {

        /// <summary>
        /// The values run from 0 to 6 in alphabetical order of name; none may be renumbered, since
        /// the number is what the SDK receives.
        /// </summary>
        tttBuildAssembly = 0,

        tttCreditMemo = 1,

        tttEstimate = 2,

        tttInvoice = 3,

        tttPurchaseOrder = 4,

        tttSalesOrder = 5,

        tttSalesReceipt = 6,
    }

    /// <summary>
    /// ComImport with this Guid binds the interface to the COM interface with the same IID, and
    /// early-bound calls go through vtable slots in declaration order, so members here must not be
    /// reordered or inserted.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("5B300107-FF53-459F-8C6A-54993A0D015A")]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IAccountListFilter : Interop.QBFC14.IQBBase
    {

        /// <summary>
        /// ActiveStatus.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        Interop.QBFC14.IQBENActiveStatusType ActiveStatus
        {
            // The getter is InternalCall because the runtime, not managed code, dispatches it to
            // the COM object; the returned pointer is marshalled as a COM interface, so callers
            // get a runtime callable wrapper rather than a copied value.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
        }
    }

    /// <summary>
    /// The only member declared is an OR list query at DispId 5, through which the caller shapes
    /// the account query; IClassQuery below has the same single-member shape.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("5B300112-FF53-459F-8C6A-54993A0D015A")]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IAccountQuery : Interop.QBFC14.IQBBase
    {

        /// <summary>
        /// OR ListQuery
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        Interop.QBFC14.IORAccountListQuery ORAccountListQuery
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
        }
    }

    /// <summary>
    /// ListID and FullName use DispIds 4 and 9 in both IAccountRet and IClassRet; DispIds matter
    /// for late-bound IDispatch calls, while early-bound calls rely on vtable order.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("5B300466-FF53-459F-8C6A-54993A0D015A")]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IAccountRet : Interop.QBFC14.IQBBase
    {

        /// <summary>
        /// ListID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        Interop.QBFC14.IQBIDType ListID
        {
            // Each property returns a typed holder interface such as IQBIDType or IQBStringType
            // rather than a plain string, so the value is read through that wrapper.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
        }

        /// <summary>
        /// FullName.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        Interop.QBFC14.IQBStringType FullName
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            get;
        }

        /// <summary>
        /// AccountType.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        Interop.QBFC14.IQBENAccountTypeType AccountType
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            get;
        }
    }

    /// <summary>
    /// Count gives the number of entries and GetAt fetches one by index, so callers loop with Count
    /// as the bound; IClassRetList and IBSTRList follow the same pattern.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("5B301085-FF53-459F-8C6A-54993A0D015A")]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IAccountRetList : Interop.QBFC14.IQBBase
    {

        /// <summary>
        /// GetAt - get item by index.
        /// </summary>
        /// <param name="index">index.</param>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Interop.QBFC14.IAccountRet GetAt(int index);

        /// <summary>
        /// Count.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        int Count
        {
            // Count returns a plain int with no MarshalAs, since integers cross COM without
            // conversion.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
        }
    }

    /// <summary>
    /// Unlike the other interfaces in this namespace, this one does not extend IQBBase, and OnError
    /// is its only declared member.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("E67105A4-1F9E-43F9-9B01-562267874713")]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IAttributesRqSet
    {

        /// <summary>
        /// OnError.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        Interop.QBFC14.ENRqOnError OnError
        {
            // OnError can be read and written; the getter returns the ENRqOnError currently held
            // by the request set.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
            // The In attribute marks the value as flowing to COM only, so nothing is copied back
            // into the caller after the call.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }

    /// <summary>
    /// Add marshals its string as a BSTR on the way in, and GetAt turns the returned BSTR back into
    /// a managed string, so callers handle ordinary strings in both directions.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("05A5B679-7365-46A4-AE14-65737A604808")]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IBSTRList : Interop.QBFC14.IQBBase
    {

        /// <summary>
        /// Add - add item to the collection.
        /// </summary>
        /// <param name="addValue">addValue.</param>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string addValue);

        /// <summary>
        /// GetAt - get item by index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetAt(int index);

        /// <summary>
        /// Count.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        int Count
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            get;
        }
    }

    /// <summary>
    /// This has the same single-property query shape as IAccountQuery, but its OR list query is the
    /// general IORListQuery type instead of the account-specific one.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("5B300135-FF53-459F-8C6A-54993A0D015A")]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IClassQuery : Interop.QBFC14.IQBBase
    {

        /// <summary>
        /// OR ListQuery
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        Interop.QBFC14.IORListQuery ORListQuery
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
        }
    }

    /// <summary>
    /// IClassRet declares only ListID and FullName, with the same DispIds, 4 and 9, as IAccountRet.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("5B300801-FF53-459F-8C6A-54993A0D015A")]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IClassRet : Interop.QBFC14.IQBBase
    {

        /// <summary>
        /// ListID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        Interop.QBFC14.IQBIDType ListID
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
        }

        /// <summary>
        /// FullName.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        Interop.QBFC14.IQBStringType FullName
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            get;
        }
    }

    /// <summary>
    /// GetAt returns IClassRet entries; as in IAccountRetList, DispId 4 is GetAt and DispId 5 is
    /// Count.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("5B301043-FF53-459F-8C6A-54993A0D015A")]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IClassRetList : Interop.QBFC14.IQBBase
    {

        /// <summary>
        /// GetAt - get item by index.
        /// </summary>
        /// <param name="index">index.</param>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Interop.QBFC14.IClassRet GetAt(int index);

        /// <summary>
        /// Count.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        int Count
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
        }
    }
}
