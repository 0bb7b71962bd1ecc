/*
 * Builds the takeoff rows for the groundwork sections of the earthwork sheet: under-floor moisture
 * barrier, under-floor insulation, the excavation bed, the form stopping the lean concrete, and
 * extra detail rows. Each section method except tuikaMeisai starts at a given display number and
 * adds a heading row. It then adds rows numbered by dokojiHiroiHaiban and places total rows with
 * getMaxKey and getMinKey over the rows added so far. A total row stores its result under a memory
 * symbol, and a later row names that symbol in CALC_SHIKI, so the total row must be added first.
 * The methods read shared state (DBData, boushitsuHiroi, dannetsuHiroi, hiroiDic), which must be
 * filled before they run.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using K_RC_SERVER.Base;

using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.DObject;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 施工体積計算クラス
    /// </summary>
    public partial class P080_001_RCJigyoDokojiKeisan : KRcServiceBase
    {
        /// <summary>
        ///  床下防湿
        /// </summary>
        private List<UdtDokojiHiroi> jigyoBoushitsu(int index, bool domaOutputFlg)
        {
            // Returns the moisture-barrier section. index is the display number of its heading
            // row, and gyomax is the next free number.
            List<UdtDokojiHiroi> hiroi = new List<UdtDokojiHiroi>();
            int gyomax = index;
            hiroi.Add(new UdtDokojiHiroi
            {
                 NM = stBOUSITSU,
                 HYOJI_JUN = gyomax++,
                 SHITA_KEISEN_FLG = false,
            });
            // Detail rows and the stored total are produced only when at least one slab part is
            // both selected and flagged for the barrier.
            if (DBData.JigyoBuiSlab.Where(x => x.BOUSHITSU_FUYO_FLG == true && x.SENTAKU_FLG == true).Count() > 0)
            {
                // Appends the prepared barrier rows, passing gyomax as the number the helper
                // numbers them from.
                hiroi.AddRange(dokojiHiroiHaiban(boushitsuHiroi, gyomax));

                // The helper decides how many rows it added, so the next free number is read back
                // from the list rather than counted here.
                gyomax = getMaxKey(hiroi) + 1;

                if (boushitsuHiroi.Count() >= 1)
                {
                    // Both range bounds are evaluated before Add, so the total row never includes
                    // itself. For example, with the heading at 10 and detail keys up to 14, this
                    // row takes 15 with its range ending at 14; getMinKey(hiroi) + 1 starts the
                    // range one past the lowest key.
                    hiroi.Add(new UdtDokojiHiroi
                    {
                        HYOJI_JUN = gyomax++,
                        MEMORY_KIGO = stEQUAL_UB,
                        TOTAL_SHIJI_S =  getMinKey(hiroi) + 1,
                        TOTAL_SHIJI_E = getMaxKey(hiroi),
                        TANI_NM = "㎡",
                        SHITA_KEISEN_FLG = false,
                    });

                    // The film row's formula is the symbol just stored by the total row, so this
                    // row must come after it.
                    hiroi.Add(new UdtDokojiHiroi
                    {
                        HYOJI_JUN = gyomax++,
                        NM = "    ﾎﾟﾘｴﾁﾚﾝﾌｨﾙﾑ 厚0.15",
                        CALC_SHIKI = stUB,
                        TANI_NM = "㎡",
                        BUI_CD = 9,
                        KAMOKU_CD = stKAMOKU_CD_JIGYO,
                        SHITA_KEISEN_FLG = false,
                    });
                }
            }
            else if(domaOutputFlg == true)
            {
                // With no flagged slab but doma output requested, a single film row is emitted
                // with the fixed formula "E" and no total row.
                hiroi.Add(new UdtDokojiHiroi
                {
                    HYOJI_JUN = gyomax++,
                    NM = "    ﾎﾟﾘｴﾁﾚﾝﾌｨﾙﾑ 厚0.15",
                    CALC_SHIKI = "E",
                    TANI_NM = "㎡",
                    BUI_CD = 9,
                    KAMOKU_CD = stKAMOKU_CD_JIGYO,
                    SHITA_KEISEN_FLG = false,
                });
            }
            // The list is passed by ref, so the helper may add to it or replace it before it is
            // returned.
            AddEmptyRow(ref hiroi);

            return hiroi;
        }


        /// <summary>
        ///  床下断熱
        /// </summary>
        private List<UdtDokojiHiroi> jigyoDannetsu(int index, bool domaOutputFlg)
        {
            // Mirrors jigyoBoushitsu for insulation, using DANNETSU_FUYO_FLG, dannetsuHiroi, the
            // stEQUAL_UD/stUD symbols and a 30 mm styrofoam row.
            List<UdtDokojiHiroi> hiroi = new List<UdtDokojiHiroi>();
            int gyomax = index;
            hiroi.Add(new UdtDokojiHiroi
            {
                NM = stDANNETSU,
                HYOJI_JUN = gyomax++,
                SHITA_KEISEN_FLG = false,
            });

            if (DBData.JigyoBuiSlab.Where(x => x.DANNETSU_FUYO_FLG == true && x.SENTAKU_FLG == true).Count() > 0)
            {
                // Appends the prepared insulation rows, numbered from gyomax.
                hiroi.AddRange(dokojiHiroiHaiban(dannetsuHiroi, gyomax));

                gyomax = getMaxKey(hiroi) + 1;

                if (dannetsuHiroi.Count() >= 1)
                {
                    // Stores the insulation subtotal under stEQUAL_UD; the bounds exclude this row
                    // because they are read before Add.
                    hiroi.Add(new UdtDokojiHiroi
                    {
                        HYOJI_JUN = gyomax++,
                        MEMORY_KIGO = stEQUAL_UD,
                        TOTAL_SHIJI_S = getMinKey(hiroi) + 1,
                        TOTAL_SHIJI_E = getMaxKey(hiroi),
                        TANI_NM = "㎡",
                        SHITA_KEISEN_FLG = false,
                    });

                    // Takes its quantity from the stEQUAL_UD total added just above.
                    hiroi.Add(new UdtDokojiHiroi
                    {
                        HYOJI_JUN = gyomax++,
                        NM = "    ｽﾀｲﾛﾌｫｰﾑ 厚30",
                        CALC_SHIKI = stUD,
                        TANI_NM = "㎡",
                        BUI_CD = 9,
                        KAMOKU_CD = stKAMOKU_CD_JIGYO,
                        SHITA_KEISEN_FLG = false,
                    });
                }
            }
            else if (domaOutputFlg == true)
            {
               // Fallback when no slab is flagged for insulation: one row with formula "E", as in
               // the moisture-barrier case.
               hiroi.Add(new UdtDokojiHiroi
                {
                    HYOJI_JUN = gyomax++,
                    NM = "    ｽﾀｲﾛﾌｫｰﾑ 厚30",
                    CALC_SHIKI = "E",
                    TANI_NM = "㎡",
                    BUI_CD = 9,
                    KAMOKU_CD = stKAMOKU_CD_JIGYO,
                    SHITA_KEISEN_FLG = false,
                });
            }
            AddEmptyRow(ref hiroi);

            return hiroi;
        }



        /// <summary>
        ///  床付け
        /// </summary>
        private List<UdtDokojiHiroi> jigyoYukatsuke(int index, bool kisoOutputFlg, bool oohariOutputFlg, bool kohariOutputFlg, bool sobanOutputFlg)
        {
            // Returns the excavation-bed section: a heading row and one row whose formula sums the
            // areas selected by the four flags.
            List<UdtDokojiHiroi> hiroi = new List<UdtDokojiHiroi>();
            int gyomax = index;
            hiroi.Add(new UdtDokojiHiroi
            {
                NM = stYUKATSUKE,
                HYOJI_JUN = gyomax++,
                SHITA_KEISEN_FLG = false,
            });

            // Joins "A", "B", "C" and "D" with "+" for each flag that is true, in that fixed
            // order. For example, kiso and kohari true with the others false gives "A+C".
            string calc_siki = string.Empty;
            if (kisoOutputFlg == true)
            {
                calc_siki += "A";
            }
            if (oohariOutputFlg == true)
            {
                if (calc_siki != string.Empty)
                {
                    calc_siki += "+";
                }
                calc_siki += "B";
            }
            if (kohariOutputFlg == true)
            {
                if (calc_siki != string.Empty)
                {
                    calc_siki += "+";
                }
                calc_siki += "C";
            }
            if (sobanOutputFlg == true)
            {
                if (calc_siki != string.Empty)
                {
                    calc_siki += "+";
                }
                calc_siki += "D";
            }
            // When no flag is set the formula becomes null rather than an empty string, so the row
            // carries no formula.
            if (calc_siki == string.Empty)
            {
                calc_siki = null;
            }

            hiroi.Add(new UdtDokojiHiroi
            {
                NM = "    基礎下の地業面積より",
                HYOJI_JUN = gyomax++,
                CALC_SHIKI = calc_siki,
                TANI_NM = "㎡",
                BUI_CD = 12,
                KAMOKU_CD = stKAMOKU_CD_DOKOJI,
                SHITA_KEISEN_FLG = false,
            });

            AddEmptyRow(ref hiroi);

            return hiroi;
        }


        /// <summary>
        ///  捨てコン止め型枠
        /// </summary>
        public List<UdtDokojiHiroi> jigyoKatawaku(int index)
        {
            // Returns the stopping-form section, in metres, grouped by footing, foundation beam
            // and small beam, followed by an overall total.
            List<UdtDokojiHiroi> hiroi = new List<UdtDokojiHiroi>();
            // gyomax holds the largest key before each group's rows are appended; comparing it
            // afterwards shows whether the group added any rows.
            int gyomax = 0;

            // These record which groups received a subtotal row, so the overall formula names only
            // subtotals that exist.
            bool kiso_kei = false;
            bool ooh_kei = false;
            bool soc_kei = false;

            // The two heading rows advance index directly. Later rows take getMaxKey(hiroi) + 1
            // because the helpers, not index, decide the numbering.
            hiroi.Add(new UdtDokojiHiroi
            {
                HYOJI_JUN = index++,
                NM = stKATAWAKU,
                SHITA_KEISEN_FLG = false,
            });
            hiroi.Add(new UdtDokojiHiroi
            {
                HYOJI_JUN = index++,
                NM = "  基礎",
                SHITA_KEISEN_FLG = false,
            });

            gyomax = getMaxKey(hiroi);

            // The dictionary indexer throws KeyNotFoundException if this key is absent, while the
            // miscellaneous key below is checked with ContainsKey first.
            hiroi.AddRange(dokojiHiroiHaiban(hiroiDic[RCjigyo.地業型枠基礎], index));
            // 共用配筋基礎雑
            if (DBData.DokojiOption.Where(x => x.ZATSU_HIROI_KISO_CALC_FLG == true).Count() > 0)
            {
                if (hiroiDic.ContainsKey(RCjigyo.地業型枠基礎_雑))
                {
                    // Miscellaneous footing rows are appended only when an option row enables
                    // them, numbered after the rows already present.
                    hiroi.AddRange(dokojiHiroiHaiban(hiroiDic[RCjigyo.地業型枠基礎_雑], getMaxKey(hiroi) + 1));
                }
            }
            
            // 基礎が存在したとき
            if (getMaxKey(hiroi) != gyomax)
            {
                // A footing subtotal is added only when rows were found and the per-part subtotal
                // option is on. It spans gyomax + 1 to the current maximum and is stored under
                // stEQUAL_KA.
                if (DBData.DokojiOption.Where(x => x.JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG == true).Count() > 0)
                {
                    hiroi.Add(new UdtDokojiHiroi
                    {
                        HYOJI_JUN = getMaxKey(hiroi) + 1,
                        NM = "                  （計）",
                        TOTAL_SHIJI_S = gyomax + 1,
                        TOTAL_SHIJI_E = getMaxKey(hiroi),
                        MEMORY_KIGO = stEQUAL_KA,
                        TANI_NM = "ｍ",
                        BUI_CD = 1,
                        SHITA_KEISEN_FLG = false,
                    });

                    kiso_kei = true;
                }

            }

            // The beam group heading is always added, even when no beam rows follow.
            hiroi.Add(new UdtDokojiHiroi
            {
                HYOJI_JUN = getMaxKey(hiroi) + 1,
                NM = "  基礎大梁",
                SHITA_KEISEN_FLG = false,
            });

            gyomax = getMaxKey(hiroi);
            // Same pattern as the footing group: snapshot the maximum, append, compare.
            hiroi.AddRange(dokojiHiroiHaiban(hiroiDic[RCjigyo.地業型枠大梁], getMaxKey(hiroi) + 1));
            // 基礎梁が存在したとき
            if (getMaxKey(hiroi) != gyomax)
            {
                // The beam subtotal is stored under stEQUAL_KB with BUI_CD 3.
                if (DBData.DokojiOption.Where(x => x.JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG == true).Count() > 0)
                {
                    hiroi.Add(new UdtDokojiHiroi
                    {
                        HYOJI_JUN = getMaxKey(hiroi) + 1,
                        NM = "                  （計）",
                        TOTAL_SHIJI_S = gyomax + 1,
                        TOTAL_SHIJI_E = getMaxKey(hiroi),
                        MEMORY_KIGO = stEQUAL_KB,
                        TANI_NM = "ｍ",
                        BUI_CD = 3,
                        SHITA_KEISEN_FLG = false,
                    });
                    ooh_kei = true;
                }
            }

            hiroi.Add(new UdtDokojiHiroi
            {
                HYOJI_JUN = getMaxKey(hiroi) + 1,
                NM = "  基礎小梁",
                SHITA_KEISEN_FLG = false,
            });

            // Snapshot for the small-beam group, taken after its heading row.
            gyomax = getMaxKey(hiroi);

            hiroi.AddRange(dokojiHiroiHaiban(hiroiDic[RCjigyo.地業型枠小梁], getMaxKey(hiroi) + 1));

            // 基礎小梁が存在したとき
            if (getMaxKey(hiroi) != gyomax)
            {
                // The small-beam subtotal is stored under stEQUAL_KC with BUI_CD 4.
                if (DBData.DokojiOption.Where(x => x.JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG == true).Count() > 0)
                {
                    hiroi.Add(new UdtDokojiHiroi
                    {
                        HYOJI_JUN = getMaxKey(hiroi) + 1,
                        NM = "                  （計）",
                        TOTAL_SHIJI_S = gyomax + 1,
                        TOTAL_SHIJI_E = getMaxKey(hiroi),
                        MEMORY_KIGO = stEQUAL_KC,
                        TANI_NM = "ｍ",
                        BUI_CD = 4,
                        SHITA_KEISEN_FLG = false,
                    });
                    
                    soc_kei = true;
                }
            }
            // With subtotals enabled, the overall total is a formula over the stored subtotals.
            // For example, only beam and small-beam rows give stKB + "+" + stKC. If no group had
            // rows, the formula is null.
            if (DBData.DokojiOption.Where(x => x.JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG == true).Count() > 0)
            {
                string calc_siki = string.Empty;
                if (kiso_kei == true)
                {
                    calc_siki = stKA;
                }
                if (ooh_kei == true)
                {
                    if (calc_siki != string.Empty)
                    {
                        calc_siki += "+";
                    }
                    calc_siki += stKB;
                }
                if (soc_kei == true)
                {
                    if (calc_siki != string.Empty)
                    {
                        calc_siki += "+";
                    }
                    calc_siki += stKC;
                }
                if (calc_siki == string.Empty)
                {
                    calc_siki = null;
                }

                hiroi.Add(new UdtDokojiHiroi
                {
                    HYOJI_JUN = getMaxKey(hiroi) + 1,
                    NM = "         （止め型枠合計）",
                    CALC_SHIKI = calc_siki,
                    TANI_NM = "ｍ",
                    KAMOKU_CD = stKAMOKU_CD_JIGYO,
                    SHITA_KEISEN_FLG = false,
                });
            }
            else
            {
                // Without subtotals, the overall total is a range from one past the minimum key to
                // the current maximum, read before this row is added.
                hiroi.Add(new UdtDokojiHiroi
                {
                    HYOJI_JUN = getMaxKey(hiroi) + 1,
                    NM = "         （止め型枠合計）",
                    TOTAL_SHIJI_S = getMinKey(hiroi) + 1,
                    TOTAL_SHIJI_E = getMaxKey(hiroi),
                    TANI_NM = "ｍ",
                    KAMOKU_CD = stKAMOKU_CD_JIGYO,
                    SHITA_KEISEN_FLG = false,
                });
            }

            return hiroi;
        }

        /// <summary>
        ///  追加明細
        /// </summary>
        private List<UdtDokojiHiroi> tuikaMeisai()
        {
            // Returns the extra detail rows, numbered from 1 regardless of the other sections.
            // There is one row per DokojiTsuikaMeisai entry and only its name is copied, so an
            // empty source gives an empty list.
            List<UdtDokojiHiroi> hiroi = new List<UdtDokojiHiroi>();
            int gyomax = 1;

            UdtDokojiHiroi nowHiroi;
            foreach (UdtDokojiTsuikaMeisai row in DBData.DokojiTsuikaMeisai)
            {
                nowHiroi = new UdtDokojiHiroi { };
                nowHiroi.HYOJI_JUN = gyomax++;
                nowHiroi.NM = row.NM;
                nowHiroi.SHITA_KEISEN_FLG = false;
                hiroi.Add(nowHiroi);
            }
            return hiroi;
        }
    }
}
