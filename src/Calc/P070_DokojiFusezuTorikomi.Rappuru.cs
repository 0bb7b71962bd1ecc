/*
 * Builds the ラップル rows of the takeoff sheet for the current kutaiId and stores them in
 * dicDokojiHiroi. createRappuru reads the option block, keeps only the independent and continuous
 * footing output records whose nRpCalc is 1, and turns each into one detail row with a
 * width*length*height formula in metres. The rows sit under a fixed heading row, and a subtotal
 * row can follow them. The method returns true only when that subtotal row is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_CAD_CLIENT_LIB.CCalculation;

namespace K_RC_SERVER.Calc
{
    public partial class P070_DokojiFusezuTorikomi : Base.KRcServiceBase
    {
        /// <summary>
        /// Create VI_HIROI4_62_ラップル	
        /// </summary>
        private bool createRappuru()
        {
            var hiroi = new List<UdtDokojiHiroi>();
            bool blIsCreate = false;
            UdtDokojiOption optione;
            // A missing option block or a cleared RUBBLE_BETSU_SHUKEI_FLG returns false before
            // anything is stored, so any earlier dicDokojiHiroi entry for this key is left as it
            // was.
            if (dojReadDokojiFusezuData.DokojiOption != null)
                optione = dojReadDokojiFusezuData.DokojiOption;
            else
                return false;


            // These three strings are shared by both loops and overwritten on every iteration.
            var nameArr = default(string);
            var calKekArr = default(string);
            var metertext = default(string);

            if (optione.RUBBLE_BETSU_SHUKEI_FLG == false)
            {
                return false;
            }

            // Only records flagged with nRpCalc == 1 are taken from both the independent and the
            // continuous footing outputs for kutaiId.
            var listDKChouheKinBetsu = listXMLDokuritsuKisoOutPut[kutaiId].Where(x => x.nRpCalc == 1).ToList();
            var listREChouheKinBetsu = listXMLRenzokuKisoOutput[kutaiId].Where(x => x.nRpCalc == 1).ToList();

            if (listDKChouheKinBetsu.Count() + listREChouheKinBetsu.Count() == 0)
            {
                // 出力なし
                return false;
            }
            // The heading row always has HYOJI_JUN 0 and carries only the name, with no formula or
            // unit, so the detail rows number from 1.
            var objRappuru = new UdtDokojiHiroi
            {
                HYOJI_JUN = 0,
                NM = "  ラップル",
                TOTAL_SHIJI_S = null,
                TOTAL_SHIJI_E = null,
                ROW_TOTAL = null,
                BUI_CD = null,
                KAMOKU_CD = null,
                CALC_KEKA = null,
                CALC_SHIKI = null,
                MEMORY_KIGO = null,
                TANI_NM = null,
                ZOKUSEI = null,
                KAIPAGE_FLG = null,
                SHITA_KEISEN_FLG = false,
                DOKOJI_KEY = null,
            };
            hiroi.Add(objRappuru);

            foreach (var bunshou in listDKChouheKinBetsu)
            {
                int WK_KaiSeq;
                var KeijoKbn = default(string);
                var buff = "";
                // For independent footings the last 6 units of each grid name are taken with
                // RightB, and the pair is padded to 12 characters so the "F" mark lines up.
                buff = RightB(bunshou.cXname, 6);
                buff = buff + " " + RightB(bunshou.cYname, 6);
                buff = buff.PadRight(12);

                nameArr = "    " + buff + "  F" + bunshou.cSpMark;


                decimal wf1;   //フーチング幅
                decimal wf2;   //フーチング長さ
                // A positive entered size in cRpSize[0] wins. The width is that size plus twice
                // dRpOutSize[1], converted from mm to m without rounding; e.g. "1200" with
                // dRpOutSize[1]=100 gives 1400 mm, which is 1.4. An empty size counts as 0 and
                // takes the fallback below.
                if (decimal.Parse(string.IsNullOrEmpty(bunshou.cRpSize[0]) ? "0" : bunshou.cRpSize[0]) > 0)
                {
                    wf1 = decimal.Parse(string.IsNullOrEmpty(bunshou.cRpSize[0]) ? "0" : bunshou.cRpSize[0]) + (decimal)(bunshou.dRpOutSize[1] * 2);
                    wf1 = wf1 / 1000.0m;
                }
                else
                {
                    // The fallback looks up the footing index by floor sequence and mark. Shape
                    // code "D" takes DANMEN_CHOHEN_1_METER, or 0 when that is null; any other code
                    // uses dFndX in mm.
                    WK_KaiSeq = getKaiSEQ(bunshou.cVfloor);
                    KeijoKbn = dojReadDokojiFusezuData.DokuritsuKisoListIndex.Where(ind => ind.KAI_SEQ == WK_KaiSeq && ind.KIGO == bunshou.cSpMark).Select(ind => ind.KEIJO_KBN).FirstOrDefault();
                    if (string.IsNullOrEmpty(KeijoKbn) == false && KeijoKbn == "D")
                    {
                        wf1 = dojReadDokojiFusezuData.DokuritsuKisoListIndex.Where(ind => ind.KAI_SEQ == WK_KaiSeq && ind.KIGO == bunshou.cSpMark).Select(ind => ind.DANMEN_CHOHEN_1_METER).FirstOrDefault() ?? 0;
                    }
                    else
                    {
                        wf1 = (decimal)bunshou.dFndX / 1000.0m;
                    }
                    // Both outsizes are added twice and the result is rounded to 2 decimals; e.g.
                    // dFndX 2000 with outsizes 100 and 50 gives 2.0 + 0.3 = 2.30.
                    wf1 = Math.Round(wf1 + ((decimal)(bunshou.dRpOutSize[0] + bunshou.dRpOutSize[1]) / 1000.0m * 2), 2, MidpointRounding.AwayFromZero);

                }

                // Length follows the same rule as width, using cRpSize[1] and again only
                // dRpOutSize[1] when a size is entered.
                if (decimal.Parse(string.IsNullOrEmpty(bunshou.cRpSize[1]) ? "0" : bunshou.cRpSize[1]) > 0)
                {
                    wf2 = decimal.Parse(string.IsNullOrEmpty(bunshou.cRpSize[1]) ? "0" : bunshou.cRpSize[1]) + (decimal)(bunshou.dRpOutSize[1] * 2);
                    wf2 = wf2 / 1000.0m;
                }
                else
                {
                    // Ｆ出力時の基礎形状計算
                    WK_KaiSeq = getKaiSEQ(bunshou.cVfloor);
                    KeijoKbn = dojReadDokojiFusezuData.DokuritsuKisoListIndex.Where(ind => ind.KAI_SEQ == WK_KaiSeq && ind.KIGO == bunshou.cSpMark).Select(ind => ind.KEIJO_KBN).FirstOrDefault();
                    if (KeijoKbn == "D")
                    {
                        // For shape "D" the length is dRtLenXY[1] minus dOutSize[2] and
                        // dOutSize[3], plus twice both outsizes, then divided by 1000 and rounded
                        // to 2 decimals.
                        wf2 = Math.Round((decimal)(bunshou.dRtLenXY[1] - bunshou.dOutSize[2] - bunshou.dOutSize[3] + (bunshou.dRpOutSize[0] + bunshou.dRpOutSize[1]) * 2) / 1000.0m, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        wf2 = Math.Round((decimal)(bunshou.dFndY + (bunshou.dRpOutSize[0] + bunshou.dRpOutSize[1]) * 2) / 1000.0m, 2, MidpointRounding.AwayFromZero);
                    }
                }


                // Height is dRpH converted from mm to m and is not rounded.
                decimal wh1 = ((decimal)bunshou.dRpH) / 1000.0m;

                var strckeka = wf1.ToString(stFORMAT_KEISAN);
                string strsck;
                // A negative length or height is wrapped in parentheses so the joined formula
                // still reads as a product. The width, which comes first, is never wrapped.
                if (wf2 < 0)
                    strsck = "(" + wf2.ToString(stFORMAT_KEISAN) + ")";
                else
                    strsck = wf2.ToString(stFORMAT_KEISAN);
                string strwk;
                if (wh1 < 0)
                    strwk = "(" + wh1.ToString(stFORMAT_KEISAN) + ")";
                else
                    strwk = wh1.ToString(stFORMAT_KEISAN);

                // The formula is width*length*height, each value formatted with stFORMAT_KEISAN,
                // and it goes into CALC_SHIKI with CALC_KEKA left null.
                calKekArr = strckeka + "*" + strsck + "*" + strwk;

                // With the depth-subtotal option on, ZOKUSEI gets "R" plus the formatted height,
                // which lets rows with the same height be grouped. Otherwise ZOKUSEI is empty.
                if (optione.NEKIRI_FUKASA_BETSU_SHOKEI_ROW_CREATE_FLG == true)
                {
                    metertext = "";
                    metertext = "R" + strwk;
                }
                else
                {
                    metertext = "";
                }

                // HYOJI_JUN is the list count before the add, so detail rows run 1, 2, 3 and so on
                // across both loops.
                var detail = new UdtDokojiHiroi
                {
                    HYOJI_JUN = hiroi.Count,
                    NM = nameArr,
                    TOTAL_SHIJI_S = null,
                    TOTAL_SHIJI_E = null,
                    ROW_TOTAL = null,
                    BUI_CD = null,
                    KAMOKU_CD = null,
                    CALC_KEKA = null,
                    CALC_SHIKI = calKekArr,
                    MEMORY_KIGO = null,
                    TANI_NM = stTANI_RYUBEI,
                    ZOKUSEI = metertext,
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false,
                    DOKOJI_KEY = null,
                };
                hiroi.Add(detail);
            }

            //20161011 連続基礎追加
            foreach (var breakdown in listREChouheKinBetsu)
            {
                nameArr = "";
                var buff = "";

                // Continuous footings take the first 6 units of each grid name with LeftB rather
                // than the last.
                buff = LeftB(breakdown.cXname, 6);
                buff = buff + " " + LeftB(breakdown.cYname, 6);

                buff = buff.PadRight(12);

                nameArr = "    " + buff + "  F" + breakdown.cSpMark;

                // Continuous footing width and length come from dAFndW and dAFndLen plus twice
                // both outsizes, rounded to 2 decimals, with no entered-size override.
                decimal wf1 = Math.Round((decimal)(breakdown.dAFndW + (breakdown.dRpOutSize[0] + breakdown.dRpOutSize[1]) * 2) / 1000.0m, 2, MidpointRounding.AwayFromZero);
                decimal wf2 = Math.Round((decimal)(breakdown.dAFndLen + (breakdown.dRpOutSize[0] + breakdown.dRpOutSize[1]) * 2) / 1000.0m, 2, MidpointRounding.AwayFromZero);
                decimal wh1 = ((decimal)breakdown.dRpH) / 1000.0m;

                var strckeka = wf1.ToString(stFORMAT_KEISAN);
                string strsck;
                if (wf2 < 0)
                    strsck = "(" + wf2.ToString(stFORMAT_KEISAN) + ")";
                else
                    strsck = wf2.ToString(stFORMAT_KEISAN);
                string strwk;
                if (wh1 < 0)
                    strwk = "(" + wh1.ToString(stFORMAT_KEISAN) + ")";
                else
                    strwk = wh1.ToString(stFORMAT_KEISAN);

                calKekArr = strckeka + "*" + strsck + "*" + strwk;

                if (optione.NEKIRI_FUKASA_BETSU_SHOKEI_ROW_CREATE_FLG == true)
                {
                    metertext = "";
                    metertext = "R" + strwk;
                }
                else
                {
                    metertext = "";
                }


                var detail = new UdtDokojiHiroi
                {
                    HYOJI_JUN = hiroi.Count,
                    NM = nameArr,
                    TOTAL_SHIJI_S = null,
                    TOTAL_SHIJI_E = null,
                    ROW_TOTAL = null,
                    BUI_CD = null,
                    KAMOKU_CD = null,
                    CALC_KEKA = null,
                    CALC_SHIKI = calKekArr,
                    MEMORY_KIGO = null,
                    TANI_NM = stTANI_RYUBEI,
                    ZOKUSEI = metertext,
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false,
                    DOKOJI_KEY = null,
                };
                hiroi.Add(detail);
            }

            if (listDKChouheKinBetsu.Count() + listREChouheKinBetsu.Count() > 0)
            {//20161011 連続基礎追加
                // The subtotal row is added only when NEKIRI_BUI_BETSU_SHOKEI_ROW_CREATE_FLG is
                // set. Without it the detail rows are still stored, but the method returns false.
                if (optione.NEKIRI_BUI_BETSU_SHOKEI_ROW_CREATE_FLG == true)
                {
                    // TOTAL_SHIJI_S is fixed at 2 and TOTAL_SHIJI_E is the count before this row
                    // is added; e.g. with 3 detail rows the count is 4, so both TOTAL_SHIJI_E and
                    // HYOJI_JUN are 4.
                    var objhhrTotalRappuru = new UdtDokojiHiroi
                    {
                        HYOJI_JUN = hiroi.Count,
                        NM = STR_TITLE_TOTAL,
                        TOTAL_SHIJI_S = 2,
                        TOTAL_SHIJI_E = hiroi.Count,
                        ROW_TOTAL = null,
                        BUI_CD = 1,
                        KAMOKU_CD = null,
                        CALC_KEKA = null,
                        CALC_SHIKI = null,
                        MEMORY_KIGO = stEQUAL_NR,
                        TANI_NM = stTANI_RYUBEI,
                        ZOKUSEI = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false,
                        DOKOJI_KEY = null,
                    };
                    hiroi.Add(objhhrTotalRappuru);
                    blIsCreate = true;
                }
                else
                {
                    blIsCreate = false;
                }
            }
            else
            {
                blIsCreate = false;
            }
            // Stored under the ラップル別集計 key, replacing any earlier list, whenever the method gets
            // past its early returns.
            dicDokojiHiroi[RCjigyo.ラップル別集計] = hiroi;
            return blIsCreate;
        }
    }
}
