/*
 * Server calls behind the settings form: loading system settings into Globals and the limit boxes,
 * loading cached break and hot values, saving the limits, and posting single rates and switch
 * states. Each method here that posts itself sends JSON to Globals.BaseURL plus a path on
 * Globals.httpClient and checks the reply's Result for "Success". A failure shows a message box
 * instead of throwing. GetCacheData waits on isLoading so that Load's starting values are in place
 * first. Saves change Globals only after a Success reply, so memory follows the server.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    public partial class frmConfig : Form
    {
        /// <summary>
        /// Reads the system settings the server keeps into Globals and shows the numbers again, so
        /// a change made elsewhere since sign-in is seen.
        /// </summary>
        async Task GetConfigData()
        {
            try
            {
                var parameter = JObject.FromObject(new
                {
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "config/getConfigDataForAn", data);
                var result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    JObject config = JObject.Parse(ret["Data"].ToString());
                    // Reflection copies each public Globals field whose exact name, case included,
                    // is a key in Data, converting to the field's type. Keys without a field are
                    // ignored, and fields missing from Data keep their value, so renaming a
                    // Globals field quietly stops it loading.
                    foreach (FieldInfo f in typeof(Globals).GetFields())
                        if (config[f.Name] != null)
                            f.SetValue(null, config[f.Name].ToObject(f.FieldType));
                    // NumberOfDecimalPlace is an int widened to double here. "#,##0" drops
                    // fractions, so a factor of 0.85 shows as 1 and 10000 shows as 10,000.
                    var boxes = new Dictionary<TextBox, double>
                    {
                        { txt2DALimit, Globals.D2ALIMIT }, { txt2DBLimit, Globals.D2BLIMIT }, { txt3DLimit, Globals.D3LIMIT }, { txt3D2Limit, Globals.D32LIMIT },
                        { txt3D2Comission, Globals.D32Commission }, { txt3D2Factor, Globals.D32Factor }, { txtUnit, Globals.UNIT }, { txtMBA, Globals.MBA },
                        { txtDecimalPlace, Globals.NumberOfDecimalPlace }
                    };
                    foreach (var b in boxes)
                        b.Key.Text = b.Value.ToString("#,##0");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Shows the break and hot values last saved with UpdateCustomerData in their boxes (the
        /// break amounts back in display units). A value never saved keeps its starting text.
        /// </summary>
        async Task GetCacheData()
        {
            try
            {
                // The request body is an empty JSON object; this call sends no user or host.
                var data = new StringContent("{}", Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "config/getSystemCacheDataForAn", data);
                var result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);
                // Mono may pump messages while Load still runs; its starting values must be in
                // the boxes before these replace them.
                while (isLoading) await Task.Delay(10);
                if (ret["Result"].ToString() == "Success")
                {
                    // Each key of Data picks a box named "txt" plus the key, with HotPer turned
                    // into HotPercent, so a key "XHotPer" fills txtXHotPercent. Find with true
                    // searches nested containers such as tab pages.
                    foreach (JProperty p in JObject.Parse(ret["Data"].ToString()).Properties())
                    {
                        Control[] box = Controls.Find("txt" + p.Name.Replace("HotPer", "HotPercent"), true);
                        // A value that is not a number throws here; the catch shows it, and the
                        // keys after it are left unset.
                        double value = double.Parse(p.Value.ToString());
                        // Break values are stored in base units, so with UNIT 100 a stored 50000
                        // shows as 500.
                        if (p.Name.EndsWith("Break")) value = value / Globals.UNIT;
                        // A key with no matching box is skipped without notice.
                        if (box.Length > 0) box[0].Text = value.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        async Task SaveConfig()
        {
            try
            {
                // Checks the nine boxes in order, focuses the first one that fails, and posts
                // nothing.
                foreach (TextBox t in new[] { txt2DALimit, txt2DBLimit, txt3DLimit, txt3D2Limit, txt3D2Comission, txt3D2Factor, txtUnit, txtMBA, txtDecimalPlace })
                {
                    if (!General.IsNumeric(t.Text))
                    {
                        MessageBox.Show("Invlid Value");
                        t.Focus();
                        return;
                    }
                }
                // int.Parse on the decimal-place box throws on text such as 2.5, which the catch
                // turns into a message.
                var parameter = JObject.FromObject(new
                {
                    D2ALIMIT = double.Parse(txt2DALimit.Text),
                    D2BLIMIT = double.Parse(txt2DBLimit.Text),
                    D3LIMIT = double.Parse(txt3DLimit.Text),
                    D32LIMIT = double.Parse(txt3D2Limit.Text),
                    D32Commission = double.Parse(txt3D2Comission.Text),
                    D32Factor = double.Parse(txt3D2Factor.Text),
                    UNIT = double.Parse(txtUnit.Text),
                    MBA = double.Parse(txtMBA.Text),
                    NumberOfDecimalPlace = int.Parse(txtDecimalPlace.Text),
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "config/saveConfigForAn", data);
                var result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    // Globals is updated from the values that were sent, read back out of the
                    // JObject, and only after the server accepts them.
                    Globals.D2ALIMIT = (double)parameter["D2ALIMIT"];
                    Globals.D2BLIMIT = (double)parameter["D2BLIMIT"];
                    Globals.D3LIMIT = (double)parameter["D3LIMIT"];
                    Globals.D32LIMIT = (double)parameter["D32LIMIT"];
                    Globals.D32Commission = (double)parameter["D32Commission"];
                    Globals.D32Factor = (double)parameter["D32Factor"];
                    Globals.UNIT = (double)parameter["UNIT"];
                    Globals.MBA = (double)parameter["MBA"];
                    Globals.NumberOfDecimalPlace = (int)parameter["NumberOfDecimalPlace"];
                    MessageBox.Show("Updated Successfully!");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void btnAllUnlock_Click(object sender, EventArgs e)
        {
            int uunkid = int.Parse(cboMember.SelectedValue.ToString());
            // The task is kept in a local and never awaited, so the click handler returns while
            // the update runs.
            Task T = UpdateAllUserUnLockStatus(uunkid);
        }

        Task SaveSlipSetting()
        {
            // SelectedIndex + 1 turns the zero-based combo position into a 1-based number: the
            // first item sends 1, and no selection (-1) sends 0. Both savers are static methods of
            // frmConfigForAgent, shared with that form.
            return frmConfigForAgent.SaveSlip(cboSlipPaperSize.SelectedIndex + 1, txtSlipHeader.Text, txtSlipFooter.Text);
        }

        Task SaveSMSSetting()
        {
            return frmConfigForAgent.SaveSMS(txtSMSIPAddress.Text, txtSMSPort.Text);
        }

        /// <summary>Same request and reply handling as the one of frmUser: a system default value by its datatype.</summary>
        private async Task UpdateCustomerData(string datatype, double value)
        {
            try
            {
                // The body holds only the keys datatype and value, with no user or host as the
                // other calls send.
                string para = JsonConvert.SerializeObject(JObject.FromObject(new { datatype, value }));
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "config/UpdateSystemCacheDataByTypeForAn", data);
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

        /// <summary>Posts a commission or factor text as Update3DCommission does, to the given call.</summary>
        async Task UpdateRate(string path, string value)
        {
            try
            {
                // The box text is sent unparsed under the key status, so no number check happens
                // on this side.
                var parameter = JObject.FromObject(new
                {
                    status = value,
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + path, data);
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
        /// Each wrapper pairs one server path with the text box whose text it posts; the message
        /// box is the only sign of the outcome.
        /// </summary>
        Task Update2DCommission() { return UpdateRate("config/d2cUpdateForAn", txt2DComission.Text); }
        Task Update2DFactor() { return UpdateRate("config/d2fUpdateForAn", txt2DFactor.Text); }
        Task Update2DOnlineCommission() { return UpdateRate("config/d2ocUpdateForAn", txt2DOnlineCor.Text); }
        Task Update2DBCommission() { return UpdateRate("config/d2bcUpdateForAn", txt2DBCommission.Text); }
        Task Update2DBFactor() { return UpdateRate("config/d2bfUpdateForAn", txt2DBFactor.Text); }
        Task Update2DBOnlineCommission() { return UpdateRate("config/d2bocUpdateForAn", txt2DBOnlineCor.Text); }
        Task Update2D1Commission() { return UpdateRate("config/d21cUpdateForAn", txt2D1Commission.Text); }
        Task Update2D1Factor() { return UpdateRate("config/d21fUpdateForAn", txt2D1Factor.Text); }
        Task Update2D1OnlineCommission() { return UpdateRate("config/d21ocUpdateForAn", txt2D1OnlineCor.Text); }
        Task Update3DOnlineCommission() { return UpdateRate("config/d3ocUpdateForAn", txt3DOnlineCor.Text); }

        /// <summary>Sends a switch's state as the 2D over-all break switch does; true on a "Success" reply.</summary>
        private async Task<bool> ChangeStatus(string path, int st)
        {
            try
            {
                // status is 1 for a ticked box and 0 otherwise, sent with the signed-in user's id.
                // Errors show a message and return false, so callers leave Globals untouched.
                JObject parameter = JObject.FromObject(new
                {
                    status = st,
                    userunkid = User.Userunkid,
                    updateuser = User.UserName,
                    updatemachine = System.Environment.MachineName.ToString()
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                HttpResponseMessage response = await Globals.httpClient.PostAsync(Globals.BaseURL + path, data);
                var result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);
                return ret["Result"].ToString() == "Success";
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        private async Task Change3DOverAllBreakStatus()
        {
            // If the call fails the checkbox keeps its new tick while the global keeps the old
            // value until the next load; each switch method below works the same way.
            int st = chk3DOverBreak.Checked ? 1 : 0;
            if (await ChangeStatus("config/update3DOverAllBreakControl", st)) Globals.D3LimitOverAllBreak = st;
        }

        private async Task Change3D2OverAllBreakStatus()
        {
            // Unlike the other switches, this one stores nothing locally, even on success.
            await ChangeStatus("config/update3D2OverAllBreakControl", chk3D2OverBreak.Checked ? 1 : 0);
        }

        private async Task Change3DNOverAllBreakStatus()
        {
            int st = chk3DNOverBreak.Checked ? 1 : 0;
            if (await ChangeStatus("config/update3DNOverAllBreakControl", st)) Globals.D3NLimitOverAllBreak = st;
        }

        private async Task ChangeMultiUserStatus()
        {
            int st = chkMultiUser.Checked ? 1 : 0;
            // Only this value changes on success; other clients read it from the server.
            if (await ChangeStatus("config/updateMultiUserControl", st)) Globals.AllowMultiUser = st;
        }

        /// <summary>The signed-in user's own choice to print a voucher after each save.</summary>
        private async Task ChangePrintVoucherStatus()
        {
            int st = chkPrintVoucher.Checked ? 1 : 0;
            if (await ChangeStatus("config/updatePrintVoucherStatus", st)) User.UserPrintVoucher = st;
        }
    }
}
