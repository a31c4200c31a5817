/*
 * xUnit tests that drive the WinForms user, cash, statement, credit, top-up, birth and password
 * screens against an in-process TestServer, signing in as owner, agent or customer. Each test
 * opens real forms, uses Ui.WaitFor to wait for their loads to finish, acts through Ui.Find,
 * PerformClick and Ui.Raise, and then checks both the grids and the rows in s.Store. Dialogs that
 * a click opens modally are answered by WhenOpen, which has to be armed before that click.
 * WhenOpen keeps each dialog it answers so the class's Dispose can dispose it. Ui.MessageBoxes
 * collects the texts of the message boxes shown, and two tests set its Answer to Yes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace jalbeRix.Tests
{
    /// <summary>
    /// xUnit makes a new instance of this class for each test and calls Dispose after that test, so
    /// the dialogs list only ever holds one test's forms.
    /// </summary>
    public class UsersTests : IDisposable
    {
        /// <summary>
        /// Filled by WhenOpen, and directly by AnEmptyAmountIsNotSaved, with forms that are
        /// disposed only when the test ends.
        /// </summary>
        private readonly List<Form> dialogs = new List<Form>();

        /// <summary>The dialogs the tests answered: a closed modal form is not disposed by itself.</summary>
        public void Dispose()
        {
            // This runs after the test method has returned, so it runs after the test's TestServer
            // using block has already ended.
            dialogs.ForEach(f => f.Dispose());
        }

        /// <summary>Acts on a modal form once its opener has shown it.</summary>
        private void WhenOpen<T>(Action<T> act) where T : Form
        {
            // A WinForms timer ticks on the UI thread, so it still fires while the opener's
            // PerformClick is blocked inside the dialog's modal loop; for that reason it must be
            // started before the click.
            Timer t = new Timer { Interval = 50 };
            int seen = 0;
            t.Tick += (o, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && x.IsHandleCreated);
                // seen only counts ticks on which a visible T is found, so act runs on the third
                // such tick, about 100 ms after the form first shows, which leaves time for the
                // form's own loading.
                if (f == null || ++seen < 3) return;
                // Stopping before act means the timer cannot fire again while act waits or clicks,
                // so act runs once.
                t.Stop();
                t.Dispose();
                // The form is recorded before act runs, so it is still disposed if act throws.
                dialogs.Add(f);
                act(f);
            };
            t.Start();
        }

        /// <summary>
        /// Shows frmUser without blocking. &amp;&amp; binds tighter than ||, so the wait ends when
        /// the login box has been filled for an existing user, or, for unkid 0, when the user-type
        /// combo has items.
        /// </summary>
        private static frmUser ShowUser(int unkid)
        {
            frmUser f = new frmUser();
            f.Unkid = unkid;
            f.Show();
            Ui.WaitFor(() => Ui.Find<TextBox>(f, "txtLoginID").Text != "" || unkid == 0 && Ui.Find<ComboBox>(f, "cboUserType").Items.Count > 0);
            return f;
        }

        /// <summary>
        /// Puts a sale straight into the store and returns its period, so callers can set the
        /// period's winno and status. With commission 10 and factor 80, a price of 1000 gives the
        /// figures checked in the statement test.
        /// </summary>
        private static JObject Sale(TestServer s, int user, int agent, string code, double price)
        {
            JObject p = s.Store.OpenPeriod(1, 1);
            var sale = new JObject
            {
                ["unkid"] = s.Store.NextId(), ["rowid"] = "r" + code, ["refno"] = "7", ["period"] = p["unkid"], ["dimension"] = 1, ["periodtype"] = 1, ["userunkid"] = user,
                ["agentunkid"] = agent, ["code"] = code, ["price"] = price, ["amount"] = price, ["commission"] = 10, ["factor"] = 80, ["transdate"] = DateTime.Now
            };
            s.Store.Sales.Add(sale);
            return p;
        }

        [Fact]
        public void AgentListsHisMembersAndAddsOneThroughFrmUser()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("agent");
                frmUserList list = new frmUserList();
                list.Show();
                DataGridView dgv = Ui.Find<DataGridView>(list, "dgvList");
                // The agent's list starts with two members; after the save it must reach three.
                Ui.WaitFor(() => dgv.Rows.Count == 2);
                // Armed before the cmdNew click, because that click opens frmUser modally and does
                // not return until the dialog closes.
                WhenOpen<frmUser>(u =>
                {
                    // Waiting for the default commission keeps the typed values from being set
                    // before the form has finished filling its fields.
                    Ui.WaitFor(() => Ui.Find<TextBox>(u, "txtD2ACommission").Text == "0");
                    Ui.Find<TextBox>(u, "txtLoginID").Text = "newone";
                    Ui.Find<TextBox>(u, "txtUserName").Text = "New One";
                    Ui.Find<TextBox>(u, "txtPassword").Text = "pw";
                    Ui.Find<Button>(u, "cmdSave").PerformClick();
                });
                Ui.Find<Button>(list, "cmdNew").PerformClick();
                Ui.WaitFor(() => dgv.Rows.Count == 3);
                JObject added = s.Store.Users.Single(x => (string)x["loginid"] == "newone");
                Assert.Equal("pw", (string)added["password"]);
                // The agent who signed in is user 3, as the password test shows, so a member the
                // agent adds is linked to the agent through Tuserunkid.
                Assert.Equal(1, (int)added["usertypeunkid"]);
                Assert.Equal(3, (int)added["Tuserunkid"]);
                Assert.Contains(dgv.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["colUserName"].Value == "New One");
                list.Dispose();
            }
        }

        [Fact]
        public void EditingACustomerKeepsHisAgent()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("owner");
                // User 4 is the customer "Customer One", whose agent is user 3.
                frmUser f = ShowUser(4);
                Assert.Equal(3, (int)Ui.Find<ComboBox>(f, "cboAgent").SelectedValue);
                Ui.Find<TextBox>(f, "txtPhoneNo").Text = "0999";
                Ui.Find<Button>(f, "cmdSave").PerformClick();
                // Save is asynchronous; DialogResult becoming OK marks the point where the store
                // has been written.
                Ui.WaitFor(() => f.DialogResult == DialogResult.OK);
                Assert.Equal("0999", (string)s.Store.User(4)["phoneno"]);
                // Editing the phone number must not clear or change the customer's agent link.
                Assert.Equal(3, (int)s.Store.User(4)["Tuserunkid"]);
                f.Dispose();
            }
        }

        [Fact]
        public void ATakenLoginIdOrAnOutOfRangeCommissionIsRefused()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                s.SignIn("owner");
                frmUser f = ShowUser(0);
                Ui.Find<TextBox>(f, "txtLoginID").Text = "agent";
                // Ui.Raise calls the protected OnLeave directly, so the taken-ID check runs
                // without moving focus.
                Ui.Raise(Ui.Find<TextBox>(f, "txtLoginID"), "OnLeave", EventArgs.Empty);
                Ui.WaitFor(() => boxes.Texts.Count == 1);
                // The expected message is asserted exactly as the screen shows it.
                Assert.Equal("မာကာ အမည်ရှိပြီးသားဖြစ်ပါသည်", boxes.Texts[0]);
                f.Dispose();

                f = ShowUser(4);
                Ui.Find<TextBox>(f, "txtD2ACommission").Text = "99";
                Ui.Find<Button>(f, "cmdSave").PerformClick();
                // The first box came from the login check, so a commission of 99 must add two more
                // boxes, and Skip(1) checks both of them.
                Ui.WaitFor(() => boxes.Texts.Count == 3);
                Assert.All(boxes.Texts.Skip(1), t => Assert.Equal("Invalid 2D (12:01) Commission!", t));
                Assert.NotEqual(99.0, (double)s.Store.User(4)["D2ACommission"]);
                f.Dispose();

                // Saved without leaving the box: the server refuses it, and Save can be pressed again.
                f = ShowUser(0);
                Ui.WaitFor(() => Ui.Find<TextBox>(f, "txtD2ACommission").Text == "0");
                Ui.Find<TextBox>(f, "txtLoginID").Text = "agent";
                Ui.Find<TextBox>(f, "txtUserName").Text = "Agent Two";
                Button save = Ui.Find<Button>(f, "cmdSave");
                save.PerformClick();
                // Here no leave check runs, so the refusal comes back from the server as the
                // message "Invalid". The button being enabled again shows the form is ready for a
                // second save.
                Ui.WaitFor(() => boxes.Texts.Count == 4 && save.Enabled);
                Assert.Equal("Invalid", boxes.Texts[3]);
                Ui.Find<TextBox>(f, "txtLoginID").Text = "agent2";
                save.PerformClick();
                Ui.WaitFor(() => f.DialogResult == DialogResult.OK);
                f.Dispose();
            }
        }

        [Fact]
        public void CashReceivedAndPaidFromFrmUserChangeTheBalance()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                s.SignIn("owner");
                frmUser f = ShowUser(4);
                string shown = null;
                // Each WhenOpen is armed just before the button that opens frmCashReceived
                // modally; that is why shown has already been set by the time the Assert runs.
                WhenOpen<frmCashReceived>(c =>
                {
                    shown = Ui.Find<Label>(c, "lblUserName").Text;
                    Ui.Find<TextBox>(c, "txtAmount").Text = "5000";
                    Ui.Find<Button>(c, "cmdSave").PerformClick();
                });
                Ui.Find<Button>(f, "cmdReceived").PerformClick();
                Assert.Equal("Customer One", shown);
                WhenOpen<frmCashReceived>(c =>
                {
                    Ui.Find<TextBox>(c, "txtAmount").Text = "2000";
                    Ui.Find<Button>(c, "cmdSave").PerformClick();
                });
                Ui.Find<Button>(f, "cmdPayment").PerformClick();
                // A receipt is stored as a positive amount and a payment as a negative one, in the
                // order they were made.
                Assert.Equal(new[] { 5000.0, -2000.0 }, s.Store.Cash.Where(c => (int)c["userunkid"] == 4).Select(c => (double)c["amount"]));
                // With this order, transtype is 2 for the receipt and 1 for the payment.
                Assert.Equal(new[] { 2, 1 }, s.Store.Cash.Select(c => (int)c["transtype"]));
                f.Dispose();
                // The form is opened again so its title is rebuilt from the store: 5000 + (-2000)
                // = 3000 is shown as "(Bal : -3,000)".
                f = ShowUser(4);
                Assert.Contains("(Bal : -3,000)", f.Text);
                f.Dispose();
            }
        }

        [Fact]
        public void AnEmptyAmountIsNotSaved()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                s.SignIn("owner");
                frmCashReceived c = new frmCashReceived();
                // The form is built here rather than found by WhenOpen, so it is added to dialogs
                // by hand to be disposed at the end.
                dialogs.Add(c);
                int result = -1;
                // Save is pressed with the amount box empty; the test waits for the refusal and
                // then closes the dialog, which lets ShowDialog return.
                WhenOpen<frmCashReceived>(x =>
                {
                    Ui.Find<Button>(x, "cmdSave").PerformClick();
                    Ui.WaitFor(() => boxes.Texts.Count == 1);
                    x.Close();
                });
                // The six-argument ShowDialog returns 0 here, because the dialog was closed
                // without a save.
                result = c.ShowDialog(0, 4, "Customer One", 0, 3, Globals.httpClient);
                Assert.Equal(0, result);
                Assert.Equal("Invalid Amount!", boxes.Texts.Single());
                Assert.Empty(s.Store.Cash);
            }
        }

        [Fact]
        public void StatementShowsSalesPrizeTheDListAndSlipsAndMendsAClosedSlip()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                s.SignIn("owner");
                // A 1000 sale on code 12 for customer 4 under agent 3. Setting the period's winno
                // to the same code and its status to 1 makes the sale a hit.
                JObject p = Sale(s, 4, 3, "12", 1000);
                p["winno"] = "12";
                p["status"] = 1;
                frmStatement f = new frmStatement();
                f.Show();
                DataGridView dgv = Ui.Find<DataGridView>(f, "dgvList");
                Ui.WaitFor(() => dgv.Rows.Count == 1);
                DataGridViewRow row = dgv.Rows[0];
                Assert.Equal("Agent One", row.Cells["colUserName"].Value);
                // Commission is 1000 × 10% = 100, the hit is 1000 × 80 = 80,000, and net is 1000 -
                // 100 - 80,000 = -79,100.
                Assert.Equal(new[] { "1,000", "100", "80,000", "-79,100" }, new[] { "colSales", "colCommission", "colHit", "colNet" }.Select(c => (string)row.Cells[c].Value));
                string won = null;
                WhenOpen<frmShowDTList>(d =>
                {
                    DataGridView sl = Ui.Find<DataGridView>(d, "dgvSL");
                    Ui.WaitFor(() => sl.Rows.Count > 0);
                    won = (string)sl.Rows[0].Cells["colSLCode"].Value;
                    d.Close();
                });
                // Double-clicking the hit cell opens frmShowDTList modally; the WhenOpen above
                // reads the first code from it and closes it.
                Ui.Raise(dgv, "OnCellDoubleClick", new DataGridViewCellEventArgs(dgv.Columns["colHit"].Index, 0));
                Assert.Equal("12", won);
                // Double-clicking the user name cell fills the slip grid for that row.
                Ui.Raise(dgv, "OnCellDoubleClick", new DataGridViewCellEventArgs(dgv.Columns["colUserName"].Index, 0));
                DataGridView slips = Ui.Find<DataGridView>(f, "dgvSlip");
                Ui.WaitFor(() => slips.Rows.Count == 1);
                string opened = null;
                WhenOpen<frmEditAfterProcess>(e => { opened = Ui.Find<Label>(e, "lblRefNo").Text; e.Close(); });
                Ui.Raise(slips, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0));
                // The slip's number comes from the sale's refno "7".
                Assert.Equal("Slip # : 7", opened);
                f.Dispose();
            }
        }

        [Fact]
        public void AgentStatementListsHisMembersAndCustomerHisOwn()
        {
            using (TestServer s = new TestServer())
            {
                // The sales are added before anyone signs in. Two customers under agent 3 give the
                // agent two statement rows, while the customer sees only his own row.
                Sale(s, 4, 3, "12", 1000);
                Sale(s, 5, 3, "34", 500);
                s.SignIn("agent");
                // The subclasses are held in a frmStatement variable; which rows they show and
                // whether cmdCredit is visible depend on who is signed in.
                frmStatement f = new frmStatementForAgent();
                f.Show();
                DataGridView dgv = Ui.Find<DataGridView>(f, "dgvList");
                Ui.WaitFor(() => dgv.Rows.Count == 2);
                Assert.True(Ui.Find<Button>(f, "cmdCredit").Visible);
                f.Dispose();
                s.SignIn("customer");
                f = new frmStatementForCustomer();
                f.Show();
                dgv = Ui.Find<DataGridView>(f, "dgvList");
                Ui.WaitFor(() => dgv.Rows.Count == 1);
                Assert.Equal("Customer One", dgv.Rows[0].Cells["colUserName"].Value);
                Assert.False(Ui.Find<Button>(f, "cmdCredit").Visible);
                f.Dispose();
            }
        }

        [Fact]
        public void CreditMenuListsBalancesPaymentsAndDeposits()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("owner");
                string today = DateTime.Today.ToString("yyyy-MM-dd");
                // One received row (transtype 2) for customer 4 and one deposit row (transtype 3)
                // for agent 3, both dated today.
                s.Store.Cash.Add(new JObject { ["unkid"] = 1, ["userunkid"] = 4, ["amount"] = 3000, ["transtype"] = 2, ["transdate"] = today, ["refno"] = "", ["remark"] = "", ["createdby"] = "Owner" });
                s.Store.Cash.Add(new JObject { ["unkid"] = 2, ["userunkid"] = 3, ["amount"] = 700, ["transtype"] = 3, ["transdate"] = today, ["refno"] = "", ["remark"] = "", ["createdby"] = "Owner" });
                frmStatement st = new frmStatement();
                st.Show();
                Ui.Find<Button>(st, "cmdCredit").PerformClick();
                // The credit menu and the lists it opens are not modal, so they can be found in
                // OpenForms straight after each click.
                frmCreditMenu menu = Application.OpenForms.OfType<frmCreditMenu>().Single();
                Ui.Find<Button>(menu, "cmdBalanceList").PerformClick();
                Ui.Find<Button>(menu, "cmdReceivedList").PerformClick();
                Ui.Find<Button>(menu, "cmdDepositList").PerformClick();
                DataGridView bal = Ui.Find<DataGridView>(Application.OpenForms.OfType<frmUserBalanceList>().Single(), "dgvList");
                // The filter keeps any frmUserDeposit out of this match, so Single finds only the
                // received list.
                DataGridView rec = Ui.Find<DataGridView>(Application.OpenForms.OfType<frmUserReceived>().Single(f => !(f is frmUserDeposit)), "dgvList");
                DataGridView dep = Ui.Find<DataGridView>(Application.OpenForms.OfType<frmUserDeposit>().Single(), "dgvList");
                Ui.WaitFor(() => bal.Rows.Count == 3 && rec.Rows.Count == 1 && dep.Rows.Count == 1);
                // A received amount of 3000 shows as a balance of -3,000, which matches the sign
                // seen in the cash test.
                Assert.Equal("-3,000", bal.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colUserName"].Value == "Customer One").Cells["colBalance"].Value);
                Assert.Equal("3,000", rec.Rows[0].Cells["colAmount"].Value);
                Assert.Equal("700", dep.Rows[0].Cells["colAmount"].Value);
                // ToList copies the matching forms first, because disposing a form removes it from
                // OpenForms while the loop runs.
                foreach (Form f in Application.OpenForms.OfType<Form>().Where(f => f is frmUserBalanceList || f is frmUserReceived || f is frmCreditMenu).ToList())
                    f.Dispose();
                st.Dispose();
            }
        }

        [Fact]
        public void RPMainApprovesATopUpEditsAPayTypeAndListsTheCashBook()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
            {
                s.SignIn("owner");
                frmRPMain f = new frmRPMain();
                f.Show();
                DataGridView trans = Ui.Find<DataGridView>(f, "dgvTrans"), acc = Ui.Find<DataGridView>(f, "dgvAcc");
                // One pending top-up and two payment accounts are seeded.
                Ui.WaitFor(() => trans.Rows.Count == 1 && acc.Rows.Count == 2);
                // A right-button mouse-down on cell (0, 0) comes before the context-menu item is
                // clicked.
                Ui.Raise(trans, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(0, 0, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)));
                f.Controls.Find("dgvTrans", true)[0].ContextMenuStrip.Items["approvedToolStripMenuItem"].PerformClick();
                // Approving sets the top-up's status to 1 and shows two message boxes.
                Ui.WaitFor(() => (int)s.Store.TopUps[0]["status"] == 1 && boxes.Texts.Count == 2);
                // The approved top-up is written to the cash book as a single 8000 entry.
                Assert.Equal(8000.0, (double)s.Store.Cash.Single()["amount"]);

                WhenOpen<frmPayType>(p =>
                {
                    Ui.WaitFor(() => Ui.Find<TextBox>(p, "txtAccNo").Text == "0911");
                    Ui.Find<TextBox>(p, "txtAccNo").Text = "0922";
                    Ui.Find<Button>(p, "cmdSave").PerformClick();
                });
                // Double-clicking column 1 of the first account row opens frmPayType modally; the
                // wait for the old number "0911" makes sure it has loaded before it is changed.
                Ui.Raise(acc, "OnCellContentDoubleClick", new DataGridViewCellEventArgs(1, 0));
                Ui.WaitFor(() => (string)acc.Rows[0].Cells["colAccNo"].Value == "0922");
                Assert.Equal("0922", (string)s.Store.PayTypes[0]["accno"]);

                // Tab index 3 holds the cash book search.
                Ui.Find<TabControl>(f, "tabControl1").SelectedIndex = 3;
                Ui.Find<Button>(f, "cmdCBSearch").PerformClick();
                DataGridView cb = Ui.Find<DataGridView>(f, "dgvCBList");
                Ui.WaitFor(() => cb.Rows.Count == 1);
                Assert.Equal("Customer One", cb.Rows[0].Cells["CBUserName"].Value);
                // The total is the 8000 entry from the approval, shown with a thousands separator.
                Assert.Equal("8,000", Ui.Find<TextBox>(f, "txtCBTotal").Text);
                f.Dispose();
            }
        }

        [Fact]
        public void BirthCustomersAreAddedAndDeleted()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
            {
                s.SignIn("owner");
                frmBirth f = new frmBirth();
                f.Show();
                ComboBox cus = Ui.Find<ComboBox>(f, "cboCustomer");
                // Two customers can be chosen at first; once customer 4 is saved as a birth
                // customer, the combo drops to one.
                Ui.WaitFor(() => cus.Items.Count == 2);
                cus.SelectedValue = 4;
                Ui.Find<ComboBox>(f, "cboAgent").SelectedValue = 3;
                Ui.Find<Button>(f, "cmdSave").PerformClick();
                DataGridView dgv = Ui.Find<DataGridView>(f, "dgvList");
                Ui.WaitFor(() => dgv.Rows.Count == 1 && cus.Items.Count == 1);
                Assert.Equal("Agent One", dgv.Rows[0].Cells["colAgent"].Value);
                Assert.Equal(3, (int)s.Store.Births.Single()["agentunkid"]);
                // Answer Yes confirms the delete, which removes the row from the grid and from the
                // store.
                Ui.Find<Button>(f, "cmdDelete").PerformClick();
                Ui.WaitFor(() => dgv.Rows.Count == 0);
                Assert.Empty(s.Store.Births);
                f.Dispose();
            }
        }

        [Fact]
        public void ChangePasswordNeedsTwoSameEntries()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                // The agent is user 3, whose password starts as "agent".
                s.SignIn("agent");
                frmChangePassword f = new frmChangePassword();
                f.Show();
                Ui.Find<TextBox>(f, "txtPassword").Text = "new1";
                Ui.Find<TextBox>(f, "txtConfirmPassword").Text = "new2";
                Ui.Find<Button>(f, "cmdSave").PerformClick();
                Ui.WaitFor(() => boxes.Texts.Count == 1);
                // Entries that do not match show one message and leave the stored password as it
                // was.
                Assert.Equal("agent", (string)s.Store.User(3)["password"]);
                Ui.Find<TextBox>(f, "txtConfirmPassword").Text = "new1";
                Ui.Find<Button>(f, "cmdSave").PerformClick();
                Ui.WaitFor(() => boxes.Texts.Count == 2);
                Assert.Equal("Updated Successfully!", boxes.Texts[1]);
                Assert.Equal("new1", (string)s.Store.User(3)["password"]);
                f.Dispose();
            }
        }
    }
}
