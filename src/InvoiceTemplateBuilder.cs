/*
 * Loads eight invoice template strings from util.QDat into multiline text boxes, lets the user
 * insert tilde-delimited placeholders or preset layouts from a menu strip, and writes all eight
 * strings back only when OK is clicked. Each text box and each top-level insert menu carry the
 * same section key in Tag, such as "travel" or "footer". Entering a box hides every insert menu
 * whose key differs from the box's key. Placeholders go into _CurrentTextEditor, which Load seeds
 * and each box's Enter event updates.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalmeVel
{
    public class InvoiceTemplateBuilder : System.Windows.Forms.Form
    {
        public InvoiceTemplateBuilder()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        #region Code


        /// <summary>
        /// Runs once when the form loads, before the user can click anything, so the button
        /// captions and all eight boxes are filled from util before any edit or insert.
        /// </summary>
        private void InvoiceTemplateBuilder_Load(object sender, EventArgs e)
        {
            // Translate contexts
            this.btnCancel.Text = util.AyaTranslations["Cancel"];
            this.btnOK.Text = util.AyaTranslations["OK"];
            //Set screen values
            edHeader.Focus();
            edHeader.Text = util.QDat.InvoiceHeaderTemplate;
            edFooter.Text = util.QDat.InvoiceFooterTemplate;
            edUnit.Text = util.QDat.InvoiceUnitTemplate;
            edLoanItem.Text = util.QDat.InvoiceLoanItemTemplate;
            edMiscExpense.Text = util.QDat.InvoiceMiscExpenseTemplate;
            edOutsideService.Text = util.QDat.InvoiceOutsideServiceTemplate;
            edTravel.Text = util.QDat.InvoiceTravelTemplate;
            edService.Text = util.QDat.InvoiceServiceTemplate;
            // Set explicitly so that a placeholder chosen before any Enter event has fired still
            // has a target, the header box.
            _CurrentTextEditor = edHeader;
        }

        /// <summary>
        /// Copies all eight boxes back to util.QDat in one pass. Until this runs, typed text and
        /// the preset menu items change only the screen.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //save screen values
            util.QDat.InvoiceFooterTemplate = edFooter.Text;
            util.QDat.InvoiceHeaderTemplate = edHeader.Text;
            util.QDat.InvoiceUnitTemplate = edUnit.Text;
            util.QDat.InvoiceLoanItemTemplate = edLoanItem.Text;
            util.QDat.InvoiceMiscExpenseTemplate = edMiscExpense.Text;
            util.QDat.InvoiceOutsideServiceTemplate = edOutsideService.Text;
            util.QDat.InvoiceTravelTemplate = edTravel.Text;
            util.QDat.InvoiceServiceTemplate = edService.Text;
            // Setting DialogResult lets the code that showed this dialog tell a save from a cancel
            // once Close returns control.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Leaves util.QDat untouched, so every edit made in the boxes is discarded.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// The box that most recently received focus, or edHeader after Load. It is the target of
        /// every placeholder insert.
        /// </summary>
        private TextBox _CurrentTextEditor;

        /// <summary>
        /// All eight boxes wire their Enter event here. For example, entering edTravel (Tag
        /// "travel") leaves "Insert travel field" and the two "Set..." items visible and hides the
        /// other seven insert menus.
        /// </summary>
        private void editField_Enter(object sender, EventArgs e)
        {
            _CurrentTextEditor = (TextBox)sender;
            //Hide non necessary builder menu items depending on their area being edited
            string menuSelector = _CurrentTextEditor.Tag.ToString();
            // The cast in the loop and the Tag.ToString calls depend on every top-level item being
            // a ToolStripMenuItem with a non-null Tag, as all ten are in InitializeComponent.
            foreach (ToolStripMenuItem x in this.tbManager.Items)
            {
                string s = x.Tag.ToString();
                // Items whose Tag starts with "Set" reset every box, so they stay visible
                // whichever box has focus.
                if (!s.StartsWith("Set"))
                { x.Visible = menuSelector == s; }
            }
        }


        /// <summary>
        /// Receives clicks from the menu strip itself and from each insert menu's drop-down. A
        /// click on a top-level insert menu (Tag "header", "unit" and so on) matches no branch and
        /// does nothing.
        /// </summary>
        private void tbManager_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items without a Tag are ignored rather than converted to text.
            if (e.ClickedItem.Tag == null) { return; }

            string tag = e.ClickedItem.Tag.ToString();

            // The whole Tag, tildes included, is inserted at the caret, and any selected text is
            // kept. For example, "WO: " with the caret at 4 plus "Work order number" gives "WO:
            // ~WO#~".
            if (tag.StartsWith("~"))
            {
                //Process as a value to paste into the current field
                _CurrentTextEditor.Text = _CurrentTextEditor.Text.Insert(_CurrentTextEditor.SelectionStart, tag);
            }
            else if (tag == "SetDetailed")
            {
                //Process set detailed format
                edHeader.Text = "Charges for work order: ~WO#~";
                // Overwrites all eight boxes with the detailed preset without asking. Nothing is
                // saved until OK is clicked.
                edFooter.Text = @"Service requested: ~ITEM_SUMMARY~";
                edUnit.Text = @"Unit Serviced: ~UNIT_NAME~";
                // The "\r\n" splits the preset across two lines in the multiline box.
                edService.Text = "Service performed by: ~SERVICE_TECH~ Start Date & Time: ~SERVICE_START~  End Date & Time: ~SERVICE_STOP~\r\nService Details: ~DETAILS~";
                edTravel.Text = @"Travel Start Date & Time: ~TRAVEL_START~";
                edOutsideService.Text = "Outside Service Repair Charges: ~REPAIR_PRICE~  Outside Service Shipping Charges: ~SHIP_CHARGE~\r\nDate Sent: ~SENT~  Date Returned: ~RETURNED~";
                edMiscExpense.Text = @"Misc Expenses Summary: ~SUMMARY~";
                edLoanItem.Text = @"Item Loaned: ~ITEM~  Date Loaned: ~LOANED~  Date returned: ~LOAN_RETURNED~";
            }
            else if (tag == "SetBrief")
            {
                // The brief preset keeps only the work order number in the header and empties the
                // other seven sections.
                edHeader.Text = "Charges for work order: ~WO#~";
                edFooter.Text = "";
                edUnit.Text = "";
                edService.Text = "";
                edTravel.Text = "";
                edOutsideService.Text = "";
                edMiscExpense.Text = "";
                edLoanItem.Text = "";
            }
        }

        #endregion

        #region Winform Designer generated code

        /// <summary>
        /// components is disposed only on an explicit Dispose (disposing true), and then the base
        /// Form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.edHeader = new System.Windows.Forms.TextBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.edFooter = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.edUnit = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.edService = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.edTravel = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.edOutsideService = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.edMiscExpense = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.edLoanItem = new System.Windows.Forms.TextBox();
            this.tbManager = new System.Windows.Forms.MenuStrip();
            this.insertheaderFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerContactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerReferenceNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.internalReferenceNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workOrderCustomerNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workOrderNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workOrderServiceDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workOrderStatusNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workOrderSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertitemSectionFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workOrderItemSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workOrderItemServiceNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workOrderItemTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workOrderItemRequestDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workOrderItemStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertunitFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unitNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unitMeterReadingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manufacturerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unitModelNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertServiceFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startDateAndTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopDateAndTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quantityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rateNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.technicianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noChargeQuantityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertTravelFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startDateAndTimeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.stopDateAndTimeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.quantityToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.travelRateNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.technicianToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.distanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noChargeQuantityToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.insertOutsideServiceFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.repairPriceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shippingChargesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateSentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateReturnedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertMiscExpenseFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chargesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.summaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.technicianToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.insertLoanItemFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemLoanedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chargesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.loanedDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.returnedDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.setToDefaultDetailedFormatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setToDefaultBriefFormatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbManager.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(716, 712);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 712);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // edHeader
            // 
            this.edHeader.AcceptsReturn = true;
            this.edHeader.AcceptsTab = true;
            this.edHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edHeader.Location = new System.Drawing.Point(12, 19);
            this.edHeader.Multiline = true;
            this.edHeader.Name = "edHeader";
            this.edHeader.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edHeader.Size = new System.Drawing.Size(779, 58);
            this.edHeader.TabIndex = 1;
            this.edHeader.Tag = "header";
            this.edHeader.Enter += new System.EventHandler(this.editField_Enter);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(12, 3);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(151, 13);
            this.lblHeader.TabIndex = 22;
            this.lblHeader.Text = "Work order header fields:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(779, 24);
            this.label1.TabIndex = 23;
            this.label1.Text = "Line items (charges - parts, service, expenses etc)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 135);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(135, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Work order item fields:";
            // 
            // edFooter
            // 
            this.edFooter.AcceptsReturn = true;
            this.edFooter.AcceptsTab = true;
            this.edFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edFooter.Location = new System.Drawing.Point(12, 151);
            this.edFooter.Multiline = true;
            this.edFooter.Name = "edFooter";
            this.edFooter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edFooter.Size = new System.Drawing.Size(779, 58);
            this.edFooter.TabIndex = 24;
            this.edFooter.Tag = "footer";
            this.edFooter.Enter += new System.EventHandler(this.editField_Enter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(12, 211);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Unit:";
            // 
            // edUnit
            // 
            this.edUnit.AcceptsReturn = true;
            this.edUnit.AcceptsTab = true;
            this.edUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edUnit.Location = new System.Drawing.Point(12, 227);
            this.edUnit.Multiline = true;
            this.edUnit.Name = "edUnit";
            this.edUnit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edUnit.Size = new System.Drawing.Size(779, 58);
            this.edUnit.TabIndex = 26;
            this.edUnit.Tag = "unit";
            this.edUnit.Enter += new System.EventHandler(this.editField_Enter);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(12, 283);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "Service:";
            // 
            // edService
            // 
            this.edService.AcceptsReturn = true;
            this.edService.AcceptsTab = true;
            this.edService.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edService.Location = new System.Drawing.Point(12, 299);
            this.edService.Multiline = true;
            this.edService.Name = "edService";
            this.edService.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edService.Size = new System.Drawing.Size(779, 58);
            this.edService.TabIndex = 28;
            this.edService.Tag = "service";
            this.edService.Enter += new System.EventHandler(this.editField_Enter);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(12, 357);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 31;
            this.label5.Text = "Travel:";
            // 
            // edTravel
            // 
            this.edTravel.AcceptsReturn = true;
            this.edTravel.AcceptsTab = true;
            this.edTravel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edTravel.Location = new System.Drawing.Point(12, 373);
            this.edTravel.Multiline = true;
            this.edTravel.Name = "edTravel";
            this.edTravel.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edTravel.Size = new System.Drawing.Size(779, 58);
            this.edTravel.TabIndex = 30;
            this.edTravel.Tag = "travel";
            this.edTravel.Enter += new System.EventHandler(this.editField_Enter);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(12, 430);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 13);
            this.label6.TabIndex = 33;
            this.label6.Text = "Outside service:";
            // 
            // edOutsideService
            // 
            this.edOutsideService.AcceptsReturn = true;
            this.edOutsideService.AcceptsTab = true;
            this.edOutsideService.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edOutsideService.Location = new System.Drawing.Point(12, 446);
            this.edOutsideService.Multiline = true;
            this.edOutsideService.Name = "edOutsideService";
            this.edOutsideService.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edOutsideService.Size = new System.Drawing.Size(779, 58);
            this.edOutsideService.TabIndex = 32;
            this.edOutsideService.Tag = "outsideservice";
            this.edOutsideService.Enter += new System.EventHandler(this.editField_Enter);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(12, 513);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(98, 13);
            this.label7.TabIndex = 35;
            this.label7.Text = "Misc. expenses:";
            // 
            // edMiscExpense
            // 
            this.edMiscExpense.AcceptsReturn = true;
            this.edMiscExpense.AcceptsTab = true;
            this.edMiscExpense.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edMiscExpense.Location = new System.Drawing.Point(12, 529);
            this.edMiscExpense.Multiline = true;
            this.edMiscExpense.Name = "edMiscExpense";
            this.edMiscExpense.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edMiscExpense.Size = new System.Drawing.Size(779, 58);
            this.edMiscExpense.TabIndex = 34;
            this.edMiscExpense.Tag = "expense";
            this.edMiscExpense.Enter += new System.EventHandler(this.editField_Enter);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(12, 594);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 37;
            this.label8.Text = "Loan items:";
            // 
            // edLoanItem
            // 
            this.edLoanItem.AcceptsReturn = true;
            this.edLoanItem.AcceptsTab = true;
            this.edLoanItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edLoanItem.Location = new System.Drawing.Point(12, 610);
            this.edLoanItem.Multiline = true;
            this.edLoanItem.Name = "edLoanItem";
            this.edLoanItem.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edLoanItem.Size = new System.Drawing.Size(779, 58);
            this.edLoanItem.TabIndex = 36;
            this.edLoanItem.Tag = "loaner";
            this.edLoanItem.Enter += new System.EventHandler(this.editField_Enter);
            // 
            // tbManager
            // 
            this.tbManager.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertheaderFieldToolStripMenuItem,
            this.insertitemSectionFieldToolStripMenuItem,
            this.insertunitFieldToolStripMenuItem,
            this.insertServiceFieldToolStripMenuItem,
            this.insertTravelFieldToolStripMenuItem,
            this.insertOutsideServiceFieldToolStripMenuItem,
            this.insertMiscExpenseFieldToolStripMenuItem,
            this.insertLoanItemFieldToolStripMenuItem,
            this.setToDefaultDetailedFormatToolStripMenuItem,
            this.setToDefaultBriefFormatToolStripMenuItem});
            this.tbManager.Location = new System.Drawing.Point(0, 0);
            this.tbManager.Name = "tbManager";
            this.tbManager.Size = new System.Drawing.Size(803, 24);
            this.tbManager.TabIndex = 38;
            this.tbManager.Text = "menuStrip1";
            this.tbManager.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tbManager_ItemClicked);
            // 
            // insertheaderFieldToolStripMenuItem
            // 
            this.insertheaderFieldToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customerContactToolStripMenuItem,
            this.customerReferenceNumberToolStripMenuItem,
            this.internalReferenceNumberToolStripMenuItem,
            this.projectNameToolStripMenuItem,
            this.workOrderCustomerNameToolStripMenuItem,
            this.workOrderNumberToolStripMenuItem,
            this.workOrderServiceDateToolStripMenuItem,
            this.workOrderStatusNameToolStripMenuItem,
            this.workOrderSummaryToolStripMenuItem});
            this.insertheaderFieldToolStripMenuItem.Name = "insertheaderFieldToolStripMenuItem";
            this.insertheaderFieldToolStripMenuItem.Size = new System.Drawing.Size(113, 20);
            this.insertheaderFieldToolStripMenuItem.Tag = "header";
            this.insertheaderFieldToolStripMenuItem.Text = "Insert &header field";
            this.insertheaderFieldToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tbManager_ItemClicked);
            // 
            // customerContactToolStripMenuItem
            // 
            this.customerContactToolStripMenuItem.Name = "customerContactToolStripMenuItem";
            this.customerContactToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.customerContactToolStripMenuItem.Tag = "~CONTACT~";
            this.customerContactToolStripMenuItem.Text = "Customer contact";
            // 
            // customerReferenceNumberToolStripMenuItem
            // 
            this.customerReferenceNumberToolStripMenuItem.Name = "customerReferenceNumberToolStripMenuItem";
            this.customerReferenceNumberToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.customerReferenceNumberToolStripMenuItem.Tag = "~CREF#~";
            this.customerReferenceNumberToolStripMenuItem.Text = "Customer reference number";
            // 
            // internalReferenceNumberToolStripMenuItem
            // 
            this.internalReferenceNumberToolStripMenuItem.Name = "internalReferenceNumberToolStripMenuItem";
            this.internalReferenceNumberToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.internalReferenceNumberToolStripMenuItem.Tag = "~OURREF#~";
            this.internalReferenceNumberToolStripMenuItem.Text = "Internal reference number";
            // 
            // projectNameToolStripMenuItem
            // 
            this.projectNameToolStripMenuItem.Name = "projectNameToolStripMenuItem";
            this.projectNameToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.projectNameToolStripMenuItem.Tag = "~PROJ~";
            this.projectNameToolStripMenuItem.Text = "Project name";
            // 
            // workOrderCustomerNameToolStripMenuItem
            // 
            this.workOrderCustomerNameToolStripMenuItem.Name = "workOrderCustomerNameToolStripMenuItem";
            this.workOrderCustomerNameToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.workOrderCustomerNameToolStripMenuItem.Tag = "~CLIENT~";
            this.workOrderCustomerNameToolStripMenuItem.Text = "Work order customer name";
            // 
            // workOrderNumberToolStripMenuItem
            // 
            this.workOrderNumberToolStripMenuItem.Name = "workOrderNumberToolStripMenuItem";
            this.workOrderNumberToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.workOrderNumberToolStripMenuItem.Tag = "~WO#~";
            this.workOrderNumberToolStripMenuItem.Text = "Work order number";
            // 
            // workOrderServiceDateToolStripMenuItem
            // 
            this.workOrderServiceDateToolStripMenuItem.Name = "workOrderServiceDateToolStripMenuItem";
            this.workOrderServiceDateToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.workOrderServiceDateToolStripMenuItem.Tag = "~SERVDATE~";
            this.workOrderServiceDateToolStripMenuItem.Text = "Work order service date";
            // 
            // workOrderStatusNameToolStripMenuItem
            // 
            this.workOrderStatusNameToolStripMenuItem.Name = "workOrderStatusNameToolStripMenuItem";
            this.workOrderStatusNameToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.workOrderStatusNameToolStripMenuItem.Tag = "~STAT~";
            this.workOrderStatusNameToolStripMenuItem.Text = "Work order status name";
            // 
            // workOrderSummaryToolStripMenuItem
            // 
            this.workOrderSummaryToolStripMenuItem.Name = "workOrderSummaryToolStripMenuItem";
            this.workOrderSummaryToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.workOrderSummaryToolStripMenuItem.Tag = "~DESC~";
            this.workOrderSummaryToolStripMenuItem.Text = "Work order summary";
            // 
            // insertitemSectionFieldToolStripMenuItem
            // 
            this.insertitemSectionFieldToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.workOrderItemSummaryToolStripMenuItem,
            this.workOrderItemServiceNotesToolStripMenuItem,
            this.workOrderItemTypeToolStripMenuItem,
            this.workOrderItemRequestDateToolStripMenuItem,
            this.workOrderItemStatusToolStripMenuItem});
            this.insertitemSectionFieldToolStripMenuItem.Name = "insertitemSectionFieldToolStripMenuItem";
            this.insertitemSectionFieldToolStripMenuItem.Size = new System.Drawing.Size(142, 20);
            this.insertitemSectionFieldToolStripMenuItem.Tag = "footer";
            this.insertitemSectionFieldToolStripMenuItem.Text = "Insert &item section field";
            this.insertitemSectionFieldToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tbManager_ItemClicked);
            // 
            // workOrderItemSummaryToolStripMenuItem
            // 
            this.workOrderItemSummaryToolStripMenuItem.Name = "workOrderItemSummaryToolStripMenuItem";
            this.workOrderItemSummaryToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.workOrderItemSummaryToolStripMenuItem.Tag = "~ITEM_SUMMARY~";
            this.workOrderItemSummaryToolStripMenuItem.Text = "Work order item summary";
            // 
            // workOrderItemServiceNotesToolStripMenuItem
            // 
            this.workOrderItemServiceNotesToolStripMenuItem.Name = "workOrderItemServiceNotesToolStripMenuItem";
            this.workOrderItemServiceNotesToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.workOrderItemServiceNotesToolStripMenuItem.Tag = "~ITEM_SERVICE_NOTES~";
            this.workOrderItemServiceNotesToolStripMenuItem.Text = "Work order item service notes";
            // 
            // workOrderItemTypeToolStripMenuItem
            // 
            this.workOrderItemTypeToolStripMenuItem.Name = "workOrderItemTypeToolStripMenuItem";
            this.workOrderItemTypeToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.workOrderItemTypeToolStripMenuItem.Tag = "~ITEM_TAGS~";
            this.workOrderItemTypeToolStripMenuItem.Text = "Work order item TAGS";
            // 
            // workOrderItemRequestDateToolStripMenuItem
            // 
            this.workOrderItemRequestDateToolStripMenuItem.Name = "workOrderItemRequestDateToolStripMenuItem";
            this.workOrderItemRequestDateToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.workOrderItemRequestDateToolStripMenuItem.Tag = "~ITEM_REQUEST_DATE~";
            this.workOrderItemRequestDateToolStripMenuItem.Text = "Work order item request date";
            // 
            // workOrderItemStatusToolStripMenuItem
            // 
            this.workOrderItemStatusToolStripMenuItem.Name = "workOrderItemStatusToolStripMenuItem";
            this.workOrderItemStatusToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.workOrderItemStatusToolStripMenuItem.Tag = "~ITEM_STATUS~";
            this.workOrderItemStatusToolStripMenuItem.Text = "Work order item status";
            // 
            // insertunitFieldToolStripMenuItem
            // 
            this.insertunitFieldToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.unitNameToolStripMenuItem,
            this.unitMeterReadingToolStripMenuItem,
            this.manufacturerToolStripMenuItem,
            this.unitModelNameToolStripMenuItem});
            this.insertunitFieldToolStripMenuItem.Name = "insertunitFieldToolStripMenuItem";
            this.insertunitFieldToolStripMenuItem.Size = new System.Drawing.Size(98, 20);
            this.insertunitFieldToolStripMenuItem.Tag = "unit";
            this.insertunitFieldToolStripMenuItem.Text = "Insert &unit field";
            this.insertunitFieldToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tbManager_ItemClicked);
            // 
            // unitNameToolStripMenuItem
            // 
            this.unitNameToolStripMenuItem.Name = "unitNameToolStripMenuItem";
            this.unitNameToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.unitNameToolStripMenuItem.Tag = "~UNIT_NAME~";
            this.unitNameToolStripMenuItem.Text = "Unit name";
            // 
            // unitMeterReadingToolStripMenuItem
            // 
            this.unitMeterReadingToolStripMenuItem.Name = "unitMeterReadingToolStripMenuItem";
            this.unitMeterReadingToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.unitMeterReadingToolStripMenuItem.Tag = "~UNIT_METER~";
            this.unitMeterReadingToolStripMenuItem.Text = "Unit meter reading";
            // 
            // manufacturerToolStripMenuItem
            // 
            this.manufacturerToolStripMenuItem.Name = "manufacturerToolStripMenuItem";
            this.manufacturerToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.manufacturerToolStripMenuItem.Tag = "~UNIT_MAKE~";
            this.manufacturerToolStripMenuItem.Text = "Manufacturer";
            // 
            // unitModelNameToolStripMenuItem
            // 
            this.unitModelNameToolStripMenuItem.Name = "unitModelNameToolStripMenuItem";
            this.unitModelNameToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.unitModelNameToolStripMenuItem.Tag = "~UNIT_MODEL_NAME~";
            this.unitModelNameToolStripMenuItem.Text = "Unit model name";
            // 
            // insertServiceFieldToolStripMenuItem
            // 
            this.insertServiceFieldToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startDateAndTimeToolStripMenuItem,
            this.stopDateAndTimeToolStripMenuItem,
            this.quantityToolStripMenuItem,
            this.rateNameToolStripMenuItem,
            this.technicianToolStripMenuItem,
            this.detailsToolStripMenuItem,
            this.noChargeQuantityToolStripMenuItem});
            this.insertServiceFieldToolStripMenuItem.Name = "insertServiceFieldToolStripMenuItem";
            this.insertServiceFieldToolStripMenuItem.Size = new System.Drawing.Size(113, 20);
            this.insertServiceFieldToolStripMenuItem.Tag = "service";
            this.insertServiceFieldToolStripMenuItem.Text = "Insert service field";
            this.insertServiceFieldToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tbManager_ItemClicked);
            // 
            // startDateAndTimeToolStripMenuItem
            // 
            this.startDateAndTimeToolStripMenuItem.Name = "startDateAndTimeToolStripMenuItem";
            this.startDateAndTimeToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.startDateAndTimeToolStripMenuItem.Tag = "~SERVICE_START~";
            this.startDateAndTimeToolStripMenuItem.Text = "Start date and time";
            // 
            // stopDateAndTimeToolStripMenuItem
            // 
            this.stopDateAndTimeToolStripMenuItem.Name = "stopDateAndTimeToolStripMenuItem";
            this.stopDateAndTimeToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.stopDateAndTimeToolStripMenuItem.Tag = "~SERVICE_STOP~";
            this.stopDateAndTimeToolStripMenuItem.Text = "Stop date and time";
            // 
            // quantityToolStripMenuItem
            // 
            this.quantityToolStripMenuItem.Name = "quantityToolStripMenuItem";
            this.quantityToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.quantityToolStripMenuItem.Tag = "~SERVICE_QUANTITY~";
            this.quantityToolStripMenuItem.Text = "Quantity";
            // 
            // rateNameToolStripMenuItem
            // 
            this.rateNameToolStripMenuItem.Name = "rateNameToolStripMenuItem";
            this.rateNameToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.rateNameToolStripMenuItem.Tag = "~RATE_NAME~";
            this.rateNameToolStripMenuItem.Text = "Rate name";
            // 
            // technicianToolStripMenuItem
            // 
            this.technicianToolStripMenuItem.Name = "technicianToolStripMenuItem";
            this.technicianToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.technicianToolStripMenuItem.Tag = "~SERVICE_TECH~";
            this.technicianToolStripMenuItem.Text = "Technician";
            // 
            // detailsToolStripMenuItem
            // 
            this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            this.detailsToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.detailsToolStripMenuItem.Tag = "~DETAILS~";
            this.detailsToolStripMenuItem.Text = "Details";
            // 
            // noChargeQuantityToolStripMenuItem
            // 
            this.noChargeQuantityToolStripMenuItem.Name = "noChargeQuantityToolStripMenuItem";
            this.noChargeQuantityToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.noChargeQuantityToolStripMenuItem.Tag = "~NO_CHARGE_QUANTITY~";
            this.noChargeQuantityToolStripMenuItem.Text = "No charge quantity";
            // 
            // insertTravelFieldToolStripMenuItem
            // 
            this.insertTravelFieldToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startDateAndTimeToolStripMenuItem1,
            this.stopDateAndTimeToolStripMenuItem1,
            this.quantityToolStripMenuItem1,
            this.travelRateNameToolStripMenuItem,
            this.technicianToolStripMenuItem1,
            this.detailsToolStripMenuItem1,
            this.distanceToolStripMenuItem,
            this.noChargeQuantityToolStripMenuItem1});
            this.insertTravelFieldToolStripMenuItem.Name = "insertTravelFieldToolStripMenuItem";
            this.insertTravelFieldToolStripMenuItem.Size = new System.Drawing.Size(106, 20);
            this.insertTravelFieldToolStripMenuItem.Tag = "travel";
            this.insertTravelFieldToolStripMenuItem.Text = "Insert travel field";
            this.insertTravelFieldToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tbManager_ItemClicked);
            // 
            // startDateAndTimeToolStripMenuItem1
            // 
            this.startDateAndTimeToolStripMenuItem1.Name = "startDateAndTimeToolStripMenuItem1";
            this.startDateAndTimeToolStripMenuItem1.Size = new System.Drawing.Size(176, 22);
            this.startDateAndTimeToolStripMenuItem1.Tag = "~TRAVEL_START~";
            this.startDateAndTimeToolStripMenuItem1.Text = "Start date and time";
            // 
            // stopDateAndTimeToolStripMenuItem1
            // 
            this.stopDateAndTimeToolStripMenuItem1.Name = "stopDateAndTimeToolStripMenuItem1";
            this.stopDateAndTimeToolStripMenuItem1.Size = new System.Drawing.Size(176, 22);
            this.stopDateAndTimeToolStripMenuItem1.Tag = "~TRAVEL_STOP~";
            this.stopDateAndTimeToolStripMenuItem1.Text = "Stop date and time";
            // 
            // quantityToolStripMenuItem1
            // 
            this.quantityToolStripMenuItem1.Name = "quantityToolStripMenuItem1";
            this.quantityToolStripMenuItem1.Size = new System.Drawing.Size(176, 22);
            this.quantityToolStripMenuItem1.Tag = "~TRAVEL_QUANTITY~";
            this.quantityToolStripMenuItem1.Text = "Quantity";
            // 
            // travelRateNameToolStripMenuItem
            // 
            this.travelRateNameToolStripMenuItem.Name = "travelRateNameToolStripMenuItem";
            this.travelRateNameToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.travelRateNameToolStripMenuItem.Tag = "~TRAVEL_RATE_NAME~";
            this.travelRateNameToolStripMenuItem.Text = "Travel rate name";
            // 
            // technicianToolStripMenuItem1
            // 
            this.technicianToolStripMenuItem1.Name = "technicianToolStripMenuItem1";
            this.technicianToolStripMenuItem1.Size = new System.Drawing.Size(176, 22);
            this.technicianToolStripMenuItem1.Tag = "~TRAVEL_TECH~";
            this.technicianToolStripMenuItem1.Text = "Technician";
            // 
            // detailsToolStripMenuItem1
            // 
            this.detailsToolStripMenuItem1.Name = "detailsToolStripMenuItem1";
            this.detailsToolStripMenuItem1.Size = new System.Drawing.Size(176, 22);
            this.detailsToolStripMenuItem1.Tag = "~TRAVEL_DETAILS~";
            this.detailsToolStripMenuItem1.Text = "Details";
            // 
            // distanceToolStripMenuItem
            // 
            this.distanceToolStripMenuItem.Name = "distanceToolStripMenuItem";
            this.distanceToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.distanceToolStripMenuItem.Tag = "~TRAVEL_DISTANCE~";
            this.distanceToolStripMenuItem.Text = "Distance";
            // 
            // noChargeQuantityToolStripMenuItem1
            // 
            this.noChargeQuantityToolStripMenuItem1.Name = "noChargeQuantityToolStripMenuItem1";
            this.noChargeQuantityToolStripMenuItem1.Size = new System.Drawing.Size(176, 22);
            this.noChargeQuantityToolStripMenuItem1.Tag = "~TRAVEL_NO_CHARGE_QUANTITY~";
            this.noChargeQuantityToolStripMenuItem1.Text = "No charge quantity";
            // 
            // insertOutsideServiceFieldToolStripMenuItem
            // 
            this.insertOutsideServiceFieldToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.repairPriceToolStripMenuItem,
            this.shippingChargesToolStripMenuItem,
            this.dateSentToolStripMenuItem,
            this.dateReturnedToolStripMenuItem,
            this.notesToolStripMenuItem});
            this.insertOutsideServiceFieldToolStripMenuItem.Name = "insertOutsideServiceFieldToolStripMenuItem";
            this.insertOutsideServiceFieldToolStripMenuItem.Size = new System.Drawing.Size(155, 20);
            this.insertOutsideServiceFieldToolStripMenuItem.Tag = "outsideservice";
            this.insertOutsideServiceFieldToolStripMenuItem.Text = "Insert outside service field";
            this.insertOutsideServiceFieldToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tbManager_ItemClicked);
            // 
            // repairPriceToolStripMenuItem
            // 
            this.repairPriceToolStripMenuItem.Name = "repairPriceToolStripMenuItem";
            this.repairPriceToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.repairPriceToolStripMenuItem.Tag = "~REPAIR_PRICE~";
            this.repairPriceToolStripMenuItem.Text = "Repair price";
            // 
            // shippingChargesToolStripMenuItem
            // 
            this.shippingChargesToolStripMenuItem.Name = "shippingChargesToolStripMenuItem";
            this.shippingChargesToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.shippingChargesToolStripMenuItem.Tag = "~SHIP_CHARGE~";
            this.shippingChargesToolStripMenuItem.Text = "Shipping charges";
            // 
            // dateSentToolStripMenuItem
            // 
            this.dateSentToolStripMenuItem.Name = "dateSentToolStripMenuItem";
            this.dateSentToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.dateSentToolStripMenuItem.Tag = "~SENT~";
            this.dateSentToolStripMenuItem.Text = "Date sent";
            // 
            // dateReturnedToolStripMenuItem
            // 
            this.dateReturnedToolStripMenuItem.Name = "dateReturnedToolStripMenuItem";
            this.dateReturnedToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.dateReturnedToolStripMenuItem.Tag = "~RETURNED~";
            this.dateReturnedToolStripMenuItem.Text = "Date returned";
            // 
            // notesToolStripMenuItem
            // 
            this.notesToolStripMenuItem.Name = "notesToolStripMenuItem";
            this.notesToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.notesToolStripMenuItem.Tag = "~NOTES~";
            this.notesToolStripMenuItem.Text = "Notes";
            // 
            // insertMiscExpenseFieldToolStripMenuItem
            // 
            this.insertMiscExpenseFieldToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chargesToolStripMenuItem,
            this.summaryToolStripMenuItem,
            this.technicianToolStripMenuItem2});
            this.insertMiscExpenseFieldToolStripMenuItem.Name = "insertMiscExpenseFieldToolStripMenuItem";
            this.insertMiscExpenseFieldToolStripMenuItem.Size = new System.Drawing.Size(151, 20);
            this.insertMiscExpenseFieldToolStripMenuItem.Tag = "expense";
            this.insertMiscExpenseFieldToolStripMenuItem.Text = "Insert misc. expense field";
            this.insertMiscExpenseFieldToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tbManager_ItemClicked);
            // 
            // chargesToolStripMenuItem
            // 
            this.chargesToolStripMenuItem.Name = "chargesToolStripMenuItem";
            this.chargesToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.chargesToolStripMenuItem.Tag = "~CHARGES~";
            this.chargesToolStripMenuItem.Text = "Charges";
            // 
            // summaryToolStripMenuItem
            // 
            this.summaryToolStripMenuItem.Name = "summaryToolStripMenuItem";
            this.summaryToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.summaryToolStripMenuItem.Tag = "~SUMMARY~";
            this.summaryToolStripMenuItem.Text = "Summary";
            // 
            // technicianToolStripMenuItem2
            // 
            this.technicianToolStripMenuItem2.Name = "technicianToolStripMenuItem2";
            this.technicianToolStripMenuItem2.Size = new System.Drawing.Size(130, 22);
            this.technicianToolStripMenuItem2.Tag = "~TECH~";
            this.technicianToolStripMenuItem2.Text = "Technician";
            // 
            // insertLoanItemFieldToolStripMenuItem
            // 
            this.insertLoanItemFieldToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemLoanedToolStripMenuItem,
            this.chargesToolStripMenuItem1,
            this.loanedDateToolStripMenuItem,
            this.returnedDateToolStripMenuItem,
            this.notesToolStripMenuItem1});
            this.insertLoanItemFieldToolStripMenuItem.Name = "insertLoanItemFieldToolStripMenuItem";
            this.insertLoanItemFieldToolStripMenuItem.Size = new System.Drawing.Size(127, 20);
            this.insertLoanItemFieldToolStripMenuItem.Tag = "loaner";
            this.insertLoanItemFieldToolStripMenuItem.Text = "Insert loan item field";
            this.insertLoanItemFieldToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tbManager_ItemClicked);
            // 
            // itemLoanedToolStripMenuItem
            // 
            this.itemLoanedToolStripMenuItem.Name = "itemLoanedToolStripMenuItem";
            this.itemLoanedToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.itemLoanedToolStripMenuItem.Tag = "~ITEM~";
            this.itemLoanedToolStripMenuItem.Text = "Item loaned";
            // 
            // chargesToolStripMenuItem1
            // 
            this.chargesToolStripMenuItem1.Name = "chargesToolStripMenuItem1";
            this.chargesToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.chargesToolStripMenuItem1.Tag = "~CHARGE~";
            this.chargesToolStripMenuItem1.Text = "Charges";
            // 
            // loanedDateToolStripMenuItem
            // 
            this.loanedDateToolStripMenuItem.Name = "loanedDateToolStripMenuItem";
            this.loanedDateToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.loanedDateToolStripMenuItem.Tag = "~LOANED~";
            this.loanedDateToolStripMenuItem.Text = "Loaned date";
            // 
            // returnedDateToolStripMenuItem
            // 
            this.returnedDateToolStripMenuItem.Name = "returnedDateToolStripMenuItem";
            this.returnedDateToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.returnedDateToolStripMenuItem.Tag = "~LOAN_RETURNED~";
            this.returnedDateToolStripMenuItem.Text = "Returned date";
            // 
            // notesToolStripMenuItem1
            // 
            this.notesToolStripMenuItem1.Name = "notesToolStripMenuItem1";
            this.notesToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.notesToolStripMenuItem1.Tag = "~LOAN_NOTES~";
            this.notesToolStripMenuItem1.Text = "Notes";
            // 
            // setToDefaultDetailedFormatToolStripMenuItem
            // 
            this.setToDefaultDetailedFormatToolStripMenuItem.Name = "setToDefaultDetailedFormatToolStripMenuItem";
            this.setToDefaultDetailedFormatToolStripMenuItem.Size = new System.Drawing.Size(173, 20);
            this.setToDefaultDetailedFormatToolStripMenuItem.Tag = "SetDetailed";
            this.setToDefaultDetailedFormatToolStripMenuItem.Text = "Set to default detailed format";
            // 
            // setToDefaultBriefFormatToolStripMenuItem
            // 
            this.setToDefaultBriefFormatToolStripMenuItem.Name = "setToDefaultBriefFormatToolStripMenuItem";
            this.setToDefaultBriefFormatToolStripMenuItem.Size = new System.Drawing.Size(155, 20);
            this.setToDefaultBriefFormatToolStripMenuItem.Tag = "SetBrief";
            this.setToDefaultBriefFormatToolStripMenuItem.Text = "Set to default brief format";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.edUnit);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.edLoanItem);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.edHeader);
            this.panel1.Controls.Add(this.edMiscExpense);
            this.panel1.Controls.Add(this.lblHeader);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.edOutsideService);
            this.panel1.Controls.Add(this.edFooter);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.edTravel);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.edService);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(803, 747);
            this.panel1.TabIndex = 39;
            // 
            // InvoiceTemplateBuilder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(803, 771);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tbManager);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.tbManager;
            this.Name = "InvoiceTemplateBuilder";
            this.ShowInTaskbar = false;
            this.Text = "Invoice Template Builder";
            this.Load += new System.EventHandler(this.InvoiceTemplateBuilder_Load);
            this.tbManager.ResumeLayout(false);
            this.tbManager.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// Each ed* box's Tag names its section. The Load and OK handlers pair each box with the
        /// util.QDat property of the same section.
        /// </summary>
        private TextBox edHeader;
        private Label lblHeader;
        private Label label1;
        private Label label2;
        private TextBox edFooter;
        private Label label3;
        private TextBox edUnit;
        private Label label4;
        private TextBox edService;
        private Label label5;
        private TextBox edTravel;
        private Label label6;
        private TextBox edOutsideService;
        private Label label7;
        private TextBox edMiscExpense;
        private Label label8;
        private TextBox edLoanItem;
        /// <summary>
        /// The ten top-level items of this strip are the items that editField_Enter shows or hides
        /// and whose clicks reach tbManager_ItemClicked.
        /// </summary>
        private MenuStrip tbManager;
        private ToolStripMenuItem insertheaderFieldToolStripMenuItem;
        private ToolStripMenuItem insertitemSectionFieldToolStripMenuItem;
        private ToolStripMenuItem insertunitFieldToolStripMenuItem;
        private ToolStripMenuItem insertServiceFieldToolStripMenuItem;
        private ToolStripMenuItem insertTravelFieldToolStripMenuItem;
        private ToolStripMenuItem insertOutsideServiceFieldToolStripMenuItem;
        private ToolStripMenuItem insertMiscExpenseFieldToolStripMenuItem;
        private ToolStripMenuItem insertLoanItemFieldToolStripMenuItem;
        private ToolStripMenuItem setToDefaultDetailedFormatToolStripMenuItem;
        private ToolStripMenuItem setToDefaultBriefFormatToolStripMenuItem;
        private ToolStripMenuItem customerContactToolStripMenuItem;
        private ToolStripMenuItem customerReferenceNumberToolStripMenuItem;
        private ToolStripMenuItem internalReferenceNumberToolStripMenuItem;
        private ToolStripMenuItem projectNameToolStripMenuItem;
        private ToolStripMenuItem workOrderCustomerNameToolStripMenuItem;
        private ToolStripMenuItem workOrderNumberToolStripMenuItem;
        private ToolStripMenuItem workOrderServiceDateToolStripMenuItem;
        private ToolStripMenuItem workOrderStatusNameToolStripMenuItem;
        private ToolStripMenuItem workOrderSummaryToolStripMenuItem;
        private ToolStripMenuItem workOrderItemSummaryToolStripMenuItem;
        private ToolStripMenuItem workOrderItemServiceNotesToolStripMenuItem;
        private ToolStripMenuItem workOrderItemTypeToolStripMenuItem;
        private ToolStripMenuItem workOrderItemRequestDateToolStripMenuItem;
        private ToolStripMenuItem workOrderItemStatusToolStripMenuItem;
        private ToolStripMenuItem unitNameToolStripMenuItem;
        private ToolStripMenuItem manufacturerToolStripMenuItem;
        private ToolStripMenuItem unitModelNameToolStripMenuItem;
        private ToolStripMenuItem startDateAndTimeToolStripMenuItem;
        private ToolStripMenuItem stopDateAndTimeToolStripMenuItem;
        private ToolStripMenuItem quantityToolStripMenuItem;
        private ToolStripMenuItem rateNameToolStripMenuItem;
        private ToolStripMenuItem technicianToolStripMenuItem;
        private ToolStripMenuItem detailsToolStripMenuItem;
        private ToolStripMenuItem noChargeQuantityToolStripMenuItem;
        private ToolStripMenuItem startDateAndTimeToolStripMenuItem1;
        private ToolStripMenuItem stopDateAndTimeToolStripMenuItem1;
        private ToolStripMenuItem quantityToolStripMenuItem1;
        private ToolStripMenuItem travelRateNameToolStripMenuItem;
        private ToolStripMenuItem technicianToolStripMenuItem1;
        private ToolStripMenuItem detailsToolStripMenuItem1;
        private ToolStripMenuItem distanceToolStripMenuItem;
        private ToolStripMenuItem noChargeQuantityToolStripMenuItem1;
        private ToolStripMenuItem repairPriceToolStripMenuItem;
        private ToolStripMenuItem shippingChargesToolStripMenuItem;
        private ToolStripMenuItem dateSentToolStripMenuItem;
        private ToolStripMenuItem dateReturnedToolStripMenuItem;
        private ToolStripMenuItem notesToolStripMenuItem;
        private ToolStripMenuItem chargesToolStripMenuItem;
        private ToolStripMenuItem summaryToolStripMenuItem;
        private ToolStripMenuItem technicianToolStripMenuItem2;
        private ToolStripMenuItem itemLoanedToolStripMenuItem;
        private ToolStripMenuItem chargesToolStripMenuItem1;
        private ToolStripMenuItem loanedDateToolStripMenuItem;
        private ToolStripMenuItem returnedDateToolStripMenuItem;
        private ToolStripMenuItem notesToolStripMenuItem1;
        private ToolStripMenuItem unitMeterReadingToolStripMenuItem;
        /// <summary>
        /// Docked to fill the client area below the menu strip, and holds every label, text box and
        /// button on the form.
        /// </summary>
        private Panel panel1;
        #endregion Winform Designer generated code
    }
}
