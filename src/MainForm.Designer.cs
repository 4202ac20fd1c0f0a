namespace TalmeVel
{
    partial class MainForm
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.invoiceSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkAndImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invoiceTemplatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invoiceSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openGarroNexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridWO = new System.Windows.Forms.DataGridView();
            this.colCustomer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colServiceNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colServiceDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLinked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWO)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Enabled = false;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.invoiceSelectedToolStripMenuItem,
            this.linkAndImportToolStripMenuItem,
            this.invoiceTemplatesToolStripMenuItem,
            this.invoiceSettingsToolStripMenuItem,
            this.openGarroNexToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(884, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // invoiceSelectedToolStripMenuItem
            // 
            this.invoiceSelectedToolStripMenuItem.Name = "invoiceSelectedToolStripMenuItem";
            this.invoiceSelectedToolStripMenuItem.Size = new System.Drawing.Size(104, 20);
            this.invoiceSelectedToolStripMenuItem.Text = "Invoice selected";
            this.invoiceSelectedToolStripMenuItem.Click += new System.EventHandler(this.invoiceSelectedToolStripMenuItem_Click);
            // 
            // linkAndImportToolStripMenuItem
            // 
            this.linkAndImportToolStripMenuItem.Name = "linkAndImportToolStripMenuItem";
            this.linkAndImportToolStripMenuItem.Size = new System.Drawing.Size(102, 20);
            this.linkAndImportToolStripMenuItem.Text = "Link and import";
            this.linkAndImportToolStripMenuItem.Click += new System.EventHandler(this.linkAndImportToolStripMenuItem_Click);
            // 
            // invoiceTemplatesToolStripMenuItem
            // 
            this.invoiceTemplatesToolStripMenuItem.Name = "invoiceTemplatesToolStripMenuItem";
            this.invoiceTemplatesToolStripMenuItem.Size = new System.Drawing.Size(112, 20);
            this.invoiceTemplatesToolStripMenuItem.Text = "Invoice templates";
            this.invoiceTemplatesToolStripMenuItem.Click += new System.EventHandler(this.invoiceTemplatesToolStripMenuItem_Click);
            // 
            // invoiceSettingsToolStripMenuItem
            // 
            this.invoiceSettingsToolStripMenuItem.Name = "invoiceSettingsToolStripMenuItem";
            this.invoiceSettingsToolStripMenuItem.Size = new System.Drawing.Size(102, 20);
            this.invoiceSettingsToolStripMenuItem.Text = "Invoice settings";
            this.invoiceSettingsToolStripMenuItem.Click += new System.EventHandler(this.invoiceSettingsToolStripMenuItem_Click);
            // 
            // openGarroNexToolStripMenuItem
            // 
            this.openGarroNexToolStripMenuItem.Name = "openGarroNexToolStripMenuItem";
            this.openGarroNexToolStripMenuItem.Size = new System.Drawing.Size(98, 20);
            this.openGarroNexToolStripMenuItem.Text = "Open GarroNex";
            this.openGarroNexToolStripMenuItem.Click += new System.EventHandler(this.openGarroNexToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(38, 20);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // gridWO
            // 
            this.gridWO.AllowUserToAddRows = false;
            this.gridWO.AllowUserToDeleteRows = false;
            this.gridWO.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridWO.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridWO.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCustomer,
            this.colServiceNumber,
            this.colServiceDate,
            this.colStatus,
            this.colProject,
            this.colLinked});
            this.gridWO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridWO.Enabled = false;
            this.gridWO.Location = new System.Drawing.Point(0, 24);
            this.gridWO.MultiSelect = true;
            this.gridWO.Name = "gridWO";
            this.gridWO.ReadOnly = true;
            this.gridWO.RowHeadersVisible = false;
            this.gridWO.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridWO.Size = new System.Drawing.Size(884, 437);
            this.gridWO.TabIndex = 1;
            // 
            // colCustomer
            // 
            this.colCustomer.HeaderText = "Customer";
            this.colCustomer.Name = "colCustomer";
            this.colCustomer.ReadOnly = true;
            // 
            // colServiceNumber
            // 
            this.colServiceNumber.HeaderText = "Work order";
            this.colServiceNumber.Name = "colServiceNumber";
            this.colServiceNumber.ReadOnly = true;
            // 
            // colServiceDate
            // 
            this.colServiceDate.HeaderText = "Service date";
            this.colServiceDate.Name = "colServiceDate";
            this.colServiceDate.ReadOnly = true;
            // 
            // colStatus
            // 
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            // 
            // colProject
            // 
            this.colProject.HeaderText = "Project";
            this.colProject.Name = "colProject";
            this.colProject.ReadOnly = true;
            // 
            // colLinked
            // 
            this.colLinked.HeaderText = "Customer linked";
            this.colLinked.Name = "colLinked";
            this.colLinked.ReadOnly = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 461);
            this.Controls.Add(this.gridWO);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QBI";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWO)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem invoiceSelectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem linkAndImportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invoiceTemplatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invoiceSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openGarroNexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        internal System.Windows.Forms.DataGridView gridWO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colServiceNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colServiceDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProject;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colLinked;
    }
}
