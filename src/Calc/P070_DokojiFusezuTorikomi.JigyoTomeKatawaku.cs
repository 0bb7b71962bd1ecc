/*
 * Builds the formwork section of the earthwork takeoff as a list of display rows and stores it in
 * dicDokojiHiroi under RCjigyo.地業止め型枠, replacing any earlier entry. The detail rows are copies of
 * template lists already held in dicDokojiHiroi_TMP. They are grouped under headers for
 * foundations, foundation large beams and foundation small beams. Each group appears only when the
 * matching member in listXMLDKEnv has a concrete thickness above zero. Each copied group is
 * renumbered to carry on from the rows already added, and optional subtotal rows point at row
 * ranges. A closing total row either combines subtotal symbols in a formula or spans a fixed row
 * range, depending on the option flag read from dojReadDokojiFusezuData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Web;
using System.Transactions;

using K_RC_SERVER_LIB;

using K_RC_COMMON_LIB.DataObject.UserDataType;


namespace K_RC_SERVER.Calc {
    /// <summary>
    /// 土工伏図取込み
    /// </summary>
    public partial class P070_DokojiFusezuTorikomi : K_RC_SERVER.Base.KRcServiceBase {

        /// <summary>
        /// Returns false without touching dicDokojiHiroi when the option object is missing, and
        /// true otherwise; the result does not depend on how many rows were produced. It reads
        /// dicDokojiHiroi_TMP for the detail rows and dicDokojiHiroi for the 捨コン entries that
        /// decide which subtotal symbols enter the total formula, so both must be filled before
        /// this runs.
        /// </summary>
        private bool inputJigyoTomeKatawaku() {

            // Collects every row of the section in display order; HYOJI_JUN values and subtotal
            // ranges are all taken from its count at the moment of adding.
            List<UdtDokojiHiroi> subHiroi_List = new List<UdtDokojiHiroi>();

            Boolean bRet = true;

            UdtDokojiOption stDokojiOption;

            // The option carries the subtotal flag used throughout, so without it the method stops
            // before building any row.
            if (dojReadDokojiFusezuData.DokojiOption != null) {

                stDokojiOption = dojReadDokojiFusezuData.DokojiOption;

            } else {

                return false;
            }

            // Stays null unless the subtotal flag is set and at least one section qualifies; it
            // then becomes the total row's formula.
            String sCalkStr = null;

            // addEmptyRow runs first so its rows sit ahead of the title; since each HYOJI_JUN
            // below is the list count just before adding, it equals that row's zero-based index.
            addEmptyRow(ref subHiroi_List, -1);

            UdtDokojiHiroi stRow = new UdtDokojiHiroi() {
                DOKOJI_KEY = null
                , HYOJI_JUN = subHiroi_List.Count()
                , NM = STR_SUTECON_TITLE
                , CALC_SHIKI = null
                , TOTAL_SHIJI_S = null
                , TOTAL_SHIJI_E = null
                , MEMORY_KIGO = null
                , ZOKUSEI = null
                , CALC_KEKA = null
                , ROW_TOTAL = null
                , TANI_NM = null
                , BUI_CD = null
                , KAMOKU_CD = null
                , KAIPAGE_FLG = null
                , SHITA_KEISEN_FLG = false
            };

            // The title row is added whether or not any section follows, so an empty result still
            // has the leading rows and the total row.
            subHiroi_List.Add(stRow);

            //基礎あり
            if ((listXMLDKEnv.CDkFnd.dConcThk > 0) || (listXMLDKEnv.CDkAFnd.dConcThk > 0)) {
                // Header row for the foundation group, added only when isolated or continuous
                // foundations have concrete thickness above zero.
                stRow = new UdtDokojiHiroi() {
                    DOKOJI_KEY = null
                    , HYOJI_JUN = subHiroi_List.Count()
                    , NM = "  基礎"
                    , CALC_SHIKI = null
                    , TOTAL_SHIJI_S = null
                    , TOTAL_SHIJI_E = null
                    , MEMORY_KIGO = null
                    , ZOKUSEI = null
                    , CALC_KEKA = null
                    , ROW_TOTAL = null
                    , TANI_NM = null
                    , BUI_CD = null
                    , KAMOKU_CD = null
                    , KAIPAGE_FLG = null
                    , SHITA_KEISEN_FLG = false
                };

                //基礎
                subHiroi_List.Add(stRow);

                // Isolated foundation rows, regular then deleted, are appended before the
                // continuous ones, which fixes their order in the output.
                if (listXMLDKEnv.CDkFnd.dConcThk > 0) {        //独立

                    //地業 独立
                    if (dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業独立基礎型枠)) {

                        List<UdtDokojiHiroi> w_List = new List<UdtDokojiHiroi>();
                        // The deep copy means renumbering changes the copies, not the template
                        // lists stored in dicDokojiHiroi_TMP.
                        w_List = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(dicDokojiHiroi_TMP[RCjigyo.地業独立基礎型枠]);
                        // The current count is passed as the starting point, so the copied rows
                        // carry on numbering after the rows already in the list.
                        w_List = numberingHiroiList(w_List, subHiroi_List.Count());
                        foreach (UdtDokojiHiroi item in w_List) {
                            subHiroi_List.Add(item);
                        }
                    }

                    //地業 削除 独立
                    if (dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業削除独立基礎型枠)) {
                        // Deleted isolated rows follow the regular isolated rows and are numbered
                        // on from them.
                        List<UdtDokojiHiroi> w_List = new List<UdtDokojiHiroi>();
                        w_List = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(dicDokojiHiroi_TMP[RCjigyo.地業削除独立基礎型枠]);
                        w_List = numberingHiroiList(w_List, subHiroi_List.Count());
                        foreach (UdtDokojiHiroi item in w_List) {
                            subHiroi_List.Add(item);
                        }
                    }
                }

                // Continuous foundation rows sit under the same header as the isolated ones and
                // fall inside the same foundation subtotal range.
                if (listXMLDKEnv.CDkAFnd.dConcThk > 0) {       //連続

                    //地業 連続
                    if (dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業連続基礎型枠)) {
                        List<UdtDokojiHiroi> w_List = new List<UdtDokojiHiroi>();
                        w_List = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(dicDokojiHiroi_TMP[RCjigyo.地業連続基礎型枠]);
                        w_List = numberingHiroiList(w_List, subHiroi_List.Count());
                        foreach (UdtDokojiHiroi item in w_List) {
                            subHiroi_List.Add(item);
                        }
                    }

                    //地業 削除 連続
                    if (dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業削除連続基礎型枠)) {
                        List<UdtDokojiHiroi> w_List = new List<UdtDokojiHiroi>();
                        w_List = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(dicDokojiHiroi_TMP[RCjigyo.地業削除連続基礎型枠]);
                        w_List = numberingHiroiList(w_List, subHiroi_List.Count());
                        foreach (UdtDokojiHiroi item in w_List) {
                            subHiroi_List.Add(item);
                        }
                    }
                }

                // A subtotal is created only when at least one of the four foundation template
                // lists holds rows; a key present with an empty list does not count. These checks
                // read dicDokojiHiroi_TMP directly rather than looking at which lists were
                // appended above.
                if ((dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業独立基礎型枠) && dicDokojiHiroi_TMP[RCjigyo.地業独立基礎型枠].Count() >0) || (dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業削除独立基礎型枠) && dicDokojiHiroi_TMP[RCjigyo.地業削除独立基礎型枠].Count() > 0) || (dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業連続基礎型枠) && dicDokojiHiroi_TMP[RCjigyo.地業連続基礎型枠].Count() > 0) || (dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業削除連続基礎型枠) && dicDokojiHiroi_TMP[RCjigyo.地業削除連続基礎型枠].Count() > 0)) {

                    //事業工種別小計行作成フラグの値は有りか
                    if (stDokojiOption.JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG == true) {

                        // TOTAL_SHIJI_S is the fixed value 4, while TOTAL_SHIJI_E is the count
                        // before this row is added, that is the 1-based number of the last detail
                        // row. 4 is the first foundation detail row only when exactly three rows
                        // precede it: the rows from addEmptyRow, the title and the header.
                        stRow = new UdtDokojiHiroi() {
                            DOKOJI_KEY = null
                            , HYOJI_JUN = subHiroi_List.Count()
                            , NM = STR_TITLE_TOTAL
                            , CALC_SHIKI = null
                            , TOTAL_SHIJI_S = 4
                            , TOTAL_SHIJI_E = subHiroi_List.Count()
                            , MEMORY_KIGO = stEQUAL_KA
                            , ZOKUSEI = null
                            , CALC_KEKA = null
                            , ROW_TOTAL = null
                            , TANI_NM = "ｍ"
                            , BUI_CD = 1
                            , KAMOKU_CD = null
                            , KAIPAGE_FLG = null
                            , SHITA_KEISEN_FLG = false
                        };

                        subHiroi_List.Add(stRow);
                    }
                }
            }


            //基礎大梁あり
            if (listXMLDKEnv.CDkBmLg.dConcThk > 0) {

                // Header row for the large-beam group, added only when large beams have concrete
                // thickness above zero.
                stRow = new UdtDokojiHiroi() {
                    DOKOJI_KEY = null
                    , HYOJI_JUN = subHiroi_List.Count()
                    , NM = "  基礎大梁"
                    , CALC_SHIKI = null
                    , TOTAL_SHIJI_S = null
                    , TOTAL_SHIJI_E = null
                    , MEMORY_KIGO = null
                    , ZOKUSEI = null
                    , CALC_KEKA = null
                    , ROW_TOTAL = null
                    , TANI_NM = null
                    , BUI_CD = null
                    , KAMOKU_CD = null
                    , KAIPAGE_FLG = null
                    , SHITA_KEISEN_FLG = false
                };

                //基礎大梁
                subHiroi_List.Add(stRow);

                //地業大梁型枠 用Numbering
                int iStart = subHiroi_List.Count() + 1;

                // iStart, set just above from the count after the header, is the 1-based number of
                // this group's first detail row. For example, with the header at index 5 the count
                // is 6 and iStart is 7. Three detail rows then take indices 6 to 8, the count
                // becomes 9, and the subtotal gets the range 7 to 9.
                if (listXMLDKEnv.CDkBmLg.dConcThk > 0) {

                    //地業 大梁
                    if (dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業大梁型枠)) {

                        List<UdtDokojiHiroi> w_List = new List<UdtDokojiHiroi>();
                        // Copied for the same reason as the foundation lists, so that renumbering
                        // leaves the templates unchanged.
                        w_List = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(dicDokojiHiroi_TMP[RCjigyo.地業大梁型枠]);
                        w_List = numberingHiroiList(w_List, subHiroi_List.Count());
                        foreach (UdtDokojiHiroi item in w_List) {
                            subHiroi_List.Add(item);
                        }
                    }

                    //地業 削除 大梁
                    if (dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業削除大梁型枠)) {
                        List<UdtDokojiHiroi> w_List = new List<UdtDokojiHiroi>();
                        w_List = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(dicDokojiHiroi_TMP[RCjigyo.地業削除大梁型枠]);
                        w_List = numberingHiroiList(w_List, subHiroi_List.Count());
                        foreach (UdtDokojiHiroi item in w_List) {
                            subHiroi_List.Add(item);
                        }
                    }
                }

                //地業大梁の行が無い場合は、行追加しない

                if ((dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業大梁型枠) && dicDokojiHiroi_TMP[RCjigyo.地業大梁型枠].Count() > 0) || (dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業削除大梁型枠) && dicDokojiHiroi_TMP[RCjigyo.地業削除大梁型枠].Count() > 0)) {

                    //事業工種別小計行作成フラグの値は有りか
                    if (stDokojiOption.JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG == true) {
                        //事業工種別小計行（基礎大梁）

                        stRow = new UdtDokojiHiroi() {
                            DOKOJI_KEY = null
                            , HYOJI_JUN = subHiroi_List.Count()
                            , NM = STR_TITLE_TOTAL
                            , CALC_SHIKI = null
                            , TOTAL_SHIJI_S = iStart
                            , TOTAL_SHIJI_E = subHiroi_List.Count()
                            , MEMORY_KIGO = stEQUAL_KB
                            , ZOKUSEI = null
                            , CALC_KEKA = null
                            , ROW_TOTAL = null
                            , TANI_NM = "ｍ"    //プログラム直接埋め込み
                            , BUI_CD = 3
                            , KAMOKU_CD = null
                            , KAIPAGE_FLG = null
                            , SHITA_KEISEN_FLG = false
                        };

                        // The large-beam subtotal carries stEQUAL_KB and BUI_CD 3. It is created
                        // only when the subtotal flag is set and at least one large-beam template
                        // list is non-empty.
                        subHiroi_List.Add(stRow);
                    }
                }
            }

            //基礎小梁あり
            if (listXMLDKEnv.CDkBmSh.dConcThk > 0) {

                // Header row for the small-beam group, added only when small beams have concrete
                // thickness above zero.
                stRow = new UdtDokojiHiroi() {
                    DOKOJI_KEY = null
                    , HYOJI_JUN = subHiroi_List.Count()
                    , NM = "  基礎小梁"
                    , CALC_SHIKI = null
                    , TOTAL_SHIJI_S = null
                    , TOTAL_SHIJI_E = null
                    , MEMORY_KIGO = null
                    , ZOKUSEI = null
                    , CALC_KEKA = null
                    , ROW_TOTAL = null
                    , TANI_NM = null
                    , BUI_CD = null
                    , KAMOKU_CD = null
                    , KAIPAGE_FLG = null
                    , SHITA_KEISEN_FLG = false
                };

                //基礎小梁
                subHiroi_List.Add(stRow);

                //地業小梁型枠 用Numbering
                int iStart = subHiroi_List.Count() + 1;

                // Small beams follow the same pattern as large beams, and their subtotal starts
                // from this group's own iStart, so it never reaches back into the large-beam rows.
                if (listXMLDKEnv.CDkBmSh.dConcThk > 0) {
                    //地業 小梁
                    if (dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業小梁型枠)) {
                        List<UdtDokojiHiroi> w_List = new List<UdtDokojiHiroi>();
                        w_List = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(dicDokojiHiroi_TMP[RCjigyo.地業小梁型枠]);
                        w_List = numberingHiroiList(w_List, subHiroi_List.Count());
                        foreach (UdtDokojiHiroi item in w_List) {
                            subHiroi_List.Add(item);
                        }
                    }

                    //地業 削除 小梁
                    if (dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業削除小梁型枠)) {
                        List<UdtDokojiHiroi> w_List = new List<UdtDokojiHiroi>();
                        w_List = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(dicDokojiHiroi_TMP[RCjigyo.地業削除小梁型枠]);
                        w_List = numberingHiroiList(w_List, subHiroi_List.Count());
                        foreach (UdtDokojiHiroi item in w_List) {
                            subHiroi_List.Add(item);
                        }
                    }
                }

                // As with large beams, a key present with an empty list does not trigger the
                // small-beam subtotal.
                if ((dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業小梁型枠) && dicDokojiHiroi_TMP[RCjigyo.地業小梁型枠].Count() > 0) || (dicDokojiHiroi_TMP.ContainsKey(RCjigyo.地業削除小梁型枠) && dicDokojiHiroi_TMP[RCjigyo.地業削除小梁型枠].Count() > 0)) {

                    //事業工種別小計行作成フラグの値は有りか
                    if (stDokojiOption.JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG == true) {
                        //事業工種別小計行（基礎小梁）

                        stRow = new UdtDokojiHiroi() {
                            DOKOJI_KEY = null
                            , HYOJI_JUN = subHiroi_List.Count()
                            , NM = STR_TITLE_TOTAL
                            , CALC_SHIKI = null
                            , TOTAL_SHIJI_S = iStart
                            , TOTAL_SHIJI_E = subHiroi_List.Count()
                            , MEMORY_KIGO = stEQUAL_KC
                            , ZOKUSEI = null
                            , CALC_KEKA = null
                            , ROW_TOTAL = null
                            , TANI_NM = "ｍ"        //プログラム直接埋め込み
                            , BUI_CD = 4
                            , KAMOKU_CD = null
                            , KAIPAGE_FLG = null
                            , SHITA_KEISEN_FLG = false
                        };

                        // The small-beam subtotal carries stEQUAL_KC and BUI_CD 4 and ends at the
                        // last small-beam detail row.
                        subHiroi_List.Add(stRow);
                    }
                }
            }

            // With subtotals enabled, the total row gets a formula built from subtotal symbols;
            // without them it gets a plain row range instead.
            if (stDokojiOption.JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG == true) {

                // The foundation part of the formula requires concrete on isolated or continuous
                // foundations.
                if (listXMLDKEnv.CDkFnd.dConcThk > 0 || listXMLDKEnv.CDkAFnd.dConcThk > 0) {     //ない場合は処理に含めない

                    // It also requires that one of the 捨コン foundation lists in dicDokojiHiroi has
                    // more than one row. This test reads dicDokojiHiroi, not the template lists
                    // that decided whether the subtotal row exists.
                    if ((dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) && dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1) || (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) && dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1)) {
                        sCalkStr = stKA;
                    }
                }
                if ((listXMLDKEnv.CDkBmLg.dConcThk > 0) && (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) && dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1)) {      //ない場合は処理に含めない
                    // The first qualifying section sets the string from its constant, and later
                    // ones append a literal suffix. With all three qualifying the formula is stKA
                    // followed by "+KB+KC"; with only small beams it is stKC alone.
                    if (String.IsNullOrEmpty(sCalkStr)) {
                        sCalkStr = stKB;
                    } else {
                        sCalkStr += "+KB";
                    }
                }
                // Small beams enter the formula on the same two conditions: concrete thickness
                // above zero and more than one 捨コン small-beam row.
                if ((listXMLDKEnv.CDkBmSh.dConcThk > 0) && (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) && dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1)) {   //ない場合は処理に含めない
                    if (String.IsNullOrEmpty(sCalkStr)) {
                        sCalkStr = stKC;
                    } else {
                        sCalkStr += "+KC";
                    }
                }

                // Total row with subject code "30" and unit "ｍ"; CALC_SHIKI is null when no
                // section qualified for the formula.
                stRow = new UdtDokojiHiroi() {
                    DOKOJI_KEY = null
                    , HYOJI_JUN = subHiroi_List.Count()
                    , NM = STR_KATAWAKU_SUM
                    , CALC_SHIKI = sCalkStr
                    , TOTAL_SHIJI_S = null
                    , TOTAL_SHIJI_E = null
                    , MEMORY_KIGO = null
                    , ZOKUSEI = null
                    , CALC_KEKA = null
                    , ROW_TOTAL = null
                    , TANI_NM = "ｍ"        //プログラム直接埋め込み
                    , BUI_CD = null
                    , KAMOKU_CD = "30"
                    , KAIPAGE_FLG = null
                    , SHITA_KEISEN_FLG = false
                };
                subHiroi_List.Add(stRow);

            } else {
                // Without subtotals, the total spans from row 4 up to the current count, the
                // 1-based number of the last row added. It therefore covers every group header and
                // detail row together.
                stRow = new UdtDokojiHiroi() {
                    DOKOJI_KEY = null
                    , HYOJI_JUN = subHiroi_List.Count()
                    , NM = STR_KATAWAKU_SUM
                    , CALC_SHIKI = null
                    , TOTAL_SHIJI_S = 4
                    , TOTAL_SHIJI_E = subHiroi_List.Count()
                    , MEMORY_KIGO = null
                    , ZOKUSEI = null
                    , CALC_KEKA = null
                    , ROW_TOTAL = null
                    , TANI_NM = "ｍ"        //プログラム直接埋め込み
                    , BUI_CD = null
                    , KAMOKU_CD = "30"
                    , KAIPAGE_FLG = null
                    , SHITA_KEISEN_FLG = false
                };
                subHiroi_List.Add(stRow);
            }

            // Indexer assignment adds the key or replaces the earlier list, so calling this again
            // rebuilds the section instead of appending to it.
            dicDokojiHiroi[RCjigyo.地業止め型枠] = subHiroi_List;

            // bRet is never set to false, so any run that gets this far returns true.
            return bRet;
        }
        
    }
}
