namespace TalmeVel
{
    /// <summary>
    /// Represents a work order that can potentially be invoiced in QuickBooks
    /// </summary>
    class InvoiceableItem
    {
        public string Customer { get; set; }

        /// <summary>
        /// Wokorder status
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Workorder number
        /// </summary>
        public string ServiceNumber { get; set; }

        public string ServiceDate { get; set; }

        public string Project { get; set; }

        /// <summary>
        /// Colour shown for Status, kept beside it as text.
        /// </summary>
        public string StatusColor { get; set; }

        public long WorkorderId { get; set; }

        /// <summary>
        /// Whether the customer is already linked; kept apart from CustomerId, which stays a record
        /// id either way.
        /// </summary>
        public bool Linked { get; set; }

        public long CustomerId { get; set; }
    }
}
