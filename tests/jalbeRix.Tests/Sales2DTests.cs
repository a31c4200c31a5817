using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace jalbeRix.Tests
{
    public class Sales2DTests
    {
        static Sales2DTests()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "jalbeRix-zoneinfo");
            System.IO.Directory.CreateDirectory(dir);
            System.IO.File.Copy("/usr/share/zoneinfo/Asia/Yangon", System.IO.Path.Combine(dir, "Myanmar Standard Time"), true);
            Environment.SetEnvironmentVariable("TZDIR", dir);
        }

        private static void Key(Control c, Keys k)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyEventArgs(k) });
        }

        /// <summary>The agent's 2D form as frmMainForAgent opens it, with a member chosen.</summary>
        private static frmD2SalesAgent OpenAgent(TestServer s)
        {
            s.SignIn("agent");
            frmD2SalesAgent f = new frmD2SalesAgent();
            f.dimension = 1;
            f.PeriodType = 1;
            f.NewChannel = 0;
            f.Show();
            ComboBox cbo = Ui.Find<ComboBox>(f, "cboCustomer");
            Ui.WaitFor(() => cbo.Items.Count > 1);
            cbo.SelectedValue = 4;
            Ui.WaitFor(() => Ui.Find<TextBox>(f, "txtCode").Enabled && Ui.Find<Label>(f, "lblUserUnit").Text != "");
            return f;
        }

        private static void Enter(Form f, string code, string price)
        {
            TextBox txtCode = Ui.Find<TextBox>(f, "txtCode"), txtPrice = Ui.Find<TextBox>(f, "txtPrice");
            txtCode.Text = code;
            Key(txtCode, Keys.Return);
            if (!txtPrice.Enabled)
                return;
            txtPrice.Text = price;
            Key(txtPrice, Keys.Return);
            Ui.WaitFor(() => !txtPrice.Enabled);
        }

        [Fact]
        public void AgentSavesASlipOfSeveralLinesAndListsIt()
        {
            using (TestServer s = new TestServer())
            {
                frmD2SalesAgent f = OpenAgent(s);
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
                Ui.WaitFor(() => lst.Rows.Count == 3);
                Assert.Equal("900", Ui.Find<TextBox>(f, "txtLstTotal").Text);
                f.Dispose();
            }
        }
    }
}
