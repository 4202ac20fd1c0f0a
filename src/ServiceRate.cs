using System.Collections.Generic;
namespace TalmeVel {
	public class ServiceRate {
		public long Id { get; set; }
		public uint Concurrency { get; set; }
		public string Name { get; set; }
		public bool Active { get; set; }
		public string Notes { get; set; }
		public string Wiki { get; set; }
		public string CustomFields { get; set; }
		public List<string> Tags { get; set; }

		public string AccountNumber { get; set; }
		/// <summary>
		/// Cost and Charge are decimal so money sums keep exact cents.
		/// </summary>
		public decimal Cost { get; set; }
		public decimal Charge { get; set; }
		public string Unit { get; set; }
		public bool ContractOnly { get; set; }

		/// <summary>
		/// Tags starts as an empty list so callers can add to or iterate it without a null check; a
		/// deserializer may still replace it.
		/// </summary>
		public ServiceRate() { this.Tags = new List<string>(); }
	}
}
