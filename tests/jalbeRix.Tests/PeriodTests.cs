/*
 * Exercises the owner's period screens and how a closed or suspended period affects selling. The
 * TestServer's Store holds periods, sales and users as JSON objects that the tests read and change
 * directly. Message boxes are captured, and confirmations are answered Yes where a test sets that.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace jalbeRix.Tests
{
    public class PeriodTests
    {
        [Fact]
        public void OwnerOpensClosesAndSuspendsAPeriod()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
            {
                s.SignIn("owner");
                frmPeriodList f = new frmPeriodList();
                f.Show();
                DataGridView grid = Ui.Find<DataGridView>(f, "dgvPeriod");
                // The list starts with eight periods. Choosing dimension 2 filters it to two, and
                // opening a new period of type 2 adds a third row.
                Ui.WaitFor(() => grid.Rows.Count == 8);
                Ui.Find<ComboBox>(f, "cboDimension").SelectedValue = 2;
                Ui.WaitFor(() => grid.Rows.Count == 2);
                Ui.Find<ComboBox>(f, "cboPeriodType").SelectedValue = 2;
                Ui.Find<Button>(f, "cmdOpen").PerformClick();
                Ui.WaitFor(() => grid.Rows.Count == 3);
                // The newly opened period is the last one in the store, and it starts with status
                // 0.
                JObject opened = s.Store.Periods.Last();
                Assert.Equal(2, (int)opened["dimension"]);
                Assert.Equal(2, (int)opened["periodtype"]);
                Assert.Equal(0, (int)opened["status"]);

                // Row 0 holds the newly opened period, since closing that row is what turns
                // opened's status to 1.
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Ui.Find<Button>(f, "cmdClose").PerformClick();
                Ui.WaitFor(() => (string)grid.Rows[0].Cells["colStatus"].Value == "ပိတ်");
                Assert.Equal(1, (int)opened["status"]);
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Ui.Find<Button>(f, "cmdSuspend").PerformClick();
                // Suspending sets the period's suspend flag and leaves its closed status at 1.
                Ui.WaitFor(() => (int)opened["suspend"] == 1);
                Assert.Equal(1, (int)opened["status"]);
                f.Close();
            }
        }

        [Fact]
        public void ClosingKeepsTheWinningNumberAndCountsTheHits()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
            {
                s.SignIn("owner");
                JObject period = s.Store.OpenPeriod(1, 1);
                // The period gets two sales, 57 for 500 and 58 for 700, and only 57 will match the
                // winning number.
                s.Store.Sales.Add(new JObject { ["period"] = period["unkid"], ["code"] = "57", ["amount"] = 500.0 });
                s.Store.Sales.Add(new JObject { ["period"] = period["unkid"], ["code"] = "58", ["amount"] = 700.0 });
                frmShowPeriod f = new frmShowPeriod();
                f.Show();
                DataGridView grid = Ui.Find<DataGridView>(f, "dgvPeriod");
                Ui.WaitFor(() => grid.Rows.Count == s.Store.Periods.Count);
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["colUnkid"].Value.ToString() == period["unkid"].ToString());
                grid.CurrentCell = row.Cells["colDescription"];

                // A 2D period wins with two digits: three are refused before anything is sent.
                Ui.Find<TextBox>(f, "txtWinNo").Text = "573";
                Ui.Find<Button>(f, "cmdProcess").PerformClick();
                // The text is matched exactly as shown. Status 0 proves the period was not closed.
                Assert.Equal("Invlid Value", boxes.Texts.Single());
                Assert.Equal(0, (int)period["status"]);

                Ui.Find<TextBox>(f, "txtWinNo").Text = "57";
                Ui.Find<Button>(f, "cmdProcess").PerformClick();
                // With 57, the period is closed and marked over. The result counts one hit worth
                // 500, because the 700 sale on 58 does not match.
                Ui.WaitFor(() => Ui.Find<DataGridView>(f, "dgvProcess").Rows.Count == 1);
                Assert.Equal("57", (string)period["winno"]);
                Assert.Equal(1, (int)period["status"]);
                Assert.Equal(1, (int)period["isover"]);
                Assert.Equal("Hit: 1  500", Ui.Find<Label>(f, "lblResult").Text);
                f.Close();
            }
        }
        [Fact]
        public void ASaleIsRefusedOnceItsPeriodIsClosed()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                s.SignIn("agent");
                frmD2SalesAgent f = new frmD2SalesAgent();
                f.dimension = 1;
                f.PeriodType = 1;
                f.NewChannel = 0;
                f.Show();
                ComboBox cbo = Ui.Find<ComboBox>(f, "cboCustomer");
                // The member list fills after the form opens, and choosing member 4 enables the
                // code box.
                Ui.WaitFor(() => cbo.Items.Count > 1);
                cbo.SelectedValue = 4;
                TextBox txtCode = Ui.Find<TextBox>(f, "txtCode"), txtPrice = Ui.Find<TextBox>(f, "txtPrice");
                Ui.WaitFor(() => txtCode.Enabled);
                // The owner closes the period (frmPeriodList) while the agent's screen is open.
                s.Store.OpenPeriod(1, 1)["status"] = 1;
                txtCode.Text = "12";
                Ui.Raise(txtCode, "OnKeyDown", new KeyEventArgs(Keys.Return));
                txtPrice.Text = "500";
                Ui.Raise(txtPrice, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Ui.WaitFor(() => boxes.Texts.Count > 0);
                Assert.Empty(s.Store.Sales);
                f.Dispose();
            }
        }
        [Fact]
        public void TheOwnersEmergencyButtonSuspendsThePeriodsAndLocksTheUsers()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                s.SignIn("owner");
                frmMain menu = Application.OpenForms.OfType<frmMain>().Single();
                Ui.Find<Button>(menu, "button1").PerformClick();
                // The wait covers all three effects together: every period suspended, user 3
                // locked and the exit code set to 1.
                Ui.WaitFor(() => s.Store.Periods.All(p => (int)p["suspend"] == 1) && (int)s.Store.User(3)["lockstatus"] == 1 && Environment.ExitCode == 1);
                Assert.Equal(1, Environment.ExitCode);
                // Environment.ExitCode belongs to the whole test process, so it is set back to 0
                // so it does not become the runner's exit code.
                Environment.ExitCode = 0;
            }
        }
    }
}
