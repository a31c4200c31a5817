/*
 * Drives the 2D sales forms as a user would, typing a code and a price and pressing Return in each
 * box. It covers the agent selling for member 4, the customer and the ledger customer. Each test
 * checks the lines the TestServer's Store receives as well as the grids and totals on the form.
 * Dialogs that open modally from a click are handled by a Windows Forms timer that finds the
 * dialog, works it and closes it, so the blocked click can return.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using Xunit;

namespace jalbeRix.Tests
{
    public class Sales2DTests
    {
        private static void Key(Control c, Keys k)
        {
            Ui.Raise(c, "OnKeyDown", new KeyEventArgs(k));
        }

        /// <summary>The agent's 2D form as frmMainForAgent opens it, with a member chosen.</summary>
        private static frmD2SalesAgent OpenAgent(TestServer s)
        {
            s.SignIn("agent");
            frmD2SalesAgent f = new frmD2SalesAgent();
            // These are the same dimension 1 and period type 1 that MainMenuTests expects on the
            // form the agent menu opens, and they are set before Show.
            f.dimension = 1;
            f.PeriodType = 1;
            f.NewChannel = 0;
            f.Show();
            ComboBox cbo = Ui.Find<ComboBox>(f, "cboCustomer");
            Ui.WaitFor(() => cbo.Items.Count > 1);
            // Member 4 is the userunkid that saved lines are checked against. Some tests also
            // change member 4's credit limit or phone number in the store.
            cbo.SelectedValue = 4;
            Ui.WaitFor(() => Ui.Find<TextBox>(f, "txtCode").Enabled && Ui.Find<Label>(f, "lblUserUnit").Text != "");
            return f;
        }

        private static void Enter(Form f, string code, string price)
        {
            TextBox txtCode = Ui.Find<TextBox>(f, "txtCode"), txtPrice = Ui.Find<TextBox>(f, "txtPrice");
            txtCode.Text = code;
            Key(txtCode, Keys.Return);
            // A refused code leaves the price box disabled, and returning here skips the price, as
            // happens with 1X9 in RefusedLinesAreNotSaved.
            if (!txtPrice.Enabled)
                return;
            txtPrice.Text = price;
            Key(txtPrice, Keys.Return);
            // The price box is disabled again after a line is handled, whether it was saved or
            // refused, so the next Enter starts from the code box.
            Ui.WaitFor(() => !txtPrice.Enabled);
        }

        [Fact]
        public void AgentSavesASlipOfSeveralLinesAndListsIt()
        {
            using (TestServer s = new TestServer())
            {
                frmD2SalesAgent f = OpenAgent(s);
                // Two lines, 500 and 200, give a current total of 500 + 200 = 900, and 34R is
                // accepted as a code.
                Enter(f, "12", "500");
                Enter(f, "34R", "200");
                DataGridView cur = Ui.Find<DataGridView>(f, "dgvCurrent");
                Ui.WaitFor(() => cur.Rows.Count == 2);
                Assert.Equal(2, s.Store.Sales.Count);
                Assert.Equal(900, s.Store.Sales.Sum(x => (double)x["amount"]));
                Assert.All(s.Store.Sales, x => Assert.Equal(4, (int)x["userunkid"]));
                Assert.Equal("900", Ui.Find<TextBox>(f, "txtCurrentTotal").Text);
                Ui.Find<TabControl>(f, "tabControl1").SelectedIndex = 1;
                DataGridView lst = Ui.Find<DataGridView>(f, "dgvLst");
                // The list grid shows one more row than there are saved lines: three rows here for
                // two lines, and two rows for one line in AgentEditsAListedLine.
                Ui.WaitFor(() => lst.Rows.Count == 3);
                Assert.Equal("900", Ui.Find<TextBox>(f, "txtLstTotal").Text);
                f.Dispose();
            }
        }
        /// <summary>The customer's 2D form as frmMainForAgent opens it.</summary>
        private static frmD2SalesCustomer OpenCustomer(TestServer s)
        {
            s.SignIn("customer");
            frmD2SalesCustomer f = new frmD2SalesCustomer();
            f.dimension = 1;
            f.PeriodType = 1;
            f.NewChannel = 0;
            f.Show();
            Ui.WaitFor(() => Ui.Find<TextBox>(f, "txtLimit").Text == "100,000" && Ui.Find<Label>(f, "lblUserUnit").Text != "Unit");
            return f;
        }

        [Fact]
        public void CustomerSavesASlipAndItsPrintedSlipReachesThePrinter()
        {
            string pdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // Files already in the PDF folder are counted first, so the wait below passes only
            // when this save writes a new file.
            int before = Directory.Exists(pdf) ? Directory.GetFiles(pdf).Length : 0;
            using (TestServer s = new TestServer())
            {
                frmD2SalesCustomer f = OpenCustomer(s);
                Enter(f, "07", "300");
                Enter(f, "45", "100");
                DataGridView cur = Ui.Find<DataGridView>(f, "dgvCurrent");
                Ui.WaitFor(() => cur.Rows.Count == 2);
                Assert.Equal(new[] { "07", "45" }, s.Store.Sales.Select(x => (string)x["code"]));
                // Customer sales carry agentunkid 3, the user id LoginTests gives the agent login.
                Assert.All(s.Store.Sales, x => Assert.Equal(3, (int)x["agentunkid"]));
                Ui.Find<CheckBox>(f, "chkPrintVoucher").Checked = true;
                Ui.Find<Button>(f, "cmdSave").PerformClick();
                Ui.WaitFor(() => cur.Rows.Count == 0);
                Ui.WaitFor(() => Directory.Exists(pdf) && Directory.GetFiles(pdf).Length > before, 30000);
                Ui.Find<TabControl>(f, "tabControl1").SelectedIndex = 1;
                Ui.Find<Button>(f, "cmdLstRefresh").PerformClick();
                // After the save empties the current grid, the list tab shows both lines together:
                // 300 + 100 = 400.
                Ui.WaitFor(() => Ui.Find<TextBox>(f, "txtLstTotal").Text == "400");
                f.Dispose();
            }
        }

        [Fact]
        public void AgentDeletesASavedLine()
        {
            using (TestServer s = new TestServer())
            {
                frmD2SalesAgent f = OpenAgent(s);
                Enter(f, "12", "500");
                Enter(f, "13", "600");
                DataGridView cur = Ui.Find<DataGridView>(f, "dgvCurrent");
                Ui.WaitFor(() => cur.Rows.Count == 2);
                // Row 1 is the second line, code 13 for 600. Deleting it leaves code 12 and a
                // total of 500.
                Ui.Raise(cur, "OnCellContentClick", new DataGridViewCellEventArgs(cur.Columns["colCurrentAction"].Index, 1));
                Ui.WaitFor(() => cur.Rows.Count == 1);
                Assert.Equal("12", (string)s.Store.Sales.Single()["code"]);
                Assert.Equal("500", Ui.Find<TextBox>(f, "txtCurrentTotal").Text);
                f.Dispose();
            }
        }

        [Fact]
        public void LedgerLabelOpensTheLedgerOfTheFormsPeriod()
        {
            using (TestServer s = new TestServer())
            {
                frmD2SalesAgent f = OpenAgent(s);
                Enter(f, "12", "500");
                Ui.WaitFor(() => s.Store.Sales.Count == 1);
                Ui.Find<Button>(f, "cmdRefreshAll").PerformClick();
                DataGridView ledger = Ui.Find<DataGridView>(f, "dgvLedger");
                Ui.WaitFor(() => ledger.Rows.Count == 1 && (string)ledger.Rows[0].Cells[0].Value == "12");
                // Clicking this label opens the ledger for the period of the saved line, with
                // dimension 1.
                Ui.Raise(Ui.Find<Label>(f, "label3"), "OnClick", EventArgs.Empty);
                frm2DLedger l = Application.OpenForms.OfType<frm2DLedger>().Single();
                Assert.Equal((int)s.Store.Sales[0]["period"], l.Period);
                Assert.Equal(1, l.Dimension);
                l.Dispose();
                f.Dispose();
            }
        }

        [Fact]
        public void RefusedLinesAreNotSaved()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                // Code 55 is added as an fblock entry before the form opens, so it is refused when
                // typed.
                s.Store.Codes.Add(new JObject { ["kind"] = "fblock", ["dimension"] = 1, ["code"] = "55", ["amount"] = 0 });
                frmD2SalesAgent f = OpenAgent(s);
                Enter(f, "12", "100001");
                Ui.WaitFor(() => boxes.Texts.Contains("Can't Save Over Limit!"));
                Enter(f, "55", "100");
                Ui.WaitFor(() => boxes.Texts.Contains("ထိပ်ပိတ်ဂဏန်းဖြစ်၍ မရတော့ပါ!"));
                // 1X9 is refused at the code box without a message box, so the price box never
                // becomes enabled.
                Enter(f, "1X9", "100");
                Assert.False(Ui.Find<TextBox>(f, "txtPrice").Enabled);
                // With member 4's credit limit lowered to 500, a 600 line is refused without a
                // third message box. The wait for the cleared code box shows the line has been
                // handled.
                s.Store.User(4)["crlimit"] = 500;
                Enter(f, "33", "600");
                Ui.WaitFor(() => Ui.Find<TextBox>(f, "txtCode").Text == "");
                Assert.Empty(s.Store.Sales);
                Assert.Equal(0, Ui.Find<DataGridView>(f, "dgvCurrent").Rows.Count);
                // Only the over-limit and 55 refusals showed message boxes, and none of the four
                // lines reached the store or the current grid.
                Assert.Equal(2, boxes.Texts.Count);
                f.Dispose();
            }
        }
        [Fact]
        public void LedgerCustomerBooksAWholeLedger()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                s.SignIn("ledger");
                frmD2SalesCustomer f = new frmD2SalesCustomer();
                f.dimension = 1;
                f.PeriodType = 1;
                f.Show();
                Ui.WaitFor(() => Ui.Find<Label>(f, "lblUserUnit").Text != "Unit");
                // The ledger input opens modally from btnBook, so this timer fills it and clicks
                // its save while the click below is still blocked.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (a, b) =>
                {
                    frm2DLedgerInput d = Application.OpenForms.OfType<frm2DLedgerInput>().FirstOrDefault();
                    if (d == null || !d.Visible)
                        return;
                    timer.Stop();
                    DataGridView g = Ui.Find<DataGridView>(d, "dgv0");
                    // Each cell gives the code as column then row: col1 in row 3 becomes 13 for
                    // 500, and col0 in row 0 becomes 00 for 200, for a total of 700.
                    g.Rows[3].Cells["col1"].Value = "500";
                    g.Rows[0].Cells["col0"].Value = "200";
                    Ui.Find<Button>(d, "cmdSave").PerformClick();
                };
                timer.Start();
                Ui.Find<Button>(f, "btnBook").PerformClick();
                Assert.Empty(boxes.Texts);
                Assert.Equal(new[] { "00", "13" }, s.Store.Sales.Select(x => (string)x["code"]).OrderBy(x => x));
                Assert.All(s.Store.Sales, x => Assert.Equal(5, (int)x["userunkid"]));
                Ui.WaitFor(() => Ui.Find<TextBox>(f, "txtLedgerTotal").Text == "700");

                Enter(f, "45", "100");
                Ui.WaitFor(() => s.Store.Sales.Count == 3);
                // The three sales carry exactly two refno values, so they do not all share one
                // slip number, and not every sale has its own.
                Assert.Equal(2, s.Store.Sales.Select(x => (string)x["refno"]).Distinct().Count());
                f.Dispose();
            }
        }
        [Fact]
        public void AgentEditsAListedLine()
        {
            using (TestServer s = new TestServer())
            {
                frmD2SalesAgent f = OpenAgent(s);
                Enter(f, "12", "500");
                Ui.WaitFor(() => s.Store.Sales.Count == 1);
                Ui.Find<TabControl>(f, "tabControl1").SelectedIndex = 1;
                DataGridView lst = Ui.Find<DataGridView>(f, "dgvLst");
                Ui.WaitFor(() => lst.Rows.Count == 2);
                // An exception thrown inside the tick would surface in the dialog's message loop
                // rather than at this test's assertions. It is therefore kept in err and checked
                // after the double-click returns.
                Exception err = null;
                var timer = new Timer { Interval = 50 };
                timer.Tick += (a, b) =>
                {
                    frmEditNew d = Application.OpenForms.OfType<frmEditNew>().FirstOrDefault();
                    if (d == null || !d.Visible)
                        return;
                    timer.Stop();
                    try
                    {
                        TextBox code = Ui.Find<TextBox>(d, "txtCode");
                        Ui.WaitFor(() => code.Text == "12");
                        using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
                        {
                            code.Text = "21";
                            Ui.Find<Button>(d, "cmdSave").PerformClick();
                            Ui.WaitFor(() => boxes.Texts.Contains("Updated Successfully!"));
                        }
                    }
                    catch (Exception ex) { err = ex; }
                    // The dialog is closed whether the edit worked or not, so the double-click can
                    // return even after a failure.
                    d.Close();
                };
                timer.Start();
                // A left double-click on row 0, column 0 of the list opens the edit dialog for
                // that line.
                Ui.Raise(lst, "OnCellMouseDoubleClick", new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                Assert.Null(err);
                Assert.Equal("21", (string)s.Store.Sales.Single()["code"]);
                // The list shows codes through D2Utility.GetDesc, so the expected cell text is
                // built the same way.
                Ui.WaitFor(() => (string)lst.Rows[0].Cells["colLstCode"].Value == D2Utility.GetDesc("21"));
                f.Dispose();
            }
        }
        [Fact]
        public void AgentChangesTheLimitAndSeesWhatIsOverIt()
        {
            using (TestServer s = new TestServer())
            {
                frmD2SalesAgent f = OpenAgent(s);
                Enter(f, "12", "600");
                Enter(f, "34", "300");
                Ui.WaitFor(() => s.Store.Sales.Count == 2);
                TextBox txtLimit = Ui.Find<TextBox>(f, "txtLimit");
                // Lines of 600 and 300 are checked against a limit of 500. Only code 12 is over,
                // by 600 − 500 = 100, while 34 at 300 stays under.
                txtLimit.Text = "500";
                Key(txtLimit, Keys.Return);
                DataGridView over = Ui.Find<DataGridView>(f, "dgvOver");
                Ui.WaitFor(() => over.Rows.Count == 1);
                Assert.Equal("12", over.Rows[0].Cells["colOverCode"].Value);
                Assert.Equal(100.0, over.Rows[0].Cells["colOverAmount"].Value);
                Assert.Equal(500, (double)s.Store.Config["D2ALIMIT"]);
                Assert.Equal(500, Globals.D2ALIMIT);
                f.Dispose();
            }
        }
        [Fact]
        public void AgentSendsTheSlipToTheMembersPhone()
        {
            using (TestServer s = new TestServer())
            {
                s.Store.User(4)["phoneno"] = "09777000111";
                frmD2SalesAgent f = OpenAgent(s);
                Enter(f, "12", "500");
                Ui.WaitFor(() => s.Store.Sales.Count == 1);
                // Printing is turned off and SMS turned on so the save brings up the SMS app
                // chooser, which the timer records and closes.
                Ui.Find<CheckBox>(f, "chkPrintVoucher").Checked = false;
                Ui.Find<CheckBox>(f, "chkSMS").Checked = true;
                View.frmSelectSMSApps sms = null;
                var timer = new Timer { Interval = 50 };
                timer.Tick += (a, b) =>
                {
                    sms = Application.OpenForms.OfType<View.frmSelectSMSApps>().FirstOrDefault();
                    if (sms == null || !sms.Visible)
                        return;
                    timer.Stop();
                    sms.Close();
                };
                timer.Start();
                Ui.Find<Button>(f, "cmdSave").PerformClick();
                // The chooser carries the phone number set on member 4 before the form opened and
                // a message containing 500. If the chooser never showed, sms stays null and this
                // line throws.
                Assert.Equal("09777000111", sms.MyPhoneNumber);
                Assert.Contains("500", sms.MyMessage);
                Assert.Equal(0, Ui.Find<DataGridView>(f, "dgvCurrent").Rows.Count);
                f.Dispose();
            }
        }
    }
}
