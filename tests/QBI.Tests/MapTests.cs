using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static TalmeVel.Tests.FormDriver;
using static TalmeVel.Tests.StandIns;

namespace TalmeVel.Tests
{
    /// <summary>The start and the Map window run as a user runs them, Map behind the licence check (needs a display: xvfb-run)</summary>
    public sealed class MapTests : IDisposable
    {
        readonly StandIns s = new StandIns();
        public void Dispose() { s.Dispose(); }

        static ToolStripMenuItem Menu(Form f, string name)
        {
            // This flattens the menu recursively, each item before its children. Single fails if
            // two items share a name.
            IEnumerable<ToolStripMenuItem> All(ToolStripItemCollection c) { return c.OfType<ToolStripMenuItem>().SelectMany(m => All(m.DropDownItems).Prepend(m)); }
            return All(C<MenuStrip>(f, "menuStrip1").Items).Single(m => m.Name == name);
        }

        /// <summary>Selects only the rows named in the Map grid, as clicks on their row headers do</summary>
        static void Select(Form map, string grid, params string[] names) { var g = C<DataGridView>(map, grid); g.ClearSelection(); foreach (var name in names) Row(g, name).Selected = true; }

        /// <summary>Customer links, "GarroNex id:name of the QuickBooks customer the link's id points at"</summary>
        static List<string> Links(IEnumerable<(int t, long id, string qb)> items = null)
        {
            items = items ?? util.QBIntegration.Items.Select(z => ((int)z.AType, z.ObjectId, z.IntegrationItemId));
            return items.Where(z => z.t == (int)AyaType.Customer).Select(z => z.id + ":" + (util.QBClients.Rows.Find(z.qb)?["FullName"] ?? "id " + z.qb)).OrderBy(z => z).ToList();
        }

        /// <summary>The customer links as saved in GarroNex</summary>
        static async Task<List<string>> SavedLinks()
        {
            // This reads the stored record, so it checks what was saved rather than what is in
            // memory.
            var items = (await util.GetAsync($"integration/{util.QBI_INTEGRATION_ID}")).ObjectResponse["data"]["items"];
            return Links(items.Select(z => ((int)z["aType"], (long)z["objectId"], (string)z["integrationItemId"])));
        }

        [Fact]
        public void Start_signs_in_and_stops_at_the_licence_check_with_its_message()
        {
            // There is no BehindLicenceAsync: sign-in runs through the auth dialog and the licence
            // check then closes the main window.
            string shown = null;
            var main = new MainForm();
            Drive(main, main.Show,
                In<auth>(null, "btnOK", f => { C<TextBox>(f, "edServerAddress").Text = s.ServerUrl; C<TextBox>(f, "edLogin").Text = "accounting"; C<TextBox>(f, "edPassword").Text = "acc-pass"; }),
                In<CopyableMessageBox>(null, "btnOK", f => shown = C<TextBox>(f, "edMessage").Text));
            Assert.StartsWith("GarroNex license has expired", shown);
            Assert.True(main.IsDisposed);
            Assert.Null(util.QBIntegration);
        }

        [Fact]
        public async Task View_lists_active_records_per_type_and_filters_linked_or_unlinked()
        {
            await s.BehindLicenceAsync();
            string acme = QBId(util.QBClients, "Acme Corp");
            // The link exists only in memory when Map opens.
            util.QBIntegration.Items.Add(new IntegrationItem { AType = AyaType.Customer, ObjectId = 1, IntegrationItemId = acme, IntegrationItemName = "Acme Corp" });
            using (var map = new Map())
            {
                map.Show();
                Assert.Equal("Customers", map.Text);
                Assert.Equal(new[] { "Acme Corp", "Blue Sky Dental", "GarroNex Only Customer" }, Col(map, "gridAya"));
                // The GarroNex grid's linked column shows the QuickBooks name; the QuickBooks grid
                // shows True or False.
                Assert.Equal(new[] { "Acme Corp", "", "" }, Col(map, "gridAya", "linked"));
                Assert.Equal(new[] { "Acme Corp", "Blue Sky Dental", "QB Only Customer" }, Col(map, "gridQB"));
                Assert.Equal(new[] { "True", "False", "False" }, Col(map, "gridQB", "linked"));

                Menu(map, "linkedItemsOnlyToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "Acme Corp" }, Col(map, "gridAya"));
                Assert.Equal(new[] { "Acme Corp" }, Col(map, "gridQB"));
                Menu(map, "unlinkedItemsOnlyToolStripMenuItem").PerformClick();
                // Choosing unlinked-only clears linked-only, so the two filters never stay on
                // together.
                Assert.False(Menu(map, "linkedItemsOnlyToolStripMenuItem").Checked);
                Assert.Equal(new[] { "Blue Sky Dental", "GarroNex Only Customer" }, Col(map, "gridAya"));
                Assert.Equal(new[] { "Blue Sky Dental", "QB Only Customer" }, Col(map, "gridQB"));
                // The filter is reset before switching to parts so that all parts are listed.
                Menu(map, "allItemsToolStripMenuItem").PerformClick();

                // no vendor is linked: choosing parts must bring up the reminder, answered OK
                Drive(map, Menu(map, "partsToolStripMenuItem").PerformClick, Answer("No QuickBooks vendors are linked", DialogResult.OK));
                Assert.Equal("Parts", map.Text);
                Assert.Equal(new[] { "Gadget B", "GarroNex Only Part", "Widget A" }, Col(map, "gridAya"));
                Assert.Equal(new[] { "Filter Pack", "Gadget B", "Widget A", "Widget Kit" }, Col(map, "gridQB"));
                map.Close();
            }
        }

        [Fact]
        public async Task Auto_link_links_customers_of_the_same_name_and_saves_the_links()
        {
            await s.BehindLicenceAsync();
            using (var map = new Map())
            {
                map.Show();
                // No dialog is expected during auto-link.
                Drive(map, Menu(map, "autoLinkToolStripMenuItem").PerformClick);
                Assert.Equal(new[] { "Acme Corp", "Blue Sky Dental", "" }, Col(map, "gridAya", "linked"));
                map.Close();
            }
            // GarroNex Only Customer has no QuickBooks namesake, so it stays unlinked.
            Assert.Equal(new[] { "1:Acme Corp", "2:Blue Sky Dental" }, Links());
            Assert.Equal(new[] { "1:Acme Corp", "2:Blue Sky Dental" }, await SavedLinks());
        }

        [Fact]
        public async Task Link_selected_from_either_side_and_remove_the_link()
        {
            await s.BehindLicenceAsync();
            using (var map = new Map())
            {
                map.Show();
                var link = Menu(map, "linkSelectedItemsToolStripMenuItem");
                string confirm = null;
                // One confirm handler is reused; it records the QuickBooks item and the GarroNex
                // items that the dialog shows.
                var Confirm = In<LinkAyaObjectToQBConfirm>(null, "btnOK", f => confirm = C<TextBox>(f, "edQBItem").Text + " <- " + C<TextBox>(f, "edAyaItems").Text.Trim());

                // GarroNex side: Blue Sky Dental picks QuickBooks' Blue Sky Dental
                Select(map, "gridAya", "Blue Sky Dental");
                Drive(map, link.PerformClick, In<MapSelectQBItem>("Blue Sky Dental", "btnOK"), Confirm);
                Assert.Equal("Blue Sky Dental <- Blue Sky Dental", confirm);
                Assert.Equal(new[] { "2:Blue Sky Dental" }, Links());

                // QuickBooks side: Acme Corp picks GarroNex's Acme Corp
                Select(map, "gridQB", "Acme Corp");
                // Linking from the QuickBooks side shows no confirm dialog, so only the picker is
                // answered.
                Drive(map, link.PerformClick, In<MapSelectGarroNexItem>("Acme Corp", "btnOK"));
                Assert.Equal(new[] { "1:Acme Corp", "2:Blue Sky Dental" }, Links());

                // removing Blue Sky Dental's link changes an existing link: asked, answered Yes
                Select(map, "gridAya", "Blue Sky Dental");
                // Removing an existing link goes through the picker, then the confirm dialog, then
                // the "Change link?" question.
                Drive(map, link.PerformClick, In<MapSelectQBItem>(null, "btnRemoveLink"), Confirm, Answer("Change link?", DialogResult.Yes));
                Assert.Equal("(none - remove the link) <- Blue Sky Dental", confirm);
                Assert.Equal(new[] { "1:Acme Corp" }, Links());
                Assert.Equal(new[] { "Acme Corp", "", "" }, Col(map, "gridAya", "linked"));
                map.Close();
            }
            // The removal is also saved to GarroNex.
            Assert.Equal(new[] { "1:Acme Corp" }, await SavedLinks());
        }

        [Fact]
        public async Task Export_a_vendor_and_a_part_to_QuickBooks_and_update_parts_prices_from_GarroNex()
        {
            await s.BehindLicenceAsync();
            using (var map = new Map())
            {
                map.Show();
                var export = Menu(map, "exportSelectedItemsToolStripMenuItem");
                Drive(map, Menu(map, "vendorsToolStripMenuItem").PerformClick);
                Select(map, "gridAya", "GarroNex Only Vendor");
                Drive(map, export.PerformClick, Answer("Export GarroNex objects", DialogResult.Yes));
                Assert.Contains("GarroNex Only Vendor", Col(map, "gridQB"));

                Drive(map, Menu(map, "partsToolStripMenuItem").PerformClick);
                Drive(map, Menu(map, "autoLinkToolStripMenuItem").PerformClick);
                // a part linked to a non-inventory item is left as it is, with a message, and the update goes on
                var filter = new IntegrationItem { AType = AyaType.Part, ObjectId = 3, IntegrationItemId = QBId(util.QBItems, "Filter Pack"), IntegrationItemName = "Filter Pack" };
                util.QBIntegration.Items.Add(filter);
                Select(map, "gridQB", "Filter Pack", "Gadget B");
                Drive(map, Menu(map, "updateSelectedItemsToolStripMenuItem").PerformClick,
                    In<MapApproveUpdateSelectedItems>(null, "btnOK", f => C<CheckBox>(f, "ckPriceOnly").Checked = true), Answer("", DialogResult.OK));

                // the part goes to QuickBooks with the income account chosen in the dialog
                util.QBIntegration.Items.Remove(filter);
                Select(map, "gridAya", "GarroNex Only Part");
                Drive(map, export.PerformClick, Answer("Export GarroNex objects", DialogResult.Yes),
                    In<SetQBImportInventoryAccounts>(null, "btnOK", f => C<ComboBox>(f, "cbIncome").SelectedValue = QBId(util.QBAccounts, "Income - Service Income")));
                map.Close();
            }
            var company = s.ReadCompany();
            Assert.Single(company["vendors"], v => (string)v["name"] == "GarroNex Only Vendor");
            Assert.Equal(45m, (decimal)company["items"].Single(i => (string)i["name"] == "Gadget B")["salesPrice"]);
            Assert.Equal(9.95m, (decimal)company["items"].Single(i => (string)i["name"] == "Filter Pack")["salesPrice"]);
            Assert.Contains(util.QBIntegration.Items, z => z.AType == AyaType.Vendor && z.IntegrationItemName == "GarroNex Only Vendor");
            var part = company["items"].Single(i => (string)i["name"] == "GarroNex Only Part");
            Assert.Equal(new[] { "Income - Service Income", "CostOfGoodsSold - Cost of Goods Sold", "OtherCurrentAsset - Inventory Asset" },
                new[] { "incomeAccountId", "cogsAccountId", "assetAccountId" }.Select(a => util.QBAccounts.Rows.Find((string)part[a])["FullName"]));
        }

        [Fact]
        public async Task Stale_link_check_removes_a_link_missing_in_QuickBooks_when_the_user_agrees()
        {
            await s.BehindLicenceAsync();
            string acme = QBId(util.QBClients, "Acme Corp");
            util.QBIntegration.Items.Add(new IntegrationItem { AType = AyaType.Customer, ObjectId = 1, IntegrationItemId = acme, IntegrationItemName = "Acme Corp" });
            // No QuickBooks customer has this list id, so the link is stale.
            util.QBIntegration.Items.Add(new IntegrationItem { AType = AyaType.Customer, ObjectId = 2, IntegrationItemId = "80000099-1", IntegrationItemName = "Gone Customer" });
            await util.SaveIntegrationObject();
            Task<bool> t = null;
            using (var host = new Control())
            {
                // Reading Handle creates it, giving the driven dialogs an owner.
                Assert.NotEqual(IntPtr.Zero, host.Handle);
                // Driving stops once the task completes. Yes agrees to remove the stale link.
                Drive(host, () => t = util.ValidateQuickBooksHasMappedItems(new System.Text.StringBuilder()), Answer("", DialogResult.Yes), () => t.IsCompleted);
            }
            Assert.True(await t);
            Assert.Equal(new[] { "1:Acme Corp" }, Links());
            Assert.Equal(new[] { "1:Acme Corp" }, await SavedLinks());
        }

        [Fact]
        public async Task An_error_is_logged_to_GarroNex_and_shown_cracked_in_a_copyable_box()
        {
            await s.BehindLicenceAsync();
            Exception ex;
            // The exception is thrown and caught so that it carries a stack trace for the trace
            // section.
            try { throw new InvalidOperationException("Outer failure", new ArgumentException("Inner cause")); }
            catch (Exception e) { ex = e; }
            string shown = null;
            Task t = null;
            using (var host = new Control())
            {
                Assert.NotEqual(IntPtr.Zero, host.Handle);
                Drive(host, () => t = util.CrackDisplayAndIntegrationLogException(ex, "QBI:Test:Method", "extra text"),
                    In<CopyableMessageBox>(null, "btnOK", f => shown = C<TextBox>(f, "edMessage").Text));
            }
            await t;
            foreach (var part in new[] { "Method: QBI:Test:Method", "Extra: extra text", "Exception Outer failure", "Inner Exception: Inner cause", "-------TRACE------" })
                Assert.Contains(part, shown);
            // The log reaches the server output asynchronously, so this polls for up to 5 seconds.
            for (int i = 0; i < 50 && !s.ServerOutput.Contains("Inner Exception: Inner cause"); i++)
                await Task.Delay(100);
            // "\r" is removed so the match does not depend on line endings.
            Assert.Contains($"integration log [{util.QBIntegration.Id}] Exception error\nMethod: QBI:Test:Method", s.ServerOutput.Replace("\r", ""));
            Assert.Contains("Inner Exception: Inner cause", s.ServerOutput);
        }
    }
}
