namespace TalmeVel
{
    partial class InvoiceSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkSetMemoField = new System.Windows.Forms.CheckBox();
            this.chkToBePrinted = new System.Windows.Forms.CheckBox();
            this.lblInvoiceTemplate = new System.Windows.Forms.Label();
            this.cbInvoiceTemplate = new System.Windows.Forms.ComboBox();
            this.lblClass = new System.Windows.Forms.Label();
            this.cbClass = new System.Windows.Forms.ComboBox();
            this.lblTerms = new System.Windows.Forms.Label();
            this.cbTerms = new System.Windows.Forms.ComboBox();
            this.lblMiscExpense = new System.Windows.Forms.Label();
            this.cbMiscExpense = new System.Windows.Forms.ComboBox();
            this.lblLoan = new System.Windows.Forms.Label();
            this.cbLoan = new System.Windows.Forms.ComboBox();
            this.lblOutsideService = new System.Windows.Forms.Label();
            this.cbOutsideService = new System.Windows.Forms.ComboBox();
            this.lblPostWOStatus = new System.Windows.Forms.Label();
            this.cbPostWOStatus = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkSetMemoField
            // 
            this.chkSetMemoField.AutoSize = true;
            this.chkSetMemoField.Location = new System.Drawing.Point(12, 12);
            this.chkSetMemoField.Name = "chkSetMemoField";
            this.chkSetMemoField.Size = new System.Drawing.Size(300, 17);
            this.chkSetMemoField.TabIndex = 0;
            this.chkSetMemoField.Text = "Set the invoice memo (imported by, work order numbers)";
            this.chkSetMemoField.UseVisualStyleBackColor = true;
            // 
            // chkToBePrinted
            // 
            this.chkToBePrinted.AutoSize = true;
            this.chkToBePrinted.Location = new System.Drawing.Point(12, 35);
            this.chkToBePrinted.Name = "chkToBePrinted";
            this.chkToBePrinted.Size = new System.Drawing.Size(300, 17);
            this.chkToBePrinted.TabIndex = 1;
            this.chkToBePrinted.Text = "Mark invoices to be printed";
            this.chkToBePrinted.UseVisualStyleBackColor = true;
            // 
            // lblInvoiceTemplate
            // 
            this.lblInvoiceTemplate.AutoSize = true;
            this.lblInvoiceTemplate.Location = new System.Drawing.Point(12, 67);
            this.lblInvoiceTemplate.Name = "lblInvoiceTemplate";
            this.lblInvoiceTemplate.Size = new System.Drawing.Size(220, 13);
            this.lblInvoiceTemplate.TabIndex = 2;
            this.lblInvoiceTemplate.Text = "QuickBooks invoice template";
            // 
            // cbInvoiceTemplate
            // 
            this.cbInvoiceTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInvoiceTemplate.FormattingEnabled = true;
            this.cbInvoiceTemplate.Location = new System.Drawing.Point(250, 64);
            this.cbInvoiceTemplate.Name = "cbInvoiceTemplate";
            this.cbInvoiceTemplate.Size = new System.Drawing.Size(252, 21);
            this.cbInvoiceTemplate.TabIndex = 3;
            // 
            // lblClass
            // 
            this.lblClass.AutoSize = true;
            this.lblClass.Location = new System.Drawing.Point(12, 94);
            this.lblClass.Name = "lblClass";
            this.lblClass.Size = new System.Drawing.Size(220, 13);
            this.lblClass.TabIndex = 4;
            this.lblClass.Text = "Transaction class";
            // 
            // cbClass
            // 
            this.cbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClass.FormattingEnabled = true;
            this.cbClass.Location = new System.Drawing.Point(250, 91);
            this.cbClass.Name = "cbClass";
            this.cbClass.Size = new System.Drawing.Size(252, 21);
            this.cbClass.TabIndex = 5;
            // 
            // lblTerms
            // 
            this.lblTerms.AutoSize = true;
            this.lblTerms.Location = new System.Drawing.Point(12, 121);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Size = new System.Drawing.Size(220, 13);
            this.lblTerms.TabIndex = 6;
            this.lblTerms.Text = "Terms for customers exported to QuickBooks";
            // 
            // cbTerms
            // 
            this.cbTerms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTerms.FormattingEnabled = true;
            this.cbTerms.Location = new System.Drawing.Point(250, 118);
            this.cbTerms.Name = "cbTerms";
            this.cbTerms.Size = new System.Drawing.Size(252, 21);
            this.cbTerms.TabIndex = 7;
            // 
            // lblMiscExpense
            // 
            this.lblMiscExpense.AutoSize = true;
            this.lblMiscExpense.Location = new System.Drawing.Point(12, 148);
            this.lblMiscExpense.Name = "lblMiscExpense";
            this.lblMiscExpense.Size = new System.Drawing.Size(220, 13);
            this.lblMiscExpense.TabIndex = 8;
            this.lblMiscExpense.Text = "Charge misc. expenses as";
            // 
            // cbMiscExpense
            // 
            this.cbMiscExpense.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMiscExpense.FormattingEnabled = true;
            this.cbMiscExpense.Location = new System.Drawing.Point(250, 145);
            this.cbMiscExpense.Name = "cbMiscExpense";
            this.cbMiscExpense.Size = new System.Drawing.Size(252, 21);
            this.cbMiscExpense.TabIndex = 9;
            // 
            // lblLoan
            // 
            this.lblLoan.AutoSize = true;
            this.lblLoan.Location = new System.Drawing.Point(12, 175);
            this.lblLoan.Name = "lblLoan";
            this.lblLoan.Size = new System.Drawing.Size(220, 13);
            this.lblLoan.TabIndex = 10;
            this.lblLoan.Text = "Charge loans as";
            // 
            // cbLoan
            // 
            this.cbLoan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoan.FormattingEnabled = true;
            this.cbLoan.Location = new System.Drawing.Point(250, 172);
            this.cbLoan.Name = "cbLoan";
            this.cbLoan.Size = new System.Drawing.Size(252, 21);
            this.cbLoan.TabIndex = 11;
            // 
            // lblOutsideService
            // 
            this.lblOutsideService.AutoSize = true;
            this.lblOutsideService.Location = new System.Drawing.Point(12, 202);
            this.lblOutsideService.Name = "lblOutsideService";
            this.lblOutsideService.Size = new System.Drawing.Size(220, 13);
            this.lblOutsideService.TabIndex = 12;
            this.lblOutsideService.Text = "Charge outside services as";
            // 
            // cbOutsideService
            // 
            this.cbOutsideService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutsideService.FormattingEnabled = true;
            this.cbOutsideService.Location = new System.Drawing.Point(250, 199);
            this.cbOutsideService.Name = "cbOutsideService";
            this.cbOutsideService.Size = new System.Drawing.Size(252, 21);
            this.cbOutsideService.TabIndex = 13;
            // 
            // lblPostWOStatus
            // 
            this.lblPostWOStatus.AutoSize = true;
            this.lblPostWOStatus.Location = new System.Drawing.Point(12, 229);
            this.lblPostWOStatus.Name = "lblPostWOStatus";
            this.lblPostWOStatus.Size = new System.Drawing.Size(220, 13);
            this.lblPostWOStatus.TabIndex = 14;
            this.lblPostWOStatus.Text = "Work order status after invoicing";
            // 
            // cbPostWOStatus
            // 
            this.cbPostWOStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPostWOStatus.FormattingEnabled = true;
            this.cbPostWOStatus.Location = new System.Drawing.Point(250, 226);
            this.cbPostWOStatus.Name = "cbPostWOStatus";
            this.cbPostWOStatus.Size = new System.Drawing.Size(252, 21);
            this.cbPostWOStatus.TabIndex = 15;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(427, 263);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 263);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // InvoiceSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(514, 298);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbPostWOStatus);
            this.Controls.Add(this.lblPostWOStatus);
            this.Controls.Add(this.cbOutsideService);
            this.Controls.Add(this.lblOutsideService);
            this.Controls.Add(this.cbLoan);
            this.Controls.Add(this.lblLoan);
            this.Controls.Add(this.cbMiscExpense);
            this.Controls.Add(this.lblMiscExpense);
            this.Controls.Add(this.cbTerms);
            this.Controls.Add(this.lblTerms);
            this.Controls.Add(this.cbClass);
            this.Controls.Add(this.lblClass);
            this.Controls.Add(this.cbInvoiceTemplate);
            this.Controls.Add(this.lblInvoiceTemplate);
            this.Controls.Add(this.chkToBePrinted);
            this.Controls.Add(this.chkSetMemoField);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InvoiceSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Invoice settings";
            this.Load += new System.EventHandler(this.InvoiceSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkSetMemoField;
        private System.Windows.Forms.CheckBox chkToBePrinted;
        private System.Windows.Forms.Label lblInvoiceTemplate;
        private System.Windows.Forms.ComboBox cbInvoiceTemplate;
        private System.Windows.Forms.Label lblClass;
        private System.Windows.Forms.ComboBox cbClass;
        private System.Windows.Forms.Label lblTerms;
        private System.Windows.Forms.ComboBox cbTerms;
        private System.Windows.Forms.Label lblMiscExpense;
        private System.Windows.Forms.ComboBox cbMiscExpense;
        private System.Windows.Forms.Label lblLoan;
        private System.Windows.Forms.ComboBox cbLoan;
        private System.Windows.Forms.Label lblOutsideService;
        private System.Windows.Forms.ComboBox cbOutsideService;
        private System.Windows.Forms.Label lblPostWOStatus;
        private System.Windows.Forms.ComboBox cbPostWOStatus;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
