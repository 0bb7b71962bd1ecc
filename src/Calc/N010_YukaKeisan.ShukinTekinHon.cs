/*
 * Computes bar counts for main reinforcement from the shared calculation state (uTekinKeisan,
 * uShitaChuretsu, uUeChuretsu, sCal, Y, H), chiefly a width divided by a pitch, rounded with
 * CommonUtility.M_Round and multiplied by the layer count dW_F. getCalShukinTekinHon2 is the entry
 * point here: it picks one of the type-specific helpers by the H_HON_F type code and returns its
 * count. Type 27 also writes 1 into flag fields of uCalChuretsu as a side effect, so those flags
 * depend on when that type is calculated. getCalHanchiNanamekinHon counts bars for range
 * reinforcement from an inner size, a range margin and a tie pitch, and getTekinKasho gives the
 * number of tie extension data entries with a floor of 1.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Utility;
using CommonUtility = K_RC_COMMON_LIB.Utility.CommonUtility;

namespace K_RC_SERVER.Calc
{
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
        #region "私的関数"

        /// <summary>
        /// Divides the width dW_W by a pitch and rounds the quotient to zero decimals with mode 1.
        /// Decimal division by zero throws DivideByZeroException, so dVal must not be 0 here.
        /// </summary>
        private decimal getCalWWDiv(decimal dVal)
        {
            // 十の位まで求めて小数点第一位で四捨五入
            return CommonUtility.M_Round(uTekinKeisan.dW_W / dVal, 0, 1);
        }

        /// <summary>
        /// Types 24, 25, 26, 28 and 29 share this pattern and differ only in which pitch divides
        /// dW_W. For example, dW_W 1000 with pitch 250 gives 4 bars per layer, and with dW_F 2 this
        /// returns 8.
        /// </summary>
        private int getCalShukinTekinHontype24()
        {
            // The cast to int drops any fraction left after multiplying by dW_F.
            return (int)(getCalWWDiv(uTekinKeisan.dBENDP) * uTekinKeisan.dW_F);
        }

        private int getCalShukinTekinHontype25()
        {
            return (int)(getCalWWDiv(uTekinKeisan.dTEP) * uTekinKeisan.dW_F);
        }

        private int getCalShukinTekinHontype26()
        {
            return (int)(getCalWWDiv(uTekinKeisan.dTCP) * uTekinKeisan.dW_F);
        }

        /// <summary>
        /// 主筋積算時にブイ筋を考慮
        /// </summary>
        /// <param name="iTanChoflg">flg 1:単筋 2:長筋</param>
        /// <param name="sZai">材料コード</param>
        /// <param name="iKei">径</param>
        /// <returns></returns>
        private int getCalShukinTekinHontype27(int iTanChoflg, string sZai, int iKei)
        {
            // The total is the V-bar part plus the square-opening part, added and then truncated
            // to int. Either part stays 0 when its conditions are not met.
            decimal dBui = 0;
            decimal dKaku = 0;

            // 範囲補強としない
            if (Y.E_HANI_FLG != true)
            {
                // 躯体下（単筋）
                if ((uShitaChuretsu.dPitm > 0 && sCal.iLstBuiCd == 9) || (uUeChuretsu.dPitm > 0 && sCal.iLstBuiCd == 2))
                {
                    // This point is reached only when range reinforcement is not set and the
                    // section code is 9 with a lower pitch above 0, or 2 with an upper pitch above
                    // 0. An iTanChoflg other than 1 or 2 leaves dBui at 0.
                    if (iTanChoflg == 1)
                    {
                        // Code 9 uses the lower-row settings and pitch. Any other code here is 2,
                        // because of the outer condition, and uses the upper-row settings.
                        if (sCal.iLstBuiCd == 9)
                        {
                            // The material and diameter are checked against both configured slots.
                            // Both flags can be true when the two slots hold the same pair.
                            bool bFLG1 = (sZai == Y.TANPEN_SHITA_CHURETSU_ZAI_CD_1 && iKei == Y.TANPEN_SHITA_CHURETSU_KEI_1);
                            bool bFLG2 = (sZai == Y.TANPEN_SHITA_CHURETSU_ZAI_CD_2 && iKei == Y.TANPEN_SHITA_CHURETSU_KEI_2);
                            if (bFLG1 || bFLG2)
                            {
                                // When both slot diameters are set, the two bar kinds are taken to
                                // alternate, so the pitch is doubled. For example, dW_X 1200 with
                                // pitch 200 gives 1200 / 400 = 3.
                                if (Y.TANPEN_SHITA_CHURETSU_KEI_1 > 0 && Y.TANPEN_SHITA_CHURETSU_KEI_2 > 0)
                                {
                                    // 計算式：Round(主筋幅 　／　（ブイ筋ピッチ　×　２）,0,1)　×　２　×　主筋段数
                                    dBui = CommonUtility.M_Round(uTekinKeisan.dW_X / (uShitaChuretsu.dPitm * 2), 0, 1);
                                    // Using the example above, with dW_F 2 this gives 3 × 2 × 2 =
                                    // 12.
                                    dBui = dBui * 2 * uTekinKeisan.dW_F;
                                }
                                else
                                {
                                    // 計算式：Round(主筋幅 　／　ブイ筋ピッチ,0,1)　×　２　×　主筋段数
                                    dBui = CommonUtility.M_Round(uTekinKeisan.dW_X / uShitaChuretsu.dPitm, 0, 1);
                                    dBui = dBui * 2 * uTekinKeisan.dW_F;
                                }
                                // These flags are only ever set to 1 here and are not cleared in
                                // this method, so a flag set by an earlier call stays set.
                                if (bFLG1)
                                {
                                    uCalChuretsu.iC_SBS1 = 1;
                                }
                                if (bFLG2)
                                {
                                    uCalChuretsu.iC_SBS2 = 1;
                                }
                            }
                            else
                            {
                                dBui = 0;
                            }
                        }
                        else
                        {
                            // Mirrors the lower branch for the upper row, using uUeChuretsu.dPitm
                            // and the iC_STS flags.
                            bool bFLG1 = (sZai == Y.TANPEN_UWA_CHURETSU_ZAI_CD_1 && iKei == Y.TANPEN_UWA_CHURETSU_KEI_1);
                            bool bFLG2 = (sZai == Y.TANPEN_UWA_CHURETSU_ZAI_CD_2 && iKei == Y.TANPEN_UWA_CHURETSU_KEI_2);
                            if (bFLG1 || bFLG2)
                            {
                                if (Y.TANPEN_UWA_CHURETSU_KEI_1 > 0 && Y.TANPEN_UWA_CHURETSU_KEI_2 > 0)
                                {
                                    // 計算式：Round(主筋幅 　／　（ブイ筋ピッチ　×　２）,0,1)　×　２　×　主筋段数
                                    dBui = CommonUtility.M_Round(uTekinKeisan.dW_X / (uUeChuretsu.dPitm * 2), 0, 1);
                                    dBui = dBui * 2 * uTekinKeisan.dW_F;
                                }
                                else
                                {
                                    // 計算式：Round(主筋幅 　／　ブイ筋ピッチ,0,1)　×　２　×　主筋段数
                                    dBui = CommonUtility.M_Round(uTekinKeisan.dW_X / uUeChuretsu.dPitm, 0, 1);
                                    dBui = dBui * 2 * uTekinKeisan.dW_F;
                                }
                                if (bFLG1)
                                {
                                    uCalChuretsu.iC_STS1 = 1;
                                }
                                if (bFLG2)
                                {
                                    uCalChuretsu.iC_STS2 = 1;
                                }
                            }
                            else
                            {
                                dBui = 0;
                            }
                        }
                    }
                    else if (iTanChoflg == 2)
                    {
                        // The long side follows the same steps as the short side, using the CHOHEN
                        // settings and the iC_LBS and iC_LTS flags.
                        if (sCal.iLstBuiCd == 9)
                        {
                            bool bFLG1 = (sZai == Y.CHOHEN_SHITA_CHURETSU_ZAI_CD_1 && iKei == Y.CHOHEN_SHITA_CHURETSU_KEI_1);
                            bool bFLG2 = (sZai == Y.CHOHEN_SHITA_CHURETSU_ZAI_CD_2 && iKei == Y.CHOHEN_SHITA_CHURETSU_KEI_2);
                            if (bFLG1 || bFLG2)
                            {
                                if (Y.CHOHEN_SHITA_CHURETSU_KEI_1 > 0 && Y.CHOHEN_SHITA_CHURETSU_KEI_2 > 0)
                                {
                                    // 計算式：Round(主筋幅 　／　（ブイ筋ピッチ　×　２）,0,1)　×　２　×　主筋段数
                                    dBui = CommonUtility.M_Round(uTekinKeisan.dW_X / (uShitaChuretsu.dPitm * 2), 0, 1);
                                    dBui = dBui * 2 * uTekinKeisan.dW_F;
                                }
                                else
                                {
                                    // 計算式：Round(主筋幅 　／　ブイ筋ピッチ,0,1)　×　２　×　主筋段数
                                    dBui = CommonUtility.M_Round(uTekinKeisan.dW_X / uShitaChuretsu.dPitm, 0, 1);
                                    dBui = dBui * 2 * uTekinKeisan.dW_F;
                                }
                                if (bFLG1)
                                {
                                    uCalChuretsu.iC_LBS1 = 1;
                                }
                                if (bFLG2)
                                {
                                    uCalChuretsu.iC_LBS2 = 1;
                                }
                            }
                            else
                            {
                                dBui = 0;
                            }
                        }
                        else
                        {
                            bool bFLG1 = (sZai == Y.CHOHEN_UWA_CHURETSU_ZAI_CD_1 && iKei == Y.CHOHEN_UWA_CHURETSU_KEI_1);
                            bool bFLG2 = (sZai == Y.CHOHEN_UWA_CHURETSU_ZAI_CD_2 && iKei == Y.CHOHEN_UWA_CHURETSU_KEI_2);
                            if (bFLG1 || bFLG2)
                            {
                                if (Y.CHOHEN_UWA_CHURETSU_KEI_1 > 0 && Y.CHOHEN_UWA_CHURETSU_KEI_2 > 0)
                                {
                                    // 計算式：Round(主筋幅 　／　（ブイ筋ピッチ　×　２）,0,1)　×　２　×　主筋段数
                                    dBui = CommonUtility.M_Round(uTekinKeisan.dW_X / (uUeChuretsu.dPitm * 2), 0, 1);
                                    dBui = dBui * 2 * uTekinKeisan.dW_F;
                                }
                                else
                                {
                                    // 計算式：Round(主筋幅 　／　ブイ筋ピッチ,0,1)　×　２　×　主筋段数
                                    dBui = CommonUtility.M_Round(uTekinKeisan.dW_X / uUeChuretsu.dPitm, 0, 1);
                                    dBui = dBui * 2 * uTekinKeisan.dW_F;
                                }
                                if (bFLG1)
                                {
                                    uCalChuretsu.iC_LTS1 = 1;
                                }
                                if (bFLG2)
                                {
                                    uCalChuretsu.iC_LTS2 = 1;
                                }
                            }
                            else
                            {
                                dBui = 0;
                            }
                        }
                    }
                }
            }

            // 角穴補強分
            if (uTekinKeisan.dBSP > 0)
            {
                // The square-opening count does not depend on the range reinforcement flag. Codes
                // 9 and 2 compute it the same way, and any other code leaves dKaku at 0.
                if (sCal.iLstBuiCd == 9)
                {
                    dKaku = CommonUtility.M_Round(uTekinKeisan.dW_W / uTekinKeisan.dBSP, 0, 1);
                    // The +1 adds the bar at the start of the run. For example, dW_W 1000 with
                    // dBSP 250 gives (4 + 1) × dW_F, so with dW_F 2 the result is 10.
                    dKaku = (dKaku + 1) * uTekinKeisan.dW_F;
                }
                else if (sCal.iLstBuiCd == 2)
                {
                    dKaku = CommonUtility.M_Round(uTekinKeisan.dW_W / uTekinKeisan.dBSP, 0, 1);
                    dKaku = (dKaku + 1) * uTekinKeisan.dW_F;
                }
            }
            // 戻り値
            return (int)(dBui + dKaku);
        }

        private int getCalShukinTekinHontype28()
        {
            return (int)(getCalWWDiv(uTekinKeisan.dBEP) * uTekinKeisan.dW_F);
        }

        private int getCalShukinTekinHontype29()
        {
            return (int)(getCalWWDiv(uTekinKeisan.dBCP) * uTekinKeisan.dW_F);
        }

        private int getCalShukinTekinHontype30()
        {
            // Type 30 uses a fixed 2 bars per layer, so dW_F 3 gives 6.
            return (int)(2 * uTekinKeisan.dW_F);
        }

        private int getCalShukinTekinHontype31()
        {
            // A dBENDP of 0 means there is no sweep. Then only the dTEP pitch counts, and a zero
            // dTEP gives 0 without dividing.
            decimal d = 0;
            //非スイープ時
            if (uTekinKeisan.dBENDP == 0)
            {
                if (uTekinKeisan.dTEP == 0)
                {
                    d = 0;
                }
                else
                {
                    d = getCalWWDiv(uTekinKeisan.dTEP) * uTekinKeisan.dW_F;
                }

            }
            //スイープ時
            else
            {
                if (uTekinKeisan.dTEP == 0)
                {
                    // With a sweep and no dTEP, only sweep type "E" counts the bend-pitch bars;
                    // every other type gives 0.
                    if (Y.SWE_KBN == "E")
                    {
                        d = getCalWWDiv(uTekinKeisan.dBENDP) * uTekinKeisan.dW_F;
                    }
                    else
                    {
                        d = 0;
                    }
                }
                else
                {
                    if (Y.SWE_KBN == "E")
                    {
                        // Each term is rounded on its own before the two are added, so the sum can
                        // differ from rounding the combined quotient.
                        d = getCalWWDiv(uTekinKeisan.dTEP) * uTekinKeisan.dW_F;
                        d = d + (getCalWWDiv(uTekinKeisan.dBENDP) * uTekinKeisan.dW_F);
                    }
                    else
                    {
                        d = getCalWWDiv(uTekinKeisan.dTEP) * uTekinKeisan.dW_F;
                    }
                }
            }
            return (int)d;
        }

        private int getCalShukinTekinHontype32()
        {
            // Works like type 31 but uses the dBCP pitch. A zero pitch is tested first so that
            // getCalWWDiv is never called with 0.
            decimal d = 0;
            // 非スイープ時
            if (uTekinKeisan.dBENDP == 0)
            {
                // 貫通筋補強筋ピッチが0の場合
                if (uTekinKeisan.dBCP == 0)
                {
                    d = 0;
                }
                else
                {
                    d = getCalWWDiv(uTekinKeisan.dBCP) * uTekinKeisan.dW_F;
                }
            }
            else
            {
                // スイープ時
                if (Y.SWE_KBN == "E")
                {
                    // 貫通筋補強筋ピッチが0の場合
                    if (uTekinKeisan.dBCP == 0)
                    {
                        // With sweep type "E" and no dBCP, only the bend-pitch bars are counted.
                        d = getCalWWDiv(uTekinKeisan.dBENDP) * uTekinKeisan.dW_F;
                    }
                    else
                    {
                        d = getCalWWDiv(uTekinKeisan.dBCP) * uTekinKeisan.dW_F;
                        d = d + (getCalWWDiv(uTekinKeisan.dBENDP) * uTekinKeisan.dW_F);
                    }
                }
                else
                {
                    // Here a sweep that is not type "E" still counts the bend-pitch bars, while
                    // type 31 counts only the dTEP bars in the matching case.
                    d = getCalWWDiv(uTekinKeisan.dBENDP) * uTekinKeisan.dW_F;
                }
            }
            return (int)d;
        }

        private int getCalShukinTekinHontype33_4()
        {
            // Unlike the inlined form in getCalShukinTekinHon2, this method does not test for a
            // zero pitch, so a dCYUPIT of 0 throws.
            return (int)(CommonUtility.M_Round(uTekinKeisan.dW_X / uTekinKeisan.dCYUPIT, 0, 1) * 2 * uTekinKeisan.dW_F);
        }

        /// <summary>
        /// 複合筋本数計算関数2
        /// </summary>
        /// <param name="iHonType">本数の算出に使用する本数指定(H_HON_F)の値</param>
        /// <param name="sZai">材料名</param>
        /// <param name="iiKei">[0]径(Null⇒0:ピッチ算出で除数0エラー回避のため)</param>
        /// <returns></returns>
        private int getCalShukinTekinHon2(int iHonType, string sZai, int? iiKei)
        {
            int iHon = 0;
            // A null diameter becomes 0. In the type 27 check, 0 matches a slot only if that
            // slot's diameter is also 0.
            int iKei = iiKei ?? 0;

            // Type codes not listed here leave iHon at 0.
            switch (iHonType)
            {
                case 23:
                    iHon = getCalShukinTekinHontype23((int)sCal.eWsflg, sZai, iKei);
                    break;
                case 24:
                    iHon = getCalShukinTekinHontype24();
                    break;
                case 25:
                    iHon = getCalShukinTekinHontype25();
                    break;
                case 26:
                    iHon = getCalShukinTekinHontype26();
                    break;
                case 27:
                    // The eWsflg enum value is passed as the short/long flag that type 27 expects,
                    // 1 or 2.
                    iHon = getCalShukinTekinHontype27((int)sCal.eWsflg, sZai, iKei);
                    break;
                case 28:
                    iHon = getCalShukinTekinHontype28();
                    break;
                case 29:
                    iHon = getCalShukinTekinHontype29();
                    break;
                case 30:
                    iHon = getCalShukinTekinHontype30();
                    break;
                case 31:
                    iHon = getCalShukinTekinHontype31();
                    break;
                case 32:
                    iHon = getCalShukinTekinHontype32();
                    break;
                // getCalShukinTekinHontype33_4 inline. A zero dCYUPIT gives a count of 0.
                case 33:
                case 34:
                    iHon = uTekinKeisan.dCYUPIT == 0 ? 0 : (int)(CommonUtility.M_Round(uTekinKeisan.dW_X / uTekinKeisan.dCYUPIT, 0, 1) * 2 * uTekinKeisan.dW_F);
                    break;
            }
            return iHon;
        }

        /// <summary>
        /// 範囲補強適用時の本数計算を定義する
        /// </summary>
        /// <param name="eTekinKei">帯筋径の種類判定fg</param>
        /// <param name="eTekinDS">帯筋径が大小径の時の帯筋径判定フラグ</param>
        /// <param name="dUchi">内寸法</param>
        /// <param name="dHanLen">範囲補強足し幅</param>
        /// <param name="dTkinPitm">帯筋ピッチ</param>
        /// <returns></returns>
        private int getCalHanchiNanamekinHon(eTEKIN_KEI eTekinKei, eTEKIN_KEI eTekinDS, 
            decimal dUchi, decimal? dHanLen, decimal? dTkinPitm)
        {
            decimal d = 0;
            // A null margin counts as no margin. A null pitch becomes 0, and the division below
            // then throws DivideByZeroException.
            decimal dHan = dHanLen ?? 0;
            decimal dP = dTkinPitm ?? 0;

            switch (eTekinKei)
            {
                // 径が1種類の時
                case eTEKIN_KEI.径が1種類:
                    // 計算式：（内寸法−（範囲補強間隔＊２））／ピッチ。10の位で切り捨てて1の位を足す
                    d = (dUchi - (dHan * 2)) / dP;
                    // For example, inner size 1000, margin 100 and pitch 200 give (1000 − 200) /
                    // 200 = 4, and 4 + 1 = 5. The return line then gives 5 × 2 + 1 = 11.
                    d = (CommonUtility.M_Round(d, 0, 1) + 1);
                    break;
                    // 径が２種類の時
                case eTEKIN_KEI.径が2種類:
                    // An eTekinDS that is not one of the three cases, or an eTekinKei that is not
                    // listed, leaves d at 0, and the method then returns 1.
                    switch (eTekinDS)
                    {
                        // 大径の時
                        case eTEKIN_KEI.大径:
                            // 計算式：（内寸法−（範囲補強間隔＊２））／帯筋ピッチ
                            // 十の位を四捨五入
                            d = (dUchi - (dHan * 2)) / dP;
                            // 計算式：1の位を四捨五入して２で割る
                            d = CommonUtility.M_Round(CommonUtility.M_Round(d, 0, 1) / 2, 0, 1);
                            break;
                        // 小径の時
                        case eTEKIN_KEI.小径:
                            // 計算式：（内寸法−（範囲補強間隔＊２））／帯筋ピッチ
                            // 十の位を四捨五入
                            d = (dUchi - (dHan * 2)) / dP;
                            // 計算式：1の位を四捨五入して２で割る
                            d = CommonUtility.M_Round(CommonUtility.M_Round(d, 0, 1) / 2, 0, 2);
                            break;
                        // 大小径の時
                        case eTEKIN_KEI.大小径:
                            // 計算式：（内寸法−（範囲補強間隔＊２））／帯筋ピッチ
                            // 十の位を四捨五入
                            d = (dUchi - (dHan * 2)) / dP;
                            // 計算式：1の位を四捨五入して２で割る
                            d = CommonUtility.M_Round(d, 0, 1) / 2;
                            break;
                    }
                    break;
            }
            // The per-side count is doubled and 1 is added. The cast truncates whatever fraction
            // is left after doubling.
            return (int)(d * 2) + 1;
        }


        /// <summary>
        /// 帯筋継ぎ足しデータ本数
        /// </summary>
        /// <returns>帯筋継ぎ足しデータ本数</returns>
        private int getTekinKasho()
        {
            // Defaults to 1, so a null, 0 or negative KASHO still yields one entry.
            int iKasho = 1;

            if (H.KASHO != null && H.KASHO > 0)
            {
                // A positive KASHO is converted to int as it stands.
                iKasho = (int)H.KASHO;
            }

            return iKasho;
        }

        #endregion
    }
}
