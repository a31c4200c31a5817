/*
 * Runs the main menu window for this user role: it loads slip, SMS and period settings from the
 * server through JSON POST requests, keeps a local clock and opens or retargets the 2D and 3D
 * ledger windows. Load resets the period ids in Globals and starts GetSlipAndSMSSetting and
 * GetPeriodInfo without awaiting them. The first of these enables timer1, which then advances
 * Globals.ServerTime each second and every 30 ticks reloads periods and refreshes open ledgers.
 * Period buttons copy ids from Globals into SelectedDimension and SelectedPeriod and hand them to
 * one shared ledger instance. Closing the form or pressing the exit button posts a logout and
 * exits on a Success reply.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frmMainSharePartner : Form
    {
        /// <summary>
        /// The ledger windows this form creates and later retargets; click handlers reuse them
        /// while any form of that type is open instead of opening a second one.
        /// </summary>
        frm2DLedger frm2dledger;
        frm3DLedger frm3dledger;

        /// <summary>
        /// Counts timer ticks since the last period reload and is reset to 0 at 30, so with the
        /// 1000 ms interval periods reload about every 30 seconds.
        /// </summary>
        private int mincount = 0;
        /// <summary>
        /// Values last chosen by a period button and copied to the ledger. Because they are fields,
        /// a click in cmd2D1_Click that finds no matching window keeps the values from the previous
        /// click.
        /// </summary>
        int SelectedDimension = 0;
        int SelectedPeriod = 0;
        int SelectedPeriodType = 0;

        public frmMainSharePartner()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Targets the ledger at dimension 1 with the D2A period id and period type 1. If a 2D
        /// ledger is open it is updated and RefreshList reloads it; otherwise a new one is created,
        /// placed and given its properties before Show.
        /// </summary>
        private void cmd2DA_Click(object sender, EventArgs e)
        {
            SelectedDimension = 1;
            SelectedPeriod = Globals.PeriodD2A;

            if ((from f in Application.OpenForms.OfType<frm2DLedger>() select f).Any())
            {
                frm2dledger.Dimension = SelectedDimension;
                frm2dledger.Period = SelectedPeriod;
                // PeriodType is passed as a constant here and SelectedPeriodType is left
                // untouched, so that field only follows what cmd2D1_Click chose.
                frm2dledger.PeriodType = 1;
                frm2dledger.RefreshList();
            }
            else
            {
                frm2dledger = new frm2DLedger();
                // Puts the left edge 1220 pixels in from the right of the primary screen's work
                // area at the top, e.g. x = 700 on a work area 1920 pixels wide.
                frm2dledger.DesktopLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width - 1220, 0);
                frm2dledger.Dimension = SelectedDimension;
                frm2dledger.Period = SelectedPeriod;
                frm2dledger.PeriodType = 1;
                frm2dledger.Show();
            }
        }

        /// <summary>
        /// Same open-or-retarget flow as cmd2DA_Click, with dimension 2 and the D2B period id.
        /// </summary>
        private void cmd2DB_Click(object sender, EventArgs e)
        {
            SelectedDimension = 2;
            SelectedPeriod = Globals.PeriodD2B;

            if ((from f in Application.OpenForms.OfType<frm2DLedger>() select f).Any())
            {
                frm2dledger.Dimension = SelectedDimension;
                frm2dledger.Period = SelectedPeriod;
                frm2dledger.PeriodType = 1;
                frm2dledger.RefreshList();
            }
            else
            {
                frm2dledger = new frm2DLedger();
                frm2dledger.DesktopLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width - 1220, 0);
                frm2dledger.Dimension = SelectedDimension;
                frm2dledger.Period = SelectedPeriod;
                frm2dledger.PeriodType = 1;
                frm2dledger.Show();
            }
        }


        /// <summary>
        /// Opened modelessly, so each click opens another user list.
        /// </summary>
        private void cmdUser_Click(object sender, EventArgs e)
        {
            frmUserList frm = new frmUserList();
            frm.Show();
        }

        /// <summary>
        /// Resets every period id in Globals to 0 and disables the 2D A/B and 3D buttons, so none
        /// of them opens a ledger before GetPeriodInfo decides which periods are live.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);

            lblServerTime.Text = "";

            Globals.PeriodD2A = 0;
            Globals.PeriodD2B = 0;
            Globals.PeriodD2AB = 0;
            Globals.PeriodD2BB = 0;

            Globals.PeriodD11 = 0;
            Globals.PeriodD12 = 0;
            Globals.PeriodD13 = 0;
            Globals.PeriodD14 = 0;
            Globals.PeriodD15 = 0;
            Globals.PeriodD16 = 0;
            Globals.PeriodD3 = 0;
            Globals.PeriodD32 = 0;
            Globals.PeriodD33 = 0;

            cmd2DA.Enabled = false;
            cmd2DB.Enabled = false;
            cmd3D.Enabled = false;

            // Captions come from Globals descriptions and replace the designer text.
            cmd2DA.Text = Globals.PeriodType11Desc;
            cmd2DAB.Text = Globals.PeriodType12Desc;
            cmd2DB.Text = Globals.PeriodType21Desc;
            cmd2DBB.Text = Globals.PeriodType22Desc;
            cmd2D1.Text = Globals.PeriodType13Desc2;

            this.Text = "WGame \\" + User.UserName + "  -  " + Globals.MyTitle;
            // Both requests start without awaiting, so either may finish first; GetPeriodInfo
            // compares end times against whatever Globals.ServerTime holds when its reply arrives,
            // and timer1 starts only once GetSlipAndSMSSetting succeeds.
            Task a = GetSlipAndSMSSetting();
            Task b = GetPeriodInfo();
        }
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The logout post is not awaited, so closing goes on; Application.Exit inside it runs
            // only if a reply arrives and reads Success.
            Task x = UpdateLogoutStatus();
        }

        /// <summary>
        /// Posts the user id to admin/updateLogoutStatus and exits the application only when the
        /// reply's Result is Success. Any other Result leaves the app running with no message; a
        /// network error, unparsable JSON or a missing Result field throws and is shown in a
        /// message box.
        /// </summary>
        async Task UpdateLogoutStatus()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    UUnkid = User.Userunkid
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "admin/updateLogoutStatus";
                var response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);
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

        /// <summary>
        /// ShowDialog blocks until the period list closes; periods are then reloaded so button
        /// states reflect any change made there.
        /// </summary>
        private void cmdPeriod_Click(object sender, EventArgs e)
        {
            frmPeriodList frm = new frmPeriodList();
            frm.ShowDialog();

            Task x = GetPeriodInfo();
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            frmShowPeriod frm = new frmShowPeriod();
            frm.Show();
        }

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
        /// Opens or retargets the 3D ledger with dimension 3 and the D3 period id, setting
        /// ShowLedgerInfo before each refresh or show; no period type is passed.
        /// </summary>
        private void cmd3D_Click(object sender, EventArgs e)
        {

            SelectedDimension = 3;
            SelectedPeriod = Globals.PeriodD3;

            if ((from f in Application.OpenForms.OfType<frm3DLedger>() select f).Any())
            {
                frm3dledger.Dimension = SelectedDimension;
                frm3dledger.Period = SelectedPeriod;
                frm3dledger.ShowLedgerInfo = true;
                frm3dledger.RefreshList();
            }
            else
            {
                frm3dledger = new frm3DLedger();
                frm3dledger.DesktopLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width - 1220, 0);
                frm3dledger.Dimension = SelectedDimension;
                frm3dledger.Period = SelectedPeriod;
                frm3dledger.ShowLedgerInfo = true;
                frm3dledger.Show();
            }
        }

        /// <summary>
        /// Fetches the server date and time plus slip and SMS settings for this user and machine.
        /// On Success it seeds Globals.ServerDate and ServerTime, applies the last row of SlipData
        /// and of SMSData, with an empty array leaving old settings, and enables timer1. On any
        /// other reply the timer stays off, so the clock label stays blank and the periodic reloads
        /// never start.
        /// </summary>
        async Task GetSlipAndSMSSetting()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    UUnkid = User.Userunkid,
                    machinename = System.Environment.MachineName
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "config/getPrinterAndSMSSettingForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    // DateTime.Parse reads these strings with the current culture of this machine.
                    Globals.ServerDate = DateTime.Parse(ret["ServerDate"].ToString());
                    Globals.ServerTime = DateTime.Parse(ret["ServerTime"].ToString());

                    JArray jdata = JArray.Parse(ret["SlipData"].ToString());
                    foreach (JObject slipdata in jdata)
                    {

                        // slippapersize arrives as an integer code that General.GetPaperSize turns
                        // into a paper size; text that is not an integer throws and ends in the
                        // catch.
                        int ps = int.Parse(slipdata["slippapersize"].ToString());
                        PrinterSetting.SlipPaperSize = General.GetPaperSize(ps);
                        PrinterSetting.SlipHeader = slipdata["slipheader"].ToString();
                        PrinterSetting.SlipFooter = slipdata["slipfooter"].ToString();
                    }

                    JArray sdata = JArray.Parse(ret["SMSData"].ToString());
                    foreach (JObject smsdata in sdata)
                    {
                        SMSSetting.IPAddress = smsdata["smsipaddress"].ToString();
                        SMSSetting.Port = smsdata["smsport"].ToString();
                    }

                    timer1.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the open period ids and their time windows for each session. It runs from Load,
        /// from cmdPeriod_Click and every 30 timer ticks. Within each array the last row wins. An
        /// empty D2A, D2B or D3 array resets that id to 0. Any other empty array leaves the previous
        /// id in place, so after Load that is 0.
        /// </summary>
        async Task GetPeriodInfo()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    UUnkid = User.Userunkid,
                    machinename = System.Environment.MachineName,
                    Vercode = Globals.vc,
                    Token = Globals.Token
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "config/getPeriodData";
                var response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    // Resetting before the loop is what turns an empty array into 0; the start and
                    // end times keep their previous values in that case.
                    Globals.PeriodD2A = 0;
                    JArray jdata = JArray.Parse(ret["D2AData"].ToString());
                    foreach (JObject slipdata in jdata)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD2A = ps;
                        Globals.PeriodD2AStartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD2AEndTime = DateTime.Parse(slipdata["adminendtime"].ToString());
                    }

                    Globals.PeriodD2B = 0;
                    JArray d2bdata = JArray.Parse(ret["D2BData"].ToString());
                    foreach (JObject slipdata in d2bdata)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD2B = ps;
                        Globals.PeriodD2BStartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD2BEndTime = DateTime.Parse(slipdata["adminendtime"].ToString());
                    }

                    Globals.PeriodD3 = 0;
                    JArray d3data = JArray.Parse(ret["D3Data"].ToString());
                    foreach (JObject slipdata in d3data)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD3 = ps;
                        Globals.PeriodD3StartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD3EndTime = DateTime.Parse(slipdata["adminendtime"].ToString());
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


                    // A 2D button is enabled only when its id is non-zero and its admin end time
                    // is not before ServerTime. Example: end 12:01 with server 12:05 disables it,
                    // end 12:10 enables it, and equal times count as open.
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

                    // 3D checks only the id; its end time is never compared.
                    if (Globals.PeriodD3 == 0)
                    {
                        cmd3D.Enabled = false;
                    }
                    else
                    {
                        cmd3D.Enabled = true;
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
        /// Runs once a second after GetSlipAndSMSSetting succeeds. ServerTime is advanced locally
        /// by one second per tick rather than re-read, and is shown in 12-hour form with AM/PM,
        /// e.g. 13:07:09 shows as 01:07:09 PM.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Globals.ServerTime = Globals.ServerTime.AddSeconds(1);
            lblServerTime.Text = Globals.ServerTime.ToString("dd/MM/yyyy hh:mm:ss tt");

            mincount = mincount + 1;

            // GetPeriodInfo is not awaited, so the ledger refreshes below run before its reply
            // arrives and use the ledgers' current settings.
            if (mincount >= 30)
            {
                Task a = GetPeriodInfo();


                // The open-form check decides whether to refresh, but the instance refreshed is
                // the one held in the field, the one this form last created.
                if ((from f in Application.OpenForms.OfType<frm2DLedger>() select f).Any())
                {
                    frm2dledger.RefreshList();
                }

                if ((from f in Application.OpenForms.OfType<frm3DLedger>() select f).Any())
                {
                    frm3dledger.ShowLedgerInfo = true;
                    frm3dledger.RefreshList();
                }

                mincount = 0;
            }

        }

        /// <summary>
        /// Awaits the lock-status post, then calls General.EmergencyExit and exits.
        /// UpdateAllUserLockStatus catches its own errors, so the exit happens even when the post
        /// fails. The designer hides this button.
        /// </summary>
        private async void button1_Click(object sender, EventArgs e)
        {
            int uunkid = 1;

            Task x = UpdateAllUserLockStatus(uunkid);
            await x;

            General.EmergencyExit();
            Application.Exit();
        }

        /// <summary>
        /// Posts the given id to admin/updateAllUserLockStatus. The success message appears
        /// whenever the reply parses as JSON, since its Result field is not read; errors go to a
        /// message box instead.
        /// </summary>
        async Task UpdateAllUserLockStatus(int uunkid)
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    UUnkid = uunkid
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "admin/updateAllUserLockStatus";
                var response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);

                MessageBox.Show("All User Lock Status Changed Successfully!");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The handler the exit button uses: exit goes through UpdateLogoutStatus, so it needs a
        /// Success reply from the server.
        /// </summary>
        private void cmdExit_Click_1(object sender, EventArgs e)
        {
            Task x = UpdateLogoutStatus();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            frmChangePassword frm = new frmChangePassword();
            frm.ShowDialog();
        }

        /// <summary>
        /// Picks the first of six sub-periods, D11 to D16 with period types 3 to 8, whose id is
        /// non-zero and whose window contains the local clock DateTime.Now rather than
        /// Globals.ServerTime; both bounds are inclusive. Example: D11 is 0 and now lies inside
        /// D12's window, so period D12 with type 4 is chosen and the loop stops.
        /// </summary>
        private void cmd2D1_Click(object sender, EventArgs e)
        {
            SelectedDimension = 1;

            // Breaking on the first match means an earlier slot wins when windows overlap; if no
            // slot matches, SelectedPeriod and SelectedPeriodType keep whatever an earlier click
            // set.
            for (int i = 1; i <= 6; i++)
            {
                if( i == 1)
                {
                    if (Globals.PeriodD11 != 0)
                    {
                        if (DateTime.Compare(DateTime.Now, Globals.PeriodD11StartTime) >= 0 && DateTime.Compare(DateTime.Now, Globals.PeriodD11EndTime) <= 0)
                        {
                            SelectedPeriod = Globals.PeriodD11;
                            SelectedPeriodType = 3;
                            break;
                        }
                    }
                }else if (i == 2)
                {
                    if (Globals.PeriodD12 != 0)
                    {
                        if (DateTime.Compare(DateTime.Now, Globals.PeriodD12StartTime) >= 0 && DateTime.Compare(DateTime.Now, Globals.PeriodD12EndTime) <= 0)
                        {
                            SelectedPeriod = Globals.PeriodD12;
                            SelectedPeriodType = 4;
                            break;
                        }
                    }
                }else if (i ==3)
                {
                    if (Globals.PeriodD13 != 0)
                    {
                        if (DateTime.Compare(DateTime.Now, Globals.PeriodD13StartTime) >= 0 && DateTime.Compare(DateTime.Now, Globals.PeriodD13EndTime) <= 0)
                        {
                            SelectedPeriod = Globals.PeriodD13;
                            SelectedPeriodType = 5;
                            break;
                        }
                    }
                }else if(i == 4)
                {
                    if (Globals.PeriodD14 != 0)
                    {
                        if (DateTime.Compare(DateTime.Now, Globals.PeriodD14StartTime) >= 0 && DateTime.Compare(DateTime.Now, Globals.PeriodD14EndTime) <= 0)
                        {
                            SelectedPeriod = Globals.PeriodD14;
                            SelectedPeriodType = 6;
                            break;
                        }
                    }
                }else if(i == 5)
                {
                    if (Globals.PeriodD15 != 0)
                    {
                        if (DateTime.Compare(DateTime.Now, Globals.PeriodD15StartTime) >= 0 && DateTime.Compare(DateTime.Now, Globals.PeriodD15EndTime) <= 0)
                        {
                            SelectedPeriod = Globals.PeriodD15;
                            SelectedPeriodType = 7;
                            break;
                        }
                    }
                }else if(i == 6)
                {
                    if (Globals.PeriodD16 != 0)
                    {
                        if (DateTime.Compare(DateTime.Now, Globals.PeriodD16StartTime) >= 0 && DateTime.Compare(DateTime.Now, Globals.PeriodD16EndTime) <= 0)
                        {
                            SelectedPeriod = Globals.PeriodD16;
                            SelectedPeriodType = 8;
                            break;
                        }
                    }
                }
            }

            // Unlike the other 2D buttons, the period type here comes from the loop above instead
            // of a constant.
            if ((from f in Application.OpenForms.OfType<frm2DLedger>() select f).Any())
            {
                frm2dledger.Dimension = SelectedDimension;
                frm2dledger.Period = SelectedPeriod;
                frm2dledger.PeriodType = SelectedPeriodType;
                frm2dledger.RefreshList();
            }
            else
            {
                frm2dledger = new frm2DLedger();
                frm2dledger.DesktopLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width - 1220, 0);
                frm2dledger.Dimension = SelectedDimension;
                frm2dledger.Period = SelectedPeriod;
                frm2dledger.PeriodType = SelectedPeriodType;
                frm2dledger.Show();
            }
        }

        /// <summary>
        /// Dimension 1 with the D2AB period id and period type 2; otherwise the same
        /// open-or-retarget flow as cmd2DA_Click.
        /// </summary>
        private void cmd2DAB_Click(object sender, EventArgs e)
        {
            SelectedDimension = 1;
            SelectedPeriod = Globals.PeriodD2AB;
            

            if ((from f in Application.OpenForms.OfType<frm2DLedger>() select f).Any())
            {
                frm2dledger.Dimension = SelectedDimension;
                frm2dledger.Period = SelectedPeriod;
                frm2dledger.PeriodType = 2;
                frm2dledger.RefreshList();
            }
            else
            {
                frm2dledger = new frm2DLedger();
                frm2dledger.DesktopLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width - 1220, 0);
                frm2dledger.Dimension = SelectedDimension;
                frm2dledger.Period = SelectedPeriod;
                frm2dledger.PeriodType = 2;
                frm2dledger.Show();
            }
        }

        /// <summary>
        /// Dimension 2 with the D2BB period id and period type 2, using the same open-or-retarget
        /// flow.
        /// </summary>
        private void cmd2DBB_Click(object sender, EventArgs e)
        {
            SelectedDimension = 2;
            SelectedPeriod = Globals.PeriodD2BB;

            if ((from f in Application.OpenForms.OfType<frm2DLedger>() select f).Any())
            {
                frm2dledger.Dimension = SelectedDimension;
                frm2dledger.Period = SelectedPeriod;
                frm2dledger.PeriodType = 2;
                frm2dledger.RefreshList();
            }
            else
            {
                frm2dledger = new frm2DLedger();
                frm2dledger.DesktopLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width - 1220, 0);
                frm2dledger.Dimension = SelectedDimension;
                frm2dledger.Period = SelectedPeriod;
                frm2dledger.PeriodType = 2;
                frm2dledger.Show();
            }
        }
    }
}
