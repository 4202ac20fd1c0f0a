/*
 * Plain data shapes for work orders: two flat row types for list views and one full record that
 * holds its own values, copied customer and status values, per-user flags and its child items.
 * None of these types has a method, and every member is an auto-property, so values change only
 * when callers assign them. A WorkOrder holds its items in the Items list. Each item also names
 * its owner through its own WorkOrderId and WorkOrder properties, and callers must keep these in
 * step. Collections and defaults are set at construction, so a fresh object has empty lists rather
 * than null ones.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace TalmeVel
{
    #region lists, grids

    #region Grid listing version

    /// <summary>
    /// Row shape for a grid of work orders. Its members match WorkOrderAccountingListItem except
    /// for Linked, which only this type has.
    /// </summary>
    public class WorkOrderGridListItem
    {
        public long Id { get; set; }
        public long CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string WorkorderStatusName { get; set; }
        public long Serial { get; set; }
        public DateTime? ServiceDate { get; set; }
        public string Color { get; set; }
        public string ProjectName { get; set; }
        /// <summary>
        /// A bare bool, so it reads false unless a caller sets it.
        /// </summary>
        public bool Linked { get; set; }
    }
    #endregion

    #region Accounting version
    /// <summary>
    /// Same values as the grid row minus Linked. Because it is a separate type, a change to one row
    /// shape does not reach the other.
    /// </summary>
    public class WorkOrderAccountingListItem
    {
        public long Id { get; set; }
        public long CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string WorkorderStatusName { get; set; }
        public long Serial { get; set; }
        public DateTime? ServiceDate { get; set; }
        public string Color { get; set; }
        public string ProjectName { get; set; }
    }
    #endregion

    #endregion grids

    /// <summary>
    /// Full work order record. It is internal, so only this assembly can use it, while the two row
    /// types above are public.
    /// </summary>
    internal class WorkOrder
    {
        public long Id { get; set; }
        /// <summary>
        /// Unsigned 32-bit value, so it cannot go negative. No member here reads or advances it.
        /// </summary>
        public uint Concurrency { get; set; }
        public long Serial { get; set; }
        public string Notes { get; set; }
        public string Wiki { get; set; }
        public string CustomFields { get; set; }
        public long CustomerId { get; set; }
        public string CustomerViz { get; set; }
        public string CustomerTechNotesViz { get; set; }
        public string CustomerPhone1Viz { get; set; }
        public string CustomerPhone2Viz { get; set; }
        public string CustomerPhone3Viz { get; set; }
        public string CustomerPhone4Viz { get; set; }
        public string CustomerPhone5Viz { get; set; }
        public string CustomerEmailAddressViz { get; set; }
        /// <summary>
        /// Nullable key, unlike CustomerId, so this property can hold no project. The same holds
        /// for the other long? keys on this class.
        /// </summary>
        public long? ProjectId { get; set; }
        public string ProjectViz { get; set; }
        public string InternalReferenceNumber { get; set; }
        public string CustomerReferenceNumber { get; set; }
        public string CustomerContactName { get; set; }
        public long? FromQuoteId { get; set; }
        public long? FromPMId { get; set; }
        public DateTime? ServiceDate { get; set; }
        public DateTime? CompleteByDate { get; set; }
        public string InvoiceNumber { get; set; }
        public string CustomerSignature { get; set; }
        public string CustomerSignatureName { get; set; }
        public DateTime? CustomerSignatureCaptured { get; set; }
        public string TechSignature { get; set; }
        public string TechSignatureName { get; set; }
        public DateTime? TechSignatureCaptured { get; set; }
        public bool Onsite { get; set; }
        /// <summary>
        /// Read from the clock once per instance at construction, in UTC. An object that is built
        /// and never reassigned keeps that moment.
        /// </summary>
        public DateTime CreatedDate { get; set; } = DateTime.UtcNow;
        /// <summary>
        /// Starts true, and DurationToCompleted starts at zero, so a new record reports these
        /// values until a caller replaces them.
        /// </summary>
        public bool IsCompleteRecord { get; set; } = true;
        public TimeSpan DurationToCompleted { get; set; } = TimeSpan.Zero;
        public long? ContractId { get; set; }
        public string ContractViz { get; set; }
        public long? LastStatusId { get; set; }
        public string PostAddress { get; set; }
        public string PostCity { get; set; }
        public string PostRegion { get; set; }
        public string PostCountry { get; set; }
        public string PostCode { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string Country { get; set; }
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }

        /// <summary>
        /// Both lists start empty so Add works on a fresh object, but the setters still accept
        /// null.
        /// </summary>
        public List<string> Tags { get; set; } = new List<string>();
        public List<WorkOrderItem> Items { get; set; } = new List<WorkOrderItem>();

        public bool IsLockedAtServer { get; set; }
        public string AlertViz { get; set; }
        public string FromQuoteViz { get; set; }
        public string FromPMViz { get; set; }

        //Current status
        public string LastStateUserViz { get; set; }
        public string LastStateNameViz { get; set; }
        public string LastStateColorViz { get; set; }
        public bool LastStateCompletedViz { get; set; }
        public bool LastStateLockedViz { get; set; }

        /// <summary>
        /// Per-user flags stored on the record itself. Each starts false until a caller assigns it.
        /// </summary>
        public bool UserIsRestrictedType { get; set; }
        public bool UserIsTechRestricted { get; set; }
        public bool UserIsSubContractorFull { get; set; }
        public bool UserIsSubContractorRestricted { get; set; }
        public bool UserCanViewPartCosts { get; set; }
        public bool UserCanViewLaborOrTravelRateCosts { get; set; }
        public bool UserCanViewLoanerCosts { get; set; }
    }
}
