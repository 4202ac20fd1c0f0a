/*
 * Plain data class holding a customer's identity, contact details, postal and physical addresses,
 * head office and contract links and optional coordinates. The only behaviour is the constructor,
 * which starts Tags as an empty list so callers can add to it directly without a null check.
 */
using System;
using System.Collections.Generic;

namespace TalmeVel
{
    /// <summary>
    /// Customer model
    /// </summary>
    public class Customer
    {
        public long Id { get; set; }
        public uint Concurrency { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
        public string Notes { get; set; }
        public string Wiki { get; set; }
        public string CustomFields { get; set; }
        public List<string> Tags { get; set; }
        public string WebAddress { get; set; }
        public string AlertNotes { get; set; }
        public bool BillHeadOffice { get; set; }
        /// <summary>
        /// HeadOfficeId may be null, and BillHeadOffice is a separate flag; nothing in this class
        /// ties the two together or checks that they agree.
        /// </summary>
        public long? HeadOfficeId { get; set; }
        public string HeadOfficeViz { get; set; }
        public string TechNotes { get; set; }
        public string AccountNumber { get; set; }
        public long? ContractId { get; set; }
        public string ContractViz { get; set; }
        public DateTime? ContractExpires { get; set; }
        public long? LastWorkOrderViz { get; set; }
        public DateTime? LastServiceDateViz { get; set; }

        //phone
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string Phone3 { get; set; }
        public string Phone4 { get; set; }
        public string Phone5 { get; set; }

        //email
        public string EmailAddress { get; set; }

        //post office address
        public string PostAddress { get; set; }
        public string PostCity { get; set; }
        public string PostRegion { get; set; }
        public string PostCountry { get; set; }
        public string PostCode { get; set; }

        //physical address
        public string Address { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// Latitude and Longitude may each be null on their own, and no range is checked here.
        /// </summary>
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }

        /// <summary>
        /// Only Tags and BillHeadOffice are set; every string and nullable value stays null until
        /// assigned, and Tags can still be replaced with null through its setter.
        /// </summary>
        public Customer()
        {
            Tags = new List<string>();
            BillHeadOffice = false;
        }
    }
}
