namespace jalbeRix
{
    partial class frmShortcut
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
            this.dgvShortcut = new System.Windows.Forms.DataGridView();
            this.colKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShortcut)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvShortcut
            // 
            this.dgvShortcut.AllowUserToAddRows = false;
            this.dgvShortcut.AllowUserToDeleteRows = false;
            this.dgvShortcut.BackgroundColor = System.Drawing.Color.LightGoldenrodYellow;
            this.dgvShortcut.ColumnHeadersHeight = 32;
            this.dgvShortcut.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colKey,
            this.colCode,
            this.colDesc});
            this.dgvShortcut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvShortcut.Location = new System.Drawing.Point(0, 0);
            this.dgvShortcut.Name = "dgvShortcut";
            this.dgvShortcut.ReadOnly = true;
            this.dgvShortcut.RowHeadersVisible = false;
            this.dgvShortcut.RowTemplate.Height = 30;
            this.dgvShortcut.Size = new System.Drawing.Size(420, 640);
            this.dgvShortcut.TabIndex = 0;
            // 
            // colKey
            // 
            this.colKey.HeaderText = "Key";
            this.colKey.Name = "colKey";
            this.colKey.ReadOnly = true;
            this.colKey.Width = 80;
            // 
            // colCode
            // 
            this.colCode.HeaderText = "Code";
            this.colCode.Name = "colCode";
            this.colCode.ReadOnly = true;
            this.colCode.Width = 80;
            // 
            // colDesc
            // 
            this.colDesc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDesc.HeaderText = "";
            this.colDesc.Name = "colDesc";
            this.colDesc.ReadOnly = true;
            // 
            // frmShortcut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 640);
            this.Controls.Add(this.dgvShortcut);
            this.Font = new System.Drawing.Font("Pyidaungsu", 11.25F, System.Drawing.FontStyle.Bold);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmShortcut";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Shortcut";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmShortcut_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShortcut)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvShortcut;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDesc;
    }
}
