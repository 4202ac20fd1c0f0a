/*
 * Declares plain data shapes: small enums and an address struct nested in the partial util class,
 * plus a Vendor class whose public read-write properties carry one vendor record with contact,
 * postal and street address fields. No logic runs here beyond the Vendor constructor.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace TalmeVel
{
    public partial class util
    {
        public enum qbitemtype { Inventory, NonInventory, Service, OtherCharge, Assembly }
        public enum pfstat { OK, Failed, Cancel}



        /// <summary>
        /// A struct, so copies are independent values and an unset instance holds null strings, not
        /// empty ones.
        /// </summary>
        public struct Address
        {
            public string DeliveryAddress;
            public string City;
            public string StateProv;
            public string Country;
            public string Postal;
        }


        public enum MisMatchReason { NotLinkedToQB, PriceDifferent, NothingToInvoice}


    }//eoc

    public class Vendor
    {
        /// <summary>
        /// Starts Tags as an empty list so callers can add tags without a null check; assigning
        /// null through the setter still leaves it null.
        /// </summary>
        public Vendor()
        {
            Tags = new List<string>();
        }

        public long Id { get; set; }
        public uint Concurrency { get; set; }
        public string Name { get; set; }
        
        public bool Active { get; set; }
        public string Notes { get; set; }
        public string Wiki { get; set; }

        /// <summary>
        /// Held as a single string; its format is not parsed in this class.
        /// </summary>
        public string CustomFields { get; set; }
        public List<string> Tags { get; set; }

        public string Contact { get; set; }
        public string ContactNotes { get; set; }
        public string AlertNotes { get; set; }
        public string WebAddress { get; set; }
        public string AccountNumber { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string Phone3 { get; set; }
        public string Phone4 { get; set; }
        public string Phone5 { get; set; }
        public string EmailAddress { get; set; }
        public string PostAddress { get; set; }
        public string PostCity { get; set; }
        public string PostRegion { get; set; }
        public string PostCountry { get; set; }
        public string PostCode { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Region { get; set; }

        public string Country { get; set; }
        /// <summary>
        /// Nullable, so a vendor without coordinates keeps null rather than zero.
        /// </summary>
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }


    }//eoc

}//eons
