/*
 * Builds the independent-footing earthwork rows for one RCjigyo. For each foundation entry under
 * kutaiId that has a matching index row, it adds one row with an area formula and attribute to a
 * header list and one row with a perimeter formula to a formwork list. Floor sequence and mark
 * link each XML entry to its index row, whose KEIJO_KBN chooses how the short side is derived from
 * the first and second section dimensions. Both sides then gain twice dOutW divided by 1000. The
 * lists are stored in dicDokojiHiroi_TMP only when the loop completes; an empty source or an
 * out-of-range gravel count returns false and stores nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB;
using K_RC_SERVER.Calc;

namespace K_RC_SERVER.Calc
{
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        /// <summary>
        /// 土工事情報工事区分取込（独立基礎）
        /// </summary>
        private bool inputJigyoDokuritsuKiso_Input(RCjigyo prmBui)
        {

            // Each matched entry adds one row to each list, so both lists stay the same length and
            // each pair shares the same HYOJI_JUN.
            List<UdtDokojiHiroi> dicTmpTableDokojiHeader = new List<UdtDokojiHiroi>();
            List<UdtDokojiHiroi> dicTmpTableDokojiKigata = new List<UdtDokojiHiroi>();

            // Only the gravel-count check sets this to false, and it returns at once, so a run
            // that reaches the end returns true.
            bool returnBoolJKT_Metsu_Input = true;

            string tmpKetCol = null;
            string tmpKeisiki = null;
            string tmpZokusei = null;
            string tmpKeisiki_TOTAL = null;

            // Checks only that the collection has any entries; the loop then reads just the
            // entries under kutaiId.
            if (listXMLDokuritsuKisoOutPut.Count() == 0)
            {
                return false;
            }

            foreach (CFndRt tmpXMLFndRt in listXMLDokuritsuKisoOutPut[kutaiId])
            {
                int WK_tmp_KaiSeq = this.getKaiSEQ(tmpXMLFndRt.cVfloor);
                // getKaiSEQ turns the entry's floor into a sequence number, and the first index
                // row with that sequence and the entry's mark is taken; entries with no such row
                // are skipped and produce no rows.
                UdtDokuritsuKisoListIndex tmpDatIndex = dojReadDokojiFusezuData.DokuritsuKisoListIndex
                                                        .Where(ind => { return ind.KAI_SEQ == WK_tmp_KaiSeq && ind.KIGO == tmpXMLFndRt.cSpMark; })
                                                        .FirstOrDefault();

                if (tmpDatIndex != null)
                {
                    //ヘッダ
                    if (prmBui == RCjigyo.捨コン)
                    {
                        // The lean-concrete attribute needs the count at key 0 to be within 1 to
                        // 26 and a non-zero dConcThk; otherwise the attribute is null and
                        // processing continues.
                        if (dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[0] >= 1 && dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[0] <= 26 && tmpXMLFndRt.dConcThk != 0)
                        {
                            string c_mojiA = "A";
                            // The thickness is divided by 1000 before formatting, e.g. 50 gives
                            // 0.05, so the attribute becomes "A" followed by that text.
                            decimal tmpDecSuteConKei = (decimal)tmpXMLFndRt.dConcThk / 1000.0m; 
                            tmpZokusei = c_mojiA + tmpDecSuteConKei.ToString(stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            tmpZokusei = null;
                        }
                    }
                    else
                    {
                        // Unlike the lean-concrete path, a gravel count of 0 or 27 and above
                        // aborts the whole run at the first matched entry, and the lists built so
                        // far are never stored. If no entry matches, this check is never reached.
                        if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[0] == 0 || dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[0] >= 27)
                        {
                            returnBoolJKT_Metsu_Input = false;
                            return returnBoolJKT_Metsu_Input;
                        }
                        
                        // The gravel attribute is stJA plus dGravelThk divided by 1000 and
                        // formatted. A zero thickness or a count below 1 leaves it null.
                        if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[0] >= 1&& dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[0] <= 26 && tmpXMLFndRt.dGravelThk != 0)
                        {
                            string c_mojiJA = stJA;
                            decimal tmpDecJyariKei = (decimal)tmpXMLFndRt.dGravelThk / 1000.0m;
                            tmpZokusei = c_mojiJA + tmpDecJyariKei.ToString(stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            tmpZokusei = null;
                        }

                    }


                    // The X and Y names, as returned by RightB with 6, are joined by a space,
                    // padded to 12 characters, indented by four spaces and followed by two spaces,
                    // "F" and the mark. E.g. "X1", "Y2" and mark "1", if RightB returns them
                    // unchanged, give "    X1 Y2         F1".
                    tmpKetCol = RightB(tmpXMLFndRt.cXname, 6) + " " + RightB(tmpXMLFndRt.cYname, 6);
                    tmpKetCol = tmpKetCol.PadRight(12);
                    tmpKetCol = "    " + tmpKetCol + "  F" + tmpXMLFndRt.cSpMark;



                    // When both thicknesses are zero, both formulas are the literal 0 whatever the
                    // footing shape. The attribute is null here, because both thickness tests
                    // above fail.
                    if (tmpXMLFndRt.dConcThk == 0 && tmpXMLFndRt.dGravelThk == 0)
                    {
                        //ボーリングデータなしの場合の架台は全て０扱い
                        tmpKeisiki = "0";
                        tmpKeisiki_TOTAL = "0";
                    }
                    else
                    {
                        //計算式取得
                        decimal decTmpTanpenMeter = 0.0m;
                        // The guards in cases C to F and the default case set only the short side.
                        // The long side therefore stays 0, just as in case B.
                        decimal decTmpChohenMeter = 0.0m;

                        // Every shape adds twice dOutW divided by 1000 to each side, e.g. dOutW
                        // 100 adds 0.2. Cases B to F replace the short side with an equivalent
                        // width: the shape's area divided by the first long side, rounded to 2
                        // decimals away from zero.
                        switch (tmpDatIndex.KEIJO_KBN)
                        {
                            case " ":    //単独
                                // Single footing: both first dimensions are used as they are, and
                                // a null counts as 0. E.g. 1.2 and 1.5 with dOutW 100 give 1.4 and
                                // 1.7.
                                decTmpTanpenMeter = (tmpDatIndex.DANMEN_TANPEN_1_METER ?? 0) 
                                                    + (decimal)(tmpXMLFndRt.dOutW * 2) / 1000.0m;
                                decTmpChohenMeter = (tmpDatIndex.DANMEN_CHOHEN_1_METER ?? 0)
                                                    + (decimal)(tmpXMLFndRt.dOutW * 2) / 1000.0m;
                                break;
                            case "A":    //連続
                                // Continuous footing: only the short side is halved before the
                                // offset, e.g. 1.2 becomes 0.6 + 0.2 = 0.8 with dOutW 100.
                                decTmpTanpenMeter = (tmpDatIndex.DANMEN_TANPEN_1_METER ?? 0) / 2 
                                                    + (decimal)(tmpXMLFndRt.dOutW * 2) / 1000.0m; //除２
                                decTmpChohenMeter = (tmpDatIndex.DANMEN_CHOHEN_1_METER ?? 0)
                                                    + (decimal)(tmpXMLFndRt.dOutW * 2) / 1000.0m;
                                break;
                            case "B":  //端部単独
                                // A missing or zero first short side, or a zero first long side,
                                // leaves the short side at 0 and the long side at its initial 0.
                                // The row is still written, so the formula reads 0*0.
                                if ((tmpDatIndex.DANMEN_TANPEN_1_METER ?? 0) == 0 || tmpDatIndex.DANMEN_CHOHEN_1_METER == 0)
                                {
                                    //C#は非数なのか0なのかが取れないため、強制的に0で表示
                                    //非数の場合も作成する。
                                    decTmpTanpenMeter = 0.0m;
                                    break;
                                }
                                // The area is the first rectangle minus half the second short side
                                // times the second long side. A null operand makes the area null,
                                // which is then taken as 0.
                                System.Nullable<decimal> tmpKeisanValue = tmpDatIndex.DANMEN_TANPEN_1_METER * tmpDatIndex.DANMEN_CHOHEN_1_METER;
                                System.Nullable<decimal> decZohoTanpen = tmpDatIndex.DANMEN_TANPEN_2_METER / 2;
                                System.Nullable<decimal> decZohoChohen = tmpDatIndex.DANMEN_CHOHEN_2_METER;
                                System.Nullable<decimal> tmpKeisuuValue = tmpKeisanValue - (decZohoTanpen * decZohoChohen);
                                decimal decSyokori = tmpKeisuuValue ?? 0;
                                // E.g. short 1 = 2, long 1 = 3, short 2 = 1, long 2 = 2: 6 − 0.5×2
                                // = 5, and 5/3 rounds to 1.67. A null first long side passes the
                                // guard, because null is not equal to 0, so the quotient is null
                                // and both sides fall back to 1 before the offset.
                                System.Nullable<decimal> decKotae = decSyokori / tmpDatIndex.DANMEN_CHOHEN_1_METER;
                                decTmpTanpenMeter = Math.Round(decKotae ?? 1, 2, MidpointRounding.AwayFromZero) +
                                                    (decimal)(tmpXMLFndRt.dOutW * 2) / 1000.0m;


                                decTmpChohenMeter = Math.Round((tmpDatIndex.DANMEN_CHOHEN_1_METER ?? 1), 2, MidpointRounding.AwayFromZero) +
                                                   (decimal)(tmpXMLFndRt.dOutW * 2) / 1000.0m;
                                break;
                            case "C":  //  両端
                                // This is the same zero-dimension guard as in case B.
                                if ((tmpDatIndex.DANMEN_TANPEN_1_METER ?? 0) == 0 || tmpDatIndex.DANMEN_CHOHEN_1_METER == 0)
                                {
                                    decTmpTanpenMeter = 0.0m;
                                    break;
                                }

                                // Both ends: the first rectangle minus the second short side times
                                // the difference of the long sides, halved. E.g. 2, 3, 1, 1 gives
                                // 6 − 1×2/2 = 5, then 1.67. Nulls are handled as in case B.
                                System.Nullable<decimal> tmpKeisanValue2 =
                                   tmpDatIndex.DANMEN_TANPEN_1_METER * tmpDatIndex.DANMEN_CHOHEN_1_METER
                                   - tmpDatIndex.DANMEN_TANPEN_2_METER * (tmpDatIndex.DANMEN_CHOHEN_1_METER
                                      - tmpDatIndex.DANMEN_CHOHEN_2_METER) / 2;
                                decimal decSyokori_2 = tmpKeisanValue2 ?? 0;
                                System.Nullable<decimal> decKotae_2 = decSyokori_2 / tmpDatIndex.DANMEN_CHOHEN_1_METER;
                                decTmpTanpenMeter = Math.Round(decKotae_2 ?? 1, 2, MidpointRounding.AwayFromZero) +
                                                    (decimal)(tmpXMLFndRt.dOutW * 2) / 1000.0m;
                                decTmpChohenMeter = Math.Round((tmpDatIndex.DANMEN_CHOHEN_1_METER ?? 1), 2, MidpointRounding.AwayFromZero) +
                                                    (decimal)(tmpXMLFndRt.dOutW * 2) / 1000.0m;
                                break;
                            case "D":  //段違い
                                if ((tmpDatIndex.DANMEN_TANPEN_1_METER ?? 0) == 0 || tmpDatIndex.DANMEN_CHOHEN_1_METER == 0)
                                {
                                    decTmpTanpenMeter = 0.0m;
                                    break;
                                }
                                // Stepped: (long 1 + long 2) × short 2 / 2, plus (short 1 − short
                                // 2) × (2 × long 1 − long 2) / 2. E.g. 2, 3, 1, 1: 2 + 2.5 = 4.5,
                                // divided by 3 gives 1.5.
                                var tmpKeisanValue3 = ((tmpDatIndex.DANMEN_CHOHEN_1_METER + tmpDatIndex.DANMEN_CHOHEN_2_METER)
                                                      * tmpDatIndex.DANMEN_TANPEN_2_METER) / 2 ;
                                var tmpKeisanValue4 = (tmpDatIndex.DANMEN_CHOHEN_1_METER * 2) - tmpDatIndex.DANMEN_CHOHEN_2_METER;
                                var tmpKeisanValue5 = tmpDatIndex.DANMEN_TANPEN_1_METER - tmpDatIndex.DANMEN_TANPEN_2_METER;
                                var tmpKeisanValue6 = tmpKeisanValue5 * tmpKeisanValue4 / 2;
                                // ?? binds more loosely than +, so a null in either part makes the
                                // whole area 0.
                                decimal tmpKeisanValue7 = tmpKeisanValue3 + tmpKeisanValue6 ?? 0;

                                decTmpTanpenMeter = Math.Round((tmpKeisanValue7 / tmpDatIndex.DANMEN_CHOHEN_1_METER) ?? 1, 2, MidpointRounding.AwayFromZero) +
                                                    (decimal)(tmpXMLFndRt.dOutW * 2) / 1000.0m;
                                decTmpChohenMeter = Math.Round((tmpDatIndex.DANMEN_CHOHEN_1_METER ?? 1), 2, MidpointRounding.AwayFromZero) +
                                                    (decimal)(tmpXMLFndRt.dOutW * 2) / 1000.0m;
                                break;
                            case "E":    //Ｌ形

                                if ((tmpDatIndex.DANMEN_TANPEN_1_METER ?? 0) == 0 || tmpDatIndex.DANMEN_CHOHEN_1_METER == 0)
                                {

                                    decTmpTanpenMeter = 0.0m;
                                    break;
                                }
                                // L shape: half the first short side times the sum of both long
                                // sides, divided by the first long side. E.g. 2, 3 and a second
                                // long side of 1 give 1×4/3 = 1.33; the second short side is not
                                // used.
                                var tmpKeisanValue8 = tmpDatIndex.DANMEN_TANPEN_1_METER / 2;
                                decTmpTanpenMeter = Math.Round((((tmpKeisanValue8
                                                    * (tmpDatIndex.DANMEN_CHOHEN_1_METER
                                                    + tmpDatIndex.DANMEN_CHOHEN_2_METER)) ?? 0)
                                                      / tmpDatIndex.DANMEN_CHOHEN_1_METER) ?? 1, 2, MidpointRounding.AwayFromZero)
                                                    + (decimal)(tmpXMLFndRt.dOutW * 2) / 1000.0m;
                                decTmpChohenMeter = Math.Round((tmpDatIndex.DANMEN_CHOHEN_1_METER ?? 1), 2, MidpointRounding.AwayFromZero) +
                                                     (decimal)(tmpXMLFndRt.dOutW * 2) / 1000.0m;
                                break;
                            case "F":    //Ｔ形

                                if ((tmpDatIndex.DANMEN_TANPEN_1_METER ?? 0) == 0 || tmpDatIndex.DANMEN_CHOHEN_1_METER == 0)
                                {
                                    decTmpTanpenMeter = 0.0m;
                                    break;
                                }
                                // T shape: the first rectangle minus half the product of the
                                // short-side difference and the long-side difference. E.g. 2, 3,
                                // 1, 1 gives 6 − 1×2/2 = 5, then 1.67.
                                var tmpKeisanValue12 = tmpDatIndex.DANMEN_TANPEN_1_METER * tmpDatIndex.DANMEN_CHOHEN_1_METER;
                                var tmpKeisanValue09 = tmpDatIndex.DANMEN_TANPEN_1_METER - tmpDatIndex.DANMEN_TANPEN_2_METER;
                                var tmpKeisanValue10 = tmpDatIndex.DANMEN_CHOHEN_1_METER - tmpDatIndex.DANMEN_CHOHEN_2_METER;
                                var tmpKeisanValue11 = tmpKeisanValue09 * tmpKeisanValue10 / 2;
                                var DecTmpKeisanValue13 = tmpKeisanValue12 - tmpKeisanValue11;
                                decimal decKekkaKeisan13 = DecTmpKeisanValue13 ?? 0;
                                System.Nullable<decimal> decKchohen13 = tmpDatIndex.DANMEN_CHOHEN_1_METER;
                                decTmpTanpenMeter = Math.Round((decKekkaKeisan13 / decKchohen13) ?? 1, 2, MidpointRounding.AwayFromZero) +
                                                    (decimal)(tmpXMLFndRt.dOutW * 2) / 1000.0m;
                                decTmpChohenMeter = Math.Round((tmpDatIndex.DANMEN_CHOHEN_1_METER ?? 1), 2, MidpointRounding.AwayFromZero) +
                                                     (decimal)(tmpXMLFndRt.dOutW * 2) / 1000.0m;
                                break;
                            // An unrecognised KEIJO_KBN leaves both sides 0, but the rows are
                            // still written.
                            default:
                                decTmpTanpenMeter = 0.0m;
                                break;
                        }

                        // The area formula text is the short side times the long side, both
                        // formatted with stFORMAT_KEISAN.
                        tmpKeisiki = decTmpTanpenMeter.ToString(stFORMAT_KEISAN) + "*" + decTmpChohenMeter.ToString(stFORMAT_KEISAN);

                        //パイル伏図に杭がある場合は下記の一文を追加
                        if (tmpXMLFndRt.dPalingDia / 1000 >= 0.6 && tmpXMLFndRt.nPalNum > 0)
                        {
                            // The pile term is added only when the pile diameter divided by 1000
                            // reaches 0.6 and the pile count is above 0. It subtracts diameter ×
                            // diameter × 0.785 × pile count, using the divided diameter; e.g. 800
                            // and 2 piles give a term built from 0.8, 0.8, 0.785 and 2.
                            tmpKeisiki = tmpKeisiki + "-" + (tmpXMLFndRt.dPalingDia / 1000).ToString(stFORMAT_KEISAN) +
                                         "*" + (tmpXMLFndRt.dPalingDia / 1000).ToString(stFORMAT_KEISAN) +
                                         "*0.785*" + tmpXMLFndRt.nPalNum;
                        }

                        // The perimeter formula for the formwork row uses stFORMAT_KEISAN_RESULT
                        // and is never reduced for piles.
                        tmpKeisiki_TOTAL = "(" + decTmpTanpenMeter.ToString(stFORMAT_KEISAN_RESULT) + "+" + decTmpChohenMeter.ToString(stFORMAT_KEISAN_RESULT) + ")*2";

                    }

                    UdtDokojiHiroi dohi1 = new UdtDokojiHiroi();

                    dohi1.DOKOJI_KEY = null;
                    // HYOJI_JUN is the list's count before the add, which gives 0, 1, 2 and so on
                    // in loop order.
                    dohi1.HYOJI_JUN = dicTmpTableDokojiHeader.Count();
                    dohi1.NM = tmpKetCol;
                    dohi1.CALC_SHIKI = tmpKeisiki;
                    dohi1.TOTAL_SHIJI_S = null;
                    dohi1.TOTAL_SHIJI_E = null;
                    dohi1.MEMORY_KIGO = null;
                    // Only the header row carries the attribute.
                    dohi1.ZOKUSEI = tmpZokusei;
                    dohi1.CALC_KEKA = null;
                    dohi1.ROW_TOTAL = null;
                    dohi1.TANI_NM = null;
                    dohi1.BUI_CD = null;
                    dohi1.KAMOKU_CD = null;
                    dohi1.KAIPAGE_FLG = null;
                    dohi1.SHITA_KEISEN_FLG = false;
                    dicTmpTableDokojiHeader.Add(dohi1);

                    UdtDokojiHiroi dohi2 = new UdtDokojiHiroi();

                    dohi2.DOKOJI_KEY = null;
                    dohi2.HYOJI_JUN = dicTmpTableDokojiKigata.Count();
                    dohi2.NM = tmpKetCol;
                    dohi2.CALC_SHIKI = tmpKeisiki_TOTAL;
                    dohi2.TOTAL_SHIJI_S = null;
                    dohi2.TOTAL_SHIJI_E = null;
                    dohi2.MEMORY_KIGO = null;
                    dohi2.ZOKUSEI = null;
                    dohi2.CALC_KEKA = null;
                    dohi2.ROW_TOTAL = null;
                    dohi2.TANI_NM = null;
                    dohi2.BUI_CD = null;
                    dohi2.KAMOKU_CD = null;
                    dohi2.KAIPAGE_FLG = null;
                    dohi2.SHITA_KEISEN_FLG = false;
                    dicTmpTableDokojiKigata.Add(dohi2);
                }
            }

            //Output
            dicDokojiHiroi_TMP[RCjigyo.地業独立基礎] = dicTmpTableDokojiHeader;
            // Both lists are assigned under the two independent-footing keys. When no entry
            // matched, the lists are empty.
            dicDokojiHiroi_TMP[RCjigyo.地業独立基礎型枠] = dicTmpTableDokojiKigata;
            return returnBoolJKT_Metsu_Input;
        }
    }
}
