/*
 * Plain data holder for one meter value recorded for a unit on a date.
 */
using System;

namespace TalmeVel {
	public class UnitMeterReading {
		public long Id { get; set; }
		public uint Concurrency { get; set; }
		public string Notes { get; set; }
		public long Meter { get; set; }
		public DateTime MeterDate { get; set; }
		public long UnitId { get; set; }
		/// <summary>
		/// Nullable, so a reading need not link to a work order item unit.
		/// </summary>
		public long? WorkOrderItemUnitId { get; set; }
		//Aide de memoire fields
		public string UnitViz { get; set; }
		public string WorkOrderViz { get; set; }
	}
}
