using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalbeRix.View;
using Newtonsoft.Json.Linq;
using Xunit;

namespace jalbeRix.Tests
{
    public class DialogTests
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

        [Fact]
        public void SaveResultDialogListsTheRefusedRows()
        {
            frmSaveResultDialog diag = new frmSaveResultDialog();
            diag.myArray = JArray.Parse("[{code:'123',price:0,priceorg:500},{code:'456',price:200,priceorg:1000}]");
            Modal(diag, () => diag.ShowDialog(), () =>
            {
                DataGridView g = Ui.Find<DataGridView>(diag, "dgvResult");
                Assert.Equal(new[] { "123", "456" }, Column(g, "colCode"));
                Assert.Equal("200", Convert.ToString(g.Rows[1].Cells["colPrice"].Value));
                Assert.Equal("1,500", Ui.Find<TextBox>(diag, "txtTotal").Text);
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
