namespace jalbeRix
{
    partial class frmPeriodList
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDimension = new System.Windows.Forms.Label();
            this.cboDimension = new System.Windows.Forms.ComboBox();
            this.lblPeriodType = new System.Windows.Forms.Label();
            this.cboPeriodType = new System.Windows.Forms.ComboBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.lblAdminEndTime = new System.Windows.Forms.Label();
            this.dtpAdminEndTime = new System.Windows.Forms.DateTimePicker();
            this.cmdOpen = new System.Windows.Forms.Button();
            this.colUnkid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPeriodType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAdminEndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSuspend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPeriod = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdSuspend = new System.Windows.Forms.Button();
            this.cmdRefresh = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPeriod)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdOpen);
            this.panel1.Controls.Add(this.dtpAdminEndTime);
            this.panel1.Controls.Add(this.lblAdminEndTime);
            this.panel1.Controls.Add(this.dtpEndTime);
            this.panel1.Controls.Add(this.lblEndTime);
            this.panel1.Controls.Add(this.dtpStartTime);
            this.panel1.Controls.Add(this.lblStartTime);
            this.panel1.Controls.Add(this.dtpDate);
            this.panel1.Controls.Add(this.lblDate);
            this.panel1.Controls.Add(this.cboPeriodType);
            this.panel1.Controls.Add(this.lblPeriodType);
            this.panel1.Controls.Add(this.cboDimension);
            this.panel1.Controls.Add(this.lblDimension);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(884, 64);
            this.panel1.TabIndex = 0;
            // 
            // lblDimension
            // 
            this.lblDimension.AutoSize = true;
            this.lblDimension.Location = new System.Drawing.Point(8, 8);
            this.lblDimension.Name = "lblDimension";
            this.lblDimension.Size = new System.Drawing.Size(70, 13);
            this.lblDimension.TabIndex = 0;
            this.lblDimension.Text = "Dimension";
            // 
            // cboDimension
            // 
            this.cboDimension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDimension.FormattingEnabled = true;
            this.cboDimension.Location = new System.Drawing.Point(8, 28);
            this.cboDimension.Name = "cboDimension";
            this.cboDimension.Size = new System.Drawing.Size(110, 21);
            this.cboDimension.TabIndex = 1;
            this.cboDimension.SelectedIndexChanged += new System.EventHandler(this.cboDimension_SelectedIndexChanged);
            // 
            // lblPeriodType
            // 
            this.lblPeriodType.AutoSize = true;
            this.lblPeriodType.Location = new System.Drawing.Point(126, 8);
            this.lblPeriodType.Name = "lblPeriodType";
            this.lblPeriodType.Size = new System.Drawing.Size(70, 13);
            this.lblPeriodType.TabIndex = 2;
            this.lblPeriodType.Text = "Period Type";
            // 
            // cboPeriodType
            // 
            this.cboPeriodType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriodType.FormattingEnabled = true;
            this.cboPeriodType.Location = new System.Drawing.Point(126, 28);
            this.cboPeriodType.Name = "cboPeriodType";
            this.cboPeriodType.Size = new System.Drawing.Size(150, 21);
            this.cboPeriodType.TabIndex = 3;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(284, 8);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(40, 13);
            this.lblDate.TabIndex = 4;
            this.lblDate.Text = "Date";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.CustomFormat = "dd/MM/yyyy";
            this.dtpDate.Location = new System.Drawing.Point(284, 28);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(110, 20);
            this.dtpDate.TabIndex = 5;
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Location = new System.Drawing.Point(402, 8);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(40, 13);
            this.lblStartTime.TabIndex = 6;
            this.lblStartTime.Text = "Start";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.CustomFormat = "hh:mm tt";
            this.dtpStartTime.ShowUpDown = true;
            this.dtpStartTime.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpStartTime.Location = new System.Drawing.Point(402, 28);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(100, 20);
            this.dtpStartTime.TabIndex = 7;
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Location = new System.Drawing.Point(510, 8);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(40, 13);
            this.lblEndTime.TabIndex = 8;
            this.lblEndTime.Text = "End";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.CustomFormat = "hh:mm tt";
            this.dtpEndTime.ShowUpDown = true;
            this.dtpEndTime.Value = new System.DateTime(2000, 1, 1, 23, 58, 0, 0);
            this.dtpEndTime.Location = new System.Drawing.Point(510, 28);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(100, 20);
            this.dtpEndTime.TabIndex = 9;
            // 
            // lblAdminEndTime
            // 
            this.lblAdminEndTime.AutoSize = true;
            this.lblAdminEndTime.Location = new System.Drawing.Point(618, 8);
            this.lblAdminEndTime.Name = "lblAdminEndTime";
            this.lblAdminEndTime.Size = new System.Drawing.Size(70, 13);
            this.lblAdminEndTime.TabIndex = 10;
            this.lblAdminEndTime.Text = "Admin End";
            // 
            // dtpAdminEndTime
            // 
            this.dtpAdminEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAdminEndTime.CustomFormat = "hh:mm tt";
            this.dtpAdminEndTime.ShowUpDown = true;
            this.dtpAdminEndTime.Value = new System.DateTime(2000, 1, 1, 23, 59, 0, 0);
            this.dtpAdminEndTime.Location = new System.Drawing.Point(618, 28);
            this.dtpAdminEndTime.Name = "dtpAdminEndTime";
            this.dtpAdminEndTime.Size = new System.Drawing.Size(100, 20);
            this.dtpAdminEndTime.TabIndex = 11;
            // 
            // cmdOpen
            // 
            this.cmdOpen.Location = new System.Drawing.Point(730, 22);
            this.cmdOpen.Name = "cmdOpen";
            this.cmdOpen.Size = new System.Drawing.Size(100, 30);
            this.cmdOpen.TabIndex = 12;
            this.cmdOpen.Text = "ဖွင့်ရန်";
            this.cmdOpen.UseVisualStyleBackColor = true;
            this.cmdOpen.Click += new System.EventHandler(this.cmdOpen_Click);
            // 
            // colUnkid
            // 
            this.colUnkid.HeaderText = "Unkid";
            this.colUnkid.Name = "colUnkid";
            this.colUnkid.ReadOnly = true;
            this.colUnkid.Width = 60;
            this.colUnkid.Visible = false;
            // 
            // colDescription
            // 
            this.colDescription.HeaderText = "Period";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            this.colDescription.Width = 200;
            // 
            // colPeriodType
            // 
            this.colPeriodType.HeaderText = "Type";
            this.colPeriodType.Name = "colPeriodType";
            this.colPeriodType.ReadOnly = true;
            this.colPeriodType.Width = 50;
            // 
            // colStartTime
            // 
            this.colStartTime.HeaderText = "Start";
            this.colStartTime.Name = "colStartTime";
            this.colStartTime.ReadOnly = true;
            this.colStartTime.Width = 140;
            // 
            // colEndTime
            // 
            this.colEndTime.HeaderText = "End";
            this.colEndTime.Name = "colEndTime";
            this.colEndTime.ReadOnly = true;
            this.colEndTime.Width = 140;
            // 
            // colAdminEndTime
            // 
            this.colAdminEndTime.HeaderText = "Admin End";
            this.colAdminEndTime.Name = "colAdminEndTime";
            this.colAdminEndTime.ReadOnly = true;
            this.colAdminEndTime.Width = 140;
            // 
            // colStatus
            // 
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 60;
            // 
            // colSuspend
            // 
            this.colSuspend.HeaderText = "Suspend";
            this.colSuspend.Name = "colSuspend";
            this.colSuspend.ReadOnly = true;
            this.colSuspend.Width = 60;
            // 
            // dgvPeriod
            // 
            this.dgvPeriod.AllowUserToAddRows = false;
            this.dgvPeriod.AllowUserToDeleteRows = false;
            this.dgvPeriod.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPeriod.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUnkid,
            this.colDescription,
            this.colPeriodType,
            this.colStartTime,
            this.colEndTime,
            this.colAdminEndTime,
            this.colStatus,
            this.colSuspend});
            this.dgvPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPeriod.Location = new System.Drawing.Point(0, 64);
            this.dgvPeriod.MultiSelect = false;
            this.dgvPeriod.Name = "dgvPeriod";
            this.dgvPeriod.ReadOnly = true;
            this.dgvPeriod.RowHeadersVisible = false;
            this.dgvPeriod.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPeriod.Size = new System.Drawing.Size(884, 352);
            this.dgvPeriod.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmdExit);
            this.panel2.Controls.Add(this.cmdRefresh);
            this.panel2.Controls.Add(this.cmdSuspend);
            this.panel2.Controls.Add(this.cmdClose);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 416);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(884, 45);
            this.panel2.TabIndex = 2;
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(8, 8);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(100, 30);
            this.cmdClose.TabIndex = 0;
            this.cmdClose.Text = "ပိတ်/ဖွင့်";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdSuspend
            // 
            this.cmdSuspend.Location = new System.Drawing.Point(118, 8);
            this.cmdSuspend.Name = "cmdSuspend";
            this.cmdSuspend.Size = new System.Drawing.Size(100, 30);
            this.cmdSuspend.TabIndex = 1;
            this.cmdSuspend.Text = "ခဏရပ်/ပြန်စ";
            this.cmdSuspend.UseVisualStyleBackColor = true;
            this.cmdSuspend.Click += new System.EventHandler(this.cmdSuspend_Click);
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Location = new System.Drawing.Point(228, 8);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(100, 30);
            this.cmdRefresh.TabIndex = 2;
            this.cmdRefresh.Text = "Refresh";
            this.cmdRefresh.UseVisualStyleBackColor = true;
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Location = new System.Drawing.Point(338, 8);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(100, 30);
            this.cmdExit.TabIndex = 3;
            this.cmdExit.Text = "ထွက်ရန်";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // frmPeriodList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 461);
            this.Controls.Add(this.dgvPeriod);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "frmPeriodList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "လုပ်ငန်း ဖွင့်/ပိတ်";
            this.Load += new System.EventHandler(this.frmPeriodList_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPeriod)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDimension;
        private System.Windows.Forms.ComboBox cboDimension;
        private System.Windows.Forms.Label lblPeriodType;
        private System.Windows.Forms.ComboBox cboPeriodType;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.Label lblAdminEndTime;
        private System.Windows.Forms.DateTimePicker dtpAdminEndTime;
        private System.Windows.Forms.Button cmdOpen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPeriodType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAdminEndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSuspend;
        private System.Windows.Forms.DataGridView dgvPeriod;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Button cmdSuspend;
        private System.Windows.Forms.Button cmdRefresh;
        private System.Windows.Forms.Button cmdExit;
    }
}
