/*
 * Signs each user type in through the TestServer and checks that the expected menu form opens and
 * that one of its buttons reaches the expected screen. Each test then closes the menu and waits
 * for the logout entry in the server log. SignInTo waits until the menu has reloaded two static
 * settings, and OpensModal closes a modal screen from inside its own message loop so the click can
 * return.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace jalbeRix.Tests
{
    /// <summary>Each user type signs in through frmLogin to its own main menu.</summary>
    public class MainMenuTests
    {
        /// <summary>Signs in, waits for the menu's period and slip settings, and returns the menu.</summary>
        private static T SignInTo<T>(TestServer s, string login) where T : Form
        {
            // These statics keep their values from any earlier sign-in in the same process, so
            // they are reset first; otherwise the wait below could pass before this menu had
            // loaded them.
            Globals.PeriodD2A = 0;
            PrinterSetting.SlipHeader = "";
            s.SignIn(login);
            T menu = Application.OpenForms.OfType<T>().Single();
            // The menu counts as ready once its 2D period id matches the store's period for
            // arguments 1, 1 and the slip header has been read.
            Ui.WaitFor(() => Globals.PeriodD2A == (int)s.Store.OpenPeriod(1, 1)["unkid"] && PrinterSetting.SlipHeader == "jalbeRix");
            return menu;
        }

        /// <summary>Clicks a button whose screen opens modally, and returns that screen's type once it shows.</summary>
        private static Form OpensModal(Button b)
        {
            Form shown = null;
            // A Windows Forms timer ticks on the UI thread, so it keeps running inside the modal
            // screen's message loop while PerformClick below is still blocked.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (o, e) =>
            {
                shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (shown == null)
                    return;
                t.Stop();
                // Closing the screen ends its modal loop and lets PerformClick return. If no modal
                // screen shows, the click returns on its own and shown stays null, which the
                // callers' NotNull assertions catch.
                shown.Close();
            };
            t.Start();
            b.PerformClick();
            t.Dispose();
            return shown;
        }

        /// <summary>Closing the menu signs the user out; the program then ends.</summary>
        private static void SignsOut(TestServer s, Form menu)
        {
            menu.Close();
            Ui.WaitFor(() => s.Store.Log.Contains("logout " + User.Userunkid));
        }

        [Fact]
        public void OwnerMenuOpensTheUserList()
        {
            using (TestServer s = new TestServer())
            {
                frmMain menu = SignInTo<frmMain>(s, "owner");
                Ui.Find<Button>(menu, "cmdUser").PerformClick();
                Ui.WaitFor(() => Application.OpenForms.OfType<frmUserList>().Any());
                SignsOut(s, menu);
            }
        }

        [Fact]
        public void AdminMenuOpensTheClosing()
        {
            using (TestServer s = new TestServer())
            {
                frmMainForAdmin menu = SignInTo<frmMainForAdmin>(s, "admin");
                Ui.Find<Button>(menu, "cmdProcess").PerformClick();
                Ui.WaitFor(() => Application.OpenForms.OfType<frmShowPeriod>().Any());
                SignsOut(s, menu);
            }
        }

        [Fact]
        public void AgentMenuOpensTheAgents2DSales()
        {
            using (TestServer s = new TestServer())
            {
                frmMainForAgent menu = SignInTo<frmMainForAgent>(s, "agent");
                frmD2SalesAgent sales = OpensModal(Ui.Find<Button>(menu, "cmd2DA")) as frmD2SalesAgent;
                Assert.NotNull(sales);
                Assert.Equal(1, sales.dimension);
                Assert.Equal(1, sales.PeriodType);
                SignsOut(s, menu);
            }
        }

        [Fact]
        public void CustomerMenuOpensTheCustomers3DSales()
        {
            using (TestServer s = new TestServer())
            {
                // The customer login lands on the same menu type as the agent, but here the 3D
                // button is expected to open the customer's sales form.
                frmMainForAgent menu = SignInTo<frmMainForAgent>(s, "customer");
                frm3DSalesCustomer sales = OpensModal(Ui.Find<Button>(menu, "cmd3D")) as frm3DSalesCustomer;
                Assert.NotNull(sales);
                Assert.Equal(3, sales.dimension);
                SignsOut(s, menu);
            }
        }

        [Fact]
        public void SharePartnerMenuOpensThe2DLedger()
        {
            using (TestServer s = new TestServer())
            {
                frmMainSharePartner menu = SignInTo<frmMainSharePartner>(s, "partner");
                Ui.Find<Button>(menu, "cmd2DA").PerformClick();
                Ui.WaitFor(() => Application.OpenForms.OfType<frm2DLedger>().Any(f => f.Period == Globals.PeriodD2A));
                SignsOut(s, menu);
            }
        }

        [Fact]
        public void SharePartnerMenuOpensAndRefreshesThe3DLedger()
        {
            using (TestServer s = new TestServer())
            {
                frmMainSharePartner menu = SignInTo<frmMainSharePartner>(s, "partner");
                // Code 123 for 1000 is expected in row 23, column col1, and later 456 for 900 in
                // row 56, column col4. The 100 rows therefore follow the last two digits, and the
                // column follows the first digit.
                s.Sale(3, 3, 3, "123", 1000);
                Ui.Find<Button>(menu, "cmd3D").PerformClick();
                frm3DLedger l = Application.OpenForms.OfType<frm3DLedger>().Single();
                Assert.Equal(Globals.PeriodD3, l.Period);
                DataGridView g = Ui.Find<DataGridView>(l, "dgv");
                Ui.WaitFor(() => g.Rows.Count == 100 && (string)g.Rows[23].Cells["col1"].Value == "1,000");
                s.Sale(3, 3, 3, "456", 900);
                // A second click is expected to refresh the ledger already open rather than add
                // another, as the Single check confirms. Its title then shows the largest amount,
                // 1,000, and the sum 1,000 + 900 = 1,900.
                Ui.Find<Button>(menu, "cmd3D").PerformClick();
                Ui.WaitFor(() => (string)g.Rows[56].Cells["col4"].Value == "900");
                Assert.EndsWith("| Max : 1,000 | Total : 1,900", l.Text);
                Assert.Single(Application.OpenForms.OfType<frm3DLedger>());
                SignsOut(s, menu);
            }
        }
    }
}
