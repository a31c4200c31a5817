using System;
using System.Linq;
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
        private static void Key(Control t, string text, Keys key = Keys.Return)
        {
            t.Text = text;
            var m = typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            m.Invoke(t, new object[] { new KeyEventArgs(key) });
        }

        private static void Enter(Form f, string code, string price)
        {
            TextBox c = Ui.Find<TextBox>(f, "txtCode");
            Ui.WaitFor(() => c.Enabled);
            Key(c, code);
            Key(Ui.Find<TextBox>(f, "txtPrice"), price);
        }

        private static void Sale(TestServer s, int dim, int user, int agent, string code, double price)
        {
            s.Store.Sales.Add(new Newtonsoft.Json.Linq.JObject
            {
                ["unkid"] = s.Store.NextId(), ["rowid"] = Guid.NewGuid().ToString("N"), ["refno"] = "1",
                ["period"] = s.Store.OpenPeriod(dim, 1)["unkid"], ["dimension"] = dim, ["periodtype"] = 1,
                ["userunkid"] = user, ["agentunkid"] = agent, ["code"] = code, ["price"] = price, ["amount"] = price,
                ["commission"] = 0, ["factor"] = 0, ["transdate"] = DateTime.Now,
            });
        }

        [Fact]
        public void AgentSeesThe3D2LedgerOfHisMembers()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("agent");
                Sale(s, 4, 4, 3, "123", 700);
                Sale(s, 3, 4, 3, "456", 900);
                frm3D2SalesAgentV2 f = new frm3D2SalesAgentV2();
                f.Show();
                DataGridView led = Ui.Find<DataGridView>(f, "dgvLedger");
                Ui.WaitFor(() => led.Rows.Count > 0);
                Assert.Equal("123", led.Rows[0].Cells["colLedgerCode"].Value);
                Assert.Equal(700.0, led.Rows[0].Cells["colLedgerAmount"].Value);
                Assert.Equal(1, led.Rows.Count);
                f.Close();
            }
        }

        [Fact]
        public void CustomerSaves3D2Lines()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
            {
                s.SignIn("customer");
                frm3D2SalesAgent f = new frm3D2SalesAgent();
                f.Show();
                Ui.WaitFor(() => Ui.Find<ComboBox>(f, "cboCustomer").Items.Count > 0);
                Ui.WaitFor(() => Ui.Find<Label>(f, "lblUserUnit").Text == "Unit:1");
                Enter(f, "123", "1000");
                Enter(f, "456", "2000");
                DataGridView cur = Ui.Find<DataGridView>(f, "dgvCurrent");
                Ui.WaitFor(() => cur.Rows.Count == 2);
                Assert.Equal(new[] { "123:1000", "456:2000" }, s.Store.Sales.Select(x => x["code"] + ":" + x["price"]).ToArray());
                Assert.All(s.Store.Sales, x => Assert.Equal(4, (int)x["dimension"]));
                f.Close();
            }
        }
    }
}
