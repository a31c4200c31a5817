/*
 * Collects the entered ledger amounts from ten grids, totals them and posts them to the server as
 * one batch. In each grid, columns alternate between a code and its value, so GetLedgerRows reads
 * every odd column and pairs it with the code to its left. Each kept entry also carries the
 * customer's commission and factor. getTotalAmount sums those entries into txtAmount. SaveByBatch
 * serializes the same list into the request's postdata, shows either a success message or the
 * server's result list, and sets flagsave and cmdSave while the request runs.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    public partial class frm3DLedgerInput : Form
    {
        /// <summary>
        /// Fixed scan order of the ten entry grids used by GetLedgerRows.
        /// </summary>
        private DataGridView[] Grids()
        {
            return new DataGridView[] { dgv0, dgv1, dgv2, dgv3, dgv4, dgv5, dgv6, dgv7, dgv8, dgv9 };
        }

        private bool checkValidColumn(int columnIndex)
        {
            // Odd indexes are value columns: column 3 gives true and column 2 gives false,
            // matching the step used in GetLedgerRows.
            return columnIndex % 2 == 1;
        }

        private bool CheckMinAmount(double price)
        {
            double mbapercent = customer.CustomerMBA;
            // The price must reach CustomerMBA and be a whole multiple of it: with 100, a price of
            // 500 passes, 550 fails (remainder 50) and 50 fails.
            if (price >= mbapercent)
            {
                return price % mbapercent == 0;
            }
            return false;
        }

        private List<GridDataToSave> GetLedgerRows()
        {
            List<GridDataToSave> rows = new List<GridDataToSave>();
            foreach (DataGridView dgv in Grids())
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    // Starting at 1 and stepping by 2 keeps c on a value column, so c - 1 is
                    // always its code column.
                    for (int c = 1; c < dgv.Columns.Count; c += 2)
                    {
                        object v = row.Cells[c].Value;
                        // Empty, non-numeric and zero cells are skipped, so cleared or zeroed
                        // entries never reach the batch.
                        if (v != null && v.ToString() != "" && General.IsNumeric(v.ToString()) && double.Parse(v.ToString()) != 0)
                        {
                            GridDataToSave s = new GridDataToSave();
                            s.code = row.Cells[c - 1].Value.ToString();
                            s.price = double.Parse(v.ToString());
                            // Amount is stored equal to the price, with no factor applied here.
                            s.amount = s.price;
                            s.commission = customer.Commission;
                            s.factor = customer.Factor;
                            rows.Add(s);
                        }
                    }
                }
            }
            return rows;
        }

        private void getTotalAmount()
        {
            double total = 0;
            foreach (GridDataToSave s in GetLedgerRows())
            {
                total = total + s.price;
            }
            // Entries of 1500 and 2500 display as "4,000".
            txtAmount.Text = total.ToString("#,##0");
        }

        private async Task SaveByBatch()
        {
            try
            {
                List<GridDataToSave> sdata = GetLedgerRows();
                // With nothing to save, the method returns before touching flagsave or the button.
                if (sdata.Count == 0)
                {
                    return;
                }
                // These stay set for the whole request and are reset at the end after success,
                // server rejection or a caught exception.
                flagsave = true;
                cmdSave.Enabled = false;
                ParameterSales2DSave parameter = new ParameterSales2DSave();
                parameter.unkid = 0;
                parameter.userunkid = int.Parse(cboCustomer.SelectedValue.ToString());
                parameter.period = period;
                parameter.dimension = dimension;
                parameter.operation = "Add";
                parameter.agentunit = customer.CustomerUnit;
                parameter.agentunkid = customer.AgentUnkid;
                parameter.mainunit = Globals.UNIT;
                parameter.MBA = Globals.MBA;
                parameter.username = User.UserName;
                parameter.pcname = Environment.MachineName.ToString();
                parameter.SessionID = new Guid().ToString();
                // Dimension 6 sends 63; every other dimension sends 33.
                parameter.transtype = dimension == 6 ? 63 : 33;
                parameter.transio = 1;
                parameter.postdata = JsonConvert.SerializeObject(sdata);

                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d3/SaveByBatchForAgentForAn";
                // The HttpClient is shared, so Accept is cleared first to stop repeated saves from
                // stacking duplicate entries.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                // A non-success status throws here, and the catch below shows its message.
                response.EnsureSuccessStatusCode();
                JObject ret = JObject.Parse(await response.Content.ReadAsStringAsync());
                // Any result other than "success" is treated as a rejection, and the "data" array
                // is shown in the result dialog.
                if (ret["result"].ToString() == "success")
                {
                    Sounds.PlaySave();
                    MessageBox.Show("Saved Successfully!");
                }
                else
                {
                    Sounds.PlayOver();
                    frmSaveResultDialog diag = new frmSaveResultDialog();
                    diag.myArray = JArray.Parse(ret["data"].ToString());
                    diag.ShowDialog();
                }
                // This is reached after either outcome but not after an exception; on a form shown
                // with ShowDialog it closes the form.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            flagsave = false;
            cmdSave.Enabled = true;
        }
    }
}
