/*
 * Serves as the main menu after login: it opens the sales, statement, settings, birth-number, user
 * and password dialogs, and picks the Agent or Customer variant from User.UserType. On load it
 * posts two JSON requests to Globals.BaseURL. One fills the printer slip, SMS and server-clock
 * settings and starts the one-second clock. The other fills the period ids and start and end times
 * in Globals and enables or disables the sales buttons from them and from the user's access flags.
 * Closing the form or pressing exit posts a logout request, and the application exits only when
 * the server replies Success.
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
    public partial class frmMainForAgent : Form
    {
        public frmMainForAgent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the 2D sales dialog with dimension 1, PeriodType 1 and NewChannel 0. Agents get
        /// frmD2SalesAgent, Customer and LedgerCustomer get frmD2SalesCustomer, and any other user
        /// type opens nothing. The four 2D handlers below differ only in the dimension and
        /// PeriodType pair: this one (1,1), cmd2DAB (1,2), cmd2DB (2,1) and cmd2DBB (2,2).
        /// </summary>
        private void cmd2DA_Click(object sender, EventArgs e)
        {
            if (User.UserType == UserType.Agent)
            {
                frmD2SalesAgent p = new frmD2SalesAgent();
                p.dimension = 1;
                p.PeriodType = 1;
                p.NewChannel = 0;
                p.ShowDialog();
            }
            else if(User.UserType == UserType.Customer || User.UserType == UserType.LedgerCustomer)
            {
                frmD2SalesCustomer p = new frmD2SalesCustomer();
                p.dimension = 1;
                p.PeriodType = 1;
                p.NewChannel = 0;
                p.ShowDialog();
            }
        }

        /// <summary>
        /// Same as cmd2DA_Click but with PeriodType 2, giving the pair dimension 1 and PeriodType
        /// 2. Its button is disabled by GetPeriodInfo when PeriodD2AB is 0, when that period has
        /// ended, or when UserD2BAccess is 0.
        /// </summary>
        private void cmd2DAB_Click(object sender, EventArgs e)
        {
            if (User.UserType == UserType.Agent)
            {
                frmD2SalesAgent p = new frmD2SalesAgent();
                p.dimension = 1;
                p.PeriodType = 2;
                p.NewChannel = 0;
                p.ShowDialog();
            }
            else if (User.UserType == UserType.Customer || User.UserType == UserType.LedgerCustomer)
            {
                frmD2SalesCustomer p = new frmD2SalesCustomer();
                p.dimension = 1;
                p.PeriodType = 2;
                p.NewChannel = 0;
                p.ShowDialog();
            }
        }

        /// <summary>
        /// Sends dimension 2 with PeriodType 1. Its enabled state follows PeriodD2B and its end
        /// time, and UserD2AAccess also switches it off.
        /// </summary>
        private void cmd2DB_Click(object sender, EventArgs e)
        {
            if(User.UserType == UserType.Agent)
            {
                frmD2SalesAgent p = new frmD2SalesAgent();
                p.dimension = 2;
                p.PeriodType = 1;
                p.NewChannel = 0;
                p.ShowDialog();
            }
            else if(User.UserType == UserType.Customer || User.UserType == UserType.LedgerCustomer)
            {
                frmD2SalesCustomer p = new frmD2SalesCustomer();
                p.dimension = 2;
                p.PeriodType = 1;
                p.NewChannel = 0;
                p.ShowDialog();
            }
            
        }

        /// <summary>
        /// Sends dimension 2 with PeriodType 2. Its enabled state follows PeriodD2BB and its end
        /// time, and UserD2BAccess also switches it off.
        /// </summary>
        private void cmd2DBB_Click(object sender, EventArgs e)
        {
            if (User.UserType == UserType.Agent)
            {
                frmD2SalesAgent p = new frmD2SalesAgent();
                p.dimension = 2;
                p.PeriodType = 2;
                p.NewChannel = 0;
                p.ShowDialog();
            }
            else if (User.UserType == UserType.Customer || User.UserType == UserType.LedgerCustomer)
            {
                frmD2SalesCustomer p = new frmD2SalesCustomer();
                p.dimension = 2;
                p.PeriodType = 2;
                p.NewChannel = 0;
                p.ShowDialog();
            }
        }

        private void cmdUser_Click(object sender, EventArgs e)
        {
            frmUserList p = new frmUserList();
            p.ShowDialog();
        }

        /// <summary>
        /// The steps run in order. The title is set first, then the role and feature-flag
        /// visibility is applied, then both server requests start, and the button captions are set
        /// last from Globals.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            lblServerTime.Text = "";
            this.Text = "BradaVik \\" + User.UserName + "  -  " + Globals.MyTitle;
            // Customer and LedgerCustomer accounts cannot open the user list, so its button is
            // disabled for them. Agents keep it enabled.
            if(User.UserType == UserType.Customer || User.UserType == UserType.LedgerCustomer)
            {
                cmdUser.Enabled = false;
            }
            // Visibility follows the feature flags, and only the exact value 1 shows each button.
            // Any other value, for example 0 or 2, hides it.
            if (Globals.Use3DNewChannel == 1)
                cmd3DN.Visible = true;
            else
                cmd3DN.Visible = false;

            if (Globals.Use4D == 1)
                cmd4D.Visible = true;
            else
                cmd4D.Visible = false;
            // Neither task is awaited, so both POSTs are in flight at once and this method carries
            // on at once. Their results land later on the UI thread. GetPeriodInfo compares end
            // times against whatever Globals.ServerTime holds when its own reply is handled.
            Task t = GetSlipAndSMSSetting();
            Task p = GetPeriodInfo();
            // The captions come from Globals as they stand when Load runs. The two requests
            // started above do not change them.
            cmd2DA.Text = Globals.PeriodType11Desc;
            cmd2DAB.Text = Globals.PeriodType12Desc;
            cmd2DB.Text = Globals.PeriodType21Desc;
            cmd2DBB.Text = Globals.PeriodType22Desc;
            cmd2D1.Text = Globals.PeriodType13Desc2;
            cmd3DN.Text = Globals.D3NewChannelDesc;
            cmd4D.Text = Globals.D4ChannelDesc;
        }

        /// <summary>
        /// The close itself is not cancelled here, so the window closes whatever the logout request
        /// returns. An exception inside the request is shown in a message box.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Task p = UpdateLogoutStatus();
        }

        private void cmdPeriod_Click(object sender, EventArgs e)
        {
            frmChangePassword p = new frmChangePassword();
            p.ShowDialog();
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Exit does not close the form directly. The application ends only through
        /// Application.Exit inside UpdateLogoutStatus, which needs the server to answer Success.
        /// </summary>
        private void cmdExit_Click(object sender, EventArgs e)
        {
            Task p = UpdateLogoutStatus();
        }

        /// <summary>
        /// Agents get frmConfigForAgent. Every other user type, not only the customer types, falls
        /// into the else branch and gets frmConfigForCustomer.
        /// </summary>
        private void cmdSetting_Click(object sender, EventArgs e)
        {
            if(User.UserType == UserType.Agent)
            {
                frmConfigForAgent p = new frmConfigForAgent();
                p.ShowDialog();
            }
            else
            {
                frmConfigForCustomer p = new frmConfigForCustomer();
                p.ShowDialog();
            }
            
        }

        private void cmdBirch_Click(object sender, EventArgs e)
        {
            frmBirth p = new frmBirth();
            p.ShowDialog();
        }

        /// <summary>
        /// The same split as settings applies: agents see frmStatementForAgent and every other user
        /// type sees frmStatementForCustomer.
        /// </summary>
        private void cmdCredit_Click(object sender, EventArgs e)
        {
            if (User.UserType == UserType.Agent)
            {
                frmStatementForAgent p = new frmStatementForAgent();
                p.ShowDialog();
            }
            else
            {
                frmStatementForCustomer p = new frmStatementForCustomer();
                p.ShowDialog();
            }
            
        }

        /// <summary>
        /// Opens the 3D sales dialog with dimension 3 for agents or the two customer types, and
        /// nothing for other types. Compare cmd3DN_Click, which uses dimension 6 with the same
        /// forms.
        /// </summary>
        private void cmd3D_Click(object sender, EventArgs e)
        {
            if (User.UserType == UserType.Agent)
            {
                frm3DSalesAgent p = new frm3DSalesAgent();
                p.dimension = 3;
                p.ShowDialog();
            }
            else if(User.UserType == UserType.Customer || User.UserType == UserType.LedgerCustomer)
            {
                frm3DSalesCustomer p = new frm3DSalesCustomer();
                p.dimension = 3;
                p.ShowDialog();
            }

        }

        /// <summary>
        /// Posts {"UserId": Userunkid} to admin/updateLogoutStatus. A Success reply calls
        /// Application.Exit. Any other Result value leaves the application running. Network, parse
        /// or missing-key failures surface only as a message box.
        /// </summary>
        private async Task UpdateLogoutStatus()
        {
            try
            {
                var parameter = JObject.FromObject(new
                {
                    UserId = User.Userunkid
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "admin/updateLogoutStatus";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                // The body is read by blocking on the read task's Result after the awaited POST.
                // The response status code is not checked; only the JSON Result field decides
                // success.
                string result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    Application.Exit();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Posts the user id and this machine's name to config/getPrinterAndSMSSettingForAn and
        /// copies the reply into Globals, PrinterSetting and SMSSetting. If Result is not Success,
        /// nothing is changed and the clock timer stays off.
        /// </summary>
        private async Task GetSlipAndSMSSetting()
        {
            try
            {
                var parameter = JObject.FromObject(new
                {
                    userid = User.Userunkid,
                    devicename = Environment.MachineName
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "config/getPrinterAndSMSSettingForAn";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);
                // The reply must carry ServerDate, ServerTime, SlipData and SMSData. A missing key
                // throws inside the try block and is reported by the catch below.
                if (ret["Result"].ToString() == "Success")
                {
                    // These values seed the local clock and are the reference GetPeriodInfo
                    // compares period end times against.
                    Globals.ServerDate = DateTime.Parse(ret["ServerDate"].ToString());
                    Globals.ServerTime = DateTime.Parse(ret["ServerTime"].ToString());
                    // Each array entry overwrites the same static printer fields, so with several
                    // rows the last one wins. With an empty array the previous values stay.
                    // slippapersize is a number turned into a paper size by General.GetPaperSize.
                    var jdata = JArray.Parse(ret["SlipData"].ToString());
                    foreach (JObject slipdata in jdata)
                    {
                        int ps = int.Parse(slipdata["slippapersize"].ToString());
                        PrinterSetting.SlipPaperSize = General.GetPaperSize(ps);
                        PrinterSetting.SlipHeader = slipdata["slipheader"].ToString().Trim();
                        PrinterSetting.SlipFooter = slipdata["slipfooter"].ToString().Trim();
                    }
                    // SMS settings follow the same rule: the last row wins, and an empty array
                    // leaves the current values in place. Both fields are stored as strings.
                    var sdata = JArray.Parse(ret["SMSData"].ToString());
                    foreach (JObject smsdata in sdata)
                    {
                        SMSSetting.IPAddress = smsdata["smsipaddress"].ToString();
                        SMSSetting.Port = smsdata["smsport"].ToString();
                    }
                    // The one-second clock starts only here, after ServerTime has been set from
                    // the server. On failure the label keeps the empty text set in Load.
                    timer1.Enabled = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Posts the user id, machine name, Globals.vc as SecondTitle and Globals.Token to
        /// config/getPeriodDataForCustomerForAndroid. It then rebuilds every period id and time
        /// window in Globals and recomputes which sales buttons are usable.
        /// </summary>
        private async Task GetPeriodInfo()
        {
            try
            {
                var parameter = JObject.FromObject(new
                {
                    userid = User.Userunkid,
                    devicename = Environment.MachineName,
                    SecondTitle = Globals.vc,
                    Token = Globals.Token
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "config/getPeriodDataForCustomerForAndroid";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);
                // On a non-Success reply the whole block is skipped. The period globals and the
                // button states then keep whatever values they had before.
                if (ret["Result"].ToString() == "Success")
                {
                    // Every period id is reset to 0 first, so a type whose array comes back empty
                    // reads as no open period. The button checks below treat 0 as closed. The
                    // start and end times are not reset.
                    Globals.PeriodD2A = 0;
                    Globals.PeriodD2B = 0;
                    Globals.PeriodD2AB = 0;
                    Globals.PeriodD2BB = 0;
                    Globals.PeriodD3 = 0;
                    Globals.PeriodD32 = 0;
                    Globals.PeriodD33 = 0;
                    Globals.PeriodD3N = 0;
                    Globals.PeriodD4 = 0;
                    Globals.PeriodD11 = 0;
                    Globals.PeriodD12 = 0;
                    Globals.PeriodD13 = 0;
                    Globals.PeriodD14 = 0;
                    Globals.PeriodD15 = 0;
                    Globals.PeriodD16 = 0;
                    // Each array sets one period's id, start time and end time. If an array has
                    // several rows, each row overwrites the last and the final row's values are
                    // kept. A missing key or an unparsable number or date throws and ends the
                    // whole update.
                    var jdata = JArray.Parse(ret["D2AData"].ToString());
                    foreach (JObject slipdata in jdata)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD2A = ps;
                        Globals.PeriodD2AStartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD2AEndTime = DateTime.Parse(slipdata["endtime"].ToString());
                    }
                    var jbdata = JArray.Parse(ret["D2ABData"].ToString());
                    foreach (JObject slipdata in jbdata)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD2AB = ps;
                        Globals.PeriodD2ABStartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD2ABEndTime = DateTime.Parse(slipdata["endtime"].ToString());
                    }
                    var d2bdata = JArray.Parse(ret["D2BData"].ToString());
                    foreach (JObject slipdata in d2bdata)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD2B = ps;
                        Globals.PeriodD2BStartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD2BEndTime = DateTime.Parse(slipdata["endtime"].ToString());
                    }
                    var d2bbdata = JArray.Parse(ret["D2BBData"].ToString());
                    foreach (JObject slipdata in d2bbdata)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD2BB = ps;
                        Globals.PeriodD2BBStartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD2BBEndTime = DateTime.Parse(slipdata["endtime"].ToString());
                    }
                    var d3data = JArray.Parse(ret["D3Data"].ToString());
                    foreach (JObject slipdata in d3data)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD3 = ps;
                        Globals.PeriodD3StartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD3EndTime = DateTime.Parse(slipdata["endtime"].ToString());
                    }
                    var d3ndata = JArray.Parse(ret["D3NData"].ToString());
                    foreach (JObject slipdata in d3ndata)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD3N = ps;
                        Globals.PeriodD3NStartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD3NEndTime = DateTime.Parse(slipdata["endtime"].ToString());
                    }
                    var d32data = JArray.Parse(ret["D32Data"].ToString());
                    foreach (JObject slipdata in d32data)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD32 = ps;
                        Globals.PeriodD32StartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD32EndTime = DateTime.Parse(slipdata["endtime"].ToString());
                    }
                    var d33data = JArray.Parse(ret["D33Data"].ToString());
                    foreach (JObject slipdata in d33data)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD33 = ps;
                        Globals.PeriodD33StartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD33EndTime = DateTime.Parse(slipdata["endtime"].ToString());
                    }
                    // The JSON keys D211Data to D216Data map to the PeriodD11 to PeriodD16
                    // globals. These values, like PeriodD32 and PeriodD33, are only stored here;
                    // no button in this form reads them.
                    var d11data = JArray.Parse(ret["D211Data"].ToString());
                    foreach (JObject slipdata in d11data)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD11 = ps;
                        Globals.PeriodD11StartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD11EndTime = DateTime.Parse(slipdata["endtime"].ToString());
                    }
                    var d12data = JArray.Parse(ret["D212Data"].ToString());
                    foreach (JObject slipdata in d12data)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD12 = ps;
                        Globals.PeriodD12StartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD12EndTime = DateTime.Parse(slipdata["endtime"].ToString());
                    }
                    var d13data = JArray.Parse(ret["D213Data"].ToString());
                    foreach (JObject slipdata in d13data)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD13 = ps;
                        Globals.PeriodD13StartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD13EndTime = DateTime.Parse(slipdata["endtime"].ToString());
                    }
                    var d14data = JArray.Parse(ret["D214Data"].ToString());
                    foreach (JObject slipdata in d14data)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD14 = ps;
                        Globals.PeriodD14StartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD14EndTime = DateTime.Parse(slipdata["endtime"].ToString());
                    }
                    var d15data = JArray.Parse(ret["D215Data"].ToString());
                    foreach (JObject slipdata in d15data)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD15 = ps;
                        Globals.PeriodD15StartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD15EndTime = DateTime.Parse(slipdata["endtime"].ToString());
                    }
                    var d16data = JArray.Parse(ret["D216Data"].ToString());
                    foreach (JObject slipdata in d16data)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD16 = ps;
                        Globals.PeriodD16StartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD16EndTime = DateTime.Parse(slipdata["endtime"].ToString());
                    }
                    // A button is enabled only when its period id is non-zero and its end time is
                    // not earlier than the server time. For example, an end time of 12:00:00 with
                    // server time 12:00:05 disables it, while the same end time with server time
                    // 11:59:00 enables it.
                    if (Globals.PeriodD2A == 0)
                    {
                        cmd2DA.Enabled = false;
                    }
                    else
                    {
                        if (Globals.PeriodD2AEndTime < Globals.ServerTime)
                        {
                            cmd2DA.Enabled = false;
                        }
                        else
                        {
                            cmd2DA.Enabled = true;
                        }
                    }

                    if (Globals.PeriodD2AB == 0)
                    {
                        cmd2DAB.Enabled = false;
                    }
                    else
                    {
                        if (Globals.PeriodD2ABEndTime < Globals.ServerTime)
                        {
                            cmd2DAB.Enabled = false;
                        }
                        else
                        {
                            cmd2DAB.Enabled = true;
                        }
                    }

                    if (Globals.PeriodD2B == 0)
                    {
                        cmd2DB.Enabled = false;
                    }
                    else
                    {
                        if (Globals.PeriodD2BEndTime < Globals.ServerTime)
                        {
                            cmd2DB.Enabled = false;
                        }
                        else
                        {
                            cmd2DB.Enabled = true;
                        }
                    }

                    if (Globals.PeriodD2BB == 0)
                    {
                        cmd2DBB.Enabled = false;
                    }
                    else
                    {
                        if (Globals.PeriodD2BBEndTime < Globals.ServerTime)
                        {
                            cmd2DBB.Enabled = false;
                        }
                        else
                        {
                            cmd2DBB.Enabled = true;
                        }
                    }

                    // The 3D buttons are only ever disabled here, never re-enabled. A button
                    // disabled by an earlier run therefore stays disabled even if a later reply
                    // has a period, and no end-time check is applied to them.
                    if (Globals.PeriodD3 == 0)
                    {
                        cmd3D.Enabled = false;
                    }
                    if (Globals.PeriodD3N == 0)
                    {
                        cmd3DN.Enabled = false;
                    }
                    // The access checks come after the period checks, so a zero flag always wins.
                    // UserD2AAccess covers the PeriodType 1 buttons (cmd2DA, cmd2DB), and
                    // UserD2BAccess covers the PeriodType 2 buttons (cmd2DAB, cmd2DBB).
                    if (User.UserD2AAccess == 0)
                    {
                        cmd2DA.Enabled = false;
                        cmd2DB.Enabled = false;
                    }
                    if (User.UserD2BAccess == 0)
                    {
                        cmd2DAB.Enabled = false;
                        cmd2DBB.Enabled = false;
                    }
                    // cmd2D1 depends only on this access flag. It is enabled whenever
                    // UserD21Access is non-zero, whether or not a matching period was returned.
                    if (User.UserD21Access == 0)
                    {
                        cmd2D1.Enabled = false;
                    }
                    else
                    {
                        cmd2D1.Enabled = true;
                    }
                    if (User.UserD3Access == 0)
                    {
                        cmd3D.Enabled = false;
                    }
                    if (User.UserD3NAccess == 0)
                    {
                        cmd3DN.Enabled = false;
                    }
                    
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Counts timer ticks from 0 to 59 and wraps back to 0 on the 60th tick. It is not read
        /// anywhere else in this form.
        /// </summary>
        private int mincount = 0;
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The displayed clock is kept locally by adding one second per tick to the server time
            // received at load. It is not fetched again, and GetPeriodInfo later compares end
            // times against this advancing value.
            Globals.ServerTime = Globals.ServerTime.AddSeconds(1);
            // Uses a 12-hour format with an AM/PM designator. For example, 13:05:09 on 3 March
            // 2024 shows as "03/03/2024 01:05:09 PM"; tt follows the current culture.
            lblServerTime.Text = Globals.ServerTime.ToString("dd/MM/yyyy hh:mm:ss tt");
            mincount++;
            if (mincount >= 60)
            {
                mincount = 0;
            }
        }

        /// <summary>
        /// Runs General.EmergencyExit and then exits without the logout request that the normal
        /// exit path sends. The button starts hidden.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            General.EmergencyExit();
            Application.Exit();
        }

        /// <summary>
        /// The only 2D entry with NewChannel 1. It sends dimension 1 and PeriodType 3 and reuses
        /// the same agent or customer sales forms as the other 2D buttons.
        /// </summary>
        private void cmd2D1_Click(object sender, EventArgs e)
        {
            if (User.UserType == UserType.Agent)
            {
                frmD2SalesAgent p = new frmD2SalesAgent();
                p.dimension = 1;
                p.NewChannel = 1;
                p.PeriodType = 3;
                p.ShowDialog();
            }
            else if (User.UserType == UserType.Customer || User.UserType == UserType.LedgerCustomer)
            {
                frmD2SalesCustomer p = new frmD2SalesCustomer();
                p.dimension = 1;
                p.NewChannel = 1;
                p.PeriodType = 3;
                p.ShowDialog();
            }
        }

        /// <summary>
        /// Uses the same 3D sales forms as cmd3D_Click but with dimension 6. Its button is shown
        /// only when Globals.Use3DNewChannel is 1, and it is disabled when PeriodD3N is 0 or
        /// UserD3NAccess is 0.
        /// </summary>
        private void cmd3DN_Click(object sender, EventArgs e)
        {
            if (User.UserType == UserType.Agent)
            {
                frm3DSalesAgent p = new frm3DSalesAgent();
                p.dimension = 6;
                p.ShowDialog();
            }
            else if (User.UserType == UserType.Customer || User.UserType == UserType.LedgerCustomer)
            {
                frm3DSalesCustomer p = new frm3DSalesCustomer();
                p.dimension = 6;
                p.ShowDialog();
            }
        }
    }
}
