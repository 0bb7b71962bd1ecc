/*
 * Builds the quantity take-off rows for deleted isolated footings, either for the
 * blinding-concrete part or, for any other part code, the gravel part. For each delete entry that
 * matches a normal footing by ID, it looks up that footing's section index, derives a plan width
 * and length, and writes an area formula row and a perimeter formula row. The two row lists are
 * stored in dicDokojiHiroi_TMP under the deleted-footing and deleted-footing formwork keys only
 * when the whole loop completes. Any early return false leaves those two dictionary entries as
 * they were.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using K_RC_SERVER.Base;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_CAD_CLIENT_LIB.CEnv;
using K_RC_CAD_CLIENT_LIB.CCalculation;

namespace K_RC_SERVER.Calc
{
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        /// <summary>
        /// Returns false when there are no delete entries, when a gravel thickness count is 0 or 27
        /// and above, or when a footing needing a computed size has no index row; otherwise true.
        /// </summary>
        private bool inputDelDokuritsuKiso(RCjigyo prmBui)
        {
            #region 変数
            // Rows for the area (X*Y) formulas, later stored under the deleted-footing key; the
            // list index doubles as HYOJI_JUN.
            List<UdtDokojiHiroi> dicSyoriRestult1 = new List<UdtDokojiHiroi>();
            // Rows for the perimeter formulas, later stored under the deleted-footing formwork
            // key, kept in step with the first list.
            List<UdtDokojiHiroi> dicSyoriRestult2 = new List<UdtDokojiHiroi>();

            string strTMP = null;
            string strCalcShiki = null;
            string agariTMP = null;
            string zokusei = null;

            bool RtnVal = true;
            #endregion
            // An empty delete list returns false before either list is stored, so the dictionary
            // keeps any earlier rows.
            if (listXMLDokuritsuKisoDelete.Count() == 0)
            {
                return false;
            }

            UdtDokuritsuKisoListIndex dojReadDokojiFusezuWk2;
            foreach (CDelFnd item in listXMLDokuritsuKisoDelete)
            {
                #region 変数初期化
                decimal dKAKAKU_XHANKEI = 0; //短辺
                decimal dKAKAKU_YHANKEI = 0; //長辺
                decimal WK_dKABEN_RANOKEI_TMP;

                #endregion

                // Delete entries whose lID has no matching normal footing are skipped and add no
                // row, so HYOJI_JUN stays contiguous over the rows that are written.
                CFnd WK_Out_Data = listXMLNormalDokuritsuKiso.Where(y => y.lID == item.lID).FirstOrDefault();
                if (WK_Out_Data != null)
                {
                    #region インデックスデータ検索
                    // The index row is found by the floor sequence from getKaiSEQ plus the
                    // footing's mark; FirstOrDefault gives null when nothing matches, which only
                    // matters in the computed-size branch below.
                    int WK_tmp_KaiSeq = getKaiSEQ(WK_Out_Data.cVfloor);

                    dojReadDokojiFusezuWk2 = dojReadDokojiFusezuData.DokuritsuKisoListIndex
                        .Where(ind => ind.KAI_SEQ == WK_tmp_KaiSeq
                        && ind.KIGO == WK_Out_Data.cSpMark).FirstOrDefault();

                    WK_tmp_KaiSeq = getKaiSEQ(WK_Out_Data.cVfloor);

                    UdtDokuritsuKisoListIndex WK_DataIndex = dojReadDokojiFusezuData.DokuritsuKisoListIndex
                        .Where(ind => ind.KAI_SEQ == WK_tmp_KaiSeq
                        && ind.KIGO == WK_Out_Data.cSpMark).FirstOrDefault();
                    #endregion

                    //捨コン
                    if (prmBui == RCjigyo.捨コン)
                    {
                        decimal WK_dKABEN_RANOKEI_TMP_sute = new decimal(0);
                        // The blinding thickness comes from the footing environment and is divided
                        // by 1000 below, so a thickness of 50 gives 0.05 before formatting.
                        WK_dKABEN_RANOKEI_TMP_sute = (decimal)listXMLDKEnv.CDkFnd.dConcThk;
                       
                        //摘要 の設定
                        if (dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[0] >= 1
                            && dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[0] <= 26
                            && WK_dKABEN_RANOKEI_TMP_sute != 0)
                        {
                            //単価記号 -俗称Ａ～Ｚ
                            zokusei = "A" + (WK_dKABEN_RANOKEI_TMP_sute / 1000.0m).ToString(stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            zokusei = null;
                        }
                    }
                    else
                    {
                        decimal WK_dKABEN_RANOKEI_TMP_jyari = new decimal(0);
                        WK_dKABEN_RANOKEI_TMP_jyari = (decimal)listXMLDKEnv.CDkFnd.dGravelThk;//砂利
                        // A gravel count of 0, or 27 and above, returns false at once and abandons
                        // every row built so far; a negative count passes this test but fails the
                        // inner one and just gets a null attribute.
                        if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[0] != 0
                            && dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[0] < 27)
                        {
                            if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[0] >= 1
                                && dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[0] <= 26
                                && WK_dKABEN_RANOKEI_TMP_jyari != 0)
                            {
                                //単価記号 -俗称Ａ～Ｚ
                                zokusei = stJA + (WK_dKABEN_RANOKEI_TMP_jyari / 1000.0m).ToString(stFORMAT_KEISAN_RESULT);
                            }
                            else
                            {
                                zokusei = null;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    // The row name is the LeftB results for the X and Y grid names, each taken
                    // with 6, joined by a space and padded to at least 12 characters. It then gets
                    // four leading spaces and is followed by "  F" and the footing mark; both rows
                    // of a footing share this name.
                    strTMP = LeftB(WK_Out_Data.cXname, 6) + " " + LeftB(WK_Out_Data.cYname, 6);
                    strTMP = strTMP.PadRight(12);

                    strTMP = "    " + strTMP + "  F" + WK_Out_Data.cSpMark;

                    //数量計算
                    if (listXMLRappleOutPut.Where(y => y.cFndMark[0] == "F"
                        && y.cFndMark[1] == WK_Out_Data.cSpMark
                        && y.dH > 0d).Count() > 0)
                    {
                        strCalcShiki = "0";
                        agariTMP = "0";
                    }
                    else
                    {
                        dKAKAKU_XHANKEI = 0;
                        dKAKAKU_YHANKEI = 0;
                        // Here a missing index row is fatal: the method returns false and nothing
                        // is stored.
                        if (WK_DataIndex == null)
                        {
                            return false;
                        }
                        // The shape code picks how the plan size is derived; every computed side
                        // gets twice dOutW divided by 1000 added, so dOutW 100 adds 0.2.
                        switch (WK_DataIndex.KEIJO_KBN)
                        {
                            // Plain shape: the sides are the short and long section sizes, a null
                            // side counting as 0; short 1.5, long 2.0 and dOutW 100 give 1.7 and
                            // 2.2.
                            case " ":
                                if (WK_DataIndex.DANMEN_TANPEN_1_METER == null)
                                {
                                    WK_dKABEN_RANOKEI_TMP = 0;
                                }
                                else
                                {
                                    WK_dKABEN_RANOKEI_TMP =
                                            (decimal)WK_DataIndex.DANMEN_TANPEN_1_METER;
                                }
                                dKAKAKU_XHANKEI = WK_dKABEN_RANOKEI_TMP + (decimal)(item.dOutW * 2) / 1000.0m;
                                if (WK_DataIndex.DANMEN_CHOHEN_1_METER == null)
                                {
                                    WK_dKABEN_RANOKEI_TMP = 0;
                                }
                                else
                                {
                                    WK_dKABEN_RANOKEI_TMP =
                                            (decimal)WK_DataIndex.DANMEN_CHOHEN_1_METER;
                                }
                                dKAKAKU_YHANKEI = WK_dKABEN_RANOKEI_TMP + (decimal)(item.dOutW * 2) / 1000.0m;
                                break;
                            // Shape A uses half the short side for X, so short 1.5 gives 0.75
                            // before the margin; Y is built as in the plain shape.
                            case "A":
                                if (WK_DataIndex.DANMEN_TANPEN_1_METER == null)
                                {
                                    WK_dKABEN_RANOKEI_TMP = 0;
                                }
                                else
                                {
                                    WK_dKABEN_RANOKEI_TMP =
                                        (decimal)WK_DataIndex.DANMEN_TANPEN_1_METER;
                                }
                                dKAKAKU_XHANKEI = (WK_dKABEN_RANOKEI_TMP / 2m) + (decimal)(item.dOutW * 2) / 1000.0m;
                                if (WK_DataIndex.DANMEN_CHOHEN_1_METER == null)
                                {
                                    WK_dKABEN_RANOKEI_TMP = 0;
                                }
                                else
                                {
                                    WK_dKABEN_RANOKEI_TMP =
                                        (decimal)WK_DataIndex.DANMEN_CHOHEN_1_METER;
                                }
                                dKAKAKU_YHANKEI = WK_dKABEN_RANOKEI_TMP + (decimal)(item.dOutW * 2) / 1000.0m;
                                break;
                            case "B":
                                {
                                    // A zero short or long side leaves both sides at 0, because the Y side
                                    // was reset before the switch. The row then gets "0*0"-style
                                    // formulas. The same holds for shapes C to F.
                                    if (WK_DataIndex.DANMEN_TANPEN_1_METER == 0 || WK_DataIndex.DANMEN_CHOHEN_1_METER == 0)
                                    {
                                        dKAKAKU_XHANKEI = 0;
                                        break;
                                    }
                                    // The ?? 0 covers the whole expression, so any null size makes
                                    // the area 0. The zero test above does not catch nulls, since
                                    // a null never equals 0. With T1=2, C1=3, T2=1, C2=1 the area
                                    // is 6 - 0.5*1 = 5.5.
                                    decimal dKABEN_TSUBASAKEI_TMP =
                                        WK_DataIndex.DANMEN_TANPEN_1_METER
                                        * WK_DataIndex.DANMEN_CHOHEN_1_METER
                                        - WK_DataIndex.DANMEN_TANPEN_2_METER / 2
                                        * WK_DataIndex.DANMEN_CHOHEN_2_METER ?? 0;

                                    // X is the area divided by the long side, rounded to 2 places
                                    // away from zero, plus the margin; 5.5/3 gives 1.83, and 2.03
                                    // with dOutW 100. A null long side makes the quotient null, so
                                    // 1 is used.
                                    dKAKAKU_XHANKEI = Math.Round(
                                        (dKABEN_TSUBASAKEI_TMP
                                        / WK_DataIndex.DANMEN_CHOHEN_1_METER) ?? 1,
                                        2, System.MidpointRounding.AwayFromZero) + (decimal)(item.dOutW * 2) / 1000.0m;
                                    // Y is the long side rounded to 2 places, or 1 when it is
                                    // null, plus the margin; C1=3 with dOutW 100 gives 3.2.
                                    dKAKAKU_YHANKEI = Math.Round(
                                        WK_DataIndex.DANMEN_CHOHEN_1_METER ?? 1,
                                        2, System.MidpointRounding.AwayFromZero) + (decimal)(item.dOutW * 2) / 1000.0m;
                                }
                                break;
                            case "C":
                                {
                                    if (WK_DataIndex.DANMEN_TANPEN_1_METER == 0 || WK_DataIndex.DANMEN_CHOHEN_1_METER == 0)
                                    {
                                        dKAKAKU_XHANKEI = 0;
                                        break;
                                    }
                                    // Shape C subtracts T2 times the gap between the long sides,
                                    // halved; with T1=2, C1=3, T2=1, C2=1 the area is 6 - 1*2/2 =
                                    // 5, so X is 1.67 before the margin.
                                    decimal dKABEN_TSUBASAKEI_TMP =
                                        WK_DataIndex.DANMEN_TANPEN_1_METER
                                        * WK_DataIndex.DANMEN_CHOHEN_1_METER
                                        - WK_DataIndex.DANMEN_TANPEN_2_METER
                                        * (WK_DataIndex.DANMEN_CHOHEN_1_METER
                                        - WK_DataIndex.DANMEN_CHOHEN_2_METER) / 2 ?? 0;

                                    // Same equivalent-width rule as shape B, including the null
                                    // fallback to 1 and rounding to 2 places.
                                    dKAKAKU_XHANKEI = Math.Round(
                                        (dKABEN_TSUBASAKEI_TMP
                                         / WK_DataIndex.DANMEN_CHOHEN_1_METER) ?? 1,
                                        2, System.MidpointRounding.AwayFromZero) + (decimal)(item.dOutW * 2) / 1000.0m;
                                    dKAKAKU_YHANKEI = Math.Round(
                                        WK_DataIndex.DANMEN_CHOHEN_1_METER ?? 1,
                                        2, System.MidpointRounding.AwayFromZero) + (decimal)(item.dOutW * 2) / 1000.0m;
                                }
                                break;
                            case "D":
                                {
                                    if (WK_DataIndex.DANMEN_TANPEN_1_METER == 0 || WK_DataIndex.DANMEN_CHOHEN_1_METER == 0)
                                    {
                                        dKAKAKU_XHANKEI = 0;
                                        break;
                                    }
                                    // Shape D sums two parts: (C1+C2)*T2/2 and
                                    // (2*C1-C2)*(T1-T2)/2. With T1=2, C1=3, T2=1, C2=1 that is 2 +
                                    // 2.5 = 4.5, giving X 1.5 before the margin.
                                    decimal dKABEN_TSUBASAKEI_TMP =
                                        (WK_DataIndex.DANMEN_CHOHEN_1_METER
                                        + WK_DataIndex.DANMEN_CHOHEN_2_METER)
                                        * WK_DataIndex.DANMEN_TANPEN_2_METER / 2
                                        + (WK_DataIndex.DANMEN_CHOHEN_1_METER * 2
                                        - WK_DataIndex.DANMEN_CHOHEN_2_METER)
                                        * (WK_DataIndex.DANMEN_TANPEN_1_METER
                                        - WK_DataIndex.DANMEN_TANPEN_2_METER) / 2 ?? 0;

                                    dKAKAKU_XHANKEI = Math.Round(
                                        (dKABEN_TSUBASAKEI_TMP
                                        / WK_DataIndex.DANMEN_CHOHEN_1_METER) ?? 1,
                                        2, System.MidpointRounding.AwayFromZero) + (decimal)(item.dOutW * 2) / 1000.0m;
                                    dKAKAKU_YHANKEI = Math.Round(
                                        WK_DataIndex.DANMEN_CHOHEN_1_METER ?? 1,
                                        2, System.MidpointRounding.AwayFromZero) + (decimal)(item.dOutW * 2) / 1000.0m;
                                }
                                break;
                            case "E":
                                {
                                    if (WK_DataIndex.DANMEN_TANPEN_1_METER == 0 || WK_DataIndex.DANMEN_CHOHEN_1_METER == 0)
                                    {
                                        dKAKAKU_XHANKEI = 0;
                                        break;
                                    }
                                    // Shape E takes half the short side times the sum of both long
                                    // sides; with T1=2, C1=3, C2=1 the area is 1*4 = 4, so X is
                                    // 1.33.
                                    decimal dKABEN_TSUBASAKEI_TMP =
                                        WK_DataIndex.DANMEN_TANPEN_1_METER / 2
                                        * (WK_DataIndex.DANMEN_CHOHEN_1_METER
                                        + WK_DataIndex.DANMEN_CHOHEN_2_METER) ?? 0;

                                    dKAKAKU_XHANKEI = Math.Round(
                                        (dKABEN_TSUBASAKEI_TMP
                                        / WK_DataIndex.DANMEN_CHOHEN_1_METER) ?? 1,
                                        2, System.MidpointRounding.AwayFromZero) + (decimal)(item.dOutW * 2) / 1000.0m;
                                    dKAKAKU_YHANKEI = Math.Round(
                                        WK_DataIndex.DANMEN_CHOHEN_1_METER ?? 1,
                                        2, System.MidpointRounding.AwayFromZero) + (decimal)(item.dOutW * 2) / 1000.0m;
                                }
                                break;
                            case "F":
                                {
                                    if (WK_DataIndex.DANMEN_TANPEN_1_METER == 0 || WK_DataIndex.DANMEN_CHOHEN_1_METER == 0)
                                    {
                                        dKAKAKU_XHANKEI = 0;
                                        break;
                                    }
                                    // Shape F adds T1*C1, T1*C2 and T2*(C1-C2)/2; with T1=2, C1=3,
                                    // T2=1, C2=1 that is 6 + 2 + 1 = 9, so X is 3.
                                    decimal dKABEN_TSUBASAKEI_TMP =
                                        WK_DataIndex.DANMEN_TANPEN_1_METER
                                        * WK_DataIndex.DANMEN_CHOHEN_1_METER
                                        + WK_DataIndex.DANMEN_TANPEN_1_METER
                                        * WK_DataIndex.DANMEN_CHOHEN_2_METER
                                        + WK_DataIndex.DANMEN_TANPEN_2_METER
                                        * (WK_DataIndex.DANMEN_CHOHEN_1_METER
                                        - WK_DataIndex.DANMEN_CHOHEN_2_METER) / 2 ?? 0;

                                    dKAKAKU_XHANKEI = Math.Round(
                                        (dKABEN_TSUBASAKEI_TMP
                                        / WK_DataIndex.DANMEN_CHOHEN_1_METER) ?? 1,
                                        2, System.MidpointRounding.AwayFromZero) + (decimal)(item.dOutW * 2) / 1000.0m;
                                    dKAKAKU_YHANKEI = Math.Round(
                                        WK_DataIndex.DANMEN_CHOHEN_1_METER ?? 1,
                                        2, System.MidpointRounding.AwayFromZero) + (decimal)(item.dOutW * 2) / 1000.0m;
                                }
                                break;
                            // An unknown shape code leaves both sides at 0, since Y was reset
                            // before the switch, so the formulas read as zero times zero.
                            default:
                                dKAKAKU_XHANKEI = 0;
                                break;
                        }
                        // The area formula is the text "X*Y" with both sides in stFORMAT_KEISAN;
                        // it stays unevaluated, as CALC_KEKA is left null.
                        strCalcShiki = dKAKAKU_XHANKEI.ToString(stFORMAT_KEISAN) + "*" + dKAKAKU_YHANKEI.ToString(stFORMAT_KEISAN);
                        // The formwork formula is the perimeter "(X+Y)*2", built from the same
                        // formatted sides, for example (1.7+2.2)*2.
                        agariTMP = "(" + dKAKAKU_XHANKEI.ToString(stFORMAT_KEISAN) + "+" + dKAKAKU_YHANKEI.ToString(stFORMAT_KEISAN) + ")*2";
                    }

                    // HYOJI_JUN takes the list count before the add, so rows are numbered 0, 1, 2
                    // in the order the delete entries are met.
                    UdtDokojiHiroi obj1 = new UdtDokojiHiroi()
                        {
                            DOKOJI_KEY = null,
                            HYOJI_JUN = dicSyoriRestult1.Count(),
                            NM = strTMP,
                            CALC_SHIKI = strCalcShiki,
                            TOTAL_SHIJI_S = null,
                            TOTAL_SHIJI_E = null,
                            MEMORY_KIGO = null,
                            ZOKUSEI = zokusei,
                            CALC_KEKA = null,
                            ROW_TOTAL = null,
                            TANI_NM = null,
                            BUI_CD = null,
                            KAMOKU_CD = null,
                            KAIPAGE_FLG = null,
                            SHITA_KEISEN_FLG = false
                        };
                    dicSyoriRestult1.Add(obj1);

                    // The formwork row shares the name and numbering of the area row but never
                    // carries the thickness attribute.
                    UdtDokojiHiroi obj2 = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = dicSyoriRestult2.Count(),
                        NM = strTMP,
                        CALC_SHIKI = agariTMP,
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
                    dicSyoriRestult2.Add(obj2);
                }
            }
            // Both keys are overwritten with new lists, so earlier rows under them are replaced,
            // even with empty lists when no delete entry matched a footing.
            dicDokojiHiroi_TMP[RCjigyo.地業削除独立基礎] = dicSyoriRestult1;
            dicDokojiHiroi_TMP[RCjigyo.地業削除独立基礎型枠] = dicSyoriRestult2;

            // RtnVal is never changed, so reaching this point always returns true.
            return RtnVal;
        }
    }
}
