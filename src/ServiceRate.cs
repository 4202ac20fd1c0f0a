/*
 * Plain data holder for a service rate: name, active flag, notes, and decimal cost and charge.
 */
namespace TalmeVel {
	public class ServiceRate {
		public long Id { get; set; }
		public uint Concurrency { get; set; }
		public string Name { get; set; }
		public bool Active { get; set; }
		public string Notes { get; set; }
		public decimal Cost { get; set; }
		public decimal Charge { get; set; }
	}
}
