using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace jalbeRix.Tests
{
    /// <summary>3D sales as frmMainForAgent opens them: frm3DSalesAgent and frm3DSalesCustomer.</summary>
    public class Sales3DTests
    {
        private static frm3DSalesAgent OpenAgent(int dimension = 3)
        {
            frm3DSalesAgent f = new frm3DSalesAgent();
            f.dimension = dimension;
            f.Show();
            Ui.WaitFor(() => Ui.Find<ComboBox>(f, "cboCustomer").Items.Count > 0);
            return f;
        }

        private static void Key(TextBox t, string text)
        {
            t.Text = text;
            var m = typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            m.Invoke(t, new object[] { new KeyEventArgs(Keys.Return) });
        }

        [Fact]
        public void AgentSavesALineForAMember()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("agent");
                frm3DSalesAgent f = OpenAgent();
                Ui.Find<ComboBox>(f, "cboCustomer").SelectedValue = 4;
                TextBox code = Ui.Find<TextBox>(f, "txtCode");
                Ui.WaitFor(() => code.Enabled);
                Key(code, "123");
                Key(Ui.Find<TextBox>(f, "txtPrice"), "500");
                DataGridView cur = Ui.Find<DataGridView>(f, "dgvCurrent");
                Ui.WaitFor(() => cur.Rows.Count == 1);
                Assert.Equal(500.0, (double)s.Store.Sales.Single()["price"]);
                f.Close();
            }
        }

        [Fact]
        public void CustomerSavesOwnLine()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("customer");
                frm3DSalesCustomer f = new frm3DSalesCustomer();
                f.dimension = 3;
                f.Show();
                TextBox code = Ui.Find<TextBox>(f, "txtCode");
                Ui.WaitFor(() => Ui.Find<TabPage>(f, "tabEntry").Text.Contains("("));
                Key(code, "123");
                Key(Ui.Find<TextBox>(f, "txtPrice"), "500");
                Ui.WaitFor(() => Ui.Find<DataGridView>(f, "dgvCurrent").Rows.Count == 1);
                var row = s.Store.Sales.Single();
                Assert.Equal(4, (int)row["userunkid"]);
                Assert.Equal(3, (int)row["agentunkid"]);
                f.Close();
            }
        }

        [Fact]
        public void LedgerCustomerBooksALedger()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("ledger");
                frm3DSalesCustomer f = new frm3DSalesCustomer();
                f.dimension = 3;
                f.Show();
                Ui.WaitFor(() => Ui.Find<TabPage>(f, "tabEntry").Text.Contains("("));
                Button book = Ui.Find<Button>(f, "btnBook");
                Assert.True(book.Visible);
                frm3DLedgerInput li = null;
                var t = new Timer { Interval = 50 };
                t.Tick += (o, e) =>
                {
                    li = Application.OpenForms.OfType<frm3DLedgerInput>().FirstOrDefault();
                    if (li == null || !li.Visible) return;
                    t.Stop();
                    DataGridView g = Ui.Find<DataGridView>(li, "dgv1");
                    g.Rows[2].Cells["col13"].Value = "300";
                    g.Rows[5].Cells["col10"].Value = "200";
                    Ui.Find<Button>(li, "cmdSave").PerformClick();
                };
                using (var boxes = new Ui.MessageBoxes())
                {
                    t.Start();
                    book.PerformClick();
                    Assert.Contains("Saved Successfully!", boxes.Texts);
                }
                Assert.Equal(new[] { "105:200", "132:300" }, s.Store.Sales.Select(x => x["code"] + ":" + x["price"]).OrderBy(x => x).ToArray());
                Assert.All(s.Store.Sales, x => Assert.Equal(5, (int)x["userunkid"]));
                f.Close();
            }
        }
    }
}
