/*
 * Tests that drive the 3D sales forms through their controls against a local test server, then
 * check both the screens and the server's store. Each test opens a TestServer, signs in as a seed
 * account, opens a form and types into it with Enter key presses. It then pumps the message loop
 * in Ui.WaitFor until the server's replies show up in the grids. Modal dialogs are handled by
 * WinForms timers that tick inside the dialog's own loop, and message boxes by Ui.MessageBoxes,
 * which also records their texts for the assertions.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace jalbeRix.Tests
{
    /// <summary>3D sales as frmMainForAgent opens them: frm3DSalesAgent, frm3DSalesCustomer and frm3DLedgerInput.</summary>
    public class Sales3DTests
    {
        /// <summary>
        /// Shows the form as its opener does. The stand-in answers only once Load has run: Mono
        /// may pump messages inside Load, and a reply handled there would be undone by the rest of it.
        /// </summary>
        private static void Show(TestServer s, Form f)
        {
            // Monitor locks are reentrant, so any Store access the test thread makes during Load
            // still goes through; the lock is released as soon as Show returns, and replies held
            // back are handled in the next WaitFor pump.
            lock (s.Store)
                f.Show();
        }

        /// <summary>
        /// dimension is assigned before Show so it is already set when Load runs; the form counts
        /// as ready once cboCustomer has items, and Sell relies on that list being there before it
        /// selects a member.
        /// </summary>
        private static frm3DSalesAgent OpenAgent(TestServer s, int dimension = 3)
        {
            frm3DSalesAgent f = new frm3DSalesAgent();
            f.dimension = dimension;
            Show(s, f);
            // WaitFor pumps messages every 10 ms and throws TimeoutException after 10 seconds by
            // default.
            Ui.WaitFor(() => Ui.Find<ComboBox>(f, "cboCustomer").Items.Count > 0);
            return f;
        }

        /// <summary>
        /// The customer form has no member list to wait on, so readiness is judged by the entry
        /// tab's title, which has been filled once it contains a "(".
        /// </summary>
        private static frm3DSalesCustomer OpenCustomer(TestServer s)
        {
            frm3DSalesCustomer f = new frm3DSalesCustomer();
            f.dimension = 3;
            Show(s, f);
            Ui.WaitFor(() => Ui.Find<TabPage>(f, "tabEntry").Text.Contains("("));
            return f;
        }

        /// <summary>Types into a box and presses Enter, as the entry boxes expect.</summary>
        private static void Enter(TextBox t, string text)
        {
            t.Text = text;
            // Setting Text alone fires no key handler; OnKeyDown is invoked by reflection with
            // Keys.Return, so the form's KeyDown handlers run as if Enter had been pressed.
            Ui.Raise(t, "OnKeyDown", new KeyEventArgs(Keys.Return));
        }

        /// <summary>Chooses the member (agent form only), keys a code and its price.</summary>
        private static void Sell(Form f, string code, string price, int member = 4)
        {
            ComboBox cbo = Ui.Find<ComboBox>(f, "cboCustomer");
            // A null DataSource marks the customer form, which has no member to choose; the value
            // is only set when it differs, so repeated sales keep the member already chosen.
            if (cbo.DataSource != null && (int)cbo.SelectedValue != member)
                cbo.SelectedValue = member;
            TextBox txtCode = Ui.Find<TextBox>(f, "txtCode");
            // The code box is disabled until a member is chosen and the previous entry is done, so
            // typing earlier would be ignored.
            Ui.WaitFor(() => txtCode.Enabled);
            Enter(txtCode, code);
            Enter(Ui.Find<TextBox>(f, "txtPrice"), price);
        }

        private static void SellAndWait(TestServer s, Form f, string code, string price)
        {
            // Counts the server's lines before the sale and waits for the grid to reach that count
            // plus one: after a first sale n is 0 and one row is awaited, after a second n is 1
            // and two rows are awaited.
            int n = s.Store.Sales.Count;
            Sell(f, code, price);
            Ui.WaitFor(() => Ui.Find<DataGridView>(f, "dgvCurrent").Rows.Count == n + 1);
        }

        private static string[] Column(DataGridView g, string col)
        {
            // Convert.ToString turns a null cell into an empty string, so rows without a value
            // compare as "".
            return g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToArray();
        }

        /// <summary>
        /// Each case pairs a dimension with the transtype the saved lines must carry for it.
        /// </summary>
        [Theory]
        [InlineData(3, 33)]
        [InlineData(6, 63)]
        public void AgentSavesLinesOneByOneForAMember(int dimension, int transtype)
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                s.SignIn("agent");
                frm3DSalesAgent f = OpenAgent(s, dimension);
                SellAndWait(s, f, "123", "500");
                SellAndWait(s, f, "456", "300");
                Assert.Equal(new[] { "123", "456" }, Column(Ui.Find<DataGridView>(f, "dgvCurrent"), "colCurrentCode"));
                // The total is the sum of the two prices: 500 + 300 = 800.
                Assert.Equal("800", Ui.Find<TextBox>(f, "txtCurrentTotal").Text);
                Assert.All(s.Store.Sales, x =>
                {
                    // Member 4 is Sell's default; the agent signed in here is expected to be agent
                    // 3.
                    Assert.Equal(4, (int)x["userunkid"]);
                    Assert.Equal(3, (int)x["agentunkid"]);
                    Assert.Equal(dimension, (int)x["dimension"]);
                    Assert.Equal(transtype, (int)x["transtype"]);
                });
                // Both lines belong to the same slip, so they share a single refno, and the entry
                // tab's title shows it.
                Assert.Single(s.Store.Sales.Select(x => (string)x["refno"]).Distinct());
                Assert.Contains((string)s.Store.Sales[0]["refno"], Ui.Find<TabPage>(f, "tabEntry").Text);
                // Waits up to 3 seconds for the countdown label to show a time.
                Ui.WaitFor(() => Ui.Find<Label>(f, "lblCountDownTimer").Text.Contains(":"), 3000);
                f.Close();
            }
        }

        [Fact]
        public void AgentSavesTheSlipPrintsItAndListsIt()
        {
            // Counting the existing files first lets the test look for a new PDF no matter what
            // earlier runs left in the folder.
            string pdfs = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            Directory.CreateDirectory(pdfs);
            int before = Directory.GetFiles(pdfs).Length;
            using (TestServer s = new TestServer())
            {
                s.SignIn("agent");
                frm3DSalesAgent f = OpenAgent(s);
                SellAndWait(s, f, "123", "500");
                Assert.True(Ui.Find<CheckBox>(f, "chkPrintVoucher").Checked);
                // The print-voucher box is checked, so saving both clears the current lines and
                // writes a PDF; printing is given up to 30 seconds.
                Ui.Find<Button>(f, "cmdSave").PerformClick();
                Ui.WaitFor(() => Ui.Find<DataGridView>(f, "dgvCurrent").Rows.Count == 0);
                Ui.WaitFor(() => Directory.GetFiles(pdfs).Length > before, 30000);

                // Switching to the second tab brings up the list of saved lines, which is expected
                // to reach two grid rows, with the sold code in the first.
                Ui.Find<TabControl>(f, "tabControl1").SelectedIndex = 1;
                DataGridView lst = Ui.Find<DataGridView>(f, "dgvLst");
                Ui.WaitFor(() => lst.Rows.Count == 2);
                Assert.Equal("123", lst.Rows[0].Cells["colLstCode"].Value);
                Assert.Equal("500", Ui.Find<TextBox>(f, "txtLstTotal").Text);
                f.Close();
            }
        }

        [Fact]
        public void AgentEntersAnSMS()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                s.SignIn("agent");
                frm3DSalesAgent f = OpenAgent(s);
                Ui.Find<ComboBox>(f, "cboCustomer").SelectedValue = 4;
                Ui.WaitFor(() => Ui.Find<TextBox>(f, "txtCode").Enabled);
                // A WinForms timer ticks on the UI thread while the click below has not returned,
                // so it can fill the SMS dialog; it stops before acting so the text is entered
                // only once.
                var t = new Timer { Interval = 50 };
                t.Tick += (o, e) =>
                {
                    frmSMSInput sms = Application.OpenForms.OfType<frmSMSInput>().FirstOrDefault();
                    if (sms == null || !sms.Visible) return;
                    t.Stop();
                    // The text holds two code-price pairs, 123 at 500 and 456 at 300, which are
                    // the two lines asserted below.
                    Ui.Find<TextBox>(sms, "txtSMS").Text = "#123-500\r\n456-300#";
                    Ui.Find<Button>(sms, "cmdSMSInput").PerformClick();
                };
                t.Start();
                Ui.Find<Button>(f, "button6").PerformClick();
                DataGridView cur = Ui.Find<DataGridView>(f, "dgvCurrent");
                Ui.WaitFor(() => cur.Rows.Count == 2);
                // Lines are sorted before comparing because the order in which the store receives
                // them is not fixed.
                Assert.Equal(new[] { "123:500", "456:300" }, s.Store.Sales.Select(x => x["code"] + ":" + x["price"]).OrderBy(x => x).ToArray());
                Assert.All(s.Store.Sales, x => Assert.Equal(4, (int)x["userunkid"]));
                f.Close();
            }
        }

        [Fact]
        public void AgentDeletesASavedLine()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("agent");
                frm3DSalesAgent f = OpenAgent(s);
                SellAndWait(s, f, "123", "500");
                SellAndWait(s, f, "456", "300");
                DataGridView cur = Ui.Find<DataGridView>(f, "dgvCurrent");
                // A content click in the action column of row 0 removes the first line, 123,
                // leaving only 456 on the server and in the grid.
                Ui.Raise(cur, "OnCellContentClick", new DataGridViewCellEventArgs(cur.Columns["colCurrentAction"].Index, 0));
                Ui.WaitFor(() => cur.Rows.Count == 1);
                Assert.Equal("456", (string)s.Store.Sales.Single()["code"]);
                Assert.Equal("456", cur.Rows[0].Cells["colCurrentCode"].Value);
                f.Close();
            }
        }

        [Fact]
        public void AgentSetsTheLimitAndSeesLedgerHotBlockOverAndActiveLists()
        {
            using (TestServer s = new TestServer())
            {
                // Seeds one hot and one block code for dimension 3 before the form opens, so they
                // appear in the form's lists on load.
                s.Store.Codes.Add(new JObject { ["kind"] = "hot", ["dimension"] = 3, ["code"] = "777", ["amount"] = 1000 });
                s.Store.Codes.Add(new JObject { ["kind"] = "block", ["dimension"] = 3, ["code"] = "666", ["amount"] = 0 });
                s.SignIn("agent");
                frm3DSalesAgent f = OpenAgent(s);
                Assert.Equal(new[] { "777" }, Column(Ui.Find<DataGridView>(f, "dgvHot"), "colHotCode"));
                Assert.Equal(new[] { "666" }, Column(Ui.Find<DataGridView>(f, "dgvBlock"), "colBlockCode"));
                SellAndWait(s, f, "123", "500");
                SellAndWait(s, f, "456", "200");

                TextBox limit = Ui.Find<TextBox>(f, "txtLimit");
                // Entering 300 saves the limit to the server's config and to Globals; only 123 is
                // over it, as 500 > 300 while 200 does not exceed it.
                Enter(limit, "300");
                DataGridView over = Ui.Find<DataGridView>(f, "dgvOver");
                Ui.WaitFor(() => over.Rows.Count == 1);
                Assert.Equal(300.0, (double)s.Store.Config["D3LIMIT"]);
                Assert.Equal(300.0, Globals.D3LIMIT);
                Assert.Equal("300", limit.Text);
                Assert.Equal("123", over.Rows[0].Cells["colOverCode"].Value);
                Assert.Equal(new[] { "123", "456" }, Column(Ui.Find<DataGridView>(f, "dgvLedger"), "colLedgerCode"));
                DataGridView active = Ui.Find<DataGridView>(f, "dgvActiveUsers");
                // The active list shows the one member who sold, with their total of 500 + 200 =
                // 700.
                Assert.Equal(new[] { "Customer One" }, Column(active, "colAUUserName"));
                Assert.Equal("700", Column(active, "colAUAmount")[0]);
                f.Close();
            }
        }

        [Fact]
        public void AgentEntryRefusals()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                // Gives member 4 a credit limit of 1000, which the balance label shows with a
                // group separator.
                s.Store.User(4)["crlimit"] = 1000;
                s.Store.Codes.Add(new JObject { ["kind"] = "block", ["dimension"] = 3, ["code"] = "666", ["amount"] = 0 });
                s.SignIn("agent");
                frm3DSalesAgent f = OpenAgent(s);
                TextBox code = Ui.Find<TextBox>(f, "txtCode");
                // Enabling the code box by hand skips the member choice, which the form refuses.
                code.Enabled = true;
                Enter(code, "123");
                Ui.WaitFor(() => boxes.Texts.Count == 1);
                Assert.Equal("Choose Member!", boxes.Texts[0]);

                // A price of 50 is refused as under the minimum amount.
                Sell(f, "123", "50");
                Ui.WaitFor(() => boxes.Texts.Count == 2);
                Assert.Equal("your amount is less then min amount!", boxes.Texts[1]);

                Assert.Equal("Limit : 1,000", Ui.Find<Label>(f, "lblBalance").Text);
                // A price of 2000 is refused because it exceeds the credit limit of 1000.
                Sell(f, "123", "2000");
                Ui.WaitFor(() => boxes.Texts.Count == 3);
                Assert.Equal("Amount is over limit!", boxes.Texts[2]);

                // The blocked code 666 is turned away: the box is cleared and re-enabled, and
                // nothing reaches the server or the grid.
                Sell(f, "666", "500");
                Ui.WaitFor(() => code.Enabled && code.Text == "");
                Assert.Empty(s.Store.Sales);
                Assert.Equal(0, Ui.Find<DataGridView>(f, "dgvCurrent").Rows.Count);
                f.Close();
            }
        }

        [Fact]
        public void SuspendedPeriodClosesEntry()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                // Marks the open period of dimension 3 as suspended before the form loads.
                s.Store.OpenPeriod(3, 1)["suspend"] = 1;
                s.SignIn("agent");
                // The form is opened without OpenAgent, so the test waits on the message box
                // instead of the member list.
                frm3DSalesAgent f = new frm3DSalesAgent();
                f.dimension = 3;
                Show(s, f);
                Ui.WaitFor(() => boxes.Texts.Count == 1);
                Assert.Contains("ခဏရပ်", boxes.Texts[0]);
                Assert.DoesNotContain(Ui.Find<TabControl>(f, "tabControl1").TabPages.Cast<TabPage>(), p => p.Name == "tabEntry");
                f.Close();
            }
        }

        [Fact]
        public void AgentOpensTheCoverAnd3D2And3D3Screens()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                s.SignIn("agent");
                // Puts one sold line, 472 at 500 for member 4 under agent 3, into the open period,
                // so the cover report has something to show.
                s.Sale(3, 4, 3, "472", 500);
                frm3DSalesAgent f = OpenAgent(s);
                Ui.Find<Button>(f, "button5").PerformClick();
                frmD2SalesCover cover = Application.OpenForms.OfType<frmD2SalesCover>().Single();
                Assert.Equal(3, cover.dimension);
                Ui.Find<TabControl>(cover, "tabControl1").SelectedTab = Ui.Find<TabPage>(cover, "tabPage2");
                ComboBox users = Ui.Find<ComboBox>(cover, "cboLstCustomer");
                // Waits until the customer list on the second tab has a selection before asking
                // for the report.
                Ui.WaitFor(() => users.SelectedValue != null);
                Ui.Find<Button>(cover, "button9").PerformClick();
                Ui.WaitFor(() => Application.OpenForms.OfType<frmReportViewer>().Any());
                System.Data.DataTable report = Application.OpenForms.OfType<frmReportViewer>().Single().reportViewer1.LocalReport.DataSources[0].Value;
                Assert.Equal(100, report.Rows.Count);
                // The report has a fixed 100 rows, and the sold code and its price are expected in
                // row 42.
                Assert.Equal("472", report.Rows[42][15]);
                Assert.Equal(500d, report.Rows[42][16]);
                Assert.True(Ui.Find<Button>(f, "cmdD32").Visible);
                Ui.Find<Button>(f, "cmdD32").PerformClick();
                // The 3D2 screen opens modeless, so it can be found right after the click.
                Form d32 = Application.OpenForms.OfType<frm3D2SalesAgentV2>().Single();
                bool d33 = false;
                // The 3D3 screen is closed from a timer that ticks while the click has not
                // returned; d33 records that such a window did open.
                var t = new Timer { Interval = 50 };
                t.Tick += (o, e) =>
                {
                    foreach (Form x in Application.OpenForms.OfType<frm3D3SalesAgent>().ToList())
                    {
                        d33 = true;
                        x.Close();
                    }
                };
                t.Start();
                Ui.Find<Button>(f, "cmdD33").PerformClick();
                t.Stop();
                Assert.True(d33);
                cover.Close();
                d32.Close();
                f.Close();
            }
        }

        [Fact]
        public void CustomerSavesOwnLinesAndListsThem()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("customer");
                frm3DSalesCustomer f = OpenCustomer(s);
                SellAndWait(s, f, "123", "500");
                SellAndWait(s, f, "321", "200");
                Assert.All(s.Store.Sales, x =>
                {
                    Assert.Equal(4, (int)x["userunkid"]);
                    Assert.Equal(3, (int)x["agentunkid"]);
                });
                // The book button is hidden for a plain customer account.
                Assert.False(Ui.Find<Button>(f, "btnBook").Visible);

                Ui.Find<TabControl>(f, "tabControl1").SelectedIndex = 1;
                DataGridView lst = Ui.Find<DataGridView>(f, "dgvLst");
                // The list tab is expected to reach three grid rows for the two saved lines, and
                // its total is 500 + 200 = 700.
                Ui.WaitFor(() => lst.Rows.Count == 3);
                Assert.Equal("700", Ui.Find<TextBox>(f, "txtLstTotal").Text);
                f.Close();
            }
        }

        [Fact]
        public void CustomerDeletesALine()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("customer");
                frm3DSalesCustomer f = OpenCustomer(s);
                SellAndWait(s, f, "123", "500");
                DataGridView cur = Ui.Find<DataGridView>(f, "dgvCurrent");
                Ui.Raise(cur, "OnCellContentClick", new DataGridViewCellEventArgs(cur.Columns["colCurrentAction"].Index, 0));
                Ui.WaitFor(() => cur.Rows.Count == 0);
                Assert.Empty(s.Store.Sales);
                f.Close();
            }
        }

        [Fact]
        public void LedgerCustomerBooksALedger()
        {
            using (TestServer s = new TestServer())
            {
                // The ledger account's form shows the book button, which opens frm3DLedgerInput.
                s.SignIn("ledger");
                frm3DSalesCustomer f = OpenCustomer(s);
                Button book = Ui.Find<Button>(f, "btnBook");
                Assert.True(book.Visible);
                var t = new Timer { Interval = 50 };
                t.Tick += (o, e) =>
                {
                    frm3DLedgerInput li = Application.OpenForms.OfType<frm3DLedgerInput>().FirstOrDefault();
                    if (li == null || !li.Visible) return;
                    t.Stop();
                    DataGridView g = Ui.Find<DataGridView>(li, "dgv1");
                    g.Rows[2].Cells["col13"].Value = "300";
                    g.Rows[5].Cells["col10"].Value = "200";
                    Ui.Find<Button>(li, "cmdSave").PerformClick();
                };
                // This closer is the newest in use, so it answers the success box and keeps its
                // text; leaving the block before the checks hands later boxes back to the server's
                // own closer.
                using (var boxes = new Ui.MessageBoxes())
                {
                    t.Start();
                    book.PerformClick();
                    Assert.Contains("Saved Successfully!", boxes.Texts);
                }
                Assert.Equal(new[] { "105:200", "132:300" }, s.Store.Sales.Select(x => x["code"] + ":" + x["price"]).OrderBy(x => x).ToArray());
                // Lines booked by the ledger account belong to member 5, not member 4.
                Assert.All(s.Store.Sales, x => Assert.Equal(5, (int)x["userunkid"]));
                f.Close();
            }
        }
    }
}
