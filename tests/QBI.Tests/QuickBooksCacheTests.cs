using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TalmeVel.Tests
{
    /// <summary>
    /// util's QuickBooks caches and calls against a temp copy of the QuickBooks stand-in's sample
    /// company (no GarroNex server: these paths log nothing)
    /// </summary>
    public sealed class QuickBooksCacheTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file, which is why the copy below must be allowed to
        /// overwrite.
        /// </summary>
        readonly string company = Path.GetTempFileName();

        public QuickBooksCacheTests()
        {
            // the build puts the sample company beside QBI.exe, here too
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "company.json"), company, true);
            // BeginSession reads this variable on every session, so every later util call in the
            // test opens this copy.
            Environment.SetEnvironmentVariable("QBFC14_COMPANY_FILE", company);
            // as QBValidate finds them for the sample company
            util.QVersion = 13.0;
            util.QCountry = "US";
        }

        public void Dispose() { File.Delete(company); }

        static Task Call(string name, params object[] args)
        {
            // Public and non-public statics are both searched, so private fillers can be called;
            // args must match the method's parameters, and its return value must be a Task.
            return (Task)typeof(util).GetMethod(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, args);
        }

        /// <summary>
        /// Sorted so the assertions do not depend on the order in which a cache adds its rows.
        /// </summary>
        static string[] Names(DataTable t) { return t.Rows.Cast<DataRow>().Select(r => (string)r["FullName"]).OrderBy(n => n).ToArray(); }

        /// <summary>
        /// Rereads the file on each call, so it also sees records the test wrote; First throws when
        /// no record has that name.
        /// </summary>
        JToken Record(string list, string name) { return JObject.Parse(File.ReadAllText(company))[list].First(r => (string)r["name"] == name); }

        [Fact]
        public async Task Class_template_account_and_terms_caches_hold_the_active_entries()
        {
            await Call("PopulateQBClassCacheAsync");
            Assert.Equal(new[] { "< Do not use classes >", "Field Service", "Shop" }, Names(util.QBClasses));

            // only invoice templates: the estimate one is left out
            await Call("PopulateQBInvoiceTemplatesAsync");
            Assert.Equal(new[] { "< Use default >", "Intuit Service Invoice" }, Names(util.QBInvoiceTemplates));

            await Call("PopulateQBAccountCacheAsync");
            // Rows.Find needs the table to have a primary key, here the ListID.
            DataRow bank = util.QBAccounts.Rows.Find((string)Record("accounts", "Checking")["listId"]);
            Assert.Equal("Bank - Checking", bank["FullName"]);
            Assert.Equal("Bank", bank["Type"]);
            Assert.Equal(5, util.QBAccounts.Rows.Count);

            // a standard and a date-driven one
            await Call("PopulateQBTermsCache");
            Assert.Equal(new[] { "15th of month", "Net 30" }, Names(util.QBTerms));
        }

        [Fact]
        public async Task Customer_and_vendor_caches_hold_the_active_ones_with_their_addresses()
        {
            // a customer whose name sorts after "ZZ", with no contact and a two-line address
            var co = JObject.Parse(File.ReadAllText(company));
            ((JArray)co["customers"]).Add(new JObject { ["listId"] = "80000010-1393664400", ["name"] = "Zzyzx Supply",
                ["timeCreated"] = "2014-03-01T09:00:00", ["timeModified"] = "2014-03-01T09:00:00",
                ["billAddress"] = new JObject { ["addr1"] = "Zzyzx Supply", ["addr2"] = "1 Dune Rd", ["addr3"] = "Bldg 2" } });
            File.WriteAllText(company, co.ToString());

            await Call("PopulateQBClientCacheAsync");
            Assert.Equal(new[] { "Acme Corp", "Blue Sky Dental", "QB Only Customer", "Zzyzx Supply" }, Names(util.QBClients));
            // addr1 repeats the customer's name, so only addr2 and addr3 remain, joined by CRLF.
            Assert.Equal("1 Dune Rd\r\nBldg 2", ((util.Address)util.QBClients.Rows.Find("80000010-1393664400")["MailAddress"]).DeliveryAddress);
            DataRow acme = util.QBClients.Rows.Find((string)Record("customers", "Acme Corp")["listId"]);
            var bill = (util.Address)acme["MailAddress"];
            // the name line is left out of the delivery address
            Assert.Equal("Attn: Accounts\r\n100 Main St\r\nSuite 4", bill.DeliveryAddress);
            Assert.Equal("Springfield", bill.City);
            Assert.Equal("Jane Doe", acme["Contact"]);
            Assert.Equal(new DateTime(2014, 3, 1, 9, 0, 0), acme["Created"]);
            // a customer without addresses
            DataRow qbOnly = util.QBClients.Rows.Find((string)Record("customers", "QB Only Customer")["listId"]);
            Assert.Equal("", ((util.Address)qbOnly["MailAddress"]).City);

            await Call("PopulateQBVendorCacheAsync");
            Assert.Equal(new[] { "Parts Depot", "QB Only Vendor", "Tool Supply Co" }, Names(util.QBVendors));
            DataRow tools = util.QBVendors.Rows.Find((string)Record("vendors", "Tool Supply Co")["listId"]);
            Assert.Equal("800 Commerce Dr\r\nUnit B", ((util.Address)tools["MailAddress"]).DeliveryAddress);
            Assert.Equal("TS-300", tools["Account"]);
        }
    }
}
