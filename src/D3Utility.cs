/*
 * Works on short text codes that each stand for a set of three-digit strings from 000 to 999: a
 * digit with X or B, two digits with X, X-masks such as 5XX, star wildcards, R permutation codes,
 * digit lists ending in K or KP, a lone T, or a plain number. GetReplaceCode normalizes raw entry
 * by uppercasing it and mapping two symbols to T and R according to Globals.EntryStyle. The
 * CheckValidCode variants accept or reject a code by its length and suffix. GetDetail applies much
 * the same length-and-suffix routing to pick the generator that builds the list. GetQty counts
 * that list, while GetDesc and GetCodeFromMMDesc convert a code to a worded form and back. All
 * methods are static and keep no state; the only outside value read is Globals.EntryStyle, besides
 * the helpers in General.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace jalbeRix
{
    public static class D3Utility
    {
        /// <summary>
        /// Uppercases the input and maps the two shorthand symbols to the letters the validators
        /// and GetDetail look for, with Globals.EntryStyle deciding which symbol means which. With
        /// EntryStyle 0, "123+" becomes "123R" and "5/" gives "5T"; with any other value the roles
        /// swap, so "123/" becomes "123R". Each Replace covers the whole string, so every
        /// occurrence is mapped.
        /// </summary>
        public static string GetReplaceCode(string code)
        {
            // Uppercasing first lets lowercase x, b, k, r and p entries match the capital-letter
            // tests in the other methods.
            code = code.ToUpper();
            string ReplaceCode = "";
            if (Globals.EntryStyle == 0)
            {
                // The two replacements cannot interfere with each other, since neither output
                // letter is one of the input symbols.
                ReplaceCode = code.Replace("/", "T");
                ReplaceCode = ReplaceCode.Replace("+", "R");
            }
            else
            {
                ReplaceCode = code.Replace("+", "T");
                ReplaceCode = ReplaceCode.Replace("/", "R");
            }
            return ReplaceCode;
        }

        /// <summary>
        /// Accepts only two- or three-character codes that contain a star. A two-character code
        /// must have it in the second position, so "5*" passes and "*5" fails. A three-character
        /// code may have it anywhere, and extra stars are not rejected here. Every other length
        /// returns false.
        /// </summary>
        public static bool CheckValidCode33(string data)
        {
            bool IsValid = false;
            int StrLen = data.Length;
            if (StrLen == 2)
            {
                int intPos = 0;
                intPos = data.IndexOf("*");
                // IndexOf gives 0 for a leading star and -1 when there is none, so a result above
                // zero means position 1 only.
                if (intPos > 0)
                {
                    IsValid = true;
                }
                else { IsValid = false; }
            }
            else if (StrLen == 3)
            {
                int intPos = 0;
                intPos = data.IndexOf("*");
                if (intPos >= 0)
                {
                    IsValid = true;
                }
                else { IsValid = false; }
            }

            return IsValid;
        }

        /// <summary>
        /// Decides, by length and trailing letters, whether a code is one of the forms GetDetail
        /// expands. The branches follow GetDetail's routing, so a new code form needs matching
        /// changes there and in GetDesc. Any shape not listed here returns false.
        /// </summary>
        public static bool CheckValidCode(string data)
        {
            bool IsValid = false;
            int StrLen = data.Length;
            switch (StrLen)
            {
                // A lone T or a lone star is accepted; any other single character fails.
                case 1:
                    if (data == "T")
                    {
                        IsValid = true;
                    }
                    else if (data == "*")
                    {
                        IsValid = true;
                    }

                    break;
                // A digit followed by X or by B is accepted; the first character must pass
                // General.IsNumeric.
                case 2:
                    if (data.Substring(1, 1) == "X" && General.IsNumeric(data.Substring(0, 1)))
                    {
                        IsValid = true;
                    }
                    else if (data.Substring(1, 1) == "B" && General.IsNumeric(data.Substring(0, 1)))
                    {
                        IsValid = true;
                    }
                    break;
                // Four characters ending in R: after every R is stripped, the rest must pass
                // General.IsNumeric and its three leading characters must not all be equal. So
                // "123R" and "112R" pass, but "111R" fails.
                case 4:
                    if (General.Right(data, 1) == "R")
                    {
                        string DigitalCode = data.Replace("R", "");
                        if (General.IsNumeric(DigitalCode))
                        {
                            // True when the second or the third digit differs from the first.
                            if (DigitalCode.Substring(0, 1) != DigitalCode.Substring(1, 1) || DigitalCode.Substring(0, 1) != DigitalCode.Substring(2, 1))
                            {
                                IsValid = true;
                            }
                            else { IsValid = false; }
                        }
                        else { IsValid = false; }
                    }
                    else if (General.Right(data, 1) == "K")
                    {
                        string DigitalCode = data.Replace("K", "");
                        if (General.checkIncludeSameDigit(DigitalCode) == 1)
                        {
                            IsValid = false;
                        }
                        else { IsValid = true; }
                    }
                    break;
                // Three characters, tested in this order: two numeric characters plus X, then
                // codes with exactly one star, then codes with two or more X, and last a plain
                // number.
                case 3:
                    if (General.IsNumeric(data.Substring(0, 2)) && data.Substring(2) == "X")
                    {
                        // checkIncludeSameDigit receives the whole code here, X included, unlike
                        // the K branches, which strip the letter first.
                        if (General.checkIncludeSameDigit(data) == 1)
                        {
                            IsValid = false;
                        }
                        else { IsValid = true; }
                    }
                    else
                    {
                        int intPos = 0;
                        intPos = data.IndexOf("*");
                        if (intPos >= 0)
                        {
                            int intPos1 = 0;
                            // Searching only after the first star finds any second one, so "1**"
                            // is rejected and "1*3" is accepted.
                            intPos1 = data.Substring(intPos + 1).IndexOf("*");
                            if (intPos1 >= 0)
                            {
                                IsValid = false;
                            }
                            else
                            {
                                IsValid = true;
                            }
                        }
                        else
                        {
                            intPos = 0;
                            intPos = data.IndexOf("X");

                            if (intPos >= 0)
                            {
                                int intPos1 = 0;
                                // At least two X are needed: "5XX", "X5X" and "XX5" pass. A single
                                // X, as in "5X2", fails because nothing after it matches.
                                intPos1 = data.Substring(intPos + 1).IndexOf("X");
                                if (intPos1 >= 0)
                                {
                                    IsValid = true;
                                }
                                else
                                {
                                    IsValid = false;
                                }
                            }
                            else
                            {

                                // A plain number such as "123" passes General.IsNumeric and must
                                // also contain no minus sign or decimal point. A non-numeric code
                                // leaves IsValid false.
                                if (General.IsNumeric(data))
                                {
                                    IsValid = true;
                                    int intPos1 = data.IndexOf("-");
                                    if (intPos1 < 0)
                                    {
                                        int intPos2 = data.IndexOf(".");
                                        if (intPos2 < 0)
                                        {
                                            IsValid = true;
                                        }
                                        else { IsValid = false; }
                                    }
                                    else { IsValid = false; }

                                }
                            }
                        }

                    }
                    break;
                // Lengths 0 and 5 or more. K is tested before KP, and a code ending in KP does not
                // end in K, so the KP branch is still reached. In both branches the digits left
                // after removing the letters must not make checkIncludeSameDigit return 1.
                default:
                    if (General.Right(data, 1) == "K")
                    {
                        string DigitalCode = data.Replace("K", "");
                        if (General.checkIncludeSameDigit(DigitalCode) == 1)
                        {
                            IsValid = false;
                        }
                        else { IsValid = true; }
                    }
                    else if (General.Right(data, 2) == "KP")
                    {
                        string DigitalCode = data.Replace("KP", "");
                        if (General.checkIncludeSameDigit(DigitalCode) == 1)
                        {
                            IsValid = false;
                        }
                        else { IsValid = true; }
                    }
                    break;
            }

            return IsValid;
        }
        /// <summary>
        /// A narrower validator. It accepts a lone T or star, four-character R codes whose first
        /// three characters are not all equal, the literal "TRI", any three-character code
        /// containing a star, and plain three-character numbers with no minus sign or decimal
        /// point. Unlike CheckValidCode it has no X, B or K forms, does not run General.IsNumeric
        /// on R codes, and does not limit the number of stars. Two characters and every length not
        /// listed return false.
        /// </summary>
        public static bool CheckValidCodeForSMS(string data)
        {
            bool IsValid = false;
            int StrLen = data.Length;
            switch (StrLen)
            {
                case 1:
                    if (data == "T")
                    {
                        IsValid = true;
                    }
                    else if (data == "*")
                    {
                        IsValid = true;
                    }

                    break;
                case 4:
                    if (General.Right(data, 1) == "R")
                    {
                        // Compares the raw characters, so "111R" fails and "112R" passes.
                        if (data.Substring(0, 1) == data.Substring(1, 1) && data.Substring(0, 1) == data.Substring(2, 1))
                        {
                            IsValid = false;
                        }
                        else { IsValid = true; }
                    }
                    break;
                case 3:
                    int intPos = 0;
                    // "TRI" is accepted as a three-letter spelling of the T code;
                    // GetCodeFromMMDesc turns it into T.
                    if(data == "TRI"){
                         IsValid = true;
                     }else {
                        intPos = data.IndexOf("*");
                        if (intPos >= 0)
                        {
                            IsValid = true;
                        }
                        else
                        {

                            if (General.IsNumeric(data))
                            {
                                IsValid = true;
                                int intPos1 = data.IndexOf("-");
                                if (intPos1 < 0)
                                {
                                    int intPos2 = data.IndexOf(".");
                                    if (intPos2 < 0)
                                    {
                                        IsValid = true;
                                    }
                                    else { IsValid = false; }
                                }
                                else { IsValid = false; }

                            }
                        }
                     }
                    break;
            }

            return IsValid;
        }
        /// <summary>
        /// Scans every number from 000 to 999 and keeps each one whose three-digit form contains
        /// the first character of data anywhere. For "5X" that is 1000 − 729 = 271 strings, in
        /// ascending order starting at "005".
        /// </summary>
        public static string[] GetApr(string data)
        {
            List<string> lstResult = new List<string>();
            string getFirstDigit = data.Substring(0, 1);
            string getResult = "";
            for (int i = 0; i <= 999; i++)
            {
                getResult = i.ToString("D3");
                if (getResult.Contains(getFirstDigit))
                {
                    lstResult.Add(getResult);
                }
            }
            string[] outResult = lstResult.ToArray();

            return outResult;
        }
        /// <summary>
        /// Keeps the three-digit strings that contain both of the first two characters. For
        /// distinct digits, as in "12X", 1000 − 729 − 729 + 512 = 54 strings remain. If both
        /// characters are the same, the test reduces to GetApr's and yields 271.
        /// </summary>
        public static string[] GetATwal(string data)
        {
            List<string> lstResult = new List<string>();
            string getFirstDigit = data.Substring(0, 1);
            string getSecondDigit = data.Substring(1, 1);
            string getResult = "";
            for (int i = 0; i <= 999; i++)
            {
                getResult = i.ToString("D3");
                if (getResult.Contains(getFirstDigit) && getResult.Contains(getSecondDigit))
                {
                    lstResult.Add(getResult);
                }
            }

            string[] outResult = lstResult.ToArray();

            return outResult;
        }
        /// <summary>
        /// Fixes the first character and appends 00 to 99, giving 100 strings; "5XX" yields "500"
        /// through "599". Only the first character is read.
        /// </summary>
        public static string[] GetF(string data)
        {
            List<string> lstResult = new List<string>();
            string getFirstDigit = data.Substring(0, 1);
            string getResult = "";

            for (int i = 0; i <= 99; i++)
            {
                getResult = i.ToString("D2");
                lstResult.Add(getFirstDigit + getResult);
            }

            string[] outResult = lstResult.ToArray();
            return outResult;
        }
        /// <summary>
        /// Mirror of GetF for the last character: "XX5" yields "005", "015" … "995", 100 strings.
        /// </summary>
        public static string[] GetW(string data)
        {
            List<string> lstResult = new List<string>();
            string getLastDigit = General.Right(data, 1);
            string getResult = "";
            for (int i = 0; i <= 99; i++)
            {
                getResult = i.ToString("D2");
                lstResult.Add(getResult + getLastDigit);
            }

            string[] outResult = lstResult.ToArray();
            return outResult;
        }
        /// <summary>
        /// Puts the second character between every pair of outer digits. "X5X" yields "050", "051"
        /// … "959", 100 strings in ascending order because i is the outer loop.
        /// </summary>
        public static string[] GetM(string data)
        {
            List<string> lstResult = new List<string>();
            string getSecondDigit = data.Substring(1, 1);
            string getResult = "";
            for (int i = 0; i <= 9; i++)
            {
                for (int j = 0; j <= 9; j++)
                {
                    getResult = i.ToString() + getSecondDigit + j.ToString();
                    lstResult.Add(getResult);
                }
            }
            string[] outResult = lstResult.ToArray();

            return outResult;
        }
        /// <summary>
        /// Removes every K and returns each three-character string built only from the remaining
        /// digits, sorted. It combines positions rather than values. Each triple of positions adds
        /// its six orderings, each pair adds the six strings that use one of its digits twice, and
        /// the last loop adds each digit tripled. For n distinct digits that is 6·C(n,3) + 6·C(n,2)
        /// + n = n³ strings, so "123K" gives 6 + 18 + 3 = 27, from "111" to "333". Repeated input
        /// digits give repeated entries. With fewer than three digits only the tripled digits are
        /// produced.
        /// </summary>
        public static string[] GetKhway(string data)
        {
            List<string> lstResult = new List<string>();
            string getFirstDigit = "";
            string getSecondDigit = "";
            string getLastDigit = "";
            string getAnotherDigit = "";
            string DigitalCode = data.Replace("K", "");
            int strLen = DigitalCode.Length;
            // i stops two short of the end and j one short, so a position k is always left. As a
            // result, pairs whose second position is the last digit are never made in the j loop;
            // the k loop adds them instead.
            for (int i = 0; i < strLen - 2; i++)
            {
                getFirstDigit = DigitalCode.Substring(i, 1);
                for (int j = i + 1; j < strLen - 1; j++)
                {
                    getSecondDigit = DigitalCode.Substring(j, 1);
                    // Six strings for the pair of positions i and j: one digit doubled, in all
                    // three arrangements, for each of the two digits.
                    lstResult.Add(getFirstDigit + getFirstDigit + getSecondDigit);
                    lstResult.Add(getFirstDigit + getSecondDigit + getFirstDigit);
                    lstResult.Add(getSecondDigit + getFirstDigit + getFirstDigit);
                    lstResult.Add(getSecondDigit + getSecondDigit + getFirstDigit);
                    lstResult.Add(getSecondDigit + getFirstDigit + getSecondDigit);
                    lstResult.Add(getFirstDigit + getSecondDigit + getSecondDigit);
                    for (int k = j + 1; k < strLen; k++)
                    {
                        getAnotherDigit = DigitalCode.Substring(k, 1);
                        // Here j must be n−2 and k must be n−1, so this fires in one iteration
                        // only and adds the doubled-digit strings for positions n−3 and n−1.
                        if (i == strLen - 3 && k == strLen - 1)
                        {
                            lstResult.Add(getFirstDigit + getFirstDigit + getAnotherDigit);
                            lstResult.Add(getFirstDigit + getAnotherDigit + getFirstDigit);
                            lstResult.Add(getAnotherDigit + getFirstDigit + getFirstDigit);
                            lstResult.Add(getAnotherDigit + getAnotherDigit + getFirstDigit);
                            lstResult.Add(getAnotherDigit + getFirstDigit + getAnotherDigit);
                            lstResult.Add(getFirstDigit + getAnotherDigit + getAnotherDigit);

                        }
                        // Fires in that same single iteration and adds the pair of positions n−2
                        // and n−1.
                        if (i == strLen - 3 && j == strLen - 2)
                        {

                            lstResult.Add(getSecondDigit + getSecondDigit + getAnotherDigit);
                            lstResult.Add(getSecondDigit + getAnotherDigit + getSecondDigit);
                            lstResult.Add(getAnotherDigit + getSecondDigit + getSecondDigit);
                            lstResult.Add(getAnotherDigit + getAnotherDigit + getSecondDigit);
                            lstResult.Add(getAnotherDigit + getSecondDigit + getAnotherDigit);
                            lstResult.Add(getSecondDigit + getAnotherDigit + getAnotherDigit);

                        }
                        // For every earlier i, fires only on the last j and k and adds the pair of
                        // positions i and n−1. With the two blocks above, each pair that includes
                        // the last position is added exactly once; for "1234K" these are (0,3),
                        // (1,3) and (2,3).
                        if (i < strLen - 3 && j == strLen - 2 && k == strLen - 1)
                        {
                            lstResult.Add(getFirstDigit + getFirstDigit + getAnotherDigit);
                            lstResult.Add(getFirstDigit + getAnotherDigit + getFirstDigit);
                            lstResult.Add(getAnotherDigit + getFirstDigit + getFirstDigit);
                            lstResult.Add(getAnotherDigit + getAnotherDigit + getFirstDigit);
                            lstResult.Add(getAnotherDigit + getFirstDigit + getAnotherDigit);
                            lstResult.Add(getFirstDigit + getAnotherDigit + getAnotherDigit);
                        }

                        // All six orderings of the three positions i, j and k.
                        lstResult.Add(getFirstDigit + getSecondDigit + getAnotherDigit);
                        lstResult.Add(getFirstDigit + getAnotherDigit + getSecondDigit);
                        lstResult.Add(getAnotherDigit + getFirstDigit + getSecondDigit);
                        lstResult.Add(getSecondDigit + getFirstDigit + getAnotherDigit);
                        lstResult.Add(getSecondDigit + getAnotherDigit + getFirstDigit);
                        lstResult.Add(getAnotherDigit + getSecondDigit + getFirstDigit);

                    }

                }
            }

            // data.Length − 2 equals the last digit index only when data holds exactly one K. For
            // "123K" this runs i from 0 to 2 and adds "111", "222" and "333".
            for (int i = 0; i <= data.Length - 2; i++)
            {
                getFirstDigit = DigitalCode.Substring(i, 1);
                lstResult.Add(getFirstDigit + getFirstDigit + getFirstDigit);
            }

            string[] outResult = lstResult.ToArray();
            // Every entry is three digits long, so the string sort matches numeric order.
            Array.Sort(outResult);
            return outResult;
        }
        /// <summary>
        /// Like GetKhway, but it strips every KP and keeps only the six orderings of each triple of
        /// distinct positions, with no doubled or tripled digits. For n digits that gives 6·C(n,3)
        /// strings: "123KP" gives 6 and "1234KP" gives 24, all sorted.
        /// </summary>
        public static string[] GetKhwayWOPuuKwa(string data)
        {
            List<string> lstResult = new List<string>();
            string getFirstDigit = "";
            string getSecondDigit = "";
            string getLastDigit = "";
            string getAnotherDigit = "";
            string DigitalCode = data.Replace("KP", "");
            int strLen = DigitalCode.Length;
            for (int i = 0; i < strLen - 2; i++)
            {
                getFirstDigit = DigitalCode.Substring(i, 1);
                for (int j = i + 1; j < strLen - 1; j++)
                {
                    getSecondDigit = DigitalCode.Substring(j, 1);
                    for (int k = j + 1; k < strLen; k++)
                    {
                        getAnotherDigit = DigitalCode.Substring(k, 1);
                        lstResult.Add(getFirstDigit + getSecondDigit + getAnotherDigit);
                        lstResult.Add(getFirstDigit + getAnotherDigit + getSecondDigit);
                        lstResult.Add(getAnotherDigit + getFirstDigit + getSecondDigit);
                        lstResult.Add(getSecondDigit + getFirstDigit + getAnotherDigit);
                        lstResult.Add(getSecondDigit + getAnotherDigit + getFirstDigit);
                        lstResult.Add(getAnotherDigit + getSecondDigit + getFirstDigit);
                    }

                }
            }
            string[] outResult = lstResult.ToArray();
            Array.Sort(outResult);
            return outResult;

        }
        /// <summary>
        /// The ten strings made of one digit written three times, from "000" to "999".
        /// </summary>
        public static string[] GetT()
        {
            List<string> lstResult = new List<string>();
            string getResult = "";
            string getTemp = "";
            for (int i = 0; i < 10; i++)
            {
                getTemp = i.ToString();
                getResult = getTemp + getTemp + getTemp;
                lstResult.Add(getResult);
            }

            string[] outResult = lstResult.ToArray();
            return outResult;
        }
        /// <summary>
        /// Treats the first star as a wildcard. The other two characters stay in place and the
        /// star's position takes each digit from 0 to 9, giving ten strings; "1*3" yields "103",
        /// "113" … "193". If there is no star, or it sits past index 2, the result is empty.
        /// </summary>
        public static string[] GetS(string data)
        {
            int intPos = data.IndexOf('*');
            List<string> lstResult = new List<string>();
            string getFirstDigit = "";
            string getSecondDigit = "";
            if (intPos == 0)
            {
                getFirstDigit = data.Substring(1, 1);
                getSecondDigit = data.Substring(2, 1);
                lstResult.Add("0" + getFirstDigit + getSecondDigit);
                lstResult.Add("1" + getFirstDigit + getSecondDigit);
                lstResult.Add("2" + getFirstDigit + getSecondDigit);
                lstResult.Add("3" + getFirstDigit + getSecondDigit);
                lstResult.Add("4" + getFirstDigit + getSecondDigit);
                lstResult.Add("5" + getFirstDigit + getSecondDigit);
                lstResult.Add("6" + getFirstDigit + getSecondDigit);
                lstResult.Add("7" + getFirstDigit + getSecondDigit);
                lstResult.Add("8" + getFirstDigit + getSecondDigit);
                lstResult.Add("9" + getFirstDigit + getSecondDigit);
            }
            else if (intPos == 1)
            {
                getFirstDigit = data.Substring(0, 1);
                getSecondDigit = data.Substring(2, 1);
                lstResult.Add(getFirstDigit + "0" + getSecondDigit);
                lstResult.Add(getFirstDigit + "1" + getSecondDigit);
                lstResult.Add(getFirstDigit + "2" + getSecondDigit);
                lstResult.Add(getFirstDigit + "3" + getSecondDigit);
                lstResult.Add(getFirstDigit + "4" + getSecondDigit);
                lstResult.Add(getFirstDigit + "5" + getSecondDigit);
                lstResult.Add(getFirstDigit + "6" + getSecondDigit);
                lstResult.Add(getFirstDigit + "7" + getSecondDigit);
                lstResult.Add(getFirstDigit + "8" + getSecondDigit);
                lstResult.Add(getFirstDigit + "9" + getSecondDigit);

            }
            else if (intPos == 2)
            {
                getFirstDigit = data.Substring(0, 1);
                getSecondDigit = data.Substring(1, 1);
                lstResult.Add(getFirstDigit + getSecondDigit + "0");
                lstResult.Add(getFirstDigit + getSecondDigit + "1");
                lstResult.Add(getFirstDigit + getSecondDigit + "2");
                lstResult.Add(getFirstDigit + getSecondDigit + "3");
                lstResult.Add(getFirstDigit + getSecondDigit + "4");
                lstResult.Add(getFirstDigit + getSecondDigit + "5");
                lstResult.Add(getFirstDigit + getSecondDigit + "6");
                lstResult.Add(getFirstDigit + getSecondDigit + "7");
                lstResult.Add(getFirstDigit + getSecondDigit + "8");
                lstResult.Add(getFirstDigit + getSecondDigit + "9");

            }

            string[] outResult = lstResult.ToArray();
            return outResult;
        }
        /// <summary>
        /// Returns every three-digit string whose digit sum ends in the given digit d. Three digits
        /// sum to at most 27, so matching d, d+10 or d+20 is the same as the sum mod 10 equalling
        /// d. For a digit from 0 to 9, exactly one third digit fits any first two, so the result
        /// holds 100 strings. "7B" starts "007", "016", "025" in ascending order.
        /// </summary>
        public static string[] GetB(string data)
        {
            List<string> lstResult = new List<string>();
            string get1stDigit = data.Substring(0, 1);
            int i, j, k;
            int iResult;
            for (i = 0; i < 10; i++)
            {
                for (j = 0; j < 10; j++)
                {
                    for (k = 0; k < 10; k++)
                    {
                        iResult = i + j + k;
                        if (iResult == int.Parse(get1stDigit) || iResult == (int.Parse(get1stDigit) + 10) || iResult == (int.Parse(get1stDigit) + 20))
                        {
                            lstResult.Add(i.ToString() + j.ToString() + k.ToString());
                        }
                    }
                }
            }
            string[] outResult = lstResult.ToArray();
            return outResult;
        }
        /// <summary>
        /// Returns the distinct orderings of the first three characters: one string when all three
        /// match, three when two match, and six when all differ. For "112R" the first-equals-second
        /// branch gives "112", "121" and "211". The all-equal test must come first, because the
        /// pair tests alone would also be true for "111".
        /// </summary>
        public static string[] GetR(string data)
        {
            List<string> lstResult = new List<string>();
            string getFirstDigit = data.Substring(0, 1);
            string getSecondDigit = data.Substring(1, 1);
            string getLastDigit = data.Substring(2, 1);
            if (getFirstDigit == getSecondDigit && getSecondDigit == getLastDigit)
            {
                lstResult.Add(getFirstDigit + getSecondDigit + getLastDigit);
            }
            else
            {
                if (getFirstDigit == getSecondDigit)
                {
                    lstResult.Add(getFirstDigit + getSecondDigit + getLastDigit);
                    lstResult.Add(getFirstDigit + getLastDigit + getSecondDigit);
                    lstResult.Add(getLastDigit + getSecondDigit + getFirstDigit);
                }
                else if (getFirstDigit == getLastDigit)
                {
                    lstResult.Add(getFirstDigit + getSecondDigit + getLastDigit);
                    lstResult.Add(getFirstDigit + getLastDigit + getSecondDigit);
                    lstResult.Add(getSecondDigit + getFirstDigit + getLastDigit);
                }
                else if (getSecondDigit == getLastDigit)
                {
                    lstResult.Add(getFirstDigit + getSecondDigit + getLastDigit);
                    lstResult.Add(getSecondDigit + getFirstDigit + getLastDigit);
                    lstResult.Add(getLastDigit + getSecondDigit + getFirstDigit);
                }
                else
                {
                    lstResult.Add(getFirstDigit + getSecondDigit + getLastDigit);
                    lstResult.Add(getFirstDigit + getLastDigit + getSecondDigit);
                    lstResult.Add(getSecondDigit + getFirstDigit + getLastDigit);
                    lstResult.Add(getSecondDigit + getLastDigit + getFirstDigit);
                    lstResult.Add(getLastDigit + getFirstDigit + getSecondDigit);
                    lstResult.Add(getLastDigit + getSecondDigit + getFirstDigit);
                }
            }

            string[] outResult = lstResult.ToArray();
            return outResult;
        }
        /// <summary>
        /// For a three-character number, returns its two numeric neighbours followed by its other
        /// digit orderings, leaving out the input itself. Any other length gives an empty array.
        /// "123" yields "122", "124", "213", "321", "231", "132" and "312", seven in all; "555"
        /// yields only "554" and "556".
        /// </summary>
        public static string[] GetTutCode(string data)
        {
            List<string> lstResult = new List<string>();
            string getFirstDigit = "";
            string getSecondDigit = "";
            string getLastDigit = "";
            if (data.Length == 3)
            {
                getFirstDigit = data.Substring(0, 1);
                getSecondDigit = data.Substring(1, 1);
                getLastDigit = data.Substring(2, 1);

                // The two ends are handled separately so that the neighbours wrap around within
                // 000–999 instead of becoming -1 or 1000.
                if (data == "000")
                {
                    lstResult.Add("001");
                    lstResult.Add("999");
                }
                else if (data == "999")
                {
                    lstResult.Add("998");
                    lstResult.Add("000");
                }
                else
                {
                    int getMinus = int.Parse(data) - 1;
                    int getPlus = int.Parse(data) + 1;
                    lstResult.Add(getMinus.ToString("D3"));
                    lstResult.Add(getPlus.ToString("D3"));
                }

                // Each branch also requires the remaining pair to differ, so an all-equal input
                // adds no reorderings. An input with two equal digits adds the two arrangements
                // other than itself.
                if (getFirstDigit == getSecondDigit && getSecondDigit != getLastDigit)
                {
                    lstResult.Add(getFirstDigit + getLastDigit + getSecondDigit);
                    lstResult.Add(getLastDigit + getSecondDigit + getFirstDigit);
                }
                else if (getFirstDigit == getLastDigit && getSecondDigit != getLastDigit)
                {
                    lstResult.Add(getFirstDigit + getLastDigit + getSecondDigit);
                    lstResult.Add(getSecondDigit + getFirstDigit + getLastDigit);
                }
                else if (getSecondDigit == getLastDigit && getFirstDigit != getLastDigit)
                {
                    lstResult.Add(getSecondDigit + getFirstDigit + getLastDigit);
                    lstResult.Add(getLastDigit + getSecondDigit + getFirstDigit);
                }
                else if (getFirstDigit != getSecondDigit && getSecondDigit != getLastDigit && getFirstDigit != getLastDigit)
                {
                    lstResult.Add(getSecondDigit + getFirstDigit + getLastDigit);
                    lstResult.Add(getLastDigit + getSecondDigit + getFirstDigit);
                    lstResult.Add(getSecondDigit + getLastDigit + getFirstDigit);
                    lstResult.Add(getFirstDigit + getLastDigit + getSecondDigit);
                    lstResult.Add(getLastDigit + getFirstDigit + getSecondDigit);
                }

            }

            string[] outResult = lstResult.ToArray();


            return outResult;

        }
        /// <summary>
        /// Expands a code into the three-digit strings it stands for, choosing a generator by
        /// length and suffix in much the same way as CheckValidCode. The array starts as one empty
        /// slot. So a code that matches no branch, such as a lone star or "XXX", returns a
        /// one-element array holding null rather than an empty array, and GetQty counts it as 1.
        /// </summary>
        public static string[] GetDetail(string data)
        {
            string[] outData = new string[1];
            int StrLen = data.Length;
            switch (StrLen)
            {
                case 1:
                    if (data == "T")
                    {
                        outData = GetT();

                    }
                    break;
                case 2:
                    // A digit plus X goes to GetApr and a digit plus B goes to GetB.
                    if (data.Substring(1, 1) == "X" && General.IsNumeric(data.Substring(0, 1)))
                    {
                        outData = GetApr(data);

                    }
                    else if (data.Substring(1, 1) == "B" && General.IsNumeric(data.Substring(0, 1)))
                    {
                        outData = GetB(data);
                    }
                    break;
                case 4:
                    if (General.Right(data, 1) == "R")
                    {
                        outData = GetR(data);
                    }
                    else if (General.Right(data, 1) == "K")
                    {
                        outData = GetKhway(data);
                    }
                    break;
                case 3:
                    int intPos = 0;
                    // Two numeric characters plus X are tested before the star and X rules, so
                    // "12X" goes to GetATwal rather than to the X-position generators.
                    if (General.IsNumeric(data.Substring(0, 2)) && data.Substring(2) == "X")
                    {
                        outData = GetATwal(data);
                    }
                    else
                    {
                        intPos = data.IndexOf("*");
                        if (intPos >= 0)
                        {
                            outData = GetS(data);
                        }
                        else
                        {
                            intPos = 0;
                            intPos = data.IndexOf("X");

                            if (intPos >= 0)
                            {
                                int intPos1 = 0;

                                // The substring starts at the first X itself, so this search finds
                                // it at index 0 and the test is always met. The generator is
                                // chosen by the position checks below.
                                intPos1 = data.Substring(intPos).IndexOf("X");
                                if (intPos1 >= 0)
                                {
                                    string FirstDigit = data.Substring(0, 1);
                                    // The first non-X position picks the generator: "5XX" goes to
                                    // GetF, "X5X" to GetM and "XX5" to GetW. Those generators read
                                    // only that one character, so "5X2" expands just as "5XX"
                                    // does.
                                    if (FirstDigit != "X")
                                    {
                                        outData = GetF(data);

                                    }
                                    else if (data.Substring(1, 1) != "X")
                                    {
                                        outData = GetM(data);
                                    }
                                    else if (data.Substring(2, 1) != "X")
                                    {
                                        outData = GetW(data);
                                    }
                                }
                            }
                            else
                            {
                                // A plain three-character number stands for just itself.
                                outData[0] = data;
                            }
                        }
                    }
                    break;
                default:
                    // K is tested before KP, and a KP code does not end in K, so this order does
                    // not hide the KP branch.
                    if (General.Right(data, 1) == "K")
                    {
                        outData = GetKhway(data);
                    }
                    else if (General.Right(data, 2) == "KP")
                    {
                        outData = GetKhwayWOPuuKwa(data);
                    }
                    break;
            }

            return outData;
        }
        /// <summary>
        /// Turns worded text, as produced by GetDesc, back into a short code by replacing each word
        /// with its code letters. The order of the checks matters. The long KP phrase contains both
        /// "ပါ" and the bare word that becomes K, so it is replaced first. "အပါ" and "နောက်ပိတ်"
        /// end in the shorter words "ပါ" and "ပိတ်" and are handled before them. This way no
        /// shorter replacement splits a longer word.
        /// </summary>
        public static string GetCodeFromMMDesc(string data)
        {
            string Code = data;
            int StrLen = data.Length;
            if (Code.Contains("ခွေ(ပူးခွမပါ)"))
            {
                Code = Code.Replace("ခွေ(ပူးခွမပါ)", "KP");
            }
            if (Code.Contains("အပါ"))
            {
                Code = Code.Replace("အပါ", "X");
            }
            if (Code.Contains("ပါ"))
            {
                Code = Code.Replace("ပါ", "X");
            }
            if (Code.Contains("တွဲ"))
            {
                Code = Code.Replace("တွဲ", "X");
            }
            if (Code.Contains("ဘရိတ်"))
            {
                Code = Code.Replace("ဘရိတ်", "B");
            }
            if (Code.Contains("ထိပ်"))
            {
                // The position words rearrange the code instead of substituting letters. The first
                // remaining character stays in front of "XX", so "5" followed by this word becomes
                // "5XX".
                Code = Code.Replace("ထိပ်", "").Substring(0, 1) +
                    "XX" + Code.Replace("ထိပ်", "").Substring(1);
            }
            if (Code.Contains("အလယ်"))
            {
                // Puts the first remaining character between two X, so "5" followed by this word
                // becomes "X5X".
                Code = "X" + Code.Replace("အလယ်", "").Substring(0, 1) +
                    "X" + Code.Replace("အလယ်", "").Substring(1);
            }
            if (Code.Contains("နောက်ပိတ်"))
            {
                // Prefixes "XX", so "5" followed by this word becomes "XX5". The shorter word
                // tested next is the ending of this one and has already been removed here.
                Code = "XX" + Code.Replace("နောက်ပိတ်", "");
            }
            if (Code.Contains("ပိတ်"))
            {
                Code = "XX" + Code.Replace("ပိတ်", "");
            }
            if (Code.Contains("ခွေ"))
            {
                Code = Code.Replace("ခွေ", "K");
            }
            // Both "TRI" and the word below map to the single-letter code T, which GetDetail
            // expands with GetT.
            if (Code.Contains("TRI"))
            {
                Code = Code.Replace("TRI", "T");
            }
            if (Code.Contains("အပူး"))
            {
                Code = Code.Replace("အပူး", "T");
            }


            return Code;
        }
        /// <summary>
        /// Works in the reverse direction of GetCodeFromMMDesc. It routes by the same length and
        /// suffix rules as GetDetail and swaps code letters for words. R codes, star codes and
        /// plain numbers are kept as they are. A code that matches no branch, such as a lone star
        /// or "XXX", gives an empty string.
        /// </summary>
        public static string GetDesc(string data)
        {
            string Code = "";
            int StrLen = data.Length;
            switch (StrLen)
            {
                case 1:
                    if (data == "T")
                    {
                        Code = "TRI";

                    }
                    break;
                case 2:
                    if (General.Right(data, 1) == "X" && General.IsNumeric(data.Substring(0, 1)))
                    {
                        // "5X" becomes "5" followed by the word that GetCodeFromMMDesc turns back
                        // into X.
                        Code = data.Replace("X", "အပါ");

                    }
                    else if (General.Right(data, 1) == "B" && General.IsNumeric(data.Substring(0, 1)))
                    {
                        Code = data.Replace("B", "ဘရိတ်");
                    }
                    break;
                case 4:
                    if (General.Right(data, 1) == "R")
                    {
                        Code = data;
                    }
                    else if (General.Right(data, 1) == "K")
                    {
                        Code = data.Replace("K", "ခွေ");
                    }
                    break;
                case 3:
                    int intPos = 0;
                    if (General.IsNumeric(data.Substring(0, 2)) && data.Substring(2) == "X")
                    {

                        // The X is dropped and the word appended, so "12X" becomes "12" followed
                        // by the word that maps back to X.
                        Code = data.Replace("X", "") + "တွဲ";
                    }
                    else
                    {
                        intPos = data.IndexOf("*");
                        if (intPos >= 0)
                        {
                            Code = data;
                        }
                        else
                        {
                            intPos = 0;
                            intPos = data.IndexOf("X");
                            if (intPos >= 0)
                            {

                                // The first non-X position picks the word, matching the three
                                // layouts GetCodeFromMMDesc rebuilds. "5XX", "X5X" and "XX5" each
                                // become "5" followed by a different word.
                                if (data.Substring(0, 1) != "X")
                                {
                                    Code = data.Replace("X", "") + "ထိပ်";

                                }
                                else if (data.Substring(1, 1) != "X")
                                {
                                    Code = data.Replace("X", "") + "အလယ်";
                                }
                                else if (data.Substring(2, 1) != "X")
                                {
                                    Code = data.Replace("X", "") + "နောက်ပိတ်";
                                }
                            }
                            else
                            {
                                Code = data;
                            }
                        }
                    }
                    break;
                default:
                    if (General.Right(data, 1) == "K")
                    {
                        Code = data.Replace("K", "ခွေ");
                    }
                    else if (General.Right(data, 2) == "KP")
                    {
                        // The whole KP suffix is replaced by the long phrase, which
                        // GetCodeFromMMDesc checks before anything else.
                        Code = data.Replace("KP", "ခွေ(ပူးခွမပါ)");
                    }
                    break;
            }

            return Code;
        }

        /// <summary>
        /// Counts how many three-digit strings a code stands for by expanding it with GetDetail and
        /// taking the array length. "5X" gives 271, "7B" gives 100 and "123K" gives 27. A code
        /// GetDetail does not expand gives 1, because of its one-slot default.
        /// </summary>
        public static int GetQty(string data)
        {
            // This one-slot array is replaced by GetDetail's result before its length is read.
            string[] outData=new string[1];
            outData = GetDetail(data);
            return outData.Length;
        }
    }
}
