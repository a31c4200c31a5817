/*
 * Hands a phone number and message, which the caller sets in the public fields before showing the
 * form, to Viber, Telegram or an SMS sender. Each app has a button, a label and a key (V, T or S,
 * caught form-wide because KeyPreview is on), and all three reach the same click handler. Telegram
 * and SMS close the form with OK, while Viber closes with OK only if its URI starts. Escape closes
 * with Cancel.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using jalbeRix.core;

namespace jalbeRix.View {
    public partial class frmSelectSMSApps : Form {

        /// <summary>
        /// Must be set before SMS is chosen, since cmdSMS_Click reads its Length directly.
        /// </summary>
        public string MyPhoneNumber;
        public string MyMessage;

        public frmSelectSMSApps() {
            InitializeComponent();
        }


        private void frmSelectSMSApps_Load( object sender, EventArgs e ) {
            General.SetFormIcon( this );
        }

        private void frmSelectSMSApps_KeyDown( object sender, KeyEventArgs e ) {
            if( e.KeyCode == Keys.Escape ) {
                DialogResult = DialogResult.Cancel;
                Close();
            }else  if( e.KeyCode == Keys.V ) {
                // The handlers are called with null sender and args, which none of them read.
                cmdViber_Click( null, null );
            }else if( e.KeyCode == Keys.T ) {
                cmdTelegram_Click( null, null );
            } else if( e.KeyCode == Keys.S ) {
                cmdSMS_Click( null, null );
            }
        }

        private void cmdTelegram_Click( object sender, EventArgs e ) {
            TelegramLauncher tg = new TelegramLauncher();
            // Only Telegram gets the number reformatted by General.ToChangePhoneFormat; Viber and
            // SMS use the field as it is.
            string tmpPh = General.ToChangePhoneFormat( MyPhoneNumber );

            tg.OpenTelegramPhone( tmpPh );

            DialogResult = DialogResult.OK;
            Close();

        }

        private bool IsViberInstalled() {
            try {
                string regPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Viber.exe";
                using( Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( regPath ) ?? Microsoft.Win32.Registry.CurrentUser.OpenSubKey( regPath ) ) {
                    if( key != null )
                        return true;
                }
            } catch {
                // ignore
            }
            return false;
        }

        public void OpenViberWithNumber( string phoneNumber ) {
            // Remove extra characters for Viber protocol compatibility
            if (phoneNumber == null) {
                // A null number becomes empty so the Replace chain has a string to work on; for
                // example "(050) 123-45" becomes "05012345".
                phoneNumber = "";
            }
            phoneNumber = phoneNumber.Replace(" ", "")
                                    .Replace("-", "")
                                    .Replace("(", "")
                                    .Replace(")", "");

            // Do NOT escape numbers per Viber URI convention
            string uri = $"viber://chat?number={phoneNumber}";

            try {
                // UseShellExecute makes Windows pass the viber: URI to its registered handler
                // instead of treating it as a program path.
                var startInfo = new ProcessStartInfo {
                    FileName = uri,
                    UseShellExecute = true
                };
                Process.Start( startInfo );
                DialogResult = DialogResult.OK;
                Close();

            } catch (Exception ex ) {
                // On failure no DialogResult is set and the form stays open, so another app can
                // still be chosen.
                MessageBox.Show( "Failed to open Viber: " + ex.Message );
            }
        }

        private void cmdViber_Click( object sender, EventArgs e ) {
                OpenViberWithNumber( MyPhoneNumber );

        }

        private void lblViber_Click( object sender, EventArgs e ) {
            cmdViber_Click( null, null );
        }

        private void lblTelegram_Click( object sender, EventArgs e ) {
            cmdTelegram_Click( null, null );
        }

        private void cmdSMS_Click( object sender, EventArgs e ) {
            // A number of seven characters or fewer, such as "555 123" (7), sends nothing, yet the
            // form still closes with OK.
            if( MyPhoneNumber.Length > 7 ) {
                var sendTask = SMSSetting.SendSMS( MyPhoneNumber, MyMessage );
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void lblSMS_Click( object sender, EventArgs e ) {
            cmdSMS_Click( null, null );
        }
    }
}
