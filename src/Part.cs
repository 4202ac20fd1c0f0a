/*
 * Plain data holder for a part; WholeSalerId is nullable, so a part can have no wholesaler, and
 * both prices are decimal.
 */
namespace TalmeVel
{
    public class Part
    {
        public long Id { get; set; }
        public uint Concurrency { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
        public string Description { get; set; }
        public long? WholeSalerId { get; set; }
        public decimal Retail { get; set; }
        public decimal Cost { get; set; }
    }//eoc
}//eons
