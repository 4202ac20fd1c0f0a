/*
 * Runs MainForm's invoicing jobs and the invoice settings dialogs against the server and company
 * file of StandIns. Each test awaits BehindLicenceAsync and usually calls LinkAsync, which links
 * GarroNex records to QuickBooks ones by name and saves the integration record. It then builds a
 * MainForm, fills its work-order list with FillListAsync, and checks mismatches, invoices or saved
 * settings. Results are read back from the company file's invoices and items, from the work orders
 * fetched from GarroNex, and from util.QDat after IntegrationCheck reloads it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;
using static TalmeVel.Tests.StandIns;

namespace TalmeVel.Tests
{
    /// <summary>
    /// The main window's jobs behind the licence check: the list, the mismatch check, invoicing,
    /// the QuickBooks price fix and the invoice settings and templates
    /// </summary>
    public sealed class InvoiceTests : IDisposable
    {
        /// <summary>
        /// One StandIns per test, because xUnit creates the class once for each test.
        /// </summary>
        readonly StandIns s = new StandIns();
        public void Dispose() { s.Dispose(); }

        /// <summary>
        /// Link the GarroNex customers, rates and parts whose names match QuickBooks records, as
        /// Map's auto-link does, except the names given; Labour - Overtime has no match and is
        /// linked to QuickBooks' Labour - Standard unless excluded
        /// </summary>
        static async Task LinkAsync(params string[] except)
        {
            // A local function that captures except, so each list skips the excluded names in the
            // same way.
            void Link(AyaType t, IEnumerable<NameIdActiveItem> aya, DataTable qb)
            {
                foreach (var a in aya.Where(z => !except.Contains(z.Name)))
                {
                    string name = a.Name == "Labour - Overtime" ? "Labour - Standard" : a.Name;
                    // Only names found in the cached QuickBooks table are linked; QBId then reads
                    // that record's list id.
                    if (qb.Select("FullName = '" + name + "'").Length > 0)
                        util.QBIntegration.Items.Add(new IntegrationItem { AType = t, ObjectId = a.Id, IntegrationItemId = QBId(qb, name), IntegrationItemName = name, LastSync = DateTime.Now });
                }
            }
            Link(AyaType.Customer, util.AyaClientList, util.QBClients);
            Link(AyaType.ServiceRate, util.AyaServiceRateList, util.QBItems);
            Link(AyaType.TravelRate, util.AyaTravelRateList, util.QBItems);
            Link(AyaType.Part, util.AyaPartList, util.QBItems);
            // The links are saved so that MainForm and the invoicing read them from the
            // integration record.
            await util.SaveIntegrationObject();
        }

        static async Task<JObject> WorkOrder(long id) { return (JObject)(await util.GetAsync("workorder/" + id)).ObjectResponse["data"]; }

        /// <summary>
        /// Takes the first status with that name; it throws if there is none.
        /// </summary>
        static long StatusId(string name) { return util.AyaWOStatusList.First(z => z.Name == name).Id; }

        [Fact]
        public async Task Main_window_lists_the_invoiceable_work_orders_with_the_customer_linked_flag()
        {
            await s.BehindLicenceAsync();
            // Blue Sky Dental is left unlinked, which makes work order 1003 come up with Linked
            // false.
            await LinkAsync("Blue Sky Dental");
            var f = new MainForm();
            await f.FillListAsync();

            // 1000 is invoiced already
            Assert.Equal(new[] { "1001", "1002", "1003", "1004" }, f.ListItems.Select(z => z.ServiceNumber).OrderBy(z => z));
            Assert.Equal(4, f.gridWO.Rows.Count);
            var wo = f.ListItems.First(z => z.ServiceNumber == "1001");
            Assert.Equal("Acme Corp", wo.Customer);
            Assert.Equal("In progress", wo.Status);
            Assert.Equal("#FFC107FF", wo.StatusColor);
            Assert.True(wo.Linked);
            Assert.False(f.ListItems.First(z => z.ServiceNumber == "1003").Linked);
        }

        [Fact]
        public async Task Two_Acme_work_orders_become_one_QuickBooks_invoice_and_GarroNex_gets_its_number_and_status()
        {
            await s.BehindLicenceAsync();
            await LinkAsync();
            var q = util.QDat;
            // Both the memo and the to-be-printed flags are on, and the invoice's memo and
            // isToBePrinted below check each of them.
            q.SetMemoField = q.ToBePrinted = true;
            q.QBInvoiceTemplate = QBId(util.QBInvoiceTemplates, "Intuit Service Invoice");
            q.TransactionClass = QBId(util.QBClasses, "Field Service");
            q.MiscExpenseChargeAs = QBId(util.QBItems, "Misc Expense");
            q.WorkorderItemLoanChargeAs = QBId(util.QBItems, "Loan Charge");
            q.OutsideServiceChargeAs = QBId(util.QBItems, "Outside Service");
            q.PostWOStatus = StatusId("Completed");
            // the customer reference field as the template editor's menu inserts it
            using (var b = new InvoiceTemplateBuilder())
                q.InvoiceHeaderTemplate = "Charges for work order: ~WO#~ ~CLIENT~ " + b.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(m => m.Name == "customerReferenceNumberToolStripMenuItem").Tag;
            // This template adds a line per service entry, and the expected lines below show it
            // twice for 1001 and once for 1002.
            q.InvoiceServiceTemplate = "Service by ~SERVICE_TECH~";
            // The settings are saved before MainForm is built, so the invoicing reads them from
            // the stored record.
            await util.SaveIntegrationObject();

            var f = new MainForm();
            await f.FillListAsync();
            // the three Acme work orders: 1004 has nothing to invoice and is left out
            var acme = f.ListItems.Where(z => z.Customer == "Acme Corp").ToList();
            var ids = acme.Select(z => z.WorkorderId).ToList();
            // Work order 1004 is reported as NothingToInvoice and is expected to produce no
            // invoice lines.
            var mm = await util.InvoiceMisMatches(ids);
            Assert.Equal(util.MisMatchReason.NothingToInvoice, mm.Single(z => z.Name == "1004").Reason);
            // answer the price question beforehand (the window would ask)
            foreach (var m in mm.Where(z => z.Reason == util.MisMatchReason.PriceDifferent))
                await util.ChangeQBItemPrice(m.QBListID, m.AyaPrice);

            // InvoiceAsync returns its errors instead of throwing, so an empty list means the
            // invoice went through.
            var errors = await f.InvoiceAsync(acme);
            Assert.Empty(errors);

            // Assert.Single proves that the two Acme work orders were combined into one invoice.
            var inv = (JObject)Assert.Single(s.ReadCompany()["invoices"]);
            Assert.Equal(QBId(util.QBClients, "Acme Corp"), (string)inv["customerId"]);
            // With SetMemoField on, the memo names the signed-in user and the invoiced work
            // orders, in list order.
            Assert.Equal("Imported by: Alex Accounting Workorders: 1001, 1002", (string)inv["memo"]);
            Assert.Equal(q.QBInvoiceTemplate, (string)inv["templateId"]);
            Assert.Equal(q.TransactionClass, (string)inv["classId"]);
            Assert.True((bool)inv["isToBePrinted"]);
            // Lines without an item are text-only; the others are shown as the item name, the
            // quantity and the rate. For example, the Gadget B line reads "Gadget B 1 @ 45".
            var lines = inv["lines"].Select(z => (string)z["itemId"] == null ? (string)z["desc"] : QBName((string)z["itemId"]) + " " + (decimal)z["quantity"] + " @ " + (decimal)z["rate"]).ToList();
            // Each work order starts with the header template, including the customer reference
            // the menu item inserts, followed by its parts, serial numbers, notes, rates, travel
            // and charges, then one service template line per service entry.
            Assert.Equal(new[]
            {
                "Charges for work order: 1001 Acme Corp PO-4001", "Widget A 2 @ 12.5", "SN: W-1001, W-1002", "Replaced worn widgets", "Gadget B 1 @ 45", "Widget A 1 @ 12.5",
                "Labour - Standard 2 @ 85", "Labour - Standard 1 @ 120", "Travel - Local 30 @ 0.55", "Misc Expense 1 @ 15",
                "Loan Charge 2 @ 15", "Outside Service 1 @ 120", "Service by Terry Tech", "Service by Terry Tech",
                "Charges for work order: 1002 Acme Corp PO-4002", "Gadget B 2 @ 45", "Labour - Standard 1.5 @ 85", "Travel - Local 12 @ 0.55", "Service by Terry Tech"
            }, lines);

            // Both invoiced work orders get the QuickBooks refNumber as their invoice number and
            // are moved to the configured post-invoice status.
            foreach (long id in new long[] { 1, 2 })
            {
                var w = await WorkOrder(id);
                Assert.Equal((string)inv["refNumber"], (string)w["invoiceNumber"]);
                Assert.Equal(StatusId("Completed"), (long)w["lastStatusId"]);
            }
            // Work order 1004 is not invoiced, so it gets no invoice number.
            Assert.True(string.IsNullOrEmpty((string)(await WorkOrder(4))["invoiceNumber"]));
            // the list follows
            Assert.DoesNotContain(f.ListItems, z => z.ServiceNumber == "1001" || z.ServiceNumber == "1002");
        }

        /// <summary>
        /// Maps an item's listId to its FullName in util's QuickBooks item cache.
        /// </summary>
        static string QBName(string listId) { return util.QBItems.Rows.Find(listId)["FullName"].ToString(); }

        [Fact]
        public async Task An_unlinked_part_stops_the_invoice()
        {
            await s.BehindLicenceAsync();
            // Leaving Widget A unlinked makes 1003 the only work order with a blocking mismatch.
            await LinkAsync("Widget A");
            var f = new MainForm();
            await f.FillListAsync();
            var wo = f.ListItems.Where(z => z.ServiceNumber == "1003").ToList();

            var m = Assert.Single(await util.InvoiceMisMatches(wo.Select(z => z.WorkorderId).ToList()));
            Assert.Equal(util.MisMatchReason.NotLinkedToQB, m.Reason);
            Assert.Equal(AyaType.Part, m.ObjectType);
            Assert.Equal("Widget A", m.Name);

            var errors = await f.InvoiceAsync(wo);
            Assert.Contains("Part \"Widget A\"", (string)Assert.Single(errors));
            // The ?? covers a company file that has no invoices key at all.
            Assert.Empty(s.ReadCompany()["invoices"] ?? new JArray());
            // No invoice number is written back to the work order when invoicing stops.
            Assert.True(string.IsNullOrEmpty((string)(await WorkOrder(3))["invoiceNumber"]));
        }

        [Fact]
        public async Task A_price_difference_is_fixed_in_QuickBooks()
        {
            await s.BehindLicenceAsync();
            await LinkAsync();
            // Work order 2 holds Gadget B at 45 in GarroNex against 40 in QuickBooks, which is the
            // only mismatch.
            var m = Assert.Single(await util.InvoiceMisMatches(new List<long> { 2 }));
            Assert.Equal(util.MisMatchReason.PriceDifferent, m.Reason);
            Assert.Equal("Gadget B", m.Name);
            Assert.Equal(45m, m.AyaPrice);
            Assert.Equal(40m, m.QBPrice);
            Assert.Equal(QBId(util.QBItems, "Gadget B"), m.QBListID);

            // The QuickBooks price is raised to GarroNex's price; the final check then shows that
            // the mismatch has gone.
            await util.ChangeQBItemPrice(m.QBListID, m.AyaPrice);

            Assert.Equal(45m, (decimal)s.ReadCompany()["items"].First(z => (string)z["name"] == "Gadget B")["salesPrice"]);
            Assert.Empty(await util.InvoiceMisMatches(new List<long> { 2 }));
        }

        [Fact]
        public async Task Invoice_settings_and_templates_are_saved_and_read_back_from_the_integration_record()
        {
            await s.BehindLicenceAsync();
            // These values are set directly on QDat, not through the dialogs, and the reload below
            // shows that they survive the dialogs and the save.
            util.QDat.TransactionClass = QBId(util.QBClasses, "Shop");
            util.QDat.PostWOStatus = StatusId("Completed");
            util.QDat.MiscExpenseChargeAs = QBId(util.QBItems, "Misc Expense");

            var settings = new InvoiceSettings();
            // Show, not ShowDialog, so the controls can be set and OK clicked directly without
            // Drive.
            settings.Show();
            ((CheckBox)settings.Controls.Find("chkSetMemoField", true)[0]).Checked = true;
            var terms = (ComboBox)settings.Controls.Find("cbTerms", true)[0];
            terms.SelectedIndex = terms.FindStringExact("Net 30");
            ((Button)settings.Controls.Find("btnOK", true)[0]).PerformClick();
            // OK sets DialogResult even on a form that is not shown modally.
            Assert.Equal(DialogResult.OK, settings.DialogResult);

            var templates = new InvoiceTemplateBuilder();
            templates.Show();
            templates.Controls.Find("edHeader", true)[0].Text = "Work order ~WO#~";
            ((Button)templates.Controls.Find("btnOK", true)[0]).PerformClick();
            // The record is saved once, after both dialogs, and the reload below reads what was
            // stored.
            await util.SaveIntegrationObject();

            // With QDat cleared, IntegrationCheck must rebuild it from the saved record.
            util.QDat = null;
            Assert.True(await util.IntegrationCheck(new StringBuilder()));
            var q = util.QDat;
            Assert.True(q.SetMemoField);
            Assert.False(q.ToBePrinted);
            Assert.Equal(QBId(util.QBTerms, "Net 30"), q.TermsDefault);
            Assert.Equal(QBId(util.QBClasses, "Shop"), q.TransactionClass);
            Assert.Equal(StatusId("Completed"), q.PostWOStatus);
            Assert.Equal(QBId(util.QBItems, "Misc Expense"), q.MiscExpenseChargeAs);
            // Settings that were never set come back as empty strings, not null.
            Assert.Equal("", q.WorkorderItemLoanChargeAs);
            Assert.Equal("", q.QBInvoiceTemplate);
            Assert.Equal("Work order ~WO#~", q.InvoiceHeaderTemplate);
        }
    }
}
