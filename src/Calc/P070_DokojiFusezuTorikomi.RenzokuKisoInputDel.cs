/*
 * Turns continuous-footing records into pairs of takeoff rows and stores them in
 * dicDokojiHiroi_TMP, one row carrying an area formula and the other a perimeter formula.
 * inputJigyoRenzokuKiso_Input reads the footing output entries for the current kutaiId.
 * inputDelRenzokuKiso reads delete entries and pairs each with the normal footing record of the
 * same lID. Both find the footing's index entry by floor sequence (from getKaiSEQ) and mark, build
 * a thickness label for the chosen work type (捨コン, otherwise gravel) and a padded name, and write
 * the formulas in metres from millimetre inputs. Both return false without storing anything when
 * the source list is empty or the gravel count is out of range; on success they replace the
 * dictionary entries under their own keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB;

namespace K_RC_SERVER.Calc
{
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        /// <summary>
        /// 連続基礎データ
        /// </summary>
        /// <returns></returns>
        private bool inputJigyoRenzokuKiso_Input(RCjigyo prmBui)
        {
            // Rows for the area formula and the perimeter formula are built in pairs, so a
            // position in one list refers to the same footing as that position in the other.
            List<UdtDokojiHiroi> tmpListRenzokuKisoKei = new List<UdtDokojiHiroi>();
            List<UdtDokojiHiroi> tmpListRenzokuKisoKaKei = new List<UdtDokojiHiroi>();
            // Stays true; every failure leaves through an early return false, which also skips
            // writing to dicDokojiHiroi_TMP.
            bool isSucceeded = true;
            string NM = null;
            string CALC_SHIKI = null;
            string CALC_SHIKI_2 = null;
            string ZOKUSEI = null;
            // An empty output collection means there is nothing to take off; returning false here
            // leaves any earlier rows under the two keys untouched.
            if (listXMLRenzokuKisoOutput.Count() == 0)
            {
                return false;
            }

            // Only entries for the current kutaiId are read.
            foreach (var tmpKIND in listXMLRenzokuKisoOutput[kutaiId])
            {
                var WK_tmp_KaiSeq = getKaiSEQ(tmpKIND.cVfloor);
                // The index entry must match both the floor sequence and the mark; FirstOrDefault
                // takes the first of several matches and yields null when none match.
                var tmpIND = dojReadDokojiFusezuData.RenzokuKisoListIndex.Where(ind =>
                        ind.KAI_SEQ == WK_tmp_KaiSeq 
                        && ind.KIGO == tmpKIND.cSpMark).FirstOrDefault();

                // A footing with no matching index entry produces no rows at all, so it also takes
                // no HYOJI_JUN number.
                if (tmpIND != null)
                {
                    // The attribute label depends on the work type: 捨コン uses the concrete
                    // thickness and DicSuteConAtsuCnt, anything else uses the gravel thickness and
                    // DicJyariAtsuCnt.
                    if (prmBui == RCjigyo.捨コン)
                    {
                        // The label is set only when the count under key 1 lies in 1..26 and the
                        // thickness is nonzero; otherwise the row gets no label, and unlike the
                        // gravel case the method carries on.
                        if (dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[1] >= 1 &&
                            dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[1] <= 26 &&
                            tmpKIND.dConcThk != 0)
                        {
                            // Thickness in millimetres becomes metres, e.g. 50 becomes 0.05, which
                            // is formatted with stFORMAT_KEISAN_RESULT after the stAR prefix.
                            ZOKUSEI = stAR + ((decimal)tmpKIND.dConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            ZOKUSEI = null;
                        }
                    }
                    else
                    {
                        // For gravel, a count of 0 or 27 and above aborts the whole method with
                        // false and discards rows already built for earlier footings.
                        if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[1] == 0 ||
                            dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[1] >= 27)
                        {
                            return false;
                        }

                        // Past the guard the count is already in 1..26, so only a zero gravel
                        // thickness leaves the label empty.
                        if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[1] >= 1 &&
                            dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[1] <= 26 &&
                            tmpKIND.dGravelThk != 0)
                        {
                            ZOKUSEI = stJAR + ((decimal)tmpKIND.dGravelThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            ZOKUSEI = null;
                        }
                    }

                    // The name column joins the X and Y grid names, each passed through LeftB with
                    // 6, and pads them to 12 characters so the mark lines up; PadRight never
                    // shortens a longer string.
                    string cXnameName = LeftB(tmpKIND.cXname, 6) + " " + LeftB(tmpKIND.cYname, 6);
                    cXnameName = cXnameName.PadRight(12);
                    // The same NM goes on both rows of the pair.
                    NM = "    " + cXnameName + "  F" + tmpKIND.cSpMark;

                    //取込数量が 0 の場合は 「0」 を設定する
                    if (tmpKIND.dConcThk == 0 && tmpKIND.dGravelThk == 0)
                    {
                        // A footing with both thicknesses zero still gets its pair of rows, but
                        // both formulas are fixed to "0" instead of dimensions.
                        CALC_SHIKI = "0";
                        CALC_SHIKI_2 = "0";
                    }
                    else
                    {

                        // hireki is the width across the footing in metres and tateHaba its
                        // length; both add the outside allowance dOutW on each side before
                        // converting from millimetres.
                        decimal hireki = 0;
                        decimal tateHaba = 0;
                        if (tmpIND == null)
                        {
                            return false;
                        }
                        switch (tmpIND.KEIJO_KBN)
                        {
                            case "I":
                            case "J":
                                // dBmW is text; null or empty counts as 0, and decimal.Parse
                                // throws on any other text that is not a number.
                                if (decimal.Parse(String.IsNullOrEmpty(tmpKIND.dBmW) ? "0" : tmpKIND.dBmW) > 0)
                                {
                                    // Example: dAFndW 600, dOutW 100 and dBmW 300 give (600 + 200
                                    // - 300) / 1000 = 0.5 m.
                                    hireki = ((decimal)(tmpKIND.dAFndW + tmpKIND.dOutW * 2) - decimal.Parse(String.IsNullOrEmpty(tmpKIND.dBmW) ? "0" : tmpKIND.dBmW)) / 1000;
                                }
                                else
                                {
                                    // DANMEN_TANPEN_2_METER is already in metres and nullable; if
                                    // it is null the difference is null and the ?? turns hireki
                                    // into 0, not into the unreduced width.
                                    hireki = ((decimal)(tmpKIND.dAFndW + tmpKIND.dOutW * 2) / 1000 - tmpIND.DANMEN_TANPEN_2_METER) ?? 0;
                                }
                                break;

                            default:
                                hireki = (decimal)(tmpKIND.dAFndW + tmpKIND.dOutW * 2) / 1000;
                                break;
                        }

                        // Example: dAFndLen 3000 with dOutW 100 gives 3.2 m, so with the width
                        // above the formula reads 0.5*3.2 in the stFORMAT_KEISAN format.
                        tateHaba = (decimal)(tmpKIND.dAFndLen + tmpKIND.dOutW * 2) / 1000;
                        CALC_SHIKI = hireki.ToString(stFORMAT_KEISAN) + "*" + tateHaba.ToString(stFORMAT_KEISAN);

                        //計報出力の算式には、外回り寸法を加算した後の単位（メートル）での数値が表示されるように修正
                        hireki = (decimal)(tmpKIND.dAFndW + tmpKIND.dOutW * 2) / 1000;
                        // The perimeter formula recomputes the width without the I/J reduction, so
                        // hireki no longer holds the value used in CALC_SHIKI.
                        tateHaba = (decimal)(tmpKIND.dAFndLen + tmpKIND.dOutW * 2) / 1000;
                        // Example: width 600 and length 3000 with dOutW 100 give (0.8+3.2)*2,
                        // formatted with stFORMAT_KEISAN_RESULT rather than the area formula's
                        // stFORMAT_KEISAN.
                        CALC_SHIKI_2 = "(" + hireki.ToString(stFORMAT_KEISAN_RESULT) + "+" + tateHaba.ToString(stFORMAT_KEISAN_RESULT) + ")*2";
                    }

                    // The area row carries the attribute label; HYOJI_JUN is the list size before
                    // the add, so rows are numbered 0, 1, 2 in the order footings are accepted.
                    var tmpListRenzokuKE = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = tmpListRenzokuKisoKei.Count(),
                        NM = NM,
                        CALC_SHIKI = CALC_SHIKI,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = ZOKUSEI,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = null,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    tmpListRenzokuKisoKei.Add(tmpListRenzokuKE);

                    // The perimeter row shares the name and numbering but leaves ZOKUSEI empty.
                    var tmpListRenzokuKAKE = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = tmpListRenzokuKisoKaKei.Count(),
                        NM = NM,
                        CALC_SHIKI = CALC_SHIKI_2,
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
                    tmpListRenzokuKisoKaKei.Add(tmpListRenzokuKAKE);
                }
            }

            // Assigning by key replaces any lists already stored under these two work types
            // instead of appending to them.
            dicDokojiHiroi_TMP[RCjigyo.地業連続基礎] = tmpListRenzokuKisoKei;
            dicDokojiHiroi_TMP[RCjigyo.地業連続基礎型枠] = tmpListRenzokuKisoKaKei;

            // Reached only when the loop finishes, so the result is true here.
            return isSucceeded;
        }

        /// <summary>
        /// 削除連続データ
        /// </summary>
        /// <returns></returns>
        private bool inputDelRenzokuKiso(RCjigyo prmBui)
        {
            // Uses the same paired-row layout as the output method, built here from delete
            // entries.
            List<UdtDokojiHiroi> tmpListRenzokuKisoKei = new List<UdtDokojiHiroi>();
            List<UdtDokojiHiroi> tmpListRenzokuKisoKaKei = new List<UdtDokojiHiroi>();
            string NM = null;
            string CALC_SHIKI_1 = null;
            string CALC_SHIKI_2 = null;
            string ZOKUSEI = null;
            bool isSucceeded = true;
            // An empty delete list returns false and leaves both delete keys in dicDokojiHiroi_TMP
            // untouched.
            if (listXMLRenzokuKisoDelete.Count() == 0)
            {
                return false;
            }

            foreach (var dek in listXMLRenzokuKisoDelete)
            {

                // A delete entry supplies only lID and the allowance dOutW; floor, mark, names,
                // length and beam width come from the normal record with that lID, and a delete
                // entry with no such record produces no rows.
                var WK_Out_Data = listXMLNormalRenzokuKiso.Where(y => y.lID == dek.lID).FirstOrDefault();

                if (WK_Out_Data != null)
                {
                    var WK_tmp_KaiSeq = getKaiSEQ(WK_Out_Data.cVfloor);
                    // WK_Index_FromOut and WK_Index come from identical queries on floor sequence
                    // and mark, so they resolve to the same entry or are both null.
                    var WK_Index_FromOut = dojReadDokojiFusezuData.RenzokuKisoListIndex.Where(ind =>
                            ind.KAI_SEQ == WK_tmp_KaiSeq
                            && ind.KIGO == WK_Out_Data.cSpMark).FirstOrDefault();

                    WK_tmp_KaiSeq = getKaiSEQ(WK_Out_Data.cVfloor);
                    var WK_Index = dojReadDokojiFusezuData.RenzokuKisoListIndex.Where(ind =>
                            ind.KAI_SEQ == WK_tmp_KaiSeq
                            && ind.KIGO == WK_Out_Data.cSpMark).FirstOrDefault();

                    // Thicknesses come from the single listXMLDKEnv.CDkAFnd setting, not from each
                    // footing, so every deleted footing gets the same label.
                    if (prmBui == RCjigyo.捨コン)
                    {
                        decimal ConcThk = new decimal(0);
                        ConcThk = (decimal)listXMLDKEnv.CDkAFnd.dConcThk;

                        if (dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[1] >= 1 &&
                            dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[1] <= 26 &&
                            ConcThk != 0)
                        {
                            ZOKUSEI = stAR + (ConcThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            ZOKUSEI = null;
                        }
                    }
                    else
                    {
                        decimal GravelThk = new decimal(0);
                        GravelThk = (decimal)listXMLDKEnv.CDkAFnd.dGravelThk;

                        // The same gravel count guard as the output method aborts with false and
                        // drops the rows built so far.
                        if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[1] == 0 ||
                            dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[1] >= 27)
                        {
                            return false;
                        }

                        if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[1] >= 1 &&
                            dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[1] <= 26 &&
                            GravelThk != 0)
                        {
                            ZOKUSEI = stJAR + (GravelThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            ZOKUSEI = null;
                        }
                    }

                    // The name uses the same format as the output method, taken from the matched
                    // normal record.
                    string cXnameName = LeftB(WK_Out_Data.cXname, 6) + " " + LeftB(WK_Out_Data.cYname, 6);
                    cXnameName = cXnameName.PadRight(12);

                    NM = "    " + cXnameName + "  F" + WK_Out_Data.cSpMark;

                    //取込数量が 0 の場合は 「0」 を設定する
                    if (listXMLRappleOutPut.Where(y => y.cFndMark[0] == "N" && y.cFndMark[1] == WK_Out_Data.cSpMark && y.dH > 0).Count() > 0)
                    {
                        // A footing is zeroed when any listXMLRappleOutPut entry has "N" as its
                        // first mark part, this footing's mark as its second and a height dH above
                        // 0.
                        CALC_SHIKI_1 = "0";
                        CALC_SHIKI_2 = "0";
                    }
                    else
                    {
                        decimal hireki2 = new decimal(0);
                        decimal tateHaba2 = new decimal(0);
                        // A missing index entry fails the whole method here, where the output
                        // method would skip the footing; since it is the same lookup, this check
                        // also keeps WK_Index_FromOut non-null below.
                        if (WK_Index == null)
                        {
                            return false;
                        }
                        switch (WK_Index.KEIJO_KBN)
                        {
                            case "I":
                            case "J":
                                if (decimal.Parse(String.IsNullOrEmpty(WK_Out_Data.cBeamW) ? "0" : WK_Out_Data.cBeamW) > 0)
                                {
                                    // Example: DANMEN_TANPEN_1_METER 0.6, dOutW 100 and cBeamW 300
                                    // give 0.6 + (200 - 300) / 1000 = 0.5 m.
                                    hireki2 = (WK_Index_FromOut.DANMEN_TANPEN_1_METER ?? 0) + ((decimal)(dek.dOutW * 2) - decimal.Parse(String.IsNullOrEmpty(WK_Out_Data.cBeamW) ? "0" : WK_Out_Data.cBeamW)) / 1000;
                                }
                                else
                                {
                                    // A null DANMEN_TANPEN_2_METER makes the sum null, and the ??
                                    // then sets the width to 0.
                                    hireki2 = ((WK_Index_FromOut.DANMEN_TANPEN_1_METER ?? 0) + (decimal)(dek.dOutW * 2) / 1000 - WK_Index_FromOut.DANMEN_TANPEN_2_METER) ?? 0;
                                }
                                break;
                            default:
                                hireki2 = (WK_Index_FromOut.DANMEN_TANPEN_1_METER ?? 0) + (decimal)(dek.dOutW * 2) / 1000;
                                break;
                         }

                        // The length takes nAFndLength from the normal record and dOutW from the
                        // delete entry, e.g. 3000 and 100 give 3.2 m.
                        tateHaba2 = (decimal)(WK_Out_Data.nAFndLength + dek.dOutW * 2) / 1000;

                        // Repeats the zero test using the index entry's KIGO, which matched the
                        // record's mark in the lookup; when it holds, only the area formula
                        // becomes "0".
                        if (listXMLRappleOutPut.Where(y => y.cFndMark[0] == "N" && y.cFndMark[1] == WK_Index_FromOut.KIGO && y.dH > 0).Count() > 0)
                        {
                            CALC_SHIKI_1 = "0";
                        }
                        else
                        {
                            CALC_SHIKI_1 = hireki2.ToString(stFORMAT_KEISAN) + "*" + tateHaba2.ToString(stFORMAT_KEISAN);
                        }


                        //計報出力の算式には、外回り寸法を加算した後の単位（メートル）での数値が表示されるように修正
                        hireki2 = (WK_Index_FromOut.DANMEN_TANPEN_1_METER ?? 0) + (decimal)(dek.dOutW * 2) / 1000;
                        // The perimeter width drops the I/J reduction; with the example values it
                        // is 0.6 + 0.2 = 0.8, giving (0.8+3.2)*2, here formatted with
                        // stFORMAT_KEISAN.
                        tateHaba2 = (decimal)(WK_Out_Data.nAFndLength + dek.dOutW * 2) / 1000;
                        CALC_SHIKI_2 = "(" + hireki2.ToString(stFORMAT_KEISAN) + "+" + tateHaba2.ToString(stFORMAT_KEISAN) + ")*2";
                    }

                    // The area row carries the shared label and is numbered by the list size
                    // before the add, as in the output method.
                    var tmpListRenzokuKE = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = tmpListRenzokuKisoKei.Count(),
                        NM = NM,
                        CALC_SHIKI = CALC_SHIKI_1,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = ZOKUSEI,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = null,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    tmpListRenzokuKisoKei.Add(tmpListRenzokuKE);

                    // The perimeter row shares the name and numbering but has no label.
                    var tmpListRenzokuKAKE = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = tmpListRenzokuKisoKaKei.Count(),
                        NM = NM,
                        CALC_SHIKI = CALC_SHIKI_2,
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
                    tmpListRenzokuKisoKaKei.Add(tmpListRenzokuKAKE);
                }
            }

            // Stored under the delete work types, replacing any earlier lists there.
            dicDokojiHiroi_TMP[RCjigyo.地業削除連続基礎] = tmpListRenzokuKisoKei;
            dicDokojiHiroi_TMP[RCjigyo.地業削除連続基礎型枠] = tmpListRenzokuKisoKaKei;

            // Reached only when every delete entry was handled without an early exit.
            return isSucceeded;
        }
    }
}
