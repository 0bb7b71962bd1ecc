/*
 * Computes the dimensions of cantilevered beam parts for beam quantity work and writes the
 * resulting quantity records. The getCal methods compute widths, lengths, place counts or shape
 * codes from L, H, sCal and their arguments. Two of them return the negated value of a positive
 * total and 0 otherwise. The setCal methods call these getters, first for the base part and then
 * per side (HIDARI, then MIGI), set the PC codes through setPCKbn_PC or setPCkbn, and pass width,
 * length and count to setCalKataTanbuFutaDataSb or setCalKataSHanchiDataSb. Those two subs fill a
 * record from getHariKeisanRrecord, derive WAKU_SURYO through SetCalcWakuSuryo, copy sCal2's PC
 * codes as they stand at that moment, and hand the record to SetKeisanRecord, so each PC-code call
 * must come before the writes it applies to.
 */
namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 梁本数計算(入札)(スパイラル対応・共通)
    /// </summary>
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 【梁本数】片持ち部立上り長さ<br/>
        /// √(内外、拡大縮小引いた値)
        /// </summary>
        /// <param name="eType">左右区分</param>
        /// <param name="sTnbKbn">梁本数区分（C1-2）</param>
        /// <param name="iShori">処理区分</param>
        /// <returns>算出値</returns>
        private decimal getCalKataMashiuchiMinusWidth(eLR eType, string sTnbKbn, int iShori)
        {
            // 作業域
            decimal M0 = 0;
            // M3 to M5 are assigned only in the default branch, where they hold the chosen side's
            // K, J and H meter values.
            decimal M1, M2, M3, M4, M5;

            // Null widths and heights count as 0, so a missing value flows through the arithmetic
            // as zero instead of raising an exception.
            M1 = L.HARI_HABA_METER ?? 0;    // 梁幅(ﾒｰﾄﾙ)
            M2 = L.HANCHI_SEI_METER ?? 0;   // 半地製作(ﾒｰﾄﾙ)

            // The beam kind picks the formula. Kinds "2" and "3" ignore eType and sTnbKbn. Any
            // other value goes to the side-based default branch.
            switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(L.HARI_SHUBETSU_KBN))
            {
                case "2":

                    // Kind "2" counts the beam depth twice and adds the beam width once; for
                    // example, dHarisei 0.6 and width 0.3 give 1.5.
                    M0 = sCal.dHarisei * 2 + M1;

                    // If either side code is "F", the HANCHI_SEI_METER value is added once, not
                    // once per side.
                    if ((H.HIDARI_KBN == "F") || (H.MIGI_KBN == "F"))
                    {
                        M0 = M0 + M2;
                    }

                    break;

                // Kind "3" splits on getRcOrPcInfo. A result of 1 uses dTopconAtsum-based
                // formulas, and any other result uses the depth-based one.
                case "3":

                    //スラブ厚()
                    if (getRcOrPcInfo(L.HARI_SHUBETSU_KBN, iShori) == 1)
                    {
                        //PC
                        if (sCal.ddHFPCSlabAtsuL.HasValue
                            || sCal.ddHFPCSlabAtsuR.HasValue)
                        {
                            //梁成状況判定
                            M0 = sCal.dTopconAtsum * 2
                                - (sCal.ddHFPCSlabAtsuL ?? 0)
                                - (sCal.ddHFPCSlabAtsuR ?? 0);
                        }
                        else
                        {
                            // With neither side thickness set, the deduction is dSlabAtsuMeter
                            // times sCal.iN; for example, dTopconAtsum 0.2, dSlabAtsuMeter 0.15
                            // and iN 2 give 0.4 − 0.3 = 0.1.
                            M0 = sCal.dTopconAtsum * 2 - (sCal.dSlabAtsuMeter * sCal.iN);
                        }
                    }
                    else
                    {
                        // For any other getRcOrPcInfo result, the total is twice dHarisei plus the
                        // width minus twice dTopconAtsum; for example, 0.6, 0.3 and 0.1 give 1.2 +
                        // 0.3 − 0.2 = 1.3.
                        M0 = sCal.dHarisei * 2 + M1 - (sCal.dTopconAtsum * 2);

                        if ((H.HIDARI_KBN == "F") || (H.MIGI_KBN == "F"))
                        {
                            M0 = M0 + M2;
                        }
                    }

                    break;

                default:

                    //左右
                    if (eType == eLR.左)
                    {
                        // eType 左 reads the HIDARI values, and every other eType value reads the
                        // MIGI values.
                        M3 = H.HIDARI_K_METER ?? 0;
                        M4 = H.HIDARI_J_METER ?? 0;
                        M5 = H.HIDARI_H_METER ?? 0;
                    }
                    else
                    {
                        M3 = H.MIGI_K_METER ?? 0;
                        M4 = H.MIGI_J_METER ?? 0;
                        M5 = H.MIGI_H_METER ?? 0;
                    }

                    // sTnbKbn decides how K, J and H adjust the beam depth before that depth is
                    // doubled and the slab deduction is taken.
                    switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(sTnbKbn))
                    {
                        case "E":

                            // When K is not below J, H is subtracted; otherwise the excess J − K
                            // is added. For example, dHarisei 0.6, K 0.1 and J 0.2 give 0.7.
                            if (M3 >= M4)
                            {
                                M0 = sCal.dHarisei - M5;
                            }
                            else
                            {
                                M0 = sCal.dHarisei + M4 - M3;
                            }

                            // The adjusted depth counts for both faces, and dSlabAtsuMeter times
                            // sCal.iN is deducted once; for example, 0.7 × 2 − 0.15 × 2 = 1.1.
                            M0 = M0 * 2 - (sCal.dSlabAtsuMeter * sCal.iN);

                            break;

                        case "D":

                            if (M3 >= M4)
                            {
                                // For case D with K ≥ J, H plus the excess K − J comes off the
                                // depth; for example, 0.6 − (0.05 + 0.2 − 0.1) = 0.45.
                                M0 = sCal.dHarisei - (M5 + M3 - M4);
                            }
                            else
                            {
                                // This is added here, as in the matching "D" branch in
                                // getCalKataMUchiMinusMen1Width.
                                M0 = sCal.dHarisei + (M4 - M5 - M3);
                            }

                            M0 = M0 * 2 - (sCal.dSlabAtsuMeter * sCal.iN);

                            break;

                        default:

                            // With no sTnbKbn match, the part letters decide. Any letters other
                            // than FG, FB, G and B leave M0 at 0, so the method returns 0.
                            switch (sCal.sHariBuiCdToBuiMoji)
                            {
                                case "FG":
                                case "FB":

                                    M0 = sCal.dHarisei * 2 - (sCal.dSlabAtsuMeter * sCal.iN);

                                    break;

                                case "G":
                                case "B":

                                    // G and B give the FG/FB result plus the beam width, read
                                    // again from L with null treated as 0.
                                    M0 = sCal.dHarisei * 2 - (sCal.dSlabAtsuMeter * sCal.iN) + (L.HARI_HABA_METER ?? 0);

                                    break;
                            }

                            break;
                    }

                    break;
            }

            // Only a positive total is returned, and it is negated; zero or negative gives 0, so
            // callers always get a value of 0 or less. For example, M0 = 1.5 returns −1.5.
            if (M0 > 0)
            {
                return M0 * -1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 【梁本数】片持ち部立上り長さ<br/>
        /// √(3面は内B２-１（大小梁）)
        /// </summary>
        /// <param name="eLRKbn">左右区分</param>
        /// <param name="sTnbKbn">梁本数区分（C1-2）</param>
        /// <param name="iMen">面</param>
        /// <param name="iN">鉄筋本数(長辺)</param>
        /// <param name="iM">鉄筋本数(短辺)</param>
        /// <param name="iShori">処理区分</param>
        /// <returns>算出値</returns>
        private decimal getCalKataMUchiMinusMen1Width(eLR eLRKbn, string sTnbKbn, int iMen, int iN, int iM, int iShori)
        {
            //作業域
            decimal M0 = 0;
            // Follows the same branches as getCalKataMashiuchiMinusWidth, but each formula counts
            // one face instead of two. The side-based and PC-without-side-thickness branches
            // deduct the slab using the iN argument, not sCal.iN.
            decimal M1, M2, M3, M4, M5;

            M1 = L.HARI_HABA_METER ?? 0;
            M2 = L.HANCHI_SEI_METER ?? 0;

            //判定
            switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(L.HARI_SHUBETSU_KBN))
            {
                case "2":   //住宅(RC造)

                    // Kind "2" uses a single dHarisei with no beam width added, unlike the doubled
                    // form above.
                    M0 = sCal.dHarisei;

                    if ((H.HIDARI_KBN == "F") || (H.MIGI_KBN == "F"))
                    {
                        M0 = M0 + M2;
                    }

                    break;

                case "3":   //住宅(PC造)

                    // A getRcOrPcInfo result of 1 selects face-specific formulas driven by iMen (1
                    // is the left face, 2 the right face).
                    if (getRcOrPcInfo(L.HARI_SHUBETSU_KBN, iShori) == 1)
                    {
                        //PC

                        //スラブ差込在り判定
                        if (sCal.ddHFPCSlabAtsuL.HasValue
                            || sCal.ddHFPCSlabAtsuR.HasValue)
                        {
                            //スラブ厚と鉄筋本数
                            if (iMen == 1 && sCal.ddHFPCSlabAtsuL.HasValue)
                            {
                                //左
                                //PC-F
                                M0 = sCal.dTopconAtsum - (sCal.ddHFPCSlabAtsuL ?? 0);
                            }
                            else if (iMen == 2 && sCal.ddHFPCSlabAtsuR.HasValue)
                            {
                                //右
                                //PC-F
                                M0 = sCal.dTopconAtsum - (sCal.ddHFPCSlabAtsuR ?? 0);
                            }
                            else
                            {
                                // Faces other than 1 or 2, or a face whose own side thickness is
                                // unset, use dTopconAtsum with nothing deducted.
                                M0 = sCal.dTopconAtsum;
                            }
                        }
                        else
                        {
                            // Without side thicknesses, face 1 deducts dSlabAtsuL and every other
                            // iMen value deducts dSlabAtsuR, each multiplied by the iN argument;
                            // for example, 0.2 − 0.05 × 2 = 0.1.
                            if (iMen == 1)
                            {
                                //左
                                M0 = sCal.dTopconAtsum - (sCal.dSlabAtsuL * iN);
                            }
                            else
                            {
                                //右
                                M0 = sCal.dTopconAtsum - (sCal.dSlabAtsuR * iN);
                            }
                        }
                    }
                    else
                    {
                        // For any other getRcOrPcInfo result, the total is dHarisei minus a single
                        // dTopconAtsum; for example, 0.6 − 0.1 = 0.5.
                        M0 = sCal.dHarisei - sCal.dTopconAtsum;
                    }

                    break;

                default:

                    //左右
                    if (eLRKbn == eLR.左)
                    {
                        M3 = H.HIDARI_K_METER ?? 0;
                        M4 = H.HIDARI_J_METER ?? 0;
                        M5 = H.HIDARI_H_METER ?? 0;
                    }
                    else
                    {
                        M3 = H.MIGI_K_METER ?? 0;
                        M4 = H.MIGI_J_METER ?? 0;
                        M5 = H.MIGI_H_METER ?? 0;
                    }

                    switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(sTnbKbn))
                    {
                        case "E":

                            if (M3 >= M4)
                            {
                                M0 = sCal.dHarisei - M5;
                            }
                            else
                            {
                                M0 = sCal.dHarisei + M4 - M3;
                            }

                            // Only one face is counted here, so the adjusted depth is not doubled;
                            // for example, 0.7 − 0.15 × 2 = 0.4.
                            M0 = M0 - (sCal.dSlabAtsuMeter * iN);

                            break;

                        case "D":

                            if (M3 >= M4)
                            {
                                M0 = sCal.dHarisei - (M5 + M3 - M4);
                            }
                            else
                            {
                                // For case D with K < J, J − H − K is added; for example, 0.6 +
                                // (0.2 − 0.05 − 0.1) = 0.65.
                                M0 = sCal.dHarisei + (M4 - M5 - M3);
                            }

                            M0 = M0 - (sCal.dSlabAtsuMeter * iN);

                            break;

                        default:

                            // Any other code falls back to the depth minus the slab deduction,
                            // with no K, J or H adjustment.
                            M0 = sCal.dHarisei - (sCal.dSlabAtsuMeter * iN);

                            break;

                    }

                    break;
            }

            // Same sign rule as getCalKataMashiuchiMinusWidth: a positive total is returned
            // negated, and anything else returns 0.
            if (M0 > 0)
            {
                return M0 * -1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 【梁本数】片持ち部立上り長さ<br/>
        /// √(4～5面内B２-１用（小梁）)
        /// </summary>
        /// <param name="eType">左右区分</param>
        /// <param name="sTnbKbn">梁本数区分（C1-2）</param>
        /// <param name="iShori">処理区分</param>
        /// <returns>算出値</returns>
        private decimal getCalKataMUchiMinusSokoWidth(eLR eType, string sTnbKbn, int iShori)
        {
            decimal M0;

            //判定
            if ((sCal.sHariBuiCdToBuiMoji == "G") || (sCal.sHariBuiCdToBuiMoji == "B"))
            {
                // sTnbKbn is switched on directly, without IsNullSpace, so a null value matches
                // only the default case and yields the beam width. D and E give 0 whatever the
                // part letters.
                switch (sTnbKbn)
                {
                    case "D":
                    case "E":

                        //沓摺なし
                        M0 = 0M;

                        break;

                    default:

                        //沓摺あり
                        M0 = (L.HARI_HABA_METER ?? 0);

                        break;
                }
            }
            else
            {
                switch (sTnbKbn)
                {
                    case "D":
                    case "E":

                        //沓摺なし
                        M0 = 0M;

                        break;

                    default:

                        //沓摺あり


                        M0 = (L.HARI_HABA_METER ?? 0);

                        break;
                }
            }

            return M0;
        }

        /// <summary>
        /// 【梁本数】片持ち部形状<br/>
        /// √片持ち形状ｺｰﾄﾞ(入力)（縦・横とも）
        /// </summary>
        /// <param name="sHKatawakuCd">片持ち形状ｺｰﾄﾞ（入力）（縦）</param>
        /// <param name="sLKatawakuCd">片持ち形状ｺｰﾄﾞ（入力）（横）</param>
        /// <returns>算出値</returns>
        private string getCalKatashuCd(string sHKatawakuCd, string sLKatawakuCd)
        {
            // The vertical-input code is returned whenever IsNullSpace gives something other than
            // an empty string. Otherwise the horizontal code is returned as it stands, even if it
            // is empty too.
            if (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(sHKatawakuCd) != "")
            {
                return sHKatawakuCd;
            }
            else
            {
                return sLKatawakuCd;
            }
        }

        /// <summary>
        /// 【梁本数】片持ち部長さ<br/>
        /// √端太持ち梁、腹太持ち&amp;外A２-１
        /// </summary>
        /// <param name="iJoint">継手区分</param>
        /// <returns>算出値</returns>
        private decimal getCalKataLen(int iJoint)
        {
            // Any iJoint other than 2 takes the beam length minus dJointL, while 2 takes dJointL
            // itself. For example, dHariLen 4.0 and dJointL 1.5 give 2.5 or 1.5 before MRnd20.
            if (iJoint != 2)
            {
                return K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(sCal.dHariLen - sCal.dJointL);
            }
            else
            {
                return K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(sCal.dJointL);
            }
        }

        /// <summary>
        /// 【梁本数】片持ち部長さ<br/>
        /// √外B-1,内B２-１
        /// </summary>
        /// <param name="iJoint">継手区分</param>
        /// <param name="sBuiMoji">梁部位記号</param>
        /// <returns>算出値</returns>
        private decimal getCalSokoKataLen(int iJoint, string sBuiMoji)
        {
            //判定
            if ((sBuiMoji == "G") || (sBuiMoji == "B"))
            {
                // Only G and B parts split on the joint. Every other part letter uses the whole
                // dHariLen.
                if (iJoint != 2)
                {
                    return K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(sCal.dHariLen - sCal.dJointL);
                }
                else
                {
                    return K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(sCal.dJointL);
                }
            }
            else
            {
                return K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(sCal.dHariLen);
            }
        }

        /// <summary>
        /// 【梁本数】片持ち部蓋長さ<br/>
        /// √端太持ち&amp;腹太持ち梁
        /// </summary>
        /// <returns>算出値</returns>
        private decimal getCalKataTnbFutaLen()
        {
            // Kinds other than "2" and "3" leave the length at 0, so their records carry a zero
            // length.
            decimal M0 = 0;

            switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(L.HARI_SHUBETSU_KBN))
            {
                case "2":   //住宅(RC造)
                    M0 = sCal.dHarisei;
                    break;

                case "3":   //住宅(PC造)
                    M0 = sCal.dHarisei - sCal.dTopconAtsum;
                    break;
            }

            return M0;
        }

        /// <summary>
        /// 【梁本数】片持ち部壁長さ<br/>
        /// √右側・退き・３面内B２－１
        /// </summary>
        /// <param name="sTnbKbn">梁本数区分（C1-2）</param>
        /// <param name="dTnb_H_Meter">梁本数長さ（左右壁）H</param>
        /// <returns>算出値</returns>
        private decimal getCalKataTnbMashiLen(string sTnbKbn, decimal dTnb_H_Meter)
        {
            //作業域
            decimal M0 = 0;

            // Codes other than B and C return 0.
            switch (sTnbKbn)
            {
                //右側面
                case "B":

                    // B returns the H length passed in, without the MRnd20 step used elsewhere.
                    M0 = dTnb_H_Meter;

                    break;

                //３面内B２・１大小梁
                case "C":

                    // The kind is switched on directly here, without IsNullSpace, and a C code
                    // with a kind other than "2" or "3" returns 0.
                    switch (L.HARI_SHUBETSU_KBN)
                    {
                        //住宅(RC造)
                        case "2":

                            M0 = sCal.dHarisei;

                            break;

                        //住宅(PC造)
                        case "3":

                            M0 = sCal.dHarisei - sCal.dTopconAtsum;

                            break;
                    }

                    break;

            }

            return M0;
        }

        /// <summary>
        /// 【梁本数】片持ち部壁長さ<br/>
        /// √２面内B２－１（大小梁）方杖付きはね出し形状
        /// </summary>
        /// <param name="sTnbKbn">梁本数区分（C1-2）</param>
        /// <param name="dTnb_I_Meter">梁本数長さ（左右壁）I</param>
        /// <returns>算出値</returns>
        private decimal getCalKataSSKatamochiHanchiMashiLen(string sTnbKbn, decimal dTnb_I_Meter)
        {
            decimal M0 = 0;

            switch (sTnbKbn)
            {
                case "B":   //右側面
                case "C":

                    M0 = K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(dTnb_I_Meter);
                    break;

                case "F":   //２面内B２・１（大小梁）

                    M0 = K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(L.HARI_HABA_METER ?? 0);
                    break;
            }

            return M0;
        }

        /// <summary>
        /// 【梁本数】水平ハネ幅根切り線短さ
        /// </summary>
        /// <param name="sTnbKbn">梁本数区分（C1-2）</param>
        /// <param name="iShori">処理区分</param>
        /// <returns>算出値</returns>
        private decimal getCalKataSuiheiHakoHanchiSentanLen(string sTnbKbn, int iShori)
        {
            decimal M0 = 0;

            // B uses the beam width. Other codes use a depth-based length chosen by kind "3" and
            // iShori.
            if (sTnbKbn == "B")
            {
                M0 = K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(L.HARI_HABA_METER);
            }
            else
            {
                //PC判定
                if (L.HARI_SHUBETSU_KBN == "3")
                {
                    //スラブ打設状態
                    switch (getRcOrPcInfo(L.HARI_SHUBETSU_KBN, iShori))
                    {
                        //スラブ妻type施工
                        case 1:
                            // A getRcOrPcInfo result of 1 takes dTopconAtsum alone. Any other
                            // result takes dHarisei minus dTopconAtsum.
                            M0 = K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(sCal.dTopconAtsum);
                            break;

                        default:
                            M0 = K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(sCal.dHarisei - sCal.dTopconAtsum);
                            break;
                    }
                }
                else
                {
                    // Kinds other than "3" use the full dHarisei.
                    M0 = K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(sCal.dHarisei);
                }
            }

            return M0;
        }

        /// <summary>
        /// 【梁本数】片持ち部蓋箇所数
        /// </summary>
        /// <returns>算出値</returns>
        private int getCalKataTnbFutaKasho()
        {
            // Each beam counts 2 places, plus 2 more for each joint width above 0. For example,
            // HARI_SU 3 gives 18 with both joints, 12 with one and 6 with none.
            int intKasho = 0;
            // A null beam count gives 0 places, and the record is still written with that count.
            int iHon_Su = H.HARI_SU ?? 0;

            //継手
            if (sCal.dJointHaba1m > 0)
            {
                if (sCal.dJointHaba2m > 0)
                {
                    //継手1･継手2
                    intKasho = iHon_Su * 6;
                }
                else
                {
                    //継手1
                    intKasho = iHon_Su * 4;
                }
            }
            else
            {
                if (sCal.dJointHaba2m > 0)
                {
                    //継手2
                    intKasho = iHon_Su * 4;
                }
                else
                {
                    //通し
                    intKasho = iHon_Su * 2;
                }
            }

            return intKasho;
        }



        /// <summary>
        /// 片持梁数量
        /// 住宅の場合のみ
        /// </summary>
        /// <remarks>
        /// N010_HariKeisan_片持ち部蓋データ設定()
        /// </remarks>
        private void setCalKataTanbuFutaData()
        {
            // Only kinds "2" and "3" write any records; every other kind returns without output.
            switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(L.HARI_SHUBETSU_KBN))
            {
                // 住宅
                case "2":
                // 住宅(PC造)
                case "3":

                    // setPCKbn_PC runs once before all records below. Each record takes its PC
                    // codes from sCal2 at the moment it is written.
                    setPCKbn_PC();

                    decimal M0, M1;
                    int M2;

                    //梁幅
                    M0 = L.HARI_HABA_METER ?? 0;
                    //梁成
                    M1 = getCalKataTnbFutaLen();

                    //箇所
                    M2 = getCalKataTnbFutaKasho();
                    //データ設定
                    setCalKataTanbuFutaDataSb(M0, M1, M2);

                    //左壁判定
                    if ((H.HIDARI_KBN == "B") || (H.HIDARI_KBN == "C"))
                    {
                        //梁幅
                        M0 = getCalKataTnbMashiWidth(H.HIDARI_KBN, H.HIDARI_H_METER ?? 0);
                        //梁成
                        M1 = getCalKataTnbMashiLen(H.HIDARI_KBN, H.HIDARI_H_METER ?? 0);
                        //箇所 本数
                        M2 = H.HARI_SU ?? 0;
                        //データ設定
                        setCalKataTanbuFutaDataSb(M0, M1, M2);
                    }

                    //右壁判定
                    if ((H.MIGI_KBN == "B") || (H.MIGI_KBN == "C"))
                    {
                        //梁幅
                        M0 = getCalKataTnbMashiWidth(H.MIGI_KBN, H.MIGI_H_METER ?? 0);
                        //梁成
                        M1 = getCalKataTnbMashiLen(H.MIGI_KBN, H.MIGI_H_METER ?? 0);
                        //箇所 本数
                        M2 = H.HARI_SU ?? 0;
                        //データ設定
                        setCalKataTanbuFutaDataSb(M0, M1, M2);
                    }

                    // M1 is reused to hold HANCHI_SEI_METER. The extra record is written only when
                    // one side is F and the other is A, and that value is above 0.
                    M1 = L.HANCHI_SEI_METER ?? 0;   //半地製作(ﾒｰﾄﾙ)
                    if (((H.HIDARI_KBN == "F") && (H.MIGI_KBN == "A"))
                        || ((H.HIDARI_KBN == "A") && (H.MIGI_KBN == "F")))
                    {
                        if (M1 > 0)
                        {
                            //梁幅
                            M0 = L.HARI_HABA_METER ?? 0;
                            //箇所 本数
                            M2 = H.HARI_SU ?? 0;
                            //データ設定
                            setCalKataTanbuFutaDataSb(M0, M1, M2);
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// 片持梁数量寄せ集中用
        /// </summary>
        /// <param name="dw">梁幅</param>
        /// <param name="dl">梁長さ</param>
        /// <param name="iKasho">箇所</param>
        /// <remarks>
        /// N010_HariKeisan_片持ち部蓋データ設定サブ
        /// </remarks>
        private void setCalKataTanbuFutaDataSb(
            decimal dw,
            decimal dl,
            int iKasho)
        {
            K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan rl;

            // The fresh record from getHariKeisanRrecord is filled with BUZAI_CD 2 and
            // WAKU_SHIKIBETSU 0 before the measured values are set.
            rl = getHariKeisanRrecord();

            rl.BUZAI_CD = 2;
            rl.WAKU_SHIKIBETSU = 0;
            rl.KATASHU_CD = L.KATASHU_CD;
            rl.WAKU_HABA = dw;
            rl.WAKU_LEN = dl;
            rl.WAKU_KASHO = iKasho;
            rl.WAKU_BAISU = T.TORI_BAISU;
            // WAKU_SURYO is derived from the record itself, so the width, length, place and
            // multiplier fields must be assigned before this call.
            rl.WAKU_SURYO = SetCalcWakuSuryo(rl);
            // The PC codes are whatever the most recent setPCKbn_PC or setPCkbn call left in
            // sCal2.
            rl.PC_KBN_CD = sCal2.sPc;
            rl.PC_KBN_CD_SUB = sCal2.sPcsb;
            //レコード出力
            SetKeisanRecord(rl);
        }



        /// <summary>
        /// 片持梁数量水平ハネ
        /// 方杖以外共通<br/>
        /// (本合成に変更)
        /// </summary>
        /// <remarks>入力でも使用する</remarks>
        private void setCalKataSSKmHanchiMashiData()
        {
            // Each side is checked with chkCalKataSSKmHMashiRegist and handled independently, so
            // both sides, one side or neither may write records.
            string stmpCode;
            decimal M0, M1;

            //左右側
            if (chkCalKataSSKmHMashiRegist(H.HIDARI_KBN))
            {
                // With neither side-face code set, one record uses L.KATASHU_CD at full width.
                // Otherwise the width is halved and two records are written, one per side-face
                // code.
                if ((K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(H.KATASHU_CD_SOKUMEN_1) == "")
                    && (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(H.KATASHU_CD_SOKUMEN_2) == ""))
                {
                    setPCKbn_PC();

                    //梁幅
                    M0 = getCalKataSSKatamochiHanchiMashiWidth(H.HIDARI_KBN, H.HIDARI_H_METER ?? 0);
                    //梁長さ
                    M1 = getCalKataSSKatamochiHanchiMashiLen(H.HIDARI_KBN, H.HIDARI_I_METER ?? 0);

                    //ﾃﾞｰﾀ設定
                    setCalKataSHanchiDataSb(L.KATASHU_CD, M0, M1);
                }
                else
                {
                    setPCKbn_PC();

                    //梁幅
                    M0 = getCalKataSSKatamochiHanchiMashiWidth(H.HIDARI_KBN, H.HIDARI_H_METER ?? 0);
                    // The halved width is shared by both side-face records; for example, 0.3 gives
                    // 0.15 before MRnd20.
                    M0 = K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(M0 / 2M);

                    //梁長さ
                    M1 = getCalKataSSKatamochiHanchiMashiLen(H.HIDARI_KBN, H.HIDARI_I_METER ?? 0);

                    //ﾃﾞｰﾀ設定
                    //形状1
                    stmpCode = getCalKatashuCd(H.KATASHU_CD_SOKUMEN_1, L.KATASHU_CD);
                    // An empty side-face code falls back to L.KATASHU_CD through getCalKatashuCd,
                    // so two records are written even when only one code is set.
                    setCalKataSHanchiDataSb(stmpCode, M0, M1);

                    //形状2
                    stmpCode = getCalKatashuCd(H.KATASHU_CD_SOKUMEN_2, L.KATASHU_CD);
                    setCalKataSHanchiDataSb(stmpCode, M0, M1);
                }
            }

            // The right side repeats the left logic with MIGI values. The side-face codes are the
            // same fields for both sides, not separate per side.
            if (chkCalKataSSKmHMashiRegist(H.MIGI_KBN))
            {
                //両面は側面材料2つ分作成する
                if ((K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(H.KATASHU_CD_SOKUMEN_1) == "")
                    && (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(H.KATASHU_CD_SOKUMEN_2) == ""))
                {
                    setPCKbn_PC();

                    //梁幅
                    M0 = getCalKataSSKatamochiHanchiMashiWidth(H.MIGI_KBN, H.MIGI_H_METER ?? 0);
                    //梁長さ
                    M1 = getCalKataSSKatamochiHanchiMashiLen(H.MIGI_KBN, H.MIGI_I_METER ?? 0);

                    //ﾃﾞｰﾀ設定
                    setCalKataSHanchiDataSb(L.KATASHU_CD, M0, M1);
                }
                else
                {
                    setPCKbn_PC();

                    //梁幅
                    M0 = getCalKataSSKatamochiHanchiMashiWidth(H.MIGI_KBN, H.MIGI_H_METER ?? 0);
                    M0 = K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(M0 / 2M);

                    //梁長さ
                    M1 = getCalKataSSKatamochiHanchiMashiLen(H.MIGI_KBN, H.MIGI_I_METER ?? 0);

                    //ﾃﾞｰﾀ設定
                    //形状1
                    stmpCode = getCalKatashuCd(H.KATASHU_CD_SOKUMEN_1, L.KATASHU_CD);
                    setCalKataSHanchiDataSb(stmpCode, M0, M1);

                    //形状2
                    stmpCode = getCalKatashuCd(H.KATASHU_CD_SOKUMEN_2, L.KATASHU_CD);
                    setCalKataSHanchiDataSb(stmpCode, M0, M1);
                }
            }
        }

        /// <summary>
        /// 片持ち部梁
        /// </summary>
        /// <param name="sZai">材料名</param>
        /// <param name="dw">梁幅</param>
        /// <param name="dl">梁長さ</param>
        /// <remarks>
        /// N010_HariKeisan_片持ち部数量データ設定サブ
        /// </remarks>
        private void setCalKataSHanchiDataSb(
            string sZai,
            decimal dw,
            decimal dl)
        {
            K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan rl;

            // Builds the record in the same way as setCalKataTanbuFutaDataSb, except that the
            // shape code is passed in and the place count is always H.HARI_SU (0 when null).
            rl = getHariKeisanRrecord();

            rl.BUZAI_CD = 2;
            rl.WAKU_SHIKIBETSU = 0;
            rl.KATASHU_CD = sZai;
            rl.WAKU_HABA = dw;
            rl.WAKU_LEN = dl;
            rl.WAKU_KASHO = H.HARI_SU ?? 0;
            rl.WAKU_BAISU = T.TORI_BAISU;
            rl.WAKU_SURYO = SetCalcWakuSuryo(rl);
            rl.PC_KBN_CD = sCal2.sPc;
            rl.PC_KBN_CD_SUB = sCal2.sPcsb;
            //レコード出力
            SetKeisanRecord(rl);
        }

        /// <summary>
        /// 対象とする入力コード判定
        /// (水平ハネ出し・片持ち形状)
        /// </summary>
        /// <param name="sTnbKbn">配筋区分</param>
        /// <returns>判定結果</returns>
        private bool chkCalKataSSKmHMashiRegist(string sTnbKbn)
        {
            // B always qualifies. C qualifies only when the part letters are not FB or FG, and F
            // only when the kind is not "2" or "3". Every other code, including null, returns
            // false.
            bool result = false;

            //条件判定
            switch (sTnbKbn)
            {
                case "B":
                    {
                        result = true;

                        break;
                    }
                case "C":
                    {
                        switch (sCal.sHariBuiCdToBuiMoji)
                        {
                            case "FB":
                            case "FG":
                                {
                                    break;
                                }
                            default:
                                {
                                    result = true;
                                    break;
                                }
                        }

                        break;
                    }
                case "F":
                    {
                        switch (L.HARI_SHUBETSU_KBN)
                        {
                            case "2":
                            case "3":
                                {
                                    break;
                                }
                            default:
                                {
                                    result = true;
                                    break;
                                }
                        }
                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// 片持ち梁数量<br/>
        /// 片持形状ｺｰﾄﾞ(形状1-2)<br/>
        /// 水平ハネ出し・方杖付きはね出し・<br/>
        /// 端太持・妻太持の場合<br/>
        /// (見積評価モジュール内部から移管)
        /// </summary>
        /// <remarks>入力でも使用する</remarks>
        private void setCalKataSSHakoHanchiSentanData()
        {
            decimal M0, M1;

            // A B or C side writes records only when IsNullSpace gives a non-empty
            // HANCHI_KEIJO_KBN.
            if ((H.HIDARI_KBN == "B") || (H.HIDARI_KBN == "C"))
            {
                if (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(L.HANCHI_KEIJO_KBN) != "")
                {
                    // setPCkbn is called with 1 here and with 2 before the extra record. The sub
                    // reads sCal2 when each record is written, so each call must come before its
                    // write.
                    setPCkbn(L.HARI_SHUBETSU_KBN, 1);

                    //梁幅
                    M0 = getCalKataSSHakoHanchiSentanWidth(H.HIDARI_KBN, H.HIDARI_H_METER ?? 0);
                    //梁長さ
                    M1 = getCalKataSuiheiHakoHanchiSentanLen(H.HIDARI_KBN, 1);

                    //ﾃﾞｰﾀ設定
                    setCalKataSHanchiDataSb(L.KATASHU_CD, M0, M1);

                    //砕石
                    if ((L.HARI_SHUBETSU_KBN == "3") && (H.HIDARI_KBN != "B"))
                    {
                        // The extra record is written only for kind "3" with code C. It keeps
                        // width M0 and recomputes the length with iShori 2, which feeds
                        // getRcOrPcInfo.
                        setPCkbn(L.HARI_SHUBETSU_KBN, 2);

                        M1 = getCalKataSuiheiHakoHanchiSentanLen(H.HIDARI_KBN, 2);
                        setCalKataSHanchiDataSb(L.KATASHU_CD, M0, M1);
                    }
                }
            }

            // The right side repeats the left logic with MIGI values, including the second record
            // for kind "3" with code C.
            if ((H.MIGI_KBN == "B") || (H.MIGI_KBN == "C"))
            {
                //水平ハネ下地区分
                if (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(L.HANCHI_KEIJO_KBN) != "")
                {
                    setPCkbn(L.HARI_SHUBETSU_KBN, 1);

                    //梁幅
                    M0 = getCalKataSSHakoHanchiSentanWidth(H.MIGI_KBN, H.MIGI_H_METER ?? 0);
                    //梁長さ
                    M1 = getCalKataSuiheiHakoHanchiSentanLen(H.MIGI_KBN, 1);

                    //ﾃﾞｰﾀ設定
                    setCalKataSHanchiDataSb(L.KATASHU_CD, M0, M1);


                    //砕石
                    if ((L.HARI_SHUBETSU_KBN == "3") && (H.MIGI_KBN != "B"))
                    {
                        setPCkbn(L.HARI_SHUBETSU_KBN, 2);

                        M1 = getCalKataSuiheiHakoHanchiSentanLen(H.MIGI_KBN, 2);
                        setCalKataSHanchiDataSb(L.KATASHU_CD, M0, M1);
                    }
                }
            }
        }
    }
}
