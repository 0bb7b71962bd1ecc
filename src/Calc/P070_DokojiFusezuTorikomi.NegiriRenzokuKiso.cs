/*
 * Builds the computation-sheet rows for continuous-footing excavation volumes (width × length ×
 * depth formulas written as strings) from the parsed footing records of the current zone, and
 * stores them in the shared dicDokojiHiroi_TMP dictionary. For each footing record it writes a
 * main formula row, then rows returned by createNegiriAdjust for five edit points, an optional
 * rubble row, and one negative row per overlap. When chkGLUmemodoshi is true, a parallel list of
 * backfill rows is built with the same widths and lengths but a height taken from
 * getShikiGLUmemodoshi. The option object comes from dojReadDokojiFusezuData and must be present,
 * or nothing is stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Data.SqlClient;
using K_RC_SERVER.Base;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject;
using K_RC_CAD_CLIENT_LIB.CCalculation;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// P070_DokojiFusezuテーブルのデータを読み込む
    /// </summary>
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        /// <summary>
        /// 泥寒　根切り（連続）作成
        /// </summary>
        /// <returns></returns>
        private bool createNegiriRenzokuKiso()
        {
            // These formatted strings are shared across all loop iterations and branches, so each
            // branch must assign the ones it reads before reading them; for example
            // ConvertDecKeisaAlRtudLine is rewritten by the overlap loop and reassigned by the
            // detailed branch of the next footing before use.
            string ConvertDecKeisaKarmCford = null;
            string ConvertDecKeisaRootFford = null;
            string ConvertDecKeisaRootFwid = null;
            string ConvertDecKeisaAFndW = null;
            string ConvertDecKeisaOutSizeFy = null;
            string ConvertDecKeisaOutSizeFx = null;
            string ConvertDecKeisaAFndL = null;
            string ConvertDecKeisaOutSizeSx = null;
            string ConvertDecKeisaOutSizeSy = null;
            string ConvertDecKeisaAlRtudLine = null;
            string ConvertDecKeisaConcThk = null;
            string ConvertDecWriteNegiriFukasaBetsu = null;
            string ConvertDecKeisaGravelThk = null;
            // Two output lists are built in step: insDokojiHiroi holds the excavation rows, and
            // insDokojiHiroi_Umemodoshi holds the matching backfill rows, which are only filled
            // when chkGLUmemodoshi returns true.
            List<UdtDokojiHiroi> insDokojiHiroi = new List<UdtDokojiHiroi>();
            List<UdtDokojiHiroi> insDokojiHiroi_Umemodoshi = new List<UdtDokojiHiroi>();
            // Nothing below changes this flag, so the method returns true whenever the option
            // object exists.
            bool negiriIchiranFlg = true;
            //土量計算書オプション情報

            UdtDokojiOption udtDokojiOption;
            // Without the option object no flag can be read, so the method stops before touching
            // dicDokojiHiroi_TMP.
            if (dojReadDokojiFusezuData.DokojiOption != null)
            {
                udtDokojiOption = dojReadDokojiFusezuData.DokojiOption;
            }
            else
            {
                // Returning false here leaves both the continuous-footing and backfill entries of
                // dicDokojiHiroi_TMP as they were.
                return false;
            }


            string shiki = null;
            string shikiGLu = "";
            string ztsu = null;
            string ztsuWR = null;
            UdtDokojiHiroi insDokojiZB;
            UdtDokojiHiroi insDokojiGLUmemodoshiZB;
            string hyojiCou;
            decimal vol;
            string mojiRT;
            string hiloc;
            string kekZ_LKxLKy;
            var sortmel = new List<Tuple<decimal, decimal, decimal>>();

            //--------------------------------------------------------------
            //根拾い情報を作成する
            //--------------------------------------------------------------
            if (listXMLRenzokuKisoOutput.Count() > 0)
            {
                //基礎情報があった場合追加する
                if (dicDokojiHiroi_TMP.ContainsKey(RCjigyo.根切り独立基礎) == false || dicDokojiHiroi_TMP[RCjigyo.根切り独立基礎].Count() == 0)
                {
                    // This heading row is added only when dicDokojiHiroi_TMP has no non-empty list
                    // under the isolated-footing key, so it is written here only if that list did
                    // not already supply one. It takes HYOJI_JUN 0 as the first row of the list.
                    insDokojiZB = new UdtDokojiHiroi();

                    insDokojiZB.DOKOJI_KEY = null;
                    insDokojiZB.HYOJI_JUN = 0;
                    insDokojiZB.NM = "  基礎";
                    insDokojiZB.CALC_SHIKI = null;
                    insDokojiZB.TOTAL_SHIJI_S = null;
                    insDokojiZB.TOTAL_SHIJI_E = null;
                    insDokojiZB.MEMORY_KIGO = null;
                    insDokojiZB.ZOKUSEI = null;
                    insDokojiZB.CALC_KEKA = null;
                    insDokojiZB.ROW_TOTAL = null;
                    insDokojiZB.TANI_NM = null;
                    insDokojiZB.BUI_CD = null;
                    insDokojiZB.KAMOKU_CD = null;
                    insDokojiZB.KAIPAGE_FLG = null;
                    insDokojiZB.SHITA_KEISEN_FLG = false;
                    insDokojiHiroi.Add(insDokojiZB);
                    // The backfill list gets its own matching heading row so that its rows start
                    // the same way as the excavation list.
                    if (chkGLUmemodoshi(udtDokojiOption))
                    {
                        insDokojiGLUmemodoshiZB = new UdtDokojiHiroi();

                        insDokojiGLUmemodoshiZB.DOKOJI_KEY = null;
                        insDokojiGLUmemodoshiZB.HYOJI_JUN = 0;
                        insDokojiGLUmemodoshiZB.NM = "  基礎";
                        insDokojiGLUmemodoshiZB.CALC_SHIKI = null;
                        insDokojiGLUmemodoshiZB.TOTAL_SHIJI_S = null;
                        insDokojiGLUmemodoshiZB.TOTAL_SHIJI_E = null;
                        insDokojiGLUmemodoshiZB.MEMORY_KIGO = null;
                        insDokojiGLUmemodoshiZB.ZOKUSEI = null;
                        insDokojiGLUmemodoshiZB.CALC_KEKA = null;
                        insDokojiGLUmemodoshiZB.ROW_TOTAL = null;
                        insDokojiGLUmemodoshiZB.TANI_NM = null;
                        insDokojiGLUmemodoshiZB.BUI_CD = null;
                        insDokojiGLUmemodoshiZB.KAMOKU_CD = null;
                        insDokojiGLUmemodoshiZB.KAIPAGE_FLG = null;
                        insDokojiGLUmemodoshiZB.SHITA_KEISEN_FLG = false;
                        insDokojiHiroi_Umemodoshi.Add(insDokojiGLUmemodoshiZB);
                    }
                }
            }

            // Iterates the records for the current kutaiId. The Count() check above does not guard
            // this indexing, so the lookup runs even when that check fails.
            foreach (CAFndRt rt in listXMLRenzokuKisoOutput[kutaiId])
            {
                // Display name is the two axis names, each passed through LeftB with 6, joined by
                // a space and padded to at least 12 characters; after a 4-space indent, two spaces
                // and the type and mark of the footing follow.
                hyojiCou = LeftB(rt.cXname, 6) + " " + LeftB(rt.cYname, 6);
                hyojiCou = hyojiCou.PadRight(12);
                hyojiCou = "    " + hyojiCou + "  " + rt.cSpType + rt.cSpMark;

                // Simple mode writes width*length*depth from the root size; detailed mode (the
                // else branch) spells out each term as a sum in parentheses.
                if (udtDokojiOption.NEKIRI_SHOSAI_SHIKI_CREATE_FLG == false)
                {
                    // A blank cAlRtudLine counts as 0; non-numeric text makes decimal.Parse throw.
                    // Worked example: cAlRtudLine "1200", dConcThk 50, dGravelThk 60 give vol
                    // 1310, which becomes 1.31 after the division by 1000 below.
                    if (decimal.Parse(string.IsNullOrEmpty(rt.cAlRtudLine) ? "0" : rt.cAlRtudLine) > 0)
                    {
                        vol = decimal.Parse(string.IsNullOrEmpty(rt.cAlRtudLine) ? "0" : rt.cAlRtudLine) + (decimal)rt.dConcThk + (decimal)rt.dGravelThk;
                    }
                    else if (rt.dRootDeep != 0)
                    {
                        // With no usable cAlRtudLine, the ground-line depth is used, but only when
                        // dRootDeep is non-zero; otherwise depth is 0 and the formula multiplies
                        // by zero.
                        vol = (decimal)(rt.dGlFudLine + rt.dConcThk + rt.dGravelThk);
                    }
                    else
                    {
                        vol = 0;
                    }
                    // The rounding option only picks between the two format strings; the values
                    // themselves are the millimetre sizes divided by 1000.
                    if (udtDokojiOption.NEKIRI_MARUME_FLG == false)
                    {
                        ConvertDecKeisaRootFford = ((decimal)rt.dRootSize[0] / 1000.0M).ToString(stFORMAT_KEISAN);
                        ConvertDecKeisaRootFwid = ((decimal)rt.dRootSize[1] / 1000.0M).ToString(stFORMAT_KEISAN);
                        ConvertDecKeisaKarmCford = (vol / 1000.0M).ToString(stFORMAT_KEISAN);
                    }
                    else
                    {
                        ConvertDecKeisaRootFford = ((decimal)rt.dRootSize[0] / 1000.0M).ToString(stFORMAT_KEISAN_RESULT);
                        ConvertDecKeisaRootFwid = ((decimal)rt.dRootSize[1] / 1000.0M).ToString(stFORMAT_KEISAN_RESULT);
                        ConvertDecKeisaKarmCford = (vol / 1000.0M).ToString(stFORMAT_KEISAN_RESULT);
                    }
                    // A negative depth is parenthesised so the formula reads like
                    // 1.20*15.00*(-0.30) rather than ending in *-0.30.
                    hiloc = vol < 0 ? "(" + ConvertDecKeisaKarmCford + ")" : ConvertDecKeisaKarmCford;
                    shiki =
                        ConvertDecKeisaRootFford +
                        "*" +
                        ConvertDecKeisaRootFwid +
                        "*" +
                        hiloc;
                    // The backfill formula reuses the same width and length strings but takes its
                    // height term from getShikiGLUmemodoshi, which does not depend on this
                    // footing.
                    if (chkGLUmemodoshi(udtDokojiOption))
                    {
                        shikiGLu =
                        ConvertDecKeisaRootFford +
                        "*" +
                        ConvertDecKeisaRootFwid +
                        "*" +
                        getShikiGLUmemodoshi(udtDokojiOption);
                    }
                }
                else
                {
                    //明細表記
                    ConvertDecKeisaAFndW = ((decimal)rt.dAFndW / 1000.0M).ToString(stFORMAT_KEISAN);

                    // Detailed mode always uses stFORMAT_KEISAN regardless of NEKIRI_MARUME_FLG.
                    // The width term is dAFndW plus dOutSize[0] and dOutSize[1].
                    ConvertDecKeisaOutSizeFy = ((decimal)rt.dOutSize[0] / 1000.0M).ToString(stFORMAT_KEISAN);
                    ConvertDecKeisaOutSizeFx = ((decimal)rt.dOutSize[1] / 1000.0M).ToString(stFORMAT_KEISAN);
                    //LKLx LKLy が入っていたら
                    //LKx,LKy を使用する
                    if (rt.dRootSize[1] != 0 && rt.dAFndLen + rt.dOutSize[2] + rt.dOutSize[3] != rt.dRootSize[1])
                    {
                        // When dRootSize[1] is set and differs from dAFndLen + dOutSize[2] +
                        // dOutSize[3], the root length replaces the whole sum. Example: dAFndLen
                        // 10000 with 300 and 300 gives 10600; a root length of 11000 makes the
                        // term (11.00+0.00+0.00).
                        ConvertDecKeisaAFndL = ((decimal)rt.dRootSize[1] / 1000.0M).ToString(stFORMAT_KEISAN);
                        ConvertDecKeisaOutSizeSx = "0.00";
                        ConvertDecKeisaOutSizeSy = "0.00";
                    }
                    else
                    {
                        ConvertDecKeisaAFndL = ((decimal)rt.dAFndLen / 1000.0M).ToString(stFORMAT_KEISAN);
                        ConvertDecKeisaOutSizeSx = ((decimal)rt.dOutSize[2] / 1000.0M).ToString(stFORMAT_KEISAN);
                        ConvertDecKeisaOutSizeSy = ((decimal)rt.dOutSize[3] / 1000.0M).ToString(stFORMAT_KEISAN);
                    }
                    // Unlike the simple branch, dRootDeep is not checked here; the ground-line
                    // depth is used whenever cAlRtudLine is blank or not positive.
                    if (decimal.Parse(string.IsNullOrEmpty(rt.cAlRtudLine) ? "0" : rt.cAlRtudLine) > 0)
                    {
                        ConvertDecKeisaAlRtudLine = (decimal.Parse(string.IsNullOrEmpty(rt.cAlRtudLine) ? "0" : rt.cAlRtudLine) / 1000.0M).ToString(stFORMAT_KEISAN);
                    }
                    else
                    {
                        ConvertDecKeisaAlRtudLine = ((decimal)rt.dGlFudLine / 1000.0M).ToString(stFORMAT_KEISAN);
                    }
                    ConvertDecKeisaConcThk = ((decimal)rt.dConcThk / 1000.0M).ToString(stFORMAT_KEISAN);
                    ConvertDecKeisaGravelThk = ((decimal)rt.dGravelThk / 1000.0M).ToString(stFORMAT_KEISAN);
                    // Concrete and gravel thicknesses are summed before formatting, so the height
                    // term has two parts, e.g. (1.20+0.11).
                    kekZ_LKxLKy = ((decimal)(rt.dConcThk + rt.dGravelThk) / 1000.0M).ToString(stFORMAT_KEISAN);
                    ztsu = "(" + ConvertDecKeisaAFndW + "+" + ConvertDecKeisaOutSizeFy + "+" + ConvertDecKeisaOutSizeFx + ")";
                    ztsuWR = "(" + ConvertDecKeisaAFndL + "+" + ConvertDecKeisaOutSizeSx + "+" + ConvertDecKeisaOutSizeSy + ")";
                    hiloc = "(" + ConvertDecKeisaAlRtudLine + "+" + kekZ_LKxLKy + ")";

                    // Gives a formula such as (0.60+0.30+0.30)*(10.00+0.30+0.30)*(1.20+0.11).
                    shiki = ztsu + "*" + ztsuWR + "*" + hiloc;

                    if (chkGLUmemodoshi(udtDokojiOption))
                    {
                        shikiGLu = ztsu + "*" + ztsuWR + "*" + getShikiGLUmemodoshi(udtDokojiOption);
                    }
                }

                //根切り記号より深さ別の合計を作成する
                mojiRT = null;

                // With the depth-subtotal option on, the depth string is passed to
                // writeNegiriFukasaBetsu with "H" and the result is stored as the row attribute;
                // otherwise the attribute is empty.
                if (udtDokojiOption.NEKIRI_FUKASA_BETSU_SHOKEI_ROW_CREATE_FLG == true)
                {
                    if (udtDokojiOption.NEKIRI_SHOSAI_SHIKI_CREATE_FLG == false)
                    {
                        mojiRT = ConvertDecKeisaKarmCford;
                    }
                    else
                    {
                        // The three terms are re-parsed from their already formatted strings, so
                        // the depth is the sum of rounded values; 1.20, 0.05 and 0.06 give 1.31.
                        mojiRT = (decimal.Parse(string.IsNullOrEmpty(ConvertDecKeisaAlRtudLine) ? "0" : ConvertDecKeisaAlRtudLine) +
                                                    decimal.Parse(string.IsNullOrEmpty(ConvertDecKeisaConcThk) ? "0" : ConvertDecKeisaConcThk) +
                                                    decimal.Parse(string.IsNullOrEmpty(ConvertDecKeisaGravelThk) ? "0" : ConvertDecKeisaGravelThk)).ToString(stFORMAT_KEISAN);
                    }

                    // In simple mode mojiRT is the same depth string used in the formula,
                    // including rounding by NEKIRI_MARUME_FLG but without the parentheses added
                    // for negatives.
                    ConvertDecWriteNegiriFukasaBetsu = writeNegiriFukasaBetsu("H",
                               mojiRT);
                }
                else
                {
                    ConvertDecWriteNegiriFukasaBetsu = "";
                }

                insDokojiZB = new UdtDokojiHiroi();

                insDokojiZB.DOKOJI_KEY = null;
                // HYOJI_JUN is the list count before adding, so it equals the row's zero-based
                // position in insDokojiHiroi.
                insDokojiZB.HYOJI_JUN = insDokojiHiroi.Count();
                insDokojiZB.NM = hyojiCou;
                insDokojiZB.CALC_SHIKI = shiki;
                insDokojiZB.TOTAL_SHIJI_S = null;
                insDokojiZB.TOTAL_SHIJI_E = null;
                insDokojiZB.MEMORY_KIGO = null;
                // ZOKUSEI carries the depth-subtotal attribute, which is an empty string when the
                // option is off.
                insDokojiZB.ZOKUSEI = ConvertDecWriteNegiriFukasaBetsu;
                insDokojiZB.CALC_KEKA = null;
                insDokojiZB.ROW_TOTAL = null;
                insDokojiZB.TANI_NM = stTANI_RYUBEI;
                insDokojiZB.BUI_CD = null;
                insDokojiZB.KAMOKU_CD = null;
                insDokojiZB.KAIPAGE_FLG = null;
                insDokojiZB.SHITA_KEISEN_FLG = false;


                // The backfill row below takes its HYOJI_JUN from its own list, so the two
                // positions can differ once adjustment rows have been added to the main list only.
                insDokojiHiroi.Add(insDokojiZB);
                //④用の計算式も作成する
                if (chkGLUmemodoshi(udtDokojiOption))
                {
                    insDokojiGLUmemodoshiZB = new UdtDokojiHiroi();

                    insDokojiGLUmemodoshiZB.DOKOJI_KEY = null;
                    insDokojiGLUmemodoshiZB.HYOJI_JUN = insDokojiHiroi_Umemodoshi.Count();
                    insDokojiGLUmemodoshiZB.NM = hyojiCou;
                    insDokojiGLUmemodoshiZB.CALC_SHIKI = shikiGLu;
                    insDokojiGLUmemodoshiZB.TOTAL_SHIJI_S = null;
                    insDokojiGLUmemodoshiZB.TOTAL_SHIJI_E = null;
                    insDokojiGLUmemodoshiZB.MEMORY_KIGO = null;
                    insDokojiGLUmemodoshiZB.ZOKUSEI = ConvertDecWriteNegiriFukasaBetsu;
                    insDokojiGLUmemodoshiZB.CALC_KEKA = null;
                    insDokojiGLUmemodoshiZB.ROW_TOTAL = null;
                    insDokojiGLUmemodoshiZB.TANI_NM = stTANI_RYUBEI;
                    insDokojiGLUmemodoshiZB.BUI_CD = null;
                    insDokojiGLUmemodoshiZB.KAMOKU_CD = null;
                    insDokojiGLUmemodoshiZB.KAIPAGE_FLG = null;
                    insDokojiGLUmemodoshiZB.SHITA_KEISEN_FLG = false;
                    insDokojiHiroi_Umemodoshi.Add(insDokojiGLUmemodoshiZB);
                }
                //外部突端を設定
                sortmel = new List<Tuple<decimal, decimal, decimal>>();
                // Five edit points (X, Y, depth) are read from indexes 0 to 4, so each cEdit array
                // needs at least five elements; blank entries become 0 and non-numeric ones throw.
                sortmel.Add(Tuple.Create(decimal.Parse(string.IsNullOrEmpty(rt.cEditX[0]) ? "0" : rt.cEditX[0])
                                         , decimal.Parse(string.IsNullOrEmpty(rt.cEditY[0]) ? "0" : rt.cEditY[0])
                                         , decimal.Parse(string.IsNullOrEmpty(rt.cEditDeep[0]) ? "0" : rt.cEditDeep[0])));
                sortmel.Add(Tuple.Create(decimal.Parse(string.IsNullOrEmpty(rt.cEditX[1]) ? "0" : rt.cEditX[1])
                                         , decimal.Parse(string.IsNullOrEmpty(rt.cEditY[1]) ? "0" : rt.cEditY[1])
                                         , decimal.Parse(string.IsNullOrEmpty(rt.cEditDeep[1]) ? "0" : rt.cEditDeep[1])));
                sortmel.Add(Tuple.Create(decimal.Parse(string.IsNullOrEmpty(rt.cEditX[2]) ? "0" : rt.cEditX[2])
                                         , decimal.Parse(string.IsNullOrEmpty(rt.cEditY[2]) ? "0" : rt.cEditY[2])
                                         , decimal.Parse(string.IsNullOrEmpty(rt.cEditDeep[2]) ? "0" : rt.cEditDeep[2])));
                sortmel.Add(Tuple.Create(decimal.Parse(string.IsNullOrEmpty(rt.cEditX[3]) ? "0" : rt.cEditX[3])
                                         , decimal.Parse(string.IsNullOrEmpty(rt.cEditY[3]) ? "0" : rt.cEditY[3])
                                         , decimal.Parse(string.IsNullOrEmpty(rt.cEditDeep[3]) ? "0" : rt.cEditDeep[3])));
                sortmel.Add(Tuple.Create(decimal.Parse(string.IsNullOrEmpty(rt.cEditX[4]) ? "0" : rt.cEditX[4])
                                         , decimal.Parse(string.IsNullOrEmpty(rt.cEditY[4]) ? "0" : rt.cEditY[4])
                                         , decimal.Parse(string.IsNullOrEmpty(rt.cEditDeep[4]) ? "0" : rt.cEditDeep[4])));

                // The rows returned by createNegiriAdjust are appended only to the excavation
                // list, never to the backfill list; it receives the current count of that list.
                foreach (UdtDokojiHiroi uZB in createNegiriAdjust(sortmel, insDokojiHiroi.Count()))
                {
                    insDokojiHiroi.Add(uZB);
                }
                // A rubble row is written per footing only when rubble is not totalled separately
                // and nRpCalc is exactly 1.
                if (udtDokojiOption.RUBBLE_BETSU_SHUKEI_FLG == false && rt.nRpCalc == 1)
                {
                    string kikiLapRT = null;
                    string kikiLapWR = null;
                    string kikiLapGN = null;
                    // Each rubble extent adds both outer sizes on both sides. Example: dAFndW 600
                    // with dRpOutSize 100 and 50 gives 600 + 150*2 = 900, so 0.90.
                    kikiLapRT = ((decimal)(rt.dAFndW + (rt.dRpOutSize[0] + rt.dRpOutSize[1]) * 2) / 1000.0M).ToString(stFORMAT_KEISAN);
                    kikiLapWR = ((decimal)(rt.dAFndLen + (rt.dRpOutSize[0] + rt.dRpOutSize[1]) * 2) / 1000.0M).ToString(stFORMAT_KEISAN);
                    kikiLapGN = ((decimal)(rt.dRpH) / 1000.0M).ToString(stFORMAT_KEISAN);

                    // Only the length and height terms are parenthesised when negative; the width
                    // term is written as is.
                    if (kikiLapWR.Length > 0 && kikiLapWR[0] == '-')
                    {
                        kikiLapWR = "(" + kikiLapWR + ")";
                    }
                    if (kikiLapGN.Length > 0 && kikiLapGN[0] == '-')
                    {
                        kikiLapGN = "(" + kikiLapGN + ")";
                    }
                    shiki = kikiLapRT + "*" + kikiLapWR + "*" + kikiLapGN;

                    if (chkGLUmemodoshi(udtDokojiOption))
                    {
                        shikiGLu = kikiLapRT + "*" + kikiLapWR + "*" + getShikiGLUmemodoshi(udtDokojiOption);
                    }
                    // Unlike the main row, the rubble attribute is always computed, with "R" and
                    // the rubble height, whatever the depth-subtotal option; ztsu is reused here
                    // to hold that attribute.
                    ztsu = writeNegiriFukasaBetsu("R",
                                   kikiLapGN);
                    insDokojiZB = new UdtDokojiHiroi();

                    insDokojiZB.DOKOJI_KEY = null;
                    insDokojiZB.HYOJI_JUN = insDokojiHiroi.Count();
                    // The rubble row's name is a fixed indented label, so it shows under the
                    // footing's name line.
                    insDokojiZB.NM = "                    (ﾗｯﾌﾟﾙ)";
                    insDokojiZB.CALC_SHIKI = shiki;
                    insDokojiZB.TOTAL_SHIJI_S = null;
                    insDokojiZB.TOTAL_SHIJI_E = null;
                    insDokojiZB.MEMORY_KIGO = null;
                    insDokojiZB.ZOKUSEI = ztsu;
                    insDokojiZB.CALC_KEKA = null;
                    insDokojiZB.ROW_TOTAL = null;
                    insDokojiZB.TANI_NM = stTANI_RYUBEI;
                    insDokojiZB.BUI_CD = null;
                    insDokojiZB.KAMOKU_CD = null;
                    insDokojiZB.KAIPAGE_FLG = null;
                    insDokojiZB.SHITA_KEISEN_FLG = false;


                    insDokojiHiroi.Add(insDokojiZB);
                    //④用の計算式も作成する
                    if (chkGLUmemodoshi(udtDokojiOption))
                    {
                        insDokojiGLUmemodoshiZB = new UdtDokojiHiroi();

                        insDokojiGLUmemodoshiZB.DOKOJI_KEY = null;
                        insDokojiGLUmemodoshiZB.HYOJI_JUN = insDokojiHiroi_Umemodoshi.Count();
                        insDokojiGLUmemodoshiZB.NM = "                    (ﾗｯﾌﾟﾙ)";
                        insDokojiGLUmemodoshiZB.CALC_SHIKI = shikiGLu;
                        insDokojiGLUmemodoshiZB.TOTAL_SHIJI_S = null;
                        insDokojiGLUmemodoshiZB.TOTAL_SHIJI_E = null;
                        insDokojiGLUmemodoshiZB.MEMORY_KIGO = null;
                        insDokojiGLUmemodoshiZB.ZOKUSEI = ztsu;
                        insDokojiGLUmemodoshiZB.CALC_KEKA = null;
                        insDokojiGLUmemodoshiZB.ROW_TOTAL = null;
                        insDokojiGLUmemodoshiZB.TANI_NM = stTANI_RYUBEI;
                        insDokojiGLUmemodoshiZB.BUI_CD = null;
                        insDokojiGLUmemodoshiZB.KAMOKU_CD = null;
                        insDokojiGLUmemodoshiZB.KAIPAGE_FLG = null;
                        insDokojiGLUmemodoshiZB.SHITA_KEISEN_FLG = false;
                        insDokojiHiroi_Umemodoshi.Add(insDokojiGLUmemodoshiZB);
                    }
                }

                //重なり情報を追加する
                foreach (CAFndRtOv ov in rt.COv)
                {
                    // Each overlap becomes a row with a leading minus so that the doubly counted
                    // volume is subtracted from the total.
                    if (udtDokojiOption.NEKIRI_SHOSAI_SHIKI_CREATE_FLG == false)
                    {
                        if (udtDokojiOption.NEKIRI_MARUME_FLG == false)
                        {
                            // dOvlapLeng values are divided by a decimal literal without a cast,
                            // so they are already decimal, while dOvlapHeight needs the cast.
                            ConvertDecKeisaRootFford = (ov.dOvlapLeng[0] / 1000.0M).ToString(stFORMAT_KEISAN);
                            ConvertDecKeisaRootFwid = (ov.dOvlapLeng[1] / 1000.0M).ToString(stFORMAT_KEISAN);
                            ConvertDecKeisaAlRtudLine = ((decimal)ov.dOvlapHeight / 1000.0M).ToString(stFORMAT_KEISAN);
                        }
                        else
                        {
                            ConvertDecKeisaRootFford = (ov.dOvlapLeng[0] / 1000.0M).ToString(stFORMAT_KEISAN_RESULT);
                            ConvertDecKeisaRootFwid = (ov.dOvlapLeng[1] / 1000.0M).ToString(stFORMAT_KEISAN_RESULT);
                            ConvertDecKeisaAlRtudLine = ((decimal)ov.dOvlapHeight / 1000.0M).ToString(stFORMAT_KEISAN_RESULT);
                        }
                        shiki =
                            "-" +
                            ConvertDecKeisaRootFford + "*" +
                            ConvertDecKeisaRootFwid + "*" +
                            ConvertDecKeisaAlRtudLine;
                        if (chkGLUmemodoshi(udtDokojiOption))
                        {
                            shikiGLu =
                               "-" +
                               ConvertDecKeisaRootFford + "*" +
                               ConvertDecKeisaRootFwid + "*" +
                               getShikiGLUmemodoshi(udtDokojiOption);
                        }
                    }
                    //明細表記
                    else
                    {
                        // Detailed mode formats the overlap with stFORMAT_KEISAN only, ignoring
                        // the rounding option.
                        ConvertDecKeisaRootFford = (ov.dOvlapLeng[0] / 1000.0M).ToString(stFORMAT_KEISAN);
                        ConvertDecKeisaRootFwid = (ov.dOvlapLeng[1] / 1000.0M).ToString(stFORMAT_KEISAN);
                        ConvertDecKeisaAlRtudLine = ((decimal)ov.dOvlapHeight / 1000.0M).ToString(stFORMAT_KEISAN);
                        // When cAlRtudLine is positive, the overlap height is replaced by the
                        // footing's full depth including concrete and gravel; otherwise the
                        // overlap's own height stays.
                        if (decimal.Parse(string.IsNullOrEmpty(rt.cAlRtudLine) ? "0" : rt.cAlRtudLine) > 0)
                        {
                            ConvertDecKeisaAlRtudLine = ((decimal.Parse(string.IsNullOrEmpty(rt.cAlRtudLine) ? "0" : rt.cAlRtudLine) + (decimal)rt.dConcThk + (decimal)rt.dGravelThk) / 1000.0M).ToString(stFORMAT_KEISAN);
                        }
                        shiki =
                           "-" +
                           ConvertDecKeisaRootFford + "*" +
                           ConvertDecKeisaRootFwid + "*" +
                           ConvertDecKeisaAlRtudLine;

                        if (chkGLUmemodoshi(udtDokojiOption))
                        {
                            shikiGLu =
                               "-" +
                               ConvertDecKeisaRootFford + "*" +
                               ConvertDecKeisaRootFwid + "*" +
                               getShikiGLUmemodoshi(udtDokojiOption);
                        }
                    }

                    //追加を選択した際に計算項目「深さ別」に作成
                    ztsu = null;

                    if (udtDokojiOption.NEKIRI_FUKASA_BETSU_SHOKEI_ROW_CREATE_FLG == true)
                    {
                        // The depth attribute for an overlap uses the height written in its
                        // formula, which in detailed mode may be the replaced full depth.
                        mojiRT = ConvertDecKeisaAlRtudLine;
                        ztsu = writeNegiriFukasaBetsu("H", mojiRT);
                    }
                    else
                    {
                        ztsu = "";
                    }

                    insDokojiZB = new UdtDokojiHiroi();

                    insDokojiZB.DOKOJI_KEY = null;
                    insDokojiZB.HYOJI_JUN = insDokojiHiroi.Count();
                    // NM is null so the overlap row carries no name and reads as a continuation of
                    // the footing above it.
                    insDokojiZB.NM = null;
                    insDokojiZB.CALC_SHIKI = shiki;
                    insDokojiZB.TOTAL_SHIJI_S = null;
                    insDokojiZB.TOTAL_SHIJI_E = null;
                    insDokojiZB.MEMORY_KIGO = null;
                    insDokojiZB.ZOKUSEI = ztsu;
                    insDokojiZB.CALC_KEKA = null;
                    insDokojiZB.ROW_TOTAL = null;
                    insDokojiZB.TANI_NM = stTANI_RYUBEI;
                    insDokojiZB.BUI_CD = null;
                    insDokojiZB.KAMOKU_CD = null;
                    insDokojiZB.KAIPAGE_FLG = null;
                    insDokojiZB.SHITA_KEISEN_FLG = false;


                    insDokojiHiroi.Add(insDokojiZB);
                    //④用の計算式も作成する
                    if (chkGLUmemodoshi(udtDokojiOption))
                    {
                        insDokojiGLUmemodoshiZB = new UdtDokojiHiroi();

                        insDokojiGLUmemodoshiZB.DOKOJI_KEY = null;
                        insDokojiGLUmemodoshiZB.HYOJI_JUN = insDokojiHiroi_Umemodoshi.Count();
                        insDokojiGLUmemodoshiZB.NM = null;
                        insDokojiGLUmemodoshiZB.CALC_SHIKI = shikiGLu;
                        insDokojiGLUmemodoshiZB.TOTAL_SHIJI_S = null;
                        insDokojiGLUmemodoshiZB.TOTAL_SHIJI_E = null;
                        insDokojiGLUmemodoshiZB.MEMORY_KIGO = null;
                        insDokojiGLUmemodoshiZB.ZOKUSEI = ztsu;
                        insDokojiGLUmemodoshiZB.CALC_KEKA = null;
                        insDokojiGLUmemodoshiZB.ROW_TOTAL = null;
                        insDokojiGLUmemodoshiZB.TANI_NM = stTANI_RYUBEI;
                        insDokojiGLUmemodoshiZB.BUI_CD = null;
                        insDokojiGLUmemodoshiZB.KAMOKU_CD = null;
                        insDokojiGLUmemodoshiZB.KAIPAGE_FLG = null;
                        insDokojiGLUmemodoshiZB.SHITA_KEISEN_FLG = false;
                        insDokojiHiroi_Umemodoshi.Add(insDokojiGLUmemodoshiZB);
                    }
                }
            }

            // The indexer replaces any list already stored under this key, so repeated calls keep
            // only the latest rows.
            dicDokojiHiroi_TMP[RCjigyo.根切り連続基礎計算] = insDokojiHiroi;
            if (chkGLUmemodoshi(udtDokojiOption))
            {
                // The backfill list is stored only under the same chkGLUmemodoshi condition used
                // while filling it; otherwise any earlier entry under that key is left untouched.
                dicDokojiHiroi_TMP[RCjigyo.埋戻し根切り連続基礎計算] = insDokojiHiroi_Umemodoshi;
            }
            // Always true at this point, since the only false return is the missing-option check
            // above.
            return negiriIchiranFlg;
        }
    }
}
