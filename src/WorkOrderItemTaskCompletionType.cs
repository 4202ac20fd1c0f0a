namespace TalmeVel
{
    /// <summary>
    /// How was the task completed
    /// </summary>
    public enum WorkOrderItemTaskCompletionType : int
    {
        /// <summary>
        /// Starts at 1, and the rest count up from it: Complete is 2, NotApplicable 3, Failed 4, so
        /// a default of 0 is no named state.
        /// </summary>
        Incomplete = 1,
        Complete,
        NotApplicable,
        Failed
    }
}
