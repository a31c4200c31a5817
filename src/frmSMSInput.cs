/*
 * Collects a pasted message for a named agent in a modal dialog and accepts it only if it matches
 * one of two line formats. ShowDialog(string,int) stores the dimension, shows the form, and
 * returns the text once the button handler closes it with OK. The button runs CheckSMS, which
 * tries the '#'-delimited format of CheckSMSV1 and then the 000…999 format of CheckSMSV2. Both
 * validators read txtSMS directly and use Dimension to choose D3Utility or D2Utility for code
 * checks, so Dimension must be set before the button is pressed.
 */
using System;
using System.Windows.Forms;
using System.Linq;

namespace jalbeRix
{
    public partial class frmSMSInput : Form
    {
        /// <summary>
        /// A value of 3 or more selects D3Utility checks, and anything lower selects D2Utility. It
        /// stays 0, taking the D2 path, when the form is shown through the inherited parameterless
        /// ShowDialog.
        /// </summary>
        int Dimension = 0;
        public frmSMSInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// In this code, OK is set only after CheckSMS passes, and both checks reject text without
        /// their markers. So an empty return means no message was accepted.
        /// </summary>
        public string ShowDialog(string agentname, int dimension)
        {
            this.Dimension = dimension;
            lblAgentName.Text = agentname;
            txtSMS.Focus();
            if (this.ShowDialog() == DialogResult.OK)
            {
                return txtSMS.Text.ToString();
            }
            else
            {
                return "";
            }
        }

        private void frmSMSInput_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            txtSMS.Focus();
        }

        /// <summary>
        /// An invalid message keeps the dialog open for editing. The incorrect sound has already
        /// played inside CheckSMS.
        /// </summary>
        private void cmdSMSInput_Click(object sender, EventArgs e)
        {
            if (CheckSMS())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("Message မှားနေပါသည်။");
            }
        }

        /// <summary>
        /// Checks the text between the first and second '#'. Each line holds "description-amount"
        /// entries, several per line when separated by '|'. An amount is either an integer or
        /// "integer/integer". Entries without '-' are skipped, and anything after a second '-' is
        /// ignored. Any bad amount or invalid code fails the whole message. For
        /// "#12-100|34-50/20\n56-10#", three entries are checked. Parsed amounts are discarded,
        /// since only parse success matters.
        /// </summary>
        private bool CheckSMSV1()
        {
            string strsms = txtSMS.Text.ToString();

            // စစချင်း #ပါမပါ စစလိုက်မည်
            if (strsms.IndexOf('#') < 0)
            {
                return false;
            }
            // # ပါနေလျှင် #ကိုဖြတ်ပြီးလိုက်မည်
            string part1 = strsms.Substring(strsms.IndexOf('#') + 1);
            // Fails when '#' is the last character.
            if (part1 == "")
            {
                return false;
            }

            // တကယက်ောင်းတဲ့ message က်ို verify လုပ်မယ်
            if (part1.IndexOf('#') < 0)
            {
                return false;
            }

            // # ပါနေရင် #ကိုဖြတ်မယ်
            string correct_part = part1.Substring(0, part1.IndexOf('#'));
            // Fails for "##", where nothing lies between the markers.
            if (correct_part.Length == 0)
            {
                return false;
            }

            string[] datas = correct_part.Split('\n');
            string mmdesc = "";
            int tot_amt = 0;
            foreach (string item in datas)
            {
                // A '|' at index 0 does not count. Such a line goes to the single-entry branch and
                // is split on '-' as a whole.
                if (item.IndexOf('|') > 0)
                {
                    string[] otheritems = item.Split('|');

                    foreach (string othersitem in otheritems)
                    {
                        string[] datavalues = othersitem.Split('-');

                        if (datavalues.Count() > 1)
                        {
                            mmdesc = datavalues[0].Trim();

                            // The '\r' is removed because splitting CRLF text on '\n' leaves it at
                            // the end of each line.
                            int slash_index = datavalues[1].Replace("\r", "").IndexOf("/");
                            if (slash_index >= 0)
                            {
                                // The amount may be "a/b" or one number; either form must parse as
                                // an integer or the check returns false.
                                int first_amt, second_amt;
                                if (!int.TryParse(datavalues[1].Replace("\r", "").Substring(0, slash_index).Trim(), out first_amt) || !int.TryParse(datavalues[1].Replace("\r", "").Substring(slash_index + 1).Trim(), out second_amt)) return false;
                            }
                            else
                            {
                                if (!int.TryParse(datavalues[1].Replace("\r", "").Trim(), out tot_amt)) return false;
                            }


                            if (Dimension >= 3)
                            {
                                if (D3Utility.CheckValidCode(D3Utility.GetCodeFromMMDesc(mmdesc)) == false)
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                if (D2Utility.CheckValidCodeForSMS(D2Utility.GetCodeFromMMDesc(mmdesc)) == false)
                                {
                                    return false;
                                }
                            }

                        }
                    }
                }
                else
                {
                    // The description and amounts are not trimmed here. int.TryParse with default
                    // styles still accepts surrounding spaces, but the description reaches
                    // GetCodeFromMMDesc exactly as typed.
                    string[] datavalues = item.Split('-');

                    if (datavalues.Count() > 1)
                    {
                        mmdesc = datavalues[0];

                        int slash_index = datavalues[1].Replace("\r", "").IndexOf("/");
                        if (slash_index >= 0)
                        {
                            int first_amt, second_amt;
                            if (!int.TryParse(datavalues[1].Replace("\r", "").Substring(0, slash_index), out first_amt) || !int.TryParse(datavalues[1].Replace("\r", "").Substring(slash_index + 1), out second_amt)) return false;
                        }
                        else
                        {
                            if (!int.TryParse(datavalues[1].Replace("\r", ""), out tot_amt)) return false;
                        }


                        if (Dimension >= 3)
                        {
                            if (D3Utility.CheckValidCode(D3Utility.GetCodeFromMMDesc(mmdesc)) == false)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (D2Utility.CheckValidCodeForSMS(D2Utility.GetCodeFromMMDesc(mmdesc)) == false)
                            {
                                return false;
                            }
                        }

                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Checks a block from the first "000" through the line that holds the next "999". A line
        /// containing '|' is read as two "description-amount" entries, one on each side of the
        /// first '|'. Each entry needs an integer amount, with no slash form, and a valid code.
        /// Extra '|' parts, lines without '|' (such as the marker lines) and entries without '-'
        /// are skipped.
        /// </summary>
        private bool CheckSMSV2()
        {
            string strsms = txtSMS.Text.ToString();
            if (strsms.IndexOf("000") < 0)
            {
                return false;
            }
            // 000 ကတည်းက ဖြတ်မယ်
            string part1 = strsms.Substring(strsms.IndexOf("000"));
            if (part1 == "")
            {
                return false;
            }

            // Because part1 begins with "000", any "999" found here is at index 3 or later.
            int eol = part1.IndexOf("999");
            string eol_part = eol < 0 ? "" : part1.Substring(eol);
            // This is the offset of the newline ending the "999" line, counted from the "999". It
            // is -1 when the text ends on that line.
            int lastpart = eol_part.IndexOf('\n');

            // 999 မပါရင် ရပ်တော့မယ်
            if (part1.IndexOf("999") < 0)
            {
                return false;
            }

            // မှန်မှန်ကန်ကန် 999 ရှိရင် 999 ကနေဖြတ်မယ်
            string correct_part = part1.Substring(0, eol + lastpart);
            // When a newline follows, the cut keeps everything through the 999 line. For
            // "000\n12-100|34-50\n999\nx", eol is 17 and lastpart is 3, so the length is 20 and
            // the cut ends at "999". Without a newline, eol + -1 drops the "999" and the character
            // before it.
            if (correct_part.Length == 0)
            {
                return false;
            }

            // 000 က စပြီး 999 အထိ စစ်လိုက်မယ်
            string[] datas = correct_part.Split('\n');
            string mmdesc = "";
            int tot_amt = 0;
            foreach (string item in datas)
            {
                string[] datavalues = item.Split('|');
                // A line is checked only if it contains at least one '|'.
                if (datavalues.Count() > 1)
                {
                    string[] spl_cor = datavalues[0].Split('-');
                    if (spl_cor.Count() > 1)
                    {
                        mmdesc = spl_cor[0].Trim();
                        if (!int.TryParse(spl_cor[1].Replace("\r", "").Trim(), out tot_amt)) return false;

                        if (Dimension >= 3)
                        {
                            if (D3Utility.CheckValidCode(D3Utility.GetCodeFromMMDesc(mmdesc)) == false)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (D2Utility.CheckValidCodeForSMS(D2Utility.GetCodeFromMMDesc(mmdesc)) == false)
                            {
                                return false;
                            }
                        }
                    }

                    string[] spl_cus = datavalues[1].Split('-');
                    if (spl_cus.Count() > 1)
                    {
                        mmdesc = spl_cus[0].Trim();
                        if (!int.TryParse(spl_cus[1].Replace("\r", "").Trim(), out tot_amt)) return false;

                        if (Dimension >= 3)
                        {
                            if (D3Utility.CheckValidCode(D3Utility.GetCodeFromMMDesc(mmdesc)) == false)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (D2Utility.CheckValidCodeForSMS(D2Utility.GetCodeFromMMDesc(mmdesc)) == false)
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The incorrect sound plays only when both formats fail. A message accepted by the first
        /// format is never tested against the second.
        /// </summary>
        private bool CheckSMS()
        {
            if(CheckSMSV1()==false)
            {
                if (CheckSMSV2()==false)
                {
                    Sounds.PlayIncorrect();
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }
    }
}
