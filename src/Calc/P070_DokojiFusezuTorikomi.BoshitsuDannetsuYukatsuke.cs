/*
 * Builds the display rows for three site-work items (moisture-proofing, insulation and ground bed
 * preparation) and stores each finished list in dicDokojiHiroi under its RCjigyo key. Each method
 * starts a fresh list with addEmptyRow and a header row, then appends a formula row whose
 * CALC_SHIKI refers to other rows or lists. For moisture-proofing and insulation, the formula uses
 * a subtotal of detail rows when any JigyoBuiSlab record carries the matching flag; otherwise it
 * falls back to the 捨コン土間 list. Ground bed preparation joins a symbol for each 捨コン list in the
 * dictionary that has more than one row, so those lists must already be stored before these
 * methods run.
 */
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using System;
using System.Collections.Generic;
using System.Linq;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 床下計算書フーチング図  基礎データ読込み 
    /// </summary>
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        #region 事業データセット

        /// <summary>
        /// 床下防湿
        /// </summary>
        /// <returns name="result">成功：True、失敗：False</returns>
        private bool inputJigyoBoshitsu()
        {
            // Nothing below sets this to false, so every path in this method returns true.
            bool result = true;
            // Each new row's HYOJI_JUN is read from this list's Count just before the row is
            // added, which makes it equal to the row's zero-based position in the list.
            List<UdtDokojiHiroi> listTourokuData = new List<UdtDokojiHiroi>();
            //空白行追加
            this.addEmptyRow(ref listTourokuData);

            //広域集計
            listTourokuData.Add(new UdtDokojiHiroi
            {
                DOKOJI_KEY = null,
                HYOJI_JUN = listTourokuData.Count(),
                NM = STR_BOSHITSU,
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

            //防湿有の時
            string strEQUAL = null;
            // The detail rows and their subtotal are used only when at least one slab record has
            // BOUSHITSU_FUYO_FLG equal to true; if none does, the else branch builds the formula
            // row on its own.
            if (dojReadDokojiFusezuData.JigyoBuiSlab.Where(x => (x.BOUSHITSU_FUYO_FLG == true)).Count() > 0)
            {
                //床下防湿広域リスト
                listDokojiHiroi_Boushitsu = numberingHiroiList(listDokojiHiroi_Boushitsu, listTourokuData.Count());
                // numberingHiroiList is given the current row count as its starting point, and the
                // shared field is replaced by its result before those rows are appended after the
                // header row.
                foreach (var item_boushitsu in listDokojiHiroi_Boushitsu)
                {
                    listTourokuData.Add(item_boushitsu);
                }

                // The subtotal row is added only when there are detail rows. Its range runs from
                // the fixed start 3 to its own position, because TOTAL_SHIJI_E and HYOJI_JUN read
                // the same count; with 9 rows already in the list, both are 9. It is tagged with
                // stEQUAL_UB.
                if (listDokojiHiroi_Boushitsu.Count() > 0)
                {
                    //広域集計
                    listTourokuData.Add(new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = listTourokuData.Count(),
                        NM = null,
                        CALC_SHIKI = null,
                        TOTAL_SHIJI_S = 3,
                        TOTAL_SHIJI_E = listTourokuData.Count(),
                        MEMORY_KIGO = stEQUAL_UB,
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

                // The formula refers to the subtotal through stUB only when the subtotal row above
                // was written; with the flag set but an empty detail list, CALC_SHIKI stays null.
                if (listDokojiHiroi_Boushitsu.Count() > 0)
                {
                    strEQUAL = stUB;
                }
                else
                {
                    strEQUAL = null;
                }

                //防湿工事
                listTourokuData.Add(new UdtDokojiHiroi
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = listTourokuData.Count(),
                    NM = STR_BOSHITSU_SHIKI,
                    CALC_SHIKI = strEQUAL,
                    TOTAL_SHIJI_S = null,
                    TOTAL_SHIJI_E = null,
                    MEMORY_KIGO = null,
                    ZOKUSEI = null,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = "㎡",
                    BUI_CD = 9,
                    KAMOKU_CD = "30",
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false
                });
            }
            else
            {
                //他の地業が集計行を持つ時
                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン土間) == true && dicDokojiHiroi[RCjigyo.捨コン土間].Count() > 1)
                {
                    // With no flagged slab, the formula becomes the literal E only if the 捨コン土間
                    // list is already in the dictionary and holds more than one row; if it is
                    // absent or has one row or fewer, the formula is left null.
                    strEQUAL = "E";
                }
                else
                {
                    strEQUAL = null;
                }

                //防湿工事
                listTourokuData.Add(new UdtDokojiHiroi
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = listTourokuData.Count(),
                    NM = STR_BOSHITSU_SHIKI,
                    CALC_SHIKI = strEQUAL,
                    TOTAL_SHIJI_S = null,
                    TOTAL_SHIJI_E = null,
                    MEMORY_KIGO = null,
                    ZOKUSEI = null,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = "㎡",
                    BUI_CD = 9,
                    KAMOKU_CD = "30",
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false
                });
            }

            //辞書更新
            dicDokojiHiroi[RCjigyo.地業防湿] = listTourokuData;
            // The list is stored under 地業防湿 just before this line, which replaces any earlier list
            // held under that key.
            return result;
        }

        /// <summary>
        /// 床下断熱
        /// </summary>
        /// <returns name="result">成功：True、失敗：False</returns>
        private bool inputJigyoDannetsu()
        {
            // Follows inputJigyoBoshitsu step for step, using DANNETSU_FUYO_FLG,
            // listDokojiHiroi_Dannetsu, stEQUAL_UD and stUD in place of the moisture-proofing
            // values; the formula row uses the same BUI_CD 9 and KAMOKU_CD 30.
            bool result = true;
            List<UdtDokojiHiroi> listTourokuData = new List<UdtDokojiHiroi>();
            //空白行追加
            this.addEmptyRow(ref listTourokuData);

            //広域集計
            listTourokuData.Add(new UdtDokojiHiroi
            {
                DOKOJI_KEY = null,
                HYOJI_JUN = listTourokuData.Count(),
                NM = STR_DANNETSU,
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

            //断熱有の時
            string strEQUAL = null;
            // Only slab records whose DANNETSU_FUYO_FLG equals true count; one such record is
            // enough to switch to the detail-and-subtotal layout.
            if (dojReadDokojiFusezuData.JigyoBuiSlab.Where(x => (x.DANNETSU_FUYO_FLG == true)).Count() > 0)
            {
                //床下広域リスト
                listDokojiHiroi_Dannetsu = numberingHiroiList(listDokojiHiroi_Dannetsu, listTourokuData.Count());

                foreach (var item_boushitsu in listDokojiHiroi_Dannetsu)
                {
                    listTourokuData.Add(item_boushitsu);
                }
                // This subtotal spans from the fixed start 3 to its own HYOJI_JUN, and it is
                // written only when numbering left at least one detail row.
                if (listDokojiHiroi_Dannetsu.Count() > 0)
                {
                    //広域集計
                    listTourokuData.Add(new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = listTourokuData.Count(),
                        NM = null,
                        CALC_SHIKI = null,
                        TOTAL_SHIJI_S = 3,
                        TOTAL_SHIJI_E = listTourokuData.Count(),
                        MEMORY_KIGO = stEQUAL_UD,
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

                // stUD is used only when the subtotal above exists, so the formula never refers to
                // a subtotal row that was not added.
                if (listDokojiHiroi_Dannetsu.Count() > 0)
                {
                    strEQUAL = stUD;
                }
                else
                {
                    strEQUAL = null;
                }

                //断熱工事
                listTourokuData.Add(new UdtDokojiHiroi
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = listTourokuData.Count(),
                    NM = STR_DANNETSU_SHIKI,
                    CALC_SHIKI = strEQUAL,
                    TOTAL_SHIJI_S = null,
                    TOTAL_SHIJI_E = null,
                    MEMORY_KIGO = null,
                    ZOKUSEI = null,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = "㎡",
                    BUI_CD = 9,
                    KAMOKU_CD = "30",
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false
                });
            }
            else
            {
                //他の地業が集計行を持つ時
                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン土間) == true && dicDokojiHiroi[RCjigyo.捨コン土間].Count() > 1)
                {
                    // This fallback matches the moisture-proofing one: E when the 捨コン土間 list has
                    // more than one row, and null otherwise, including when that key has not yet
                    // been stored.
                    strEQUAL = "E";
                }
                else
                {
                    strEQUAL = null;
                }

                //断熱工事
                listTourokuData.Add(new UdtDokojiHiroi
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = listTourokuData.Count(),
                    NM = STR_DANNETSU_SHIKI,
                    CALC_SHIKI = strEQUAL,
                    TOTAL_SHIJI_S = null,
                    TOTAL_SHIJI_E = null,
                    MEMORY_KIGO = null,
                    ZOKUSEI = null,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = "㎡",
                    BUI_CD = 9,
                    KAMOKU_CD = "30",
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false
                });
            }

            //辞書更新
            dicDokojiHiroi[RCjigyo.地業断熱] = listTourokuData;
            // The list is stored under 地業断熱 just before this line, overwriting any earlier entry
            // for that key.
            return result;
        }

        /// <summary>
        /// 床付け
        /// </summary>
        /// <returns name="result">成功：True、失敗：False</returns>
        private bool inputYukatsuke()
        {
            //返却用リスト宣言
            List<UdtDokojiHiroi> listTourokuData = new List<UdtDokojiHiroi>(); ;
            // This stays true on every path, because no step below changes it.
            bool result = true;

            //空白行追加
            this.addEmptyRow(ref listTourokuData);

            //床付け行
            listTourokuData.Add(new UdtDokojiHiroi
            {
                DOKOJI_KEY = null,
                HYOJI_JUN = listTourokuData.Count(),
                NM = STR_YUKA_TSUKE,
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

            // The symbols are joined with "+" in this fixed order: A, stAR, B, C, D. If no list
            // qualifies, CALC_SHIKI is null.
            string strEQUAL = null;
            // A list counts only if its key is present and it holds more than one row; a list with
            // a single row contributes nothing.
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) == true && dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1)
            {
                strEQUAL = "A";
            }
            // stAR is added as a field value rather than a literal. When the 独立基礎 list already set
            // A, the result is A+ followed by stAR's value.
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) == true && dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1)
            {
                // The same empty check in each later block keeps a leading "+" out of the formula,
                // whichever list qualifies first.
                if (string.IsNullOrEmpty(strEQUAL))
                {
                    strEQUAL = stAR;
                }
                else
                {
                    strEQUAL = strEQUAL + "+" + stAR;
                }
            }
            // For example, if only the 独立基礎 and 基礎大梁 lists qualify, the formula at this point is
            // "A+B".
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) == true && dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1)
            {
                if (string.IsNullOrEmpty(strEQUAL))
                {
                    strEQUAL = "B";
                }
                else
                {
                    strEQUAL = strEQUAL + "+" + "B";
                }
            }
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) == true && dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1)
            {
                if (string.IsNullOrEmpty(strEQUAL))
                {
                    strEQUAL = "C";
                }
                else
                {
                    strEQUAL = strEQUAL + "+" + "C";
                }
            }
            // D is appended last, so if the 独立基礎, 基礎小梁 and 礎版 lists all qualify, the result is
            // "A+C+D".
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン礎版) == true && dicDokojiHiroi[RCjigyo.捨コン礎版].Count() > 1)
            {
                if (string.IsNullOrEmpty(strEQUAL))
                {
                    strEQUAL = "D";
                }
                else
                {
                    strEQUAL = strEQUAL + "+" + "D";
                }
            }

            //床付け項目
            listTourokuData.Add(new UdtDokojiHiroi
            {
                DOKOJI_KEY = null,
                HYOJI_JUN = listTourokuData.Count(),
                NM = STR_YUKA_TSUKE_SHIKI,
                CALC_SHIKI = strEQUAL,
                TOTAL_SHIJI_S = null,
                TOTAL_SHIJI_E = null,
                MEMORY_KIGO = null,
                ZOKUSEI = null,
                CALC_KEKA = null,
                ROW_TOTAL = null,
                TANI_NM = "㎡",
                BUI_CD = 12,
                KAMOKU_CD = "20",
                KAIPAGE_FLG = null,
                SHITA_KEISEN_FLG = false
            });

            // Unlike the other two methods, this formula row uses BUI_CD 12 and KAMOKU_CD 20, and
            // the list replaces any earlier entry under 地業床付け.
            dicDokojiHiroi[RCjigyo.地業床付け] = listTourokuData;

            // This always reports success, because the result is never changed in this method.
            return result;
        }
        #endregion 事業データセット
    }
}
