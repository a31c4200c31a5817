/*
 * Lets the signed-in user set a new password. cmdSave_Click checks that the two boxes are filled
 * and match, then posts the password with the user's id, name and machine name on the shared
 * Globals.httpClient. It closes the form only on a Success reply.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frmChangePassword : Form
    {
        public frmChangePassword()
        {
            InitializeComponent();
        }

        private void frmChangePassword_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
        }

        private async void cmdSave_Click(object sender, EventArgs e)
        {
            // Only empty text is refused, so a password of spaces passes.
            if (txtPassword.Text.Length == 0)
            {
                MessageBox.Show("Invalid Password!");
                txtPassword.Focus();
                return;
            }
            // Ordinal, case-sensitive comparison; focus goes to the confirm box so only that one
            // needs retyping.
            if (txtPassword.Text != txtConfirmPassword.Text)
            {
                MessageBox.Show("Password မတူပါ");
                txtConfirmPassword.Focus();
                return;
            }
            try
            {
                // memberID is always the signed-in user's id, so this form cannot change another
                // user's password.
                JObject parameter = JObject.FromObject(new
                {
                    memberID = User.Userunkid,
                    newPassword = txtPassword.Text,
                    user = User.UserName,
                    host = Environment.MachineName
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "config/resetPwdForAn", data);
                JObject ret = JObject.Parse(await response.Content.ReadAsStringAsync());
                // A non-Success reply gives no message and leaves the form open with both boxes
                // filled.
                if (ret["Result"].ToString() == "Success")
                {
                    MessageBox.Show("Updated Successfully!");
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Covers request failures and replies that are not JSON or lack Result.
                MessageBox.Show(ex.Message);
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
