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
    }
}
