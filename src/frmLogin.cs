/*
 * Signs a user in: it checks both fields, posts the trimmed login ID and the password, and on a
 * Success reply fills the static User from the last row of Data. It then copies Config values into
 * Globals fields of the same name, keeps the token, and opens the main menu for the user's type
 * while this form hides. The shared HttpClient is made on the first attempt and reused by later
 * calls. The OK button is disabled while the request runs and the finally block enables it again.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private async void cmdOK_Click(object sender, EventArgs e)
        {
            // Only the login ID is trimmed, so a password made of spaces passes this check.
            if (txtLoginID.Text.Trim() == "" || txtPassword.Text == "")
            {
                MessageBox.Show("Login ID နှင့် Password ထည့်ပါ!");
                return;
            }
            try
            {
                cmdOK.Enabled = false;
                // Created only once, so the JSON Accept header is added once and later logins
                // reuse the same client.
                if (Globals.httpClient == null)
                {
                    Globals.httpClient = new HttpClient();
                    Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                    Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                }
                // Every request path is appended directly to BaseURL, so it needs to end with the
                // separator.
                Globals.BaseURL = Properties.Settings.Default.BaseURL;
                LoginUser parameter = new LoginUser { loginid = txtLoginID.Text.Trim(), password = txtPassword.Text };
                var data = new StringContent(JsonConvert.SerializeObject(parameter), System.Text.Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "user/loginForAn", data);
                // A non-success HTTP status throws here and the catch shows its message.
                response.EnsureSuccessStatusCode();
                JObject ret = JObject.Parse(await response.Content.ReadAsStringAsync());
                // Wrong credentials clear only the password; the return still runs the finally
                // block.
                if (ret["Result"].ToString() != "Success")
                {
                    MessageBox.Show("Login ID သို့မဟုတ် Password မှားနေပါသည်!");
                    txtPassword.Text = "";
                    txtPassword.Focus();
                    return;
                }
                // Data holds a JSON array as a string and only its last element is used; an empty
                // array gives null, SetUser then throws, and the catch handles it.
                SetUser((JObject)JArray.Parse(ret["Data"].ToString()).Last);
                // Every setting whose name is a Globals field takes the server's value.
                JObject config = JObject.Parse(ret["Config"].ToString());
                // GetFields returns only public fields; each value is converted to the field's
                // type, and a failed conversion throws after SetUser has already run.
                foreach (FieldInfo f in typeof(Globals).GetFields())
                    if (config[f.Name] != null)
                        f.SetValue(null, config[f.Name].ToObject(f.FieldType));
                // Set after the config loop, so these reply values win over any Config entries of
                // the same name.
                Globals.Token = ret["Token"].ToString();
                Globals.vc = ret["vc"].ToString();
                Globals.MyTitle = " - " + User.UserName;
                // Closing this form would end the program (Program.Main), so it only hides; the main
                // menu ends the program when it closes.
                Hide();
                MainMenu().Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                cmdOK.Enabled = true;
            }
        }

        /// <summary>The main menu of the signed-in user's type.</summary>
        private static Form MainMenu()
        {
            // Owner, Admin and SharedPartner get their own menus; every other value, including any
            // number the cast in SetUser accepts, opens the agent menu.
            switch (User.UserType)
            {
                case UserType.Owner:
                    return new frmMain();
                case UserType.Admin:
                    return new frmMainForAdmin();
                case UserType.SharedPartner:
                    return new frmMainSharePartner();
                default:
                    return new frmMainForAgent();
            }
        }

        private static void SetUser(JObject u)
        {
            // Each key must exist and parse as a number, or the exception ends the login in
            // cmdOK_Click's catch; int.Parse and double.Parse use the current culture.
            User.Userunkid = int.Parse(u["unkid"].ToString());
            User.UserType = (UserType)int.Parse(u["usertypeunkid"].ToString());
            User.UserName = u["username"].ToString();
            User.UserLoginID = u["loginid"].ToString();
            User.UserTUserunkid = int.Parse(u["Tuserunkid"].ToString());
            User.UserD2AAccess = int.Parse(u["D2A"].ToString());
            User.UserD2BAccess = int.Parse(u["D2B"].ToString());
            User.UserD21Access = int.Parse(u["D21"].ToString());
            User.UserD3Access = int.Parse(u["D3"].ToString());
            User.UserD3NAccess = int.Parse(u["D3N"].ToString());
            User.UserD4Access = int.Parse(u["D4"].ToString());
            // These two access fields read the stateunkid and countryunkid keys.
            User.UserD32Access = int.Parse(u["stateunkid"].ToString());
            User.UserD33Access = int.Parse(u["countryunkid"].ToString());
            User.CanDoClosing = int.Parse(u["CanDoClosing"].ToString());
            User.CanDoCashReceivedPayment = int.Parse(u["CanDoCashReceivedPayment"].ToString());
            User.UserPrintVoucher = int.Parse(u["printvoucher"].ToString());
            User.UserD2ACommission = double.Parse(u["D2ACommission"].ToString());
            User.UserD2AFactor = double.Parse(u["D2AFactor"].ToString());
            User.UserD2ABreak = double.Parse(u["D2ABreak"].ToString());
            User.UserD2AHotBreak = double.Parse(u["D2AHotBreak"].ToString());
            User.UserD2Per = double.Parse(u["D2APer"].ToString());
            User.UserD2BCommission = double.Parse(u["D2BCommission"].ToString());
            User.UserD2BFactor = double.Parse(u["D2BFactor"].ToString());
            User.UserD2BBreak = double.Parse(u["D2BBreak"].ToString());
            User.UserD2BHotBreak = double.Parse(u["D2BHotBreak"].ToString());
            User.UserD21Break = double.Parse(u["D21Break"].ToString());
            User.UserD3Commission = double.Parse(u["D3Commission"].ToString());
            User.UserD3Factor = double.Parse(u["D3Factor"].ToString());
            User.UserD3Break = double.Parse(u["D3Break"].ToString());
            User.UserD3HotBreak = double.Parse(u["D3HotBreak"].ToString());
            User.UserD3Per = double.Parse(u["D3Per"].ToString());
            User.UserUnit = double.Parse(u["unit"].ToString());
            User.UserMinUnit = double.Parse(u["minunit"].ToString());
            User.UserCreditLimit = double.Parse(u["crlimit"].ToString());
            User.DebitUser = int.Parse(u["debituser"].ToString());
            User.D2SalesLimit = double.Parse(u["D2SalesLimit"].ToString());
            User.D3SalesLimit = double.Parse(u["D3SalesLimit"].ToString());
        }
    }
}
