namespace jalbeRix
{
    partial class frmCreditMenu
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
            this.cmdBalanceList = new System.Windows.Forms.Button();
            this.cmdReceivedList = new System.Windows.Forms.Button();
            this.cmdDepositList = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmdBalanceList
            // 
            this.cmdBalanceList.Location = new System.Drawing.Point(31, 47);
            this.cmdBalanceList.Name = "cmdBalanceList";
            this.cmdBalanceList.Size = new System.Drawing.Size(237, 48);
            this.cmdBalanceList.TabIndex = 0;
            this.cmdBalanceList.Text = "လက်ကျန်ငွေစာရင်းများ";
            this.cmdBalanceList.UseVisualStyleBackColor = true;
            this.cmdBalanceList.Click += new System.EventHandler(this.cmdBalanceList_Click);
            // 
            // cmdReceivedList
            // 
            this.cmdReceivedList.Location = new System.Drawing.Point(31, 118);
            this.cmdReceivedList.Name = "cmdReceivedList";
            this.cmdReceivedList.Size = new System.Drawing.Size(237, 48);
            this.cmdReceivedList.TabIndex = 0;
            this.cmdReceivedList.Text = "ငွေပေး/ငွေယူစာရင်းများ";
            this.cmdReceivedList.UseVisualStyleBackColor = true;
            this.cmdReceivedList.Click += new System.EventHandler(this.cmdReceivedList_Click);
            // 
            // cmdDepositList
            // 
            this.cmdDepositList.Location = new System.Drawing.Point(31, 190);
            this.cmdDepositList.Name = "cmdDepositList";
            this.cmdDepositList.Size = new System.Drawing.Size(237, 48);
            this.cmdDepositList.TabIndex = 0;
            this.cmdDepositList.Text = "ငွေကြိုပေးစာရင်းများ";
            this.cmdDepositList.UseVisualStyleBackColor = true;
            this.cmdDepositList.Click += new System.EventHandler(this.cmdDepositList_Click);
            // 
            // frmCreditMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(297, 288);
            this.Controls.Add(this.cmdDepositList);
            this.Controls.Add(this.cmdReceivedList);
            this.Controls.Add(this.cmdBalanceList);
            this.Font = new System.Drawing.Font("Pyidaungsu", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreditMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "အကြွေးစာရင်းများကြည့်ရန်";
            this.Load += new System.EventHandler(this.frmCreditMenu_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button cmdBalanceList;
        private System.Windows.Forms.Button cmdReceivedList;
        private System.Windows.Forms.Button cmdDepositList;
    }
}
