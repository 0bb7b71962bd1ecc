/*
 * Builds the gravel total rows for the earthwork takeoff: one formula row for the foundation and
 * one for the slab, and, when the option asks for them, a subtotal row for each foundation part
 * first. It reads the rows already grouped in dicDokojiHiroi to decide which parts (A, AR, B, C,
 * D, E) take part, and reads the gravel thickness of each part from listXMLDKEnv to build the
 * multipliers. Rows collect in a local list, each getting HYOJI_JUN from the list's count just
 * before it is added. The finished list is stored back into dicDokojiHiroi under RCjigyo.砂利計作成.
 * The returned pair tells the caller whether a foundation row and a slab row were written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 土工事伏図取込：P070
    /// </summary>
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        /// <summary>
        /// 砂利計作成
        /// </summary>
        /// <returns>Item1:基礎に記載したか、Item2:土間に記載したか</returns>
        private Tuple<bool, bool> createJyariJigyoSum()
        {
            // Rows are appended in display order. Every HYOJI_JUN below is read from this list's
            // Count() just before its own Add, so the first row gets 0, the next 1, and so on.
            var lstDokojiHiroi = new List<UdtDokojiHiroi>();

            // The option object is required. Without it nothing is built, and the dictionary is
            // left exactly as it was.
            UdtDokojiOption dokojiOption = null;
            if (this.dojReadDokojiFusezuData.DokojiOption != null)
            {
                dokojiOption = this.dojReadDokojiFusezuData.DokojiOption;
            }
            else
            {
                // This early return is the only path that reports false. Both branches below set
                // both flags to true.
                return new Tuple<bool, bool>(false, false);
            }

            // Both stay null until some part qualifies, and a null formula is still written into
            // its row's CALC_SHIKI.
            string strGrvKei = null; //基礎の砂利計算式
            string strGrvDomaKei = null; //土間の砂利計算式

            // These are set only after the matching row has been added to the list, so they report
            // rows actually written.
            bool blnBsRows = false;
            bool blnSbRows = false;

            //地業計非表示の有無で切替
            if (dokojiOption.JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG == false)
            {
                //※捨コン独立基礎厚.AR,B,C,D,E地業厚が全て同じ(未入力はDに入っているので空白にはならない)
                if (listXMLDKEnv.CDkFnd.dGravelThk == listXMLDKEnv.CDkAFnd.dGravelThk &&
                listXMLDKEnv.CDkFnd.dGravelThk == listXMLDKEnv.CDkBmLg.dGravelThk &&
                listXMLDKEnv.CDkFnd.dGravelThk == listXMLDKEnv.CDkBmSh.dGravelThk &&
                listXMLDKEnv.CDkFnd.dGravelThk == listXMLDKEnv.CDkBFlr.dGravelThk &&
                listXMLDKEnv.CDkFnd.dGravelThk == listXMLDKEnv.CDkEthFlr.dGravelThk)
                {
                    //捨コン：独立基礎[A]が２つ以上あったら「A」を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1)
                    {
                        // A part counts only when its entry in dicDokojiHiroi holds more than one
                        // item; an entry with one item is skipped. In this equal-thickness form
                        // the letters are only collected here, and the shared thickness is applied
                        // once at the end.
                        strGrvKei = "A";
                    }

                    //捨コン：連続基礎[A二・地]が２つ以上あったら「ARを連結」 を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1)
                    {
                        // An empty formula means this is the first term, so no "+" separator goes
                        // in front of it. Every later block follows the same first-term rule.
                        if (string.IsNullOrEmpty(strGrvKei))
                        {
                            // The first continuous-footing term takes the class constant stAR.
                            // When it follows another term, the literal "+AR" is appended instead.
                            strGrvKei = stAR;
                        }
                        else
                        {
                            strGrvKei += "+AR";
                        }
                    }

                    //捨コン：基礎大梁[B]が２つ以上あったら「Bを連結」を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(strGrvKei))
                        {
                            strGrvKei = "B";
                        }
                        else
                        {
                            strGrvKei += "+B";
                        }
                    }

                    //捨コン：小梁[C]が２つ以上あったら「Cを連結」を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(strGrvKei))
                        {
                            strGrvKei = "C";
                        }
                        else
                        {
                            strGrvKei += "+C";
                        }
                    }

                    //捨コン：礎版[D]が２つ以上あったら「Dを連結」 を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン礎版) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン礎版].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(strGrvKei))
                        {
                            strGrvKei = "D";
                        }
                        else
                        {
                            strGrvKei += "+D";
                        }
                    }

                    // Thickness is applied only when at least one part qualified, so a formula
                    // with no parts stays null rather than becoming "()*…".
                    if (!string.IsNullOrEmpty(strGrvKei))
                    {
                        strGrvKei = "(" + strGrvKei + ")";
                        // Every thickness was just shown to be equal, so CDkFnd's value stands for
                        // all of them. Example: with A and B qualifying and a thickness of 100,
                        // the stored value / 1000d gives 0.1, and the formula becomes "(A+B)*"
                        // plus 0.1 formatted with stFORMAT_KEISAN_RESULT.
                        strGrvKei += "*" + (listXMLDKEnv.CDkFnd.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                    }

                }
                else
                {
                    //捨コン：独立基礎[A]が２つ以上あったら「A*地1(m)」を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1)
                    {
                        // Thicknesses differ here, so each term carries its own thickness divided
                        // by 1000. Example: A at 50 and B at 100 give "A*0.05+B*0.1" (each number
                        // formatted with stFORMAT_KEISAN_RESULT). The slab's thickness is part of
                        // the equality test, but E never enters this foundation formula. A slab
                        // thickness that differs on its own is still enough to pick this per-term
                        // form.
                        strGrvKei = "A*" + (listXMLDKEnv.CDkFnd.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                    }

                    //捨コン：連続基礎[A二・地]が２つ以上あったら「AR*地2(m)を連結」 を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(strGrvKei))
                        {
                            // Continuous footings take their thickness from CDkAFnd, not CDkFnd.
                            strGrvKei = "AR*" + (listXMLDKEnv.CDkAFnd.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            strGrvKei += "+AR*" + (listXMLDKEnv.CDkAFnd.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                        }
                    }

                    //捨コン：基礎大梁[B]が２つ以上あったら「B*地3(m)を連結」を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(strGrvKei))
                        {
                            // Main foundation beams take their thickness from CDkBmLg.
                            strGrvKei = "B*" + (listXMLDKEnv.CDkBmLg.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            strGrvKei += "+B*" + (listXMLDKEnv.CDkBmLg.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                        }
                    }

                    //捨コン：小梁[C]が２つ以上あったら「C*地4(m)を連結」を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(strGrvKei))
                        {
                            // Foundation small beams take their thickness from CDkBmSh.
                            strGrvKei = "C*" + (listXMLDKEnv.CDkBmSh.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            strGrvKei += "+C*" + (listXMLDKEnv.CDkBmSh.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                        }
                    }

                    //捨コン：礎版[D]が２つ以上あったら「D*地5(m)を連結」 を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン礎版) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン礎版].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(strGrvKei))
                        {
                            // The slab base (礎版, D) takes its thickness from CDkBFlr.
                            strGrvKei = "D*" + (listXMLDKEnv.CDkBFlr.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            strGrvKei += "+D*" + (listXMLDKEnv.CDkBFlr.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                        }
                    }
                }

                // The foundation total row is added whether or not any part qualified, so
                // CALC_SHIKI may be null. It is tagged with the memory symbol stEQUAL_JF and
                // subject code "30", and HYOJI_JUN is 0 because the list is still empty.
                var udt = new UdtDokojiHiroi
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = lstDokojiHiroi.Count(),
                    NM = STR_JYARIJIGYO_KISO_SUM,
                    CALC_SHIKI = strGrvKei,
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
                };
                lstDokojiHiroi.Add(udt);
                // Set once the row is in the list, whatever the formula held.
                blnBsRows = true; //基礎に記載

                //土間
                //捨コン：土間[E]が２つ以上あったら「E*地(m)」を記載
                if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン土間) &&
                    this.dicDokojiHiroi[RCjigyo.捨コン土間].Count() > 1)
                {
                    // The slab uses only E with CDkEthFlr's thickness, and it is never grouped
                    // with the foundation letters.
                    strGrvDomaKei = "E*" + (listXMLDKEnv.CDkEthFlr.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                }

                // The slab total row follows the foundation row with HYOJI_JUN 1 and memory symbol
                // stEQUAL_JD. Like the foundation row, it is written even when no slab entry
                // qualified.
                var udtSb = new UdtDokojiHiroi
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = lstDokojiHiroi.Count(),
                    NM = STR_JYARIJIGYO_DOMA_SUM,
                    CALC_SHIKI = strGrvDomaKei,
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
                };
                lstDokojiHiroi.Add(udtSb);
                // On this path the list ends with exactly these two rows.
                blnSbRows = true; //土間に記載
            }
            else
            {
                //捨コン：独立基礎[A]が２つ以上あったら「A*地1(m)」を記載
                if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) &&
                    this.dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1)
                {
                    // In the subtotal mode strGrvKei is reused as a scratch value for each part's
                    // row. It is overwritten part by part, which is why it is reset before the
                    // foundation total is built.
                    strGrvKei = "A*" + (listXMLDKEnv.CDkFnd.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                    //地業計(独立基礎)の出力
                    var udtKisoKei = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = lstDokojiHiroi.Count(),
                        NM = STR_DOKURITSU_SUM,
                        CALC_SHIKI = strGrvKei,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = 1,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    // Each subtotal row is added straight after its formula is built, so its
                    // HYOJI_JUN follows the number of rows written so far.
                    lstDokojiHiroi.Add(udtKisoKei);
                }

                //捨コン：連続基礎[A二・地]が２つ以上あったら「AR*地2(m)」を記載
                if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) &&
                    this.dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1)
                {
                    // Continuous footings share BUI_CD 1 with independent footings, but their
                    // thickness comes from CDkAFnd.
                    strGrvKei = "AR*" + (listXMLDKEnv.CDkAFnd.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                    //地業計(連続基礎)の出力
                    var udtRensokuKei = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = lstDokojiHiroi.Count(),
                        NM = STR_RENZOKU_SUM,
                        CALC_SHIKI = strGrvKei,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = 1,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    lstDokojiHiroi.Add(udtRensokuKei);
                }

                //捨コン：基礎大梁[B]が２つ以上あったら「B*地3(m)」を記載
                if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) &&
                    this.dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1)
                {

                    // Main beams get BUI_CD 3 with the CDkBmLg thickness.
                    strGrvKei = "B*" + (listXMLDKEnv.CDkBmLg.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                    var udtDaiharKei = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = lstDokojiHiroi.Count(),
                        NM = STR_OOHARI_SUM,
                        CALC_SHIKI = strGrvKei,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = 3,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    // The row order stays fixed as A, AR, B, C, D, E, whichever parts are absent.
                    lstDokojiHiroi.Add(udtDaiharKei);
                }

                //捨コン：小梁[C]が２つ以上あったら「C*地4(m)」を記載
                if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) &&
                    this.dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1)
                {
                    // Small beams get BUI_CD 4 with the CDkBmSh thickness.
                    strGrvKei = "C*" + (listXMLDKEnv.CDkBmSh.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);

                    var udtKoharKei = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = lstDokojiHiroi.Count(),
                        NM = STR_KOHARI_SUM,
                        CALC_SHIKI = strGrvKei,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = 4,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    lstDokojiHiroi.Add(udtKoharKei);
                }

                //捨コン：礎版[D]が２つ以上あったら「D*地5(m)」を記載
                if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン礎版) &&
                    this.dicDokojiHiroi[RCjigyo.捨コン礎版].Count() > 1)
                {
                    // The slab base gets BUI_CD 2 with the CDkBFlr thickness, so BUI_CD numbers do
                    // not follow the row order.
                    strGrvKei = "D*" + (listXMLDKEnv.CDkBFlr.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                    var udtSobanKei = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = lstDokojiHiroi.Count(),
                        NM = STR_SOBAN_SUM,
                        CALC_SHIKI = strGrvKei,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = 2,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    lstDokojiHiroi.Add(udtSobanKei);
                }
                //捨コン：土間[E]が２つ以上あったら「E*地(m)」を記載
                if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン土間) &&
                    this.dicDokojiHiroi[RCjigyo.捨コン土間].Count() > 1)
                {
                    // The slab subtotal uses BUI_CD 9 and the CDkEthFlr thickness.
                    strGrvKei = "E*" + (listXMLDKEnv.CDkEthFlr.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                    // The formula is copied out here because strGrvKei is cleared before the
                    // foundation total is built. The slab total row further down reads this copy.
                    strGrvDomaKei = strGrvKei; //土間の砂利計に使用

                    //地業計(土間コン)の出力
                    var udtDomaKei = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = lstDokojiHiroi.Count(),
                        NM = STR_DOMA_SUM,
                        CALC_SHIKI = strGrvKei,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = 9,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    // HYOJI_JUN for rows added after this point also counts whatever addEmptyRow
                    // appends to the list.
                    lstDokojiHiroi.Add(udtDomaKei);
                }

                //空行入れる
                addEmptyRow(ref lstDokojiHiroi, -1);

                //砂利計(基礎)
                strGrvKei = null; //初期化
                //※捨コン・独立・AR,B,C,D,E地業厚が全て同じ(未入力はDに入っているので空白にはならない)
                if (listXMLDKEnv.CDkFnd.dGravelThk == listXMLDKEnv.CDkAFnd.dGravelThk &&
                listXMLDKEnv.CDkFnd.dGravelThk == listXMLDKEnv.CDkBmLg.dGravelThk &&
                listXMLDKEnv.CDkFnd.dGravelThk == listXMLDKEnv.CDkBmSh.dGravelThk &&
                listXMLDKEnv.CDkFnd.dGravelThk == listXMLDKEnv.CDkBFlr.dGravelThk &&
                listXMLDKEnv.CDkFnd.dGravelThk == listXMLDKEnv.CDkEthFlr.dGravelThk)
                {
                    //捨コン：独立基礎[A]が２つ以上あったら「A」を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1)
                    {
                        // strGrvKei was cleared just before this block, so the foundation total
                        // starts from the first qualifying part. Otherwise it would be appended to
                        // the last subtotal formula left over from the loop above. From here the
                        // build matches the one used when no subtotal rows are made.
                        strGrvKei = "A";
                    }

                    //捨コン：連続基礎[A二・地]が２つ以上あったら「ARを連結」 を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1)
                    {
                        // As in the other branch, the first continuous-footing term uses stAR, and
                        // a later one uses the literal "+AR".
                        if (string.IsNullOrEmpty(strGrvKei))
                        {
                            strGrvKei = stAR;
                        }
                        else
                        {
                            strGrvKei += "+AR";
                        }
                    }

                    //捨コン：基礎大梁[B]が２つ以上あったら「Bを連結」を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(strGrvKei))
                        {
                            strGrvKei = "B";
                        }
                        else
                        {
                            strGrvKei += "+B";
                        }
                    }

                    //捨コン：小梁[C]が２つ以上あったら「Cを連結」を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(strGrvKei))
                        {
                            strGrvKei = "C";
                        }
                        else
                        {
                            strGrvKei += "+C";
                        }
                    }

                    //捨コン：礎版[D]が２つ以上あったら「Dを連結」 を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン礎版) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン礎版].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(strGrvKei))
                        {
                            strGrvKei = "D";
                        }
                        else
                        {
                            strGrvKei += "+D";
                        }
                    }

                    // Example: with AR, C and D qualifying and a shared thickness of 150, the
                    // formula becomes "(" + stAR + "+C+D)*" plus 0.15 formatted.
                    if (!string.IsNullOrEmpty(strGrvKei))
                    {
                        strGrvKei = "(" + strGrvKei + ")";
                        strGrvKei += "*" + (listXMLDKEnv.CDkFnd.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                    }
                    else
                    {
                        // This keeps an empty formula stored as null rather than an empty string,
                        // matching what the other branch leaves when nothing qualifies.
                        strGrvKei = null;
                    }

                }
                else
                {
                    //捨コン：独立基礎[A]が２つ以上あったら「A*地1(m)」を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1)
                    {
                        // Per-term form for unequal thicknesses, using the same part-to-thickness
                        // mapping as the subtotal rows above.
                        strGrvKei = "A*" + (listXMLDKEnv.CDkFnd.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                    }

                    //捨コン：連続基礎[A二・地]が２つ以上あったら「AR*地2(m)を連結」 を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(strGrvKei))
                        {
                            strGrvKei = "AR*" + (listXMLDKEnv.CDkAFnd.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            strGrvKei += "+AR*" + (listXMLDKEnv.CDkAFnd.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                        }
                    }

                    //捨コン：基礎大梁[B]が２つ以上あったら「B*地3(m)を連結」を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(strGrvKei))
                        {
                            strGrvKei = "B*" + (listXMLDKEnv.CDkBmLg.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            strGrvKei += "+B*" + (listXMLDKEnv.CDkBmLg.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                        }
                    }

                    //捨コン：小梁[C]が２つ以上あったら「C*地4(m)を連結」を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(strGrvKei))
                        {
                            strGrvKei = "C*" + (listXMLDKEnv.CDkBmSh.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            strGrvKei += "+C*" + (listXMLDKEnv.CDkBmSh.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                        }
                    }

                    //捨コン：礎版[D]が２つ以上あったら「D*地5(m)を連結」 を記載
                    if (this.dicDokojiHiroi.ContainsKey(RCjigyo.捨コン礎版) &&
                        this.dicDokojiHiroi[RCjigyo.捨コン礎版].Count() > 1)
                    {
                        if (string.IsNullOrEmpty(strGrvKei))
                        {
                            strGrvKei = "D*" + (listXMLDKEnv.CDkBFlr.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            strGrvKei += "+D*" + (listXMLDKEnv.CDkBFlr.dGravelThk / 1000d).ToString(this.stFORMAT_KEISAN_RESULT);
                        }
                    }
                }

                //科目別・部位合計計(基礎)
                var udtKisoSum = new UdtDokojiHiroi
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = lstDokojiHiroi.Count(),
                    NM = STR_JYARIJIGYO_KISO_SUM,
                    CALC_SHIKI = strGrvKei,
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
                };
                // It is written even when strGrvKei is null because no foundation part qualified.
                lstDokojiHiroi.Add(udtKisoSum);
                blnBsRows = true; //基礎に記載

                //科目別・部位合計計(土間)
                var udtDomaSum = new UdtDokojiHiroi
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = lstDokojiHiroi.Count(),
                    NM = STR_JYARIJIGYO_DOMA_SUM,
                    CALC_SHIKI = strGrvDomaKei,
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
                };
                lstDokojiHiroi.Add(udtDomaSum);
                // On this path the list ends with the foundation total followed by the slab total.
                blnSbRows = true; //土間に記載
            }

            // The indexer adds the entry or replaces any earlier list stored under this key, so
            // calling the method again swaps in a freshly built list instead of adding to the old
            // one.
            this.dicDokojiHiroi[RCjigyo.砂利計作成] = lstDokojiHiroi;
            // Once the option is present, both values are always true, because both branches add
            // both total rows unconditionally.
            return new Tuple<bool, bool>(blnBsRows, blnSbRows);
        }
    }
}
