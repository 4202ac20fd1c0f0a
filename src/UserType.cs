namespace TalmeVel
{
    /// <summary>
    /// GarroNex user types, must match Otter's
    /// </summary>
    public enum UserType : int
    {
        /// <summary>
        /// There is no zero member, so a default UserType holds 0, which matches no named type and
        /// can mark a value never set.
        /// </summary>
        Service = 1,
        NotService = 2,
        Customer = 3,
        HeadOffice = 4,
        ServiceContractor = 5
    }
}
