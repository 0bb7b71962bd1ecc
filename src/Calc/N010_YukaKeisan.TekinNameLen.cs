/*
 * Holds private helpers that pick rebar name entries and work out or look up lengths for the
 * rebar-length calculation in N010_YukaKeisan. The name helpers turn a side flag, a 1-versus-other
 * side code, or an opening index 1 to 12 plus a rebar type into an E_Yuka or E_VoidYuka member.
 * They then pass it to getTekinName or GetTekinNm. The length helpers read state held on the class
 * (sCal, uYukaKijun, uVoidL, uTekinKeisan and Y), so those must be filled before any helper runs.
 * They choose an anchorage target by part code 2 or 9 and by the bar class from GetTekinKbn, then
 * pass it to getYukaTeichakuTsugiteNagasa. Where no case matches, the name stays empty or the
 * length stays 0.
 */
using System;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject.UserDataType;


namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 床梁の各算定処理を行う
    /// </summary>
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
        #region 共通プライベートメソッド

        /// <summary>
        /// 床梁鉄筋長算定内で使用する、鉄筋に関する名称を取得する
        /// </summary>
        /// <param name="eWsFg"> 短辺長辺区分 </param>
        /// <param name="sTanchoGyakutenfg"> 短辺逆転区分 </param>
        /// <returns> 鉄筋名称 </returns>
        private string getTetsuUeShukinName(eWS_FLG eWsFg, string sTanchoGyakutenfg)
        {
            string sTekinNm = "";

            sTanchoGyakutenfg =  CommonUtility.IsNullSpace(sTanchoGyakutenfg);

            // Only eWS_FLG.短辺 selects the X member (XT1); every other flag value falls to YT1. The
            // enum value is cast to int before getTekinName looks it up.
            if (eWsFg == eWS_FLG.短辺)
            {
                sTekinNm = getTekinName((int)E_Yuka.XT1);
            }
            else
            {
                sTekinNm = getTekinName((int)E_Yuka.YT1);
            }

            return sTekinNm;
        }

        /// <summary>
        /// 床梁鉄筋長算定内で使用する、鉄筋に関する名称を取得する
        /// </summary>
        /// <param name="eWsFg"> 短辺長辺区分 </param>
        /// <param name="sTanchoGyakutenfg"> 短辺逆転区分 </param>
        /// <returns> 鉄筋名称 </returns>
        private string getTetsuShitaShukinName(eWS_FLG eWsFg, string sTanchoGyakutenfg)
        {
            string sTekinNm = "";

            sTanchoGyakutenfg = CommonUtility.IsNullSpace(sTanchoGyakutenfg);

            // Same split as the upper-bar helper, but for the XT2/YT2 pair: eWS_FLG.短辺 gives XT2
            // and any other flag gives YT2.
            if (eWsFg == eWS_FLG.短辺)
            {
                sTekinNm = getTekinName((int)E_Yuka.XT2);
            }
            else
            {
                sTekinNm = getTekinName((int)E_Yuka.YT2);
            }

            return sTekinNm;
        }

        /// <summary>
        /// 床梁鉄筋長算定内で使用する、鉄筋に関する名称を取得する
        /// </summary>
        /// <returns>鉄筋名称</returns>
        private string getTetsuHanchikinName()
        {
            string sTekinNm = "";

            // Unlike the two helpers above, the side comes from the shared sCal.eWsflg rather than
            // from a parameter. sCal must therefore already hold the current side before this is
            // called. 短辺 gives MET1 and anything else gives MET2.
            if (sCal.eWsflg == eWS_FLG.短辺)
            {
                sTekinNm = getTekinName((int)E_Yuka.MET1);
            }
            else
            {
                sTekinNm = getTekinName((int)E_Yuka.MET2);
            }

            return sTekinNm;
        }

        /// <summary>
        /// 床梁鉄筋長算定内で使用する、鉄筋に関する名称を取得する
        /// </summary>
        /// <param name="iTanchofg"> 短長区分 </param>
        /// <returns> 鉄筋名称 </returns>
        private string getTetsuUkekinName(int iTanchofg)
        {
            string sTekinNm = "";

            // Here the side is an int and only 1 selects XS. A value of 2, or any other value
            // including 0, selects YS. The next helper uses the same rule.
            if (iTanchofg == 1)
            {
                sTekinNm = getTekinName((int)E_Yuka.XS);
            }
            else
            {
                sTekinNm = getTekinName((int)E_Yuka.YS);
            }

            return sTekinNm;

        }

        /// <summary>
        /// 床梁鉄筋長算定内で使用する、鉄筋に関する名称を取得する
        /// </summary>
        /// <param name="iTanchofg"> 短長区分 </param>
        /// <returns> 鉄筋名称 </returns>
        private string getTetsuHanchiNanamekinName(int iTanchofg)
        {
            string sTekinNm = "";

            // Same 1-versus-rest rule as the helper above: 1 gives XNEK, and every other value
            // gives YNEK.
            if (iTanchofg == 1)
            {
                sTekinNm = getTekinName((int)E_Yuka.XNEK);
            }
            else
            {
                sTekinNm = getTekinName((int)E_Yuka.YNEK);
            }

            return sTekinNm;

        }

        /// <summary>
        /// 床梁鉄筋長算定内で使用する、鉄筋に関する名称を取得する
        /// </summary>
        /// <param name="iIchiindex"> インデックス値 </param>
        /// <param name="iTekintype"> 鉄筋種類 </param>
        /// <returns>  鉄筋名称 </returns>
        private string getVoidTekinName(int iIchiindex, int iTekintype)
        {
            string sTekinNm = "";

            // Each index from 1 to 12 maps to a triple of E_VoidYuka members, and
            // getVoidTekinNmtypeName picks one of the three by rebar type. Odd indices take X
            // members and the following even index takes the matching Y members. An index outside
            // 1 to 12 matches no case, so the empty string is returned and no lookup is made.
            switch (iIchiindex)
            {
                // Indices 1 to 4 use the A1 and A2 groups and 5 to 6 the O groups. Indices 7 to 12
                // repeat the same A1, A2, O order with a second set of members; for example, 7
                // uses XA1S, XA1W and XA1R.
                case 1:

                    sTekinNm = getVoidTekinNmtypeName(iTekintype
                                                      , (int)E_VoidYuka.XA1
                                                      , (int)E_VoidYuka.XA1X
                                                      , (int)E_VoidYuka.XAR1
                                                      );
                    break;

                case 2:

                    sTekinNm = getVoidTekinNmtypeName(iTekintype
                                                      , (int)E_VoidYuka.YA1
                                                      , (int)E_VoidYuka.YA1X
                                                      , (int)E_VoidYuka.YAR1
                                                      );
                    break;

                case 3:

                    sTekinNm = getVoidTekinNmtypeName(iTekintype
                                                      , (int)E_VoidYuka.XA2
                                                      , (int)E_VoidYuka.XA2X
                                                      , (int)E_VoidYuka.XAR2
                                                      );
                    break;

                case 4:

                    sTekinNm = getVoidTekinNmtypeName(iTekintype
                                                      , (int)E_VoidYuka.YA2
                                                      , (int)E_VoidYuka.YA2X
                                                      , (int)E_VoidYuka.YAR2
                                                      );
                    break;

                case 5:

                    sTekinNm = getVoidTekinNmtypeName(iTekintype
                                                      , (int)E_VoidYuka.XO
                                                      , (int)E_VoidYuka.XOW
                                                      , (int)E_VoidYuka.XOR
                                                      );
                    break;

                case 6:

                    sTekinNm = getVoidTekinNmtypeName(iTekintype
                                                      , (int)E_VoidYuka.YO
                                                      , (int)E_VoidYuka.YOW
                                                      , (int)E_VoidYuka.YOR
                                                      );
                    break;

                case 7:
                    sTekinNm = getVoidTekinNmtypeName(iTekintype
                                                      , (int)E_VoidYuka.XA1S
                                                      , (int)E_VoidYuka.XA1W
                                                      , (int)E_VoidYuka.XA1R
                                                      );
                    break;

                case 8:
                    sTekinNm = getVoidTekinNmtypeName(iTekintype
                                                      , (int)E_VoidYuka.YA1S
                                                      , (int)E_VoidYuka.YA1W
                                                      , (int)E_VoidYuka.YA1R
                                                      );
                    break;

                case 9:
                    sTekinNm = getVoidTekinNmtypeName(iTekintype
                                                      , (int)E_VoidYuka.XA2S
                                                      , (int)E_VoidYuka.XA2W
                                                      , (int)E_VoidYuka.XA2R
                                                      );
                    break;

                case 10:
                    sTekinNm = getVoidTekinNmtypeName(iTekintype
                                                      , (int)E_VoidYuka.YA2S
                                                      , (int)E_VoidYuka.YA2W
                                                      , (int)E_VoidYuka.YA2R
                                                      );
                    break;

                case 11:
                    sTekinNm = getVoidTekinNmtypeName(iTekintype
                                                      , (int)E_VoidYuka.XOS
                                                      , (int)E_VoidYuka.XOWS
                                                      , (int)E_VoidYuka.XORS
                                                      );
                    break;

                case 12:
                    sTekinNm = getVoidTekinNmtypeName(iTekintype
                                                      , (int)E_VoidYuka.YOS
                                                      , (int)E_VoidYuka.YOWS
                                                      , (int)E_VoidYuka.YORS
                                                      );
                    break;
            }

            return sTekinNm;
        }

        /// <summary>
        /// 床梁鉄筋長算定内で使用する、鉄筋に関する名称を取得する
        /// </summary>
        /// <param name="iTekintype"> 鉄筋種類 </param>
        /// <param name="iType1"> 規定値1 </param>
        /// <param name="iType2"> 規定値2 </param>
        /// <param name="iType3"> 規定値3 </param>
        /// <returns> 鉄筋名称 </returns>
        private string getVoidTekinNmtypeName(int iTekintype, int iType1, int iType2, int iType3)
        {
            string sTekinNm = "";

            // Rebar types 2 to 5 share the first member and type 6 takes the second. Every other
            // value, including 0, 1 and anything above 6, takes the third. Example: index 3 with
            // type 6 resolves to E_VoidYuka.XA2X, and with type 1 it resolves to XAR2. All
            // branches look up under E_Rebar.Void_Yuka.
            switch (iTekintype)
            {
                case 2:
                case 3:
                case 4:
                case 5:
                    sTekinNm = GetTekinNm((int)E_Rebar.Void_Yuka, iType1);
                    break;
                case 6:
                    sTekinNm = GetTekinNm((int)E_Rebar.Void_Yuka, iType2);
                    break;
                default:
                    sTekinNm = GetTekinNm((int)E_Rebar.Void_Yuka, iType3);
                    break;
            }

            return sTekinNm;
        }

        /// <summary>
        /// ハンチ斜め筋の鉄筋長を算出する。
        /// </summary>
        /// <param name="sHanchiKjkbn"> ハンチ区分 </param>
        /// <param name="dHanchisei"> ハンチ成 </param>
        /// <param name="dHanchiLen"> ハンチ長さ </param>
        /// <returns> 算出結果 </returns>
        private decimal getCalHanchiNanamekinTekinLen(string sHanchiKjkbn, decimal? dHanchisei, decimal? dHanchiLen)
        {
            decimal dReturn;

            // A null depth or length is treated as 0, so neither the sum nor the square root sees
            // a null value. With both null the result is MRnd20 of 0.
            dHanchisei = dHanchisei ?? 0;
            dHanchiLen = dHanchiLen ?? 0;
            sHanchiKjkbn = CommonUtility.IsNullSpace(sHanchiKjkbn);

            // Class "2" takes the straight sum of the two legs. Every other class, including an
            // empty one, takes the diagonal. Example: depth 300 and length 400 give 700 for class
            // "2" and sqrt(90000 + 160000) = 500 otherwise, before MRnd20 is applied.
            if (sHanchiKjkbn == "2")
            {
                dReturn = CommonUtility.MRnd20(dHanchisei + dHanchiLen);
            }
            else
            {
                // The diagonal is computed in double because Math.Pow and Math.Sqrt take doubles,
                // then cast back to decimal. The result can therefore carry double rounding in its
                // lowest digits before MRnd20 runs.
                double dCalc = Math.Pow((double)dHanchisei.Value, 2) + Math.Pow((double)dHanchiLen.Value, 2);
                dReturn = CommonUtility.MRnd20((decimal)Math.Sqrt(dCalc));
            }

            return dReturn;
        }

        /// <summary>
        /// ハンチ斜め筋の定着長(L側)を算出する。
        /// </summary>
        /// <param name="sZai"> 材料（ＳＤ295または残りの材料） </param>
        /// <param name="iTekinKei"> 鉄筋径 </param>
        /// <returns> 算出結果 </returns>
        private decimal getCalHanchiNanamekinTeiLenL(string sZai, int iTekinKei)
        {
            decimal dReturn;
            // The formula code comes from the shared uYukaKijun standard, not from an anchorage
            // target table. When the code is "" after IsNullSpace, 0 is returned and no formula is
            // evaluated.
            string sCalSikiCd = CommonUtility.IsNullSpace(uYukaKijun.SLAB_HANCHI_TEI_LEN_SHIKI);

            if (sCalSikiCd != "")
            {
                // The formula is evaluated with sCal.sLstConkyoCd, the material and the diameter,
                // so sCal must be set up before this call.
                dReturn = CalTeichakuTsugiteNagasaShiki(sCalSikiCd, sCal.sLstConkyoCd, sZai, iTekinKei);
            }
            else
            {
                dReturn = 0;
            }

            return dReturn;
        }

        /// <summary>
        /// 床梁鉄筋長算定で使用する、開口補強筋分の鉄筋長さを算出する。
        /// </summary>
        /// <param name="sTekinShikiType"> 鉄筋算定式種類 </param>
        /// <param name="iTancho"> 短長区分 </param>
        /// <param name="eUeShita"> 上下区分 </param>
        /// <returns> 算出結果 </returns>
        private decimal getCalVoidTekinLen(string sTekinShikiType, int iTancho, eUD_FLG eUeShita)
        {
            decimal dVoidLen = 0;

            // Type "1" uses sCal.dUchiTanpen or sCal.dUchiChohen. Types "2" to "6" read uVoidL
            // arrays, where element [0] serves 上筋 and element [1] serves 下筋. An unknown type, or
            // an eUeShita that is neither 上筋 nor 下筋, leaves the result at 0.
            switch (sTekinShikiType)
            {
                case "1":

                    // In types "1", "2", "5" and "6", iTancho 1 picks the first side and every
                    // other value picks the second side.
                    if (iTancho == 1)
                    {
                        dVoidLen = sCal.dUchiTanpen;
                    }
                    else
                    {
                        dVoidLen = sCal.dUchiChohen;
                    }

                    break;

                case "2":

                    if (iTancho == 1)
                    {
                        if (eUeShita == eUD_FLG.上筋)
                        {
                            dVoidLen = uVoidL.dL1[0];
                        }
                        else if (eUeShita == eUD_FLG.下筋)
                        {
                            dVoidLen = uVoidL.dL1[1];
                        }
                    }
                    else
                    {
                        if (eUeShita == eUD_FLG.上筋)
                        {
                            dVoidLen = uVoidL.dL3[0];
                        }
                        else if (eUeShita == eUD_FLG.下筋)
                        {
                            dVoidLen = uVoidL.dL3[1];
                        }
                    }

                    break;

                case "3":

                    // Types "3" and "4" need iTancho to be exactly 1 or 2; any other value returns
                    // 0. Example for type "3", iTancho 1, 上筋: dL1[0] = 600 plus dL5[0] = 250 gives
                    // 850.
                    if (iTancho == 1)
                    {
                        if (eUeShita == eUD_FLG.上筋)
                        {
                            dVoidLen = uVoidL.dL1[0] + uVoidL.dL5[0];
                        }
                        else if (eUeShita == eUD_FLG.下筋)
                        {
                            dVoidLen = uVoidL.dL1[1] + uVoidL.dL5[1];
                        }
                    }
                    else if (iTancho == 2)
                    {
                        if (eUeShita == eUD_FLG.上筋)
                        {
                            dVoidLen = uVoidL.dL3[0] + uVoidL.dL6[0];
                        }
                        else if (eUeShita == eUD_FLG.下筋)
                        {
                            dVoidLen = uVoidL.dL3[1] + uVoidL.dL6[1];
                        }
                    }

                    break;

                case "4":

                    // Type "4" differs from "3" only on side 1, where dL2 takes the place of dL1.
                    // Side 2 uses the same dL3 plus dL6 sum.
                    if (iTancho == 1)
                    {
                        if (eUeShita == eUD_FLG.上筋)
                        {
                            dVoidLen = uVoidL.dL2[0] + uVoidL.dL5[0];
                        }
                        else if (eUeShita == eUD_FLG.下筋)
                        {
                            dVoidLen = uVoidL.dL2[1] + uVoidL.dL5[1];
                        }
                    }
                    else if (iTancho == 2)
                    {
                        if (eUeShita == eUD_FLG.上筋)
                        {
                            dVoidLen = uVoidL.dL3[0] + uVoidL.dL6[0];
                        }
                        else if (eUeShita == eUD_FLG.下筋)
                        {
                            dVoidLen = uVoidL.dL3[1] + uVoidL.dL6[1];
                        }
                    }

                    break;

                case "5":

                    if (iTancho == 1)
                    {
                        if (eUeShita == eUD_FLG.上筋)
                        {
                            dVoidLen = uVoidL.dL2[0];
                        }
                        else if (eUeShita == eUD_FLG.下筋)
                        {
                            dVoidLen = uVoidL.dL2[1];
                        }
                    }
                    else
                    {
                        if (eUeShita == eUD_FLG.上筋)
                        {
                            dVoidLen = uVoidL.dL4[0];
                        }
                        else if (eUeShita == eUD_FLG.下筋)
                        {
                            dVoidLen = uVoidL.dL4[1];
                        }
                    }
                    break;

                case "6":

                    if (iTancho == 1)
                    {
                        if (eUeShita == eUD_FLG.上筋)
                        {
                            dVoidLen = uVoidL.dL5[0];
                        }
                        else if (eUeShita == eUD_FLG.下筋)
                        {
                            dVoidLen = uVoidL.dL5[1];
                        }
                    }
                    else
                    {
                        if (eUeShita == eUD_FLG.上筋)
                        {
                            dVoidLen = uVoidL.dL6[0];
                        }
                        else if (eUeShita == eUD_FLG.下筋)
                        {
                            dVoidLen = uVoidL.dL6[1];
                        }
                    }
                    break;
                default:
                    break;
            }

            return dVoidLen;
        }

        /// <summary>
        /// 床梁鉄筋長算定で使用する主筋の鉄筋長を算出する。
        /// </summary>
        /// <param name="iTekinType"> 算定鉄筋 </param>
        /// <param name="sZai"> 材料（ＳＤ295または残りの材料） </param>
        /// <param name="iKei"> 径 </param>
        /// <returns> 算出結果 </returns>
        private decimal getCalShukinTekinLen(int iTekinType, string sZai, int iKei)
        {
            decimal dTekinLen = 0;
            // dTeiLen stays 0 for types 1, 2 and 4. It also stays 0 for any part-code and
            // bar-class pair that types 3 and 5 do not match.
            decimal dTeiLen = 0;
            string sTekinKbn;

            // Types 1 and 2 combine dW_A, dW_B and dW_C from uTekinKeisan. Types 3 and 5 double
            // the sum of dW_X and an anchorage length, and type 4 takes dW_B less twice dW_X. Each
            // result is multiplied by dW_C, and any other type leaves 0.
            switch (iTekinType)
            {
                case 1:
                    // Example: dW_A 200, dW_B 150 and dW_C 5 give 200 * 5 - (200 - 150) = 950.
                    dTekinLen = uTekinKeisan.dW_A * uTekinKeisan.dW_C - (uTekinKeisan.dW_A - uTekinKeisan.dW_B);
                    break;

                case 2:
                    // Same as type 1 plus Y.ATSU_METER times dW_C, and a null ATSU_METER adds
                    // nothing. With the numbers above and ATSU_METER 0.15, the result is 950 +
                    // 0.75 = 950.75 before rounding.
                    dTekinLen = uTekinKeisan.dW_A * uTekinKeisan.dW_C - (uTekinKeisan.dW_A - uTekinKeisan.dW_B) + (Y.ATSU_METER ?? 0) * uTekinKeisan.dW_C;
                    break;

                case 3:
                    // The anchorage target depends on Y.BUI_CD (2 or 9) and on the bar class
                    // string from GetTekinKbn ("1" or "0"). This branch reads Y.BUI_CD, not
                    // sCal.iLstBuiCd as the helpers further down do.
                    sTekinKbn = GetTekinKbn(sZai);

                    if (Y.BUI_CD == 2)
                    {
                        if (sTekinKbn == "1")
                        {
                            dTeiLen = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_YOT_DB, sCal.sLstConkyoCd, sZai, iKei);
                        }
                        else if (sTekinKbn == "0")
                        {
                            dTeiLen = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_YOT_RB , sCal.sLstConkyoCd, sZai, iKei);
                        }
                    }
                    else if (Y.BUI_CD == 9)
                    {
                        if (sTekinKbn == "1")
                        {
                            dTeiLen = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_YOT_DB, sCal.sLstConkyoCd, sZai, iKei);
                        }
                        else if (sTekinKbn == "0")
                        {
                            dTeiLen = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_YOT_RB, sCal.sLstConkyoCd, sZai, iKei);
                        }
                    }

                    // Example: dW_X 100, anchorage 400 and dW_C 3 give 2 * (100 + 400) * 3 = 3000.
                    // With no matched anchorage the same inputs give 600.
                    dTekinLen = 2 * (uTekinKeisan.dW_X + dTeiLen) * uTekinKeisan.dW_C;
                    break;

                case 4:
                    // Example: dW_B 2000, dW_X 100 and dW_C 3 give (2000 - 200) * 3 = 5400.
                    // Nothing here keeps the result at zero or above when twice dW_X exceeds dW_B.
                    dTekinLen = (uTekinKeisan.dW_B - 2 * uTekinKeisan.dW_X) * uTekinKeisan.dW_C;
                    break;

                case 5:
                    // Mirrors type 3 but uses the SHITA targets. An unmatched part code or class
                    // again leaves the anchorage at 0.
                    sTekinKbn = GetTekinKbn(sZai);

                    if (Y.BUI_CD == 2)
                    {
                        if (sTekinKbn == "1")
                        {
                            dTeiLen = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_YOT_DB, sCal.sLstConkyoCd, sZai, iKei);
                        }
                        else if (sTekinKbn == "0")
                        {
                            dTeiLen = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_YOT_RB, sCal.sLstConkyoCd, sZai, iKei);
                        }
                    }
                    else if (Y.BUI_CD == 9)
                    {
                        if (sTekinKbn == "1")
                        {
                            dTeiLen = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_YOT_DB, sCal.sLstConkyoCd, sZai, iKei);
                        }
                        else if (sTekinKbn == "0")
                        {
                            dTeiLen = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_YOT_RB, sCal.sLstConkyoCd, sZai, iKei);
                        }
                    }
                    dTekinLen = 2 * (uTekinKeisan.dW_X + dTeiLen) * uTekinKeisan.dW_C;
                    break;

                default:
                    break;
            }

            // Every branch, including the default 0, goes through CommonUtility.MRnd20 before
            // returning.
            return CommonUtility.MRnd20(dTekinLen);
        }


        /// <summary>
        /// 床梁鉄筋長算定で使用する補強筋定着長を算出する
        /// </summary>
        /// <param name="sZaicd"> 材料(ＳＤ２９５，残りの材料)</param>
        /// <param name="iKei"> 径 </param>
        /// <returns>補強筋端部鉄筋定着長</returns>
        private decimal getCalHanchiNanamekinTeiLenR(string sZaicd, int iKei)
        {
            decimal dReturn = 0;

            // The part code is read from sCal.iLstBuiCd: 9 takes SLAB_SHITA_TEI, 2 takes
            // SOBAN_SHITA_TEI, and any other code returns 0. The L-side helper above evaluates a
            // formula code instead.
            if (sCal.iLstBuiCd == 9)
            {
                dReturn = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_TEI, sCal.sLstConkyoCd, sZaicd, iKei);
            }
            else if (sCal.iLstBuiCd == 2)
            {
                dReturn = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_TEI, sCal.sLstConkyoCd, sZaicd, iKei);
            }

            return dReturn;
        }

        /// <summary>
        /// 床梁鉄筋長算定で使用する床主筋余長を算出する（寄筋用）
        /// </summary>
        /// <param name="eCflg"> 上下区分 </param>
        /// <param name="iBui">  部位コード</param>
        /// <param name="sTekinKbn"> 鉄筋区分 </param>
        /// <returns> 算出結果 </returns>
        private decimal getCalYukakijunYochoLen(eY_TNB eCflg, int iBui, string sTekinKbn)
        {
            decimal dReturn = 0;

            // The values come straight from fixed lengths in uYukaKijun, so no anchorage lookup is
            // made and no material or diameter is involved. Flag U reads the UWA fields and D
            // reads the SHITA fields. Within each, part code 2 reads SOBAN and 9 reads SLAB, while
            // class "1" reads DB and "0" reads RB. Any other flag, part code or class returns 0.
            if (eCflg == eY_TNB.U)
            {
                switch (iBui)
                {
                    case 2:

                        if (sTekinKbn == "1")
                        {
                            dReturn = (decimal)uYukaKijun.SOBAN_UWA_YOT_DB_LEN;
                        }
                        else if (sTekinKbn == "0")
                        {
                            dReturn = (decimal)uYukaKijun.SOBAN_UWA_YOT_RB_LEN;
                        }

                        break;

                    case 9:
                        if (sTekinKbn == "1")
                        {
                            dReturn = (decimal)uYukaKijun.SLAB_UWA_YOT_DB_LEN;
                        }
                        else if (sTekinKbn == "0")
                        {
                            dReturn = (decimal)uYukaKijun.SLAB_UWA_YOT_RB_LEN;
                        }
                        break;

                    default:
                        break;
                }
            }
            else if (eCflg == eY_TNB.D)
            {
                switch (iBui)
                {
                    case 2:

                        if (sTekinKbn == "1")
                        {
                            dReturn = (decimal)uYukaKijun.SOBAN_SHITA_YOT_DB_LEN;
                        }
                        else if (sTekinKbn == "0")
                        {
                            dReturn = (decimal)uYukaKijun.SOBAN_SHITA_YOT_RB_LEN;
                        }
                        break;

                    case 9:

                        if (sTekinKbn == "1")
                        {
                            dReturn = (decimal)uYukaKijun.SLAB_SHITA_YOT_DB_LEN;
                        }
                        else if (sTekinKbn == "0")
                        {
                            dReturn = (decimal)uYukaKijun.SLAB_SHITA_YOT_RB_LEN;
                        }
                        break;

                    default:
                        break;
                }
            }

            return dReturn;
        }

        /// <summary>
        /// 床梁鉄筋長算定で使用する、床主筋余長を算出する（上側配筋）
        /// </summary>
        /// <param name="sZai"> 材料（ＳＤ295または残りの材料） </param>
        /// <param name="iKei"> 径 </param>
        /// <returns> 算出結果 </returns>
        private decimal getYukakijunUwaYochoLen(string sZai, int? iKei)
        {
            decimal dReturn = 0;

            // The class string from GetTekinKbn is converted with -1 passed as the second
            // argument. Only 1 and 0 match the inner switches, so any other converted value leaves
            // 0. The part code comes from sCal.iLstBuiCd, and the nullable iKei is passed on as it
            // is.
            int iZaishu = CommonUtility.ConvStrToInt(GetTekinKbn(sZai), -1);

            switch (sCal.iLstBuiCd)
            {
                case 2:
                    switch (iZaishu)
                    {
                        case 1:
                            dReturn = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_YOT_DB, sCal.sLstConkyoCd, sZai, iKei);
                            break;

                        case 0:
                            dReturn = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_YOT_RB, sCal.sLstConkyoCd, sZai, iKei);
                            break;
                    }
                    break;

                case 9:
                    switch (iZaishu)
                    {
                        case 1:
                            dReturn = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_YOT_DB, sCal.sLstConkyoCd, sZai, iKei);
                            break;

                        case 0:
                            dReturn = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_YOT_RB, sCal.sLstConkyoCd, sZai, iKei);
                            break;
                    }
                    break;

                default:
                    break;
            }

            return dReturn;
        }

        /// <summary>
        /// 床梁鉄筋長算定で使用する余長を算出する（下側配筋）
        /// </summary>
        /// <param name="sZai"> 材料（ＳＤ295または残りの材料） </param>
        /// <param name="iKei"> 径 </param>
        /// <returns> 算出結果 </returns>
        private decimal getYukakijunShitaYochoLen(string sZai, int? iKei)
        {
            decimal dReturn = 0;
            // Same selection as the UWA extra-length helper above, using the SOBAN_SHITA and
            // SLAB_SHITA targets.
            int iZaishu = CommonUtility.ConvStrToInt(GetTekinKbn(sZai), -1);

            switch (sCal.iLstBuiCd)
            {
                case 2:
                    switch (iZaishu)
                    {
                        case 1:
                            dReturn = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_YOT_DB, sCal.sLstConkyoCd, sZai, iKei);
                            break;

                        case 0:
                            dReturn = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_YOT_RB, sCal.sLstConkyoCd, sZai, iKei);
                            break;
                    }
                    break;

                case 9:
                    switch (iZaishu)
                    {
                        case 1:
                            dReturn = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_YOT_DB, sCal.sLstConkyoCd, sZai, iKei);
                            break;

                        case 0:
                            dReturn = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_YOT_RB, sCal.sLstConkyoCd, sZai, iKei);
                            break;
                    }
                    break;

                default:
                    break;
            }

            return dReturn;
        }

        /// <summary>
        /// 床梁鉄筋長算定内で使用する、床主筋定着長を算出する
        /// </summary>
        /// <param name="iBui">  部位コード</param>
        /// <param name="eCflg"> 上下区分 </param>
        /// <param name="sZai"> 材料（ＳＤ295または残りの材料） </param>
        /// <param name="iKei"> 径 </param>
        /// <returns> 算出結果 </returns>
        private decimal getCalYukakijunTeiLen(eY_TNB eCflg, int iBui, string sZai, int iKei)
        {
            decimal dReturn = 0;

            // Part code 2 reads the fixed deformed-bar extra lengths from the standard. Part code
            // 9 reads the matching slab extra lengths on both sides.
            if (eCflg == eY_TNB.U)
            {
                // Flag U reads the UWA fields and D reads the SHITA fields. Any other flag, or a
                // part code other than 2 or 9, returns 0.
                switch (iBui)
                {
                    case 2:
                        dReturn = (decimal)uYukaKijun.SOBAN_UWA_YOT_DB_LEN;
                        break;

                    case 9:
                        dReturn = (decimal)uYukaKijun.SLAB_UWA_YOT_DB_LEN;
                        break;

                    default:
                        break;
                }
            }
            else if (eCflg == eY_TNB.D)
            {
                switch (iBui)
                {
                    case 2:
                        dReturn = (decimal)uYukaKijun.SOBAN_SHITA_YOT_DB_LEN;
                        break;

                    case 9:
                        dReturn = (decimal)uYukaKijun.SLAB_SHITA_YOT_DB_LEN;
                        break;

                    default:
                        break;
                }
            }

            return dReturn;
        }

        /// <summary>
        /// 床梁定着長を取得する（上側筋用）
        /// </summary>
        /// <param name="sZai"> 材料(SD295/目地筋以外) </param>
        /// <param name="iKei"> 径 </param>
        /// <returns> 取得した長さ</returns>
        private decimal getYukakijunUwaTeiLen(string sZai, int? iKei)
        {
            decimal dReturn = 0;

            // sCal.iLstBuiCd selects SOBAN_UWA_TEI for 2 and SLAB_UWA_TEI for 9, and other codes
            // give 0. Unlike the extra-length helpers, the bar class from GetTekinKbn plays no
            // part in the choice.
            switch (sCal.iLstBuiCd)
            {
                case 2:
                    dReturn = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_TEI, sCal.sLstConkyoCd, sZai, iKei);
                    break;

                case 9:
                    dReturn = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_TEI, sCal.sLstConkyoCd, sZai, iKei);
                    break;

                default:
                    break;
            }

            return dReturn;
        }

        /// <summary>
        /// 床梁定着長を取得する（下側筋用）
        /// </summary>
        /// <param name="sZai"> 材料(SD295/目地筋以外) </param>
        /// <param name="iKei"> 径 </param>
        /// <returns> 取得した長さ</returns>
        private decimal getYukakijunShitaTeiLen(string sZai, int? iKei)
        {
            decimal dReturn = 0;

            // Same as the UWA anchorage helper but with the SOBAN_SHITA_TEI and SLAB_SHITA_TEI
            // targets. Part codes other than 2 or 9 return 0.
            switch (sCal.iLstBuiCd)
            {
                case 2:
                    dReturn = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_TEI, sCal.sLstConkyoCd, sZai, iKei);
                    break;

                case 9:
                    dReturn = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_TEI, sCal.sLstConkyoCd, sZai, iKei);
                    break;

                default:
                    break;
            }

            return dReturn;
        }

        #endregion
    }
}
