/*
 * Builds one QuickBooks customer row by hand, passes it to util.CopyQBCustomerInfoToGarroNexClient
 * and asserts the resulting Customer's address, note and phone fields.
 */
using System;
using System.Data;
using Xunit;

namespace TalmeVel.Tests
{
    public class UtilRulesTests
    {
        [Fact]
        public void CopyQBCustomerInfoToGarroNexClient_fills_each_address_field_from_the_other_and_keeps_blank_phones()
        {
            var t = new DataTable();
            foreach (var c in new[] { "Phone", "Fax", "AltPhone", "Email", "Account", "Contact" }) t.Columns.Add(c, typeof(string));
            t.Columns.Add("MailAddress", typeof(util.Address));
            t.Columns.Add("StreetAddress", typeof(util.Address));
            var dr = t.NewRow();
            dr["Phone"] = "555-1000"; dr["Fax"] = ""; dr["AltPhone"] = ""; dr["Email"] = ""; dr["Account"] = ""; dr["Contact"] = "Ann";
            // The two addresses each leave blanks the other fills, and both carry a postal code.
            dr["MailAddress"] = new util.Address { DeliveryAddress = "PO Box 9", City = "", StateProv = "IL", Country = "", Postal = "62701" };
            dr["StreetAddress"] = new util.Address { DeliveryAddress = "", City = "Springfield", StateProv = "", Country = "USA", Postal = "99999" };
            var cust = new Customer { Phone2 = "kept fax" };

            util.CopyQBCustomerInfoToGarroNexClient(dr, cust);

            // The mail address wins where both have a value, so PostCode is 62701, not 99999.
            Assert.Equal(new[] { "PO Box 9", "Springfield", "IL", "USA", "62701" }, new[] { cust.PostAddress, cust.PostCity, cust.PostRegion, cust.PostCountry, cust.PostCode });
            // The blank street delivery line is expected to become PO Box 9.
            Assert.Equal(new[] { "PO Box 9", "Springfield", "IL", "USA" }, new[] { cust.Address, cust.City, cust.Region, cust.Country });
            Assert.Equal("QB Contact - Ann", cust.Notes);
            Assert.Equal("555-1000", cust.Phone1);
            // Fax is blank, so the preset Phone2 must stay unchanged.
            Assert.Equal("kept fax", cust.Phone2);
        }
    }
}
