/*
 * Main menu window: each button opens a sales, period, user, settings, statement or payment form,
 * and the sales buttons pick the form by User.UserType and pass a dimension and PeriodType pair.
 * On load the form starts two POST requests to Globals.BaseURL endpoints. One fetches slip, SMS
 * and server-clock settings, and the other fetches the current period of each category. Both write
 * their results into static Globals, PrinterSetting and SMSSetting values. A successful settings
 * reply starts timer1, which then moves the stored server time forward one second per tick and
 * shows it. Every request follows the same pattern: an anonymous object is turned into JSON, sent
 * with PostAsync, and the reply is parsed as a JObject, with any exception's message shown in a
 * box.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Configuration;
using System.Threading;
using System.Data.SqlClient;
using System.Data;
using System.Net.Http;
using Microsoft.Reporting.WinForms;
using System.Drawing;

namespace jalbeRix
{
    /// <summary>
    /// The main menu form; apart from the designer's controls, its only state is mincount, the tick
    /// counter used by timer1_Tick.
    /// </summary>
    public class frmMain : Form
    {

        TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Button cmdReceivedPayment;
        private Button cmdLog;
        private Button cmdPeriod;
        private Button cmdUser;
        private Button cmdSetting;
        private Button cmd3D;
        private Button cmdCredit;
        private Button cmdBirch;
        private Button cmd2DB;
        private Button cmd2DA;
        private ImageList imageList1;
        private Button cmdProcess;
        private Label lblServerTime;
        /// <summary>
        /// Ticks every 1000 ms once enabled; only GetSlipAndSMSSetting enables it, after a
        /// successful reply.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        int mincount = 0;
        private Button button1;
        private Button cmd2DBB;
        private Button cmd2DAB;
        private Button cmd2D1;
        private ImageList imageList2;
        private Button btnCustomer;
        private Button cmd3DN;
        /// <summary>
        /// Container that owns imageList1, imageList2 and timer1 so that Dispose releases them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run here, before Load, because frmMain_Load writes to the
        /// controls it creates.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the dimension 1 sales form for PeriodType 1, whose caption comes from
        /// Globals.PeriodType11Desc. Agents get frmD2SalesAgent, customers get frmD2SalesCustomer,
        /// and both Admin and Owner get frmD2Sales. Any other user type opens nothing. The form is
        /// modal, so this handler returns only after it closes.
        /// </summary>
        private void cmd2DA_Click(object sender, EventArgs e)
        {
            if (User.UserType == UserType.Agent )
            {
                frmD2SalesAgent f = new frmD2SalesAgent();
                f.dimension = 1;
                f.PeriodType = 1;
                f.ShowDialog();
            }
            else if (User.UserType == UserType.Customer)
            {
                frmD2SalesCustomer f = new frmD2SalesCustomer();
                f.dimension = 1;
                f.PeriodType = 1;
                f.ShowDialog();
            }
            else if (User.UserType == UserType.Admin)
            {
                frmD2Sales f = new frmD2Sales();
                f.dimension = 1;
                f.PeriodType = 1;
                f.ShowDialog();

            }
            else if (User.UserType == UserType.Owner)
            {
                frmD2Sales f = new frmD2Sales();
                f.dimension = 1;
                f.PeriodType = 1;
                f.ShowDialog();
            }
            
            
        }

        /// <summary>
        /// Same role routing as cmd2DA_Click but with PeriodType 2, matching the caption from
        /// Globals.PeriodType12Desc.
        /// </summary>
        private void cmd2DAB_Click(object sender, EventArgs e)
        {
            if (User.UserType == UserType.Agent)
            {
                frmD2SalesAgent f = new frmD2SalesAgent();
                f.dimension = 1;
                f.PeriodType = 2;
                f.ShowDialog();
            }
            else if (User.UserType == UserType.Customer)
            {
                frmD2SalesCustomer f = new frmD2SalesCustomer();
                f.dimension = 1;
                f.PeriodType = 2;
                f.ShowDialog();
            }
            else if (User.UserType == UserType.Admin)
            {
                frmD2Sales f = new frmD2Sales();
                f.dimension = 1;
                f.PeriodType = 2;
                f.ShowDialog();

            }
            else if (User.UserType == UserType.Owner)
            {
                frmD2Sales f = new frmD2Sales();
                f.dimension = 1;
                f.PeriodType = 2;
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Dimension 2, PeriodType 1, with its caption from Globals.PeriodType21Desc. Unlike the
        /// dimension 1 handlers there is no Customer branch, so a customer's click opens nothing.
        /// </summary>
        private void cmd2DB_Click(object sender, EventArgs e)
        {
            if (User.UserType == UserType.Agent)
            {
                frmD2SalesAgent f = new frmD2SalesAgent();
                f.dimension = 2;
                f.PeriodType = 1;
                f.ShowDialog();
            }
            
            else if (User.UserType == UserType.Admin)
            {
                frmD2Sales f = new frmD2Sales();
                f.dimension = 2;
                f.PeriodType = 1;
                f.ShowDialog();

            }
            else if (User.UserType == UserType.Owner)
            {
                frmD2Sales f = new frmD2Sales();
                f.dimension = 2;
                f.PeriodType = 1;
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Dimension 2, PeriodType 2, with its caption from Globals.PeriodType22Desc. Routing is
        /// the same as cmd2DB_Click: only Agent, Admin and Owner get a form.
        /// </summary>
        private void cmd2DBB_Click(object sender, EventArgs e)
        {
            if (User.UserType == UserType.Agent)
            {
                frmD2SalesAgent f = new frmD2SalesAgent();
                f.dimension = 2;
                f.PeriodType = 2;
                f.ShowDialog();
            }

            else if (User.UserType == UserType.Admin)
            {
                frmD2Sales f = new frmD2Sales();
                f.dimension = 2;
                f.PeriodType = 2;
                f.ShowDialog();

            }
            else if (User.UserType == UserType.Owner)
            {
                frmD2Sales f = new frmD2Sales();
                f.dimension = 2;
                f.PeriodType = 2;
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the user list modelessly with Show, so the menu stays usable and each click opens
        /// one more list window.
        /// </summary>
        private void cmdUser_Click(object sender, EventArgs e)
        {
            frmUserList f = new frmUserList();
            f.Show();
        }

        /// <summary>
        /// Reads User and Globals for the caption, the button captions and the feature flags, so
        /// those must be filled before this form loads.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);

            // Stays blank until the settings reply starts timer1; if that request fails, the label
            // is never filled.
            lblServerTime.Text = "";
            // With user U and title T, the caption reads "BradaVik \U  -  T". The doubled
            // backslash is an escaped single one.
            this.Text = "BradaVik \\" + User.UserName + "  -  " + Globals.MyTitle;
            // Both requests are started but not awaited. Each runs up to its PostAsync and then
            // returns, so the captions below are set before any reply arrives, and the replies are
            // handled later on the UI thread. Each method catches its own failures and shows them
            // in a message box.
            var t = GetSlipAndSMSSetting();
            var t1 = GetPeriodInfo();
            // Each period button's caption comes from a Globals description whose digits match the
            // dimension and PeriodType its handler passes. For example, cmd2DAB opens dimension 1,
            // PeriodType 2 and shows PeriodType12Desc.
            cmd2DA.Text = Globals.PeriodType11Desc;
            cmd2DAB.Text = Globals.PeriodType12Desc;
            cmd2DB.Text = Globals.PeriodType21Desc;
            cmd2DBB.Text = Globals.PeriodType22Desc;
            cmd2D1.Text = Globals.PeriodType13Desc2;
            cmd3DN.Text = Globals.D3NewChannelDesc;

            // Only the value 1 shows the button; 0 or any other value hides it.
            if (Globals.Use3DNewChannel == 1)
            {
                cmd3DN.Visible = true;
            }
            else
            {
                cmd3DN.Visible = false;
            }

            

            // Same rule for the received-payment button, which the designer also starts hidden.
            if (Globals.UseDirectReceivedPaymentFunction == 1)
            { 
                cmdReceivedPayment.Visible = true;
            }
            else
            {
                cmdReceivedPayment.Visible = false;
            }
        }

        /// <summary>
        /// The logout request is started without waiting, and the close is neither cancelled nor
        /// delayed for it.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            var t = UpdateLogoutStatus();
        }

        /// <summary>
        /// Posts the current user's id to admin/updateLogoutStatus and calls Application.Exit only
        /// when the reply's Result is "Success". A reply with no Result key makes ToString throw a
        /// NullReferenceException, which is caught and shown like network or parse errors.
        /// </summary>
        private async Task UpdateLogoutStatus() 
        {
            try 
            {
                var parameter = new
                {
                    UserUnkId = User.Userunkid,
                };
                // The anonymous object becomes a JObject and is then serialized, giving a body
                // like {"UserUnkId":42} that is sent as UTF-8 application/json.
                JObject parameter1 = JObject.FromObject(parameter);
                string para = JsonConvert.SerializeObject(parameter1);
                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "admin/updateLogoutStatus";
                var response = await Globals.httpClient.PostAsync(url, data);
                // The body is read by blocking on Result, and it must be a JSON object; otherwise
                // JObject.Parse throws into the catch.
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
        /// After the modal period list closes, the period ids and times are fetched again so
        /// Globals reflects any changes made there. The refresh is not awaited.
        /// </summary>
        private void cmdPeriod_Click(object sender, EventArgs e)
        {
            frmPeriodList f = new frmPeriodList();
            f.ShowDialog();

            var t1 = GetPeriodInfo();
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Wired to cmdProcess's Click in InitializeComponent; it opens frmShowPeriod modelessly,
        /// and nothing here exits.
        /// </summary>
        private void cmdExit_Click(object sender, EventArgs e)
        {
            frmShowPeriod fsp = new frmShowPeriod();
            fsp.Show();
        }

        private void cmdSetting_Click(object sender, EventArgs e)
        {
            frmConfig f = new frmConfig();
            f.ShowDialog();
        }

        private void cmdBirch_Click(object sender, EventArgs e)
        {
            frmBirth f = new frmBirth();
            f.ShowDialog();
        }

        private void cmdCredit_Click(object sender, EventArgs e)
        {
            frmStatement f = new frmStatement();
            f.ShowDialog();
        }

        /// <summary>
        /// Agents get frm3DSalesCustomer; every other user type, Customer included, gets
        /// frm3DSales. No dimension is set here, while button2_Click sets 6.
        /// </summary>
        private void cmd3D_Click(object sender, EventArgs e)
        {
            if (User.UserType == UserType.Agent)
            {
                frm3DSalesCustomer f = new frm3DSalesCustomer();
                f.ShowDialog();
            }
            else
            {
                frm3DSales f = new frm3DSales();
                f.ShowDialog();
            }
               

        }

        /// <summary>
        /// Posts the user id and machine name to config/getPrinterAndSMSSettingForAn. On a
        /// "Success" reply it stores the server date and time, the slip paper size, header and
        /// footer, and the SMS IP address and port, then enables timer1. Any other Result stores
        /// nothing. A missing or unparsable key throws partway through, so values set before it
        /// stay and timer1 is not enabled.
        /// </summary>
        private async Task GetSlipAndSMSSetting()
        {
            try
            {
                var parameter = new
                {
                    UserUnkId = User.Userunkid,
                    MachineName = Environment.MachineName
                };
                JObject parameter1 = JObject.FromObject(parameter);
                string para = JsonConvert.SerializeObject(parameter1);
                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "config/getPrinterAndSMSSettingForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);

                if (ret["Result"].ToString() == "Success")
                {
                    Globals.ServerDate = DateTime.Parse(ret["ServerDate"].ToString());
                    Globals.ServerTime = DateTime.Parse(ret["ServerTime"].ToString());

                    // When SlipData holds several rows, each overwrites the one before, so the
                    // last row wins. An empty array leaves the slip settings unchanged.
                    JArray jdata = JArray.Parse(ret["SlipData"].ToString());
                    foreach (JObject slipdata in jdata)
                    { 
                        // The numeric paper-size code is turned into a paper size by
                        // General.GetPaperSize.
                        int ps = int.Parse(slipdata["slippapersize"].ToString());
                        PrinterSetting.SlipPaperSize = General.GetPaperSize(ps);
                        PrinterSetting.SlipHeader = slipdata["slipheader"].ToString();
                        PrinterSetting.SlipFooter = slipdata["slipfooter"].ToString();
                    }

                    // The same last-row-wins rule applies to SMS settings; both values are kept as
                    // strings, the port included.
                    JArray sdata = JArray.Parse(ret["SMSData"].ToString());
                    foreach (JObject smsdata in sdata)
                    {
                        SMSSetting.IPAddress = smsdata["smsipaddress"].ToString();
                        SMSSetting.Port = smsdata["smsport"].ToString();
                    }

                    // Enabled only here, so the clock runs only after ServerTime has been set from
                    // the server's reply.
                    timer1.Enabled = true;
                }
            }
            catch (Exception ex) 
            { 
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Posts the user id, machine name, Globals.vc and Globals.Token to config/getPeriodData.
        /// On "Success" it stores the current period id and the start and end times for each of
        /// thirteen categories. Reply arrays map to Globals fields by name, such as D2AData to
        /// PeriodD2A and D33Data to PeriodD33, except for the D211Data to D216Data keys.
        /// </summary>
        private async Task GetPeriodInfo()
        {
            try
            {
                var parameter = new
                {
                    UserUnkId = User.Userunkid,
                    MachineName = Environment.MachineName,
                    vc = Globals.vc,
                    Token = Globals.Token
                };
                JObject parameter1 = JObject.FromObject(parameter);
                string para = JsonConvert.SerializeObject(parameter1);
                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "config/getPeriodData";
                var response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);

                if (ret["Result"].ToString() == "Success")
                {
                    // All thirteen ids are set to zero first, so a category whose array comes back
                    // empty ends at 0 instead of keeping its previous id. Its start and end times
                    // are not reset. If parsing throws partway, the categories after the failure
                    // stay at 0 while earlier ones hold new values.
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

                    // Each category keeps its last row: with two rows carrying unkid 5 then 7,
                    // PeriodD2A ends as 7. The stored end time is the row's adminendtime.
                    JArray jdata = JArray.Parse(ret["D2AData"].ToString());
                    foreach (JObject slipdata in jdata)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD2A = ps;
                        Globals.PeriodD2AStartTime = DateTime.Parse(slipdata["starttime"].ToString());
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

                    // Keys D211Data to D216Data are stored in PeriodD11 to PeriodD16, dropping the
                    // 2 from the name.
                    JArray d11data = JArray.Parse(ret["D211Data"].ToString());
                    foreach (JObject slipdata in d11data)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD11 = ps;
                        Globals.PeriodD11StartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD11EndTime = DateTime.Parse(slipdata["adminendtime"].ToString());
                    }

                    JArray d12data = JArray.Parse(ret["D212Data"].ToString());
                    foreach (JObject slipdata in d12data)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD12 = ps;
                        Globals.PeriodD12StartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD12EndTime = DateTime.Parse(slipdata["adminendtime"].ToString());
                    }

                    JArray d13data = JArray.Parse(ret["D213Data"].ToString());
                    foreach (JObject slipdata in d13data)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD13 = ps;
                        Globals.PeriodD13StartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD13EndTime = DateTime.Parse(slipdata["adminendtime"].ToString());
                    }

                    JArray d14data = JArray.Parse(ret["D214Data"].ToString());
                    foreach (JObject slipdata in d14data)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD14 = ps;
                        Globals.PeriodD14StartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD14EndTime = DateTime.Parse(slipdata["adminendtime"].ToString());
                    }

                    JArray d15data = JArray.Parse(ret["D215Data"].ToString());
                    foreach (JObject slipdata in d15data)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD15 = ps;
                        Globals.PeriodD15StartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD15EndTime = DateTime.Parse(slipdata["adminendtime"].ToString());
                    }

                    JArray d16data = JArray.Parse(ret["D216Data"].ToString());
                    foreach (JObject slipdata in d16data)
                    {
                        int ps = int.Parse(slipdata["unkid"].ToString());
                        Globals.PeriodD16 = ps;
                        Globals.PeriodD16StartTime = DateTime.Parse(slipdata["starttime"].ToString());
                        Globals.PeriodD16EndTime = DateTime.Parse(slipdata["adminendtime"].ToString());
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
        /// Moves the locally held server time forward one second per tick rather than asking the
        /// server again, so the shown time counts ticks from the last settings reply.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            Globals.ServerTime = Globals.ServerTime.AddSeconds(1);
            // Shows day/month/year with a 12-hour clock and the current culture's AM/PM
            // designator; for example, 16:05:09 appears as 04:05:09 PM after the date.
            lblServerTime.Text = Globals.ServerTime.ToString("dd/MM/yyyy hh:mm:ss tt");

            // Counts ticks and wraps to 0 on reaching 60; nothing else happens at the wrap.
            mincount += 1;
            if(mincount >= 60)
            {
                mincount = 0;
                
            }
        }

        /// <summary>
        /// Declared async void because WinForms Click handlers return void. RunEmergencyProcess
        /// catches its own errors, so the two exit steps run even when the request fails.
        /// </summary>
        private async void button1_Click(object sender, EventArgs e)
        {
            // The request is awaited first, then EmergencyExit and Exit run once the reply has
            // been handled.
            await RunEmergencyProcess();
            General.EmergencyExit();
            Application.Exit();
        }

        /// <summary>
        /// Posts the given user id to admin/updateAllUserLockStatus. It shows the success message
        /// for any reply that parses as a JSON object, without checking the reply's Result.
        /// </summary>
        private async Task UpdateAllUserLockStatus(int uunkid) 
        {
            try
            {
                var parameter = new
                {
                    UserUnkId = uunkid,
                };
                JObject parameter1 = JObject.FromObject(parameter);
                string para = JsonConvert.SerializeObject(parameter1);
                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "admin/updateAllUserLockStatus";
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
        /// Posts RundId 0, the user name as CommandType and the machine name to
        /// admin/RunEmergencyProcess. Like UpdateAllUserLockStatus, it reports success once the
        /// reply parses, whatever its content. It reports errors only through the caught
        /// exception's message.
        /// </summary>
        private async Task RunEmergencyProcess()
        {
            try
            {
                var parameter = new
                {
                    RundId = 0,
                    CommandType = User.UserName,
                    MachineName = Environment.MachineName.ToString(),
                };
                JObject parameter1 = JObject.FromObject(parameter);
                string para = JsonConvert.SerializeObject(parameter1);
                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "admin/RunEmergencyProcess";
                var response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);

                MessageBox.Show("Run Emergency Process Successfully!");
            }
            catch (Exception ex) 
            { 
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Dimension 1 with PeriodType 3 and NewChannel 1, with its caption from
        /// Globals.PeriodType13Desc2. Only Agent, Admin and Owner get a form; Customer and other
        /// types open nothing.
        /// </summary>
        private void cmd2D1_Click(object sender, EventArgs e)
        {
            if (User.UserType == UserType.Agent)
            {
                frmD2SalesAgent f = new frmD2SalesAgent();
                f.NewChannel = 1;
                f.dimension = 1;
                f.PeriodType = 3;
                f.ShowDialog();
            }

            else if (User.UserType == UserType.Admin)
            {
                frmD2Sales f = new frmD2Sales();
                f.dimension = 1;
                f.NewChannel = 1;
                f.PeriodType = 3;
                f.ShowDialog();

            }
            else if (User.UserType == UserType.Owner)
            {
                frmD2Sales f = new frmD2Sales();
                f.dimension = 1;
                f.NewChannel = 1;
                f.PeriodType = 3;
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the payment form modally; the button is shown only when
        /// Globals.UseDirectReceivedPaymentFunction is 1.
        /// </summary>
        private void cmdReceivedPayment_Click(object sender, EventArgs e)
        {
            frmRPMain f = new frmRPMain();
            f.ShowDialog();
        }

        /// <summary>
        /// btnCustomer starts hidden and nothing in this form shows it. A click starts the send of
        /// the fixed GenMsg text without waiting for the reply.
        /// </summary>
        private void btnCustomer_Click(object sender, EventArgs e)
        {
            var t = Test();
        }

        /// <summary>
        /// Sends MessageType 2, draw period "STR", a fixed phone number, the machine name and the
        /// GenMsg text to d2/SaveForDirectSMSForAn. The reply is parsed but not examined, so only
        /// exceptions produce visible output.
        /// </summary>
        private async Task Test() 
        {
            try
            {
                string msg = GenMsg();
                var parameter = new
                {
                    MessageType = 2,
                    DrawPeriod = "STR",
                    PhoneNo = "09000000000",
                    MachineName = Environment.MachineName.ToString(),
                    Msg = msg,
                };
                JObject parameter1 = JObject.FromObject(parameter);
                string para = JsonConvert.SerializeObject(parameter1);
                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "d2/SaveForDirectSMSForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);
            }
            catch (Exception ex) 
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds five fixed literal lines, each ending with Environment.NewLine, so the text ends
        /// with a line break; nothing is read from the form or from Globals.
        /// </summary>
        private String GenMsg()
        {
            String WinMsg = "";
            WinMsg += "!!!2D!!!" + Environment.NewLine;
            WinMsg += "STR" + Environment.NewLine;
            WinMsg += "28/01/2025 04:26 PM" + Environment.NewLine;
            WinMsg += "#12R-1000" + Environment.NewLine;
            WinMsg += "#Total=72,600" + Environment.NewLine;
            
            return WinMsg;
        }

        /// <summary>
        /// Wired to cmd3DN's Click in InitializeComponent. It opens frm3DSales with dimension 6 for
        /// every user type, with none of the role checks in cmd3D_Click.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            frm3DSales f = new frm3DSales();
            f.dimension = 6;
            f.ShowDialog();
        }

        /// <summary>
        /// Disposes the components container, and with it the image lists and timer1, before the
        /// base form disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a one-cell table holds panel1, which holds every button and the clock
        /// label at fixed pixel positions. cmd3DN's Click runs button2_Click, cmdProcess's Click
        /// runs cmdExit_Click, and cmdLog gets no Click handler. btnCustomer, cmdReceivedPayment
        /// and cmdLog start hidden, and timer1 is given a 1000 ms interval but is not enabled here.
        /// frmMain_Load replaces the captions set here for the period buttons and cmd3DN.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmd3DN = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnCustomer = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.lblServerTime = new System.Windows.Forms.Label();
            this.cmdProcess = new System.Windows.Forms.Button();
            this.cmdReceivedPayment = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.cmdLog = new System.Windows.Forms.Button();
            this.cmdPeriod = new System.Windows.Forms.Button();
            this.cmdUser = new System.Windows.Forms.Button();
            this.cmdSetting = new System.Windows.Forms.Button();
            this.cmd3D = new System.Windows.Forms.Button();
            this.cmdCredit = new System.Windows.Forms.Button();
            this.cmdBirch = new System.Windows.Forms.Button();
            this.cmd2D1 = new System.Windows.Forms.Button();
            this.cmd2DBB = new System.Windows.Forms.Button();
            this.cmd2DB = new System.Windows.Forms.Button();
            this.cmd2DAB = new System.Windows.Forms.Button();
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
            this.panel1.Controls.Add(this.btnCustomer);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.lblServerTime);
            this.panel1.Controls.Add(this.cmdProcess);
            this.panel1.Controls.Add(this.cmdReceivedPayment);
            this.panel1.Controls.Add(this.cmdLog);
            this.panel1.Controls.Add(this.cmdPeriod);
            this.panel1.Controls.Add(this.cmdUser);
            this.panel1.Controls.Add(this.cmdSetting);
            this.panel1.Controls.Add(this.cmd3D);
            this.panel1.Controls.Add(this.cmdCredit);
            this.panel1.Controls.Add(this.cmdBirch);
            this.panel1.Controls.Add(this.cmd2D1);
            this.panel1.Controls.Add(this.cmd2DBB);
            this.panel1.Controls.Add(this.cmd2DB);
            this.panel1.Controls.Add(this.cmd2DAB);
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
            this.cmd3DN.ImageIndex = 13;
            this.cmd3DN.ImageList = this.imageList1;
            this.cmd3DN.Location = new System.Drawing.Point(1115, 78);
            this.cmd3DN.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmd3DN.Name = "cmd3DN";
            this.cmd3DN.Padding = new System.Windows.Forms.Padding(5);
            this.cmd3DN.Size = new System.Drawing.Size(143, 124);
            this.cmd3DN.TabIndex = 14;
            this.cmd3DN.Text = "သုံးလုံး လိုင်းသစ်";
            this.cmd3DN.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmd3DN.UseVisualStyleBackColor = false;
            this.cmd3DN.Click += new System.EventHandler(this.button2_Click);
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
            this.imageList1.Images.SetKeyName(10, "d2agree.png");
            this.imageList1.Images.SetKeyName(11, "Accounts1.png");
            this.imageList1.Images.SetKeyName(12, "1979100kyatsa.jpg");
            this.imageList1.Images.SetKeyName(13, "3_3.jpeg");
            // 
            // btnCustomer
            // 
            this.btnCustomer.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnCustomer.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCustomer.ImageIndex = 5;
            this.btnCustomer.ImageList = this.imageList1;
            this.btnCustomer.Location = new System.Drawing.Point(479, 504);
            this.btnCustomer.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Padding = new System.Windows.Forms.Padding(5);
            this.btnCustomer.Size = new System.Drawing.Size(280, 124);
            this.btnCustomer.TabIndex = 13;
            this.btnCustomer.Text = "Customer";
            this.btnCustomer.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCustomer.UseVisualStyleBackColor = false;
            this.btnCustomer.Visible = false;
            this.btnCustomer.Click += new System.EventHandler(this.btnCustomer_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(118, 42);
            this.button1.TabIndex = 12;
            this.button1.Text = "&Emergency";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblServerTime
            // 
            this.lblServerTime.Font = new System.Drawing.Font("Arial Narrow", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblServerTime.Location = new System.Drawing.Point(245, 13);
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
            this.cmdProcess.Location = new System.Drawing.Point(811, 368);
            this.cmdProcess.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdProcess.Name = "cmdProcess";
            this.cmdProcess.Padding = new System.Windows.Forms.Padding(5);
            this.cmdProcess.Size = new System.Drawing.Size(280, 124);
            this.cmdProcess.TabIndex = 10;
            this.cmdProcess.Text = "စာရင်းပိတ်";
            this.cmdProcess.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdProcess.UseVisualStyleBackColor = false;
            this.cmdProcess.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdReceivedPayment
            // 
            this.cmdReceivedPayment.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmdReceivedPayment.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdReceivedPayment.ImageIndex = 1;
            this.cmdReceivedPayment.ImageList = this.imageList2;
            this.cmdReceivedPayment.Location = new System.Drawing.Point(147, 504);
            this.cmdReceivedPayment.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdReceivedPayment.Name = "cmdReceivedPayment";
            this.cmdReceivedPayment.Padding = new System.Windows.Forms.Padding(5);
            this.cmdReceivedPayment.Size = new System.Drawing.Size(280, 124);
            this.cmdReceivedPayment.TabIndex = 9;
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
            this.cmdPeriod.ImageIndex = 3;
            this.cmdPeriod.ImageList = this.imageList1;
            this.cmdPeriod.Location = new System.Drawing.Point(147, 223);
            this.cmdPeriod.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdPeriod.Name = "cmdPeriod";
            this.cmdPeriod.Padding = new System.Windows.Forms.Padding(5);
            this.cmdPeriod.Size = new System.Drawing.Size(280, 124);
            this.cmdPeriod.TabIndex = 5;
            this.cmdPeriod.Text = "လုပ်ငန်း ဖွင့်/ပိတ် ";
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
            this.cmdUser.Location = new System.Drawing.Point(811, 223);
            this.cmdUser.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdUser.Name = "cmdUser";
            this.cmdUser.Padding = new System.Windows.Forms.Padding(5);
            this.cmdUser.Size = new System.Drawing.Size(280, 124);
            this.cmdUser.TabIndex = 7;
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
            this.cmdSetting.Location = new System.Drawing.Point(479, 368);
            this.cmdSetting.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdSetting.Name = "cmdSetting";
            this.cmdSetting.Padding = new System.Windows.Forms.Padding(5);
            this.cmdSetting.Size = new System.Drawing.Size(280, 124);
            this.cmdSetting.TabIndex = 9;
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
            this.cmd3D.Location = new System.Drawing.Point(962, 78);
            this.cmd3D.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmd3D.Name = "cmd3D";
            this.cmd3D.Padding = new System.Windows.Forms.Padding(5);
            this.cmd3D.Size = new System.Drawing.Size(130, 124);
            this.cmd3D.TabIndex = 4;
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
            this.cmdCredit.Location = new System.Drawing.Point(147, 368);
            this.cmdCredit.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdCredit.Name = "cmdCredit";
            this.cmdCredit.Padding = new System.Windows.Forms.Padding(5);
            this.cmdCredit.Size = new System.Drawing.Size(280, 124);
            this.cmdCredit.TabIndex = 8;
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
            this.cmdBirch.Location = new System.Drawing.Point(479, 223);
            this.cmdBirch.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmdBirch.Name = "cmdBirch";
            this.cmdBirch.Padding = new System.Windows.Forms.Padding(5);
            this.cmdBirch.Size = new System.Drawing.Size(280, 124);
            this.cmdBirch.TabIndex = 6;
            this.cmdBirch.Text = "မွေးဂဏန်း ";
            this.cmdBirch.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdBirch.UseVisualStyleBackColor = false;
            this.cmdBirch.Click += new System.EventHandler(this.cmdBirch_Click);
            // 
            // cmd2D1
            // 
            this.cmd2D1.BackColor = System.Drawing.Color.MintCream;
            this.cmd2D1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmd2D1.ImageKey = "2D1.png";
            this.cmd2D1.ImageList = this.imageList1;
            this.cmd2D1.Location = new System.Drawing.Point(799, 78);
            this.cmd2D1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmd2D1.Name = "cmd2D1";
            this.cmd2D1.Padding = new System.Windows.Forms.Padding(5);
            this.cmd2D1.Size = new System.Drawing.Size(130, 124);
            this.cmd2D1.TabIndex = 3;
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
            this.cmd2DBB.Location = new System.Drawing.Point(636, 78);
            this.cmd2DBB.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmd2DBB.Name = "cmd2DBB";
            this.cmd2DBB.Padding = new System.Windows.Forms.Padding(5);
            this.cmd2DBB.Size = new System.Drawing.Size(130, 124);
            this.cmd2DBB.TabIndex = 3;
            this.cmd2DBB.Text = "ညနေပိုင်း";
            this.cmd2DBB.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmd2DBB.UseVisualStyleBackColor = false;
            this.cmd2DBB.Click += new System.EventHandler(this.cmd2DBB_Click);
            // 
            // cmd2DB
            // 
            this.cmd2DB.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmd2DB.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmd2DB.ImageIndex = 10;
            this.cmd2DB.ImageList = this.imageList1;
            this.cmd2DB.Location = new System.Drawing.Point(473, 78);
            this.cmd2DB.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmd2DB.Name = "cmd2DB";
            this.cmd2DB.Padding = new System.Windows.Forms.Padding(5);
            this.cmd2DB.Size = new System.Drawing.Size(130, 124);
            this.cmd2DB.TabIndex = 2;
            this.cmd2DB.Text = "ညနေပိုင်း";
            this.cmd2DB.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmd2DB.UseVisualStyleBackColor = false;
            this.cmd2DB.Click += new System.EventHandler(this.cmd2DB_Click);
            // 
            // cmd2DAB
            // 
            this.cmd2DAB.BackColor = System.Drawing.Color.Ivory;
            this.cmd2DAB.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmd2DAB.ImageIndex = 1;
            this.cmd2DAB.ImageList = this.imageList1;
            this.cmd2DAB.Location = new System.Drawing.Point(310, 78);
            this.cmd2DAB.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cmd2DAB.Name = "cmd2DAB";
            this.cmd2DAB.Padding = new System.Windows.Forms.Padding(5);
            this.cmd2DAB.Size = new System.Drawing.Size(130, 124);
            this.cmd2DAB.TabIndex = 1;
            this.cmd2DAB.Text = "နံနက်ပိုင်း";
            this.cmd2DAB.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmd2DAB.UseVisualStyleBackColor = false;
            this.cmd2DAB.Click += new System.EventHandler(this.cmd2DAB_Click);
            // 
            // cmd2DA
            // 
            this.cmd2DA.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmd2DA.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmd2DA.ImageIndex = 10;
            this.cmd2DA.ImageList = this.imageList1;
            this.cmd2DA.Location = new System.Drawing.Point(147, 78);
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
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 694);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Pyidaungsu", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "JALBERIX";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
