namespace jalbeRix
{
    partial class frmEditAfterProcess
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditAfterProcess));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblRefNo = new System.Windows.Forms.Label();
            this.cboPeriodType = new System.Windows.Forms.ComboBox();
            this.cmdChangePeriod = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblUserName = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cboAgentCustomer = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.cboCustomer = new System.Windows.Forms.ComboBox();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdPrint = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvLst = new System.Windows.Forms.DataGridView();
            this.colSrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodeDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommission = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAction = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colRowid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colunkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTransDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTransTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAgentUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMainUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTransType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTransIO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAgentUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCurrentTotal = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLst)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(449, 661);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.panel1.Controls.Add(this.lblRefNo);
            this.panel1.Controls.Add(this.cboPeriodType);
            this.panel1.Controls.Add(this.cmdChangePeriod);
            this.panel1.Controls.Add(this.lblUserName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(443, 34);
            this.panel1.TabIndex = 0;
            // 
            // lblRefNo
            // 
            this.lblRefNo.Font = new System.Drawing.Font("Pyidaungsu", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefNo.ForeColor = System.Drawing.Color.Maroon;
            this.lblRefNo.Location = new System.Drawing.Point(183, 0);
            this.lblRefNo.Name = "lblRefNo";
            this.lblRefNo.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblRefNo.Size = new System.Drawing.Size(257, 34);
            this.lblRefNo.TabIndex = 1;
            this.lblRefNo.Text = "Slip # - 0001";
            this.lblRefNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboPeriodType
            // 
            this.cboPeriodType.FormattingEnabled = true;
            this.cboPeriodType.Location = new System.Drawing.Point(188, 3);
            this.cboPeriodType.Name = "cboPeriodType";
            this.cboPeriodType.Size = new System.Drawing.Size(154, 29);
            this.cboPeriodType.TabIndex = 11;
            this.cboPeriodType.Visible = false;
            // 
            // cmdChangePeriod
            // 
            this.cmdChangePeriod.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.cmdChangePeriod.Font = new System.Drawing.Font("Pyidaungsu", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdChangePeriod.ForeColor = System.Drawing.Color.Maroon;
            this.cmdChangePeriod.ImageIndex = 12;
            this.cmdChangePeriod.ImageList = this.imageList1;
            this.cmdChangePeriod.Location = new System.Drawing.Point(226, -1);
            this.cmdChangePeriod.Name = "cmdChangePeriod";
            this.cmdChangePeriod.Size = new System.Drawing.Size(154, 35);
            this.cmdChangePeriod.TabIndex = 10;
            this.cmdChangePeriod.Text = "လိုင်းပြောင်းရန်";
            this.cmdChangePeriod.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdChangePeriod.UseVisualStyleBackColor = false;
            this.cmdChangePeriod.Visible = false;
            this.cmdChangePeriod.Click += new System.EventHandler(this.cmdChangePeriod_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            for (int i = 0; i < 13; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.SetKeyName(0, "delete1.png");
            this.imageList1.Images.SetKeyName(1, "save1.png");
            this.imageList1.Images.SetKeyName(2, "save2.png");
            this.imageList1.Images.SetKeyName(3, "refresh4.png");
            this.imageList1.Images.SetKeyName(4, "search.png");
            this.imageList1.Images.SetKeyName(5, "Refresh16.ico");
            this.imageList1.Images.SetKeyName(6, "view-refresh.png");
            this.imageList1.Images.SetKeyName(7, "system-search.png");
            this.imageList1.Images.SetKeyName(8, "media-floppy.png");
            this.imageList1.Images.SetKeyName(9, "document-new.png");
            this.imageList1.Images.SetKeyName(10, "system-log-out.png");
            this.imageList1.Images.SetKeyName(11, "receipt_printer.png");
            this.imageList1.Images.SetKeyName(12, "2D1.png");
            // 
            // lblUserName
            // 
            this.lblUserName.Font = new System.Drawing.Font("Pyidaungsu", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserName.ForeColor = System.Drawing.Color.DarkRed;
            this.lblUserName.Location = new System.Drawing.Point(3, 0);
            this.lblUserName.Margin = new System.Windows.Forms.Padding(0);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblUserName.Size = new System.Drawing.Size(177, 34);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "Agent - MM";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel2.Controls.Add(this.cmdSave);
            this.panel2.Controls.Add(this.cboAgentCustomer);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.cboCustomer);
            this.panel2.Controls.Add(this.cmdExit);
            this.panel2.Controls.Add(this.cmdPrint);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.txtCode);
            this.panel2.Controls.Add(this.txtPrice);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Font = new System.Drawing.Font("Pyidaungsu", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel2.Location = new System.Drawing.Point(3, 43);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(443, 112);
            this.panel2.TabIndex = 1;
            // 
            // cmdSave
            // 
            this.cmdSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmdSave.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSave.ImageKey = "save2.png";
            this.cmdSave.ImageList = this.imageList1;
            this.cmdSave.Location = new System.Drawing.Point(156, 70);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Padding = new System.Windows.Forms.Padding(2);
            this.cmdSave.Size = new System.Drawing.Size(72, 32);
            this.cmdSave.TabIndex = 5;
            this.cmdSave.Text = "SAVE";
            this.cmdSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSave.UseVisualStyleBackColor = false;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cboAgentCustomer
            // 
            this.cboAgentCustomer.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAgentCustomer.FormattingEnabled = true;
            this.cboAgentCustomer.Location = new System.Drawing.Point(3, 37);
            this.cboAgentCustomer.Name = "cboAgentCustomer";
            this.cboAgentCustomer.Size = new System.Drawing.Size(150, 29);
            this.cboAgentCustomer.TabIndex = 12;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.button2.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.ImageIndex = 0;
            this.button2.ImageList = this.imageList1;
            this.button2.Location = new System.Drawing.Point(320, 70);
            this.button2.Name = "button2";
            this.button2.Padding = new System.Windows.Forms.Padding(2);
            this.button2.Size = new System.Drawing.Size(116, 32);
            this.button2.TabIndex = 8;
            this.button2.Text = "Delete Voucher";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // cboCustomer
            // 
            this.cboCustomer.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCustomer.FormattingEnabled = true;
            this.cboCustomer.Location = new System.Drawing.Point(3, 7);
            this.cboCustomer.Name = "cboCustomer";
            this.cboCustomer.Size = new System.Drawing.Size(150, 29);
            this.cboCustomer.TabIndex = 7;
            this.cboCustomer.SelectedIndexChanged += new System.EventHandler(this.cboCustomer_SelectedIndexChanged);
            // 
            // cmdExit
            // 
            this.cmdExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmdExit.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdExit.ImageIndex = 10;
            this.cmdExit.ImageList = this.imageList1;
            this.cmdExit.Location = new System.Drawing.Point(360, 7);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Padding = new System.Windows.Forms.Padding(2);
            this.cmdExit.Size = new System.Drawing.Size(74, 32);
            this.cmdExit.TabIndex = 6;
            this.cmdExit.Text = "Exit";
            this.cmdExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdExit.UseVisualStyleBackColor = false;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdPrint
            // 
            this.cmdPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmdPrint.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdPrint.ImageIndex = 0;
            this.cmdPrint.ImageList = this.imageList1;
            this.cmdPrint.Location = new System.Drawing.Point(236, 70);
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.Padding = new System.Windows.Forms.Padding(2);
            this.cmdPrint.Size = new System.Drawing.Size(76, 32);
            this.cmdPrint.TabIndex = 6;
            this.cmdPrint.Text = "Delete";
            this.cmdPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdPrint.UseVisualStyleBackColor = false;
            this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.button1.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.ImageKey = "save2.png";
            this.button1.Location = new System.Drawing.Point(159, 4);
            this.button1.Name = "button1";
            this.button1.Padding = new System.Windows.Forms.Padding(2);
            this.button1.Size = new System.Drawing.Size(96, 35);
            this.button1.TabIndex = 5;
            this.button1.Text = "Change Agent";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.cmdChangeAgent_Click);
            // 
            // txtCode
            // 
            this.txtCode.Font = new System.Drawing.Font("Pyidaungsu", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCode.Location = new System.Drawing.Point(4, 72);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(60, 30);
            this.txtCode.TabIndex = 3;
            this.txtCode.Tag = "Code";
            this.txtCode.Text = "Code";
            this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyDown);
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // txtPrice
            // 
            this.txtPrice.Font = new System.Drawing.Font("Pyidaungsu", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice.Location = new System.Drawing.Point(72, 72);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(78, 30);
            this.txtPrice.TabIndex = 4;
            this.txtPrice.Tag = "Price";
            this.txtPrice.Text = "Price";
            this.txtPrice.TextChanged += new System.EventHandler(this.txtPrice_TextChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvLst);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Font = new System.Drawing.Font("Pyidaungsu", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel3.Location = new System.Drawing.Point(3, 161);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(443, 457);
            this.panel3.TabIndex = 2;
            // 
            // dgvLst
            // 
            this.dgvLst.AllowUserToAddRows = false;
            this.dgvLst.AllowUserToDeleteRows = false;
            this.dgvLst.BackgroundColor = System.Drawing.Color.LightGoldenrodYellow;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Pyidaungsu", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLst.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLst.ColumnHeadersHeight = 35;
            this.dgvLst.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSrNo,
            this.colCode,
            this.colCodeDesc,
            this.colPrice,
            this.colAmount,
            this.colCommission,
            this.colFactor,
            this.colAction,
            this.colRowid,
            this.colunkid,
            this.colTransDate,
            this.colTransTime,
            this.colAgentUnit,
            this.colMainUnit,
            this.colTransType,
            this.colTransIO,
            this.colAgentUnkid});
            this.dgvLst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLst.Location = new System.Drawing.Point(0, 0);
            this.dgvLst.Name = "dgvLst";
            this.dgvLst.ReadOnly = true;
            this.dgvLst.RowHeadersVisible = false;
            this.dgvLst.RowHeadersWidth = 62;
            this.dgvLst.RowTemplate.Height = 35;
            this.dgvLst.Size = new System.Drawing.Size(443, 457);
            this.dgvLst.TabIndex = 1;
            this.dgvLst.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCurrent_CellContentClick);
            this.dgvLst.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCurrent_CellMouseDoubleClick);
            // 
            // colSrNo
            // 
            this.colSrNo.HeaderText = "စဉ်";
            this.colSrNo.MinimumWidth = 8;
            this.colSrNo.Name = "colSrNo";
            this.colSrNo.ReadOnly = true;
            this.colSrNo.Width = 40;
            // 
            // colCode
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCode.DefaultCellStyle = dataGridViewCellStyle2;
            this.colCode.HeaderText = "Code";
            this.colCode.MinimumWidth = 8;
            this.colCode.Name = "colCode";
            this.colCode.ReadOnly = true;
            this.colCode.Visible = false;
            // 
            // colCodeDesc
            // 
            this.colCodeDesc.HeaderText = "Code";
            this.colCodeDesc.Name = "colCodeDesc";
            this.colCodeDesc.ReadOnly = true;
            // 
            // colPrice
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "#,##0";
            this.colPrice.DefaultCellStyle = dataGridViewCellStyle3;
            this.colPrice.HeaderText = "နှုန်း";
            this.colPrice.MinimumWidth = 8;
            this.colPrice.Name = "colPrice";
            this.colPrice.ReadOnly = true;
            // 
            // colAmount
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "#,##0";
            this.colAmount.DefaultCellStyle = dataGridViewCellStyle4;
            this.colAmount.HeaderText = "သင့်ငွေ";
            this.colAmount.MinimumWidth = 8;
            this.colAmount.Name = "colAmount";
            this.colAmount.ReadOnly = true;
            // 
            // colCommission
            // 
            this.colCommission.HeaderText = "ကော်";
            this.colCommission.MinimumWidth = 8;
            this.colCommission.Name = "colCommission";
            this.colCommission.ReadOnly = true;
            this.colCommission.Visible = false;
            this.colCommission.Width = 50;
            // 
            // colFactor
            // 
            this.colFactor.HeaderText = "အဆ";
            this.colFactor.MinimumWidth = 8;
            this.colFactor.Name = "colFactor";
            this.colFactor.ReadOnly = true;
            this.colFactor.Visible = false;
            this.colFactor.Width = 60;
            // 
            // colAction
            // 
            this.colAction.HeaderText = " ";
            this.colAction.MinimumWidth = 8;
            this.colAction.Name = "colAction";
            this.colAction.ReadOnly = true;
            this.colAction.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAction.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colAction.Text = "X";
            this.colAction.Visible = false;
            this.colAction.Width = 70;
            // 
            // colRowid
            // 
            this.colRowid.HeaderText = "rowid";
            this.colRowid.Name = "colRowid";
            this.colRowid.ReadOnly = true;
            this.colRowid.Visible = false;
            // 
            // colunkid
            // 
            this.colunkid.HeaderText = "unkid";
            this.colunkid.Name = "colunkid";
            this.colunkid.ReadOnly = true;
            this.colunkid.Visible = false;
            // 
            // colTransDate
            // 
            this.colTransDate.HeaderText = "TransDate";
            this.colTransDate.Name = "colTransDate";
            this.colTransDate.ReadOnly = true;
            this.colTransDate.Visible = false;
            // 
            // colTransTime
            // 
            this.colTransTime.HeaderText = "TransTime";
            this.colTransTime.Name = "colTransTime";
            this.colTransTime.ReadOnly = true;
            this.colTransTime.Visible = false;
            // 
            // colAgentUnit
            // 
            this.colAgentUnit.HeaderText = "AgentUnit";
            this.colAgentUnit.Name = "colAgentUnit";
            this.colAgentUnit.ReadOnly = true;
            this.colAgentUnit.Visible = false;
            // 
            // colMainUnit
            // 
            this.colMainUnit.HeaderText = "MainUnit";
            this.colMainUnit.Name = "colMainUnit";
            this.colMainUnit.ReadOnly = true;
            this.colMainUnit.Visible = false;
            // 
            // colTransType
            // 
            this.colTransType.HeaderText = "TransType";
            this.colTransType.Name = "colTransType";
            this.colTransType.ReadOnly = true;
            this.colTransType.Visible = false;
            // 
            // colTransIO
            // 
            this.colTransIO.HeaderText = "TransIO";
            this.colTransIO.Name = "colTransIO";
            this.colTransIO.ReadOnly = true;
            this.colTransIO.Visible = false;
            // 
            // colAgentUnkid
            // 
            this.colAgentUnkid.HeaderText = "AgentUnkid";
            this.colAgentUnkid.Name = "colAgentUnkid";
            this.colAgentUnkid.ReadOnly = true;
            this.colAgentUnkid.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.txtCurrentTotal);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 621);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(449, 40);
            this.panel4.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(206, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 21);
            this.label8.TabIndex = 5;
            this.label8.Text = "Total :";
            // 
            // txtCurrentTotal
            // 
            this.txtCurrentTotal.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentTotal.Location = new System.Drawing.Point(254, 6);
            this.txtCurrentTotal.Name = "txtCurrentTotal";
            this.txtCurrentTotal.Size = new System.Drawing.Size(129, 28);
            this.txtCurrentTotal.TabIndex = 4;
            this.txtCurrentTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmEditAfterProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 661);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmEditAfterProcess";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit";
            this.Load += new System.EventHandler(this.frmEdit_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLst)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView dgvLst;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdPrint;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblRefNo;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.ComboBox cboCustomer;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCurrentTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodeDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommission;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFactor;
        private System.Windows.Forms.DataGridViewLinkColumn colAction;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRowid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTransDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTransTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAgentUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMainUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTransType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTransIO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAgentUnkid;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button cmdChangePeriod;
        private System.Windows.Forms.ComboBox cboPeriodType;
        private System.Windows.Forms.ComboBox cboAgentCustomer;
    }
}
