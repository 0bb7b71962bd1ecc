/*
 * Builds the line items of a quantity-takeoff sheet for the business plan. Floor-area rows come
 * from the BUI_CD 02 part of DBData.JigyoYukaHiroi, and slab-on-ground (土間) rows from the BUI_CD
 * 09 part. Each row carries a display order (HYOJI_JUN), an optional name label and a formula
 * string, and area formulas come from jigyoYukaKeisanShiki using the DEHABA of the BUI_CD 13
 * JigyoKijun entry. outputJigyoDoma wraps jigyoDoma's rows with a heading row and a total row.
 * jigyoDoma also appends copies of some rows to the class's boushitsuHiroi and dannetsuHiroi
 * lists, so those lists can change with each call.
 */
#region using

using K_RC_SERVER.Base;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Linq;
using SYMETEC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.Constant;

#endregion

namespace K_RC_SERVER.Calc
{   
    public partial class P080_001_RCJigyoDokojiKeisan : KRcServiceBase
    {
        #region 事業計画

        /// <summary>
        /// 事業計画・床面積算定（空白）
        /// </summary>
        /// <returns>事業計画・床面積算定（空白）</returns>
        private IEnumerable<UdtDokojiHiroi> JigyoSoban()
        {
            var retTemp = new List<UdtDokojiHiroi>();

            // DEHABA of the first JigyoKijun entry with BUI_CD 13, or 0 when there is none; it is
            // passed to every jigyoYukaKeisanShiki call below.
            int DeIndex = DBData.JigyoKijun.Where(x => x.BUI_CD == 13).Select(x => x.DEHABA).DefaultIfEmpty(0).First().Value;

            // Only rows whose BUI_MOJI equals the text of BUI_CD._02 are used, in the order DBData
            // holds them.
            var tokoJyu = DBData.JigyoYukaHiroi.Where(x => x.BUI_MOJI == RcDBValueConstant.BUI_CD._02.ToString()).Select(x => x).ToArray();
            // Holds the TORI_KEY and INPUT_KBN of the last labelled row. A null TORI_KEY is stored
            // as -1, and -1 never equals a null key, so a row with no TORI_KEY always gets its
            // label.
            int befTKeyInd = -1;
            string befTKInptSb = "-1";
            // One counter numbers both the area rows and the deduction rows, so HYOJI_JUN runs 1,
            // 2, 3… across them in output order.
            int temID = 1;
            foreach (var item in tokoJyu)
            {
                string KeisanShiki;

                if (item.UCHI_SUNPO_X != null && item.UCHI_SUNPO_Y != null)
                {
                    string tmKigo = string.Empty;
                    tmKigo = WS4 + (item.TORI_NM ?? "").PadRight(20) + RcDBValueConstant.BUI_CD._02 + item.KIGO;
                    // Consecutive rows with the same TORI_KEY and INPUT_KBN share one label: only
                    // the first shows it, and later ones get an empty NM.
                    if (befTKeyInd == item.TORI_KEY && befTKInptSb == item.INPUT_KBN)
                    {
                        tmKigo = string.Empty;
                    }
                    else
                    {
                        befTKeyInd = item.TORI_KEY ?? -1;
                        befTKInptSb = item.INPUT_KBN;
                    }


                    KeisanShiki = jigyoYukaKeisanShiki(item, DeIndex);

                    UdtDokojiHiroi hD1 = new UdtDokojiHiroi
                    {
                        HYOJI_JUN = temID++,
                        NM = tmKigo,
                        CALC_SHIKI = KeisanShiki
                    };
                    retTemp.Add(hD1);
                }

                // A foundation overlap produces a separate unnamed deduction row after the item's
                // area row, or on its own when the item has no inner dimensions.
                if (item.KISO_TORIAI_SUNPO_X != null && item.KISO_TORIAI_SUNPO_Y != null)
                {
                    // Converts millimetres to metres, e.g. 1500 becomes 1.5, before formatting
                    // with stFORMAT_KEISAN_RESULT; a null dimension gives 0.
                    var tempW = ((item.KISO_TORIAI_SUNPO_X) / 1000m ?? 0).ToString(stFORMAT_KEISAN_RESULT);
                    var tempH = ((item.KISO_TORIAI_SUNPO_Y) / 1000m ?? 0).ToString(stFORMAT_KEISAN_RESULT);
                    string koshoShirushi = item.KISO_TORIAI_KASHO != null ? "*" + item.KISO_TORIAI_KASHO : "";

                    if (!String.IsNullOrEmpty(item.KAI_CD_E))
                    {
                        // Counts the floors from KAI_CD_S to KAI_CD_E inclusive by their getKaiSEQ
                        // order; a single floor gives 1 and adds no factor.
                        int rGantiShorui = this.getKaiSEQ(item.KAI_CD_E) - this.getKaiSEQ(item.KAI_CD_S) + 1;

                        if (rGantiShorui >= 2)
                        {
                            koshoShirushi += "*" + rGantiShorui;
                        }
                    }

                    // For example, X 1500, Y 600, KISO_TORIAI_KASHO 3 and two floors give
                    // "-1.5*0.6*3*2", with digits following the format string; the leading minus
                    // makes it a subtraction in the formula.
                    KeisanShiki = "-" + tempW + "*" + tempH + koshoShirushi;

                    UdtDokojiHiroi hD2 = new UdtDokojiHiroi
                    {
                        HYOJI_JUN = temID++,
                        CALC_SHIKI = KeisanShiki
                    };
                    retTemp.Add(hD2);
                }
            }

            return retTemp;
        }

        /// <summary>
        /// 土間
        /// </summary>
        /// <returns>土間</returns>
        private List<UdtDokojiHiroi> outputJigyoDoma()
        {
            var rowTemp = new List<UdtDokojiHiroi>();

            //　土間文字表示用
            UdtDokojiHiroi rDh = new UdtDokojiHiroi()
            {
                HYOJI_JUN = 0,
                NM = "  土間",
                SHITA_KEISEN_FLG = false
            };
            // The heading row has HYOJI_JUN 0, so the data rows from jigyoDoma, numbered from 1,
            // follow it.
            rowTemp.Add(rDh);

            rowTemp.AddRange(jigyoDoma());

            // A total row is added only when jigyoDoma returned at least one row besides the
            // heading. If getMinKey and getMaxKey return the smallest and largest HYOJI_JUN, three
            // data rows numbered 1 to 3 give a total row numbered 4 that sums 1 to 3, skipping the
            // heading at 0.
            if (rowTemp.Count() >= 2)
            {
                //合計行の追加（"="）
                UdtDokojiHiroi Equ = new UdtDokojiHiroi()
                {
                    HYOJI_JUN = getMaxKey(rowTemp) + 1,
                    TANI_NM = "㎡",
                    TOTAL_SHIJI_S = getMinKey(rowTemp) + 1,
                    TOTAL_SHIJI_E = getMaxKey(rowTemp),
                    MEMORY_KIGO = stEQUAL_E,
                    SHITA_KEISEN_FLG = false
                };
                rowTemp.Add(Equ);
            }

            return rowTemp;
        }

        /// <summary>
        /// 土間
        /// </summary>
        /// <returns>土間</returns>
        private IEnumerable<UdtDokojiHiroi> jigyoDoma()
        {
            var retTemp = new List<UdtDokojiHiroi>();

            // Same DEHABA lookup as in JigyoSoban.
            int DeIndex = DBData.JigyoKijun.Where(x => x.BUI_CD == 13).Select(x => x.DEHABA).DefaultIfEmpty(0).First().Value;
            int chk_huyo_b = 1; //内部防置データ
            int chk_huyo_r = 1; //外部防置データ
            int ID = 1;          //DB指定順序
            int befTTkey = -1;
            string befTKinput = "-1";

            // 防湿スラブ
            if (DBData.JigyoBuiSlab.Where(x => x.BOUSHITSU_FUYO_FLG == true && x.SENTAKU_FLG == true).Count() > 0)
            {
                chk_huyo_b = 1;
            }

            // 断熱スラブ
            if (DBData.JigyoBuiSlab.Where(x => x.DANNETSU_FUYO_FLG == true && x.SENTAKU_FLG == true).Count() > 0)
            {
                chk_huyo_r = 1;
            }

            //床面積DBより土間データ取得
            var ar1 = DBData.JigyoYukaHiroi.Where(x =>
                                                    ((x.BUI_MOJI ?? RcDBValueConstant.BUI_CD._09.ToString()).Trim() == RcDBValueConstant.BUI_CD._09.ToString()) &&
                                                    x.UCHI_SUNPO_X != null &&
                                                    x.UCHI_SUNPO_Y != null &&
                                                    DBData.JigyoBuiSlab.Where(y => y.KIGO == x.KIGO && y.SENTAKU_FLG == true).Count() > 0
                                                ).ToArray();
            foreach (var item in ar1)
            {
                
                string Key = string.Empty;
                Key = WS4 + (item.TORI_NM ?? "").PadRight(20) + RcDBValueConstant.BUI_CD._09.ToString() + item.KIGO;
                // Same label-sharing rule as in JigyoSoban: a run of rows with equal TORI_KEY and
                // INPUT_KBN shows the name only on its first row.
                if (befTTkey == item.TORI_KEY && befTKinput == item.INPUT_KBN)
                {
                    Key = string.Empty;
                }
                else
                {
                    befTTkey = item.TORI_KEY ?? -1;
                    befTKinput = item.INPUT_KBN;
                }

                string KeisanShiki = jigyoYukaKeisanShiki(item, DeIndex);

                UdtDokojiHiroi rD1 = new UdtDokojiHiroi
                {
                    HYOJI_JUN = ID++,
                    NM = Key,
                    CALC_SHIKI = KeisanShiki
                };
                retTemp.Add(rD1);

                // When a slab with this KIGO has BOUSHITSU_FUYO_FLG false, a copy made from rD1
                // goes into boushitsuHiroi. It is renumbered one past that list's largest key, or
                // 0 when the list is empty.
                if (chk_huyo_b > 0 && DBData.JigyoBuiSlab.Where(x => x.KIGO == item.KIGO && x.BOUSHITSU_FUYO_FLG == false).Count() > 0)
                {
                    var rD3 = new UdtDokojiHiroi();
                    DataObjectUtility.CopyDataObject(rD1, rD3);
                    rD3.HYOJI_JUN = (this.boushitsuHiroi.Count() > 0) ? getMaxKey(boushitsuHiroi) + 1 : 0;
                    boushitsuHiroi.Add(rD3);
                }
                // Same rule for dannetsuHiroi using DANNETSU_FUYO_FLG; one row can be copied into
                // both lists.
                if (chk_huyo_r > 0 && DBData.JigyoBuiSlab.Where(x => x.KIGO == item.KIGO && x.DANNETSU_FUYO_FLG == false).Count() > 0)
                {
                    var rD4 = new UdtDokojiHiroi();
                    DataObjectUtility.CopyDataObject(rD1, rD4);
                    rD4.HYOJI_JUN = (this.dannetsuHiroi.Count() > 0) ? getMaxKey(dannetsuHiroi) + 1 : 0;
                    dannetsuHiroi.Add(rD4);
                }
            }

            return retTemp;
        }
        #endregion

    }
}
