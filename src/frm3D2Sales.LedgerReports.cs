/*
 * Builds a two-column ledger report for today from server data, for one user or, with id 0, for
 * all users. Button handlers start PrepareUserLedger2ColumnReport, which posts the request, parses
 * the JSON reply and passes its arrays to PrintUserLedger2ColumnReport. That method works out the
 * total, the maximum, the count of non-zero codes and the commission-adjusted net. It then calls
 * Prepare2DLedgerFormat3Data to lay the codes out in two columns of 500 rows and shows the result
 * in a local RDLC viewer. The hidden grid dgv is scratch state that each run clears and refills,
 * and failures show up as message boxes.
 */
using Microsoft.Reporting.WinForms;
using jalbeRix.Dataset;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frm3D2Sales : Form
    {
        /// <summary>
        /// A uid of 0 asks for the all-users ledger, which has no user rows, no commission and no
        /// net line.
        /// </summary>
        async Task PrepareUserLedger2ColumnReport(int uid)
        {
            try
            {
                DateTime CurDate = DateTime.Now;
                Cursor.Current = Cursors.WaitCursor;
                int userid = uid;

                // The request always asks for dimension 4 with today's date, so the report built
                // from it is always the dimension 4 ledger.
                JObject parameter = JObject.FromObject(new { Dimension = 4, MultiplyRate = 0, TransDate = CurDate.ToString("yyyy-MM-dd"), Userunkid = userid  });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                string url = Globals.BaseURL + "admin/getLedgerNumberViewListByCustomer";
                
                // These Accept headers are set on the shared client's defaults, so they also apply
                // to every later request made with Globals.httpClient.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(
                    new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                System.Net.Http.HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;

                // A non-success status throws here, so the catch below reports it and the later
                // IsSuccessStatusCode check only ever sees successful responses.
                response.EnsureSuccessStatusCode();


                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // If Result is anything other than "Success", nothing is shown and only the
                    // cursor is reset.
                    if (ret["Result"].ToString() == "Success")
                    {
                        JArray jarr = JArray.Parse(ret["Data"].ToString());
                        JArray PeriodData = JArray.Parse(ret["PeriodData"].ToString());
                        JArray UserData = new JArray();
                        // The UserData array is read only for a specific user, because the
                        // all-users reply is not expected to carry it.
                        if (userid > 0)
                        {
                            UserData = JArray.Parse(ret["UserData"].ToString());
                        }

                        PrintUserLedger2ColumnReport(jarr, UserData, PeriodData, 4, CurDate, userid);
                    }
                    else
                    {

                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // This line runs after the try and the catch, so the wait cursor is cleared on both
            // the success path and the error path.
            Cursor.Current = Cursors.Default;

        }

        void PrintUserLedger2ColumnReport(JArray data, JArray UserData, JArray PeriodData, int dimension, DateTime transdate, int uid)
        {

                string title = "";               
                string pttext = "";
                double total = 0;
                double maxamt = 0;
                double maxCount = 0;
                double rewardamt = 0;
                double commission = 0;
                string username = "";

                foreach (JObject data1 in PeriodData)
                {
                    pttext = data1["description"].ToString();
                }
                int userid = uid;
                if (userid > 0)
                {
                    // If UserData has several rows, the username and commission come from the last
                    // one.
                    foreach (JObject data1 in UserData)
                    {
                        username = data1["username"].ToString();
                        // Dimensions above 2 use the D3 commission field, so the dimension 4
                        // request from PrepareUserLedger2ColumnReport always reads
                        // D3OnlineCommission.
                        if (dimension > 2)
                        {
                            commission = double.Parse(data1["D3OnlineCommission"].ToString());
                        }
                        else
                        {
                            commission =double.Parse(data1["D2OnlineCommission"].ToString());
                        }
                    }
                }
                else
                {
                    commission = 0;
                }
                // With amounts 100, 0 and 300, this gives total 400, maxamt 300 and maxCount 2.
                // Zero amounts add to the total but are not counted as codes.
                foreach (JObject data1 in data)
                {
                    rewardamt = double.Parse(data1["adminamount"].ToString());
                    if (rewardamt != 0)
                    {
                        maxCount++;
                    }
                    total += rewardamt;
                    if (maxamt < rewardamt)
                    {
                        maxamt = rewardamt;
                    }
                }

                // overview section 

                string total1 = "GT:" + total.ToString("#,##0");
                string break1 = "";
                if (userid > 0)
                {
                    // The net line deducts the commission percentage from the gross. For example,
                    // a total of 400 with 10% gives "GT:400-10%" and "Net:360".
                    total1 = "GT:" + total.ToString("#,##0") + "-" + commission.ToString("#,##0") + "%";
                    break1 = "Net:" + (total - (total * commission / 100)).ToString("#,##0");
                }

                string maxtxt = maxamt.ToString("#,##0");
                string boxcount = maxCount.ToString() + " Codes";
                string percenttxt = "";
                // The value is total divided by the largest single amount and rounded, so 400/300
                // gives "1 %". When maxamt is 0 or negative the text is left empty, which avoids
                // dividing by zero.
                if (maxamt > 0)
                {
                    percenttxt = Math.Round(total / maxamt).ToString("#,##0") + " %";
                }
                else
                {
                    percenttxt = "";
                }


                // Dimensions 1 and 2 prefix the title with the date, while other dimensions,
                // including 4, show only the label text.
                if (dimension == 1)
                {
                    title = transdate.ToString("dd/MM/yyyy") + " " + lblTitle.Text;

                }
                else if (dimension == 2)
                {
                    title = transdate.ToString("dd/MM/yyyy") + " " + lblTitle.Text;
                }
                else
                {
                    title = lblTitle.Text;
                }

                if (username != "")
                {
                    title = title + " - " + username;
                }
                string overviewData = "Max : " + maxtxt + " Break(" + percenttxt + ")/" + boxcount;

                ReportParameter parameter1 = new ReportParameter("Title", title);
                ReportParameter parameter2 = new ReportParameter("PrintDateTime", DateTime.Now.ToString("dd/MM/yyyy hh:mm tt"));
                // The report parameter names do not match the variables: "total" receives the
                // max/break/count line, "break" the gross line, and "percent" the net line.
                ReportParameter parameter3 = new ReportParameter("total", overviewData);
                ReportParameter parameter4 = new ReportParameter("break", total1);
                ReportParameter parameter5 = new ReportParameter("percent", break1);

                ReportParameter[] parameters1 = new ReportParameter[] { parameter1, parameter2, parameter3, parameter4, parameter5 };

                dsReport.Ledger2cDataTable dt1 = new dsReport.Ledger2cDataTable();
                dt1 = Prepare2DLedgerFormat3Data(data);
 
                ReportDataSource rds = new ReportDataSource("DataSet1", dt1);
                frmReportViewer frm = new frmReportViewer();
                // The report file is loaded by a relative path, so it is looked up from the
                // process's current directory.
                frm.reportViewer1.LocalReport.ReportPath = "rl2c.rdlc";
                frm.reportViewer1.LocalReport.SetParameters(parameters1);
                frm.reportViewer1.LocalReport.DataSources.Add(rds);
                frm.reportViewer1.RefreshReport();
                frm.Show();     

        }

        /// <summary>
        /// Places each code in a fixed slot. Codes "000" to "499" go to column 0 at row equal to
        /// the code, and "500" to "999" go to column 1 at row code minus 500.
        /// </summary>
        dsReport.Ledger2cDataTable Prepare2DLedgerFormat3Data(JArray data)
        {

            dsReport.Ledger2cDataTable dt1 = new dsReport.Ledger2cDataTable();
            
            try
            {
                dgv.Visible = false;
                // Clearing the grid and adding exactly 500 blank rows makes the row index line up
                // with the slot number used below.
                dgv.Rows.Clear();
                int maxc = 0;
                int i = 0;
                int j = 0;
                String txt1 = "";
                String clmtxt = "";
                String valuetxt = "";

                dgv.Rows.Add(500);

                bool IsCountDone = false;
                int u = 0;
                foreach (JObject data1 in data)
                {
                    u = 0;
                    // The counter u runs from 0 to 999 across both column passes, so each
                    // three-digit code matches at most one slot. For example, code "742" matches
                    // when i is 1 and j is 242.
                    for (i = 0; i < 2; i++)
                    {
                        
                        for (j = 0; j < 500; j++)
                        {
                            DataGridViewRow dr1 = new DataGridViewRow();
                            dr1 = dgv.Rows[j];
                            dr1.Cells["colg"].Value = "";
                            
                            // The "00#" format pads to three digits, so a u of 5 becomes "005" and
                            // can match codes that are stored with leading zeros.
                            txt1 = u.ToString("00#");
                            clmtxt = "colf" + i.ToString();
                            valuetxt = "col" + i.ToString();
                            // Only a code that matches exactly fills its slot, so a code outside
                            // "000" to "999" or in another format is never placed in the grid.
                            if (txt1 == data1["code"].ToString())
                            {
                                dr1.Cells[clmtxt].Value = data1["code"].ToString();
                                dr1.Cells[valuetxt].Value = double.Parse(data1["adminamount"].ToString());
                                
                            }
                            u++;
                        }                        
                    }
                }

                // Every grid row becomes one report row with an empty first field and a
                // code/amount pair for each column.
                foreach (DataGridViewRow row in dgv.Rows)
                { 
                    string txt = "";
                    string n1 = row.Cells["colf0"].Value.ToString();
                    double a1 = double.Parse(row.Cells["col0"].Value.ToString());
                    string n2 = row.Cells["colf1"].Value.ToString();
                    double a2 = double.Parse(row.Cells["col1"].Value.ToString());
                    dt1.AddLedger2cRow(txt, n1, a1, n2, a2);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

   

            return dt1;
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            // Starts the all-users report with id 0. The task is not awaited, so the click returns
            // right away and errors are reported inside the task.
            Task taskfa = PrepareUserLedger2ColumnReport(0);
        }

        private void btnLgr2_Click(object sender, EventArgs e)
        {
            if (dgvActiveUsers.CurrentRow == null)
            {
                return;
            }
            // This returns early when no usable row is selected, before the user id cell is read.
            if (dgvActiveUsers.CurrentRow.Index < 0)
            {
                return;
            }

            // The selected row's user id cell must hold an integer, or Int32.Parse throws here in
            // the click handler, outside the report's own catch.
            int uid = Int32.Parse(dgvActiveUsers.CurrentRow.Cells["colAUUserUnkid"].Value.ToString());
            Task t = PrepareUserLedger2ColumnReport(uid);
        }

        private void cmdSMSLedger_Click(object sender, EventArgs e)
        {
            // The flag is set before the load task starts.
            IsPrepareForSMS = true;
            Task t = LoadAdminLists();
        }

        private void button10_Click(object sender, EventArgs e)
        {
            // This works like the SMS ledger button, but sets IsPrepareForOverSMS instead before
            // starting the same load.
            IsPrepareForOverSMS = true;
            Task t = LoadAdminLists();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, and the base form then releases
            // its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
