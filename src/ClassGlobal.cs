/*
 * Static helpers for shaping numbers and strings: formatting doubles with precision tied to
 * magnitude, snapping near-whole values, bubble-sorting string arrays, list lookup, string-to-bool
 * conversion, first-match replacement, integer remainder and quotient by repeated subtraction, and
 * shortening long paths. No fields are shared, so the methods are independent and can be called in
 * any order.
 */
using System;

public class ClassGlobal
{
        public static bool IsNumeric(string sText)
        {
            int nValue;
            // Parses as an integer only, so a decimal string such as "1.5" returns false.
            return int.TryParse(sText, out nValue);
        }

        /// <summary>
        /// Fewer decimals are kept as the magnitude grows, and '#' drops trailing zeros: 3.14159265
        /// gives "3.1416", 123.456 gives "123.46", and 123456.7 gives "123457".
        /// </summary>
        public static string sFctFormatSingle(double dNumber)
        {
            string ret;
            if (dNumber == 0)
            {
                return "0";
            }
            else
            {
                // Magnitudes below 1E-07 are treated as zero instead of being printed with eight
                // decimals.
                if (Math.Abs(dNumber) < 0.0000001)  /* 1E-07 */
                {
                    ret = "0";
                }
                else if (Math.Abs(dNumber) < 1) /* 0.99999999 */
                {
                    ret = dNumber.ToString("0.########");
                }
                else if (Math.Abs(dNumber) < 10) /* 9.9999999 */
                {
                    ret = dNumber.ToString("0.####");
                }
                else if (Math.Abs(dNumber) < 100) /* 99.99999 */
                {
                    ret = dNumber.ToString("0.###");
                }
                else if (Math.Abs(dNumber) < 1000) /* 999.99999 */
                {
                    ret = dNumber.ToString("0.##");
                }
                else if (Math.Abs(dNumber) < 10000) /* 9999.99999999 */
                {
                    ret = dNumber.ToString("0.##");
                }
                else if (Math.Abs(dNumber) < 100000)
                {
                    ret = dNumber.ToString("0.#");
                }
                else
                {
                    ret = dNumber.ToString("0");
                }
                
                if (ret.Length >= 1)
                {
                    if (ret.Substring(0, 1) == ".")
                    {
                        ret = "0" + ret;
                    }
                }

                // Drops the final character when SimulateIsNumeric rejects it.
                if (!SimulateIsNumeric.IsNumeric(SimulateRight.Right(ret, 1)))
                {
                    ret = ret.Substring(0, ret.Length - 1);
                }

                if (ret.Length >= 2)
                {
                    // Turns a leading "-." into "-0." so negative fractions keep their zero.
                    if (ret.Substring(0, 2) == "-.")
                    {
                        ret = "-0" + SimulateRight.Right(ret, ret.Length - 1);
                    }
                }
          
                return ret;
            }
        }

        /// <summary>
        /// Snaps values just above or just below a whole number to that number. For example,
        /// 2.99999 gives "2.99999" and a whole part of 2, and 0.99999 is not below .000025; 3 -
        /// 2.99999 = 0.00001 is, so 3 is returned. Likewise 5.00001 returns 5.
        /// </summary>
        public static double dFctCorrectDouble(double dData)
        {
            int nStringPos = 0;
            double dValCorrect = 0;
            double dReturn = 0;
            string sValue = "";

            dReturn = dData;

            // Correct rounding errors
            if (dData > .999975)
            {
                sValue = System.Convert.ToString(dData).Trim(' ');
                // Search for "."
                nStringPos = sValue.IndexOf(".") + 1;

                if (!(nStringPos == 0))
                {
                    // A position of 1 means the string starts with ".", so there is no
                    // whole-number part to cut off.
                    if (nStringPos == 1)
                    {
                        dValCorrect = System.Convert.ToDouble(sValue);
                    }
                    else
                    {
                        dValCorrect = System.Convert.ToDouble(sValue.Substring(0, nStringPos - 1));
                    }

                    if (dData - dValCorrect < .000025d)
                    {
                        dReturn = dValCorrect;
                    }
                    else
                    {
                        dValCorrect = dValCorrect + 1d;
                        if (dValCorrect - dData < .000025d)
                            dReturn = dValCorrect;
                    }
                }
            }
            return dReturn;
        }

        public static void gSubSortStringList(ref string[] sArray, int nItems, bool bSortNumeric)
        {
            bool bFlip = false;
            int nC = 0;
            int nMax = 0;
            string sBuffer = "";

            // An nItems of 0 or -1 means the whole array is sorted. Any other value sorts only
            // that many leading entries.
            if (nItems == -1 || nItems == 0)
            {
                nMax = sArray.GetUpperBound(0) + 1;
            }
            else 
            {
                nMax = nItems;
            }
                
            do
            {
                bFlip = false;

                // Compares the first nMax entries: nItems, or the whole array for 0 or -1.
                for (nC = 0; nC <= nMax -2; nC++)
                {
                    if (bSortNumeric)
                    {
                        if (System.Convert.ToDouble(sArray[nC + 1]) < System.Convert.ToDouble(sArray[nC]))
                        {
                            sBuffer = sArray[nC];
                            sArray[nC] = sArray[nC + 1];
                            sArray[nC + 1] = sBuffer;
                            bFlip = true;                            
                        }
                    }
                    else
                    {
                        if (sArray[nC + 1].ToUpper().CompareTo(sArray[nC].ToUpper()) < 0)
                        {
                            sBuffer = sArray[nC];
                            sArray[nC] = sArray[nC + 1];
                            sArray[nC + 1] = sBuffer;
                            bFlip = true;
                        }
                    }
                }
            } while (bFlip);
            return;

        }

        /// <summary>
        /// Uses exact, case-sensitive equality and stops at the first match.
        /// </summary>
        public static bool bFctIsStringInList(string sString, string[] sList)
        {
            bool bAnswer = false;
            int nC = 0;
            int nMax = 0;

            nMax = sList.GetUpperBound(0);

            for (nC = 0; nC <= nMax; nC++)
            {
                if (sString == sList[nC])
                {
                    bAnswer = true;
                    break;
                }
            }
            return bAnswer;
        }

        /// <summary>
        /// Only the string "-1" maps to true. Everything else, including "1" and "True", gives
        /// false.
        /// </summary>
        public static bool bFctVBConvertBoolean(string sString)
        {
            bool bResult = false;

            if (sString == "-1") 
                bResult = true;
            return bResult;
        }

        /// <summary>
        /// Replaces only the first occurrence of sReplace with sInsert. If there is no match,
        /// sString ends up as the original text.
        /// </summary>
        public static void SubReplaceStringWithinString(ref string sString, string sInsert, string sReplace)
        {

            string sTmp = sString;
            sString = "";

            int nPos = sTmp.IndexOf(sReplace) + 1;
            if (nPos > 0)
            {
                sString = sTmp.Substring(0, nPos - 1) + sInsert;
                // Keeps the characters after the match. For "a-b-c" with "-" found at nPos 2, this
                // is 5 - 2 + 1 - 1 = 3 characters, so the text becomes "a+" plus "b-c".
                sTmp = SimulateRight.Right(sTmp, sTmp.Length - nPos + 1 - sReplace.Length);
            }
            sString = sString + sTmp;
        }

        /// <summary>
        /// Only the exact text "False" is false. "false", an empty string, or any other value gives
        /// true.
        /// </summary>
        public static bool bFctGetBool(string sBool)
        {
            if (sBool == "False")
                return false;
            else
                return true;
        }

        /// <summary>
        /// Subtracts Div until the value is zero or below, then adds Div back if it went negative.
        /// For example, 7 and 3 go 4, 1, -2, then 1. 6 and 3 reach 0 and return 0.
        /// </summary>
        public static int nFctModulo(int nNumber, int Div)
        {
            do
            {
                nNumber = nNumber - Div;
            }
            while (!(nNumber <= 0));
            if (nNumber < 0)
                nNumber = nNumber + Div;
            return nNumber;
        }

        /// <summary>
        /// Counts the subtractions made before the value goes negative. For 7 and 3 the values are
        /// 4, 1, then -2, which gives 2. This matches integer division for a non-negative Number
        /// and a positive Div.
        /// </summary>
        public static int nFctDivide(int Number, int Div)
        {
            int nDivide = 0;
            int nNumber = 0;
            nDivide = 0;
            nNumber = Number;
            do
            {
                nNumber = nNumber - Div;
                if (nNumber < 0)
                {
                    break;
                }
                nDivide++;
            } while(true);
            return nDivide;
        }


        public static string sFctGetShortPath(string sFullPath, int nMaxLength)
        {
            string sShortPath = "";
            if (sFullPath.Length <= nMaxLength)
            {
                sShortPath = sFullPath;
            }
            else
            {
                // The same count is kept from each end. A limit of 20 gives nLeft 8, so the result
                // is 8 + 3 + 8 = 19 characters.
                int nLeft = nMaxLength / 2 - 2;
                string sFullPathLeft = sFullPath.Substring(0, nLeft);
                string sFullPathRight = SimulateRight.Right(sFullPath, nLeft);
                sShortPath = sFullPathLeft + "..." + sFullPathRight;
            }
            return sShortPath;
        }
        
}
