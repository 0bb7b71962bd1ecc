/*
 * Builds UdtDokojiHiroi row lists for two takeoffs: lean-concrete or gravel rows under foundation
 * beams, and GL-concrete foundation rows. Each method first calls helpers that fill the shared
 * dicDokojiHiroi_TMP dictionary, then copies those blocks in order. Later blocks are passed
 * through numberingHiroiList with the count of rows already collected. Total and symbol rows are
 * then appended, and their TOTAL_SHIJI_S/E hold row positions. The beam method stores its list in
 * dicDokojiHiroi under one of four keys. The GL method stores its list in dicDokojiHiroi_TMP and
 * returns getMaxKey of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;


namespace K_RC_SERVER.Calc {
    /// <summary>
    /// 土工事付属図データ取込み
    /// </summary>
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        #region 捨コン・割栗地業計算ロジック

        /// <summary>
        /// 割栗地業計算を行う
        /// </summary>
        /// <returns></returns>
        private bool inputJigyoKisoHari(RCjigyo prmJigyo, DOKOJI_BUI prmBui)
        {
            // Collects the rows for one beam kind in display order. Index 0 is the heading row
            // built below, so every later count includes it.
            var lstUdtDokojiHiroi = new List<UdtDokojiHiroi>();
            // Nothing in the method changes this value, so callers always receive true.
            var rtnBool = true;

            //  行合計行
            var udtTOTAL = new UdtDokojiHiroi()
            {
                DOKOJI_KEY = null,
                HYOJI_JUN = 0,
                NM = prmBui == DOKOJI_BUI.FG ? "  基礎大梁" : "  基礎小梁",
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
            // This is index 0 of the list. Its null ZOKUSEI also forms one of the groups counted
            // in the attribute checks further down.
            lstUdtDokojiHiroi.Add(udtTOTAL);

            //  割栗地業
            var flgInputJigyoHari = inputJigyoHari_Input(prmJigyo, prmBui);
            // Both helpers run before either flag is checked, whatever prmBui is. Each flag only
            // gates whether its block from dicDokojiHiroi_TMP is copied, and a block is also
            // skipped when its key is absent.
            var flgInputJigyoHariDelete = inputJigyoHariDelete(prmJigyo, prmBui);

            if (prmBui == DOKOJI_BUI.FG)
            {
                if (flgInputJigyoHari
                    && dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業大梁))
                {
                    // The stored block is replaced by the numberingHiroiList result, called with
                    // the number of rows collected so far (1 here, just the heading). The TMP
                    // dictionary therefore keeps the renumbered rows too.
                    dicDokojiHiroi_TMP[RCjigyo.地業大梁] = numberingHiroiList(dicDokojiHiroi_TMP[RCjigyo.地業大梁], lstUdtDokojiHiroi.Count());
                    foreach (var item in dicDokojiHiroi_TMP[RCjigyo.地業大梁])
                    {
                        lstUdtDokojiHiroi.Add(item);
                    }
                }

                if (flgInputJigyoHariDelete
                    && dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業削除大梁)) {
                    // The delete block gets the count after any beam rows were added. For example,
                    // the heading plus 4 beam rows passes 5.
                    dicDokojiHiroi_TMP[RCjigyo.地業削除大梁] = numberingHiroiList(dicDokojiHiroi_TMP[RCjigyo.地業削除大梁], lstUdtDokojiHiroi.Count());
                    foreach (var item in dicDokojiHiroi_TMP[RCjigyo.地業削除大梁])
                    {
                        lstUdtDokojiHiroi.Add(item);
                    }
                }
            }
            else
            {
                if (flgInputJigyoHari
                    && dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業小梁))
                {
                    // Same handling as the large-beam branch, reading the small-beam keys.
                    dicDokojiHiroi_TMP[RCjigyo.地業小梁] = numberingHiroiList(dicDokojiHiroi_TMP[RCjigyo.地業小梁], lstUdtDokojiHiroi.Count());
                    foreach (var item in dicDokojiHiroi_TMP[RCjigyo.地業小梁])
                    {
                        lstUdtDokojiHiroi.Add(item);
                    }
                }

                if (flgInputJigyoHariDelete
                    && dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業削除小梁))
                {
                    dicDokojiHiroi_TMP[RCjigyo.地業削除小梁] = numberingHiroiList(dicDokojiHiroi_TMP[RCjigyo.地業削除小梁], lstUdtDokojiHiroi.Count());
                    foreach (var item in dicDokojiHiroi_TMP[RCjigyo.地業削除小梁])
                    {
                        lstUdtDokojiHiroi.Add(item);
                    }
                }
            }


            //  捨コン
            if (prmJigyo == RCjigyo.捨コン)
            {
                // A count of 1 means only the heading exists. In that case no total or attribute
                // rows are added, and the stored list holds just the heading.
                if (lstUdtDokojiHiroi.Count > 1)
                {
                    // Total row over positions 2 to Count. With the heading and 3 detail rows,
                    // Count is 4, so this row gets HYOJI_JUN 4 and TOTAL_SHIJI_S/E 2 and 4, which
                    // are the detail rows' HYOJI_JUN 1 to 3 each plus one.
                    var utdSUTECON = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = lstUdtDokojiHiroi.Count(),
                        NM = null,
                        CALC_SHIKI = null,
                        TOTAL_SHIJI_S = 2,
                        TOTAL_SHIJI_E = lstUdtDokojiHiroi.Count(),
                        MEMORY_KIGO = this.GetMemoryMasrk(prmBui),
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = "㎡",
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    lstUdtDokojiHiroi.Add(utdSUTECON);


                    //地業ありの時
                    if (lstUdtDokojiHiroi.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() >= 1)
                    {

                        // The distinct ZOKUSEI count includes the null group of the heading and
                        // total rows, so at most 25 non-empty attributes pass. Above 26 groups, no
                        // attribute rows are added. The >= 1 check above always holds, since the
                        // list is not empty here.
                        if (lstUdtDokojiHiroi.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() <= 26)
                        {
                            // Distinct ZOKUSEI values in order of first appearance. They are
                            // copied into a separate list, so rows appended in the loop neither
                            // change the set nor disturb the enumeration.
                            var lstZokusei = lstUdtDokojiHiroi.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();
                            // Holds, for each attribute row, the list count right after its add,
                            // which is its HYOJI_JUN plus one. This is the same offset the total
                            // row's range uses.
                            List<int> lstTeiginIndex = new List<int>();
                            foreach (var str in lstZokusei)
                            {
                                // Null or empty attributes, including those of the heading and
                                // total rows, get no row and no symbol lookup, so they do not
                                // advance i below.
                                if (string.IsNullOrEmpty(str))
                                {
                                    continue;
                                }

                                utdSUTECON = new UdtDokojiHiroi()
                                {
                                    DOKOJI_KEY = null,
                                    HYOJI_JUN = lstUdtDokojiHiroi.Count(),
                                    NM = null,
                                    CALC_SHIKI = null,
                                    TOTAL_SHIJI_S = null,
                                    TOTAL_SHIJI_E = null,
                                    MEMORY_KIGO = stEQUAL_ARROW,
                                    ZOKUSEI = str,
                                    CALC_KEKA = null,
                                    ROW_TOTAL = null,
                                    TANI_NM = "㎡",
                                    BUI_CD = null,
                                    KAMOKU_CD = null,
                                    KAIPAGE_FLG = null,
                                    SHITA_KEISEN_FLG = false
                                };
                                lstUdtDokojiHiroi.Add(utdSUTECON);

                                // For example, with 5 rows present, the attribute row takes
                                // HYOJI_JUN 5 and 6 is recorded.
                                lstTeiginIndex.Add(lstUdtDokojiHiroi.Count());

                            }


                            // Symbol lookup starts at key 1, so the n-th non-empty attribute takes
                            // DicSuteConKigo[(int)prmBui][n]. The table must hold an entry for
                            // every such n.
                            int i = 1;
                            foreach (var item in lstTeiginIndex)
                            {

                                // Each symbol row points at one attribute row by setting
                                // TOTAL_SHIJI_S and TOTAL_SHIJI_E both to the recorded position.
                                // Its MEMORY_KIGO is "=" followed by the symbol for that bui.
                                utdSUTECON = new UdtDokojiHiroi()
                                {
                                    DOKOJI_KEY = null,
                                    HYOJI_JUN = lstUdtDokojiHiroi.Count(),
                                    NM = null,
                                    CALC_SHIKI = null,
                                    TOTAL_SHIJI_S = item,
                                    TOTAL_SHIJI_E = item,
                                    MEMORY_KIGO = "=" + dojReadDokojiFusezuXMLData.DicSuteConKigo[(int)prmBui][i],
                                    ZOKUSEI = null,
                                    CALC_KEKA = null,
                                    ROW_TOTAL = null,
                                    TANI_NM = "㎡",
                                    BUI_CD = null,
                                    KAMOKU_CD = null,
                                    KAIPAGE_FLG = null,
                                    SHITA_KEISEN_FLG = false
                                };
                                lstUdtDokojiHiroi.Add(utdSUTECON);

                                i++;
                            }
                        }
                    }
                }
            }
            else
            {
                // Gravel path: it builds the same attribute and symbol rows as the lean-concrete
                // path, but adds no overall total row first and takes symbols from DicJyariKigo.
                // Any prmJigyo other than 捨コン lands here.
                if (lstUdtDokojiHiroi.Count() > 1)
                {
                    //地業ありの時
                    if (lstUdtDokojiHiroi.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() >= 1)
                    {

                        if (lstUdtDokojiHiroi.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() <= 26)
                        {
                            // Materialised before the loop for the same reason as in the
                            // lean-concrete path, so added rows cannot change the attribute set.
                            var lstZokusei = lstUdtDokojiHiroi.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();
                            List<int> lstTeiginIndex = new List<int>();
                            foreach (var str in lstZokusei)
                            {
                                if (string.IsNullOrEmpty(str))
                                {
                                    continue;
                                }

                                var utdSUTECON = new UdtDokojiHiroi()
                                {
                                    DOKOJI_KEY = null,
                                    HYOJI_JUN = lstUdtDokojiHiroi.Count(),
                                    NM = null,
                                    CALC_SHIKI = null,
                                    TOTAL_SHIJI_S = null,
                                    TOTAL_SHIJI_E = null,
                                    MEMORY_KIGO = stEQUAL_ARROW,
                                    ZOKUSEI = str,
                                    CALC_KEKA = null,
                                    ROW_TOTAL = null,
                                    TANI_NM = "㎡",
                                    BUI_CD = null,
                                    KAMOKU_CD = null,
                                    KAIPAGE_FLG = null,
                                    SHITA_KEISEN_FLG = false
                                };
                                lstUdtDokojiHiroi.Add(utdSUTECON);

                                lstTeiginIndex.Add(lstUdtDokojiHiroi.Count());

                            }


                            int i = 1;
                            foreach (var item in lstTeiginIndex)
                            {
                                // Symbols come from DicJyariKigo[(int)prmBui], indexed from 1 in
                                // the same order as the attribute rows were added.
                                var utdSUTECON = new UdtDokojiHiroi()
                                {
                                    DOKOJI_KEY = null,
                                    HYOJI_JUN = lstUdtDokojiHiroi.Count(),
                                    NM = null,
                                    CALC_SHIKI = null,
                                    TOTAL_SHIJI_S = item,
                                    TOTAL_SHIJI_E = item,
                                    MEMORY_KIGO = "=" + dojReadDokojiFusezuXMLData.DicJyariKigo[(int)prmBui][i],
                                    ZOKUSEI = null,
                                    CALC_KEKA = null,
                                    ROW_TOTAL = null,
                                    TANI_NM = "㎡",
                                    BUI_CD = null,
                                    KAMOKU_CD = null,
                                    KAIPAGE_FLG = null,
                                    SHITA_KEISEN_FLG = false
                                };
                                lstUdtDokojiHiroi.Add(utdSUTECON);

                                i++;
                            }
                        }
                    }
                }
            }

            // The finished list replaces any earlier entry under its key. Because the key follows
            // the same split as above, every jigyo other than 捨コン is stored under a 砂利 key.
            if (prmJigyo == RCjigyo.捨コン)
            {
                if (prmBui == DOKOJI_BUI.FG)
                {
                    dicDokojiHiroi[RCjigyo.捨コン基礎大梁] = lstUdtDokojiHiroi;
                }
                else
                {
                    dicDokojiHiroi[RCjigyo.捨コン基礎小梁] = lstUdtDokojiHiroi;
                }
            }
            else
            {
                if (prmBui == DOKOJI_BUI.FG)
                {
                    dicDokojiHiroi[RCjigyo.砂利基礎大梁] = lstUdtDokojiHiroi;
                }
                else
                {
                    dicDokojiHiroi[RCjigyo.砂利基礎小梁] = lstUdtDokojiHiroi;
                }
            }
            return rtnBool;
        }

        #endregion

        #region GLコン基礎計算ロジック

        /// <summary>
        /// GLコン基礎計算を行う
        /// </summary>
        /// <returns></returns>
        private int inputGLCon_Kiso()
        {
            // Built without a heading row. Output rows come first, then delete rows, then an
            // optional subtotal row.
            var lstUdtDokojiHiroi = new List<UdtDokojiHiroi>();
            int maxKey = 0;
            int flgLoopExecute = 0;

            // A non-zero return is taken to mean dicDokojiHiroi_TMP holds the GLコン基礎_出力 key, which
            // is read without a ContainsKey check.
            flgLoopExecute = inputGL_Kiso();
            if (flgLoopExecute != 0)
            {
                foreach (var item in dicDokojiHiroi_TMP[RCjigyo.GLコン基礎_出力])
                {
                    lstUdtDokojiHiroi.Add(item);
                }
            }

            flgLoopExecute = inputGL_KisoDel();
            if (flgLoopExecute != 0)
            {
                // Delete rows are renumbered after the output rows only when the output list
                // exists and is non-empty. Otherwise they keep whatever numbering the helper gave
                // them.
                if (dicDokojiHiroi_TMP.ContainsKey(RCjigyo.GLコン基礎_出力) && dicDokojiHiroi_TMP[RCjigyo.GLコン基礎_出力].Count() > 0)
                {
                    // The count of output rows is passed as the second argument. For example, 3
                    // output rows pass 3.
                    dicDokojiHiroi_TMP[RCjigyo.GLコン基礎_削除] = numberingHiroiList(dicDokojiHiroi_TMP[RCjigyo.GLコン基礎_削除], dicDokojiHiroi_TMP[RCjigyo.GLコン基礎_出力].Count());
                }

                // This relies on the GLコン基礎_削除 key in the same way the output block relies on its
                // key.
                foreach (var item in dicDokojiHiroi_TMP[RCjigyo.GLコン基礎_削除])
                {
                    lstUdtDokojiHiroi.Add(item);
                }
            }
            // ===================================================================
            // GLコンの計を登録する
            // ===================================================================
            if (lstUdtDokojiHiroi.Count() > 0)
            {
                // 小計行
                var udtItemKei = new UdtDokojiHiroi()
                {
                    DOKOJI_KEY = null
                    ,HYOJI_JUN = lstUdtDokojiHiroi.Count()
                    ,NM = STR_TITLE_TOTAL
                    ,CALC_SHIKI = null
                    ,TOTAL_SHIJI_S = 2
                    ,TOTAL_SHIJI_E = lstUdtDokojiHiroi.Count()
                    ,MEMORY_KIGO = stEQUAL_GA
                    ,ZOKUSEI = null
                    ,CALC_KEKA = null
                    ,ROW_TOTAL = null
                    ,TANI_NM = stTANI_RYUBEI
                    ,BUI_CD = null
                    ,KAMOKU_CD = null
                    ,KAIPAGE_FLG = null
                    ,SHITA_KEISEN_FLG = false
                };
                // Subtotal row. With 3 output rows and 2 delete rows, Count is 5, so it gets
                // HYOJI_JUN 5 and TOTAL_SHIJI_S/E 2 and 5. It is added only when at least one row
                // was collected.
                lstUdtDokojiHiroi.Add(udtItemKei);
            }

            // ===================================================================
            dicDokojiHiroi_TMP[RCjigyo.GLコン基礎] = lstUdtDokojiHiroi;
            // The list, possibly empty, was stored under GLコン基礎 just above. getMaxKey is applied
            // to that same list, subtotal included, and its result becomes the method's return
            // value.
            maxKey = getMaxKey(lstUdtDokojiHiroi);

            return maxKey;
        }

        #endregion

    }
}
