namespace jalbeRix
{
    partial class frm3D2Sales
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.colAUUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAUUserUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentCodeDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnBook = new System.Windows.Forms.Button();
            this.cmdSMSLedger = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnLgr2 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.cmdSalesAmountReport = new System.Windows.Forms.Button();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.dgvActiveUsers = new System.Windows.Forms.DataGridView();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm3D2Sales));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel14 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.lblCountDownTimer = new System.Windows.Forms.Label();
            this.txtLimit = new System.Windows.Forms.TextBox();
            this.lblTotalPercent = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.panel20 = new System.Windows.Forms.Panel();
            this.dgvLedger = new System.Windows.Forms.DataGridView();
            this.colLedgerCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLedgerAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.txtLedgerTotal = new System.Windows.Forms.TextBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdRefreshAll = new System.Windows.Forms.Button();
            this.lblPercent = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.panel22 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabEntry = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvCurrent = new System.Windows.Forms.DataGridView();
            this.colCurrentSrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentCommission = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentAction = new System.Windows.Forms.DataGridViewLinkColumn();
            this.panel23 = new System.Windows.Forms.Panel();
            this.cboAgentMember = new System.Windows.Forms.ComboBox();
            this.button6 = new System.Windows.Forms.Button();
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblUserUnit = new System.Windows.Forms.Label();
            this.chkSMS = new System.Windows.Forms.CheckBox();
            this.chkPrintVoucher = new System.Windows.Forms.CheckBox();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cboCustomer = new System.Windows.Forms.ComboBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.panel24 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCurrentTotal = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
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
            this.colLstCreatedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstUserUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLstRowid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel7 = new System.Windows.Forms.Panel();
            this.cboAgentCustomer = new System.Windows.Forms.ComboBox();
            this.button7 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.cmdLstRefresh = new System.Windows.Forms.Button();
            this.cboLstCustomer = new System.Windows.Forms.ComboBox();
            this.txtLstCode = new System.Windows.Forms.TextBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLstTotal = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLedger)).BeginInit();
            this.panel12.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel11.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.panel22.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabEntry.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrent)).BeginInit();
            this.panel23.SuspendLayout();
            this.panel24.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLst)).BeginInit();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(254)))), ((int)(((byte)(225)))));
            this.tableLayoutPanel1.SetColumnSpan(this.panel14, 2);
            this.panel14.Controls.Add(this.button1);
            this.panel14.Controls.Add(this.lblCountDownTimer);
            this.panel14.Controls.Add(this.txtLimit);
            this.panel14.Controls.Add(this.lblTotalPercent);
            this.panel14.Controls.Add(this.label2);
            this.panel14.Controls.Add(this.picLogo);
            this.panel14.Controls.Add(this.lblTitle);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel14.Location = new System.Drawing.Point(0, 0);
            this.panel14.Margin = new System.Windows.Forms.Padding(0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(720, 50);
            this.panel14.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.button1.Font = new System.Drawing.Font("Pyidaungsu", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ImageList = this.imageList1;
            this.button1.Location = new System.Drawing.Point(674, 9);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(40, 37);
            this.button1.TabIndex = 1;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblCountDownTimer
            // 
            this.lblCountDownTimer.BackColor = System.Drawing.Color.Transparent;
            this.lblCountDownTimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountDownTimer.ForeColor = System.Drawing.Color.DarkRed;
            this.lblCountDownTimer.Location = new System.Drawing.Point(417, 6);
            this.lblCountDownTimer.Name = "lblCountDownTimer";
            this.lblCountDownTimer.Size = new System.Drawing.Size(181, 40);
            this.lblCountDownTimer.TabIndex = 0;
            this.lblCountDownTimer.Text = "-";
            this.lblCountDownTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLimit
            // 
            this.txtLimit.Font = new System.Drawing.Font("Pyidaungsu", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLimit.Location = new System.Drawing.Point(537, 9);
            this.txtLimit.Name = "txtLimit";
            this.txtLimit.Size = new System.Drawing.Size(80, 35);
            this.txtLimit.TabIndex = 2;
            this.txtLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLimit.Visible = false;
            this.txtLimit.TextChanged += new System.EventHandler(this.txtLimit_TextChanged);
            this.txtLimit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLimit_KeyDown);
            // 
            // lblTotalPercent
            // 
            this.lblTotalPercent.AutoSize = true;
            this.lblTotalPercent.Font = new System.Drawing.Font("Pyidaungsu", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPercent.ForeColor = System.Drawing.Color.DarkRed;
            this.lblTotalPercent.Location = new System.Drawing.Point(619, 15);
            this.lblTotalPercent.Name = "lblTotalPercent";
            this.lblTotalPercent.Size = new System.Drawing.Size(56, 24);
            this.lblTotalPercent.TabIndex = 0;
            this.lblTotalPercent.Text = "Percent";
            this.lblTotalPercent.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Pyidaungsu", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.DarkRed;
            this.label2.Location = new System.Drawing.Point(553, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = "Break";
            this.label2.Visible = false;
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(1, 0);
            this.picLogo.Margin = new System.Windows.Forms.Padding(0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(50, 50);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLogo.TabIndex = 1;
            this.picLogo.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Pyidaungsu", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Maroon;
            this.lblTitle.Location = new System.Drawing.Point(54, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(141, 26);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "3D အထိုင်၊ အပါ၊ အတွဲ";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel9);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(507, 53);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(210, 645);
            this.panel2.TabIndex = 1;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.tableLayoutPanel3);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(210, 645);
            this.panel9.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.panel19, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel12, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.panel10, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(210, 645);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.panel20);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel19.Location = new System.Drawing.Point(3, 43);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(204, 559);
            this.panel19.TabIndex = 0;
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.dgvLedger);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel20.Font = new System.Drawing.Font("Pyidaungsu", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel20.Location = new System.Drawing.Point(0, 0);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(204, 559);
            this.panel20.TabIndex = 1;
            // 
            // dgvLedger
            // 
            this.dgvLedger.AllowUserToAddRows = false;
            this.dgvLedger.AllowUserToDeleteRows = false;
            this.dgvLedger.AllowUserToResizeRows = false;
            this.dgvLedger.BackgroundColor = System.Drawing.Color.White;
            this.dgvLedger.ColumnHeadersHeight = 35;
            this.dgvLedger.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLedgerCode,
            this.colLedgerAmount});
            this.dgvLedger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLedger.Location = new System.Drawing.Point(0, 0);
            this.dgvLedger.Name = "dgvLedger";
            this.dgvLedger.ReadOnly = true;
            this.dgvLedger.RowHeadersVisible = false;
            this.dgvLedger.RowHeadersWidth = 62;
            this.dgvLedger.Size = new System.Drawing.Size(204, 559);
            this.dgvLedger.TabIndex = 3;
            // 
            // colLedgerCode
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colLedgerCode.DefaultCellStyle = dataGridViewCellStyle13;
            this.colLedgerCode.HeaderText = "Code";
            this.colLedgerCode.MinimumWidth = 8;
            this.colLedgerCode.Name = "colLedgerCode";
            this.colLedgerCode.ReadOnly = true;
            this.colLedgerCode.Width = 60;
            // 
            // colLedgerAmount
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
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
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(0, 605);
            this.panel12.Margin = new System.Windows.Forms.Padding(0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(210, 40);
            this.panel12.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(7, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 21);
            this.label10.TabIndex = 3;
            this.label10.Text = "Total :";
            // 
            // txtLedgerTotal
            // 
            this.txtLedgerTotal.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLedgerTotal.Location = new System.Drawing.Point(53, 6);
            this.txtLedgerTotal.Name = "txtLedgerTotal";
            this.txtLedgerTotal.Size = new System.Drawing.Size(127, 28);
            this.txtLedgerTotal.TabIndex = 2;
            this.txtLedgerTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.SystemColors.Control;
            this.panel23.Controls.Add(this.button5);
            this.panel23.Controls.Add(this.button4);
            this.panel10.Controls.Add(this.label3);
            this.panel10.Controls.Add(this.cmdRefreshAll);
            this.panel10.Controls.Add(this.lblPercent);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Margin = new System.Windows.Forms.Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(210, 40);
            this.panel10.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Font = new System.Drawing.Font("Pyidaungsu", 14.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.DarkRed;
            this.label3.Location = new System.Drawing.Point(4, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 33);
            this.label3.TabIndex = 0;
            this.label3.Text = "Ledger";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // cmdRefreshAll
            // 
            this.cmdRefreshAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.cmdRefreshAll.Font = new System.Drawing.Font("Pyidaungsu", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRefreshAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdRefreshAll.ImageList = this.imageList2;
            this.cmdRefreshAll.Location = new System.Drawing.Point(77, 6);
            this.cmdRefreshAll.Name = "cmdRefreshAll";
            this.cmdRefreshAll.Size = new System.Drawing.Size(31, 31);
            this.cmdRefreshAll.TabIndex = 5;
            this.cmdRefreshAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdRefreshAll.UseVisualStyleBackColor = false;
            this.cmdRefreshAll.Click += new System.EventHandler(this.button2_Click);
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.Font = new System.Drawing.Font("Pyidaungsu", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPercent.ForeColor = System.Drawing.Color.DarkRed;
            this.lblPercent.Location = new System.Drawing.Point(123, 8);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(56, 24);
            this.lblPercent.TabIndex = 0;
            this.lblPercent.Text = "Percent";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(504, 651);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel11, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 651F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(504, 651);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.tableLayoutPanel7);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(3, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(498, 645);
            this.panel11.TabIndex = 1;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.panel22, 0, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 645F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(498, 645);
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.tabControl1);
            this.panel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel22.Location = new System.Drawing.Point(0, 0);
            this.panel22.Margin = new System.Windows.Forms.Padding(0);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(498, 645);
            this.panel22.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabEntry);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Pyidaungsu", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.ItemSize = new System.Drawing.Size(185, 35);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(498, 645);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabEntry
            // 
            this.tabEntry.Controls.Add(this.tableLayoutPanel8);
            this.tabEntry.Location = new System.Drawing.Point(4, 39);
            this.tabEntry.Name = "tabEntry";
            this.tabEntry.Size = new System.Drawing.Size(490, 602);
            this.tabEntry.TabIndex = 0;
            this.tabEntry.Text = "Entry";
            this.tabEntry.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.dgvCurrent, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.panel23, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.panel24, 0, 2);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 3;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(490, 602);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // dgvCurrent
            // 
            this.dgvCurrent.AllowUserToAddRows = false;
            this.dgvCurrent.AllowUserToDeleteRows = false;
            this.dgvCurrent.AllowUserToResizeRows = false;
            this.dgvCurrent.BackgroundColor = System.Drawing.Color.White;
            this.dgvCurrent.ColumnHeadersHeight = 35;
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
            this.dgvCurrent.Location = new System.Drawing.Point(3, 83);
            this.dgvCurrent.Name = "dgvCurrent";
            this.dgvCurrent.ReadOnly = true;
            this.dgvCurrent.RowHeadersVisible = false;
            this.dgvCurrent.RowHeadersWidth = 62;
            this.dgvCurrent.RowTemplate.Height = 35;
            this.dgvCurrent.Size = new System.Drawing.Size(484, 476);
            this.dgvCurrent.TabIndex = 0;
            this.dgvCurrent.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCurrent_CellContentClick);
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
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCurrentCode.DefaultCellStyle = dataGridViewCellStyle15;
            this.colCurrentCode.HeaderText = "Code";
            this.colCurrentCode.MinimumWidth = 8;
            this.colCurrentCode.Name = "colCurrentCode";
            this.colCurrentCode.ReadOnly = true;
            this.colCurrentCode.Width = 80;
            // 
            // colCurrentPrice
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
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
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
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
            this.colCurrentCommission.Visible = false;
            this.colCurrentCommission.Width = 50;
            // 
            // colCurrentFactor
            // 
            this.colCurrentFactor.HeaderText = "အဆ";
            this.colCurrentFactor.MinimumWidth = 8;
            this.colCurrentFactor.Name = "colCurrentFactor";
            this.colCurrentFactor.ReadOnly = true;
            this.colCurrentFactor.Visible = false;
            this.colCurrentFactor.Width = 60;
            // 
            // 
            // 
            // colCurrentAction
            // 
            this.colCurrentAction.HeaderText = " ";
            this.colCurrentAction.MinimumWidth = 8;
            this.colCurrentAction.Name = "colCurrentAction";
            this.colCurrentAction.ReadOnly = true;
            this.colCurrentAction.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCurrentAction.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colCurrentAction.Text = "X";
            this.colCurrentAction.Width = 30;
            // 
            // panel23
            // 
            this.panel23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.panel23.Controls.Add(this.btnBook);
            this.panel23.Controls.Add(this.cboAgentMember);
            this.panel23.Controls.Add(this.button6);
            this.panel23.Controls.Add(this.lblBalance);
            this.panel23.Controls.Add(this.lblUserUnit);
            this.panel23.Controls.Add(this.chkSMS);
            this.panel23.Controls.Add(this.chkPrintVoucher);
            this.panel23.Controls.Add(this.cmdSave);
            this.panel23.Controls.Add(this.cboCustomer);
            this.panel23.Controls.Add(this.txtCode);
            this.panel23.Controls.Add(this.txtPrice);
            this.panel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel23.Location = new System.Drawing.Point(0, 0);
            this.panel23.Margin = new System.Windows.Forms.Padding(0);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(490, 80);
            this.panel23.TabIndex = 1;
            // 
            // cboAgentMember
            // 
            this.cboAgentMember.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAgentMember.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAgentMember.FormattingEnabled = true;
            this.cboAgentMember.Location = new System.Drawing.Point(156, 7);
            this.cboAgentMember.Name = "cboAgentMember";
            this.cboAgentMember.Size = new System.Drawing.Size(113, 34);
            this.cboAgentMember.TabIndex = 11;
            this.cboAgentMember.SelectedIndexChanged += new System.EventHandler(this.cboAgentMember_SelectedIndexChanged);
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.button6.Font = new System.Drawing.Font("Pyidaungsu", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button6.ImageList = this.imageList2;
            this.button6.Location = new System.Drawing.Point(433, 2);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(36, 35);
            this.button6.TabIndex = 7;
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Visible = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // lblBalance
            // 
            this.lblBalance.BackColor = System.Drawing.Color.Transparent;
            this.lblBalance.Font = new System.Drawing.Font("Pyidaungsu", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblBalance.Location = new System.Drawing.Point(271, 10);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(113, 27);
            this.lblBalance.TabIndex = 3;
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUserUnit
            // 
            this.lblUserUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblUserUnit.Font = new System.Drawing.Font("Pyidaungsu", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblUserUnit.Location = new System.Drawing.Point(355, 11);
            this.lblUserUnit.Name = "lblUserUnit";
            this.lblUserUnit.Size = new System.Drawing.Size(78, 27);
            this.lblUserUnit.TabIndex = 3;
            this.lblUserUnit.Text = "Unit";
            this.lblUserUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkSMS
            // 
            this.chkSMS.AutoSize = true;
            this.chkSMS.Checked = true;
            this.chkSMS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSMS.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSMS.Location = new System.Drawing.Point(316, 46);
            this.chkSMS.Name = "chkSMS";
            this.chkSMS.Size = new System.Drawing.Size(50, 25);
            this.chkSMS.TabIndex = 4;
            this.chkSMS.Text = "SMS";
            this.chkSMS.UseVisualStyleBackColor = true;
            // 
            // chkPrintVoucher
            // 
            this.chkPrintVoucher.AutoSize = true;
            this.chkPrintVoucher.Checked = true;
            this.chkPrintVoucher.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrintVoucher.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPrintVoucher.Location = new System.Drawing.Point(259, 46);
            this.chkPrintVoucher.Name = "chkPrintVoucher";
            this.chkPrintVoucher.Size = new System.Drawing.Size(54, 25);
            this.chkPrintVoucher.TabIndex = 4;
            this.chkPrintVoucher.Text = "Print";
            this.chkPrintVoucher.UseVisualStyleBackColor = true;
            // 
            // cmdSave
            // 
            this.cmdSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.cmdSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSave.ImageList = this.imageList2;
            this.cmdSave.Location = new System.Drawing.Point(373, 38);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Padding = new System.Windows.Forms.Padding(2);
            this.cmdSave.Size = new System.Drawing.Size(114, 37);
            this.cmdSave.TabIndex = 3;
            this.cmdSave.Text = "SAVE (F9)";
            this.cmdSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSave.UseVisualStyleBackColor = false;
            this.cmdSave.Click += new System.EventHandler(this.button3_Click);
            // 
            // cboCustomer
            // 
            this.cboCustomer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCustomer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCustomer.FormattingEnabled = true;
            this.cboCustomer.Location = new System.Drawing.Point(6, 7);
            this.cboCustomer.Name = "cboCustomer";
            this.cboCustomer.Size = new System.Drawing.Size(147, 34);
            this.cboCustomer.TabIndex = 0;
            this.cboCustomer.SelectedIndexChanged += new System.EventHandler(this.cboCustomer_SelectedIndexChanged);
            this.cboCustomer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboCustomer_KeyDown);
            // 
            // txtCode
            // 
            this.txtCode.Font = new System.Drawing.Font("Pyidaungsu", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCode.Location = new System.Drawing.Point(7, 44);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(60, 30);
            this.txtCode.TabIndex = 2;
            this.txtCode.Tag = "Code";
            this.txtCode.Text = "Code";
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyDown);
            // 
            // txtPrice
            // 
            this.txtPrice.Font = new System.Drawing.Font("Pyidaungsu", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice.Location = new System.Drawing.Point(75, 44);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(78, 30);
            this.txtPrice.TabIndex = 2;
            this.txtPrice.Tag = "Price";
            this.txtPrice.Text = "Price";
            this.txtPrice.Enter += new System.EventHandler(this.txtPrice_Enter);
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrice_KeyDown);
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.label8);
            this.panel24.Controls.Add(this.txtCurrentTotal);
            this.panel24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel24.Location = new System.Drawing.Point(0, 562);
            this.panel24.Margin = new System.Windows.Forms.Padding(0);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(490, 40);
            this.panel24.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(153, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 21);
            this.label8.TabIndex = 3;
            this.label8.Text = "Total :";
            // 
            // txtCurrentTotal
            // 
            this.txtCurrentTotal.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentTotal.Location = new System.Drawing.Point(224, 7);
            this.txtCurrentTotal.Name = "txtCurrentTotal";
            this.txtCurrentTotal.Size = new System.Drawing.Size(129, 28);
            this.txtCurrentTotal.TabIndex = 2;
            this.txtCurrentTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableLayoutPanel9);
            this.tabPage2.Location = new System.Drawing.Point(4, 39);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(490, 602);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Listing";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.panel6, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.panel7, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.panel8, 0, 2);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 3;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(490, 602);
            this.tableLayoutPanel9.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.dgvActiveUsers);
            this.panel6.Controls.Add(this.dgv);
            this.panel6.Controls.Add(this.dgvLst);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(3, 83);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(484, 481);
            this.panel6.TabIndex = 0;
            // 
            // dgvLst
            // 
            this.dgvLst.AllowUserToAddRows = false;
            this.dgvLst.AllowUserToDeleteRows = false;
            this.dgvLst.AllowUserToResizeRows = false;
            this.dgvLst.BackgroundColor = System.Drawing.Color.White;
            this.dgvLst.ColumnHeadersHeight = 35;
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
            this.colLstCreatedBy,
            this.colLstUserUnkid,
            this.colLstUnkid,
            this.colLstRowid});
            this.dgvLst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLst.Location = new System.Drawing.Point(0, 0);
            this.dgvLst.Name = "dgvLst";
            this.dgvLst.ReadOnly = true;
            this.dgvLst.RowHeadersVisible = false;
            this.dgvLst.RowHeadersWidth = 62;
            this.dgvLst.RowTemplate.Height = 27;
            this.dgvLst.Size = new System.Drawing.Size(484, 481);
            this.dgvLst.TabIndex = 1;
            this.dgvLst.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLst_CellContentClick);
            this.dgvLst.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvLst_CellMouseDoubleClick);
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
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colLstRefNo.DefaultCellStyle = dataGridViewCellStyle18;
            this.colLstRefNo.HeaderText = "Slip#";
            this.colLstRefNo.MinimumWidth = 8;
            this.colLstRefNo.Name = "colLstRefNo";
            this.colLstRefNo.ReadOnly = true;
            this.colLstRefNo.Width = 50;
            // 
            // colLstCode
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colLstCode.DefaultCellStyle = dataGridViewCellStyle19;
            this.colLstCode.HeaderText = "Code";
            this.colLstCode.MinimumWidth = 8;
            this.colLstCode.Name = "colLstCode";
            this.colLstCode.ReadOnly = true;
            this.colLstCode.Width = 70;
            // 
            // colLstPrice
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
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
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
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
            this.panel7.Controls.Add(this.cmdSalesAmountReport);
            this.panel7.Controls.Add(this.button12);
            this.panel7.Controls.Add(this.button11);
            this.panel7.Controls.Add(this.btnLgr2);
            this.panel7.Controls.Add(this.button3);
            this.panel7.Controls.Add(this.button10);
            this.panel7.Controls.Add(this.cmdSMSLedger);
            this.panel7.Controls.Add(this.cboAgentCustomer);
            this.panel7.Controls.Add(this.button7);
            this.panel7.Controls.Add(this.button2);
            this.panel7.Controls.Add(this.label9);
            this.panel7.Controls.Add(this.cmdLstRefresh);
            this.panel7.Controls.Add(this.cboLstCustomer);
            this.panel7.Controls.Add(this.txtLstCode);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(490, 115);
            this.panel7.TabIndex = 1;
            // 
            // cboAgentCustomer
            // 
            this.cboAgentCustomer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAgentCustomer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAgentCustomer.FormattingEnabled = true;
            this.cboAgentCustomer.Location = new System.Drawing.Point(5, 42);
            this.cboAgentCustomer.Name = "cboAgentCustomer";
            this.cboAgentCustomer.Size = new System.Drawing.Size(153, 34);
            this.cboAgentCustomer.TabIndex = 10;
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.button7.Font = new System.Drawing.Font("Pyidaungsu", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button7.ImageList = this.imageList2;
            this.button7.Location = new System.Drawing.Point(371, 8);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(40, 37);
            this.button7.TabIndex = 8;
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.button2.Font = new System.Drawing.Font("Pyidaungsu", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ImageList = this.imageList2;
            this.button2.Location = new System.Drawing.Point(327, 8);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(40, 37);
            this.button2.TabIndex = 6;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(172, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 26);
            this.label9.TabIndex = 5;
            this.label9.Text = "Code";
            // 
            // cmdLstRefresh
            // 
            this.cmdLstRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.cmdLstRefresh.ImageList = this.imageList2;
            this.cmdLstRefresh.Location = new System.Drawing.Point(283, 8);
            this.cmdLstRefresh.Name = "cmdLstRefresh";
            this.cmdLstRefresh.Size = new System.Drawing.Size(40, 37);
            this.cmdLstRefresh.TabIndex = 4;
            this.cmdLstRefresh.UseVisualStyleBackColor = false;
            this.cmdLstRefresh.Click += new System.EventHandler(this.cmdLstRefresh_Click);
            // 
            // cboLstCustomer
            // 
            this.cboLstCustomer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboLstCustomer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboLstCustomer.FormattingEnabled = true;
            this.cboLstCustomer.Location = new System.Drawing.Point(5, 5);
            this.cboLstCustomer.Name = "cboLstCustomer";
            this.cboLstCustomer.Size = new System.Drawing.Size(153, 34);
            this.cboLstCustomer.TabIndex = 1;
            this.cboLstCustomer.SelectedIndexChanged += new System.EventHandler(this.cboLstCustomer_SelectedIndexChanged);
            // 
            // txtLstCode
            // 
            this.txtLstCode.Font = new System.Drawing.Font("Pyidaungsu", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLstCode.Location = new System.Drawing.Point(218, 11);
            this.txtLstCode.Name = "txtLstCode";
            this.txtLstCode.Size = new System.Drawing.Size(60, 30);
            this.txtLstCode.TabIndex = 3;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label1);
            this.panel8.Controls.Add(this.txtLstTotal);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 567);
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(490, 35);
            this.panel8.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(193, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "Total :";
            // 
            // txtLstTotal
            // 
            this.txtLstTotal.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLstTotal.Location = new System.Drawing.Point(239, 4);
            this.txtLstTotal.Name = "txtLstTotal";
            this.txtLstTotal.Size = new System.Drawing.Size(129, 28);
            this.txtLstTotal.TabIndex = 0;
            this.txtLstTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel14, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(720, 701);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold);
            this.button4.Location = new System.Drawing.Point(373, 2);
            this.button4.Size = new System.Drawing.Size(58, 32);
            this.button4.Text = "Hot";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.button4.Name = "button4";
            // 
            // button5
            // 
            this.button5.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold);
            this.button5.Location = new System.Drawing.Point(226, 2);
            this.button5.Size = new System.Drawing.Size(72, 32);
            this.button5.Text = "Cover";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.button5.Name = "button5";
            // 
            // btnBook
            // 
            this.btnBook.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold);
            this.btnBook.UseVisualStyleBackColor = true;
            this.btnBook.Location = new System.Drawing.Point(300, 2);
            this.btnBook.Size = new System.Drawing.Size(70, 32);
            this.btnBook.Text = "Book";
            this.btnBook.Click += new System.EventHandler(this.btnBook_Click);
            this.btnBook.Name = "btnBook";
            // 
            // cmdSMSLedger
            // 
            this.cmdSMSLedger.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold);
            this.cmdSMSLedger.UseVisualStyleBackColor = true;
            this.cmdSMSLedger.Location = new System.Drawing.Point(5, 80);
            this.cmdSMSLedger.Size = new System.Drawing.Size(75, 32);
            this.cmdSMSLedger.Text = "SMS Lgr";
            this.cmdSMSLedger.Click += new System.EventHandler(this.cmdSMSLedger_Click);
            this.cmdSMSLedger.Name = "cmdSMSLedger";
            // 
            // button10
            // 
            this.button10.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold);
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Location = new System.Drawing.Point(82, 80);
            this.button10.Size = new System.Drawing.Size(75, 32);
            this.button10.Text = "Over SMS";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            this.button10.Name = "button10";
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold);
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Location = new System.Drawing.Point(159, 80);
            this.button3.Size = new System.Drawing.Size(75, 32);
            this.button3.Text = "Lgr 2C";
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            this.button3.Name = "button3";
            // 
            // btnLgr2
            // 
            this.btnLgr2.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold);
            this.btnLgr2.UseVisualStyleBackColor = true;
            this.btnLgr2.Location = new System.Drawing.Point(236, 80);
            this.btnLgr2.Size = new System.Drawing.Size(75, 32);
            this.btnLgr2.Text = "User 2C";
            this.btnLgr2.Click += new System.EventHandler(this.btnLgr2_Click);
            this.btnLgr2.Name = "btnLgr2";
            // 
            // button11
            // 
            this.button11.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold);
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Location = new System.Drawing.Point(313, 80);
            this.button11.Size = new System.Drawing.Size(55, 32);
            this.button11.Text = "Lgr";
            this.button11.Click += new System.EventHandler(this.button11_Click);
            this.button11.Name = "button11";
            // 
            // button12
            // 
            this.button12.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold);
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Location = new System.Drawing.Point(370, 80);
            this.button12.Size = new System.Drawing.Size(55, 32);
            this.button12.Text = "User";
            this.button12.Click += new System.EventHandler(this.button12_Click);
            this.button12.Name = "button12";
            // 
            // cmdSalesAmountReport
            // 
            this.cmdSalesAmountReport.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold);
            this.cmdSalesAmountReport.UseVisualStyleBackColor = true;
            this.cmdSalesAmountReport.Location = new System.Drawing.Point(427, 80);
            this.cmdSalesAmountReport.Size = new System.Drawing.Size(60, 32);
            this.cmdSalesAmountReport.Text = "Sales";
            this.cmdSalesAmountReport.Click += new System.EventHandler(this.cmdSalesAmountReport_Click);
            this.cmdSalesAmountReport.Name = "cmdSalesAmountReport";
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.Visible = false;
            this.dgv.Name = "dgv";
            // 
            // dgvActiveUsers
            // 
            this.dgvActiveUsers.AllowUserToAddRows = false;
            this.dgvActiveUsers.Visible = false;
            this.dgvActiveUsers.Name = "dgvActiveUsers";
            this.colg.HeaderText = "g";
            this.colg.Name = "colg";
            this.colf0.HeaderText = "f0";
            this.colf0.Name = "colf0";
            this.col0.HeaderText = "0";
            this.col0.Name = "col0";
            this.colf1.HeaderText = "f1";
            this.colf1.Name = "colf1";
            this.col1.HeaderText = "1";
            this.col1.Name = "col1";
            this.colf2.HeaderText = "f2";
            this.colf2.Name = "colf2";
            this.col2.HeaderText = "2";
            this.col2.Name = "col2";
            this.colf3.HeaderText = "f3";
            this.colf3.Name = "colf3";
            this.col3.HeaderText = "3";
            this.col3.Name = "col3";
            this.colf4.HeaderText = "f4";
            this.colf4.Name = "colf4";
            this.col4.HeaderText = "4";
            this.col4.Name = "col4";
            this.colf5.HeaderText = "f5";
            this.colf5.Name = "colf5";
            this.col5.HeaderText = "5";
            this.col5.Name = "col5";
            this.colf6.HeaderText = "f6";
            this.colf6.Name = "colf6";
            this.col6.HeaderText = "6";
            this.col6.Name = "col6";
            this.colf7.HeaderText = "f7";
            this.colf7.Name = "colf7";
            this.col7.HeaderText = "7";
            this.col7.Name = "col7";
            this.colf8.HeaderText = "f8";
            this.colf8.Name = "colf8";
            this.col8.HeaderText = "8";
            this.col8.Name = "col8";
            this.colf9.HeaderText = "f9";
            this.colf9.Name = "colf9";
            this.col9.HeaderText = "9";
            this.col9.Name = "col9";
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colg, this.colf0, this.col0, this.colf1, this.col1, this.colf2, this.col2, this.colf3, this.col3, this.colf4, this.col4, this.colf5, this.col5, this.colf6, this.col6, this.colf7, this.col7, this.colf8, this.col8, this.colf9, this.col9 });
            this.colAUUserName.HeaderText = "AUUserName";
            this.colAUUserName.Name = "colAUUserName";
            this.colAUUserUnkid.HeaderText = "AUUserUnkid";
            this.colAUUserUnkid.Name = "colAUUserUnkid";
            this.dgvActiveUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colAUUserName, this.colAUUserUnkid });
            this.colCurrentCodeDesc.HeaderText = "Desc";
            this.colCurrentCodeDesc.Name = "colCurrentCodeDesc";
            // 
            // frm3D2Sales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 701);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MinimizeBox = false;
            this.Name = "frm3D2Sales";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "3D အထိုင်၊ အပါ၊ အတွဲ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmD2Sales_FormClosing);
            this.Load += new System.EventHandler(this.frmD2Sales_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm3D2Sales_KeyDown);
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLedger)).EndInit();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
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
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLst)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabEntry;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.DataGridView dgvCurrent;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Label lblUserUnit;
        private System.Windows.Forms.CheckBox chkSMS;
        private System.Windows.Forms.CheckBox chkPrintVoucher;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.ComboBox cboCustomer;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCurrentTotal;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.DataGridView dgvLst;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button cmdLstRefresh;
        private System.Windows.Forms.ComboBox cboLstCustomer;
        private System.Windows.Forms.TextBox txtLstCode;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtLstTotal;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.DataGridView dgvLedger;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLedgerCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLedgerAmount;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtLedgerTotal;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button cmdRefreshAll;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblCountDownTimer;
        private System.Windows.Forms.TextBox txtLimit;
        private System.Windows.Forms.Label lblTotalPercent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentSrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentCommission;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentFactor;
        private System.Windows.Forms.DataGridViewLinkColumn colCurrentAction;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstSrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstRefNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstAgent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn collstCommission;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstFactor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstCreatedBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstUserUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstRowid;
        private System.Windows.Forms.ComboBox cboAgentMember;
        private System.Windows.Forms.ComboBox cboAgentCustomer;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button btnBook;
        private System.Windows.Forms.Button cmdSMSLedger;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnLgr2;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button cmdSalesAmountReport;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.DataGridView dgvActiveUsers;
        private System.Windows.Forms.DataGridViewTextBoxColumn colg;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf0;
        private System.Windows.Forms.DataGridViewTextBoxColumn col0;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf3;
        private System.Windows.Forms.DataGridViewTextBoxColumn col3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf4;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf5;
        private System.Windows.Forms.DataGridViewTextBoxColumn col5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf6;
        private System.Windows.Forms.DataGridViewTextBoxColumn col6;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf7;
        private System.Windows.Forms.DataGridViewTextBoxColumn col7;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf8;
        private System.Windows.Forms.DataGridViewTextBoxColumn col8;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf9;
        private System.Windows.Forms.DataGridViewTextBoxColumn col9;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAUUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAUUserUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentCodeDesc;
    }
}
