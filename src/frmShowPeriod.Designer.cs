namespace jalbeRix
{
    partial class frmShowPeriod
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
            this.colUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDimension = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWinNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPeriod = new System.Windows.Forms.DataGridView();
            this.colProcessPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProcessWinNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProcessDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProcessBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvProcess = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblWinNo = new System.Windows.Forms.Label();
            this.txtWinNo = new System.Windows.Forms.TextBox();
            this.cmdProcess = new System.Windows.Forms.Button();
            this.cmdRefresh = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProcess)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // colUnkid
            // 
            this.colUnkid.HeaderText = "Unkid";
            this.colUnkid.Name = "colUnkid";
            this.colUnkid.ReadOnly = true;
            this.colUnkid.Width = 60;
            this.colUnkid.Visible = false;
            // 
            // colDimension
            // 
            this.colDimension.HeaderText = "Dimension";
            this.colDimension.Name = "colDimension";
            this.colDimension.ReadOnly = true;
            this.colDimension.Width = 70;
            // 
            // colDescription
            // 
            this.colDescription.HeaderText = "Period";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            this.colDescription.Width = 220;
            // 
            // colEndTime
            // 
            this.colEndTime.HeaderText = "End";
            this.colEndTime.Name = "colEndTime";
            this.colEndTime.ReadOnly = true;
            this.colEndTime.Width = 140;
            // 
            // colStatus
            // 
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 60;
            // 
            // colWinNo
            // 
            this.colWinNo.HeaderText = "Win No";
            this.colWinNo.Name = "colWinNo";
            this.colWinNo.ReadOnly = true;
            this.colWinNo.Width = 70;
            // 
            // dgvPeriod
            // 
            this.dgvPeriod.AllowUserToAddRows = false;
            this.dgvPeriod.AllowUserToDeleteRows = false;
            this.dgvPeriod.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPeriod.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUnkid,
            this.colDimension,
            this.colDescription,
            this.colEndTime,
            this.colStatus,
            this.colWinNo});
            this.dgvPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPeriod.Location = new System.Drawing.Point(0, 0);
            this.dgvPeriod.MultiSelect = false;
            this.dgvPeriod.Name = "dgvPeriod";
            this.dgvPeriod.ReadOnly = true;
            this.dgvPeriod.RowHeadersVisible = false;
            this.dgvPeriod.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPeriod.Size = new System.Drawing.Size(644, 300);
            this.dgvPeriod.TabIndex = 0;
            // 
            // colProcessPeriod
            // 
            this.colProcessPeriod.HeaderText = "Period";
            this.colProcessPeriod.Name = "colProcessPeriod";
            this.colProcessPeriod.ReadOnly = true;
            this.colProcessPeriod.Width = 220;
            // 
            // colProcessWinNo
            // 
            this.colProcessWinNo.HeaderText = "Win No";
            this.colProcessWinNo.Name = "colProcessWinNo";
            this.colProcessWinNo.ReadOnly = true;
            this.colProcessWinNo.Width = 70;
            // 
            // colProcessDate
            // 
            this.colProcessDate.HeaderText = "Run Date";
            this.colProcessDate.Name = "colProcessDate";
            this.colProcessDate.ReadOnly = true;
            this.colProcessDate.Width = 140;
            // 
            // colProcessBy
            // 
            this.colProcessBy.HeaderText = "Run By";
            this.colProcessBy.Name = "colProcessBy";
            this.colProcessBy.ReadOnly = true;
            this.colProcessBy.Width = 120;
            // 
            // dgvProcess
            // 
            this.dgvProcess.AllowUserToAddRows = false;
            this.dgvProcess.AllowUserToDeleteRows = false;
            this.dgvProcess.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProcess.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colProcessPeriod,
            this.colProcessWinNo,
            this.colProcessDate,
            this.colProcessBy});
            this.dgvProcess.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvProcess.Location = new System.Drawing.Point(0, 300);
            this.dgvProcess.MultiSelect = false;
            this.dgvProcess.Name = "dgvProcess";
            this.dgvProcess.ReadOnly = true;
            this.dgvProcess.RowHeadersVisible = false;
            this.dgvProcess.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProcess.Size = new System.Drawing.Size(644, 150);
            this.dgvProcess.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblResult);
            this.panel1.Controls.Add(this.cmdClose);
            this.panel1.Controls.Add(this.cmdRefresh);
            this.panel1.Controls.Add(this.cmdProcess);
            this.panel1.Controls.Add(this.txtWinNo);
            this.panel1.Controls.Add(this.lblWinNo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 450);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(644, 50);
            this.panel1.TabIndex = 2;
            // 
            // lblWinNo
            // 
            this.lblWinNo.AutoSize = true;
            this.lblWinNo.Location = new System.Drawing.Point(8, 17);
            this.lblWinNo.Name = "lblWinNo";
            this.lblWinNo.Size = new System.Drawing.Size(60, 13);
            this.lblWinNo.TabIndex = 0;
            this.lblWinNo.Text = "ပေါက်ဂဏန်း";
            // 
            // txtWinNo
            // 
            this.txtWinNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtWinNo.Location = new System.Drawing.Point(80, 12);
            this.txtWinNo.MaxLength = 3;
            this.txtWinNo.Name = "txtWinNo";
            this.txtWinNo.Size = new System.Drawing.Size(70, 26);
            this.txtWinNo.TabIndex = 1;
            // 
            // cmdProcess
            // 
            this.cmdProcess.Location = new System.Drawing.Point(160, 10);
            this.cmdProcess.Name = "cmdProcess";
            this.cmdProcess.Size = new System.Drawing.Size(100, 30);
            this.cmdProcess.TabIndex = 2;
            this.cmdProcess.Text = "စာရင်းပိတ်";
            this.cmdProcess.UseVisualStyleBackColor = true;
            this.cmdProcess.Click += new System.EventHandler(this.cmdProcess_Click);
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Location = new System.Drawing.Point(265, 10);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(100, 30);
            this.cmdRefresh.TabIndex = 3;
            this.cmdRefresh.Text = "Refresh";
            this.cmdRefresh.UseVisualStyleBackColor = true;
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(370, 10);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(100, 30);
            this.cmdClose.TabIndex = 4;
            this.cmdClose.Text = "ထွက်ရန်";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new System.Drawing.Point(480, 17);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(0, 13);
            this.lblResult.TabIndex = 5;
            // 
            // frmShowPeriod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 500);
            this.Controls.Add(this.dgvPeriod);
            this.Controls.Add(this.dgvProcess);
            this.Controls.Add(this.panel1);
            this.Name = "frmShowPeriod";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "စာရင်းပိတ်";
            this.Load += new System.EventHandler(this.frmShowPeriod_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProcess)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn colUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDimension;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWinNo;
        private System.Windows.Forms.DataGridView dgvPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProcessPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProcessWinNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProcessDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProcessBy;
        private System.Windows.Forms.DataGridView dgvProcess;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblWinNo;
        private System.Windows.Forms.TextBox txtWinNo;
        private System.Windows.Forms.Button cmdProcess;
        private System.Windows.Forms.Button cmdRefresh;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Label lblResult;
    }
}
