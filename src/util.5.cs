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
        /// Post to the API, retrying on failure
        /// </summary>
        /// <param name="route">The API route</param>
        /// <param name="d">The object to post</param>
        /// <returns></returns>
        public async static Task<ApiResponse> PostAsync(string route, dynamic d)
        {
            // Up to three attempts, and every exception type is treated as worth retrying.
            const int MAX_TRIES = 3;
            Exception FirstException = null;
            for (int x = 0; x < MAX_TRIES; x++)
            {
                try
                {
                    // d is bound at run time, so a null d, or one without ToString(Formatting),
                    // throws inside the try and is retried like a network failure. The JSON is
                    // rebuilt on every attempt.
                    return await TryPostAsync(route, d.ToString(Formatting.None));
                }
                catch (Exception ex)
                {
                    // Only the first failure is kept as the inner exception, and later ones are
                    // discarded.
                    if (FirstException == null)
                        FirstException = ex;
                }
                // The pause also follows the last failed attempt, so a full failure waits three
                // delays before the throw.
                await Task.Delay(API_RETRY_DELAY);
            }
            throw new Exception("API call failed after " + MAX_TRIES.ToString() + " attempts", FirstException);
        }


        /// <summary>
        /// Put to the API, retrying on failure
        /// </summary>
        /// <param name="route">The API route</param>
        /// <param name="d">The object to put</param>
        /// <returns></returns>
        public async static Task<ApiResponse> PutAsync(string route, dynamic d)
        {
            const int MAX_TRIES = 3;
            Exception FirstException = null;
            for (int x = 0; x < MAX_TRIES; x++)
            {
                try
                {
                    // Same retry, run-time binding and delay rules as PostAsync.
                    return await TryPutAsync(route, d.ToString(Formatting.None));
                }
                catch (Exception ex)
                {
                    if (FirstException == null)
                        FirstException = ex;
                }
                await Task.Delay(API_RETRY_DELAY);
            }
            throw new Exception("API call failed after " + MAX_TRIES.ToString() + " attempts", FirstException);
        }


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
        public Vendor()
        {
            // Tags starts empty so callers can add to a new vendor without a null check.
            Tags = new List<string>();
        }

        public long Id { get; set; }
        public uint Concurrency { get; set; }
        public string Name { get; set; }
        
        public bool Active { get; set; }
        public string Notes { get; set; }
        public string Wiki { get; set; }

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
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }


    }//eoc

}//eons
