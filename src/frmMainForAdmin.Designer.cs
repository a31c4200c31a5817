namespace jalbeRix
{
    partial class frmMainForAdmin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainForAdmin));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmd3DN = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cmdReceivedPayment = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.cmd2D1 = new System.Windows.Forms.Button();
            this.cmd2DBB = new System.Windows.Forms.Button();
            this.cmd2DAB = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.lblServerTime = new System.Windows.Forms.Label();
            this.cmdProcess = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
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
            this.panel1.Controls.Add(this.cmd3DN);
            this.panel1.Controls.Add(this.cmdReceivedPayment);
            this.panel1.Controls.Add(this.cmd2D1);
            this.panel1.Controls.Add(this.cmd2DBB);
            this.panel1.Controls.Add(this.cmd2DAB);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.lblServerTime);
            this.panel1.Controls.Add(this.cmdProcess);
            this.panel1.Controls.Add(this.cmdExit);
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
            // cmd3DN
            // 
            this.cmd3DN.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmd3DN.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmd3DN.ImageIndex = 12;
            this.cmd3DN.ImageList = this.imageList1;
            this.cmd3DN.Location = new System.Drawing.Point(1109, 78);
            this.cmd3DN.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmd3DN.Name = "cmd3DN";
            this.cmd3DN.Padding = new System.Windows.Forms.Padding(5);
            this.cmd3DN.Size = new System.Drawing.Size(143, 124);
            this.cmd3DN.TabIndex = 17;
            this.cmd3DN.Text = "သုံးလုံး";
            this.cmd3DN.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmd3DN.UseVisualStyleBackColor = false;
            this.cmd3DN.Click += new System.EventHandler(this.cmd3DN_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.AddRange(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Repeat<System.Drawing.Image>(global::jalbeRix.Properties.Resources._2d, 14)));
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
            this.imageList1.Images.SetKeyName(10, "user-login-icon-29.png");
            this.imageList1.Images.SetKeyName(11, "d2agree.png");
            this.imageList1.Images.SetKeyName(12, "3_3.jpeg");
            this.imageList1.Images.SetKeyName(13, "4_3.png");
            // 
            // cmdReceivedPayment
            // 
            this.cmdReceivedPayment.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmdReceivedPayment.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdReceivedPayment.ImageIndex = 1;
            this.cmdReceivedPayment.ImageList = this.imageList2;
            this.cmdReceivedPayment.Location = new System.Drawing.Point(156, 516);
            this.cmdReceivedPayment.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdReceivedPayment.Name = "cmdReceivedPayment";
            this.cmdReceivedPayment.Padding = new System.Windows.Forms.Padding(5);
            this.cmdReceivedPayment.Size = new System.Drawing.Size(280, 124);
            this.cmdReceivedPayment.TabIndex = 16;
            this.cmdReceivedPayment.Text = "ငွေပေး/ငွေယူ";
            this.cmdReceivedPayment.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdReceivedPayment.UseVisualStyleBackColor = false;
            this.cmdReceivedPayment.Visible = false;
            this.cmdReceivedPayment.Click += new System.EventHandler(this.cmdReceivedPayment_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.Images.AddRange(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Repeat<System.Drawing.Image>(global::jalbeRix.Properties.Resources._2d, 2)));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "1979100kyatsa.jpg");
            this.imageList2.Images.SetKeyName(1, "197950kyatsa.jpg");
            // 
            // cmd2D1
            // 
            this.cmd2D1.BackColor = System.Drawing.Color.MintCream;
            this.cmd2D1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmd2D1.ImageKey = "2D1.png";
            this.cmd2D1.ImageList = this.imageList1;
            this.cmd2D1.Location = new System.Drawing.Point(800, 78);
            this.cmd2D1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmd2D1.Name = "cmd2D1";
            this.cmd2D1.Padding = new System.Windows.Forms.Padding(5);
            this.cmd2D1.Size = new System.Drawing.Size(130, 124);
            this.cmd2D1.TabIndex = 15;
            this.cmd2D1.Text = "DUBAI";
            this.cmd2D1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmd2D1.UseVisualStyleBackColor = false;
            this.cmd2D1.Click += new System.EventHandler(this.cmd2D1_Click);
            // 
            // cmd2DBB
            // 
            this.cmd2DBB.BackColor = System.Drawing.Color.Ivory;
            this.cmd2DBB.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmd2DBB.ImageIndex = 1;
            this.cmd2DBB.ImageList = this.imageList1;
            this.cmd2DBB.Location = new System.Drawing.Point(639, 78);
            this.cmd2DBB.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmd2DBB.Name = "cmd2DBB";
            this.cmd2DBB.Padding = new System.Windows.Forms.Padding(5);
            this.cmd2DBB.Size = new System.Drawing.Size(130, 124);
            this.cmd2DBB.TabIndex = 14;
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
            this.cmd2DAB.Location = new System.Drawing.Point(317, 78);
            this.cmd2DAB.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmd2DAB.Name = "cmd2DAB";
            this.cmd2DAB.Padding = new System.Windows.Forms.Padding(5);
            this.cmd2DAB.Size = new System.Drawing.Size(130, 124);
            this.cmd2DAB.TabIndex = 13;
            this.cmd2DAB.Text = "နံနက်ပိုင်း";
            this.cmd2DAB.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmd2DAB.UseVisualStyleBackColor = false;
            this.cmd2DAB.Click += new System.EventHandler(this.cmd2DAB_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 42);
            this.button1.TabIndex = 12;
            this.button1.Text = "&Emergency";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblServerTime
            // 
            this.lblServerTime.Font = new System.Drawing.Font("Arial Narrow", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerTime.ForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            this.lblServerTime.Location = new System.Drawing.Point(273, 13);
            this.lblServerTime.Name = "lblServerTime";
            this.lblServerTime.Size = new System.Drawing.Size(728, 43);
            this.lblServerTime.TabIndex = 10;
            this.lblServerTime.Text = "Date Time";
            this.lblServerTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdProcess
            // 
            this.cmdProcess.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmdProcess.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdProcess.ImageIndex = 9;
            this.cmdProcess.ImageList = this.imageList1;
            this.cmdProcess.Location = new System.Drawing.Point(810, 370);
            this.cmdProcess.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdProcess.Name = "cmdProcess";
            this.cmdProcess.Padding = new System.Windows.Forms.Padding(5);
            this.cmdProcess.Size = new System.Drawing.Size(280, 124);
            this.cmdProcess.TabIndex = 9;
            this.cmdProcess.Text = "စာရင်းပိတ်";
            this.cmdProcess.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdProcess.UseVisualStyleBackColor = false;
            this.cmdProcess.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmdExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdExit.ImageIndex = 8;
            this.cmdExit.ImageList = this.imageList1;
            this.cmdExit.Location = new System.Drawing.Point(506, 516);
            this.cmdExit.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Padding = new System.Windows.Forms.Padding(5);
            this.cmdExit.Size = new System.Drawing.Size(280, 124);
            this.cmdExit.TabIndex = 9;
            this.cmdExit.Text = "ထွက်ရန်";
            this.cmdExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdExit.UseVisualStyleBackColor = false;
            this.cmdExit.Visible = false;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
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
            this.cmdPeriod.ImageIndex = 10;
            this.cmdPeriod.ImageList = this.imageList1;
            this.cmdPeriod.Location = new System.Drawing.Point(156, 224);
            this.cmdPeriod.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdPeriod.Name = "cmdPeriod";
            this.cmdPeriod.Padding = new System.Windows.Forms.Padding(5);
            this.cmdPeriod.Size = new System.Drawing.Size(280, 124);
            this.cmdPeriod.TabIndex = 6;
            this.cmdPeriod.Text = "Password ပြောင်းရန်";
            this.cmdPeriod.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdPeriod.UseVisualStyleBackColor = false;
            this.cmdPeriod.Click += new System.EventHandler(this.cmdPeriod_Click);
            // 
            // cmdUser
            // 
            this.cmdUser.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmdUser.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdUser.ImageIndex = 5;
            this.cmdUser.ImageList = this.imageList1;
            this.cmdUser.Location = new System.Drawing.Point(810, 224);
            this.cmdUser.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdUser.Name = "cmdUser";
            this.cmdUser.Padding = new System.Windows.Forms.Padding(5);
            this.cmdUser.Size = new System.Drawing.Size(280, 124);
            this.cmdUser.TabIndex = 3;
            this.cmdUser.Text = "User ";
            this.cmdUser.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdUser.UseVisualStyleBackColor = false;
            this.cmdUser.Click += new System.EventHandler(this.cmdUser_Click);
            // 
            // cmdSetting
            // 
            this.cmdSetting.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmdSetting.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdSetting.ImageIndex = 6;
            this.cmdSetting.ImageList = this.imageList1;
            this.cmdSetting.Location = new System.Drawing.Point(483, 370);
            this.cmdSetting.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdSetting.Name = "cmdSetting";
            this.cmdSetting.Padding = new System.Windows.Forms.Padding(5);
            this.cmdSetting.Size = new System.Drawing.Size(280, 124);
            this.cmdSetting.TabIndex = 7;
            this.cmdSetting.Text = "Setting";
            this.cmdSetting.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdSetting.UseVisualStyleBackColor = false;
            this.cmdSetting.Click += new System.EventHandler(this.cmdSetting_Click);
            // 
            // cmd3D
            // 
            this.cmd3D.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmd3D.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmd3D.ImageIndex = 2;
            this.cmd3D.ImageList = this.imageList1;
            this.cmd3D.Location = new System.Drawing.Point(961, 78);
            this.cmd3D.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmd3D.Name = "cmd3D";
            this.cmd3D.Padding = new System.Windows.Forms.Padding(5);
            this.cmd3D.Size = new System.Drawing.Size(130, 124);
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
            this.cmdCredit.Location = new System.Drawing.Point(156, 370);
            this.cmdCredit.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdCredit.Name = "cmdCredit";
            this.cmdCredit.Padding = new System.Windows.Forms.Padding(5);
            this.cmdCredit.Size = new System.Drawing.Size(280, 124);
            this.cmdCredit.TabIndex = 5;
            this.cmdCredit.Text = "ကြွေးစာရင်း";
            this.cmdCredit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdCredit.UseVisualStyleBackColor = false;
            this.cmdCredit.Click += new System.EventHandler(this.cmdCredit_Click);
            // 
            // cmdBirch
            // 
            this.cmdBirch.AutoEllipsis = true;
            this.cmdBirch.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmdBirch.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdBirch.ImageIndex = 4;
            this.cmdBirch.ImageList = this.imageList1;
            this.cmdBirch.Location = new System.Drawing.Point(483, 224);
            this.cmdBirch.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdBirch.Name = "cmdBirch";
            this.cmdBirch.Padding = new System.Windows.Forms.Padding(5);
            this.cmdBirch.Size = new System.Drawing.Size(280, 124);
            this.cmdBirch.TabIndex = 4;
            this.cmdBirch.Text = "မွေးဂဏန်း ";
            this.cmdBirch.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdBirch.UseVisualStyleBackColor = false;
            this.cmdBirch.Click += new System.EventHandler(this.cmdBirch_Click);
            // 
            // cmd2DB
            // 
            this.cmd2DB.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmd2DB.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmd2DB.ImageIndex = 11;
            this.cmd2DB.ImageList = this.imageList1;
            this.cmd2DB.Location = new System.Drawing.Point(478, 78);
            this.cmd2DB.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmd2DB.Name = "cmd2DB";
            this.cmd2DB.Padding = new System.Windows.Forms.Padding(5);
            this.cmd2DB.Size = new System.Drawing.Size(130, 124);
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
            this.cmd2DA.ImageIndex = 11;
            this.cmd2DA.ImageList = this.imageList1;
            this.cmd2DA.Location = new System.Drawing.Point(156, 78);
            this.cmd2DA.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmd2DA.Name = "cmd2DA";
            this.cmd2DA.Padding = new System.Windows.Forms.Padding(5);
            this.cmd2DA.Size = new System.Drawing.Size(130, 124);
            this.cmd2DA.TabIndex = 0;
            this.cmd2DA.Text = "နံနက်ပိုင်း";
            this.cmd2DA.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmd2DA.UseVisualStyleBackColor = false;
            this.cmd2DA.Click += new System.EventHandler(this.cmd2DA_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmMainForAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 694);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Pyidaungsu", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.Name = "frmMainForAdmin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "JALBERIX";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cmdExit;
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
        private System.Windows.Forms.Button cmdProcess;
        private System.Windows.Forms.Label lblServerTime;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button cmd2DBB;
        private System.Windows.Forms.Button cmd2DAB;
        private System.Windows.Forms.Button cmd2D1;
        private System.Windows.Forms.Button cmdReceivedPayment;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Button cmd3DN;
    }
}
