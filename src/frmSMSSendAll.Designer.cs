namespace jalbeRix
{
    partial class frmSMSSendAll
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSMSSendAll));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cboLstCustomer = new System.Windows.Forms.ComboBox();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.chkOriginal = new System.Windows.Forms.CheckBox();
            this.button7 = new System.Windows.Forms.Button();
            this.panel11 = new System.Windows.Forms.Panel();
            this.cboSLPeriodType = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.cboSLDimension = new System.Windows.Forms.ComboBox();
            this.dtpSLToDate = new System.Windows.Forms.DateTimePicker();
            this.dtpSLFromDate = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.chk = new System.Windows.Forms.CheckBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLstTotal = new System.Windows.Forms.TextBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.colSlipAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSlipNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSlipCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.dgvSlipList = new System.Windows.Forms.DataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtSMS = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvSL = new System.Windows.Forms.DataGridView();
            this.colSLSrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLDimension = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLAgent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLRefNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLCodeDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLCommission = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLCreatedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLCreatedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLUserUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLRowid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLPeriodUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLDimensionUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLAgentUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSLPCName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.button2 = new System.Windows.Forms.Button();
            this.panel11.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSlipList)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSL)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboLstCustomer
            // 
            this.cboLstCustomer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboLstCustomer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboLstCustomer.FormattingEnabled = true;
            this.cboLstCustomer.Location = new System.Drawing.Point(281, 9);
            this.cboLstCustomer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboLstCustomer.Name = "cboLstCustomer";
            this.cboLstCustomer.Size = new System.Drawing.Size(134, 34);
            this.cboLstCustomer.TabIndex = 2;
            this.cboLstCustomer.SelectedIndexChanged += new System.EventHandler(this.cboLstCustomer_SelectedIndexChanged);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            for (int i = 0; i < 15; i++) this.imageList2.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList2.Images.SetKeyName(0, "media-floppy.png");
            this.imageList2.Images.SetKeyName(1, "cover6.png");
            this.imageList2.Images.SetKeyName(2, "delete1.png");
            this.imageList2.Images.SetKeyName(3, "exit1.png");
            this.imageList2.Images.SetKeyName(4, "hot3.png");
            this.imageList2.Images.SetKeyName(5, "MyAccount3.png");
            this.imageList2.Images.SetKeyName(6, "refresh1.png");
            this.imageList2.Images.SetKeyName(7, "refresh3.png");
            this.imageList2.Images.SetKeyName(8, "refresh4.png");
            this.imageList2.Images.SetKeyName(9, "search.png");
            this.imageList2.Images.SetKeyName(10, "view-refresh.png");
            this.imageList2.Images.SetKeyName(11, "help-browser.png");
            this.imageList2.Images.SetKeyName(12, "receipt_printer.png");
            this.imageList2.Images.SetKeyName(13, "sms8.png");
            this.imageList2.Images.SetKeyName(14, "sms6.png");
            // 
            // chkOriginal
            // 
            this.chkOriginal.AutoSize = true;
            this.chkOriginal.Checked = true;
            this.chkOriginal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOriginal.Location = new System.Drawing.Point(1025, 15);
            this.chkOriginal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOriginal.Name = "chkOriginal";
            this.chkOriginal.Size = new System.Drawing.Size(105, 30);
            this.chkOriginal.TabIndex = 10;
            this.chkOriginal.Text = "မူရင်းအတိုင်း";
            this.chkOriginal.UseVisualStyleBackColor = true;
            this.chkOriginal.Visible = false;
            this.chkOriginal.CheckedChanged += new System.EventHandler(this.chkOriginal_CheckedChanged);
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.button7.Font = new System.Drawing.Font("Pyidaungsu", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button7.ImageIndex = 14;
            this.button7.Location = new System.Drawing.Point(843, 5);
            this.button7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(119, 44);
            this.button7.TabIndex = 9;
            this.button7.Text = "Message ကူးရန်";
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.tableLayoutPanel1.SetColumnSpan(this.panel11, 3);
            this.panel11.Controls.Add(this.button2);
            this.panel11.Controls.Add(this.cboSLPeriodType);
            this.panel11.Controls.Add(this.button1);
            this.panel11.Controls.Add(this.label33);
            this.panel11.Controls.Add(this.cboSLDimension);
            this.panel11.Controls.Add(this.dtpSLToDate);
            this.panel11.Controls.Add(this.dtpSLFromDate);
            this.panel11.Controls.Add(this.label10);
            this.panel11.Controls.Add(this.label30);
            this.panel11.Controls.Add(this.chkOriginal);
            this.panel11.Controls.Add(this.button7);
            this.panel11.Controls.Add(this.chk);
            this.panel11.Controls.Add(this.cboLstCustomer);
            this.panel11.Controls.Add(this.label32);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Margin = new System.Windows.Forms.Padding(0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(1284, 54);
            this.panel11.TabIndex = 4;
            // 
            // cboSLPeriodType
            // 
            this.cboSLPeriodType.FormattingEnabled = true;
            this.cboSLPeriodType.Location = new System.Drawing.Point(635, 10);
            this.cboSLPeriodType.Name = "cboSLPeriodType";
            this.cboSLPeriodType.Size = new System.Drawing.Size(166, 34);
            this.cboSLPeriodType.TabIndex = 45;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.button1.Font = new System.Drawing.Font("Pyidaungsu", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ImageIndex = 10;
            this.button1.ImageList = this.imageList2;
            this.button1.Location = new System.Drawing.Point(802, 9);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(40, 37);
            this.button1.TabIndex = 43;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(419, 13);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(78, 26);
            this.label33.TabIndex = 41;
            this.label33.Text = "အမျိုးအစား";
            // 
            // cboSLDimension
            // 
            this.cboSLDimension.FormattingEnabled = true;
            this.cboSLDimension.Items.AddRange(new object[] {
            "နှစ်လုံး မနက်",
            "နှစ်လုံး ညနေ",
            "သုံးလုံး",
            "သုံးလုံး(အဆလျှော့)",
            "သုံးလုံး(ထိုင်/ပါ/တွဲ)",
            "သုံးလုံး(အားလုံး)"});
            this.cboSLDimension.Location = new System.Drawing.Point(501, 10);
            this.cboSLDimension.Name = "cboSLDimension";
            this.cboSLDimension.Size = new System.Drawing.Size(131, 34);
            this.cboSLDimension.TabIndex = 40;
            this.cboSLDimension.SelectedIndexChanged += new System.EventHandler(this.cboSLDimension_SelectedIndexChanged);
            // 
            // dtpSLToDate
            // 
            this.dtpSLToDate.CalendarFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpSLToDate.CustomFormat = "dd/MM/yyyy";
            this.dtpSLToDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpSLToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSLToDate.Location = new System.Drawing.Point(143, 15);
            this.dtpSLToDate.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpSLToDate.Name = "dtpSLToDate";
            this.dtpSLToDate.Size = new System.Drawing.Size(90, 22);
            this.dtpSLToDate.TabIndex = 37;
            // 
            // dtpSLFromDate
            // 
            this.dtpSLFromDate.CalendarFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpSLFromDate.CustomFormat = "dd/MM/yyyy";
            this.dtpSLFromDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpSLFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSLFromDate.Location = new System.Drawing.Point(39, 15);
            this.dtpSLFromDate.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpSLFromDate.Name = "dtpSLFromDate";
            this.dtpSLFromDate.Size = new System.Drawing.Size(87, 22);
            this.dtpSLFromDate.TabIndex = 36;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Pyidaungsu", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(7, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 22);
            this.label10.TabIndex = 38;
            this.label10.Text = "ရက်";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Pyidaungsu", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(126, 15);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(18, 22);
            this.label30.TabIndex = 39;
            this.label30.Text = "မှ";
            // 
            // chk
            // 
            this.chk.AutoSize = true;
            this.chk.Checked = true;
            this.chk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk.Location = new System.Drawing.Point(795, 11);
            this.chk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk.Name = "chk";
            this.chk.Size = new System.Drawing.Size(150, 30);
            this.chk.TabIndex = 5;
            this.chk.Text = "ထိုးသားရိုက်သည့်ပုံစံ";
            this.chk.UseVisualStyleBackColor = true;
            this.chk.Visible = false;
            this.chk.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(233, 13);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(48, 26);
            this.label32.TabIndex = 42;
            this.label32.Text = "Agent";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(225, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 21);
            this.label1.TabIndex = 3;
            this.label1.Text = "Total :";
            // 
            // txtLstTotal
            // 
            this.txtLstTotal.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLstTotal.Location = new System.Drawing.Point(287, 3);
            this.txtLstTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLstTotal.Name = "txtLstTotal";
            this.txtLstTotal.Size = new System.Drawing.Size(171, 28);
            this.txtLstTotal.TabIndex = 2;
            this.txtLstTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel10
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel10, 3);
            this.panel10.Controls.Add(this.label1);
            this.panel10.Controls.Add(this.txtLstTotal);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(3, 665);
            this.panel10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(1278, 32);
            this.panel10.TabIndex = 3;
            // 
            // colSlipAmount
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "#,##0";
            dataGridViewCellStyle1.NullValue = null;
            this.colSlipAmount.DefaultCellStyle = dataGridViewCellStyle1;
            this.colSlipAmount.HeaderText = "Amount";
            this.colSlipAmount.MinimumWidth = 8;
            this.colSlipAmount.Name = "colSlipAmount";
            this.colSlipAmount.ReadOnly = true;
            this.colSlipAmount.Width = 90;
            // 
            // colSlipNo
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSlipNo.DefaultCellStyle = dataGridViewCellStyle2;
            this.colSlipNo.HeaderText = "Slip #";
            this.colSlipNo.MinimumWidth = 8;
            this.colSlipNo.Name = "colSlipNo";
            this.colSlipNo.ReadOnly = true;
            this.colSlipNo.Width = 120;
            // 
            // colSlipCheck
            // 
            this.colSlipCheck.HeaderText = "";
            this.colSlipCheck.Name = "colSlipCheck";
            this.colSlipCheck.Width = 30;
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(9, 11);
            this.chkAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(15, 14);
            this.chkAll.TabIndex = 10;
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // dgvSlipList
            // 
            this.dgvSlipList.AllowUserToAddRows = false;
            this.dgvSlipList.AllowUserToDeleteRows = false;
            this.dgvSlipList.AllowUserToResizeRows = false;
            this.dgvSlipList.BackgroundColor = System.Drawing.Color.White;
            this.dgvSlipList.ColumnHeadersHeight = 35;
            this.dgvSlipList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSlipCheck,
            this.colSlipNo,
            this.colSlipAmount});
            this.dgvSlipList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSlipList.Location = new System.Drawing.Point(0, 0);
            this.dgvSlipList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvSlipList.Name = "dgvSlipList";
            this.dgvSlipList.RowHeadersVisible = false;
            this.dgvSlipList.RowHeadersWidth = 62;
            this.dgvSlipList.RowTemplate.Height = 30;
            this.dgvSlipList.Size = new System.Drawing.Size(274, 599);
            this.dgvSlipList.TabIndex = 4;
            this.dgvSlipList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSlipList_CellClick);
            this.dgvSlipList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSlipList_CellContentClick);
            this.dgvSlipList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSlipList_CellValueChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chkAll);
            this.panel3.Controls.Add(this.dgvSlipList);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(1007, 58);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(274, 599);
            this.panel3.TabIndex = 2;
            // 
            // txtSMS
            // 
            this.txtSMS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSMS.Location = new System.Drawing.Point(0, 0);
            this.txtSMS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSMS.Multiline = true;
            this.txtSMS.Name = "txtSMS";
            this.txtSMS.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSMS.Size = new System.Drawing.Size(194, 599);
            this.txtSMS.TabIndex = 1;
            this.txtSMS.TextChanged += new System.EventHandler(this.txtSMS_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtSMS);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(807, 58);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(194, 599);
            this.panel2.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvSL);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 60);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(798, 595);
            this.panel1.TabIndex = 0;
            // 
            // dgvSL
            // 
            this.dgvSL.AllowUserToAddRows = false;
            this.dgvSL.AllowUserToDeleteRows = false;
            this.dgvSL.AllowUserToResizeRows = false;
            this.dgvSL.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Pyidaungsu", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSL.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSL.ColumnHeadersHeight = 35;
            this.dgvSL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSLSrNo,
            this.colSLDimension,
            this.colSLAgent,
            this.colSLDate,
            this.colSLRefNo,
            this.colSLCode,
            this.colSLCodeDesc,
            this.colSLPrice,
            this.colSLAmount,
            this.colSLCommission,
            this.colSLFactor,
            this.colSLCreatedBy,
            this.colSLCreatedDate,
            this.colSLUserUnkid,
            this.colSLRowid,
            this.colSLUnkid,
            this.colSLPeriodUnkid,
            this.colSLDimensionUnkid,
            this.colSLAgentUnkid,
            this.colSLPCName});
            this.dgvSL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSL.Location = new System.Drawing.Point(0, 0);
            this.dgvSL.Name = "dgvSL";
            this.dgvSL.ReadOnly = true;
            this.dgvSL.RowHeadersVisible = false;
            this.dgvSL.RowHeadersWidth = 62;
            this.dgvSL.RowTemplate.Height = 30;
            this.dgvSL.Size = new System.Drawing.Size(798, 595);
            this.dgvSL.TabIndex = 2;
            // 
            // colSLSrNo
            // 
            this.colSLSrNo.HeaderText = "စဉ်";
            this.colSLSrNo.MinimumWidth = 8;
            this.colSLSrNo.Name = "colSLSrNo";
            this.colSLSrNo.ReadOnly = true;
            this.colSLSrNo.Width = 40;
            // 
            // colSLDimension
            // 
            this.colSLDimension.HeaderText = "အမျိုးအစား";
            this.colSLDimension.Name = "colSLDimension";
            this.colSLDimension.ReadOnly = true;
            this.colSLDimension.Width = 150;
            // 
            // colSLAgent
            // 
            this.colSLAgent.HeaderText = "Agent";
            this.colSLAgent.MinimumWidth = 8;
            this.colSLAgent.Name = "colSLAgent";
            this.colSLAgent.ReadOnly = true;
            // 
            // colSLDate
            // 
            this.colSLDate.HeaderText = "Date";
            this.colSLDate.MinimumWidth = 8;
            this.colSLDate.Name = "colSLDate";
            this.colSLDate.ReadOnly = true;
            this.colSLDate.Width = 120;
            // 
            // colSLRefNo
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSLRefNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.colSLRefNo.HeaderText = "Slip#";
            this.colSLRefNo.MinimumWidth = 8;
            this.colSLRefNo.Name = "colSLRefNo";
            this.colSLRefNo.ReadOnly = true;
            // 
            // colSLCode
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSLCode.DefaultCellStyle = dataGridViewCellStyle5;
            this.colSLCode.HeaderText = "Code";
            this.colSLCode.MinimumWidth = 8;
            this.colSLCode.Name = "colSLCode";
            this.colSLCode.ReadOnly = true;
            this.colSLCode.Visible = false;
            // 
            // colSLCodeDesc
            // 
            this.colSLCodeDesc.HeaderText = "Code";
            this.colSLCodeDesc.Name = "colSLCodeDesc";
            this.colSLCodeDesc.ReadOnly = true;
            // 
            // colSLPrice
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "#,###";
            this.colSLPrice.DefaultCellStyle = dataGridViewCellStyle6;
            this.colSLPrice.HeaderText = "နှုန်း";
            this.colSLPrice.MinimumWidth = 8;
            this.colSLPrice.Name = "colSLPrice";
            this.colSLPrice.ReadOnly = true;
            this.colSLPrice.Width = 80;
            // 
            // colSLAmount
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "#,###";
            this.colSLAmount.DefaultCellStyle = dataGridViewCellStyle7;
            this.colSLAmount.HeaderText = "သင့်ငွေ";
            this.colSLAmount.MinimumWidth = 8;
            this.colSLAmount.Name = "colSLAmount";
            this.colSLAmount.ReadOnly = true;
            // 
            // colSLCommission
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colSLCommission.DefaultCellStyle = dataGridViewCellStyle8;
            this.colSLCommission.HeaderText = "ကော်";
            this.colSLCommission.MinimumWidth = 8;
            this.colSLCommission.Name = "colSLCommission";
            this.colSLCommission.ReadOnly = true;
            this.colSLCommission.Width = 60;
            // 
            // colSLFactor
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colSLFactor.DefaultCellStyle = dataGridViewCellStyle9;
            this.colSLFactor.HeaderText = "အဆ";
            this.colSLFactor.MinimumWidth = 8;
            this.colSLFactor.Name = "colSLFactor";
            this.colSLFactor.ReadOnly = true;
            this.colSLFactor.Width = 60;
            // 
            // colSLCreatedBy
            // 
            this.colSLCreatedBy.HeaderText = "CreatedBy";
            this.colSLCreatedBy.Name = "colSLCreatedBy";
            this.colSLCreatedBy.ReadOnly = true;
            this.colSLCreatedBy.Width = 120;
            // 
            // colSLCreatedDate
            // 
            this.colSLCreatedDate.HeaderText = "CreatedDate";
            this.colSLCreatedDate.Name = "colSLCreatedDate";
            this.colSLCreatedDate.ReadOnly = true;
            this.colSLCreatedDate.Width = 150;
            // 
            // colSLUserUnkid
            // 
            this.colSLUserUnkid.HeaderText = "UserUnkid";
            this.colSLUserUnkid.Name = "colSLUserUnkid";
            this.colSLUserUnkid.ReadOnly = true;
            this.colSLUserUnkid.Visible = false;
            // 
            // colSLRowid
            // 
            this.colSLRowid.HeaderText = "Rowid";
            this.colSLRowid.Name = "colSLRowid";
            this.colSLRowid.ReadOnly = true;
            this.colSLRowid.Visible = false;
            // 
            // colSLUnkid
            // 
            this.colSLUnkid.HeaderText = "Unkid";
            this.colSLUnkid.Name = "colSLUnkid";
            this.colSLUnkid.ReadOnly = true;
            this.colSLUnkid.Visible = false;
            // 
            // colSLPeriodUnkid
            // 
            this.colSLPeriodUnkid.HeaderText = "PeriodUnkid";
            this.colSLPeriodUnkid.Name = "colSLPeriodUnkid";
            this.colSLPeriodUnkid.ReadOnly = true;
            this.colSLPeriodUnkid.Visible = false;
            // 
            // colSLDimensionUnkid
            // 
            this.colSLDimensionUnkid.HeaderText = "DimensionUnkid";
            this.colSLDimensionUnkid.Name = "colSLDimensionUnkid";
            this.colSLDimensionUnkid.ReadOnly = true;
            this.colSLDimensionUnkid.Visible = false;
            // 
            // colSLAgentUnkid
            // 
            this.colSLAgentUnkid.HeaderText = "AgentUnkid";
            this.colSLAgentUnkid.Name = "colSLAgentUnkid";
            this.colSLAgentUnkid.ReadOnly = true;
            this.colSLAgentUnkid.Visible = false;
            // 
            // colSLPCName
            // 
            this.colSLPCName.HeaderText = "PCName";
            this.colSLPCName.Name = "colSLPCName";
            this.colSLPCName.ReadOnly = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel10, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel11, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1284, 701);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.button2.Font = new System.Drawing.Font("Pyidaungsu", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ImageIndex = 14;
            this.button2.ImageList = this.imageList2;
            this.button2.Location = new System.Drawing.Point(961, 5);
            this.button2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(48, 44);
            this.button2.TabIndex = 46;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // frmSMSSendAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 701);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Pyidaungsu", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "frmSMSSendAll";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSMSSendAll";
            this.Load += new System.EventHandler(this.frmSMSSendAll_Load);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSlipList)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSL)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox cboLstCustomer;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.CheckBox chkOriginal;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtSMS;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.DataGridView dgvSlipList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSlipCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSlipNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSlipAmount;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtLstTotal;
        private System.Windows.Forms.CheckBox chk;
        private System.Windows.Forms.DateTimePicker dtpSLToDate;
        private System.Windows.Forms.DateTimePicker dtpSLFromDate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox cboSLDimension;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridView dgvSL;
        private System.Windows.Forms.ComboBox cboSLPeriodType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLSrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLDimension;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLAgent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLRefNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLCodeDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLCommission;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLFactor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLCreatedBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLCreatedDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLUserUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLRowid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLPeriodUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLDimensionUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLAgentUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSLPCName;
        private System.Windows.Forms.Button button2;
    }
}
