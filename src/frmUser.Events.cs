/*
 * Handles the events of a form that edits one user: it checks commission and factor fields against
 * limits in Globals, shows or hides controls by user type, opens a cash dialog, and posts single
 * setting changes to the server. The four Check methods hold the shared range rule. Both the Save
 * click and the per-field TextChanged and Validated handlers call them. Several handlers do
 * nothing while isLoading is set, so loading values into the controls does not trigger the layout
 * and enable rules. Server calls go through the shared Globals.httpClient and are started without
 * awaiting, so a handler returns before the reply and results appear later as message boxes.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frmUser : Form
    {
        private void cmdSave_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order and stop at the first failure. That field gets focus
            // and a message. Save is reached only when every commission and factor is in range and
            // a login ID is present. Each field is read as a number in the current culture's
            // format. Empty or non-numeric text fails the range check and shows that field's
            // message.
            if (!this.CheckD2Commission(ParseField(this.txtD2ACommission.Text)))
            {
                this.txtD2ACommission.Focus();
                int num = (int)MessageBox.Show("Invalid 2D (" + Globals.PeriodType11Desc2 + ") Commission!");
            }
            else if (!this.CheckD2Commission(ParseField(this.txtD2AOnlineCommission.Text)))
            {
                this.txtD2AOnlineCommission.Focus();
                int num = (int)MessageBox.Show("Invalid 2D (" + Globals.PeriodType11Desc2 + ") Online Commission!");
            }
            else if (!this.CheckD2Commission(ParseField(this.txtD2BCommission.Text)))
            {
                this.txtD2BCommission.Focus();
                int num = (int)MessageBox.Show("Invalid 2D (" + Globals.PeriodType12Desc2 + ") Commission!");
            }
            else if (!this.CheckD2Commission(ParseField(this.txtD2BOnlineCommission.Text)))
            {
                this.txtD2BOnlineCommission.Focus();
                int num = (int)MessageBox.Show("Invalid 2D (" + Globals.PeriodType12Desc2 + ") Online Commission!");
            }
            else if (!this.CheckD3Commission(ParseField(this.txtD3Commission.Text)))
            {
                this.txtD3Commission.Focus();
                int num = (int)MessageBox.Show("Invalid 3D Commission!");
            }
            else if (!this.CheckD3Commission(ParseField(this.txtD3OnlineCommission.Text)))
            {
                this.txtD3OnlineCommission.Focus();
                int num = (int)MessageBox.Show("Invalid 3D Online Commission!");
            }
            else if (!this.CheckD3Factor(ParseField(this.txtD3Factor.Text)))
            {
                this.txtD3Factor.Focus();
                int num = (int)MessageBox.Show("Invalid 3D Factor!");
            }
            else if (!this.CheckD3Commission(ParseField(this.txtD3NCommission.Text)))
            {
                this.txtD3NCommission.Focus();
                int num = (int)MessageBox.Show("Invalid " + Globals.D3NewChannelDesc + " Commission!");
            }
            else if (!this.CheckD3Commission(ParseField(this.txtD3NOnlineCommission.Text)))
            {
                this.txtD3NOnlineCommission.Focus();
                int num = (int)MessageBox.Show("Invalid " + Globals.D3NewChannelDesc + " Online Commission!");
            }
            else if (!this.CheckD3Factor(ParseField(this.txtD3NFactor.Text)))
            {
                this.txtD3NFactor.Focus();
                int num = (int)MessageBox.Show("Invalid " + Globals.D3NewChannelDesc + " Factor!");
            }
            else if (!this.CheckD3Commission(ParseField(this.txtD32Commission.Text)))
            {
                this.txtD32Commission.Focus();
                int num = (int)MessageBox.Show("Invalid 3D (" + Globals.Dimension4Desc + ") Commission!");
            }
            else if (!this.CheckD3Factor(ParseField(this.txtD32Factor.Text)))
            {
                this.txtD32Factor.Focus();
                int num = (int)MessageBox.Show("Invalid 3D  (" + Globals.Dimension4Desc + ")  Factor!");
            }
            else if (!this.CheckD2Factor(ParseField(this.txtD2AFactor.Text)))
            {
                this.txtD2AFactor.Focus();
                int num = (int)MessageBox.Show("Invalid 2D  (" + Globals.PeriodType11Desc2 + ")  Factor!");
            }
            else if (!this.CheckD2Factor(ParseField(this.txtD2BFactor.Text)))
            {
                this.txtD2BFactor.Focus();
                int num = (int)MessageBox.Show("Invalid 2D  (" + Globals.PeriodType12Desc2 + ")  Factor!");
            }
            else if (!this.CheckD2Factor(ParseField(this.txtD21Factor.Text)))
            {
                this.txtD21Factor.Focus();
                int num = (int)MessageBox.Show("Invalid 2D  (" + Globals.PeriodType13Desc2 + ")  Factor!");
            }
            else if (this.txtLoginID.Text.Length == 0)
            {
                // Only an empty login ID fails here; text made only of spaces has a length above
                // zero and goes on to Save.
                int num = (int)MessageBox.Show("Invalid Login ID!");
                this.txtLoginID.Focus();
            }
            else
            {
                // Save is started and its Task is not awaited, so the click handler returns before
                // the save completes and nothing here observes its outcome.
                Task task = this.Save();
            }
        }

        /// <summary>
        /// Turns field text into a number for the range checks; text that TryParse rejects becomes
        /// NaN instead of throwing. Every comparison with NaN is false, so a NaN fails the cor
        /// &gt;= 0.0 test in each Check method. Example: "7.5" gives 7.5 and can pass, while "" or
        /// "7x" gives NaN and fails.
        /// </summary>
        private static double ParseField(string text)
        {
            double value;
            return double.TryParse(text, out value) ? value : double.NaN;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// When the box loses focus with text in it, CheckUserLoginID is started without awaiting,
        /// so focus moves on before that check finishes. Empty text instead shows a message and
        /// puts focus back in the box, so Leave is raised again the next time the user moves away.
        /// </summary>
        private void txtLoginID_Leave(object sender, EventArgs e)
        {
            if (this.txtLoginID.Text.Length > 0)
            {
                Task task = this.CheckUserLoginID();
            }
            else
            {
                int num = (int)MessageBox.Show("Invalid Login ID!");
                this.txtLoginID.Focus();
            }
        }

        private void chkPrintVoucher_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkSendSMS_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reshapes the form for the selected user type, whose codes are compared as the strings of
        /// SelectedValue. Types 3, 5 and 6 collapse the third table row to zero height and shrink
        /// the form to 340. The other types give that row 370 and the form 640. The whole branch is
        /// skipped while isLoading is set, so loading a user does not reset the check boxes to the
        /// defaults below.
        /// </summary>
        private void cboUserType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.isLoading)
            {
                // Once isLoading is false, SelectedValue must not be null, because ToString is
                // called on it directly and a null would throw.
                if (this.cboUserType.SelectedValue.ToString() == "3" || this.cboUserType.SelectedValue.ToString() == "5" || this.cboUserType.SelectedValue.ToString() == "6")
                {
                    this.cboAgent.Visible = false;
                    this.lblAgent.Visible = false;
                    this.chkDebitUser.Visible = false;
                    // Unchecking the debit box raises chkDebitUser_CheckedChanged if it was
                    // checked, and that handler makes the credit limit label and box visible.
                    this.chkDebitUser.Checked = false;
                    this.tableLayoutPanel1.RowStyles[2].Height = 0.0f;
                    this.Height = 340;
                    this.chkD2AgentOverAll.Visible = false;
                    this.chkD3AgentOverAll.Visible = false;
                    this.chkD2AgentOverAll.Checked = false;
                    this.chkD3AgentOverAll.Checked = false;
                    this.chkD2VIP.Visible = false;
                    this.chkD2VIP.Checked = false;
                    this.chkD2BHC.Checked = false;
                    this.chkD2BHC.Visible = false;
                    this.chkCanEdit.Visible = false;
                    this.chkCanEdit.Checked = false;
                    this.chkD2SStatus.Checked = false;
                    this.chkD2SStatus.Visible = false;
                    this.chkD3SStatus.Checked = false;
                    this.chkD3SStatus.Visible = false;
                    this.panel6.Visible = false;
                    this.groupBox2.Visible = false;
                }
                else if (this.cboUserType.SelectedValue.ToString() == "1" || this.cboUserType.SelectedValue.ToString() == "7")
                {
                    this.cboAgent.Visible = false;
                    this.lblAgent.Visible = false;
                    this.chkDebitUser.Visible = true;
                    // Checking the debit box raises chkDebitUser_CheckedChanged if it was
                    // unchecked, and that handler hides the credit limit controls.
                    this.chkDebitUser.Checked = true;
                    this.tableLayoutPanel1.RowStyles[2].Height = 370f;
                    this.chkD2AgentOverAll.Visible = false;
                    this.chkD3AgentOverAll.Visible = false;
                    this.chkD2AgentOverAll.Checked = false;
                    this.chkD2SStatus.Checked = false;
                    this.chkD2SStatus.Visible = true;
                    this.chkD3SStatus.Checked = false;
                    this.chkD3SStatus.Visible = true;
                    this.chkD3AgentOverAll.Checked = false;
                    this.chkD2VIP.Visible = true;
                    this.chkD2BHC.Visible = true;
                    this.chkCanEdit.Visible = false;
                    this.chkCanEdit.Checked = false;
                    this.Height = 640;
                    this.panel6.Visible = true;
                    this.groupBox2.Visible = true;
                }
                else if (this.cboUserType.SelectedValue.ToString() == "2")
                {
                    this.cboAgent.Visible = false;
                    this.lblAgent.Visible = false;
                    this.chkDebitUser.Visible = true;
                    this.tableLayoutPanel1.RowStyles[2].Height = 370f;
                    this.Height = 640;
                    this.chkD2AgentOverAll.Visible = true;
                    this.chkD3AgentOverAll.Visible = true;
                    this.chkD2AgentOverAll.Checked = true;
                    this.chkD3AgentOverAll.Checked = true;
                    // For type 2 both agent overall boxes are forced on and disabled, so the user
                    // cannot clear them. No other branch of this method sets Enabled back to true.
                    this.chkD2AgentOverAll.Enabled = false;
                    this.chkD3AgentOverAll.Enabled = false;
                    this.chkD2SStatus.Checked = false;
                    this.chkD2SStatus.Visible = true;
                    this.chkD3SStatus.Checked = false;
                    this.chkD3SStatus.Visible = true;
                    this.chkD2VIP.Visible = false;
                    this.chkD2VIP.Checked = false;
                    this.chkD2BHC.Checked = false;
                    this.chkD2BHC.Visible = false;
                    this.chkCanEdit.Visible = true;
                    this.chkCanEdit.Checked = false;
                    this.panel6.Visible = true;
                    this.groupBox2.Visible = true;
                }
                else
                {
                    // Every type not matched above lands here. The debit box is shown and enabled
                    // but its Checked value is left as it was. The VIP and BHC boxes are hidden
                    // without being unchecked, unlike the 3, 5 and 6 branch.
                    this.cboAgent.Visible = false;
                    this.lblAgent.Visible = false;
                    this.chkDebitUser.Visible = true;
                    this.chkDebitUser.Enabled = true;
                    this.tableLayoutPanel1.RowStyles[2].Height = 370f;
                    this.Height = 640;
                    this.chkD2AgentOverAll.Visible = false;
                    this.chkD3AgentOverAll.Visible = false;
                    this.chkD2AgentOverAll.Checked = false;
                    this.chkD3AgentOverAll.Checked = false;
                    this.chkD2VIP.Visible = false;
                    this.chkD2SStatus.Checked = false;
                    this.chkD2SStatus.Visible = false;
                    this.chkD3SStatus.Checked = false;
                    this.chkD3SStatus.Visible = false;
                    this.chkD2BHC.Visible = false;
                    this.chkCanEdit.Visible = false;
                    this.chkCanEdit.Checked = false;
                    this.panel6.Visible = true;
                    this.groupBox2.Visible = true;
                }
            }
            // These two lines run even while isLoading is set, so the agent combo and its label
            // are hidden after every selection change.
            this.cboAgent.Visible = false;
            this.lblAgent.Visible = false;
        }

        private void txtLoginID_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ties the credit limit fields to the debit flag: a debit user has no credit limit shown,
        /// and unchecking the box reveals lblcrlimit and txtcrlimit for entry.
        /// </summary>
        private void chkDebitUser_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkDebitUser.Checked)
            {
                this.lblcrlimit.Visible = false;
                this.txtcrlimit.Visible = false;
            }
            else
            {
                this.lblcrlimit.Visible = true;
                this.txtcrlimit.Visible = true;
            }
        }

        /// <summary>
        /// Opens frmCashReceived modally for this user, passing Unkid, the name in txtUserName,
        /// UserBalance and the shared Globals.httpClient. The three cash buttons differ only in the
        /// mode number passed fifth: 1 here, 2 for cmdReceived and 3 for cmdDeposit.
        /// </summary>
        private void cmdPayment_Click(object sender, EventArgs e)
        {
            frmCashReceived frmCashReceived = new frmCashReceived();
            int balance = (int)frmCashReceived.ShowDialog(0, Unkid, txtUserName.Text, UserBalance, 1, Globals.httpClient);
            if (balance == 1)
                return;
        }

        private void cmdReceived_Click(object sender, EventArgs e)
        {
            frmCashReceived frmCashReceived = new frmCashReceived();
            // Mode 2; otherwise the same call as cmdPayment_Click.
            int balance = (int)frmCashReceived.ShowDialog(0, Unkid, txtUserName.Text, UserBalance, 2, Globals.httpClient);
            if (balance == 1)
                return;
        }

        private void cmdDeposit_Click(object sender, EventArgs e)
        {
            frmCashReceived frmCashReceived = new frmCashReceived();
            // Mode 3; otherwise the same call as cmdPayment_Click.
            int balance = (int)frmCashReceived.ShowDialog(0, Unkid, txtUserName.Text, UserBalance, 3, Globals.httpClient);
            if (balance == 1)
                return;
        }

        /// <summary>
        /// Enables the dtpD2ATime picker only while chkD2ATimeStatus is checked. While loading, the
        /// handler returns at once and leaves the picker's Enabled state unchanged.
        /// </summary>
        private void chk2DAMStatus_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isLoading)
                return;
            this.dtpD2ATime.Enabled = this.chkD2ATimeStatus.Checked;
        }

        /// <summary>
        /// Same rule for dtpD2BTime, driven by chkD2BTimeStatus.
        /// </summary>
        private void chk2DPMStatus_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isLoading)
                return;
            this.dtpD2BTime.Enabled = this.chkD2BTimeStatus.Checked;
        }

        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Same rule for dtpD2ABTime, driven by chkD2ABTimeStatus.
        /// </summary>
        private void chkD2ABTimeStatus_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isLoading)
                return;
            this.dtpD2ABTime.Enabled = this.chkD2ABTimeStatus.Checked;
        }

        /// <summary>
        /// Same rule for dtpD2BBTime, driven by chkD2BBTimeStatus.
        /// </summary>
        private void chkD2BBTimeStatus_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isLoading)
                return;
            this.dtpD2BBTime.Enabled = this.chkD2BBTimeStatus.Checked;
        }

        /// <summary>
        /// Same rule for dtpD3Time, driven by chkD3TimeStatus.
        /// </summary>
        private void chkD3TimeStatus_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isLoading)
                return;
            this.dtpD3Time.Enabled = this.chkD3TimeStatus.Checked;
        }

        /// <summary>
        /// Runs on every keystroke. Text that General.IsNumeric rejects, such as an empty box
        /// mid-edit, returns silently. A number outside 0 to D2CommissionUpperLimit moves focus
        /// back and shows the message. Example: with a limit of 20, typing "25" shows the message,
        /// while "2" on the way does not.
        /// </summary>
        private void txtD2ACommission_TextChanged(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD2ACommission.Text) || this.CheckD2Commission(double.Parse(this.txtD2ACommission.Text)))
                return;
            this.txtD2ACommission.Focus();
            int num = (int)MessageBox.Show("Invalid 2D (" + Globals.PeriodType11Desc2 + ") Commission!");
        }

        private void txtD2AHotBreak_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Accepts a 2D commission in the closed range 0 to Globals.D2CommissionUpperLimit, both
        /// ends included. A negative value, a value above the limit or a NaN from ParseField
        /// returns false. Example: with a limit of 10, 10 passes and 10.01 and -0.5 fail.
        /// </summary>
        private bool CheckD2Commission(double cor)
        {
            bool flag = false;
            if (cor >= 0.0 && cor <= Globals.D2CommissionUpperLimit)
                flag = true;
            return flag;
        }

        /// <summary>
        /// Same closed-range rule with Globals.D3CommissionUpperLimit as the top; it is used for
        /// the 3D, new channel and Dimension4 commission fields.
        /// </summary>
        private bool CheckD3Commission(double cor)
        {
            bool flag = false;
            if (cor >= 0.0 && cor <= Globals.D3CommissionUpperLimit)
                flag = true;
            return flag;
        }

        /// <summary>
        /// Same closed-range rule with Globals.D3FactorUpperLimit as the top; it is used for the
        /// 3D, new channel and Dimension4 factors.
        /// </summary>
        private bool CheckD3Factor(double cor)
        {
            bool flag = false;
            if (cor >= 0.0 && cor <= Globals.D3FactorUpperLimit)
                flag = true;
            return flag;
        }

        /// <summary>
        /// Same closed-range rule with Globals.D2FactorUpperLimit as the top; only the Save check
        /// calls it in this form.
        /// </summary>
        private bool CheckD2Factor(double cor)
        {
            bool flag = false;
            if (cor >= 0.0 && cor <= Globals.D2FactorUpperLimit)
                flag = true;
            return flag;
        }

        /// <summary>
        /// Repeats the test from txtD2ACommission_TextChanged after the box has lost focus and
        /// passed validation, so an out-of-range value still in the box is reported again and focus
        /// is sent back.
        /// </summary>
        private void txtD2ACommission_Validated(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD2ACommission.Text) || this.CheckD2Commission(double.Parse(this.txtD2ACommission.Text)))
                return;
            this.txtD2ACommission.Focus();
            int num = (int)MessageBox.Show("Invalid 2D (" + Globals.PeriodType11Desc2 + ") Commission!");
        }

        /// <summary>
        /// Keystroke range check for the 2D online commission, using the 2D commission limit and
        /// the PeriodType11Desc2 label.
        /// </summary>
        private void txtD2AOnlineCommission_TextChanged(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD2AOnlineCommission.Text) || this.CheckD2Commission(double.Parse(this.txtD2AOnlineCommission.Text)))
                return;
            this.txtD2AOnlineCommission.Focus();
            int num = (int)MessageBox.Show("Invalid 2D (" + Globals.PeriodType11Desc2 + ") Online Commission!");
        }

        /// <summary>
        /// Keystroke range check for the second 2D commission, labelled with PeriodType12Desc2.
        /// </summary>
        private void txtD2BCommission_TextChanged(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD2BCommission.Text) || this.CheckD2Commission(double.Parse(this.txtD2BCommission.Text)))
                return;
            this.txtD2BCommission.Focus();
            int num = (int)MessageBox.Show("Invalid 2D (" + Globals.PeriodType12Desc2 + ") Commission!");
        }

        /// <summary>
        /// Keystroke range check for the second 2D online commission, labelled with
        /// PeriodType12Desc2.
        /// </summary>
        private void txtD2BOnlineCommission_TextChanged(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD2BOnlineCommission.Text) || this.CheckD2Commission(double.Parse(this.txtD2BOnlineCommission.Text)))
                return;
            this.txtD2BOnlineCommission.Focus();
            int num = (int)MessageBox.Show("Invalid 2D (" + Globals.PeriodType12Desc2 + ") Online Commission!");
        }

        /// <summary>
        /// Keystroke range check for the 3D commission against D3CommissionUpperLimit.
        /// </summary>
        private void txtD3Commission_TextChanged(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD3Commission.Text) || this.CheckD3Commission(double.Parse(this.txtD3Commission.Text)))
                return;
            this.txtD3Commission.Focus();
            int num = (int)MessageBox.Show("Invalid 3D Commission!");
        }

        /// <summary>
        /// Keystroke range check for the 3D online commission against D3CommissionUpperLimit.
        /// </summary>
        private void txtD3OnlineCommission_TextChanged(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD3OnlineCommission.Text) || this.CheckD3Commission(double.Parse(this.txtD3OnlineCommission.Text)))
                return;
            this.txtD3OnlineCommission.Focus();
            int num = (int)MessageBox.Show("Invalid 3D Online Commission!");
        }

        /// <summary>
        /// Sends one setting straight to the server, separate from Save. The text must pass
        /// General.IsNumeric and the user must answer Yes to the confirmation prompt. No range
        /// check runs here, so a number outside the 3D commission limit is still sent. The update
        /// is started without awaiting.
        /// </summary>
        private void cmdD32CorUpdate_Click(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD32Commission.Text))
            {
                int num = (int)MessageBox.Show("Invlid Value");
            }
            else
            {
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                double value = double.Parse(this.txtD32Commission.Text);
                Task task = this.UpdateCustomerData("D32Cor", value);
            }
        }

        private void cmdD32BreakUpdate_Click(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD32Break.Text))
            {
                int num = (int)MessageBox.Show("Invlid Value");
            }
            else
            {
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                // The break value is scaled by Globals.UNIT before sending, while the commission
                // and factor buttons send the entered number as it is. Example: entering 3 sends 3
                // × UNIT.
                double value = double.Parse(this.txtD32Break.Text) * Globals.UNIT;
                Task task = this.UpdateCustomerData("D32Break", value);
            }
        }

        /// <summary>
        /// Posts one key and value to config/UpdateSystemCacheDataByTypeForAn under Globals.BaseURL
        /// through the shared client. The reply body is read and parsed as JSON whatever the HTTP
        /// status. Only a Result field equal to "Success" shows the confirmation, and any other
        /// Result shows nothing. An exception while sending, reading or parsing, including a reply
        /// with no Result field, ends in the catch and shows its message.
        /// </summary>
        private async Task UpdateCustomerData(string datatype, double value)
        {
            try
            {
                // The request body is the JSON of an object built from the data type key and
                // the value. The key is the only thing in the body that says which setting is
                // changed.
                string para = JsonConvert.SerializeObject(JObject.FromObject(new { datatype, value }));
                StringContent stringContent = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "config/UpdateSystemCacheDataByTypeForAn";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, (HttpContent)stringContent);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    int num = (int)MessageBox.Show("Updated Successfully!");
                }
            }
            catch (Exception ex)
            {
                int num = (int)MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same request and reply handling as UpdateCustomerData, but it posts to
        /// config/UpdateUserD33DataForAn. The D33 buttons below use it with their own keys.
        /// </summary>
        private async Task UpdateCustomerD33Data(string datatype, double value)
        {
            try
            {
                string para = JsonConvert.SerializeObject(JObject.FromObject(new { datatype, value }));
                StringContent stringContent = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "config/UpdateUserD33DataForAn";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, (HttpContent)stringContent);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    int num = (int)MessageBox.Show("Updated Successfully!");
                }
            }
            catch (Exception ex)
            {
                int num = (int)MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sends txtD32Factor under the key D32Factor after the numeric check and confirmation; the
        /// entered value is not compared with the factor limit.
        /// </summary>
        private void cmdD32FactorUpdate_Click(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD32Factor.Text))
            {
                int num = (int)MessageBox.Show("Invlid Value");
            }
            else
            {
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                double value = double.Parse(this.txtD32Factor.Text);
                Task task = this.UpdateCustomerData("D32Factor", value);
            }
        }

        /// <summary>
        /// Sends the value in txtD3NewCommission under the key D33Cor through
        /// UpdateCustomerD33Data, after the same numeric check and confirmation as the D32 buttons.
        /// </summary>
        private void cmdD33CorUpdate_Click(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD3NewCommission.Text))
            {
                int num = (int)MessageBox.Show("Invlid Value");
            }
            else
            {
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                double value = double.Parse(this.txtD3NewCommission.Text);
                Task task = this.UpdateCustomerD33Data("D33Cor", value);
            }
        }

        /// <summary>
        /// The three D33 factor buttons follow the same steps and differ only in source box and
        /// key: txtAtai sends D331Factor, txtApar sends D332Factor and txtAtwal sends D333Factor.
        /// </summary>
        private void cmdD33HtaiFactorUpdate_Click(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtAtai.Text))
            {
                int num = (int)MessageBox.Show("Invlid Value");
            }
            else
            {
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                double value = double.Parse(this.txtAtai.Text);
                Task task = this.UpdateCustomerD33Data("D331Factor", value);
            }
        }

        private void cmdD33AParFactorUpdate_Click(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtApar.Text))
            {
                int num = (int)MessageBox.Show("Invlid Value");
            }
            else
            {
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                double value = double.Parse(this.txtApar.Text);
                Task task = this.UpdateCustomerD33Data("D332Factor", value);
            }
        }

        private void cmdD33ATwalFactorUpdate_Click(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtAtwal.Text))
            {
                int num = (int)MessageBox.Show("Invlid Value");
            }
            else
            {
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                double value = double.Parse(this.txtAtwal.Text);
                Task task = this.UpdateCustomerD33Data("D333Factor", value);
            }
        }

        /// <summary>
        /// Keystroke check of the 3D factor against D3FactorUpperLimit. Non-numeric text passes
        /// silently, and an out-of-range number refocuses the box and shows a fixed message.
        /// </summary>
        private void txtD3Factor_TextChanged(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD3Factor.Text) || this.CheckD3Factor(double.Parse(this.txtD3Factor.Text)))
                return;
            this.txtD3Factor.Focus();
            int num = (int)MessageBox.Show("3D အဆ မှားနေပါသည်...!");
        }

        /// <summary>
        /// Reads txtD2AFactor but tests it with CheckD3Factor, so the bound applied here is
        /// D3FactorUpperLimit, and the message is the same fixed text as in the 3D factor handler.
        /// </summary>
        private void txtD2Factor_TextChanged(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD2AFactor.Text) || this.CheckD3Factor(double.Parse(this.txtD2AFactor.Text)))
                return;
            this.txtD2AFactor.Focus();
            int num = (int)MessageBox.Show("3D အဆ မှားနေပါသည်...!");
        }

        /// <summary>
        /// The D21 commission boxes use the 2D commission limit, and their messages carry the
        /// PeriodType13Desc2 label.
        /// </summary>
        private void txtD21Commission_TextChanged(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD21Commission.Text) || this.CheckD2Commission(double.Parse(this.txtD21Commission.Text)))
                return;
            this.txtD21Commission.Focus();
            int num = (int)MessageBox.Show("Invalid 2D (" + Globals.PeriodType13Desc2 + ") Commission!");
        }

        private void txtD21OnlineCommission_TextChanged(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD21OnlineCommission.Text) || this.CheckD2Commission(double.Parse(this.txtD21OnlineCommission.Text)))
                return;
            this.txtD21OnlineCommission.Focus();
            int num = (int)MessageBox.Show("Invalid 2D (" + Globals.PeriodType13Desc2 + ") Online Commission!");
        }

        private void txtD2BFactor_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtD2AFactor_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keystroke check of the Dimension4 factor against D3FactorUpperLimit; its message adds
        /// the Dimension4Desc label to a fixed text.
        /// </summary>
        private void txtD32Factor_TextChanged(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD32Factor.Text) || this.CheckD3Factor(double.Parse(this.txtD32Factor.Text)))
                return;
            this.txtD32Factor.Focus();
            int num = (int)MessageBox.Show("3D (" + Globals.Dimension4Desc + ")  အဆ မှားနေပါသည်...!");
        }

        /// <summary>
        /// Keystroke check of the Dimension4 commission against D3CommissionUpperLimit, the same
        /// bound Save applies to this box.
        /// </summary>
        private void txtD32Commission_TextChanged(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD32Commission.Text) || this.CheckD3Commission(double.Parse(this.txtD32Commission.Text)))
                return;
            this.txtD32Commission.Focus();
            int num = (int)MessageBox.Show("Invalid 3D (" + Globals.Dimension4Desc + ") Commission!");
        }

        private void txtD4Commission_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keystroke check of the new channel commission against D3CommissionUpperLimit, labelled
        /// with D3NewChannelDesc.
        /// </summary>
        private void txtD3NCommission_TextChanged(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD3NCommission.Text) || this.CheckD3Commission(double.Parse(this.txtD3NCommission.Text)))
                return;
            this.txtD3NCommission.Focus();
            int num = (int)MessageBox.Show("Invalid " + Globals.D3NewChannelDesc + " Commission!");
        }

        /// <summary>
        /// Keystroke check of the new channel online commission, with the same bound and label as
        /// the box above.
        /// </summary>
        private void txtD3NOnlineCommission_TextChanged(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD3NOnlineCommission.Text) || this.CheckD3Commission(double.Parse(this.txtD3NOnlineCommission.Text)))
                return;
            this.txtD3NOnlineCommission.Focus();
            int num = (int)MessageBox.Show("Invalid " + Globals.D3NewChannelDesc + " Online Commission!");
        }

        /// <summary>
        /// Keystroke check of the new channel factor against D3FactorUpperLimit; its message puts
        /// D3NewChannelDesc in front of a fixed text.
        /// </summary>
        private void txtD3NFactor_TextChanged(object sender, EventArgs e)
        {
            if (!General.IsNumeric(this.txtD3NFactor.Text) || this.CheckD3Factor(double.Parse(this.txtD3NFactor.Text)))
                return;
            this.txtD3NFactor.Focus();
            int num = (int)MessageBox.Show("" + Globals.D3NewChannelDesc + " အဆ မှားနေပါသည်...!");
        }

        /// <summary>
        /// Disposes the designer's components container only when disposing is true, meaning an
        /// explicit Dispose call, and then lets the base Form release its own resources. On the
        /// finalizer path only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
    }
}
