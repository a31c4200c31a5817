using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using jalbeRix.Dataset;

namespace jalbeRix
{
    public partial class frmReprintVoucher : Form
    {
        protected bool isLoading = false;
        protected int period = 0;
        protected int dimension = 0;
        protected int PeriodType = 0;
        protected string title = "";
        protected HttpClient client;
        List<ComboUser> comboSMSUsers;
        /// <summary>The lines of the slip chosen in the slip list, as the print call returns them.</summary>
        protected JArray slipData = new JArray();
        protected string slipRefNo = "";
        protected string slipDate = "";

        public frmReprintVoucher()
        {
            InitializeComponent();
        }

        public DialogResult ShowDialog(JArray users, int period, int dimension, int userunkid, string title, int periodType, HttpClient client)
        {
            this.title = title;
            lblTitle.Text = title;
            return Open(users, period, dimension, periodType, userunkid, client);
        }

        /// <summary>Binds the users, selects the given one and lists his slips of the period.</summary>
        protected DialogResult Open(JArray users, int period, int dimension, int periodType, int userunkid, HttpClient client)
        {
            isLoading = true;
            this.period = period;
            this.dimension = dimension;
            this.PeriodType = periodType;
            this.client = client;
            comboSMSUsers = JsonConvert.DeserializeObject<List<ComboUser>>(users.ToString());
            cboLstCustomer.DataSource = comboSMSUsers;
            cboLstCustomer.ValueMember = "unkid";
            cboLstCustomer.DisplayMember = "username";
            cboLstCustomer.SelectedValue = userunkid;
            isLoading = false;
            var c = LoadSlipList();
            return this.ShowDialog();
        }

        private void frmReprintVoucher_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
        }

        /// <summary>The print call of the dimension's area: 2D, 3D (and its new channel) or 3D2/3D3.</summary>
        private string PrintPath()
        {
            if (dimension <= 2)
                return "d2/getDataForPrintForAn";
            else if (dimension == 3 || dimension == 6)
                return "d3/getDataForPrintForAn";
            return "d32/getDataForPrintForAn";
        }

        private void cboLstCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                var c = LoadSlipList();
            }
        }

        protected virtual void ClearSlip()
        {
            slipData = new JArray();
            slipRefNo = "";
            dgvDetail.Rows.Clear();
        }

        private async Task LoadSlipList()
        {
            try
            {
                ClearSlip();
                JObject parameter = JObject.FromObject(new
                {
                    period = period,
                    dimension = dimension,
                    periodtype = PeriodType,
                    userunkid = int.Parse(cboLstCustomer.SelectedValue.ToString()),
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await client.PostAsync(Globals.BaseURL + "admin/getRefNoListForAn", data);
                JArray jarr = JArray.Parse(await response.Content.ReadAsStringAsync());
                isLoading = true;
                dgvSlipList.Rows.Clear();
                foreach (JObject root in jarr)
                {
                    dgvSlipList.Rows.Add(root["refno"].ToString(), DateTime.Parse(root["transdate"].ToString()).ToString("dd/MM/yyyy"), double.Parse(root["amount"].ToString()));
                }
                dgvSlipList.ClearSelection();
                isLoading = false;
            }
            catch (Exception ex)
            {
                isLoading = false;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>A slip row clicked: its lines are read through the print call and shown.</summary>
        private async void dgvSlipList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            try
            {
                ParameterPrintData parameter = new ParameterPrintData();
                parameter.period = period;
                parameter.userunkid = int.Parse(cboLstCustomer.SelectedValue.ToString());
                parameter.refno = dgvSlipList.Rows[e.RowIndex].Cells["colSlipNo"].Value.ToString();
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await client.PostAsync(Globals.BaseURL + PrintPath(), data);
                slipData = JArray.Parse(await response.Content.ReadAsStringAsync());
                slipRefNo = parameter.refno;
                slipDate = dgvSlipList.Rows[e.RowIndex].Cells["colSlipDate"].Value.ToString();
                ShowSlip();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected virtual void ShowSlip()
        {
            dgvDetail.Rows.Clear();
            foreach (JObject obj in slipData)
            {
                dgvDetail.Rows.Add(dimension <= 2 ? D2Utility.GetDesc(obj["code"].ToString()) : obj["code"].ToString(),
                    double.Parse(obj["price"].ToString()), double.Parse(obj["amount"].ToString()));
            }
        }

        private void cmdPrint_Click(object sender, EventArgs e)
        {
            if (slipRefNo != "")
            {
                PrintVoucher(slipData, slipRefNo, cboLstCustomer.Text);
            }
        }

        private void PrintVoucher(JArray data, string refno, string cusname)
        {
            try
            {
                ReportParameter p1 = new ReportParameter("logo", "A");
                ReportParameter p2 = new ReportParameter("salestype", title);
                ReportParameter p3 = new ReportParameter("voucherno", refno);
                ReportParameter p4 = new ReportParameter("transdate", slipDate);
                ReportParameter p5 = new ReportParameter("customer", cusname);
                ReportParameter p6 = new ReportParameter("pcname", Environment.MachineName.ToString());
                ReportParameter p7 = new ReportParameter("username", User.UserName);
                ReportParameter p8 = new ReportParameter("Header", PrinterSetting.SlipHeader);
                ReportParameter p9 = new ReportParameter("Footer", PrinterSetting.SlipFooter);

                double defaultblacklineheight = 2;
                double pageWidth = 2.2;
                LocalReport lr = new LocalReport();
                if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inch)
                {
                    pageWidth = 2.2;
                    lr.ReportPath = "r001.rdlc";
                }
                else
                {
                    pageWidth = 3.5;
                    lr.ReportPath = "r002.rdlc";
                }
                lr.SetParameters(new ReportParameter[] { p1, p2, p3, p4, p5, p6, p7, p8, p9 });

                dsReport.SalesDetailsDataTable ldt = new dsReport.SalesDetailsDataTable();
                foreach (JObject obj in data)
                {
                    ldt.Rows.Add(new object[] { obj["code"].ToString(), double.Parse(obj["price"].ToString()), double.Parse(obj["amount"].ToString()) });
                }
                defaultblacklineheight += (0.25 * ldt.Rows.Count) + 3.5;

                PrinterUtility.MyPageHeight = defaultblacklineheight;
                PrinterUtility.MyPageWidth = pageWidth;
                lr.DataSources.Add(new ReportDataSource("SalesDetails", ldt));
                PrinterUtility.PrintReport(lr, pageWidth, defaultblacklineheight);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
