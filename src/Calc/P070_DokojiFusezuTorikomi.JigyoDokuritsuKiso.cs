/*
 * Builds the independent-foundation takeoff rows for one work part: a heading row, then the rows
 * that inputJigyoDokuritsuKiso_Input and inputDelDokuritsuKiso leave in dicDokojiHiroi_TMP,
 * renumbered to follow on. Summary rows come next. For 捨コン a range-total row over all data rows is
 * added first. For either branch, one arrow row per distinct non-empty ZOKUSEI follows, then a
 * single-row total for each arrow, tagged with a symbol picked by position from a table in
 * dojReadDokojiFusezuXMLData. The finished list is stored in dicDokojiHiroi only for 捨コン and 砂利.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// P070_DokojiFusezuTorikomi
    /// </summary>
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        /// <summary>
        /// 独立基礎処理
        /// </summary>
        /// <param name="prmBui"></param>
        /// <returns></returns>
        private bool inputJigyoDokuritsuKiso(RCjigyo prmBui)
        {
            List<UdtDokojiHiroi> udtDokojiHiroi = new List<UdtDokojiHiroi>();
            // ret is never changed, so the method returns true whatever the input steps report.
            bool ret = true;

            //独立基礎
            UdtDokojiHiroi udtHiroi = new UdtDokojiHiroi();
            // The heading row takes display order 0, so each later row's HYOJI_JUN equals its list
            // index.
            udtHiroi.HYOJI_JUN = 0;
            udtHiroi.NM = "  基礎";
            udtHiroi.SHITA_KEISEN_FLG = false;
            udtDokojiHiroi.Add(udtHiroi);

            bool bRes = inputJigyoDokuritsuKiso_Input(prmBui);
            // Rows are merged only when the input step succeeds and left an entry;
            // numberingHiroiList is given the current count so numbering continues after the
            // heading.
            if (bRes == true && dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業独立基礎))
            {
                dicDokojiHiroi_TMP[RCjigyo.地業独立基礎] = numberingHiroiList(dicDokojiHiroi_TMP[RCjigyo.地業独立基礎], udtDokojiHiroi.Count());
                foreach (UdtDokojiHiroi dokojiHiroi in dicDokojiHiroi_TMP[RCjigyo.地業独立基礎])
                {
                    udtDokojiHiroi.Add(dokojiHiroi);
                }
            }

            // Deleted-foundation rows are appended after the regular ones and numbered from the
            // count at that point.
            bRes = inputDelDokuritsuKiso(prmBui);
            if (bRes == true && dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業削除独立基礎))
            {
                dicDokojiHiroi_TMP[RCjigyo.地業削除独立基礎] = numberingHiroiList(dicDokojiHiroi_TMP[RCjigyo.地業削除独立基礎], udtDokojiHiroi.Count());
                foreach (UdtDokojiHiroi dokojiHiroi in dicDokojiHiroi_TMP[RCjigyo.地業削除独立基礎])
                {
                    udtDokojiHiroi.Add(dokojiHiroi);
                }
            }

            //捨コンの時だけ、合計処理追加
            if (prmBui == RCjigyo.捨コン && udtDokojiHiroi.Count > 1)
            {
                // Reaching here means at least one data row follows the heading. The total spans
                // 1-based positions 2 through the current count, skipping the heading; e.g.
                // heading plus three rows gives TOTAL_SHIJI_S 2, TOTAL_SHIJI_E 4 and HYOJI_JUN 4.
                udtHiroi = new UdtDokojiHiroi();
                udtHiroi.HYOJI_JUN = udtDokojiHiroi.Count;
                udtHiroi.TOTAL_SHIJI_S = 2;
                udtHiroi.TOTAL_SHIJI_E = udtDokojiHiroi.Count;
                udtHiroi.MEMORY_KIGO = stEQUAL_A;
                udtHiroi.TANI_NM = "㎡";
                udtHiroi.SHITA_KEISEN_FLG = false;
                udtDokojiHiroi.Add(udtHiroi);

                //拾の独立を組み立てていく
                if (udtDokojiHiroi.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() >= 1)
                {
                    // Grouping keeps one row per distinct ZOKUSEI, null or empty values included;
                    // the arrow and symbol rows are built only when there are at most 26 such
                    // values.
                    if (udtDokojiHiroi.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() <= 26)
                    {
                        //-->部分をつくって、
                        List<String> stZokSeList = udtDokojiHiroi.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();
                        
                        List<int> intGKiso = new List<int>();

                        foreach (string stZoku in stZokSeList)
                        {
                            // Only non-empty attributes get an arrow row; intGKiso keeps that
                            // row's 1-based position (the count right after the add), while
                            // HYOJI_JUN takes the count before it.
                            if (string.IsNullOrEmpty(stZoku) == false)
                            {
                                udtHiroi = new UdtDokojiHiroi();
                                udtHiroi.HYOJI_JUN = udtDokojiHiroi.Count;
                                udtHiroi.MEMORY_KIGO = stEQUAL_ARROW;
                                udtHiroi.TANI_NM = "㎡";
                                udtHiroi.SHITA_KEISEN_FLG = false;
                                udtHiroi.ZOKUSEI = stZoku;
                                udtDokojiHiroi.Add(udtHiroi);
                                intGKiso.Add(udtDokojiHiroi.Count);
                            }
                        }

                        //TotalShijiSEの数だけ
                        int k = 1;
                        // Each symbol row totals just one arrow row (start equals end), in arrow
                        // order, and uses the k-th entry of DicSuteConKigo[0] counting from 1.
                        // Example: arrows at positions 6 and 7 give totals 6–6 and 7–7 with
                        // entries 1 and 2.
                        foreach (int intK in intGKiso)
                        {
                            udtHiroi = new UdtDokojiHiroi();
                            udtHiroi.HYOJI_JUN = udtDokojiHiroi.Count;
                            udtHiroi.TOTAL_SHIJI_S = intK;
                            udtHiroi.TOTAL_SHIJI_E = intK;
                            udtHiroi.MEMORY_KIGO = "=" + dojReadDokojiFusezuXMLData.DicSuteConKigo[0][k];
                            udtHiroi.TANI_NM = "㎡";
                            udtHiroi.SHITA_KEISEN_FLG = false;
                            udtDokojiHiroi.Add(udtHiroi);
                            k++;
                        }
                    }
                }
                
            }
            else if (udtDokojiHiroi.Count > 1)
            {
                //捨て以外、独立柱脚基礎と接続梁付独立基礎の数のぶんだけ表示したい

                //拾の独立を組み立てていく
                if (udtDokojiHiroi.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() >= 1)
                {
                    // Same steps as the 捨コン branch but without the range-total row; symbols come
                    // from DicJyariKigo[0] instead.
                    if (udtDokojiHiroi.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() <= 26)
                    {
                        //-->部分をつくって、
                        List<String> stZokSeList = udtDokojiHiroi.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();

                        List<int> intGKiso = new List<int>();

                        foreach (string stZoku in stZokSeList)
                        {
                            if (string.IsNullOrEmpty(stZoku) == false)
                            {
                                udtHiroi = new UdtDokojiHiroi();
                                udtHiroi.HYOJI_JUN = udtDokojiHiroi.Count;
                                udtHiroi.MEMORY_KIGO = stEQUAL_ARROW;
                                udtHiroi.TANI_NM = "㎡";
                                udtHiroi.SHITA_KEISEN_FLG = false;
                                udtHiroi.ZOKUSEI = stZoku;
                                udtDokojiHiroi.Add(udtHiroi);
                                intGKiso.Add(udtDokojiHiroi.Count);
                            }
                        }

                        //TotalShijiSEの数だけ
                        int k = 1;
                        foreach (int intK in intGKiso)
                        {
                            udtHiroi = new UdtDokojiHiroi();
                            udtHiroi.HYOJI_JUN = udtDokojiHiroi.Count;
                            udtHiroi.TOTAL_SHIJI_S = intK;
                            udtHiroi.TOTAL_SHIJI_E = intK;
                            udtHiroi.MEMORY_KIGO = "=" + dojReadDokojiFusezuXMLData.DicJyariKigo[0][k];
                            udtHiroi.TANI_NM = "㎡";
                            udtHiroi.SHITA_KEISEN_FLG = false;
                            udtDokojiHiroi.Add(udtHiroi);
                            k++;
                        }
                    }
                }
            }

            // Only 捨コン and 砂利 are stored, each under its own independent-foundation key; for any
            // other prmBui the built list is dropped.
            if (prmBui == RCjigyo.捨コン)
            {
                dicDokojiHiroi[RCjigyo.捨コン独立基礎] = udtDokojiHiroi;
            }
            else if (prmBui == RCjigyo.砂利)
            {
                dicDokojiHiroi[RCjigyo.砂利独立基礎] = udtDokojiHiroi;
            }

            return ret;
        }

    }
}
