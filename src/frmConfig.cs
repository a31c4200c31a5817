/*
 * Shows and edits program-wide settings. frmConfig_Load copies values from the static Globals,
 * User, PrinterSetting and SMSSetting stores into the form's boxes, labels and check boxes, and
 * shows or hides owner-only controls by User.UserType. Each Change…Status method turns one check
 * box into a 0/1 status and posts it as JSON, with the user name and machine name, through the
 * shared Globals.httpClient to an endpoint under Globals.BaseURL. It copies the status into the
 * matching Globals field only when the reply's Result is "Success". LoadComboMember fetches the
 * member list and binds it to cboMember; each async method shows caught exceptions in a message
 * box.
 */
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frmConfig : Form
    {
        private Panel panel1;
        private Label label1;
        private Panel panel2;
        private Button cmdSave;
        private Label label9;
        private Label label7;
        private Label label8;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private TextBox txtMBA;
        private TextBox txt3D2Factor;
        private TextBox txtUnit;
        private TextBox txt3D2Comission;
        private TextBox txt3D2Limit;
        private TextBox txt3DLimit;
        private TextBox txt2DBLimit;
        private TextBox txt2DALimit;
        private Panel panel3;
        private Button cmd3DFactorUpdate;
        private Button cmd3DCorUpdate;
        private Button cmd2DFactorUpdate;
        private Button cmd2DCorUpdate;
        private Label label14;
        private Label label15;
        private Label lblD2AFactor;
        private Label lblD2ACor;
        private TextBox txtNewPassword;
        private TextBox txt3DComission;
        private TextBox txt2DFactor;
        private TextBox txt2DComission;
        private Panel panel4;
        private Label label19;
        private Label label11;
        private TextBox txt3DFactor;
        private Button button5;
        private Label label10;
        private ComboBox cboMember;
        private Panel panel5;
        private Button cmdSlipSave;
        private Label label12;
        private Label label13;
        private Label label21;
        private TextBox txtSlipFooter;
        private TextBox txtSlipHeader;
        private Label label22;
        private Panel panel6;
        private Button cmdSMSSave;
        private Label label23;
        private Label label24;
        private TextBox txtSMSPort;
        private TextBox txtSMSIPAddress;
        private Label label25;
        private Button cmdSlipHeaderBwr;
        private ComboBox cboSlipPaperSize;
        private CheckBox chkPrintVoucher;
        private Button cmd3DOnlineCorUpdate;
        private Button cmd2DOnlineCorUpdate;
        private Label label20;
        private Label lblD2AOnCor;
        private TextBox txt3DOnlineCor;
        private TextBox txt2DOnlineCor;
        private Button button1;
        private CheckBox chk2DHotControl;
        private Button button2;
        private TextBox txtMessage;
        private TextBox txtPhoneNo;
        private ImageList imageList2;
        private CheckBox chk3DOpenBreak;
        private Button button3;
        private CheckBox chkMultiUser;
        private CheckBox chk3DHotControl;
        private CheckBox chk2DOverBreak;
        private CheckBox chk3DOverBreak;
        private Button btnLock;
        private Button btnUnlock;
        private Button btnAllUnlock;
        private Button btnAllLock;
        private Button cmdDataDelete;
        private Label label28;
        private ComboBox cboDataDelete;
        private Button button4;
        private Button button6;
        private Label label29;
        private Label label34;
        private Label label32;
        private Label label33;
        private Label label31;
        private TextBox txtPeriodType22Desc;
        private TextBox txtPeriodType12Desc;
        private TextBox txtPeriodType21Desc;
        private TextBox txtPeriodType11Desc;
        private Label label36;
        private Label label35;
        private TextBox txtPeriodType22Desc2;
        private TextBox txtPeriodType21Desc2;
        private TextBox txtPeriodType12Desc2;
        private TextBox txtPeriodType11Desc2;
        private Button cmdPreiodTypeDescSave;
        private CheckBox chkHotBreakLimitControl;
        private Button button9;
        private Button button8;
        private Button button7;
        private Label lblD2BOnCor;
        private Label lblD2BFactor;
        private Label lblD2BCor;
        private TextBox txt2DBOnlineCor;
        private TextBox txt2DBFactor;
        private TextBox txt2DBCommission;
        private Label label16;
        private TextBox txtDecimalPlace;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Button cmdUpdateP2;
        private Label label17;
        private Label label26;
        private Label label30;
        private Label label41;
        private Label label40;
        private Label label37;
        private TextBox txtPeriodType13Desc;
        private TextBox txtPeriodType15Desc;
        private TextBox txtPeriodType14Desc;
        private TextBox txtPeriodType18Desc;
        private TextBox txtPeriodType17Desc;
        private TextBox txtPeriodType16Desc;
        private Label label38;
        private Label label39;
        private TextBox txtPeriodType13Desc2;
        private Button button13;
        private Button button12;
        private Button button11;
        private Label lblD21OnCor;
        private Label lblD21Factor;
        private Label lblD21Cor;
        private TextBox txt2D1OnlineCor;
        private TextBox txt2D1Factor;
        private TextBox txt2D1Commission;
        private Label label42;
        private Label lblDataDelete;
        private Button cmdSendNoti;
        private CheckBox chkStatus6;
        private TabPage tabPage3;
        private Button cmdUpdateD4Desc;
        private Label label45;
        private Label lblD32;
        private TextBox txtDimension4Desc;
        private Button cmdLTYUpdate;
        private Button cmdUpdatePyautNo;
        private Label label43;
        private CheckBox chk3DSlipHeader;
        private WebBrowser webBrowser1;
        private TabControl tabControl2;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private Label lblD21HotPercent;
        private Label lblD21HotBreak;
        private Label lblD21Break;
        private Label lblD2BHotPercent;
        private Label lblD2BHotBreak;
        private Label lblD2BBreak;
        private Button cmd3DHotBreakUpdate;
        private Button cmd3DHotPerUpdate;
        private Button cmd3DBreakUpdate;
        private Button cmd2D1HotBreakUpdate;
        private Button cmd2DBHotBreakUpdate;
        private Button cmd2DAHotBreakUpdate;
        private Button cmd2D1HotPerUpdate;
        private Button cmd2DBHotPerUpdate;
        private Button cmd2DAHotPerUpdate;
        private Button cmd2D1BreakUpdate;
        private Button cmd2DBBreakUpdate;
        private Button cmd2DABreakUpdate;
        private Label lblD3HotPercent;
        private Label lblD3HotBreak;
        private Label lblD3Break;
        private Label lblD2AHotPercent;
        private Label lblD2AHotBreak;
        private Label lblD2ABreak;
        private TextBox txtD3HotPercent;
        private TextBox txtD3HotBreak;
        private TextBox txtD3Break;
        private TextBox txtD21HotPercent;
        private TextBox txtD2BHotPercent;
        private TextBox txtD2AHotPercent;
        private TextBox txtD21HotBreak;
        private TextBox txtD2BHotBreak;
        private TextBox txtD2AHotBreak;
        private TextBox txtD21Break;
        private TextBox txtD2BBreak;
        private TextBox txtD2ABreak;
        private Button btnHelpText;
        private CheckBox chk3D2OverBreak;
        private Button cmd3DNUpdateDesc;
        private Label lbl3DNDesc;
        private TextBox txt3DNDesc;
        private Button cmd4DUpdateDesc;
        private Label lbl4DDesc;
        private TextBox txt4DDesc;
        private CheckBox chk3DNOverBreak;
        private Button button10;
        private Button cmdFBlock;
        private CheckBox chkSelfRegistration;
        /// <summary>
        /// Starts empty and is replaced by LoadComboMember with the deserialized list, which then
        /// becomes cboMember's DataSource, so the combo shows whatever this list last held.
        /// </summary>
        private List<ComboUser> comboUsers = new List<ComboUser>();
        /// <summary>
        /// Set true at the start of frmConfig_Load and false at its end, so other code can tell
        /// values written by the load from values a user changed.
        /// </summary>
        bool isLoading = false;
        private IContainer components = null;
        public frmConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Posts chk2DOverBreak as a 0/1 status and, on a "Success" reply, stores it in
        /// Globals.D2LimitOverAllBreak; frmConfig_Load reads that field to check the box the next
        /// time the form opens. The other Change…Status methods repeat these steps for other check
        /// boxes and fields.
        /// </summary>
        private async Task Change2DOverAllBreakStatus()
        {
            try
            {
                // Checked maps to 1 and unchecked to 0; the same value is sent to the server and,
                // on success, kept in Globals, so both sides hold the same 0/1 flag.
                int st = 0;
                if (chk2DOverBreak.Checked == true) st = 1;
                // The anonymous object becomes a JSON body with three keys, status, updateuser and
                // updatemachine; these property names are the field names the endpoint receives,
                // so renaming one changes the request.
                JObject parameter = Newtonsoft.Json.Linq.JObject.FromObject(new
                {
                    status = st,
                    updateuser = User.UserName,
                    updatemachine = System.Environment.MachineName.ToString()
                });
                // Serializing the JObject gives the body text, and StringContent sends it as UTF-8
                // with content type application/json.
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                var url = Globals.BaseURL + "config/update2DOverAllBreakControl";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                // The body is read as text whatever the status code is, so an error reply is still
                // parsed; a body that is not JSON makes JObject.Parse throw, which the catch
                // reports.
                var result = response.Content.ReadAsStringAsync().Result;

                JObject ret = JObject.Parse(result);
                // A reply with no Result key gives null here, and ToString then throws into the
                // catch; any Result other than "Success" leaves the Globals field at its old value
                // while the check box keeps its new state.
                if (ret["Result"].ToString() == "Success")
                {
                    Globals.D2LimitOverAllBreak = st;
                }
            }
            catch (Exception e)
            {
                // Only the message is shown and the method then completes normally, so a caller
                // that awaits it sees no exception.
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Same request and reply handling as Change2DOverAllBreakStatus, for
        /// chkHotBreakLimitControl; a "Success" reply sets Globals.HotBreakLimitStatus, which
        /// frmConfig_Load reads to check the box.
        /// </summary>
        private async Task ChangeHotBreakLimitControlStatus()
        {
            try
            {
                int st = 0;
                if (chkHotBreakLimitControl.Checked == true) st = 1;
                JObject parameter = Newtonsoft.Json.Linq.JObject.FromObject(new
                {
                    status = st,
                    updateuser = User.UserName,
                    updatemachine = System.Environment.MachineName.ToString()
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                var url = Globals.BaseURL + "config/updateHotBreakLimitControl";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                var result = response.Content.ReadAsStringAsync().Result;

                JObject ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    Globals.HotBreakLimitStatus = st;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Same steps for chkSelfRegistration; a "Success" reply sets
        /// Globals.UseUserSelfRegistration, which frmConfig_Load reads back on the next load.
        /// </summary>
        private async Task ChangeSelfRegistrationStatus()
        {
            try
            {
                int st = 0;
                if (chkSelfRegistration.Checked == true) st = 1;
                JObject parameter = Newtonsoft.Json.Linq.JObject.FromObject(new
                {
                    status = st,
                    updateuser = User.UserName,
                    updatemachine = System.Environment.MachineName.ToString()
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                var url = Globals.BaseURL + "config/updateSelfRegistrationControl";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                var result = response.Content.ReadAsStringAsync().Result;

                JObject ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    Globals.UseUserSelfRegistration = st;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Same steps for chk2DHotControl, posting to the updateHotControl endpoint and storing the
        /// status in Globals.HotControl on success.
        /// </summary>
        private async Task ChangeHotControlStatus()
        {
            try
            {
                int st = 0;
                if (chk2DHotControl.Checked == true) st = 1;
                JObject parameter = Newtonsoft.Json.Linq.JObject.FromObject(new
                {
                    status = st,
                    updateuser = User.UserName,
                    updatemachine = System.Environment.MachineName.ToString()
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                var url= Globals.BaseURL + "config/updateHotControl";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                var result = response.Content.ReadAsStringAsync().Result;

                JObject ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    Globals.HotControl = st;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Same steps for chk3DHotControl; on success Globals.D3HotControl takes the posted value,
        /// which frmConfig_Load maps back to the check box.
        /// </summary>
        private async Task Change3DHotControlStatus()
        {
            try
            {
                int st = 0;
                if (chk3DHotControl.Checked == true) st = 1;
                JObject parameter = Newtonsoft.Json.Linq.JObject.FromObject(new
                {
                    status = st,
                    updateuser = User.UserName,
                    updatemachine = System.Environment.MachineName.ToString()
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                var url = Globals.BaseURL + "config/update3DHotControl";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                var result = response.Content.ReadAsStringAsync().Result;

                JObject ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    Globals.D3HotControl = st;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Same steps for chk3DOpenBreak; a "Success" reply sets Globals.OpenBreak, whose value 1
        /// checks the box on the next load.
        /// </summary>
        private async Task Change3DOpenBreakStatus()
        {
            try
            {
                int st = 0;
                if (chk3DOpenBreak.Checked == true) st = 1;
                JObject parameter = Newtonsoft.Json.Linq.JObject.FromObject(new
                {
                    status = st,
                    updateuser = User.UserName,
                    updatemachine = System.Environment.MachineName.ToString()
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                var url = Globals.BaseURL + "config/update3DOpenBreakControl";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                var result = response.Content.ReadAsStringAsync().Result;

                JObject ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    Globals.OpenBreak = st;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// The value returned by SaveSlipSetting is kept in a local and not awaited, so the click
        /// handler returns at once.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
           var t = SaveSlipSetting();
        }
        /// <summary>
        /// Fills the form in a fixed order: starts the two data loads, copies stored limits and
        /// descriptions, sets channel-dependent visibility, builds the period labels, puts fixed
        /// default rates in the rate boxes, maps the paper size, sets check boxes from 0/1 flags,
        /// applies owner-only visibility, and finally starts the member list load.
        /// </summary>
        private void frmConfig_Load(object sender, EventArgs e)
        {
            isLoading = true;
            // Neither returned task is awaited, so the lines below run as soon as each call
            // reaches its first await and read whatever Globals holds at that moment.
            var t=GetConfigData();
            var t1 = GetCacheData();
            // The "#,##0" format groups thousands with the current culture's separator and shows
            // no decimals, so a stored 1234567.8 appears as "1,234,568" and 0 appears as "0".
            txt2DALimit.Text = Globals.D2ALIMIT.ToString("#,##0");
            txt2DBLimit.Text = Globals.D2BLIMIT.ToString("#,##0");
            txt3DLimit.Text = Globals.D3LIMIT.ToString("#,##0");
            txt3D2Limit.Text = Globals.D32LIMIT.ToString("#,##0");
            txt3D2Comission.Text = Globals.D32Commission.ToString("#,##0");
            txt3D2Factor.Text = Globals.D32Factor.ToString("#,##0");
            txtUnit.Text = Globals.UNIT.ToString("#,##0");
            txtMBA.Text = Globals.MBA.ToString("#,##0");
            // The decimal place count uses the same grouping format, so a value of 2 simply shows
            // "2".
            txtDecimalPlace.Text = Globals.NumberOfDecimalPlace.ToString("#,##0");
            // Description strings are copied as they are; a null description leaves its text box
            // empty.
            txtPeriodType11Desc.Text = Globals.PeriodType11Desc;
            txtPeriodType11Desc2.Text = Globals.PeriodType11Desc2;
            txtPeriodType12Desc.Text = Globals.PeriodType12Desc;
            txtPeriodType12Desc2.Text = Globals.PeriodType12Desc2;
            txtPeriodType21Desc.Text = Globals.PeriodType21Desc;
            txtPeriodType21Desc2.Text = Globals.PeriodType21Desc2;
            txtPeriodType22Desc.Text = Globals.PeriodType22Desc;
            txtPeriodType22Desc2.Text = Globals.PeriodType22Desc2;
            txtPeriodType13Desc.Text = Globals.PeriodType13Desc;
            txtPeriodType13Desc2.Text = Globals.PeriodType13Desc2;
            txtPeriodType14Desc.Text = Globals.PeriodType14Desc;
            txtPeriodType15Desc.Text = Globals.PeriodType15Desc;
            txtPeriodType16Desc.Text = Globals.PeriodType16Desc;
            txtPeriodType17Desc.Text = Globals.PeriodType17Desc;
            txtPeriodType18Desc.Text = Globals.PeriodType18Desc;
            txtDimension4Desc.Text = Globals.Dimension4Desc;
            txt3DNDesc.Text = Globals.D3NewChannelDesc;
            txt4DDesc.Text = Globals.D4ChannelDesc;
            // The new 3D channel's description controls and its break check box are shown only
            // when Use3DNewChannel is exactly 1; any other value hides all four.
            if (Globals.Use3DNewChannel == 1)
            {
                lbl3DNDesc.Visible = true;
                txt3DNDesc.Visible = true;
                cmd3DNUpdateDesc.Visible = true;
                chk3DNOverBreak.Visible = true;
                // The check box caption starts with the channel description, so renaming the
                // channel in Globals changes this caption on the next load.
                chk3DNOverBreak.Text = Globals.D3NewChannelDesc + " Main ဘရိတ်ချုပ်မည်။";
            }
            else
            {
                lbl3DNDesc.Visible = false;
                txt3DNDesc.Visible = false;
                cmd3DNUpdateDesc.Visible = false;
                chk3DNOverBreak.Visible = false;
            }
            // The 4D description controls follow the same rule: visible only when Use4D equals 1.
            if (Globals.Use4D == 1)
            {
                lbl4DDesc.Visible = true;
                txt4DDesc.Visible = true;
                cmd4DUpdateDesc.Visible = true;
            }
            else
            {
                lbl4DDesc.Visible = false;
                txt4DDesc.Visible = false;
                cmd4DUpdateDesc.Visible = false;
            }
            // The caption starts with Dimension4Desc and is set whatever user type is logged in;
            // the owner block below decides its visibility.
            chk3D2OverBreak.Text = Globals.Dimension4Desc + " Main ဘရိတ်ချုပ်မည်။";
            // Each label is a fixed prefix followed by a period description in parentheses, so a
            // PeriodType11Desc2 of "Morning" ends the text with "(Morning)". The A labels use
            // period 11, the B labels period 12 and the 1 labels period 13.
            lblD2ACor.Text = "2D ကော်(" + Globals.PeriodType11Desc2 + ")";
            lblD2AOnCor.Text = "2D Online ကော်(" + Globals.PeriodType11Desc2 + ")";
            lblD2AFactor.Text = "2D အဆ(" + Globals.PeriodType11Desc2 + ")";
            lblD2BCor.Text = "2D ကော်(" + Globals.PeriodType12Desc2 + ")";
            lblD2BOnCor.Text = "2D Online ကော်(" + Globals.PeriodType12Desc2 + ")";
            lblD2BFactor.Text = "2D အဆ(" + Globals.PeriodType12Desc2 + ")";
            lblD21Cor.Text = "2D ကော်(" + Globals.PeriodType13Desc2 + ")";
            lblD21OnCor.Text = "2D Online ကော်(" + Globals.PeriodType13Desc2 + ")";
            lblD21Factor.Text = "2D အဆ(" + Globals.PeriodType13Desc2 + ")";

            // The break, hot percent and hot break labels use the same three period descriptions,
            // so the 2D rate and break tabs name periods the same way.
            lblD2ABreak.Text = "2D ဘရိတ်(" + Globals.PeriodType11Desc2 + ")";
            lblD2AHotPercent.Text = "2D ဟော့အချိုး(" + Globals.PeriodType11Desc2 + ")";
            lblD2AHotBreak.Text = "2D ဟော့ဘရိတ်(" + Globals.PeriodType11Desc2 + ")";
            lblD2BBreak.Text = "2D ဘရိတ်(" + Globals.PeriodType12Desc2 + ")";
            lblD2BHotPercent.Text = "2D ဟော့အချိုး(" + Globals.PeriodType12Desc2 + ")";
            lblD2BHotBreak.Text = "2D ဟော့ဘရိတ်(" + Globals.PeriodType12Desc2 + ")";
            lblD21Break.Text = "2D ဘရိတ်(" + Globals.PeriodType13Desc2 + ")";
            lblD21HotPercent.Text = "2D ဟော့အချိုး(" + Globals.PeriodType13Desc2 + ")";
            lblD21HotBreak.Text = "2D ဟော့ဘရိတ်(" + Globals.PeriodType13Desc2 + ")";

            // These rate boxes always start with fixed numbers rather than values read from
            // Globals, whatever was saved before.
            txt2DComission.Text = "15";
            txt2DFactor.Text = "80";
            txt3DComission.Text = "30";
            txt3DFactor.Text = "550";

            txt2DOnlineCor.Text = "15";
            txt3DOnlineCor.Text = "30";
            txt2DBCommission.Text = "15";
            txt2DBOnlineCor.Text = "15";
            txt2DBFactor.Text = "80";

            // Each 2D period starts with break and hot break at 0 and hot percent at 10; the 3D
            // group below uses 30 for its hot percent.
            txtD2ABreak.Text = "0";
            txtD2AHotPercent.Text = "10";
            txtD2AHotBreak.Text = "0";

            txtD2BBreak.Text = "0";
            txtD2BHotPercent.Text = "10";
            txtD2BHotBreak.Text = "0";

            txtD21Break.Text = "0";
            txtD21HotPercent.Text = "10";
            txtD21HotBreak.Text = "0";

            txtD3Break.Text = "0";
            txtD3HotPercent.Text = "30";
            txtD3HotBreak.Text = "0";

            // The combo's item order must match these indexes: 0, 1, 2 and 3 select the two paper
            // widths, each without and then with two columns.
            switch (PrinterSetting.SlipPaperSize)
            {
                case SlipPrinterPaperSize.p2_2inch:
                    cboSlipPaperSize.SelectedIndex = 0;
                    break;
                case SlipPrinterPaperSize.p3_5inch:
                    cboSlipPaperSize.SelectedIndex = 1;
                    break;
                case SlipPrinterPaperSize.p2_2inchwith2Column:
                    cboSlipPaperSize.SelectedIndex = 2;
                    break;
                case SlipPrinterPaperSize.p3_5inchwith2Column:
                    cboSlipPaperSize.SelectedIndex = 3;
                    break;
                // Any paper size not listed above falls back to index 0, the first item.
                default:
                    cboSlipPaperSize.SelectedIndex = 0;
                    break;

            }

           

            // Owners never see the voucher check box but do see the data delete controls; every
            // other user type gets the reverse.
            if (User.UserType == UserType.Owner)
            {
                chkPrintVoucher.Visible = false;

                lblDataDelete.Visible = true;
                cmdDataDelete.Visible = true;
            }
            else
            {
                chkPrintVoucher.Visible = true;
                // Only a UserPrintVoucher of exactly 1 checks the box; 0 or any other value leaves
                // it unchecked.
                if(User.UserPrintVoucher==1)
                {
                    chkPrintVoucher.Checked = true;
                }
                else
                {
                    chkPrintVoucher.Checked = false;
                }
                lblDataDelete.Visible = false;
                cmdDataDelete.Visible = false;
            }
            // Slip text and SMS address and port come from their own static setting stores, not
            // from Globals.
            txtSlipHeader.Text = PrinterSetting.SlipHeader;
            txtSlipFooter.Text = PrinterSetting.SlipFooter;

            txtSMSIPAddress.Text = SMSSetting.IPAddress;
            txtSMSPort.Text = SMSSetting.Port;

            // Each check box below mirrors one 0/1 setting: exactly 1 checks it, and every other
            // value, including 0 and negatives, clears it.
            if(Globals.AllowMultiUser==1)
            {
                chkMultiUser.Checked = true;
            }
            else
            {
                chkMultiUser.Checked = false;
            }

            if (Globals.HotControl==1)
            {
                chk2DHotControl.Checked = true;
            }
            else
            {
                chk2DHotControl.Checked = false;
            }

            if (Globals.D3HotControl == 1)
            {
                chk3DHotControl.Checked = true;
            }
            else
            {
                chk3DHotControl.Checked = false;
            }

            if (Globals.OpenBreak == 1)
            {
                chk3DOpenBreak.Checked = true;
            }
            else
            {
                chk3DOpenBreak.Checked = false;
            }

            if (Globals.D2LimitOverAllBreak == 1)
            {
                chk2DOverBreak.Checked = true;
            }
            else
            {
                chk2DOverBreak.Checked = false;
            }

            if (Globals.D3LimitOverAllBreak == 1)
            {
                chk3DOverBreak.Checked = true;
            }
            else
            {
                chk3DOverBreak.Checked = false;
            }

            if (Globals.HotBreakLimitStatus == 1)
            {
                chkHotBreakLimitControl.Checked = true;
            }
            else
            {
                chkHotBreakLimitControl.Checked = false;
            }
            if (Globals.SMSUserNameHeadingStatus == 1)
            {
                chkStatus6.Checked = true;
            }
            else
            {
                chkStatus6.Checked = false;
            }
             // chk3DNOverBreak is set from D3NLimitOverAllBreak even when the new channel is off
             // and the box stays hidden.
             if(Globals.D3NLimitOverAllBreak==1)
            {
                chk3DNOverBreak.Checked = true;
            }
            else
            {
                chk3DNOverBreak.Checked = false;
            }
            if (Globals.UseUserSelfRegistration == 1)
            {
                chkSelfRegistration.Checked = true;
            }
            else
            {
                chkSelfRegistration.Checked = false;
            }
            // Owner-only switches and lock buttons are shown for owners and hidden for every other
            // user type.
            if (User.UserType == UserType.Owner)
            {
                chk2DHotControl.Visible = true;
                chk3DHotControl.Visible = true;
                chk3DOpenBreak.Visible = true;
                chk2DOverBreak.Visible = true;
                chk3DOverBreak.Visible = true;
                chk3D2OverBreak.Visible = true;
                // chk3DNOverBreak is not hidden in this branch, so when the new channel is off it
                // stays hidden from the earlier Use3DNewChannel check.
                if (Globals.Use3DNewChannel == 1)
                {
                    chk3DNOverBreak.Visible = true;
                }
                chkMultiUser.Visible = true;
                chkHotBreakLimitControl.Visible = true;
                chkSelfRegistration.Visible = true;
                btnAllLock.Visible = true;
                btnAllUnlock.Visible = true;
                btnLock.Visible = true;
                btnUnlock.Visible = true;
            }
            else
            {
                chk3DOpenBreak.Visible = false;
                chk2DHotControl.Visible = false;
                chk3DHotControl.Visible = false;
                chk2DOverBreak.Visible = false;
                chk3DOverBreak.Visible = false;
                chk3D2OverBreak.Visible = false;
                chk3DNOverBreak.Visible = false;
                chkMultiUser.Visible = false;
                chkHotBreakLimitControl.Visible = false;
                chkSelfRegistration.Visible = false;
                btnAllLock.Visible = false;
                btnAllUnlock.Visible = false;
                btnLock.Visible = false;
                btnUnlock.Visible = false;
            }
            // Setting index 0 needs at least one item in cboDataDelete; an empty list would throw
            // ArgumentOutOfRangeException here.
            cboDataDelete.SelectedIndex = 0;

            if (User.UserType == UserType.Owner)
            {
                chk2DHotControl.Visible = true;
                chk3DOpenBreak.Visible = true;
            }
            else
            {
                chk3DOpenBreak.Visible = false;
                chk2DHotControl.Visible = false;
            }
            // The member list loads in the background; isLoading is cleared on the next line,
            // before the list arrives.
            var t3 = LoadComboMember();
            isLoading = false;
        }

        /// <summary>
        /// Gets the member list from one of two admin endpoints, chosen by user type, and binds it
        /// to cboMember with unkid as the value and username as the text.
        /// </summary>
        private async Task LoadComboMember()
        {
            try
            {
                string url = "";
                // Owners and every other user type call different endpoints, so the list an owner
                // sees can differ from the list an admin sees.
                if (User.UserType == UserType.Owner)
                {
                    url = Globals.BaseURL + "admin/getAgentComboForOwnerForAn";
                }
                else
                {
                    url = Globals.BaseURL + "admin/getAgentComboForAdminForAn";
                }
                // This line changes DefaultRequestHeaders on the shared Globals.httpClient, so the
                // Accept header also goes out with later requests from any code that uses that
                // client.
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = await Globals.httpClient.GetAsync(url);
                // The body is read before the status check, so an error status still reads its
                // body and then throws from EnsureSuccessStatusCode into the catch without binding
                // anything.
                var result = response.Content.ReadAsStringAsync().Result;
                response.EnsureSuccessStatusCode();
                // Clearing affects only this response's headers, not the client's default request
                // headers.
                response.Headers.Clear();
                // The JSON is expected to be an array of objects whose property names match
                // ComboUser; a body of "null" gives a null list.
                comboUsers = JsonConvert.DeserializeObject<List<ComboUser>>(result);
                // DataSource is set before ValueMember and DisplayMember, so the combo binds first
                // and then switches to the unkid and username properties for its values and its
                // text.
                cboMember.DataSource = comboUsers;
                cboMember.ValueMember = "unkid";
                cboMember.DisplayMember = "username";
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
    }
}
