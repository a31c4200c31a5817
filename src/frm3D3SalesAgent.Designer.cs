namespace jalbeRix
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class frm3D3SalesAgent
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
            this.button4 = new Button();
            this.button5 = new Button();
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            this.timer1 = new Timer(this.components);
            this.panel14 = new Panel();
            this.button1 = new Button();
            this.lblCountDownTimer = new Label();
            this.txtLimit = new TextBox();
            this.lblTotalPercent = new Label();
            this.label2 = new Label();
            this.picLogo = new PictureBox();
            this.lblTitle = new Label();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.dgvLedger = new DataGridView();
            this.colLedgerCode = new DataGridViewTextBoxColumn();
            this.colLedgerAmount = new DataGridViewTextBoxColumn();
            this.panel12 = new Panel();
            this.label10 = new Label();
            this.txtLedgerTotal = new TextBox();
            this.panel10 = new Panel();
            this.label3 = new Label();
            this.cmdRefreshAll = new Button();
            this.lblPercent = new Label();
            this.tabControl1 = new TabControl();
            this.tabEntry = new TabPage();
            this.tableLayoutPanel8 = new TableLayoutPanel();
            this.dgvCurrent = new DataGridView();
            this.colCurrentSrNo = new DataGridViewTextBoxColumn();
            this.colCurrentCode = new DataGridViewTextBoxColumn();
            this.colCurrentPrice = new DataGridViewTextBoxColumn();
            this.colCurrentAmount = new DataGridViewTextBoxColumn();
            this.colCurrentCommission = new DataGridViewTextBoxColumn();
            this.colCurrentFactor = new DataGridViewTextBoxColumn();
            this.colCurrentType = new DataGridViewTextBoxColumn();
            this.colCurrentAction = new DataGridViewLinkColumn();
            this.panel23 = new Panel();
            this.button6 = new Button();
            this.lblBalance = new Label();
            this.lblUserUnit = new Label();
            this.chkSMS = new CheckBox();
            this.chkPrintVoucher = new CheckBox();
            this.cmdSave = new Button();
            this.cboCustomer = new ComboBox();
            this.txtCode = new TextBox();
            this.txtPrice = new TextBox();
            this.panel24 = new Panel();
            this.label8 = new Label();
            this.txtCurrentTotal = new TextBox();
            this.tabPage2 = new TabPage();
            this.tableLayoutPanel9 = new TableLayoutPanel();
            this.dgvLst = new DataGridView();
            this.colLstSrNo = new DataGridViewTextBoxColumn();
            this.colLstRefNo = new DataGridViewTextBoxColumn();
            this.colLstCode = new DataGridViewTextBoxColumn();
            this.colLstPrice = new DataGridViewTextBoxColumn();
            this.colLstAmount = new DataGridViewTextBoxColumn();
            this.colLstAgent = new DataGridViewTextBoxColumn();
            this.colLstDate = new DataGridViewTextBoxColumn();
            this.collstCommission = new DataGridViewTextBoxColumn();
            this.colLstFactor = new DataGridViewTextBoxColumn();
            this.colLstCreatedBy = new DataGridViewTextBoxColumn();
            this.colLstUserUnkid = new DataGridViewTextBoxColumn();
            this.colLstUnkid = new DataGridViewTextBoxColumn();
            this.colLstRowid = new DataGridViewTextBoxColumn();
            this.panel7 = new Panel();
            this.button7 = new Button();
            this.button2 = new Button();
            this.label9 = new Label();
            this.cmdLstRefresh = new Button();
            this.cboLstCustomer = new ComboBox();
            this.txtLstCode = new TextBox();
            this.panel8 = new Panel();
            this.label1 = new Label();
            this.txtLstTotal = new TextBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLedger)).BeginInit();
            this.panel12.SuspendLayout();
            this.panel10.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabEntry.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrent)).BeginInit();
            this.panel23.SuspendLayout();
            this.panel24.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLst)).BeginInit();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel14
            // 
            this.panel14.BackColor = Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(254)))), ((int)(((byte)(225)))));
            this.tableLayoutPanel1.SetColumnSpan(this.panel14, 2);
            this.panel14.Controls.Add(this.button1);
            this.panel14.Controls.Add(this.lblCountDownTimer);
            this.panel14.Controls.Add(this.txtLimit);
            this.panel14.Controls.Add(this.lblTotalPercent);
            this.panel14.Controls.Add(this.label2);
            this.panel14.Controls.Add(this.picLogo);
            this.panel14.Controls.Add(this.lblTitle);
            this.panel14.Dock = DockStyle.Fill;
            this.panel14.Location = new Point(0, 0);
            this.panel14.Margin = new Padding(0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new Size(720, 50);
            this.panel14.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.BackColor = Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.button1.Font = new Font("Pyidaungsu", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new Point(674, 9);
            this.button1.Name = "button1";
            this.button1.Size = new Size(40, 37);
            this.button1.TabIndex = 1;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblCountDownTimer
            // 
            this.lblCountDownTimer.BackColor = Color.Transparent;
            this.lblCountDownTimer.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCountDownTimer.ForeColor = Color.DarkRed;
            this.lblCountDownTimer.Location = new Point(417, 6);
            this.lblCountDownTimer.Name = "lblCountDownTimer";
            this.lblCountDownTimer.Size = new Size(181, 40);
            this.lblCountDownTimer.TabIndex = 0;
            this.lblCountDownTimer.Text = "-";
            this.lblCountDownTimer.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtLimit
            // 
            this.txtLimit.Font = new Font("Pyidaungsu", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtLimit.Location = new Point(537, 9);
            this.txtLimit.Name = "txtLimit";
            this.txtLimit.Size = new Size(80, 35);
            this.txtLimit.TabIndex = 2;
            this.txtLimit.TextAlign = HorizontalAlignment.Right;
            this.txtLimit.Visible = false;
            // 
            // lblTotalPercent
            // 
            this.lblTotalPercent.AutoSize = true;
            this.lblTotalPercent.Font = new Font("Pyidaungsu", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPercent.ForeColor = Color.DarkRed;
            this.lblTotalPercent.Location = new Point(619, 15);
            this.lblTotalPercent.Name = "lblTotalPercent";
            this.lblTotalPercent.Size = new Size(56, 24);
            this.lblTotalPercent.TabIndex = 0;
            this.lblTotalPercent.Text = "Percent";
            this.lblTotalPercent.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Pyidaungsu", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.DarkRed;
            this.label2.Location = new Point(553, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(44, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = "Break";
            this.label2.Visible = false;
            // 
            // picLogo
            // 
            this.picLogo.Location = new Point(1, 0);
            this.picLogo.Margin = new Padding(0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new Size(50, 50);
            this.picLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picLogo.TabIndex = 1;
            this.picLogo.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Pyidaungsu", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = Color.Maroon;
            this.lblTitle.Location = new Point(54, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(141, 26);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "3D အထိုင်၊ အပါ၊ အတွဲ";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.dgvLedger, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel12, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.panel10, 0, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(0, 0);
            this.tableLayoutPanel3.Margin = new Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel3.Size = new Size(210, 645);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // dgvLedger
            // 
            this.dgvLedger.AllowUserToAddRows = false;
            this.dgvLedger.AllowUserToDeleteRows = false;
            this.dgvLedger.AllowUserToResizeRows = false;
            this.dgvLedger.BackgroundColor = Color.White;
            this.dgvLedger.ColumnHeadersHeight = 35;
            this.dgvLedger.Columns.AddRange(new DataGridViewColumn[] {
            this.colLedgerCode,
            this.colLedgerAmount});
            this.dgvLedger.Dock = DockStyle.Fill;
            this.dgvLedger.Location = new Point(0, 0);
            this.dgvLedger.Name = "dgvLedger";
            this.dgvLedger.ReadOnly = true;
            this.dgvLedger.RowHeadersVisible = false;
            this.dgvLedger.RowHeadersWidth = 62;
            this.dgvLedger.Size = new Size(204, 559);
            this.dgvLedger.TabIndex = 3;
            // 
            // colLedgerCode
            // 
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colLedgerCode.DefaultCellStyle = dataGridViewCellStyle13;
            this.colLedgerCode.HeaderText = "Code";
            this.colLedgerCode.MinimumWidth = 8;
            this.colLedgerCode.Name = "colLedgerCode";
            this.colLedgerCode.ReadOnly = true;
            this.colLedgerCode.Width = 60;
            // 
            // colLedgerAmount
            // 
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "#,##0";
            dataGridViewCellStyle14.NullValue = null;
            this.colLedgerAmount.DefaultCellStyle = dataGridViewCellStyle14;
            this.colLedgerAmount.HeaderText = "Amount";
            this.colLedgerAmount.MinimumWidth = 8;
            this.colLedgerAmount.Name = "colLedgerAmount";
            this.colLedgerAmount.ReadOnly = true;
            this.colLedgerAmount.Width = 90;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label10);
            this.panel12.Controls.Add(this.txtLedgerTotal);
            this.panel12.Dock = DockStyle.Fill;
            this.panel12.Location = new Point(0, 605);
            this.panel12.Margin = new Padding(0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new Size(210, 40);
            this.panel12.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Pyidaungsu", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new Point(7, 10);
            this.label10.Name = "label10";
            this.label10.Size = new Size(42, 21);
            this.label10.TabIndex = 3;
            this.label10.Text = "Total :";
            // 
            // txtLedgerTotal
            // 
            this.txtLedgerTotal.Font = new Font("Pyidaungsu", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtLedgerTotal.Location = new Point(53, 6);
            this.txtLedgerTotal.Name = "txtLedgerTotal";
            this.txtLedgerTotal.Size = new Size(127, 28);
            this.txtLedgerTotal.TabIndex = 2;
            this.txtLedgerTotal.TextAlign = HorizontalAlignment.Right;
            // 
            // panel10
            // 
            this.panel10.BackColor = SystemColors.Control;
            this.panel23.Controls.Add(this.button5);
            this.panel23.Controls.Add(this.button4);
            this.panel10.Controls.Add(this.label3);
            this.panel10.Controls.Add(this.cmdRefreshAll);
            this.panel10.Controls.Add(this.lblPercent);
            this.panel10.Dock = DockStyle.Fill;
            this.panel10.Location = new Point(0, 0);
            this.panel10.Margin = new Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new Size(210, 40);
            this.panel10.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Cursor = Cursors.Hand;
            this.label3.Font = new Font("Pyidaungsu", 14.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.DarkRed;
            this.label3.Location = new Point(4, 4);
            this.label3.Name = "label3";
            this.label3.Size = new Size(70, 33);
            this.label3.TabIndex = 0;
            this.label3.Text = "Ledger";
            // 
            // cmdRefreshAll
            // 
            this.cmdRefreshAll.BackColor = Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.cmdRefreshAll.Font = new Font("Pyidaungsu", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmdRefreshAll.ImageAlign = ContentAlignment.MiddleLeft;
            this.cmdRefreshAll.Location = new Point(77, 6);
            this.cmdRefreshAll.Name = "cmdRefreshAll";
            this.cmdRefreshAll.Size = new Size(31, 31);
            this.cmdRefreshAll.TabIndex = 5;
            this.cmdRefreshAll.TextAlign = ContentAlignment.MiddleRight;
            this.cmdRefreshAll.UseVisualStyleBackColor = false;
            this.cmdRefreshAll.Click += new System.EventHandler(this.button2_Click);
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.Font = new Font("Pyidaungsu", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblPercent.ForeColor = Color.DarkRed;
            this.lblPercent.Location = new Point(123, 8);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new Size(56, 24);
            this.lblPercent.TabIndex = 0;
            this.lblPercent.Text = "Percent";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabEntry);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Font = new Font("Pyidaungsu", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.ItemSize = new Size(185, 35);
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Margin = new Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(498, 645);
            this.tabControl1.SizeMode = TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabEntry
            // 
            this.tabEntry.Controls.Add(this.tableLayoutPanel8);
            this.tabEntry.Location = new Point(4, 39);
            this.tabEntry.Name = "tabEntry";
            this.tabEntry.Size = new Size(490, 602);
            this.tabEntry.TabIndex = 0;
            this.tabEntry.Text = "Entry";
            this.tabEntry.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.dgvCurrent, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.panel23, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.panel24, 0, 2);
            this.tableLayoutPanel8.Dock = DockStyle.Fill;
            this.tableLayoutPanel8.Location = new Point(0, 0);
            this.tableLayoutPanel8.Margin = new Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 3;
            this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel8.Size = new Size(490, 602);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // dgvCurrent
            // 
            this.dgvCurrent.AllowUserToAddRows = false;
            this.dgvCurrent.AllowUserToDeleteRows = false;
            this.dgvCurrent.AllowUserToResizeRows = false;
            this.dgvCurrent.BackgroundColor = Color.White;
            this.dgvCurrent.ColumnHeadersHeight = 35;
            this.dgvCurrent.Columns.AddRange(new DataGridViewColumn[] {
            this.colCurrentSrNo,
            this.colCurrentCode,
            this.colCurrentPrice,
            this.colCurrentAmount,
            this.colCurrentCommission,
            this.colCurrentFactor,
            this.colCurrentType,
            this.colCurrentAction});
            this.dgvCurrent.Dock = DockStyle.Fill;
            this.dgvCurrent.Location = new Point(3, 83);
            this.dgvCurrent.Name = "dgvCurrent";
            this.dgvCurrent.ReadOnly = true;
            this.dgvCurrent.RowHeadersVisible = false;
            this.dgvCurrent.RowHeadersWidth = 62;
            this.dgvCurrent.RowTemplate.Height = 35;
            this.dgvCurrent.Size = new Size(484, 476);
            this.dgvCurrent.TabIndex = 0;
            this.dgvCurrent.CellContentClick += new DataGridViewCellEventHandler(this.dgvCurrent_CellContentClick);
            // 
            // colCurrentSrNo
            // 
            this.colCurrentSrNo.HeaderText = "စဉ်";
            this.colCurrentSrNo.MinimumWidth = 8;
            this.colCurrentSrNo.Name = "colCurrentSrNo";
            this.colCurrentSrNo.ReadOnly = true;
            this.colCurrentSrNo.Width = 40;
            // 
            // colCurrentCode
            // 
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colCurrentCode.DefaultCellStyle = dataGridViewCellStyle15;
            this.colCurrentCode.HeaderText = "Code";
            this.colCurrentCode.MinimumWidth = 8;
            this.colCurrentCode.Name = "colCurrentCode";
            this.colCurrentCode.ReadOnly = true;
            this.colCurrentCode.Width = 80;
            // 
            // colCurrentPrice
            // 
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "#,##0";
            this.colCurrentPrice.DefaultCellStyle = dataGridViewCellStyle16;
            this.colCurrentPrice.HeaderText = "နှုန်း";
            this.colCurrentPrice.MinimumWidth = 8;
            this.colCurrentPrice.Name = "colCurrentPrice";
            this.colCurrentPrice.ReadOnly = true;
            this.colCurrentPrice.Width = 90;
            // 
            // colCurrentAmount
            // 
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "#,##0";
            this.colCurrentAmount.DefaultCellStyle = dataGridViewCellStyle17;
            this.colCurrentAmount.HeaderText = "သင့်ငွေ";
            this.colCurrentAmount.MinimumWidth = 8;
            this.colCurrentAmount.Name = "colCurrentAmount";
            this.colCurrentAmount.ReadOnly = true;
            this.colCurrentAmount.Width = 120;
            // 
            // colCurrentCommission
            // 
            this.colCurrentCommission.HeaderText = "ကော်";
            this.colCurrentCommission.MinimumWidth = 8;
            this.colCurrentCommission.Name = "colCurrentCommission";
            this.colCurrentCommission.ReadOnly = true;
            this.colCurrentCommission.Width = 50;
            // 
            // colCurrentFactor
            // 
            this.colCurrentFactor.HeaderText = "အဆ";
            this.colCurrentFactor.MinimumWidth = 8;
            this.colCurrentFactor.Name = "colCurrentFactor";
            this.colCurrentFactor.ReadOnly = true;
            this.colCurrentFactor.Width = 60;
            // 
            // colCurrentType
            // 
            this.colCurrentType.HeaderText = "Type";
            this.colCurrentType.Name = "colCurrentType";
            this.colCurrentType.ReadOnly = true;
            this.colCurrentType.Visible = false;
            // 
            // colCurrentAction
            // 
            this.colCurrentAction.HeaderText = " ";
            this.colCurrentAction.MinimumWidth = 8;
            this.colCurrentAction.Name = "colCurrentAction";
            this.colCurrentAction.ReadOnly = true;
            this.colCurrentAction.Resizable = DataGridViewTriState.True;
            this.colCurrentAction.SortMode = DataGridViewColumnSortMode.Automatic;
            this.colCurrentAction.Text = "X";
            this.colCurrentAction.Width = 30;
            // 
            // panel23
            // 
            this.panel23.BackColor = Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.panel23.Controls.Add(this.button6);
            this.panel23.Controls.Add(this.lblBalance);
            this.panel23.Controls.Add(this.lblUserUnit);
            this.panel23.Controls.Add(this.chkSMS);
            this.panel23.Controls.Add(this.chkPrintVoucher);
            this.panel23.Controls.Add(this.cmdSave);
            this.panel23.Controls.Add(this.cboCustomer);
            this.panel23.Controls.Add(this.txtCode);
            this.panel23.Controls.Add(this.txtPrice);
            this.panel23.Dock = DockStyle.Fill;
            this.panel23.Location = new Point(0, 0);
            this.panel23.Margin = new Padding(0);
            this.panel23.Name = "panel23";
            this.panel23.Size = new Size(490, 80);
            this.panel23.TabIndex = 1;
            // 
            // button6
            // 
            this.button6.BackColor = Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.button6.Font = new Font("Pyidaungsu", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button6.Location = new Point(433, 2);
            this.button6.Name = "button6";
            this.button6.Size = new Size(36, 35);
            this.button6.TabIndex = 7;
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Visible = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // lblBalance
            // 
            this.lblBalance.BackColor = Color.Transparent;
            this.lblBalance.Font = new Font("Pyidaungsu", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBalance.ForeColor = Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblBalance.Location = new Point(271, 10);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new Size(113, 27);
            this.lblBalance.TabIndex = 3;
            this.lblBalance.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblUserUnit
            // 
            this.lblUserUnit.BackColor = Color.Transparent;
            this.lblUserUnit.Font = new Font("Pyidaungsu", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblUserUnit.ForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblUserUnit.Location = new Point(355, 11);
            this.lblUserUnit.Name = "lblUserUnit";
            this.lblUserUnit.Size = new Size(78, 27);
            this.lblUserUnit.TabIndex = 3;
            this.lblUserUnit.Text = "Unit";
            this.lblUserUnit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // chkSMS
            // 
            this.chkSMS.AutoSize = true;
            this.chkSMS.Checked = true;
            this.chkSMS.CheckState = CheckState.Checked;
            this.chkSMS.Font = new Font("Pyidaungsu", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkSMS.Location = new Point(316, 46);
            this.chkSMS.Name = "chkSMS";
            this.chkSMS.Size = new Size(50, 25);
            this.chkSMS.TabIndex = 4;
            this.chkSMS.Text = "SMS";
            this.chkSMS.UseVisualStyleBackColor = true;
            // 
            // chkPrintVoucher
            // 
            this.chkPrintVoucher.AutoSize = true;
            this.chkPrintVoucher.Checked = true;
            this.chkPrintVoucher.CheckState = CheckState.Checked;
            this.chkPrintVoucher.Font = new Font("Pyidaungsu", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkPrintVoucher.Location = new Point(259, 46);
            this.chkPrintVoucher.Name = "chkPrintVoucher";
            this.chkPrintVoucher.Size = new Size(54, 25);
            this.chkPrintVoucher.TabIndex = 4;
            this.chkPrintVoucher.Text = "Print";
            this.chkPrintVoucher.UseVisualStyleBackColor = true;
            // 
            // cmdSave
            // 
            this.cmdSave.BackColor = Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.cmdSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.cmdSave.Location = new Point(373, 38);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Padding = new Padding(2);
            this.cmdSave.Size = new Size(114, 37);
            this.cmdSave.TabIndex = 3;
            this.cmdSave.Text = "SAVE (F9)";
            this.cmdSave.TextAlign = ContentAlignment.MiddleRight;
            this.cmdSave.UseVisualStyleBackColor = false;
            this.cmdSave.Click += new System.EventHandler(this.button3_Click);
            // 
            // cboCustomer
            // 
            this.cboCustomer.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboCustomer.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboCustomer.FormattingEnabled = true;
            this.cboCustomer.Location = new Point(6, 7);
            this.cboCustomer.Name = "cboCustomer";
            this.cboCustomer.Size = new Size(147, 34);
            this.cboCustomer.TabIndex = 0;
            this.cboCustomer.SelectedIndexChanged += new System.EventHandler(this.cboCustomer_SelectedIndexChanged);
            this.cboCustomer.KeyDown += new KeyEventHandler(this.cboCustomer_KeyDown);
            // 
            // txtCode
            // 
            this.txtCode.Font = new Font("Pyidaungsu", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtCode.Location = new Point(7, 44);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(60, 30);
            this.txtCode.TabIndex = 2;
            this.txtCode.Tag = "Code";
            this.txtCode.Text = "Code";
            this.txtCode.KeyDown += new KeyEventHandler(this.txtCode_KeyDown);
            this.txtCode.KeyPress += new KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // txtPrice
            // 
            this.txtPrice.Font = new Font("Pyidaungsu", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice.Location = new Point(75, 44);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new Size(78, 30);
            this.txtPrice.TabIndex = 2;
            this.txtPrice.Tag = "Price";
            this.txtPrice.Text = "Price";
            this.txtPrice.Enter += new System.EventHandler(this.txtPrice_Enter);
            this.txtPrice.KeyDown += new KeyEventHandler(this.txtPrice_KeyDown);
            this.txtPrice.KeyPress += new KeyPressEventHandler(this.txtPrice_KeyPress);
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.label8);
            this.panel24.Controls.Add(this.txtCurrentTotal);
            this.panel24.Dock = DockStyle.Fill;
            this.panel24.Location = new Point(0, 562);
            this.panel24.Margin = new Padding(0);
            this.panel24.Name = "panel24";
            this.panel24.Size = new Size(490, 40);
            this.panel24.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Pyidaungsu", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(153, 12);
            this.label8.Name = "label8";
            this.label8.Size = new Size(42, 21);
            this.label8.TabIndex = 3;
            this.label8.Text = "Total :";
            // 
            // txtCurrentTotal
            // 
            this.txtCurrentTotal.Font = new Font("Pyidaungsu", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentTotal.Location = new Point(224, 7);
            this.txtCurrentTotal.Name = "txtCurrentTotal";
            this.txtCurrentTotal.Size = new Size(129, 28);
            this.txtCurrentTotal.TabIndex = 2;
            this.txtCurrentTotal.TextAlign = HorizontalAlignment.Right;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableLayoutPanel9);
            this.tabPage2.Location = new Point(4, 39);
            this.tabPage2.Margin = new Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(490, 602);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Listing";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.dgvLst, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.panel7, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.panel8, 0, 2);
            this.tableLayoutPanel9.Dock = DockStyle.Fill;
            this.tableLayoutPanel9.Location = new Point(0, 0);
            this.tableLayoutPanel9.Margin = new Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 3;
            this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel9.Size = new Size(490, 602);
            this.tableLayoutPanel9.TabIndex = 0;
            // 
            // dgvLst
            // 
            this.dgvLst.AllowUserToAddRows = false;
            this.dgvLst.AllowUserToDeleteRows = false;
            this.dgvLst.AllowUserToResizeRows = false;
            this.dgvLst.BackgroundColor = Color.White;
            this.dgvLst.ColumnHeadersHeight = 35;
            this.dgvLst.Columns.AddRange(new DataGridViewColumn[] {
            this.colLstSrNo,
            this.colLstRefNo,
            this.colLstCode,
            this.colLstPrice,
            this.colLstAmount,
            this.colLstAgent,
            this.colLstDate,
            this.collstCommission,
            this.colLstFactor,
            this.colLstCreatedBy,
            this.colLstUserUnkid,
            this.colLstUnkid,
            this.colLstRowid});
            this.dgvLst.Dock = DockStyle.Fill;
            this.dgvLst.Location = new Point(0, 0);
            this.dgvLst.Name = "dgvLst";
            this.dgvLst.ReadOnly = true;
            this.dgvLst.RowHeadersVisible = false;
            this.dgvLst.RowHeadersWidth = 62;
            this.dgvLst.RowTemplate.Height = 27;
            this.dgvLst.Size = new Size(484, 481);
            this.dgvLst.TabIndex = 1;
            this.dgvLst.CellContentClick += new DataGridViewCellEventHandler(this.dgvLst_CellContentClick);
            this.dgvLst.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgvLst_CellMouseDoubleClick);
            // 
            // colLstSrNo
            // 
            this.colLstSrNo.HeaderText = "စဉ်";
            this.colLstSrNo.MinimumWidth = 8;
            this.colLstSrNo.Name = "colLstSrNo";
            this.colLstSrNo.ReadOnly = true;
            this.colLstSrNo.Width = 40;
            // 
            // colLstRefNo
            // 
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colLstRefNo.DefaultCellStyle = dataGridViewCellStyle18;
            this.colLstRefNo.HeaderText = "Slip#";
            this.colLstRefNo.MinimumWidth = 8;
            this.colLstRefNo.Name = "colLstRefNo";
            this.colLstRefNo.ReadOnly = true;
            this.colLstRefNo.Width = 50;
            // 
            // colLstCode
            // 
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colLstCode.DefaultCellStyle = dataGridViewCellStyle19;
            this.colLstCode.HeaderText = "Code";
            this.colLstCode.MinimumWidth = 8;
            this.colLstCode.Name = "colLstCode";
            this.colLstCode.ReadOnly = true;
            this.colLstCode.Width = 70;
            // 
            // colLstPrice
            // 
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "#,##0";
            this.colLstPrice.DefaultCellStyle = dataGridViewCellStyle20;
            this.colLstPrice.HeaderText = "နှုန်း";
            this.colLstPrice.MinimumWidth = 8;
            this.colLstPrice.Name = "colLstPrice";
            this.colLstPrice.ReadOnly = true;
            this.colLstPrice.Width = 60;
            // 
            // colLstAmount
            // 
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Format = "#,##0";
            this.colLstAmount.DefaultCellStyle = dataGridViewCellStyle21;
            this.colLstAmount.HeaderText = "သင့်ငွေ";
            this.colLstAmount.MinimumWidth = 8;
            this.colLstAmount.Name = "colLstAmount";
            this.colLstAmount.ReadOnly = true;
            this.colLstAmount.Width = 70;
            // 
            // colLstAgent
            // 
            this.colLstAgent.HeaderText = "Agent";
            this.colLstAgent.MinimumWidth = 8;
            this.colLstAgent.Name = "colLstAgent";
            this.colLstAgent.ReadOnly = true;
            this.colLstAgent.Width = 70;
            // 
            // colLstDate
            // 
            this.colLstDate.HeaderText = "Date";
            this.colLstDate.MinimumWidth = 8;
            this.colLstDate.Name = "colLstDate";
            this.colLstDate.ReadOnly = true;
            this.colLstDate.Width = 70;
            // 
            // collstCommission
            // 
            this.collstCommission.HeaderText = "ကော်";
            this.collstCommission.MinimumWidth = 8;
            this.collstCommission.Name = "collstCommission";
            this.collstCommission.ReadOnly = true;
            this.collstCommission.Width = 50;
            // 
            // colLstFactor
            // 
            this.colLstFactor.HeaderText = "အဆ";
            this.colLstFactor.MinimumWidth = 8;
            this.colLstFactor.Name = "colLstFactor";
            this.colLstFactor.ReadOnly = true;
            this.colLstFactor.Width = 60;
            // 
            // colLstCreatedBy
            // 
            this.colLstCreatedBy.HeaderText = "CreatedBy";
            this.colLstCreatedBy.Name = "colLstCreatedBy";
            this.colLstCreatedBy.ReadOnly = true;
            // 
            // colLstUserUnkid
            // 
            this.colLstUserUnkid.HeaderText = "UserUnkid";
            this.colLstUserUnkid.Name = "colLstUserUnkid";
            this.colLstUserUnkid.ReadOnly = true;
            this.colLstUserUnkid.Visible = false;
            // 
            // colLstUnkid
            // 
            this.colLstUnkid.HeaderText = "Unkid";
            this.colLstUnkid.Name = "colLstUnkid";
            this.colLstUnkid.ReadOnly = true;
            this.colLstUnkid.Visible = false;
            // 
            // colLstRowid
            // 
            this.colLstRowid.HeaderText = "Rowid";
            this.colLstRowid.Name = "colLstRowid";
            this.colLstRowid.ReadOnly = true;
            this.colLstRowid.Visible = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.button7);
            this.panel7.Controls.Add(this.button2);
            this.panel7.Controls.Add(this.label9);
            this.panel7.Controls.Add(this.cmdLstRefresh);
            this.panel7.Controls.Add(this.cboLstCustomer);
            this.panel7.Controls.Add(this.txtLstCode);
            this.panel7.Dock = DockStyle.Fill;
            this.panel7.Location = new Point(0, 0);
            this.panel7.Margin = new Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(490, 80);
            this.panel7.TabIndex = 1;
            // 
            // button7
            // 
            this.button7.BackColor = Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.button7.Font = new Font("Pyidaungsu", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button7.Location = new Point(371, 8);
            this.button7.Name = "button7";
            this.button7.Size = new Size(40, 37);
            this.button7.TabIndex = 8;
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button2
            // 
            this.button2.BackColor = Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.button2.Font = new Font("Pyidaungsu", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new Point(327, 8);
            this.button2.Name = "button2";
            this.button2.Size = new Size(40, 37);
            this.button2.TabIndex = 6;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(172, 13);
            this.label9.Name = "label9";
            this.label9.Size = new Size(44, 26);
            this.label9.TabIndex = 5;
            this.label9.Text = "Code";
            // 
            // cmdLstRefresh
            // 
            this.cmdLstRefresh.BackColor = Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.cmdLstRefresh.Location = new Point(283, 8);
            this.cmdLstRefresh.Name = "cmdLstRefresh";
            this.cmdLstRefresh.Size = new Size(40, 37);
            this.cmdLstRefresh.TabIndex = 4;
            this.cmdLstRefresh.UseVisualStyleBackColor = false;
            this.cmdLstRefresh.Click += new System.EventHandler(this.cmdLstRefresh_Click);
            // 
            // cboLstCustomer
            // 
            this.cboLstCustomer.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboLstCustomer.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboLstCustomer.FormattingEnabled = true;
            this.cboLstCustomer.Location = new Point(5, 5);
            this.cboLstCustomer.Name = "cboLstCustomer";
            this.cboLstCustomer.Size = new Size(153, 34);
            this.cboLstCustomer.TabIndex = 1;
            // 
            // txtLstCode
            // 
            this.txtLstCode.Font = new Font("Pyidaungsu", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtLstCode.Location = new Point(218, 11);
            this.txtLstCode.Name = "txtLstCode";
            this.txtLstCode.Size = new Size(60, 30);
            this.txtLstCode.TabIndex = 3;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label1);
            this.panel8.Controls.Add(this.txtLstTotal);
            this.panel8.Dock = DockStyle.Fill;
            this.panel8.Location = new Point(0, 567);
            this.panel8.Margin = new Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(490, 35);
            this.panel8.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Pyidaungsu", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(193, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(42, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "Total :";
            // 
            // txtLstTotal
            // 
            this.txtLstTotal.Font = new Font("Pyidaungsu", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtLstTotal.Location = new Point(239, 4);
            this.txtLstTotal.Name = "txtLstTotal";
            this.txtLstTotal.Size = new Size(129, 28);
            this.txtLstTotal.TabIndex = 0;
            this.txtLstTotal.TextAlign = HorizontalAlignment.Right;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel14, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(720, 701);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // button4
            // 
            this.button4.Font = new Font("Pyidaungsu", 9F, FontStyle.Bold);
            this.button4.Location = new Point(373, 2);
            this.button4.Size = new Size(58, 32);
            this.button4.Text = "Hot";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.button4.Name = "button4";
            // 
            // button5
            // 
            this.button5.Font = new Font("Pyidaungsu", 9F, FontStyle.Bold);
            this.button5.Location = new Point(226, 2);
            this.button5.Size = new Size(72, 32);
            this.button5.Text = "Cover";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.button5.Name = "button5";
            // 
            // frm3D3SalesAgent
            // 
            this.AutoScaleDimensions = new SizeF(6F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(720, 701);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new Font("Pyidaungsu", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Margin = new Padding(3, 5, 3, 5);
            this.MinimizeBox = false;
            this.Name = "frm3D3SalesAgent";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "3D အထိုင်၊ အပါ၊ အတွဲ";
            this.FormClosing += new FormClosingEventHandler(this.frmD2Sales_FormClosing);
            this.Load += new System.EventHandler(this.frmD2Sales_Load);
            this.KeyDown += new KeyEventHandler(this.frm3D3Sales_KeyDown);
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLedger)).EndInit();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabEntry.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrent)).EndInit();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLst)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Panel panel14;
        private TableLayoutPanel tableLayoutPanel1;
        private TabControl tabControl1;
        private TabPage tabEntry;
        private TableLayoutPanel tableLayoutPanel8;
        private DataGridView dgvCurrent;
        private Panel panel23;
        private Button button6;
        private Label lblBalance;
        private Label lblUserUnit;
        private CheckBox chkSMS;
        private CheckBox chkPrintVoucher;
        private Button cmdSave;
        private ComboBox cboCustomer;
        private TextBox txtCode;
        private TextBox txtPrice;
        private Panel panel24;
        private Label label8;
        private TextBox txtCurrentTotal;
        private TabPage tabPage2;
        private TableLayoutPanel tableLayoutPanel9;
        private DataGridView dgvLst;
        private Panel panel7;
        private Button button7;
        private Button button2;
        private Label label9;
        private Button cmdLstRefresh;
        private ComboBox cboLstCustomer;
        private TextBox txtLstCode;
        private Panel panel8;
        private Label label1;
        private TextBox txtLstTotal;
        private TableLayoutPanel tableLayoutPanel3;
        private DataGridView dgvLedger;
        private DataGridViewTextBoxColumn colLedgerCode;
        private DataGridViewTextBoxColumn colLedgerAmount;
        private Panel panel12;
        private Label label10;
        private TextBox txtLedgerTotal;
        private Panel panel10;
        private Label label3;
        private Button cmdRefreshAll;
        private Label lblPercent;
        private Button button1;
        private Label lblCountDownTimer;
        private TextBox txtLimit;
        private Label lblTotalPercent;
        private Label label2;
        private PictureBox picLogo;
        private Label lblTitle;
        private DataGridViewTextBoxColumn colCurrentSrNo;
        private DataGridViewTextBoxColumn colCurrentCode;
        private DataGridViewTextBoxColumn colCurrentPrice;
        private DataGridViewTextBoxColumn colCurrentAmount;
        private DataGridViewTextBoxColumn colCurrentCommission;
        private DataGridViewTextBoxColumn colCurrentFactor;
        private DataGridViewTextBoxColumn colCurrentType;
        private DataGridViewLinkColumn colCurrentAction;
        private DataGridViewTextBoxColumn colLstSrNo;
        private DataGridViewTextBoxColumn colLstRefNo;
        private DataGridViewTextBoxColumn colLstCode;
        private DataGridViewTextBoxColumn colLstPrice;
        private DataGridViewTextBoxColumn colLstAmount;
        private DataGridViewTextBoxColumn colLstAgent;
        private DataGridViewTextBoxColumn colLstDate;
        private DataGridViewTextBoxColumn collstCommission;
        private DataGridViewTextBoxColumn colLstFactor;
        private DataGridViewTextBoxColumn colLstCreatedBy;
        private DataGridViewTextBoxColumn colLstUserUnkid;
        private DataGridViewTextBoxColumn colLstUnkid;
        private DataGridViewTextBoxColumn colLstRowid;
        private Button button4;
        private Button button5;
    }
}
