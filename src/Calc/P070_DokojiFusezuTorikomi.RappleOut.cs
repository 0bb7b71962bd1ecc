/*
 * Builds the rapple-output quantity rows for the section selected by kutaiId and stores them in
 * dicDokojiHiroi under RCjigyo.ラップル出力. inputRappleOut first checks whether there is anything to
 * list: isolated or continuous footings flagged with nRpCalc == 1, or deleted footings whose plain
 * counterpart has a rapple record with positive dH. If so, it appends rows in a fixed order: the
 * row from addEmptyRow, a heading row, then one formula row per qualifying footing from four
 * sources (flagged isolated, deleted isolated, flagged continuous, deleted continuous), and last a
 * total row. Each formula row is a three-factor product "x*y*h" built from footing sizes, the
 * per-floor index tables in dojReadDokojiFusezuData and the environment values in listXMLDKEnv,
 * with millimetre-style inputs divided by 1000.
 */
namespace K_RC_SERVER.Calc
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using K_RC_CAD_CLIENT_LIB.CCalculation;
    using K_RC_CAD_CLIENT_LIB.CEnv;
    using K_RC_COMMON_LIB.DataObject.UserDataType;


    public partial class P070_DokojiFusezuTorikomi
    {
        /// <summary>
        /// Returns false and stores nothing when there is nothing to list. Otherwise it fills and
        /// stores the row list and returns true, because completeResult is never set to anything
        /// else.
        /// </summary>
        private bool inputRappleOut()
        {
            bool completeResult = true;
            // Rows are appended in display order. Each row's HYOJI_JUN is read from
            // WK_data.Count() inside the initializer, before Add runs, so it equals the row's
            // zero-based position in this list.
            var WK_data = new List<UdtDokojiHiroi>();

            // NM_1 and CALC_SHIKI_1 are shared by all four loops. Each iteration overwrites them
            // before its Add, so no value carries over between rows.
            var NM_1 = string.Empty;
            var CALC_SHIKI_1 = string.Empty;

            // The deleted-footing scan runs only when neither output list for kutaiId has an
            // nRpCalc == 1 entry. If either list has one, there is at least one row to write and
            // the scan is skipped.
            if ((listXMLDokuritsuKisoOutPut[kutaiId].Where(x => x.nRpCalc == 1).Count() == 0) &&
                (listXMLRenzokuKisoOutput[kutaiId].Where(x => x.nRpCalc == 1).Count() == 0))
            {
                var WK_Flg = false;

                // Scans the deleted isolated footings until the first one with usable rapple data.
                // Each iteration first tests the flag and breaks, so the loop stops at the start
                // of the iteration after the hit.
                foreach (var LS_DokulitsuFnd in listXMLDokuritsuKisoDelete)
                {
                    if (WK_Flg)
                    {
                        break;
                    }

                    // A deleted entry is matched to its plain footing by lID, and the first match
                    // is taken. A deleted entry with no plain footing is ignored.
                    CFnd WK_DokuritsuCSV = listXMLNormalDokuritsuKiso.Where(y => y.lID == LS_DokulitsuFnd.lID).FirstOrDefault();

                    if (WK_DokuritsuCSV != null)
                    {
                        // A rapple record belongs to an isolated footing when cFndMark[0] is "F"
                        // and cFndMark[1] equals the footing's cSpMark. Only records with dH > 0
                        // count here, so a mark whose records all have zero or negative dH does
                        // not keep the method going.
                        if (listXMLRappleOutPut.Where(y => (y.cFndMark[0] == "F"
                                                                && y.cFndMark[1] == WK_DokuritsuCSV.cSpMark
                                                                && y.dH > 0
                                                               )).Count() > 0)
                        {
                            WK_Flg = true;
                        }
                    }
                }

                //-- 連続基礎のチェックを追加 #4416 --//
                var WK_Flg_Renzoku = false;
                // Same scan for deleted continuous footings. These match rapple records whose
                // cFndMark[0] is "N" instead of "F".
                foreach (var LS_RenzokuFnd in listXMLRenzokuKisoDelete)
                {
                    if (WK_Flg_Renzoku)
                    {
                        break;
                    }

                    CAFnd WK_RenzokuCSV = listXMLNormalRenzokuKiso.Where(y => y.lID == LS_RenzokuFnd.lID).FirstOrDefault();

                    if (WK_RenzokuCSV != null)
                    {
                        if (listXMLRappleOutPut.Where(y => (y.cFndMark[0] == "N"
                                                                && y.cFndMark[1] == WK_RenzokuCSV.cSpMark
                                                                && y.dH > 0
                                                               )).Count() > 0)
                        {
                            WK_Flg_Renzoku = true;
                        }

                    }
                }

                // Both scans found nothing, so the method leaves before any row is built.
                // dicDokojiHiroi gets no entry for the rapple key from this call.
                if (!WK_Flg && !WK_Flg_Renzoku)
                {
                    return false;
                }
            }


            // 行追加
            addEmptyRow(ref WK_data, -1);

            // Heading row with only the name and a false SHITA_KEISEN_FLG set. It is added after
            // the row(s) from addEmptyRow, so its HYOJI_JUN is whatever count that call left.
            WK_data.Add(new UdtDokojiHiroi()
            {
                DOKOJI_KEY = null
                ,
                HYOJI_JUN = WK_data.Count()
                ,
                NM = STR_RAPPLE_CONCRETE
                ,
                CALC_SHIKI = null
                ,
                TOTAL_SHIJI_S = null
                ,
                TOTAL_SHIJI_E = null
                ,
                MEMORY_KIGO = null
                ,
                ZOKUSEI = null
                ,
                CALC_KEKA = null
                ,
                ROW_TOTAL = null
                ,
                TANI_NM = null
                ,
                BUI_CD = null
                ,
                KAMOKU_CD = null
                ,
                KAIPAGE_FLG = null
                ,
                SHITA_KEISEN_FLG = false
            });

            // First source: isolated footings in this section's output flagged with nRpCalc == 1.
            // Each one gives one formula row.
            foreach (var LS_Fnd in listXMLDokuritsuKisoOutPut[kutaiId].Where(x => x.nRpCalc == 1))
            {
                // Grid names are cut with RightB to 6, joined by a space and padded to 12
                // characters, so the footing mark starts at the same column in every row. The
                // other three loops use LeftB here instead.
                var cosy = RightB(LS_Fnd.cXname, 6) + " " + RightB(LS_Fnd.cYname, 6);
                cosy = cosy.PadRight(6 * 2);

                // 1行目
                NM_1 = "    " + cosy + "  " + "F" + LS_Fnd.cSpMark;

                // Finds the index entry for the footing's floor and mark. It may be null, and the
                // branches below then fall through to the record's own sizes.
                int WK_tmp_KaiSeq = getKaiSEQ(LS_Fnd.cVfloor);

                var WK_tmp_Fnd = dojReadDokojiFusezuData.DokuritsuKisoListIndex.Where(y => y.KAI_SEQ == WK_tmp_KaiSeq &&
                                                                                            y.KIGO == LS_Fnd.cSpMark
                                                                                      ).FirstOrDefault();




                // 奥行
                var WK_Parameter_X = decimal.Parse(string.IsNullOrEmpty(LS_Fnd.cRpSize[0]) ? "0" : LS_Fnd.cRpSize[0]);

                // X size precedence: an explicit rapple size in cRpSize[0], then the index section
                // for shape "D", then dFndX. An empty or null cRpSize[0] parses as "0" and so
                // falls through to the next case.
                decimal WK_tmp_Fnd_x = 0;
                // An explicit size is divided by 1000 without rounding. For example, cRpSize[0] =
                // "2500" gives 2.5.
                if (WK_Parameter_X > 0)
                {
                    // 現場リハで入力されている場合はそれを使用
                    WK_tmp_Fnd_x = WK_Parameter_X / 1000;
                }
                else if ((WK_tmp_Fnd != null) && (WK_tmp_Fnd.KEIJO_KBN == "D"))
                {
                    // 直接タンピング
                    WK_tmp_Fnd_x = Math.Round(((WK_tmp_Fnd.DANMEN_CHOHEN_1_METER ?? 0) +
                                               ((decimal)(LS_Fnd.dRpOutSize[0] * 2) / 1000)), 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // The record's size plus dRpOutSize[0] on both sides, rounded to 2 places. For
                    // example, dFndX = 2000 and dRpOutSize[0] = 300 give (2000 + 600) / 1000 =
                    // 2.60.
                    WK_tmp_Fnd_x = Math.Round((decimal)(LS_Fnd.dFndX + (LS_Fnd.dRpOutSize[0] * 2)) / 1000, 2, MidpointRounding.AwayFromZero);
                }



                // 巾
                var WK_Parameter_Y = decimal.Parse(string.IsNullOrEmpty(LS_Fnd.cRpSize[1]) ? "0" : LS_Fnd.cRpSize[1]);

                // Y size uses the same precedence, with cRpSize[1] as the explicit value. The
                // margin still comes from dRpOutSize[0] in both computed branches.
                decimal WK_tmp_Fnd_y = 0;

                if (WK_Parameter_Y > 0)
                {
                    // 現場リハで入力されている場合はそれを使用
                    WK_tmp_Fnd_y = WK_Parameter_Y / 1000;
                }
                else if ((WK_tmp_Fnd != null) && (WK_tmp_Fnd.KEIJO_KBN == "D"))
                {
                    // 直接タンピング
                    WK_tmp_Fnd_y = Math.Round((decimal)(LS_Fnd.dRtLenXY[1] - LS_Fnd.dOutSize[2] - LS_Fnd.dOutSize[3]
                                               + (LS_Fnd.dRpOutSize[0] * 2)) / 1000, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // For example, dFndY = 1800 and dRpOutSize[0] = 300 give 2400 / 1000 = 2.40.
                    // In the "D" branch above, dOutSize[2] and dOutSize[3] are taken off
                    // dRtLenXY[1] first, so that result can come out negative.
                    WK_tmp_Fnd_y = Math.Round((decimal)(LS_Fnd.dFndY + (LS_Fnd.dRpOutSize[0] * 2)) / 1000, 2, MidpointRounding.AwayFromZero);
                }





                // 深さ
                decimal WKFndH = ((decimal)LS_Fnd.dRpH) / 1000;

                // The X factor is written as is. Only the Y and H factors get parentheses when
                // negative, so a negative value reads as "(-0.50)" inside the product rather than
                // as a subtraction.
                var WK_Fnd_x_str = WK_tmp_Fnd_x.ToString(stFORMAT_KEISAN);

                string WK_Fnd_y_str;
                if (WK_tmp_Fnd_y < 0)
                {
                    WK_Fnd_y_str = "(" + WK_tmp_Fnd_y.ToString(stFORMAT_KEISAN) + ")";
                }
                else
                {
                    WK_Fnd_y_str = WK_tmp_Fnd_y.ToString(stFORMAT_KEISAN);
                }

                string WK_FndH_Str;
                if (WKFndH < 0)
                {
                    WK_FndH_Str = "(" + WKFndH.ToString(stFORMAT_KEISAN) + ")";
                }
                else
                {
                    WK_FndH_Str = WKFndH.ToString(stFORMAT_KEISAN);
                }

                //2行目
                CALC_SHIKI_1 = WK_Fnd_x_str + "*" + WK_Fnd_y_str + "*" + WK_FndH_Str;

                // The formula row carries the name, the expression and the unit stTANI_RYUBEI.
                // CALC_KEKA and the total fields stay null here.
                WK_data.Add(new UdtDokojiHiroi()
                {
                    DOKOJI_KEY = null
                    ,
                    HYOJI_JUN = WK_data.Count()
                    ,
                    NM = NM_1
                    ,
                    CALC_SHIKI = CALC_SHIKI_1
                    ,
                    TOTAL_SHIJI_S = null
                    ,
                    TOTAL_SHIJI_E = null
                    ,
                    MEMORY_KIGO = null
                    ,
                    ZOKUSEI = null
                    ,
                    CALC_KEKA = null
                    ,
                    ROW_TOTAL = null
                    ,
                    TANI_NM = stTANI_RYUBEI
                    ,
                    BUI_CD = null
                    ,
                    KAMOKU_CD = null
                    ,
                    KAIPAGE_FLG = null
                    ,
                    SHITA_KEISEN_FLG = false
                });
            }

            // WKLpDepth (dRpDehaba) is the margin added on both sides when the conversion code is
            // 0, and always for deleted continuous footings. The other conversion codes use each
            // deleted entry's dOutW instead.
            double WKLpDepth = listXMLDKEnv.dRpDehaba;

            // 換算区分
            var WK_tmp_KanSanKbn_Code = listXMLDKEnv.nRpHenkei;

            // Second source: deleted isolated footings. A row is written only if the plain footing
            // exists, has a rapple "F" record with dH > 0, and has an index entry on its floor.
            foreach (var dokulits in listXMLDokuritsuKisoDelete)
            {
                CFnd WK_tmp_Normaru_Dokuritsu = listXMLNormalDokuritsuKiso.Where(x => x.lID == dokulits.lID).FirstOrDefault();
                if (WK_tmp_Normaru_Dokuritsu != null)
                {
                    if (listXMLRappleOutPut.Where(x => x.cFndMark[0] == "F" &&
                                                         x.cFndMark[1] == WK_tmp_Normaru_Dokuritsu.cSpMark &&
                                                         x.dH > 0).Count() != 0)
                    {
                        // WK_Keisu and WK_Fnd_w only hold the trapezoid section areas. The X and Y
                        // sizes are declared per iteration, so a branch that leaves one unset
                        // writes 0 for it.
                        decimal WK_Keisu = 0;
                        decimal WK_Fnd_w = 0;

                        decimal WK_tmp_Fnd_x = 0;
                        decimal WK_tmp_Fnd_y = 0;

                        int WK_tmp_KaiSeq = getKaiSEQ(WK_tmp_Normaru_Dokuritsu.cVfloor);

                        var WK_tmp_Fnd = dojReadDokojiFusezuData.DokuritsuKisoListIndex.Where(y => y.KAI_SEQ == WK_tmp_KaiSeq &&
                                                                                                   y.KIGO == WK_tmp_Normaru_Dokuritsu.cSpMark
                                                                                             ).FirstOrDefault();
                        // Without an index entry there is no section to size from, so this footing
                        // gets no row and the loop moves on.
                        if (WK_tmp_Fnd == null)
                        {
                            continue;
                        }

                        // Same name layout as the first loop, but the grid names are cut with
                        // LeftB.
                        var cosy = LeftB(WK_tmp_Normaru_Dokuritsu.cXname, 6) + " " + LeftB(WK_tmp_Normaru_Dokuritsu.cYname, 6);
                        cosy = cosy.PadRight(6 * 2);

                        NM_1 = "    " + cosy + "  " + "F" + WK_tmp_Normaru_Dokuritsu.cSpMark;

                        // With conversion code 0, the plain section short and long sides are taken
                        // plus dRpDehaba on both sides. A footing with no table entry was skipped
                        // above, so WK_tmp_Fnd is not null here.
                        if (WK_tmp_KanSanKbn_Code == 0)
                        {
                            // 直接タンピング
                            WK_tmp_Fnd_x = (WK_tmp_Fnd.DANMEN_TANPEN_1_METER ?? 0) + ((decimal)(WKLpDepth * 2) / 1000);
                            WK_tmp_Fnd_y = (WK_tmp_Fnd.DANMEN_CHOHEN_1_METER ?? 0) + ((decimal)(WKLpDepth * 2) / 1000);

                        }
                        else
                        {
                            // Any non-zero conversion code sizes the footing from its section
                            // shape in KEIJO_KBN. The margin is dOutW on both sides, divided by
                            // 1000.
                            switch (WK_tmp_Fnd.KEIJO_KBN)
                            {
                                // Plain section: the short and long sides plus the margin, not
                                // rounded.
                                case " ":                   // スペース
                                    WK_tmp_Fnd_x = WK_tmp_Fnd.DANMEN_TANPEN_1_METER ?? 0;
                                    WK_tmp_Fnd_x += ((decimal)(dokulits.dOutW * 2) / 1000);

                                    WK_tmp_Fnd_y = (WK_tmp_Fnd.DANMEN_CHOHEN_1_METER ?? 0) + ((decimal)(dokulits.dOutW * 2) / 1000);

                                    break;

                                // Triangle: half the short side plus the margin for X. The long
                                // side plus the margin gives Y.
                                case "A":     // 三角形
                                    WK_tmp_Fnd_x = (WK_tmp_Fnd.DANMEN_TANPEN_1_METER ?? 0) / 2;
                                    WK_tmp_Fnd_x += ((decimal)(dokulits.dOutW * 2) / 1000);

                                    WK_tmp_Fnd_y = (WK_tmp_Fnd.DANMEN_CHOHEN_1_METER ?? 0) + ((decimal)(dokulits.dOutW * 2) / 1000);
                                    break;

                                // For the trapezoid shapes, the section area WK_Keisu is divided
                                // by the long side to give an equivalent width. If the short or
                                // long side is 0, only the width is set to 0, and the length stays
                                // 0 from initialisation.
                                case "B":     // 台形（直）
                                    // Example: TANPEN_1 = 1.0, CHOHEN_1 = 2.0, TANPEN_2 = 0.4,
                                    // CHOHEN_2 = 1.0 and dOutW = 100. Then WK_Keisu = 2.0 - 0.2 =
                                    // 1.8, X = 0.90 + 0.2 = 1.10 and Y = 2.00 + 0.2 = 2.20.
                                    if (WK_tmp_Fnd.DANMEN_TANPEN_1_METER == 0 || WK_tmp_Fnd.DANMEN_CHOHEN_1_METER == 0)
                                    {
                                        WK_tmp_Fnd_x = 0;
                                    }
                                    else
                                    {
                                        // The sides are nullable, so a null side makes the whole
                                        // expression null and ?? gives an area of 0. A null
                                        // CHOHEN_1 passes the "== 0" test above, and both "?? 1"
                                        // fallbacks below then give 1 before the margin is added.
                                        WK_Keisu = (WK_tmp_Fnd.DANMEN_TANPEN_1_METER * WK_tmp_Fnd.DANMEN_CHOHEN_1_METER - WK_tmp_Fnd.DANMEN_TANPEN_2_METER / 2 * WK_tmp_Fnd.DANMEN_CHOHEN_2_METER) ?? 0;
                                        WK_Fnd_w = WK_Keisu;
                                        WK_tmp_Fnd_x = Math.Round((WK_Fnd_w / WK_tmp_Fnd.DANMEN_CHOHEN_1_METER) ?? 1, 2, MidpointRounding.AwayFromZero);
                                        WK_tmp_Fnd_x += ((decimal)(dokulits.dOutW * 2) / 1000);

                                        WK_tmp_Fnd_y = Math.Round((WK_tmp_Fnd.DANMEN_CHOHEN_1_METER ?? 1), 2, MidpointRounding.AwayFromZero);
                                        WK_tmp_Fnd_y += ((decimal)(dokulits.dOutW * 2) / 1000);
                                    }
                                    break;

                                // With the same sample sides as "B", the area is 2.0 - 0.4 * (2.0
                                // - 1.0) / 2 = 1.8. That gives X = 0.90 before the margin.
                                case "C":     // 台形（中）
                                    if (WK_tmp_Fnd.DANMEN_TANPEN_1_METER == 0 || WK_tmp_Fnd.DANMEN_CHOHEN_1_METER == 0)
                                    {
                                        WK_tmp_Fnd_x = 0;
                                    }
                                    else
                                    {
                                        WK_Keisu = (WK_tmp_Fnd.DANMEN_TANPEN_1_METER * WK_tmp_Fnd.DANMEN_CHOHEN_1_METER - WK_tmp_Fnd.DANMEN_TANPEN_2_METER * (WK_tmp_Fnd.DANMEN_CHOHEN_1_METER - WK_tmp_Fnd.DANMEN_CHOHEN_2_METER) / 2) ?? 0;
                                        WK_Fnd_w = WK_Keisu;
                                        WK_tmp_Fnd_x = Math.Round((WK_Fnd_w / WK_tmp_Fnd.DANMEN_CHOHEN_1_METER) ?? 1, 2, MidpointRounding.AwayFromZero);
                                        WK_tmp_Fnd_x += ((decimal)(dokulits.dOutW * 2) / 1000);

                                        WK_tmp_Fnd_y = Math.Round(WK_tmp_Fnd.DANMEN_CHOHEN_1_METER ?? 1, 2, MidpointRounding.AwayFromZero);
                                        WK_tmp_Fnd_y += ((decimal)(dokulits.dOutW * 2) / 1000);
                                    }
                                    break;

                                // With the sample sides, the area is (3.0 * 0.4 / 2) + (3.0 * 0.6
                                // / 2) = 0.6 + 0.9 = 1.5. That gives X = 0.75 before the margin.
                                case "D":     // 台形（左）
                                    if (WK_tmp_Fnd.DANMEN_TANPEN_1_METER == 0 || WK_tmp_Fnd.DANMEN_CHOHEN_1_METER == 0)
                                    {
                                        WK_tmp_Fnd_x = 0;
                                    }
                                    else
                                    {
                                        WK_Keisu = ((WK_tmp_Fnd.DANMEN_CHOHEN_1_METER + WK_tmp_Fnd.DANMEN_CHOHEN_2_METER) * WK_tmp_Fnd.DANMEN_TANPEN_2_METER / 2
                                                    + (WK_tmp_Fnd.DANMEN_CHOHEN_1_METER * 2 - WK_tmp_Fnd.DANMEN_CHOHEN_2_METER) * (WK_tmp_Fnd.DANMEN_TANPEN_1_METER - WK_tmp_Fnd.DANMEN_TANPEN_2_METER) / 2) ?? 0;
                                        WK_Fnd_w = WK_Keisu;
                                        WK_tmp_Fnd_x = Math.Round((WK_Fnd_w / WK_tmp_Fnd.DANMEN_CHOHEN_1_METER) ?? 1, 2, MidpointRounding.AwayFromZero);
                                        WK_tmp_Fnd_x += ((decimal)(dokulits.dOutW * 2) / 1000);

                                        WK_tmp_Fnd_y = Math.Round(WK_tmp_Fnd.DANMEN_CHOHEN_1_METER ?? 1, 2, MidpointRounding.AwayFromZero);
                                        WK_tmp_Fnd_y += ((decimal)(dokulits.dOutW * 2) / 1000);
                                    }
                                    break;


                                // Here a null TANPEN_1 alone is treated as 0 before the product.
                                // The sample sides give 0.5 * 3.0 = 1.5, so X = 0.75 before the
                                // margin.
                                case "E":     // 台形（右）
                                    if (WK_tmp_Fnd.DANMEN_TANPEN_1_METER == 0 || WK_tmp_Fnd.DANMEN_CHOHEN_1_METER == 0)
                                    {
                                        WK_tmp_Fnd_x = 0;
                                    }
                                    else
                                    {
                                        WK_Keisu = ((WK_tmp_Fnd.DANMEN_TANPEN_1_METER ?? 0) / 2) * (WK_tmp_Fnd.DANMEN_CHOHEN_1_METER + WK_tmp_Fnd.DANMEN_CHOHEN_2_METER) ?? 0;
                                        WK_Fnd_w = WK_Keisu;
                                        WK_tmp_Fnd_x = Math.Round((WK_Fnd_w / WK_tmp_Fnd.DANMEN_CHOHEN_1_METER) ?? 1, 2, MidpointRounding.AwayFromZero);
                                        WK_tmp_Fnd_x += ((decimal)(dokulits.dOutW * 2) / 1000);

                                        WK_tmp_Fnd_y = Math.Round(WK_tmp_Fnd.DANMEN_CHOHEN_1_METER ?? 1, 2, MidpointRounding.AwayFromZero);
                                        WK_tmp_Fnd_y += ((decimal)(dokulits.dOutW * 2) / 1000);
                                    }
                                    break;

                                // The sample sides give 2.0 + 1.0 + 0.4 * 1.0 / 2 = 3.2, so X =
                                // 1.60 before the margin. Y is the rounded long side plus the
                                // margin, as in the other trapezoid cases.
                                case "F":         //台形（下）
                                    if (WK_tmp_Fnd.DANMEN_TANPEN_1_METER == 0 || WK_tmp_Fnd.DANMEN_CHOHEN_1_METER == 0)
                                    {
                                        WK_tmp_Fnd_x = 0;
                                    }
                                    else
                                    {
                                        WK_Keisu = (WK_tmp_Fnd.DANMEN_TANPEN_1_METER * WK_tmp_Fnd.DANMEN_CHOHEN_1_METER + WK_tmp_Fnd.DANMEN_TANPEN_1_METER * WK_tmp_Fnd.DANMEN_CHOHEN_2_METER
                                                    + WK_tmp_Fnd.DANMEN_TANPEN_2_METER * (WK_tmp_Fnd.DANMEN_CHOHEN_1_METER - WK_tmp_Fnd.DANMEN_CHOHEN_2_METER) / 2) ?? 0;
                                        WK_Fnd_w = WK_Keisu;
                                        WK_tmp_Fnd_x = Math.Round((WK_Fnd_w / WK_tmp_Fnd.DANMEN_CHOHEN_1_METER) ?? 1, 2, MidpointRounding.AwayFromZero);
                                        WK_tmp_Fnd_x += ((decimal)(dokulits.dOutW * 2) / 1000);

                                        WK_tmp_Fnd_y = Math.Round(WK_tmp_Fnd.DANMEN_CHOHEN_1_METER ?? 1, 2, MidpointRounding.AwayFromZero);
                                        WK_tmp_Fnd_y += ((decimal)(dokulits.dOutW * 2) / 1000);
                                    }
                                    break;

                                // An unknown shape code sets X to 0 and leaves Y at 0, so the
                                // row's product evaluates to zero.
                                default:
                                    WK_tmp_Fnd_x = 0;
                                    break;
                            }
                        }

                        // The height factor is the dH of the first "F" record with this mark,
                        // divided by 1000. That record is the first in list order and need not be
                        // the one with dH > 0 that passed the check above.
                        decimal jyuouChou = 0;
                        List<CRap> REO = listXMLRappleOutPut.Where(y => y.cFndMark[0] == "F" &&
                                                         y.cFndMark[1] == WK_tmp_Normaru_Dokuritsu.cSpMark).ToList();

                        if (REO.Where(y => y.cFndMark[0] == "F" &&
                                                         y.cFndMark[1] == WK_tmp_Normaru_Dokuritsu.cSpMark).Count() > 0)
                        {
                            // REO is already filtered to this mark, so the count test above only
                            // checks that it is non-empty. Given the outer check, it cannot be
                            // empty here.
                            jyuouChou = (decimal)REO.Where(y => y.cFndMark[0] == "F" &&
                                                         y.cFndMark[1] == WK_tmp_Normaru_Dokuritsu.cSpMark).FirstOrDefault().dH / 1000;
                        }
                        else
                        {
                            jyuouChou = 0;
                        }

                        // Same formatting rule as the first loop: X is never parenthesised, while
                        // Y and the height are wrapped when negative.
                        var WK_Fnd_x_str = WK_tmp_Fnd_x.ToString(stFORMAT_KEISAN);
                        string WK_Fnd_y_str;
                        if (WK_tmp_Fnd_y < 0)
                        {
                            WK_Fnd_y_str = "(" + WK_tmp_Fnd_y.ToString(stFORMAT_KEISAN) + ")";
                        }
                        else
                        {
                            WK_Fnd_y_str = WK_tmp_Fnd_y.ToString(stFORMAT_KEISAN);
                        }

                        string jyuouChou_Str;
                        if (jyuouChou < 0)
                        {
                            jyuouChou_Str = "(" + jyuouChou.ToString(stFORMAT_KEISAN) + ")";
                        }
                        else
                        {
                            jyuouChou_Str = jyuouChou.ToString(stFORMAT_KEISAN);
                        }

                        //2行目
                        CALC_SHIKI_1 = WK_Fnd_x_str + "*" + WK_Fnd_y_str + "*" + jyuouChou_Str;

                        WK_data.Add(new UdtDokojiHiroi()
                        {
                            DOKOJI_KEY = null
                            ,
                            HYOJI_JUN = WK_data.Count()
                            ,
                            NM = NM_1
                            ,
                            CALC_SHIKI = CALC_SHIKI_1
                            ,
                            TOTAL_SHIJI_S = null
                            ,
                            TOTAL_SHIJI_E = null
                            ,
                            MEMORY_KIGO = null
                            ,
                            ZOKUSEI = null
                            ,
                            CALC_KEKA = null
                            ,
                            ROW_TOTAL = null
                            ,
                            TANI_NM = stTANI_RYUBEI
                            ,
                            BUI_CD = null
                            ,
                            KAMOKU_CD = null
                            ,
                            KAIPAGE_FLG = null
                            ,
                            SHITA_KEISEN_FLG = false
                        });
                    }
                }
            }

            // Third source: continuous footings in this section's output flagged with nRpCalc ==
            // 1. No index lookup or rounding is done here.
            foreach (var renzokus in listXMLRenzokuKisoOutput[kutaiId].Where(x => x.nRpCalc == 1))
            {
                var cosy = LeftB(renzokus.cXname, 6) + " " + LeftB(renzokus.cYname, 6);
                cosy = cosy.PadRight(6 * 2);

                // 1行目
                NM_1 = "    " + cosy + "  " + "F" + renzokus.cSpMark;

                //2行目
                decimal WK_Fnd_x = ((decimal)(renzokus.dAFndW + (renzokus.dRpOutSize[0] * 2))) / 1000;
                // X is the footing width and Y its length, each plus dRpOutSize[0] on both sides.
                // For example, dAFndLen = 10000 and dRpOutSize[0] = 300 give 10600 / 1000 = 10.6.
                decimal WK_Fnd_y = ((decimal)(renzokus.dAFndLen + (renzokus.dRpOutSize[0] * 2))) / 1000;

                decimal WK_FndH = ((decimal)renzokus.dRpH) / 1000;

                // X and Y use stFORMAT_KEISAN_RESULT, while the height uses stFORMAT_KEISAN like
                // the other loops.
                var WK_Fnd_x_str = WK_Fnd_x.ToString(stFORMAT_KEISAN_RESULT);


                string WK_Fnd_y_str;
                if (WK_Fnd_y < 0)
                {
                    WK_Fnd_y_str = "(" + WK_Fnd_y.ToString(stFORMAT_KEISAN_RESULT) + ")";
                }
                else
                {
                    WK_Fnd_y_str = WK_Fnd_y.ToString(stFORMAT_KEISAN_RESULT);
                }

                string WK_FndH_Str;
                if (WK_FndH < 0)
                {
                    WK_FndH_Str = "(" + WK_FndH.ToString(stFORMAT_KEISAN) + ")";
                }
                else
                {
                    WK_FndH_Str = WK_FndH.ToString(stFORMAT_KEISAN);
                }

                CALC_SHIKI_1 = WK_Fnd_x_str + "*" + WK_Fnd_y_str + "*" + WK_FndH_Str;
                // Passes "R" and the height formatted with stFORMAT_KEISAN_RESULT to
                // writeNegiriFukasaBetsu, once per flagged continuous footing, before its row is
                // added.
                writeNegiriFukasaBetsu("R", ((decimal)renzokus.dRpH / 1000).ToString(stFORMAT_KEISAN_RESULT));

                WK_data.Add(new UdtDokojiHiroi()
                {
                    DOKOJI_KEY = null
                    ,
                    HYOJI_JUN = WK_data.Count()
                    ,
                    NM = NM_1
                    ,
                    CALC_SHIKI = CALC_SHIKI_1
                    ,
                    TOTAL_SHIJI_S = null
                    ,
                    TOTAL_SHIJI_E = null
                    ,
                    MEMORY_KIGO = null
                    ,
                    ZOKUSEI = null
                    ,
                    CALC_KEKA = null
                    ,
                    ROW_TOTAL = null
                    ,
                    TANI_NM = stTANI_RYUBEI
                    ,
                    BUI_CD = null
                    ,
                    KAMOKU_CD = null
                    ,
                    KAIPAGE_FLG = null
                    ,
                    SHITA_KEISEN_FLG = false
                });
            }

            // Fourth source: deleted continuous footings. A row needs a matching plain footing, a
            // rapple "N" record with dH > 0, and an entry in RenzokuKisoListIndex; any missing
            // link skips the footing silently.
            foreach (CDelAFnd LS_DelFnd in listXMLRenzokuKisoDelete)
            {
                CAFnd WK_tmp_Normaru_Renzoku = listXMLNormalRenzokuKiso.Where(x => x.lID == LS_DelFnd.lID).FirstOrDefault();

                if (WK_tmp_Normaru_Renzoku != null)
                {
                    if (listXMLRappleOutPut.Where(x => x.cFndMark[0] == "N" &&
                                                         x.cFndMark[1] == WK_tmp_Normaru_Renzoku.cSpMark &&
                                                         x.dH > 0).Count() != 0)
                    {
                        int WK_tmp_KaiSeq = getKaiSEQ(WK_tmp_Normaru_Renzoku.cVfloor);

                        var WK_tmp_Fnd = dojReadDokojiFusezuData.RenzokuKisoListIndex.Where(y => y.KAI_SEQ == WK_tmp_KaiSeq &&
                                                                                                 y.KIGO == WK_tmp_Normaru_Renzoku.cSpMark
                                                                                           ).FirstOrDefault();
                        if (WK_tmp_Fnd != null)
                        {
                            decimal WK_dFndWT;
                            decimal WK_dFndPE;
                            decimal WK_Total_Racho;
                            var NM_1_Strs = LeftB(WK_tmp_Normaru_Renzoku.cXname, 6) + " " + LeftB(WK_tmp_Normaru_Renzoku.cYname, 6);
                            NM_1_Strs = NM_1_Strs.PadRight(6 * 2);

                            NM_1 = "    " + NM_1_Strs + "  " + "F" + WK_tmp_Normaru_Renzoku.cSpMark;

                            //2行目
                            WK_dFndWT = ((WK_tmp_Fnd.DANMEN_TANPEN_1_METER ?? 0)
                                        + ((decimal)(WKLpDepth * 2) / 1000));

                            // Length is the plain footing's nAFndLength plus dRpDehaba on both
                            // sides. For example, 8000 + 2 * 300 = 8600 gives 8.6.
                            WK_dFndPE = ((decimal)WK_tmp_Normaru_Renzoku.nAFndLength + (decimal)(WKLpDepth * 2)) / 1000;

                            if (listXMLRappleOutPut.Where(x => x.cFndMark[0] == "N" &&
                                                         x.cFndMark[1] == WK_tmp_Normaru_Renzoku.cSpMark).Count() > 0)
                            {
                                // As in the isolated case, the height comes from the first "N"
                                // record with this mark, whatever its dH.
                                WK_Total_Racho = (decimal)listXMLRappleOutPut.Where(x => x.cFndMark[0] == "N" &&
                                                         x.cFndMark[1] == WK_tmp_Normaru_Renzoku.cSpMark).FirstOrDefault().dH / 1000;
                            }
                            else
                            {
                                WK_Total_Racho = 0;
                            }

                            // The width factor is never parenthesised. The length and height are
                            // wrapped when negative.
                            var WK_Fnd_wt_Str = WK_dFndWT.ToString(stFORMAT_KEISAN);

                            string WK_Fnd_pe_Str;
                            if (WK_dFndPE < 0)
                            {
                                WK_Fnd_pe_Str = "(" + WK_dFndPE.ToString(stFORMAT_KEISAN) + ")";
                            }
                            else
                            {
                                WK_Fnd_pe_Str = WK_dFndPE.ToString(stFORMAT_KEISAN);
                            }

                            string WK_Total_Racho_Str;
                            if (WK_Total_Racho < 0)
                            {
                                WK_Total_Racho_Str = "(" + WK_Total_Racho.ToString(stFORMAT_KEISAN) + ")";
                            }
                            else
                            {
                                WK_Total_Racho_Str = WK_Total_Racho.ToString(stFORMAT_KEISAN);
                            }

                            CALC_SHIKI_1 = WK_Fnd_wt_Str + "*" + WK_Fnd_pe_Str + "*" + WK_Total_Racho_Str;

                            WK_data.Add(new UdtDokojiHiroi()
                            {
                                DOKOJI_KEY = null
                                ,
                                HYOJI_JUN = WK_data.Count()
                                ,
                                NM = NM_1
                                ,
                                CALC_SHIKI = CALC_SHIKI_1
                                ,
                                TOTAL_SHIJI_S = null
                                ,
                                TOTAL_SHIJI_E = null
                                ,
                                MEMORY_KIGO = null
                                ,
                                ZOKUSEI = null
                                ,
                                CALC_KEKA = null
                                ,
                                ROW_TOTAL = null
                                ,
                                TANI_NM = stTANI_RYUBEI
                                ,
                                BUI_CD = null
                                ,
                                KAMOKU_CD = null
                                ,
                                KAIPAGE_FLG = null
                                ,
                                SHITA_KEISEN_FLG = false
                            });
                        }
                    }
                }
            }

            // Total row. TOTAL_SHIJI_S is fixed at 3, and TOTAL_SHIJI_E is the count before this
            // Add, which is the same value as this row's own HYOJI_JUN. MEMORY_KIGO, BUI_CD and
            // KAMOKU_CD are set only on this row.
            WK_data.Add(new UdtDokojiHiroi()
            {
                DOKOJI_KEY = null
                ,
                HYOJI_JUN = WK_data.Count
                ,
                NM = STR_TITLE_TOTAL
                ,
                CALC_SHIKI = null
                ,
                TOTAL_SHIJI_S = 3
                ,
                TOTAL_SHIJI_E = WK_data.Count()
                ,
                MEMORY_KIGO = stEQUAL_RP
                ,
                ZOKUSEI = null
                ,
                CALC_KEKA = null
                ,
                ROW_TOTAL = null
                ,
                TANI_NM = stTANI_RYUBEI
                ,
                BUI_CD = 1
                ,
                KAMOKU_CD = "30"
                ,
                KAIPAGE_FLG = null
                ,
                SHITA_KEISEN_FLG = false

            });
            // Stored under the rapple-output key only on this path. The early return above leaves
            // this key untouched.
            dicDokojiHiroi[RCjigyo.ラップル出力] = WK_data;
            return completeResult;
        }
    }
}
