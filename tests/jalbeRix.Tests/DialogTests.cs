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
            Exception err = null;
            using (Timer t = new Timer { Interval = 50 })
            {
                t.Tick += (s, e) =>
                {
                    if (!f.Visible)
                        return;
                    t.Stop();
                    try { drive(); }
                    catch (Exception ex) { err = ex; }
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
            public readonly List<T> Seen = new List<T>();
            private readonly Timer timer = new Timer { Interval = 50 };

            public Closer()
            {
                timer.Tick += (s, e) =>
                {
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
                timer.Dispose();
            }
        }

        private static List<string> Column(DataGridView g, string col)
        {
            return g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToList();
        }

        /// <summary>A click on a grid cell's content, as the mouse gives it.</summary>
        private static void ClickCell(DataGridView g, string col, int row)
        {
            typeof(DataGridView).GetMethod("OnCellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(g, new object[] { new DataGridViewCellEventArgs(g.Columns[col].Index, row) });
        }

        private static JObject Rule(Store store, string kind, int dim, string code)
        {
            return store.Codes.SingleOrDefault(c => (string)c["kind"] == kind && (int)c["dimension"] == dim && (string)c["code"] == code);
        }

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
            int period = (int)store.OpenPeriod(1, 1)["unkid"];
            Sale(store, period, 4, "1001", "12", 500);
            Sale(store, period, 4, "1001", "34", 300);
            Sale(store, period, 4, "1002", "56", 100);
            Sale(store, period, 5, "1003", "78", 900);
            return period;
        }

        private static readonly JArray Members = JArray.Parse("[{unkid:4,username:'Customer'},{unkid:5,username:'Ledger'}]");

        private static void ClickRow(DataGridView g, int row)
        {
            typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(g, new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        [Fact]
        public void HotDialogListsAddsChangesAndDeletesTheHotNumbersOfItsDimension()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("agent");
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
                    Assert.Equal(2000, (double)Rule(s.Store, "hot", 1, "34")["amount"]);
                    Ui.Find<TextBox>(f, "txtCode").Text = "12";
                    Ui.Find<TextBox>(f, "txtAmount").Text = "800";
                    Ui.Find<Button>(f, "cmdSave").PerformClick();
                    Ui.WaitFor(() => (double)Rule(s.Store, "hot", 1, "12")["amount"] == 800);
                    using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
                        ClickCell(g, "colAction", Column(g, "colCode").IndexOf("34"));
                    Ui.WaitFor(() => g.Rows.Count == 1);
                    Assert.Null(Rule(s.Store, "hot", 1, "34"));
                });
            }
        }

        [Fact]
        public void BlockDialogBlocksA3DNumberAndRefusesAWrongOne()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("agent");
                frmBlock f = new frmBlock();
                Modal(f, () => f.ShowDialog(3, 1), () =>
                {
                    DataGridView g = Ui.Find<DataGridView>(f, "dgvHot");
                    Ui.Find<TextBox>(f, "txtCode").Text = "12";
                    Ui.Find<Button>(f, "cmdSave").PerformClick();
                    Ui.Find<TextBox>(f, "txtCode").Text = "123";
                    Ui.Find<Button>(f, "cmdSave").PerformClick();
                    Ui.WaitFor(() => g.Rows.Count == 1);
                    Assert.Equal("123", g.Rows[0].Cells["colCode"].Value);
                    Assert.NotNull(Rule(s.Store, "block", 3, "123"));
                    Assert.Single(s.Store.Codes);
                });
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
                s.Store.Codes.Add(new JObject { ["kind"] = "block", ["dimension"] = 1, ["code"] = "65", ["amount"] = 0 });
                frmEditNew f = new frmEditNew();
                int result = 1;
                Modal(f, () => result = f.ShowDialog("1002", period, 1, 4, "Customer", "", (string)line["rowid"], Members, 3, 0), () =>
                {
                    Assert.Equal("Member : Customer", Ui.Find<Label>(f, "lblUserName").Text);
                    TextBox code = Ui.Find<TextBox>(f, "txtCode");
                    Ui.WaitFor(() => code.Text == "56");
                    using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
                    {
                        code.Text = "65";
                        Ui.Find<Button>(f, "cmdSave").PerformClick();
                        Ui.WaitFor(() => boxes.Texts.Contains("Block"));
                        s.Store.Period(period)["status"] = 1;
                        code.Text = "57";
                        Ui.Find<Button>(f, "cmdSave").PerformClick();
                        Ui.WaitFor(() => boxes.Texts.Contains("Closed"));
                    }
                });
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
            frm.reportViewer1.LocalReport.ReportPath = "rl2c.rdlc";
            frm.reportViewer1.LocalReport.SetParameters(new[] { new Microsoft.Reporting.WinForms.ReportParameter("Title", "Ledger") });
            frm.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", table));
            frm.reportViewer1.RefreshReport();
            frm.Show();
            Ui.WaitFor(() => frm.reportViewer1.Visible);
            Assert.Equal(frm.ClientRectangle, frm.reportViewer1.Bounds);
            Assert.Contains("Title: Ledger", frm.reportViewer1.LocalReport.RenderLines());
            frm.Dispose();
        }

        [Fact]
        public void SaveResultDialogListsTheRefusedRows()
        {
            frmSaveResultDialog diag = new frmSaveResultDialog();
            diag.myArray = JArray.Parse("[{code:'123',price:500,amount:500,Result:'FBlock'},{code:'45R',price:200,amount:1200,Result:'OverLimit'}]");
            Modal(diag, () => diag.ShowDialog(), () =>
            {
                DataGridView g = Ui.Find<DataGridView>(diag, "dgvResult");
                Assert.Equal(new[] { "123", "45R" }, Column(g, "colCode"));
                Assert.Equal("200", Convert.ToString(g.Rows[1].Cells["colPrice"].Value));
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
            Assert.Equal(D2Utility.GetDesc("NK"), g2.Rows[k].Cells["colDesc"].Value);
            frmShortcut3 f3 = new frmShortcut3();
            f3.Show();
            DataGridView g3 = Ui.Find<DataGridView>(f3, "dgvShortcut");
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
                    Assert.Equal("Ledger\r\n12-500\r\nTotal: 500", apps.Seen.Single().MyMessage);
                    Assert.Equal("0911111111", apps.Seen.Single().MyPhoneNumber);
                });
        }
    }
}
