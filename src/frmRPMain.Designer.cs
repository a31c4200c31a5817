namespace jalbeRix
{
    partial class frmRPMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblTTotal = new System.Windows.Forms.Label();
            this.txtTTotal = new System.Windows.Forms.TextBox();
            this.colTRowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTUserUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTTransID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTPayType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTAccNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTrans = new System.Windows.Forms.DataGridView();
            this.colAccUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccPayType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAcc = new System.Windows.Forms.DataGridView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.dtpCBFromDate = new System.Windows.Forms.DateTimePicker();
            this.dtpCBToDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.cboCBCustomer = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboCBType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCBAmount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboCBCreatedBy = new System.Windows.Forms.ComboBox();
            this.cmdCBSearch = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCBTotal = new System.Windows.Forms.TextBox();
            this.CBSrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CBUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CBUserUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CBTransDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CBUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CBAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CBRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CBCreatedby = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CBCreatedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CBPCName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCBList = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.approvedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAcc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCBList)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(900, 560);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(892, 534);
            this.tabPage1.Text = "ငွေသွင်း";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(892, 534);
            this.tabPage3.Text = "ငွေထုတ်";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Controls.Add(this.dgvAcc);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(892, 534);
            this.tabPage2.Text = "Pay Type";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Controls.Add(this.dgvCBList);
            this.tabPage4.Controls.Add(this.panel6);
            this.tabPage4.Controls.Add(this.panel5);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(892, 534);
            this.tabPage4.Text = "Cash Book";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvTrans);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(892, 534);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.txtTTotal);
            this.panel4.Controls.Add(this.lblTTotal);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(100, 36);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            // 
            // lblTTotal
            // 
            this.lblTTotal.Location = new System.Drawing.Point(560, 7);
            this.lblTTotal.Name = "lblTTotal";
            this.lblTTotal.Size = new System.Drawing.Size(80, 22);
            this.lblTTotal.Text = "Total";
            this.lblTTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTTotal
            // 
            this.txtTTotal.Location = new System.Drawing.Point(645, 7);
            this.txtTTotal.Name = "txtTTotal";
            this.txtTTotal.Size = new System.Drawing.Size(150, 22);
            this.txtTTotal.ReadOnly = true;
            this.txtTTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dgvTrans
            // 
            this.dgvTrans.Name = "dgvTrans";
            this.dgvTrans.Size = new System.Drawing.Size(100, 100);
            this.dgvTrans.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTrans.AllowUserToAddRows = false;
            this.dgvTrans.AllowUserToDeleteRows = false;
            this.dgvTrans.ReadOnly = true;
            this.dgvTrans.RowHeadersVisible = false;
            this.dgvTrans.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTrans.BackgroundColor = System.Drawing.Color.White;
            this.dgvTrans.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTrans.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTRowID,
            this.colTUserUnkid,
            this.colTStatus,
            this.colTDate,
            this.colTUserName,
            this.colTAmount,
            this.colTTransID,
            this.colTPayType,
            this.colAccountName,
            this.colTAccNo,
            this.colTRemark});
            this.dgvTrans.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTrans_CellMouseDown);
            this.dgvTrans.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvTrans_MouseClick);
            // 
            // dgvAcc
            // 
            this.dgvAcc.Name = "dgvAcc";
            this.dgvAcc.Size = new System.Drawing.Size(100, 100);
            this.dgvAcc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAcc.AllowUserToAddRows = false;
            this.dgvAcc.AllowUserToDeleteRows = false;
            this.dgvAcc.ReadOnly = true;
            this.dgvAcc.RowHeadersVisible = false;
            this.dgvAcc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAcc.BackgroundColor = System.Drawing.Color.White;
            this.dgvAcc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAcc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAccUnkid,
            this.colAccPayType,
            this.colAccName,
            this.colAccNo,
            this.colAccStatus});
            this.dgvAcc.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAcc_CellContentDoubleClick);
            this.dgvAcc.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAcc_CellMouseDoubleClick);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.cmdCBSearch);
            this.panel5.Controls.Add(this.cboCBCreatedBy);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Controls.Add(this.txtCBAmount);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.cboCBType);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.cboCBCustomer);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.dtpCBToDate);
            this.panel5.Controls.Add(this.dtpCBFromDate);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(100, 70);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.txtCBTotal);
            this.panel6.Controls.Add(this.label5);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(100, 36);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            // 
            // dtpCBFromDate
            // 
            this.dtpCBFromDate.Location = new System.Drawing.Point(8, 8);
            this.dtpCBFromDate.Name = "dtpCBFromDate";
            this.dtpCBFromDate.Size = new System.Drawing.Size(110, 22);
            this.dtpCBFromDate.CustomFormat = "dd/MM/yyyy";
            this.dtpCBFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // dtpCBToDate
            // 
            this.dtpCBToDate.Location = new System.Drawing.Point(125, 8);
            this.dtpCBToDate.Name = "dtpCBToDate";
            this.dtpCBToDate.Size = new System.Drawing.Size(110, 22);
            this.dtpCBToDate.CustomFormat = "dd/MM/yyyy";
            this.dtpCBToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(245, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 22);
            this.label1.Text = "Customer";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboCBCustomer
            // 
            this.cboCBCustomer.Location = new System.Drawing.Point(310, 8);
            this.cboCBCustomer.Name = "cboCBCustomer";
            this.cboCBCustomer.Size = new System.Drawing.Size(150, 22);
            this.cboCBCustomer.FormattingEnabled = true;
            this.cboCBCustomer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(470, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 22);
            this.label2.Text = "Type";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboCBType
            // 
            this.cboCBType.Location = new System.Drawing.Point(515, 8);
            this.cboCBType.Name = "cboCBType";
            this.cboCBType.Size = new System.Drawing.Size(110, 22);
            this.cboCBType.FormattingEnabled = true;
            this.cboCBType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCBType.Items.AddRange(new object[] {"All", "ငွေပေး", "ငွေယူ", "ငွေကြိုပေး"});
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 22);
            this.label3.Text = "Amount";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCBAmount
            // 
            this.txtCBAmount.Location = new System.Drawing.Point(70, 38);
            this.txtCBAmount.Name = "txtCBAmount";
            this.txtCBAmount.Size = new System.Drawing.Size(110, 22);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(190, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 22);
            this.label4.Text = "Created By";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboCBCreatedBy
            // 
            this.cboCBCreatedBy.Location = new System.Drawing.Point(275, 38);
            this.cboCBCreatedBy.Name = "cboCBCreatedBy";
            this.cboCBCreatedBy.Size = new System.Drawing.Size(150, 22);
            this.cboCBCreatedBy.FormattingEnabled = true;
            // 
            // cmdCBSearch
            // 
            this.cmdCBSearch.Location = new System.Drawing.Point(640, 6);
            this.cmdCBSearch.Name = "cmdCBSearch";
            this.cmdCBSearch.Size = new System.Drawing.Size(100, 30);
            this.cmdCBSearch.Text = "Search";
            this.cmdCBSearch.UseVisualStyleBackColor = true;
            this.cmdCBSearch.Click += new System.EventHandler(this.cmdCBSearch_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(560, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 22);
            this.label5.Text = "Total";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCBTotal
            // 
            this.txtCBTotal.Location = new System.Drawing.Point(645, 7);
            this.txtCBTotal.Name = "txtCBTotal";
            this.txtCBTotal.Size = new System.Drawing.Size(150, 22);
            this.txtCBTotal.ReadOnly = true;
            this.txtCBTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dgvCBList
            // 
            this.dgvCBList.Name = "dgvCBList";
            this.dgvCBList.Size = new System.Drawing.Size(100, 100);
            this.dgvCBList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCBList.AllowUserToAddRows = false;
            this.dgvCBList.AllowUserToDeleteRows = false;
            this.dgvCBList.ReadOnly = true;
            this.dgvCBList.RowHeadersVisible = false;
            this.dgvCBList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCBList.BackgroundColor = System.Drawing.Color.White;
            this.dgvCBList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCBList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CBSrNo,
            this.CBUnkid,
            this.CBUserUnkid,
            this.CBTransDate,
            this.CBUserName,
            this.CBAmount,
            this.CBRemark,
            this.CBCreatedby,
            this.CBCreatedDate,
            this.CBPCName});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(130, 48);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.approvedToolStripMenuItem,
            this.cancelToolStripMenuItem});
            // 
            // approvedToolStripMenuItem
            // 
            this.approvedToolStripMenuItem.Name = "approvedToolStripMenuItem";
            this.approvedToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.approvedToolStripMenuItem.Text = "Approved";
            this.approvedToolStripMenuItem.Click += new System.EventHandler(this.approvedToolStripMenuItem_Click);
            // 
            // cancelToolStripMenuItem
            // 
            this.cancelToolStripMenuItem.Name = "cancelToolStripMenuItem";
            this.cancelToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.cancelToolStripMenuItem.Text = "Cancel";
            this.cancelToolStripMenuItem.Click += new System.EventHandler(this.cancelToolStripMenuItem_Click);
            // 
            // colTRowID
            // 
            this.colTRowID.HeaderText = "RowID";
            this.colTRowID.Name = "colTRowID";
            this.colTRowID.ReadOnly = true;
            this.colTRowID.Width = 50;
            this.colTRowID.Visible = false;
            // 
            // colTUserUnkid
            // 
            this.colTUserUnkid.HeaderText = "Unkid";
            this.colTUserUnkid.Name = "colTUserUnkid";
            this.colTUserUnkid.ReadOnly = true;
            this.colTUserUnkid.Width = 50;
            this.colTUserUnkid.Visible = false;
            // 
            // colTStatus
            // 
            this.colTStatus.HeaderText = "Status";
            this.colTStatus.Name = "colTStatus";
            this.colTStatus.ReadOnly = true;
            this.colTStatus.Width = 50;
            this.colTStatus.Visible = false;
            // 
            // colTDate
            // 
            this.colTDate.HeaderText = "Date";
            this.colTDate.Name = "colTDate";
            this.colTDate.ReadOnly = true;
            this.colTDate.Width = 130;
            // 
            // colTUserName
            // 
            this.colTUserName.HeaderText = "Name";
            this.colTUserName.Name = "colTUserName";
            this.colTUserName.ReadOnly = true;
            this.colTUserName.Width = 130;
            // 
            // colTAmount
            // 
            this.colTAmount.HeaderText = "Amount";
            this.colTAmount.Name = "colTAmount";
            this.colTAmount.ReadOnly = true;
            this.colTAmount.Width = 100;
            // 
            // colTTransID
            // 
            this.colTTransID.HeaderText = "Trans ID";
            this.colTTransID.Name = "colTTransID";
            this.colTTransID.ReadOnly = true;
            this.colTTransID.Width = 110;
            // 
            // colTPayType
            // 
            this.colTPayType.HeaderText = "Pay Type";
            this.colTPayType.Name = "colTPayType";
            this.colTPayType.ReadOnly = true;
            this.colTPayType.Width = 90;
            // 
            // colAccountName
            // 
            this.colAccountName.HeaderText = "Account";
            this.colAccountName.Name = "colAccountName";
            this.colAccountName.ReadOnly = true;
            this.colAccountName.Width = 120;
            // 
            // colTAccNo
            // 
            this.colTAccNo.HeaderText = "Acc No";
            this.colTAccNo.Name = "colTAccNo";
            this.colTAccNo.ReadOnly = true;
            this.colTAccNo.Width = 110;
            // 
            // colTRemark
            // 
            this.colTRemark.HeaderText = "Remark";
            this.colTRemark.Name = "colTRemark";
            this.colTRemark.ReadOnly = true;
            this.colTRemark.Width = 120;
            // 
            // colAccUnkid
            // 
            this.colAccUnkid.HeaderText = "Unkid";
            this.colAccUnkid.Name = "colAccUnkid";
            this.colAccUnkid.ReadOnly = true;
            this.colAccUnkid.Width = 50;
            this.colAccUnkid.Visible = false;
            // 
            // colAccPayType
            // 
            this.colAccPayType.HeaderText = "Pay Type";
            this.colAccPayType.Name = "colAccPayType";
            this.colAccPayType.ReadOnly = true;
            this.colAccPayType.Width = 120;
            // 
            // colAccName
            // 
            this.colAccName.HeaderText = "Account Name";
            this.colAccName.Name = "colAccName";
            this.colAccName.ReadOnly = true;
            this.colAccName.Width = 200;
            // 
            // colAccNo
            // 
            this.colAccNo.HeaderText = "Account No";
            this.colAccNo.Name = "colAccNo";
            this.colAccNo.ReadOnly = true;
            this.colAccNo.Width = 160;
            // 
            // colAccStatus
            // 
            this.colAccStatus.HeaderText = "Active";
            this.colAccStatus.Name = "colAccStatus";
            this.colAccStatus.ReadOnly = true;
            this.colAccStatus.Width = 70;
            // 
            // CBSrNo
            // 
            this.CBSrNo.HeaderText = "No";
            this.CBSrNo.Name = "CBSrNo";
            this.CBSrNo.ReadOnly = true;
            this.CBSrNo.Width = 40;
            // 
            // CBUnkid
            // 
            this.CBUnkid.HeaderText = "Unkid";
            this.CBUnkid.Name = "CBUnkid";
            this.CBUnkid.ReadOnly = true;
            this.CBUnkid.Width = 50;
            this.CBUnkid.Visible = false;
            // 
            // CBUserUnkid
            // 
            this.CBUserUnkid.HeaderText = "UserUnkid";
            this.CBUserUnkid.Name = "CBUserUnkid";
            this.CBUserUnkid.ReadOnly = true;
            this.CBUserUnkid.Width = 50;
            this.CBUserUnkid.Visible = false;
            // 
            // CBTransDate
            // 
            this.CBTransDate.HeaderText = "Date";
            this.CBTransDate.Name = "CBTransDate";
            this.CBTransDate.ReadOnly = true;
            this.CBTransDate.Width = 90;
            // 
            // CBUserName
            // 
            this.CBUserName.HeaderText = "Name";
            this.CBUserName.Name = "CBUserName";
            this.CBUserName.ReadOnly = true;
            this.CBUserName.Width = 130;
            // 
            // CBAmount
            // 
            this.CBAmount.HeaderText = "Amount";
            this.CBAmount.Name = "CBAmount";
            this.CBAmount.ReadOnly = true;
            this.CBAmount.Width = 100;
            // 
            // CBRemark
            // 
            this.CBRemark.HeaderText = "Remark";
            this.CBRemark.Name = "CBRemark";
            this.CBRemark.ReadOnly = true;
            this.CBRemark.Width = 130;
            // 
            // CBCreatedby
            // 
            this.CBCreatedby.HeaderText = "By";
            this.CBCreatedby.Name = "CBCreatedby";
            this.CBCreatedby.ReadOnly = true;
            this.CBCreatedby.Width = 90;
            // 
            // CBCreatedDate
            // 
            this.CBCreatedDate.HeaderText = "Created";
            this.CBCreatedDate.Name = "CBCreatedDate";
            this.CBCreatedDate.ReadOnly = true;
            this.CBCreatedDate.Width = 130;
            // 
            // CBPCName
            // 
            this.CBPCName.HeaderText = "PC";
            this.CBPCName.Name = "CBPCName";
            this.CBPCName.ReadOnly = true;
            this.CBPCName.Width = 90;
            // 
            // frmRPMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmRPMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ငွေသွင်း/ငွေထုတ်";
            this.Load += new System.EventHandler(this.frmRPMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAcc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCBList)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblTTotal;
        private System.Windows.Forms.TextBox txtTTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTRowID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTUserUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTTransID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTPayType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccountName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTAccNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTRemark;
        private System.Windows.Forms.DataGridView dgvTrans;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccPayType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccStatus;
        private System.Windows.Forms.DataGridView dgvAcc;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.DateTimePicker dtpCBFromDate;
        private System.Windows.Forms.DateTimePicker dtpCBToDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboCBCustomer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboCBType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCBAmount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboCBCreatedBy;
        private System.Windows.Forms.Button cmdCBSearch;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCBTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn CBSrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn CBUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn CBUserUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn CBTransDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn CBUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CBAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn CBRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn CBCreatedby;
        private System.Windows.Forms.DataGridViewTextBoxColumn CBCreatedDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn CBPCName;
        private System.Windows.Forms.DataGridView dgvCBList;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem approvedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancelToolStripMenuItem;
    }
}
