namespace jalbeRix
{
    partial class frmStatement
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.cmdSearch = new System.Windows.Forms.Button();
            this.cmdCredit = new System.Windows.Forms.Button();
            this.cmdSMS = new System.Windows.Forms.Button();
            this.colSRefNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSRowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSUserUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSAgentUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvSlip = new System.Windows.Forms.DataGridView();
            this.colPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDimension = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPeriodType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUserUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPeriodDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSales = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommission = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSlip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdCredit);
            this.panel1.Controls.Add(this.cmdSMS);
            this.panel1.Controls.Add(this.cmdSearch);
            this.panel1.Controls.Add(this.dtpDate);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(100, 42);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new System.Drawing.Point(8, 10);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(110, 22);
            this.dtpDate.CustomFormat = "dd/MM/yyyy";
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // cmdSearch
            // 
            this.cmdSearch.Location = new System.Drawing.Point(125, 6);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(100, 30);
            this.cmdSearch.Text = "Search";
            this.cmdSearch.UseVisualStyleBackColor = true;
            this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);
            // 
            // cmdCredit
            // 
            this.cmdCredit.Location = new System.Drawing.Point(231, 6);
            this.cmdCredit.Name = "cmdCredit";
            this.cmdCredit.Size = new System.Drawing.Size(140, 30);
            this.cmdCredit.Text = "ကြွေးစာရင်း";
            this.cmdCredit.UseVisualStyleBackColor = true;
            this.cmdCredit.Click += new System.EventHandler(this.cmdCredit_Click);
            // 
            // cmdSMS
            // 
            this.cmdSMS.Location = new System.Drawing.Point(377, 6);
            this.cmdSMS.Name = "cmdSMS";
            this.cmdSMS.Size = new System.Drawing.Size(80, 30);
            this.cmdSMS.Text = "SMS";
            this.cmdSMS.UseVisualStyleBackColor = true;
            this.cmdSMS.Click += new System.EventHandler(this.cmdSMS_Click);
            // 
            // dgvSlip
            // 
            this.dgvSlip.Name = "dgvSlip";
            this.dgvSlip.Size = new System.Drawing.Size(100, 170);
            this.dgvSlip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvSlip.AllowUserToAddRows = false;
            this.dgvSlip.AllowUserToDeleteRows = false;
            this.dgvSlip.ReadOnly = true;
            this.dgvSlip.RowHeadersVisible = false;
            this.dgvSlip.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSlip.BackgroundColor = System.Drawing.Color.White;
            this.dgvSlip.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSlip.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSRefNo,
            this.colSRowID,
            this.colSUserUnkid,
            this.colSAgentUnkid,
            this.colSUserName,
            this.colSDate,
            this.colSAmount});
            this.dgvSlip.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSlip_CellDoubleClick);
            // 
            // dgvList
            // 
            this.dgvList.Name = "dgvList";
            this.dgvList.Size = new System.Drawing.Size(100, 100);
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.BackgroundColor = System.Drawing.Color.White;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPeriod,
            this.colDimension,
            this.colPeriodType,
            this.colStatus,
            this.colUserUnkid,
            this.colPeriodDesc,
            this.colUserName,
            this.colSales,
            this.colCommission,
            this.colHit,
            this.colTut,
            this.colNet,
            this.colBalance});
            this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            // 
            // colSRefNo
            // 
            this.colSRefNo.HeaderText = "Slip #";
            this.colSRefNo.Name = "colSRefNo";
            this.colSRefNo.ReadOnly = true;
            this.colSRefNo.Width = 80;
            // 
            // colSRowID
            // 
            this.colSRowID.HeaderText = "RowID";
            this.colSRowID.Name = "colSRowID";
            this.colSRowID.ReadOnly = true;
            this.colSRowID.Width = 50;
            this.colSRowID.Visible = false;
            // 
            // colSUserUnkid
            // 
            this.colSUserUnkid.HeaderText = "Unkid";
            this.colSUserUnkid.Name = "colSUserUnkid";
            this.colSUserUnkid.ReadOnly = true;
            this.colSUserUnkid.Width = 50;
            this.colSUserUnkid.Visible = false;
            // 
            // colSAgentUnkid
            // 
            this.colSAgentUnkid.HeaderText = "Agent";
            this.colSAgentUnkid.Name = "colSAgentUnkid";
            this.colSAgentUnkid.ReadOnly = true;
            this.colSAgentUnkid.Width = 50;
            this.colSAgentUnkid.Visible = false;
            // 
            // colSUserName
            // 
            this.colSUserName.HeaderText = "Name";
            this.colSUserName.Name = "colSUserName";
            this.colSUserName.ReadOnly = true;
            this.colSUserName.Width = 160;
            // 
            // colSDate
            // 
            this.colSDate.HeaderText = "Date";
            this.colSDate.Name = "colSDate";
            this.colSDate.ReadOnly = true;
            this.colSDate.Width = 160;
            // 
            // colSAmount
            // 
            this.colSAmount.HeaderText = "Amount";
            this.colSAmount.Name = "colSAmount";
            this.colSAmount.ReadOnly = true;
            this.colSAmount.Width = 110;
            // 
            // colPeriod
            // 
            this.colPeriod.HeaderText = "Period";
            this.colPeriod.Name = "colPeriod";
            this.colPeriod.ReadOnly = true;
            this.colPeriod.Width = 50;
            this.colPeriod.Visible = false;
            // 
            // colDimension
            // 
            this.colDimension.HeaderText = "Dim";
            this.colDimension.Name = "colDimension";
            this.colDimension.ReadOnly = true;
            this.colDimension.Width = 50;
            this.colDimension.Visible = false;
            // 
            // colPeriodType
            // 
            this.colPeriodType.HeaderText = "PT";
            this.colPeriodType.Name = "colPeriodType";
            this.colPeriodType.ReadOnly = true;
            this.colPeriodType.Width = 50;
            this.colPeriodType.Visible = false;
            // 
            // colStatus
            // 
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 50;
            this.colStatus.Visible = false;
            // 
            // colUserUnkid
            // 
            this.colUserUnkid.HeaderText = "Unkid";
            this.colUserUnkid.Name = "colUserUnkid";
            this.colUserUnkid.ReadOnly = true;
            this.colUserUnkid.Width = 50;
            this.colUserUnkid.Visible = false;
            // 
            // colPeriodDesc
            // 
            this.colPeriodDesc.HeaderText = "Period";
            this.colPeriodDesc.Name = "colPeriodDesc";
            this.colPeriodDesc.ReadOnly = true;
            this.colPeriodDesc.Width = 170;
            // 
            // colUserName
            // 
            this.colUserName.HeaderText = "Name";
            this.colUserName.Name = "colUserName";
            this.colUserName.ReadOnly = true;
            this.colUserName.Width = 140;
            // 
            // colSales
            // 
            this.colSales.HeaderText = "Sales";
            this.colSales.Name = "colSales";
            this.colSales.ReadOnly = true;
            this.colSales.Width = 90;
            // 
            // colCommission
            // 
            this.colCommission.HeaderText = "Commission";
            this.colCommission.Name = "colCommission";
            this.colCommission.ReadOnly = true;
            this.colCommission.Width = 90;
            // 
            // colHit
            // 
            this.colHit.HeaderText = "D";
            this.colHit.Name = "colHit";
            this.colHit.ReadOnly = true;
            this.colHit.Width = 80;
            // 
            // colTut
            // 
            this.colTut.HeaderText = "Tut";
            this.colTut.Name = "colTut";
            this.colTut.ReadOnly = true;
            this.colTut.Width = 80;
            // 
            // colNet
            // 
            this.colNet.HeaderText = "Net";
            this.colNet.Name = "colNet";
            this.colNet.ReadOnly = true;
            this.colNet.Width = 90;
            // 
            // colBalance
            // 
            this.colBalance.HeaderText = "Balance";
            this.colBalance.Name = "colBalance";
            this.colBalance.ReadOnly = true;
            this.colBalance.Width = 100;
            // 
            // frmStatement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.dgvSlip);
            this.Controls.Add(this.panel1);
            this.Name = "frmStatement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ကြွေးစာရင်း";
            this.Load += new System.EventHandler(this.frmStatement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSlip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Button cmdSearch;
        private System.Windows.Forms.Button cmdCredit;
        private System.Windows.Forms.Button cmdSMS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSRefNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSRowID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSUserUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSAgentUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSAmount;
        private System.Windows.Forms.DataGridView dgvSlip;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDimension;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPeriodType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUserUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPeriodDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSales;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommission;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTut;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNet;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBalance;
        private System.Windows.Forms.DataGridView dgvList;
    }
}
