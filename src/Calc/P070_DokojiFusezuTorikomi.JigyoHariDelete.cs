/*
 * Builds takeoff rows (name, expression, attribute) for the beams in listXMLHariDelete, for either
 * the FG or the FB part per call. Each listed beam is matched by lID to its normal beam output for
 * the current kutaiId, then to a HariListIndex entry by part code, floor sequence and mark. Only
 * beams of the requested part produce output. For each one, two rows are built in step: a quantity
 * row (width times length, with a thickness attribute) and a formwork row (length followed by
 * stDOUBLE, minus end lengths shared with a slab at the same underside level). At the end both
 * lists are stored in dicDokojiHiroi_TMP under the keys for the chosen part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYMETEC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using static K_RC_COMMON_LIB.Constant.RcDBValueConstant;

namespace K_RC_SERVER.Calc
{
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        /// <summary>
        /// 土工事、地業削除梁型枠取込み
        /// </summary>
        /// <param name="prmJigyo">対象事業</param>
        /// <param name="prmBui">対象部位</param>
        /// <returns>True:地下工事削除梁型枠取込み、False:基数なし</returns>
        private bool inputJigyoHariDelete(RCjigyo prmJigyo, DOKOJI_BUI prmBui)
        {
            // Rows are added to both lists together, one pair per qualifying beam, so index i in
            // WK_Dat_Lst and WK_DatKata_Lst always describes the same beam.
            List<UdtDokojiHiroi> WK_Dat_Lst = new List<UdtDokojiHiroi>();
            List<UdtDokojiHiroi> WK_DatKata_Lst = new List<UdtDokojiHiroi>();
            // This flag is never reassigned, so a run that reaches the end returns true even when
            // no beam produced a row; false comes only from the early returns.
            bool WK_IsFlg = true;
            // These four strings are assigned for every beam that produces rows before they are
            // read, so no value carries over from an earlier beam.
            string strName = null;
            string strTotal = null;
            string strAtu = null;
            string strQty = null;

            //梁情報取得
            if (listXMLHariDelete.Count() == 0)
            {
                // With nothing listed, the method returns before touching dicDokojiHiroi_TMP, so
                // entries stored earlier for this part are left as they were.
                return false;
            }
            //通常梁出力情報習得
            foreach (var itm in this.listXMLHariDelete)
            {
                // The first normal beam output with the same lID is used; a beam with no output
                // entry is skipped.
                var WK_tmp_Normal_Hari_Out = this.listXMLNormalHariOutput[this.kutaiId].Where(x => x.lID == itm.lID).FirstOrDefault();

                if (WK_tmp_Normal_Hari_Out != null)
                {
                    // With this filter in place, a beam yields rows only when cSpType is FG and
                    // prmBui is FG, or cSpType is FB and prmBui is FB.
                    if (WK_tmp_Normal_Hari_Out.cSpType == "FG" || WK_tmp_Normal_Hari_Out.cSpType == "FB")
                    {
                        // The type text is turned into the numeric BUI_CD by enum member name so
                        // it can be compared with HariListIndex.BUI_CD; getKaiSEQ maps the floor
                        // name cHfloor to the sequence compared with KAI_SEQ.
                        int WK_tmp_BuiCD = (int)Enum.Parse(typeof(RcDBValueConstant.BUI_CD), WK_tmp_Normal_Hari_Out.cSpType);
                        int WK_tmp_KaiSeq = getKaiSEQ(WK_tmp_Normal_Hari_Out.cHfloor);
                        UdtHariListIndex WK_HariListIndex;

                        #region 梁リスト取得
                        // The beam list entry supplies width HARI_HABA_METER, depth HARI_SEI_METER
                        // and KAI_SEQ for the calculations below; without a match on part code,
                        // floor sequence and mark, the beam is skipped.
                        WK_HariListIndex = this.dojReadDokojiFusezuData
                                              .HariListIndex
                                              .Where(y => y.BUI_CD == WK_tmp_BuiCD &&
                                                          y.KAI_SEQ == WK_tmp_KaiSeq &&
                                                          y.KIGO == WK_tmp_Normal_Hari_Out.cSpMark).FirstOrDefault();
                        #endregion

                        if (WK_HariListIndex != null)
                        {
                            //地下工事取込み
                            if ((prmBui == DOKOJI_BUI.FG &&
                                 (WK_tmp_Normal_Hari_Out.cSpType == "FG" ||
                                  WK_tmp_Normal_Hari_Out.cSpType == "G")) ||
                                (prmBui == DOKOJI_BUI.FB &&
                                 (WK_tmp_Normal_Hari_Out.cSpType == "FB" ||
                                  WK_tmp_Normal_Hari_Out.cSpType == "B")))
                            {
                                // FG reads thicknesses from CDkBmLg and FB from CDkBmSh; the
                                // values are in millimetres and are divided by 1000 for output in
                                // metres.
                                decimal mngThk;
                                decimal mngThkFoot;

                                if (prmBui == DOKOJI_BUI.FG)
                                {
                                    // For 捨コン the attribute is built from the concrete thickness;
                                    // any other prmJigyo uses the gravel thickness.
                                    if (prmJigyo == RCjigyo.捨コン)
                                    {
                                        //基礎厚取得
                                        mngThk = 0;
                                        mngThk = (decimal)this.listXMLDKEnv.CDkBmLg.dConcThk;
                                        // The attribute is written only when the count for this
                                        // part lies in 1 to 26 and the thickness is nonzero;
                                        // otherwise ZOKUSEI stays null. Example: count 1 and
                                        // dConcThk 50 give B followed by 0.05 formatted with
                                        // stFORMAT_KEISAN_RESULT.
                                        if (this.dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[(int)prmBui] >= 1 && 
                                            this.dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[(int)prmBui] <= 26 && 
                                            mngThk != 0)
                                        {
                                            strAtu = "B" + (mngThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                                        }
                                        else
                                        {
                                            strAtu = null;
                                        }
                                    }
                                    else
                                    {
                                        //砂利厚取得
                                        mngThk = 0;
                                        mngThk = (decimal)this.listXMLDKEnv.CDkBmLg.dGravelThk;

                                        // A gravel count of 0, or of 27 and above, ends the whole
                                        // method with false at the first qualifying beam, and
                                        // neither row list is stored; a negative count instead
                                        // falls through to the null attribute.
                                        if (this.dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)prmBui] == 0 || this.dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)prmBui] >= 27)
                                        {
                                            return false;
                                        }
                                        else if (this.dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)prmBui] >= 1 && 
                                                 this.dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)prmBui] <= 26 && 
                                                 mngThk != 0)
                                        {
                                            // Same rule as the concrete case, with stJB in place
                                            // of B as the prefix.
                                            strAtu = stJB + (mngThk / 1000).ToString(stFORMAT_KEISAN_RESULT);
                                        }
                                        else
                                        {
                                            strAtu = null;
                                        }
                                    }
                                }
                                else
                                {
                                    if (prmJigyo == RCjigyo.捨コン)
                                    {
                                        //基礎厚取得
                                        mngThkFoot = 0;
                                        // Mirrors the FG branch using CDkBmSh, with prefix C for
                                        // concrete.
                                        mngThkFoot = (decimal)this.listXMLDKEnv.CDkBmSh.dConcThk;
                                        if (this.dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[(int)prmBui] >= 1 && 
                                            this.dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[(int)prmBui] <= 26 && 
                                            mngThkFoot != 0)
                                        {
                                            strAtu = "C" + (mngThkFoot / 1000).ToString(stFORMAT_KEISAN_RESULT);
                                        }
                                        else
                                        {
                                            strAtu = null;
                                        }
                                    }
                                    else
                                    {
                                        //砂利厚取得
                                        mngThkFoot = 0;
                                        mngThkFoot = (decimal)this.listXMLDKEnv.CDkBmSh.dGravelThk;

                                        // Same early exit as the FG gravel branch: the method
                                        // returns false and no list is stored.
                                        if (this.dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)prmBui] == 0 || this.dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)prmBui] >= 27)
                                        {
                                            return false;
                                        }
                                        else if (this.dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)prmBui] >= 1 && 
                                                 this.dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)prmBui] <= 26 && 
                                                 mngThkFoot != 0)
                                        {
                                            // Same rule as the FG gravel case, with stJC as the
                                            // prefix.
                                            strAtu = stJC + (mngThkFoot / 1000).ToString(stFORMAT_KEISAN_RESULT);
                                        }
                                        else
                                        {
                                            strAtu = null;
                                        }
                                    }
                                }


                                #region 配置名称　部材-ピッチ  種類＋記号
                                // The display name joins the three cBsLine entries, each passed
                                // through LeftB with 6, as first, a space, second, a hyphen,
                                // third.
                                var WK_tmp_Hariyo_Name = new string[]{LeftB(WK_tmp_Normal_Hari_Out.cBsLine[0], 6) + " " +
                                                                      LeftB(WK_tmp_Normal_Hari_Out.cBsLine[1], 6) + "-" +
                                                                      LeftB(WK_tmp_Normal_Hari_Out.cBsLine[2], 6)};

                                // PadRight(12) only pads: a joined name of 8 characters gets 4
                                // trailing spaces, while one of 12 or more is kept whole and
                                // pushes the type and mark further right.
                                var WK_tmp_Hariyo_Name_String = WK_tmp_Hariyo_Name[0].PadRight(12);
                                // Four leading spaces indent the name, and cSpType and cSpMark are
                                // appended directly, so type FG with mark 1 reads FG1.
                                strName = "    " + WK_tmp_Hariyo_Name_String + "  " +
                                          WK_tmp_Normal_Hari_Out.cSpType + WK_tmp_Normal_Hari_Out.cSpMark;
                                #endregion
                                #region 合計
                                decimal WK_hari_Hiroi;
                                decimal WK_hari_Naga;

                                //梁有りの面積
                                if (WK_tmp_Normal_Hari_Out.nConAFndID != 0)
                                {
                                    // When nConAFndID is nonzero, the width is the list width
                                    // alone, with null counting as 0.
                                    WK_hari_Hiroi = WK_HariListIndex.HARI_HABA_METER ?? 0;
                                }
                                else
                                {
                                    // Otherwise the width is widened by dOutW times the factor
                                    // from GetDehaba_HariConnectYuka, plus the two added
                                    // thicknesses cPlusThick[0] and [1], all in millimetres and
                                    // divided by 1000.
                                    var a = GetDehaba_HariConnectYuka(itm.lID);
                                    // Empty strings count as 0; any other non-numeric text makes
                                    // decimal.Parse throw FormatException.
                                    var b = decimal.Parse(string.IsNullOrEmpty(WK_tmp_Normal_Hari_Out.CPlus.cPlusThick[0]) ? "0" : WK_tmp_Normal_Hari_Out.CPlus.cPlusThick[0])
                                              + decimal.Parse(string.IsNullOrEmpty(WK_tmp_Normal_Hari_Out.CPlus.cPlusThick[1]) ? "0" : WK_tmp_Normal_Hari_Out.CPlus.cPlusThick[1]);

                                    // Example: width 0.4, dOutW 100, factor 1 and added
                                    // thicknesses 30 and 20 give 0.4 + (100 + 50) / 1000 = 0.55.
                                    WK_hari_Hiroi = (WK_HariListIndex.HARI_HABA_METER ?? 0) + ((decimal)(itm.dOutW * a) + b) / 1000;
                                }

                                WK_hari_Naga = (decimal)0.0;
                                // The cast applies to the millimetre difference before the
                                // division, so the length keeps its decimals. Example: span 6000
                                // with span offsets 300 and 300 gives 5.4.
                                WK_hari_Naga = (decimal)(WK_tmp_Normal_Hari_Out.nSpan - WK_tmp_Normal_Hari_Out.nSpanOff[0] - WK_tmp_Normal_Hari_Out.nSpanOff[1]) / 1000;
                                var WK_tmp_Hariyo_Naga = WK_hari_Naga.ToString(stFORMAT_KEISAN_RESULT);

                                // nI holds the start and end insets in millimetres; they are not
                                // subtracted from the number but written into the expression text.
                                var offsetStart = (decimal)WK_tmp_Normal_Hari_Out.nI[0] / 1000;
                                var offsetEnd = (decimal)WK_tmp_Normal_Hari_Out.nI[1] / 1000;

                                // When either inset is nonzero, the length text is wrapped in
                                // brackets and each nonzero inset is appended after a hyphen.
                                // Example: length 5.4 with insets 0.5 and 0 takes the form
                                // (5.4-0.5), and the zero end inset is omitted.
                                if (!(offsetStart == 0 && offsetEnd == 0))
                                {
                                    WK_tmp_Hariyo_Naga = "(" + WK_tmp_Hariyo_Naga;
                                    if (offsetStart != 0)
                                    {
                                        WK_tmp_Hariyo_Naga += "-" + offsetStart.ToString(stFORMAT_KEISAN_RESULT);
                                    }
                                    if (offsetEnd != 0)
                                    {
                                        WK_tmp_Hariyo_Naga += "-" + offsetEnd.ToString(stFORMAT_KEISAN_RESULT);
                                    }
                                    WK_tmp_Hariyo_Naga += ")";
                                }

                                // The quantity expression is the width, formatted with
                                // stFORMAT_KEISAN, then an asterisk, then the length text, for
                                // example of the form 0.55*(5.4-0.5).
                                strTotal = WK_hari_Hiroi.ToString(stFORMAT_KEISAN) + "*" + WK_tmp_Hariyo_Naga;

                                //型枠数量
                                strQty = WK_tmp_Hariyo_Naga + stDOUBLE;
                                // The formwork expression starts as the length text followed by
                                // stDOUBLE. Slab lengths are subtracted below only when both cSL
                                // texts are equal as strings; differing texts leave the expression
                                // unchanged.
                                var SlSta = WK_tmp_Normal_Hari_Out.cSL[0];
                                var SlEnd = WK_tmp_Normal_Hari_Out.cSL[1];
                                var Plus = WK_tmp_Normal_Hari_Out.CPlus.cPlusThick[2];
                                if (SlSta == SlEnd)
                                {
                                    //通常梁両端有無
                                    decimal WK_tmp_NormalHariLeftEdge;
                                    decimal WK_tmp_NormalHariRightEdge;
                                    #region 両端有梁通常梁の出力情報取得（梁長さ分名入力する）
                                    // Each slab length is converted to metres and capped at the
                                    // net length after both insets. Example: length 5.4, insets
                                    // 0.5 and 0, and slab length 6000 give 6, which is capped to
                                    // 4.9.
                                    WK_tmp_NormalHariLeftEdge = (decimal)WK_tmp_Normal_Hari_Out.nConBFlrLen[0] / 1000;
                                    WK_tmp_NormalHariRightEdge = (decimal)WK_tmp_Normal_Hari_Out.nConBFlrLen[1] / 1000;
                                    if (WK_tmp_NormalHariLeftEdge > WK_hari_Naga - offsetStart - offsetEnd)
                                    {
                                        WK_tmp_NormalHariLeftEdge = WK_hari_Naga - offsetStart - offsetEnd;
                                    }
                                    if (WK_tmp_NormalHariRightEdge > WK_hari_Naga - offsetStart - offsetEnd)
                                    {
                                        WK_tmp_NormalHariRightEdge = WK_hari_Naga - offsetStart - offsetEnd;
                                    }

                                    // Holds the matched slab thickness in metres; it stays 0 when
                                    // the slab or its list entry is missing.
                                    decimal ConBFlrLenAtsu = 0;
                                    #region 通常梁の有スラブ厚取得
                                    int nKaiSEQ;

                                    // Slabs are looked up on the beam's own floor sequence, with
                                    // null counting as 0.
                                    nKaiSEQ = WK_HariListIndex.KAI_SEQ ?? 0;

                                    CFlr WK_tmp_Soban_CSV;

                                    //梁左端
                                    if (WK_tmp_NormalHariLeftEdge > 0)
                                    {
                                        // Only a positive capped length is looked up; a zero or
                                        // negative length skips the deduction for this end.
                                        WK_tmp_Soban_CSV = this.listXMLNormalSobanOutput[this.kutaiId].Where(y => y.lID == WK_tmp_Normal_Hari_Out.nConBFlrID[0]).FirstOrDefault();

                                        if (WK_tmp_Soban_CSV != null)
                                        {
                                            UdtYukaListIndex WK_Soban_Suffix_Idx;
                                            WK_Soban_Suffix_Idx = this.dojReadDokojiFusezuData
                                                                     .YukaListIndex
                                                                     .Where(y => y.KAI_SEQ == nKaiSEQ && y.KIGO == WK_tmp_Soban_CSV.cSpMark)
                                                                     .FirstOrDefault();

                                            // The slab thickness comes from the YukaListIndex
                                            // entry with the same floor sequence and slab mark.
                                            if (WK_Soban_Suffix_Idx != null)
                                            {
                                                ConBFlrLenAtsu = WK_Soban_Suffix_Idx.ATSU_METER ?? 0;
                                            }
                                        }
                                        else
                                        {
                                            // With no slab found, a new CFlr is compared instead:
                                            // its cFlatval counts as 0 when null or empty, and the
                                            // thickness stays 0.
                                            WK_tmp_Soban_CSV = new CFlr();
                                        }

                                        // The left-end slab length is deducted from formwork only
                                        // when the beam underside meets the slab underside. Beam
                                        // side: cSL[0] in mm over 1000, minus beam depth in
                                        // metres, plus cPlusThick[2]. Slab side: cFlatval in mm
                                        // over 1000, minus slab thickness. Example: SL 0, depth
                                        // 0.6, plus 0 gives -0.6; slab flat -300 with thickness
                                        // 0.3 also gives -0.6, so it matches. Plus is in
                                        // millimetres and is divided by 1000 like the other
                                        // millimetre values.
                                        if (decimal.Parse(string.IsNullOrEmpty(SlSta) ? "0" : SlSta) / 1000 - (WK_HariListIndex.HARI_SEI_METER ?? 0) + decimal.Parse(string.IsNullOrEmpty(Plus) ? "0" : Plus) / 1000
                                            == decimal.Parse(string.IsNullOrEmpty(WK_tmp_Soban_CSV.cFlatval) ? "0" : WK_tmp_Soban_CSV.cFlatval) / 1000 - ConBFlrLenAtsu
                                         )
                                        {
                                            strQty = strQty + "-" + WK_tmp_NormalHariLeftEdge.ToString(stFORMAT_KEISAN_RESULT);
                                        }

                                    }

                                    // The slab and the thickness are both reset before the right
                                    // end, so a value found for the left end cannot be reused when
                                    // the right slab or its entry is missing.
                                    WK_tmp_Soban_CSV = null;

                                    //梁右端
                                    ConBFlrLenAtsu = 0;
                                    if (WK_tmp_NormalHariRightEdge > 0)
                                    {
                                        // Same steps as the left end, using nConBFlrID[1] for the
                                        // slab and SlEnd for the level check.
                                        WK_tmp_Soban_CSV = this.listXMLNormalSobanOutput[this.kutaiId].Where(y => y.lID == WK_tmp_Normal_Hari_Out.nConBFlrID[1]).FirstOrDefault();

                                        if (WK_tmp_Soban_CSV != null)
                                        {
                                            UdtYukaListIndex WK_Soban_Suffix_Idx;
                                            WK_Soban_Suffix_Idx = this.dojReadDokojiFusezuData
                                                                     .YukaListIndex
                                                                     .Where(y => y.KAI_SEQ == nKaiSEQ && y.KIGO == WK_tmp_Soban_CSV.cSpMark)
                                                                     .FirstOrDefault();

                                            if (WK_Soban_Suffix_Idx != null)
                                            {
                                                ConBFlrLenAtsu = WK_Soban_Suffix_Idx.ATSU_METER ?? 0;
                                            }
                                        }
                                        else
                                        {
                                            WK_tmp_Soban_CSV = new CFlr();
                                        }

                                        if (decimal.Parse(string.IsNullOrEmpty(SlEnd) ? "0" : SlEnd) / 1000 - (WK_HariListIndex.HARI_SEI_METER ?? 0) + decimal.Parse(string.IsNullOrEmpty(Plus) ? "0" : Plus) / 1000
                                            == decimal.Parse(string.IsNullOrEmpty(WK_tmp_Soban_CSV.cFlatval) ? "0" : WK_tmp_Soban_CSV.cFlatval) / 1000 - ConBFlrLenAtsu
                                         )
                                        {
                                            strQty = strQty + "-" + WK_tmp_NormalHariRightEdge.ToString(stFORMAT_KEISAN_RESULT);
                                        }
                                    }
                                    #endregion
                                    #endregion
                                }
                                #endregion

                                // HYOJI_JUN is the list count before adding, so rows are numbered
                                // 0, 1, 2 in insertion order; only the name, expression and
                                // thickness attribute are filled.
                                UdtDokojiHiroi WK_DatRow = new UdtDokojiHiroi()
                                {
                                    DOKOJI_KEY = null,
                                    HYOJI_JUN = WK_Dat_Lst.Count(),
                                    NM = strName,
                                    CALC_SHIKI = strTotal,
                                    TOTAL_SHIJI_S = null,
                                    TOTAL_SHIJI_E = null,
                                    MEMORY_KIGO = null,
                                    ZOKUSEI = strAtu,
                                    CALC_KEKA = null,
                                    ROW_TOTAL = null,
                                    TANI_NM = null,
                                    BUI_CD = null,
                                    KAMOKU_CD = null,
                                    KAIPAGE_FLG = null,
                                    SHITA_KEISEN_FLG = false
                                };
                                WK_Dat_Lst.Add(WK_DatRow);

                                // The formwork row shares the name and order of its quantity row
                                // but carries strQty and no attribute.
                                var WK_DatRowKata = new UdtDokojiHiroi
                                {
                                    DOKOJI_KEY = null,
                                    HYOJI_JUN = WK_DatKata_Lst.Count(),
                                    NM = strName,
                                    CALC_SHIKI = strQty,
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
                                WK_DatKata_Lst.Add(WK_DatRowKata);
                            }
                        }
                    }
                }
            }

            // Assigning through the indexer replaces any lists already stored under these keys,
            // even with empty lists. FG writes the large-beam keys; any other part writes the
            // small-beam keys.
            if (prmBui == DOKOJI_BUI.FG)
            {
                this.dicDokojiHiroi_TMP[RCjigyo.地業削除大梁] = WK_Dat_Lst;
                this.dicDokojiHiroi_TMP[RCjigyo.地業削除大梁型枠] = WK_DatKata_Lst;
            }
            else
            {
                this.dicDokojiHiroi_TMP[RCjigyo.地業削除小梁] = WK_Dat_Lst;
                this.dicDokojiHiroi_TMP[RCjigyo.地業削除小梁型枠] = WK_DatKata_Lst;
            }

            // Always true here, including when no beam qualified and both stored lists are empty.
            return WK_IsFlg;
        }
    }
}
