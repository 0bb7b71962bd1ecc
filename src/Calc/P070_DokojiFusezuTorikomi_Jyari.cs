/*
 * Builds the gravel-work (砂利) summary rows for the foundation quantity sheet and stores them in
 * the shared dicDokojiHiroi dictionary under RCjigyo.砂利計作成. Six parts are handled in order: 独立基礎,
 * 連続基礎, 基礎大梁, 基礎小梁, 礎版 and 土間. Each part that has more than one entry under its 捨コン key adds
 * either one fixed-thickness formula row or one row per distinct attribute taken from the matching
 * 砂利 list, and the one-based first and last positions of that block are recorded. When the option
 * flag asks for per-part subtotals, subtotal rows pointing at those ranges follow. Two total rows
 * close the list, one spanning the five non-土間 parts and one for 土間. The method reads state filled
 * elsewhere (dojReadDokojiFusezuData, dojReadDokojiFusezuXMLData, listXMLDKEnv, dicDokojiHiroi),
 * so that state must be loaded before it is called.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.ServiceModel;
using K_RC_COMMON_LIB.DataObject;











using K_RC_COMMON_LIB.DataObject.UserDataType;

using System.Data;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// （砂利）計作成
    /// </summary>
    public partial class P070_DokojiFusezuTorikomi : Base.KRcServiceBase
    {
        /// <summary>
        /// Returns (false, false) only when no option object is loaded. On every other path both
        /// total rows are appended and both flags come back true. Each call starts from a fresh
        /// list and assigns it to the 砂利計作成 key, so rows from an earlier run are not appended to.
        /// </summary>
        private Tuple<bool, bool> createJyariJigyoMultiSumRow() {
            // result1 reports the foundation total row and result2 the 土間 total row. Neither is
            // set false after this point, so in practice they only distinguish the early return
            // from a normal run.
            bool result1 = false;
            bool result2 = false;

            // Each part keeps a start/end pair of one-based row positions in results, which is
            // HYOJI_JUN plus one. A pair stays 0 when its part is absent. The subtotal and total
            // rows later copy these values into TOTAL_SHIJI_S and TOTAL_SHIJI_E.
            int hiritsu = 0;
            int hiritsuEnd = 0;
            int renzoku = 0;
            int renzokuEnd = 0;
            int oohari = 0;
            int oohariEnd = 0;
            int kohari = 0;
            int kohariEnd = 0;
            int sooban = 0;
            int soobanEnd = 0;
            int doma = 0;
            int domaEnd = 0;

            // Rows accumulate here in display order. Each row created in this method gets a
            // HYOJI_JUN equal to the number of rows already in the list when it is built.
            var results = new List<UdtDokojiHiroi>();
            UdtDokojiOption dokojiOption;
            if (dojReadDokojiFusezuData.DokojiOption != null) {
                dokojiOption = dojReadDokojiFusezuData.DokojiOption;
            } else {
                // Without the option object the subtotal decision below cannot be made, so the
                // method stops here before it writes to dicDokojiHiroi.
                return Tuple.Create(result1, result2);
            }

            // A blank separator comes first, so every recorded position is shifted by however many
            // rows addEmptyRow adds.
            addEmptyRow(ref results);

            //独立 Start
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) && dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1) {
                // 独立基礎 block. The part is handled only when its 捨コン list has more than one entry,
                // so a list of exactly one entry is skipped just like an absent key.
                // DicJyariAtsuCnt is indexed directly by the part number and must hold that index.
                // A count of 0, or of 27 or more, selects the single-row form; any other count
                // selects one row per attribute.
                if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)RCjigyoSaluHani.捨コン独立基礎] == 0 || dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)RCjigyoSaluHani.捨コン独立基礎] >= 27) {
                    // In the single-row form the formula is the letter A times the configured
                    // gravel thickness divided by 1000.0. For example, a dGravelThk of 50 gives
                    // 0.05, which is then formatted with stFORMAT_KEISAN_RESULT.
                    results.Add(new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = results.Count(),
                        NM = "    (砂利)独立基礎",
                        CALC_SHIKI = "A*" + (listXMLDKEnv.CDkFnd.dGravelThk / 1000.0).ToString(stFORMAT_KEISAN_RESULT),
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false,
                    });
                    // The block is one row long, so start and end are the same one-based position.
                    // With 1 row already present, the new row gets HYOJI_JUN 1 and both values
                    // become 2.
                    hiritsu = results.Count();
                    hiritsuEnd = results.Count();
                }
                else {

                    // The start is fixed before any row is added, at the position the first
                    // attribute row will take. If every attribute turns out empty, no row follows
                    // and the end recorded after the loop is one less than this start.
                    hiritsu = results.Count() + 1;
                    // Attributes are read from the 砂利独立基礎 list, not from the 捨コン list tested
                    // above, and without a ContainsKey check, so that key has to exist whenever
                    // this branch runs. GroupBy keeps groups in order of first appearance, so this
                    // yields the distinct ZOKUSEI values in their original order, null or empty
                    // ones included.
                    var lstDHiji = dicDokojiHiroi[RCjigyo.砂利独立基礎].GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();
                    // cnt1 indexes this part's DicJyariKigo symbols starting at 1 and advances
                    // only when a row is written, so skipped attributes use up no symbol. The
                    // symbol collection needs an entry for every index up to the number of
                    // non-empty attributes.
                    int cnt1 = 1;
                    foreach (var item in lstDHiji) {
                        // Null or empty attributes produce no row and do not move the symbol
                        // index.
                        if (!string.IsNullOrEmpty(item)) {
                            // Each attribute row multiplies the next symbol by the thickness
                            // GetAtsu returns for stJA and this attribute. The first non-empty
                            // attribute uses symbol index 1 and the second uses index 2.
                            results.Add(new UdtDokojiHiroi
                            {
                                DOKOJI_KEY = null,
                                HYOJI_JUN = results.Count(),
                                NM = "    (砂利)独立基礎",
                                CALC_SHIKI = dojReadDokojiFusezuXMLData.DicJyariKigo[(int)RCjigyoSaluHani.捨コン独立基礎][cnt1] + "*" + GetAtsu(stJA, item),
                                TOTAL_SHIJI_S = null,
                                TOTAL_SHIJI_E = null,
                                MEMORY_KIGO = null,
                                ZOKUSEI = null,
                                CALC_KEKA = null,
                                ROW_TOTAL = null,
                                TANI_NM = stTANI_RYUBEI,
                                BUI_CD = null,
                                KAMOKU_CD = null,
                                KAIPAGE_FLG = null,
                                SHITA_KEISEN_FLG = false
                            });
                            cnt1 += 1;
                        }
                    }
                    // The end is the count after the loop, which is the one-based position of the
                    // last attribute row. Starting from 1 row with two attributes, the start is 2,
                    // the rows get HYOJI_JUN 1 and 2, and the end is 3.
                    hiritsuEnd = results.Count();
                }
            }
            //独立 End

            //連続 Start
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) && dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1) {
                // 連続基礎 block, with the same presence test and count rule as 独立基礎. The single-row
                // form uses the letter AR and CDkAFnd; the attribute form uses the 砂利連続基礎 list and
                // stJAR.
                if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)RCjigyoSaluHani.捨コン連続基礎] == 0 || dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)RCjigyoSaluHani.捨コン連続基礎] >= 27) {
                    results.Add(new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = results.Count(),
                        NM = "    (砂利)連続基礎",
                        CALC_SHIKI = "AR*" + (listXMLDKEnv.CDkAFnd.dGravelThk / 1000.0).ToString(stFORMAT_KEISAN_RESULT),
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false,
                    });
                    renzoku = results.Count();
                    renzokuEnd = results.Count();
                }
                else {
                    // Same start rule as 独立基礎: this is the position of the first row about to be
                    // added, so an all-empty attribute list leaves the end below the start.
                    renzoku = results.Count() + 1;
                    // Like the 独立基礎 branch, this reads 砂利連続基礎 without a key check, so the key must
                    // be present when the attribute form is chosen.
                    var lstDHiji = dicDokojiHiroi[RCjigyo.砂利連続基礎].GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();
                    int cnt1 = 1;
                    foreach (var item in lstDHiji) {
                        if (!string.IsNullOrEmpty(item)) {
                            results.Add(new UdtDokojiHiroi
                            {
                                DOKOJI_KEY = null,
                                HYOJI_JUN = results.Count(),
                                NM = "    (砂利)連続基礎",
                                CALC_SHIKI = dojReadDokojiFusezuXMLData.DicJyariKigo[(int)RCjigyoSaluHani.捨コン連続基礎][cnt1] + "*" + GetAtsu(stJAR, item),
                                TOTAL_SHIJI_S = null,
                                TOTAL_SHIJI_E = null,
                                MEMORY_KIGO = null,
                                ZOKUSEI = null,
                                CALC_KEKA = null,
                                ROW_TOTAL = null,
                                TANI_NM = stTANI_RYUBEI,
                                BUI_CD = null,
                                KAMOKU_CD = null,
                                KAIPAGE_FLG = null,
                                SHITA_KEISEN_FLG = false
                            });
                            cnt1 += 1;
                        }
                    }
                    renzokuEnd = results.Count();
                }
            }
            //連続 End

            //基礎大梁 Start
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) && dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1) {
                // 基礎大梁 block, following the same pattern with the letter B, CDkBmLg, the 砂利基礎大梁
                // list and stJB.
                if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)RCjigyoSaluHani.捨コン基礎大梁] == 0 || dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)RCjigyoSaluHani.捨コン基礎大梁] >= 27) {
                    results.Add(new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = results.Count(),
                        NM = "    (砂利)基礎大梁",
                        CALC_SHIKI = "B*" + (listXMLDKEnv.CDkBmLg.dGravelThk / 1000.0).ToString(stFORMAT_KEISAN_RESULT),
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false,
                    });
                    oohari = results.Count();
                    oohariEnd = results.Count();
                }
                else {
                    oohari = results.Count() + 1;
                    // Distinct non-empty attributes, in first-appearance order, decide how many
                    // rows this block adds and which DicJyariKigo symbols they use.
                    var lstDHiji = dicDokojiHiroi[RCjigyo.砂利基礎大梁].GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();
                    int cnt1 = 1;
                    foreach (var item in lstDHiji) {
                        if (!string.IsNullOrEmpty(item)) {
                            results.Add(new UdtDokojiHiroi
                            {
                                DOKOJI_KEY = null,
                                HYOJI_JUN = results.Count(),
                                NM = "    (砂利)基礎大梁",
                                CALC_SHIKI = dojReadDokojiFusezuXMLData.DicJyariKigo[(int)RCjigyoSaluHani.捨コン基礎大梁][cnt1] + "*" + GetAtsu(stJB, item),
                                TOTAL_SHIJI_S = null,
                                TOTAL_SHIJI_E = null,
                                MEMORY_KIGO = null,
                                ZOKUSEI = null,
                                CALC_KEKA = null,
                                ROW_TOTAL = null,
                                TANI_NM = stTANI_RYUBEI,
                                BUI_CD = null,
                                KAMOKU_CD = null,
                                KAIPAGE_FLG = null,
                                SHITA_KEISEN_FLG = false
                            });
                            cnt1 += 1;
                        }
                    }
                    oohariEnd = results.Count();
                }
            }
            //基礎大梁 End

            //基礎小梁 Start
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) && dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1) {
                // 基礎小梁 block, following the same pattern with the letter C, CDkBmSh, the 砂利基礎小梁
                // list and stJC.
                if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)RCjigyoSaluHani.捨コン基礎小梁] == 0 || dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)RCjigyoSaluHani.捨コン基礎小梁] >= 27) {
                    results.Add(new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = results.Count(),
                        NM = "    (砂利)基礎小梁",
                        CALC_SHIKI = "C*" + (listXMLDKEnv.CDkBmSh.dGravelThk / 1000.0).ToString(stFORMAT_KEISAN_RESULT),
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false,
                    });
                    kohari = results.Count();
                    kohariEnd = results.Count();
                }
                else {
                    kohari = results.Count() + 1;
                    // 砂利基礎小梁 must exist here, since it is indexed directly.
                    var lstDHiji = dicDokojiHiroi[RCjigyo.砂利基礎小梁].GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();
                    int cnt1 = 1;
                    foreach (var item in lstDHiji) {
                        if (!string.IsNullOrEmpty(item)) {
                            results.Add(new UdtDokojiHiroi
                            {
                                DOKOJI_KEY = null,
                                HYOJI_JUN = results.Count(),
                                NM = "    (砂利)基礎小梁",
                                CALC_SHIKI = dojReadDokojiFusezuXMLData.DicJyariKigo[(int)RCjigyoSaluHani.捨コン基礎小梁][cnt1] + "*" + GetAtsu(stJC, item),
                                TOTAL_SHIJI_S = null,
                                TOTAL_SHIJI_E = null,
                                MEMORY_KIGO = null,
                                ZOKUSEI = null,
                                CALC_KEKA = null,
                                ROW_TOTAL = null,
                                TANI_NM = stTANI_RYUBEI,
                                BUI_CD = null,
                                KAMOKU_CD = null,
                                KAIPAGE_FLG = null,
                                SHITA_KEISEN_FLG = false
                            });
                            cnt1 += 1;
                        }
                    }
                    kohariEnd = results.Count();
                }
            }
            //基礎小梁 End

            //礎版 Start
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン礎版) && dicDokojiHiroi[RCjigyo.捨コン礎版].Count() > 1) {
                // 礎版 block, following the same pattern with the letter D, CDkBFlr, the 砂利礎版 list
                // and stJD. It is the last of the five parts that feed the foundation total.
                if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)RCjigyoSaluHani.捨コン礎版] == 0 || dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)RCjigyoSaluHani.捨コン礎版] >= 27) {
                    results.Add(new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = results.Count(),
                        NM = "    (砂利)礎版",
                        CALC_SHIKI = "D*" + (listXMLDKEnv.CDkBFlr.dGravelThk / 1000.0).ToString(stFORMAT_KEISAN_RESULT),
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false,
                    });
                    sooban = results.Count();
                    soobanEnd = results.Count();
                }
                else {
                    sooban = results.Count() + 1;
                        // Attribute rows for 礎版 follow directly after any earlier blocks, so its
                        // range continues the increasing sequence of positions.
                        var lstDHiji = dicDokojiHiroi[RCjigyo.砂利礎版].GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();
                        int cnt1 = 1;
                        foreach (var item in lstDHiji) {
                            if (!string.IsNullOrEmpty(item)) {
                                results.Add(new UdtDokojiHiroi
                                {
                                    DOKOJI_KEY = null,
                                    HYOJI_JUN = results.Count(),
                                    NM = "    (砂利)礎版",
                                    CALC_SHIKI = dojReadDokojiFusezuXMLData.DicJyariKigo[(int)RCjigyoSaluHani.捨コン礎版][cnt1] + "*" + GetAtsu(stJD, item),
                                    TOTAL_SHIJI_S = null,
                                    TOTAL_SHIJI_E = null,
                                    MEMORY_KIGO = null,
                                    ZOKUSEI = null,
                                    CALC_KEKA = null,
                                    ROW_TOTAL = null,
                                    TANI_NM = stTANI_RYUBEI,
                                    BUI_CD = null,
                                    KAMOKU_CD = null,
                                    KAIPAGE_FLG = null,
                                    SHITA_KEISEN_FLG = false
                                });
                                cnt1 += 1;
                            }
                        }
                    soobanEnd = results.Count();
                }
            }
            //礎版 End

            //土間 Start
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン土間) && dicDokojiHiroi[RCjigyo.捨コン土間].Count() > 1) {
                // 土間 block, following the same pattern with the letter E, CDkEthFlr, the 砂利土間 list
                // and stJE. Its range feeds only the separate 土間 total, not the foundation total.
                if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)RCjigyoSaluHani.捨コン土間] == 0 || dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)RCjigyoSaluHani.捨コン土間] >= 27) {
                    results.Add(new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = results.Count(),
                        NM = "    (砂利)土間",
                        CALC_SHIKI = "E*" + (listXMLDKEnv.CDkEthFlr.dGravelThk / 1000.0).ToString(stFORMAT_KEISAN_RESULT),
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    });
                    doma = results.Count();
                    domaEnd = results.Count();
                }
                else {
                    doma = results.Count() + 1;
                    // 砂利土間 must exist whenever 土間 takes the attribute form.
                    var lstDHiji = dicDokojiHiroi[RCjigyo.砂利土間].GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();
                    int cnt1 = 1;
                    foreach (var item in lstDHiji) {
                        if (!string.IsNullOrEmpty(item)) {
                            results.Add(new UdtDokojiHiroi
                            {
                                DOKOJI_KEY = null,
                                HYOJI_JUN = results.Count(),
                                NM = "    (砂利)土間",
                                CALC_SHIKI = dojReadDokojiFusezuXMLData.DicJyariKigo[(int)RCjigyoSaluHani.捨コン土間][cnt1] + "*" + GetAtsu(stJE, item),
                                TOTAL_SHIJI_S = null,
                                TOTAL_SHIJI_E = null,
                                MEMORY_KIGO = null,
                                ZOKUSEI = null,
                                CALC_KEKA = null,
                                ROW_TOTAL = null,
                                TANI_NM = stTANI_RYUBEI,
                                BUI_CD = null,
                                KAMOKU_CD = null,
                                KAIPAGE_FLG = null,
                                SHITA_KEISEN_FLG = false
                            });
                            cnt1 += 1;
                        }
                    }
                    // 土間 is the last detail block appended, so nothing else lies inside its range.
                    domaEnd = results.Count();
                }
            }
            //土間 End

            if (dokojiOption.JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG == true) {
                // Subtotal rows are written only when JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG is
                // true. They come after a blank row that follows all detail blocks, so the ranges
                // recorded above still point at the detail rows. Each subtotal uses the same
                // presence test as its block.
                addEmptyRow(ref results);

                // A subtotal carries no formula, only its part's start/end range. For a part whose
                // attribute list had no non-empty values, that range has its end below its start.
                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) && dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1)
                    results.Add(new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = results.Count(),
                        NM = STR_DOKURITSU_SUM,
                        CALC_SHIKI = null,
                        TOTAL_SHIJI_S = hiritsu,
                        TOTAL_SHIJI_E = hiritsuEnd,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = 1,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    });

                // Uses the 連続基礎 range. BUI_CD is 1 here as well as for 独立基礎, so these two
                // subtotals share a code.
                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) && dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1)
                    results.Add(new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = results.Count(),
                        NM = STR_RENZOKU_SUM,
                        CALC_SHIKI = null,
                        TOTAL_SHIJI_S = renzoku,
                        TOTAL_SHIJI_E = renzokuEnd,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = 1,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    });

                // Uses the 基礎大梁 range, with BUI_CD 3.
                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) && dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1)
                    results.Add(new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = results.Count(),
                        NM = STR_OOHARI_SUM,
                        CALC_SHIKI = null,
                        TOTAL_SHIJI_S = oohari,
                        TOTAL_SHIJI_E = oohariEnd,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = 3,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    });

                // Uses the 基礎小梁 range, with BUI_CD 4.
                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) && dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1)
                    results.Add(new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = results.Count(),
                        NM = STR_KOHARI_SUM,
                        CALC_SHIKI = null,
                        TOTAL_SHIJI_S = kohari,
                        TOTAL_SHIJI_E = kohariEnd,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = 4,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    });

                // Uses the 礎版 range, with BUI_CD 2, so the codes do not follow block order.
                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン礎版) && dicDokojiHiroi[RCjigyo.捨コン礎版].Count() > 1)
                    results.Add(new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = results.Count(),
                        NM = STR_SOBAN_SUM,
                        CALC_SHIKI = null,
                        TOTAL_SHIJI_S = sooban,
                        TOTAL_SHIJI_E = soobanEnd,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = 2,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    });

                // Uses the 土間 range, with BUI_CD 9.
                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン土間) && dicDokojiHiroi[RCjigyo.捨コン土間].Count() > 1)
                    results.Add(new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = results.Count(),
                        NM = STR_DOMA_SUM,
                        CALC_SHIKI = null,
                        TOTAL_SHIJI_S = doma,
                        TOTAL_SHIJI_E = domaEnd,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = 9,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    });
            }



            //砂利計 Start
            int renzokuStRow = 0;
            // renzokuStRow and renzokuEndRow bound the combined total over the five non-土間 parts.
            // donadniStRow and sobanEndRow bound the 土間 total. A value of 0 means no applicable
            // part; a present part never records 0, because its start is at least 1.
            int renzokuEndRow = 0;
            int sobanEndRow = 0;
            int donadniStRow = 0;
            // The else-if chain stops at the first present part in block order, so the start is
            // the earliest detail row among the five parts.
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) && dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1)
                renzokuStRow = hiritsu;
            else if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) && dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1)
                renzokuStRow = renzoku;
            else if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) && dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1)
                renzokuStRow = oohari;
            else if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) && dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1)
                renzokuStRow = kohari;
            else if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン礎版) && dicDokojiHiroi[RCjigyo.捨コン礎版].Count() > 1)
                renzokuStRow = sooban;
            else
                renzokuStRow = 0;

            // 土間
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン土間) && dicDokojiHiroi[RCjigyo.捨コン土間].Count() > 1)
                donadniStRow = doma;
            else
                donadniStRow = 0;

            // Each of these independent ifs overwrites the end, so the last present part in block
            // order wins. The detail blocks were appended back to back in this order, so the span
            // covers every present part's rows and nothing else. For example, with 独立基礎 at
            // positions 2 to 3 and 基礎小梁 at 4 to 6, the start is 2 and the end is 6.
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) && dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1)
                renzokuEndRow = hiritsuEnd;

            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) && dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1)
                renzokuEndRow = renzokuEnd;

            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) && dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1)
                renzokuEndRow = oohariEnd;

            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) && dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1)
                renzokuEndRow = kohariEnd;

            // 礎版 is checked last among the five, so when it is present its end always closes the
            // foundation span.
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン礎版) && dicDokojiHiroi[RCjigyo.捨コン礎版].Count() > 1)
                renzokuEndRow = soobanEnd;

            // 土間
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン土間) && dicDokojiHiroi[RCjigyo.捨コン土間].Count() > 1)
                sobanEndRow = domaEnd;
            else
                sobanEndRow = 0;

            // A blank row separates the totals from the detail or subtotal rows. The positions of
            // the total rows themselves are not recorded.
            addEmptyRow(ref results);
            // With no foundation part present, the total row is still written but with an empty
            // range. result1 therefore ends up true either way, and only the range differs.
            if (renzokuStRow == 0) {
                // KAMOKU_CD "30" and the stEQUAL_JF memory symbol are identical in both forms of
                // the foundation total.
                results.Add(new UdtDokojiHiroi
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = results.Count(),
                    NM = STR_JYARIJIGYO_KISO_SUM,
                    CALC_SHIKI = null,
                    TOTAL_SHIJI_S = null,
                    TOTAL_SHIJI_E = null,
                    MEMORY_KIGO = stEQUAL_JF,
                    ZOKUSEI = null,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = stTANI_RYUBEI,
                    BUI_CD = null,
                    KAMOKU_CD = "30",
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false
                });
                result1 = true;
            }
            else {
                // The range uses the same one-based positions as the subtotals and runs from the
                // first to the last present non-土間 part.
                results.Add(new UdtDokojiHiroi
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = results.Count(),
                    NM = STR_JYARIJIGYO_KISO_SUM,
                    CALC_SHIKI = null,
                    TOTAL_SHIJI_S = renzokuStRow,
                    TOTAL_SHIJI_E = renzokuEndRow,
                    MEMORY_KIGO = stEQUAL_JF,
                    ZOKUSEI = null,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = stTANI_RYUBEI,
                    BUI_CD = null,
                    KAMOKU_CD = "30",
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false
                });
                result1 = true;
            }

            // 土間
            if (donadniStRow == 0) {
                // The 土間 total follows the same two-way pattern with the stEQUAL_JD memory symbol
                // and an empty range when 土間 has no block.
                results.Add(new UdtDokojiHiroi
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = results.Count(),
                    NM = STR_JYARIJIGYO_DOMA_SUM,
                    CALC_SHIKI = null,
                    TOTAL_SHIJI_S = null,
                    TOTAL_SHIJI_E = null,
                    MEMORY_KIGO = stEQUAL_JD,
                    ZOKUSEI = null,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = stTANI_RYUBEI,
                    BUI_CD = null,
                    KAMOKU_CD = "30",
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false
                });
                result2 = true;
            }
            else {
                // The range is exactly the 土間 block, since 土間 rows are appended after all other
                // detail blocks.
                results.Add(new UdtDokojiHiroi
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = results.Count(),
                    NM = STR_JYARIJIGYO_DOMA_SUM,
                    CALC_SHIKI = null,
                    TOTAL_SHIJI_S = donadniStRow,
                    TOTAL_SHIJI_E = sobanEndRow,
                    MEMORY_KIGO = stEQUAL_JD,
                    ZOKUSEI = null,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = stTANI_RYUBEI,
                    BUI_CD = null,
                    KAMOKU_CD = "30",
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false
                });
                result2 = true;
            }
            // The finished list, with separators, optional subtotals and both totals, is stored
            // under 砂利計作成 for other code that reads dicDokojiHiroi.
            dicDokojiHiroi[RCjigyo.砂利計作成] = results;
            return Tuple.Create(result1,result2);
        }
    }
}
