/*
 * Builds the text formulas for one CPlow record: the product prmX*prmY*prmZ with up to eight
 * rectangles taken out of it, each rectangle being an X and Y pair from the dFlrConFnd or
 * dFlrConBm arrays divided by 1000. GetSukitoriToriai formats every pair, counts the pairs whose
 * two values are both above zero, and picks the formula shape from that count. With no pairs it
 * returns the product alone, and with one to four it returns a single bracketed subtraction. With
 * five or more it returns the product followed by negative lines that hold at most four rectangles
 * each. The option flags on dojReadDokojiFusezuData choose the number format used for every side.
 */
using System;
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_SERVER.Base;
using K_RC_CAD_CLIENT_LIB.CCalculation;

namespace K_RC_SERVER.Calc {
    /// <summary>
    /// 床CAD・配筋CAD現場データ同時作成
    /// </summary>
    /// <remarks>A01</remarks>
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase {

        #region [プライベートメソッド]

        /// <summary>
        /// 区画抜けの表示上の不備修正
        /// </summary>
        /// <param name="prmSukitoriCSV">得られた帳票用データ</param>  
        /// <param name="prmX">区画抜け計算用抜け邪魔区画数値</param>
        /// <param name="prmY">区画抜け計算用抜け邪魔区画数値</param>
        /// <param name="prmZ">区画抜け計算用抜け邪魔区画数値</param>
        /// <returns>区画抜け計算式</returns>
        private List<string> GetSukitoriToriai(CPlow prmSukitoriCSV, string prmX, string prmY, string prmZ) {

            // One flag per rectangle, set to 1 only when both of its sides come out above zero.
            // Their sum drives every later branch, so each flag must stay 0 or 1.
            int iFinditiFnd = 0;
            int iFinditiBm = 0;
            int iFindnitiFnd = 0;
            int iFindnitiBm = 0;
            int iFindsaniFnd = 0;
            int iFindsaniBm = 0;
            int iFindyonitiFnd = 0;
            int iFindyonitiBm = 0;

            List<string> arrResult = new List<string>();

            //IN確認用
            int iIN = 0;
            // A null record gives null rather than an empty list, so the caller has to handle that
            // case separately.
            if (prmSukitoriCSV == null) {
                return null;
            }

            // Holds the '+'-joined 'X*Y' terms. It is cleared after each group of four is written
            // out, so an empty string marks the start of a new group.
            string strSukitoriKeisanKeisiki = "";

            // Formatted sides of the four dFlrConFnd rectangles, in the order the formula lists
            // them: indices 1, 3, 0, 2.
            string strFind1X = "";
            string strFind1Y = "";
            string strFind2X = "";
            string strFind2Y = "";
            string strFind3X = "";
            string strFind3Y = "";
            string strFind4X = "";
            string strFind4Y = "";

            // Formatted sides of the four dFlrConBm rectangles, indices 0 to 3 in order.
            string strBm1X = "";
            string strBm1Y = "";
            string strBm2X = "";
            string strBm2Y = "";
            string strBm3X = "";
            string strBm3Y = "";
            string strBm4X = "";
            string strBm4Y = "";

            //オプション 切り捨てする かつ 詳細な計算式を作成しない
            if (this.dojReadDokojiFusezuData.DokojiOption.NEKIRI_MARUME_FLG == true && this.dojReadDokojiFusezuData.DokojiOption.NEKIRI_SHOSAI_SHIKI_CREATE_FLG == false) {
                strFind1X = ((decimal)prmSukitoriCSV.dFlrConFndX[1] / 1000).ToString(stFORMAT_KEISAN_RESULT);
                strFind1Y = ((decimal)prmSukitoriCSV.dFlrConFndY[1] / 1000).ToString(stFORMAT_KEISAN_RESULT);
                strFind2X = ((decimal)prmSukitoriCSV.dFlrConFndX[3] / 1000).ToString(stFORMAT_KEISAN_RESULT);
                strFind2Y = ((decimal)prmSukitoriCSV.dFlrConFndY[3] / 1000).ToString(stFORMAT_KEISAN_RESULT);
                strFind3X = ((decimal)prmSukitoriCSV.dFlrConFndX[0] / 1000).ToString(stFORMAT_KEISAN_RESULT);
                strFind3Y = ((decimal)prmSukitoriCSV.dFlrConFndY[0] / 1000).ToString(stFORMAT_KEISAN_RESULT);
                strFind4X = ((decimal)prmSukitoriCSV.dFlrConFndX[2] / 1000).ToString(stFORMAT_KEISAN_RESULT);
                strFind4Y = ((decimal)prmSukitoriCSV.dFlrConFndY[2] / 1000).ToString(stFORMAT_KEISAN_RESULT);
                strBm1X = ((decimal)prmSukitoriCSV.dFlrConBmX[0] / 1000).ToString(stFORMAT_KEISAN_RESULT);
                strBm1Y = ((decimal)prmSukitoriCSV.dFlrConBmY[0] / 1000).ToString(stFORMAT_KEISAN_RESULT);
                strBm2X = ((decimal)prmSukitoriCSV.dFlrConBmX[1] / 1000).ToString(stFORMAT_KEISAN_RESULT);
                strBm2Y = ((decimal)prmSukitoriCSV.dFlrConBmY[1] / 1000).ToString(stFORMAT_KEISAN_RESULT);
                strBm3X = ((decimal)prmSukitoriCSV.dFlrConBmX[2] / 1000).ToString(stFORMAT_KEISAN_RESULT);
                strBm3Y = ((decimal)prmSukitoriCSV.dFlrConBmY[2] / 1000).ToString(stFORMAT_KEISAN_RESULT);
                strBm4X = ((decimal)prmSukitoriCSV.dFlrConBmX[3] / 1000).ToString(stFORMAT_KEISAN_RESULT);
                strBm4Y = ((decimal)prmSukitoriCSV.dFlrConBmY[3] / 1000).ToString(stFORMAT_KEISAN_RESULT);
            }
            else {
                strFind1X = ((decimal)prmSukitoriCSV.dFlrConFndX[1] / 1000).ToString(stFORMAT_KEISAN);
                strFind1Y = ((decimal)prmSukitoriCSV.dFlrConFndY[1] / 1000).ToString(stFORMAT_KEISAN);
                strFind2X = ((decimal)prmSukitoriCSV.dFlrConFndX[3] / 1000).ToString(stFORMAT_KEISAN);
                strFind2Y = ((decimal)prmSukitoriCSV.dFlrConFndY[3] / 1000).ToString(stFORMAT_KEISAN);
                strFind3X = ((decimal)prmSukitoriCSV.dFlrConFndX[0] / 1000).ToString(stFORMAT_KEISAN);
                strFind3Y = ((decimal)prmSukitoriCSV.dFlrConFndY[0] / 1000).ToString(stFORMAT_KEISAN);
                strFind4X = ((decimal)prmSukitoriCSV.dFlrConFndX[2] / 1000).ToString(stFORMAT_KEISAN);
                strFind4Y = ((decimal)prmSukitoriCSV.dFlrConFndY[2] / 1000).ToString(stFORMAT_KEISAN);
                strBm1X = ((decimal)prmSukitoriCSV.dFlrConBmX[0] / 1000).ToString(stFORMAT_KEISAN);
                strBm1Y = ((decimal)prmSukitoriCSV.dFlrConBmY[0] / 1000).ToString(stFORMAT_KEISAN);
                strBm2X = ((decimal)prmSukitoriCSV.dFlrConBmX[1] / 1000).ToString(stFORMAT_KEISAN);
                strBm2Y = ((decimal)prmSukitoriCSV.dFlrConBmY[1] / 1000).ToString(stFORMAT_KEISAN);
                strBm3X = ((decimal)prmSukitoriCSV.dFlrConBmX[2] / 1000).ToString(stFORMAT_KEISAN);
                strBm3Y = ((decimal)prmSukitoriCSV.dFlrConBmY[2] / 1000).ToString(stFORMAT_KEISAN);
                strBm4X = ((decimal)prmSukitoriCSV.dFlrConBmX[3] / 1000).ToString(stFORMAT_KEISAN);
                strBm4Y = ((decimal)prmSukitoriCSV.dFlrConBmY[3] / 1000).ToString(stFORMAT_KEISAN);
            }
            
            // The zero test parses the formatted text, not the raw number, so a side that the
            // chosen format shows as zero or less leaves its rectangle out of every formula. Both
            // X and Y must be above zero, and one positive side is not enough. The empty-string
            // guard parses blank text as 0.
            if (decimal.Parse(string.IsNullOrEmpty(strFind1X) ? "0" : strFind1X) > 0) {
                if (decimal.Parse(string.IsNullOrEmpty(strFind1Y) ? "0" : strFind1Y) > 0) {
                    iFinditiFnd = 1;
                }
            }
            if (decimal.Parse(string.IsNullOrEmpty(strFind2X) ? "0" : strFind2X) > 0) {
                if (decimal.Parse(string.IsNullOrEmpty(strFind2Y) ? "0" : strFind2Y) > 0) {
                    iFinditiBm = 1;
                }
            }
            if (decimal.Parse(string.IsNullOrEmpty(strFind3X) ? "0" : strFind3X) > 0) {
                if (decimal.Parse(string.IsNullOrEmpty(strFind3Y) ? "0" : strFind3Y) > 0) {
                    iFindnitiFnd = 1;
                }
            }
            if (decimal.Parse(string.IsNullOrEmpty(strFind4X) ? "0" : strFind4X) > 0) {
                if (decimal.Parse(string.IsNullOrEmpty(strFind4Y) ? "0" : strFind4Y) > 0) {
                    iFindnitiBm = 1;
                }
            }
            if (decimal.Parse(string.IsNullOrEmpty(strBm1X) ? "0" : strBm1X) > 0) {
                if (decimal.Parse(string.IsNullOrEmpty(strBm1Y) ? "0" : strBm1Y) > 0) {
                    iFindsaniFnd = 1;
                }
            }
            if (decimal.Parse(string.IsNullOrEmpty(strBm2X) ? "0" : strBm2X) > 0) {
                if (decimal.Parse(string.IsNullOrEmpty(strBm2Y) ? "0" : strBm2Y) > 0) {
                    iFindsaniBm = 1;
                }
            }
            if (decimal.Parse(string.IsNullOrEmpty(strBm3X) ? "0" : strBm3X) > 0) {
                if (decimal.Parse(string.IsNullOrEmpty(strBm3Y) ? "0" : strBm3Y) > 0) {
                    iFindyonitiFnd = 1;
                }
            }
            if (decimal.Parse(string.IsNullOrEmpty(strBm4X) ? "0" : strBm4X) > 0) {
                if (decimal.Parse(string.IsNullOrEmpty(strBm4Y) ? "0" : strBm4Y) > 0) {
                    iFindyonitiBm = 1;
                }
            }

            // Number of rectangles to subtract, from 0 to 8. A count of 0 gives only X*Y*Z, and 1
            // to 3 give one line (X*Y-a-b-c)*Z. Exactly 4 gives (X*Y-a-b-c-d)*Z and returns early.
            // A count of 5 to 8 gives X*Y*Z, then -(a+b+c+d)*Z, then a second negative line for
            // the rest.
            int iWariai = iFinditiFnd + iFinditiBm + iFindnitiFnd + iFindnitiBm + iFindsaniFnd + iFindsaniBm + iFindyonitiFnd + iFindyonitiBm;

            // The bare product comes first both when nothing is subtracted and when the
            // subtractions follow on separate lines. For 1 to 4 rectangles the product is instead
            // placed inside the bracketed line built later.
            if (iWariai >= 5 || iWariai == 0) {
                arrResult.Add(prmX + "*" + prmY + "*" + prmZ);
            }
            //全空以外
            if (iWariai > 0) {
                if (iFinditiFnd == 1) {
                    strSukitoriKeisanKeisiki = strFind1X + "*" + strFind1Y;
                    iIN = iIN + 1;
                }
                // A term joins with '+' unless the string is empty, that is at the very start or
                // right after a group of four was flushed.
                if (iFinditiBm == 1) {
                    if (string.IsNullOrEmpty(strSukitoriKeisanKeisiki)) {
                        strSukitoriKeisanKeisiki = strFind2X + "*" + strFind2Y;
                    }
                    else {
                        strSukitoriKeisanKeisiki = strSukitoriKeisanKeisiki + "+" + strFind2X + "*" + strFind2Y;
                    }
                    iIN = iIN + 1;
                }
                if (iFindnitiFnd == 1) {
                    if (string.IsNullOrEmpty(strSukitoriKeisanKeisiki)) {
                        strSukitoriKeisanKeisiki = strFind3X + "*" + strFind3Y;
                    }
                    else {
                        strSukitoriKeisanKeisiki = strSukitoriKeisanKeisiki + "+" + strFind3X + "*" + strFind3Y;
                    }
                    iIN = iIN + 1;
                }
                // The fourth term can first appear here, and only when all four dFlrConFnd
                // rectangles are set, so the iIN check starts in this block.
                if (iFindnitiBm == 1) {
                    if (string.IsNullOrEmpty(strSukitoriKeisanKeisiki)) {
                        strSukitoriKeisanKeisiki = strFind4X + "*" + strFind4Y;
                    }
                    else {
                        strSukitoriKeisanKeisiki = strSukitoriKeisanKeisiki + "+" + strFind4X + "*" + strFind4Y;
                    }
                    iIN = iIN + 1;
                    // If exactly four rectangles exist in total, the '+' separators become '-' and
                    // the result is one line subtracted from X*Y, returned at once. Otherwise the
                    // four terms go out as one negative line and the string is cleared for the
                    // terms still to come.
                    if (iIN == 4) {
                        if ((iFinditiFnd + iFinditiBm + iFindnitiFnd + iFindnitiBm + iFindsaniFnd + iFindsaniBm + iFindyonitiFnd + iFindyonitiBm) == 4) {
                            strSukitoriKeisanKeisiki = strSukitoriKeisanKeisiki.Replace("+", "-");
                            // With formatted terms a*b, c*d, e*f and g*h this writes
                            // (prmX*prmY-a*b-c*d-e*f-g*h)*prmZ.
                            arrResult.Add("(" + prmX + "*" + prmY + "-" + strSukitoriKeisanKeisiki + ")*" + prmZ);
                            return arrResult;
                        }
                        arrResult.Add("-(" + strSukitoriKeisanKeisiki + ")*" + prmZ);
                        strSukitoriKeisanKeisiki = "";
                    }
                }
                // Same accumulate-and-flush step for the dFlrConBm rectangles. Depending on which
                // earlier flags were set, the fourth term may land in any of these blocks.
                if (iFindsaniFnd == 1) {
                    if (string.IsNullOrEmpty(strSukitoriKeisanKeisiki)) {
                        strSukitoriKeisanKeisiki = strBm1X + "*" + strBm1Y;
                    }
                    else {
                        strSukitoriKeisanKeisiki = strSukitoriKeisanKeisiki + "+" + strBm1X + "*" + strBm1Y;
                    }
                    iIN = iIN + 1;
                    if (iIN == 4) {
                        if ((iFinditiFnd + iFinditiBm + iFindnitiFnd + iFindnitiBm + iFindsaniFnd + iFindsaniBm + iFindyonitiFnd + iFindyonitiBm) == 4) {
                            strSukitoriKeisanKeisiki = strSukitoriKeisanKeisiki.Replace("+", "-");
                            arrResult.Add("(" + prmX + "*" + prmY + "-" + strSukitoriKeisanKeisiki + ")*" + prmZ);
                            return arrResult;
                        }
                        arrResult.Add("-(" + strSukitoriKeisanKeisiki + ")*" + prmZ);
                        strSukitoriKeisanKeisiki = "";
                    }
                }
                if (iFindsaniBm == 1) {
                    if (string.IsNullOrEmpty(strSukitoriKeisanKeisiki)) {
                        strSukitoriKeisanKeisiki = strBm2X + "*" + strBm2Y;
                    }
                    else {
                        strSukitoriKeisanKeisiki = strSukitoriKeisanKeisiki + "+" + strBm2X + "*" + strBm2Y;
                    }
                    iIN = iIN + 1;
                    // For example, with only the first two dFlrConFnd rectangles and the first two
                    // dFlrConBm rectangles set, iIN reaches 4 here. The total is 4, so the early
                    // return fires.
                    if (iIN == 4) {
                        if ((iFinditiFnd + iFinditiBm + iFindnitiFnd + iFindnitiBm + iFindsaniFnd + iFindsaniBm + iFindyonitiFnd + iFindyonitiBm) == 4) {
                            strSukitoriKeisanKeisiki = strSukitoriKeisanKeisiki.Replace("+", "-");
                            arrResult.Add("(" + prmX + "*" + prmY + "-" + strSukitoriKeisanKeisiki + ")*" + prmZ);
                            return arrResult;
                        }
                        arrResult.Add("-(" + strSukitoriKeisanKeisiki + ")*" + prmZ);
                        strSukitoriKeisanKeisiki = "";
                    }
                }
                if (iFindyonitiFnd == 1) {
                    if (string.IsNullOrEmpty(strSukitoriKeisanKeisiki)) {
                        strSukitoriKeisanKeisiki = strBm3X + "*" + strBm3Y;
                    }
                    else {
                        strSukitoriKeisanKeisiki = strSukitoriKeisanKeisiki + "+" + strBm3X + "*" + strBm3Y;
                    }
                    iIN = iIN + 1;
                    if (iIN == 4) {
                        if ((iFinditiFnd + iFinditiBm + iFindnitiFnd + iFindnitiBm + iFindsaniFnd + iFindsaniBm + iFindyonitiFnd + iFindyonitiBm) == 4) {
                            strSukitoriKeisanKeisiki = strSukitoriKeisanKeisiki.Replace("+", "-");
                            arrResult.Add("(" + prmX + "*" + prmY + "-" + strSukitoriKeisanKeisiki + ")*" + prmZ);
                            return arrResult;
                        }
                        arrResult.Add("-(" + strSukitoriKeisanKeisiki + ")*" + prmZ);
                        strSukitoriKeisanKeisiki = "";
                    }
                }
                if (iFindyonitiBm == 1) {
                    if (string.IsNullOrEmpty(strSukitoriKeisanKeisiki)) {
                        strSukitoriKeisanKeisiki = strBm4X + "*" + strBm4Y;
                    }
                    else {
                        strSukitoriKeisanKeisiki = strSukitoriKeisanKeisiki + "+" + strBm4X + "*" + strBm4Y;
                    }
                    iIN = iIN + 1;
                    // Reaching 4 here means this last rectangle is the fourth term, so at most
                    // four rectangles were set and nothing remains after the flush.
                    if (iIN == 4) {
                        if ((iFinditiFnd + iFinditiBm + iFindnitiFnd + iFindnitiBm + iFindsaniFnd + iFindsaniBm + iFindyonitiFnd + iFindyonitiBm) == 4) {
                            strSukitoriKeisanKeisiki = strSukitoriKeisanKeisiki.Replace("+", "-");
                            arrResult.Add("(" + prmX + "*" + prmY + "-" + strSukitoriKeisanKeisiki + ")*" + prmZ);
                            return arrResult;
                        }
                        arrResult.Add("-(" + strSukitoriKeisanKeisiki + ")*" + prmZ);
                        strSukitoriKeisanKeisiki = "";
                    }
                }
                // Runs only when 5 to 8 rectangles exist. The first four were already flushed when
                // iIN reached 4, so this writes the remaining one to four terms, still '+'-joined,
                // as the second negative line. With six rectangles the result is X*Y*Z,
                // -(t1+t2+t3+t4)*Z, -(t5+t6)*Z.
                if (iIN >= 5) {
                    arrResult.Add("-(" + strSukitoriKeisanKeisiki + ")*" + prmZ);
                }
                // Covers 1 to 3 rectangles: a count of four never gets here because of the early
                // return, and a count of 0 never enters this branch. Two rectangles a*b and c*d
                // give (prmX*prmY-a*b-c*d)*prmZ.
                if ((iFinditiFnd + iFinditiBm + iFindnitiFnd + iFindnitiBm + iFindsaniFnd + iFindsaniBm + iFindyonitiFnd + iFindyonitiBm) <= 3) {
                    strSukitoriKeisanKeisiki = strSukitoriKeisanKeisiki.Replace("+", "-");
                    arrResult.Add("(" + prmX + "*" + prmY + "-" + strSukitoriKeisanKeisiki + ")*" + prmZ);
                }
            }
            // Reached for counts 0, 1 to 3 and 5 to 8. The list then holds one line, one line and
            // three lines respectively.
            return arrResult;
        }
        #endregion
    }
}
