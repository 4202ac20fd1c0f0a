namespace TalmeVel
{
    /// <summary>
    /// RATE UNIT TYPE
    /// </summary>
    enum LoanUnitRateUnit : int
    {
        /// <summary>
        /// Error or status unknown
        /// </summary>
        None = 0,
        /// <summary>
        /// Rate in hours
        /// </summary>
        Hours = 1,
        /// <summary>
        /// half day increments
        /// </summary>
        HalfDays = 2,
        /// <summary>
        /// day increments
        /// </summary>
        Days = 3,
        /// <summary>
        /// weekly
        /// </summary>
        Weeks = 4,
        /// <summary>
        /// monthly
        /// </summary>
        Months = 5,
        /// <summary>
        /// yearly
        /// </summary>
        Years = 6
    }

}
