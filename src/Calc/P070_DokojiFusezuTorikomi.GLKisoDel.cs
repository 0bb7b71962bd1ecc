/*
 * Builds the takeoff rows for deleted foundations. Each deleted independent footing, then each
 * deleted continuous footing, is matched by lID to its normal record. Its section data is then
 * looked up in the list index by floor sequence and mark, and a row with a label and a
 * multiplication formula string is appended. A single "  基礎" heading row goes first unless the GL
 * concrete foundation output entry in dicDokojiHiroi_TMP already holds rows, so that entry must be
 * filled before this method runs for the heading to be left out. The finished list is stored under
 * the deletion key of the same dictionary, and the returned count treats a heading-only list as
 * zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Linq;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using K_RC_SERVER.Calc;


namespace K_RC_SERVER.Calc
{
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {

        #region 地中梁情報読込(GL_コン基礎)

        /// <summary>
        /// 削除された基礎の拾い出しデータを作成する
        /// </summary>
        /// <returns>作成した行数（見出し行のみの場合は0）</returns>
        private int inputGL_KisoDel()
        {
            // Rows collect here in output order; each row's HYOJI_JUN is the list count just
            // before it is added, so positions run 0, 1, 2 and so on.
            List<UdtDokojiHiroi> ListWK_UdtDokojiHiroi = new List<UdtDokojiHiroi>();

            string tmp_szMojiretsu_1, tmp_szMojiretsu_2;
            int WK_tmp_KaiSeq = 0;
            // Shared by both loops, so the heading is considered at most once per independent pass
            // and never added twice.
            bool blnChkOneFlg = false;

            // *****（通常）独立フーチング－削除データの読み込み ********
            foreach (var WK_tmp_Data in listXMLDokuritsuKisoDelete)
            {
                // A deleted entry is used only for its lID; the label and section data come from
                // the normal footing with the same lID, the first one when several match.
                var WK_tmp_Normaru_Dokuritsu = listXMLNormalDokuritsuKiso.Where(y => y.lID == WK_tmp_Data.lID).FirstOrDefault();

                // A deleted entry with no normal counterpart produces no row at all, not even the
                // heading.
                if (WK_tmp_Normaru_Dokuritsu != null)
                {
                    // KEY_KAI_SEQでひもづけ
                    WK_tmp_KaiSeq = getKaiSEQ(WK_tmp_Normaru_Dokuritsu.cVfloor);

                    // FUNDATIONLISTINDEXより検索
                    UdtDokuritsuKisoListIndex render_detail = dojReadDokojiFusezuData.DokuritsuKisoListIndex
                        .Where(y => y.KAI_SEQ == WK_tmp_KaiSeq && y.KIGO == WK_tmp_Normaru_Dokuritsu.cSpMark).FirstOrDefault();

                    // 1度だけコン基礎を挿入するフラグ
                    if (!blnChkOneFlg)
                    {
                        // The heading is skipped when the GL output list already has rows; the
                        // flag is set either way, so this check runs only for the first matched
                        // footing.
                        if (!dicDokojiHiroi_TMP.ContainsKey(RCjigyo.GLコン基礎_出力) || dicDokojiHiroi_TMP[RCjigyo.GLコン基礎_出力].Count() == 0)
                        {
                            UdtDokojiHiroi WK_UdtDokojiHiroi_001 = new UdtDokojiHiroi()
                            {
                                DOKOJI_KEY = null,
                                HYOJI_JUN = ListWK_UdtDokojiHiroi.Count(),
                                NM = "  基礎",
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
                                SHITA_KEISEN_FLG = false
                            };
                            ListWK_UdtDokojiHiroi.Add(WK_UdtDokojiHiroi_001);
                        }
                        blnChkOneFlg = true;
                    }

                    // Label: the X and Y grid names, each cut with LeftB to 6, joined by a space
                    // and padded to 12 characters, then the footing mark after "  F". For X "X1",
                    // Y "Y2" and mark "1" the name is four spaces, "X1 Y2" padded to 12, then "
                    // F1".
                    string spKigo = LeftB(WK_tmp_Normaru_Dokuritsu.cXname, 6) + " " + LeftB(WK_tmp_Normaru_Dokuritsu.cYname, 6);
                    spKigo = spKigo.PadRight(12);

                    tmp_szMojiretsu_1 = "    " + spKigo + "  F" + WK_tmp_Normaru_Dokuritsu.cSpMark;

                    // Only a plain shape (KEIJO_KBN of one space) with a nonzero second height
                    // uses the two-part formula. A missing index entry, any other shape code, or a
                    // null or zero TAKASA_2 falls to the single-product formula below.
                    if (render_detail != null && render_detail.KEIJO_KBN == " " && (render_detail.DANMEN_TAKASA_2_METER ?? 0) != 0)
                    {
                        decimal WK_tmp_1 = 0, WK_tmp_4 = 0;

                        WK_tmp_1 = render_detail.DANMEN_CHOHEN_2_METER ?? 0;
                        WK_tmp_4 = render_detail.DANMEN_TANPEN_2_METER ?? 0;

                        // First term is short side 1 times long side 1 times height 1 minus height
                        // 2; if height 1 is null the lifted subtraction is null and that factor
                        // shows 0.
                        var WK_tmp_2 = (render_detail.DANMEN_TANPEN_1_METER ?? 0).ToString(stFORMAT_KEISAN_RESULT);
                        var WK_tmp_5 = (render_detail.DANMEN_CHOHEN_1_METER ?? 0).ToString(stFORMAT_KEISAN_RESULT);
                        var WK_tmp_6 = ((render_detail.DANMEN_TAKASA_1_METER -
                            render_detail.DANMEN_TAKASA_2_METER) ?? 0).ToString(stFORMAT_KEISAN_RESULT);
                        // Second term is height 2 over 6 times 1.00 times the bracket below, which
                        // for sides a, b (set 1) and a', b' (set 2) is (2a + a')b + (2a' + a)b'.
                        var WK_tmp_7 = ((decimal)(render_detail.DANMEN_TAKASA_2_METER ?? 0) / 6.0m).ToString(stFORMAT_KEISAN_RESULT);

                        // Example: short 1 = 2, long 1 = 3, short 2 = 1, long 2 = 1.5, heights 1.0
                        // and 0.4 give 2*3*0.6 + (0.4/6)*1.00*21, since (2*2 + 1)*3 + (2*1 +
                        // 2)*1.5 = 15 + 6 = 21.
                        var WK_tmp_x = (2.0m * (render_detail.DANMEN_TANPEN_1_METER ?? 0) + WK_tmp_4) * (render_detail.DANMEN_CHOHEN_1_METER ?? 0) +
                            (2.0m * WK_tmp_4 + (render_detail.DANMEN_TANPEN_1_METER ?? 0)) * WK_tmp_1;

                        var WK_tmp_8 = WK_tmp_x.ToString(stFORMAT_KEISAN_RESULT);

                        tmp_szMojiretsu_2 = WK_tmp_2 + "*" + WK_tmp_5 + "*" + WK_tmp_6 + "+" + WK_tmp_7 + "*1.00*" + WK_tmp_8;
                    }
                    else
                    {
                        decimal WK_tmp1 = 0;
                        decimal WK_tmp3 = 0;

                        // With no index entry the switch value is null and reaches default, so
                        // both factors stay 0 and the height below is 0 too.
                        switch (render_detail?.KEIJO_KBN)
                        {
                            // Plain shape whose second height is null or 0: a straight block of
                            // short side times long side.
                            case " ":
                                WK_tmp1 = (render_detail.DANMEN_TANPEN_1_METER ?? 0);
                                WK_tmp3 = (render_detail.DANMEN_CHOHEN_1_METER ?? 0);
                                break;
                            // Shape A halves the short side, giving half of the rectangle.
                            case "A":
                                WK_tmp1 = (render_detail.DANMEN_TANPEN_1_METER ?? 0) / 2;
                                WK_tmp3 = (render_detail.DANMEN_CHOHEN_1_METER ?? 0);
                                break;
                            case "B":
                                // Shapes B to F put the whole plan area into the first factor and
                                // set the second to 1; any null dimension makes the lifted
                                // arithmetic null and the area 0. B is the rectangle minus half of
                                // short 2 times long 2.
                                WK_tmp1 = ((render_detail.DANMEN_TANPEN_1_METER * render_detail.DANMEN_CHOHEN_1_METER)
                                    - (render_detail.DANMEN_TANPEN_2_METER / 2) * render_detail.DANMEN_CHOHEN_2_METER) ?? 0;
                                WK_tmp3 = 1;
                                break;
                            case "C":
                                // C is the rectangle minus short 2 times the long-side difference,
                                // halved.
                                WK_tmp1 = ((render_detail.DANMEN_TANPEN_1_METER * render_detail.DANMEN_CHOHEN_1_METER)
                                    - render_detail.DANMEN_TANPEN_2_METER
                                    * (render_detail.DANMEN_CHOHEN_1_METER - render_detail.DANMEN_CHOHEN_2_METER) / 2) ?? 0;
                                WK_tmp3 = 1;
                                break;
                            case "D":
                                // D is the trapezoid of long 1 and long 2 over short 2, plus (2 ×
                                // long 1 − long 2) times the remaining short length, halved.
                                WK_tmp1 = ((render_detail.DANMEN_CHOHEN_1_METER + render_detail.DANMEN_CHOHEN_2_METER)
                                    * render_detail.DANMEN_TANPEN_2_METER / 2
                                    + (render_detail.DANMEN_CHOHEN_1_METER * 2 - render_detail.DANMEN_CHOHEN_2_METER)
                                    * (render_detail.DANMEN_TANPEN_1_METER - render_detail.DANMEN_TANPEN_2_METER) / 2) ?? 0;
                                WK_tmp3 = 1;
                                break;
                            case "E":
                                // E is half of short 1 times the sum of the two long sides.
                                WK_tmp1 = (render_detail.DANMEN_TANPEN_1_METER / 2
                                    * (render_detail.DANMEN_CHOHEN_1_METER + render_detail.DANMEN_CHOHEN_2_METER)) ?? 0;
                                WK_tmp3 = 1;
                                break;
                            case "F":
                                // F is half of short 1 times (long 1 + long 2) plus short 2 times
                                // the long-side difference.
                                WK_tmp1 = ((render_detail.DANMEN_TANPEN_1_METER * render_detail.DANMEN_CHOHEN_1_METER
                                    + render_detail.DANMEN_TANPEN_1_METER * render_detail.DANMEN_CHOHEN_2_METER
                                    + render_detail.DANMEN_TANPEN_2_METER
                                    * (render_detail.DANMEN_CHOHEN_1_METER - render_detail.DANMEN_CHOHEN_2_METER)) / 2) ?? 0;
                                WK_tmp3 = 1;
                                break;
                            default:
                                break;
                        }

                        // The height factor is always height 1 here; the first two factors use
                        // stFORMAT_KEISAN while the height uses stFORMAT_KEISAN_RESULT.
                        var WK_tmp_X = render_detail?.DANMEN_TAKASA_1_METER ?? 0;

                        tmp_szMojiretsu_2 = WK_tmp1.ToString(stFORMAT_KEISAN) + "*" + WK_tmp3.ToString(stFORMAT_KEISAN) + "*" + WK_tmp_X.ToString(stFORMAT_KEISAN_RESULT);
                    }

                    // The row carries only the label and formula; totals, codes, units and flags
                    // stay null or false.
                    UdtDokojiHiroi WK_UdtDokojiHiroi_002 = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = ListWK_UdtDokojiHiroi.Count(),
                        NM = tmp_szMojiretsu_1,
                        CALC_SHIKI = tmp_szMojiretsu_2,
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
                        SHITA_KEISEN_FLG = false
                    };
                    ListWK_UdtDokojiHiroi.Add(WK_UdtDokojiHiroi_002);
                }
            }

            // *****（通常）連続フーチング－削除データの読み込み ********
            foreach (var WK_tmp_Data in listXMLRenzokuKisoDelete)
            {
                // Same lookup as for independent footings: first normal continuous footing with
                // the deleted entry's lID, skipped entirely when none matches.
                var WK_tmp_Normaru_Renzoku = listXMLNormalRenzokuKiso.Where(y => y.lID == WK_tmp_Data.lID).FirstOrDefault();

                if (WK_tmp_Normaru_Renzoku != null)
                {
                    decimal WK_tmp1 = 0, WK_tmp2 = 0;

                    WK_tmp_KaiSeq = getKaiSEQ(WK_tmp_Normaru_Renzoku.cVfloor);

                    UdtRenzokuKisoListIndex render_detail = dojReadDokojiFusezuData.RenzokuKisoListIndex
                        .Where(y => y.KAI_SEQ == WK_tmp_KaiSeq && y.KIGO == WK_tmp_Normaru_Renzoku.cSpMark).FirstOrDefault();

                    // 1度だけコン基礎を挿入するフラグ
                    if (!blnChkOneFlg)
                    {
                        // Unlike the independent loop, the flag is set only when the heading is
                        // actually added, so with GL output rows present this check repeats for
                        // each footing with the same result.
                        if (!dicDokojiHiroi_TMP.ContainsKey(RCjigyo.GLコン基礎_出力) || dicDokojiHiroi_TMP[RCjigyo.GLコン基礎_出力].Count() == 0)
                        {
                            // HYOJI_JUN 0 equals the list count here, because this branch is
                            // reached only while the flag is false, meaning no independent row was
                            // added.
                            UdtDokojiHiroi WK_UdtDokojiHiroi_001 = new UdtDokojiHiroi()
                            {
                                DOKOJI_KEY = null,
                                HYOJI_JUN = 0,
                                NM = "  基礎",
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
                                SHITA_KEISEN_FLG = false
                            };
                            ListWK_UdtDokojiHiroi.Add(WK_UdtDokojiHiroi_001);
                            blnChkOneFlg = true;
                        }
                    }

                    string spKigo = LeftB(WK_tmp_Normaru_Renzoku.cXname, 6) + " " + LeftB(WK_tmp_Normaru_Renzoku.cYname, 6);
                    spKigo = spKigo.PadRight(12);

                    tmp_szMojiretsu_1 = "    " + spKigo + "  F" + WK_tmp_Normaru_Renzoku.cSpMark;

                    // No index entry: width and height are both 0, so the row reads 0*length*0 and
                    // no second row follows.
                    if (render_detail == null)
                    {
                        WK_tmp1 = 0;
                        WK_tmp2 = 0;
                    }
                    else
                    {
                        switch (render_detail.KEIJO_KBN)
                        {
                            // First factor is the width: the full short side 1 for G and H; any
                            // other shape code leaves it 0.
                            case "G":
                            case "H":
                                WK_tmp1 = render_detail.DANMEN_TANPEN_1_METER ?? 0;
                                break;
                            case "I":
                            case "J":
                                var WK_tmp_0 = string.IsNullOrEmpty(WK_tmp_Normaru_Renzoku.cBeamW) ? "0" : WK_tmp_Normaru_Renzoku.cBeamW;

                                if (decimal.Parse(WK_tmp_0) > 0)
                                {
                                    WK_tmp1 = (render_detail.DANMEN_TANPEN_1_METER ?? 0) -
                                        decimal.Parse(string.IsNullOrEmpty(WK_tmp_Normaru_Renzoku.cBeamW) ? "0" : WK_tmp_Normaru_Renzoku.cBeamW) / 1000.0m;
                                }
                                else
                                {
                                    WK_tmp1 = (render_detail.DANMEN_TANPEN_1_METER ?? 0) - (render_detail.DANMEN_TANPEN_2_METER ?? 0);
                                }

                                break;
                            default:
                                break;
                        }

                        switch (render_detail.KEIJO_KBN)
                        {
                            case "G":
                            case "I":
                                if ((render_detail.DANMEN_TAKASA_3_METER ?? 0) > 0)
                                {
                                    WK_tmp2 = render_detail.DANMEN_TAKASA_3_METER ?? 0;
                                }
                                else
                                {
                                    WK_tmp2 = (render_detail.DANMEN_TAKASA_1_METER ?? 0) - (render_detail.DANMEN_TAKASA_2_METER ?? 0);
                                }
                                break;
                            // H and J add half of height 4 to height 3, or else subtract half of
                            // it from height 1 minus height 2; only height 4 is halved. Example:
                            // heights 1.2, 0.3, 0 and 0.2 give 1.2 - 0.3 - 0.1 = 0.8.
                            case "H":
                            case "J":
                                if ((render_detail.DANMEN_TAKASA_3_METER ?? 0) > 0)
                                {
                                    WK_tmp2 = (render_detail.DANMEN_TAKASA_3_METER ?? 0) + (render_detail.DANMEN_TAKASA_4_METER ?? 0) / 2;
                                }
                                else
                                {
                                    WK_tmp2 = (render_detail.DANMEN_TAKASA_1_METER ?? 0) - (render_detail.DANMEN_TAKASA_2_METER ?? 0) -
                                        (render_detail.DANMEN_TAKASA_4_METER ?? 0) / 2;
                                }
                                break;
                            default:
                                break;
                        }
                    }

                    // Length factor is nAFndLength over 1000, so 5400 becomes 5.4; a G footing
                    // with short 1 = 0.6, height 1 = 1.0, height 2 = 0.3 and no height 3 reads
                    // 0.6*5.4*0.7.
                    var WK_tmp_3 = (decimal)WK_tmp_Normaru_Renzoku.nAFndLength / 1000.0m;
                    tmp_szMojiretsu_2 = WK_tmp1.ToString(stFORMAT_KEISAN_RESULT) + "*" + WK_tmp_3.ToString(stFORMAT_KEISAN_RESULT) + "*" + WK_tmp2.ToString(stFORMAT_KEISAN_RESULT);

                    UdtDokojiHiroi WK_UdtDokojiHiroi_002 = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = ListWK_UdtDokojiHiroi.Count(),
                        NM = tmp_szMojiretsu_1,
                        CALC_SHIKI = tmp_szMojiretsu_2,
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
                        SHITA_KEISEN_FLG = false
                    };
                    ListWK_UdtDokojiHiroi.Add(WK_UdtDokojiHiroi_002);

                    // G and H get a second row right after the first: short 2 times the same
                    // length times height 2, formatted with stFORMAT_KEISAN, with NM null so it
                    // sits under the labelled row.
                    if (render_detail != null)
                    {
                        if (render_detail.KEIJO_KBN == "G" || render_detail.KEIJO_KBN == "H")
                        {
                            WK_tmp1 = render_detail.DANMEN_TANPEN_2_METER ?? 0;
                            WK_tmp_3 = (decimal)WK_tmp_Normaru_Renzoku.nAFndLength / 1000.0m;

                            WK_tmp2 = render_detail.DANMEN_TAKASA_2_METER ?? 0;
                            tmp_szMojiretsu_2 = WK_tmp1.ToString(stFORMAT_KEISAN) + "*" + WK_tmp_3.ToString(stFORMAT_KEISAN) + "*" + WK_tmp2.ToString(stFORMAT_KEISAN);

                            UdtDokojiHiroi WK_UdtDokojiHiroi_003 = new UdtDokojiHiroi()
                            {
                                DOKOJI_KEY = null,
                                HYOJI_JUN = ListWK_UdtDokojiHiroi.Count(),
                                NM = null,
                                CALC_SHIKI = tmp_szMojiretsu_2,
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
                                SHITA_KEISEN_FLG = false
                            };
                            ListWK_UdtDokojiHiroi.Add(WK_UdtDokojiHiroi_003);
                        }
                    }
                }
            }

            int InsertCNT = 0;
            // InsertCNT is 1 exactly when a heading would have been inserted, that is when the GL
            // output entry is missing or empty.
            if (dicDokojiHiroi_TMP.ContainsKey(RCjigyo.GLコン基礎_出力) && dicDokojiHiroi_TMP[RCjigyo.GLコン基礎_出力].Count() > 0)
            {
                InsertCNT = 0;
            }
            else
            {
                InsertCNT = 1;
            }

            // Return the count including the heading, but 0 when the list is empty or holds only
            // the heading; a heading plus two footing rows returns 3.
            int inpGL_KisoDelRet = ListWK_UdtDokojiHiroi.Count() > InsertCNT ? ListWK_UdtDokojiHiroi.Count() : 0;

            //情報をセットする
            dicDokojiHiroi_TMP[RCjigyo.GLコン基礎_削除] = ListWK_UdtDokojiHiroi;

            // The list was stored under the deletion key just above, even when empty, replacing
            // any earlier entry there.
            return inpGL_KisoDelRet;
        }

        #endregion
    }
}
