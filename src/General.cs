using System;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    /// <summary>
    /// Shared helpers of the forms: the VB string and number tests, the slip paper size, and the
    /// texts of a voucher or ledger that are sent by SMS, Viber or Telegram.
    /// </summary>
    public static class General
    {
        public static bool IsNumeric(string s)
        {
            return Information.IsNumeric(s);
        }

        public static string Right(string s, int n)
        {
            return Strings.Right(s, n);
        }

        public static string Left(string s, int n)
        {
            return Strings.Left(s, n);
        }

        /// <summary>Posts the parameter as JSON to a call of the server and returns the reply's body; a failed status throws.</summary>
        public static async Task<string> PostForList(string path, object parameter)
        {
            var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
            Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
            Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            HttpResponseMessage response = await Globals.httpClient.PostAsync(Globals.BaseURL + path, data);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStringAsync();
        }

        public static bool IsEven(int i)
        {
            return i % 2 == 0;
        }

        /// <summary>1 when a digit stands more than once in the text, else 0.</summary>
        public static int checkIncludeSameDigit(string digits)
        {
            return digits.Where(char.IsDigit).GroupBy(c => c).Any(g => g.Count() > 1) ? 1 : 0;
        }

        public static void SetFormIcon(Form f)
        {
            f.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
        }

        public static void SetLogoPic(PictureBox p)
        {
            p.Image = Properties.Resources._2d;
        }

        /// <summary>The settings' slip paper size number (1 to 4) as the paper size.</summary>
        public static SlipPrinterPaperSize GetPaperSize(int ps)
        {
            return Enum.IsDefined(typeof(SlipPrinterPaperSize), ps) ? (SlipPrinterPaperSize)ps : SlipPrinterPaperSize.p2_2inch;
        }

        /// <summary>Marks the end of the program as an emergency one (exit code 1); the caller then exits.</summary>
        public static void EmergencyExit()
        {
            Environment.ExitCode = 1;
        }

        /// <summary>A local number 09… in its international form +959…, without spaces or dashes.</summary>
        public static string ToChangePhoneFormat(string phone)
        {
            string ph = new string((phone ?? "").Where(c => char.IsDigit(c) || c == '+').ToArray());
            return ph.StartsWith("0") ? "+95" + ph.Substring(1) : ph;
        }

        /// <summary>
        /// The voucher as text: the dimension's caption, date and voucher number, then the lines
        /// between '#' marks as "code-price" (the format the SMS entry reads), then the total.
        /// With a heading the text starts with it.
        /// </summary>
        public static string PrepareSMSForVoucher(int dimension, string date, string refno, JArray data, int agentprice = 0, int periodType = 0, string heading = "")
        {
            StringBuilder sb = new StringBuilder();
            if (heading != "")
                sb.AppendLine(heading);
            sb.AppendLine(DimensionDesc(dimension, periodType));
            sb.AppendLine(date);
            sb.AppendLine("No: " + refno);
            double total = 0;
            string lines = "";
            foreach (JToken row in data)
            {
                string code = row["code"].ToString();
                if (dimension <= 2)
                    code = D2Utility.GetSMSDesc(code);
                double price = double.Parse(row[agentprice == 1 ? "agentprice" : "price"].ToString());
                total += double.Parse(row[agentprice == 1 ? "agentamount" : "amount"].ToString());
                lines += code + "-" + price.ToString("0") + Environment.NewLine;
            }
            sb.AppendLine("#" + lines + "#");
            sb.Append("Total: " + total.ToString("#,##0"));
            return sb.ToString();
        }

        /// <summary>
        /// The ledger grid's codes with an amount as "code-amount" lines under the header; with
        /// over above 0 only what each code has over it.
        /// </summary>
        public static string PrepareSMSForLedger(DataGridView dgvLedger, string header, string title, double over = 0)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(title);
            if (header != "")
                sb.AppendLine(header);
            double total = 0;
            foreach (DataGridViewRow rw in dgvLedger.Rows)
            {
                double amt;
                if (rw.Cells["colLedgerAmount"].Value == null || !double.TryParse(rw.Cells["colLedgerAmount"].Value.ToString(), out amt) || amt == 0 || (over > 0 && amt <= over))
                    continue;
                amt -= over;
                total += amt;
                sb.AppendLine(rw.Cells["colLedgerCode"].Value + "-" + amt.ToString("0"));
            }
            sb.Append("Total: " + total.ToString("#,##0"));
            return sb.ToString();
        }

        /// <summary>
        /// The SMS Lgr and Over SMS buttons of the admin lists, once the lists have reloaded: the
        /// ledger, or with over above 0 what is over it, in frmSMSLedger.
        /// </summary>
        public static void ShowLedgerSMS(DataGridView dgvLedger, double over)
        {
            frmSMSLedger frm = new frmSMSLedger();
            frm.ShowDialog(PrepareSMSForLedger(dgvLedger, "", over > 0 ? "Over" : "Ledger", over), 2, over > 0 ? "Over SMS" : "Ledger SMS");
        }

        private static string DimensionDesc(int dimension, int periodType)
        {
            switch (dimension)
            {
                case 1:
                    string[] d1 = { Globals.PeriodType11Desc, Globals.PeriodType12Desc, Globals.PeriodType13Desc, Globals.PeriodType14Desc,
                        Globals.PeriodType15Desc, Globals.PeriodType16Desc, Globals.PeriodType17Desc, Globals.PeriodType18Desc };
                    return periodType >= 1 && periodType <= 8 ? d1[periodType - 1] : "2D";
                case 2:
                    return periodType == 2 ? Globals.PeriodType22Desc : Globals.PeriodType21Desc;
                case 4:
                    return Globals.Dimension4Desc;
                case 6:
                    return Globals.D3NewChannelDesc;
                default:
                    return "3D";
            }
        }
    }
}
