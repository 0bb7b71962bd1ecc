/*
 * Builds the excavation-total block of the earthwork takeoff. createNegiriGokei reads the shared
 * DokojiOption, the category row lists in dicDokojiHiroi, the depth lists listNegiriFukasa and
 * listNegiriFukasa_RAP, and kutaiId. From these it produces a main list of UdtDokojiHiroi rows
 * and, when chkGLUmemodoshi(option) is true, a parallel backfill list. The option flags choose one
 * of three layouts: one row per excavation depth with a range total, a single total whose
 * CALC_SHIKI joins category codes, or a single total whose range is counted back from the category
 * row counts. The finished lists are written into dicDokojiHiroi under 根切り合計 and 埋戻し根切り合計, so the
 * category lists it reads must already be filled when it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using K_RC_SERVER.Base;
using System.Data;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        /// <summary>
        /// 根切工計合計
        /// </summary>
        private bool createNegiriGokei()
        {
            // Fixed start of the range written into TOTAL_SHIJI_S by the per-depth total rows, so
            // position 0 is not part of the range; that position holds the blank row when 総掘 rows
            // exist.
            int index = 1;
            // Return value. It becomes true only in the per-depth layout when 根切り総掘 has rows; the
            // other layouts return false even though their rows are still stored.
            bool chk = false;
            // Main rows, stored under 根切り合計; every row takes HYOJI_JUN from this list's Count()
            // just before it is added.
            List<UdtDokojiHiroi> listUdt = new List<UdtDokojiHiroi>();
            // Backfill rows, stored under 埋戻し根切り合計. They number their HYOJI_JUN from their own
            // count, so the two lists can diverge in length and numbering.
            List<UdtDokojiHiroi> listUdtUMEMODOSHI = new List<UdtDokojiHiroi>();
            UdtDokojiOption option;

            // Without a DokojiOption nothing is built, dicDokojiHiroi is left as it was, and false
            // is returned.
            if (dojReadDokojiFusezuData.DokojiOption != null)
            {
                option = dojReadDokojiFusezuData.DokojiOption;
            }
            else
            {
                return chk;
            }

            string CALC_SHIKI = null;
            string CALC_SHIKI_UMEMODOSHI = null;
            // Holds the H or R attribute for the depth rows; the ラップル attribute rows below use the
            // grouped value directly.
            string ZOKUSEI = null;

            #region 根切深さ別表示

            // Per-depth layout. A null flag counts as off, and this flag is tested before
            // NEKIRI_BUI_BETSU_SHOKEI_ROW_CREATE_FLG, so it wins when both are set.
            if (option.NEKIRI_FUKASA_BETSU_SHOKEI_ROW_CREATE_FLG != null && option.NEKIRI_FUKASA_BETSU_SHOKEI_ROW_CREATE_FLG == true)
            {
                #region ■根切表

                // The blank header row is added only when the 総掘 category has rows. It carries
                // ZOKUSEI stZOKUSEI_SOBORI and HYOJI_JUN 0, so it sits first in the list and the
                // depth rows start at 1.
                if (dicDokojiHiroi.ContainsKey(RCjigyo.根切り総掘) && dicDokojiHiroi[RCjigyo.根切り総掘].Count() > 0)
                {
                    int idxNEG = 0;
                    //空白行挿入
                    UdtDokojiHiroi emptyneg = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = 0,
                        NM = null,
                        CALC_SHIKI = null,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = stEQUAL_ARROW,
                        ZOKUSEI = stZOKUSEI_SOBORI,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    // When 総掘 has no rows this is skipped, and the first depth row then lands at
                    // HYOJI_JUN 0, inside no range that starts at index.
                    listUdt.Add(emptyneg);
                    //umemodoshi
                    if (chkGLUmemodoshi(option))
                    {
                        // The backfill list gets its own row object with the same values, because
                        // each list is stored under a separate key.
                        UdtDokojiHiroi emptynegUMEMODOSHI = new UdtDokojiHiroi
                        {
                            DOKOJI_KEY = null,
                            HYOJI_JUN = 0,
                            NM = null,
                            CALC_SHIKI = null,
                            TOTAL_SHIJI_S = null,
                            TOTAL_SHIJI_E = null,
                            MEMORY_KIGO = stEQUAL_ARROW,
                            ZOKUSEI = stZOKUSEI_SOBORI,
                            CALC_KEKA = null,
                            ROW_TOTAL = null,
                            TANI_NM = stTANI_RYUBEI,
                            BUI_CD = null,
                            KAMOKU_CD = null,
                            KAIPAGE_FLG = null,
                            SHITA_KEISEN_FLG = false
                        };
                        listUdtUMEMODOSHI.Add(emptynegUMEMODOSHI);
                    }
                    // This is the only assignment of chk to true in the method.
                    chk = true;
                }
                #endregion

                #region ■根切深さ別表示
                // Records whether any depth or ラップル attribute row was added; it decides below
                // whether a total row is written.
                bool chkNegiriFUKASABetsu = false;

                if (option.NEKIRI_FUKASA_BETSU_SHOKEI_ROW_CREATE_FLG != null && option.NEKIRI_FUKASA_BETSU_SHOKEI_ROW_CREATE_FLG == true)
                {
                    //根切総堀の深さ一覧 取得
                    if (listNegiriFukasa.Count() > 0)
                    {
                        // Zero depths are dropped and the rest sorted ascending. The result is
                        // assigned back to the shared field, so later readers of listNegiriFukasa
                        // see the filtered list. Example: {2.5, 0, 1.2} becomes {1.2, 2.5}.
                        listNegiriFukasa = listNegiriFukasa.Where(x => x != 0).OrderBy(x => x).ToList<decimal>();
                    }
                    // No Distinct is applied, so a depth listed twice produces two rows.
                    foreach (decimal neg in listNegiriFukasa)
                    {
                        // The attribute is "H" followed by the depth formatted with
                        // stFORMAT_KEISAN.
                        ZOKUSEI = "H" + neg.ToString(stFORMAT_KEISAN);
                        //■行追加
                        UdtDokojiHiroi RowNegi = new UdtDokojiHiroi()
                        {
                            DOKOJI_KEY = null,
                            HYOJI_JUN = listUdt.Count(),
                            NM = null,
                            CALC_SHIKI = null,
                            TOTAL_SHIJI_S = null,
                            TOTAL_SHIJI_E = null,
                            MEMORY_KIGO = stEQUAL_ARROW,
                            ZOKUSEI = ZOKUSEI,
                            CALC_KEKA = null,
                            ROW_TOTAL = null,
                            TANI_NM = stTANI_RYUBEI,
                            BUI_CD = null,
                            KAMOKU_CD = null,
                            KAIPAGE_FLG = null,
                            SHITA_KEISEN_FLG = false
                        };
                        // HYOJI_JUN was read before this Add, so it equals the row's index. With
                        // the blank row at 0, depths 1.2 and 2.5 get 1 and 2.
                        listUdt.Add(RowNegi);
                        //U行(埋戻)にも同じ情報を登録
                        if (chkGLUmemodoshi(option))
                        {
                            // Only the blank row and the H rows are mirrored into the backfill
                            // list; the R and ラップル attribute rows below are added to the main list
                            // only.
                            UdtDokojiHiroi RowUmemodoshi = new UdtDokojiHiroi()
                            {
                                DOKOJI_KEY = null,
                                HYOJI_JUN = listUdtUMEMODOSHI.Count(),
                                NM = null,
                                CALC_SHIKI = null,
                                TOTAL_SHIJI_S = null,
                                TOTAL_SHIJI_E = null,
                                MEMORY_KIGO = stEQUAL_ARROW,
                                ZOKUSEI = ZOKUSEI,
                                CALC_KEKA = null,
                                ROW_TOTAL = null,
                                TANI_NM = stTANI_RYUBEI,
                                BUI_CD = null,
                                KAMOKU_CD = null,
                                KAIPAGE_FLG = null,
                                SHITA_KEISEN_FLG = false
                            };
                            listUdtUMEMODOSHI.Add(RowUmemodoshi);
                        }

                        // Any single depth row is enough to require the total row.
                        if (chkNegiriFUKASABetsu == false)
                        {
                            chkNegiriFUKASABetsu = true;
                        }
                    }

                    //ラップル別根切り L
                    if (listNegiriFukasa_RAP.Count() > 0)
                    {
                        // The ラップル depth list is filtered and sorted the same way and also written
                        // back to its field.
                        listNegiriFukasa_RAP = listNegiriFukasa_RAP.Where(x => x != 0).OrderBy(x => x).ToList<decimal>();
                    }
                    foreach (decimal neg in listNegiriFukasa_RAP)
                    {
                        // R rows use the same formatting as H rows and are added to the main list
                        // only.
                        ZOKUSEI = "R" + neg.ToString(stFORMAT_KEISAN);
                        //■行追加
                        UdtDokojiHiroi RowNegi = new UdtDokojiHiroi()
                        {
                            DOKOJI_KEY = null,
                            HYOJI_JUN = listUdt.Count(),
                            NM = null,
                            CALC_SHIKI = null,
                            TOTAL_SHIJI_S = null,
                            TOTAL_SHIJI_E = null,
                            MEMORY_KIGO = stEQUAL_ARROW,
                            ZOKUSEI = ZOKUSEI,
                            CALC_KEKA = null,
                            ROW_TOTAL = null,
                            TANI_NM = stTANI_RYUBEI,
                            BUI_CD = null,
                            KAMOKU_CD = null,
                            KAIPAGE_FLG = null,
                            SHITA_KEISEN_FLG = false
                        };
                        listUdt.Add(RowNegi);

                        if (chkNegiriFUKASABetsu == false)
                        {
                            chkNegiriFUKASABetsu = true;
                        }
                    }

                    //ラップル【水抜き掘土量(m3)】
                    if (dicDokojiHiroi.ContainsKey(RCjigyo.ラップル別集計) && dicDokojiHiroi[RCjigyo.ラップル別集計].Count() > 0)
                    {
                        // After grouping by ZOKUSEI, the count is positive whenever the category
                        // has any rows, so this test passes exactly when the outer one does.
                        if (dicDokojiHiroi[RCjigyo.ラップル別集計].GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() > 0)
                        {
                            // Takes one distinct ZOKUSEI value per group, sorted with the default
                            // string comparer, and yields one row per distinct attribute.
                            List<string> listZOKUSEI = dicDokojiHiroi[RCjigyo.ラップル別集計].GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).OrderBy(x => x).ToList<string>();
                            foreach (string zokusei in listZOKUSEI)
                            {
                                // Null or empty attributes are skipped, so rows without an
                                // attribute add no line.
                                if (!string.IsNullOrEmpty(zokusei))
                                {
                                    //■行追加
                                    UdtDokojiHiroi rowDokoji = new UdtDokojiHiroi()
                                    {
                                        DOKOJI_KEY = null,
                                        HYOJI_JUN = listUdt.Count(),
                                        NM = null,
                                        CALC_SHIKI = null,
                                        TOTAL_SHIJI_S = null,
                                        TOTAL_SHIJI_E = null,
                                        MEMORY_KIGO = stEQUAL_ARROW,
                                        ZOKUSEI = zokusei,
                                        CALC_KEKA = null,
                                        ROW_TOTAL = null,
                                        TANI_NM = stTANI_RYUBEI,
                                        BUI_CD = null,
                                        KAMOKU_CD = null,
                                        KAIPAGE_FLG = null,
                                        SHITA_KEISEN_FLG = false
                                    };
                                    // These rows go to the main list only, so the backfill list
                                    // never gets them.
                                    listUdt.Add(rowDokoji);
                                    if (chkNegiriFUKASABetsu == false)
                                    {
                                        chkNegiriFUKASABetsu = true;
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                #region ■根切深さ別表示_合計行　根切工計
                // Fallback when no depth or attribute row was added: a total is still written if
                // 総掘 has rows or kutaiId holds non-blank text.
                if (chkNegiriFUKASABetsu == false)
                {
                    //■各行なし

                    if (dicDokojiHiroi.ContainsKey(RCjigyo.根切り総掘) && dicDokojiHiroi[RCjigyo.根切り総掘].Count() > 0)
                    {
                        chkNegiriFUKASABetsu = true;
                    }

                    if (!string.IsNullOrWhiteSpace(kutaiId))
                    {
                        chkNegiriFUKASABetsu = true;
                    }
                }

                // TOTAL_SHIJI_S is index (1), and TOTAL_SHIJI_E is the list count before this row
                // is added. Example: a blank row, two H rows and one R row give a count of 4, so
                // the total gets HYOJI_JUN 4, S 1 and E 4.
                if (chkNegiriFUKASABetsu)
                {
                    //■合計行追加
                    UdtDokojiHiroi Over_allb = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = listUdt.Count(),
                        NM = STR_NEGIRI_SUM,
                        CALC_SHIKI = null,
                        TOTAL_SHIJI_S = index,
                        TOTAL_SHIJI_E = listUdt.Count(),
                        MEMORY_KIGO = stEQUAL_NZ,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = null,
                        KAMOKU_CD = "20",
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    // Total rows carry MEMORY_KIGO stEQUAL_NZ and KAMOKU_CD "20", and they have no
                    // ZOKUSEI.
                    listUdt.Add(Over_allb);

                    // The backfill total measures its own list. In the same example that list
                    // holds the blank row and two H rows, so it gets S 1 and E 3, with
                    // STR_UMEMODOSHI_NEGIRI_SUM and stEQUAL_UN.
                    if (chkGLUmemodoshi(option))
                    {
                        //■合計行追加
                        UdtDokojiHiroi Over_allUMEMODOSHI = new UdtDokojiHiroi()
                        {
                            DOKOJI_KEY = null,
                            HYOJI_JUN = listUdtUMEMODOSHI.Count(),
                            NM = STR_UMEMODOSHI_NEGIRI_SUM,
                            CALC_SHIKI = null,
                            TOTAL_SHIJI_S = index,
                            TOTAL_SHIJI_E = listUdtUMEMODOSHI.Count(),
                            MEMORY_KIGO = stEQUAL_UN,
                            ZOKUSEI = null,
                            CALC_KEKA = null,
                            ROW_TOTAL = null,
                            TANI_NM = stTANI_RYUBEI,
                            BUI_CD = null,
                            KAMOKU_CD = "20",
                            KAIPAGE_FLG = null,
                            SHITA_KEISEN_FLG = false
                        };
                        listUdtUMEMODOSHI.Add(Over_allUMEMODOSHI);
                    }
                }
                #endregion
            }
            #endregion

            #region 根切部位別集計
            else if (option.NEKIRI_BUI_BETSU_SHOKEI_ROW_CREATE_FLG != null && option.NEKIRI_BUI_BETSU_SHOKEI_ROW_CREATE_FLG == true)
            {
                #region ■根切工計_合計行
                //計算式設定
                string strGokeiShiki = null;
                // Stays null unless 総掘, 基礎, 大梁 or 小梁 rows exist with backfill on. すきとり and ラップル
                // contribute nothing to the backfill formula.
                string strGokeiShikiUmemodoshi = null;
                {
                    //■根切り深さ別表示しない場合
                    if (dicDokojiHiroi.ContainsKey(RCjigyo.根切り総掘) && dicDokojiHiroi[RCjigyo.根切り総掘].Count() > 0)
                    {
                        // The first category with rows starts the formula from its constant, and
                        // each later category appends a literal "+" and a code. Example: 総掘, 大梁
                        // and ラップル present gives stNS, then "+NB", then "+NR".
                        strGokeiShiki = stNS;
                        // The backfill formula is built alongside, only when
                        // chkGLUmemodoshi(option) is true, using the codes US, UK, UG and UH.
                        if (chkGLUmemodoshi(option))
                        {
                            strGokeiShikiUmemodoshi = stUS;
                        }
                    }
                    if (dicDokojiHiroi.ContainsKey(RCjigyo.根切り基礎) && dicDokojiHiroi[RCjigyo.根切り基礎].Count() > 0)
                    {
                        // An empty string means no earlier category was present, so this code
                        // starts the formula instead of being appended.
                        if (string.IsNullOrEmpty(strGokeiShiki))
                        {
                            strGokeiShiki = stNA;
                            if (chkGLUmemodoshi(option))
                            {
                                strGokeiShikiUmemodoshi = stUK;
                            }
                        }
                        else
                        {
                            strGokeiShiki += "+NA";
                            if (chkGLUmemodoshi(option))
                            {
                                // The backfill string is tested on its own rather than following
                                // strGokeiShiki, so its first term is chosen by its own state.
                                if (string.IsNullOrEmpty(strGokeiShikiUmemodoshi))
                                {
                                    strGokeiShikiUmemodoshi = stUK;
                                }
                                else
                                {
                                    strGokeiShikiUmemodoshi += "+UK";
                                }
                            }
                        }
                    }
                    if (dicDokojiHiroi.ContainsKey(RCjigyo.根切り大梁) && dicDokojiHiroi[RCjigyo.根切り大梁].Count() > 0)
                    {
                        if (string.IsNullOrEmpty(strGokeiShiki))
                        {
                            strGokeiShiki = stNB;
                            if (chkGLUmemodoshi(option))
                            {
                                strGokeiShikiUmemodoshi = stUG;
                            }
                        }
                        else
                        {
                            strGokeiShiki += "+NB";
                            if (chkGLUmemodoshi(option))
                            {
                                if (string.IsNullOrEmpty(strGokeiShikiUmemodoshi))
                                {
                                    strGokeiShikiUmemodoshi = stUG;
                                }
                                else
                                {
                                    strGokeiShikiUmemodoshi += "+UG";
                                }
                            }
                        }
                    }
                    if (dicDokojiHiroi.ContainsKey(RCjigyo.根切り小梁) && dicDokojiHiroi[RCjigyo.根切り小梁].Count() > 0)
                    {
                        if (string.IsNullOrEmpty(strGokeiShiki))
                        {
                            strGokeiShiki = stNC;
                            if (chkGLUmemodoshi(option))
                            {
                                strGokeiShikiUmemodoshi = stUH;
                            }
                        }
                        else
                        {
                            strGokeiShiki += "+NC";
                            if (chkGLUmemodoshi(option))
                            {
                                if (string.IsNullOrEmpty(strGokeiShikiUmemodoshi))
                                {
                                    strGokeiShikiUmemodoshi = stUH;
                                }
                                else
                                {
                                    strGokeiShikiUmemodoshi += "+UH";
                                }
                            }
                        }
                    }
                    // すきとり adds NF to the main formula only.
                    if (dicDokojiHiroi.ContainsKey(RCjigyo.礎版すきとり) && dicDokojiHiroi[RCjigyo.礎版すきとり].Count() > 0)
                    {
                        if (string.IsNullOrEmpty(strGokeiShiki))
                        {
                            strGokeiShiki = stNF;
                        }
                        else
                        {
                            strGokeiShiki += "+NF";
                        }
                    }
                    // ラップル adds NR to the main formula only.
                    if (dicDokojiHiroi.ContainsKey(RCjigyo.ラップル別集計) && dicDokojiHiroi[RCjigyo.ラップル別集計].Count() > 0)
                    {
                        if (string.IsNullOrEmpty(strGokeiShiki))
                        {
                            strGokeiShiki = stNR;
                        }
                        else
                        {
                            strGokeiShiki += "+NR";
                        }
                    }
                }

                //■根切り工計行追加
                UdtDokojiHiroi Ov3 = new UdtDokojiHiroi()
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = listUdt.Count(),
                    NM = STR_NEGIRI_SUM,
                    CALC_SHIKI = strGokeiShiki,
                    TOTAL_SHIJI_S = null,
                    TOTAL_SHIJI_E = null,
                    MEMORY_KIGO = stEQUAL_NZ,
                    ZOKUSEI = null,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = stTANI_RYUBEI,
                    BUI_CD = null,
                    KAMOKU_CD = "20",
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false
                };
                // listUdt is still empty in this layout, so this total is its only row, at
                // HYOJI_JUN 0. Its sum comes from CALC_SHIKI rather than a row range, and
                // CALC_SHIKI is null when none of the six categories has rows.
                listUdt.Add(Ov3);

                if (chkGLUmemodoshi(option))
                {
                    //■根切り工計行追加(埋戻)
                    UdtDokojiHiroi Ov3u = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = listUdtUMEMODOSHI.Count(),
                        NM = STR_UMEMODOSHI_NEGIRI_SUM,
                        CALC_SHIKI = strGokeiShikiUmemodoshi,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = stEQUAL_UN,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = null,
                        KAMOKU_CD = "20",
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    // The backfill list likewise holds just this one row at HYOJI_JUN 0.
                    listUdtUMEMODOSHI.Add(Ov3u);
                }
                #endregion
            }
            #endregion

            #region 集計なし

            else
            {

                #region  ■根切り工計
                //Range数更新
                int intGokeiTotaleRange = -2;
                // The range starts at -2 and adds the row count of every category key present; an
                // empty list adds 0. The negated sum becomes TOTAL_SHIJI_S, with TOTAL_SHIJI_E 0.
                // Example: 3 総掘 rows and 4 基礎 rows give -2 + 7 = 5, so S is -5. With no
                // categories, S is 2.
                if (dicDokojiHiroi.ContainsKey(RCjigyo.根切り総掘))
                {
                    intGokeiTotaleRange += dicDokojiHiroi[RCjigyo.根切り総掘].Count();
                }
                if (dicDokojiHiroi.ContainsKey(RCjigyo.根切り基礎))
                {
                    intGokeiTotaleRange += dicDokojiHiroi[RCjigyo.根切り基礎].Count();
                }
                if (dicDokojiHiroi.ContainsKey(RCjigyo.根切り大梁))
                {
                    intGokeiTotaleRange += dicDokojiHiroi[RCjigyo.根切り大梁].Count();
                }
                if (dicDokojiHiroi.ContainsKey(RCjigyo.根切り小梁))
                {
                    intGokeiTotaleRange += dicDokojiHiroi[RCjigyo.根切り小梁].Count();
                }
                if (dicDokojiHiroi.ContainsKey(RCjigyo.礎版すきとり))
                {
                    intGokeiTotaleRange += dicDokojiHiroi[RCjigyo.礎版すきとり].Count();
                }
                if (dicDokojiHiroi.ContainsKey(RCjigyo.ラップル別集計))
                {
                    intGokeiTotaleRange += dicDokojiHiroi[RCjigyo.ラップル別集計].Count();
                }
                //■根切り工計行追加
                UdtDokojiHiroi Over_all2 = new UdtDokojiHiroi()
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = listUdt.Count(),
                    NM = STR_NEGIRI_SUM,
                    CALC_SHIKI = null,
                    TOTAL_SHIJI_S = intGokeiTotaleRange * -1,
                    TOTAL_SHIJI_E = 0,
                    MEMORY_KIGO = stEQUAL_NZ,
                    ZOKUSEI = null,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = stTANI_RYUBEI,
                    BUI_CD = null,
                    KAMOKU_CD = "20",
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false
                };
                // No other row exists in this layout, so the total sits at HYOJI_JUN 0.
                listUdt.Add(Over_all2);

                //Range数更新
                intGokeiTotaleRange = -2;
                // The counter is reset to -2 and recounted over only the four 埋戻し categories; すきとり
                // and ラップル have no backfill key here. Example: 2 埋戻し総掘 rows give 0, so S is 0. The
                // count is made even when backfill is off, but it is used only below.
                if (dicDokojiHiroi.ContainsKey(RCjigyo.埋戻し根切り総掘))
                {
                    intGokeiTotaleRange += dicDokojiHiroi[RCjigyo.埋戻し根切り総掘].Count();
                }
                if (dicDokojiHiroi.ContainsKey(RCjigyo.埋戻し根切り基礎))
                {
                    intGokeiTotaleRange += dicDokojiHiroi[RCjigyo.埋戻し根切り基礎].Count();
                }
                if (dicDokojiHiroi.ContainsKey(RCjigyo.埋戻し根切り大梁))
                {
                    intGokeiTotaleRange += dicDokojiHiroi[RCjigyo.埋戻し根切り大梁].Count();
                }
                if (dicDokojiHiroi.ContainsKey(RCjigyo.埋戻し根切り小梁))
                {
                    intGokeiTotaleRange += dicDokojiHiroi[RCjigyo.埋戻し根切り小梁].Count();
                }
                // The backfill total follows the same S and E convention and is added only when
                // chkGLUmemodoshi(option) is true.
                if (chkGLUmemodoshi(option))
                {
                    //■根切り工計行追加(埋戻)
                    UdtDokojiHiroi Over_all2u = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = listUdtUMEMODOSHI.Count(),
                        NM = STR_UMEMODOSHI_NEGIRI_SUM,
                        CALC_SHIKI = null,
                        TOTAL_SHIJI_S = intGokeiTotaleRange * -1,
                        TOTAL_SHIJI_E = 0,
                        MEMORY_KIGO = stEQUAL_UN,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = null,
                        KAMOKU_CD = "20",
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    listUdtUMEMODOSHI.Add(Over_all2u);
                }
                #endregion
            }
            #endregion


            //■3行空行追加
            addEmptyRow(ref listUdt, -1);
            // addEmptyRow is applied to the main list only, so the backfill list is stored without
            // those rows. The indexer assignment replaces any earlier 根切り合計 entry.
            dicDokojiHiroi[RCjigyo.根切り合計] = listUdt;

            // The backfill entry is written only when chkGLUmemodoshi(option) is true; otherwise
            // any existing 埋戻し根切り合計 entry is left unchanged.
            if (chkGLUmemodoshi(option))
            {
                dicDokojiHiroi[RCjigyo.埋戻し根切り合計] = listUdtUMEMODOSHI;
            }

            // Both lists have already been stored, whatever value is returned here.
            return chk;
        }
    }
}
