namespace jalbeRix
{
    partial class frmShowDTList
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.dgvSL = new System.Windows.Forms.DataGridView();
            this.colSLSrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLAgent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLRefNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLCommission = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblCodeTotal = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtCodeTotal = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel9.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSL)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.panel8, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(1110, 611);
            this.tableLayoutPanel9.TabIndex = 2;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.dgvSL);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(4, 46);
            this.panel8.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1102, 559);
            this.panel8.TabIndex = 0;
            // 
            // dgvSL
            // 
            this.dgvSL.AllowUserToAddRows = false;
            this.dgvSL.AllowUserToDeleteRows = false;
            this.dgvSL.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Pyidaungsu", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvSL.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSL.BackgroundColor = System.Drawing.Color.White;
            this.dgvSL.ColumnHeadersHeight = 35;
            this.dgvSL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSLSrNo,
            this.colSLAgent,
            this.colSLDate,
            this.colSLRefNo,
            this.colSLCode,
            this.colSLPrice,
            this.colSLAmount,
            this.colSLCommission,
            this.colSLFactor,
            this.colSLUnkid});
            this.dgvSL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSL.Location = new System.Drawing.Point(0, 0);
            this.dgvSL.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.dgvSL.Name = "dgvSL";
            this.dgvSL.ReadOnly = true;
            this.dgvSL.RowHeadersVisible = false;
            this.dgvSL.RowHeadersWidth = 62;
            this.dgvSL.RowTemplate.Height = 27;
            this.dgvSL.Size = new System.Drawing.Size(1102, 559);
            this.dgvSL.TabIndex = 1;
            // 
            // colSLSrNo
            // 
            this.colSLSrNo.HeaderText = "စဉ်";
            this.colSLSrNo.MinimumWidth = 8;
            this.colSLSrNo.Name = "colSLSrNo";
            this.colSLSrNo.ReadOnly = true;
            this.colSLSrNo.Width = 60;
            // 
            // colSLAgent
            // 
            this.colSLAgent.HeaderText = "Agent";
            this.colSLAgent.MinimumWidth = 8;
            this.colSLAgent.Name = "colSLAgent";
            this.colSLAgent.ReadOnly = true;
            this.colSLAgent.Width = 120;
            // 
            // colSLDate
            // 
            this.colSLDate.HeaderText = "Date";
            this.colSLDate.MinimumWidth = 8;
            this.colSLDate.Name = "colSLDate";
            this.colSLDate.ReadOnly = true;
            this.colSLDate.Width = 180;
            // 
            // colSLRefNo
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSLRefNo.DefaultCellStyle = dataGridViewCellStyle2;
            this.colSLRefNo.HeaderText = "Slip#";
            this.colSLRefNo.MinimumWidth = 8;
            this.colSLRefNo.Name = "colSLRefNo";
            this.colSLRefNo.ReadOnly = true;
            this.colSLRefNo.Width = 120;
            // 
            // colSLCode
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSLCode.DefaultCellStyle = dataGridViewCellStyle3;
            this.colSLCode.HeaderText = "Code";
            this.colSLCode.MinimumWidth = 8;
            this.colSLCode.Name = "colSLCode";
            this.colSLCode.ReadOnly = true;
            this.colSLCode.Width = 120;
            // 
            // colSLPrice
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "#,###";
            this.colSLPrice.DefaultCellStyle = dataGridViewCellStyle4;
            this.colSLPrice.HeaderText = "နှုန်း";
            this.colSLPrice.MinimumWidth = 8;
            this.colSLPrice.Name = "colSLPrice";
            this.colSLPrice.ReadOnly = true;
            this.colSLPrice.Width = 120;
            // 
            // colSLAmount
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "#,###";
            this.colSLAmount.DefaultCellStyle = dataGridViewCellStyle5;
            this.colSLAmount.HeaderText = "သင့်ငွေ";
            this.colSLAmount.MinimumWidth = 8;
            this.colSLAmount.Name = "colSLAmount";
            this.colSLAmount.ReadOnly = true;
            this.colSLAmount.Width = 150;
            // 
            // colSLCommission
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colSLCommission.DefaultCellStyle = dataGridViewCellStyle6;
            this.colSLCommission.HeaderText = "ကော်";
            this.colSLCommission.MinimumWidth = 8;
            this.colSLCommission.Name = "colSLCommission";
            this.colSLCommission.ReadOnly = true;
            // 
            // colSLFactor
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colSLFactor.DefaultCellStyle = dataGridViewCellStyle7;
            this.colSLFactor.HeaderText = "အဆ";
            this.colSLFactor.MinimumWidth = 8;
            this.colSLFactor.Name = "colSLFactor";
            this.colSLFactor.ReadOnly = true;
            // 
            // colSLUnkid
            // 
            this.colSLUnkid.HeaderText = "Unkid";
            this.colSLUnkid.Name = "colSLUnkid";
            this.colSLUnkid.ReadOnly = true;
            this.colSLUnkid.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtCodeTotal);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Controls.Add(this.lblCodeTotal);
            this.panel1.Controls.Add(this.lblCode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1110, 40);
            this.panel1.TabIndex = 1;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(7, 11);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(56, 26);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Code : ";
            // 
            // lblCodeTotal
            // 
            this.lblCodeTotal.AutoSize = true;
            this.lblCodeTotal.Location = new System.Drawing.Point(140, 11);
            this.lblCodeTotal.Name = "lblCodeTotal";
            this.lblCodeTotal.Size = new System.Drawing.Size(110, 26);
            this.lblCodeTotal.TabIndex = 0;
            this.lblCodeTotal.Text = "Total Amount : ";
            // 
            // txtCode
            // 
            this.txtCode.ForeColor = System.Drawing.Color.Maroon;
            this.txtCode.Location = new System.Drawing.Point(65, 6);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(64, 33);
            this.txtCode.TabIndex = 1;
            this.txtCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCodeTotal
            // 
            this.txtCodeTotal.ForeColor = System.Drawing.Color.Maroon;
            this.txtCodeTotal.Location = new System.Drawing.Point(252, 6);
            this.txtCodeTotal.Name = "txtCodeTotal";
            this.txtCodeTotal.Size = new System.Drawing.Size(145, 33);
            this.txtCodeTotal.TabIndex = 1;
            this.txtCodeTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // frmShowDTList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1110, 611);
            this.Controls.Add(this.tableLayoutPanel9);
            this.Font = new System.Drawing.Font("Pyidaungsu", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "frmShowDTList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Detail List";
            this.Load += new System.EventHandler(this.frmShowDTList_Load);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSL)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.DataGridView dgvSL;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLSrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLAgent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLRefNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLCommission;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLFactor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLUnkid;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtCodeTotal;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblCodeTotal;
        private System.Windows.Forms.Label lblCode;
    }
}
