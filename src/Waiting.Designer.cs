namespace TalmeVel
{
    partial class Waiting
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
            this.lblOps = new System.Windows.Forms.Label();
            this.lblStep = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblOps
            // 
            this.lblOps.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOps.Location = new System.Drawing.Point(12, 12);
            this.lblOps.Name = "lblOps";
            this.lblOps.Size = new System.Drawing.Size(376, 20);
            this.lblOps.TabIndex = 0;
            // 
            // lblStep
            // 
            this.lblStep.Location = new System.Drawing.Point(12, 40);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(376, 20);
            this.lblStep.TabIndex = 1;
            // 
            // Waiting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 72);
            this.ControlBox = false;
            this.Controls.Add(this.lblOps);
            this.Controls.Add(this.lblStep);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Waiting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please wait...";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label lblOps;
        private System.Windows.Forms.Label lblStep;
    }
}
