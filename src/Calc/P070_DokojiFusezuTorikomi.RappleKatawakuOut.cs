/*
 * Builds the rapple formwork (ラップル型枠) rows of the takeoff sheet and stores them in dicDokojiHiroi
 * under RCjigyo.ラップル型枠. inputRappleKatawakuOut reads four sources in a fixed order. These are
 * footing output items for kutaiId with nRpCalc 1, deleted footings that still match a normal
 * footing and a rapple record, continuous foundation output items, and deleted continuous
 * foundations. Each accepted item becomes one row whose CALC_SHIKI is a text formula (A+B)*2*C in
 * metres, with CALC_KEKA left null. A shared flag puts addEmptyRow and one title row before the
 * first data row of any section, and a total row closes a non-empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_CAD_CLIENT_LIB.CEnv;
using K_RC_SERVER.Base;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc {
    /// <summary>
    /// CD4000 土工図作成　データ取込
    /// </summary>
    public partial class P070_DokojiFusezuTorikomi : K_RC_SERVER.Base.KRcServiceBase {

        #region ラップル型枠

        /// <summary>
        /// ラップル型枠（Φ１５９用）テーブルを作成し
        /// 辞書のインスタンスを作成する
        /// </summary>
        private bool inputRappleKatawakuOut() {
            // Rows accumulate here in display order. Each HYOJI_JUN is read from Count() before
            // that row's Add runs, so it equals the index the row takes. Rows must only be
            // appended, not inserted, or the numbers stop matching positions.
            var listDokojiHiroi = new List<UdtDokojiHiroi>();
            // フーチング基礎
            string WK_NameCode_Footing = null;
            // Shared by all four sections and overwritten for each row. Together with
            // WK_NameCode_Footing it holds only the current row's text until that row is added.
            string WK_Calculation_Footing = null;
            // Shared by all four sections, so the empty row and the title row are written once,
            // before whichever section yields the first row. Resetting it inside a section would
            // repeat the heading.
            var isAddedTitleFooting = false;
            // Declared const, so the method returns true whether or not any row was added.
            const bool result = true;

            // wk_num and wk_num2 are reused by every footing iteration for the width and depth
            // text. The deletion and continuous sections use their own locals.
            string wk_num = null;
            string wk_num2 = null;



            #region フーチング基礎
            // Only footings of the current kutaiId with nRpCalc equal to 1 get a row. ToList takes
            // a snapshot before the loop starts.
            var listDokuritsuKiso = listXMLDokuritsuKisoOutPut[kutaiId].Where(x => x.nRpCalc == 1).ToList();
            foreach (var itemDokuritsuKiso in listDokuritsuKiso) {

                // Reset for each footing. Every branch below assigns it. Shapes or lookups that
                // match no formula leave it at 0, and a row is still written with that 0.
                var decWidth = 0m; // ラップル型枠（Φ１５９用）
                // The first footing that reaches this point writes the heading. Later footings and
                // the other sections skip it because the flag stays true.
                if (!isAddedTitleFooting) {
                    addEmptyRow(ref listDokojiHiroi);
                    // ラップル型枠項目の追加
                    listDokojiHiroi.Add(
                        new UdtDokojiHiroi {
                            DOKOJI_KEY = null,
                            HYOJI_JUN = listDokojiHiroi.Count(),
                            NM = STR_RAPPLE_KATAWAKU,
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
                        });
                    isAddedTitleFooting = true;
                }

                // 名称・コード
                var stX_Name = RightB(itemDokuritsuKiso.cXname, 6);
                // Footings take RightB with 6 for both names, while the deletion and continuous
                // sections below take LeftB.
                var stY_Name = RightB(itemDokuritsuKiso.cYname, 6);
                var wk_info = stX_Name + " " + stY_Name;
                // PadRight(12) only pads. A name pair already 12 characters or longer keeps its
                // full length, so the F mark that follows shifts right for it.
                wk_info = wk_info.PadRight(12);
                // The label is four spaces, the padded name pair, two spaces, then F and cSpMark.
                // The same layout is built in all four sections.
                WK_NameCode_Footing = "    " + wk_info + "  F" + itemDokuritsuKiso.cSpMark;

                #region ラップル型枠（Φ１５９用）取込み

                // 開くSEQによりデータを取得
                var wk_tmp_KaiSeq = getKaiSEQ(itemDokuritsuKiso.cVfloor);

                // getKaiSEQ turns the floor into a KAI_SEQ, and the footing table entry is matched
                // on that and on cSpMark. FirstOrDefault gives null when nothing matches. In that
                // case the width falls to the raw-size branch or to 0.
                var tmp_Dokuritsu = dojReadDokojiFusezuData.DokuritsuKisoListIndex.Where(y => y.KAI_SEQ == wk_tmp_KaiSeq
                                                                           && y.KIGO == itemDokuritsuKiso.cSpMark).FirstOrDefault();
                decimal decRawX, decRawY;
                // For shape D the raw sizes are the dRtLenXY lengths less the two dOutSize values
                // on that axis (0 and 1 for X, 2 and 3 for Y). Every other shape, and a missing
                // entry, uses dFndX and dFndY. Casting double to decimal throws OverflowException
                // for NaN, infinity or out-of-range values.
                if (tmp_Dokuritsu != null && tmp_Dokuritsu.KEIJO_KBN == "D") {
                    decRawX = (decimal)(itemDokuritsuKiso.dRtLenXY[0] - itemDokuritsuKiso.dOutSize[0] - itemDokuritsuKiso.dOutSize[1]);
                    decRawY = (decimal)(itemDokuritsuKiso.dRtLenXY[1] - itemDokuritsuKiso.dOutSize[2] - itemDokuritsuKiso.dOutSize[3]);
                } else {
                    decRawX = (decimal)itemDokuritsuKiso.dFndX;
                    decRawY = (decimal)itemDokuritsuKiso.dFndY;
                }
                // 外形設定_横 <> 0
                if (decimal.Parse(string.IsNullOrEmpty(itemDokuritsuKiso.cRpSize[0]) ? "0" : itemDokuritsuKiso.cRpSize[0]) > 0) {
                    // An explicit cRpSize[0] above 0 takes precedence over any computed width and
                    // is not rounded: "1500" gives 1.5. Null or empty text counts as 0. Text that
                    // decimal.Parse cannot read under the current culture throws FormatException.
                    decWidth = decimal.Parse(string.IsNullOrEmpty(itemDokuritsuKiso.cRpSize[0]) ? "0" : itemDokuritsuKiso.cRpSize[0]) / 1000.0m;
                } else {
                    // With a positive raw X, the width is the raw size plus dRpOutSize[0] on both
                    // sides, converted to metres and rounded to two places away from zero. Only a
                    // raw X of 0 or less falls through to the shape formulas.
                    if (decRawX > 0) {
                        if (tmp_Dokuritsu != null && tmp_Dokuritsu.KEIJO_KBN == "D") {
                            decWidth =
                              Math.Round((decimal)((itemDokuritsuKiso.dRtLenXY[0] - itemDokuritsuKiso.dOutSize[0] - itemDokuritsuKiso.dOutSize[1])
                                                      + itemDokuritsuKiso.dRpOutSize[0] * 2) / 1000, 2, MidpointRounding.AwayFromZero);
                        } else {
                            // Example: raw X 1200 and dRpOutSize[0] 150 give (1200 + 300) / 1000 =
                            // 1.5, stored as 1.50.
                            decWidth = Math.Round((decRawX + (decimal)(itemDokuritsuKiso.dRpOutSize[0] * 2)) / 1000, 2, MidpointRounding.AwayFromZero);
                        }
                    } else {
                        // The shape formulas read sizes already in metres from the footing table
                        // entry. Without an entry the width is 0.
                        if (tmp_Dokuritsu != null) {
                            // In each shape the width is an area divided by CHOHEN_1, plus twice
                            // the projection in metres. Lifted nullable arithmetic makes the area
                            // null when any size is null, and ?? turns a null area into 0. A null
                            // CHOHEN_1 makes the quotient null, and the width then falls back to 1
                            // before rounding. A CHOHEN_1 of 0 gives width 0, like a zero
                            // TANPEN_1.
                            switch (tmp_Dokuritsu.KEIJO_KBN) {
                                #region 寸法計算
                                // Shape blank is TANPEN_1 plus the two projections, with no
                                // rounding. TANPEN_1 1.2 with dRpOutSize[0] 150 gives 1.2 + 0.3 =
                                // 1.5.
                                case " ":
                                    decWidth = (tmp_Dokuritsu.DANMEN_TANPEN_1_METER ?? 0m)
                                               + ((decimal)(itemDokuritsuKiso.dRpOutSize[0] * 2) / 1000.0m);
                                    break;
                                // Shape A halves TANPEN_1 before adding the projections. TANPEN_1
                                // 1.2 with projection 150 gives 0.6 + 0.3 = 0.9.
                                case "A":
                                    decWidth = (tmp_Dokuritsu.DANMEN_TANPEN_1_METER ?? 0m) / 2
                                               + ((decimal)(itemDokuritsuKiso.dRpOutSize[0] * 2) / 1000.0m);
                                    break;
                                case "B":
                                    // Comparing a nullable with 0 is false for null. A null
                                    // TANPEN_1 or CHOHEN_1 therefore passes this guard and reaches
                                    // the area formula, and only an actual 0 gives width 0 here.
                                    if (tmp_Dokuritsu.DANMEN_TANPEN_1_METER == 0 || tmp_Dokuritsu.DANMEN_CHOHEN_1_METER == 0) {
                                        decWidth = 0;
                                    } else {
                                        // Shape B area is TANPEN_1 * CHOHEN_1 less TANPEN_2 / 2 *
                                        // CHOHEN_2. With TANPEN_1 2, CHOHEN_1 4, TANPEN_2 1 and
                                        // CHOHEN_2 2, that is 8 - 1 = 7, and 7 / 4 = 1.75. Adding
                                        // projection 150 gives a width of 1.75 + 0.3 = 2.05. Only
                                        // the quotient is rounded; the projection is added after
                                        // rounding.
                                        decimal WK_tmp_Val02 = ((tmp_Dokuritsu.DANMEN_TANPEN_1_METER * tmp_Dokuritsu.DANMEN_CHOHEN_1_METER) -
                                                         (tmp_Dokuritsu.DANMEN_TANPEN_2_METER / 2 * tmp_Dokuritsu.DANMEN_CHOHEN_2_METER)) ?? 0m;
                                        decimal? WK_tmp_WIDTH2 = WK_tmp_Val02 / tmp_Dokuritsu.DANMEN_CHOHEN_1_METER;
                                        // 計算式
                                        decWidth = Math.Round(WK_tmp_WIDTH2 ?? 1m, 2, MidpointRounding.AwayFromZero)
                                                   + ((decimal)(itemDokuritsuKiso.dRpOutSize[0] * 2) / 1000.0m);
                                    }
                                    break;
                                case "C":
                                    if (tmp_Dokuritsu.DANMEN_TANPEN_1_METER == 0 || tmp_Dokuritsu.DANMEN_CHOHEN_1_METER == 0) {
                                        decWidth = 0;
                                    } else {
                                        // Shape C subtracts TANPEN_2 times half the CHOHEN
                                        // difference. With TANPEN_1 2, CHOHEN_1 4, TANPEN_2 1 and
                                        // CHOHEN_2 2, the area is 8 - 1 = 7 and the quotient is
                                        // 1.75.
                                        decimal? WK_tmp_Val01 = tmp_Dokuritsu.DANMEN_TANPEN_1_METER * tmp_Dokuritsu.DANMEN_CHOHEN_1_METER;
                                        decimal? WK_tmp_Val02 = tmp_Dokuritsu.DANMEN_TANPEN_2_METER *
                                                         (tmp_Dokuritsu.DANMEN_CHOHEN_1_METER - tmp_Dokuritsu.DANMEN_CHOHEN_2_METER) / 2;
                                        decimal WK_tmp_WDTH = (WK_tmp_Val01 - WK_tmp_Val02) ?? 0m;
                                        decimal? WK_tmp_WIDTH2 = WK_tmp_WDTH / tmp_Dokuritsu.DANMEN_CHOHEN_1_METER;
                                        // 計算式
                                        decWidth = Math.Round(WK_tmp_WIDTH2 ?? 1m, 2, MidpointRounding.AwayFromZero)
                                                   + ((decimal)(itemDokuritsuKiso.dRpOutSize[0] * 2) / 1000.0m);
                                    }
                                    break;
                                case "D":
                                    if (tmp_Dokuritsu.DANMEN_TANPEN_1_METER == 0 || tmp_Dokuritsu.DANMEN_CHOHEN_1_METER == 0) {
                                        decWidth = 0;
                                    } else {
                                        // Shape D adds (CHOHEN_1 + CHOHEN_2) * TANPEN_2 / 2 and (2
                                        // * CHOHEN_1 - CHOHEN_2) * (TANPEN_1 - TANPEN_2) / 2. With
                                        // TANPEN_1 2, CHOHEN_1 4, TANPEN_2 1 and CHOHEN_2 2, that
                                        // is 3 + 3 = 6, and 6 / 4 = 1.5.
                                        decimal? WK_tmp_Val01 = (tmp_Dokuritsu.DANMEN_CHOHEN_1_METER + tmp_Dokuritsu.DANMEN_CHOHEN_2_METER) *
                                                         tmp_Dokuritsu.DANMEN_TANPEN_2_METER / 2;
                                        decimal? WK_tmp_Val02 = (tmp_Dokuritsu.DANMEN_CHOHEN_1_METER * 2 - tmp_Dokuritsu.DANMEN_CHOHEN_2_METER) *
                                                         (tmp_Dokuritsu.DANMEN_TANPEN_1_METER - tmp_Dokuritsu.DANMEN_TANPEN_2_METER) / 2;
                                        decimal WK_tmp_WDTH = (WK_tmp_Val01 + WK_tmp_Val02) ?? 0m;
                                        decimal? WK_tmp_WIDTH2 = WK_tmp_WDTH / tmp_Dokuritsu.DANMEN_CHOHEN_1_METER;
                                        // 計算式
                                        decWidth = Math.Round(WK_tmp_WIDTH2 ?? 1m, 2, MidpointRounding.AwayFromZero)
                                                   + ((decimal)(itemDokuritsuKiso.dRpOutSize[0] * 2) / 1000.0m);
                                    }
                                    break;
                                case "E":
                                    if (tmp_Dokuritsu.DANMEN_TANPEN_1_METER == 0 || tmp_Dokuritsu.DANMEN_CHOHEN_1_METER == 0) {
                                        decWidth = 0;
                                    } else {
                                        // Shape E area is TANPEN_1 / 2 * (CHOHEN_1 + CHOHEN_2).
                                        // With the same sizes that is 1 * 6 = 6, giving a quotient
                                        // of 1.5.
                                        decimal WK_tmp_WDTH2 = (tmp_Dokuritsu.DANMEN_TANPEN_1_METER / 2 *
                                                        (tmp_Dokuritsu.DANMEN_CHOHEN_1_METER + tmp_Dokuritsu.DANMEN_CHOHEN_2_METER)) ?? 0m;
                                        decimal? WK_tmp_WIDTH2 = WK_tmp_WDTH2 / tmp_Dokuritsu.DANMEN_CHOHEN_1_METER;
                                        // 計算式
                                        decWidth = Math.Round(WK_tmp_WIDTH2 ?? 1m, 2, MidpointRounding.AwayFromZero)
                                                   + ((decimal)(itemDokuritsuKiso.dRpOutSize[0] * 2) / 1000.0m);
                                    }
                                    break;
                                case "F":
                                    if (tmp_Dokuritsu.DANMEN_TANPEN_1_METER == 0 || tmp_Dokuritsu.DANMEN_CHOHEN_1_METER == 0) {
                                        decWidth = 0;
                                    } else {
                                        // Shape F sums TANPEN_1 * CHOHEN_1, TANPEN_1 * CHOHEN_2
                                        // and TANPEN_2 * (CHOHEN_1 - CHOHEN_2) / 2. With the same
                                        // sizes that is 8 + 4 + 1 = 13, and 13 / 4 = 3.25.
                                        decimal? WK_tmp_Val01 = tmp_Dokuritsu.DANMEN_TANPEN_1_METER * tmp_Dokuritsu.DANMEN_CHOHEN_1_METER;
                                        decimal? WK_tmp_Val02 = tmp_Dokuritsu.DANMEN_TANPEN_1_METER * tmp_Dokuritsu.DANMEN_CHOHEN_2_METER;
                                        decimal? WK_tmp_Val03 = tmp_Dokuritsu.DANMEN_TANPEN_2_METER *
                                                         (tmp_Dokuritsu.DANMEN_CHOHEN_1_METER - tmp_Dokuritsu.DANMEN_CHOHEN_2_METER) / 2;
                                        decimal WK_tmp_WDTH = (WK_tmp_Val01 + WK_tmp_Val02 + WK_tmp_Val03) ?? 0m;
                                        decimal? WK_tmp_WIDTH2 = WK_tmp_WDTH / tmp_Dokuritsu.DANMEN_CHOHEN_1_METER;
                                        // 計算式
                                        decWidth = Math.Round(WK_tmp_WIDTH2 ?? 1m, 2, MidpointRounding.AwayFromZero)
                                                   + ((decimal)(itemDokuritsuKiso.dRpOutSize[0] * 2) / 1000.0m);
                                    }
                                    break;
                                #endregion
                                // Any KEIJO_KBN not listed above gives width 0, and the row is
                                // still written with 0 in its formula.
                                default:
                                    decWidth = 0;
                                    break;
                            }
                        } else {
                            decWidth = 0;
                        }
                    }
                }
                // 外形設定_縦 <> 0
                decimal decHeight;
                // Height follows the width rules only in part. An explicit cRpSize[1] above 0
                // takes precedence and is not rounded. There is no shape formula and no test for a
                // positive raw Y, so the raw branch runs even when decRawY is 0 or negative.
                if (decimal.Parse(string.IsNullOrEmpty(itemDokuritsuKiso.cRpSize[1]) ? "0" : itemDokuritsuKiso.cRpSize[1]) > 0) {
                    decHeight = decimal.Parse(string.IsNullOrEmpty(itemDokuritsuKiso.cRpSize[1]) ? "0" : itemDokuritsuKiso.cRpSize[1]) / 1000.0m;
                } else {
                    // The D height also adds dRpOutSize[0] on both sides, the same projection
                    // index used for the width, not a separate Y value.
                    if (tmp_Dokuritsu != null && tmp_Dokuritsu.KEIJO_KBN == "D") {
                        decHeight =
                          Math.Round((decimal)((itemDokuritsuKiso.dRtLenXY[1] - itemDokuritsuKiso.dOutSize[2] - itemDokuritsuKiso.dOutSize[3])
                                                + itemDokuritsuKiso.dRpOutSize[0] * 2) / 1000, 2, MidpointRounding.AwayFromZero);
                    } else {
                        // Example: raw Y 800 with projection 150 gives 1.1. Raw Y -500 gives -0.2,
                        // which is why the text below can need parentheses.
                        decHeight = Math.Round((decRawY + (decimal)(itemDokuritsuKiso.dRpOutSize[0] * 2)) / 1000, 2, MidpointRounding.AwayFromZero);
                    }
                }

                // ラップル型枠計算式
                decimal decH = (decimal)itemDokuritsuKiso.dRpH / 1000.0m;
                // 計算根拠
                wk_num = decWidth.ToString(stFORMAT_KEISAN);
                string wk_num1;
                // A negative height is wrapped in parentheses so the formula text reads +(-0.2)
                // rather than +-0.2.
                if (decHeight < 0) {
                    wk_num1 = "(" + decHeight.ToString(stFORMAT_KEISAN) + ")";
                } else {
                    wk_num1 = decHeight.ToString(stFORMAT_KEISAN);
                }

                // decH is dRpH in metres and becomes the multiplier after *2. The same parentheses
                // rule applies to it.
                if (decH < 0) {
                    wk_num2 = "(" + decH.ToString(stFORMAT_KEISAN) + ")";
                } else {
                    wk_num2 = decH.ToString(stFORMAT_KEISAN);
                }

                // CALC_SHIKI is text only, (width + height) * 2 * depth. Width 1.5, height 1.1 and
                // depth 0.8 give (1.5+1.1)*2*0.8, with each number written in stFORMAT_KEISAN.
                // CALC_KEKA on the row stays null.
                WK_Calculation_Footing = "(" + wk_num + "+" + wk_num1 + ")" + "*2" + "*" + wk_num2;
                #endregion

                // ラップル型枠データのレコードを作成
                // フーチング基礎のラップル型枠（Φ１５９）をリストに追加
                listDokojiHiroi.Add(
                    new UdtDokojiHiroi {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = listDokojiHiroi.Count(),
                        NM = WK_NameCode_Footing,
                        CALC_SHIKI = WK_Calculation_Footing,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = "㎡",
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    });

            }
            #endregion

            // dRpDehaba from the environment is the single projection used by both deletion
            // sections in place of each item's dRpOutSize. It is divided by 1000 like the other
            // millimetre sizes.
            var Hou_Dia = listXMLDKEnv.dRpDehaba;
            var Hiroi_Daiyo_Add = (decimal)Hou_Dia;

            // ---削除存在チェック---
            foreach (var WK_Foot_Del in listXMLDokuritsuKisoDelete) {
                // リスト中の独立基礎を取得
                var WK_tmp_Normaru_Dokuritsu =
                    listXMLNormalDokuritsuKiso.Where(y => y.lID == WK_Foot_Del.lID).FirstOrDefault();

                // 検索結果が正常にも間に存在し、且つ、正常の隣に存在するラップル型枠情報が１件以上ある場合
                if (WK_tmp_Normaru_Dokuritsu != null &&
                    listXMLRappleOutPut.Where(y => y.cFndMark[0] == "F" &&
                                                      y.cFndMark[1] == WK_tmp_Normaru_Dokuritsu.cSpMark &&
                                                      y.dH > 0).Count() != 0) {
                    // The heading is written as soon as the F mark and positive dH test passes.
                    // This happens before the table lookup and the first rapple record decide
                    // whether a data row follows, so the heading can stand without a row under it.
                    if (!isAddedTitleFooting) {
                        addEmptyRow(ref listDokojiHiroi);
                        // ラップル型枠項目の追加
                        listDokojiHiroi.Add(
                            new UdtDokojiHiroi {
                                DOKOJI_KEY = null,
                                HYOJI_JUN = listDokojiHiroi.Count(),
                                NM = STR_RAPPLE_KATAWAKU,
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
                            });
                        isAddedTitleFooting = true;
                    }

                    // Depth in metres, taken from the first rapple record for this mark. It stays
                    // 0 when the footing table entry is missing.
                    var tmp_Hiroi_daiyo = 0m;
                    // 開くSEQによりデータを取得
                    var WK_tmp_KaiSeq = getKaiSEQ(WK_tmp_Normaru_Dokuritsu.cVfloor);

                    // フーチング基礎テーブルから、H * 2＋{ラップル型枠寸法} * 2＋ラップル外形寸法
                    var tmp_Dokuritsu =
                        dojReadDokojiFusezuData.DokuritsuKisoListIndex.Where(y => y.KAI_SEQ == WK_tmp_KaiSeq &&
                                                                                  y.KIGO == WK_tmp_Normaru_Dokuritsu.cSpMark).FirstOrDefault();

                    // Without a footing table entry for this floor and mark, no row is written,
                    // even though a rapple record matched.
                    if (tmp_Dokuritsu != null) {
                        // ラップル寸法取得
                        if (listXMLRappleOutPut.Where(y => y.cFndMark[0] == "F" &&
                                                              y.cFndMark[1] == WK_tmp_Normaru_Dokuritsu.cSpMark).Count() > 0) {
                            // The depth comes from the first rapple record with this F mark in
                            // list order, without the dH > 0 filter of the test above. If that
                            // first record has dH of 0 or less, the depth is 0 and no row is
                            // written. Example: dH 1200 gives 1.2.
                            tmp_Hiroi_daiyo = (decimal)listXMLRappleOutPut.Where(y => y.cFndMark[0] == "F" &&
                                                                                      y.cFndMark[1] == WK_tmp_Normaru_Dokuritsu.cSpMark).FirstOrDefault().dH / 1000;
                        } else {
                            tmp_Hiroi_daiyo = 0m;
                        }

                        if (tmp_Hiroi_daiyo > 0) {
                            // 削除の場合のラップル幅
                            var WK_Name_C = LeftB(WK_tmp_Normaru_Dokuritsu.cXname, 6);
                            // Names and mark come from the normal footing found by lID, not from
                            // the deletion entry, and are cut with LeftB rather than RightB.
                            var WK_Name_C1 = LeftB(WK_tmp_Normaru_Dokuritsu.cYname, 6);

                            var wk_num3_C = WK_Name_C + " " + WK_Name_C1;
                            wk_num3_C = wk_num3_C.PadRight(12);
                            WK_NameCode_Footing = "    " + wk_num3_C + "  F" + WK_tmp_Normaru_Dokuritsu.cSpMark;
                            // Set by the switch below from the table entry's section sizes. Unlike
                            // the footing loop, there is no explicit-size or raw-length path here.
                            var WK_tmp_Width = 0m;
                            // Same shapes as above, but every shape adds twice Hou_Dia and not the
                            // footing's own projection. For shape "E" here, the area is TANPEN_1/2
                            // * (CHOHEN_1 + CHOHEN_2).
                            switch (tmp_Dokuritsu.KEIJO_KBN) {
                                #region 寸法計算
                                case " ":
                                    WK_tmp_Width = (tmp_Dokuritsu.DANMEN_TANPEN_1_METER ?? 0m)
                                                   + (Hiroi_Daiyo_Add * 2 / 1000.0m);
                                    break;
                                case "A":
                                    WK_tmp_Width = (tmp_Dokuritsu.DANMEN_TANPEN_1_METER ?? 0m) / 2
                                                   + (Hiroi_Daiyo_Add * 2 / 1000.0m);
                                    break;
                                case "B":
                                    if (tmp_Dokuritsu.DANMEN_TANPEN_1_METER == 0 || tmp_Dokuritsu.DANMEN_CHOHEN_1_METER == 0) {
                                        WK_tmp_Width = 0;
                                    } else {
                                        decimal WK_tmp_Val02 = ((tmp_Dokuritsu.DANMEN_TANPEN_1_METER * tmp_Dokuritsu.DANMEN_CHOHEN_1_METER) -
                                                         (tmp_Dokuritsu.DANMEN_TANPEN_2_METER / 2 * tmp_Dokuritsu.DANMEN_CHOHEN_2_METER)) ?? 0m;
                                        decimal? WK_tmp_WIDTH2 = WK_tmp_Val02 / tmp_Dokuritsu.DANMEN_CHOHEN_1_METER;
                                        // Example: with dRpDehaba 150 each width gains 0.3, so
                                        // shape B sizes giving a quotient of 1.75 make 2.05.
                                        WK_tmp_Width = Math.Round(WK_tmp_WIDTH2 ?? 1m, 2, MidpointRounding.AwayFromZero)
                                                       + (Hiroi_Daiyo_Add * 2 / 1000.0m);
                                    }
                                    break;
                                case "C":
                                    if (tmp_Dokuritsu.DANMEN_TANPEN_1_METER == 0 || tmp_Dokuritsu.DANMEN_CHOHEN_1_METER == 0) {
                                        WK_tmp_Width = 0;
                                    } else {
                                        decimal? WK_tmp_Val01 = tmp_Dokuritsu.DANMEN_TANPEN_1_METER * tmp_Dokuritsu.DANMEN_CHOHEN_1_METER;
                                        decimal? WK_tmp_Val02 = tmp_Dokuritsu.DANMEN_TANPEN_2_METER *
                                                         (tmp_Dokuritsu.DANMEN_CHOHEN_1_METER - tmp_Dokuritsu.DANMEN_CHOHEN_2_METER) / 2;
                                        decimal WK_tmp_WDTH = (WK_tmp_Val01 - WK_tmp_Val02) ?? 0m;
                                        decimal? WK_tmp_WIDTH2 = WK_tmp_WDTH / tmp_Dokuritsu.DANMEN_CHOHEN_1_METER;
                                        // 計算式
                                        WK_tmp_Width = Math.Round(WK_tmp_WIDTH2 ?? 1m, 2, MidpointRounding.AwayFromZero)
                                                       + (Hiroi_Daiyo_Add * 2 / 1000.0m);
                                    }
                                    break;
                                case "D":
                                    if (tmp_Dokuritsu.DANMEN_TANPEN_1_METER == 0 || tmp_Dokuritsu.DANMEN_CHOHEN_1_METER == 0) {
                                        WK_tmp_Width = 0;
                                    } else {
                                        decimal? WK_tmp_Val01 = (tmp_Dokuritsu.DANMEN_CHOHEN_1_METER + tmp_Dokuritsu.DANMEN_CHOHEN_2_METER) *
                                                         tmp_Dokuritsu.DANMEN_TANPEN_2_METER / 2;
                                        decimal? WK_tmp_Val02 = (tmp_Dokuritsu.DANMEN_CHOHEN_1_METER * 2 - tmp_Dokuritsu.DANMEN_CHOHEN_2_METER) *
                                                         (tmp_Dokuritsu.DANMEN_TANPEN_1_METER - tmp_Dokuritsu.DANMEN_TANPEN_2_METER) / 2;
                                        decimal WK_tmp_WDTH = (WK_tmp_Val01 + WK_tmp_Val02) ?? 0m;
                                        decimal? WK_tmp_WIDTH2 = WK_tmp_WDTH / tmp_Dokuritsu.DANMEN_CHOHEN_1_METER;
                                        WK_tmp_Width = Math.Round(WK_tmp_WIDTH2 ?? 1m, 2, MidpointRounding.AwayFromZero)
                                                       + (Hiroi_Daiyo_Add * 2 / 1000.0m);
                                    }
                                    break;
                                case "E":
                                    if (tmp_Dokuritsu.DANMEN_TANPEN_1_METER == 0 || tmp_Dokuritsu.DANMEN_CHOHEN_1_METER == 0) {
                                        WK_tmp_Width = 0;
                                    } else {
                                        decimal WK_tmp_WDTH2 = (tmp_Dokuritsu.DANMEN_TANPEN_1_METER / 2 *
                                                        (tmp_Dokuritsu.DANMEN_CHOHEN_1_METER + tmp_Dokuritsu.DANMEN_CHOHEN_2_METER)) ?? 0m;
                                        decimal? WK_tmp_WIDTH2 = WK_tmp_WDTH2 / tmp_Dokuritsu.DANMEN_CHOHEN_1_METER;
                                        WK_tmp_Width = Math.Round(WK_tmp_WIDTH2 ?? 1m, 2, MidpointRounding.AwayFromZero)
                                                       + (Hiroi_Daiyo_Add * 2 / 1000.0m);
                                    }
                                    break;
                                case "F":
                                    if (tmp_Dokuritsu.DANMEN_TANPEN_1_METER == 0 || tmp_Dokuritsu.DANMEN_CHOHEN_1_METER == 0) {
                                        WK_tmp_Width = 0;
                                    } else {
                                        decimal? WK_tmp_Val01 = tmp_Dokuritsu.DANMEN_TANPEN_1_METER * tmp_Dokuritsu.DANMEN_CHOHEN_1_METER;
                                        decimal? WK_tmp_Val02 = tmp_Dokuritsu.DANMEN_TANPEN_1_METER * tmp_Dokuritsu.DANMEN_CHOHEN_2_METER;
                                        decimal? WK_tmp_Val03 = tmp_Dokuritsu.DANMEN_TANPEN_2_METER *
                                                         (tmp_Dokuritsu.DANMEN_CHOHEN_1_METER - tmp_Dokuritsu.DANMEN_CHOHEN_2_METER) / 2;
                                        decimal WK_tmp_WDTH = (WK_tmp_Val01 + WK_tmp_Val02 + WK_tmp_Val03) ?? 0m;
                                        decimal? WK_tmp_WIDTH2 = WK_tmp_WDTH / tmp_Dokuritsu.DANMEN_CHOHEN_1_METER;
                                        // 計算式
                                        WK_tmp_Width = Math.Round(WK_tmp_WIDTH2 ?? 1m, 2, MidpointRounding.AwayFromZero)
                                                       + (Hiroi_Daiyo_Add * 2 / 1000.0m);
                                    }
                                    break;
                                #endregion
                                default:
                                    WK_tmp_Width = 0;
                                    break;
                            }

                            // 長辺寸法＋ラップル出幅
                            var WK_tmp_WIDTH_Rappel02 = (tmp_Dokuritsu.DANMEN_CHOHEN_1_METER ?? 0m) + (decimal)(Hou_Dia * 2) / 1000.0m;

                            // ラップル型枠計算式
                            var Hiroi_Katawaku = tmp_Hiroi_daiyo;
                            // 計算根拠
                            var wk_tmp_WIDTH_Str = WK_tmp_Width.ToString(stFORMAT_KEISAN_RESULT);
                            // The width is written with stFORMAT_KEISAN_RESULT and has no negative
                            // check. The second term and the depth use stFORMAT_KEISAN and get
                            // parentheses when below 0.
                            string wk_Str_01;
                            // The second term, computed just above, is CHOHEN_1 plus both
                            // dRpDehaba projections, with a null CHOHEN_1 read as 0. CHOHEN_1 4
                            // and dRpDehaba 150 give 4.3.
                            if (WK_tmp_WIDTH_Rappel02 < 0) {
                                wk_Str_01 = "(" + WK_tmp_WIDTH_Rappel02.ToString(stFORMAT_KEISAN) + ")";
                            } else {
                                wk_Str_01 = WK_tmp_WIDTH_Rappel02.ToString(stFORMAT_KEISAN);
                            }


                            string wk_Str_02;
                            if (Hiroi_Katawaku < 0) {
                                wk_Str_02 = "(" + Hiroi_Katawaku.ToString(stFORMAT_KEISAN) + ")";
                            } else {
                                wk_Str_02 = Hiroi_Katawaku.ToString(stFORMAT_KEISAN);
                            }

                            // Same (width + second term) * 2 * depth pattern as the footing rows.
                            // Example: 2.05, 4.3 and 1.2 give (2.05+4.3)*2*1.2 before formatting.
                            WK_Calculation_Footing = "(" + wk_tmp_WIDTH_Str + "+" + wk_Str_01 + ")" + "*2" + "*" + wk_Str_02;

                            // ラップル型枠データのレコードを作成
                            // フーチング基礎のラップル型枠（Φ１５９）をリストに追加
                            listDokojiHiroi.Add(
                                new UdtDokojiHiroi {
                                    DOKOJI_KEY = null,
                                    HYOJI_JUN = listDokojiHiroi.Count(),
                                    NM = WK_NameCode_Footing,
                                    CALC_SHIKI = WK_Calculation_Footing,
                                    TOTAL_SHIJI_S = null,
                                    TOTAL_SHIJI_E = null,
                                    MEMORY_KIGO = null,
                                    ZOKUSEI = null,
                                    CALC_KEKA = null,
                                    ROW_TOTAL = null,
                                    TANI_NM = "㎡",
                                    BUI_CD = null,
                                    KAMOKU_CD = null,
                                    KAIPAGE_FLG = null,
                                    SHITA_KEISEN_FLG = false
                                });
                        }

                    }
                }
            }

            #region 連続基礎
            // Continuous foundations of the current kutaiId with nRpCalc 1 each yield one row.
            // Their sizes come from the output item's own fields.
            var listRenzokuKiso = listXMLRenzokuKisoOutput[kutaiId].Where(x => x.nRpCalc == 1).ToList();

            foreach (var itemRenzokuKiso in listRenzokuKiso) {
                if (!isAddedTitleFooting) {
                    addEmptyRow(ref listDokojiHiroi);
                    //ラップル型枠項目の追加
                    listDokojiHiroi.Add(
                        new UdtDokojiHiroi {
                            DOKOJI_KEY = null,
                            HYOJI_JUN = listDokojiHiroi.Count(),
                            NM = STR_RAPPLE_KATAWAKU,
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
                        });
                    isAddedTitleFooting = true;
                }


                // Continuous rows cut names with LeftB and use the same label layout, including
                // the F before cSpMark, as the footing rows.
                var WK_Name_A = LeftB(itemRenzokuKiso.cXname, 6);
                var WK_Name_A2 = LeftB(itemRenzokuKiso.cYname, 6);

                var wk_num4_A = WK_Name_A + " " + WK_Name_A2;
                wk_num4_A = wk_num4_A.PadRight(12);
                WK_NameCode_Footing = "    " + wk_num4_A + "  F" + itemRenzokuKiso.cSpMark;

                // 開くSEQによりデータを取得
                var wk_tmp_KaiSeq = getKaiSEQ(itemRenzokuKiso.cVfloor);


                // 連続基礎受取取得
                var tmp_Renzoku = dojReadDokojiFusezuData.RenzokuKisoListIndex.Where(y => y.KAI_SEQ == wk_tmp_KaiSeq
                                                                           && y.KIGO == itemRenzokuKiso.cSpMark).FirstOrDefault();

                // 連続長さ計算式
                var WK_tmp_WIDTH_Len = (decimal)(itemRenzokuKiso.dAFndW + itemRenzokuKiso.dRpOutSize[0] * 2) / 1000.0m;
                // Width and length are dAFndW and dAFndLen, each widened by dRpOutSize[0] on both
                // ends and converted to metres without rounding. Example: 600 and 5000 with
                // projection 150 give 0.9 and 5.3.
                var WK_tmp_WIDTH_Len2 = (decimal)(itemRenzokuKiso.dAFndLen + itemRenzokuKiso.dRpOutSize[0] * 2) / 1000.0m;

                // ラップル型枠計算式
                var WK_tmp_WIDTH_Rappel02 = (decimal)itemRenzokuKiso.dRpH / 1000.0m;
                // 計算根拠
                var WK_tmp_WIDTH_Str = WK_tmp_WIDTH_Len.ToString(stFORMAT_KEISAN_RESULT);
                // Width and length use stFORMAT_KEISAN_RESULT and depth uses stFORMAT_KEISAN. Only
                // the length and the depth get parentheses when negative.
                string wk_Str_03;
                if (WK_tmp_WIDTH_Len2 < 0) {
                    wk_Str_03 = "(" + WK_tmp_WIDTH_Len2.ToString(stFORMAT_KEISAN_RESULT) + ")";
                } else {
                    wk_Str_03 = WK_tmp_WIDTH_Len2.ToString(stFORMAT_KEISAN_RESULT);
                }

                string wk_Str_04;
                if (WK_tmp_WIDTH_Rappel02 < 0) {
                    wk_Str_04 = "(" + WK_tmp_WIDTH_Rappel02.ToString(stFORMAT_KEISAN) + ")";
                } else {
                    wk_Str_04 = WK_tmp_WIDTH_Rappel02.ToString(stFORMAT_KEISAN);
                }

                // Example: width 0.9, length 5.3 and dRpH 1000 give (0.9+5.3)*2*1 before
                // formatting.
                WK_Calculation_Footing = "(" + WK_tmp_WIDTH_Str + "+" + wk_Str_03 + ")" + "*2" + "*" + wk_Str_04;

                // ラップル型枠データのレコードを作成
                // フーチング基礎のラップル型枠（Φ１５９）をリストに追加
                listDokojiHiroi.Add(
                    new UdtDokojiHiroi {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = listDokojiHiroi.Count(),
                        NM = WK_NameCode_Footing,
                        CALC_SHIKI = WK_Calculation_Footing,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = "㎡",
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    });

            }

            // 常設では、下段 連続用-----------------------
            foreach (var WK_Ren_Del in listXMLRenzokuKisoDelete) {
                // リスト中の連続基礎を取得
                var WK_tmp_Normaru_Renzoku =
                    listXMLNormalRenzokuKiso.Where(y => y.lID == WK_Ren_Del.lID).FirstOrDefault();

                // 検索結果が正常にも間に存在し、且つ、正常の隣に存在するラップル型枠情報が１件以上ある場合
                if (WK_tmp_Normaru_Renzoku != null &&
                    listXMLRappleOutPut.Where(y => y.cFndMark[0] == "N" &&
                                                      y.cFndMark[1] == WK_tmp_Normaru_Renzoku.cSpMark &&
                                                      y.dH > 0).Count() != 0) {
                    // As in the footing deletion loop, the heading is written once the N mark test
                    // passes. The table lookup and the first-record depth still decide whether a
                    // row follows.
                    if (!isAddedTitleFooting) {
                        addEmptyRow(ref listDokojiHiroi);
                        // ラップル型枠項目の追加
                        listDokojiHiroi.Add(
                            new UdtDokojiHiroi {
                                DOKOJI_KEY = null,
                                HYOJI_JUN = listDokojiHiroi.Count(),
                                NM = STR_RAPPLE_KATAWAKU,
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
                            });
                        isAddedTitleFooting = true;
                    }

                    // Depth in metres, taken from the first N rapple record for this mark. It
                    // stays 0 without a continuous table entry.
                    var tmp_Hiroi_daiyo0_C = 0m;
                    // 開くSEQによりデータを取得
                    var WK_tmp_KaiSeq = getKaiSEQ(WK_tmp_Normaru_Renzoku.cVfloor);

                    // 連続基礎テーブルから取得
                    var tmp_Renzoku = dojReadDokojiFusezuData.RenzokuKisoListIndex.Where(y => y.KAI_SEQ == WK_tmp_KaiSeq
                                                                               && y.KIGO == WK_tmp_Normaru_Renzoku.cSpMark).FirstOrDefault();

                    // The continuous table entry supplies TANPEN_1 for the width. Without an
                    // entry, no row is written.
                    if (tmp_Renzoku != null) {
                        // ラップル寸法取得
                        if (listXMLRappleOutPut.Where(y => y.cFndMark[0] == "N" &&
                                                              y.cFndMark[1] == WK_tmp_Normaru_Renzoku.cSpMark).Count() > 0) {
                            // Takes the first N record in list order, without the dH > 0 filter of
                            // the test above. A first record with dH of 0 or less leaves the depth
                            // at 0 and skips the row.
                            tmp_Hiroi_daiyo0_C = (decimal)listXMLRappleOutPut.Where(y => y.cFndMark[0] == "N" &&
                                                                                         y.cFndMark[1] == WK_tmp_Normaru_Renzoku.cSpMark).FirstOrDefault().dH / 1000;
                        } else {
                            tmp_Hiroi_daiyo0_C = 0m;
                        }

                        if (tmp_Hiroi_daiyo0_C > 0) {
                            // 削除の場合のラップル幅
                            var WK_Name_A = LeftB(WK_tmp_Normaru_Renzoku.cXname, 6);
                            var WK_Name_A2 = LeftB(WK_tmp_Normaru_Renzoku.cYname, 6);

                            var wk_num5_A = WK_Name_A + " " + WK_Name_A2;
                            wk_num5_A = wk_num5_A.PadRight(12);
                            WK_NameCode_Footing = "    " + wk_num5_A + "  F" + WK_tmp_Normaru_Renzoku.cSpMark;

                            // 連続基礎寸法　＊２
                            var WK_tmp_WIDTH_Ren0 = (tmp_Renzoku.DANMEN_TANPEN_1_METER ?? 0m) + (decimal)(Hou_Dia * 2) / 1000.0m;

                            // 正規寸法計算式
                            var WK_tmp_WIDTH_Sei0 = (decimal)WK_tmp_Normaru_Renzoku.nAFndLength + (decimal)(Hou_Dia * 2);
                            // The width, just above, is TANPEN_1 plus both dRpDehaba projections,
                            // with null read as 0. The length is the normal item's nAFndLength
                            // plus both projections, in metres. TANPEN_1 0.6, nAFndLength 5000 and
                            // dRpDehaba 150 give 0.9 and 5.3.
                            var WK_tmp_WIDTH1_Kei = WK_tmp_WIDTH_Sei0 / 1000.0m;

                            // ラップル型枠計算式
                            var tmp_WIDTH_Hiroi_Katawaku = tmp_Hiroi_daiyo0_C;
                            // 計算根拠
                            var WK_tmp_WIDTH_Str = WK_tmp_WIDTH_Ren0.ToString(stFORMAT_KEISAN_RESULT);
                            // Same formatting split as the other rows. The width uses
                            // stFORMAT_KEISAN_RESULT with no negative check; the length and depth
                            // use stFORMAT_KEISAN with parentheses below 0.
                            string wk_Str_05;
                            if (WK_tmp_WIDTH1_Kei < 0) {
                                wk_Str_05 = "(" + WK_tmp_WIDTH1_Kei.ToString(stFORMAT_KEISAN) + ")";
                            } else {
                                wk_Str_05 = WK_tmp_WIDTH1_Kei.ToString(stFORMAT_KEISAN);
                            }

                            string wk_Str_06;
                            if (tmp_WIDTH_Hiroi_Katawaku < 0) {
                                wk_Str_06 = "(" + tmp_WIDTH_Hiroi_Katawaku.ToString(stFORMAT_KEISAN) + ")";
                            } else {
                                wk_Str_06 = tmp_WIDTH_Hiroi_Katawaku.ToString(stFORMAT_KEISAN);
                            }


                            // Example: 0.9, 5.3 and a first-record dH of 1000 give (0.9+5.3)*2*1
                            // before formatting.
                            WK_Calculation_Footing = "(" + WK_tmp_WIDTH_Str + "+" + wk_Str_05 + ")" + "*2" + "*" + wk_Str_06;

                            // ラップル型枠データのレコードを作成
                            // フーチング基礎のラップル型枠（Φ１５９）をリストに追加
                            listDokojiHiroi.Add(
                                new UdtDokojiHiroi {
                                    DOKOJI_KEY = null,
                                    HYOJI_JUN = listDokojiHiroi.Count(),
                                    NM = WK_NameCode_Footing,
                                    CALC_SHIKI = WK_Calculation_Footing,
                                    TOTAL_SHIJI_S = null,
                                    TOTAL_SHIJI_E = null,
                                    MEMORY_KIGO = null,
                                    ZOKUSEI = null,
                                    CALC_KEKA = null,
                                    ROW_TOTAL = null,
                                    TANI_NM = "㎡",
                                    BUI_CD = null,
                                    KAMOKU_CD = null,
                                    KAIPAGE_FLG = null,
                                    SHITA_KEISEN_FLG = false
                                });
                        }
                    }
                }
            }
            #endregion

            #region 計データ
            // 計のタイトルを作り
            if (listDokojiHiroi.Count() > 0) {
                // Added only when at least one row exists. TOTAL_SHIJI_S is fixed at 3.
                // TOTAL_SHIJI_E is Count() before this Add, the same value as the total row's own
                // HYOJI_JUN: with 7 rows present, both are 7.
                var WK_Title_Total = new UdtDokojiHiroi {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = listDokojiHiroi.Count(),
                    NM = STR_TITLE_TOTAL,
                    CALC_SHIKI = null,
                    TOTAL_SHIJI_S = 3,
                    TOTAL_SHIJI_E = listDokojiHiroi.Count(),
                    MEMORY_KIGO = stEQUAL_RK,
                    ZOKUSEI = null,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = "㎡",
                    BUI_CD = 1,
                    KAMOKU_CD = "30",
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false
                };
                // Appended last so the total follows every data row. After this, the list replaces
                // whatever dicDokojiHiroi held under the same key; with no rows, an empty list is
                // stored.
                listDokojiHiroi.Add(WK_Title_Total);
            }
            #endregion
            // 辞書に登録
            dicDokojiHiroi[RCjigyo.ラップル型枠] = listDokojiHiroi;
            // true:データあり、false：データなし
            return result;
        }
        #endregion
    }
}
