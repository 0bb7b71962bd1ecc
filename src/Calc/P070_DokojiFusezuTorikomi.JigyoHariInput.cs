/*
 * Builds the takeoff rows for the 地業 entries from beam output that the class has already loaded.
 * Each beam of the chosen part yields one width-times-span row and one formwork row, and both
 * lists are written into dicDokojiHiroi_TMP under the RCjigyo keys for that part. The method reads
 * shared state that must be filled before it is called: listXMLHariOutput,
 * listXMLNormalHariOutput, listXMLNormalSobanOutput, kutaiId, and the thickness counts and floor
 * index held in the two reader objects. Beams are joined to their normal-beam record by beam ID
 * and, for step deductions, to floor records by floor ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB;
using System.ServiceModel;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using System.Data;

namespace K_RC_SERVER.Calc
{
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {

        #region メソッド

        #region inputJigyoHari_Input
        /// <summary>
        /// Returns false when listXMLHariOutput is empty. It also returns false when prmJigyo is
        /// not 捨コン and the gravel count for prmBui is 0 or 27 and up; that return happens at the
        /// first matching beam and leaves dicDokojiHiroi_TMP untouched. Otherwise it returns true
        /// after storing both lists, even when no beam matched and the lists are empty.
        /// </summary>
        private bool inputJigyoHari_Input(RCjigyo prmJigyo, DOKOJI_BUI prmBui)
        {

            // Read once per beam to form WK_dSUBTOTAL; this method does not change it.
            int WK_cYomikomiSouhabaCounter = 0;
            // Width-times-span rows. Each row takes its HYOJI_JUN from the list size before it is
            // added, so rows are numbered 0, 1, 2 in loop order.
            List<UdtDokojiHiroi> WK_UdtDokojiHiroiColl = new List<UdtDokojiHiroi>();
            // Formwork rows. They are added in step with the width rows, so the same beam has the
            // same HYOJI_JUN in both lists.
            List<UdtDokojiHiroi> WK_UdtDokojiHiroiKatawakuColl = new List<UdtDokojiHiroi>();


            bool WK_SingleBuIsExists = true;

            // Only the outer collection is checked here; the loop then reads the entry at kutaiId.
            if (listXMLHariOutput.Count() == 0)
            {
                return false;
            }

            string WK_strNM = null;
            string WK_strCALC_SHIKI = null;


            string WK_strZOKUSEI = null;
            string WK_calc_shiki_tmp = null;
            foreach (CBeamRt tmp_Hari_Out in listXMLHariOutput[kutaiId])
            {

                // FG takes beams typed FG or G, and FB takes beams typed FB or B; any other type
                // goes to the continue branch and yields no row.
                if ((prmBui == DOKOJI_BUI.FG && (tmp_Hari_Out.cSpType == "FG" || tmp_Hari_Out.cSpType == "G")) ||
                    (prmBui == DOKOJI_BUI.FB && (tmp_Hari_Out.cSpType == "FB" || tmp_Hari_Out.cSpType == "B")))
                {
                    if (prmBui == DOKOJI_BUI.FG)
                    {
                        // For 捨コン the attribute is "B" plus dConcThk divided by 10000 (e.g. 500
                        // gives 0.05 before formatting), provided the count for this part is 1 to
                        // 26 and the thickness is nonzero. Otherwise it is null and processing
                        // goes on.
                        if (prmJigyo == RCjigyo.捨コン)
                        {
                            if (dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[(int)prmBui] >= 1 && dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[(int)prmBui] <= 26 && tmp_Hari_Out.dConcThk != 0)
                            {
                                WK_strZOKUSEI = "B" + ((decimal)tmp_Hari_Out.dConcThk / 10000m).ToString(stFORMAT_KEISAN_RESULT);
                            }
                            else
                            {
                                WK_strZOKUSEI = null;
                            }
                        }
                        else
                        {
                            // For other work, a gravel count of 0 or of 27 and up ends the whole
                            // method with false at the first matching beam, before any row or
                            // dictionary entry is written.
                            if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)prmBui] == 0 || dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)prmBui] >= 27)
                            {
                                WK_SingleBuIsExists = false;
                                return WK_SingleBuIsExists;
                            }
                            // Past the guard above, null results only when dGravelThk is zero or
                            // the count is negative.
                            if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)prmBui] >= 1 && dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)prmBui] <= 26 && tmp_Hari_Out.dGravelThk != 0)
                            {
                                WK_strZOKUSEI = stJB + ((decimal)tmp_Hari_Out.dGravelThk / 10000m).ToString(stFORMAT_KEISAN_RESULT);
                            }
                            else
                            {
                                WK_strZOKUSEI = null;
                            }
                        }
                    }
                    else
                    {
                        // FB mirrors the FG branch: "C" replaces "B" for 捨コン, stJC replaces stJB
                        // for gravel, and the same count range and early false return apply.
                        if (prmJigyo == RCjigyo.捨コン)
                        {
                            if (dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[(int)prmBui] >= 1 && dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[(int)prmBui] <= 26 && tmp_Hari_Out.dConcThk != 0)
                            {
                                WK_strZOKUSEI = "C" + ((decimal)tmp_Hari_Out.dConcThk / 10000m).ToString(stFORMAT_KEISAN_RESULT);
                            }
                            else
                            {
                                WK_strZOKUSEI = null;
                            }
                        }
                        else
                        {
                            if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)prmBui] == 0 || dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)prmBui] >= 27)
                            {
                                WK_SingleBuIsExists = false;
                                return WK_SingleBuIsExists;
                            }
                            if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)prmBui] >= 1 && dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[(int)prmBui] <= 26 && tmp_Hari_Out.dGravelThk != 0)
                            {
                                WK_strZOKUSEI = stJC + ((decimal)tmp_Hari_Out.dGravelThk / 10000m).ToString(stFORMAT_KEISAN_RESULT);
                            }
                            else
                            {
                                WK_strZOKUSEI = null;
                            }
                        }
                    }

                    // The name is four spaces, then the three base-line parts each passed through
                    // RightB with 4 and joined as "a b-c" padded to 12 characters, then two
                    // spaces, the type and the mark. This keeps names in fixed columns.
                    string baseKey = RightB(tmp_Hari_Out.cBsLine[0], 4) + " " + RightB(tmp_Hari_Out.cBsLine[1], 4) + "-" + RightB(tmp_Hari_Out.cBsLine[2], 4);
                    baseKey = baseKey.PadRight(12);
                    WK_strNM = "    " + baseKey + "  " + tmp_Hari_Out.cSpType + tmp_Hari_Out.cSpMark;

                    decimal WK_dBWidth = 0m;
                    decimal WK_dDECUCTION_WIDTH = 0m;

                    // When a normal-beam record with this beam ID has a nonzero nConAFndID, the
                    // width is the bare nBSize[0]. Otherwise the width adds dOutW times the
                    // GetDehaba_HariConnectYuka value and both cPlusThick entries, reading empty
                    // strings as 0. For example, 4000 + 1*500 + 250 + 250 gives 0.5.
                    if (listXMLNormalHariOutput[kutaiId].Where(y => y.lID == tmp_Hari_Out.lBeamID).Count() > 0
                        && listXMLNormalHariOutput[kutaiId].Where(y => y.lID == tmp_Hari_Out.lBeamID).FirstOrDefault().nConAFndID != 0)
                    {
                        WK_dBWidth = (decimal)tmp_Hari_Out.nBSize[0] / 10000m;
                    }
                    else
                    {
                        //表日小梁同幅取得
                        WK_dDECUCTION_WIDTH = (decimal)GetDehaba_HariConnectYuka(tmp_Hari_Out.lBeamID);

                        WK_dBWidth = ((decimal)tmp_Hari_Out.nBSize[0] + (decimal)tmp_Hari_Out.dOutW * WK_dDECUCTION_WIDTH + Decimal.Parse(String.IsNullOrEmpty(tmp_Hari_Out.cPlusThick[0]) ? "0" : tmp_Hari_Out.cPlusThick[0]) + Decimal.Parse(String.IsNullOrEmpty(tmp_Hari_Out.cPlusThick[1]) ? "0" : tmp_Hari_Out.cPlusThick[1])) / 10000m;
                    }

                    // The net span is the span less both slide lengths, scaled by 10000 like the
                    // other sizes; e.g. 60000 - 3000 - 2000 gives 5.5.
                    decimal WK_dSpan = (decimal)(tmp_Hari_Out.dSpan - tmp_Hari_Out.dSlideL - tmp_Hari_Out.dSlideR)
                        / 10000m;
                    string WK_strCalcForHariSpan = WK_dSpan.ToString(stFORMAT_KEISAN_RESULT);
                    // cIL and cIR are parsed with empty read as 0. Only the nonzero ones are
                    // written into the span text, which is then wrapped in parentheses; e.g. LI
                    // 0.3 and LR 0 give "(5.5-0.3)" in the result format.
                    decimal LI = (Decimal.Parse(String.IsNullOrEmpty(tmp_Hari_Out.cIL) ? "0" : tmp_Hari_Out.cIL)) / 10000m;
                    decimal LR = (Decimal.Parse(String.IsNullOrEmpty(tmp_Hari_Out.cIR) ? "0" : tmp_Hari_Out.cIR)) / 10000m;
                    if (LI != 0 || LR != 0)
                    {
                        WK_strCalcForHariSpan = "(" + WK_strCalcForHariSpan;
                        //計算値
                        if (LI != 0)
                        {
                            WK_strCalcForHariSpan = WK_strCalcForHariSpan + "-" + LI.ToString(stFORMAT_KEISAN_RESULT);
                        }
                        if (LR != 0)
                        {
                            WK_strCalcForHariSpan = WK_strCalcForHariSpan + "-" + LR.ToString(stFORMAT_KEISAN_RESULT);
                        }
                        WK_strCalcForHariSpan = WK_strCalcForHariSpan + ")";
                    }
                    // The width-row formula is the width text, "*", and the span text, shaped like
                    // "0.5*(5.5-0.3)"; the digits are set by the two format strings.
                    WK_strCALC_SHIKI = WK_dBWidth.ToString(stFORMAT_KEISAN) + "*" + WK_strCalcForHariSpan;

                    decimal WK_dSUBTOTAL = (decimal)0;

                    WK_dSUBTOTAL = (decimal)WK_cYomikomiSouhabaCounter / 10000m;


                    // The formwork formula starts as the span text followed by stDOUBLE. A nonzero
                    // subtotal would add "+subtotal" after stDOUBLE.
                    if (WK_dSUBTOTAL == 0)
                    {

                        WK_calc_shiki_tmp = (WK_strCalcForHariSpan + stDOUBLE);
                    }
                    else
                    {
                        WK_calc_shiki_tmp = (WK_strCalcForHariSpan + string.Format("{0}+{1}", stDOUBLE, WK_dSUBTOTAL.ToString(stFORMAT_KEISAN)));

                    }

                    #region 切り梁と段違い梁の追加
                    // Rows are produced only inside this block, so a beam with no normal-beam
                    // record of the same ID yields neither row.
                    CBm tmp_Normal_Hari_Out = listXMLNormalHariOutput[kutaiId].Where(y => y.lID == tmp_Hari_Out.lBeamID).FirstOrDefault();
                    if (tmp_Normal_Hari_Out != null)
                    {
                        string wkTmp_BaseLine_L;
                        string wkTmp_BaseLine_R;
                        string wkTmp_BaseLine_Center;
                        // cSL holds the two end levels as text. Step deductions are tried only
                        // when both are the same string, so "0" and "0.0" count as different.
                        wkTmp_BaseLine_L = tmp_Normal_Hari_Out.cSL[0];
                        wkTmp_BaseLine_R = tmp_Normal_Hari_Out.cSL[1];
                        wkTmp_BaseLine_Center = tmp_Normal_Hari_Out.CPlus.cPlusThick[2];
                        //芯々(＊上端と下端が等しい時のみ)
                        if (wkTmp_BaseLine_L == wkTmp_BaseLine_R)
                        {
                            #region  片方の長さを取る
                            // The floor lengths at start and end are capped at the net clear
                            // length WK_dSpan - LI - LR; e.g. a span of 5.5 with LI 0.3 caps a
                            // length of 6.0 to 5.2.
                            decimal WK_STEP_HEI_S_L = (decimal)tmp_Normal_Hari_Out.nConBFlrLen[0] / 10000m;
                            decimal WK_STEP_HEI_E_L = (decimal)tmp_Normal_Hari_Out.nConBFlrLen[1] / 10000m;

                            if (WK_STEP_HEI_S_L > (WK_dSpan - LI - LR))
                            {
                                WK_STEP_HEI_S_L = (WK_dSpan - LI - LR);
                            }
                            if (WK_STEP_HEI_E_L > (WK_dSpan - LI - LR))
                            {
                                WK_STEP_HEI_E_L = (WK_dSpan - LI - LR);
                            }

                            decimal wkTmp_dBolHei_S = 0;
                            decimal wkTmp_dBolHei_E = 0;
                            CFlr wkTmp_csvSoban_to_sales_S = null;
                            CFlr wkTmp_csvSoban_to_sales_E = null;
                            // Floor-level sequence from the beam's floor code; it is used with the
                            // floor mark to look up the slab thickness in YukaListIndex.
                            int wkTmp_KaiSeq = getKaiSEQ(tmp_Hari_Out.cHfloor);
                            // 切梁
                            // 段違い梁
                            if (WK_STEP_HEI_S_L > 0)
                            {
                                // The floor at the start is found by nConBFlrID[0]. Its thickness
                                // comes from the first YukaListIndex row with the same level
                                // sequence and mark, or is 0 when no row matches.
                                wkTmp_csvSoban_to_sales_S = listXMLNormalSobanOutput[kutaiId].Where(y =>
                                y.lID == tmp_Normal_Hari_Out.nConBFlrID[0]).FirstOrDefault();
                                if (wkTmp_csvSoban_to_sales_S != null)
                                {
                                    wkTmp_dBolHei_S =
                                        dojReadDokojiFusezuData.YukaListIndex.Where(y => y.KAI_SEQ == wkTmp_KaiSeq
                                        && y.KIGO == wkTmp_csvSoban_to_sales_S.cSpMark).FirstOrDefault()?.ATSU_METER ?? 0;
                                }
                                else
                                {
                                    // With no floor record, a new CFlr is used so the comparison
                                    // below can still read cFlatval; the thickness stays 0.
                                    wkTmp_csvSoban_to_sales_S = new CFlr();
                                }

                                // The start length is deducted only when the beam bottom (base
                                // level minus the depth nBSize[1] plus cPlusThick[2]) exactly
                                // equals the floor level less its thickness. For example, level 0,
                                // depth 6000 and centre 0 give -0.6; this matches cFlatval -4000
                                // with thickness 0.2, so "-length" is appended.
                                if ((decimal.Parse(String.IsNullOrEmpty(wkTmp_BaseLine_L) ?
                                    "0" : wkTmp_BaseLine_L) / 10000m
                                    - ((decimal)tmp_Hari_Out.nBSize[1]) / 10000m
                                    + decimal.Parse(String.IsNullOrEmpty(wkTmp_BaseLine_Center) ? "0" : wkTmp_BaseLine_Center) / 10000m)
                                    == ((decimal.Parse(String.IsNullOrEmpty(wkTmp_csvSoban_to_sales_S.cFlatval) ? "0" : wkTmp_csvSoban_to_sales_S.cFlatval)) / 10000m - wkTmp_dBolHei_S))
                                {
                                    WK_calc_shiki_tmp = WK_calc_shiki_tmp + "-" + WK_STEP_HEI_S_L.ToString(stFORMAT_KEISAN_RESULT);
                                }
                            }

                            if (WK_STEP_HEI_E_L > 0)
                            {
                                // The end side repeats the start logic with nConBFlrID[1], cSL[1]
                                // and the capped end length, and appends its own deduction.
                                wkTmp_csvSoban_to_sales_E = listXMLNormalSobanOutput[kutaiId].Where(y =>
                                y.lID == tmp_Normal_Hari_Out.nConBFlrID[1]).FirstOrDefault();
                                if (wkTmp_csvSoban_to_sales_E != null)
                                {
                                    wkTmp_dBolHei_E =
                                        dojReadDokojiFusezuData.YukaListIndex.Where(y => y.KAI_SEQ == wkTmp_KaiSeq
                                        && y.KIGO == wkTmp_csvSoban_to_sales_E.cSpMark).FirstOrDefault()?.ATSU_METER ?? 0;
                                }
                                else
                                {
                                    wkTmp_csvSoban_to_sales_E = new CFlr();
                                }
                                if ((decimal.Parse(String.IsNullOrEmpty(wkTmp_BaseLine_R) ?
                                    "0" : wkTmp_BaseLine_R) / 10000m
                                    - ((decimal)tmp_Hari_Out.nBSize[1]) / 10000m
                                    + decimal.Parse(String.IsNullOrEmpty(wkTmp_BaseLine_Center) ? "0" : wkTmp_BaseLine_Center) / 10000m)
                                    == ((decimal.Parse(String.IsNullOrEmpty(wkTmp_csvSoban_to_sales_E.cFlatval) ?
                                    "0" : wkTmp_csvSoban_to_sales_E.cFlatval)) / 10000m - wkTmp_dBolHei_E))
                                {
                                    WK_calc_shiki_tmp = WK_calc_shiki_tmp + "-" + WK_STEP_HEI_E_L.ToString(stFORMAT_KEISAN_RESULT);
                                }
                            }
                            #endregion
                        }

                        // A beam with nGrdNoUse 1 still gets a row in both lists, but its
                        // width-row formula becomes "0"; the formwork row keeps its formula.
                        if (tmp_Hari_Out.nGrdNoUse == 1)
                        {
                            WK_strCALC_SHIKI = "0";
                        }

                        // Only the width row carries the attribute; the formwork row sets ZOKUSEI
                        // to null.
                        UdtDokojiHiroi tmpUdt_one = new UdtDokojiHiroi()
                        {
                            HYOJI_JUN = WK_UdtDokojiHiroiColl.Count(),
                            NM = WK_strNM,
                            CALC_SHIKI = WK_strCALC_SHIKI,
                            ZOKUSEI = WK_strZOKUSEI,
                            SHITA_KEISEN_FLG = false
                        };
                        WK_UdtDokojiHiroiColl.Add(tmpUdt_one);//横幅取込用リスト

                        UdtDokojiHiroi tmpUdt_two = new UdtDokojiHiroi()
                        {
                            HYOJI_JUN = WK_UdtDokojiHiroiKatawakuColl.Count(),
                            NM = WK_strNM,
                            CALC_SHIKI = WK_calc_shiki_tmp,
                            ZOKUSEI = null,
                            SHITA_KEISEN_FLG = false
                        };
                        WK_UdtDokojiHiroiKatawakuColl.Add(tmpUdt_two);//型枠セットリスト
                    }
                    #endregion
                }
                else
                {
                    continue;
                }
            }


            // Assignment through the indexer replaces any lists left under these keys by an
            // earlier call for the same part.
            if (prmBui == DOKOJI_BUI.FG)
            {//地業大梁
                dicDokojiHiroi_TMP[RCjigyo.地業大梁] = WK_UdtDokojiHiroiColl;

                //地業大梁型枠
                dicDokojiHiroi_TMP[RCjigyo.地業大梁型枠] = WK_UdtDokojiHiroiKatawakuColl;
            }
            else
            {//地業小梁
                dicDokojiHiroi_TMP[RCjigyo.地業小梁] = WK_UdtDokojiHiroiColl;

                //地業小梁型枠
                dicDokojiHiroi_TMP[RCjigyo.地業小梁型枠] = WK_UdtDokojiHiroiKatawakuColl;
            }

            // Reached only when no early false return happened, so the value returned here is
            // true.
            return WK_SingleBuIsExists;


        }
        #endregion

        #endregion
    }
}
