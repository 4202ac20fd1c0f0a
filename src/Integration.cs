using System;
using System.Collections.Generic;

namespace TalmeVel
{
    /// <summary>
    /// The integration record QBI keeps in GarroNex: its settings (IntegrationData, QDat as JSON)
    /// and the links between GarroNex objects and QuickBooks records (Items).
    /// </summary>
    public class Integration
    {
        public long Id { get; set; }
        public uint Concurrency { get; set; }
        public Guid IntegrationAppId { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
        public string IntegrationData { get; set; }
        public List<IntegrationItem> Items { get; set; }

        public Integration()
        {
            Items = new List<IntegrationItem>();
        }
    }//eoc

    /// <summary>
    /// One link: a GarroNex object (AType, ObjectId) to a QuickBooks record (IntegrationItemId is its ListID).
    /// </summary>
    public class IntegrationItem
    {
        public long Id { get; set; }
        public AyaType AType { get; set; }
        public long ObjectId { get; set; }
        public string IntegrationItemId { get; set; }
        public string IntegrationItemName { get; set; }
        public DateTime? LastSync { get; set; }
    }//eoc
}//eons
