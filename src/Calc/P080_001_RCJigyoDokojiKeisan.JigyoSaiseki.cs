/*
 * Builds the rows of the gravel groundwork (砂利地業) section of the earthwork take-off sheet as
 * UdtDokojiHiroi objects. Each row carries a text formula in CALC_SHIKI and leaves CALC_KEKA
 * empty. The per-part gravel thicknesses are read once from DBData.JigyoKijun and turned into
 * formatted factors. These factors feed three kinds of row: the optional per-part subtotal rows,
 * the combined 基礎下合計 formula and the separate 土間下合計 formula. Rows are appended in display order,
 * with iDispJun advanced after each one, so the order of the blocks below is the order on the
 * sheet.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using System;
using System.Collections.Generic;
using System.Linq;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// RC地業土工事計算
    /// </summary>
    public partial class P080_001_RCJigyoDokojiKeisan : KRcServiceBase
    {
        #region メソッド
        /// <summary>
        /// 砂利地業の積算行を作成する
        /// </summary>
        /// <param name="index">開始行に表示する表示順（初期値：1）</param>
        /// <param name="kisoOutputFlg">基礎計出力判定FLG</param>
        /// <param name="oohariOutputFlg">大梁計出力判定FLG</param>
        /// <param name="kohariOutputFlg">小梁計出力判定FLG</param>
        /// <param name="sobanOutputFlg">礎版計出力判定FLG</param>
        /// <param name="domaOutputFlg">土間計出力判定FLG</param>
        private List<UdtDokojiHiroi> jigyoSaiseki(int index, bool kisoOutputFlg, bool oohariOutputFlg, bool kohariOutputFlg, bool sobanOutputFlg, bool domaOutputFlg)
        {
            // Rows are appended in display order; the caller receives this list as the whole
            // gravel groundwork block, title first and a trailing empty row last.
            var lst = new List<UdtDokojiHiroi>();
            // Holds the formula for the row being built. It is reused for each subtotal row and
            // then fully overwritten by every branch of the 下合計 logic below, so no earlier
            // subtotal formula carries over into the total rows.
            string strSampleKeikaSan = string.Empty;//計算式

            // Post-incremented by each row that takes its display order from here. For example,
            // with index 1 and all subtotal rows created, the title gets 1, the five subtotals 2
            // to 6, the empty row 7 and 基礎下合計 8.
            int iDispJun = index;// 初期表示順
            #region 1.表題行
            // The title row only carries the section name and the starting display order; every
            // formula, unit and code field is null.
            var title = new UdtDokojiHiroi
            {
                DOKOJI_KEY = null,                                                              // 見積工事部材ピン(基礎ヘッダKEY)
                HYOJI_JUN = iDispJun++,                                                         // 表示順
                NM = stJARIJIGYO,                                                               // 名称
                CALC_SHIKI = null,                                                              // 計算式
                TOTAL_SHIJI_S = null,                                                           // 合計対象指示子(S)
                TOTAL_SHIJI_E = null,                                                           // 合計対象指示子(E)
                MEMORY_KIGO = null,                                                             // メモリ記号
                ZOKUSEI = null,                                                                 // 属性
                CALC_KEKA = null,                                                               // 計算結果
                ROW_TOTAL = null,                                                               // 行数加算値
                TANI_NM = null,                                                                 // 単位名称
                BUI_CD = null,                                                                  // 部位CD
                KAMOKU_CD = null,                                                               // 科目CD
                KAIPAGE_SHIJI = null,                                                           // 改ページ指示
                SHITA_KEISEN_FLG = false,                                                       // 下罫線フラグ
            };
            // The title is added unconditionally, so the list always has at least one entry before
            // the subtotal block; the Count() > 1 test further down relies on this.
            lst.Add(title);
            #endregion

            //各部位の合計値
            var sumJariTobi = DBData.JigyoKijun.Where(x => x.BUI_CD == 1).Select(x => x.JARI_JIGYO_ATSU).DefaultIfEmpty(0).First();
            // Each of these lookups takes JARI_JIGYO_ATSU from the first JigyoKijun entry for one
            // part code: 1 for the foundation (kept in sumJariTobi), 3 for the large beam, 4 for
            // the small beam, 2 for the footing slab and 13 for the slab on grade. When a part
            // code has no entry, DefaultIfEmpty(0) makes its thickness 0 rather than throwing.
            var sumOohariTobi = DBData.JigyoKijun.Where(x => x.BUI_CD == 3).Select(x => x.JARI_JIGYO_ATSU).DefaultIfEmpty(0).First();
            var sumKohariTobi = DBData.JigyoKijun.Where(x => x.BUI_CD == 4).Select(x => x.JARI_JIGYO_ATSU).DefaultIfEmpty(0).First();
            var sumSobanTobi = DBData.JigyoKijun.Where(x => x.BUI_CD == 2).Select(x => x.JARI_JIGYO_ATSU).DefaultIfEmpty(0).First();
            var sumDomaTobi = DBData.JigyoKijun.Where(x => x.BUI_CD == 13).Select(x => x.JARI_JIGYO_ATSU).DefaultIfEmpty(0).First();

            //上記合計値(0.001⇒0.000)
            string sKisoTobi = ((decimal?)(sumJariTobi / 1000.0m) ?? 0).ToString(stFORMAT_SUTE_CON);
            // Each thickness is divided by 1000 and formatted with stFORMAT_SUTE_CON, and the
            // resulting text is pasted into the formulas as a factor. For example, a thickness of
            // 50 becomes 0.05 before formatting. The ?? 0 turns a null quotient into 0, so the
            // factor text is always produced.
            string sOohariTobi = ((decimal?)(sumOohariTobi / 1000.0m) ?? 0).ToString(stFORMAT_SUTE_CON);
            string sKohariTobi = ((decimal?)(sumKohariTobi / 1000.0m) ?? 0).ToString(stFORMAT_SUTE_CON);
            string sSobanTobi = ((decimal?)(sumSobanTobi / 1000.0m) ?? 0).ToString(stFORMAT_SUTE_CON);
            string sDomaTobi = ((decimal?)(sumDomaTobi / 1000.0m) ?? 0).ToString(stFORMAT_SUTE_CON);

            // The per-part subtotal block appears only when at least one DokojiOption entry has
            // JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG equal to true. The count is taken over all
            // option entries, not per part.
            var outputSelectCount = DBData.DokojiOption.Where(x => x.JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG == true).Count();
            // With no such option, no subtotal rows and no separating empty row are written, and
            // the list goes straight from the title to the 基礎下合計 row.
            if (outputSelectCount > 0)
            {
                #region 3.基礎計
                // Inside the block, each part's own output flag still decides whether that part
                // gets a subtotal row. With the option set but every flag false, nothing is added
                // here.
                if (kisoOutputFlg == true)
                {
                    // A per-part subtotal formula is its letter times its thickness factor. For
                    // example, a foundation thickness of 100 gives "A*" followed by 0.1 in
                    // stFORMAT_SUTE_CON format. The letters A to E are reused with the same part
                    // meaning in the 下合計 formulas below.
                    strSampleKeikaSan = "A*" + sKisoTobi;//計算式（計）

                    var kiso = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,                                                          // 見積工事部材ピン(基礎ヘッダKEY)
                        HYOJI_JUN = iDispJun++,                                                     // 表示順
                        NM = "    （基礎計）",                                                       // 名称
                        CALC_SHIKI = strSampleKeikaSan,                                             // 計算式
                        TOTAL_SHIJI_S = null,                                                       // 合計対象指示子(S)
                        TOTAL_SHIJI_E = null,                                                       // 合計対象指示子(E)
                        MEMORY_KIGO = null,                                                         // メモリ記号
                        ZOKUSEI = null,                                                             // 属性
                        CALC_KEKA = null,                                                           // 計算結果
                        ROW_TOTAL = null,                                                           // 行数加算値
                        TANI_NM = stTANI_RYUBEI,                                                    // 単位名称
                        BUI_CD = 1,                                                                 // 部位CD
                        KAMOKU_CD = null,                                                           // 科目CD
                        KAIPAGE_SHIJI = null,                                                       // 改ページ指示
                        SHITA_KEISEN_FLG = false,                                                   // 下罫線フラグ
                    };
                    lst.Add(kiso);
                }
                #endregion
                #region 4.大梁計
                // The large beam row uses letter B with the BUI_CD 3 thickness and is tagged
                // BUI_CD 3.
                if (oohariOutputFlg == true)
                {
                    // The large beam row always uses its own factor here, even when its thickness
                    // equals the foundation's.
                    strSampleKeikaSan = "B*" + sOohariTobi;//計算式（計）

                    var oohari = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,                                                          // 見積工事部材ピン(基礎ヘッダKEY)
                        HYOJI_JUN = iDispJun++,                                                     // 表示順
                        NM = "    （基礎大梁計）",                                                   // 名称
                        CALC_SHIKI = strSampleKeikaSan,                                             // 計算式
                        TOTAL_SHIJI_S = null,                                                       // 合計対象指示子(S)
                        TOTAL_SHIJI_E = null,                                                       // 合計対象指示子(E)
                        MEMORY_KIGO = null,                                                         // メモリ記号
                        ZOKUSEI = null,                                                             // 属性
                        CALC_KEKA = null,                                                           // 計算結果
                        ROW_TOTAL = null,                                                           // 行数加算値
                        TANI_NM = stTANI_RYUBEI,                                                    // 単位名称
                        BUI_CD = 3,                                                                 // 部位CD
                        KAMOKU_CD = null,                                                           // 科目CD
                        KAIPAGE_SHIJI = null,                                                       // 改ページ指示
                        SHITA_KEISEN_FLG = false,                                                   // 下罫線フラグ
                    };
                    lst.Add(oohari);
                }
                #endregion
                #region 5.小梁計
                if (kohariOutputFlg == true)
                {
                    // The small beam row uses letter C with the thickness read for BUI_CD 4.
                    strSampleKeikaSan = "C*" + sKohariTobi;//計算式（計）

                    var kohari = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,                                                          // 見積工事部材ピン(基礎ヘッダKEY)
                        HYOJI_JUN = iDispJun++,                                                     // 表示順
                        NM = "    （基礎小梁計）",                                                   // 名称
                        CALC_SHIKI = strSampleKeikaSan,                                             // 計算式
                        TOTAL_SHIJI_S = null,                                                       // 合計対象指示子(S)
                        TOTAL_SHIJI_E = null,                                                       // 合計対象指示子(E)
                        MEMORY_KIGO = null,                                                         // メモリ記号
                        ZOKUSEI = null,                                                             // 属性
                        CALC_KEKA = null,                                                           // 計算結果
                        ROW_TOTAL = null,                                                           // 行数加算値
                        TANI_NM = stTANI_RYUBEI,                                                    // 単位名称
                        BUI_CD = 4,                                                                 // 部位CD
                        KAMOKU_CD = null,                                                           // 科目CD
                        KAIPAGE_SHIJI = null,                                                       // 改ページ指示
                        SHITA_KEISEN_FLG = false,                                                   // 下罫線フラグ
                    };
                    lst.Add(kohari);
                }
                #endregion
                #region 6.礎版計
                if (sobanOutputFlg == true)
                {
                    // The footing slab row uses letter D with the thickness read for BUI_CD 2.
                    strSampleKeikaSan = "D*" + sSobanTobi;//計算式（計）

                    var soban = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,                                                          // 見積工事部材ピン(基礎ヘッダKEY)
                        HYOJI_JUN = iDispJun++,                                                     // 表示順
                        NM = "    （礎版計）",                                                       // 名称
                        CALC_SHIKI = strSampleKeikaSan,                                             // 計算式
                        TOTAL_SHIJI_S = null,                                                       // 合計対象指示子(S)
                        TOTAL_SHIJI_E = null,                                                       // 合計対象指示子(E)
                        MEMORY_KIGO = null,                                                         // メモリ記号
                        ZOKUSEI = null,                                                             // 属性
                        CALC_KEKA = null,                                                           // 計算結果
                        ROW_TOTAL = null,                                                           // 行数加算値
                        TANI_NM = stTANI_RYUBEI,                                                    // 単位名称
                        BUI_CD = 2,                                                                 // 部位CD
                        KAMOKU_CD = null,                                                           // 科目CD
                        KAIPAGE_SHIJI = null,                                                       // 改ページ指示
                        SHITA_KEISEN_FLG = false,                                                   // 下罫線フラグ
                    };
                    lst.Add(soban);
                }
                #endregion
                #region 7.土間計
                if (domaOutputFlg == true)
                {
                    // The slab-on-grade subtotal uses letter E with the thickness read for part
                    // code 13, while the row itself is tagged with BUI_CD 9 below.
                    strSampleKeikaSan = "E*" + sDomaTobi;//計算式（計）

                    // Like the other subtotal rows, this one takes the next display order and the
                    // stTANI_RYUBEI unit, with no KAMOKU_CD.
                    var doma = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,                                                          // 見積工事部材ピン(基礎ヘッダKEY)
                        HYOJI_JUN = iDispJun++,                                                     // 表示順
                        NM = "    （土間計）",                                                       // 名称
                        CALC_SHIKI = strSampleKeikaSan,                                             // 計算式
                        TOTAL_SHIJI_S = null,                                                       // 合計対象指示子(S)
                        TOTAL_SHIJI_E = null,                                                       // 合計対象指示子(E)
                        MEMORY_KIGO = null,                                                         // メモリ記号
                        ZOKUSEI = null,                                                             // 属性
                        CALC_KEKA = null,                                                           // 計算結果
                        ROW_TOTAL = null,                                                           // 行数加算値
                        TANI_NM = stTANI_RYUBEI,                                                    // 単位名称
                        BUI_CD = 9,                                                                 // 部位CD
                        KAMOKU_CD = null,                                                           // 科目CD
                        KAIPAGE_SHIJI = null,                                                       // 改ページ指示
                        SHITA_KEISEN_FLG = false,                                                   // 下罫線フラグ
                    };
                    lst.Add(doma);
                }
                #endregion
                #region 8.空行
                // The title is always present, so a count above 1 means at least one subtotal row
                // was added. Only then does an empty row separate the subtotals from the totals.
                if (lst.Count() > 1)
                {
                    // The empty row consumes one display order number, so 基礎下合計 comes one number
                    // after it.
                    AddEmptyRow(ref lst, iDispJun++);
                }
                #endregion
            }

            //各部位の砂利地業厚が同じかどうかを比較する
            var minPerimeter = DBData.JigyoKijun.Where(x => x.BUI_CD == 1).Select(x => x.JARI_JIGYO_ATSU).DefaultIfEmpty(0).First();
            // Like the lookups above, these use DefaultIfEmpty(0), so an empty JigyoKijun for
            // BUI_CD 1, 3, 4 or 2 reads as thickness 0.
            var maxPerimeter = DBData.JigyoKijun.Where(x => x.BUI_CD == 3).Select(x => x.JARI_JIGYO_ATSU).DefaultIfEmpty(0).First();

            // The comparison chain checks whether the large beam (3), small beam (4) and footing
            // slab (2) thicknesses all equal the foundation (1) thickness. The slab on grade is
            // not part of this comparison. Only when all three match is the shared-factor form
            // used; any mismatch falls to the per-part form.
            if (minPerimeter == maxPerimeter)
            {
                // The second comparison re-reads the foundation thickness and then compares it
                // with the small beam thickness.
                minPerimeter = DBData.JigyoKijun.Where(x => x.BUI_CD == 1).Select(x => x.JARI_JIGYO_ATSU).DefaultIfEmpty(0).First();
                maxPerimeter = DBData.JigyoKijun.Where(x => x.BUI_CD == 4).Select(x => x.JARI_JIGYO_ATSU).DefaultIfEmpty(0).First();
                // Reached only after the large beam already matched the foundation.
                if (minPerimeter == maxPerimeter)
                {
                    minPerimeter = DBData.JigyoKijun.Where(x => x.BUI_CD == 1).Select(x => x.JARI_JIGYO_ATSU).DefaultIfEmpty(0).First();
                    maxPerimeter = DBData.JigyoKijun.Where(x => x.BUI_CD == 2).Select(x => x.JARI_JIGYO_ATSU).DefaultIfEmpty(0).First();
                    // All four parts have the same thickness here, so a single factor can multiply
                    // the sum of the letters.
                    if (minPerimeter == maxPerimeter)
                    {

                        #region 1.計算式（下合計）
                        // The string "(" serves as an "empty so far" marker. Each later part
                        // checks against it to avoid a leading "+".
                        if (kisoOutputFlg == true)
                        {
                            strSampleKeikaSan = "(A";
                        }
                        else
                        {
                            // If the foundation is excluded, the formula starts as a bare "(" so
                            // that the first included letter is written without a "+" before it.
                            strSampleKeikaSan = "(";
                        }
                        if (oohariOutputFlg == true)
                        {
                            //先頭の場合は+を追加しない
                            if (strSampleKeikaSan != "(")
                            {
                                // A "+" is added only once a letter already follows the opening
                                // parenthesis.
                                strSampleKeikaSan = strSampleKeikaSan + "+";
                            }
                            // Letters are appended in the fixed order A, B, C, D whatever the
                            // flags. For example, with only the small beam and footing slab flags
                            // set, the result is "(C+D)".
                            strSampleKeikaSan = strSampleKeikaSan + "B";
                        }
                        if (kohariOutputFlg == true)
                        {
                            //先頭の場合は+を追加しない
                            if (strSampleKeikaSan != "(")
                            {
                                strSampleKeikaSan = strSampleKeikaSan + "+";
                            }
                            strSampleKeikaSan = strSampleKeikaSan + "C";
                        }
                        if (sobanOutputFlg == true)
                        {
                            //先頭の場合は+を追加しない
                            if (strSampleKeikaSan != "(")
                            {
                                strSampleKeikaSan = strSampleKeikaSan + "+";
                            }
                            strSampleKeikaSan = strSampleKeikaSan + "D";
                        }
                        // The text still being "(" means no part flag was set, so no formula is
                        // written for 基礎下合計.
                        if (strSampleKeikaSan != "(")
                        {
                            // The foundation factor stands for all four parts because they were
                            // shown equal. For example, with thickness 50 and all four flags set,
                            // the result is "(A+B+C+D)*" followed by 0.05 in stFORMAT_SUTE_CON
                            // format.
                            strSampleKeikaSan = strSampleKeikaSan + ")*" + sKisoTobi;
                        }
                        else
                        {
                            // A null formula leaves the 基礎下合計 row without a calculation. The row
                            // itself is still added.
                            strSampleKeikaSan = null;
                        }
                        #endregion
                    }
                    else
                    {
                        #region 1.計算式（下合計）
                        // Thicknesses differ here, so each part is written as its own
                        // letter-times-factor term and the terms are joined with "+".
                        if (kisoOutputFlg == true)
                        {
                            strSampleKeikaSan = "A*" + sKisoTobi;
                        }
                        else
                        {
                            // Here null, not "(", marks "nothing added yet". C# string
                            // concatenation treats null as empty, so the first appended term
                            // starts the string.
                            strSampleKeikaSan = null;
                        }
                        if (oohariOutputFlg == true)
                        {
                            // The "+" is added only once an earlier term exists, so the result
                            // never starts with "+".
                            if (strSampleKeikaSan != null)
                            {
                                strSampleKeikaSan = strSampleKeikaSan + "+";
                            }
                            // For example, with foundation 50 and large beam 100 and both flags
                            // set, the result is "A*" then the 0.05 factor, then "+B*" then the
                            // 0.1 factor.
                            strSampleKeikaSan = strSampleKeikaSan + "B*" + sOohariTobi;
                        }
                        if (kohariOutputFlg == true)
                        {
                            if (strSampleKeikaSan != null)
                            {
                                strSampleKeikaSan = strSampleKeikaSan + "+";
                            }
                            strSampleKeikaSan = strSampleKeikaSan + "C*" + sKohariTobi;
                        }
                        if (sobanOutputFlg == true)
                        {
                            if (strSampleKeikaSan != null)
                            {
                                strSampleKeikaSan = strSampleKeikaSan + "+";
                            }
                            strSampleKeikaSan = strSampleKeikaSan + "D*" + sSobanTobi;
                        }

                        //全部位が0の場合計算式を指定しない
                        if (strSampleKeikaSan == string.Empty)
                        {
                            strSampleKeikaSan = null;
                        }
                        #endregion
                    }
                }
                else
                {
                    #region 1.計算式（下合計）
                    // This branch is reached when the large beam already differs from the
                    // foundation. It builds the same per-part sum as the branch above.
                    if (kisoOutputFlg == true)
                    {
                        strSampleKeikaSan = "A*" + sKisoTobi;
                    }
                    else
                    {
                        strSampleKeikaSan = null;
                    }
                    if (oohariOutputFlg == true)
                    {
                        if (strSampleKeikaSan != null)
                        {
                            strSampleKeikaSan = strSampleKeikaSan + "+";
                        }
                        strSampleKeikaSan = strSampleKeikaSan + "B*" + sOohariTobi;
                    }
                    if (kohariOutputFlg == true)
                    {
                        if (strSampleKeikaSan != null)
                        {
                            strSampleKeikaSan = strSampleKeikaSan + "+";
                        }
                        strSampleKeikaSan = strSampleKeikaSan + "C*" + sKohariTobi;
                    }
                    if (sobanOutputFlg == true)
                    {
                        if (strSampleKeikaSan != null)
                        {
                            strSampleKeikaSan = strSampleKeikaSan + "+";
                        }
                        strSampleKeikaSan = strSampleKeikaSan + "D*" + sSobanTobi;
                    }

                    //全部位が0の場合計算式を指定しない
                    if (strSampleKeikaSan == string.Empty)
                    {
                        strSampleKeikaSan = null;
                    }
                    #endregion
                }
            }
            else
            {
                #region 1.計算式（下合計）
                // This branch is reached when the small beam or footing slab differs while the
                // large beam matched. It also builds the per-part sum with the same letters,
                // factors and "+" rule.
                if (kisoOutputFlg == true)
                {
                    strSampleKeikaSan = "A*" + sKisoTobi;
                }
                else
                {
                    strSampleKeikaSan = null;
                }
                if (oohariOutputFlg == true)
                {
                    if (strSampleKeikaSan != null)
                    {
                        strSampleKeikaSan = strSampleKeikaSan + "+";
                    }
                    strSampleKeikaSan = strSampleKeikaSan + "B*" + sOohariTobi;
                }
                if (kohariOutputFlg == true)
                {
                    if (strSampleKeikaSan != null)
                    {
                        strSampleKeikaSan = strSampleKeikaSan + "+";
                    }
                    strSampleKeikaSan = strSampleKeikaSan + "C*" + sKohariTobi;
                }
                if (sobanOutputFlg == true)
                {
                    if (strSampleKeikaSan != null)
                    {
                        strSampleKeikaSan = strSampleKeikaSan + "+";
                    }
                    strSampleKeikaSan = strSampleKeikaSan + "D*" + sSobanTobi;
                }

                //全部位が0の場合計算式を指定しない
                if (strSampleKeikaSan == string.Empty)
                {
                    strSampleKeikaSan = null;
                }
                #endregion
            }

            #region 9.下合計
            // The 基礎下合計 row is always added, with or without a formula. It carries KAMOKU_CD
            // stKAMOKU_CD_JIGYO and no BUI_CD. The slab on grade is excluded from it and totalled
            // separately below.
            var shitaGokei = new UdtDokojiHiroi
            {
                DOKOJI_KEY = null,                                                          // 見積工事部材ピン(基礎ヘッダKEY)
                HYOJI_JUN = iDispJun++,                                                     // 表示順
                NM = "    （基礎下合計）",                                                   // 名称
                CALC_SHIKI = strSampleKeikaSan,                                             // 計算式
                TOTAL_SHIJI_S = null,                                                       // 合計対象指示子(S)
                TOTAL_SHIJI_E = null,                                                       // 合計対象指示子(E)
                MEMORY_KIGO = null,                                                         // メモリ記号
                ZOKUSEI = null,                                                             // 属性
                CALC_KEKA = null,                                                           // 計算結果
                ROW_TOTAL = null,                                                           // 行数加算値
                TANI_NM = stTANI_RYUBEI,                                                    // 単位名称
                BUI_CD = null,                                                              // 部位CD
                KAMOKU_CD = stKAMOKU_CD_JIGYO,                                              // 科目CD
                KAIPAGE_SHIJI = null,                                                       // 改ページ指示
                SHITA_KEISEN_FLG = false,                                                   // 下罫線フラグ
            };
            // This row takes its display order from iDispJun; after it, the running counter is no
            // longer used for display order.
            lst.Add(shitaGokei);
            #endregion

            #region 10.土間入りの場合のみ計算式（土間加算）
            // The slab-on-grade total uses only its own thickness factor, so it never takes part
            // in the equal-thickness comparison above.
            if (domaOutputFlg == true)
            {
                strSampleKeikaSan = "E*" + sDomaTobi;
            }
            else
            {
                // Without the slab-on-grade flag, the 土間下合計 row is still added, but with a null
                // formula.
                strSampleKeikaSan = null;
            }
            #endregion

            #region 11.土間下合計
            // This row's display order is getMaxKey over the rows built so far plus one, not the
            // next value of iDispJun, so it follows whatever the list holds at this point.
            var shitaGokei2 = new UdtDokojiHiroi
            {
                DOKOJI_KEY = null,                                                          // 見積工事部材ピン(基礎ヘッダKEY)
                HYOJI_JUN = getMaxKey(lst) + 1,                                             // 表示順
                NM = "    （土間下合計）",                                                   // 名称
                CALC_SHIKI = strSampleKeikaSan,                                             // 計算式
                TOTAL_SHIJI_S = null,                                                       // 合計対象指示子(S)
                TOTAL_SHIJI_E = null,                                                       // 合計対象指示子(E)
                MEMORY_KIGO = null,                                                         // メモリ記号
                ZOKUSEI = null,                                                             // 属性
                CALC_KEKA = null,                                                           // 計算結果
                ROW_TOTAL = null,                                                           // 行数加算値
                TANI_NM = stTANI_RYUBEI,                                                    // 単位名称
                BUI_CD = null,                                                              // 部位CD
                KAMOKU_CD = stKAMOKU_CD_JIGYO,                                              // 科目CD
                KAIPAGE_SHIJI = null,                                                       // 改ページ指示
                SHITA_KEISEN_FLG = false,                                                   // 下罫線フラグ
            };
            // After this row the list holds the title, any subtotals and separator, and both total
            // rows, in that order.
            lst.Add(shitaGokei2);
            #endregion

            #region 12.空行
            // The closing empty row is given -1 instead of a display order taken from iDispJun or
            // getMaxKey.
            AddEmptyRow(ref lst, -1);
            #endregion

            // The returned list always contains at least the title and the two total rows,
            // followed by whatever AddEmptyRow appends.
            return lst;
        }
        #endregion
    }
}
