/*
 * Builds the calculation rows for one beam group and stores them in dicDokojiHiroi.
 * createNegiriHari selects the entries of listXMLHariOutput[kutaiId] whose cSpType matches the
 * requested DOKOJI_BUI. It writes a heading row, then for each beam a formula row, the rows
 * returned by createNegiriAdjust and one negative row per COv entry, and finally an optional
 * subtotal row. Each formula has the shape first-term*second-term*third-term. The terms come
 * either from dW, dLen and a derived depth, or, when NEKIRI_SHOSAI_SHIKI_CREATE_FLG is set, from
 * the beam's separate span, slide and outer-size parts. When chkGLUmemodoshi holds, a second list
 * is filled in step with the first. It reuses the first two terms but takes its third term from
 * getShikiGLUmemodoshi. The method reads the shared fields dojReadDokojiFusezuData,
 * listXMLHariOutput and kutaiId, so they must be set before the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Diag = System.Diagnostics;
using System.Data;
using K_RC_SERVER_LIB;
using K_RC_SERVER.Base;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.IO;
using System.Xml.XPath;
using System.Data.Common;
using System.IO.Compression;
namespace K_RC_SERVER.Calc
{
    //根切フェーズビルド用シート
    public partial class P070_DokojiFusezuTorikomi
    {

        /// <summary>
        /// Returns false without touching dicDokojiHiroi when DokojiOption is null or no beam
        /// matches prmBui. Otherwise it always stores the built lists and returns true only if
        /// subtotal rows were added. So false can also mean the rows were stored but
        /// NEKIRI_BUI_BETSU_SHOKEI_ROW_CREATE_FLG was off.
        /// </summary>
        private bool createNegiriHari(DOKOJI_BUI prmBui)
        {
            // Main row list; each row's HYOJI_JUN is this list's count at the moment the row is
            // built, so it equals the row's index in the list.
            List<UdtDokojiHiroi> dojWriteData = new List<UdtDokojiHiroi>();
            // Parallel list used only while chkGLUmemodoshi is true; its HYOJI_JUN values count
            // its own rows, so they drift from the main list once COv or createNegiriAdjust rows
            // are added there.
            List<UdtDokojiHiroi> dojWriteDataGLU = new List<UdtDokojiHiroi>();
            // Not reset inside the loop; each beam overwrites it whenever chkGLUmemodoshi holds,
            // which is also the only time it is read.
            string strNewSikiHirokiUmemodoshi = null;
            // Becomes the return value; set true only when subtotal rows are written.
            bool isRage = true;
            // Holds the group name for the heading row, then each beam's label, then an empty
            // string for the COv rows that follow that beam.
            string strTextNM = null;
            string strHoshiki = null;
            string strJyubanHyojiShoshu = null;
            string strFGLeng = null;
            string strOutSetSizeK = null;
            string strOutSizeK = null;
            string strMinusSlideK = null;
            string strOutSetSize = null;
            string strOutSize = null;
            string strOutSizeW = null;
            string strSpan_ = null;
            string strOutSizeL_Set = null;
            string strSignL = null;
            string strOutSizeL = null;
            string strOutSize_Set = null;
            string strOutSizeR_Set = null;
            string strSignR = null;
            string strOutSizeR = null;
            string strOutSizeL_PlusR = null;
            // These decimals hold positive magnitudes for the slide parts (decOutSlideL,
            // decOutSlideR); the sign lives separately in strSignL and strSignR, so the length
            // checks add or subtract them by that sign.
            decimal decOutSlideL = 0;
            decimal decOutSizeL = 0;
            decimal decOutSize_Set = 0;
            decimal decOutSlideR = 0;
            decimal decOutSizeR = 0;
            decimal decOutSizeL_PlusR = 0;
            string strBuiHeight = null;
            string strGLUKijyunRtUd = null;
            string strGLUFugou = null;
            string strOutSlideK = null;
            string strBuiTotalLeng = null;
            string strBuiHoshiki_BuiMaxDepth = null;
            string strOutSlideOutSetSizeK = null;
            string strBuiDepth = null;
            string strYa = null;
            string strNegiriCalcName = null;
            UdtDokojiOption udtDOpt;
            // Without options no format or mode can be chosen, so the method gives up before
            // building anything.
            if (dojReadDokojiFusezuData.DokojiOption != null)
            {
                udtDOpt = dojReadDokojiFusezuData.DokojiOption;
            }
            else
            {
                return false;
            }
            List<CBeamRt> cBs;
            // FG selects cSpType "FG" or "G"; every other DOKOJI_BUI value selects "FB" or "B".
            if (prmBui == DOKOJI_BUI.FG)
            {
                cBs = listXMLHariOutput[kutaiId]
                    .Where(x => x.cSpType == "FG" || x.cSpType == "G").ToList();
            }
            else
            {
                cBs = listXMLHariOutput[kutaiId]
                    .Where(x => x.cSpType == "FB" || x.cSpType == "B").ToList();
            }
            // An empty selection returns false here, before any heading row is written or any
            // dictionary entry is replaced.
            if (cBs.Count() > 0)
            {
                if (prmBui == DOKOJI_BUI.FG)
                {
                    strTextNM = STR_FG;
                }
                else
                {
                    strTextNM = STR_FB;
                }
            }
            else
            {
                return false;
            }

            //「根切・埋戻し（分類）」見出し行
            UdtDokojiHiroi dhLine_Negiri = new UdtDokojiHiroi()
            {
                DOKOJI_KEY = null,
                HYOJI_JUN = 0,
                NM =  "  "+ strTextNM,
                CALC_SHIKI = null,
                TOTAL_SHIJI_S = null,
                TOTAL_SHIJI_E = null,
                MEMORY_KIGO = null,
                ZOKUSEI = null,
                CALC_KEKA = null,
                ROW_TOTAL = null,
                TANI_NM = null,
                BUI_CD = null,
                KAMOKU_CD = null,
                KAIPAGE_FLG = null,
                SHITA_KEISEN_FLG = false,
            };
            // The heading row goes first, so it always sits at index 0 and carries HYOJI_JUN 0.
            dojWriteData.Add(dhLine_Negiri);
            //「埋戻し根切り」見出し行
            if (chkGLUmemodoshi(udtDOpt))
            {
                // The GLU list gets a matching heading so both lists start with the same row.
                UdtDokojiHiroi dhLine_NegiriGLU = new UdtDokojiHiroi()
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = 0,
                    NM =  "  "+ strTextNM,
                    CALC_SHIKI = null,
                    TOTAL_SHIJI_S = null,
                    TOTAL_SHIJI_E = null,
                    MEMORY_KIGO = null,
                    ZOKUSEI = null,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = null,
                    BUI_CD = null,
                    KAMOKU_CD = null,
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false,
                };
                dojWriteDataGLU.Add(dhLine_NegiriGLU);
            }

            // Each beam contributes one formula row to each active list; the main list also gets
            // the adjustment rows and one row per COv entry.
            foreach (CBeamRt cBBegin in cBs)
            {
                // Per-beam strings are cleared so a branch that does not assign a value cannot
                // reuse the previous beam's text; strMinusSlideK, strHoshiki and
                // strNewSikiHirokiUmemodoshi are not cleared here, but every path below assigns
                // them before use.
                strFGLeng = null;
                strOutSetSizeK = null;
                strOutSizeK = null;
                strOutSetSize = null;
                strOutSize = null;
                strOutSizeW = null;
                strSpan_ = null;
                strOutSizeL_Set = null;
                strSignL = null;
                strOutSizeL = null;
                strOutSize_Set = null;
                strOutSizeR_Set = null;
                strSignR = null;
                strOutSizeR = null;
                strOutSizeL_PlusR = null;
                strBuiHeight = null;
                strGLUKijyunRtUd = null;
                strGLUFugou = null;
                strOutSlideK = null;
                strBuiTotalLeng = null;
                strBuiHoshiki_BuiMaxDepth = null;
                strOutSlideOutSetSizeK = null;
                strBuiDepth = null;
                // The label joins the RightB(…, 4) parts of cBsLine[0], [1] and [2] as "a b-c";
                // indexes 0 to 2 must exist.
                string[] subStrBsLine = 
                    {
                        RightB(cBBegin.cBsLine[0], 4),
                        " ",
                        RightB(cBBegin.cBsLine[1], 4),
                        "-",
                        RightB(cBBegin.cBsLine[2], 4)
                    };
                strYa = string.Concat(subStrBsLine);
                // PadRight(12) lines up cSpType and cSpMark in one column when the joined text is
                // shorter than 12; longer text is kept whole.
                strYa = strYa.PadRight(12);
                strTextNM = string.Concat("    ",
                                    strYa,
                                    "  ",
                                    cBBegin.cSpType, cBBegin.cSpMark);

                // Third term for the simple formula. Example with blank cAlRtudLine, nonzero
                // dDeep, nBSize[1]=1500, dGlBupLine=200, dConcThk=50, dGravelThk=60 and
                // cPlusThick[2]="100": 1500-200+50+60+100 = 1510, shown as 1.51 after dividing by
                // 1000.
                decimal dAl0Depth = 0;

                // A positive cAlRtudLine takes priority over the dDeep path; blank text is read as
                // 0, while non-numeric text makes decimal.Parse throw.
                if (decimal.Parse(string.IsNullOrEmpty(cBBegin.cAlRtudLine) ? "0" : cBBegin.cAlRtudLine) > 0)
                {
                    dAl0Depth = decimal.Parse(string.IsNullOrEmpty(cBBegin.cAlRtudLine) ? "0" : cBBegin.cAlRtudLine)
                        + (decimal)cBBegin.dConcThk + (decimal)cBBegin.dGravelThk;
                }
                else if (cBBegin.dDeep != 0)
                {
                    dAl0Depth = (decimal)(cBBegin.nBSize[1] - cBBegin.dGlBupLine + cBBegin.dConcThk + cBBegin.dGravelThk)
                        + decimal.Parse(string.IsNullOrEmpty(cBBegin.cPlusThick[2]) ? "0" : cBBegin.cPlusThick[2]);
                }
                else
                {
                    // With neither cAlRtudLine positive nor dDeep set, the depth stays 0.
                    dAl0Depth = 0;
                }
                //根切・埋戻し
                if (udtDOpt.NEKIRI_SHOSAI_SHIKI_CREATE_FLG == false)
                {
                    // NEKIRI_MARUME_FLG only picks the number format: stFORMAT_KEISAN when false,
                    // stFORMAT_KEISAN_RESULT when true.
                    if (udtDOpt.NEKIRI_MARUME_FLG == false)
                    {
                        strFGLeng = ((decimal)cBBegin.dW / 1000.0M).ToString(stFORMAT_KEISAN);
                        strOutSetSizeK = ((decimal)cBBegin.dLen / 1000.0M).ToString(stFORMAT_KEISAN);
                        strOutSizeK = (dAl0Depth / 1000.0M).ToString(stFORMAT_KEISAN);
                    }
                    else
                    {
                        strFGLeng = ((decimal)cBBegin.dW / 1000.0M).ToString(stFORMAT_KEISAN_RESULT);
                        strOutSetSizeK = ((decimal)cBBegin.dLen / 1000.0M).ToString(stFORMAT_KEISAN_RESULT);
                        strOutSizeK = (dAl0Depth / 1000.0M).ToString(stFORMAT_KEISAN_RESULT);
                    }

                    // A negative depth is wrapped in parentheses so the formula text stays a valid
                    // product, e.g. 0.8*5*(-0.1) rather than 0.8*5*-0.1.
                    strMinusSlideK = dAl0Depth < 0 ? "(" + strOutSizeK + ")" : strOutSizeK;

                    // The test reads back the formatted text, so a dLen that formats to zero or
                    // below takes the 0.00 branch.
                    if (decimal.Parse(string.IsNullOrEmpty(strOutSetSizeK) ? "0" : strOutSetSizeK) > 0)
                    {
                        strHoshiki = string.Concat(strFGLeng,
                                                        "*",
                                                        strOutSetSizeK,
                                                        "*",
                                                        strMinusSlideK);
                        // The GLU formula keeps the same first two terms and swaps the depth for
                        // the text from getShikiGLUmemodoshi.
                        if (chkGLUmemodoshi(udtDOpt))
                        {
                            strNewSikiHirokiUmemodoshi = string.Concat(strFGLeng,
                                                                "*",
                                                                strOutSetSizeK,
                                                                "*",
                                                                getShikiGLUmemodoshi(udtDOpt)
                                                                );
                        }
                    }
                    else
                    {
                        // The middle term is forced to 0.00, so the row still lists the first and
                        // last values but evaluates to zero.
                        strHoshiki = strFGLeng + "*0.00*" + strMinusSlideK;
                        if (chkGLUmemodoshi(udtDOpt))
                        {
                            strNewSikiHirokiUmemodoshi = strFGLeng + "*0.00*" + getShikiGLUmemodoshi(udtDOpt);
                        }
                    }
                }
                else
                {
                    // Detailed mode: each term is a bracketed sum of the beam's parts instead of a
                    // single number. All values use stFORMAT_KEISAN regardless of
                    // NEKIRI_MARUME_FLG.
                    string strBuiLength = null;
                    // nBSize[0], dOutSize[0] and dOutSize[1] form the first term; dSpan,
                    // dOutSizeL, dOutSizeR, dOutSize[2] and dOutSize[3] feed the second.
                    strOutSetSize = ((decimal)cBBegin.nBSize[0] / 1000.0M).ToString(stFORMAT_KEISAN);
                    strOutSize = ((decimal)cBBegin.dOutSize[0] / 1000.0M).ToString(stFORMAT_KEISAN);
                    strOutSizeW = ((decimal)cBBegin.dOutSize[1] / 1000.0M).ToString(stFORMAT_KEISAN);
                    strSpan_ = ((decimal)cBBegin.dSpan / 1000.0M).ToString(stFORMAT_KEISAN);
                    strOutSizeL = ((decimal)cBBegin.dOutSizeL / 1000.0M).ToString(stFORMAT_KEISAN);
                    strOutSize_Set = ((decimal)cBBegin.dOutSize[2] / 1000.0M).ToString(stFORMAT_KEISAN);
                    strOutSizeR = ((decimal)cBBegin.dOutSizeR / 1000.0M).ToString(stFORMAT_KEISAN);
                    strOutSizeL_PlusR = ((decimal)cBBegin.dOutSize[3] / 1000.0M).ToString(stFORMAT_KEISAN);
                    // The left slide is dSlideL plus cIL. A negative total is written as its
                    // magnitude with "+", otherwise as itself with "-", so the text always shows
                    // span minus the slide. Example: dSlideL=-250, cIL="50" gives -200, written
                    // "+0.2" with decOutSlideL=0.2.
                    if (((decimal)cBBegin.dSlideL + decimal.Parse(string.IsNullOrEmpty(cBBegin.cIL) ? "0" : cBBegin.cIL)) < 0)
                    {
                        strOutSizeL_Set = (((decimal)cBBegin.dSlideL + decimal.Parse(string.IsNullOrEmpty(cBBegin.cIL) ? "0" : cBBegin.cIL)) * (-1) / 1000.0M).ToString(stFORMAT_KEISAN);
                        strSignL = "+";
                        decOutSlideL = ((decimal)cBBegin.dSlideL + decimal.Parse(string.IsNullOrEmpty(cBBegin.cIL) ? "0" : cBBegin.cIL)) * (-1) / 1000.0M;
                    }
                    else
                    {
                        strOutSizeL_Set = (((decimal)cBBegin.dSlideL + decimal.Parse(string.IsNullOrEmpty(cBBegin.cIL) ? "0" : cBBegin.cIL)) / 1000.0M).ToString(stFORMAT_KEISAN);
                        strSignL = "-";
                        decOutSlideL = ((decimal)cBBegin.dSlideL + decimal.Parse(string.IsNullOrEmpty(cBBegin.cIL) ? "0" : cBBegin.cIL)) / 1000.0M;
                    }
                    // These signed values are used in the arithmetic checks; a negative dOutSizeL
                    // therefore increases the computed length.
                    decOutSizeL = (decimal)cBBegin.dOutSizeL / 1000.0M;
                    decOutSize_Set = (decimal)cBBegin.dOutSize[2] / 1000.0M;
                    // The right side follows the same rule with dSlideR and cIR.
                    if (((decimal)cBBegin.dSlideR + decimal.Parse(string.IsNullOrEmpty(cBBegin.cIR) ? "0" : cBBegin.cIR)) < 0)
                    {
                        strOutSizeR_Set = (((decimal)cBBegin.dSlideR + decimal.Parse(string.IsNullOrEmpty(cBBegin.cIR) ? "0" : cBBegin.cIR)) * (-1) / 1000.0M).ToString(stFORMAT_KEISAN);
                        strSignR = "+";
                        decOutSlideR = ((decimal)cBBegin.dSlideR + decimal.Parse(string.IsNullOrEmpty(cBBegin.cIR) ? "0" : cBBegin.cIR)) * (-1) / 1000.0M;
                    }
                    else
                    {
                        strOutSizeR_Set = (((decimal)cBBegin.dSlideR + decimal.Parse(string.IsNullOrEmpty(cBBegin.cIR) ? "0" : cBBegin.cIR)) / 1000.0M).ToString(stFORMAT_KEISAN);
                        strSignR = "-";
                        decOutSlideR = ((decimal)cBBegin.dSlideR + decimal.Parse(string.IsNullOrEmpty(cBBegin.cIR) ? "0" : cBBegin.cIR)) / 1000.0M;
                    }
                    decOutSizeR = (decimal)cBBegin.dOutSizeR / 1000.0M;
                    decOutSizeL_PlusR = (decimal)cBBegin.dOutSize[3] / 1000.0M;
                    // Height part of the third term: nBSize[1] plus cPlusThick[2], divided by
                    // 1000. It is replaced below when cAlRtudLine is positive.
                    strBuiHeight = (((decimal)cBBegin.nBSize[1] + decimal.Parse(string.IsNullOrEmpty(cBBegin.cPlusThick[2]) ? "0" : cBBegin.cPlusThick[2])) / 1000.0M).ToString(stFORMAT_KEISAN);

                    // dConcThk plus dGravelThk is always added as the last part of the third term.
                    strOutSlideK = ((decimal)(cBBegin.dConcThk + cBBegin.dGravelThk) / 1000.0M).ToString(stFORMAT_KEISAN);
                    // dGlBupLine is stored as a magnitude plus the sign it takes in the third
                    // term, so the term reads height minus dGlBupLine.
                    if (cBBegin.dGlBupLine < 0)
                    {
                        strGLUKijyunRtUd = ((decimal)(cBBegin.dGlBupLine * -1) / 1000.0M).ToString(stFORMAT_KEISAN);
                        strGLUFugou = "-";
                    }
                    else
                    {
                        strGLUKijyunRtUd = ((decimal)cBBegin.dGlBupLine / 1000.0M).ToString(stFORMAT_KEISAN);
                        strGLUFugou = "+";
                    }

                    // First term, e.g. nBSize[0]=600, dOutSize[0]=100, dOutSize[1]=100 gives
                    // "(0.6+0.1+0.1)" in stFORMAT_KEISAN form.
                    strBuiTotalLeng = "(" + strOutSetSize + "+" + strOutSize + "+" + strOutSizeW + ")";
                    // The four following blocks cover disjoint cases: dOutSize[2] and dOutSize[3]
                    // each zero or positive. The tests read the formatted text, so a value that
                    // rounds to zero counts as zero.
                    if (decimal.Parse(string.IsNullOrEmpty(strOutSize_Set) ? "0" : strOutSize_Set) == 0)
                    {
                        if (decimal.Parse(string.IsNullOrEmpty(strOutSizeL_PlusR) ? "0" : strOutSizeL_PlusR) == 0)
                        {
                            // Case with both extra sizes zero: the second term is span, left
                            // slide, left outer size, right slide and right outer size.
                            string strBuiDecOutSize = null;
                            string strBuiOutSizeR = null;
                            // A negative dOutSizeL is written as "+|value|" and a non-negative one
                            // as "-value", so subtracting the signed size always reads correctly.
                            if (cBBegin.dOutSizeL < 0)
                            {
                                strBuiDecOutSize = "+" + Math.Abs((decimal)cBBegin.dOutSizeL / 1000.0M).ToString(stFORMAT_KEISAN);
                            }
                            else
                            {
                                strBuiDecOutSize = "-" + strOutSizeL;
                            }
                            if (cBBegin.dOutSizeR < 0)
                            {
                                strBuiOutSizeR = "+" + Math.Abs((decimal)cBBegin.dOutSizeR / 1000.0M).ToString(stFORMAT_KEISAN);
                            }
                            else
                            {
                                strBuiOutSizeR = "-" + strOutSizeR;
                            }
                            // Example: span 6000, left slide -200, dOutSizeL 300, right slide 100,
                            // dOutSizeR 300 give "(6+0.2-0.3-0.1-0.3)", which evaluates to 5.5.
                            strBuiHoshiki_BuiMaxDepth = "("
                                                                                + strSpan_ + strSignL + strOutSizeL_Set
                                                                                + strBuiDecOutSize + strSignR + strOutSizeR_Set
                                                                                + strBuiOutSizeR + ")";
                            // The text is re-evaluated numerically with the same signs, first for
                            // the left side and then for the right, to check it against dLen.
                            if (strSignL == "+")
                            {
                                strOutSlideOutSetSizeK = ((decimal)cBBegin.dSpan / 1000.0M + decOutSlideL - decOutSizeL).ToString(stFORMAT_KEISAN);
                            }
                            else
                            {
                                strOutSlideOutSetSizeK = ((decimal)cBBegin.dSpan / 1000.0M - decOutSlideL - decOutSizeL).ToString(stFORMAT_KEISAN);
                            }
                            if (strSignR == "+")
                            {
                                strOutSlideOutSetSizeK = (decimal.Parse(string.IsNullOrEmpty(strOutSlideOutSetSizeK) ? "0" : strOutSlideOutSetSizeK) + decOutSlideR - decOutSizeR).ToString(stFORMAT_KEISAN);
                            }
                            else
                            {
                                strOutSlideOutSetSizeK = (decimal.Parse(string.IsNullOrEmpty(strOutSlideOutSetSizeK) ? "0" : strOutSlideOutSetSizeK) - decOutSlideR - decOutSizeR).ToString(stFORMAT_KEISAN);
                            }
                            // If dLen and the computed length differ in stFORMAT_KEISAN_RESULT
                            // form, the second term falls back to dLen alone. In the example, dLen
                            // 5500 keeps the bracketed text, while 5400 replaces it with 5.4.
                            if (((decimal)cBBegin.dLen / 1000.0M).ToString(stFORMAT_KEISAN_RESULT) != decimal.Parse(string.IsNullOrEmpty(strOutSlideOutSetSizeK) ? "0" : strOutSlideOutSetSizeK).ToString(stFORMAT_KEISAN_RESULT))
                            {
                                strBuiHoshiki_BuiMaxDepth = ((decimal)cBBegin.dLen / 1000.0M).ToString(stFORMAT_KEISAN);
                                strOutSlideOutSetSizeK = ((decimal)cBBegin.dLen / 1000.0M).ToString(stFORMAT_KEISAN);
                            }
                        }
                    }
                    if (decimal.Parse(string.IsNullOrEmpty(strOutSize_Set) ? "0" : strOutSize_Set) == 0)
                    {
                        // Case with only dOutSize[3] positive; the bracketed text ends with "+"
                        // and that value.
                        if (decimal.Parse(string.IsNullOrEmpty(strOutSizeL_PlusR) ? "0" : strOutSizeL_PlusR) > 0)
                        {
                            // When the right slide magnitude is zero, the right parts are left out
                            // of the text.
                            if (decimal.Parse(string.IsNullOrEmpty(strOutSizeR_Set) ? "0" : strOutSizeR_Set) == 0)
                            {
                                strBuiHoshiki_BuiMaxDepth = "("
                                                                            + strSpan_ + strSignL + strOutSizeL_Set
                                                                            + "-" + strOutSizeL + "+" + strOutSizeL_PlusR + ")";
                                if (strSignL == "+")
                                {
                                    strBuiLength = ((decimal)cBBegin.dSpan / 1000.0M + decOutSlideL - decOutSizeL + decOutSize_Set).ToString(stFORMAT_KEISAN);
                                }
                                else
                                {
                                    strBuiLength = ((decimal)cBBegin.dSpan / 1000.0M - decOutSlideL - decOutSizeL + decOutSize_Set).ToString(stFORMAT_KEISAN);
                                }
                            }
                            else
                            {
                                // Otherwise the right slide is written with a fixed "-" and
                                // subtracted as a magnitude in the check below.
                                strBuiHoshiki_BuiMaxDepth = "("
                                                                            + strSpan_ + strSignL + strOutSizeL_Set
                                                                            + "-" + strOutSizeL + "-" + strOutSizeR_Set
                                                                            + "+" + strOutSizeL_PlusR + ")";
                                if (strSignL == "+")
                                {
                                    strBuiLength = ((decimal)cBBegin.dSpan / 1000.0M + decOutSlideL - decOutSizeL - decOutSlideR + decOutSizeL_PlusR).ToString(stFORMAT_KEISAN);
                                }
                                else
                                {
                                    strBuiLength = ((decimal)cBBegin.dSpan / 1000.0M - decOutSlideL - decOutSizeL - decOutSlideR + decOutSizeL_PlusR).ToString(stFORMAT_KEISAN);
                                }
                            }
                            // On a mismatch both the term and strOutSlideOutSetSizeK become dLen.
                            // On a match strOutSlideOutSetSizeK stays null, which the later
                            // negative test reads as 0, so the bracketed text is used.
                            if (((decimal)cBBegin.dLen / 1000.0M).ToString(stFORMAT_KEISAN_RESULT) != decimal.Parse(string.IsNullOrEmpty(strBuiLength) ? "0" : strBuiLength).ToString(stFORMAT_KEISAN_RESULT))
                            {
                                strBuiHoshiki_BuiMaxDepth = ((decimal)cBBegin.dLen / 1000.0M).ToString(stFORMAT_KEISAN);
                                strOutSlideOutSetSizeK = ((decimal)cBBegin.dLen / 1000.0M).ToString(stFORMAT_KEISAN);
                            }
                        }
                    }
                    // Case with only dOutSize[2] positive.
                    if (decimal.Parse(string.IsNullOrEmpty(strOutSize_Set) ? "0" : strOutSize_Set) > 0)
                    {
                        if (decimal.Parse(string.IsNullOrEmpty(strOutSizeL_PlusR) ? "0" : strOutSizeL_PlusR) == 0)
                        {
                            // A zero left slide drops the left part from the text; otherwise the
                            // left slide is written with a fixed "-".
                            if (decimal.Parse(string.IsNullOrEmpty(strOutSizeL_Set) ? "0" : strOutSizeL_Set) == 0)
                            {
                                strBuiHoshiki_BuiMaxDepth = "("
                                                                            + strSpan_ + "+" + strOutSize_Set + strSignR + strOutSizeR_Set
                                                                            + "-" + strOutSizeR + ")";
                                if (strSignR == "+")
                                {
                                    strBuiLength = ((decimal)cBBegin.dSpan / 1000.0M + decOutSize_Set + decOutSlideR - decOutSizeR).ToString(stFORMAT_KEISAN);
                                }
                                else
                                {
                                    strBuiLength = ((decimal)cBBegin.dSpan / 1000.0M + decOutSize_Set - decOutSlideR - decOutSizeR).ToString(stFORMAT_KEISAN);
                                }
                            }
                            else
                            {
                                strBuiHoshiki_BuiMaxDepth = "("
                                                                            + strSpan_ + "-" + strOutSizeL_Set + "+" + strOutSize_Set
                                                                            + strSignR + strOutSizeR_Set + "-" + strOutSizeR + ")";
                                if (strSignR == "+")
                                {
                                    strBuiLength = ((decimal)cBBegin.dSpan / 1000.0M - decOutSlideL + decOutSize_Set + decOutSlideR - decOutSizeR).ToString(stFORMAT_KEISAN);
                                }
                                else
                                {
                                    strBuiLength = ((decimal)cBBegin.dSpan / 1000.0M - decOutSlideL + decOutSize_Set - decOutSlideR - decOutSizeR).ToString(stFORMAT_KEISAN);
                                }
                            }
                            // A mismatch again replaces the second term and strOutSlideOutSetSizeK
                            // with dLen.
                            if (((decimal)cBBegin.dLen / 1000.0M).ToString(stFORMAT_KEISAN_RESULT) != strBuiLength)
                            {
                                strBuiHoshiki_BuiMaxDepth = ((decimal)cBBegin.dLen / 1000.0M).ToString(stFORMAT_KEISAN);
                                strOutSlideOutSetSizeK = ((decimal)cBBegin.dLen / 1000.0M).ToString(stFORMAT_KEISAN);
                            }
                        }
                    }
                    // Case with both dOutSize[2] and dOutSize[3] positive; the text holds span,
                    // both slides and both sizes.
                    if (decimal.Parse(string.IsNullOrEmpty(strOutSizeL_PlusR) ? "0" : strOutSizeL_PlusR) > 0)
                    {
                        if (decimal.Parse(string.IsNullOrEmpty(strOutSize_Set) ? "0" : strOutSize_Set) > 0)
                        {
                            strBuiHoshiki_BuiMaxDepth = "("
                                + strSpan_ + strSignL + strOutSizeL_Set + "+" + strOutSize_Set + strSignR + strOutSizeR_Set + "+" + strOutSizeL_PlusR + ")";
                            // The check value starts from the raw dSlideL and dSlideR without cIL
                            // and cIR; negative slides get a further correction in the next two
                            // steps.
                            strOutSlideOutSetSizeK = ((decimal)(cBBegin.dSpan + cBBegin.dOutSize[2] + cBBegin.dOutSize[3] - cBBegin.dSlideL - cBBegin.dSlideR) / 1000.0M).ToString(stFORMAT_KEISAN);
                            if (cBBegin.dSlideL < 0)
                            {
                                strOutSlideOutSetSizeK = (decimal.Parse(string.IsNullOrEmpty(strOutSlideOutSetSizeK) ? "0" : strOutSlideOutSetSizeK) - (decimal)(cBBegin.dSlideL * 2) / 1000.0M).ToString(stFORMAT_KEISAN);
                            }
                            if (cBBegin.dSlideR < 0)
                            {
                                strOutSlideOutSetSizeK = (decimal.Parse(string.IsNullOrEmpty(strOutSlideOutSetSizeK) ? "0" : strOutSlideOutSetSizeK) - (decimal)(cBBegin.dSlideR * 2) / 1000.0M).ToString(stFORMAT_KEISAN);
                            }
                            // As in the other cases, a mismatch with dLen after rounding makes
                            // dLen the second term.
                            if (((decimal)cBBegin.dLen / 1000.0M).ToString(stFORMAT_KEISAN_RESULT)
                                != decimal.Parse(string.IsNullOrEmpty(strOutSlideOutSetSizeK) ? "0" : strOutSlideOutSetSizeK).ToString(stFORMAT_KEISAN_RESULT))
                            {
                                strBuiHoshiki_BuiMaxDepth = ((decimal)cBBegin.dLen / 1000.0M).ToString(stFORMAT_KEISAN);
                                strOutSlideOutSetSizeK = ((decimal)cBBegin.dLen / 1000.0M).ToString(stFORMAT_KEISAN);
                            }
                        }
                    }
                    // A positive cAlRtudLine replaces the height, and the dGlBupLine part is left
                    // out: the third term is that line plus dConcThk and dGravelThk.
                    if (decimal.Parse(string.IsNullOrEmpty(cBBegin.cAlRtudLine) ? "0" : cBBegin.cAlRtudLine) > 0)
                    {
                        strBuiHeight = (decimal.Parse(string.IsNullOrEmpty(cBBegin.cAlRtudLine) ? "0" : cBBegin.cAlRtudLine) / 1000.0M).ToString(stFORMAT_KEISAN);
                        strBuiDepth = "(" + strBuiHeight + "+" + strOutSlideK + ")";
                    }
                    else if (strGLUFugou == "-")
                    {
                        // A negative dGlBupLine is added back as its magnitude, so both branches
                        // compute height minus dGlBupLine plus the thicknesses.
                        strBuiDepth = "(" + strBuiHeight + "+" + strGLUKijyunRtUd + "+" + strOutSlideK + ")";
                    }
                    else
                    {
                        strBuiDepth = "(" + strBuiHeight + "-" + strGLUKijyunRtUd + "+" + strOutSlideK + ")";
                    }

                    // Only a check value that was set and is negative forces the second term to
                    // 0.00. A null value from the matching branches reads as 0 and keeps the
                    // bracketed text.
                    if (decimal.Parse(string.IsNullOrEmpty(strOutSlideOutSetSizeK) ? "0" : strOutSlideOutSetSizeK) < 0)
                    {
                        strHoshiki = strBuiTotalLeng + "*0.00*" + strBuiDepth;
                        if (chkGLUmemodoshi(udtDOpt))
                        {
                            strNewSikiHirokiUmemodoshi = strBuiTotalLeng + "*0.00*" + getShikiGLUmemodoshi(udtDOpt);
                        }
                    }
                    else
                    {
                        // Normal detailed formula: first term * second term * third term. The GLU
                        // variant swaps only the third term.
                        strHoshiki = string.Concat(strBuiTotalLeng, "*", strBuiHoshiki_BuiMaxDepth, "*", strBuiDepth);
                        if (chkGLUmemodoshi(udtDOpt))
                        {
                            strNewSikiHirokiUmemodoshi = string.Concat(strBuiTotalLeng, "*", strBuiHoshiki_BuiMaxDepth, "*", getShikiGLUmemodoshi(udtDOpt));
                        }
                    }
                }
                // Depth value handed to writeNegiriFukasaBetsu. The simple mode reuses its
                // formatted dAl0Depth text, so the format follows NEKIRI_MARUME_FLG.
                if (udtDOpt.NEKIRI_SHOSAI_SHIKI_CREATE_FLG == false)
                {
                    strNegiriCalcName = strOutSizeK;
                }
                else
                {
                    // In detailed mode the depth is always
                    // nBSize[1]-dGlBupLine+dConcThk+dGravelThk+cPlusThick[2] over 1000, even when
                    // cAlRtudLine is positive.
                    strNegiriCalcName = (((decimal)(cBBegin.nBSize[1] - cBBegin.dGlBupLine + cBBegin.dConcThk + cBBegin.dGravelThk)
                        + decimal.Parse(string.IsNullOrEmpty(cBBegin.cPlusThick[2]) ? "0" : cBBegin.cPlusThick[2])) / 1000.0M).ToString(stFORMAT_KEISAN);
                }
                strJyubanHyojiShoshu = "";
                // The returned text becomes ZOKUSEI for this beam's row, its GLU row and all its
                // COv rows.
                strJyubanHyojiShoshu = writeNegiriFukasaBetsu("H", strNegiriCalcName);
                //「根切・埋戻し（分科目明細）」見出し_H（コメント）に深さを出力する
                UdtDokojiHiroi dhTemp_Negiri = new UdtDokojiHiroi()
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = dojWriteData.Count(),
                    NM = strTextNM,
                    CALC_SHIKI = strHoshiki,
                    TOTAL_SHIJI_S = null,
                    TOTAL_SHIJI_E = null,
                    MEMORY_KIGO = null,
                    ZOKUSEI = strJyubanHyojiShoshu,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = stTANI_RYUBEI,
                    BUI_CD = null,
                    KAMOKU_CD = null,
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false,
                };
                // HYOJI_JUN was taken from the count before this Add, so it matches the row's
                // index.
                dojWriteData.Add(dhTemp_Negiri);

                if (chkGLUmemodoshi(udtDOpt))
                {
                    // The GLU row shares the label, unit and ZOKUSEI but carries the GLU formula
                    // and its own list index.
                    UdtDokojiHiroi dhGLUTemp_Negiri = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = dojWriteDataGLU.Count(),
                        NM = strTextNM,
                        CALC_SHIKI = strNewSikiHirokiUmemodoshi,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = strJyubanHyojiShoshu,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false,
                    };
                    dojWriteDataGLU.Add(dhGLUTemp_Negiri);
                }

                //根切り・埋戻し帳票用の再構成           
                //ダルマを出力する

                List<Tuple<decimal, decimal, decimal>> daruma_x = new List<Tuple<decimal, decimal, decimal>>();
                //00:X長 01:Y巾 02:Z深さ
                daruma_x.Add(System.Tuple.Create(decimal.Parse(string.IsNullOrEmpty(cBBegin.cEditX[0]) ? "0" : cBBegin.cEditX[0])
                                    , decimal.Parse(string.IsNullOrEmpty(cBBegin.cEditY[0]) ? "0" : cBBegin.cEditY[0])
                                    , decimal.Parse(string.IsNullOrEmpty(cBBegin.cEditDeep[0]) ? "0" : cBBegin.cEditDeep[0])));

                // Five tuples are built from cEditX, cEditY and cEditDeep at indexes 0 to 4, so
                // each of these arrays needs at least five entries. Blank entries become 0.
                daruma_x.Add(System.Tuple.Create(decimal.Parse(string.IsNullOrEmpty(cBBegin.cEditX[1]) ? "0" : cBBegin.cEditX[1])
                                    , decimal.Parse(string.IsNullOrEmpty(cBBegin.cEditY[1]) ? "0" : cBBegin.cEditY[1])
                                    , decimal.Parse(string.IsNullOrEmpty(cBBegin.cEditDeep[1]) ? "0" : cBBegin.cEditDeep[1])));

                daruma_x.Add(System.Tuple.Create(decimal.Parse(string.IsNullOrEmpty(cBBegin.cEditX[2]) ? "0" : cBBegin.cEditX[2])
                                    , decimal.Parse(string.IsNullOrEmpty(cBBegin.cEditY[2]) ? "0" : cBBegin.cEditY[2])
                                    , decimal.Parse(string.IsNullOrEmpty(cBBegin.cEditDeep[2]) ? "0" : cBBegin.cEditDeep[2])));

                daruma_x.Add(System.Tuple.Create(decimal.Parse(string.IsNullOrEmpty(cBBegin.cEditX[3]) ? "0" : cBBegin.cEditX[3])
                                    , decimal.Parse(string.IsNullOrEmpty(cBBegin.cEditY[3]) ? "0" : cBBegin.cEditY[3])
                                    , decimal.Parse(string.IsNullOrEmpty(cBBegin.cEditDeep[3]) ? "0" : cBBegin.cEditDeep[3])));

                daruma_x.Add(System.Tuple.Create(decimal.Parse(string.IsNullOrEmpty(cBBegin.cEditX[4]) ? "0" : cBBegin.cEditX[4])
                                    , decimal.Parse(string.IsNullOrEmpty(cBBegin.cEditY[4]) ? "0" : cBBegin.cEditY[4])
                                    , decimal.Parse(string.IsNullOrEmpty(cBBegin.cEditDeep[4]) ? "0" : cBBegin.cEditDeep[4])));

                // createNegiriAdjust receives the current count, presumably to number its rows
                // from there. Its rows go only into the main list, never the GLU list.
                List<UdtDokojiHiroi> lisTemp = createNegiriAdjust(daruma_x, dojWriteData.Count());
                foreach (UdtDokojiHiroi dic in lisTemp)
                {
                    dojWriteData.Add(dic);
                }

                // Each COv entry adds one row whose formula starts with "-", so it is subtracted
                // from the beam's product.
                foreach (CBeamRtOv cbOv in cBBegin.COv)
                {
                    // An empty NM leaves these rows unlabelled under the beam row.
                    strTextNM = "";
                    if (udtDOpt.NEKIRI_SHOSAI_SHIKI_CREATE_FLG == false)
                    {
                        if (udtDOpt.NEKIRI_MARUME_FLG == false)
                        {
                            // The simple path uses dOvlapLeng[0], dOvlapLeng[1] and dOvlapHeight
                            // over 1000, formatted by NEKIRI_MARUME_FLG like the beam row.
                            strFGLeng = ((decimal)cbOv.dOvlapLeng[0] / 1000.0M).ToString(stFORMAT_KEISAN);
                            strOutSetSize = ((decimal)cbOv.dOvlapLeng[1] / 1000.0M).ToString(stFORMAT_KEISAN);
                            strOutSize = ((decimal)cbOv.dOvlapHeight / 1000.0M).ToString(stFORMAT_KEISAN);
                        }
                        else
                        {
                            strFGLeng = ((decimal)cbOv.dOvlapLeng[0] / 1000.0M).ToString(stFORMAT_KEISAN_RESULT);
                            strOutSetSize = ((decimal)cbOv.dOvlapLeng[1] / 1000.0M).ToString(stFORMAT_KEISAN_RESULT);
                            strOutSize = ((decimal)cbOv.dOvlapHeight / 1000.0M).ToString(stFORMAT_KEISAN_RESULT);
                        }
                        strHoshiki = "-" + strFGLeng + "*" + strOutSetSize + "*" + strOutSize;
                    }
                    else
                    {
                        // The detailed path reuses the beam's string variables as scratch, which
                        // works because the beam row has already been written.
                        strOutSetSize = ((decimal)cbOv.dOvlapLeng[0] / 1000.0M).ToString(stFORMAT_KEISAN);
                        strMinusSlideK = ((decimal)cbOv.dOvlapLeng[1] / 1000.0M).ToString(stFORMAT_KEISAN);
                        strOutSlideK = ((decimal)cbOv.dOvlapHeight / 1000.0M).ToString(stFORMAT_KEISAN);
                        // A positive cAlRtudLine on the beam replaces dOvlapHeight with
                        // cAlRtudLine plus dConcThk and dGravelThk, matching the beam's third
                        // term.
                        if (decimal.Parse(string.IsNullOrEmpty(cBBegin.cAlRtudLine) ? "0" : cBBegin.cAlRtudLine) > 0)
                        {
                            strOutSlideK = ((decimal.Parse(string.IsNullOrEmpty(cBBegin.cAlRtudLine) ? "0" : cBBegin.cAlRtudLine) + (decimal)cBBegin.dConcThk + (decimal)cBBegin.dGravelThk) / 1000.0M).ToString(stFORMAT_KEISAN);
                        }
                        strHoshiki = "-" + strOutSetSize + "*" + strMinusSlideK + "*" + strOutSlideK;
                    }

                    // HYOJI_JUN again takes the main list count, so these rows stay numbered
                    // consecutively after the adjustment rows.
                    UdtDokojiHiroi dhTemp_NegiriOverdate = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = dojWriteData.Count(),
                        NM = strTextNM,
                        CALC_SHIKI = strHoshiki,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = strJyubanHyojiShoshu,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false,
                    };
                    dojWriteData.Add(dhTemp_NegiriOverdate);
                }
            }


            //小計行の追加
            if (cBs.Count() > 0)
            {
                // One subtotal row per list is added only when
                // NEKIRI_BUI_BETSU_SHOKEI_ROW_CREATE_FLG is true.
                if (udtDOpt.NEKIRI_BUI_BETSU_SHOKEI_ROW_CREATE_FLG == true)
                {
                    if (prmBui == DOKOJI_BUI.FG)
                    {
                        // TOTAL_SHIJI_S is the fixed value 2, and TOTAL_SHIJI_E is the count
                        // before this Add, i.e. the subtotal row's own index. FG uses stEQUAL_NB
                        // and BUI_CD 3.
                        UdtDokojiHiroi dhLine_Negiri1 = new UdtDokojiHiroi()
                        {
                            DOKOJI_KEY = null,
                            HYOJI_JUN = dojWriteData.Count(),
                            NM = STR_TITLE_TOTAL,
                            CALC_SHIKI = null,
                            TOTAL_SHIJI_S = 2,
                            TOTAL_SHIJI_E = dojWriteData.Count(),
                            MEMORY_KIGO = stEQUAL_NB,
                            ZOKUSEI = null,
                            CALC_KEKA = null,
                            ROW_TOTAL = null,
                            TANI_NM = stTANI_RYUBEI,
                            BUI_CD = 3,
                            KAMOKU_CD = null,
                            KAIPAGE_FLG = null,
                            SHITA_KEISEN_FLG = false,
                        };
                        dojWriteData.Add(dhLine_Negiri1);

                        if (chkGLUmemodoshi(udtDOpt))
                        {
                            // The GLU subtotal uses its own list count, so its TOTAL_SHIJI_E
                            // differs from the main one when COv or adjustment rows exist. It uses
                            // stEQUAL_UG.
                            UdtDokojiHiroi dhLine_NegiriGLU1 = new UdtDokojiHiroi()
                            {
                                DOKOJI_KEY = null,
                                HYOJI_JUN = dojWriteDataGLU.Count(),
                                NM = STR_TITLE_TOTAL,
                                CALC_SHIKI = null,
                                TOTAL_SHIJI_S = 2,
                                TOTAL_SHIJI_E = dojWriteDataGLU.Count(),
                                MEMORY_KIGO = stEQUAL_UG,
                                ZOKUSEI = null,
                                CALC_KEKA = null,
                                ROW_TOTAL = null,
                                TANI_NM = stTANI_RYUBEI,
                                BUI_CD = 3,
                                KAMOKU_CD = null,
                                KAIPAGE_FLG = null,
                                SHITA_KEISEN_FLG = false,
                            };
                            dojWriteDataGLU.Add(dhLine_NegiriGLU1);
                        }
                    }
                    else
                    {
                        // The other group uses stEQUAL_NC and BUI_CD 4, and stEQUAL_UH in the GLU
                        // list.
                        UdtDokojiHiroi dhLine_Negiri2 = new UdtDokojiHiroi()
                        {
                            DOKOJI_KEY = null,
                            HYOJI_JUN = dojWriteData.Count(),
                            NM = STR_TITLE_TOTAL,
                            CALC_SHIKI = null,
                            TOTAL_SHIJI_S = 2,
                            TOTAL_SHIJI_E = dojWriteData.Count(),
                            MEMORY_KIGO = stEQUAL_NC,
                            ZOKUSEI = null,
                            CALC_KEKA = null,
                            ROW_TOTAL = null,
                            TANI_NM = stTANI_RYUBEI,
                            BUI_CD = 4,
                            KAMOKU_CD = null,
                            KAIPAGE_FLG = null,
                            SHITA_KEISEN_FLG = false,
                        };
                        dojWriteData.Add(dhLine_Negiri2);
                        if (chkGLUmemodoshi(udtDOpt))
                        {

                            UdtDokojiHiroi dhLine_NegiriGLU2 = new UdtDokojiHiroi()
                            {
                                DOKOJI_KEY = null,
                                HYOJI_JUN = dojWriteDataGLU.Count(),
                                NM = STR_TITLE_TOTAL,
                                CALC_SHIKI = null,
                                TOTAL_SHIJI_S = 2,
                                TOTAL_SHIJI_E = dojWriteDataGLU.Count(),
                                MEMORY_KIGO = stEQUAL_UH,
                                ZOKUSEI = null,
                                CALC_KEKA = null,
                                ROW_TOTAL = null,
                                TANI_NM = stTANI_RYUBEI,
                                BUI_CD = 4,
                                KAMOKU_CD = null,
                                KAIPAGE_FLG = null,
                                SHITA_KEISEN_FLG = false,
                            };
                            dojWriteDataGLU.Add(dhLine_NegiriGLU2);
                        }
                    }
                    // True marks that subtotal rows were written.
                    isRage = true;
                }
                else
                {
                    // Lists are still stored below; only the return value changes.
                    isRage = false;
                }
            }
            else
            {
                isRage = false;
            }

            // The dictionary indexer replaces any list already stored under the same key, so a
            // repeat call for a group overwrites its earlier rows.
            if (prmBui == DOKOJI_BUI.FG)
            {
                //根切りFG梁
                dicDokojiHiroi[RCjigyo.根切り大梁] = dojWriteData;
                // The GLU key is written only while chkGLUmemodoshi holds; otherwise any entry
                // already under that key is left as it was.
                if (chkGLUmemodoshi(udtDOpt))
                {
                    //根切りFG梁GLU
                    dicDokojiHiroi[RCjigyo.埋戻し根切り大梁] = dojWriteDataGLU;
                }
            }
            else
            {
                //根切りF梁
                dicDokojiHiroi[RCjigyo.根切り小梁] = dojWriteData;
                if (chkGLUmemodoshi(udtDOpt))
                {
                    //根切りF梁GLU
                    dicDokojiHiroi[RCjigyo.埋戻し根切り小梁] = dojWriteDataGLU;
                }
            }

            // Callers get true only when subtotal rows exist; the early returns above give false
            // without storing anything.
            return isRage;
        }
    }
}
