/*
 * Drives the ledger, code-list, after-process edit and SMS forms against a TestServer whose Store
 * the tests fill directly with sale rows, then read back after the forms have called the server.
 * Sale builds each row, ClosedSlip and Closed3D set up closed periods, and Dialog runs a modal
 * form in its own message loop while a timer waits for it to load, acts on it and closes it. The
 * SMS tests point the static SMSSetting at an SmsGateway on a free port and check what it
 * received. The messenger test puts executable starters under a temporary working directory and
 * reads the log left under XDG_STATE_HOME.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using jalbeRix.Server;
using jalbeRix.View;
using Newtonsoft.Json.Linq;
using Xunit;

namespace jalbeRix.Tests
{
    /// <summary>
    /// The ledger, list, after-process edit and SMS forms, opened as their callers will open them,
    /// against the stand-ins.
    /// </summary>
    public class LedgerEditAndSMSFormsTests
    {
        /// <summary>
        /// Appends one sale line to the store and returns the same object, so tests can read the
        /// server's later edits on it; amount is price less 10% (1000 gives 900), matching the
        /// commission of 10, and dimension and period type come from the period.
        /// </summary>
        private static JObject Sale(Store st, JObject period, string refno, int user, int agent, string code, double price)
        {
            JObject r = new JObject
            {
                ["unkid"] = st.NextId(), ["rowid"] = Guid.NewGuid().ToString(), ["refno"] = refno, ["period"] = period["unkid"],
                ["dimension"] = period["dimension"], ["periodtype"] = period["periodtype"], ["userunkid"] = user, ["agentunkid"] = agent,
                ["code"] = code, ["price"] = price, ["amount"] = price * 0.9, ["commission"] = 10.0, ["factor"] = 80.0,
                ["transdate"] = DateTime.Now, ["transtype"] = 13, ["transio"] = 1, ["pcname"] = "PC1", ["createdby"] = "Agent One"
            };
            st.Sales.Add(r);
            return r;
        }

        /// <summary>Opens a modal dialog with open(); once ready() holds, runs act on it, then closes it.</summary>
        private static void Dialog(Form f, Action open, Func<bool> ready, Action act)
        {
            // An exception thrown inside the tick can't leave the modal loop, so it is kept here
            // and rethrown once open() returns.
            Exception err = null;
            Stopwatch sw = Stopwatch.StartNew();
            // A Windows Forms timer ticks on the UI thread inside the loop that ShowDialog runs,
            // so act can touch the form's controls directly.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // Waits while the form isn't shown yet, or until ready() holds, for at most 10 s;
                // past that the Assert below fails with "dialog not ready".
                if (!f.Visible || (!ready() && sw.ElapsedMilliseconds < 10000))
                    return;
                // Stopped before act runs, so a slow act or a nested dialog it opens can't start a
                // second pass.
                t.Stop();
                try { Assert.True(ready(), "dialog not ready"); act(); }
                catch (Exception ex) { err = ex; }
                // Closing ends ShowDialog; act may already have closed the form, as the tests that
                // wait for !f.Visible do.
                if (f.Visible)
                    f.Close();
            };
            t.Start();
            // Started before open() because ShowDialog blocks until the form closes.
            open();
            t.Dispose();
            if (err != null)
                throw err;
        }

        /// <summary>
        /// Null for an empty cell, so tests can tell an unfilled cell from "0".
        /// </summary>
        private static string Cell(DataGridView g, int row, string col) { return g.Rows[row].Cells[col].Value?.ToString(); }

        [Fact]
        public void Ledger2DShowsThePeriodsSalesPerCodeAndFollowsARetarget()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("partner");
                // a is dimension 1, type 1 and b dimension 2 of the same type; code 37 is sold on
                // two slips, 1000 + 2000.
                JObject a = s.Store.OpenPeriod(1, 1), b = s.Store.OpenPeriod(2, 1);
                Sale(s.Store, a, "1", 4, 3, "37", 1000);
                Sale(s.Store, a, "2", 5, 3, "37", 2000);
                Sale(s.Store, a, "2", 5, 3, "05", 500);
                Sale(s.Store, b, "3", 4, 3, "81", 4000);
                // The grid holds codes 00-99 in 10 rows: the units digit gives the row and the
                // tens digit the column, so 37 sits at row 7, column 3 and 05 at row 5, column 0;
                // prices are summed, not amounts, so 37 shows 3,000, not 2,700.
                frm2DLedger f = new frm2DLedger { Dimension = 1, Period = (int)a["unkid"], PeriodType = 1 };
                f.Show();
                DataGridView g = Ui.Find<DataGridView>(f, "dgv");
                // The rows can fill after Show returns, so the test waits for a filled sum, not
                // just for the rows.
                Ui.WaitFor(() => g.Rows.Count == 10 && Cell(g, 7, "col3") != null);
                Assert.Equal("37", Cell(g, 7, "colf3"));
                Assert.Equal("3,000", Cell(g, 7, "col3"));
                Assert.Equal("500", Cell(g, 5, "col0"));
                // Max is the largest per-code sum (3,000 for 37) and Total all of the period's
                // sales, 3,000 + 500.
                Assert.Contains("Max : 3,000 | Total : 3,500", f.Text);

                // New Dimension and Period plus RefreshList must redraw the same form: 81 shows
                // 4,000 at row 1, column 8, the old 37 cell reads 0, and the title follows the new
                // period.
                f.Dimension = 2;
                f.Period = (int)b["unkid"];
                f.RefreshList();
                Ui.WaitFor(() => Cell(g, 1, "col8") != null);
                Assert.Equal("4,000", Cell(g, 1, "col8"));
                Assert.Equal("0", Cell(g, 7, "col3"));
                Assert.StartsWith("2D Evening", f.Text);
                f.Close();
            }
        }

        [Fact]
        public void Ledger2DNewLaysCodesOutDownFourColumns()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("admin");
                // In this layout 25 rows run down four columns: column = code / 25, row = code %
                // 25, so 57 lands at column 2, row 7 and 99 at column 3, row 24.
                JObject a = s.Store.OpenPeriod(1, 3);
                Sale(s.Store, a, "1", 4, 3, "57", 1000);
                Sale(s.Store, a, "1", 4, 3, "99", 200);
                frm2DLedgerNew f = new frm2DLedgerNew { Dimension = 1, Period = (int)a["unkid"], PeriodType = 3, SarLedgerOnly = 0 };
                f.Show();
                DataGridView g = Ui.Find<DataGridView>(f, "dgv");
                Ui.WaitFor(() => g.Rows.Count == 25 && Cell(g, 7, "col2") != null);
                Assert.Equal("57", Cell(g, 7, "colf2"));
                Assert.Equal("1,000", Cell(g, 7, "col2"));
                Assert.Equal("200", Cell(g, 24, "col3"));
                f.Close();
            }
        }

        /// <summary>A closed 3D period with the winning number 123 and its sales.</summary>
        private static JObject Closed3D(Store st)
        {
            // Status 1 closes the period, so later OpenPeriod(3, 1) calls no longer return it;
            // winno is the same 123 that the tests pass to the forms.
            JObject p = st.OpenPeriod(3, 1);
            p["status"] = 1;
            p["winno"] = "123";
            // Customers 4 and 5 under agent 3 buy the exact 123 (1000 and 500); 321 and 213 are
            // other digit orders of it, 213 sold by user 3 with no agent; 456 is unrelated.
            Sale(st, p, "1", 4, 3, "123", 1000);
            Sale(st, p, "1", 4, 3, "321", 300);
            Sale(st, p, "2", 5, 3, "123", 500);
            Sale(st, p, "2", 5, 3, "456", 700);
            Sale(st, p, "3", 3, 0, "213", 200);
            return p;
        }

        [Fact]
        public void DListShowsTheWinningNumbersBuyersWithSubtotals()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("admin");
                int period = (int)Closed3D(s.Store)["unkid"];
                frmShowDTList f = new frmShowDTList();
                DataGridView g = Ui.Find<DataGridView>(f, "dgvSL");
                // Only exact buyers of 123 are listed: customer 4's line, a subtotal row with no
                // name, customer 5's line and its subtotal; the code total is 1000 + 500 = 1,500.
                Dialog(f, () => f.ShowDialog(period, 2, "", 1, "123"), () => g.Rows.Count > 0, () =>
                {
                    Assert.Equal(new[] { "Customer One", null, "Ledger Customer", null }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colSLAgent"].Value?.ToString()));
                    Assert.Equal("123", Cell(g, 0, "colSLCode"));
                    Assert.Equal("1,000", Cell(g, 1, "colSLPrice"));
                    Assert.Equal("123", Ui.Find<TextBox>(f, "txtCode").Text);
                    Assert.Equal("1,500", Ui.Find<TextBox>(f, "txtCodeTotal").Text);
                });
            }
        }

        [Fact]
        public void TutListShowsTheOtherDigitOrdersOfTheAgentsCustomersWithTheAgentsRates()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("agent");
                // The agent's own D3Factor, set here, must show on the rows in place of the sale's
                // factor of 80.
                s.Store.User(3)["D3Factor"] = 550;
                int period = (int)Closed3D(s.Store)["unkid"];
                frmShowDTList f = new frmShowDTList { IsCustomer = true };
                DataGridView g = Ui.Find<DataGridView>(f, "dgvSL");
                Dialog(f, () => f.ShowDialog(period, 3, "", 2, "123"), () => g.Rows.Count > 0, () =>
                {
                    // This call lists the sold digit orders of 123 other than 123 itself, 213 and
                    // 321, each followed by a total row, and skips 456; 132, 231 and 312 had no
                    // sales.
                    Assert.Equal(new[] { "213", "Total : ", "321", "Total : " }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colSLCode"].Value.ToString()));
                    Assert.Equal("550", Cell(g, 2, "colSLFactor"));
                    Assert.False(Ui.Find<TextBox>(f, "txtCode").Visible);
                });
            }
        }

        [Fact]
        public void CodeSalesListShowsWhoBoughtACode()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("admin");
                int period = (int)Closed3D(s.Store)["unkid"];
                frmShowDTList f = new frmShowDTList();
                DataGridView g = Ui.Find<DataGridView>(f, "dgvSL");
                // Only slip 2 of customer 5 bought 456, so the grid holds two rows for that single
                // 700 sale.
                Dialog(f, () => f.ShowCodeSalesList(period, "456"), () => g.Rows.Count > 0, () =>
                {
                    Assert.Equal(2, g.Rows.Count);
                    Assert.Equal("Ledger Customer", Cell(g, 0, "colSLAgent"));
                    Assert.Equal("700", Ui.Find<TextBox>(f, "txtCodeTotal").Text);
                });
            }
        }

        /// <summary>Slip 7 of customer 4 in a closed 2D morning period: 12-1000 and 34-2000.</summary>
        private static JObject[] ClosedSlip(Store st)
        {
            // Closing the morning period puts the slip past processing; slip 8's line is returned
            // too, so tests can check that edits to slip 7 leave it alone.
            JObject p = st.OpenPeriod(1, 1);
            p["status"] = 1;
            return new[] { Sale(st, p, "7", 4, 3, "12", 1000), Sale(st, p, "7", 4, 3, "34", 2000), Sale(st, p, "8", 4, 3, "55", 100) };
        }

        /// <summary>
        /// Opens the edit form on slip 7 of customer 4 with line as the chosen row, found by its
        /// rowid; ready needs both the slip's lines and the customer combo loaded, since tests act
        /// on both, and ret is ShowDialog's result.
        /// </summary>
        private static int EditAfterProcess(JObject line, Action<frmEditAfterProcess, DataGridView> act)
        {
            frmEditAfterProcess f = new frmEditAfterProcess();
            DataGridView g = Ui.Find<DataGridView>(f, "dgvLst");
            int ret = -1;
            Dialog(f, () => ret = f.ShowDialog("7", (int)line["period"], 1, 4, "Customer One", DateTime.Today.ToString("yyyy-MM-dd"), (string)line["rowid"], 3, 1),
                () => g.Rows.Count > 0 && Ui.Find<ComboBox>(f, "cboCustomer").Items.Count > 0, () => act(f, g));
            return ret;
        }

        [Fact]
        public void EditAfterProcessChangesTheChosenLineThenDeletesAnother()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
            {
                s.SignIn("admin");
                JObject[] lines = ClosedSlip(s.Store);
                EditAfterProcess(lines[0], (f, g) =>
                {
                    // The current total is the slip's amounts, 900 + 1800 = 2,700; slip 8's line
                    // is left out.
                    Assert.Equal("2,700", Ui.Find<TextBox>(f, "txtCurrentTotal").Text);
                    Assert.Equal("12", Ui.Find<TextBox>(f, "txtCode").Text);
                    // Editing the loaded line to 21 at 1500 must change the store row in place,
                    // with amount 1500 less 10%, 1350, which the grid then shows; the cleared code
                    // box marks that the save finished.
                    Ui.Find<TextBox>(f, "txtCode").Text = "21";
                    Ui.Find<TextBox>(f, "txtPrice").Text = "1500";
                    Ui.Find<Button>(f, "cmdSave").PerformClick();
                    Ui.WaitFor(() => (string)lines[0]["code"] == "21" && Ui.Find<TextBox>(f, "txtCode").Text == "");
                    Assert.Equal(1500, (double)lines[0]["price"]);
                    Assert.Equal(1350, (double)lines[0]["amount"]);
                    Assert.Equal("1350", Cell(g, 0, "colAmount"));

                    g.Rows[1].Cells["colCodeDesc"].Selected = true;
                    f.GetType().GetMethod("dgvCurrent_CellMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(f, new object[] { g, new DataGridViewCellMouseEventArgs(2, 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
                    Assert.Equal("34", Ui.Find<TextBox>(f, "txtCode").Text);
                    // cmdPrint here deletes the loaded line after the confirmation box, which
                    // MessageBoxes answers Yes; one line is left.
                    Ui.Find<Button>(f, "cmdPrint").PerformClick();
                    Ui.WaitFor(() => g.Rows.Count == 1);
                });
                // Only 34 is gone: the edited 21 stays, slip 8's 55 is untouched, and the
                // confirmation text must have been shown.
                Assert.Equal(new[] { "21", "55" }, s.Store.Sales.Select(r => (string)r["code"]));
                Assert.Contains("ဖျက်ရန်သေချာပါသလား", boxes.Texts);
            }
        }

        [Fact]
        public void EditAfterProcessDeletesTheWholeSlip()
        {
            using (TestServer s = new TestServer())
            using (new Ui.MessageBoxes { Answer = DialogResult.Yes })
            {
                s.SignIn("admin");
                JObject[] lines = ClosedSlip(s.Store);
                EditAfterProcess(lines[1], (f, g) =>
                {
                    // button2 removes all of slip 7, whichever line was chosen; only slip 8's line
                    // remains in the store.
                    Ui.Find<Button>(f, "button2").PerformClick();
                    Ui.WaitFor(() => g.Rows.Count == 0);
                });
                Assert.Equal("8", (string)s.Store.Sales.Single()["refno"]);
            }
        }

        [Fact]
        public void EditAfterProcessMovesTheSlipToAnAgentsMember()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("admin");
                JObject[] lines = ClosedSlip(s.Store);
                int ret = EditAfterProcess(lines[0], (f, g) =>
                {
                    // Picking agent 3 makes the member combo visible; choosing member 5 and
                    // confirming with button1 closes the form with 1.
                    ComboBox agent = Ui.Find<ComboBox>(f, "cboCustomer"), member = Ui.Find<ComboBox>(f, "cboAgentCustomer");
                    agent.SelectedValue = 3;
                    Assert.True(member.Visible);
                    member.SelectedValue = 5;
                    Ui.Find<Button>(f, "button1").PerformClick();
                    Ui.WaitFor(() => !f.Visible);
                });
                Assert.Equal(1, ret);
                // Both lines of slip 7 move to customer 5 and keep agent 3; slip 8 stays with
                // customer 4.
                Assert.Equal(new[] { 5, 5, 4 }, lines.Select(r => (int)r["userunkid"]));
                Assert.Equal(3, (int)lines[0]["agentunkid"]);
            }
        }

        [Fact]
        public void EditAfterProcessMovesA2DSlipToTheOtherSession()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("admin");
                JObject[] lines = ClosedSlip(s.Store);
                // cmdChangePeriod moves the slip from the morning period (type 1) to this evening
                // period (type 2) of the same dimension.
                int evening = (int)s.Store.OpenPeriod(1, 2)["unkid"];
                int ret = EditAfterProcess(lines[0], (f, g) =>
                {
                    Ui.Find<Button>(f, "cmdChangePeriod").PerformClick();
                    Ui.WaitFor(() => !f.Visible);
                });
                Assert.Equal(1, ret);
                // Both slip 7 lines get the evening period's unkid and type 2; Take(2) leaves slip
                // 8 out of the check.
                Assert.Equal(new[] { evening, evening }, lines.Take(2).Select(r => (int)r["period"]));
                Assert.Equal(2, (int)lines[1]["periodtype"]);
            }
        }

        /// <summary>Starts the SMS gateway stand-in on a free port and points SMSSetting at it, as the main menus do from the settings.</summary>
        private static SmsGateway Gateway()
        {
            // Binding port 0 lets the system pick a free port; the listener is stopped at once so
            // SmsGateway can take that port, and each gateway logs to a fresh temporary file.
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            SmsGateway gw = new SmsGateway("http://127.0.0.1:" + port + "/", Path.GetTempFileName());
            gw.Start();
            // SMSSetting is static, so every later send in the process goes to this gateway.
            SMSSetting.IPAddress = "127.0.0.1";
            SMSSetting.Port = port.ToString();
            return gw;
        }

        [Fact]
        public void SMSSendAllListsAnAgentsSlipsOfADimensionAndDatesAndSendsTheTickedOnesBySMS()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                s.SignIn("admin");
                SmsGateway gw = Gateway();
                s.Store.User(3)["phoneno"] = "09250000001";
                // Slip 1 (codes 12 and 34) and slip 2 (123) are agent 3's today; slip 4 belongs to
                // user 1 with no agent; slip 9 is agent 3's but dated yesterday, so the first list
                // leaves it out.
                Sale(s.Store, s.Store.OpenPeriod(1, 1), "1", 4, 3, "12", 1000);
                Sale(s.Store, s.Store.OpenPeriod(1, 1), "1", 4, 3, "34", 2000);
                Sale(s.Store, s.Store.OpenPeriod(3, 1), "2", 5, 3, "123", 500);
                Sale(s.Store, s.Store.OpenPeriod(3, 1), "4", 1, 0, "777", 500);
                Sale(s.Store, s.Store.OpenPeriod(1, 1), "9", 4, 3, "56", 100)["transdate"] = DateTime.Now.AddDays(-1);
                frmSMSSendAll f = new frmSMSSendAll();
                DataGridView slips = Ui.Find<DataGridView>(f, "dgvSlipList");
                // The agent list as the caller passes it, with agent 3 chosen.
                JArray agents = JArray.FromObject(new[] { new { unkid = 1, username = "Owner" }, new { unkid = 3, username = "Agent One" } });
                // frmSelectSMSApps opens modally from within act, so this timer, ticking in that
                // nested loop, clicks its SMS button.
                Timer picker = new Timer { Interval = 50 };
                picker.Tick += (o, e) =>
                {
                    foreach (frmSelectSMSApps a in Application.OpenForms.OfType<frmSelectSMSApps>().ToList())
                        Ui.Find<Button>(a, "cmdSMS").PerformClick();
                };
                // The agent as frmStatement opens it, from its selected row.
                Dialog(f, () => f.ShowDialog(agents, 3), () => slips.Rows.Count == 2, () =>
                {
                    // The agent's record (his phone) comes in its own call, beside the list's.
                    var customer = (Customer)typeof(frmSMSSendAll).GetField("customer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                    Ui.WaitFor(() => customer.PhoneNo != null);
                    // Sum of the listed amounts: 900 + 1800 for slip 1 and 450 for slip 2 gives
                    // 3,150.
                    Assert.Equal("3,150", Ui.Find<TextBox>(f, "txtLstTotal").Text);
                    Ui.Find<ComboBox>(f, "cboSLDimension").SelectedValue = 7;
                    Ui.WaitFor(() => slips.Rows.Count == 1);
                    // A category that hides the period combo sends no period left from another.
                    ComboBox period = Ui.Find<ComboBox>(f, "cboSLPeriodType");
                    period.SelectedValue = 2;
                    Ui.Find<ComboBox>(f, "cboSLDimension").SelectedValue = 1;
                    // Switching the dimension resets the period type to 0, so the 2 picked before
                    // isn't sent when the list reloads for 7.
                    Assert.Equal(0, (int)period.SelectedValue);
                    Ui.Find<ComboBox>(f, "cboSLDimension").SelectedValue = 7;
                    Ui.WaitFor(() => slips.Rows.Count == 1);
                    // Moving the start date back one day and refreshing with button1 brings in
                    // slip 9 as row 1.
                    Ui.Find<DateTimePicker>(f, "dtpSLFromDate").Value = DateTime.Today.AddDays(-1);
                    Ui.Find<Button>(f, "button1").PerformClick();
                    Ui.WaitFor(() => slips.Rows.Count == 2);
                    Assert.Equal("9", Cell(slips, 1, "colSlipNo"));
                    slips.Rows[0].Cells["colSlipCheck"].Value = true;
                    // Ticking slip 1 fills the message with its codes and prices, not amounts, one
                    // per line between # marks.
                    Assert.Equal("#12-1000\r\n34-2000\r\n#".Replace("\r\n", Environment.NewLine), Ui.Find<TextBox>(f, "txtSMS").Text);
                    picker.Start();
                    // button2 sends the ticked slip; the picker's click routes it through the
                    // gateway.
                    Ui.Find<Button>(f, "button2").PerformClick();
                    Ui.WaitFor(() => gw.Sent.Count == 1);
                });
                picker.Dispose();
                gw.Stop();
                // No message box may appear; the gateway must get the agent's phone and the text
                // with its line breaks intact.
                Assert.Empty(boxes.Texts);
                Assert.Equal("09250000001", gw.Sent[0].Key);
                Assert.Equal("#12-1000" + Environment.NewLine + "34-2000" + Environment.NewLine + "#", gw.Sent[0].Value);
            }
        }

        /// <summary>
        /// Opens frmSMSInput for Agent One in the given dimension, types text, clicks cmdSMSInput
        /// and returns the form's result; texts is the running count of boxes expected in the
        /// shared MessageBoxes, so each refusal waits for one more.
        /// </summary>
        private static string SMSInput(string text, int dimension, Ui.MessageBoxes boxes, int texts = 0)
        {
            frmSMSInput f = new frmSMSInput();
            string ret = null;
            Dialog(f, () => ret = f.ShowDialog("Agent One", dimension), () => true, () =>
            {
                Ui.Find<TextBox>(f, "txtSMS").Text = text;
                Ui.Find<Button>(f, "cmdSMSInput").PerformClick();
                if (texts > 0)
                    Ui.WaitFor(() => boxes.Texts.Count == texts);
            });
            return ret;
        }

        [Fact]
        public void SMSInputReturnsATextInEitherFormat()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                s.SignIn("agent");
                string hashes = "#12-100\r\n34-200|56-300\r\n#", bars = "000\r\n123-100|456-200\r\n999\r\n";
                // Dimension 1 takes the #…# form and dimension 3 the 000…999 form; lines may hold
                // several code-price pairs split by |, and an accepted text comes back unchanged.
                Assert.Equal(hashes, SMSInput(hashes, 1, boxes));
                Assert.Equal(bars, SMSInput(bars, 3, boxes));
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void SMSInputRefusesAnEmptyOrMalformedText()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                s.SignIn("agent");
                // Refused, each with one more box: an empty text, a # form with no closing #, a
                // four-digit code in it, and the 000 form with two-digit codes in dimension 1;
                // each returns an empty string.
                Assert.Equal("", SMSInput("", 1, boxes, 1));
                Assert.Equal("", SMSInput("#12-100", 1, boxes, 2));
                Assert.Equal("", SMSInput("#1234-100#", 1, boxes, 3));
                Assert.Equal("", SMSInput("000\r\n12-100|34-200\r\n", 1, boxes, 4));
                Assert.All(boxes.Texts, t => Assert.Equal("Message မှားနေပါသည်။", t));
            }
        }

        private static DialogResult SelectApp(string phone, string button)
        {
            // Opens the app picker with a phone and a fixed two-line message, clicks one button
            // and returns the dialog result.
            frmSelectSMSApps f = new frmSelectSMSApps { MyPhoneNumber = phone, MyMessage = "#12-100\r\n#" };
            DialogResult ret = DialogResult.None;
            Dialog(f, () => ret = f.ShowDialog(), () => true, () => Ui.Find<Button>(f, button).PerformClick());
            return ret;
        }

        [Fact]
        public void SelectSMSAppsSendsBySMSButNotToATooShortNumber()
        {
            using (TestServer s = new TestServer())
            {
                SmsGateway gw = Gateway();
                // A seven-digit number still closes with OK but sends nothing, so the gateway's
                // single request comes from the 11-digit one.
                Assert.Equal(DialogResult.OK, SelectApp("1234567", "cmdSMS"));
                Assert.Equal(DialogResult.OK, SelectApp("09250000001", "cmdSMS"));
                Ui.WaitFor(() => gw.Sent.Count == 1);
                gw.Stop();
                Assert.Equal("09250000001", gw.Sent.Single().Key);
                // The gateway unescapes the query, so the CR LF arrives as it was sent.
                Assert.Equal("#12-100\r\n#", gw.Sent[0].Value);
            }
        }
    
        /// <summary>
        /// Debian's Mono runs a shell-executed URI as a program path under the working directory and
        /// never hands it to xdg-open: the URIs the form opens are put there as starters of the
        /// Telegram/Viber stand-in, which logs them.
        /// </summary>
        [Fact]
        public void SelectSMSAppsOpensTelegramAndViberByURI()
        {
            // dir becomes both the working directory and XDG_STATE_HOME, where the log is read at
            // the end.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), cwd = Environment.CurrentDirectory;
            // The messenger script is reached five levels up from the test binaries.
            string messenger = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/Messengers/messenger.sh"));
            foreach (string uri in new[] { "tg://resolve?phone=+959250000001", "viber://chat?number=09250000001" })
            {
                string starter = Path.Combine(dir, uri.Replace("//", "/"));
                Directory.CreateDirectory(Path.GetDirectoryName(starter));
                // The starter runs the messenger with its own path less the dir prefix as the
                // argument.
                File.WriteAllText(starter, "#!/bin/sh\nexec '" + messenger + "' \"${0#" + dir + "/}\"\n");
                Process.Start("chmod", "+x '" + starter + "'").WaitForExit();
            }
            // Saved so the finally block can restore the variable and the working directory for
            // other tests.
            string state = Environment.GetEnvironmentVariable("XDG_STATE_HOME");
            Environment.SetEnvironmentVariable("XDG_STATE_HOME", dir);
            Environment.CurrentDirectory = dir;
            try
            {
                using (var boxes = new Ui.MessageBoxes())
                {
                    // The spaced, hyphenated number is reduced to digits: the tg URI puts +95 in
                    // place of the leading 0 (+959250000001), the viber one keeps 09250000001.
                    Assert.Equal(DialogResult.OK, SelectApp("09 2500-00001", "cmdTelegram"));
                    Assert.Equal(DialogResult.OK, SelectApp("09 2500-00001", "cmdViber"));
                    Assert.Empty(boxes.Texts);
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Environment.SetEnvironmentVariable("XDG_STATE_HOME", state);
            }
            string log = Path.Combine(dir, "jalbeRix-messengers.log");
            // The starters run as separate processes, so the test waits for both lines and sorts
            // them; Substring(20) drops the first 20 characters before each URI.
            Ui.WaitFor(() => File.Exists(log) && File.ReadAllLines(log).Length == 2);
            Assert.Equal(new[] { "tg://resolve?phone=+959250000001", "viber://chat?number=09250000001" }, File.ReadAllLines(log).Select(l => l.Substring(20)).OrderBy(l => l));
        }
    }
}
