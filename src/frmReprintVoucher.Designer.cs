namespace jalbeRix
{
    partial class frmReprintVoucher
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboLstCustomer = new System.Windows.Forms.ComboBox();
            this.dgvSlipList = new System.Windows.Forms.DataGridView();
            this.colSlipNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSlipDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSlipAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdPrint = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSlipList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Pyidaungsu", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Maroon;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(560, 36);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Voucher";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel1.Controls.Add(this.cboLstCustomer);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(560, 40);
            this.panel1.TabIndex = 1;
            // 
            // cboLstCustomer
            // 
            this.cboLstCustomer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLstCustomer.FormattingEnabled = true;
            this.cboLstCustomer.Location = new System.Drawing.Point(4, 5);
            this.cboLstCustomer.Name = "cboLstCustomer";
            this.cboLstCustomer.Size = new System.Drawing.Size(240, 29);
            this.cboLstCustomer.TabIndex = 0;
            this.cboLstCustomer.SelectedIndexChanged += new System.EventHandler(this.cboLstCustomer_SelectedIndexChanged);
            // 
            // dgvSlipList
            // 
            this.dgvSlipList.AllowUserToAddRows = false;
            this.dgvSlipList.AllowUserToDeleteRows = false;
            this.dgvSlipList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(250)))), ((int)(((byte)(233)))));
            this.dgvSlipList.ColumnHeadersHeight = 32;
            this.dgvSlipList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSlipNo,
            this.colSlipDate,
            this.colSlipAmount});
            this.dgvSlipList.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvSlipList.Location = new System.Drawing.Point(0, 76);
            this.dgvSlipList.MultiSelect = false;
            this.dgvSlipList.Name = "dgvSlipList";
            this.dgvSlipList.ReadOnly = true;
            this.dgvSlipList.RowHeadersVisible = false;
            this.dgvSlipList.RowTemplate.Height = 30;
            this.dgvSlipList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSlipList.Size = new System.Drawing.Size(280, 440);
            this.dgvSlipList.TabIndex = 2;
            this.dgvSlipList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSlipList_CellClick);
            // 
            // colSlipNo
            // 
            this.colSlipNo.HeaderText = "Slip #";
            this.colSlipNo.Name = "colSlipNo";
            this.colSlipNo.ReadOnly = true;
            this.colSlipNo.Width = 80;
            // 
            // colSlipDate
            // 
            this.colSlipDate.HeaderText = "Date";
            this.colSlipDate.Name = "colSlipDate";
            this.colSlipDate.ReadOnly = true;
            this.colSlipDate.Width = 95;
            // 
            // colSlipAmount
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "#,##0";
            this.colSlipAmount.DefaultCellStyle = dataGridViewCellStyle1;
            this.colSlipAmount.HeaderText = "သင့်ငွေ";
            this.colSlipAmount.Name = "colSlipAmount";
            this.colSlipAmount.ReadOnly = true;
            this.colSlipAmount.Width = 100;
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.BackgroundColor = System.Drawing.Color.LightGoldenrodYellow;
            this.dgvDetail.ColumnHeadersHeight = 32;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCode,
            this.colPrice,
            this.colAmount});
            this.dgvDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetail.Location = new System.Drawing.Point(280, 76);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.RowHeadersVisible = false;
            this.dgvDetail.RowTemplate.Height = 30;
            this.dgvDetail.Size = new System.Drawing.Size(280, 440);
            this.dgvDetail.TabIndex = 3;
            // 
            // colCode
            // 
            this.colCode.HeaderText = "Code";
            this.colCode.Name = "colCode";
            this.colCode.ReadOnly = true;
            this.colCode.Width = 90;
            // 
            // colPrice
            // 
            this.colPrice.DefaultCellStyle = dataGridViewCellStyle1;
            this.colPrice.HeaderText = "နှုန်း";
            this.colPrice.Name = "colPrice";
            this.colPrice.ReadOnly = true;
            this.colPrice.Width = 85;
            // 
            // colAmount
            // 
            this.colAmount.DefaultCellStyle = dataGridViewCellStyle1;
            this.colAmount.HeaderText = "သင့်ငွေ";
            this.colAmount.Name = "colAmount";
            this.colAmount.ReadOnly = true;
            this.colAmount.Width = 100;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmdPrint);
            this.panel2.Controls.Add(this.cmdExit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 516);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(560, 44);
            this.panel2.TabIndex = 4;
            // 
            // cmdPrint
            // 
            this.cmdPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmdPrint.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold);
            this.cmdPrint.Location = new System.Drawing.Point(360, 6);
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.Size = new System.Drawing.Size(96, 32);
            this.cmdPrint.TabIndex = 0;
            this.cmdPrint.Text = "PRINT";
            this.cmdPrint.UseVisualStyleBackColor = false;
            this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmdExit.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Bold);
            this.cmdExit.Location = new System.Drawing.Point(460, 6);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(96, 32);
            this.cmdExit.TabIndex = 1;
            this.cmdExit.Text = "EXIT";
            this.cmdExit.UseVisualStyleBackColor = false;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // frmReprintVoucher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 560);
            this.Controls.Add(this.dgvDetail);
            this.Controls.Add(this.dgvSlipList);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Pyidaungsu", 9F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReprintVoucher";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reprint Voucher";
            this.Load += new System.EventHandler(this.frmReprintVoucher_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSlipList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.ComboBox cboLstCustomer;
        private System.Windows.Forms.DataGridView dgvSlipList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSlipNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSlipDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSlipAmount;
        protected System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        protected System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Button cmdPrint;
        private System.Windows.Forms.Button cmdExit;
    }
}
