namespace jalbeRix
{
    partial class frm3DSales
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblCountDownTimer = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLimit = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.cmdD32 = new System.Windows.Forms.Button();
            this.cmdD33 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabEntry = new System.Windows.Forms.TabPage();
            this.cboCustomer = new System.Windows.Forms.ComboBox();
            this.lblBalance = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.chkPrintVoucher = new System.Windows.Forms.CheckBox();
            this.chkSMS = new System.Windows.Forms.CheckBox();
            this.cmdSave = new System.Windows.Forms.Button();
            this.dgvCurrent = new System.Windows.Forms.DataGridView();
            this.colCurrentSrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentCommission = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentAction = new System.Windows.Forms.DataGridViewLinkColumn();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCurrentTotal = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cboLstCustomer = new System.Windows.Forms.ComboBox();
            this.txtLstCode = new System.Windows.Forms.TextBox();
            this.cmdLstRefresh = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.dgvLst = new System.Windows.Forms.DataGridView();
            this.colLstSrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstRefNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstAgent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstUserUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstRowid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLstTotal = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdRefreshAll = new System.Windows.Forms.Button();
            this.lblPercent = new System.Windows.Forms.Label();
            this.dgvLedger = new System.Windows.Forms.DataGridView();
            this.colLedgerCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLedgerAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label10 = new System.Windows.Forms.Label();
            this.txtLedgerTotal = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLedger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrent)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabEntry.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.lblCountDownTimer);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtLimit);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.cmdD32);
            this.panel1.Controls.Add(this.cmdD33);
            this.panel1.Name = "panel1";
            this.panel1.BackColor = System.Drawing.Color.FromArgb(214, 249, 211);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(1250, 50);
            // 
            // lblTitle
            // 
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.AutoSize = true;
            this.lblTitle.ForeColor = System.Drawing.Color.DarkRed;
            this.lblTitle.Font = new System.Drawing.Font("Pyidaungsu", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(10, 8);
            this.lblTitle.Text = "3D";
            // 
            // lblCountDownTimer
            // 
            this.lblCountDownTimer.Name = "lblCountDownTimer";
            this.lblCountDownTimer.ForeColor = System.Drawing.Color.DarkRed;
            this.lblCountDownTimer.Location = new System.Drawing.Point(520, 12);
            this.lblCountDownTimer.Size = new System.Drawing.Size(180, 28);
            this.lblCountDownTimer.Text = "-";
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.DarkRed;
            this.label2.Location = new System.Drawing.Point(710, 12);
            this.label2.Text = "Break";
            // 
            // txtLimit
            // 
            this.txtLimit.Name = "txtLimit";
            this.txtLimit.Location = new System.Drawing.Point(770, 8);
            this.txtLimit.Size = new System.Drawing.Size(100, 30);
            this.txtLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLimit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLimit_KeyDown);
            // 
            // button4
            // 
            this.button4.Name = "button4";
            this.button4.Location = new System.Drawing.Point(890, 6);
            this.button4.Size = new System.Drawing.Size(70, 36);
            this.button4.Text = "Hot";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // cmdD32
            // 
            this.cmdD32.Name = "cmdD32";
            this.cmdD32.Location = new System.Drawing.Point(970, 6);
            this.cmdD32.Size = new System.Drawing.Size(130, 36);
            this.cmdD32.Text = "3D2";
            this.cmdD32.Click += new System.EventHandler(this.cmdD32_Click);
            // 
            // cmdD33
            // 
            this.cmdD33.Name = "cmdD33";
            this.cmdD33.Location = new System.Drawing.Point(1110, 6);
            this.cmdD33.Size = new System.Drawing.Size(130, 36);
            this.cmdD33.Text = "3D3";
            this.cmdD33.Click += new System.EventHandler(this.cmdD33_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabEntry);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Location = new System.Drawing.Point(5, 55);
            this.tabControl1.Size = new System.Drawing.Size(820, 630);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabEntry
            // 
            this.tabEntry.Controls.Add(this.cboCustomer);
            this.tabEntry.Controls.Add(this.lblBalance);
            this.tabEntry.Controls.Add(this.txtCode);
            this.tabEntry.Controls.Add(this.txtPrice);
            this.tabEntry.Controls.Add(this.chkPrintVoucher);
            this.tabEntry.Controls.Add(this.chkSMS);
            this.tabEntry.Controls.Add(this.cmdSave);
            this.tabEntry.Controls.Add(this.dgvCurrent);
            this.tabEntry.Controls.Add(this.label8);
            this.tabEntry.Controls.Add(this.txtCurrentTotal);
            this.tabEntry.Name = "tabEntry";
            this.tabEntry.Text = "Entry";
            // 
            // cboCustomer
            // 
            this.cboCustomer.Name = "cboCustomer";
            this.cboCustomer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustomer.Location = new System.Drawing.Point(10, 10);
            this.cboCustomer.Size = new System.Drawing.Size(240, 30);
            this.cboCustomer.SelectedIndexChanged += new System.EventHandler(this.cboCustomer_SelectedIndexChanged);
            // 
            // lblBalance
            // 
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.AutoSize = true;
            this.lblBalance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblBalance.Location = new System.Drawing.Point(270, 14);
            // 
            // txtCode
            // 
            this.txtCode.Name = "txtCode";
            this.txtCode.Location = new System.Drawing.Point(10, 50);
            this.txtCode.Size = new System.Drawing.Size(100, 30);
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyDown);
            // 
            // txtPrice
            // 
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Location = new System.Drawing.Point(120, 50);
            this.txtPrice.Size = new System.Drawing.Size(120, 30);
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrice_KeyDown);
            // 
            // chkPrintVoucher
            // 
            this.chkPrintVoucher.Name = "chkPrintVoucher";
            this.chkPrintVoucher.AutoSize = true;
            this.chkPrintVoucher.Location = new System.Drawing.Point(260, 52);
            this.chkPrintVoucher.Text = "Print";
            // 
            // chkSMS
            // 
            this.chkSMS.Name = "chkSMS";
            this.chkSMS.AutoSize = true;
            this.chkSMS.Location = new System.Drawing.Point(340, 52);
            this.chkSMS.Text = "SMS";
            // 
            // cmdSave
            // 
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Location = new System.Drawing.Point(430, 45);
            this.cmdSave.Size = new System.Drawing.Size(140, 38);
            this.cmdSave.Text = "SAVE (F9)";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // dgvCurrent
            // 
            this.dgvCurrent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCurrentSrNo,
            this.colCurrentCode,
            this.colCurrentPrice,
            this.colCurrentAmount,
            this.colCurrentCommission,
            this.colCurrentFactor,
            this.colCurrentAction});
            this.dgvCurrent.Name = "dgvCurrent";
            this.dgvCurrent.AllowUserToAddRows = false;
            this.dgvCurrent.AllowUserToDeleteRows = false;
            this.dgvCurrent.BackgroundColor = System.Drawing.Color.White;
            this.dgvCurrent.Location = new System.Drawing.Point(10, 95);
            this.dgvCurrent.ReadOnly = true;
            this.dgvCurrent.RowHeadersVisible = false;
            this.dgvCurrent.Size = new System.Drawing.Size(790, 440);
            this.dgvCurrent.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCurrent_CellContentClick);
            // 
            // colCurrentSrNo
            // 
            this.colCurrentSrNo.Name = "colCurrentSrNo";
            this.colCurrentSrNo.HeaderText = "စဉ်";
            this.colCurrentSrNo.Width = 50;
            // 
            // colCurrentCode
            // 
            this.colCurrentCode.Name = "colCurrentCode";
            this.colCurrentCode.HeaderText = "Code";
            this.colCurrentCode.Width = 110;
            // 
            // colCurrentPrice
            // 
            this.colCurrentPrice.Name = "colCurrentPrice";
            this.colCurrentPrice.HeaderText = "နှုန်း";
            this.colCurrentPrice.Width = 110;
            // 
            // colCurrentAmount
            // 
            this.colCurrentAmount.Name = "colCurrentAmount";
            this.colCurrentAmount.HeaderText = "သင့်ငွေ";
            this.colCurrentAmount.Width = 120;
            // 
            // colCurrentCommission
            // 
            this.colCurrentCommission.Name = "colCurrentCommission";
            this.colCurrentCommission.HeaderText = "ကော်";
            this.colCurrentCommission.Width = 70;
            // 
            // colCurrentFactor
            // 
            this.colCurrentFactor.Name = "colCurrentFactor";
            this.colCurrentFactor.HeaderText = "အဆ";
            this.colCurrentFactor.Width = 70;
            // 
            // colCurrentAction
            // 
            this.colCurrentAction.Name = "colCurrentAction";
            this.colCurrentAction.HeaderText = " ";
            this.colCurrentAction.Width = 40;
            // 
            // label8
            // 
            this.label8.Name = "label8";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(420, 550);
            this.label8.Text = "Total :";
            // 
            // txtCurrentTotal
            // 
            this.txtCurrentTotal.Name = "txtCurrentTotal";
            this.txtCurrentTotal.Location = new System.Drawing.Point(500, 546);
            this.txtCurrentTotal.ReadOnly = true;
            this.txtCurrentTotal.Size = new System.Drawing.Size(170, 30);
            this.txtCurrentTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cboLstCustomer);
            this.tabPage2.Controls.Add(this.txtLstCode);
            this.tabPage2.Controls.Add(this.cmdLstRefresh);
            this.tabPage2.Controls.Add(this.button7);
            this.tabPage2.Controls.Add(this.button2);
            this.tabPage2.Controls.Add(this.dgvLst);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.txtLstTotal);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Listing";
            // 
            // cboLstCustomer
            // 
            this.cboLstCustomer.Name = "cboLstCustomer";
            this.cboLstCustomer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLstCustomer.Location = new System.Drawing.Point(10, 10);
            this.cboLstCustomer.Size = new System.Drawing.Size(220, 30);
            this.cboLstCustomer.SelectedIndexChanged += new System.EventHandler(this.cmdLstRefresh_Click);
            // 
            // txtLstCode
            // 
            this.txtLstCode.Name = "txtLstCode";
            this.txtLstCode.Location = new System.Drawing.Point(240, 10);
            this.txtLstCode.Size = new System.Drawing.Size(90, 30);
            this.txtLstCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLstCode_KeyDown);
            // 
            // cmdLstRefresh
            // 
            this.cmdLstRefresh.Name = "cmdLstRefresh";
            this.cmdLstRefresh.Location = new System.Drawing.Point(340, 7);
            this.cmdLstRefresh.Size = new System.Drawing.Size(100, 36);
            this.cmdLstRefresh.Text = "Refresh";
            this.cmdLstRefresh.Click += new System.EventHandler(this.cmdLstRefresh_Click);
            // 
            // button7
            // 
            this.button7.Name = "button7";
            this.button7.Location = new System.Drawing.Point(450, 7);
            this.button7.Size = new System.Drawing.Size(80, 36);
            this.button7.Text = "SMS";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button2
            // 
            this.button2.Name = "button2";
            this.button2.Location = new System.Drawing.Point(540, 7);
            this.button2.Size = new System.Drawing.Size(110, 36);
            this.button2.Text = "Reprint";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // dgvLst
            // 
            this.dgvLst.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLstSrNo,
            this.colLstRefNo,
            this.colLstCode,
            this.colLstPrice,
            this.colLstAmount,
            this.colLstAgent,
            this.colLstDate,
            this.colLstUserUnkid,
            this.colLstRowid});
            this.dgvLst.Name = "dgvLst";
            this.dgvLst.AllowUserToAddRows = false;
            this.dgvLst.AllowUserToDeleteRows = false;
            this.dgvLst.BackgroundColor = System.Drawing.Color.White;
            this.dgvLst.Location = new System.Drawing.Point(10, 50);
            this.dgvLst.ReadOnly = true;
            this.dgvLst.RowHeadersVisible = false;
            this.dgvLst.Size = new System.Drawing.Size(790, 485);
            this.dgvLst.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvLst_CellMouseDoubleClick);
            // 
            // colLstSrNo
            // 
            this.colLstSrNo.Name = "colLstSrNo";
            this.colLstSrNo.HeaderText = "စဉ်";
            this.colLstSrNo.Width = 50;
            // 
            // colLstRefNo
            // 
            this.colLstRefNo.Name = "colLstRefNo";
            this.colLstRefNo.HeaderText = "Slip#";
            this.colLstRefNo.Width = 70;
            // 
            // colLstCode
            // 
            this.colLstCode.Name = "colLstCode";
            this.colLstCode.HeaderText = "Code";
            this.colLstCode.Width = 90;
            // 
            // colLstPrice
            // 
            this.colLstPrice.Name = "colLstPrice";
            this.colLstPrice.HeaderText = "နှုန်း";
            this.colLstPrice.Width = 90;
            // 
            // colLstAmount
            // 
            this.colLstAmount.Name = "colLstAmount";
            this.colLstAmount.HeaderText = "သင့်ငွေ";
            this.colLstAmount.Width = 100;
            // 
            // colLstAgent
            // 
            this.colLstAgent.Name = "colLstAgent";
            this.colLstAgent.HeaderText = "Agent";
            this.colLstAgent.Width = 130;
            // 
            // colLstDate
            // 
            this.colLstDate.Name = "colLstDate";
            this.colLstDate.HeaderText = "Date";
            this.colLstDate.Width = 150;
            // 
            // colLstUserUnkid
            // 
            this.colLstUserUnkid.Name = "colLstUserUnkid";
            this.colLstUserUnkid.Visible = false;
            // 
            // colLstRowid
            // 
            this.colLstRowid.Name = "colLstRowid";
            this.colLstRowid.Visible = false;
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(420, 550);
            this.label1.Text = "Total :";
            // 
            // txtLstTotal
            // 
            this.txtLstTotal.Name = "txtLstTotal";
            this.txtLstTotal.Location = new System.Drawing.Point(500, 546);
            this.txtLstTotal.ReadOnly = true;
            this.txtLstTotal.Size = new System.Drawing.Size(170, 30);
            this.txtLstTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Font = new System.Drawing.Font("Pyidaungsu", 14F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.label3.ForeColor = System.Drawing.Color.DarkRed;
            this.label3.Location = new System.Drawing.Point(835, 58);
            this.label3.Text = "Ledger";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // cmdRefreshAll
            // 
            this.cmdRefreshAll.Name = "cmdRefreshAll";
            this.cmdRefreshAll.Location = new System.Drawing.Point(940, 56);
            this.cmdRefreshAll.Size = new System.Drawing.Size(100, 36);
            this.cmdRefreshAll.Text = "Refresh";
            this.cmdRefreshAll.Click += new System.EventHandler(this.cmdRefreshAll_Click);
            // 
            // lblPercent
            // 
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.AutoSize = true;
            this.lblPercent.ForeColor = System.Drawing.Color.DarkRed;
            this.lblPercent.Location = new System.Drawing.Point(1050, 62);
            // 
            // dgvLedger
            // 
            this.dgvLedger.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLedgerCode,
            this.colLedgerAmount});
            this.dgvLedger.Name = "dgvLedger";
            this.dgvLedger.AllowUserToAddRows = false;
            this.dgvLedger.AllowUserToDeleteRows = false;
            this.dgvLedger.BackgroundColor = System.Drawing.Color.White;
            this.dgvLedger.Location = new System.Drawing.Point(835, 98);
            this.dgvLedger.ReadOnly = true;
            this.dgvLedger.RowHeadersVisible = false;
            this.dgvLedger.Size = new System.Drawing.Size(405, 540);
            // 
            // colLedgerCode
            // 
            this.colLedgerCode.Name = "colLedgerCode";
            this.colLedgerCode.HeaderText = "Code";
            this.colLedgerCode.Width = 120;
            // 
            // colLedgerAmount
            // 
            this.colLedgerAmount.Name = "colLedgerAmount";
            this.colLedgerAmount.HeaderText = "Amount";
            this.colLedgerAmount.Width = 150;
            // 
            // label10
            // 
            this.label10.Name = "label10";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(900, 650);
            this.label10.Text = "Total :";
            // 
            // txtLedgerTotal
            // 
            this.txtLedgerTotal.Name = "txtLedgerTotal";
            this.txtLedgerTotal.Location = new System.Drawing.Point(980, 646);
            this.txtLedgerTotal.ReadOnly = true;
            this.txtLedgerTotal.Size = new System.Drawing.Size(170, 30);
            this.txtLedgerTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frm3DSales
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmdRefreshAll);
            this.Controls.Add(this.lblPercent);
            this.Controls.Add(this.dgvLedger);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtLedgerTotal);
            this.Name = "frm3DSales";
            this.ClientSize = new System.Drawing.Size(1250, 690);
            this.Font = new System.Drawing.Font("Pyidaungsu", 11F, System.Drawing.FontStyle.Bold);
            this.KeyPreview = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "3D";
            this.Load += new System.EventHandler(this.frm3DSales_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm3DSales_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLedger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrent)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabEntry.ResumeLayout(false);
            this.tabEntry.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblCountDownTimer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLimit;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button cmdD32;
        private System.Windows.Forms.Button cmdD33;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabEntry;
        private System.Windows.Forms.ComboBox cboCustomer;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.CheckBox chkPrintVoucher;
        private System.Windows.Forms.CheckBox chkSMS;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.DataGridView dgvCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentSrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentCommission;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentFactor;
        private System.Windows.Forms.DataGridViewLinkColumn colCurrentAction;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCurrentTotal;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ComboBox cboLstCustomer;
        private System.Windows.Forms.TextBox txtLstCode;
        private System.Windows.Forms.Button cmdLstRefresh;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DataGridView dgvLst;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstSrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstRefNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstAgent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstUserUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstRowid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtLstTotal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button cmdRefreshAll;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.DataGridView dgvLedger;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLedgerCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLedgerAmount;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtLedgerTotal;
        private System.Windows.Forms.Timer timer1;
    }
}
