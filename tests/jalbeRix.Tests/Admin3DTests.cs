/*
 * Drives the 3D sales forms against a TestServer and checks both the form's grids and the records
 * in s.Store.Sales. Each test signs in as one role, opens a form as its opener would, and enters
 * lines with Enter, which puts a code and then a price into their boxes and presses Return on
 * each. Forms that open modally are driven from Ui.OnDialog callbacks, which are registered before
 * the click that opens them. Done closes a form and pauses so that its late replies land while
 * message boxes are answered. Two tests set Globals.LGFormat before clicking label3, and they
 * expect frm3DLedger for 0 and frm3DLedgerNew for 1.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace jalbeRix.Tests
{
    /// <summary>
    /// The admin 3D forms, the 3D2 and 3D3 forms of admins, agents and customers, and the 3D
    /// ledgers, each opened as its opener opens it.
    /// </summary>
    public class Admin3DTests
    {
        /// <summary>
        /// Sets the box's text first so that the key handler, raised through OnKeyDown, reads the
        /// new value just as it would after typing. Return is the default key.
        /// </summary>
        private static void Key(Control t, string text, Keys key = Keys.Return)
        {
            t.Text = text;
            Ui.Raise(t, "OnKeyDown", new KeyEventArgs(key));
        }

        /// <summary>Closes the form and lets its pending replies land while message boxes are answered.</summary>
        private static void Done(Form f)
        {
            using (new Ui.MessageBoxes())
            {
                f.Close();
                var sw = System.Diagnostics.Stopwatch.StartNew();
                // The condition turns true only after 1500 ms have passed, so this WaitFor acts as
                // a fixed pause and not as a wait for any state.
                Ui.WaitFor(() => sw.ElapsedMilliseconds > 1500);
            }
        }

        private static void Enter(Form f, string code, string price)
        {
            TextBox c = Ui.Find<TextBox>(f, "txtCode");
            // Typing is held until the code box can take input. The code Return then comes before
            // the price Return, so each call adds one line to the current grid.
            Ui.WaitFor(() => c.Enabled);
            Key(c, code);
            Key(Ui.Find<TextBox>(f, "txtPrice"), price);
        }

        /// <summary>
        /// Opens the admin 3D form at the given dimension and books its lines to agent 3.
        /// </summary>
        private static frm3DSales OpenAdmin(int dimension)
        {
            frm3DSales f = new frm3DSales();
            f.dimension = dimension;
            f.Show();
            ComboBox agents = Ui.Find<ComboBox>(f, "cboCustomer");
            // Waits until the agent list holds more than one entry and the title shows "(",
            // meaning the form's start-up replies have arrived; only then can SelectedValue 3 find
            // its item.
            Ui.WaitFor(() => agents.Items.Count > 1 && f.Text.Contains("("));
            agents.SelectedValue = 3;
            return f;
        }

        [Fact]
        public void AdminSells3DForAnAgentAndSeesTheLedger()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("admin");
                frm3DSales f = OpenAdmin(3);
                Enter(f, "123", "1000");
                Enter(f, "123r", "200");
                // The total, 2,200, is more than the 1,200 of the two typed prices, so the R line
                // counts for more than its single price.
                Assert.Equal("2,200", Ui.Find<TextBox>(f, "txtCurrentTotal").Text);
                Ui.Find<CheckBox>(f, "chkPrintVoucher").Checked = false;
                Ui.Find<Button>(f, "cmdSave").PerformClick();
                DataGridView led = Ui.Find<DataGridView>(f, "dgvLedger");
                Ui.WaitFor(() => led.Rows.Count > 0);
                // Each typed entry becomes one stored record, and the lowercase "123r" is stored
                // as "123R".
                Assert.Equal(new[] { "123:1000", "123R:200" }, s.Store.Sales.Select(x => x["code"] + ":" + x["price"]).ToArray());
                // Every sale belongs to agent 3, the one picked in OpenAdmin, and not to the
                // signed-in admin.
                Assert.All(s.Store.Sales, x => Assert.Equal(3, (int)x["userunkid"]));
                Assert.Equal(0, Ui.Find<DataGridView>(f, "dgvCurrent").Rows.Count);
                // With LGFormat 0, the label3 click below is expected to open frm3DLedger.
                Globals.LGFormat = 0;
                Ui.Raise(Ui.Find<Label>(f, "label3"), "OnClick", EventArgs.Empty);
                frm3DLedger l = Application.OpenForms.OfType<frm3DLedger>().Single();
                DataGridView g = Ui.Find<DataGridView>(l, "dgv");
                // The 100 rows appear before their values, so the wait also needs a filled colf1
                // in row 23. Code 123 sits at row 23 of col1 (1×100+23), holding 1000+200 = 1,200,
                // and 132 sits at row 32 with 200.
                Ui.WaitFor(() => g.Rows.Count == 100 && g.Rows[23].Cells["colf1"].Value != null);
                Assert.Equal("1,200", g.Rows[23].Cells["col1"].Value);
                Assert.Equal("200", g.Rows[32].Cells["col1"].Value);
                Done(l);
                Done(f);
            }
        }

        [Fact]
        public void AdminsSavedSlipIsPrinted()
        {
            // HOME must be set, because Path.Combine throws when one of its parts is null. The
            // file count taken before the save lets the wait below detect the new PDF.
            string pdfs = System.IO.Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            System.IO.Directory.CreateDirectory(pdfs);
            int before = System.IO.Directory.GetFiles(pdfs).Length;
            using (TestServer s = new TestServer())
            {
                s.SignIn("admin");
                frm3DSales f = OpenAdmin(3);
                Enter(f, "123", "1000");
                Ui.Find<CheckBox>(f, "chkPrintVoucher").Checked = true;
                Ui.Find<Button>(f, "cmdSave").PerformClick();
                // Waits up to 30000 ms for a new file in the folder; rendering the slip can be
                // slow.
                Ui.WaitFor(() => System.IO.Directory.GetFiles(pdfs).Length > before, 30000);

                Done(f);
            }
        }

        [Fact]
        public void RefusedLinesOfABatchAreShown()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("admin");
                // A block rule for dimension 3 makes the server refuse 777 while still accepting
                // the other line of the same batch.
                s.Store.Codes.Add(new Newtonsoft.Json.Linq.JObject { ["kind"] = "block", ["dimension"] = 3, ["code"] = "777", ["amount"] = 0 });
                frm3DSales f = OpenAdmin(3);
                Enter(f, "777", "1000");
                Enter(f, "456", "500");
                Ui.Find<CheckBox>(f, "chkPrintVoucher").Checked = false;
                Newtonsoft.Json.Linq.JArray refused = null;
                // The callback is registered before the save so that it catches the refusal dialog
                // and keeps the rows it was given.
                Ui.OnDialog<frmSaveResultDialog>(d => refused = d.myArray);
                Ui.Find<Button>(f, "cmdSave").PerformClick();
                Ui.WaitFor(() => refused != null);
                Assert.Equal("777", (string)refused.Single()["code"]);
                Assert.Equal("456", (string)s.Store.Sales.Single()["code"]);
                Done(f);
            }
        }

        /// <summary>
        /// Books one line for the given agent or member on a sales form and starts the save without
        /// waiting for it to finish.
        /// </summary>
        private static void SaveFor(Form f, int agent, string code, string price)
        {
            ComboBox agents = Ui.Find<ComboBox>(f, "cboCustomer");
            // A customer's combo holds only himself, and is disabled.
            Ui.WaitFor(() => agents.Items.Count > (agents.Enabled ? 1 : 0) && f.Text.Contains("("));
            // Picks the agent or member whose lines the entry below should belong to.
            agents.SelectedValue = agent;
            Enter(f, code, price);
            // Exactly one line must be in the current grid before saving, which shows the Enter
            // was taken.
            Ui.WaitFor(() => Ui.Find<DataGridView>(f, "dgvCurrent").Rows.Count == 1);
            Ui.Find<CheckBox>(f, "chkPrintVoucher").Checked = false;
            Ui.Find<Button>(f, "cmdSave").PerformClick();
        }

        [Fact]
        public void AdminSells3D2And3D3FromThe3DForm()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                // Signs in as owner, while the later tests use admin.
                s.SignIn("owner");
                // The factor of 80 asserted for the 3D3 sale comes from this field on user 3.
                s.Store.User(3)["atwal"] = 80;
                frm3DSales f = OpenAdmin(3);
                Ui.Find<Button>(f, "cmdD32").PerformClick();
                // The 3D2 form opens without blocking, so it is taken from the open forms rather
                // than through a dialog callback.
                frm3D2Sales d32 = Application.OpenForms.OfType<frm3D2Sales>().Single();
                // A refused code would open the refusal dialog; it is closed so that the wait fails.
                using (Ui.OnDialog<frmSaveResultDialog>(d => { }))
                {
                    SaveFor(d32, 3, "741+", "1000");
                    Ui.WaitFor(() => s.Store.Sales.Count == 1);
                }
                // The expected code comes from D3Utility.GetReplaceCode, so the test follows
                // whatever that helper maps "741+" to.
                Assert.Equal(D3Utility.GetReplaceCode("741+"), (string)s.Store.Sales[0]["code"]);
                Assert.Equal(4, (int)s.Store.Sales[0]["dimension"]);
                Done(d32);
                // The 3D3 form opens modally from cmdD33, so it is driven inside this callback,
                // which must be registered before the click.
                Ui.OnDialog<frm3D3Sales>(d33 =>
                {
                    SaveFor(d33, 3, "45*", "500");
                    Ui.WaitFor(() => s.Store.Sales.Count == 2);
                });
                Ui.Find<Button>(f, "cmdD33").PerformClick();
                // These asserts run after the click returns, by which time the callback has saved
                // the second sale.
                Assert.Equal("45*", (string)s.Store.Sales[1]["code"]);
                Assert.Equal(80, (double)s.Store.Sales[1]["factor"]);
                Assert.Equal(5, (int)s.Store.Sales[1]["dimension"]);
                Done(f);
            }
        }

        /// <summary>
        /// Lets the 3D3 period reply come after the member's record, as it came from the program's
        /// start (an agent's record comes only once he picks a member, so his waits a second).
        /// </summary>
        private sealed class PeriodAfterRecord : DelegatingHandler
        {
            /// <summary>
            /// Completes once a member-record reply has come back. TrySetResult lets later record
            /// replies pass without throwing.
            /// </summary>
            private readonly TaskCompletionSource<bool> record = new TaskCompletionSource<bool>();

            public PeriodAfterRecord() : base(new HttpClientHandler()) { }

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage r, CancellationToken t)
            {
                if (r.RequestUri.AbsolutePath.EndsWith("d32/getCurrentPeriodForAn"))
                    await Task.WhenAny(record.Task, Task.Delay(1000)).ConfigureAwait(false);
                HttpResponseMessage m = await base.SendAsync(r, t).ConfigureAwait(false);
                // The signal is set only after the record reply is received, so a held period
                // request goes out strictly after it.
                if (r.RequestUri.AbsolutePath.EndsWith("user/getRecordForAn"))
                    record.TrySetResult(true);
                return m;
            }
        }

        [Theory]
        [InlineData("agent")]
        [InlineData("customer")]
        public void Saves3D3LinesFromThe3DForm(string login)
        {
            // Keeps the current client so that the finally block can put it back.
            HttpClient client = Globals.httpClient;
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                s.SignIn(login);
                // An agent opens frm3DSalesAgent and a customer opens frm3DSalesCustomer, both at
                // dimension 3; either one opens the same 3D3 dialog type.
                Form f = login == "agent" ? new frm3DSalesAgent { dimension = 3 } : (Form)new frm3DSalesCustomer { dimension = 3 };
                f.Show();
                bool open = false;
                Ui.OnDialog<frm3D3SalesAgent>(d33 =>
                {
                    // Books the line for member 4, the customer; his combo is disabled and holds
                    // only himself.
                    SaveFor(d33, 4, "45*", "500");
                    // Waits both for the stored sale and for the cleared current grid, so that the
                    // enabled state read next is the one after the save.
                    Ui.WaitFor(() => s.Store.Sales.Count == 1 && Ui.Find<DataGridView>(d33, "dgvCurrent").Rows.Count == 0);
                    open = Ui.Find<TextBox>(d33, "txtCode").Enabled;
                });
                // cmdD33 shows only once the form has loaded; the client is swapped only after
                // that, so the form's own start-up requests do not pass through the handler.
                Ui.WaitFor(() => Ui.Find<Button>(f, "cmdD33").Visible);
                // Routes the 3D3 dialog's requests through PeriodAfterRecord. The finally block
                // restores the old client even if the click throws.
                Globals.httpClient = new HttpClient(new PeriodAfterRecord());
                try
                {
                    Ui.Find<Button>(f, "cmdD33").PerformClick();
                }
                finally
                {
                    Globals.httpClient = client;
                }
                Assert.Equal("45*", (string)s.Store.Sales[0]["code"]);
                Assert.Equal(5, (int)s.Store.Sales[0]["dimension"]);
                Assert.Equal(4, (int)s.Store.Sales[0]["userunkid"]);
                // The sale carries member 4 as its user and agent 3 as its agent, for both logins.
                Assert.Equal(3, (int)s.Store.Sales[0]["agentunkid"]);
                // The customer types his next slip at once; the agent picks a member first.
                Assert.Equal(login == "customer", open);
                Done(f);
            }
        }

        [Theory]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        public void AdminEditsReprintsAndSendsAListedSlip(int dimension)
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("admin");
                s.Store.User(3)["phoneno"] = "09777000111";
                // Dimension 5 is given the code "12*", and dimensions 3 and 4 use "123".
                s.Sale(dimension, 3, 3, dimension == 5 ? "12*" : "123", 1000);
                // Dimension 3 opens frm3DSales, 4 opens frm3D2Sales and 5 opens frm3D3Sales.
                Form f = dimension == 3 ? new frm3DSales { dimension = 3 } : dimension == 4 ? (Form)new frm3D2Sales() : new frm3D3Sales();
                f.Show();
                ComboBox agents = Ui.Find<ComboBox>(f, "cboCustomer");
                Ui.WaitFor(() => agents.Items.Count > 1 && f.Text.Contains("("));
                Ui.Find<ComboBox>(f, "cboLstCustomer").SelectedValue = 3;
                Ui.Find<TabControl>(f, "tabControl1").SelectedIndex = 1;
                DataGridView lst = Ui.Find<DataGridView>(f, "dgvLst");
                // The listed-slip grid is filled only after a customer is chosen in cboLstCustomer
                // and the list tab is selected.
                Ui.WaitFor(() => lst.Rows.Count == 2);
                Ui.OnDialog<frmEdit>(d =>
                {
                    TextBox price = Ui.Find<TextBox>(d, "txtPrice");
                    Ui.WaitFor(() => price.Text == "1000");
                    price.Text = "1500";
                    // Answers Yes to the confirm box and records the box texts, so the wait can
                    // see the success message.
                    using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
                    {
                        Ui.Find<Button>(d, "cmdSave").PerformClick();
                        Ui.WaitFor(() => boxes.Texts.Contains("Updated Successfully!"));
                    }
                });
                // Double-clicking the first cell of the first row opens frmEdit, which the
                // callback above then drives.
                Ui.Raise(lst, "OnCellMouseDoubleClick", new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                Assert.Equal(1500, (double)s.Store.Sales.Single()["amount"]);
                // The server record changes first; the list shows 1500 only once it has reloaded.
                Ui.WaitFor(() => (double)lst.Rows[0].Cells["colLstAmount"].Value == 1500);
                string pdfs = System.IO.Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
                System.IO.Directory.CreateDirectory(pdfs);
                int printed = System.IO.Directory.GetFiles(pdfs).Length;
                Ui.OnDialog<frmReprintVoucher>(d =>
                {
                    DataGridView slips = Ui.Find<DataGridView>(d, "dgvSlipList");
                    Ui.WaitFor(() => slips.Rows.Count == 1);
                    Ui.Raise(slips, "OnCellClick", new DataGridViewCellEventArgs(0, 0));
                    Ui.WaitFor(() => Ui.Find<DataGridView>(d, "dgvDetail").Rows.Count == 1);
                    Ui.Find<Button>(d, "cmdPrint").PerformClick();
                });
                // button2 opens the reprint dialog. Printing the chosen slip writes a new PDF, and
                // the wait below looks for it.
                Ui.Find<Button>(f, "button2").PerformClick();
                Ui.WaitFor(() => System.IO.Directory.GetFiles(pdfs).Length > printed, 30000);
                View.frmSelectSMSApps apps = null;
                Ui.OnDialog<frmSMSSend>(d =>
                {
                    DataGridView slips = Ui.Find<DataGridView>(d, "dgvSlipList");
                    Ui.WaitFor(() => slips.Rows.Count == 1);
                    Ui.Raise(slips, "OnCellClick", new DataGridViewCellEventArgs(0, 0));
                    TextBox sms = Ui.Find<TextBox>(d, "txtSMS");
                    Ui.WaitFor(() => sms.Text != "");
                    // Registered inside the SMS dialog so that the app picker, opened by cmdSend,
                    // is kept for the asserts below.
                    Ui.OnDialog<View.frmSelectSMSApps>(a => apps = a);
                    Ui.Find<Button>(d, "cmdSend").PerformClick();
                });
                Ui.Find<Button>(f, "button7").PerformClick();
                // The picker gets the member's phone number, and a message carrying the edited
                // amount of 1500.
                Assert.Equal("09777000111", apps.MyPhoneNumber);
                Assert.Contains("1500", apps.MyMessage);
                Done(f);
            }
        }

        [Fact]
        public void Admin3D3ListsTheSlipsOfTheAgentsMembers()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("admin");
                s.Sale(5, 4, 3, "12*", 1000);
                s.Sale(5, 3, 4, "*27", 100);
                s.Sale(5, 3, 0, "345", 200);
                frm3D3Sales f = new frm3D3Sales();
                f.Show();
                ComboBox agents = Ui.Find<ComboBox>(f, "cboCustomer");
                Ui.WaitFor(() => agents.Items.Count > 1 && f.Text.Contains("("));
                Ui.Find<ComboBox>(f, "cboLstCustomer").SelectedValue = 3;
                Ui.Find<TabControl>(f, "tabControl1").SelectedIndex = 1;
                DataGridView lst = Ui.Find<DataGridView>(f, "dgvLst");
                // With customer 3 chosen, the list first holds 5 rows.
                Ui.WaitFor(() => lst.Rows.Count == 5);
                Ui.Find<ComboBox>(f, "cboAgentCustomer").SelectedValue = 4;
                Ui.Find<Button>(f, "cmdLstRefresh").PerformClick();
                // Choosing 4 in cboAgentCustomer and refreshing leaves 4 rows. Rows 0 and 2 hold
                // "*27" and "12*".
                Ui.WaitFor(() => lst.Rows.Count == 4);
                Assert.Equal(new[] { "*27", "12*" }, new[] { 0, 2 }.Select(i => lst.Rows[i].Cells["colLstCode"].Value.ToString()));
                Done(f);
            }
        }

        [Fact]
        public void Admin3D2SendsTheLedgerAndWhatIsOverTheLimitAndShowsTheNewLedger()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("admin");
                s.Sale(4, 3, 3, "123", 1000);
                s.Sale(4, 3, 3, "456", 300);
                frm3D2Sales f = new frm3D2Sales();
                f.Show();
                // Waits for the title and for both 3D2 sales in the ledger before using the second
                // tab.
                Ui.WaitFor(() => f.Text.Contains("(") && Ui.Find<DataGridView>(f, "dgvLedger").Rows.Count == 2);
                Ui.Find<TabControl>(f, "tabControl1").SelectedIndex = 1;
                Ui.Find<TextBox>(f, "txtLimit").Text = "500";
                string[] sms = null;
                Ui.OnDialog<frmSMSLedger>(d => sms = Ui.Find<TextBox>(d, "txtSMS").Lines);
                Ui.Find<Button>(f, "button10").PerformClick();
                Ui.WaitFor(() => sms != null);
                // With a limit of 500, only 123 is over it, by 1000−500 = 500; 456 at 300 stays
                // under it and is left out.
                Assert.Equal(new[] { "Over", "123-500", "Total: 500" }, sms);
                sms = null;
                Ui.OnDialog<frmSMSLedger>(d => sms = Ui.Find<TextBox>(d, "txtSMS").Lines);
                Ui.Find<Button>(f, "cmdSMSLedger").PerformClick();
                Ui.WaitFor(() => sms != null);
                // The full ledger lists both codes and totals 1000+300 = 1,300.
                Assert.Equal(new[] { "Ledger", "123-1000", "456-300", "Total: 1,300" }, sms);
                Globals.LGFormat = 1;
                Ui.Raise(Ui.Find<Label>(f, "label3"), "OnClick", EventArgs.Empty);
                frm3DLedgerNew l = Application.OpenForms.OfType<frm3DLedgerNew>().Single();
                DataGridView g = Ui.Find<DataGridView>(l, "dgv");
                // The new ledger has 250 rows, and a code sits at column×250+row: 456 is at row
                // 206 of col1 (250+206) and 123 is at row 123 of col0.
                Ui.WaitFor(() => g.Rows.Count == 250 && (string)g.Rows[206].Cells["col1"].Value == "300");
                Assert.Equal("1,000", g.Rows[123].Cells["col0"].Value);
                Assert.Equal(4, l.Dimension);
                Done(l);
                Done(f);
            }
        }

        [Fact]
        public void AgentSeesThe3D2LedgerOfHisMembers()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("agent");
                s.Sale(4, 4, 3, "123", 700);
                s.Sale(3, 4, 3, "456", 900);
                frm3D2SalesAgentV2 f = new frm3D2SalesAgentV2();
                f.Show();
                DataGridView led = Ui.Find<DataGridView>(f, "dgvLedger");
                Ui.WaitFor(() => led.Rows.Count > 0);
                Assert.Equal("123", led.Rows[0].Cells["colLedgerCode"].Value);
                // Only the dimension-4 sale shows. The dimension-3 sale of 900 is left out, and
                // the amount is a double 700.0.
                Assert.Equal(700.0, led.Rows[0].Cells["colLedgerAmount"].Value);
                Assert.Equal(1, led.Rows.Count);
                Done(f);
            }
        }

        [Fact]
        public void CustomerSaves3D2SlipOnce()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
            {
                s.SignIn("customer");
                frm3D2SalesAgent f = new frm3D2SalesAgent();
                f.Show();
                Ui.WaitFor(() => Ui.Find<ComboBox>(f, "cboCustomer").Items.Count > 0);
                // Saving waits for the unit label and a running countdown, which appear once the
                // form's start-up replies are in.
                Ui.WaitFor(() => Ui.Find<Label>(f, "lblUserUnit").Text == "Unit:1" && Ui.Find<Label>(f, "lblCountDownTimer").Text != "");
                Enter(f, "123", "1000");
                Enter(f, "456", "2000");
                Enter(f, "789", "500");
                DataGridView cur = Ui.Find<DataGridView>(f, "dgvCurrent");
                Ui.WaitFor(() => cur.Rows.Count == 3);
                // Clicks the action cell of row 1, removing the 456 line; the MessageBoxes scope
                // answers Yes to any confirm.
                Ui.Raise(cur, "OnCellContentClick", new DataGridViewCellEventArgs(cur.Columns["colCurrentAction"].Index, 1));
                Ui.Find<CheckBox>(f, "chkPrintVoucher").Checked = false;
                Ui.Find<Button>(f, "button3").PerformClick();
                Ui.WaitFor(() => cur.Rows.Count == 0);
                Assert.Equal(new[] { "123:1000", "789:500" }, s.Store.Sales.Select(x => x["code"] + ":" + x["price"]).ToArray());
                Assert.All(s.Store.Sales, x => Assert.Equal(4, (int)x["dimension"]));
                // All stored lines share a single refno, so the slip was saved as one batch and
                // only once.
                Assert.Single(s.Store.Sales.Select(x => (string)x["refno"]).Distinct());
                Done(f);
            }
        }
    }
}
