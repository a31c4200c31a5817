/*
 * xUnit tests that drive the 2D sales screens (frmD2Sales and frmD2SalesCover) against a
 * TestServer and check both the store rows the server keeps and what the grids and text boxes
 * show. Each test starts a server and signs in a role first, because the form loads its agents
 * when it is shown. It then enters lines through Enter and waits with Ui.WaitFor, since replies
 * come in after the call returns. Close comes last. Ui.MessageBoxes records the message box texts
 * so tests can compare them, and it closes those boxes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace jalbeRix.Tests
{
    public class Admin2DTests
    {
        /// <summary>
        /// Raises the key by name on the control rather than through a real keyboard, so the form's
        /// key handlers run even without focus.
        /// </summary>
        private static void Press(Control c, Keys k) { Ui.Raise(c, "OnKeyDown", new KeyEventArgs(k)); }

        /// <summary>frmD2Sales as the main menus open it (Show instead of ShowDialog), agents loaded.</summary>
        private static frmD2Sales Open(int dimension, int periodType, int newChannel = 0)
        {
            // The channel fields are set in the initializer, ahead of Show, so they are in place
            // when the form opens.
            frmD2Sales f = new frmD2Sales { dimension = dimension, PeriodType = periodType, NewChannel = newChannel };
            f.Show();
            ComboBox agents = Ui.Find<ComboBox>(f, "cboCustomer");
            // More than one item means at least one agent beyond the first entry. IsDisposed ends
            // the wait when a form closes itself while loading.
            Ui.WaitFor(() => f.IsDisposed || agents.Items.Count > 1);
            return f;
        }

        /// <summary>Picks the agent, types code Enter, price Enter, and waits for the reply.</summary>
        private static void Enter(frmD2Sales f, int agent, string code, string price)
        {
            ComboBox agents = Ui.Find<ComboBox>(f, "cboCustomer");
            // A combo with nothing selected counts as 0. The value is only set when it differs
            // from the wanted agent.
            if ((int)(agents.SelectedValue ?? 0) != agent)
                agents.SelectedValue = agent;
            TextBox txtCode = Ui.Find<TextBox>(f, "txtCode"), txtPrice = Ui.Find<TextBox>(f, "txtPrice");
            txtCode.Text = code;
            Press(txtCode, Keys.Return);
            txtPrice.Text = price;
            Press(txtPrice, Keys.Return);
            // The wait ends once the form disables the price box. Callers then wait separately on
            // grids or message texts for the outcome.
            Ui.WaitFor(() => !txtPrice.Enabled);
        }

        /// <summary>
        /// Closes the form and lets the lists its last action started come in, closing the message
        /// boxes they may show.
        /// </summary>
        private static void Close(Form f)
        {
            using (new Ui.MessageBoxes())
            {
                System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
                // A fixed 500 ms window of DoEvents with 10 ms sleeps, about 50 passes, before
                // Dispose.
                while (sw.ElapsedMilliseconds < 500)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                f.Dispose();
            }
        }

        private static DataGridView Grid(Form f, string name) { return Ui.Find<DataGridView>(f, name); }

        /// <summary>
        /// A cell whose Value is null throws here, so only filled cells may be read.
        /// </summary>
        private static string Cell(DataGridView g, int row, string col) { return g.Rows[row].Cells[col].Value.ToString(); }

        [Fact]
        public void OwnerSavesALineForThePickedAgentAndDeletesItWithX()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("owner");
                frmD2Sales f = Open(1, 1);
                // Agent 3 with code 12 at 1000 must give exactly one sale for user 3. The total is
                // shown with a thousands separator as "1,000".
                Enter(f, 3, "12", "1000");
                Ui.WaitFor(() => Grid(f, "dgvLedger").Rows.Count == 1);
                JObject sale = s.Store.Sales.Single();
                Assert.Equal(3, (int)sale["userunkid"]);
                Assert.Equal("12", (string)sale["code"]);
                DataGridView cur = Grid(f, "dgvCurrent");
                Assert.Equal("12", Cell(cur, 0, "colCurrentCode"));
                Assert.Equal("1,000", Ui.Find<TextBox>(f, "txtLedgerTotal").Text);

                // A click on the action column of row 0 must remove the sale both from the store
                // and from the current and ledger grids.
                Ui.Raise(cur, "OnCellContentClick", new DataGridViewCellEventArgs(cur.Columns["colCurrentAction"].Index, 0));
                Ui.WaitFor(() => cur.Rows.Count == 0 && Grid(f, "dgvLedger").Rows.Count == 0);
                Assert.Empty(s.Store.Sales);
                Close(f);
            }
        }

        [Fact]
        public void AdminListsTheSalesOfThePeriodByAgentAndCode()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("admin");
                frmD2Sales f = Open(2, 1);
                Enter(f, 3, "12", "1000");
                Enter(f, 3, "34", "2000");
                Ui.Find<TabControl>(f, "tabControl1").SelectedTab = Ui.Find<TabPage>(f, "tabPage2");
                DataGridView lst = Grid(f, "dgvLst");
                // The two sales of agent 3 (1000 and 2000) give three list rows and a total of
                // 3,000.
                Ui.WaitFor(() => lst.Rows.Count == 3);
                Assert.Equal("3,000", Ui.Find<TextBox>(f, "txtLstTotal").Text);
                Assert.Equal("Agent One", Cell(lst, 0, "colLstAgent"));

                // Filtering the list on code 34 leaves two rows and only its 2,000.
                Ui.Find<TextBox>(f, "txtLstCode").Text = "34";
                Press(Ui.Find<TextBox>(f, "txtLstCode"), Keys.Return);
                Ui.WaitFor(() => lst.Rows.Count == 2);
                Assert.Equal("2,000", Ui.Find<TextBox>(f, "txtLstTotal").Text);
                Close(f);
            }
        }

        [Fact]
        public void OverLimitAndBlockedCodesAreRefusedWithTheirMessages()
        {
            // The MessageBoxes scope wraps the whole test so both refusals are recorded in order.
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                s.SignIn("owner");
                // A D2ABreak of 500 on user 3 makes the 1000 line over the limit. The fblock row
                // refuses code 13 in dimension 1.
                s.Store.User(3)["D2ABreak"] = 500;
                s.Store.Codes.Add(new JObject { ["kind"] = "fblock", ["dimension"] = 1, ["code"] = "13", ["amount"] = 0 });
                frmD2Sales f = Open(1, 1);
                Enter(f, 3, "12", "1000");
                Ui.WaitFor(() => boxes.Texts.Count == 1);
                Assert.Equal("Can't Save!Over Limit!", boxes.Texts[0]);
                Enter(f, 3, "13", "100");
                Ui.WaitFor(() => boxes.Texts.Count == 2);
                // The second refusal shows the block message for code 13, not the over-limit one.
                Assert.Equal("ထိပ်ပိတ်ဂဏန်းဖြစ်၍ မရတော့ပါ!", boxes.Texts[1]);
                Assert.Empty(s.Store.Sales);
                Close(f);
            }
        }

        [Fact]
        public void AClosedPeriodIsShownWithoutEntry()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("admin");
                // OpenPeriod only finds periods whose status is 0. Setting status 1 closes the
                // period the form would open.
                s.Store.OpenPeriod(1, 2)["status"] = 1;
                frmD2Sales f = Open(1, 2);
                Assert.False(f.IsDisposed);
                // The form stays open for a closed period but has no entry tab.
                Assert.False(Ui.Find<TabControl>(f, "tabControl1").TabPages.ContainsKey("tabEntry"));
                Close(f);
            }
        }

        [Fact]
        public void ANewLimitIsSavedForTheChannelAndDrivesTheOverAndHotLists()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                s.SignIn("owner");
                // A hot row makes code 12 appear in the hot grid. With no limit set yet, the over
                // grid stays empty.
                s.Store.Codes.Add(new JObject { ["kind"] = "hot", ["dimension"] = 2, ["code"] = "12", ["amount"] = 0 });
                frmD2Sales f = Open(2, 2);
                Enter(f, 3, "12", "1000");
                Ui.WaitFor(() => Grid(f, "dgvHot").Rows.Count == 1 && Grid(f, "dgvLedger").Rows.Count == 1);
                Assert.Equal("12", Cell(Grid(f, "dgvHot"), 0, "colHotCode"));
                Assert.Equal(0, Grid(f, "dgvOver").Rows.Count);

                TextBox limit = Ui.Find<TextBox>(f, "txtLimit");
                // A limit of 400 in dimension 2, period type 2 is saved as D2BBLIMIT. The 1000
                // sale is then 600 over: 1000 − 400.
                limit.Text = "400";
                Press(limit, Keys.Return);
                Ui.WaitFor(() => Grid(f, "dgvOver").Rows.Count == 1);
                Assert.Equal(400, (double)s.Store.Config["D2BBLIMIT"]);
                Assert.Contains("Updated Successfully!", boxes.Texts);
                Assert.Equal("600", Ui.Find<TextBox>(f, "txtOverTotal").Text);
                Close(f);
            }
        }

        [Fact]
        public void LedgerOpensThe2DLedgerOfThePeriodAndTheReportShowsTheAgentsLedger()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("owner");
                frmD2Sales f = Open(1, 1);
                Enter(f, 3, "12", "1000");
                // Clicking label3 must open frm2DLedger for the open dimension-1, type-1 period.
                Ui.Raise(Ui.Find<Label>(f, "label3"), "OnClick", EventArgs.Empty);
                frm2DLedger ledger = Application.OpenForms.OfType<frm2DLedger>().Single();
                Assert.Equal((int)s.Store.OpenPeriod(1, 1)["unkid"], ledger.Period);
                ledger.Dispose();

                Ui.Find<TabControl>(f, "tabControl1").SelectedTab = Ui.Find<TabPage>(f, "tabPage2");
                // The report for agent 3 has 10 rows. Row 2 carries code 12 in column 3 and 1000
                // in column 4.
                Ui.Find<ComboBox>(f, "cboLstCustomer").SelectedValue = 3;
                Ui.Find<Button>(f, "button9").PerformClick();
                Ui.WaitFor(() => Application.OpenForms.OfType<frmReportViewer>().Any());
                frmReportViewer rpt = Application.OpenForms.OfType<frmReportViewer>().Single();
                System.Data.DataTable t = rpt.reportViewer1.LocalReport.DataSources[0].Value;
                Assert.Equal(10, t.Rows.Count);
                Assert.Equal("12", t.Rows[2][3]);
                Assert.Equal(1000d, t.Rows[2][4]);
                rpt.Dispose();
                Close(f);
            }
        }

        [Fact]
        public void CoverOpensAsTheAgentScreenOpensItWithTheAdminListsOfTheCurrentPeriod()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("owner");
                frmD2Sales f = Open(1, 1);
                Enter(f, 3, "12", "1000");
                Ui.WaitFor(() => Grid(f, "dgvLedger").Rows.Count == 1);
                Close(f);

                // The owner's sale is saved before the agent signs in, so the cover screen must
                // show it.
                s.SignIn("agent");
                frmD2SalesCover c = new frmD2SalesCover();
                c.dimension = 1;
                c.Show();
                Ui.WaitFor(() => Grid(c, "dgvLedger").Rows.Count == 1);
                Assert.Equal("1,000", Ui.Find<TextBox>(c, "txtLedgerTotal").Text);
                Assert.Contains(" -Cover", c.Text);
                Ui.Find<TabControl>(c, "tabControl1").SelectedTab = Ui.Find<TabPage>(c, "tabPage2");
                Ui.WaitFor(() => Grid(c, "dgvLst").Rows.Count == 2);
                Assert.Equal("1,000", Ui.Find<TextBox>(c, "txtLstTotal").Text);
                string sms = null;
                // The dialog handler is registered before the click so the SMS text is caught when
                // the dialog opens. "12-1000" is the code and price of the sale.
                Ui.OnDialog<frmSMSLedger>(d => sms = Ui.Find<TextBox>(d, "txtSMS").Text);
                Ui.Find<Button>(c, "cmdLedgerSMS").PerformClick();
                Ui.WaitFor(() => sms != null);
                Assert.Contains("12-1000", sms);

                TextBox limit = Ui.Find<TextBox>(c, "txtLimit");
                limit.Text = "400";
                // On the cover screen for dimension 1, the same limit of 400 is saved as D2ALIMIT
                // instead.
                Press(limit, Keys.Return);
                Ui.WaitFor(() => Grid(c, "dgvOver").Rows.Count == 1);
                Assert.Equal(400, (double)s.Store.Config["D2ALIMIT"]);

                Ui.Find<Button>(c, "button9").PerformClick();
                Ui.WaitFor(() => Application.OpenForms.OfType<frmReportViewer>().Any());
                System.Data.DataTable t = Application.OpenForms.OfType<frmReportViewer>().Single().reportViewer1.LocalReport.DataSources[0].Value;
                Assert.Equal(10, t.Rows.Count);
                Assert.Equal("12", t.Rows[2][3]);
                Assert.Equal(1000d, t.Rows[2][4]);
                Close(c);
            }
        }
    }
}
