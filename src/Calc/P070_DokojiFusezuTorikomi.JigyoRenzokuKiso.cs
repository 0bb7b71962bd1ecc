/*
 * Gathers the rows that dicDokojiHiroi_TMP holds under 地業連続基礎 and 地業削除連続基礎 into one new list, then
 * appends summary rows and stores the list in dicDokojiHiroi under 捨コン連続基礎 or 砂利連続基礎, depending on
 * prmBui. Each source list is filled first by its own input method. It is appended only when that
 * method returns true and the key exists, so the order of the two calls sets the row order. The
 * summary rows are built from the list's running count: a range row over all collected rows (捨コン
 * only), one row per distinct non-empty ZOKUSEI, then one row pointing back at each of those
 * attribute rows with a symbol read from the XML data.
 */
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_CAD_CLIENT_LIB;
using K_RC_SERVER_LIB;
using K_RC_SERVER.Base;
using System.IO.Compression;
using System.ServiceModel;
using SYMETEC_COMMON_LIB;
using K_RC_COMMON_LIB;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 土工マド図
    /// </summary>
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        /// <summary>
        /// ⑧事業連続基礎
        /// </summary>
        /// <param name="prmBui"></param>
        /// <returns></returns>
        private bool inputJigyoRenzokuKiso(RCjigyo prmBui)
        {

            // 新様式
            List<UdtDokojiHiroi> dtZokuseiDokojiHiroi = new List<UdtDokojiHiroi>();


            // bRtn is not changed below, so every path returns true.
            bool bRtn = true;

            // 地業～砕石・ラップル～
            bool bTikyo = inputJigyoRenzokuKiso_Input(prmBui);
            // ⑧と⑨に地業情報が有れば、
            if (bTikyo && dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業連続基礎))
            {
                //④連絡土間(遡)と⑨事業連続基礎(追)の地業（砕石）情報
                dicDokojiHiroi_TMP[RCjigyo.地業連続基礎] = this.numberingHiroiList(dicDokojiHiroi_TMP[RCjigyo.地業連続基礎], dtZokuseiDokojiHiroi.Count());
                // The TMP list goes through numberingHiroiList with the current row count, which
                // is zero here because the list is still empty. The result replaces the TMP entry
                // before its rows are appended.
                foreach (UdtDokojiHiroi item in dicDokojiHiroi_TMP[RCjigyo.地業連続基礎])
                {
                    dtZokuseiDokojiHiroi.Add(item);
                }
            }

            // 撤去～砕石・ラップル～
            bool bGimiSakujo = inputDelRenzokuKiso(prmBui);
            // ④と⑨に撤去情報が有れば、
            if (bGimiSakujo && dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業削除連続基礎))
            {
                //④連絡土間(遡)と⑨事業連続基礎(追)の地業（砕石）情報
                dicDokojiHiroi_TMP[RCjigyo.地業削除連続基礎] = this.numberingHiroiList(dicDokojiHiroi_TMP[RCjigyo.地業削除連続基礎], dtZokuseiDokojiHiroi.Count());
                // This is the same step for the removal rows. Here numberingHiroiList receives the
                // number of 地業連続基礎 rows already appended, so the two calls get different counts
                // whenever those rows exist.
                foreach (UdtDokojiHiroi item in dicDokojiHiroi_TMP[RCjigyo.地業削除連続基礎])
                {
                    dtZokuseiDokojiHiroi.Add(item);
                }
            }

            //クラス作成変数
            UdtDokojiHiroi udtDokojiHiroi;

            //項番初期化
            int intKomokuIndex = (!this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) || this.dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() == 0) ? 1 : 0;
            // At this point intKomokuIndex is only a threshold. It is 1 when dicDokojiHiroi has no
            // non-empty 捨コン独立基礎 list, and 0 otherwise. So when independent-footing rows exist, one
            // collected row is enough to add summaries. Without them, at least two rows are
            // needed, the same as the >1 test used for other prmBui values.
            if (prmBui == RCjigyo.捨コン)
            {
                if (dtZokuseiDokojiHiroi.Count() > intKomokuIndex)
                {
                    //総計範囲の始点
                    udtDokojiHiroi = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = dtZokuseiDokojiHiroi.Count(),
                        NM = null,
                        CALC_SHIKI = null,
                        TOTAL_SHIJI_S = 1,
                        TOTAL_SHIJI_E = dtZokuseiDokojiHiroi.Count(),
                        MEMORY_KIGO = stEQUAL_AR,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = "㎡",
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false,
                    };
                    // The range row spans rows 1 through the count before it was added, and its
                    // HYOJI_JUN is that same count. For example, with 3 collected rows it gets
                    // HYOJI_JUN 3, TOTAL_SHIJI_S 1 and TOTAL_SHIJI_E 3, and the list grows to 4.
                    dtZokuseiDokojiHiroi.Add(udtDokojiHiroi);
                    // Grouping treats null and empty ZOKUSEI as groups of their own, including the
                    // range row's null. The 26 limit therefore counts them too, and above 26
                    // distinct values no attribute rows are added at all.
                    if (dtZokuseiDokojiHiroi.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() >= 1)
                    {
                        //範囲属性の表示
                        if (dtZokuseiDokojiHiroi.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() <= 26)
                        {
                            // The distinct values are captured in a list before any attribute row
                            // is added, so the rows appended in the loop do not change what is
                            // iterated.
                            List<string> dtZokuseiList = dtZokuseiDokojiHiroi.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();
                            List<int> memory = new List<int>();
                            foreach (var item in dtZokuseiList)
                            {
                                if (!string.IsNullOrEmpty(item))
                                {
                                    udtDokojiHiroi = new UdtDokojiHiroi
                                    {
                                        DOKOJI_KEY = null,
                                        HYOJI_JUN = dtZokuseiDokojiHiroi.Count(),
                                        NM = null,
                                        CALC_SHIKI = null,
                                        TOTAL_SHIJI_S = null,
                                        TOTAL_SHIJI_E = null,
                                        MEMORY_KIGO = stEQUAL_ARROW,
                                        ZOKUSEI = item,
                                        CALC_KEKA = null,
                                        ROW_TOTAL = null,
                                        TANI_NM = "㎡",
                                        BUI_CD = null,
                                        KAMOKU_CD = null,
                                        KAIPAGE_FLG = null,
                                        SHITA_KEISEN_FLG = false,
                                    };
                                    dtZokuseiDokojiHiroi.Add(udtDokojiHiroi);
                                    // memory records each attribute row's 1-based position, which
                                    // is the count right after the Add; that row's HYOJI_JUN is
                                    // one less. Continuing the example, if "A" is the only
                                    // non-empty attribute, its row is the 5th and memory holds 5.
                                    memory.Add(dtZokuseiDokojiHiroi.Count());
                                }
                            }
                            //最高値結果
                            intKomokuIndex = 1;
                            foreach (int item in memory)
                            {
                                udtDokojiHiroi = new UdtDokojiHiroi
                                {
                                    DOKOJI_KEY = null,
                                    HYOJI_JUN = dtZokuseiDokojiHiroi.Count(),
                                    NM = null,
                                    CALC_SHIKI = null,
                                    TOTAL_SHIJI_S = item,
                                    TOTAL_SHIJI_E = item,
                                    MEMORY_KIGO = "=" + this.dojReadDokojiFusezuXMLData.DicSuteConKigo[1][intKomokuIndex],
                                    ZOKUSEI = null,
                                    CALC_KEKA = null,
                                    ROW_TOTAL = null,
                                    TANI_NM = "㎡",
                                    BUI_CD = null,
                                    KAMOKU_CD = null,
                                    KAIPAGE_FLG = null,
                                    SHITA_KEISEN_FLG = false,
                                };
                                // Each reference row points at a single attribute row, with
                                // TOTAL_SHIJI_S and TOTAL_SHIJI_E both set to that row's position.
                                // In the example it gets 5..5, HYOJI_JUN 5, and "=" followed by
                                // DicSuteConKigo[1][1].
                                dtZokuseiDokojiHiroi.Add(udtDokojiHiroi);
                                intKomokuIndex++;
                            }
                        }
                    }
                }
            }
            else if (dtZokuseiDokojiHiroi.Count() > 1)
            {
                // For any prmBui other than 捨コン, no range row is added and summaries need at least
                // two collected rows. Values other than 砂利 also reach this branch, but their list
                // is not stored below.
                if (dtZokuseiDokojiHiroi.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() >= 1)
                {
                    //範囲属性の表示
                    if (dtZokuseiDokojiHiroi.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() <= 26)
                    {
                        // As above, the distinct attributes are snapshotted before the attribute
                        // rows are appended.
                        List<string> dtZokuseiList = dtZokuseiDokojiHiroi.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();
                        List<int> memory = new List<int>();
                        foreach (var item in dtZokuseiList)
                        {
                            if (!string.IsNullOrEmpty(item))
                            {
                                udtDokojiHiroi = new UdtDokojiHiroi
                                {
                                    DOKOJI_KEY = null,
                                    HYOJI_JUN = dtZokuseiDokojiHiroi.Count(),
                                    NM = null,
                                    CALC_SHIKI = null,
                                    TOTAL_SHIJI_S = null,
                                    TOTAL_SHIJI_E = null,
                                    MEMORY_KIGO = stEQUAL_ARROW,
                                    ZOKUSEI = item,
                                    CALC_KEKA = null,
                                    ROW_TOTAL = null,
                                    TANI_NM = "㎡",
                                    BUI_CD = null,
                                    KAMOKU_CD = null,
                                    KAIPAGE_FLG = null,
                                    SHITA_KEISEN_FLG = false,
                                };
                                dtZokuseiDokojiHiroi.Add(udtDokojiHiroi);
                                // This records the 1-based position of the attribute row just
                                // added, which the reference rows below point to.
                                memory.Add(dtZokuseiDokojiHiroi.Count());
                            }
                        }
                        //最高値結果
                        intKomokuIndex = 1;
                        foreach (int item in memory)
                        {
                            udtDokojiHiroi = new UdtDokojiHiroi
                            {
                                DOKOJI_KEY = null,
                                HYOJI_JUN = dtZokuseiDokojiHiroi.Count(),
                                NM = null,
                                CALC_SHIKI = null,
                                TOTAL_SHIJI_S = item,
                                TOTAL_SHIJI_E = item,
                                MEMORY_KIGO = "=" + this.dojReadDokojiFusezuXMLData.DicJyariKigo[1][intKomokuIndex],
                                ZOKUSEI = null,
                                CALC_KEKA = null,
                                ROW_TOTAL = null,
                                TANI_NM = "㎡",
                                BUI_CD = null,
                                KAMOKU_CD = null,
                                KAIPAGE_FLG = null,
                                SHITA_KEISEN_FLG = false,
                            };
                            // The reference rows here take their symbols from DicJyariKigo instead
                            // of DicSuteConKigo. Otherwise they match the 捨コン branch.
                            dtZokuseiDokojiHiroi.Add(udtDokojiHiroi);
                            intKomokuIndex++;
                        }
                    }
                }
            }
            // Only 捨コン and 砂利 store the list. For any other prmBui the built rows are dropped,
            // although the TMP entries were already replaced by the numberingHiroiList output.
            if (prmBui == RCjigyo.捨コン)
            {
                // This assignment replaces any earlier 捨コン連続基礎 list instead of merging with it.
                this.dicDokojiHiroi[RCjigyo.捨コン連続基礎] = dtZokuseiDokojiHiroi;
            }
            else if (prmBui == RCjigyo.砂利)
            {
                // Likewise, this overwrites any existing 砂利連続基礎 entry.
                this.dicDokojiHiroi[RCjigyo.砂利連続基礎] = dtZokuseiDokojiHiroi;
            }

            return bRtn;
        }
    }
}
