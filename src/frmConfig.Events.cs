/*
 * Handles the configuration form's clicks and checkbox changes by sending settings and admin
 * actions to a web service. Most buttons first ask for a Yes/No confirmation, then start a task
 * they do not await. Each task builds a small JSON body, usually with the current user name and
 * machine name, and POSTs it through the shared Globals.httpClient to a path under
 * Globals.BaseURL. The task reports the outcome in a message box. Checkbox handlers send nothing
 * while the form's isLoading flag is true. Every task catches its own exceptions and shows them as
 * messages, because the callers keep no reference to the task.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    public partial class frmConfig : Form
    {
        /// <summary>
        /// Posts the raw text of txt3DComission as "status" to config/d3cUpdateForAn, without
        /// parsing or checking it. The success message appears only when the response's Result
        /// field is exactly "Success"; any other value ends the method silently. A response that is
        /// not JSON, or that has no Result field, throws inside the try and the exception's message
        /// is shown.
        /// </summary>
        async Task Update3DCommission()
        {
            try
            {
                // The body serializes to an object such as {"status":"5","user":"<login
                // name>","host":"<machine name>"}. The status value stays a string even when the
                // text box holds a number.
                var parameter = JObject.FromObject(new
                {
                    status = txt3DComission.Text,
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "config/d3cUpdateForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                // The HTTP status code is not checked here. An error response whose body is still
                // JSON is parsed and judged only by its Result field.
                var result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    MessageBox.Show("Updated Successfully!");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Works like Update3DCommission but reads txt3DFactor and posts to config/d3fUpdateForAn.
        /// It uses the same Result check and the same silent outcome when the Result is anything
        /// other than "Success".
        /// </summary>
        async Task Update3DFactor()
        {
            try
            {
                var parameter = JObject.FromObject(new
                {
                    status = txt3DFactor.Text,
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "config/d3fUpdateForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                var result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    MessageBox.Show("Updated Successfully!");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Sends the member chosen in cboMember together with the new password text to
        /// config/resetPwdForAn. The success message appears only on a "Success" Result.
        /// </summary>
        async Task ResetPassword()
        {
            try
            {
                // int.Parse runs inside the try. A null SelectedValue (no member chosen) or a
                // non-numeric value therefore becomes a caught exception shown as a message,
                // instead of an early return like the lock buttons use.
                var parameter = JObject.FromObject(new
                {
                    memberID = int.Parse(cboMember.SelectedValue.ToString()),
                    newPassword=txtNewPassword.Text,
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "config/resetPwdForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                var result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    MessageBox.Show("Updated Successfully!");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Starts the SMS save with no confirmation. The task is discarded, so the handler returns
        /// before the request completes.
        /// </summary>
        private void cmdSMSSave_Click(object sender, EventArgs e)
        {
            Task T = SaveSMSSetting();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // The password reset runs only when the user answers Yes. Answering No sends nothing.
            if(MessageBox.Show("ပြင်ရန်သေချာပါသလား","Confirmation",MessageBoxButtons.YesNo,MessageBoxIcon.Question)== System.Windows.Forms.DialogResult.Yes)
            {
                Task T = ResetPassword();
            }
            
        }

        private void cmd2DCorUpdate_Click(object sender, EventArgs e)
        {
            // The prompt puts the label's current text in front of the fixed confirmation text, so
            // the user sees which value is about to change.
            if (MessageBox.Show(lblD2ACor.Text + " ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Task T = Update2DCommission();
            }
        }

        private void cmd2DFactorUpdate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(lblD2ACor.Text + " ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Task T = Update2DFactor();
            }
        }

        private void cmd3DCorUpdate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Task T = Update3DCommission();
            }
        }

        private void cmd3DFactorUpdate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Task T = Update3DFactor();
            }
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Task T = SaveConfig();
            }
        }

        /// <summary>
        /// When isLoading is false, every change to the box sends a request, whether it checks or
        /// unchecks the box.
        /// </summary>
        private void chkPrintVoucher_CheckedChanged(object sender, EventArgs e)
        {
            if(!isLoading)
            {
                Task T = ChangePrintVoucherStatus();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // ShowDialog is modal, so this handler waits until the editor form closes.
            frmEULAEdit frm = new frmEULAEdit();
            frm.ShowDialog();
        }

        private void chkHotControl_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                Task T = ChangeHotControlStatus();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {

            // Sends the message in txtMessage to the number in txtPhoneNo as typed. There is no
            // confirmation and no check for empty fields first.
            Task T = SMSSetting.SendSMS(this.txtPhoneNo.Text, this.txtMessage.Text);
        }

        private void chk3DOpenBreak_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                Task T = Change3DOpenBreakStatus();
            }
        }

        /// <summary>
        /// Unlike the config methods, the admin methods call EnsureSuccessStatusCode, so a non-2xx
        /// response throws and its message is shown. The parsed body is never read. Any 2xx
        /// response with a JSON body leads to the success message, and a body that is not JSON
        /// throws at Parse.
        /// </summary>
        async Task UpdateLogoutStatus(int uunkid)
        {
            try
            {
                // uunkid comes from the member combo box through button3_Click and is sent with
                // the caller's user name and host.
                var parameter = JObject.FromObject(new
                {
                    uunkid = uunkid,
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "admin/updateLogoutStatus";
                var response = await Globals.httpClient.PostAsync(url, data);
                response.EnsureSuccessStatusCode();
                var result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);
                MessageBox.Show("Logout Status Changed Successfully!");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Posts the selected member's id to admin/updateAllUserLockStatus. It uses the same status
        /// check and shows the same kind of fixed success message as UpdateLogoutStatus.
        /// </summary>
        async Task UpdateAllUserLockStatus(int uunkid)
        {
            try
            {
                var parameter = JObject.FromObject(new
                {
                    uunkid = uunkid,
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "admin/updateAllUserLockStatus";
                var response = await Globals.httpClient.PostAsync(url, data);
                response.EnsureSuccessStatusCode();
                var result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);
                MessageBox.Show("All User Lock Status Changed Successfully!");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Mirrors UpdateAllUserLockStatus for the unlock endpoint and shows its own success
        /// message.
        /// </summary>
        async Task UpdateAllUserUnLockStatus(int uunkid)
        {
            try
            {
                var parameter = JObject.FromObject(new
                {
                    uunkid = uunkid,
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "admin/updateAllUserUnLockStatus";
                var response = await Globals.httpClient.PostAsync(url, data);
                response.EnsureSuccessStatusCode();
                var result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);
                MessageBox.Show("All User UnLock Status Changed Successfully!");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Sends a fixed uunkid of 0, so it does not depend on any member selection. It checks the
        /// status code in the same way as the other admin calls.
        /// </summary>
        async Task RunEmergencyRestoreProcess()
        {
            try
            {
                var parameter = JObject.FromObject(new
                {
                    uunkid = 0,
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "admin/RunEmergencyRestoreProcess";
                var response = await Globals.httpClient.PostAsync(url, data);
                response.EnsureSuccessStatusCode();
                var result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);
                MessageBox.Show("Run Emergency Restore Process Successfully!");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Locks one member. button4_Click supplies the id only after confirming that a member is
        /// selected.
        /// </summary>
        async Task UpdateUserLockStatus(int uunkid)
        {
            try
            {
                var parameter = JObject.FromObject(new
                {
                    uunkid = uunkid,
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "admin/updateUserLockStatus";
                var response = await Globals.httpClient.PostAsync(url, data);
                response.EnsureSuccessStatusCode();
                var result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);
                MessageBox.Show("User Lock Status Changed Successfully!");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Unlocks one member, with the id supplied by btnUnlock_Click. The request and checks
        /// match UpdateUserLockStatus except for the endpoint and the message.
        /// </summary>
        async Task UpdateUserUnLockStatus(int uunkid)
        {
            try
            {
                var parameter = JObject.FromObject(new
                {
                    uunkid = uunkid,
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "admin/updateUserUnLockStatus";
                var response = await Globals.httpClient.PostAsync(url, data);
                response.EnsureSuccessStatusCode();
                var result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);
                MessageBox.Show("User UnLock Status Changed Successfully!");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // With no member selected, SelectedValue is null and the click returns before a
            // request is made. The lock and unlock buttons below share this precondition.
            if (cboMember.SelectedValue == null) return;
            int uunkid = int.Parse(cboMember.SelectedValue.ToString());
            Task T = UpdateLogoutStatus(uunkid);
        }

        private void txtPhoneNo_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtPhoneNo_Enter(object sender, EventArgs e)
        {
            this.txtPhoneNo.SelectAll();
        }

        private void chkMultiUser_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                Task T = ChangeMultiUserStatus();
            }
        }

        private void chk3DHotControl_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                Task T = Change3DHotControlStatus();
            }
        }

        private void chkAllowOverBreak_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                Task T = Change2DOverAllBreakStatus();
            }
        }

        private void chk3DOverBreak_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                Task T = Change3DOverAllBreakStatus();
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // A selection is required before this handler sends anything, as with the logout
            // button. Parsing still throws if the selected value is not an integer.
            if (cboMember.SelectedValue == null) return;
            int uunkid = int.Parse(cboMember.SelectedValue.ToString());
            Task T = UpdateUserLockStatus(uunkid);
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            if (cboMember.SelectedValue == null) return;
            int uunkid = int.Parse(cboMember.SelectedValue.ToString());
            Task T = UpdateUserUnLockStatus(uunkid);
        }

        private void button4_Click_1(object sender, EventArgs e)
        {
            // The all-users lock also sends the selected member's id, so it does nothing unless a
            // member is chosen.
            if (cboMember.SelectedValue == null) return;
            int uunkid = int.Parse(cboMember.SelectedValue.ToString());
            Task T = UpdateAllUserLockStatus(uunkid);
        }

        private void button6_Click_1(object sender, EventArgs e)
        {
            // The emergency restore starts without a Yes/No prompt.
            Task T = RunEmergencyRestoreProcess();
        }

        private void cmd2DOnlineCorUpdate_Click(object sender, EventArgs e)
        {
            // The prompt uses lblD2AOnCor's text, so it names the online commission value being
            // changed.
            if (MessageBox.Show(lblD2AOnCor.Text + " ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Task T = Update2DOnlineCommission();
            }
        }

        private void cmd3DOnlineCorUpdate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Task T = Update3DOnlineCommission();
            }
        }

        private void cmdDataDelete_Click(object sender, EventArgs e)
        {
            // The delete request runs only when the frmDeleteData dialog closes with
            // DialogResult.OK. Any other result, including closing the window, cancels it.
            frmDeleteData frm = new frmDeleteData();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Task T = DeleteData();
            }
        }

        /// <summary>
        /// Asks the service to delete old data by age in days. While the request is pending, the
        /// form shows a wait cursor and disables cmdDataDelete so a second delete cannot start.
        /// Neither the HTTP status nor a Result field is checked. Any response with a JSON body
        /// leads to the success message.
        /// </summary>
        async Task DeleteData()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                cmdDataDelete.Enabled = false;

                int day = 0;
                // Index 0 maps to 60 days. Every other index maps to 30, including -1 when nothing
                // is selected. For example, selecting the second entry (index 1) sends
                // {"day":30,...}.
                if (cboDataDelete.SelectedIndex == 0)
                {
                    day = 60;
                }
                else
                {
                    day = 30;
                }

                var parameter = JObject.FromObject(new
                {
                    day = day,
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "admin/DeleteOldDataForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                var result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);
                MessageBox.Show("Delete Data Changed Successfully!");
            }
            catch (Exception e)
            {
                // The catch restores the UI, but it neither returns nor rethrows. The two restore
                // lines after the try therefore run as well, and setting the values again has no
                // further effect.
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message);
                cmdDataDelete.Enabled = true;
            }
            // These lines run after success and after a caught failure, so the button is enabled
            // again either way.
            this.Cursor = Cursors.Default;
            cmdDataDelete.Enabled = true;
        }

        private void button4_Click_2(object sender, EventArgs e)
        {
            frmEULA2Edit frm = new frmEULA2Edit();
            frm.ShowDialog();
        }

        private void button6_Click_2(object sender, EventArgs e)
        {
            frmHotTextEdit frm = new frmHotTextEdit();
            frm.ShowDialog();
        }

        private void label28_Click(object sender, EventArgs e)
        {
            // Clicking this label starts a request with no confirmation.
            Task T = GetSystemProcessList();
        }

        /// <summary>
        /// Borrows the delete button's pattern: a wait cursor and cmdDataDelete disabled while the
        /// request runs, and both restored on every path. The body holds only a fixed uunkid, with
        /// no user or host fields. The parsed response is used only to confirm that the body is
        /// JSON before the message box appears.
        /// </summary>
        async Task GetSystemProcessList()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                cmdDataDelete.Enabled = false;

                int day = 0;
                if (cboDataDelete.SelectedIndex == 0)
                {
                    day = 60;
                }
                else
                {
                    day = 30;
                }

                var parameter = JObject.FromObject(new
                {
                    uunkid=14438002
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "admin/ShowSystemProcessList";
                var response = await Globals.httpClient.PostAsync(url, data);
                var result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);
                MessageBox.Show("Delete Data Changed Successfully!");
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message);
                cmdDataDelete.Enabled = true;
            }
            this.Cursor = Cursors.Default;
            cmdDataDelete.Enabled = true;
        }

        /// <summary>
        /// Saves eight period-type descriptions from the text boxes. The server response is not
        /// inspected for a Result value. The Globals copies are refreshed once the response parses
        /// as JSON, so the rest of the app sees the new text without reloading.
        /// </summary>
        async Task UpdatePeriodTypeDesc()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                cmdPreiodTypeDescSave.Enabled = false;

                // Each JSON key carries its own digits, which differ from the text-box numbering:
                // txtPeriodType12Desc is sent as period1B2Desc and txtPeriodType21Desc as
                // period2B1Desc. Each "...Desc2" box goes to the key with an extra "2".
                var parameter = JObject.FromObject(new
                {
                    period1B1Desc = txtPeriodType11Desc.Text,
                    period1B12Desc = txtPeriodType11Desc2.Text,
                    period1B2Desc = txtPeriodType12Desc.Text,
                    period1B22Desc = txtPeriodType12Desc2.Text,
                    period2B1Desc = txtPeriodType21Desc.Text,
                    period2B12Desc = txtPeriodType21Desc2.Text,
                    period2B2Desc = txtPeriodType22Desc.Text,
                    period2B22Desc = txtPeriodType22Desc2.Text,
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "config/updatePeriodTypeDescForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                var result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);

                // This runs only after PostAsync and JObject.Parse succeed. A network error or a
                // body that is not JSON jumps to the catch and leaves every Global unchanged,
                // while a JSON error reply still updates them.
                Globals.PeriodType11Desc = txtPeriodType11Desc.Text;
                Globals.PeriodType11Desc2 = txtPeriodType11Desc2.Text;
                Globals.PeriodType12Desc = txtPeriodType12Desc.Text;
                Globals.PeriodType12Desc2 = txtPeriodType12Desc2.Text;
                Globals.PeriodType21Desc = txtPeriodType21Desc.Text;
                Globals.PeriodType21Desc2 = txtPeriodType21Desc2.Text;
                Globals.PeriodType22Desc = txtPeriodType22Desc.Text;
                Globals.PeriodType22Desc2 = txtPeriodType22Desc2.Text;

                MessageBox.Show("Updated Successfully!");
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message);
                cmdPreiodTypeDescSave.Enabled = true;
            }
            this.Cursor = Cursors.Default;
            cmdPreiodTypeDescSave.Enabled = true;
        }

        /// <summary>
        /// Saves seven more period-type descriptions. Type 13 has two text boxes and types 14 to 18
        /// have one each. As in UpdatePeriodTypeDesc, Globals are updated only after the response
        /// parses, and cmdUpdateP2 stays disabled until the request ends.
        /// </summary>
        async Task UpdatePeriodTypeDesc2()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                cmdUpdateP2.Enabled = false;

                // The keys do not follow the box numbers. For example, txtPeriodType15Desc goes to
                // period1S24Desc and txtPeriodType17Desc goes to period2S15Desc, so changing one
                // side means updating the other to match.
                var parameter = JObject.FromObject(new
                {
                    period1S1Desc = txtPeriodType13Desc.Text,
                    period1S12Desc = txtPeriodType13Desc2.Text,
                    period1S2Desc = txtPeriodType14Desc.Text,
                    period1S24Desc = txtPeriodType15Desc.Text,
                    period2S2Desc = txtPeriodType16Desc.Text,
                    period2S15Desc = txtPeriodType17Desc.Text,
                    period2S23Desc = txtPeriodType18Desc.Text,
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "config/updatePeriodTypeDescForAn2";
                var response = await Globals.httpClient.PostAsync(url, data);
                var result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);

                Globals.PeriodType13Desc = txtPeriodType13Desc.Text;
                Globals.PeriodType13Desc2 = txtPeriodType13Desc2.Text;
                Globals.PeriodType14Desc = txtPeriodType14Desc.Text;
                Globals.PeriodType15Desc = txtPeriodType15Desc.Text;
                Globals.PeriodType16Desc = txtPeriodType16Desc.Text;
                Globals.PeriodType17Desc = txtPeriodType17Desc.Text;
                Globals.PeriodType18Desc = txtPeriodType18Desc.Text;
                
                MessageBox.Show("Updated Successfully!");
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message);
                cmdUpdateP2.Enabled = true;
            }
            this.Cursor = Cursors.Default;
            cmdUpdateP2.Enabled = true;
        }

        /// <summary>
        /// Saves one description and mirrors it into Globals.Dimension4Desc. It follows the same
        /// cursor, button and parse rules as the period-type saves.
        /// </summary>
        async Task UpdateDimension4Desc()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                cmdUpdateD4Desc.Enabled = false;

                var parameter = JObject.FromObject(new
                {
                    dimension4Desc = txtDimension4Desc.Text,
                    
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "config/updateDimension4DescForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                var result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);

                Globals.Dimension4Desc = txtDimension4Desc.Text;

                MessageBox.Show("Updated Successfully!");
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message);
                cmdUpdateD4Desc.Enabled = true;
            }
            this.Cursor = Cursors.Default;
            cmdUpdateD4Desc.Enabled = true;
        }

        private void button7_Click(object sender, EventArgs e)
        {
            // Saves the first group of period descriptions at once, with no confirmation.
            Task T = UpdatePeriodTypeDesc();
        }

        private void chkHotBreakLimit_CheckedChanged(object sender, EventArgs e)
        {
            // As with the other status checkboxes, a change made while isLoading is true does not
            // reach the server.
            if (!isLoading)
            {
                Task T = ChangeHotBreakLimitControlStatus();
            }
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void button9_Click(object sender, EventArgs e)
        {
            // The prompt names the value through lblD2BFactor's text before Update2DBFactor runs.
            if (MessageBox.Show(lblD2BFactor.Text + " ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Task T = Update2DBFactor();
            }
        }

        private void button8_Click(object sender, EventArgs e)
        {
            // Confirms with lblD2BOnCor's text before sending the online commission.
            if (MessageBox.Show(lblD2BOnCor.Text + " ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Task T = Update2DBOnlineCommission();
            }
        }

        private void button7_Click_1(object sender, EventArgs e)
        {
            // Confirms with lblD2BCor's text before sending the commission.
            if (MessageBox.Show(lblD2BCor.Text + " ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Task T = Update2DBCommission();
            }
        }

        private void button10_Click(object sender, EventArgs e)
        {
            // Saves the second period group with no prompt. cmdUpdateP2 is disabled only after the
            // task starts.
            Task T = UpdatePeriodTypeDesc2();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            // Confirms with lblD21Cor's text before the commission update.
            if (MessageBox.Show(lblD21Cor.Text + " ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Task T = Update2D1Commission();
            }
        }

        private void button12_Click(object sender, EventArgs e)
        {
            // Confirms with lblD21OnCor's text before the online commission update.
            if (MessageBox.Show(lblD21OnCor.Text + " ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Task T = Update2D1OnlineCommission();
            }
        }

        private void button13_Click(object sender, EventArgs e)
        {
            // Confirms with lblD21Factor's text before the factor update.
            if (MessageBox.Show(lblD21Factor.Text + " ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Task T = Update2D1Factor();
            }
        }

        private void cmdProcessRerun_Click(object sender, EventArgs e)
        {
            // Only Owner users get the rerun form. For any other user type the click does nothing
            // and shows no message.
            if (User.UserType == UserType.Owner)
            {
                frmProcessReRun frm = new frmProcessReRun();
                frm.ShowDialog();
            }
        }

        private void cmdSendNoti_Click(object sender, EventArgs e)
        {
            // Opens the notification sender modally, with no role check.
            frmSendNoti frm =new frmSendNoti();
            frm.ShowDialog();
        }

        private void chkStatus6_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                // Sends the new heading status only for changes made outside loading.
                Task T = ChangeSMSUserNameHeadingStatus();
            }
        }

        /// <summary>
        /// Maps the checkbox to 1 when checked and 0 otherwise, then posts it as "status".
        /// Globals.SMSUserNameHeadingStatus takes the new value only when the Result is "Success".
        /// On any other outcome the global keeps its old value, while the checkbox keeps the user's
        /// change because nothing resets it.
        /// </summary>
        async Task ChangeSMSUserNameHeadingStatus()
        {
            try
            {
                int st = 0;
                if (chkStatus6.Checked)
                {
                    st = 1;
                }

                var parameter = JObject.FromObject(new
                {
                    status = st,
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "config/updateSMSUserNameHeadingStatus";
                var response = await Globals.httpClient.PostAsync(url, data);
                var result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);
                // A missing Result field makes ToString throw on the null token. The catch then
                // shows the message and leaves the global unchanged.
                if (ret["Result"].ToString() == "Success")
                {
                    Globals.SMSUserNameHeadingStatus = st;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
    }
}
