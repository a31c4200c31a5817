namespace jalbeRix
{
    partial class frmFBlock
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.dgvFBlock = new System.Windows.Forms.DataGridView();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFBlock)).BeginInit();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Text = "Code";
            this.txtCode.Location = new System.Drawing.Point(60, 12);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(70, 20);
            this.txtCode.MaxLength = 3;
            this.label2.Location = new System.Drawing.Point(140, 15);
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Text = "Amount";
            this.txtAmount.Location = new System.Drawing.Point(195, 12);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(90, 20);
            this.txtAmount.Text = "0";
            this.cmdAdd.Location = new System.Drawing.Point(295, 10);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(80, 24);
            this.cmdAdd.Text = "Add";
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            this.dgvFBlock.Location = new System.Drawing.Point(12, 42);
            this.dgvFBlock.Name = "dgvFBlock";
            this.dgvFBlock.Size = new System.Drawing.Size(363, 300);
            this.dgvFBlock.AllowUserToAddRows = false;
            this.dgvFBlock.AllowUserToDeleteRows = false;
            this.dgvFBlock.ReadOnly = true;
            this.dgvFBlock.RowHeadersVisible = false;
            this.dgvFBlock.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFBlock.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colCode, this.colAmount });
            this.colCode.HeaderText = "Code";
            this.colCode.Name = "colCode";
            this.colAmount.HeaderText = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.Width = 150;
            this.cmdDelete.Location = new System.Drawing.Point(275, 350);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(100, 28);
            this.cmdDelete.Text = "Delete";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // frmFBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 390);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.dgvFBlock);
            this.Controls.Add(this.cmdDelete);
            this.AcceptButton = this.cmdAdd;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmFBlock";
            this.Text = "F Block";
            this.Load += new System.EventHandler(this.frmFBlock_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFBlock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.DataGridView dgvFBlock;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
    }
}
