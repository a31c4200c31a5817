/*
 * Lists the periods of the chosen dimension from the server and lets the user open a new period or
 * toggle a listed period's closed and suspended flags. Choosing a dimension rebuilds the
 * period-type list and reloads the grid. Each grid row keeps the server's JSON object in its Tag,
 * and the toggle buttons read it to work out new flag values. After a Success reply, an open or a
 * status change reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    /// <summary>
    /// Opening and closing business: the periods of each dimension and period type, opened,
    /// closed or suspended here. The main menu reloads its periods when this closes.
    /// </summary>
    public partial class frmPeriodList : Form
    {
        /// <summary>
        /// True while Load binds the dimension list, so the SelectedIndexChanged raised by binding
        /// is ignored; Load then calls LoadPeriodType and LoadList itself.
        /// </summary>
        bool isLoading = true;

        public frmPeriodList()
        {
            InitializeComponent();
        }

        private void frmPeriodList_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            List<comboItem> dims = new List<comboItem>
            {
                new comboItem { unkid = 1, description = "2D" },
                new comboItem { unkid = 2, description = "2D B" },
                new comboItem { unkid = 3, description = "3D" },
                new comboItem { unkid = 4, description = Globals.Dimension4Desc },
                new comboItem { unkid = 5, description = "3D3" },
                new comboItem { unkid = 6, description = Globals.D3NewChannelDesc }
            };
            // ValueMember is set before DataSource so SelectedValue yields the unkid, not the
            // comboItem object that Dimension() could not parse.
            cboDimension.DisplayMember = "description";
            cboDimension.ValueMember = "unkid";
            cboDimension.DataSource = dims;
            dtpDate.Value = DateTime.Today;
            isLoading = false;
            LoadPeriodType();
            Task t = LoadList();
        }

        private int Dimension()
        {
            // Needs a selected item; SelectedValue is the unkid bound in Load.
            return int.Parse(cboDimension.SelectedValue.ToString());
        }

        /// <summary>The period types of the dimension with their captions: 1-8 for 2D, 1-2 for 2D B, 1 for 3D.</summary>
        private void LoadPeriodType()
        {
            List<comboItem> types = new List<comboItem>();
            switch (Dimension())
            {
                case 1:
                    string[] d1 = { Globals.PeriodType11Desc, Globals.PeriodType12Desc, Globals.PeriodType13Desc, Globals.PeriodType14Desc,
                        Globals.PeriodType15Desc, Globals.PeriodType16Desc, Globals.PeriodType17Desc, Globals.PeriodType18Desc };
                    for (int i = 0; i < d1.Length; i++)
                        types.Add(new comboItem { unkid = i + 1, description = d1[i] });
                    break;
                case 2:
                    types.Add(new comboItem { unkid = 1, description = Globals.PeriodType21Desc });
                    types.Add(new comboItem { unkid = 2, description = Globals.PeriodType22Desc });
                    break;
                // Dimensions 3 to 6 all land here, each with a single type 1 captioned with the
                // dimension's own text.
                default:
                    types.Add(new comboItem { unkid = 1, description = cboDimension.Text });
                    break;
            }
            cboPeriodType.DisplayMember = "description";
            cboPeriodType.ValueMember = "unkid";
            cboPeriodType.DataSource = types;
        }

        private void cboDimension_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                LoadPeriodType();
                Task t = LoadList();
            }
        }

        private async Task LoadList()
        {
            try
            {
                JObject ret = JObject.Parse(await General.PostForList("config/getPeriodListForAn", new { dimension = Dimension() }));
                // Cleared before the result check, so a non-Success reply leaves the grid empty.
                dgvPeriod.Rows.Clear();
                if (ret["Result"].ToString() == "Success")
                {
                    foreach (JToken p in JArray.Parse(ret["Data"].ToString()))
                    {
                        // Times are parsed in the current culture and shown as dd/MM/yyyy hh:mm
                        // tt; status "1" or suspend "1" picks the first caption, anything else the
                        // second (blank for suspend).
                        dgvPeriod.Rows.Add(p["unkid"].ToString(), p["description"].ToString(), p["periodtype"].ToString(),
                            DateTime.Parse(p["starttime"].ToString()).ToString("dd/MM/yyyy hh:mm tt"),
                            DateTime.Parse(p["endtime"].ToString()).ToString("dd/MM/yyyy hh:mm tt"),
                            DateTime.Parse(p["adminendtime"].ToString()).ToString("dd/MM/yyyy hh:mm tt"),
                            p["status"].ToString() == "1" ? "ပိတ်" : "ဖွင့်",
                            p["suspend"].ToString() == "1" ? "ရပ်" : "");
                        // Storing the raw object lets the buttons read unkid, status and suspend
                        // from server data instead of the displayed captions.
                        dgvPeriod.Rows[dgvPeriod.Rows.Count - 1].Tag = p;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async void cmdOpen_Click(object sender, EventArgs e)
        {
            DateTime day = dtpDate.Value.Date;
            // End must be strictly after start and admin end no earlier than end, all on one day,
            // so a period cannot cross midnight; start 09:00 with end 08:00 is refused, while the
            // defaults 00:00, 23:58 and 23:59 pass.
            if (dtpEndTime.Value.TimeOfDay <= dtpStartTime.Value.TimeOfDay || dtpAdminEndTime.Value.TimeOfDay < dtpEndTime.Value.TimeOfDay)
            {
                MessageBox.Show("Invalid Time!");
                return;
            }
            try
            {
                // The description is the period-type caption, a space and the date as dd/MM/yyyy;
                // each time is that date plus a picker's TimeOfDay.
                JObject ret = JObject.Parse(await General.PostForList("config/openPeriodForAn", new
                {
                    dimension = Dimension(),
                    periodtype = int.Parse(cboPeriodType.SelectedValue.ToString()),
                    description = cboPeriodType.Text + " " + day.ToString("dd/MM/yyyy"),
                    starttime = day + dtpStartTime.Value.TimeOfDay,
                    endtime = day + dtpEndTime.Value.TimeOfDay,
                    adminendtime = day + dtpAdminEndTime.Value.TimeOfDay,
                    user = User.UserName,
                    host = Environment.MachineName
                }));
                if (ret["Result"].ToString() == "Success")
                    await LoadList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Sets the selected period's closed and suspended flags.</summary>
        private async Task ChangeStatus(int status, int suspend)
        {
            try
            {
                // Callers check CurrentRow for null first; the Tag is the token stored by
                // LoadList.
                JToken p = (JToken)dgvPeriod.CurrentRow.Tag;
                // Both flags are always sent, so a caller changing one passes the other's current
                // value to keep it.
                JObject ret = JObject.Parse(await General.PostForList("config/changePeriodStatusForAn", new
                {
                    period = int.Parse(p["unkid"].ToString()),
                    status,
                    suspend,
                    user = User.UserName,
                    host = Environment.MachineName
                }));
                // Reloading replaces every row's Tag, so the next toggle reads the updated flags.
                if (ret["Result"].ToString() == "Success")
                    await LoadList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async void cmdClose_Click(object sender, EventArgs e)
        {
            if (dgvPeriod.CurrentRow == null)
                return;
            JToken p = (JToken)dgvPeriod.CurrentRow.Tag;
            // Flips the closed flag ("1" becomes 0, anything else 1), asks with text chosen by the
            // new value, and keeps suspend unchanged.
            int status = p["status"].ToString() == "1" ? 0 : 1;
            if (MessageBox.Show(status == 1 ? "ပိတ်ရန်သေချာပါသလား" : "ဖွင့်ရန်သေချာပါသလား", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                await ChangeStatus(status, int.Parse(p["suspend"].ToString()));
        }

        private async void cmdSuspend_Click(object sender, EventArgs e)
        {
            if (dgvPeriod.CurrentRow == null)
                return;
            JToken p = (JToken)dgvPeriod.CurrentRow.Tag;
            // Flips suspend the same way and keeps status, with no confirmation.
            await ChangeStatus(int.Parse(p["status"].ToString()), p["suspend"].ToString() == "1" ? 0 : 1);
        }

        private async void cmdRefresh_Click(object sender, EventArgs e)
        {
            await LoadList();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
