/*
 * Tests util's export and refresh methods for customers, vendors, rates and parts in both
 * directions: GarroNex to QuickBooks and QuickBooks to GarroNex. Each test first awaits
 * BehindLicenceAsync, after which util's QuickBooks company details and cached lists are expected
 * to be loaded. It then sets the util.QDat account and terms refs or the IntegrationItem links the
 * method under test needs. Results are read back from the company file with QB, from the server
 * with Aya, and from util's DataTable caches and QBIntegration.Items. Because util keeps its state
 * in static members, every test sets up everything it relies on itself.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;
using static TalmeVel.Tests.StandIns;

namespace TalmeVel.Tests
{
    /// <summary>
    /// Map's exports and updates through util, against both stand-ins: GarroNex to QuickBooks
    /// (ImportAya*, RefreshQB*) read back in the company file, QuickBooks to GarroNex (ImportQB*,
    /// RefreshGarroNex*) read back from the server
    /// </summary>
    public sealed class ExportUpdateTests : IDisposable
    {
        /// <summary>
        /// xUnit builds one instance of the class per test, so each test gets its own StandIns, and
        /// Dispose releases it.
        /// </summary>
        readonly StandIns s = new StandIns();
        public void Dispose() { s.Dispose(); }

        /// <summary>
        /// Returns the single record named name in one list of the company file as ReadCompany
        /// returns it. Single throws if the export created no such record or a duplicate.
        /// </summary>
        JObject QB(string list, string name) { return s.ReadCompany()[list].OfType<JObject>().Single(r => (string)r["name"] == name); }

        /// <summary>
        /// GETs a GarroNex route and returns the object under data; for example, Aya("vendor/2")
        /// returns vendor 2.
        /// </summary>
        static async Task<JObject> Aya(string route) { return (JObject)(await util.GetAsync(route)).ObjectResponse["data"]; }

        /// <summary>
        /// Links GarroNex object id to the QuickBooks record named name, whose list id QBId reads
        /// from the cached table qb. The link is only added to util.QBIntegration.Items; this
        /// method does not save the integration record.
        /// </summary>
        static IntegrationItem Link(AyaType t, long id, DataTable qb, string name)
        {
            var im = new IntegrationItem { AType = t, ObjectId = id, IntegrationItemId = QBId(qb, name), IntegrationItemName = name };
            util.QBIntegration.Items.Add(im);
            return im;
        }

        [Fact]
        public async Task Customer_vendor_rate_and_part_export_to_QuickBooks()
        {
            await s.BehindLicenceAsync();
            // The company name, country, version and full file path are checked in one tuple
            // comparison.
            Assert.Equal(("Sample Service Co", "US", 13.0, System.IO.Path.GetFullPath(s.CompanyFile)), (util.QCompanyName, util.QCountry, util.QVersion, util.QCompanyFile));
            // the accounts Map's account dialogs would set
            util.QDat.QBServiceIncomeAccountRef = QBId(util.QBAccounts, "Income - Service Income");
            util.QDat.QBInventoryIncomeAccountRef = QBId(util.QBAccounts, "Income - Sales");
            util.QDat.QBInventoryCOGSAccountRef = QBId(util.QBAccounts, "CostOfGoodsSold - Cost of Goods Sold");
            util.QDat.QBInventoryAssetAccountRef = QBId(util.QBAccounts, "OtherCurrentAsset - Inventory Asset");
            util.QDat.TermsDefault = QBId(util.QBTerms, "Net 30");
            // Vendor 2 gets a two-line address with CRLF breaks before export. The check below
            // expects the name in addr1 and the two address lines in addr2 and addr3.
            var v = await Aya("vendor/2");
            v["postAddress"] = "1 Long Rd\r\nUnit 9";
            v["postCity"] = "Decatur";
            await util.PutAsync("vendor", v.ToString());

            var errors = new ArrayList();
            // The vendor is exported before the part, so the part's wholesaler already has a
            // QuickBooks listId to become prefVendorId. The links are also appended in this order.
            await util.ImportAyaCustomer(3, errors);
            await util.ImportAyaVendor(2, errors);
            await util.ImportAyaServiceRate(2, errors);
            await util.ImportAyaPart(3, errors);
            // Failures are collected in errors instead of being thrown, so an empty list means all
            // four exports succeeded.
            Assert.Empty(errors);

            var qv = QB("vendors", "GarroNex Only Vendor");
            Assert.Equal(new[] { "GarroNex Only Vendor", "1 Long Rd", "Unit 9", "Decatur", "555-0500" },
                new[] { qv["vendorAddress"]["addr1"], qv["vendorAddress"]["addr2"], qv["vendorAddress"]["addr3"], qv["vendorAddress"]["city"], qv["phone"] }.Select(x => (string)x));
            var qr = QB("items", "Labour - Overtime");
            // The service rate becomes a Service item priced at its charge of 120, using the
            // service income account set above.
            Assert.Equal(("Service", 120m, util.QDat.QBServiceIncomeAccountRef), ((string)qr["type"], (decimal)qr["salesPrice"], (string)qr["incomeAccountId"]));
            // the part's wholesaler is the vendor just exported, so that is its preferred vendor
            var qp = QB("items", "GarroNex Only Part");
            Assert.Equal(("Inventory", 5m, 2m, "Part kept only in GarroNex", (string)qv["listId"]),
                ((string)qp["type"], (decimal)qp["salesPrice"], (decimal)qp["purchaseCost"], (string)qp["salesDesc"], (string)qp["prefVendorId"]));
            Assert.Equal(util.QDat.QBInventoryAssetAccountRef, (string)qp["assetAccountId"]);

            // linked and in the local caches, the customer with its address and phone
            var qc = QB("customers", "GarroNex Only Customer");
            // One link is added per export, in call order: customer, vendor, rate, part.
            Assert.Equal(new[] { (string)qc["listId"], (string)qv["listId"], (string)qr["listId"], (string)qp["listId"] },
                util.QBIntegration.Items.Select(i => i.IntegrationItemId));
            // Rows.Find looks up the cache by its primary key, the QuickBooks listId, so each
            // newly created record must also have been added to util's tables.
            DataRow c = util.QBClients.Rows.Find((string)qc["listId"]);
            Assert.Equal(("1 Elm St", "Capital City", "555-0300"), (((util.Address)c["StreetAddress"]).DeliveryAddress, ((util.Address)c["StreetAddress"]).City, (string)c["Phone"]));
            Assert.Equal(120m, util.QBItems.Rows.Find((string)qr["listId"])["Price"]);
            Assert.NotNull(util.QBVendors.Rows.Find((string)qv["listId"]));
        }

        [Fact]
        public async Task Vendor_rate_and_part_export_to_GarroNex()
        {
            await s.BehindLicenceAsync();
            // Vendor 1 is linked to Parts Depot beforehand, so the QuickBooks part's preferred
            // vendor can be mapped to a GarroNex wholesaler.
            Link(AyaType.Vendor, 1, util.QBVendors, "Parts Depot");
            var errors = new ArrayList();
            // The ImportQB* methods take QuickBooks list ids, which QBId reads from the caches by
            // name.
            await util.ImportQBVendor(QBId(util.QBVendors, "QB Only Vendor"), errors);
            await util.ImportQBServiceRate(QBId(util.QBItems, "Outside Service"), errors);
            await util.ImportQBPart(QBId(util.QBItems, "Filter Pack"), errors);
            Assert.Empty(errors);

            // l[0] is the Parts Depot link made above, so the three imports are l[1] to l[3], in
            // call order.
            var l = util.QBIntegration.Items;
            Assert.Equal("217-555-0700", (string)(await Aya("vendor/" + l[1].ObjectId))["phone1"]);
            var r = await Aya("service-rate/" + l[2].ObjectId);
            Assert.Equal(("Outside Service", 1m, "Outside service"), ((string)r["name"], (decimal)r["charge"], (string)r["notes"]));
            // Filter Pack's preferred vendor is Parts Depot, linked to GarroNex vendor 1
            var p = await Aya("part/" + l[3].ObjectId);
            Assert.Equal(("Filter Pack", 9.95m, 5m, 1L), ((string)p["name"], (decimal)p["retail"], (decimal)p["cost"], (long)p["wholeSalerId"]));
        }

        [Fact]
        public async Task Customer_vendor_and_part_update_each_way()
        {
            await s.BehindLicenceAsync();
            // Only these two links exist at the start; the Gadget B link is added after the
            // customer round trip.
            var acme = Link(AyaType.Customer, 1, util.QBClients, "Acme Corp");
            var vendor = Link(AyaType.Vendor, 1, util.QBVendors, "Parts Depot");

            // GarroNex to QuickBooks and back (with the terms the settings would set): the customer keeps its address and phone
            util.QDat.TermsDefault = QBId(util.QBTerms, "Net 30");
            var c = await Aya("customer/1");
            // Three LF-separated lines. QuickBooks is expected to hold the third line in addr4,
            // and GarroNex gets them back joined with CRLF.
            c["postAddress"] = "12 Oak Ave\nFloor 2\nRoom 7";
            c["phone1"] = "555-0111";
            await util.PutAsync("customer", c.ToString());
            await util.RefreshQBCustomerFromGarroNexAsync(acme);
            Assert.Equal(("555-0111", "Room 7"), ((string)QB("customers", "Acme Corp")["phone"], (string)QB("customers", "Acme Corp")["billAddress"]["addr4"]));
            await util.RefreshGarroNexCustomerFromQBAsync(acme);
            c = await Aya("customer/1");
            Assert.Equal(("12 Oak Ave\r\nFloor 2\r\nRoom 7", "Springfield", "555-0111"), ((string)c["postAddress"], (string)c["postCity"], (string)c["phone1"]));
            var gadget = Link(AyaType.Part, 2, util.QBItems, "Gadget B");

            // GarroNex to QuickBooks: vendor
            var v = await Aya("vendor/1");
            v["name"] = "Parts Depot Inc";
            v["phone1"] = "555-0499";
            v["postAddress"] = "20 Industrial Way\nDock 3";
            await util.PutAsync("vendor", v.ToString());
            // The vendor is renamed and its phone and address are changed in GarroNex before the
            // refresh, so the lookup on the next line by the new name shows that the rename
            // reached QuickBooks.
            await util.RefreshQBVendorFromGarroNexAsync(vendor);
            var qv = QB("vendors", "Parts Depot Inc");
            Assert.Equal(new[] { "555-0499", "20 Industrial Way", "Dock 3", "Sam Parts" },
                new[] { qv["phone"], qv["vendorAddress"]["addr2"], qv["vendorAddress"]["addr3"], qv["contact"] }.Select(x => (string)x));
            // The link's stored name and util's QBVendors cache row follow the update, as well as
            // the company file.
            Assert.Equal(("Parts Depot Inc", "555-0499"), (vendor.IntegrationItemName, util.QBVendors.Rows.Find(vendor.IntegrationItemId)["Phone"].ToString()));
            Assert.NotNull(vendor.LastSync);

            // QuickBooks to GarroNex: part prices (QuickBooks has 40.00, GarroNex 45.00)
            await util.RefreshGarroNexPartFromQBAsync(gadget, true);
            Assert.Equal(40m, (decimal)(await Aya("part/2"))["retail"]);

            // GarroNex to QuickBooks: part, prices only, then everything
            var p = await Aya("part/2");
            p["name"] = "Gadget B2";
            p["retail"] = 47.5m;
            p["cost"] = 21m;
            await util.PutAsync("part", p.ToString());
            // With true, the prices change but salesDesc keeps the old name, even though GarroNex
            // now calls the part Gadget B2.
            await util.RefreshQBPartFromGarroNex(gadget, true);
            var qp = QB("items", "Gadget B");
            Assert.Equal((47.5m, 21m, "Gadget B"), ((decimal)qp["salesPrice"], (decimal)qp["purchaseCost"], (string)qp["salesDesc"]));
            Assert.Equal(47.5m, util.QBItems.Rows.Find(gadget.IntegrationItemId)["Price"]);

            // With false, the item is found under its new name, and the sales description is
            // replaced by the part's text from GarroNex.
            await util.RefreshQBPartFromGarroNex(gadget, false);
            qp = QB("items", "Gadget B2");
            Assert.Equal("Gadget, heavy duty", (string)qp["salesDesc"]);
            Assert.Equal("Gadget B2", gadget.IntegrationItemName);
        }

        [Fact]
        public async Task Refused_or_missing_records_land_in_alErrors()
        {
            await s.BehindLicenceAsync();
            util.QDat.QBServiceIncomeAccountRef = QBId(util.QBAccounts, "Income - Service Income");
            var errors = new ArrayList();
            // QuickBooks already has an item named Travel - Local: 3100
            await util.ImportAyaTravelRate(1, errors);
            // Part 99 does not exist in GarroNex, which gives the second, "not found", error.
            await util.ImportAyaPart(99, errors);

            // The errors are checked by index because they are appended in call order.
            Assert.Equal(2, errors.Count);
            Assert.Contains("Travel - Local", (string)errors[0]);
            Assert.Contains("3100", (string)errors[0]);
            Assert.Contains("not found", (string)errors[1]);
            // Neither failed export adds a link.
            Assert.Empty(util.QBIntegration.Items);
            // QuickBooks still holds exactly one Travel - Local, so the refused export created no
            // duplicate.
            Assert.Single(s.ReadCompany()["items"], i => (string)i["name"] == "Travel - Local");
        }
    }
}
