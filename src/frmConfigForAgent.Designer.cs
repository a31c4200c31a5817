namespace jalbeRix
{
    partial class frmConfigForAgent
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
            this.label1 = new System.Windows.Forms.Label();
            this.cboSlipPaperSize = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSlipHeader = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSlipFooter = new System.Windows.Forms.TextBox();
            this.cmdSlipSave = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSMSIPAddress = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSMSPort = new System.Windows.Forms.TextBox();
            this.cmdSMSSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Text = "Paper Size";
            this.cboSlipPaperSize.Location = new System.Drawing.Point(100, 12);
            this.cboSlipPaperSize.Name = "cboSlipPaperSize";
            this.cboSlipPaperSize.Size = new System.Drawing.Size(230, 21);
            this.cboSlipPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSlipPaperSize.Items.AddRange(new object[] { "2.2 inch", "3.5 inch", "2.2 inch 2 Column", "3.5 inch 2 Column" });
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Text = "Header";
            this.txtSlipHeader.Location = new System.Drawing.Point(100, 42);
            this.txtSlipHeader.Name = "txtSlipHeader";
            this.txtSlipHeader.Size = new System.Drawing.Size(230, 20);
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.Text = "Footer";
            this.txtSlipFooter.Location = new System.Drawing.Point(100, 72);
            this.txtSlipFooter.Name = "txtSlipFooter";
            this.txtSlipFooter.Size = new System.Drawing.Size(230, 20);
            this.cmdSlipSave.Location = new System.Drawing.Point(200, 100);
            this.cmdSlipSave.Name = "cmdSlipSave";
            this.cmdSlipSave.Size = new System.Drawing.Size(130, 28);
            this.cmdSlipSave.Text = "Save";
            this.cmdSlipSave.Click += new System.EventHandler(this.cmdSlipSave_Click);
            this.label4.Location = new System.Drawing.Point(12, 148);
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.Text = "SMS IP Address";
            this.txtSMSIPAddress.Location = new System.Drawing.Point(100, 145);
            this.txtSMSIPAddress.Name = "txtSMSIPAddress";
            this.txtSMSIPAddress.Size = new System.Drawing.Size(230, 20);
            this.label5.Location = new System.Drawing.Point(12, 178);
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.Text = "SMS Port";
            this.txtSMSPort.Location = new System.Drawing.Point(100, 175);
            this.txtSMSPort.Name = "txtSMSPort";
            this.txtSMSPort.Size = new System.Drawing.Size(230, 20);
            this.cmdSMSSave.Location = new System.Drawing.Point(200, 203);
            this.cmdSMSSave.Name = "cmdSMSSave";
            this.cmdSMSSave.Size = new System.Drawing.Size(130, 28);
            this.cmdSMSSave.Text = "Save";
            this.cmdSMSSave.Click += new System.EventHandler(this.cmdSMSSave_Click);
            // 
            // frmConfigForAgent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 245);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboSlipPaperSize);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSlipHeader);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSlipFooter);
            this.Controls.Add(this.cmdSlipSave);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSMSIPAddress);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtSMSPort);
            this.Controls.Add(this.cmdSMSSave);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmConfigForAgent";
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.frmConfigForAgent_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboSlipPaperSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSlipHeader;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSlipFooter;
        private System.Windows.Forms.Button cmdSlipSave;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSMSIPAddress;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSMSPort;
        private System.Windows.Forms.Button cmdSMSSave;
    }
}
