/*
 * Tests the program's smaller dialogs against a TestServer whose Store is seeded beforehand. Modal
 * shows a dialog with its real ShowDialog call, drives it from a timer once it is visible, and
 * closes it; any failure in the driving code is thrown again after the dialog returns. Closer
 * closes every window of one type that appears while it is in use and keeps them, so tests can
 * read what the app picker was given. Rule and Sale read and write Store records directly, and
 * TwoSlips seeds one 2D period with the slips most tests use. Members is the member list handed to
 * the dialogs that take one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalbeRix.Server;
using jalbeRix.View;
using Newtonsoft.Json.Linq;
using Xunit;

namespace jalbeRix.Tests
{
    public partial class DialogTests
    {
        /// <summary>Runs the dialog's modal call; once the dialog shows, drives it and closes it.</summary>
        private static void Modal(Form f, Action showDialog, Action drive)
        {
            // The driving code runs inside a timer tick while ShowDialog blocks, so a failure is
            // kept here and thrown only after the dialog has closed.
            Exception err = null;
            // A Windows Forms timer ticks on the UI thread inside the modal loop, so drive can
            // touch the dialog's controls directly.
            using (Timer t = new Timer { Interval = 50 })
            {
                t.Tick += (s, e) =>
                {
                    // Ticks that come before the dialog is shown do nothing.
                    if (!f.Visible)
                        return;
                    // Stopped first so that drive runs only once, even if it pumps messages while
                    // it waits.
                    t.Stop();
                    try { drive(); }
                    catch (Exception ex) { err = ex; }
                    // Closing the dialog ends the ShowDialog call, even when drive has failed.
                    f.Close();
                };
                t.Start();
                showDialog();
            }
            if (err != null)
                throw err;
        }

        /// <summary>Closes each window of type T that opens while in use, and keeps it.</summary>
        private sealed class Closer<T> : IDisposable where T : Form
        {
            /// <summary>
            /// Each window is closed once and then kept, so tests can still read its MyMessage and
            /// MyPhoneNumber after it has closed.
            /// </summary>
            public readonly List<T> Seen = new List<T>();
            private readonly Timer timer = new Timer { Interval = 50 };

            public Closer()
            {
                timer.Tick += (s, e) =>
                {
                    // The open forms are copied with ToList before any Close, because closing a
                    // form changes Application.OpenForms.
                    foreach (T f in Application.OpenForms.OfType<T>().Where(x => x.Visible && !Seen.Contains(x)).ToList())
                    {
                        Seen.Add(f);
                        f.Close();
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                // Stops the closing; the windows in Seen stay available.
                timer.Dispose();
            }
        }

        private static List<string> Column(DataGridView g, string col)
        {
            // Convert.ToString turns null cells into empty strings, so the returned list can be
            // searched with IndexOf.
            return g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToList();
        }

        /// <summary>A click on a grid cell's content, as the mouse gives it.</summary>
        private static void ClickCell(DataGridView g, string col, int row)
        {
            Ui.Raise(g, "OnCellContentClick", new DataGridViewCellEventArgs(g.Columns[col].Index, row));
        }

        private static JObject Rule(Store store, string kind, int dim, string code)
        {
            // Returns null when no rule matches, and throws when more than one matches; a lookup
            // therefore also shows that a code was not added twice.
            return store.Codes.SingleOrDefault(c => (string)c["kind"] == kind && (int)c["dimension"] == dim && (string)c["code"] == code);
        }

        /// <summary>
        /// Adds a 2D sale line to the Store and returns it, so a test can see the changes the
        /// dialogs make to it.
        /// </summary>
        private static JObject Sale(Store store, int period, int user, string refno, string code, double price)
        {
            JObject r = new JObject
            {
                ["unkid"] = store.NextId(), ["rowid"] = Guid.NewGuid().ToString("N"), ["refno"] = refno, ["period"] = period, ["dimension"] = 1,
                ["periodtype"] = 1, ["userunkid"] = user, ["agentunkid"] = 3, ["username"] = (string)store.User(user)["username"], ["code"] = code,
                ["price"] = price, ["amount"] = price, ["commission"] = 0, ["factor"] = 80, ["transdate"] = DateTime.Today, ["transtime"] = "10:00:00",
                ["transtype"] = 13, ["transio"] = 1, ["agentunit"] = 1, ["mainunit"] = 1, ["createdby"] = "Agent"
            };
            store.Sales.Add(r);
            return r;
        }

        /// <summary>Two slips of the customer (4) and one of the ledger customer (5) in the open 2D period; its id.</summary>
        private static int TwoSlips(Store store)
        {
            // Every seeded line goes into the period that OpenPeriod returns for these arguments.
            int period = (int)store.OpenPeriod(1, 1)["unkid"];
            // Slip 1001 holds 12:500 and 34:300, 800 in all; slip 1002 holds only 56:100.
            Sale(store, period, 4, "1001", "12", 500);
            Sale(store, period, 4, "1001", "34", 300);
            Sale(store, period, 4, "1002", "56", 100);
            Sale(store, period, 5, "1003", "78", 900);
            return period;
        }

        /// <summary>
        /// Members 4 and 5, in the form the dialogs take for their member lists.
        /// </summary>
        private static readonly JArray Members = JArray.Parse("[{unkid:4,username:'Customer'},{unkid:5,username:'Ledger'}]");

        private static void ClickRow(DataGridView g, int row)
        {
            Ui.Raise(g, "OnCellClick", new DataGridViewCellEventArgs(0, row));
        }

        [Fact]
        public void HotDialogListsAddsChangesAndDeletesTheHotNumbersOfItsDimension()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("agent");
                // Only the first rule is a hot code of dimension 1. The dimension-3 hot code and
                // the block rule must stay out of the list.
                s.Store.Codes.Add(new JObject { ["kind"] = "hot", ["dimension"] = 1, ["code"] = "12", ["amount"] = 5000 });
                s.Store.Codes.Add(new JObject { ["kind"] = "hot", ["dimension"] = 3, ["code"] = "123", ["amount"] = 100 });
                s.Store.Codes.Add(new JObject { ["kind"] = "block", ["dimension"] = 1, ["code"] = "55", ["amount"] = 0 });
                frmHot f = new frmHot();
                Modal(f, () => f.ShowDialog(1, 1), () =>
                {
                    DataGridView g = Ui.Find<DataGridView>(f, "dgvHot");
                    Ui.WaitFor(() => g.Rows.Count == 1);
                    Assert.Equal("12", g.Rows[0].Cells["colCode"].Value);
                    Ui.Find<TextBox>(f, "txtCode").Text = "34";
                    Ui.Find<TextBox>(f, "txtAmount").Text = "2000";
                    Ui.Find<Button>(f, "cmdSave").PerformClick();
                    Ui.WaitFor(() => g.Rows.Count == 2);
                    // A new code adds a row and a rule with its amount.
                    Assert.Equal(2000, (double)Rule(s.Store, "hot", 1, "34")["amount"]);
                    Ui.Find<TextBox>(f, "txtCode").Text = "12";
                    Ui.Find<TextBox>(f, "txtAmount").Text = "800";
                    Ui.Find<Button>(f, "cmdSave").PerformClick();
                    // Saving a code that already exists changes its amount in place. Rule would
                    // throw if a second rule for "12" had been added.
                    Ui.WaitFor(() => (double)Rule(s.Store, "hot", 1, "12")["amount"] == 800);
                    using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
                        ClickCell(g, "colAction", Column(g, "colCode").IndexOf("34"));
                    Ui.WaitFor(() => g.Rows.Count == 1);
                    Assert.Null(Rule(s.Store, "hot", 1, "34"));
                });
            }
        }

        [Fact]
        public void BlockDialogBlocksA3DNumberThatASaveThenRefusesAndRefusesAWrongOne()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("agent");
                frmBlock f = new frmBlock();
                Modal(f, () => f.ShowDialog(3, 1), () =>
                {
                    DataGridView g = Ui.Find<DataGridView>(f, "dgvHot");
                    Ui.Find<TextBox>(f, "txtCode").Text = "12";
                    // "12" is not taken for dimension 3: after both saves only "123" is listed,
                    // and Codes holds a single rule.
                    Ui.Find<Button>(f, "cmdSave").PerformClick();
                    Ui.Find<TextBox>(f, "txtCode").Text = "123";
                    Ui.Find<Button>(f, "cmdSave").PerformClick();
                    Ui.WaitFor(() => g.Rows.Count == 1);
                    Assert.Equal("123", g.Rows[0].Cells["colCode"].Value);
                    Assert.NotNull(Rule(s.Store, "block", 3, "123"));
                    Assert.Single(s.Store.Codes);
                });
                int period = (int)s.Store.OpenPeriod(3, 1)["unkid"];
                // A direct save of the blocked code through the API is refused with "FBlock", and
                // no sale is stored.
                string save = s.Api.Handle("d3/SaveForAgentForAn", "{userunkid:4,agentunkid:3,period:" + period + ",refno:'',code:'123',price:'100',username:'Agent One'}");
                Assert.Equal("FBlock", (string)JObject.Parse(save)["Result"]);
                Assert.Empty(s.Store.Sales);
            }
        }

        [Fact]
        public void EditNewRefusesAChangeOnceThePeriodIsClosedOrToABlockedCode()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("agent");
                int period = TwoSlips(s.Store);
                JObject line = s.Store.Sales.Single(r => (string)r["code"] == "56");
                // A block rule on "65" in dimension 1 is what the first change runs into.
                s.Store.Codes.Add(new JObject { ["kind"] = "block", ["dimension"] = 1, ["code"] = "65", ["amount"] = 0 });
                frmEditNew f = new frmEditNew();
                // Starts at 1 so that the final assert shows the dialog itself returned 0.
                int result = 1;
                Modal(f, () => result = f.ShowDialog("1002", period, 1, 4, "Customer", "", (string)line["rowid"], Members, 3, 0), () =>
                {
                    Assert.Equal("Member : Customer", Ui.Find<Label>(f, "lblUserName").Text);
                    TextBox code = Ui.Find<TextBox>(f, "txtCode");
                    // The dialog loads the line's current code, "56", before it is changed.
                    Ui.WaitFor(() => code.Text == "56");
                    using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
                    {
                        code.Text = "65";
                        Ui.Find<Button>(f, "cmdSave").PerformClick();
                        // Waits for the message shown when the change to 65 is refused.
                        Ui.WaitFor(() => boxes.Texts.Contains("ထိပ်ပိတ်ဂဏန်းဖြစ်၍ မရတော့ပါ!"));
                        // Sets the period's status to 1, which is expected to refuse the next
                        // change; the message waited for below starts with a fixed prefix.
                        s.Store.Period(period)["status"] = 1;
                        code.Text = "57";
                        Ui.Find<Button>(f, "cmdSave").PerformClick();
                        Ui.WaitFor(() => boxes.Texts.Any(t => t.StartsWith("လုပ်ငန်းပိတ်သိမ်း", StringComparison.Ordinal)));
                    }
                });
                // Neither refused change reached the stored line.
                Assert.Equal("56", (string)line["code"]);
                Assert.Equal(0, result);
            }
        }

        [Fact]
        public void ReportViewerShowsTheReportItIsGivenOverTheWholeWindow()
        {
            var table = new Dataset.dsReport.Ledger2cDataTable();
            table.AddLedger2cRow("", "12", 500, "34", 300);
            frmReportViewer frm = new frmReportViewer();
            // The report reads its rows from data source "DataSet1" and its title from the "Title"
            // parameter.
            frm.reportViewer1.LocalReport.ReportPath = "rl2c.rdlc";
            frm.reportViewer1.LocalReport.SetParameters(new[] { new Microsoft.Reporting.WinForms.ReportParameter("Title", "Ledger") });
            frm.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", table));
            frm.reportViewer1.RefreshReport();
            frm.Show();
            Ui.WaitFor(() => frm.reportViewer1.Visible);
            // The viewer fills the whole client area of the window.
            Assert.Equal(frm.ClientRectangle, frm.reportViewer1.Bounds);
            Assert.Contains("Title: Ledger", frm.reportViewer1.LocalReport.RenderLines());
            // The form was shown without a using block, so it is disposed here.
            frm.Dispose();
        }

        [Fact]
        public void ReprintVoucherPrintsTheChosenSlipOfTheChosenUserAgainAndWaitsForAUserWhenOpenedWithAll()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("agent");
                int period = TwoSlips(s.Store);
                // The voucher PDF is expected in a "PDF" folder under the Personal folder.
                string pdfs = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
                // Only PDFs written from one second before now on count, so files left by earlier
                // runs cannot pass the check.
                DateTime since = DateTime.Now.AddSeconds(-1);
                frmReprintVoucher f = new frmReprintVoucher();
                using (var boxes = new Ui.MessageBoxes())
                    Modal(f, () => f.ShowDialog(Members, period, 1, 0, "2D 12:01", 1, Globals.httpClient), () =>
                {
                    DataGridView slips = Ui.Find<DataGridView>(f, "dgvSlipList");
                    // Opened with a user id of 0, the dialog shows no message and no slips until a
                    // user is chosen.
                    Assert.Empty(boxes.Texts);
                    Assert.Equal(0, slips.Rows.Count);
                    Ui.Find<ComboBox>(f, "cboLstCustomer").SelectedValue = 4;
                    Ui.WaitFor(() => slips.Rows.Count == 2);
                    // Slip 1001 comes first, at 500+300 = 800.
                    Assert.Equal(800.0, slips.Rows[0].Cells["colSlipAmount"].Value);
                    ClickRow(slips, 0);
                    DataGridView lines = Ui.Find<DataGridView>(f, "dgvDetail");
                    Ui.WaitFor(() => lines.Rows.Count == 2);
                    Ui.Find<Button>(f, "cmdPrint").PerformClick();
                    Ui.Find<ComboBox>(f, "cboLstCustomer").SelectedValue = 5;
                    // Choosing member 5 lists only slip 1003 and empties the detail grid.
                    Ui.WaitFor(() => slips.Rows.Count == 1 && lines.Rows.Count == 0);
                    Assert.Equal("1003", slips.Rows[0].Cells["colSlipNo"].Value);
                });
                Ui.WaitFor(() => System.IO.Directory.Exists(pdfs) && System.IO.Directory.GetFiles(pdfs, "*.pdf")
                    .Any(p => System.IO.File.GetLastWriteTime(p) >= since && Text(p).Contains("voucherno: 1001") && System.Text.RegularExpressions.Regex.IsMatch(Text(p), @"34\s+300")), 30000);
            }
        }

        private static string Text(string pdf)
        {
            // Runs pdftotext with -layout and "-" as the output, so the text is written to stdout;
            // pdftotext must be on the PATH.
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            // Stdout is read to its end before WaitForExit, so a full pipe cannot leave the
            // process waiting.
            string t = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return t;
        }

        [Fact]
        public void EditChangesAndDeletesTheLinesOfAnOpenPeriodSlip()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("admin");
                int period = TwoSlips(s.Store);
                JObject line = s.Store.Sales.Single(r => (string)r["code"] == "34");
                frmEdit f = new frmEdit();
                int result = 0;
                // Opens slip 1001 on its "34" line. result starts at 0, so the final assert shows
                // the dialog returned 1.
                Modal(f, () => result = f.ShowDialog("1001", period, 1, 4, "Customer", DateTime.Today.ToString("dd/MM/yyyy"), (string)line["rowid"], Members, 0, 0), () =>
                {
                    DataGridView g = Ui.Find<DataGridView>(f, "dgvLst");
                    TextBox code = Ui.Find<TextBox>(f, "txtCode");
                    // The grid lists the two lines of slip 1001.
                    Ui.WaitFor(() => g.Rows.Count == 2);
                    Assert.Equal("34", code.Text);
                    Assert.Equal("300", Ui.Find<TextBox>(f, "txtPrice").Text);
                    code.Text = "43";
                    Ui.Find<TextBox>(f, "txtPrice").Text = "400";
                    using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
                    {
                        Ui.Find<Button>(f, "cmdSave").PerformClick();
                        Ui.WaitFor(() => boxes.Texts.Contains("Updated Successfully!"));
                        Assert.Equal("43", (string)line["code"]);
                        Assert.Equal(400, (double)line["amount"]);
                        // The new total is the 500 of "12" plus the new 400 of "43".
                        Assert.Equal("900", Ui.Find<TextBox>(f, "txtCurrentTotal").Text);
                        ClickCell(g, "colAction", Column(g, "colCode").IndexOf("12"));
                        Ui.WaitFor(() => g.Rows.Count == 1);
                    }
                    Assert.DoesNotContain(s.Store.Sales, r => (string)r["code"] == "12");
                    // Deleting the "12" line removes its record, leaving 3 of the 4 seeded lines.
                    Assert.Equal(3, s.Store.Sales.Count);
                });
                Assert.Equal(1, result);
            }
        }

        [Fact]
        public void SMSSendSendsTheChosenSlipAsTextToTheUsersPhone()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("agent");
                int period = TwoSlips(s.Store);
                frmSMSSend f = new frmSMSSend();
                using (Closer<frmSelectSMSApps> apps = new Closer<frmSelectSMSApps>())
                    Modal(f, () => f.ShowDialog(Members, period, 1, 1, 4, Globals.httpClient), () =>
                    {
                        DataGridView slips = Ui.Find<DataGridView>(f, "dgvSlipList");
                        Ui.WaitFor(() => slips.Rows.Count == 2);
                        // Row 1 is slip 1002, whose single line is 56 at 100.
                        ClickRow(slips, 1);
                        TextBox sms = Ui.Find<TextBox>(f, "txtSMS");
                        Ui.WaitFor(() => sms.Text != "");
                        Assert.Contains("No: 1002", sms.Text);
                        Assert.Contains("#56-100", sms.Text);
                        Ui.Find<Button>(f, "cmdSend").PerformClick();
                        // cmdSend opens the app picker, which the Closer closes and keeps.
                        Ui.WaitFor(() => apps.Seen.Count == 1);
                        Assert.Equal(sms.Text, apps.Seen[0].MyMessage);
                        Assert.Equal((string)s.Store.User(4)["phoneno"], apps.Seen[0].MyPhoneNumber);
                    });
            }
        }

        [Fact]
        public void SaveResultDialogListsTheRefusedRows()
        {
            frmSaveResultDialog diag = new frmSaveResultDialog();
            // Two refused rows. The second one's amount, 1200, differs from its price, 200.
            diag.myArray = JArray.Parse("[{code:'123',price:500,amount:500,Result:'FBlock'},{code:'45R',price:200,amount:1200,Result:'OverLimit'}]");
            Modal(diag, () => diag.ShowDialog(), () =>
            {
                DataGridView g = Ui.Find<DataGridView>(diag, "dgvResult");
                Assert.Equal(new[] { "123", "45R" }, Column(g, "colCode"));
                Assert.Equal("200", Convert.ToString(g.Rows[1].Cells["colPrice"].Value));
                // The total adds the prices, 500+200 = 700, and not the amounts.
                Assert.Equal("700", Ui.Find<TextBox>(diag, "txtTotal").Text);
            });
        }

        [Fact]
        public void ShortcutWindowsListTheEntryShortcutsOf2DAnd3D()
        {
            frmShortcut f2 = new frmShortcut();
            f2.Show();
            DataGridView g2 = Ui.Find<DataGridView>(f2, "dgvShortcut");
            int k = Column(g2, "colKey").IndexOf("K");
            Assert.Equal("NK", g2.Rows[k].Cells["colCode"].Value);
            // The description is checked against D2Utility.GetDesc for the same code.
            Assert.Equal(D2Utility.GetDesc("NK"), g2.Rows[k].Cells["colDesc"].Value);
            frmShortcut3 f3 = new frmShortcut3();
            f3.Show();
            DataGridView g3 = Ui.Find<DataGridView>(f3, "dgvShortcut");
            // In the 3D list, the "123+" key stands for the code "123R".
            Assert.Equal("123R", g3.Rows[Column(g3, "colKey").IndexOf("123+")].Cells["colCode"].Value);
            f2.Dispose();
            f3.Dispose();
        }

        [Fact]
        public void SMSLedgerSendsTheLedgerTextThroughTheAppPicker()
        {
            frmSMSLedger f = new frmSMSLedger();
            using (Closer<frmSelectSMSApps> apps = new Closer<frmSelectSMSApps>())
                Modal(f, () => f.ShowDialog("Ledger\r\n12-500\r\nTotal: 500", 2, "Ledger SMS"), () =>
                {
                    Assert.Equal("Ledger SMS", f.Text);
                    Ui.Find<TextBox>(f, "txtPhone").Text = "0911111111";
                    Ui.Find<Button>(f, "cmdSend").PerformClick();
                    // These asserts follow the click at once, so the picker must already have been
                    // shown and closed by the Closer during the click; Single would throw
                    // otherwise.
                    Assert.Equal("Ledger\r\n12-500\r\nTotal: 500", apps.Seen.Single().MyMessage);
                    Assert.Equal("0911111111", apps.Seen.Single().MyPhoneNumber);
                });
        }
    }
}
