/*
 * Data shapes for the items of a work order and for each kind of line under an item. A
 * WorkOrderItem owns one list per kind, each created empty at construction. Every child line names
 * its parent item only by the WorkOrderItemId key, with no object reference back. None of the
 * classes holds logic: amounts and the values ending in Viz are stored as given, so whatever fills
 * them must compute them and keep them in agreement. Some types are public and some internal,
 * which limits which of them code outside the assembly can use.
 */
using System;
using System.Collections.Generic;

namespace TalmeVel
{
    /// <summary>
    /// Internal, so its public members may use internal child types such as WorkOrderItemExpense,
    /// while the public child types can also be used on their own.
    /// </summary>
    internal class WorkOrderItem
    {
        public long Id { get; set; }
        public uint Concurrency { get; set; }
        public string Notes { get; set; }
        public string Wiki { get; set; }
        public string CustomFields { get; set; }
        public long WorkOrderId { get; set; }
        public string TechNotes { get; set; }
        /// <summary>
        /// Status and priority keys are nullable, and each has name and color strings stored
        /// separately, so changing a key does not refresh those strings.
        /// </summary>
        public long? WorkOrderItemStatusId { get; set; }
        public string WorkOrderItemStatusNameViz { get; set; }
        public string WorkOrderItemStatusColorViz { get; set; }
        public long? WorkOrderItemPriorityId { get; set; }
        public string WorkOrderItemPriorityNameViz { get; set; }
        public string WorkOrderItemPriorityColorViz { get; set; }
        /// <summary>
        /// Nullable here, while WorkOrderItemPartRequest.RequestDate is not and is filled with the
        /// current UTC time at construction.
        /// </summary>
        public DateTime? RequestDate { get; set; }
        public bool WarrantyService { get; set; }
        /// <summary>
        /// Plain int with no check, so duplicate or negative values are accepted. Any ordering
        /// among items depends on callers.
        /// </summary>
        public int Sequence { get; set; }
        public long? FromCSRId { get; set; }
        public string FromCSRViz { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Each list below starts empty, so a new item can take lines at once. A setter can still
        /// replace a list with null, and code reading it would then fail.
        /// </summary>
        public List<string> Tags { get; set; } = new List<string>();
        public List<WorkOrderItemExpense> Expenses { get; set; } = new List<WorkOrderItemExpense>();
        public List<WorkOrderItemLabor> Labors { get; set; } = new List<WorkOrderItemLabor>();
        public List<WorkOrderItemLoan> Loans { get; set; } = new List<WorkOrderItemLoan>();
        public List<WorkOrderItemPart> Parts { get; set; } = new List<WorkOrderItemPart>();
        public List<WorkOrderItemPartRequest> PartRequests { get; set; } = new List<WorkOrderItemPartRequest>();
        public List<WorkOrderItemScheduledUser> ScheduledUsers { get; set; } = new List<WorkOrderItemScheduledUser>();
        public List<WorkOrderItemTask> Tasks { get; set; } = new List<WorkOrderItemTask>();
        public List<WorkOrderItemTravel> Travels { get; set; } = new List<WorkOrderItemTravel>();
        public List<WorkOrderItemUnit> Units { get; set; } = new List<WorkOrderItemUnit>();

        public List<WorkOrderItemOutsideService> OutsideServices { get; set; } = new List<WorkOrderItemOutsideService>();

        /// <summary>
        /// Object reference to the owner, held next to the WorkOrderId key. The two are independent
        /// auto-properties, so a caller that sets one must set the other to keep them matching.
        /// </summary>
        public WorkOrder WorkOrder { get; set; }
    }//eoc

    /// <summary>
    /// Expense line. Unlike the priced lines it has no ListPrice or PriceOverride, only TotalCost,
    /// ChargeAmount and TaxPaid as entered values.
    /// </summary>
    internal class WorkOrderItemExpense
    {
        public long Id { get; set; }
        public uint Concurrency { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }

        public decimal TotalCost { get; set; }

        public decimal ChargeAmount { get; set; }
        public decimal TaxPaid { get; set; }
        public long? ChargeTaxCodeId { get; set; }
        public string TaxCodeViz { get; set; }
        /// <summary>
        /// ReimburseUser and ChargeToCustomer are independent bools, so both, either or neither may
        /// be true.
        /// </summary>
        public bool ReimburseUser { get; set; }
        public long? UserId { get; set; }
        public string UserViz { get; set; }
        public bool ChargeToCustomer { get; set; }
        public decimal TaxAViz { get; set; }
        public decimal TaxBViz { get; set; }
        public decimal LineTotalViz { get; set; }
        public long WorkOrderItemId { get; set; }

    }//EOC

    /// <summary>
    /// Labor line. Start and stop times are both nullable, and nothing checks that stop follows
    /// start.
    /// </summary>
    internal class WorkOrderItemLabor
    {
        public long Id { get; set; }
        public uint Concurrency { get; set; }
        public long? UserId { get; set; }
        public string UserViz { get; set; }
        public DateTime? ServiceStartDate { get; set; }
        public DateTime? ServiceStopDate { get; set; }
        public long? ServiceRateId { get; set; }
        public string ServiceRateViz { get; set; }
        public string ServiceDetails { get; set; }
        /// <summary>
        /// ServiceRateQuantity and NoChargeQuantity are separate decimals, and these classes
        /// compute no charged amount from them.
        /// </summary>
        public decimal ServiceRateQuantity { get; set; }
        public decimal NoChargeQuantity { get; set; }
        public long? TaxCodeSaleId { get; set; }
        public string TaxCodeViz { get; set; }
        /// <summary>
        /// Nullable override held beside the non-nullable list and price values. The class does not
        /// decide which one applies.
        /// </summary>
        public decimal? PriceOverride { get; set; }
        public decimal CostViz { get; set; }
        public decimal ListPriceViz { get; set; }

        public string UnitOfMeasureViz { get; set; }

        public decimal PriceViz { get; set; }
        public decimal NetViz { get; set; }
        public decimal TaxAViz { get; set; }
        public decimal TaxBViz { get; set; }
        public decimal LineTotalViz { get; set; }
        public long WorkOrderItemId { get; set; }

    }//EOC

    /// <summary>
    /// Loan line. Quantity is paired with Rate, a LoanUnitRateUnit value, and the class does not
    /// combine the two.
    /// </summary>
    internal class WorkOrderItemLoan
    {
        public long Id { get; set; }
        public uint Concurrency { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Out, due and return dates are all nullable, so a loan can be stored with any of them
        /// absent and with no order enforced.
        /// </summary>
        public DateTime? OutDate { get; set; }
        public DateTime? DueDate { get; set; }
        public DateTime? ReturnDate { get; set; }
        public List<string> Tags { get; set; } = new List<string>();
        public long? TaxCodeId { get; set; }
        public string TaxCodeViz { get; set; }
        /// <summary>
        /// Non-nullable key, so a loan line always carries a loan unit id, which is zero if never
        /// assigned.
        /// </summary>
        public long LoanUnitId { get; set; }
        public string LoanUnitViz { get; set; }
        public decimal Quantity { get; set; }
        public LoanUnitRateUnit Rate { get; set; }
        public decimal Cost { get; set; }
        public decimal ListPrice { get; set; }
        public decimal? PriceOverride { get; set; }
        public string UnitOfMeasureViz { get; set; }

        public decimal PriceViz { get; set; }
        public decimal NetViz { get; set; }
        public decimal TaxAViz { get; set; }
        public decimal TaxBViz { get; set; }
        public decimal LineTotalViz { get; set; }
        public string Name { get; set; }
        public long WorkOrderItemId { get; set; }

    }//EOC

    /// <summary>
    /// Part line. PartId and PartWarehouseId are plain longs that default to zero, unlike the
    /// nullable tax key.
    /// </summary>
    internal class WorkOrderItemPart
    {
        public long Id { get; set; }
        public uint Concurrency { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Serials is a single string. These classes neither split it nor compare its count with
        /// Quantity.
        /// </summary>
        public string Serials { get; set; }
        public long PartId { get; set; }
        public string PartDescriptionViz { get; set; }
        public string PartNameViz { get; set; }
        public string UpcViz { get; set; }
        public List<string> Tags { get; set; } = new List<string>();
        public long PartWarehouseId { get; set; }
        public string PartWarehouseViz { get; set; }
        public decimal Quantity { get; set; }
        public decimal SuggestedQuantity { get; set; }
        public long? TaxPartSaleId { get; set; }
        public string TaxCodeViz { get; set; }
        public decimal Cost { get; set; }
        public decimal ListPrice { get; set; }
        public decimal? PriceOverride { get; set; }
        public string UnitOfMeasureViz { get; set; }
        public decimal PriceViz { get; set; }
        public decimal NetViz { get; set; }
        public decimal TaxAViz { get; set; }
        public decimal TaxBViz { get; set; }
        public decimal LineTotalViz { get; set; }
        public string Name { get; set; }
        public long WorkOrderItemId { get; set; }

    }//EOC

    /// <summary>
    /// Request for a part against an item. The purchase-order item key is nullable, so a request
    /// can be stored before any purchase-order item is tied to it.
    /// </summary>
    public class WorkOrderItemPartRequest
    {
        public long Id { get; set; }
        public uint Concurrency { get; set; }
        /// <summary>
        /// Stamped with the UTC time at construction, so a request that is never assigned keeps the
        /// moment it was built.
        /// </summary>
        public DateTime RequestDate { get; set; } = DateTime.UtcNow;
        public long WorkOrderItemId { get; set; }
        public long PartId { get; set; }
        public long PartWarehouseId { get; set; }
        public decimal Quantity { get; set; }
        public long? PurchaseOrderItemId { get; set; }
        public long? RequestedByUserId { get; set; }
        public decimal Received { get; set; }
        public string PartNameViz { get; set; }
        public string PartDescriptionViz { get; set; }
        public string UpcViz { get; set; }
        public string RequestedByUserViz { get; set; }
        public string PurchaseOrderViz { get; set; }
        public long? PurchaseOrderIdViz { get; set; }
        public DateTime? PurchaseOrderDateViz { get; set; }
        public DateTime? PurchaseOrderExpectedDateViz { get; set; }
        public string PartWarehouseViz { get; set; }
    }//EOC

    /// <summary>
    /// Scheduled user line. UserId is nullable, so a slot can be stored with no user, and
    /// EstimatedQuantity is a plain decimal with no bound.
    /// </summary>
    public class WorkOrderItemScheduledUser
    {
        public long Id { get; set; }
        public uint Concurrency { get; set; }
        public long? UserId { get; set; }
        public string UserViz { get; set; }
        public decimal EstimatedQuantity { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? StopDate { get; set; }
        public long? ServiceRateId { get; set; }
        public string ServiceRateViz { get; set; }
        public long WorkOrderItemId { get; set; }

    }//EOC

    /// <summary>
    /// Task checklist entry. Sequence is a plain int with no uniqueness check.
    /// </summary>
    public class WorkOrderItemTask
    {
        public long Id { get; set; }
        public uint Concurrency { get; set; }
        public int Sequence { get; set; }
        public string Task { get; set; }
        /// <summary>
        /// Starts as Incomplete. CompletedByUserId and CompletedDate are not set or cleared when
        /// Status changes, so callers must update them together.
        /// </summary>
        public WorkOrderItemTaskCompletionType Status { get; set; } = WorkOrderItemTaskCompletionType.Incomplete;
        public string StatusViz { get; set; }
        public long? CompletedByUserId { get; set; }
        public string CompletedByUserViz { get; set; }
        public DateTime? CompletedDate { get; set; }
        public long WorkOrderItemId { get; set; }
    }//EOC

    /// <summary>
    /// Travel line, shaped like the labor line, with a travel rate in place of the service rate and
    /// an added Distance decimal.
    /// </summary>
    internal class WorkOrderItemTravel
    {
        public long Id { get; set; }
        public uint Concurrency { get; set; }
        public long? UserId { get; set; }
        public string UserViz { get; set; }
        public DateTime? TravelStartDate { get; set; }
        public DateTime? TravelStopDate { get; set; }
        public long? TravelRateId { get; set; }
        public string TravelRateViz { get; set; }
        public string TravelDetails { get; set; }
        public decimal TravelRateQuantity { get; set; }
        public decimal NoChargeQuantity { get; set; }
        public long? TaxCodeSaleId { get; set; }
        public string TaxCodeViz { get; set; }
        public decimal Distance { get; set; }
        public decimal? PriceOverride { get; set; }
        public decimal CostViz { get; set; }
        public decimal ListPriceViz { get; set; }
        public List<string> Tags { get; set; } = new List<string>();
        public string UnitOfMeasureViz { get; set; }
        public decimal PriceViz { get; set; }
        public decimal NetViz { get; set; }
        public decimal TaxAViz { get; set; }
        public decimal TaxBViz { get; set; }
        public decimal LineTotalViz { get; set; }
        public string Name { get; set; }
        public long WorkOrderItemId { get; set; }

    }//EOC

    /// <summary>
    /// Unit attached to an item. UnitId is a required plain long, while the address and location
    /// values ending in Viz are stored on the line itself.
    /// </summary>
    public class WorkOrderItemUnit
    {
        public long Id { get; set; }
        public uint Concurrency { get; set; }
        public string Notes { get; set; }
        public string Wiki { get; set; }
        public string CustomFields { get; set; }
        public long UnitId { get; set; }
        public string UnitViz { get; set; }
        public long WorkOrderItemId { get; set; }
        public string UnitModelNameViz { get; set; }
        public string UnitModelVendorViz { get; set; }
        public string UnitDescriptionViz { get; set; }
        public bool UnitMeteredViz { get; set; }
        public string AddressViz { get; set; }
        public string CityViz { get; set; }
        public string RegionViz { get; set; }
        public string CountryViz { get; set; }
        /// <summary>
        /// Latitude and longitude are nullable decimals, so a unit line can be stored without a
        /// position.
        /// </summary>
        public decimal? LatitudeViz { get; set; }
        public decimal? LongitudeViz { get; set; }

        public List<string> Tags { get; set; } = new List<string>();

    }//EOC

    /// <summary>
    /// Outside service line. Repair and shipping each have a cost and a price stored separately,
    /// and CostViz and PriceViz sit beside them without being computed from them here.
    /// </summary>
    internal class WorkOrderItemOutsideService
    {
        public long Id { get; set; }
        public uint Concurrency { get; set; }
        public string Notes { get; set; }
        public long UnitId { get; set; }
        public string UnitViz { get; set; }
        public long? VendorSentToId { get; set; }
        public string VendorSentToViz { get; set; }
        public long? VendorSentViaId { get; set; }
        public string VendorSentViaViz { get; set; }
        public string RMANumber { get; set; }
        public string TrackingNumber { get; set; }
        public decimal RepairCost { get; set; }
        public decimal RepairPrice { get; set; }
        public decimal ShippingCost { get; set; }
        public decimal ShippingPrice { get; set; }
        public DateTime? SentDate { get; set; }
        /// <summary>
        /// Sent, ETA and return dates are independent nullable values with no order check.
        /// </summary>
        public DateTime? ETADate { get; set; }
        public DateTime? ReturnDate { get; set; }
        public long? TaxCodeId { get; set; }
        public string TaxCodeViz { get; set; }
        public decimal CostViz { get; set; }
        public decimal PriceViz { get; set; }
        public decimal NetViz { get; set; }
        public decimal TaxAViz { get; set; }
        public decimal TaxBViz { get; set; }
        public decimal LineTotalViz { get; set; }
        public string Name { get; set; }
        public long WorkOrderItemId { get; set; }
        public List<string> Tags { get; set; } = new List<string>();
    }//EOC


}//eons
