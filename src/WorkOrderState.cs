/*
 * Data shapes for work order status. WorkOrderStatus defines a named status with a color, flags
 * and two role sets. WorkOrderState records one status applied to a work order by a user, holds
 * copies of the status values, and sets its Created time in UTC at construction.
 */
using System;
using System.Data.SqlClient;

namespace TalmeVel
{
    public class WorkOrderState
    {
        public long Id { get; set; }
        public uint Concurrency { get; set; }
        public long WorkOrderId { get; set; }
        public long WorkOrderStatusId { get; set; }
        public long UserId { get; set; }
        public string UserViz { get; set; }
        public string NameViz { get; set; }
        public string ColorViz { get; set; }
        public bool CompletedViz { get; set; }
        public bool LockedViz { get; set; }
        public DateTime Created { get; set; } = DateTime.UtcNow;
        /// <summary>
        /// A second uint held beside Concurrency. Nothing in this class links the two.
        /// </summary>
        public uint NewWOConcurrency { get; set; }
    }//eoc

    public class WorkOrderStatus
    {
        public long Id { get; set; }
        public uint Concurrency { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
        public string Notes { get; set; }
        public string Color { get; set; }
        public AuthorizationRoles SelectRoles { get; set; }
        public AuthorizationRoles RemoveRoles { get; set; }
        public bool Completed { get; set; }
        public bool Locked { get; set; }
    }//eoc

}//eons
