/*
 * Serves as the main menu window after login, where most buttons open a sales, user, password,
 * settings, birth-number, statement, period or payment window and pass it the selectors that
 * window reads. On load it captions the buttons from Globals, shows or enables them from the User
 * access flags, and starts two server requests without awaiting them. GetSlipAndSMSSetting fills
 * the printer and SMS settings and the server clock, then starts timer1, which advances and shows
 * that clock each second. GetPeriodInfo loads the current period ids and times into Globals and
 * disables buttons whose period or access is missing. Closing the form posts a logout request and
 * exits the application when it succeeds.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.NetworkInformation;

namespace jalbeRix
{
    public partial class frmMainForAdmin : Form
    {
        
        int mincount = 0;
       
        /// <summary>
        /// Builds the controls from the designer; timer1 is created disabled and is switched on
        /// only by GetSlipAndSMSSetting.
        /// </summary>
        public frmMainForAdmin()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Opens a 2D sales window with dimension 1 and PeriodType 1: agents get frmD2SalesAgent,
        /// Admin and Owner get frmD2Sales, and any other user type opens nothing. Both selectors
        /// are set before ShowDialog so they are in place when the modal window loads. The three
        /// sibling handlers below follow the same pattern with other selector pairs.
        /// </summary>
        private void cmd2DA_Click(object sender, EventArgs e)
        {
        
            if (User.UserType == UserType.Agent)
            {
                frmD2SalesAgent frm = new frmD2SalesAgent();
                frm.dimension = 1;
                frm.PeriodType = 1;
                frm.ShowDialog();
            }
            else if (User.UserType == UserType.Admin)
            {
                frmD2Sales frm = new frmD2Sales();
                frm.dimension = 1;
                frm.PeriodType = 1;
                frm.ShowDialog();
            }
            else if (User.UserType == UserType.Owner)
            {
                frmD2Sales frm = new frmD2Sales();
                frm.dimension = 1;
                frm.PeriodType = 1;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Same role split as cmd2DA_Click, with dimension 1 and PeriodType 2.
        /// </summary>
        private void cmd2DAB_Click(object sender, EventArgs e)
        {
            if (User.UserType == UserType.Agent)
            {
                frmD2SalesAgent frm = new frmD2SalesAgent();
                frm.dimension = 1;
                frm.PeriodType = 2;
                frm.ShowDialog();
            }
            else if (User.UserType == UserType.Admin)
            {
                frmD2Sales frm = new frmD2Sales();
                frm.dimension = 1;
                frm.PeriodType = 2;
                frm.ShowDialog();
            }
            else if (User.UserType == UserType.Owner)
            {
                frmD2Sales frm = new frmD2Sales();
                frm.dimension = 1;
                frm.PeriodType = 2;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Same role split, with dimension 2 and PeriodType 1.
        /// </summary>
        private void cmd2DB_Click(object sender, EventArgs e)
        {
            if (User.UserType == UserType.Agent)
            {
                frmD2SalesAgent frm = new frmD2SalesAgent();
                frm.dimension = 2;
                frm.PeriodType = 1;
                frm.ShowDialog();
            }
            else if (User.UserType == UserType.Admin)
            {
                frmD2Sales frm = new frmD2Sales();
                frm.dimension = 2;
                frm.PeriodType = 1;
                frm.ShowDialog();
            }
            else if (User.UserType == UserType.Owner)
            {
                frmD2Sales frm = new frmD2Sales();
                frm.dimension = 2;
                frm.PeriodType = 1;
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Same role split, with dimension 2 and PeriodType 2.
        /// </summary>
        private void cmd2DBB_Click(object sender, EventArgs e)
        {
            if (User.UserType == UserType.Agent)
            {
                frmD2SalesAgent frm = new frmD2SalesAgent();
                frm.dimension = 2;
                frm.PeriodType = 2;
                frm.ShowDialog();
            }
            else if (User.UserType == UserType.Admin)
            {
                frmD2Sales frm = new frmD2Sales();
                frm.dimension = 2;
                frm.PeriodType = 2;
                frm.ShowDialog();
            }
            else if (User.UserType == UserType.Owner)
            {
                frmD2Sales frm = new frmD2Sales();
                frm.dimension = 2;
                frm.PeriodType = 2;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the user list modally; no access flag is checked here or in frmMain_Load for this
        /// button.
        /// </summary>
        private void cmdUser_Click(object sender, EventArgs e)
        {
            frmUserList frm = new frmUserList();
            frm.ShowDialog();
        }

        /// <summary>
        /// Sets captions and access before the user can click anything. The two requests are
        /// started without awaiting: each runs up to its first await and returns, so the captions
        /// and checks below run before any response arrives, and the responses are applied later on
        /// the UI thread through the captured WinForms synchronization context. GetPeriodInfo's
        /// later checks can therefore disable buttons this method enabled.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);

            // Cleared so no clock shows until GetSlipAndSMSSetting succeeds and starts timer1; if
            // that request fails the label stays empty.
            lblServerTime.Text = "";
            // Replaces the designer caption; for example user name admin with MyTitle Main gives
            // "WGame \admin  -  Main".
            this.Text = "WGame \\" + User.UserName + "  -  " + Globals.MyTitle;
            Task taskLogin = GetSlipAndSMSSetting();
            Task task = GetPeriodInfo();
            // Captions come from Globals and override the designer texts; cmd2D1 takes the Desc2
            // variant of the 13 description.
            cmd2DA.Text = Globals.PeriodType11Desc;
            cmd2DAB.Text = Globals.PeriodType12Desc;
            cmd2DB.Text = Globals.PeriodType21Desc;
            cmd2DBB.Text = Globals.PeriodType22Desc;
            cmd2D1.Text = Globals.PeriodType13Desc2;
            cmd3DN.Text = Globals.D3NewChannelDesc;

            // cmd3DN is shown only when both the global switch and the user's D3N flag equal 1;
            // any other value, such as 0 or 2, hides it.
            if (Globals.Use3DNewChannel == 1)
            {
                
                if (User.UserD3NAccess == 1)
                {
                    cmd3DN.Visible = true;
                }
                else
                {
                    cmd3DN.Visible = false;
                }
            }
            else
            {
                cmd3DN.Visible = false;
            }

            // Only cmdProcess depends on CanDoClosing; cmdExit, which the designer wires to the
            // same handler, stays hidden and is not touched here.
            if (User.CanDoClosing == 1)
            {
                cmdProcess.Enabled = true;
            }
            else
            {
                cmdProcess.Enabled = false;
            }
            // Each flag enables its button only at exactly 1. cmd2DB and cmd2DBB are not set here;
            // they keep their designer state until GetPeriodInfo handles them together with cmd2DA
            // and cmd2DAB.
            if (User.UserD2AAccess == 1)
            {
                cmd2DA.Enabled = true;
            }
            else
            {
                cmd2DA.Enabled = false;
            }
            if (User.UserD2BAccess == 1)
            {
                cmd2DAB.Enabled = true;
            }
            else
            {
                cmd2DAB.Enabled = false;
            }

            if (User.UserD21Access == 1)
            {
                cmd2D1.Enabled = true;
            }
            else
            {
                cmd2D1.Enabled = false;
            }

            if (User.UserD3Access == 1)
            {
                cmd3D.Enabled = true;
            }
            else
            {
                cmd3D.Enabled = false;
            }

            // The payment button needs both the global switch and the user permission at 1;
            // otherwise it stays hidden as in the designer.
            if (Globals.UseDirectReceivedPaymentFunction == 1)
            {
                if (User.CanDoCashReceivedPayment == 1)
                {
                    cmdReceivedPayment.Visible = true;
                }
                else
                {
                    cmdReceivedPayment.Visible = false;
                }
            }
            else
            {
                cmdReceivedPayment.Visible = false;
            }
           

        }

        /// <summary>
        /// Starts the logout request without cancelling the close, so the window closes while the
        /// request is in flight and the task's outcome is not observed here.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Task tasklog = UpdateLogoutStatus();
            
        }
  

        /// <summary>
        /// Posts {"userunkid": n} to admin/updateLogoutStatus and calls Application.Exit only when
        /// the reply's Result is "Success". Any failure, whether parsing the id, the network, the
        /// JSON or a missing key, lands in the catch and is shown as a message box instead.
        /// </summary>
        private async Task UpdateLogoutStatus()
        {
            try
            {
                string userunkid = User.Userunkid.ToString();

                // Round-trips the id through its text form; the parse throws if that text is not a
                // plain integer, and the catch then reports it.
                int puserunkid = int.Parse(userunkid);

                JObject parameter = JObject.FromObject(new { userunkid = puserunkid });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                string url = Globals.BaseURL + "admin/updateLogoutStatus";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                // PostAsync's default completion option buffers the whole body before the await
                // returns, so this .Result hands back content that is already read.
                string result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);

                // A missing Result key makes the indexer return null and ToString throw, which the
                // catch reports.
                if (ret["Result"].ToString() == "Success")
                {
                    Application.Exit();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        private void cmdPeriod_Click(object sender, EventArgs e)
        {
            frmChangePassword frm = new frmChangePassword();
            frm.ShowDialog();
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Opens the period window modelessly with Show, so the main form stays usable and each
        /// click opens another instance. The designer wires both cmdProcess and cmdExit to this
        /// handler.
        /// </summary>
        private void cmdExit_Click(object sender, EventArgs e)
        {
            frmShowPeriod frm = new frmShowPeriod();
            frm.Show();
        }

        /// <summary>
        /// Settings window, modal; like the other plain menu handlers it passes no parameters.
        /// </summary>
        private void cmdSetting_Click(object sender, EventArgs e)
        {
            frmConfig frm = new frmConfig();
            frm.ShowDialog();
        }

        private void cmdBirch_Click(object sender, EventArgs e)
        {
            frmBirth frm = new frmBirth();
            frm.ShowDialog();
        }
        
        private void cmdCredit_Click(object sender, EventArgs e)
        {
            frmStatement frm = new frmStatement();
            frm.ShowDialog();
        }

        /// <summary>
        /// Agents get frm3DSalesCustomer and every other user type gets frm3DSales, so unlike the
        /// 2D handlers an unlisted type still opens a window. Dimension 3 here versus 6 in
        /// cmd3DN_Click is the only difference between the two handlers.
        /// </summary>
        private void cmd3D_Click(object sender, EventArgs e)
        {
            if (User.UserType == UserType.Agent)
            {
                frm3DSalesCustomer frm = new frm3DSalesCustomer();
                frm.dimension = 3;
                frm.ShowDialog();
            }
            else 
            {
                frm3DSales frm = new frm3DSales();
                frm.dimension = 3;
                frm.ShowDialog();
            }
            
        }
        /// <summary>
        /// Sends the user id and machine name to config/getPrinterAndSMSSettingForAn and, on
        /// Success, stores the server date and time, the slip printer settings and the SMS
        /// endpoint, then starts the clock. ServerTime must be set before timer1 starts because
        /// each tick adds to it.
        /// </summary>
        private async Task GetSlipAndSMSSetting()
        {
            try
            {
                JObject parameter = JObject.FromObject(new { userunkid = User.Userunkid, machinename = System.Environment.MachineName });

                
               string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                string url = Globals.BaseURL + "config/getPrinterAndSMSSettingForAn";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    Globals.ServerDate = DateTime.Parse(ret["ServerDate"].ToString());
                    Globals.ServerTime = DateTime.Parse(ret["ServerTime"].ToString());
                    // Each element overwrites the same static settings, so only the last row
                    // counts; an empty array leaves the previous PrinterSetting values in place. A
                    // missing SlipData key throws before timer1 is enabled.
                    JArray jdata = JArray.Parse(ret["SlipData"].ToString());
                    foreach (JObject slipdata in jdata)
                    {
                        // The numeric paper-size code is mapped through General.GetPaperSize; a
                        // non-integer value throws and skips the rest, including the timer.
                        int ps = int.Parse(slipdata["slippapersize"].ToString());
                        PrinterSetting.SlipPaperSize = General.GetPaperSize(ps);
                        PrinterSetting.SlipHeader = slipdata["slipheader"].ToString().Trim();
                        PrinterSetting.SlipFooter = slipdata["slipfooter"].ToString().Trim();
                    }

                    // Same last-row-wins rule for the SMS address and port, which are stored as
                    // text.
                    JArray sdata = JArray.Parse(ret["SMSData"].ToString());
                    foreach (JObject smsdata in sdata)
                    {
                        SMSSetting.IPAddress = smsdata["smsipaddress"].ToString();
                        SMSSetting.Port = smsdata["smsport"].ToString();
                    }
                    // Reached only when every step above succeeded; after any exception the clock
                    // label stays blank.
                    timer1.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Posts the user id, machine name, vc and token to config/getPeriodData and, on Success,
        /// copies the current period of each kind into Globals. Thirteen period ids are first reset
        /// to 0, so a kind whose array comes back empty stays 0. Every key read below must be
        /// present; a missing one throws, skips the remaining kinds and the button checks, and
        /// leaves the later ids at 0.
        /// </summary>
        private async Task GetPeriodInfo()
        {
            try
            {
                string machinename = System.Environment.MachineName.ToString();
                JObject parameter = JObject.FromObject(new { userunkid = User.Userunkid, machinename = machinename, vc = Globals.vc, token = Globals.Token });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                string url = Globals.BaseURL + "config/getPeriodData";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    Globals.PeriodD2A = 0;
                    Globals.PeriodD2B = 0;
                    Globals.PeriodD2AB = 0;
                    Globals.PeriodD2BB = 0;
                    Globals.PeriodD3 = 0;
                    Globals.PeriodD32 = 0;
                    Globals.PeriodD33 = 0;
                    Globals.PeriodD11 = 0;
                    Globals.PeriodD12 = 0;
                    Globals.PeriodD13 = 0;
                    Globals.PeriodD14 = 0;
                    Globals.PeriodD15 = 0;
                    Globals.PeriodD16 = 0;
                    // In every loop the last element wins; for example two D2AData rows with unkid
                    // 5 then 7 leave PeriodD2A at 7 with the second row's times. End times here
                    // come from adminendtime.
                    JArray jdata = JArray.Parse(ret["D2AData"].ToString());
                    foreach (JObject slipdata in jdata)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD2A = ps;
                        Globals.PeriodD2AStartTime = DateTime.Parse( slipdata["starttime"].ToString());
                        Globals.PeriodD2AEndTime = DateTime.Parse(slipdata["adminendtime"].ToString());
                    }

                    JArray jd2abdata = JArray.Parse(ret["D2ABData"].ToString());
                    foreach (JObject slipdata in jd2abdata)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD2AB = ps;
                        Globals.PeriodD2ABStartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD2ABEndTime = DateTime.Parse(slipdata["adminendtime"].ToString());
                    }
                    JArray d2bdata = JArray.Parse(ret["D2BData"].ToString());
                    foreach (JObject slipdata in d2bdata)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD2B = ps;
                        Globals.PeriodD2BStartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD2BEndTime = DateTime.Parse(slipdata["adminendtime"].ToString());
                    }
                    JArray d2bbdata = JArray.Parse(ret["D2BBData"].ToString());
                    foreach (JObject slipdata in d2bbdata)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD2BB = ps;
                        Globals.PeriodD2BBStartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD2BBEndTime = DateTime.Parse(slipdata["adminendtime"].ToString());
                    }
                    JArray d3data = JArray.Parse(ret["D3Data"].ToString());
                    foreach (JObject slipdata in d3data)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD3 = ps;
                        Globals.PeriodD3StartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD3EndTime = DateTime.Parse(slipdata["adminendtime"].ToString());
                    }

                    // D3N differs from the other kinds in two ways: its end time is read from
                    // endtime rather than adminendtime, and PeriodD3N is not in the reset list
                    // above, so an empty D3NData keeps whatever value it held before this call.
                    JArray d3ndata = JArray.Parse(ret["D3NData"].ToString());
                    foreach (JObject slipdata in d3ndata)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD3N = ps;
                        Globals.PeriodD3NStartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD3NEndTime = DateTime.Parse(slipdata["endtime"].ToString());
                    }

                    JArray d32data = JArray.Parse(ret["D32Data"].ToString());
                    foreach (JObject slipdata in d32data)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD32 = ps;
                        Globals.PeriodD32StartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD32EndTime = DateTime.Parse(slipdata["adminendtime"].ToString());
                    }
                    JArray d33data = JArray.Parse(ret["D33Data"].ToString());
                    foreach (JObject slipdata in d33data)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD33 = ps;
                        Globals.PeriodD33StartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD33EndTime = DateTime.Parse(slipdata["adminendtime"].ToString());
                    }
                    // The D211 to D216 arrays feed PeriodD11 to PeriodD16 one to one, with the
                    // same last-row-wins rule.
                    JArray d11Data = JArray.Parse(ret["D211Data"].ToString());
                    foreach (JObject d2data in d11Data)
                    {
                        int ps = int.Parse(d2data["unkid"].ToString());
                        Globals.PeriodD11 = ps;
                        Globals.PeriodD11StartTime = DateTime.Parse(d2data["starttime"].ToString());
                        Globals.PeriodD11EndTime = DateTime.Parse(d2data["adminendtime"].ToString());
                    }
                    JArray d12Data = JArray.Parse(ret["D212Data"].ToString());
                    foreach (JObject d2data in d12Data)
                    {
                        int ps = int.Parse(d2data["unkid"].ToString());
                        Globals.PeriodD12 = ps;
                        Globals.PeriodD12StartTime = DateTime.Parse(d2data["starttime"].ToString());
                        Globals.PeriodD12EndTime = DateTime.Parse(d2data["adminendtime"].ToString());
                    }
                    JArray d13Data = JArray.Parse(ret["D213Data"].ToString());
                    foreach (JObject d2data in d13Data)
                    {
                        int ps = int.Parse(d2data["unkid"].ToString());
                        Globals.PeriodD13 = ps;
                        Globals.PeriodD13StartTime = DateTime.Parse(d2data["starttime"].ToString());
                        Globals.PeriodD13EndTime = DateTime.Parse(d2data["adminendtime"].ToString());
                    }
                    JArray d14Data = JArray.Parse(ret["D214Data"].ToString());
                    foreach (JObject d2data in d14Data)
                    {
                        int ps = int.Parse(d2data["unkid"].ToString());
                        Globals.PeriodD14 = ps;
                        Globals.PeriodD14StartTime = DateTime.Parse(d2data["starttime"].ToString());
                        Globals.PeriodD14EndTime = DateTime.Parse(d2data["adminendtime"].ToString());
                    }
                    JArray d15Data = JArray.Parse(ret["D215Data"].ToString());
                    foreach (JObject d2data in d15Data)
                    {
                        int ps = int.Parse(d2data["unkid"].ToString());
                        Globals.PeriodD15 = ps;
                        Globals.PeriodD15StartTime = DateTime.Parse(d2data["starttime"].ToString());
                        Globals.PeriodD15EndTime = DateTime.Parse(d2data["adminendtime"].ToString());
                    }
                    JArray d16Data = JArray.Parse(ret["D216Data"].ToString());
                    foreach (JObject d2data in d16Data)
                    {
                        int ps = int.Parse(d2data["unkid"].ToString());
                        Globals.PeriodD16 = ps;
                        Globals.PeriodD16StartTime = DateTime.Parse(d2data["starttime"].ToString());
                        Globals.PeriodD16EndTime = DateTime.Parse(d2data["adminendtime"].ToString());
                    }


                    // These checks run only after every array parsed. They only disable, except
                    // for cmd2D1, which is also re-enabled here; a button enabled by frmMain_Load
                    // is turned off once its period id is 0 (3D and 3D-new only) or its access
                    // flag is 0.
                    if (Globals.PeriodD3 == 0)
                    {
                        cmd3D.Enabled = false;
                    }
                    if (Globals.PeriodD3N == 0)
                    {
                        cmd3DN.Enabled = false;
                    }
                    // Each 2D access flag governs two buttons here, the dimension 1 and dimension
                    // 2 buttons of one PeriodType: D2A covers cmd2DA and cmd2DB, D2B covers
                    // cmd2DAB and cmd2DBB.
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

                    // This tests for 0 rather than 1, so a flag value of 2 enables cmd2D1 here
                    // although frmMain_Load disabled it.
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

      
        /// <summary>
        /// Runs every 1000 ms once enabled. The clock advances locally from the last server time
        /// rather than reading the PC clock; for example 02:07:59 PM becomes 02:08:00 PM on the
        /// next tick and shows in the dd/MM/yyyy hh:mm:ss tt format.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Globals.ServerTime = Globals.ServerTime.AddSeconds(1);
            
            lblServerTime.Text = Globals.ServerTime.ToString("dd/MM/yyyy hh:mm:ss tt");
            
            mincount = mincount + 1;
            if (mincount >= 60)
            {
                

                mincount = 0;
            }


        }

        /// <summary>
        /// Calls General.EmergencyExit before shutting down; Application.Exit raises FormClosing on
        /// open forms, so frmMain_FormClosing also starts the logout request.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            General.EmergencyExit();
            Application.Exit();
        }

        /// <summary>
        /// Same role split as cmd2DA_Click with dimension 1 and PeriodType 3, plus NewChannel set
        /// to 1; this is the only 2D button GetPeriodInfo can re-enable.
        /// </summary>
        private void cmd2D1_Click(object sender, EventArgs e)
        {

            if (User.UserType == UserType.Agent)
            {
                frmD2SalesAgent frm = new frmD2SalesAgent();
                frm.NewChannel = 1;
                frm.dimension = 1;
                frm.PeriodType = 3;
                frm.ShowDialog();
            }
            else if (User.UserType == UserType.Admin)
            {
                frmD2Sales frm = new frmD2Sales();
                frm.dimension = 1;
                frm.NewChannel = 1;
                frm.PeriodType = 3;
                frm.ShowDialog();
            }
            else if (User.UserType == UserType.Owner)
            {
                frmD2Sales frm = new frmD2Sales();
                frm.dimension = 1;
                frm.NewChannel = 1;
                frm.PeriodType = 3;
                frm.ShowDialog();
            }

          

        }

        /// <summary>
        /// Reachable only when frmMain_Load made the button visible, that is, when both payment
        /// flags are 1.
        /// </summary>
        private void cmdReceivedPayment_Click(object sender, EventArgs e)
        {
            frmRPMain frm = new frmRPMain();
            frm.ShowDialog();
            
        }

        /// <summary>
        /// Same split as cmd3D_Click with dimension 6; the button is visible only when both the
        /// new-channel switch and UserD3NAccess are 1, and GetPeriodInfo disables it when PeriodD3N
        /// is 0.
        /// </summary>
        private void cmd3DN_Click(object sender, EventArgs e)
        {

            if (User.UserType == UserType.Agent)
            {
                frm3DSalesCustomer frm = new frm3DSalesCustomer();
                frm.dimension = 6;
                frm.ShowDialog();
            }
            else
            {
                frm3DSales frm = new frm3DSales();
                frm.dimension = 6;
                frm.ShowDialog();
            }
        }
    }
}
