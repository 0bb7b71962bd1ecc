/*
 * Builds the summary rows for 捨コン and stores them in dicDokojiHiroi under the 捨コン計作成 key.
 * createSuteConSum checks which of six 捨コン category lists in dicDokojiHiroi hold more than one
 * row. It turns each of those into a letter term (A, AR, B, C, D, E) multiplied by that category's
 * thickness from listXMLDKEnv divided by 1000. Depending on the option flag, it emits either one
 * grand-total row, or one subtotal row per category followed by an addEmptyRow(-1) call and the
 * grand-total row. The category lists in dicDokojiHiroi, dojReadDokojiFusezuData.DokojiOption and
 * the thickness settings in listXMLDKEnv must all be filled before this runs, because it only
 * reads them.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using System.Linq;
using SYMETEC_SERVER_LIB;
using K_RC_SERVER.Base;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        #region 捨コン計作成
        /// <summary>
        /// Returns false, writing nothing, when DokojiOption is missing. Otherwise it builds the
        /// rows and always returns true after replacing the 捨コン計作成 entry. Only the 捨コン計作成 key is
        /// written; the category lists it inspects are read and left unchanged.
        /// </summary>
        private bool createSuteConSum()
        {
            // Each row's HYOJI_JUN is taken from this list's Count at the moment the row is
            // created, so display order equals insertion position. Reordering or skipping an Add
            // shifts every later row's HYOJI_JUN.
            List<UdtDokojiHiroi> sumUdtFusezuHiroi = new List<UdtDokojiHiroi>();

            UdtDokojiOption option;
            // The option object decides which row layout is built, so without it nothing can be
            // produced. The early return leaves any existing 捨コン計作成 entry in dicDokojiHiroi as it
            // was.
            if (dojReadDokojiFusezuData.DokojiOption != null)
            {
                option = dojReadDokojiFusezuData.DokojiOption;
            }
            else
            {
                return false;
            }

            // A null string means no term has been written yet. Every "+" decision below tests it
            // with IsNullOrEmpty, so it must start null for each expression.
            string calcSikiStr = null;
            // The flag is nullable, and `!` on a null bool? stays null, which `?? !true` turns
            // into false. So a false flag takes this branch (one grand-total row only), while true
            // or null both take the else branch (per-category subtotal rows, then the total).
            if (!option.JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG ?? !true)
            {
                // When all six thicknesses equal CDkFnd's, the expression shares one factor, e.g.
                // "(A+B)*" plus the thickness part. If any one differs, each term carries its own
                // thickness instead. The letter-to-setting pairing is fixed: A CDkFnd, AR CDkAFnd,
                // B CDkBmLg, C CDkBmSh, D CDkBFlr, E CDkEthFlr.
                if (listXMLDKEnv.CDkFnd.dConcThk == listXMLDKEnv.CDkAFnd.dConcThk
                    && listXMLDKEnv.CDkFnd.dConcThk == listXMLDKEnv.CDkBmLg.dConcThk
                    && listXMLDKEnv.CDkFnd.dConcThk == listXMLDKEnv.CDkBmSh.dConcThk
                    && listXMLDKEnv.CDkFnd.dConcThk == listXMLDKEnv.CDkBFlr.dConcThk
                    && listXMLDKEnv.CDkFnd.dConcThk == listXMLDKEnv.CDkEthFlr.dConcThk)
                {
                    // A category counts only when its key exists and its list holds at least two
                    // rows; a missing key or a single row leaves its letter out. ContainsKey is
                    // checked first so the indexer never runs on an absent key. The same test
                    // gates every later term.
                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) && dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1)
                    {
                        // A is checked first, so when it qualifies it always opens the string
                        // without a "+".
                        calcSikiStr = "A";
                    }

                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) && dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1)
                    {
                        // The first qualifying term starts the string and every later one is
                        // appended with a leading "+". For example, with only AR and C qualifying,
                        // the list reads "AR+C".
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            // When AR opens the list its text comes from the stAR constant. When
                            // it follows A, the literal "+AR" is appended instead.
                            calcSikiStr = stAR;
                        }
                        else
                        {
                            calcSikiStr += "+AR";
                        }
                    }

                    // B, C, D and E repeat the same first-or-append pattern, in that fixed order,
                    // so the letters always appear in the sequence A, AR, B, C, D, E.
                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) && dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            calcSikiStr = "B";
                        }
                        else
                        {
                            calcSikiStr += "+B";
                        }
                    }

                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) && dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            calcSikiStr = "C";
                        }
                        else
                        {
                            calcSikiStr += "+C";
                        }
                    }

                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン礎版) && dicDokojiHiroi[RCjigyo.捨コン礎版].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            calcSikiStr = "D";
                        }
                        else
                        {
                            calcSikiStr += "+D";
                        }
                    }

                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン土間) && dicDokojiHiroi[RCjigyo.捨コン土間].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            calcSikiStr = "E";
                        }
                        else
                        {
                            calcSikiStr += "+E";
                        }
                    }

                    // Wraps the letter list in parentheses so the single shared thickness factor
                    // added next multiplies the whole sum.
                    calcSikiStr = "(" + calcSikiStr + ")";
                    // Any of the six equal thicknesses could serve here, so CDkFnd's is used. With
                    // A, B and E qualifying the result is "(A+B+E)*" followed by CDkFnd's dConcThk
                    // divided by 1000, formatted with stFORMAT_KEISAN_RESULT.
                    calcSikiStr = calcSikiStr + "*" + (listXMLDKEnv.CDkFnd.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                }
                else
                {
                    // With differing thicknesses each term is letter, "*" and its own thickness
                    // divided by 1000. For example, A and D qualifying give "A*" plus the CDkFnd
                    // part, then "+D*" plus the CDkBFlr part. If no category qualifies,
                    // calcSikiStr stays null here.
                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) && dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1)
                    {
                        calcSikiStr = "A*" + (listXMLDKEnv.CDkFnd.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                    }

                    // Same first-or-append rule as above, but each appended piece also carries its
                    // own thickness part, so the "+" precedes the letter and the factor follows
                    // it.
                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) && dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            calcSikiStr = "AR*" + (listXMLDKEnv.CDkAFnd.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            calcSikiStr = calcSikiStr + "+AR*" + (listXMLDKEnv.CDkAFnd.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                    }

                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) && dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            calcSikiStr = "B*" + (listXMLDKEnv.CDkBmLg.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            calcSikiStr = calcSikiStr + "+B*" + (listXMLDKEnv.CDkBmLg.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                    }

                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) && dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            calcSikiStr = "C*" + (listXMLDKEnv.CDkBmSh.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            calcSikiStr = calcSikiStr + "+C*" + (listXMLDKEnv.CDkBmSh.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                    }

                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン礎版) && dicDokojiHiroi[RCjigyo.捨コン礎版].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            calcSikiStr = "D*" + (listXMLDKEnv.CDkBFlr.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            calcSikiStr = calcSikiStr + "+D*" + (listXMLDKEnv.CDkBFlr.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                    }

                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン土間) && dicDokojiHiroi[RCjigyo.捨コン土間].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            calcSikiStr = "E*" + (listXMLDKEnv.CDkEthFlr.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            calcSikiStr = calcSikiStr + "+E*" + (listXMLDKEnv.CDkEthFlr.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                    }
                }

                // The grand-total row carries only the expression: CALC_KEKA and ROW_TOTAL stay
                // null, BUI_CD is null, MEMORY_KIGO is stEQUAL_SZ and KAMOKU_CD is "30". It is the
                // first row in this branch, so its HYOJI_JUN is 0.
                UdtDokojiHiroi dojFusezuHiroiConEquSum = new UdtDokojiHiroi
                {
                    DOKOJI_KEY = /*無効な値*/null,
                    HYOJI_JUN = sumUdtFusezuHiroi.Count(),

                    NM = STR_SUTECON_SUM,

                    CALC_SHIKI = calcSikiStr,
                    TOTAL_SHIJI_S = /*無効な値*/null,
                    TOTAL_SHIJI_E = /*無効な値*/null,

                    MEMORY_KIGO = stEQUAL_SZ,

                    ZOKUSEI = /*初期値*/null,

                    CALC_KEKA = /*無効な値*/null,

                    ROW_TOTAL = /*無効な値*/null,

                    TANI_NM = stTANI_RYUBEI,

                    BUI_CD = /*無効な値*/null,

                    KAMOKU_CD = "30",

                    KAIPAGE_FLG = /*初期値*/null,

                    SHITA_KEISEN_FLG = /*初期値*/ false
                };

                // After this Add the list holds exactly this one row, and the shared
                // addEmptyRow(…, 0) call below still follows it.
                sumUdtFusezuHiroi.Add(dojFusezuHiroiConEquSum);
            }
            else
            {
                // Per-category mode: one subtotal row per qualifying category, in the order A, AR,
                // B, C, D, E. Each block overwrites calcSikiStr with a single term rather than
                // appending. So when the loop ends, calcSikiStr still holds the last qualifying
                // term's expression.
                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) && dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1)
                {
                    // Each subtotal uses its own category thickness even when all six are equal,
                    // so it never takes the shared-factor form.
                    calcSikiStr = "A*" + (listXMLDKEnv.CDkFnd.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                    // Subtotal rows differ from the total row: NM names the category, BUI_CD is a
                    // fixed per-category number, and MEMORY_KIGO and KAMOKU_CD stay null.
                    // HYOJI_JUN counts the rows already added. With A and B qualifying, A's row
                    // gets 0 and B's row gets 1.
                    UdtDokojiHiroi dojFusezuHiroiConShokei = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = /*無効な値*/null,
                        HYOJI_JUN = sumUdtFusezuHiroi.Count(),

                        NM = STR_DOKURITSU_SUM,

                        CALC_SHIKI = calcSikiStr,
                        TOTAL_SHIJI_S = /*無効な値*/null,
                        TOTAL_SHIJI_E = /*無効な値*/null,

                        MEMORY_KIGO = /*初期値*/null,

                        ZOKUSEI = /*初期値*/null,

                        CALC_KEKA = /*無効な値*/null,

                        ROW_TOTAL = /*無効な値*/null,

                        TANI_NM = stTANI_RYUBEI,

                        BUI_CD = 1,

                        KAMOKU_CD = /*初期値*/null,

                        KAIPAGE_FLG = /*初期値*/null,

                        SHITA_KEISEN_FLG = /*初期値*/ false
                    };

                    sumUdtFusezuHiroi.Add(dojFusezuHiroiConShokei);
                }

                // The AR subtotal uses CDkAFnd's thickness and shares BUI_CD 1 with the A row;
                // only NM tells the two apart.
                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) && dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1)
                {
                    calcSikiStr = "AR*" + (listXMLDKEnv.CDkAFnd.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                    UdtDokojiHiroi dojFusezuHiroiConShokei = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = /*無効な値*/null,
                        HYOJI_JUN = sumUdtFusezuHiroi.Count(),

                        NM = STR_RENZOKU_SUM,

                        CALC_SHIKI = calcSikiStr,
                        TOTAL_SHIJI_S = /*無効な値*/null,
                        TOTAL_SHIJI_E = /*無効な値*/null,

                        MEMORY_KIGO = /*初期値*/null,

                        ZOKUSEI = /*初期値*/null,

                        CALC_KEKA = /*無効な値*/null,

                        ROW_TOTAL = /*無効な値*/null,

                        TANI_NM = stTANI_RYUBEI,

                        BUI_CD = 1,

                        KAMOKU_CD = /*初期値*/null,

                        KAIPAGE_FLG = /*初期値*/null,

                        SHITA_KEISEN_FLG = /*初期値*/ false
                    };

                    sumUdtFusezuHiroi.Add(dojFusezuHiroiConShokei);
                }

                // The B subtotal uses CDkBmLg's thickness and BUI_CD 3.
                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) && dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1)
                {
                    calcSikiStr = "B*" + (listXMLDKEnv.CDkBmLg.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                    UdtDokojiHiroi dojFusezuHiroiConOohari = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = /*無効な値*/null,
                        HYOJI_JUN = sumUdtFusezuHiroi.Count(),

                        NM = STR_OOHARI_SUM,

                        CALC_SHIKI = calcSikiStr,
                        TOTAL_SHIJI_S = /*無効な値*/null,
                        TOTAL_SHIJI_E = /*無効な値*/null,

                        MEMORY_KIGO = /*初期値*/null,

                        ZOKUSEI = /*初期値*/null,

                        CALC_KEKA = /*無効な値*/null,

                        ROW_TOTAL = /*無効な値*/null,

                        TANI_NM = stTANI_RYUBEI,

                        BUI_CD = 3,

                        KAMOKU_CD = /*初期値*/null,

                        KAIPAGE_FLG = /*初期値*/null,

                        SHITA_KEISEN_FLG = /*初期値*/ false
                    };

                    sumUdtFusezuHiroi.Add(dojFusezuHiroiConOohari);
                }

                // The C subtotal uses CDkBmSh's thickness and BUI_CD 4.
                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) && dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1)
                {
                    calcSikiStr = "C*" + (listXMLDKEnv.CDkBmSh.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                    UdtDokojiHiroi dojFusezuHiroiConKohari = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = /*無効な値*/null,
                        HYOJI_JUN = sumUdtFusezuHiroi.Count(),

                        NM = STR_KOHARI_SUM,

                        CALC_SHIKI = calcSikiStr,
                        TOTAL_SHIJI_S = /*無効な値*/null,
                        TOTAL_SHIJI_E = /*無効な値*/null,

                        MEMORY_KIGO = /*初期値*/null,

                        ZOKUSEI = /*初期値*/null,

                        CALC_KEKA = /*無効な値*/null,

                        ROW_TOTAL = /*無効な値*/null,

                        TANI_NM = stTANI_RYUBEI,

                        BUI_CD = 4,

                        KAMOKU_CD = /*初期値*/null,

                        KAIPAGE_FLG = /*初期値*/null,

                        SHITA_KEISEN_FLG = /*初期値*/ false
                    };

                    sumUdtFusezuHiroi.Add(dojFusezuHiroiConKohari);
                }

                // The D subtotal uses CDkBFlr's thickness and BUI_CD 2, so BUI_CD values do not
                // follow the letter order.
                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン礎版) && dicDokojiHiroi[RCjigyo.捨コン礎版].Count() > 1)
                {
                    calcSikiStr = "D*" + (listXMLDKEnv.CDkBFlr.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                    UdtDokojiHiroi dojFusezuHiroiConSoban = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = /*無効な値*/null,
                        HYOJI_JUN = sumUdtFusezuHiroi.Count(),

                        NM = STR_SOBAN_SUM,

                        CALC_SHIKI = calcSikiStr,
                        TOTAL_SHIJI_S = /*無効な値*/null,
                        TOTAL_SHIJI_E = /*無効な値*/null,

                        MEMORY_KIGO = /*初期値*/null,

                        ZOKUSEI = /*初期値*/null,

                        CALC_KEKA = /*無効な値*/null,

                        ROW_TOTAL = /*無効な値*/null,

                        TANI_NM = stTANI_RYUBEI,

                        BUI_CD = 2,

                        KAMOKU_CD = /*初期値*/null,

                        KAIPAGE_FLG = /*初期値*/null,

                        SHITA_KEISEN_FLG = /*初期値*/ false
                    };

                    sumUdtFusezuHiroi.Add(dojFusezuHiroiConSoban);
                }

                // The E subtotal uses CDkEthFlr's thickness and BUI_CD 9.
                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン土間) && dicDokojiHiroi[RCjigyo.捨コン土間].Count() > 1)
                {
                    calcSikiStr = "E*" + (listXMLDKEnv.CDkEthFlr.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                    UdtDokojiHiroi dojFusezuHiroiConDoma = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = /*無効な値*/null,
                        HYOJI_JUN = sumUdtFusezuHiroi.Count(),

                        NM = STR_DOMA_SUM,

                        CALC_SHIKI = calcSikiStr,
                        TOTAL_SHIJI_S = /*無効な値*/null,
                        TOTAL_SHIJI_E = /*無効な値*/null,

                        MEMORY_KIGO = /*初期値*/null,

                        ZOKUSEI = /*初期値*/null,

                        CALC_KEKA = /*無効な値*/null,

                        ROW_TOTAL = /*無効な値*/null,

                        TANI_NM = stTANI_RYUBEI,

                        BUI_CD = 9,

                        KAMOKU_CD = /*初期値*/null,

                        KAIPAGE_FLG = /*初期値*/null,

                        SHITA_KEISEN_FLG = /*初期値*/ false
                    };

                    sumUdtFusezuHiroi.Add(dojFusezuHiroiConDoma);
                }

                // Called with -1 between the subtotal rows and the total row, even when no
                // subtotal qualified and the list is still empty. It takes the list by ref, and
                // the -1 here versus 0 at the end is the only difference between the two calls.
                addEmptyRow(ref sumUdtFusezuHiroi, -1);

                // The subtotal loop left its last term in calcSikiStr, for example an "E*"
                // expression. Without this reset, the IsNullOrEmpty tests below would treat that
                // leftover as an earlier term, and the total would start with it.
                calcSikiStr = null;
                // This total expression is built exactly as in the total-only branch above. Any
                // change to term selection, order or formatting has to be made in both copies to
                // keep the two layouts consistent.
                if (listXMLDKEnv.CDkFnd.dConcThk == listXMLDKEnv.CDkAFnd.dConcThk
                    && listXMLDKEnv.CDkFnd.dConcThk == listXMLDKEnv.CDkBmLg.dConcThk
                    && listXMLDKEnv.CDkFnd.dConcThk == listXMLDKEnv.CDkBmSh.dConcThk
                    && listXMLDKEnv.CDkFnd.dConcThk == listXMLDKEnv.CDkBFlr.dConcThk
                    && listXMLDKEnv.CDkFnd.dConcThk == listXMLDKEnv.CDkEthFlr.dConcThk)
                {
                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) && dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1)
                    {
                        calcSikiStr = "A";
                    }

                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) && dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            calcSikiStr = stAR;
                        }
                        else
                        {
                            calcSikiStr += "+AR";
                        }
                    }

                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) && dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            calcSikiStr = "B";
                        }
                        else
                        {
                            calcSikiStr += "+B";
                        }
                    }

                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) && dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            calcSikiStr = "C";
                        }
                        else
                        {
                            calcSikiStr += "+C";
                        }
                    }

                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン礎版) && dicDokojiHiroi[RCjigyo.捨コン礎版].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            calcSikiStr = "D";
                        }
                        else
                        {
                            calcSikiStr += "+D";
                        }
                    }

                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン土間) && dicDokojiHiroi[RCjigyo.捨コン土間].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            calcSikiStr = "E";
                        }
                        else
                        {
                            calcSikiStr += "+E";
                        }
                    }

                    // As above, the parentheses let the single shared factor multiply the whole
                    // sum of letters.
                    calcSikiStr = "(" + calcSikiStr + ")";
                    calcSikiStr = calcSikiStr + "*" + (listXMLDKEnv.CDkFnd.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                }
                else
                {
                    // Each term gets its own factor, using the same letter-to-thickness pairing as
                    // the subtotal rows. So the total expression is the subtotal expressions
                    // joined with "+".
                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) && dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1)
                    {
                        calcSikiStr = "A*" + (listXMLDKEnv.CDkFnd.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                    }

                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) && dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            calcSikiStr = "AR*" + (listXMLDKEnv.CDkAFnd.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            calcSikiStr = calcSikiStr + "+AR*" + (listXMLDKEnv.CDkAFnd.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                    }

                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) && dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            calcSikiStr = "B*" + (listXMLDKEnv.CDkBmLg.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            calcSikiStr = calcSikiStr + "+B*" + (listXMLDKEnv.CDkBmLg.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                    }

                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) && dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            calcSikiStr = "C*" + (listXMLDKEnv.CDkBmSh.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            calcSikiStr = calcSikiStr + "+C*" + (listXMLDKEnv.CDkBmSh.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                    }

                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン礎版) && dicDokojiHiroi[RCjigyo.捨コン礎版].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            calcSikiStr = "D*" + (listXMLDKEnv.CDkBFlr.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            calcSikiStr = calcSikiStr + "+D*" + (listXMLDKEnv.CDkBFlr.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                    }

                    if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン土間) && dicDokojiHiroi[RCjigyo.捨コン土間].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(calcSikiStr))
                        {
                            calcSikiStr = "E*" + (listXMLDKEnv.CDkEthFlr.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            calcSikiStr = calcSikiStr + "+E*" + (listXMLDKEnv.CDkEthFlr.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                    }
                }

                // Same fields as the total-only row. Its HYOJI_JUN is the list Count after the
                // subtotals and the addEmptyRow(-1) call, so it follows them in display order.
                UdtDokojiHiroi dojFusezuHiroiConEquSum = new UdtDokojiHiroi
                {
                    DOKOJI_KEY = /*無効な値*/null,
                    HYOJI_JUN = sumUdtFusezuHiroi.Count(),

                    NM = STR_SUTECON_SUM,

                    CALC_SHIKI = calcSikiStr,
                    TOTAL_SHIJI_S = /*無効な値*/null,
                    TOTAL_SHIJI_E = /*無効な値*/null,

                    MEMORY_KIGO = stEQUAL_SZ,

                    ZOKUSEI = /*初期値*/null,

                    CALC_KEKA = /*無効な値*/null,

                    ROW_TOTAL = /*無効な値*/null,

                    TANI_NM = stTANI_RYUBEI,

                    BUI_CD = /*無効な値*/null,

                    KAMOKU_CD = "30",

                    KAIPAGE_FLG = /*初期値*/null,

                    SHITA_KEISEN_FLG = /*初期値*/ false
                };

                sumUdtFusezuHiroi.Add(dojFusezuHiroiConEquSum);
            }
            
            // Both branches always add a grand-total row before reaching here, so the count is at
            // least one and the trailing addEmptyRow(…, 0) call runs every time.
            if (sumUdtFusezuHiroi.Count() > 0)
            {
                // Passes 0 rather than the -1 used before the total row, so the same helper is
                // asked for a different variant at the end of the list.
                addEmptyRow(ref sumUdtFusezuHiroi, 0);
            }

            // The indexer adds the key or replaces its whole list, so rows from any earlier run
            // under 捨コン計作成 are discarded, not merged.
            dicDokojiHiroi[RCjigyo.捨コン計作成] = sumUdtFusezuHiroi;

            // Reached on every path that found the option object, whether or not any category
            // qualified.
            return true;
        }
        #endregion
    }
}
