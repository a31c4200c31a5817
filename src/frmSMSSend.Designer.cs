namespace jalbeRix
{
    partial class frmSMSSend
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtSMS = new System.Windows.Forms.TextBox();
            this.cmdSend = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "SMS";
            // 
            // dgvDetail
            // 
            this.dgvDetail.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmdSend);
            // 
            // cmdPrint
            // 
            this.cmdPrint.Visible = false;
            // 
            // txtSMS
            // 
            this.txtSMS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSMS.Location = new System.Drawing.Point(280, 76);
            this.txtSMS.Multiline = true;
            this.txtSMS.Name = "txtSMS";
            this.txtSMS.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSMS.Size = new System.Drawing.Size(280, 440);
            this.txtSMS.TabIndex = 5;
            // 
            // cmdSend
            // 
            this.cmdSend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmdSend.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold);
            this.cmdSend.Location = new System.Drawing.Point(360, 6);
            this.cmdSend.Name = "cmdSend";
            this.cmdSend.Size = new System.Drawing.Size(96, 32);
            this.cmdSend.TabIndex = 2;
            this.cmdSend.Text = "SEND";
            this.cmdSend.UseVisualStyleBackColor = false;
            this.cmdSend.Click += new System.EventHandler(this.cmdSend_Click);
            // 
            // frmSMSSend
            // 
            this.Controls.Add(this.txtSMS);
            this.Controls.SetChildIndex(this.txtSMS, 0);
            this.Name = "frmSMSSend";
            this.Text = "SMS Send";
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtSMS;
        private System.Windows.Forms.Button cmdSend;
    }
}
