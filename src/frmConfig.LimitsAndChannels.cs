/*
 * Event handlers for a configuration form. They confirm edits to per-channel limit values and hand
 * them to UpdateCustomerData, post channel descriptions to the server as JSON, open editing
 * dialogs, and change server-side flags when checkboxes are toggled. Every Break and HotBreak
 * value is multiplied by Globals.UNIT before it is sent, while HotPer values go exactly as typed.
 * The handlers start their update tasks without awaiting them, so the click returns while the
 * request runs, and the async methods restore the cursor and button state themselves. The checkbox
 * handlers check isLoading so that filling the form in code does not trigger server updates.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using jalbeRix;
using System.Resources;

namespace jalbeRix
{
    public partial class frmConfig : Form
    {
        private void button14_Click(object sender, EventArgs e)
        {
            // The confirmation text starts with the label's caption, so the user sees which item
            // is being edited. Only a Yes answer starts the update, and the returned task is kept
            // in a local and never awaited.
            if (MessageBox.Show(lblD32.Text + " ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Task task = UpdateDimension4Desc();
            }
        }
        private void cmdUpdatePyautNo_Click(object sender, EventArgs e)
        {
            frmPNEdit frm = new frmPNEdit();
            // This uses a ShowDialog overload that takes two integers, not the parameterless one
            // that the help-text and contact dialogs use.
            frm.ShowDialog(1, 1);
        }
        private void cmdLTYUpdate_Click(object sender, EventArgs e)
        {
            frmLTYInfo frm = new frmLTYInfo();
            frm.ShowDialog(1, 1);
        }

        private void label27_Click(object sender, EventArgs e)
        {

        }

        private void chk3DSlipHeader_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Although it is declared async, nothing inside is awaited, so the whole body runs
        /// synchronously on the caller's thread. It also blocks that thread for the 100 ms sleep.
        /// </summary>
        public async Task SendSMS2(string phoneno, string msg)
        {
            try
            {
                // Only msg goes through Uri.EscapeDataString, and phoneno is appended as given.
                // For example, msg "a b&c" becomes "a%20b%26c", so the ampersand cannot split off
                // a new query parameter.
                string myurl = "phone=" + phoneno + "&text=" + System.Uri.EscapeDataString(msg);
                // The phone and text pair is appended straight after whatever SMSSetting.SMSURL()
                // returns, so that string has to end where a query parameter can begin.
                string url = SMSSetting.SMSURL() + myurl;
                webBrowser1.Navigate(url);
                // Pumping the message loop before and after the short sleep lets the WebBrowser
                // control process the navigation while this method still holds the UI thread.
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(100);
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception ex)
            {
                // Failures are reported in a message box and not rethrown, so the returned task
                // always completes successfully.
                MessageBox.Show(ex.Message);
            }
        }

        private void cmd2DABreakUpdate_Click(object sender, EventArgs e)
        {
            // This numeric check is the only validation; nothing checks the range or sign. Text
            // that fails it shows "Invlid Value" and sends nothing.
            if (General.IsNumeric(txtD2ABreak.Text))
            {
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The text is parsed again after IsNumeric, and double.Parse uses the current
                    // culture's number format.
                    double amt = double.Parse(txtD2ABreak.Text);
                    // Break amounts are entered in display units and scaled here; typing 2.5 sends
                    // 2.5 × Globals.UNIT. The sibling Break and HotBreak handlers repeat this
                    // step.
                    amt = amt * Globals.UNIT;
                    // The first argument is the field key the server update is tied to. Each
                    // handler passes a different key, so a key pasted into the wrong handler would
                    // silently change another setting.
                    Task task = UpdateCustomerData("D2ABreak", amt);
                }
            }
            else
            {
                MessageBox.Show("Invlid Value");
            }
        }

        private void cmd2DAHotPerUpdate_Click(object sender, EventArgs e)
        {
            if (General.IsNumeric(txtD2AHotPercent.Text))
            {
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Hot percentages are sent unscaled, so typing 15 sends 15. Unlike the Break
                    // handlers, this one has no multiplication by Globals.UNIT.
                    double amt = double.Parse(txtD2AHotPercent.Text);
                    Task task = UpdateCustomerData("D2AHotPer", amt);
                }
            }
            else
            {
                MessageBox.Show("Invlid Value");
            }
        }

        private void cmd2DAHotBreakUpdate_Click(object sender, EventArgs e)
        {
            if (General.IsNumeric(txtD2AHotBreak.Text))
            {
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    double amt = double.Parse(txtD2AHotBreak.Text);
                    amt = amt * Globals.UNIT;
                    Task task = UpdateCustomerData("D2AHotBreak", amt);
                }
            }
            else
            {
                MessageBox.Show("Invlid Value");
            }
        }

        private void cmd2DBBreakUpdate_Click(object sender, EventArgs e)
        {
            if (General.IsNumeric(txtD2BBreak.Text))
            {
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    double amt = double.Parse(txtD2BBreak.Text);
                    amt = amt * Globals.UNIT;
                    Task task = UpdateCustomerData("D2BBreak", amt);
                }
            }
            else
            {
                MessageBox.Show("Invlid Value");
            }
        }

        private void cmd2DBHotPerUpdate_Click(object sender, EventArgs e)
        {
            if (General.IsNumeric(txtD2BHotPercent.Text))
            {
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    double amt = double.Parse(txtD2BHotPercent.Text);
                    Task task = UpdateCustomerData("D2BHotPer", amt);
                }
            }
            else
            {
                MessageBox.Show("Invlid Value");
            }
        }

        private void cmd2DBHotBreakUpdate_Click(object sender, EventArgs e)
        {
            if (General.IsNumeric(txtD2BHotBreak.Text))
            {
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    double amt = double.Parse(txtD2BHotBreak.Text);
                    amt = amt * Globals.UNIT;
                    Task task = UpdateCustomerData("D2BHotBreak", amt);
                }
            }
            else
            {
                MessageBox.Show("Invlid Value");
            }
        }

        private void cmd2D1BreakUpdate_Click(object sender, EventArgs e)
        {
            if (General.IsNumeric(txtD21Break.Text))
            {
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    double amt = double.Parse(txtD21Break.Text);
                    amt = amt * Globals.UNIT;
                    Task task = UpdateCustomerData("D21Break", amt);
                }
            }
            else
            {
                MessageBox.Show("Invlid Value");
            }
        }

        private void cmd2D1HotPerUpdate_Click(object sender, EventArgs e)
        {
            if (General.IsNumeric(txtD21HotPercent.Text))
            {
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    double amt = double.Parse(txtD21HotPercent.Text);
                    Task task = UpdateCustomerData("D21HotPer", amt);
                }
            }
            else
            {
                MessageBox.Show("Invlid Value");
            }
        }

        private void cmd2D1HotBreakUpdate_Click(object sender, EventArgs e)
        {
            if (General.IsNumeric(txtD21HotBreak.Text))
            {
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    double amt = double.Parse(txtD21HotBreak.Text);
                    amt = amt * Globals.UNIT;
                    Task task = UpdateCustomerData("D21HotBreak", amt);
                }
            }
            else
            {
                MessageBox.Show("Invlid Value");
            }
        }

        private void cmd3DBreakUpdate_Click(object sender, EventArgs e)
        {
            if (General.IsNumeric(txtD3Break.Text))
            {
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    double amt = double.Parse(txtD3Break.Text);
                    amt = amt * Globals.UNIT;
                    Task task = UpdateCustomerData("D3Break", amt);
                }
            }
            else
            {
                MessageBox.Show("Invlid Value");
            }
        }

        private void cmd3DHotPerUpdate_Click(object sender, EventArgs e)
        {
            if (General.IsNumeric(txtD3HotPercent.Text))
            {
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    double amt = double.Parse(txtD3HotPercent.Text);
                    Task task = UpdateCustomerData("D3HotPer", amt);
                }
            }
            else
            {
                MessageBox.Show("Invlid Value");
            }
        }

        private void cmd3DHotBreakUpdate_Click(object sender, EventArgs e)
        {
            if (General.IsNumeric(txtD3HotBreak.Text))
            {
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    double amt = double.Parse(txtD3HotBreak.Text);
                    amt = amt * Globals.UNIT;
                    Task task = UpdateCustomerData("D3HotBreak", amt);
                }
            }
            else
            {
                MessageBox.Show("Invlid Value");
            }
        }

        private void btnHelpText_Click(object sender, EventArgs e)
        {
            frmHelpTextEdit frm = new frmHelpTextEdit();
            frm.ShowDialog();
        }
        private void chk3D2OverBreak_CheckedChanged(object sender, EventArgs e)
        {
            // isLoading is set while the form fills its controls, and this check stops a
            // programmatic change to Checked from posting a status change back to the server.
            if (isLoading == false)
            {
                Task task = Change3D2OverAllBreakStatus();
            }
        }

        private void button10_Click_1(object sender, EventArgs e)
        {
            if (MessageBox.Show(lbl3DNDesc.Text + " ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Task task = Update3DNewChannelDesc();
            }
        }

        /// <summary>
        /// This posts the new 3D description together with the current user and machine name. It
        /// changes the locally cached Globals.D3NewChannelDesc only after the request and the JSON
        /// parse both succeed.
        /// </summary>
        private async Task Update3DNewChannelDesc()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The button is disabled for the duration of the request, which stops a second
                // click from sending an overlapping update.
                cmd3DNUpdateDesc.Enabled = false;
                JObject parameter = JObject.FromObject(new { _desc = txt3DNDesc.Text, _user = User.UserName, _computer = Environment.MachineName.ToString() });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "config/update3DNewChannelDescForAn";
                // Awaiting here frees the UI thread while the request is in flight. The
                // continuation comes back to the form's context, so the later control accesses are
                // made on the UI thread.
                var response = await Globals.httpClient.PostAsync(url, data);
                // Any non-success status throws here, which jumps to the catch before the cached
                // description is changed.
                response.EnsureSuccessStatusCode();

                // The HttpClient reads the response body in by default before PostAsync completes,
                // so this .Result returns buffered content instead of waiting on the network.
                string result = response.Content.ReadAsStringAsync().Result;
                // The parsed object is not read further. However, a body that is not valid JSON
                // still throws here, so the cached value stays unchanged even when the server
                // returned success.
                JObject ret = JObject.Parse(result);

                // The global cache is updated from the text box, not from the server's reply, so
                // it holds exactly what the user typed.
                Globals.D3NewChannelDesc = txt3DNDesc.Text;
                MessageBox.Show("Updated Successfully!");
            }
            catch (Exception ex)
            {
                // The catch has no return, so execution falls through to the reset below as well.
                // Both paths end with the default cursor and an enabled button.
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
                cmd3DNUpdateDesc.Enabled = true;
            }
            // This runs after both success and failure, so the button cannot stay disabled after
            // an exception.
            this.Cursor = Cursors.Default;
            cmd3DNUpdateDesc.Enabled = true;
        }

        private void cmd4DUpdateDesc_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(lbl4DDesc.Text + " ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Task task = Update4DChannelDesc();
            }
        }

        /// <summary>
        /// This follows the same request, error and reset order as Update3DNewChannelDesc, but it
        /// posts to the 4D endpoint and updates Globals.D4ChannelDesc.
        /// </summary>
        private async Task Update4DChannelDesc()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                cmd4DUpdateDesc.Enabled = false;
                JObject parameter = JObject.FromObject(new { _desc = txt4DDesc.Text, _user = User.UserName, _computer = Environment.MachineName.ToString() });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "config/update4DChannelDescForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                response.EnsureSuccessStatusCode();

                string result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);

                // The local cache changes only after the status check and JSON parse above have
                // passed.
                Globals.D4ChannelDesc = txt4DDesc.Text;
                MessageBox.Show("Updated Successfully!");
            }
            catch (Exception ex)
            {
                // Control falls through to the reset after the catch, so the cursor and button are
                // restored on both outcomes.
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
                cmd4DUpdateDesc.Enabled = true;
            }

            this.Cursor = Cursors.Default;
            cmd4DUpdateDesc.Enabled = true;
        }

        private void chk3DNOverBreak_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading == false)
            {
                // Like the 3D2 checkbox, the status change is sent only after loading is finished,
                // and its task is not awaited.
                Task task = Change3DNOverAllBreakStatus();
            }
        }

        private void button10_Click_2(object sender, EventArgs e)
        {
            frmContactTextEdit frm = new frmContactTextEdit();
            frm.ShowDialog();
        }

        private void cmdFBlock_Click(object sender, EventArgs e)
        {

            frmFBlock frm = new frmFBlock();
            frm.ShowDialog(1, 1);
        }

        private void chkSelfRegistration_CheckedChanged(object sender, EventArgs e)
        {

            if (isLoading == false)
            {
                // The self-registration flag follows the same isLoading guard, so loading saved
                // settings into the checkbox does not post them back.
                Task task = ChangeSelfRegistrationStatus();
            }
        }

        /// <summary>
        /// The container of designer components is released only on an explicit dispose, not from a
        /// finalizer, and the base Form then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
