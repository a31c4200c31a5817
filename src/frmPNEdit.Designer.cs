namespace jalbeRix
{
    partial class frmPNEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPeriod = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNumber = new System.Windows.Forms.TextBox();
            this.cmdSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblPeriod.Location = new System.Drawing.Point(12, 15);
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Name = "lblPeriod";
            this.label1.Location = new System.Drawing.Point(12, 48);
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Text = "ပေါက်ဂဏန်း";
            this.txtNumber.Location = new System.Drawing.Point(110, 45);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(100, 20);
            this.txtNumber.MaxLength = 3;
            this.cmdSave.Location = new System.Drawing.Point(220, 42);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(100, 26);
            this.cmdSave.Text = "Save";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // frmPNEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 85);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtNumber);
            this.Controls.Add(this.cmdSave);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmPNEdit";
            this.Text = "Winning Number";
            this.Load += new System.EventHandler(this.frmPNEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNumber;
        private System.Windows.Forms.Button cmdSave;
    }
}
