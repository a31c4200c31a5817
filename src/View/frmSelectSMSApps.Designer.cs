namespace jalbeRix.View {
    partial class frmSelectSMSApps {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            this.lblViber = new System.Windows.Forms.Label();
            this.lblTelegram = new System.Windows.Forms.Label();
            this.lblSMS = new System.Windows.Forms.Label();
            this.cmdSMS = new System.Windows.Forms.Button();
            this.cmdViber = new System.Windows.Forms.Button();
            this.cmdTelegram = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblViber
            // 
            this.lblViber.AutoSize = true;
            this.lblViber.Font = new System.Drawing.Font( "Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.lblViber.ForeColor = System.Drawing.Color.DarkMagenta;
            this.lblViber.Location = new System.Drawing.Point( 52, 99 );
            this.lblViber.Name = "lblViber";
            this.lblViber.Size = new System.Drawing.Size( 54, 18 );
            this.lblViber.TabIndex = 2;
            this.lblViber.Text = "&Viber";
            this.lblViber.Click += new System.EventHandler( this.lblViber_Click );
            // 
            // lblTelegram
            // 
            this.lblTelegram.AutoSize = true;
            this.lblTelegram.Font = new System.Drawing.Font( "Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.lblTelegram.ForeColor = System.Drawing.Color.FromArgb( 61, 138, 224 );
            this.lblTelegram.Location = new System.Drawing.Point( 151, 99 );
            this.lblTelegram.Name = "lblTelegram";
            this.lblTelegram.Size = new System.Drawing.Size( 92, 18 );
            this.lblTelegram.TabIndex = 3;
            this.lblTelegram.Text = "&Telegram";
            this.lblTelegram.Click += new System.EventHandler( this.lblTelegram_Click );
            // 
            // lblSMS
            // 
            this.lblSMS.AutoSize = true;
            this.lblSMS.Font = new System.Drawing.Font( "Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.lblSMS.ForeColor = System.Drawing.Color.Black;
            this.lblSMS.Location = new System.Drawing.Point( 296, 99 );
            this.lblSMS.Name = "lblSMS";
            this.lblSMS.Size = new System.Drawing.Size( 45, 18 );
            this.lblSMS.TabIndex = 5;
            this.lblSMS.Text = "&SMS";
            this.lblSMS.Click += new System.EventHandler( this.lblSMS_Click );
            // 
            // cmdSMS
            // 
            this.cmdSMS.BackgroundImage = global::jalbeRix.Properties.Resources.SMS;
            this.cmdSMS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdSMS.Location = new System.Drawing.Point( 286, 26 );
            this.cmdSMS.Name = "cmdSMS";
            this.cmdSMS.Size = new System.Drawing.Size( 70, 70 );
            this.cmdSMS.TabIndex = 4;
            this.cmdSMS.UseVisualStyleBackColor = true;
            this.cmdSMS.Click += new System.EventHandler( this.cmdSMS_Click );
            // 
            // cmdViber
            // 
            this.cmdViber.BackgroundImage = global::jalbeRix.Properties.Resources.viber;
            this.cmdViber.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdViber.Location = new System.Drawing.Point( 42, 25 );
            this.cmdViber.Name = "cmdViber";
            this.cmdViber.Size = new System.Drawing.Size( 70, 70 );
            this.cmdViber.TabIndex = 1;
            this.cmdViber.UseVisualStyleBackColor = true;
            this.cmdViber.Click += new System.EventHandler( this.cmdViber_Click );
            // 
            // cmdTelegram
            // 
            this.cmdTelegram.BackgroundImage = global::jalbeRix.Properties.Resources.TelegramIcon;
            this.cmdTelegram.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdTelegram.Location = new System.Drawing.Point( 164, 25 );
            this.cmdTelegram.Name = "cmdTelegram";
            this.cmdTelegram.Size = new System.Drawing.Size( 70, 70 );
            this.cmdTelegram.TabIndex = 0;
            this.cmdTelegram.UseVisualStyleBackColor = true;
            this.cmdTelegram.Click += new System.EventHandler( this.cmdTelegram_Click );
            // 
            // frmSelectSMSApps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 404, 136 );
            this.Controls.Add( this.lblSMS );
            this.Controls.Add( this.cmdSMS );
            this.Controls.Add( this.lblTelegram );
            this.Controls.Add( this.lblViber );
            this.Controls.Add( this.cmdViber );
            this.Controls.Add( this.cmdTelegram );
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectSMSApps";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Choose.....";
            this.TopMost = true;
            this.Load += new System.EventHandler( this.frmSelectSMSApps_Load );
            this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.frmSelectSMSApps_KeyDown );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        private System.Windows.Forms.Button cmdTelegram;
        private System.Windows.Forms.Button cmdViber;
        private System.Windows.Forms.Label lblViber;
        private System.Windows.Forms.Label lblTelegram;
        private System.Windows.Forms.Label lblSMS;
        private System.Windows.Forms.Button cmdSMS;
    }
}
