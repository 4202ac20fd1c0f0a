/*
 * Runs a sign-in check when the window is first shown and closes the window if it fails. Otherwise
 * it loads the invoiceable work orders from the server into ListItems and the grid, tagging each
 * row with its item. Invoicing reads the selected rows back through those tags, asks util for
 * mismatches, stops on unlinked objects, offers QuickBooks price changes, invoices per customer
 * and reloads the list. The menu handlers open modal dialogs, and an exception in any handler goes
 * to util.CrackDisplayAndIntegrationLogException instead of escaping the async void handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalmeVel.Properties;

namespace TalmeVel
{
    /// <summary>
    /// The main window: pre-flight check first, then the invoiceable work orders and the menu jobs
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// The rows shown in the grid, in the grid's order
        /// </summary>
        internal List<InvoiceableItem> ListItems { get; private set; } = new List<InvoiceableItem>();

        public MainForm()
        {
            InitializeComponent();
            Icon = Resources.logo;
            // The window title is "QBI " followed by the executing assembly's version as formatted
            // by util.DisplayVersion.
            Text = "QBI " + util.DisplayVersion(Assembly.GetExecutingAssembly().GetName().Version);
        }

        private async void MainForm_Shown(object sender, EventArgs e)
        {
            // A failed check closes the main window, so nothing else in the form runs.
            if (!await PreFlightAsync())
            {
                Close();
                return;
            }
            // The menu and the grid are enabled only after the check passes, so no invoicing or
            // mapping can start before sign-in.
            menuStrip1.Enabled = gridWO.Enabled = true;
            try
            {
                // If loading throws, the error is reported and the form stays open; the grid keeps
                // whatever it held before, which is empty on first show.
                await FillListAsync();
            }
            catch (Exception ex)
            {
                await util.CrackDisplayAndIntegrationLogException(ex, "QBI:MainForm:FillList", "n/a");
            }
        }

        #region Pre-flight
        /// <summary>
        /// Sign in and run the pre-flight check; any errors it collected are shown
        /// </summary>
        internal async Task<bool> PreFlightAsync()
        {
            // InitializeQBI can append its own errors here, and any exception text is added below,
            // so one dialog shows both.
            StringBuilder initErrors = new StringBuilder();
            try
            {
                // Only a true result counts as success; a false result with no collected text
                // returns false without showing any dialog.
                if (await util.InitializeQBI(initErrors))
                    return true;
            }
            catch (Exception ex)
            {
                initErrors.AppendLine(util.CrackException(ex));
            }
            if (initErrors.Length > 0)
                new CopyableMessageBox(initErrors.ToString()).ShowDialog();
            return false;
        }
        #endregion

        #region List
        /// <summary>
        /// Fill the grid with the invoiceable work orders from GarroNex
        /// </summary>
        internal async Task FillListAsync()
        {
            // The response's "data" array is deserialized straight into accounting list items.
            var l = (await util.GetAsync("workorder/accounting-list")).ObjectResponse["data"].ToObject<List<WorkOrderAccountingListItem>>();
            // ListItems is replaced on every call. A null ServiceDate becomes "", and other dates
            // are shown as local time in the current culture's short date form. Linked is true
            // only when the integration holds a Customer entry whose ObjectId matches the work
            // order's customer.
            ListItems = l.Select(z => new InvoiceableItem
            {
                Customer = z.CustomerName,
                CustomerId = z.CustomerId,
                ServiceNumber = z.Serial.ToString(),
                ServiceDate = z.ServiceDate == null ? "" : z.ServiceDate.Value.ToLocalTime().ToString("d"),
                Status = z.WorkorderStatusName,
                StatusColor = z.Color,
                Project = z.ProjectName,
                WorkorderId = z.Id,
                Linked = util.QBIntegration.Items.Any(x => x.AType == AyaType.Customer && x.ObjectId == z.CustomerId)
            }).ToList();

            // The rows are rebuilt from scratch, and the values passed to Add must follow the
            // grid's column order.
            gridWO.Rows.Clear();
            foreach (InvoiceableItem i in ListItems)
            {
                DataGridViewRow r = gridWO.Rows[gridWO.Rows.Add(i.Customer, i.ServiceNumber, i.ServiceDate, i.Status, i.Project, i.Linked)];
                // The invoice handler reads each selection back from this Tag.
                r.Tag = i;
                // The status cell keeps its default style when the colour can't be read.
                Color c = StatusColor(i.StatusColor);
                if (c != Color.Empty)
                    r.Cells[colStatus.Index].Style.BackColor = c;
            }
            // Nothing starts selected, so the user must pick the rows to invoice.
            gridWO.ClearSelection();
        }

        /// <summary>
        /// GarroNex colours are "#RRGGBB" or "#RRGGBBAA"; the alpha is dropped. Empty when unreadable.
        /// </summary>
        private static Color StatusColor(string s)
        {
            // For example, "#FF8000" passes, and "#FF800080" also passes with only "FF8000" used
            // below, while "FF8000" without the '#' gives Empty.
            if (string.IsNullOrWhiteSpace(s) || !s.StartsWith("#") || s.Length < 7)
                return Color.Empty;
            int rgb;
            // Non-hex digits such as "#GG0000" make the parse fail, which gives Empty.
            if (!int.TryParse(s.Substring(1, 6), System.Globalization.NumberStyles.HexNumber, null, out rgb))
                return Color.Empty;
            // FromArgb(0xFF8000) has alpha 0 because the top byte is zero, so the outer call
            // forces the colour fully opaque.
            return Color.FromArgb(255, Color.FromArgb(rgb));
        }
        #endregion

        #region Invoice
        private async void invoiceSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The items come from the row Tags in SelectedRows order, and an empty selection does
            // nothing.
            List<InvoiceableItem> selected = gridWO.SelectedRows.Cast<DataGridViewRow>().Select(z => (InvoiceableItem)z.Tag).ToList();
            if (selected.Count == 0)
                return;
            try
            {
                // The returned errors are shown together, separated by a blank line.
                ArrayList alErrors = await InvoiceAsync(selected);
                if (alErrors.Count > 0)
                    new CopyableMessageBox(string.Join("\r\n\r\n", alErrors.ToArray())).ShowDialog();
            }
            catch (Exception ex)
            {
                await util.CrackDisplayAndIntegrationLogException(ex, "QBI:MainForm:InvoiceSelected", "n/a");
            }
        }

        /// <summary>
        /// Check the selected work orders, then invoice them, one invoice per customer. Unlinked
        /// objects stop the invoicing and are returned as errors; for a price difference the user may
        /// change the QuickBooks price; work orders with nothing to invoice are left out. The list is
        /// refreshed afterwards.
        /// </summary>
        internal async Task<ArrayList> InvoiceAsync(List<InvoiceableItem> selected)
        {
            ArrayList alErrors = new ArrayList();
            // One call checks every selected work order together.
            List<util.MisMatch> mm = await util.InvoiceMisMatches(selected.Select(z => z.WorkorderId).ToList());

            var notLinked = mm.Where(z => z.Reason == util.MisMatchReason.NotLinkedToQB).ToList();
            // Any unlinked object stops the whole run before price prompts, invoicing or list
            // refresh.
            if (notLinked.Count > 0)
            {
                alErrors.Add("Nothing was invoiced, these GarroNex objects are not linked to QuickBooks:\r\n" +
                    string.Join("\r\n", notLinked.Select(z => string.Format("{0} \"{1}\" (work order id {2}): {3}", z.ObjectType, z.Name, z.WorkOrderId, z.Fix))));
                return alErrors;
            }

            // The user gets one Yes/No prompt per price mismatch. Yes sets the QuickBooks item
            // found by QBListID to the work order price, No keeps it, and invoicing goes on either
            // way.
            foreach (util.MisMatch m in mm.Where(z => z.Reason == util.MisMatchReason.PriceDifferent))
            {
                if (MessageBox.Show(string.Format("Part \"{0}\" is priced {1:c} on the work order but {2:c} in QuickBooks.\r\n\r\nChange the QuickBooks price to {1:c}?", m.Name, m.AyaPrice, m.QBPrice),
                    "Price different", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    await util.ChangeQBItemPrice(m.QBListID, m.AyaPrice);
            }

            // Work orders reported as having nothing to invoice are dropped. The rest are grouped
            // by CustomerId so each util.Invoice call gets one customer's ids, sorted ascending.
            // If every work order is dropped, no invoice is made but the list is still reloaded.
            var nothing = mm.Where(z => z.Reason == util.MisMatchReason.NothingToInvoice).Select(z => z.WorkOrderId).ToList();
            // util.Invoice bills every work order it gets to the first one's customer
            foreach (var customerWorkOrders in selected.Where(z => !nothing.Contains(z.WorkorderId)).GroupBy(z => z.CustomerId))
                await util.Invoice(customerWorkOrders.Select(z => z.WorkorderId).OrderBy(z => z).ToList(), alErrors);
            // Errors collected by util.Invoice are kept in alErrors and returned after the reload.
            await FillListAsync();
            return alErrors;
        }
        #endregion

        #region Menu
        private async void linkAndImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is reloaded however the dialog closes, since links made there change
                // the Linked column.
                new Map().ShowDialog();
                await FillListAsync();
            }
            catch (Exception ex)
            {
                await util.CrackDisplayAndIntegrationLogException(ex, "QBI:MainForm:LinkAndImport", "n/a");
            }
        }

        private async void invoiceTemplatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The integration object is saved only when the dialog returns OK.
                if (new InvoiceTemplateBuilder().ShowDialog() == DialogResult.OK)
                    await util.SaveIntegrationObject();
            }
            catch (Exception ex)
            {
                await util.CrackDisplayAndIntegrationLogException(ex, "QBI:MainForm:InvoiceTemplates", "n/a");
            }
        }

        /// <summary>
        /// Works like the templates handler: a save happens only on OK.
        /// </summary>
        private async void invoiceSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (new InvoiceSettings().ShowDialog() == DialogResult.OK)
                    await util.SaveIntegrationObject();
            }
            catch (Exception ex)
            {
                await util.CrackDisplayAndIntegrationLogException(ex, "QBI:MainForm:InvoiceSettings", "n/a");
            }
        }

        private async void openGarroNexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The handler is async only so the catch can await the logger.
                util.OpenWebURL(util.GuessClientUrl);
            }
            catch (Exception ex)
            {
                await util.CrackDisplayAndIntegrationLogException(ex, "QBI:MainForm:OpenGarroNex", "n/a");
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }//eoc
}//eons
