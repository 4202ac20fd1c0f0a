/*
 * Shows GarroNex objects in the left grid and QuickBooks records in the right grid for one object
 * type at a time. From there the user can link them by hand, auto-link them by exact name, export
 * selected rows from one side into the other, and update linked records. Both grids are bound to
 * DataTables that Initialize clears and refills from the util caches and from the
 * util.QBIntegration.Items link list, filtered by _Type and _currentView. The link, auto link and
 * update handlers change IntegrationItem objects in memory, then call util.SaveIntegrationObject
 * and Initialize when something changed. Selecting rows in one grid clears the other grid's
 * selection, so each handler picks its direction from whichever grid has selected rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Collections;
using TalmeVel.Properties;


namespace TalmeVel
{
    public partial class Map : Form
    {
        /// <summary>
        /// Backing table for gridAya. Each row is the GarroNex name, the GarroNex id and the name
        /// of the linked QuickBooks record (null when unlinked). Initialize rebuilds its rows on
        /// every refresh.
        /// </summary>
        private DataTable _aya;
        /// <summary>
        /// Backing table for gridQB. Each row is the QuickBooks FullName, the QuickBooks ID as
        /// text, and whether any link of the current type points at that ID.
        /// </summary>
        private DataTable _qb;

        /// <summary>
        /// Values for the Show menu filter. DisplayRow reads the current value to decide whether a
        /// row goes into the tables.
        /// </summary>
        enum viewtypes { All, Unlinked, Linked }
        /// <summary>
        /// Not assigned in the constructor, so it starts at the enum's default value, All. That
        /// matches the "All items" entry the designer marks as checked.
        /// </summary>
        viewtypes _currentView;
        /// <summary>
        /// The object type both grids show. Every action switches on it, so the grids, the caches
        /// read and the util calls used always follow this value. Customer matches the menu entry
        /// checked in the designer and the titles set in Map_Load.
        /// </summary>
        AyaType _Type = AyaType.Customer;

        //INITIALIZE
        public Map()
        {
            // Must run before the tables are bound, because it creates gridAya and gridQB and
            // their columns.
            InitializeComponent();
            //Apply embedded icon
            Icon = Resources.logo;

            // The two tables use different column types. GarroNex ids are long and "linked" holds
            // the QuickBooks name as text. QuickBooks ids are strings and "linked" is a bool shown
            // as a check box. Casts elsewhere depend on these types.
            _aya = new DataTable("GarroNex");
            _aya.Columns.Add("name", typeof(string));
            _aya.Columns.Add("id", typeof(long));
            _aya.Columns.Add("linked", typeof(string));
            // Sorting the default view orders the bound grid by name, whatever order Initialize
            // adds rows in. Handlers read values from grid rows rather than table positions, so
            // the sort does not disturb them.
            _aya.DefaultView.Sort = "name asc";
            // The designer columns carry DataPropertyName values "name", "id" and "linked", which
            // bind them to these table columns. In gridAya the id column is second, so Cells[1] is
            // the id everywhere below.
            gridAya.DataSource = _aya;

            _qb = new DataTable("QuickBooks");
            _qb.Columns.Add("name", typeof(string));
            _qb.Columns.Add("id", typeof(string));
            // A bool here feeds the designer's check box column. In gridQB the designer also adds
            // the id column second, so Cells[1] is the QuickBooks ID.
            _qb.Columns.Add("linked", typeof(bool));
            _qb.DefaultView.Sort = "name asc";
            gridQB.DataSource = _qb;
        }

        /// <summary>
        /// Initialize fills both grids from whatever the util caches already hold; this form does
        /// no loading of its own.
        /// </summary>
        private void Map_Load(object sender, EventArgs e)
        {
            Initialize();
            // Binding can leave a current row selected. Clearing both grids leaves SelectedRows
            // empty, so the menu actions do nothing until the user picks rows.
            gridAya.ClearSelection();
            gridQB.ClearSelection();
            // Titles for the default Customer type are set here because
            // customersToolStripMenuItem_Click returns early while _Type is already Customer and
            // would never set them.
            this.Text = "Customers";
            lblQuickBooksGridTitle.Text = "QuickBooks - Customers";
            lblGarroNexGridTitle.Text = "GarroNex - Customers";

        }






        /// <summary>
        /// Exports selected rows from whichever grid holds them into the other system, then reloads
        /// the destination side's cache and rebuilds the grids. If both grids somehow had selected
        /// rows, GarroNex is treated as the source.
        /// </summary>
        private async void exportSelectedItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            bool bExportFromGarroNex = false;

            // Nothing selected on either side means there is nothing to export, so the handler
            // ends without a prompt.
            if (gridAya.SelectedRows.Count == 0 && gridQB.SelectedRows.Count == 0)
                return;
            //NOTE: This is export from GarroNex if "true" below else from QB if "false"
            bExportFromGarroNex = (gridAya.SelectedRows.Count > 0);

            // Stays null until an export finishes. The two export methods show their own Waiting
            // windows, and this one covers only the cache refresh that follows.
            Waiting wDisplay = null;
            
            try
            {
                if (bExportFromGarroNex)
                {
                    // Answering No returns from inside the try, so the finally block still runs,
                    // but the Initialize call after it does not.
                    if (MessageBox.Show("Export and link the selected GarroNex objects into QuickBooks.\r\n\r\n" +
                                        "Are you sure?", "Export GarroNex objects", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }

                    // ExportToQuickBooks catches and logs its own exceptions, and it returns early
                    // if the account dialog is cancelled. Either way control comes back here and
                    // the QuickBooks cache is still refreshed.
                    await ExportToQuickBooks();

                    wDisplay = new Waiting();
                    wDisplay.Show();
                    wDisplay.Ops = "Export completed";
                    // Reloads only the QuickBooks cache that holds the current type, so Initialize
                    // shows the newly created records on the right.
                    switch (_Type)
                    {
                        case AyaType.Customer:
                            wDisplay.Step = "Refreshing QB Customers cache";
                            await util.PopulateQBClientCacheAsync();
                            break;
                        case AyaType.Vendor:
                            wDisplay.Step = "Refreshing QB Vendors cache";
                            await util.PopulateQBVendorCacheAsync();
                            break;
                        case AyaType.ServiceRate:
                        // Service rates, travel rates and parts all live in the single QuickBooks
                        // items cache, so one reload covers all three.
                        case AyaType.TravelRate:
                        case AyaType.Part:
                            wDisplay.Step = "Refreshing QB Items cache";
                            await util.PopulateQBItemCacheAsync();
                            break;
                    }
                }
                else
                {

                    if (MessageBox.Show("Export and link the selected QuickBooks objects into GarroNex.\r\n\r\nAre you sure?",
                                                    "Export QuickBooks objects", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }

                    // This mirrors the branch above. ExportToGarroNex logs its own errors, then the
                    // GarroNex list for this type is reloaded so new records appear in the grid.
                    await ExportToGarroNex();
                    wDisplay = new Waiting();
                    wDisplay.Show();
                    wDisplay.Ops = "Export completed";

                    // Each GarroNex type has its own list, so each case reloads only that one.
                    switch (_Type)
                    {
                        case AyaType.Customer:
                            wDisplay.Step = "Refreshing GarroNex Customers cache";
                            await util.PopulateAyaClientList();
                            break;
                        case AyaType.Vendor:
                            wDisplay.Step = "Refreshing GarroNex Vendors cache";
                            await util.PopulateAyaVendorList();
                            break;
                        case AyaType.ServiceRate:
                            wDisplay.Step = "Refreshing GarroNex Service rates cache";
                            await util.PopulateAyaServiceRateList();
                            break;
                        case AyaType.TravelRate:
                            wDisplay.Step = "Refreshing GarroNex Travel rates cache";
                            await util.PopulateAyaTravelRateList();
                            break;
                        case AyaType.Part:
                            wDisplay.Step = "Refreshing GarroNex Parts cache";
                            await util.PopulateAyaPartList();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Hides the progress window before the exception is shown and logged. wDisplay is
                // null when the failure came before the refresh phase began.
                if (wDisplay != null)
                    wDisplay.Visible = false;
                // The text tag names where the exception came from when it is logged and
                // displayed.
                await util.CrackDisplayAndIntegrationLogException(ex, "QBI:Map:ExportSelectedItems", "n/a");

            }
            finally
            {
                if (wDisplay != null)
                    wDisplay.Close();
                // This also re-enables the controls after ExportToGarroNex disabled them, and it
                // runs when the user answers No.
                menuStrip1.Enabled = gridQB.Enabled = gridAya.Enabled = true;
            }

            // Rebuilds the grids after a finished export, including one whose refresh threw and
            // was caught above. It is skipped when the user answered No, because those paths
            // return from inside the try.
            Initialize();
        }







        //EXPORT SELECTED OPERATION(S)(GRIDQB)
        private async Task ExportToGarroNex()
        {

            // Repaints the form before the long loop, and shows the wait cursor while QuickBooks
            // records are imported into GarroNex.
            this.Refresh();
            Cursor.Current = Cursors.WaitCursor;
            // The util import methods append error text to this list for the item being imported.
            // The report loop below casts each entry to String.
            ArrayList alErrors = new ArrayList();
            Waiting wDisplay = new Waiting();
            wDisplay.Show();
            wDisplay.Ops = "Exporting from QuickBooks...";
            try
            {
                // Menu and grids are locked so the selection cannot change while SelectedRows is
                // being walked. The finally block here, and the caller's finally block, both
                // unlock them.
                menuStrip1.Enabled = gridQB.Enabled = gridAya.Enabled = false;
                foreach (DataGridViewRow dr in gridQB.SelectedRows)
                {

                    // Cells[0] is the name and Cells[1] the ID, by the gridQB column order in the
                    // designer. The ID is read as text because _qb stores it as a string.
                    string sItemName = dr.Cells[0].Value.ToString();
                    string ItemId = dr.Cells[1].Value.ToString();
                    wDisplay.Step = sItemName;

                    // An unexpected type throws here. The catch below logs it, and rows handled
                    // before it stay imported.
                    switch (_Type)
                    {
                        case AyaType.Customer:
                            await util.ImportQBCustomer(ItemId, alErrors);
                            break;
                        case AyaType.Vendor:
                            await util.ImportQBVendor(ItemId, alErrors);
                            break;
                        case AyaType.ServiceRate:
                            await util.ImportQBServiceRate(ItemId, alErrors);
                            break;
                        case AyaType.TravelRate:
                            await util.ImportQBTravelRate(ItemId, alErrors);
                            break;
                        case AyaType.Part:
                            await util.ImportQBPart(ItemId, alErrors);
                            break;
                        default:
                            throw new System.NotSupportedException("ExportFromQuickBooks: NOT SUPPORTED type : " + _Type.ToString());
                    }
                }



                // Errors are gathered across all rows and shown once, each followed by a line of
                // asterisks, in a window whose text can be copied.
                if (alErrors.Count != 0)
                { //display errors
                    wDisplay.Visible = false;
                    StringBuilder SB = new StringBuilder();
                    SB.Append("Export completed with some errors:\r\n\r\n");
                    foreach (String strError in alErrors)
                    {
                        SB.Append(strError);
                        SB.Append("\r\n************\r\n");
                    }

                    new CopyableMessageBox(SB.ToString()).ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Hiding the progress window first keeps it from sitting over the error report.
                wDisplay.Visible = false;
                await util.CrackDisplayAndIntegrationLogException(ex, "QBI:Map:ExportToGarroNex", "n/a");
            }
            finally
            {
                // Runs on success, on error and on a thrown type, so the Waiting window is always
                // closed and the controls are unlocked.
                wDisplay.Close();
                menuStrip1.Enabled = gridQB.Enabled = gridAya.Enabled = true;
            }

        }



        /// <summary>
        /// Imports the selected GarroNex rows into QuickBooks one by one, and saves the integration
        /// object once after the loop. Unlike ExportToGarroNex, it does not lock the menu or grids
        /// itself.
        /// </summary>
        private async Task ExportToQuickBooks()
        {
            this.Refresh();
            Cursor.Current = Cursors.WaitCursor;
            ArrayList alErrors = new ArrayList();
            Waiting wDisplay = new Waiting();
            wDisplay.Show();
            wDisplay.Ops = "Exporting from GarroNex...";

            try
            {
                // The account dialog for rates or parts is shown once per run, before the first
                // selected row is imported, instead of once per row.
                bool firstPass = true;
                foreach (DataGridViewRow dr in gridAya.SelectedRows)
                {
                    string sItemName = dr.Cells[0].Value.ToString();
                    // This unboxing cast only works because the _aya id column is typed long and
                    // Cells[1] is that column.
                    long ItemId = (long)dr.Cells[1].Value;
                    wDisplay.Step = sItemName;
                    switch (_Type)
                    {
                        case AyaType.Customer:
                            await util.ImportAyaCustomer(ItemId, alErrors);
                            break;

                        case AyaType.Vendor:
                            await util.ImportAyaVendor(ItemId, alErrors);
                            break;

                        case AyaType.ServiceRate:
                            if (firstPass)
                            {
                                // Service and travel rates use the same service rate accounts
                                // dialog.
                                var aSetRateAccounts = new SetQBImportServiceRateAccounts();
                                if (aSetRateAccounts.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                                {
                                    aSetRateAccounts.Dispose();
                                    // Cancelling on the first row imports nothing. The return
                                    // still passes through finally, which closes wDisplay, and it
                                    // skips SaveIntegrationObject.
                                    return;
                                }

                                aSetRateAccounts.Dispose();
                                firstPass = false;
                            }

                            await util.ImportAyaServiceRate(ItemId, alErrors);
                            break;

                        case AyaType.TravelRate:
                            if (firstPass)
                            {
                                var aSetRateAccounts = new SetQBImportServiceRateAccounts();
                                if (aSetRateAccounts.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                                {
                                    aSetRateAccounts.Dispose();
                                    return;
                                }

                                aSetRateAccounts.Dispose();
                                firstPass = false;
                            }

                            await util.ImportAyaTravelRate(ItemId, alErrors);
                            break;

                        case AyaType.Part:
                            if (firstPass)
                            {
                                // Parts ask for inventory accounts instead. The same once-per-run
                                // rule applies, through firstPass.
                                var aSetInventoryAccounts = new SetQBImportInventoryAccounts();
                                if (aSetInventoryAccounts.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                                {
                                    aSetInventoryAccounts.Dispose();
                                    return;
                                }
                                aSetInventoryAccounts.Dispose();
                                firstPass = false;
                            }

                            await util.ImportAyaPart(ItemId, alErrors);
                            break;

                        default:
                            // The exception is caught below. Rows already imported in this run are
                            // then not followed by SaveIntegrationObject.
                            throw new System.NotSupportedException("ExportToQuickBooks: NOT SUPPORTED type: " + _Type.ToString());
                    }
                }

                // Written once, after all rows are done, rather than per row. Any import error
                // recorded in alErrors does not prevent this save.
                await util.SaveIntegrationObject();

                if (alErrors.Count != 0)
                { //display errors
                    wDisplay.Visible = false;
                    StringBuilder SB = new StringBuilder();
                    SB.Append("Export completed with some errors:\r\n\r\n");
                    foreach (String strError in alErrors)
                    {
                        SB.Append(strError);
                        SB.Append("\r\n************\r\n");
                    }
                    // Shown modally, so the Waiting window is closed in finally only after the
                    // user dismisses the report.
                    CopyableMessageBox aMBox = new CopyableMessageBox(SB.ToString());
                    aMBox.ShowDialog();
                    aMBox.Dispose();
                }
            }
            catch (Exception ex)
            {
                // The progress window is not hidden here. It closes in finally after the exception
                // has been displayed and logged.
                await util.CrackDisplayAndIntegrationLogException(ex, "QBI:Map:ExportToQuickBooks", "n/a");
            }
            finally
            {
                // Closes the progress window on every exit, including the early returns from the
                // account dialogs.
                wDisplay.Close();
            }

        }










        //DRIVE THE AUTO LINK PROCESS
        private async void autoLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tracks whether any link was added, so the save and grid rebuild at the end run only
            // when needed. For example, if every active object is already linked, nothing is
            // written.
            bool bChanged = false; //no need to write db if no change
            // Shown for the whole scan. Its Step text changes only when a match is found.
            Waiting wDisplay = new Waiting();
            wDisplay.Show();
            wDisplay.Ops = "Autolinking matching items...";
            try
            {
                // Each case walks the cached GarroNex list for the current type and compares names
                // against the matching cached QuickBooks table. No cache is reloaded first, so the
                // match uses whatever was last loaded.
                switch (_Type)
                {
                    case AyaType.Customer:
                        foreach (NameIdActiveItem niAyaClient in util.AyaClientList)
                        {

                            // Only active GarroNex objects with no link of this type yet are
                            // considered, and existing links are never changed here.
                            if (niAyaClient.Active)
                            {
                                //get a reference to an existing link obj or if there isn't one attempt to find a match
                                IntegrationItem iLink = util.QBIntegration.Items.FirstOrDefault(z => z.ObjectId == niAyaClient.Id && z.AType == _Type);

                                // The inner scan does not stop at the first match. If two
                                // QuickBooks rows have the same FullName, each adds its own link
                                // for this object, and later lookups with FirstOrDefault see only
                                // the first.
                                if (iLink == null)
                                {
                                    //attempt to find a match in QB by name
                                    foreach (DataRow dRowQBClients in util.QBClients.Rows)
                                    {

                                        // Names must be exactly equal to the QuickBooks FullName,
                                        // compared ordinally and including case and spacing.
                                        // Several GarroNex objects can end up linked to one
                                        // QuickBooks record, which manual linking also allows.
                                        if (niAyaClient.Name == dRowQBClients["FullName"].ToString())
                                        { //match, create IntegrationItem

                                            // Shows the matched name as the current step.
                                            wDisplay.Step = niAyaClient.Name;
                                            iLink = new IntegrationItem()
                                            {
                                                AType = _Type,
                                                IntegrationItemName = niAyaClient.Name,
                                                IntegrationItemId = dRowQBClients["ID"].ToString(),
                                                LastSync = DateTime.Now,
                                                ObjectId = niAyaClient.Id
                                            };

                                            //add to memory, needs to be written to db
                                            util.QBIntegration.Items.Add(iLink);
                                            // The new link lives only in util.QBIntegration.Items
                                            // until SaveIntegrationObject runs after the switch.
                                            bChanged = true;
                                        }
                                    }
                                }
                            }
                        }
                        // Vendors follow the same rule as customers, matched against the
                        // QuickBooks vendor cache.
                        break;






                    case AyaType.Vendor:
                        foreach (NameIdActiveItem niAyaVendor in util.AyaVendorList)
                        {

                            // Inactive vendors are skipped, as for customers.
                            if (niAyaVendor.Active)
                            {
                                //get a reference to an existing link obj or if there isn't one attempt to find a match
                                IntegrationItem iLink = util.QBIntegration.Items.FirstOrDefault(z => z.ObjectId == niAyaVendor.Id && z.AType == _Type);

                                if (iLink == null)
                                {
                                    //attempt to find a match in QB by name
                                    foreach (DataRow dRowQBVendors in util.QBVendors.Rows)
                                    {

                                        if (niAyaVendor.Name == dRowQBVendors["FullName"].ToString())
                                        { //match, create IntegrationItem

                                            wDisplay.Step = niAyaVendor.Name;
                                            iLink = new IntegrationItem()
                                            {
                                                AType = _Type,
                                                IntegrationItemName = niAyaVendor.Name,
                                                IntegrationItemId = dRowQBVendors["ID"].ToString(),
                                                LastSync = DateTime.Now,
                                                ObjectId = niAyaVendor.Id
                                            };

                                            //add to memory, needs to be written to db
                                            util.QBIntegration.Items.Add(iLink);
                                            bChanged = true;
                                        }
                                    }
                                }
                            }
                        }
                        break;





                    case AyaType.ServiceRate:
                        // Service rates are matched against every row of util.QBItems. There is no
                        // filter on the item Type column like the one Initialize applies when it
                        // lists Service and OtherCharge items.
                        foreach (NameIdActiveChargeCostItem niAyaServiceRate in util.AyaServiceRateList)
                        {

                            if (niAyaServiceRate.Active)
                            {
                                //get a reference to an existing link obj or if there isn't one attempt to find a match
                                IntegrationItem iLink = util.QBIntegration.Items.FirstOrDefault(z => z.ObjectId == niAyaServiceRate.Id && z.AType == _Type);

                                if (iLink == null)
                                {
                                    //attempt to find a match in QB by name
                                    foreach (DataRow dRowQBItem in util.QBItems.Rows)
                                    {

                                        if (niAyaServiceRate.Name == dRowQBItem["FullName"].ToString())
                                        { //match, create IntegrationItem

                                            wDisplay.Step = niAyaServiceRate.Name;
                                            // The link's name is the GarroNex name, which is equal
                                            // to the matched FullName by the test above.
                                            iLink = new IntegrationItem()
                                            {
                                                AType = _Type,
                                                IntegrationItemName = niAyaServiceRate.Name,
                                                IntegrationItemId = dRowQBItem["ID"].ToString(),
                                                LastSync = DateTime.Now,
                                                ObjectId = niAyaServiceRate.Id
                                            };

                                            //add to memory, needs to be written to db
                                            util.QBIntegration.Items.Add(iLink);
                                            bChanged = true;
                                        }
                                    }
                                }
                            }
                        }
                        break;




                    case AyaType.TravelRate:
                        // Travel rates are matched against all of util.QBItems in the same way, so
                        // a travel rate and a service rate with the same name can link to the same
                        // record.
                        foreach (NameIdActiveChargeCostItem niAyaTravelRate in util.AyaTravelRateList)
                        {

                            if (niAyaTravelRate.Active)
                            {
                                //get a reference to an existing link obj or if there isn't one attempt to find a match
                                IntegrationItem iLink = util.QBIntegration.Items.FirstOrDefault(z => z.ObjectId == niAyaTravelRate.Id && z.AType == _Type);

                                if (iLink == null)
                                {
                                    //attempt to find a match in QB by name
                                    foreach (DataRow dRowQBItem in util.QBItems.Rows)
                                    {

                                        if (niAyaTravelRate.Name == dRowQBItem["FullName"].ToString())
                                        { //match, create IntegrationItem

                                            wDisplay.Step = niAyaTravelRate.Name;
                                            iLink = new IntegrationItem()
                                            {
                                                AType = _Type,
                                                IntegrationItemName = niAyaTravelRate.Name,
                                                IntegrationItemId = dRowQBItem["ID"].ToString(),
                                                LastSync = DateTime.Now,
                                                ObjectId = niAyaTravelRate.Id
                                            };

                                            //add to memory, needs to be written to db
                                            util.QBIntegration.Items.Add(iLink);
                                            bChanged = true;
                                        }
                                    }
                                }
                            }
                        }
                        break;



                    case AyaType.Part:
                        // Parts are also compared with every QuickBooks item row, whatever its
                        // type.
                        foreach (NameIdActiveChargeCostItem niAyaPart in util.AyaPartList)
                        {

                            if (niAyaPart.Active)
                            {
                                //get a reference to an existing link obj or if there isn't one attempt to find a match
                                IntegrationItem iLink = util.QBIntegration.Items.FirstOrDefault(z => z.ObjectId == niAyaPart.Id && z.AType == _Type);

                                if (iLink == null)
                                {
                                    //attempt to find a match in QB by name
                                    foreach (DataRow dRowQBItem in util.QBItems.Rows)
                                    {

                                        if (niAyaPart.Name == dRowQBItem["FullName"].ToString())
                                        { //match, create IntegrationItem

                                            wDisplay.Step = niAyaPart.Name;
                                            iLink = new IntegrationItem()
                                            {
                                                AType = _Type,
                                                IntegrationItemName = niAyaPart.Name,
                                                IntegrationItemId = dRowQBItem["ID"].ToString(),
                                                LastSync = DateTime.Now,
                                                ObjectId = niAyaPart.Id
                                            };

                                            //add to memory, needs to be written to db
                                            util.QBIntegration.Items.Add(iLink);
                                            bChanged = true;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }

                // The progress window is hidden before the save, so it does not stay on screen
                // while the grids are rebuilt.
                wDisplay.Visible = false;
                if (bChanged)
                {
                    // Written only when at least one link was added. Initialize then shows the new
                    // links in both grids.
                    await util.SaveIntegrationObject();
                    Initialize();
                }
            }
            catch (Exception ex)
            {
                wDisplay.Visible = false;
                // Links added before the failure remain in memory but are not saved by this
                // handler.
                await util.CrackDisplayAndIntegrationLogException(ex, "QBI:Map:AutoLink", "n/a");
            }
            finally
            {
                // Always closes the progress window, including after a logged exception.
                wDisplay.Close();
            }
        }





        /// <summary>
        /// Creates, changes or removes links between the selected rows and one record chosen on the
        /// other side. Nothing is saved unless some link actually changed.
        /// </summary>
        private async void linkSelectedItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Nothing selected on either side means there is nothing to link, so the handler ends
            // here.
            if (gridAya.SelectedRows.Count == 0 && gridQB.SelectedRows.Count == 0)
                return;
            //NOTE: Left = true, Right = false
            bool LeftSide = (gridAya.SelectedRows.Count > 0);
            //NOTE: if the operation would cause a change in an existing link then we need to warn the user
            //upon detecting any such change we'll confirm with the user otherwise just do the change


            bool bChanged = false;
            // Selecting in one grid clears the other, so only one side normally has rows. If both
            // did, the GarroNex side is used.
            if (LeftSide)
            {
                //LEFT MENU / AYA MENU SELECTION TO QUICKBOOKS TO LINK

                //there can be only one quickbooks item at a time as only one core
                //object item can be linked to a single qb item
                //so find out which one the user wants
                var mapQBItem = new MapSelectQBItem();

                // The choice list is _qb as it now stands, so it holds only QuickBooks records of
                // the current type that pass the current Show filter. In the "Linked items only"
                // view, for example, unlinked records cannot be chosen.
                mapQBItem.QBItems = _qb;
                DialogResult result = mapQBItem.ShowDialog();
                // Only Cancel aborts; any other dialog result goes on with the selected name and
                // id.
                if (result == DialogResult.Cancel)
                {
                    mapQBItem.Dispose();
                    return;
                }

                // Both values are read before Dispose. The id may be empty, and the loop below
                // treats that as "no record".
                string QBItemName = mapQBItem.SelectedQBItemName;
                string QBItemId = mapQBItem.SelectedQBItemId;
                mapQBItem.Dispose();

                //Selection may be more than one selected GarroNex item for one QuickBooks item
                List<long> lIds = new List<long>();

                // Builds one line per selected GarroNex name, so the confirmation dialog can list
                // everything that will be linked.
                StringBuilder SB = new StringBuilder();
                // Several GarroNex rows can be linked to one QuickBooks record in a single pass.
                foreach (DataGridViewRow dr in gridAya.SelectedRows)
                {
                    SB.AppendLine(dr.Cells[0].Value.ToString());
                    lIds.Add((long)dr.Cells[1].Value);
                }

                // The user sees the target record and all selected objects, and must answer OK
                // before any link is touched.
                var confirm = new LinkAyaObjectToQBConfirm()
                {
                    QBItem = QBItemName,
                    AyaItems = SB.ToString()
                };



                //display to confirm selection and it gives the user a chance to review and approve or cancel
                if (confirm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    confirm.Dispose();
                    return;
                }
                // After this point each row is decided on its own, so answering No to one change
                // prompt does not affect the other rows.
                confirm.Dispose();


                foreach (DataGridViewRow dr in gridAya.SelectedRows)
                {
                    string sObject = dr.Cells[0].Value.ToString();
                    long AyaId = (long)dr.Cells[1].Value;
                    // The link is found by GarroNex id and type, so each GarroNex object is
                    // treated as having at most one link of this type.
                    IntegrationItem iLink = util.QBIntegration.Items.FirstOrDefault(z => z.ObjectId == AyaId && z.AType == _Type);


                    if (iLink != null)
                    { //there is already a link, may need to change it
                        // A link that already points at the chosen id is skipped without a prompt,
                        // and it does not count as a change.
                        if (iLink.IntegrationItemId != QBItemId)
                        {
                            // No skips only this row. Yes either repoints the link or, when the
                            // chosen id is empty, removes it.
                            if (MessageBox.Show("GarroNex object: " + sObject + "\r\nIs already linked to QuickBooks object: " + iLink.IntegrationItemName + "\r\nDo you really want to change the link to the QuickBooks object: " + QBItemName + "\r\n", "Change link?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                            {
                                continue;
                            }
                            else
                            { //modify the link object
                                // A non-empty id moves the existing link to the chosen record and
                                // stamps LastSync with the local time.
                                if (!String.IsNullOrEmpty(QBItemId))
                                {
                                    iLink.IntegrationItemId = QBItemId;
                                    iLink.IntegrationItemName = QBItemName;
                                    iLink.LastSync = DateTime.Now;
                                    bChanged = true;
                                }
                                else
                                {
                                    //remove the link
                                    util.QBIntegration.Items.Remove(iLink);
                                    bChanged = true;
                                    // The link is removed from the in-memory list, then saved by
                                    // the bChanged block at the end.
                                    continue;
                                }
                            }
                        }
                        else
                        {
                            // An unchanged link needs no write, so bChanged stays as it was.
                            continue;//no need to continue as the new link is the same as the existing link
                        }
                    }
                    else
                    {
                        //create a new link
                        if (!string.IsNullOrEmpty(QBItemId))
                        {
                            // A new link is made only for a non-empty id. With an empty id and no
                            // existing link, this row changes nothing.
                            iLink = new IntegrationItem()
                            {
                                AType = _Type,
                                IntegrationItemName = QBItemName,
                                IntegrationItemId = QBItemId,
                                LastSync = DateTime.Now,
                                ObjectId = AyaId
                            };
                            // Kept in memory until SaveIntegrationObject below.
                            util.QBIntegration.Items.Add(iLink);
                            bChanged = true;
                        }
                    }
                }
            }
            else
            {

                //RIGHT MENU QB MENU SELECTION TO LINK AYA
                //Selection is one QB Item at a time as per the UI
                if (gridQB.SelectedRows.Count > 1)
                {
                    // Only one QuickBooks row can be linked per pass from this side. The
                    // GarroNex-side path is the one that accepts several rows.
                    MessageBox.Show("You can not link more than one QuickBooks\r\nobject to a single GarroNex object", "Not supported", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Returns before any dialog opens, so nothing has changed.
                    return;
                }

                // Exactly one row is selected at this point, so SelectedRows[0] is it. Cells[1] is
                // the QuickBooks ID column.
                string QBItemName = gridQB.SelectedRows[0].Cells[0].Value.ToString();
                string QBItemId = gridQB.SelectedRows[0].Cells[1].Value.ToString();

                //Since currently there can be only one selection from the QB side we need to select a single GarroNex Item...
                var mapAyaItem = new MapSelectGarroNexItem();

                //display a dialog where the user can select the Aya item to link this QB item to
                mapAyaItem.Items = _aya;
                // The GarroNex choices come from _aya, so they include only active objects that
                // pass the current Show filter.
                if (mapAyaItem.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    // Cancelling leaves every link as it was.
                    mapAyaItem.Dispose();
                    return;
                }

                // Read before Dispose. It is the GarroNex id the new or changed link will point
                // from.
                long AyaId = mapAyaItem.SelectedItemId;
                mapAyaItem.Dispose();


                // create or get link object
                IntegrationItem iLink = util.QBIntegration.Items.FirstOrDefault(z => z.ObjectId == AyaId && z.AType == _Type);
                // An existing link for the chosen GarroNex object is overwritten here without the
                // confirmation the GarroNex-side path asks for. It is also rewritten when it
                // already points at this record.
                if (iLink != null)
                { //modify the link object

                    // The existing link is repointed in place. Its ObjectId and type stay the
                    // same.
                    iLink.IntegrationItemId = QBItemId;
                    iLink.IntegrationItemName = QBItemName;
                    iLink.LastSync = DateTime.Now;
                    bChanged = true;

                }
                else
                {
                    //create a new link

                    iLink = new IntegrationItem()
                    {
                        AType = _Type,
                        IntegrationItemName = QBItemName,
                        IntegrationItemId = QBItemId,
                        LastSync = DateTime.Now,
                        ObjectId = AyaId
                    };
                    // Added to the in-memory list. It is saved below because bChanged is set.
                    util.QBIntegration.Items.Add(iLink);
                    bChanged = true;
                }
            }

            //save the changes to the integration object list
            if (bChanged)
            {
                // Saved and redrawn only when something changed. If the user declined every change
                // prompt, or every link was already correct, nothing is written.
                await util.SaveIntegrationObject();
                Initialize();
            }
        }






        /// <summary>
        /// Copies data between linked records for the selected rows. The direction comes from which
        /// grid has rows selected, and the selected side is the one written. The menu item is
        /// visible only for customers, vendors and parts.
        /// </summary>
        private async void updateSelectedItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Nothing selected on either side means there is nothing to update, so the handler
            // ends here.
            if (gridAya.SelectedRows.Count == 0 && gridQB.SelectedRows.Count == 0)
                return;

            //NOTE: This is linked garronex to quickbooks set if "true" below else if "false" set is reversed (quickbooks to garronex)
            bool LinkedGarroNexSideSelected = false;

            // True means the GarroNex rows are updated from their linked QuickBooks records. False
            // means QuickBooks records are updated from GarroNex.
            LinkedGarroNexSideSelected = (gridAya.SelectedRows.Count > 0);

            // UpdateTo names the side that gets written. With GarroNex rows
            // selected and Customers showing, the message reads "Update selected GarroNex Customers
            // from QuickBooks", and GarroNex is the side that gets written.
            string UpdateFrom = LinkedGarroNexSideSelected ? "QuickBooks" : "GarroNex";
            string UpdateTo = LinkedGarroNexSideSelected ? "GarroNex" : "QuickBooks";

            // The approval dialog also carries the Parts-only option to update price and cost
            // alone.
            var approve = new MapApproveUpdateSelectedItems();

            // Stays empty for the rate types. Those cases have no entry here, and the menu item is
            // hidden for them.
            string sObjectName = "";
            switch (_Type)
            {
                case AyaType.Customer:
                    sObjectName = "Customers";
                    break;
                case AyaType.Vendor:
                    sObjectName = "Vendors";
                    break;
                case AyaType.Part:
                    sObjectName = "Parts";
                    // The price/cost-only check box appears only for parts, the only type whose
                    // refresh calls take PricesOnly.
                    approve.ShowUpdatePriceCostOnlyCheckBox = true;
                    break;

            }

            // Worked example: QuickBooks rows selected with Vendors showing give "Update selected
            // QuickBooks Vendors from GarroNex".
            approve.UpdateMessage = "Update selected " + UpdateTo + " " + sObjectName + " from " + UpdateFrom + " ";

            // Only Cancel aborts; any other result continues.
            if (approve.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            // Read before Dispose. For customers and vendors the box is not shown, and the value
            // is not passed to their refresh calls.
            bool PricesOnly = approve.PriceOnly;
            approve.Dispose();

            Waiting waiter = new Waiting();
            waiter.Show();
            waiter.Ops = "Updating " + UpdateTo + " " + sObjectName + " from " + UpdateFrom + "...";

            try
            {

                // Locks the menu and grids while SelectedRows is walked. The finally block unlocks
                // them on every path.
                menuStrip1.Enabled = gridQB.Enabled = gridAya.Enabled = false;
                // Set for any selected row that has a link, whatever the refresh call did.
                // Unlinked rows are skipped without any message.
                bool SaveIntegration = false;

                // On the GarroNex side, QuickBooks data is reloaded before the loop and the GarroNex
                // list after it. That way both the source being read and the grid rebuilt by
                // Initialize reflect the update.
                if (LinkedGarroNexSideSelected)
                {
                    //refresh the QB cache before reading the linked QB items

                    switch (_Type)
                    {
                        case AyaType.Customer:
                            await util.PopulateQBClientCacheAsync();
                            break;
                        case AyaType.Vendor:
                            await util.PopulateQBVendorCacheAsync();
                            break;
                        case AyaType.Part:
                            await util.PopulateQBItemCacheAsync();
                            break;
                    }

                    // Rows are read from the grid. Cells[1] is the long GarroNex id, matching the
                    // _aya column type.
                    foreach (DataGridViewRow dr in gridAya.SelectedRows)
                    {

                        string sItemName = dr.Cells[0].Value.ToString();
                        long AyaId = (long)dr.Cells[1].Value;
                        // The link is found by GarroNex id and type. A selected row with no link
                        // is left untouched.
                        IntegrationItem iLink = util.QBIntegration.Items.FirstOrDefault(z => z.ObjectId == AyaId && z.AType == _Type);
                        if (iLink != null)
                        {
                            waiter.Step = sItemName;
                            switch (_Type)
                            {
                                case AyaType.Customer:
                                    await util.RefreshGarroNexCustomerFromQBAsync(iLink);
                                    break;
                                case AyaType.Vendor:
                                    await util.RefreshGarroNexVendorFromQBAsync(iLink);
                                    break;
                                // Rate types do nothing here. The menu item is hidden for them by
                                // Initialize and by the rate type handlers.
                                case AyaType.ServiceRate:
                                case AyaType.TravelRate:
                                    break;
                                case AyaType.Part:
                                    // PricesOnly limits this part refresh to price and cost when
                                    // the user ticked the box.
                                    await util.RefreshGarroNexPartFromQBAsync(iLink, PricesOnly);
                                    break;
                            }
                            // Marks the integration object for saving as soon as any linked row is
                            // processed.
                            SaveIntegration = true;
                        }
                    }

                    // Reloads the GarroNex list that was just written, so Initialize shows the
                    // updated names.
                    switch (_Type)
                    {
                        case AyaType.Customer:
                            waiter.Step = "Refreshing GarroNex Customers cache";
                            await util.PopulateAyaClientList();
                            break;
                        case AyaType.Vendor:
                            waiter.Step = "Refreshing GarroNex Vendors cache";
                            await util.PopulateAyaVendorList();
                            break;
                        case AyaType.Part:
                            waiter.Step = "Refreshing GarroNex Parts cache";
                            await util.PopulateAyaPartList();
                            break;
                    }
                }
                else
                {
                    // QuickBooks rows give the ID as text in Cells[1], so links are matched
                    // against IntegrationItemId.
                    foreach (DataGridViewRow dr in gridQB.SelectedRows)
                    {

                        string sItemName = dr.Cells[0].Value.ToString();
                        string QBItemId = dr.Cells[1].Value.ToString();

                        // The link is looked up by QuickBooks id. When several GarroNex objects are
                        // linked to the same QuickBooks record, only the first link found is
                        // refreshed.
                        IntegrationItem iLink = util.QBIntegration.Items.FirstOrDefault(z => z.IntegrationItemId == QBItemId && z.AType == _Type);

                        if (iLink != null)
                        {
                            waiter.Step = sItemName;
                            switch (_Type)
                            {
                                case AyaType.Customer:
                                    await util.RefreshQBCustomerFromGarroNexAsync(iLink);
                                    break;
                                case AyaType.Vendor:
                                    await util.RefreshQBVendorFromGarroNexAsync(iLink);
                                    break;
                                // Rate types have no update action in this direction either.
                                case AyaType.ServiceRate:
                                    break;
                                case AyaType.TravelRate:
                                    break;
                                case AyaType.Part:
                                    // This is the only QuickBooks-side refresh that takes
                                    // PricesOnly.
                                    await util.RefreshQBPartFromGarroNex(iLink, PricesOnly);
                                    break;
                            }
                            SaveIntegration = true;
                        }
                    }

                    // Reloads the QuickBooks cache that was just written. Rate and part records
                    // share the single items cache.
                    switch (_Type)
                    {
                        case AyaType.Customer:
                            waiter.Step = "Refreshing QB Customers cache";
                            await util.PopulateQBClientCacheAsync();
                            break;
                        case AyaType.Vendor:
                            waiter.Step = "Refreshing QB Vendors cache";
                            await util.PopulateQBVendorCacheAsync();
                            break;
                        case AyaType.ServiceRate:
                        case AyaType.TravelRate:
                        case AyaType.Part:
                            waiter.Step = "Refreshing QB Items cache";
                            await util.PopulateQBItemCacheAsync();
                            break;
                    }
                }

                // Saves the integration object and rebuilds the grids when at least one linked row
                // was processed. If no selected row was linked, neither happens.
                if (SaveIntegration)
                {
                    await util.SaveIntegrationObject();
                    Initialize();
                }
            }
            catch (Exception ex)
            {
                // Hides the progress window before the exception is displayed and logged.
                waiter.Visible = false;
                await util.CrackDisplayAndIntegrationLogException(ex, "QBI:Map:UpdateSelectedItems", "n/a");
            }
            finally
            {
                // Always closes the progress window and unlocks the controls, on success and after
                // a logged exception.
                waiter.Close();
                menuStrip1.Enabled = gridQB.Enabled = gridAya.Enabled = true;
            }
        }

        /// <summary>
        /// Answers whether a row with the given linked state passes the current Show filter. For
        /// example, with the view set to Unlinked, a linked row returns false and Initialize leaves
        /// it out.
        /// </summary>
        private bool DisplayRow(bool bLinked)
        {
            //Determine if the currently selected "show" value should display an item.
            switch (_currentView)
            {
                case viewtypes.All:
                    return true;
                case viewtypes.Linked:
                    return bLinked;
                case viewtypes.Unlinked:
                    return !bLinked;
            }

            // Reached only for a value outside the three enum members, which is then treated like
            // All.
            return true;
        }





        //INITIALIZE GRIDS
        private void Initialize()
        {
            // Both tables are emptied first, so each call shows only the current type and filter.
            // Every action that changes links or caches calls this afterwards.
            _aya.Rows.Clear();
            _qb.Rows.Clear();

            // Hidden by default and shown again only in the customer, vendor and part cases, so
            // the rate types leave it hidden.
            updateSelectedItemsToolStripMenuItem.Visible = false;
            switch (_Type)
            {
                case AyaType.Customer:
                    updateSelectedItemsToolStripMenuItem.Visible = true;
                    //GARRONEX 
                    foreach (NameIdActiveItem item in util.AyaClientList)
                    {
                        // Inactive GarroNex objects never appear, whatever the filter. The
                        // QuickBooks side has no such check.
                        if (item.Active)
                        {
                            // A GarroNex row counts as linked when any link of this type has its
                            // id as ObjectId.
                            IntegrationItem iLink = util.QBIntegration.Items.FirstOrDefault(z => z.AType == _Type && z.ObjectId == item.Id);

                            bool bLinked = (iLink != null);
                            if (DisplayRow(bLinked))
                            {
                                // The third value fills the "Linked to" column with the linked
                                // QuickBooks name. It is null when there is no link, so that cell
                                // shows empty.
                                _aya.Rows.Add(new object[] { item.Name, item.Id, bLinked ? iLink.IntegrationItemName : null });
                            }
                        }
                    }
                    //QUICKBOOKS
                    foreach (DataRow dr in util.QBClients.Rows)
                    {
                        // A QuickBooks row counts as linked when any link of this type points at
                        // its ID. If two GarroNex objects link to the same record, that record
                        // still appears once, checked.
                        bool bLinked = (util.QBIntegration.Items.FirstOrDefault(z => z.AType == _Type && z.IntegrationItemId == dr["ID"].ToString()) != null);
                        if (DisplayRow(bLinked))
                        {
                            // Every QuickBooks record in the cache is considered. Only the Show
                            // filter can leave one out.
                            _qb.Rows.Add(new object[] { dr["FullName"].ToString(), dr["ID"].ToString(), bLinked });
                        }
                    }
                    break;


                case AyaType.Vendor:
                    updateSelectedItemsToolStripMenuItem.Visible = true;
                    //GARRONEX 
                    foreach (NameIdActiveItem item in util.AyaVendorList)
                    {
                        // Vendors keep the same rule as customers: inactive GarroNex vendors never
                        // appear.
                        if (item.Active)
                        {
                            IntegrationItem iLink = util.QBIntegration.Items.FirstOrDefault(z => z.AType == _Type && z.ObjectId == item.Id);

                            bool bLinked = (iLink != null);
                            if (DisplayRow(bLinked))
                            {
                                _aya.Rows.Add(new object[] { item.Name, item.Id, bLinked ? iLink.IntegrationItemName : null });
                            }
                        }
                    }
                    //QUICKBOOKS
                    foreach (DataRow dr in util.QBVendors.Rows)
                    {
                        // QuickBooks vendors are marked linked by ID, the same way as customers.
                        bool bLinked = (util.QBIntegration.Items.FirstOrDefault(z => z.AType == _Type && z.IntegrationItemId == dr["ID"].ToString()) != null);
                        if (DisplayRow(bLinked))
                        {
                            _qb.Rows.Add(new object[] { dr["FullName"].ToString(), dr["ID"].ToString(), bLinked });
                        }
                    }
                    break;


                case AyaType.ServiceRate:
                    //GARRONEX 
                    foreach (NameIdActiveChargeCostItem item in util.AyaServiceRateList)
                    {
                        // Inactive service rates are left out, as for the other GarroNex types.
                        if (item.Active)
                        {
                            IntegrationItem iLink = util.QBIntegration.Items.FirstOrDefault(z => z.AType == _Type && z.ObjectId == item.Id);

                            bool bLinked = (iLink != null);
                            if (DisplayRow(bLinked))
                            {
                                _aya.Rows.Add(new object[] { item.Name, item.Id, bLinked ? iLink.IntegrationItemName : null });
                            }
                        }
                    }
                    //QUICKBOOKS
                    foreach (DataRow dr in util.QBItems.Rows)
                    {
                        // Service rates list only QuickBooks items whose Type column, unboxed as
                        // util.qbitemtype, is Service or OtherCharge. Other item rows in the
                        // shared cache are skipped before the filter is checked.
                        if ((util.qbitemtype)dr["Type"] == util.qbitemtype.Service || (util.qbitemtype)dr["Type"] == util.qbitemtype.OtherCharge)
                        {
                            bool bLinked = (util.QBIntegration.Items.FirstOrDefault(z => z.AType == _Type && z.IntegrationItemId == dr["ID"].ToString()) != null);
                            if (DisplayRow(bLinked))
                            {
                                _qb.Rows.Add(new object[] { dr["FullName"].ToString(), dr["ID"].ToString(), bLinked });
                            }
                        }
                    }
                    // Travel rates use the same QuickBooks item filter as service rates, so both
                    // types show the same set of QuickBooks rows.
                    break;


                case AyaType.TravelRate:

                    //GARRONEX 
                    foreach (NameIdActiveChargeCostItem item in util.AyaTravelRateList)
                    {
                        if (item.Active)
                        {
                            IntegrationItem iLink = util.QBIntegration.Items.FirstOrDefault(z => z.AType == _Type && z.ObjectId == item.Id);

                            bool bLinked = (iLink != null);
                            if (DisplayRow(bLinked))
                            {
                                _aya.Rows.Add(new object[] { item.Name, item.Id, bLinked ? iLink.IntegrationItemName : null });
                            }
                        }
                    }
                    //QUICKBOOKS
                    foreach (DataRow dr in util.QBItems.Rows)
                    {
                        // A QuickBooks item linked as a travel rate shows as checked here, but not
                        // under service rates, because the link lookup also matches on _Type.
                        if ((util.qbitemtype)dr["Type"] == util.qbitemtype.Service || (util.qbitemtype)dr["Type"] == util.qbitemtype.OtherCharge)
                        {
                            bool bLinked = (util.QBIntegration.Items.FirstOrDefault(z => z.AType == _Type && z.IntegrationItemId == dr["ID"].ToString()) != null);
                            if (DisplayRow(bLinked))
                            {
                                _qb.Rows.Add(new object[] { dr["FullName"].ToString(), dr["ID"].ToString(), bLinked });
                            }
                        }
                    }
                    break;


                case AyaType.Part:
                    updateSelectedItemsToolStripMenuItem.Visible = true;
                    //GARRONEX 
                    foreach (NameIdActiveChargeCostItem item in util.AyaPartList)
                    {
                        if (item.Active)
                        {
                            IntegrationItem iLink = util.QBIntegration.Items.FirstOrDefault(z => z.AType == _Type && z.ObjectId == item.Id);

                            bool bLinked = (iLink != null);
                            if (DisplayRow(bLinked))
                            {
                                _aya.Rows.Add(new object[] { item.Name, item.Id, bLinked ? iLink.IntegrationItemName : null });
                            }
                        }
                    }
                    //QUICKBOOKS
                    foreach (DataRow dr in util.QBItems.Rows)
                    {
                              // Parts list only Inventory, NonInventory and Assembly items from
                              // the shared QuickBooks items cache.
                              if ((util.qbitemtype)dr["Type"] == util.qbitemtype.Inventory || (util.qbitemtype)dr["Type"] == util.qbitemtype.NonInventory || (util.qbitemtype)dr["Type"] == util.qbitemtype.Assembly)
                        {
                            // As for the other types, a part record counts as linked when any part
                            // link points at its ID.
                            bool bLinked = (util.QBIntegration.Items.FirstOrDefault(z => z.AType == _Type && z.IntegrationItemId == dr["ID"].ToString()) != null);
                            if (DisplayRow(bLinked))
                            {
                                _qb.Rows.Add(new object[] { dr["FullName"].ToString(), dr["ID"].ToString(), bLinked });
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Makes the Show submenu behave like radio buttons. The clicked entry ends up checked and
        /// the others unchecked, whatever CheckOnClick did to it.
        /// </summary>
        private void showSubItemToolStripMenuItem_Click(object sender, EventArgs e)
        {

            ToolStripMenuItem clickedItem = sender as ToolStripMenuItem;
            // Each drop-down entry is cast to ToolStripMenuItem. All three entries the designer
            // adds to this submenu are of that type.
            foreach (ToolStripMenuItem item in showToolStripMenuItem.DropDownItems)
            {
                if (item == clickedItem)
                    item.Checked = true;
                else
                    item.Checked = false;
            }


            // The Tag strings "all", "linked" and "unlinked" come from the designer. The grids are
            // rebuilt only when the view actually changes, so clicking the current choice again
            // does nothing more.
            switch (clickedItem.Tag.ToString())
            {
                case "all":
                    if (_currentView != viewtypes.All)
                    {
                        _currentView = viewtypes.All;
                        Initialize();
                    }
                    break;
                case "linked":
                    if (_currentView != viewtypes.Linked)
                    {
                        _currentView = viewtypes.Linked;
                        Initialize();
                    }
                    break;
                case "unlinked":
                    if (_currentView != viewtypes.Unlinked)
                    {
                        _currentView = viewtypes.Unlinked;
                        Initialize();
                    }
                    break;
            }
        }

        /// <summary>
        /// The menu check marks are updated before the early return, so they stay right even when
        /// the user picks the type already showing.
        /// </summary>
        private void customersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            handleCheckOfObjectTypeMenuItem(sender, e);
            if (_Type == AyaType.Customer)
                return;

            // Changing _Type before Initialize makes every later action work on customers.
            _Type = AyaType.Customer;
            this.Text = "Customers";
            lblQuickBooksGridTitle.Text = "QuickBooks - Customers";
            lblGarroNexGridTitle.Text = "GarroNex - Customers";
            updateSelectedItemsToolStripMenuItem.Visible = true;
            Initialize();
        }

        private void serviceRatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            handleCheckOfObjectTypeMenuItem(sender, e);
            if (_Type == AyaType.ServiceRate)
                return;

            _Type = AyaType.ServiceRate;
            this.Text = "Service rates";
            // Both rate types share this QuickBooks title, because Initialize shows the same
            // Service and OtherCharge items for them.
            lblQuickBooksGridTitle.Text = "QuickBooks - Service / Other items";
            lblGarroNexGridTitle.Text = "GarroNex - Service rates";
            // The update action has no rate handling, so it is hidden for this type.
            updateSelectedItemsToolStripMenuItem.Visible = false;
            Initialize();
        }

        private void travelRatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            handleCheckOfObjectTypeMenuItem(sender, e);
            if (_Type == AyaType.TravelRate)
                return;

            _Type = AyaType.TravelRate;
            this.Text = "Travel rates";
            lblQuickBooksGridTitle.Text = "QuickBooks - Service / Other items";
            lblGarroNexGridTitle.Text = "GarroNex - Travel rates";
            updateSelectedItemsToolStripMenuItem.Visible = false;
            Initialize();
        }

        private void partsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            handleCheckOfObjectTypeMenuItem(sender, e);
            if (_Type == AyaType.Part)
                return;

            _Type = AyaType.Part;
            this.Text = "Parts";
            lblQuickBooksGridTitle.Text = "QuickBooks - Inventory / non-inventory / assembly items";
            lblGarroNexGridTitle.Text = "GarroNex - Parts";
            updateSelectedItemsToolStripMenuItem.Visible = true;
            // The grids are rebuilt before the reminder. When the message box closes, the parts
            // lists are already in place.
            Initialize();

            // check to see if any QBI objects exist of vendor type to remind user to sync vendors before parts
            var vendors = util.QBIntegration.Items.Any(q => q.AType == AyaType.Vendor);
            // The reminder appears each time Parts is chosen while the link list holds no vendor
            // links.
            if (!vendors)
            {
                MessageBox.Show("If you plan on importing QuickBooks items into GarroNex parts\r\n" +
                                "we recommend you import or link QuickBooks vendors first.\r\n\r\n" +
                                "This will ensure items in QuickBooks with a preferred vendor\r\n" +
                                "are imported into GarroNex as parts with their Wholesaler field \r\n" +
                                "set in GarroNex to a matching QuickBooks vendor", "No QuickBooks vendors are linked");
            }
        }

        private void vendorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            handleCheckOfObjectTypeMenuItem(sender, e);
            if (_Type == AyaType.Vendor)
                return;

            _Type = AyaType.Vendor;
            this.Text = "Vendors";
            lblQuickBooksGridTitle.Text = "QuickBooks - Vendors";
            lblGarroNexGridTitle.Text = "GarroNex - Vendors";
            updateSelectedItemsToolStripMenuItem.Visible = true;
            Initialize();
        }

        /// <summary>
        /// Shared by all five type handlers. It leaves exactly the clicked entry checked in the
        /// Object type submenu.
        /// </summary>
        private void handleCheckOfObjectTypeMenuItem(object sender, EventArgs e)
        {

            ToolStripMenuItem clickedItem = sender as ToolStripMenuItem;
            foreach (ToolStripMenuItem item in objectToolStripMenuItem.DropDownItems)
            {
                if (item == clickedItem)
                    item.Checked = true;
                else
                    item.Checked = false;
            }
        }


        #region Selection handling


        /// <summary>
        /// Keeps selections on one side only. The export, link and update actions take their
        /// direction from which grid has selected rows.
        /// </summary>
        private void gridQB_SelectionChanged(object sender, EventArgs e)
        {
            // Clearing gridAya raises its own SelectionChanged, but its count is then zero, so the
            // two handlers do not keep calling each other.
            if (gridQB.SelectedRows.Count > 0)
                gridAya.ClearSelection();
        }

        /// <summary>
        /// The mirror of gridQB_SelectionChanged: choosing GarroNex rows clears the QuickBooks
        /// selection.
        /// </summary>
        private void gridAya_SelectionChanged(object sender, EventArgs e)
        {
            if (gridAya.SelectedRows.Count > 0)
                gridQB.ClearSelection();
        }

        #endregion


    }
}
