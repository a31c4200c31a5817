/*
 * Drives the sign-in form against a TestServer and checks both outcomes: a good password hides the
 * form and fills the static User and Globals session values, while a wrong or empty password shows
 * a message box and leaves the form showing.
 */
using System.Windows.Forms;
using Xunit;

namespace jalbeRix.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Returns right after the click without waiting, so each test waits for its own sign of
        /// the result.
        /// </summary>
        private static frmLogin SignIn(string login, string password)
        {
            frmLogin f = new frmLogin();
            f.Show();
            Ui.Find<TextBox>(f, "txtLoginID").Text = login;
            Ui.Find<TextBox>(f, "txtPassword").Text = password;
            Ui.Find<Button>(f, "cmdOK").PerformClick();
            return f;
        }

        [Fact]
        public void GoodPasswordFillsTheSessionAndHidesTheForm()
        {
            using (TestServer s = new TestServer())
            {
                frmLogin f = SignIn("agent", "agent");
                Ui.WaitFor(() => !f.Visible);
                // The agent login gets user id 3, the id that Sales2DTests expects as the
                // customer's agentunkid.
                Assert.Equal(3, User.Userunkid);
                Assert.Equal(UserType.Agent, User.UserType);
                Assert.Equal(100, Globals.MBA);
                Assert.Equal("3D Reduced", Globals.Dimension4Desc);
                Assert.False(string.IsNullOrEmpty(Globals.Token));
                f.Dispose();
            }
        }

        [Fact]
        public void WrongPasswordOrEmptyBoxShowsAMessageAndStays()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                frmLogin f = SignIn("agent", "wrong");
                Ui.WaitFor(() => boxes.Texts.Count == 1);
                // Clearing the password tests the empty-box case on the same form, and the second
                // message box is what the next wait counts.
                Ui.Find<TextBox>(f, "txtPassword").Text = "";
                Ui.Find<Button>(f, "cmdOK").PerformClick();
                Ui.WaitFor(() => boxes.Texts.Count == 2);
                Assert.True(f.Visible);
                f.Dispose();
            }
        }
    }
}
