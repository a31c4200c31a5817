namespace jalbeRix
{
    partial class frmMainSharePartner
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainSharePartner));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmd2D1 = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cmd2DBB = new System.Windows.Forms.Button();
            this.cmd2DAB = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.lblServerTime = new System.Windows.Forms.Label();
            this.cmdLog = new System.Windows.Forms.Button();
            this.cmdPeriod = new System.Windows.Forms.Button();
            this.cmdUser = new System.Windows.Forms.Button();
            this.cmdSetting = new System.Windows.Forms.Button();
            this.cmd3D = new System.Windows.Forms.Button();
            this.cmdCredit = new System.Windows.Forms.Button();
            this.cmdBirch = new System.Windows.Forms.Button();
            this.cmd2DB = new System.Windows.Forms.Button();
            this.cmd2DA = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1284F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1284, 694);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmd2D1);
            this.panel1.Controls.Add(this.cmd2DBB);
            this.panel1.Controls.Add(this.cmd2DAB);
            this.panel1.Controls.Add(this.cmdExit);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.lblServerTime);
            this.panel1.Controls.Add(this.cmdLog);
            this.panel1.Controls.Add(this.cmdPeriod);
            this.panel1.Controls.Add(this.cmdUser);
            this.panel1.Controls.Add(this.cmdSetting);
            this.panel1.Controls.Add(this.cmd3D);
            this.panel1.Controls.Add(this.cmdCredit);
            this.panel1.Controls.Add(this.cmdBirch);
            this.panel1.Controls.Add(this.cmd2DB);
            this.panel1.Controls.Add(this.cmd2DA);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1284, 694);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // cmd2D1
            // 
            this.cmd2D1.BackColor = System.Drawing.Color.MintCream;
            this.cmd2D1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmd2D1.ImageKey = "2D1.png";
            this.cmd2D1.ImageList = this.imageList1;
            this.cmd2D1.Location = new System.Drawing.Point(782, 176);
            this.cmd2D1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmd2D1.Name = "cmd2D1";
            this.cmd2D1.Padding = new System.Windows.Forms.Padding(5);
            this.cmd2D1.Size = new System.Drawing.Size(143, 124);
            this.cmd2D1.TabIndex = 20;
            this.cmd2D1.Text = "DUBAI";
            this.cmd2D1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmd2D1.UseVisualStyleBackColor = false;
            this.cmd2D1.Click += new System.EventHandler(this.cmd2D1_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.AddRange(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Repeat<System.Drawing.Image>(global::jalbeRix.Properties.Resources._2d, 11)));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "2D1.png");
            this.imageList1.Images.SetKeyName(1, "2D2.png");
            this.imageList1.Images.SetKeyName(2, "3D-2.png");
            this.imageList1.Images.SetKeyName(3, "period3.png");
            this.imageList1.Images.SetKeyName(4, "Clipboard (3).png");
            this.imageList1.Images.SetKeyName(5, "Agent2.png");
            this.imageList1.Images.SetKeyName(6, "setting1.png");
            this.imageList1.Images.SetKeyName(7, "MyAccount3.png");
            this.imageList1.Images.SetKeyName(8, "exit1.png");
            this.imageList1.Images.SetKeyName(9, "unnamed (2).png");
            this.imageList1.Images.SetKeyName(10, "d2agree.png");
            // 
            // cmd2DBB
            // 
            this.cmd2DBB.BackColor = System.Drawing.Color.Ivory;
            this.cmd2DBB.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmd2DBB.ImageIndex = 1;
            this.cmd2DBB.ImageList = this.imageList1;
            this.cmd2DBB.Location = new System.Drawing.Point(628, 176);
            this.cmd2DBB.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmd2DBB.Name = "cmd2DBB";
            this.cmd2DBB.Padding = new System.Windows.Forms.Padding(5);
            this.cmd2DBB.Size = new System.Drawing.Size(143, 124);
            this.cmd2DBB.TabIndex = 19;
            this.cmd2DBB.Text = "ညနေပိုင်း";
            this.cmd2DBB.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmd2DBB.UseVisualStyleBackColor = false;
            this.cmd2DBB.Click += new System.EventHandler(this.cmd2DBB_Click);
            // 
            // cmd2DAB
            // 
            this.cmd2DAB.BackColor = System.Drawing.Color.Ivory;
            this.cmd2DAB.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmd2DAB.ImageIndex = 1;
            this.cmd2DAB.ImageList = this.imageList1;
            this.cmd2DAB.Location = new System.Drawing.Point(320, 176);
            this.cmd2DAB.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmd2DAB.Name = "cmd2DAB";
            this.cmd2DAB.Padding = new System.Windows.Forms.Padding(5);
            this.cmd2DAB.Size = new System.Drawing.Size(143, 124);
            this.cmd2DAB.TabIndex = 18;
            this.cmd2DAB.Text = "နံနက်ပိုင်း";
            this.cmd2DAB.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmd2DAB.UseVisualStyleBackColor = false;
            this.cmd2DAB.Click += new System.EventHandler(this.cmd2DAB_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmdExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdExit.ImageIndex = 8;
            this.cmdExit.ImageList = this.imageList1;
            this.cmdExit.Location = new System.Drawing.Point(601, 446);
            this.cmdExit.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Padding = new System.Windows.Forms.Padding(5);
            this.cmdExit.Size = new System.Drawing.Size(217, 124);
            this.cmdExit.TabIndex = 14;
            this.cmdExit.Text = "ထွက်ရန်";
            this.cmdExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdExit.UseVisualStyleBackColor = false;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click_1);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button2.ImageIndex = 9;
            this.button2.ImageList = this.imageList1;
            this.button2.Location = new System.Drawing.Point(351, 446);
            this.button2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.button2.Name = "button2";
            this.button2.Padding = new System.Windows.Forms.Padding(5);
            this.button2.Size = new System.Drawing.Size(217, 124);
            this.button2.TabIndex = 13;
            this.button2.Text = "Password ပြောင်းရန်";
            this.button2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(556, 605);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(145, 42);
            this.button1.TabIndex = 12;
            this.button1.Text = "&Emergency";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblServerTime
            // 
            this.lblServerTime.Font = new System.Drawing.Font("Arial Narrow", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblServerTime.Location = new System.Drawing.Point(273, 13);
            this.lblServerTime.Name = "lblServerTime";
            this.lblServerTime.Size = new System.Drawing.Size(728, 43);
            this.lblServerTime.TabIndex = 10;
            this.lblServerTime.Text = "Date Time";
            this.lblServerTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdLog
            // 
            this.cmdLog.Location = new System.Drawing.Point(261, 727);
            this.cmdLog.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdLog.Name = "cmdLog";
            this.cmdLog.Size = new System.Drawing.Size(217, 124);
            this.cmdLog.TabIndex = 8;
            this.cmdLog.Text = "ပြင်/ဖျက် မှတ်တမ်း ";
            this.cmdLog.UseVisualStyleBackColor = true;
            this.cmdLog.Visible = false;
            // 
            // cmdPeriod
            // 
            this.cmdPeriod.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmdPeriod.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdPeriod.ImageIndex = 3;
            this.cmdPeriod.ImageList = this.imageList1;
            this.cmdPeriod.Location = new System.Drawing.Point(1080, 282);
            this.cmdPeriod.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdPeriod.Name = "cmdPeriod";
            this.cmdPeriod.Padding = new System.Windows.Forms.Padding(5);
            this.cmdPeriod.Size = new System.Drawing.Size(217, 124);
            this.cmdPeriod.TabIndex = 6;
            this.cmdPeriod.Text = "လုပ်ငန်း ဖွင့်/ပိတ် ";
            this.cmdPeriod.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdPeriod.UseVisualStyleBackColor = false;
            this.cmdPeriod.Visible = false;
            this.cmdPeriod.Click += new System.EventHandler(this.cmdPeriod_Click);
            // 
            // cmdUser
            // 
            this.cmdUser.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmdUser.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdUser.ImageIndex = 5;
            this.cmdUser.ImageList = this.imageList1;
            this.cmdUser.Location = new System.Drawing.Point(1055, 387);
            this.cmdUser.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdUser.Name = "cmdUser";
            this.cmdUser.Padding = new System.Windows.Forms.Padding(5);
            this.cmdUser.Size = new System.Drawing.Size(217, 124);
            this.cmdUser.TabIndex = 3;
            this.cmdUser.Text = "User ";
            this.cmdUser.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdUser.UseVisualStyleBackColor = false;
            this.cmdUser.Visible = false;
            this.cmdUser.Click += new System.EventHandler(this.cmdUser_Click);
            // 
            // cmdSetting
            // 
            this.cmdSetting.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmdSetting.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdSetting.ImageIndex = 6;
            this.cmdSetting.ImageList = this.imageList1;
            this.cmdSetting.Location = new System.Drawing.Point(835, 555);
            this.cmdSetting.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdSetting.Name = "cmdSetting";
            this.cmdSetting.Padding = new System.Windows.Forms.Padding(5);
            this.cmdSetting.Size = new System.Drawing.Size(217, 124);
            this.cmdSetting.TabIndex = 7;
            this.cmdSetting.Text = "Setting";
            this.cmdSetting.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdSetting.UseVisualStyleBackColor = false;
            this.cmdSetting.Visible = false;
            this.cmdSetting.Click += new System.EventHandler(this.cmdSetting_Click);
            // 
            // cmd3D
            // 
            this.cmd3D.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmd3D.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmd3D.ImageIndex = 2;
            this.cmd3D.ImageList = this.imageList1;
            this.cmd3D.Location = new System.Drawing.Point(936, 176);
            this.cmd3D.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmd3D.Name = "cmd3D";
            this.cmd3D.Padding = new System.Windows.Forms.Padding(5);
            this.cmd3D.Size = new System.Drawing.Size(143, 124);
            this.cmd3D.TabIndex = 2;
            this.cmd3D.Text = "သုံးလုံး";
            this.cmd3D.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmd3D.UseVisualStyleBackColor = false;
            this.cmd3D.Click += new System.EventHandler(this.cmd3D_Click);
            // 
            // cmdCredit
            // 
            this.cmdCredit.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmdCredit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdCredit.ImageIndex = 7;
            this.cmdCredit.ImageList = this.imageList1;
            this.cmdCredit.Location = new System.Drawing.Point(1055, 429);
            this.cmdCredit.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdCredit.Name = "cmdCredit";
            this.cmdCredit.Padding = new System.Windows.Forms.Padding(5);
            this.cmdCredit.Size = new System.Drawing.Size(217, 124);
            this.cmdCredit.TabIndex = 5;
            this.cmdCredit.Text = "ကြွေးစာရင်း";
            this.cmdCredit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdCredit.UseVisualStyleBackColor = false;
            this.cmdCredit.Visible = false;
            this.cmdCredit.Click += new System.EventHandler(this.cmdCredit_Click);
            // 
            // cmdBirch
            // 
            this.cmdBirch.AutoEllipsis = true;
            this.cmdBirch.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmdBirch.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdBirch.ImageIndex = 4;
            this.cmdBirch.ImageList = this.imageList1;
            this.cmdBirch.Location = new System.Drawing.Point(1080, 229);
            this.cmdBirch.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdBirch.Name = "cmdBirch";
            this.cmdBirch.Padding = new System.Windows.Forms.Padding(5);
            this.cmdBirch.Size = new System.Drawing.Size(217, 124);
            this.cmdBirch.TabIndex = 4;
            this.cmdBirch.Text = "မွေးဂဏန်း ";
            this.cmdBirch.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdBirch.UseVisualStyleBackColor = false;
            this.cmdBirch.Visible = false;
            this.cmdBirch.Click += new System.EventHandler(this.cmdBirch_Click);
            // 
            // cmd2DB
            // 
            this.cmd2DB.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmd2DB.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmd2DB.ImageIndex = 10;
            this.cmd2DB.ImageList = this.imageList1;
            this.cmd2DB.Location = new System.Drawing.Point(474, 176);
            this.cmd2DB.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmd2DB.Name = "cmd2DB";
            this.cmd2DB.Padding = new System.Windows.Forms.Padding(5);
            this.cmd2DB.Size = new System.Drawing.Size(143, 124);
            this.cmd2DB.TabIndex = 1;
            this.cmd2DB.Text = "ညနေပိုင်း";
            this.cmd2DB.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmd2DB.UseVisualStyleBackColor = false;
            this.cmd2DB.Click += new System.EventHandler(this.cmd2DB_Click);
            // 
            // cmd2DA
            // 
            this.cmd2DA.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmd2DA.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmd2DA.ImageIndex = 10;
            this.cmd2DA.ImageList = this.imageList1;
            this.cmd2DA.Location = new System.Drawing.Point(166, 176);
            this.cmd2DA.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmd2DA.Name = "cmd2DA";
            this.cmd2DA.Padding = new System.Windows.Forms.Padding(5);
            this.cmd2DA.Size = new System.Drawing.Size(143, 124);
            this.cmd2DA.TabIndex = 0;
            this.cmd2DA.Text = "  ";
            this.cmd2DA.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmd2DA.UseVisualStyleBackColor = false;
            this.cmd2DA.Click += new System.EventHandler(this.cmd2DA_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmMainSharePartner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 694);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Pyidaungsu", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.Name = "frmMainSharePartner";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "JALBERIX";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cmdLog;
        private System.Windows.Forms.Button cmdPeriod;
        private System.Windows.Forms.Button cmdUser;
        private System.Windows.Forms.Button cmdSetting;
        private System.Windows.Forms.Button cmd3D;
        private System.Windows.Forms.Button cmdCredit;
        private System.Windows.Forms.Button cmdBirch;
        private System.Windows.Forms.Button cmd2DB;
        private System.Windows.Forms.Button cmd2DA;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblServerTime;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button cmd2D1;
        private System.Windows.Forms.Button cmd2DBB;
        private System.Windows.Forms.Button cmd2DAB;
    }
}
