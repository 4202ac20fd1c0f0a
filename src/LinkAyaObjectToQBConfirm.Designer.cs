namespace TalmeVel
{
    partial class LinkAyaObjectToQBConfirm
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
            this.lblAyaItems = new System.Windows.Forms.Label();
            this.edAyaItems = new System.Windows.Forms.TextBox();
            this.lblQBItem = new System.Windows.Forms.Label();
            this.edQBItem = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAyaItems
            // 
            this.lblAyaItems.AutoSize = true;
            this.lblAyaItems.Location = new System.Drawing.Point(12, 9);
            this.lblAyaItems.Name = "lblAyaItems";
            this.lblAyaItems.TabIndex = 0;
            this.lblAyaItems.Text = "Link these GarroNex objects:";
            // 
            // edAyaItems
            // 
            this.edAyaItems.Location = new System.Drawing.Point(12, 28);
            this.edAyaItems.Multiline = true;
            this.edAyaItems.Name = "edAyaItems";
            this.edAyaItems.ReadOnly = true;
            this.edAyaItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edAyaItems.Size = new System.Drawing.Size(360, 160);
            this.edAyaItems.TabIndex = 1;
            // 
            // lblQBItem
            // 
            this.lblQBItem.AutoSize = true;
            this.lblQBItem.Location = new System.Drawing.Point(12, 198);
            this.lblQBItem.Name = "lblQBItem";
            this.lblQBItem.TabIndex = 2;
            this.lblQBItem.Text = "to this QuickBooks object:";
            // 
            // edQBItem
            // 
            this.edQBItem.Location = new System.Drawing.Point(12, 217);
            this.edQBItem.Name = "edQBItem";
            this.edQBItem.ReadOnly = true;
            this.edQBItem.Size = new System.Drawing.Size(360, 20);
            this.edQBItem.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(216, 250);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // LinkAyaObjectToQBConfirm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 285);
            this.Controls.Add(this.lblAyaItems);
            this.Controls.Add(this.edAyaItems);
            this.Controls.Add(this.lblQBItem);
            this.Controls.Add(this.edQBItem);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LinkAyaObjectToQBConfirm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Confirm link";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblAyaItems;
        private System.Windows.Forms.TextBox edAyaItems;
        private System.Windows.Forms.Label lblQBItem;
        private System.Windows.Forms.TextBox edQBItem;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
