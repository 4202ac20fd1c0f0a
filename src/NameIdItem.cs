/*
 * Plain data classes in a chain, each inheriting the last: id and name, then an active flag, then
 * charge and cost.
 */
namespace TalmeVel
{
    public class NameIdItem
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }//eoc

    public class NameIdActiveItem : NameIdItem
    {
        public bool Active { get; set; }
    }//eoc

    public class NameIdActiveChargeCostItem : NameIdActiveItem
    {
        public decimal Charge { get; set; }
        public decimal Cost { get; set; }
    }//eoc
}//eons
