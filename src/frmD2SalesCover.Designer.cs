namespace jalbeRix
{
    partial class frmD2SalesCover
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLimit = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.lblBalance = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblCountDownTimer = new System.Windows.Forms.Label();
            this.cmdChangePeriod = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.panel22 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.colg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colf0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colf1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colf2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colf3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colf4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colf5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colf6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colf7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colf8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colf9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabEntry = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.panel23 = new System.Windows.Forms.Panel();
            this.cboCustomer = new System.Windows.Forms.ComboBox();
            this.lblUserUnit = new System.Windows.Forms.Label();
            this.chkPrintVoucher = new System.Windows.Forms.CheckBox();
            this.chkSMS = new System.Windows.Forms.CheckBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdNew = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvCurrent = new System.Windows.Forms.DataGridView();
            this.colCurrentSrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentCodeDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentCommission = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentAction = new System.Windows.Forms.DataGridViewLinkColumn();
            this.panel24 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCurrentTotal = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.cboLstCustomer = new System.Windows.Forms.ComboBox();
            this.cboAgentCustomer = new System.Windows.Forms.ComboBox();
            this.txtLstCode = new System.Windows.Forms.TextBox();
            this.cmdLstRefresh = new System.Windows.Forms.Button();
            this.chkSarList = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtCreatedBy = new System.Windows.Forms.TextBox();
            this.button9 = new System.Windows.Forms.Button();
            this.panel11 = new System.Windows.Forms.Panel();
            this.dgvLst = new System.Windows.Forms.DataGridView();
            this.colLstSrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstRefNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstAgent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.collstCommission = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstUserUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstRowid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLstTotal = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBuyTotal = new System.Windows.Forms.TextBox();
            this.lblCodeTotal = new System.Windows.Forms.Label();
            this.txtSalesTotal = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdRefreshAll = new System.Windows.Forms.Button();
            this.cmdLedgerSMS = new System.Windows.Forms.Button();
            this.panel20 = new System.Windows.Forms.Panel();
            this.dgvLedger = new System.Windows.Forms.DataGridView();
            this.colLedgerCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLedgerAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel25 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.txtLedgerTotal = new System.Windows.Forms.TextBox();
            this.lblTotalPercent = new System.Windows.Forms.Label();
            this.lblPercent = new System.Windows.Forms.Label();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHotTotal = new System.Windows.Forms.TextBox();
            this.dgvHot = new System.Windows.Forms.DataGridView();
            this.colHotCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHotAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.button10 = new System.Windows.Forms.Button();
            this.panel10 = new System.Windows.Forms.Panel();
            this.txtOverTotal = new System.Windows.Forms.TextBox();
            this.dgvOver = new System.Windows.Forms.DataGridView();
            this.colOverCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOverAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLedger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOver)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabEntry.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel24.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel25.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel10.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0,0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0,1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Controls.Add(this.picLogo, 0,0);
            this.tableLayoutPanel2.Controls.Add(this.lblTitle, 1,0);
            this.tableLayoutPanel2.Controls.Add(this.panel5, 2,0);
            this.tableLayoutPanel2.Controls.Add(this.panel8, 3,0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // picLogo
            // 
            this.picLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.Name = "picLogo";
            this.picLogo.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Pyidaungsu", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Text = "2D";
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblBalance);
            this.panel5.Controls.Add(this.button1);
            this.panel5.Controls.Add(this.txtLimit);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Name = "panel5";
            this.panel5.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 16);
            this.label2.Size = new System.Drawing.Size(40, 22);
            this.label2.Text = "Limit";
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            // 
            // txtLimit
            // 
            this.txtLimit.Location = new System.Drawing.Point(46, 12);
            this.txtLimit.Size = new System.Drawing.Size(120, 27);
            this.txtLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLimit.Name = "txtLimit";
            this.txtLimit.TabIndex = 1;
            this.txtLimit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLimit_KeyDown);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(170, 11);
            this.button1.Size = new System.Drawing.Size(60, 29);
            this.button1.Text = "Save";
            this.button1.Name = "button1";
            this.button1.TabIndex = 2;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblBalance
            // 
            this.lblBalance.Location = new System.Drawing.Point(236, 16);
            this.lblBalance.Size = new System.Drawing.Size(150, 22);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.TabIndex = 3;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.cmdChangePeriod);
            this.panel8.Controls.Add(this.lblCountDownTimer);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Name = "panel8";
            this.panel8.TabIndex = 3;
            // 
            // lblCountDownTimer
            // 
            this.lblCountDownTimer.Location = new System.Drawing.Point(4, 16);
            this.lblCountDownTimer.Size = new System.Drawing.Size(80, 22);
            this.lblCountDownTimer.Name = "lblCountDownTimer";
            this.lblCountDownTimer.TabIndex = 0;
            // 
            // cmdChangePeriod
            // 
            this.cmdChangePeriod.Location = new System.Drawing.Point(88, 8);
            this.cmdChangePeriod.Size = new System.Drawing.Size(160, 36);
            this.cmdChangePeriod.Name = "cmdChangePeriod";
            this.cmdChangePeriod.TabIndex = 1;
            this.cmdChangePeriod.Click += new System.EventHandler(this.cmdChangePeriod_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel3);
            this.panel2.Controls.Add(this.panel9);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 1;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.tableLayoutPanel7);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Size = new System.Drawing.Size(10, 10);
            this.panel9.Visible = false;
            this.panel9.Name = "panel9";
            this.panel9.TabIndex = 0;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.Controls.Add(this.panel22, 0,0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.panel6);
            this.panel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel22.Name = "panel22";
            this.panel22.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.dgv);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Name = "panel6";
            this.panel6.TabIndex = 0;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colg,
            this.colf0,
            this.col0,
            this.colf1,
            this.col1,
            this.colf2,
            this.col2,
            this.colf3,
            this.col3,
            this.colf4,
            this.col4,
            this.colf5,
            this.col5,
            this.colf6,
            this.col6,
            this.colf7,
            this.col7,
            this.colf8,
            this.col8,
            this.colf9,
            this.col9});
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Visible = false;
            this.dgv.Name = "dgv";
            this.dgv.TabIndex = 0;
            // 
            // colg
            // 
            this.colg.HeaderText = "colg";
            this.colg.Name = "colg";
            // 
            // colf0
            // 
            this.colf0.HeaderText = "colf0";
            this.colf0.Name = "colf0";
            // 
            // col0
            // 
            this.col0.HeaderText = "col0";
            this.col0.Name = "col0";
            // 
            // colf1
            // 
            this.colf1.HeaderText = "colf1";
            this.colf1.Name = "colf1";
            // 
            // col1
            // 
            this.col1.HeaderText = "col1";
            this.col1.Name = "col1";
            // 
            // colf2
            // 
            this.colf2.HeaderText = "colf2";
            this.colf2.Name = "colf2";
            // 
            // col2
            // 
            this.col2.HeaderText = "col2";
            this.col2.Name = "col2";
            // 
            // colf3
            // 
            this.colf3.HeaderText = "colf3";
            this.colf3.Name = "colf3";
            // 
            // col3
            // 
            this.col3.HeaderText = "col3";
            this.col3.Name = "col3";
            // 
            // colf4
            // 
            this.colf4.HeaderText = "colf4";
            this.colf4.Name = "colf4";
            // 
            // col4
            // 
            this.col4.HeaderText = "col4";
            this.col4.Name = "col4";
            // 
            // colf5
            // 
            this.colf5.HeaderText = "colf5";
            this.colf5.Name = "colf5";
            // 
            // col5
            // 
            this.col5.HeaderText = "col5";
            this.col5.Name = "col5";
            // 
            // colf6
            // 
            this.colf6.HeaderText = "colf6";
            this.colf6.Name = "colf6";
            // 
            // col6
            // 
            this.col6.HeaderText = "col6";
            this.col6.Name = "col6";
            // 
            // colf7
            // 
            this.colf7.HeaderText = "colf7";
            this.colf7.Name = "colf7";
            // 
            // col7
            // 
            this.col7.HeaderText = "col7";
            this.col7.Name = "col7";
            // 
            // colf8
            // 
            this.colf8.HeaderText = "colf8";
            this.colf8.Name = "colf8";
            // 
            // col8
            // 
            this.col8.HeaderText = "col8";
            this.col8.Name = "col8";
            // 
            // colf9
            // 
            this.colf9.HeaderText = "colf9";
            this.colf9.Name = "colf9";
            // 
            // col9
            // 
            this.col9.HeaderText = "col9";
            this.col9.Name = "col9";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Controls.Add(this.tabControl1, 0,0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 1,0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel6, 2,0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabEntry);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabEntry
            // 
            this.tabEntry.Controls.Add(this.tableLayoutPanel8);
            this.tabEntry.Text = "Entry";
            this.tabEntry.Name = "tabEntry";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.Controls.Add(this.panel23, 0,0);
            this.tableLayoutPanel8.Controls.Add(this.panel3, 0,1);
            this.tableLayoutPanel8.Controls.Add(this.panel24, 0,2);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.RowCount = 3;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.cmdNew);
            this.panel23.Controls.Add(this.cmdSave);
            this.panel23.Controls.Add(this.txtPrice);
            this.panel23.Controls.Add(this.txtCode);
            this.panel23.Controls.Add(this.chkSMS);
            this.panel23.Controls.Add(this.chkPrintVoucher);
            this.panel23.Controls.Add(this.lblUserUnit);
            this.panel23.Controls.Add(this.cboCustomer);
            this.panel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel23.Name = "panel23";
            this.panel23.TabIndex = 0;
            // 
            // cboCustomer
            // 
            this.cboCustomer.Location = new System.Drawing.Point(4, 4);
            this.cboCustomer.Size = new System.Drawing.Size(200, 27);
            this.cboCustomer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustomer.Name = "cboCustomer";
            this.cboCustomer.TabIndex = 0;
            this.cboCustomer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboCustomer_KeyDown);
            // 
            // lblUserUnit
            // 
            this.lblUserUnit.Location = new System.Drawing.Point(210, 8);
            this.lblUserUnit.Size = new System.Drawing.Size(90, 22);
            this.lblUserUnit.Name = "lblUserUnit";
            this.lblUserUnit.TabIndex = 1;
            // 
            // chkPrintVoucher
            // 
            this.chkPrintVoucher.Location = new System.Drawing.Point(300, 6);
            this.chkPrintVoucher.Size = new System.Drawing.Size(90, 24);
            this.chkPrintVoucher.Text = "Print";
            this.chkPrintVoucher.Name = "chkPrintVoucher";
            this.chkPrintVoucher.TabIndex = 2;
            this.chkPrintVoucher.CheckedChanged += new System.EventHandler(this.chkPrintVoucher_CheckedChanged);
            // 
            // chkSMS
            // 
            this.chkSMS.Location = new System.Drawing.Point(390, 6);
            this.chkSMS.Size = new System.Drawing.Size(70, 24);
            this.chkSMS.Text = "SMS";
            this.chkSMS.Name = "chkSMS";
            this.chkSMS.TabIndex = 3;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(4, 38);
            this.txtCode.Size = new System.Drawing.Size(120, 27);
            this.txtCode.Text = "Code";
            this.txtCode.Enabled = false;
            this.txtCode.Name = "txtCode";
            this.txtCode.TabIndex = 4;
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(128, 38);
            this.txtPrice.Size = new System.Drawing.Size(120, 27);
            this.txtPrice.Text = "Price";
            this.txtPrice.Enabled = false;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.TabIndex = 5;
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(252, 36);
            this.cmdSave.Size = new System.Drawing.Size(80, 31);
            this.cmdSave.Text = "Save (F9)";
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.TabIndex = 6;
            this.cmdSave.Click += new System.EventHandler(this.button3_Click);
            // 
            // cmdNew
            // 
            this.cmdNew.Location = new System.Drawing.Point(336, 36);
            this.cmdNew.Size = new System.Drawing.Size(60, 31);
            this.cmdNew.Text = "New";
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.TabIndex = 7;
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvCurrent);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.panel3.TabIndex = 1;
            // 
            // dgvCurrent
            // 
            this.dgvCurrent.AllowUserToAddRows = false;
            this.dgvCurrent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCurrent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCurrentSrNo,
            this.colCurrentCode,
            this.colCurrentCodeDesc,
            this.colCurrentPrice,
            this.colCurrentAmount,
            this.colCurrentCommission,
            this.colCurrentFactor,
            this.colCurrentAction});
            this.dgvCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCurrent.RowHeadersVisible = false;
            this.dgvCurrent.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCurrent.Name = "dgvCurrent";
            this.dgvCurrent.TabIndex = 0;
            // 
            // colCurrentSrNo
            // 
            this.colCurrentSrNo.HeaderText = "No";
            this.colCurrentSrNo.Name = "colCurrentSrNo";
            // 
            // colCurrentCode
            // 
            this.colCurrentCode.HeaderText = "Code";
            this.colCurrentCode.Name = "colCurrentCode";
            // 
            // colCurrentCodeDesc
            // 
            this.colCurrentCodeDesc.HeaderText = "Desc";
            this.colCurrentCodeDesc.Name = "colCurrentCodeDesc";
            // 
            // colCurrentPrice
            // 
            this.colCurrentPrice.HeaderText = "Price";
            this.colCurrentPrice.Name = "colCurrentPrice";
            // 
            // colCurrentAmount
            // 
            this.colCurrentAmount.HeaderText = "Amount";
            this.colCurrentAmount.Name = "colCurrentAmount";
            // 
            // colCurrentCommission
            // 
            this.colCurrentCommission.HeaderText = "Comm";
            this.colCurrentCommission.Name = "colCurrentCommission";
            // 
            // colCurrentFactor
            // 
            this.colCurrentFactor.HeaderText = "Factor";
            this.colCurrentFactor.Name = "colCurrentFactor";
            // 
            // colCurrentAction
            // 
            this.colCurrentAction.HeaderText = "";
            this.colCurrentAction.Text = "X";
            this.colCurrentAction.UseColumnTextForLinkValue = true;
            this.colCurrentAction.Name = "colCurrentAction";
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.button7);
            this.panel24.Controls.Add(this.button6);
            this.panel24.Controls.Add(this.button2);
            this.panel24.Controls.Add(this.label9);
            this.panel24.Controls.Add(this.txtCurrentTotal);
            this.panel24.Controls.Add(this.label8);
            this.panel24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel24.Name = "panel24";
            this.panel24.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(4, 10);
            this.label8.Size = new System.Drawing.Size(50, 22);
            this.label8.Text = "Total";
            this.label8.Name = "label8";
            this.label8.TabIndex = 0;
            // 
            // txtCurrentTotal
            // 
            this.txtCurrentTotal.Location = new System.Drawing.Point(56, 6);
            this.txtCurrentTotal.Size = new System.Drawing.Size(110, 27);
            this.txtCurrentTotal.ReadOnly = true;
            this.txtCurrentTotal.Name = "txtCurrentTotal";
            this.txtCurrentTotal.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(170, 10);
            this.label9.Size = new System.Drawing.Size(10, 22);
            this.label9.Name = "label9";
            this.label9.TabIndex = 2;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(190, 4);
            this.button2.Size = new System.Drawing.Size(70, 31);
            this.button2.Text = "Reprint";
            this.button2.Name = "button2";
            this.button2.TabIndex = 3;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(264, 4);
            this.button6.Size = new System.Drawing.Size(70, 31);
            this.button6.Text = "SMS";
            this.button6.Name = "button6";
            this.button6.TabIndex = 4;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(338, 4);
            this.button7.Size = new System.Drawing.Size(70, 31);
            this.button7.Text = "Slip";
            this.button7.Name = "button7";
            this.button7.TabIndex = 5;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableLayoutPanel9);
            this.tabPage2.Text = "List";
            this.tabPage2.Name = "tabPage2";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.Controls.Add(this.panel7, 0,0);
            this.tableLayoutPanel9.Controls.Add(this.panel11, 0,1);
            this.tableLayoutPanel9.Controls.Add(this.panel12, 0,2);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.RowCount = 3;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.TabIndex = 0;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.button9);
            this.panel7.Controls.Add(this.txtCreatedBy);
            this.panel7.Controls.Add(this.label13);
            this.panel7.Controls.Add(this.chkSarList);
            this.panel7.Controls.Add(this.cmdLstRefresh);
            this.panel7.Controls.Add(this.txtLstCode);
            this.panel7.Controls.Add(this.cboAgentCustomer);
            this.panel7.Controls.Add(this.cboLstCustomer);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Name = "panel7";
            this.panel7.TabIndex = 0;
            // 
            // cboLstCustomer
            // 
            this.cboLstCustomer.Location = new System.Drawing.Point(4, 4);
            this.cboLstCustomer.Size = new System.Drawing.Size(180, 27);
            this.cboLstCustomer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLstCustomer.Name = "cboLstCustomer";
            this.cboLstCustomer.TabIndex = 0;
            this.cboLstCustomer.SelectedIndexChanged += new System.EventHandler(this.cboLstCustomer_SelectedIndexChanged);
            // 
            // cboAgentCustomer
            // 
            this.cboAgentCustomer.Location = new System.Drawing.Point(188, 4);
            this.cboAgentCustomer.Size = new System.Drawing.Size(150, 27);
            this.cboAgentCustomer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAgentCustomer.Visible = false;
            this.cboAgentCustomer.Name = "cboAgentCustomer";
            this.cboAgentCustomer.TabIndex = 1;
            // 
            // txtLstCode
            // 
            this.txtLstCode.Location = new System.Drawing.Point(4, 38);
            this.txtLstCode.Size = new System.Drawing.Size(90, 27);
            this.txtLstCode.Name = "txtLstCode";
            this.txtLstCode.TabIndex = 2;
            this.txtLstCode.TextChanged += new System.EventHandler(this.txtLstCode_TextChanged);
            this.txtLstCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLstCode_KeyDown);
            // 
            // cmdLstRefresh
            // 
            this.cmdLstRefresh.Location = new System.Drawing.Point(98, 36);
            this.cmdLstRefresh.Size = new System.Drawing.Size(70, 31);
            this.cmdLstRefresh.Text = "Refresh";
            this.cmdLstRefresh.Name = "cmdLstRefresh";
            this.cmdLstRefresh.TabIndex = 3;
            this.cmdLstRefresh.Click += new System.EventHandler(this.cmdLstRefresh_Click);
            // 
            // chkSarList
            // 
            this.chkSarList.Location = new System.Drawing.Point(342, 6);
            this.chkSarList.Size = new System.Drawing.Size(60, 24);
            this.chkSarList.Text = "Sar";
            this.chkSarList.Name = "chkSarList";
            this.chkSarList.TabIndex = 4;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(172, 42);
            this.label13.Size = new System.Drawing.Size(30, 22);
            this.label13.Name = "label13";
            this.label13.TabIndex = 5;
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.Location = new System.Drawing.Point(204, 38);
            this.txtCreatedBy.Size = new System.Drawing.Size(90, 27);
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.TabIndex = 6;
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(298, 36);
            this.button9.Size = new System.Drawing.Size(110, 31);
            this.button9.Text = "Ledger Report";
            this.button9.Name = "button9";
            this.button9.TabIndex = 7;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.dgvLst);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Name = "panel11";
            this.panel11.TabIndex = 1;
            // 
            // dgvLst
            // 
            this.dgvLst.AllowUserToAddRows = false;
            this.dgvLst.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLst.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLstSrNo,
            this.colLstRefNo,
            this.colLstCode,
            this.colLstPrice,
            this.colLstAmount,
            this.colLstAgent,
            this.colLstDate,
            this.collstCommission,
            this.colLstFactor,
            this.colLstUserUnkid,
            this.colLstUnkid,
            this.colLstRowid});
            this.dgvLst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLst.ReadOnly = true;
            this.dgvLst.RowHeadersVisible = false;
            this.dgvLst.Name = "dgvLst";
            this.dgvLst.TabIndex = 0;
            this.dgvLst.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLst_CellContentClick);
            this.dgvLst.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvLst_CellMouseDoubleClick);
            // 
            // colLstSrNo
            // 
            this.colLstSrNo.HeaderText = "No";
            this.colLstSrNo.Name = "colLstSrNo";
            // 
            // colLstRefNo
            // 
            this.colLstRefNo.HeaderText = "RefNo";
            this.colLstRefNo.Name = "colLstRefNo";
            // 
            // colLstCode
            // 
            this.colLstCode.HeaderText = "Code";
            this.colLstCode.Name = "colLstCode";
            // 
            // colLstPrice
            // 
            this.colLstPrice.HeaderText = "Price";
            this.colLstPrice.Name = "colLstPrice";
            // 
            // colLstAmount
            // 
            this.colLstAmount.HeaderText = "Amount";
            this.colLstAmount.Name = "colLstAmount";
            // 
            // colLstAgent
            // 
            this.colLstAgent.HeaderText = "Name";
            this.colLstAgent.Name = "colLstAgent";
            // 
            // colLstDate
            // 
            this.colLstDate.HeaderText = "Date";
            this.colLstDate.Name = "colLstDate";
            // 
            // collstCommission
            // 
            this.collstCommission.HeaderText = "Comm";
            this.collstCommission.Visible = false;
            this.collstCommission.Name = "collstCommission";
            // 
            // colLstFactor
            // 
            this.colLstFactor.HeaderText = "Factor";
            this.colLstFactor.Visible = false;
            this.colLstFactor.Name = "colLstFactor";
            // 
            // colLstUserUnkid
            // 
            this.colLstUserUnkid.HeaderText = "UserUnkid";
            this.colLstUserUnkid.Visible = false;
            this.colLstUserUnkid.Name = "colLstUserUnkid";
            // 
            // colLstUnkid
            // 
            this.colLstUnkid.HeaderText = "Unkid";
            this.colLstUnkid.Visible = false;
            this.colLstUnkid.Name = "colLstUnkid";
            // 
            // colLstRowid
            // 
            this.colLstRowid.HeaderText = "Rowid";
            this.colLstRowid.Visible = false;
            this.colLstRowid.Name = "colLstRowid";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.txtSalesTotal);
            this.panel12.Controls.Add(this.lblCodeTotal);
            this.panel12.Controls.Add(this.txtBuyTotal);
            this.panel12.Controls.Add(this.label6);
            this.panel12.Controls.Add(this.txtLstTotal);
            this.panel12.Controls.Add(this.label1);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Name = "panel12";
            this.panel12.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 10);
            this.label1.Size = new System.Drawing.Size(40, 22);
            this.label1.Text = "Total";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // txtLstTotal
            // 
            this.txtLstTotal.Location = new System.Drawing.Point(46, 6);
            this.txtLstTotal.Size = new System.Drawing.Size(100, 27);
            this.txtLstTotal.ReadOnly = true;
            this.txtLstTotal.Name = "txtLstTotal";
            this.txtLstTotal.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(150, 10);
            this.label6.Size = new System.Drawing.Size(30, 22);
            this.label6.Name = "label6";
            this.label6.TabIndex = 2;
            // 
            // txtBuyTotal
            // 
            this.txtBuyTotal.Location = new System.Drawing.Point(182, 6);
            this.txtBuyTotal.Size = new System.Drawing.Size(80, 27);
            this.txtBuyTotal.ReadOnly = true;
            this.txtBuyTotal.Name = "txtBuyTotal";
            this.txtBuyTotal.TabIndex = 3;
            // 
            // lblCodeTotal
            // 
            this.lblCodeTotal.Location = new System.Drawing.Point(266, 10);
            this.lblCodeTotal.Size = new System.Drawing.Size(40, 22);
            this.lblCodeTotal.Text = "Price";
            this.lblCodeTotal.Name = "lblCodeTotal";
            this.lblCodeTotal.TabIndex = 4;
            // 
            // txtSalesTotal
            // 
            this.txtSalesTotal.Location = new System.Drawing.Point(308, 6);
            this.txtSalesTotal.Size = new System.Drawing.Size(100, 27);
            this.txtSalesTotal.ReadOnly = true;
            this.txtSalesTotal.Name = "txtSalesTotal";
            this.txtSalesTotal.TabIndex = 5;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Controls.Add(this.panel19, 0,0);
            this.tableLayoutPanel4.Controls.Add(this.panel20, 0,1);
            this.tableLayoutPanel4.Controls.Add(this.panel25, 0,2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.cmdLedgerSMS);
            this.panel19.Controls.Add(this.cmdRefreshAll);
            this.panel19.Controls.Add(this.label3);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel19.Name = "panel19";
            this.panel19.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(4, 8);
            this.label3.Size = new System.Drawing.Size(60, 22);
            this.label3.Text = "Ledger";
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Name = "label3";
            this.label3.TabIndex = 0;
            // 
            // cmdRefreshAll
            // 
            this.cmdRefreshAll.Location = new System.Drawing.Point(66, 4);
            this.cmdRefreshAll.Size = new System.Drawing.Size(60, 31);
            this.cmdRefreshAll.Text = "Refresh";
            this.cmdRefreshAll.Name = "cmdRefreshAll";
            this.cmdRefreshAll.TabIndex = 1;
            this.cmdRefreshAll.Click += new System.EventHandler(this.button2_Click);
            // 
            // cmdLedgerSMS
            // 
            this.cmdLedgerSMS.Location = new System.Drawing.Point(128, 4);
            this.cmdLedgerSMS.Size = new System.Drawing.Size(50, 31);
            this.cmdLedgerSMS.Text = "SMS";
            this.cmdLedgerSMS.Name = "cmdLedgerSMS";
            this.cmdLedgerSMS.TabIndex = 2;
            this.cmdLedgerSMS.Click += new System.EventHandler(this.cmdLedgerSMS_Click);
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.dgvLedger);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel20.Name = "panel20";
            this.panel20.TabIndex = 1;
            // 
            // dgvLedger
            // 
            this.dgvLedger.AllowUserToAddRows = false;
            this.dgvLedger.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLedger.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLedgerCode,
            this.colLedgerAmount});
            this.dgvLedger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLedger.ReadOnly = true;
            this.dgvLedger.RowHeadersVisible = false;
            this.dgvLedger.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLedger.Name = "dgvLedger";
            this.dgvLedger.TabIndex = 0;
            // 
            // colLedgerCode
            // 
            this.colLedgerCode.HeaderText = "Code";
            this.colLedgerCode.Name = "colLedgerCode";
            // 
            // colLedgerAmount
            // 
            this.colLedgerAmount.HeaderText = "Amount";
            this.colLedgerAmount.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Format = "#,##0", Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight };
            this.colLedgerAmount.Name = "colLedgerAmount";
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.lblPercent);
            this.panel25.Controls.Add(this.lblTotalPercent);
            this.panel25.Controls.Add(this.txtLedgerTotal);
            this.panel25.Controls.Add(this.label10);
            this.panel25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel25.Name = "panel25";
            this.panel25.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(2, 6);
            this.label10.Size = new System.Drawing.Size(40, 22);
            this.label10.Text = "Total";
            this.label10.Name = "label10";
            this.label10.TabIndex = 0;
            // 
            // txtLedgerTotal
            // 
            this.txtLedgerTotal.Location = new System.Drawing.Point(44, 2);
            this.txtLedgerTotal.Size = new System.Drawing.Size(100, 27);
            this.txtLedgerTotal.ReadOnly = true;
            this.txtLedgerTotal.Name = "txtLedgerTotal";
            this.txtLedgerTotal.TabIndex = 1;
            // 
            // lblTotalPercent
            // 
            this.lblTotalPercent.Location = new System.Drawing.Point(2, 32);
            this.lblTotalPercent.Size = new System.Drawing.Size(80, 22);
            this.lblTotalPercent.Name = "lblTotalPercent";
            this.lblTotalPercent.TabIndex = 2;
            // 
            // lblPercent
            // 
            this.lblPercent.Location = new System.Drawing.Point(86, 32);
            this.lblPercent.Size = new System.Drawing.Size(80, 22);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.TabIndex = 3;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.Controls.Add(this.panel13, 0,0);
            this.tableLayoutPanel6.Controls.Add(this.panel16, 0,1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.TabIndex = 2;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.dgvHot);
            this.panel13.Controls.Add(this.panel15);
            this.panel13.Controls.Add(this.panel14);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Name = "panel13";
            this.panel13.TabIndex = 0;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.button4);
            this.panel14.Controls.Add(this.label4);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Size = new System.Drawing.Size(10, 36);
            this.panel14.Name = "panel14";
            this.panel14.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(4, 8);
            this.label4.Size = new System.Drawing.Size(40, 22);
            this.label4.Text = "Hot";
            this.label4.Name = "label4";
            this.label4.TabIndex = 0;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(48, 2);
            this.button4.Size = new System.Drawing.Size(60, 31);
            this.button4.Text = "Hot";
            this.button4.Name = "button4";
            this.button4.TabIndex = 1;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.txtHotTotal);
            this.panel15.Controls.Add(this.label5);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel15.Size = new System.Drawing.Size(10, 34);
            this.panel15.Name = "panel15";
            this.panel15.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(4, 8);
            this.label5.Size = new System.Drawing.Size(40, 22);
            this.label5.Text = "Total";
            this.label5.Name = "label5";
            this.label5.TabIndex = 0;
            // 
            // txtHotTotal
            // 
            this.txtHotTotal.Location = new System.Drawing.Point(46, 4);
            this.txtHotTotal.Size = new System.Drawing.Size(100, 27);
            this.txtHotTotal.ReadOnly = true;
            this.txtHotTotal.Name = "txtHotTotal";
            this.txtHotTotal.TabIndex = 1;
            // 
            // dgvHot
            // 
            this.dgvHot.AllowUserToAddRows = false;
            this.dgvHot.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHot.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHotCode,
            this.colHotAmount});
            this.dgvHot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHot.ReadOnly = true;
            this.dgvHot.RowHeadersVisible = false;
            this.dgvHot.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHot.Name = "dgvHot";
            this.dgvHot.TabIndex = 2;
            // 
            // colHotCode
            // 
            this.colHotCode.HeaderText = "Code";
            this.colHotCode.Name = "colHotCode";
            // 
            // colHotAmount
            // 
            this.colHotAmount.HeaderText = "Amount";
            this.colHotAmount.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Format = "#,##0", Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight };
            this.colHotAmount.Name = "colHotAmount";
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.dgvOver);
            this.panel16.Controls.Add(this.panel10);
            this.panel16.Controls.Add(this.panel18);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Name = "panel16";
            this.panel16.TabIndex = 1;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.button10);
            this.panel18.Controls.Add(this.label11);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel18.Size = new System.Drawing.Size(10, 36);
            this.panel18.Name = "panel18";
            this.panel18.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(4, 8);
            this.label11.Size = new System.Drawing.Size(40, 22);
            this.label11.Text = "Over";
            this.label11.Name = "label11";
            this.label11.TabIndex = 0;
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(48, 2);
            this.button10.Size = new System.Drawing.Size(60, 31);
            this.button10.Text = "SMS";
            this.button10.Name = "button10";
            this.button10.TabIndex = 1;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.txtOverTotal);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel10.Size = new System.Drawing.Size(10, 34);
            this.panel10.Name = "panel10";
            this.panel10.TabIndex = 1;
            // 
            // txtOverTotal
            // 
            this.txtOverTotal.Location = new System.Drawing.Point(46, 4);
            this.txtOverTotal.Size = new System.Drawing.Size(100, 27);
            this.txtOverTotal.ReadOnly = true;
            this.txtOverTotal.Name = "txtOverTotal";
            this.txtOverTotal.TabIndex = 0;
            // 
            // dgvOver
            // 
            this.dgvOver.AllowUserToAddRows = false;
            this.dgvOver.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOver.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOverCode,
            this.colOverAmount});
            this.dgvOver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOver.ReadOnly = true;
            this.dgvOver.RowHeadersVisible = false;
            this.dgvOver.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvOver.Name = "dgvOver";
            this.dgvOver.TabIndex = 2;
            // 
            // colOverCode
            // 
            this.colOverCode.HeaderText = "Code";
            this.colOverCode.Name = "colOverCode";
            // 
            // colOverAmount
            // 
            this.colOverAmount.HeaderText = "Amount";
            this.colOverAmount.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Format = "#,##0", Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight };
            this.colOverAmount.Name = "colOverAmount";
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // imageList2
            // 
            this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            // 
            // frmD2SalesCover
            // 
            this.ClientSize = new System.Drawing.Size(1180, 680);
            this.Font = new System.Drawing.Font("Pyidaungsu", 9F);
            this.KeyPreview = true;
            this.Text = "frmD2SalesCover";
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "frmD2SalesCover";
            this.Load += new System.EventHandler(this.frmD2Sales_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmD2SalesCover_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLedger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOver)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.tabEntry.ResumeLayout(false);
            this.tabEntry.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
