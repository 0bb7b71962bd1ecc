/*
 * Builds the takeoff rows for the footing slab (礎版) of the current kutaiId and files them in
 * dicDokojiHiroi: 捨コン rows when prm is RCjigyo.捨コン, gravel rows for any other value. Each CDkBFlr
 * in listXMLSobanOutput[kutaiId] is paired by ID with a CFlr in listXMLNormalSobanOutput[kutaiId].
 * Each pair yields one area row, then one subtraction row per opening and per CToriai, each tagged
 * with a thickness attribute. After the loop, one row per distinct attribute and one symbol row
 * pointing back at each of them are appended, using counts and symbols read from
 * dojReadDokojiFusezuXMLData. The bool result tells the caller whether the block has anything to
 * print.
 */
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml.Serialization;

namespace K_RC_SERVER.Calc
{
	public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        /// <summary>
        /// Rows refer to each other by position through TOTAL_SHIJI_S and TOTAL_SHIJI_E, so the
        /// order of the appends is part of the output format. Returns false when the gravel count
        /// check fails or nothing was collected, and true otherwise.
        /// </summary>
        private bool inputJigyoSoban(RCjigyo prm)
        {
            // Starts true and is set false only by the two "nothing collected" branches at the
            // end; the early returns give false directly.
            bool brute = true;
            // Every row appended goes into this list, and HYOJI_JUN is always taken as the list
            // count just before the append, so HYOJI_JUN equals the row's 0-based index.
            List<UdtDokojiHiroi> lstKeisanData = new List<UdtDokojiHiroi>();
            string sNM = null;
            string sCalc = null;
            string sZokusei = null;
            // Header row at index 0 (1-based position 1). This is why the 捨コン summary range later
            // starts at position 2, the first data row. Its ZOKUSEI is null, so it always forms
            // one group in the distinct-attribute count.
            var uData0 = new UdtDokojiHiroi
            {
                DOKOJI_KEY = null
                ,
                HYOJI_JUN = 0
                ,
                NM = "  礎版"
                ,
                CALC_SHIKI = null
                ,
                TOTAL_SHIJI_S = null
                ,
                TOTAL_SHIJI_E = null
                ,
                MEMORY_KIGO = null
                ,
                ZOKUSEI = null
                ,
                CALC_KEKA = null
                ,
                ROW_TOTAL = null
                ,
                TANI_NM = null
                ,
                BUI_CD = null
                ,
                KAMOKU_CD = null
                ,
                KAIPAGE_FLG = null
                ,
                SHITA_KEISEN_FLG = false
            };
            // The header is added before any floor is checked, so the gravel branch below needs a
            // count above 1 to see real rows.
            lstKeisanData.Add(uData0);
            // Walks every footing-slab element of the current kutaiId in stored order, so row
            // order follows the element order.
            foreach (CDkBFlr pDkb in listXMLSobanOutput[kutaiId])
            {
                // Pairs the element with the first CFlr whose lID equals its lBFlrID. An element
                // without a partner is skipped and adds no rows.
                CFlr pData = listXMLNormalSobanOutput[kutaiId].Where(y => y.lID == pDkb.lBFlrID).FirstOrDefault();
                if (pData == null)
                {
                    continue;
                }
                #region 変数宣言
                decimal dWidthYouto = new decimal();
                // Starts from the concrete thickness; the gravel branch below overwrites it with
                // dGravelThk.
                dWidthYouto = (decimal)pDkb.dConcThk;
                #endregion
                #region 捨コン 砂利 配筋要素
                if (prm == RCjigyo.捨コン)
                {
                    // An attribute is only written when entry 4 of DicSuteConAtsuCnt is between 1
                    // and 26 and the thickness is non-zero. Example: a thickness of 50 gives "D"
                    // followed by 0.05 in stFORMAT_KEISAN_RESULT format; a thickness of 0 gives
                    // null.
                    if (dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[4] >= 1 && dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[4] <= 26 && dWidthYouto != 0)
                    {
                        sZokusei = "D" + (dWidthYouto / 1000).ToString(stFORMAT_KEISAN_RESULT);
                    }
                    else
                    {
                        // A null attribute joins the same group as the header, so it produces no
                        // grouping row at the end.
                        sZokusei = null;
                    }
                }
                else
                {
                    //寸法
                    dWidthYouto = (decimal)pDkb.dGravelThk;
                    //施工回数のチェック
                    if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[4] == 0 || dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[4] >= 27)
                    {
                        //要素重複防止フラグ
                        //重複と流れた場合は値を入れない
                        dicDokojiHiroi[RCjigyo.砂利礎版] = lstKeisanData;
                        // Stores the rows gathered so far under 砂利礎版 before leaving. This happens
                        // when entry 4 of DicJyariAtsuCnt is 0 or 27 and above. The later returns
                        // inside the opening and CToriai loops leave without storing anything.
                        return false;
                    }
                    else
                    {
                        // The range test here always matches after the check above, so only a zero
                        // gravel thickness yields a null attribute.
                        if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[4] >= 1 && dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[4] <= 26 && dWidthYouto != 0)
                        {
                            // Same shape as the 捨コン attribute, but with the prefix stJD instead of
                            // "D".
                            sZokusei = stJD + (dWidthYouto / 1000).ToString(stFORMAT_KEISAN_RESULT);
                        }
                        else
                        {
                            sZokusei = null;
                        }
                    }
                }
                #endregion
                #region　４列目印刷
                //名称
                if (string.IsNullOrEmpty(pData.cXname))
                {
                    // A missing X name becomes one space so the separator layout stays the same.
                    sNM = " ";
                }
                else
                {
                    sNM = pData.cXname;
                }
                if (string.IsNullOrEmpty(pData.cYname))
                {
                    // A missing Y name adds two spaces; a present one adds a space plus the name.
                    sNM += "  ";
                }
                else
                {
                    sNM += " " + pData.cYname;
                }
                // Padding to 12 and then cutting with LeftB at 12 fixes the width of the name
                // part, so the "FS" mark that follows starts in the same column on every row.
                sNM = sNM.PadRight(12);
                sNM = LeftB(sNM, 12);
                // Example: cXname "X1" and cYname "Y2" give "X1 Y2" padded to 12. That is prefixed
                // with four spaces and followed by "  FS" and cSpMark.
                sNM = "    " + sNM + "  FS" + pData.cSpMark;
                #endregion
                #region　５列目計算工数

                // One mark per side of the floor, taken from index 0 to 3 of the connection
                // arrays. Only "X" matters below: MARK01 and MARK02 feed the X count, MARK03 and
                // MARK04 feed the Y count. " " and "1" both count as connected.
                string MARK01 = null, MARK02 = null, MARK03 = null, MARK04 = null;

                // If any of the floor type, slope type or floor-beam type is steel, all four sides
                // are set to "1". Both counts then stay 0 and no outer size is added to the area.
                if (pData.nFloorType == CFlr.FLR_TYPE.鉄骨 || pData.nSlopeType == CFlr.FLOORTYPE.鉄骨 || pData.nFlrBmType == CFlr.FLR_BM_TYPE.鉄骨梁)
                {
                    MARK01 = "1";
                    MARK02 = "1";
                    MARK03 = "1";
                    MARK04 = "1";
                }
                else
                {
                    // Side rules: the stCONNECT_MARK_TEI mark gives "1". An empty floor mark gives
                    // "X" only when the beam mark on the same side is also empty. Any other mark
                    // goes through the level comparison in the default case.
                    switch (pData.cConFlrMark[0])
                    {
                        case stCONNECT_MARK_TEI:
                            MARK01 = "1";
                            break;

                        case "":
                            if (pData.cConBmMark[0] == "")
                            {
                                MARK01 = "X";
                            }
                            else
                            {
                                MARK01 = "1";
                            }
                            break;

                        default: //デフォルト　　床両端に梁が無い場合は１だが、入力部と0が等しかったらスペース
                            // " " is chosen only when the mark equals cVfloor and the side's
                            // nConFlrSL equals cFlatval read as an integer; every other case gives
                            // "1". Int32.Parse throws a FormatException if cFlatval is not an
                            // integer string, and that ends the whole method.
                            if (pData.cVfloor == pData.cConFlrMark[0])
                            {
                                if (pData.nConFlrSL[0] == Int32.Parse(pData.cFlatval))
                                {
                                    MARK01 = " ";
                                }
                                else
                                {
                                    MARK01 = "1";
                                }
                            }
                            else
                            {
                                MARK01 = "1";
                            }
                            break;
                    }
                    // Index 1 follows exactly the same rules and sets MARK02. The next two
                    // switches do the same for index 2 (MARK03) and index 3 (MARK04).
                    switch (pData.cConFlrMark[1])
                    {
                        case stCONNECT_MARK_TEI:
                            MARK02 = "1";
                            break;

                        case "":
                            if (pData.cConBmMark[1] == "")
                            {
                                MARK02 = "X";
                            }
                            else
                            {
                                MARK02 = "1";
                            }
                            break;

                        default: //デフォルト　　床両端に梁が無い場合は１だが、入力部と0が等しかったらスペース
                            if (pData.cVfloor == pData.cConFlrMark[1])
                            {
                                if (pData.nConFlrSL[1] == Int32.Parse(pData.cFlatval))
                                {
                                    MARK02 = " ";
                                }
                                else
                                {
                                    MARK02 = "1";
                                }
                            }
                            else
                            {
                                MARK02 = "1";
                            }
                            break;
                    }
                    switch (pData.cConFlrMark[2])
                    {
                        case stCONNECT_MARK_TEI:
                            MARK03 = "1";
                            break;

                        case "":
                            if (pData.cConBmMark[2] == "")
                            {
                                MARK03 = "X";
                            }
                            else
                            {
                                MARK03 = "1";
                            }
                            break;

                        default: //デフォルト　　床両端に梁が無い場合は１だが、入力部と0が等しかったらスペース
                            if (pData.cVfloor == pData.cConFlrMark[2])
                            {
                                if (pData.nConFlrSL[2] == Int32.Parse(pData.cFlatval))
                                {
                                    MARK03 = " ";
                                }
                                else
                                {
                                    MARK03 = "1";
                                }
                            }
                            else
                            {
                                MARK03 = "1";
                            }
                            break;
                    }
                    switch (pData.cConFlrMark[3])
                    {
                        case stCONNECT_MARK_TEI:
                            MARK04 = "1";
                            break;

                        case "":
                            if (pData.cConBmMark[3] == "")
                            {
                                MARK04 = "X";
                            }
                            else
                            {
                                MARK04 = "1";
                            }
                            break;

                        default: //デフォルト　　床両端に梁が無い場合は１だが、入力部と0が等しかったらスペース
                            if (pData.cVfloor == pData.cConFlrMark[3])
                            {
                                if (pData.nConFlrSL[3] == Int32.Parse(pData.cFlatval))
                                {
                                    MARK04 = " ";
                                }
                                else
                                {
                                    MARK04 = "1";
                                }
                            }
                            else
                            {
                                MARK04 = "1";
                            }
                            break;
                    }
                }
                // iSX1 counts how many of MARK01 and MARK02 are "X": 0, 1 or 2.
                int iSX1 = new int();
                if (MARK01 != "X")
                {
                    if (MARK02 != "X")
                    {
                        iSX1 = 0;
                    }
                    else
                    {
                        iSX1 = 1;
                    }
                }
                else
                {
                    if (MARK02 != "X")
                    {
                        iSX1 = 1;
                    }
                    else
                    {
                        iSX1 = 2;
                    }
                }

                // iSY2 counts how many of MARK03 and MARK04 are "X", in the same way.
                int iSY2 = new int();
                if (MARK03 != "X")
                {
                    if (MARK04 != "X")
                    {
                        iSY2 = 0;
                    }
                    else
                    {
                        iSY2 = 1;
                    }
                }
                else
                {
                    if (MARK04 != "X")
                    {
                        iSY2 = 1;
                    }
                    else
                    {
                        iSY2 = 2;
                    }
                }
                #endregion
                #region 計算工数確認
                // The outer size is added once for each unconnected side, and the sum is converted
                // to metres. Example: nFlrAreaX 6000, dOutSize 100 and iSX1 2 give (6000 + 200) /
                // 1000 = 6.2. With iSX1 0 the result is simply 6.
                decimal dXDimension = (decimal)(pData.nFlrAreaX + pDkb.dOutSize * iSX1) / 1000;
                decimal dYDimension = (decimal)(pData.nFlrAreaY + pDkb.dOutSize * iSY2) / 1000;

                // The area is written as an expression "X*Y" in stFORMAT_KEISAN format rather than
                // as a computed value, e.g. "6.2*4" before formatting.
                sCalc = dXDimension.ToString(stFORMAT_KEISAN) + "*" + dYDimension.ToString(stFORMAT_KEISAN);
                #endregion
                #region 6列目造作要素
                // The floor row carries the printed name, the area expression and the thickness
                // attribute worked out above.
                UdtDokojiHiroi uData6 = new UdtDokojiHiroi
                {
                    DOKOJI_KEY = null
                    ,
                    HYOJI_JUN = lstKeisanData.Count()
                    ,
                    NM = sNM
                    ,
                    CALC_SHIKI = sCalc
                    ,
                    TOTAL_SHIJI_S = null
                    ,
                    TOTAL_SHIJI_E = null
                    ,
                    MEMORY_KIGO = null
                    ,
                    ZOKUSEI = sZokusei
                    ,
                    CALC_KEKA = null
                    ,
                    ROW_TOTAL = null
                    ,
                    TANI_NM = null
                    ,
                    BUI_CD = null
                    ,
                    KAMOKU_CD = null
                    ,
                    KAIPAGE_FLG = null
                    ,
                    SHITA_KEISEN_FLG = false
                };
                lstKeisanData.Add(uData6);
                #endregion
                #region 開口
                // Each opening in the floor adds one subtraction row directly after the floor row,
                // before any CToriai rows.
                foreach (CFOpen pOpen in pData.COpen)
                {
                    // Resets the strings for each opening. If both opening sizes are zero, the
                    // attribute stays "" instead of null, and the row is still appended with a
                    // zero expression.
                    sNM = "";
                    sCalc = "";
                    sZokusei = "";
                    decimal dOpenX, dOpenY;
                    //m換算
                    dOpenX = (decimal)pOpen.nOpenSize[0] / 1000;
                    dOpenY = (decimal)pOpen.nOpenSize[1] / 1000;
                    // The attribute is only recomputed for an opening with a positive size. The
                    // rules are the same as for the floor row, so an opening normally carries the
                    // same attribute as its floor.
                    if ((dOpenX > 0 || dOpenY > 0))
                    {
                        if (prm == RCjigyo.捨コン)
                        {
                            #region 変数宣言
                            // Thickness is reloaded from the element because the value may have
                            // been read in the other branch.
                            dWidthYouto = (decimal)pDkb.dConcThk;

                            #endregion
                            #region 捨コン 砂利 配筋要素
                            if (prm == RCjigyo.捨コン)
                            {
                                if (dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[4] >= 1 && dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[4] <= 26 && dWidthYouto != 0)
                                {
                                    sZokusei = "D" + (dWidthYouto / 1000).ToString(stFORMAT_KEISAN_RESULT);
                                }
                                else
                                {
                                    sZokusei = null;
                                }
                            }

                            #endregion
                        }
                        else
                        {
                            #region 変数宣言
                            //砂利
                            dWidthYouto = (decimal)pDkb.dGravelThk;
                            #endregion

                            #region 捨コン 砂利 配筋要素
                            //寸法
                            dWidthYouto = (decimal)pDkb.dGravelThk;
                            //施工回数のチェック
                            if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[4] == 0 || dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[4] >= 27)
                            {
                                //要素重複防止フラグ
                                return false;
                            }
                            else
                            {
                                // The gravel count check fails above with an early false return
                                // without storing rows. Otherwise, as for the floor row, only a
                                // zero thickness leaves the attribute null.
                                if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[4] >= 1 && dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[4] <= 26 && dWidthYouto != 0)
                                {
                                    sZokusei = stJD + (dWidthYouto / 1000).ToString(stFORMAT_KEISAN_RESULT);
                                }
                                else
                                {
                                    sZokusei = null;
                                }
                            }
                            #endregion
                        }


                    }
                    // A leading "-" makes the row a deduction of width times depth in metres.
                    // Example: an opening of 900 by 600 gives "-0.9*0.6" before
                    // stFORMAT_KEISAN_RESULT formatting.
                    sCalc = "-" + (dOpenX).ToString(stFORMAT_KEISAN_RESULT) + "*" + (dOpenY).ToString(stFORMAT_KEISAN_RESULT);
                    // The name is null, so the deduction prints as a continuation of the floor row
                    // above it.
                    UdtDokojiHiroi data = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null
                        ,
                        HYOJI_JUN = lstKeisanData.Count()
                        ,
                        NM = null
                        ,
                        CALC_SHIKI = sCalc
                        ,
                        TOTAL_SHIJI_S = null
                        ,
                        TOTAL_SHIJI_E = null
                        ,
                        MEMORY_KIGO = null
                        ,
                        ZOKUSEI = sZokusei
                        ,
                        CALC_KEKA = null
                        ,
                        ROW_TOTAL = null
                        ,
                        TANI_NM = null
                        ,
                        BUI_CD = null
                        ,
                        KAMOKU_CD = null
                        ,
                        KAIPAGE_FLG = null
                        ,
                        SHITA_KEISEN_FLG = false
                    };
                    lstKeisanData.Add(data);
                }
                #endregion
                #region 取り合い長さ
                // Each CToriai adds one more deduction row after the openings of the same floor.
                foreach (CToriai pToriai in pData.CToriai)
                {
                    // As for openings, the attribute stays "" when both lengths round to zero, and
                    // the row is still appended.
                    sNM = "";
                    sCalc = "";
                    sZokusei = "";


                    // Converts to metres and rounds to 3 places with halves away from zero.
                    // Example: 1234.5 / 1000 = 1.2345, which becomes 1.235.
                    decimal dToriaiX = Math.Round(pToriai.dToriaiXY[0] / 1000, 3, MidpointRounding.AwayFromZero);
                    decimal dToriaiY = Math.Round(pToriai.dToriaiXY[1] / 1000, 3, MidpointRounding.AwayFromZero);
                    if (dToriaiX > 0 || dToriaiY > 0)
                    {
                        if (prm == RCjigyo.捨コン)
                        {
                            #region 変数宣言
                            dWidthYouto = (decimal)pDkb.dConcThk;
                            #endregion
                            #region 捨コン砂利配筋要素
                            // Same 捨コン attribute rule as for the floor and opening rows, using the
                            // concrete thickness.
                            if (dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[4] >= 1 && dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[4] <= 26 && dWidthYouto != 0)
                            {
                                sZokusei = "D" + (dWidthYouto / 1000).ToString(stFORMAT_KEISAN_RESULT);
                            }
                            else
                            {
                                sZokusei = null;
                            }
                            #endregion
                        }
                        else
                        {
                            #region 変数宣言
                            //寸法
                            dWidthYouto = (decimal)pDkb.dGravelThk;
                            #endregion
                            #region 捨コン砂利配筋要素
                            //施工回数のチェック
                            if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[4] == 0 || dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[4] >= 27)
                            {
                                //要素重複防止フラグ
                                return false;
                            }
                            else
                            {
                                // Same gravel attribute rule. A count of 0 or 27 and above already
                                // returned false just above without storing the rows.
                                if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[4] >= 1 && dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[4] <= 26 && dWidthYouto != 0)
                                {
                                    sZokusei = stJD + (dWidthYouto / 1000).ToString(stFORMAT_KEISAN_RESULT);
                                }
                                else
                                {
                                    sZokusei = null;
                                }
                            }
                            #endregion
                        }


                    }
                    // Unlike openings, the Y length is written first, as "-Y*X".
                    sCalc = "-" + (dToriaiY).ToString(stFORMAT_KEISAN_RESULT) + "*" + (dToriaiX).ToString(stFORMAT_KEISAN_RESULT);
                    UdtDokojiHiroi data = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null
                        ,
                        HYOJI_JUN = lstKeisanData.Count()
                        ,
                        NM = null
                        ,
                        CALC_SHIKI = sCalc
                        ,
                        TOTAL_SHIJI_S = null
                        ,
                        TOTAL_SHIJI_E = null
                        ,
                        MEMORY_KIGO = null
                        ,
                        ZOKUSEI = sZokusei
                        ,
                        CALC_KEKA = null
                        ,
                        ROW_TOTAL = null
                        ,
                        TANI_NM = null
                        ,
                        BUI_CD = null
                        ,
                        KAMOKU_CD = null
                        ,
                        KAIPAGE_FLG = null
                        ,
                        SHITA_KEISEN_FLG = false
                    };
                    // The deduction row takes the next index.
                    lstKeisanData.Add(data);
                }
                #endregion

            }

            // The closing rows differ by case: 捨コン adds a range-total row before the grouping
            // rows, while gravel adds only the grouping rows.
            if (prm == RCjigyo.捨コン)
            {
                // This tests whether listXMLSobanOutput has any entries at all, not whether this
                // kutaiId added rows. A kutaiId with no elements still gets a total row whose end
                // position (1) is before its start (2).
                if (listXMLSobanOutput.Count() > 0)
                {
                    
                    #region 砂利配筋
                    // The total row sums from position 2 (the first data row) up to the last row
                    // added so far. Example: header, one floor row and two deductions give
                    // TOTAL_SHIJI_S 2 and TOTAL_SHIJI_E 4; the total row itself gets HYOJI_JUN 4.
                    UdtDokojiHiroi uDataS = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null
                        ,
                        HYOJI_JUN = lstKeisanData.Count()
                        ,
                        NM = null
                        ,
                        CALC_SHIKI = null
                        ,
                        TOTAL_SHIJI_S = 2
                        ,
                        TOTAL_SHIJI_E = lstKeisanData.Count()
                        ,
                        MEMORY_KIGO = stEQUAL_D
                        ,
                        ZOKUSEI = null
                        ,
                        CALC_KEKA = null
                        ,
                        ROW_TOTAL = null
                        ,
                        TANI_NM = "㎡"
                        ,
                        BUI_CD = null
                        ,
                        KAMOKU_CD = null
                        ,
                        KAIPAGE_FLG = null
                        ,
                        SHITA_KEISEN_FLG = false
                    };
                    lstKeisanData.Add(uDataS);
                    #region 要素のチェック
                    // Reset here, and the gravel branch does the same. No path in between sets it
                    // false.
                    brute = true;

                    //重複する要素は印刷しない
                    if (lstKeisanData.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() >= 1)
                    {
                        if (lstKeisanData.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() <= 26)
                        {
                            // GroupBy in LINQ to Objects keeps groups in the order their keys
                            // first appear. The attribute list therefore follows the order in
                            // which the attributes first show up in the rows.
                            List<string> lstTO_Top1Zokusei = lstKeisanData.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();


                            List<int> lstTO_Top1_i = new List<int>();
                            foreach (string i in lstTO_Top1Zokusei)
                            {
                                // Null and empty attributes get no grouping row and no symbol.
                                if (!string.IsNullOrEmpty(i))
                                {
                                    // One grouping row per real attribute, marked stEQUAL_ARROW.
                                    // Its content is only the attribute, so the printout gathers
                                    // all rows carrying that attribute.
                                    UdtDokojiHiroi uData8 = new UdtDokojiHiroi
                                    {
                                        DOKOJI_KEY = null
                                        ,
                                        HYOJI_JUN = lstKeisanData.Count()
                                        ,
                                        NM = null
                                        ,
                                        CALC_SHIKI = null
                                        ,
                                        TOTAL_SHIJI_S = null
                                        ,
                                        TOTAL_SHIJI_E = null
                                        ,
                                        MEMORY_KIGO = stEQUAL_ARROW
                                        ,
                                        ZOKUSEI = i
                                        ,
                                        CALC_KEKA = null
                                        ,
                                        ROW_TOTAL = null
                                        ,
                                        TANI_NM = "㎡"
                                        ,
                                        BUI_CD = null
                                        ,
                                        KAMOKU_CD = null
                                        ,
                                        KAIPAGE_FLG = null
                                        ,
                                        SHITA_KEISEN_FLG = false
                                    };
                                    lstKeisanData.Add(uData8);

                                    // Records the 1-based position of the grouping row just added,
                                    // which is one more than its HYOJI_JUN. The symbol rows below
                                    // point back to these positions.
                                    lstTO_Top1_i.Add(lstKeisanData.Count());
                                }
                            }

                            // Symbol numbering starts at 1, so the n-th grouping row gets the
                            // symbol stored at key n in entry 4 of DicSuteConKigo.
                            int cnt = 1;
                            foreach (int lstTO_Top1_i_index in lstTO_Top1_i)
                            {
                                // Example: if the only grouping row sits at HYOJI_JUN 5, its
                                // position is 6. This row then gets TOTAL_SHIJI_S and
                                // TOTAL_SHIJI_E of 6 and MEMORY_KIGO "=" followed by the first
                                // symbol.
                                UdtDokojiHiroi uData9 = new UdtDokojiHiroi
                                {
                                    DOKOJI_KEY = null
                                    ,
                                    HYOJI_JUN = lstKeisanData.Count()
                                    ,
                                    NM = null
                                    ,
                                    CALC_SHIKI = null
                                    ,
                                    TOTAL_SHIJI_S = lstTO_Top1_i_index
                                    ,
                                    TOTAL_SHIJI_E = lstTO_Top1_i_index
                                    ,
                                    MEMORY_KIGO = "=" + dojReadDokojiFusezuXMLData.DicSuteConKigo[4][cnt]
                                    ,
                                    ZOKUSEI = null
                                    ,
                                    CALC_KEKA = null
                                    ,
                                    ROW_TOTAL = null
                                    ,
                                    TANI_NM = "㎡"
                                    ,
                                    BUI_CD = null
                                    ,
                                    KAMOKU_CD = null
                                    ,
                                    KAIPAGE_FLG = null
                                    ,
                                    SHITA_KEISEN_FLG = false
                                };
                                // Symbol rows come after all the grouping rows, in the same order
                                // as the grouping rows.
                                lstKeisanData.Add(uData9);
                                cnt += 1;
                            }
                        }
                    }
                    #endregion
                    #endregion
                }
                else
                {
                    //中身が無かったら印刷しない
                    brute = false;
                }
            }
            else
            {
                #region 砂利配筋
                // More than one row means at least one floor row or deduction was added after the
                // header.
                if (lstKeisanData.Count() > 1)
                {
                    brute = true;
                    //重複する要素は印刷しない
                    if (lstKeisanData.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() >= 1)
                    {
                        if (lstKeisanData.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() <= 26)
                        {
                            // Attributes in the order they first appear in the rows.
                            List<string> lstTO_Top1Zokusei = lstKeisanData.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();

                            List<int> lstTO_Top1_i = new List<int>();
                            foreach (string i in lstTO_Top1Zokusei)
                            {
                                if (!string.IsNullOrEmpty(i))
                                {
                                    UdtDokojiHiroi uData8 = new UdtDokojiHiroi
                                    {
                                        DOKOJI_KEY = null
                                        ,
                                        HYOJI_JUN = lstKeisanData.Count()
                                        ,
                                        NM = null
                                        ,
                                        CALC_SHIKI = null
                                        ,
                                        TOTAL_SHIJI_S = null
                                        ,
                                        TOTAL_SHIJI_E = null
                                        ,
                                        MEMORY_KIGO = stEQUAL_ARROW
                                        ,
                                        ZOKUSEI = i
                                        ,
                                        CALC_KEKA = null
                                        ,
                                        ROW_TOTAL = null
                                        ,
                                        TANI_NM = "㎡"
                                        ,
                                        BUI_CD = null
                                        ,
                                        KAMOKU_CD = null
                                        ,
                                        KAIPAGE_FLG = null
                                        ,
                                        SHITA_KEISEN_FLG = false
                                    };
                                    // One stEQUAL_ARROW row per non-empty gravel attribute.
                                    lstKeisanData.Add(uData8);

                                    // The position recorded is the 1-based position of the
                                    // grouping row, i.e. its HYOJI_JUN + 1.
                                    lstTO_Top1_i.Add(lstKeisanData.Count());
                                }
                            }
                            //記号
                            int cnt = 1;
                            // Pairs each grouping-row position with the next gravel symbol from
                            // entry 4 of DicJyariKigo, starting at key 1.
                            foreach (int add in lstTO_Top1_i)
                            {
                                // A single-row range on the grouping row, labelled "=" plus the
                                // symbol.
                                UdtDokojiHiroi uData9 = new UdtDokojiHiroi
                                {
                                    DOKOJI_KEY = null
                                    ,
                                    HYOJI_JUN = lstKeisanData.Count()
                                    ,
                                    NM = null
                                    ,
                                    CALC_SHIKI = null
                                    ,
                                    TOTAL_SHIJI_S = add
                                    ,
                                    TOTAL_SHIJI_E = add
                                    ,
                                    MEMORY_KIGO = "=" + dojReadDokojiFusezuXMLData.DicJyariKigo[4][cnt]
                                    ,
                                    ZOKUSEI = null
                                    ,
                                    CALC_KEKA = null
                                    ,
                                    ROW_TOTAL = null
                                    ,
                                    TANI_NM = "㎡"
                                    ,
                                    BUI_CD = null
                                    ,
                                    KAMOKU_CD = null
                                    ,
                                    KAIPAGE_FLG = null
                                    ,
                                    SHITA_KEISEN_FLG = false
                                };
                                lstKeisanData.Add(uData9);
                                cnt += 1;
                            }
                        }
                    }
                }
                else
                {
                    // Only the header exists, so the block is flagged as not to print. The list
                    // holding just the header is still stored below.
                    brute = false;
                }
                #endregion
            }
            // Stores the finished list under the slab key that matches prm, replacing any earlier
            // list under that key.
            if (prm == RCjigyo.捨コン)
            {
                dicDokojiHiroi[RCjigyo.捨コン礎版] = lstKeisanData;
            }
            else
            {
                dicDokojiHiroi[RCjigyo.砂利礎版] = lstKeisanData;
            }

            // True when rows were produced, false when the end branches found nothing to print.
            return brute;
        }
    }
}
