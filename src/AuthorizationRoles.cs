using System;

namespace TalmeVel
{
    /// <summary>
    /// Every role this user has
    /// </summary>
    [Flags()]
    public enum AuthorizationRoles : int
    {
        /// <summary>
        /// Zero means no bits set, so a test like (roles &amp; NoRole) != 0 is never true; check
        /// for no roles by comparing the whole value to NoRole.
        /// </summary>
        NoRole = 0,
        /// <summary>
        /// Each role takes one bit so any set of roles fits in one int, and a flag test such as
        /// (roles &amp; Service) != 0 checks a single role.
        /// </summary>
        BizAdminRestricted = 1 << 0,
        BizAdmin = 1 << 1,
        ServiceRestricted = 1 << 2,
        Service = 1 << 3,
        InventoryRestricted = 1 << 4,
        Inventory = 1 << 5,
        Accounting = 1 << 6,
        TechRestricted = 1 << 7,
        Tech = 1 << 8,
        SubContractorRestricted = 1 << 9,
        SubContractor = 1 << 10,
        CustomerRestricted = 1 << 11,
        Customer = 1 << 12,
        OpsAdminRestricted = 1 << 13,
        OpsAdmin = 1 << 14,
        /// <summary>
        /// All Sales objects R/W
        ///         Sales /Quotes
        ///         All work orders
        ///         All Service
        ///         All Parts Inventory
        ///         All Units
        ///         Loan Units
        ///         HeadOffice
        ///         All Reports
        ///         DataListQBI
        ///         Monitor Integration
        /// </summary>
        Sales = 1 << 15,
        /// <summary>
        /// All Sales objects Read only
        ///         Sales
        ///         Quotes
        ///         All Parts Inventory
        ///         Units
        ///         HeadOffice
        ///         All Reports
        ///         Monitor Integration
        /// </summary>
        SalesRestricted = 1 << 16,
        /// <summary>
        /// All is the OR of every bit from 1 &lt;&lt; 0 to 1 &lt;&lt; 16, which is 131071; a new
        /// role must be added here too or All will not include it.
        /// </summary>
        All = BizAdminRestricted | BizAdmin |
        ServiceRestricted | Service |
        InventoryRestricted | Inventory |
        Accounting |
        TechRestricted | Tech |
        SubContractorRestricted | SubContractor |
        CustomerRestricted | Customer |
        OpsAdminRestricted | OpsAdmin |
        Sales | SalesRestricted
    }
}
