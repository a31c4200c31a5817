/*
 * Works with short text codes that each expand to a list of digit strings, mostly ordered
 * two-digit pairs from 00 to 99. GetReplaceCode turns typed shortcut symbols into canonical codes,
 * and the two CheckValid methods decide whether a canonical code is accepted. GetDetail then
 * expands an accepted code into its digit strings by dispatching to the Get* generator methods,
 * and GetQty runs the same dispatch only to count the result. GetDesc and GetCodeFromMMDesc
 * convert codes to and from Myanmar-script phrases, and GetSMSDesc and GetSMSDescToCode convert
 * between codes and their SMS spellings. Several conversions read the shared Globals.EntryStyle
 * setting, so their results change when it changes; the class holds no state of its own.
 */
using System.Linq;

namespace jalbeRix
{
    using System.Collections.Generic;
    /// <summary>
    /// Matching is ordinal and case-sensitive throughout, because it uses switch, == and
    /// string.Replace. Only GetReplaceCode uppercases its input first, so a caller that skips it
    /// must pass uppercase codes such as NK rather than nk.
    /// </summary>
    public static class D2Utility
    {
        /// <summary>
        /// Rewrites only two-character codes, and the direction depends on Globals.EntryStyle. A
        /// nonzero style turns letter codes into starred SMS forms, and style 0 turns starred forms
        /// back into letter codes. Other lengths come back unchanged, and a null code throws
        /// NullReferenceException at code.Length.
        /// </summary>
        public static string GetSMSDesc(string code)
        {
            string ret;
            string data = code;
            int dataLen = code.Length;
            // D and T are tested before the length check, so D becomes APU and T becomes TRI in
            // either style.
            if (code == "D")
            {
                ret = "APU";
            }
            else if (code == "T")
            {
                ret = "TRI";
            }
            else if (code.Length == 2)
            {
                // With a nonzero style the letter suffix becomes a star on the opposite side of
                // the digit.
                if (Globals.EntryStyle != 0)
                {
           
                    // When General.Right(code, 1) is F, 5F gives 5*; when it is W, 5W gives *5.
                    // Any other two-character code, such as 25, stays as it is.
                    switch (General.Right(code, 1))
                    {
                        case "F":
                            ret = code.Substring(0, 1) + "*";
                            break;
                        case "W":
                            ret = "*" + code.Substring(0, 1);
                            break;
                        default:
                            ret = code; break;
                    }
                }
                else
                {
                    // In style 0 the conversion runs the other way: a leading star turns *5 into
                    // 5W. Replace removes every star, so ** gives just W.
                    if (General.Left(code, 1) == "*")
                    {
                        ret = code.Replace("*", "") + "W";
                    }
                    else if (General.Right(code, 1) == "*")
                    {
                        // A leading star was handled above, so here only a trailing star remains,
                        // and 5* gives 5F.
                        ret = code.Replace("*", "F");
                    }
                    else
                    {
                        ret = code;
                    }
                }

            }
            else
            {
                ret = code;
            }
            return ret;
        }

        /// <summary>
        /// Reverses the SMS spelling regardless of Globals.EntryStyle. APU and TRI become D and T.
        /// A two-character code with a trailing star becomes digit plus F, and one with a leading
        /// star becomes digit plus W. Other inputs return unchanged, and null throws at
        /// code.Length.
        /// </summary>
        public static string GetSMSDescToCode(string code)
        {
            string ret;
            string data = code;
            int dataLen = code.Length;
            if (code == "APU")
            {
                ret = "D";
            }
            else if (code == "TRI")
            {
                ret = "T";
            }
            else if (code.Length == 2)
            {
                // The trailing-star test runs first, so 5* gives 5F and ** gives *F rather than a
                // W code.
                if (General.Right(code, 1) == "*")
                {
                    ret = code.Substring(0, 1) + "F";

                }
                else if (code.Substring(0, 1) == "*")
                {
                    // A leading star on a digit, as in *5, yields 5W, matching what GetSMSDesc
                    // produces from *5 in style 0.
                    ret = General.Right(code, 1) + "W";
                }
                else
                {
                    ret = code;
                }
            }
            else
            {
                ret = code;
            }
            return ret;
        }

        /// <summary>
        /// Rewrites Myanmar-script phrases inside free text into code letters through a fixed chain
        /// of Replace calls, each of which swaps every occurrence. Each step sees the output of the
        /// earlier ones. Phrases that contain shorter phrases are therefore replaced first, so a
        /// later, shorter Replace cannot split them into stray letters. Text that matches no phrase
        /// passes through unchanged, and null data throws at the first Contains.
        /// </summary>
        public static string GetCodeFromMMDesc(string data)
        {
            // The two parenthesised phrases share their opening, and both contain the phrase
            // mapped to D further down. Rewriting them here produces KP and K before that shorter
            // Replace can break them apart.
            if (data.Contains("အပြီးရှင်း(အပူးပါ)"))
            {
                data = data.Replace("အပြီးရှင်း(အပူးပါ)", "KP");
            }
            if (data.Contains("အပြီးရှင်း(အပူးမပါ)"))
            {
                data = data.Replace("အပြီးရှင်း(အပူးမပါ)", "K");
            }
            // Both of these phrases end with the phrase mapped to D in the next step, so DO and DE
            // must be produced before it runs.
            if (data.Contains("မအပူး"))
            {
                data = data.Replace("မအပူး", "DO");
            }
            if (data.Contains("စုံအပူး"))
            {
                data = data.Replace("စုံအပူး", "DE");
            }
            if (data.Contains("အပူး"))
            {
                data = data.Replace("အပူး", "D");
            }

            // The phrase mapped to P begins with the two-character phrase later mapped to A, so it
            // has to be rewritten before that one.
            if (data.Contains("ပါဝါ"))
            {
                data = data.Replace("ပါဝါ", "P");
            }

            if (data.Contains("နက္ခတ်"))
            {
                data = data.Replace("နက္ခတ်", "NK");
            }
            // Four different spellings all map to NN. GetDesc shows NN with only one of them, the
            // last spelling handled here.
            if (data.Contains("ညီကို"))
            {
                data = data.Replace("ညီကို", "NN");
            }
            if (data.Contains("ညီအစ်ကို"))
            {
                data = data.Replace("ညီအစ်ကို", "NN");
            }
            if (data.Contains("ညီအကို"))
            {
                data = data.Replace("ညီအကို", "NN");
            }
            if (data.Contains("ညီနောင်"))
            {
                data = data.Replace("ညီနောင်", "NN");
            }

            // Each parity phrase becomes a two-letter code that GetDetail expands through GetEE,
            // GetEO, GetOE or GetOO.
            if (data.Contains("စုံစုံ"))
            {
                data = data.Replace("စုံစုံ", "EE");
            }
            if (data.Contains("စုံမ"))
            {
                data = data.Replace("စုံမ", "EO");
            }
            if (data.Contains("မစုံ"))
            {
                data = data.Replace("မစုံ", "OE");
            }
            if (data.Contains("မမ"))
            {
                data = data.Replace("မမ", "OO");
            }

            // These are shorter spellings of DE and DO; the longer spellings were already
            // rewritten above.
            if (data.Contains("စုံပူး"))
            {
                data = data.Replace("စုံပူး", "DE");
            }
            if (data.Contains("မပူး"))
            {
                data = data.Replace("မပူး", "DO");
            }

            // These produce the S and M suffixes that GetDetail expands through GetSoneKat and
            // GetMaKat.
            if (data.Contains("စုံကပ်"))
            {
                data = data.Replace("စုံကပ်", "S");
            }
            if (data.Contains("မကပ်"))
            {
                data = data.Replace("မကပ်", "M");
            }

            // Four spellings collapse to the A suffix. The first two contain the short form
            // replaced third, so they must come before it.
            if (data.Contains("အပါ"))
            {
                data = data.Replace("အပါ", "A");
            }
            if (data.Contains("ပါတ်"))
            {
                data = data.Replace("ပါတ်", "A");
            }
            if (data.Contains("ပါ"))
            {
                data = data.Replace("ပါ", "A");
            }
            if (data.Contains("ပတ်"))
            {
                data = data.Replace("ပတ်", "A");
            }
            // These give the B, F and W suffixes. The W phrase matches the text GetDesc emits for
            // W, so a described code can be turned back into its code.
            if (data.Contains("ဘရိတ်"))
            {
                data = data.Replace("ဘရိတ်", "B");
            }
            if (data.Contains("ထိပ်"))
            {
                data = data.Replace("ထိပ်", "F");
            }
            if (data.Contains("နောက်"))
            {
                data = data.Replace("နောက်", "W");
            }
            if (data.Contains("ပိတ်"))
            {
                data = data.Replace("ပိတ်", "W");
            }
            // Every longer D phrase above contains this shortest form, so it must be the last D
            // rule or it would split them.
            if (data.Contains("ပူး"))
            {
                data = data.Replace("ပူး", "D");
            }
            // This runs after the Myanmar-script rules, so an SMS-spelled APU also becomes D, in
            // line with GetSMSDescToCode.
            if (data.Contains("APU"))
            {
                data = data.Replace("APU", "D");
            }// for SMS U-APU
            return data;
        }

        /// <summary>
        /// Turns a canonical code into its Myanmar-script display text, choosing the branch by
        /// length. One- and two-character codes get a fixed name or a suffix phrase,
        /// three-character codes return unchanged, and longer codes expand a K or KP suffix.
        /// Unrecognised codes come back as given, and null throws at data.Length.
        /// </summary>
        public static string GetDesc(string data)
        {

            // Because ret starts as the input, every branch that matches nothing returns the code
            // unchanged.
            string ret = data;
            int dataLen = data.Length;
            switch (dataLen)
            {
                case 1:
                    if (data == "D")
                    {
                        ret = data.Replace("D", "အပူး");
                    }//Y
                    else if (data == "P")
                    {
                        ret = data.Replace("P", "ပါဝါ");
                    }//Y
                    break;
                // The named pair codes are matched before the suffix switch, so DE and DO get
                // their own phrases instead of being read by their last letter.
                case 2:
                    switch (data)
                    {
                        case "NK":
                            ret = "နက္ခတ်";
                            break;// Y
                        case "NN":
                            ret = "ညီအကို";
                            break;// Y
                        case "EE":
                            ret = "စုံစုံ";
                            break;
                        case "EO":
                            ret = "စုံမ";
                            break;
                        case "OE":
                            ret = "မစုံ";
                            break;
                        case "OO":
                            ret = "မမ";
                            break;
                        case "DE":
                            ret = "စုံပူး";
                            break;
                        case "DO":
                            ret = "မပူး";
                            break;
                        default:
                            // The General.Right(data, 1) suffix picks the phrase that replaces the
                            // letter. For example, 5A becomes 5 followed by the A phrase, which
                            // GetCodeFromMMDesc maps back to 5A.
                            string caseSwitchN = General.Right(data, 1);
                            switch (caseSwitchN)
                            {
                                case "A":
                                    ret = data.Replace("A", "အပါ");
                                    break;
                                case "B":
                                    ret = data.Replace("B", "ဘရိတ်");
                                    break;
                                case "F":
                                    ret = data.Replace("F", "ထိပ်");
                                    break;
                                case "W":
                                    ret = data.Replace("W", "နောက်");
                                    break;
                                case "S":
                                    ret = data.Replace("S", "စုံကပ်");
                                    break;
                                case "M":
                                    ret = data.Replace("M", "မကပ်");
                                    break;
                                default:
                                    // For S-**,S-10,S-23 Hide W
                                    if (General.Left(data, 1) == "*")
                                    {
                                        // A leading star is shown with the W phrase, so *5 reads
                                        // as 5 plus that phrase, consistent with GetDetail
                                        // expanding *5 as 5W.
                                        ret = data.Replace("*", "") + "နောက်";// ** 
                                    }
                                    else
                                    {
                                        ret = data;// 10
                                    }
                                    break;
                            }
                            break;
                    }
                    break;
                // Both branches return a three-character code such as 12R unchanged.
                case 3:
                    if (General.Right(data, 1) == "R")
                    {
                        // For S-12R, Hide R
                        ret = data;
                    }
                    else
                    {
                        ret = data;
                    }
                    break;
                default:
                    // K is checked before KP. A KP code ends in P, so it fails the first test and
                    // reaches the second. Replace rewrites every K, so 123K becomes 123 followed
                    // by the phrase.
                    if (General.Right(data, 1) == "K")
                    {
                        ret = data.Replace("K", "အပြီးရှင်း(အပူးမပါ)");
                    }
                    else if (General.Right(data, 2) == "KP")
                    {
                        // For example, 12KP becomes 12 followed by the KP phrase, which
                        // GetCodeFromMMDesc turns back into KP.
                        ret = data.Replace("KP", "အပြီးရှင်း(အပူးပါ)");
                    }
                    else
                    {
                        ret = data;
                    }
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Returns the ten doubled digit strings 00, 11, up to 99 in ascending order, the same
        /// content as GetAPuu.
        /// </summary>
        public static string[] GetT()
        {
            List<string> strList = new List<string>();
            string data = "";
            string mStr = "";
            int i = 0;
            for (i = 0; i < 10; i++)
            {
                mStr = i.ToString();
                data = mStr + mStr;
                strList.Add(data);
            }// Result = i && i
            string[] result = strList.ToArray();
            return result;
        }
        /// <summary>
        /// Expands an R code from its first two characters. 12R gives 12 and 21, while 11R gives
        /// only 11, so no pair is listed twice. The third character is never read, and input
        /// shorter than two characters throws ArgumentOutOfRangeException from Substring.
        /// </summary>
        public static string[] GetR(string data)
        {
            List<string> strList = new List<string>();
            string sMin = data.Substring(0, 1);
            string sMax = data.Substring(1, 1);
            if (sMin == sMax)
            {
                strList.Add(sMin + sMax);
            }
            else
            {
                strList.Add(sMin + sMax);
                strList.Add(sMax + sMin);
            }

            string[] result = strList.ToArray();
            return result;
        }

        /// <summary>
        /// Lists every pair that has data's first character on either side. For 3A the loop adds 03
        /// and 30, then 13 and 31, and so on. When i equals 3 only 33 is added, once, which gives
        /// 19 strings with no duplicates.
        /// </summary>
        public static string[] GetApr(string data)
        {
            List<string> strList = new List<string>(); ;
            string mStr = data.Substring(0, 1);
            string iStr = "";
            int i = 0;
            for (i = 0; i < 10; i++)
            {
                iStr = i.ToString();
                if (mStr == iStr)
                {
                    strList.Add(iStr + mStr);
                }
                else
                {
                    strList.Add(iStr + mStr);
                    strList.Add(mStr + iStr);
                }

            }// result = i then data

            string[] result = strList.ToArray();
            return result;
        }

        /// <summary>
        /// Returns the five even single digits 0, 2, 4, 6 and 8 whatever data holds. Data must
        /// still be non-empty, because its first character is taken with Substring.
        /// </summary>
        public static string[] GetSoneKat(string data)
        {
            List<string> strList = new List<string>();
            string mTake = data.Substring(0, 1);
            string eStr = "";
            strList.Add(eStr + "0");
            strList.Add(eStr + "2");
            strList.Add(eStr + "4");
            strList.Add(eStr + "6");
            strList.Add(eStr + "8");
            string[] result = strList.ToArray();
            return result;
        }

        /// <summary>
        /// Returns the five odd single digits 1, 3, 5, 7 and 9 whatever data holds. Empty data
        /// throws from Substring.
        /// </summary>
        public static string[] GetMaKat(string data)
        {
            List<string> strList = new List<string>();
            string mTake = data.Substring(0, 1);
            string oStr = "";
            int i = 0;
            strList.Add(oStr + "1");
            strList.Add(oStr + "3");
            strList.Add(oStr + "5");
            strList.Add(oStr + "7");
            strList.Add(oStr + "9");

            string[] result = strList.ToArray();
            return result;
        }

        /// <summary>
        /// Lists every ordered pair xy whose digit sum, written in decimal, gives the same
        /// General.Right(mStr, 1) as data's first character. Sums run from 0 to 18. If Right yields
        /// the last digit, 5B gives 05, 14, 23, 32, 41, 50, 69, 78, 87 and 96: exactly one y for
        /// each x, so ten entries.
        /// </summary>
        public static string[] GetBr(string data)
        {
            List<string> strList = new List<string>();
            string mTake = data.Substring(0, 1);
            int x = 0, y = 0, z = 0;
            string iStr = "", mStr = "", cStr = "";
            for (x = 0; x < 10; x++)
            {
                for (y = 0; y < 10; y++)
                {
                    z = x + y;
                    mStr = z.ToString();
                    if (mTake == General.Right(mStr, 1))// Break compare with last digit
                    {
                        mStr = x.ToString();
                        strList.Add(mStr + y.ToString());
                    }
                }
            }

            string[] result = strList.ToArray();
            return result;
        }
        /// <summary>
        /// Keeps data's first character in front and appends each digit 0 to 9, so 3F gives 30
        /// through 39, ten entries.
        /// </summary>
        public static string[] GetFHtake(string data)
        {
            List<string> strList = new List<string>();
            string mTake = data.Substring(0, 1);
            int i = 0;
            string mStr = "";
            for (i = 0; i < 10; i++)
            {
                mStr = i.ToString();
                strList.Add(mTake + mStr);
            }
            string[] result = strList.ToArray();
            return result;
        }

        /// <summary>
        /// Keeps data's first character at the back, so 3W gives 03, 13, up to 93. GetDetail also
        /// passes the digit left after stripping a leading star, so *3 expands the same way.
        /// </summary>
        public static string[] GetWHtake(string data)
        {
            List<string> strList = new List<string>();
            string mTake = data.Substring(0, 1);
            int i = 0;
            string mStr = "";
            for (i = 0; i < 10; i++)
            {
                mStr = i.ToString();
                strList.Add(mStr + mTake);
            }
            string[] result = strList.ToArray();
            return result;
        }
        /// <summary>
        /// Returns the ten doubled digits 00 to 99; GetDetail and GetQty use it for code D.
        /// </summary>
        public static string[] GetAPuu()
        {
            List<string> strList = new List<string>();
            int i = 0;
            string mStr = "";

            for (i = 0; i < 10; i++)
            {
                mStr = i.ToString();
                strList.Add(mStr + mStr);
            }

            string[] result = strList.ToArray();
            return result;
        }
        /// <summary>
        /// Pairs each digit i from 0 to 4 with i+5 in both orders: 05, 50, 16, 61, 27, 72, 38, 83,
        /// 49, 94. That is ten entries with no doubles.
        /// </summary>
        public static string[] GetPW()
        {
            List<string> strList = new List<string>();
            int i = 0, j = 0;
            string mStr = "", jStr = "";
            for (i = 0; i < 5; i++)
            {
                j = i + 5;
                mStr = i.ToString();
                jStr = j.ToString();
                strList.Add(mStr + jStr);
                strList.Add(jStr + mStr);
            }
            string[] result = strList.ToArray();
            return result;
        }

        /// <summary>
        /// Returns a fixed list of five digit pairs, each in both orders, ten entries in the order
        /// added.
        /// </summary>
        public static string[] GetNK()
        {
            List<string> strList = new List<string>();
            strList.Add("07");
            strList.Add("70");
            strList.Add("18");
            strList.Add("81");
            strList.Add("24");
            strList.Add("42");
            strList.Add("35");
            strList.Add("53");
            strList.Add("69");
            strList.Add("96");
            string[] result = strList.ToArray();
            return result;
        }

        /// <summary>
        /// Lists adjacent digits in both orders, with 0 next to both 1 and 9. The four fixed
        /// entries come first, then the loop adds 12, 21 up to 89, 98, giving twenty entries in
        /// all.
        /// </summary>
        public static string[] GetNN()
        {
            List<string> strList = new List<string>();
            strList.Add("01");
            strList.Add("10");
            strList.Add("09");
            strList.Add("90");
            int i = 0, j = 0;
            string mStr = "", jStr = "";
            // The loop stops i at 8 so that j never goes past 9; the pairs that wrap from 9 to 0
            // are added explicitly above.
            for (i = 1; i <= 8; i++)
            {
                j = i + 1;
                mStr = i.ToString();
                jStr = j.ToString();
                strList.Add(mStr + jStr);
                strList.Add(jStr + mStr);
            }

            string[] result = strList.ToArray();
            return result;
        }

        /// <summary>
        /// Keeps pairs where both digits pass General.IsEven. For the usual even digits that is 00,
        /// 02, up to 88: 5 times 5 = 25 entries, ordered by first digit and then by second.
        /// </summary>
        public static string[] GetEE()
        {
            List<string> strList = new List<string>();
            int i = 0, j = 0;
            string mStr = "", jStr = "";
            for (i = 0; i < 10; i++)
            {
                for (j = 0; j < 10; j++)
                {
                    if (General.IsEven(i) && General.IsEven(j))
                    {
                        mStr = i.ToString();
                        jStr = j.ToString();
                        strList.Add(mStr + jStr);
                    }
                }
            }

            string[] result = strList.ToArray();
            return result;
        }
        /// <summary>
        /// Keeps pairs whose first digit passes General.IsEven and whose second digit does not,
        /// such as 01 and 03; that is 25 entries for the usual parity.
        /// </summary>
        public static string[] GetEO()
        {
            List<string> strList = new List<string>();
            int i = 0, j = 0;
            string mStr = "", jStr = "";
            for (i = 0; i < 10; i++)
            {
                for (j = 0; j < 10; j++)
                {
                    if (General.IsEven(i) && !General.IsEven(j))
                    {
                        mStr = i.ToString();
                        jStr = j.ToString();
                        strList.Add(mStr + jStr);
                    }
                }
            }

            string[] result = strList.ToArray();
            return result;
        }
        /// <summary>
        /// Keeps pairs whose first digit fails General.IsEven and whose second digit passes, such
        /// as 10 and 12; that is 25 entries for the usual parity.
        /// </summary>
        public static string[] GetOE()
        {
            List<string> strList = new List<string>();
            int i = 0, j = 0;
            string mStr = "", jStr = "";
            for (i = 0; i < 10; i++)
            {
                for (j = 0; j < 10; j++)
                {
                    if (!General.IsEven(i) && General.IsEven(j))
                    {
                        mStr = i.ToString();
                        jStr = j.ToString();
                        strList.Add(mStr + jStr);
                    }
                }
            }

            string[] result = strList.ToArray();
            return result;
        }
        /// <summary>
        /// Keeps pairs where neither digit passes General.IsEven, from 11 to 99; that is 25 entries
        /// for the usual parity.
        /// </summary>
        public static string[] GetOO()
        {
            List<string> strList = new List<string>();
            int i = 0, j = 0;
            string mStr = "", jStr = "";
            for (i = 0; i < 10; i++)
            {
                for (j = 0; j < 10; j++)
                {
                    if (!General.IsEven(i) && !General.IsEven(j))
                    {
                        mStr = i.ToString();
                        jStr = j.ToString();
                        strList.Add(mStr + jStr);
                    }
                }
            }

            string[] result = strList.ToArray();
            return result;
        }

        /// <summary>
        /// Returns the doubles of the digits that pass General.IsEven, which is 00, 22, 44, 66 and
        /// 88 for the usual parity.
        /// </summary>
        public static string[] GetDE()
        {
            List<string> strList = new List<string>();
            int i = 0;
            string mStr = "";

            for (i = 0; i < 10; i++)
            {
                if (General.IsEven(i))
                {
                    mStr = i.ToString();
                    strList.Add(mStr + mStr);
                }
            }

            string[] result = strList.ToArray();
            return result;
        }
        /// <summary>
        /// Returns the doubles of the digits that fail General.IsEven, which is 11, 33, 55, 77 and
        /// 99 for the usual parity.
        /// </summary>
        public static string[] GetDO()
        {
            List<string> strList = new List<string>();
            int i = 0;
            string mStr = "";

            for (i = 0; i < 10; i++)
            {
                if (!General.IsEven(i))
                {
                    mStr = i.ToString();
                    strList.Add(mStr + mStr);
                }
            }

            string[] result = strList.ToArray();
            return result;
        }

        /// <summary>
        /// Lists ordered pairs ij, with i different from j, where neither digit appears in the code
        /// left after every OT is removed. For 12OT the allowed digits are 0 and 3 to 9, so 8 times
        /// 7 = 56 pairs. If nothing is left, len is -1, the inner scan never runs, and all 90
        /// non-double pairs are returned.
        /// </summary>
        public static string[] GetShaung(string data)
        {
            List<string> strList = new List<string>();
            int i = 0, j = 0, k = 0;
            string mStr = "", jStr = "", kStr = "";
            string code = data.Replace("OT", "");
            int len = code.Length - 1;
            for (i = 0; i <= 9; i++)
            {
                for (j = 0; j <= 9; j++)
                {
                    bool hasCodeDigit = false;
                    // Every code character is scanned even after a match; the flag only records
                    // whether any character equals i or j. Characters that are not digits never
                    // match, so they exclude nothing.
                    for (k = 0; k <= len; k++)
                    {
                        mStr = code.Substring(k, 1);
                        if (mStr == i.ToString() || mStr == j.ToString())
                        {
                            hasCodeDigit = true;
                        }
                    }
                    if (!hasCodeDigit && i != j)
                    {
                        jStr = i.ToString();
                        kStr = j.ToString();
                        strList.Add(jStr + j.ToString());// Get i-j not j-i
                    }
                }
            }
            string[] result = strList.ToArray();
            return result;
        }

        /// <summary>
        /// Uses the same digit exclusion as GetShaung after every ND is removed, but keeps doubles.
        /// For 12ND the 8 allowed digits give 8 times 8 = 64 pairs: 00, 03, up to 99.
        /// </summary>
        public static string[] GetShaungPuu(string data)
        {
            List<string> strList = new List<string>();
            int i = 0, j = 0, k = 0;
            string iStr = "", jStr = "", mStr = "";
            string code = data.Replace("ND", "");
            int len = code.Length - 1;
            for (i = 0; i <= 9; i++)
            {
                for (j = 0; j <= 9; j++)
                {
                    bool hasCodeDigit = false;
                    for (k = 0; k <= len; k++)
                    {
                        iStr = i.ToString();
                        jStr = j.ToString();
                        mStr = code.Substring(k, 1);
                        if (mStr == iStr || mStr == jStr)
                        {
                            hasCodeDigit = true;
                        }
                    }
                    if (!hasCodeDigit)
                    {
                        strList.Add(i.ToString() + j.ToString());// Get i-j not j-i
                    }
                }
            }
            string[] result = strList.ToArray();
            return result;

        }
        /// <summary>
        /// Builds pairs from the characters left after every K is removed, pairing each position
        /// with each later one in both orders. 123K gives 12, 21, 13, 31, 23, 32. Equal characters
        /// are skipped, but a repeated digit still pairs with the other positions each time it
        /// appears, so 112K returns 12 and 21 twice.
        /// </summary>
        public static string[] GetKhway(string data)
        {
            List<string> strList = new List<string>();
            int i = 0, j = 0;
            string iStr = "", jStr = "";
            string code = data.Replace("K", "");
            int len = code.Length - 1;
            for (i = 0; i <= len; i++)
            {
                iStr = code.Substring(i, 1);
                for (j = i + 1; j <= len; j++)
                {

                    jStr = code.Substring(j, 1);
                    if (iStr != jStr)
                    {
                        strList.Add(iStr + jStr);
                        strList.Add(jStr + iStr);
                    }
                }

            }
            string[] result = strList.ToArray();
            return result;
        }

        /// <summary>
        /// Splits code at its first hyphen and pairs each character before it with each character
        /// after it, in both orders unless the two are equal. 12-34 gives 13, 31, 14, 41, 23, 32,
        /// 24, 42. With no hyphen, IndexOf returns -1 and Substring(0, -1) throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string[] GetKat(string code)
        {
            List<string> strList = new List<string>();
            int i = 0, j = 0;
            int index = code.IndexOf("-");
            string code1 = code.Substring(0, index);
            string code2 = code.Substring(index + 1);
            string iStr = "", jStr = "";
            for (i = 0; i < index; i++)
            {
                iStr = code1.Substring(i, 1);
                // The inner loop walks code itself from just past the first hyphen, so any later
                // hyphen would also be paired; CheckValidCode refuses codes with a second hyphen.
                for (j = index + 1; j < code.Length; j++)
                {

                    jStr = code.Substring(j, 1);
                    if (iStr == jStr)
                    {
                        strList.Add(iStr + jStr);
                    }
                    else
                    {
                        strList.Add(iStr + jStr);
                        strList.Add(jStr + iStr);
                    }
                }

            }
            string[] result = strList.ToArray();
            return result;
        }

        /// <summary>
        /// Works like GetKhway but also adds each digit doubled. Removing K from a KP code leaves a
        /// trailing P, so len is Length - 2 to stop before it. 123KP becomes 123P, positions 0 to 2
        /// are used, and the result is 11, 12, 21, 13, 31, 22, 23, 32, 33: nine entries.
        /// </summary>
        public static string[] GetKhwayPuu(string data)
        {
            List<string> strList = new List<string>();
            int i = 0, j = 0;
            string iStr = "";
            string jStr = "";
            string code = data.Replace("K", "");
            int len = code.Length - 2;
            for (i = 0; i <= len; i++)
            {
                iStr = code.Substring(i, 1);
                strList.Add(iStr + iStr);
                for (j = i + 1; j <= len; j++)
                {

                    jStr = code.Substring(j, 1);
                    if (iStr != jStr)
                    {
                        strList.Add(iStr + jStr);
                        strList.Add(jStr + iStr);
                    }
                }

            }
            string[] result = strList.ToArray();
            return result;
        }

        /// <summary>
        /// Expands a canonical code into its digit strings by dispatching on length and suffix to
        /// the generators above. result starts as a one-element array holding null. An unrecognised
        /// code, or a two-character code that is neither a known suffix code nor accepted by
        /// General.IsNumeric, therefore returns that single null entry rather than an empty array.
        /// </summary>
        public static string[] GetDetail(string data)
        {
            string[] result = new string[1];
            int dataLen = data.Length;
            if (dataLen == 1)
            {
                if (data == "D")
                {
                    result = GetAPuu();
                }//OK
                else if (data == "P")
                {
                    result = GetPW();
                }//OK
            }
            else if (dataLen == 2)
            {
                switch (data)
                {
                    case "NK":
                        result = GetNK();
                        break;// Y
                    case "NN":
                        result = GetNN();
                        break;// Y
                    case "EE":
                        result = GetEE();
                        break;
                    case "EO":
                        result = GetEO();
                        break;
                    case "OE":
                        result = GetOE();
                        break;
                    case "OO":
                        result = GetOO();
                        break;
                    case "DE":
                        result = GetDE();
                        break;
                    case "DO":
                        result = GetDO();
                        break;
                    // Named codes such as DE and DO are matched first, so only other two-character
                    // codes reach this switch on their General.Right suffix.
                    default:
                        string caseSwitchN = General.Right(data, 1);
                        switch (caseSwitchN)
                        {
                            case "A":
                                result = GetApr(data);
                                break;
                            case "B":
                                result = GetBr(data);
                                break;
                            case "F":
                                result = GetFHtake(data);
                                break;
                            case "S":
                                result = GetSoneKat(data);
                                break;
                            case "M":
                                result = GetMaKat(data);
                                break;
                            case "W":
                                result = GetWHtake(data);
                                break;
                            default:
                                // For S-**,S-10,S-23 Add W
                                if (General.Left(data, 1) == "*")
                                {
                                    // *3 expands as 3W. A plain two-character code that
                                    // General.IsNumeric accepts, such as 25, expands to itself.
                                    result = GetWHtake(data.Substring(1));// ** 
                                }
                                else
                                {
                                    if (General.IsNumeric(data))
                                    {
                                        result[0] = data;
                                    }
                                }
                                break;
                        }
                        break;
                }
            }
            else if (dataLen == 3)
            {
                // A three-character code like 12R goes through GetR and one like 12K through
                // GetKhway; any other keeps the null entry.
                if (General.Right(data, 1) == "R")
                {
                    result = GetR(data);
                }
                else if (General.Right(data, 1) == "K")
                {
                    result = GetKhway(data);
                }
            }
            else
            {
                // For four or more characters, K is tested before KP. KP codes end in P, so they
                // fail the first test and reach GetKhwayPuu.
                if (General.Right(data, 1) == "K")
                {
                    result = GetKhway(data);
                }
                else if (General.Right(data, 2) == "KP")
                {
                    result = GetKhwayPuu(data);
                }
            }
            return result;
        }

        /// <summary>
        /// Counts the digit strings for a code by building the same arrays GetDetail would build
        /// and taking their Length. Repeats count, such as the duplicate pairs GetKhway gives for
        /// repeated digits. An unrecognised code counts as 1, not 0, because result starts as a
        /// one-element array.
        /// </summary>
        public static int GetQty(string data)
        {
            string[] result = new string[1];
            int dataLen = data.Length;
            if (dataLen == 1)
            {
                if (data == "D")
                {
                    result = GetAPuu();
                }//OK
                else if (data == "P")
                {
                    result = GetPW();
                }//OK
            }
            else if (dataLen == 2)
            {
                switch (data)
                {
                    case "NK":
                        result = GetNK();
                        break;// Y
                    case "NN":
                        result = GetNN();
                        break;// Y
                    case "EE":
                        result = GetEE();
                        break;
                    case "EO":
                        result = GetEO();
                        break;
                    case "OE":
                        result = GetOE();
                        break;
                    case "OO":
                        result = GetOO();
                        break;
                    case "DE":
                        result = GetDO();
                        break;
                    case "DO":
                        result = GetDO();
                        break;
                    default:
                        string caseSwitchN = General.Right(data, 1);
                        switch (caseSwitchN)
                        {
                            case "A":
                                result = GetApr(data);
                                break;
                            case "B":
                                result = GetBr(data);
                                break;
                            case "F":
                                result = GetFHtake(data);
                                break;
                            case "S":
                                result = GetSoneKat(data);
                                break;
                            case "M":
                                result = GetMaKat(data);
                                break;
                            case "W":
                                result = GetWHtake(data);
                                break;
                            default:
                                if (General.Left(data, 1) == "*")
                                {
                                    result = GetWHtake(data.Substring(1));
                                }
                                else if (General.IsNumeric(data))
                                {
                                    // A numeric two-character code counts as a single entry.
                                    List<string> dataArr = new List<string>();
                                    dataArr.Add(data);
                                    result = dataArr.ToArray();
                                }
                                break;
                        }
                        break;
                }
            }
            else if (dataLen == 3)
            {
                if (General.Right(data, 1) == "R")
                {
                    result = GetR(data);
                }
                else if (General.Right(data, 1) == "K")
                {
                    result = GetKhway(data);
                }
            }
            else
            {
                if (General.Right(data, 1) == "K")
                {
                    result = GetKhway(data);
                }
                else if (General.Right(data, 2) == "KP")
                {
                    result = GetKhwayPuu(data);
                }
            }
            // For example, D gives 10, NN gives 20, 3A gives 19, 12ND gives 64 and 123KP gives 9.
            return result.Length;
        }

        /// <summary>
        /// Validates a code from an SMS by its shape only. Unlike CheckValidCode, it does not test
        /// that the digits in K, KP, R or hyphen codes are numeric. It also accepts APU,
        /// two-character codes with a trailing star, and three-character codes ending in a hyphen.
        /// Null throws at code.Length.
        /// </summary>
        public static bool CheckValidCodeForSMS(string code)
        {

            bool ret = false;
            int codeLen = code.Length;

            switch (codeLen)
            {
                case 1: // OK
                    if (code == "D")
                    {
                        ret = true;
                    }//Y
                    else if (code == "P")
                    {
                        ret = true;
                    }//Y
                    break;
                case 2: //OK
                    switch (code)
                    {
                        case "NK":
                            ret = true;
                            break;// Y
                        case "NN":
                            ret = true;
                            break;// Y
                        case "EE":
                            ret = true;
                            break;
                        case "EO":
                            ret = true;
                            break;
                        case "OE":
                            ret = true;
                            break;
                        case "OO":
                            ret = true;
                            break;
                        case "DE":
                            ret = true;
                            break;
                        case "DO":
                            ret = true;
                            break;
                        default:
                            // A known suffix letter or a leading star makes a two-character code
                            // valid here, but the checks after the switch can still change the
                            // result.
                            string caseSwitchN = General.Right(code, 1);
                            switch (caseSwitchN)
                            {
                                case "A":
                                    ret = true;
                                    break;
                                case "B":
                                    ret = true;
                                    break;
                                case "F":
                                    ret = true;
                                    break;
                                case "W":
                                    ret = true;
                                    break;
                                case "S":
                                    ret = true;
                                    break;
                                case "M":
                                    ret = true;
                                    break;
                                default:
                                    if (General.Left(code, 1) == "*")
                                    {
                                        ret = true;
                                    }
                                    break;
                            }
                            // A trailing star, as in 5*, is valid; this is the form
                            // GetSMSDescToCode turns into 5F.
                            if (General.Right(code, 1) == "*")
                            {
                                ret = true;
                            }
                            else if (General.IsNumeric(code))
                            {
                                // This point is reached only for codes General.IsNumeric accepts.
                                // Such a code is valid only if it has no sign and no decimal
                                // point, so -5 or 5. is rejected. A non-numeric code keeps
                                // whatever the suffix switch decided.
                                ret = true;
                                int i = code.IndexOf("-");
                                if (i < 0)
                                {
                                    int j = code.IndexOf(".");
                                    if (j < 0)
                                    {
                                        ret = true;
                                    }
                                    else
                                    {
                                        ret = false;
                                    }
                                }
                                else
                                {
                                    ret = false;
                                }
                            }
                            break;
                    }
                    break;
                case 3:
                    // APU is the SMS spelling that GetSMSDescToCode maps to D.
                    if (code == "APU")
                    {
                        ret = true;
                    }//U-APU
                    else
                    {
                        if (General.Right(code, 1) == "R")
                        {
                            // 12R is valid, but 11R is not, since reversing a double gives the
                            // same pair; the characters are not checked to be digits.
                            if (code.Substring(0, 1) == code.Substring(1, 1))
                            { //if first digit eq last digit, not to allow ++
                                ret = false;
                            }
                            else
                            {
                                ret = true;
                            }
                        }
                        else if (General.Right(code, 1) == "-")
                        {
                            // A three-character code ending in a hyphen, such as 12-, is accepted.
                            ret = true;
                        }
                        else
                        {
                            ret = false;
                        }
                    }
                    break;
                default:
                    // With four or more characters, K and KP codes pass on their shape alone.
                    if (General.Right(code, 1) == "K")
                    {
                        ret = true;
                    }
                    else if (General.Right(code, 2) == "KP")
                    {
                        ret = true;
                    }
                    else if (code.IndexOf("-") > 0 && code.Length > 1)
                    {
                        // A hyphen code needs its hyphen after the first character, exactly one
                        // hyphen, a length other than four, and no trailing R. 12-34 passes. 1-23
                        // and 12-3 fail for being four characters, -123 fails because the hyphen
                        // is first, and 1-2-3 fails on its second hyphen.
                        if (code.Length == 4 || General.Right(code, 1) == "R")
                        {
                            ret = false;
                        }
                        else
                        {
                            int index = code.IndexOf("-") + 1;
                            // Searching from just past the first hyphen finds any second one.
                            if (code.IndexOf("-", index) > 0)
                            {
                                ret = false;
                            }
                            else
                            {
                                ret = true;
                            }
                        }
                    }
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Returns true only for a three-character code whose General.Right suffix is R, such as
        /// 12R. The digits are not checked, so 11R and 1AR also pass.
        /// </summary>
        public static bool CheckRCode(string code)
        {
            bool ret = false;
            int codeLen = code.Length;
            if (codeLen == 3 && General.Right(code, 1) == "R")
            {
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// A stricter check for codes entered directly. It uses the same one-character rules and
        /// named two-character codes as CheckValidCodeForSMS, but drops the trailing-star, APU and
        /// trailing-hyphen shapes. It requires numeric characters in R, K and hyphen codes, and
        /// refuses repeated digits in K and KP codes.
        /// </summary>
        public static bool CheckValidCode(string code)
        {

            bool ret = false;
            int codeLen = code.Length;

            switch (codeLen)
            {
                case 1: // OK
                    if (code == "D")
                    {
                        ret = true;
                    }//Y
                    else if (code == "P")
                    {
                        ret = true;
                    }//Y
                    break;
                case 2: //OK
                    switch (code)
                    {
                        case "NK":
                            ret = true;
                            break;// Y
                        case "NN":
                            ret = true;
                            break;// Y
                        case "EE":
                            ret = true;
                            break;
                        case "EO":
                            ret = true;
                            break;
                        case "OE":
                            ret = true;
                            break;
                        case "OO":
                            ret = true;
                            break;
                        case "DE":
                            ret = true;
                            break;
                        case "DO":
                            ret = true;
                            break;
                        default:
                            string caseSwitchN = General.Right(code, 1);
                            switch (caseSwitchN)
                            {
                                case "A":
                                    ret = true;
                                    break;
                                case "B":
                                    ret = true;
                                    break;
                                case "F":
                                    ret = true;
                                    break;
                                case "W":
                                    ret = true;
                                    break;
                                case "S":
                                    ret = true;
                                    break;
                                case "M":
                                    ret = true;
                                    break;
                                default:
                                    if (General.Left(code, 1) == "*")
                                    {
                                        ret = true;
                                    }
                                    break;
                            }
                            // The numeric check decides last for codes General.IsNumeric accepts:
                            // 25 passes, while -5 or 5. fails.
                            if (General.IsNumeric(code))
                            {
                                ret = true;
                                int i = code.IndexOf("-");
                                if (i < 0)
                                {
                                    int j = code.IndexOf(".");
                                    if (j < 0)
                                    {
                                        ret = true;
                                    }
                                    else
                                    {
                                        ret = false;
                                    }
                                }
                                else
                                {
                                    ret = false;
                                }
                            }
                            break;
                    }
                    break;
                case 3:
                    // 12R and 12K pass. 11R and 11K fail on the repeated digit, and 1AR fails
                    // because its first two characters must be numeric.
                    if (General.Right(code, 1) == "R")
                    {
                        if (code.Substring(0, 1) == code.Substring(1, 1))
                        { //if first digit eq last digit, not to allow ++
                            ret = false;
                        }
                        else if (!General.IsNumeric(code.Substring(0, 2)))
                        {
                            ret = false;
                        }
                        else
                        {
                            ret = true;
                        }
                    }
                    else if (General.Right(code, 1) == "K")
                    {
                        if (code.Substring(0, 1) == code.Substring(1, 1))
                        { //if first digit eq last digit, not to allow ++
                            ret = false;
                        }
                        else if (!General.IsNumeric(code.Substring(0, 2)))
                        {
                            ret = false;
                        }
                        else
                        {
                            ret = true;
                        }
                    }
                    else
                    {
                        ret = false;
                    }
                    break;
                default:
                    if (General.Right(code, 1) == "K")
                    {
                        // Every K is stripped before testing, so 123K tests 123. A repeat such as
                        // 112K is refused when General.checkIncludeSameDigit returns 1; otherwise
                        // GetKhway would list 12 and 21 twice.
                        string newCode = code.Replace("K", "");
                        if (General.checkIncludeSameDigit(newCode) == 1 || !General.IsNumeric(newCode))
                        {
                            ret = false;
                        }
                        else
                        {
                            ret = true;
                        }

                    }
                    else if (General.Right(code, 2) == "KP")
                    {
                        // KP is removed as a unit, so 123KP tests 123 against the same repeat and
                        // numeric rules.
                        string newCode = code.Replace("KP", "");
                        if (General.checkIncludeSameDigit(newCode) == 1 || !General.IsNumeric(newCode))
                        {
                            ret = false;
                        }
                        else
                        {
                            ret = true;
                        }
                    }
                    else if (code.IndexOf("-") > 0 && code.Length > 1)// KATWA
                    {
                        // The hyphen shape rules match the SMS check, and both sides must also be
                        // numeric: 12-34 passes, but 12-3A fails.
                        if (code.Length == 4 || General.Right(code, 1) == "R")
                        {
                            ret = false;
                        }
                        else
                        {
                            int index = code.IndexOf("-") + 1;
                            if (code.IndexOf("-", index) > 0)
                            {
                                ret = false;
                            }
                            else
                            {
                                if (General.IsNumeric(code.Substring(0, code.IndexOf("-"))) && General.IsNumeric(code.Substring(code.IndexOf("-") + 1)))
                                {
                                    ret = true;
                                }
                                else
                                {
                                    ret = false;
                                }


                            }
                        }
                    }
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Maps typed shortcut keys to canonical codes after uppercasing, so lowercase letters act
        /// like uppercase ones. Whole-input shortcuts are matched first; otherwise the
        /// General.Right suffix decides. Several mappings depend on whether Globals.EntryStyle is
        /// zero. Input that no rule touches comes back uppercased but otherwise unchanged, and
        /// ToUpper follows the current culture.
        /// </summary>
        public static string GetReplaceCode(string code)
        {
            code = code.ToUpper();
            string ret = code;
            switch (code)
            {
                // A plus sign alone means DE in style 0 and D in any other style.
                case "+":
                    if (Globals.EntryStyle == 0)
                    {
                        ret = "DE"; // For APU column
                    }
                    else
                    {
                        ret = "D";
                    }
                    break;
                case ".":
                    ret = "DO";
                    break;
                case "/":
                    ret = "D";
                    break;
                case "K":
                    ret = "NK";
                    break;
                case "W":
                    ret = "P";
                    break;
                // In style 0, P falls through unchanged as P; in any other style it becomes D.
                case "P":
                    if (Globals.EntryStyle != 0)
                    {
                        ret = "D";
                    }
                    break;
                // These two-character shortcuts produce the markers OT, ND, K and KP, which
                // GetShaung, GetShaungPuu, GetKhway and GetKhwayPuu strip before they expand a
                // code.
                case "-*":
                    ret = "OT";
                    break;
                case "-/":
                    ret = "ND";
                    break;
                case "-+":
                    ret = "K";
                    break;
                case "-.":
                    ret = "KP";
                    break;
                default:
                    switch (General.Right(code, 1))
                    {
                        // With a trailing plus, 12+ becomes 12R in style 0 and 5+ becomes 5A in
                        // other styles; any other combination keeps the plus. Replace swaps every
                        // plus sign, not only the last one.
                        case "+":
                            if (code.Length > 2)
                            {
                                if (Globals.EntryStyle == 0)
                                {
                                    ret = code.Replace("+", "R");
                                }
                            }
                            else if (code.Length == 2)
                            {
                                if (Globals.EntryStyle != 0)
                                {
                                    ret = code.Replace("+", "A");
                                }
                            }
                            break;
                        // A trailing slash becomes R only for codes of three or more characters in
                        // a nonzero style, so 12/ gives 12R.
                        case "/":
                            if (code.Length > 2)
                            {
                                if (Globals.EntryStyle != 0)
                                {
                                    ret = code.Replace("/", "R");
                                }
                            }
                            break;
                        case "*":
                            // In style 0, 5* gives 5A. In any other style 5* gives 5F, matching
                            // GetSMSDescToCode; ** has its first star at index 0 and gives *W.
                            if (Globals.EntryStyle == 0)
                            {
                                if (code.Length > 1)
                                {
                                    ret = code.Replace("*", "A");
                                }
                            }
                            else
                            {
                                if (code.Length == 2)
                                {
                                    int i = code.IndexOf("*");
                                    if (i == 0)
                                    {
                                        ret = code.Substring(1, 1) + "W";
                                    }
                                    else if (i == 1)
                                    {
                                        ret = code.Substring(0, 1) + "F";
                                    }
                                }
                            }
                            break;
                        case ".":
                            // 5. gives 5W in either style.
                            if (code.Length > 1)
                            {
                                ret = code.Replace(".", "W");
                            }
                            break;
                        case "-":
                            // 5- gives 5F, while longer codes ending in a hyphen, such as 12-,
                            // stay as typed for the hyphen rules in the validators.
                            if (code.Length == 2)
                            {
                                ret = code.Replace("-", "F");
                            }
                            break;
                        default:
                            // In both styles, a two-character code that starts with a star and is
                            // followed by a character General.IsNumeric accepts becomes that
                            // character plus W, so *5 gives 5W.
                            if (Globals.EntryStyle != 0)
                            {
                                if (code.Length == 2)
                                {
                                    int i = code.IndexOf("*");
                                    if (i == 0)
                                    {
                                        string iStr = code.Substring(1, 1);
                                        if (General.IsNumeric(iStr))
                                        {
                                            ret = code.Substring(1, 1) + "W";
                                        }
                                    }
                                    else if (i == 1)
                                    {
                                        string iStr = code.Substring(0, 1);
                                        if (General.IsNumeric(iStr))
                                        {
                                            ret = code.Substring(0, 1) + "F";
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (code.Length == 2)
                                {
                                    int i = code.IndexOf("*");
                                    if (i == 0)
                                    {
                                        string iStr = code.Substring(1, 1);
                                        if (General.IsNumeric(iStr))
                                        {
                                            ret = code.Substring(1, 1) + "W";
                                        }
                                    }
                                    else if (i == 1)
                                    {
                                        string iStr = code.Substring(0, 1);
                                        if (General.IsNumeric(iStr))
                                        {
                                            ret = code.Substring(0, 1) + "A";
                                        }
                                    }
                                }
                            }

                            break;
                    }
                    break;
            }
            return ret;
        }
    }
}
