/*
 * Works out two kinds of floor-slab quantities: reinforcement for the KATA part of a _typYLall
 * record, and 受金物 entries for BUI_CD 2 and 9. calYSKatamochiHokyoTekinLen and
 * calYSKatamochiHokyoTekinHon give a bar length and a bar count, and setKatamochiHokyoZaiKei picks
 * the material and diameter to use. For 受金物, setUkekinData decides whether to compute at all and
 * then calls setCalUkekinTC. That runs setYSUkekinSb once for SU and once for LU, and each run
 * fills one calculation record (BUZAI_CD 3) and passes it to setYSTknMeisaiTbl. All of these share
 * the uYukaKijun master values and the sCal thresholds and divisors.
 */
using System;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER_LIB;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 床コンクリート打設
    /// </summary>
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {
        #region 床・スラ - 使用長さ算出
        /// <summary>
        /// 片持床補強テーブルー鉄筋長さ算出
        /// </summary>
        /// <param name="result"></param>
        /// <param name="recYLall"></param>
        /// <returns></returns>
        private Decimal calYSKatamochiHokyoTekinLen(K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan result, _typYLall recYLall)
        {
            //■補強用採用鉄筋長さ算出
            Decimal tempshinSunpo = recYLall.uYSK.TANPEN_UCHI_SUNPO_METER ?? 0; //採用SUNPO丸量(ｍ)
            Decimal tempuchiSunpo = recYLall.uYSK.CHOHEN_UCHI_SUNPO_METER ?? 0; //内枠SUNPO丸量(ｍ)
            // Rounded with MRnd20, then doubled; the result is added once to each of the two terms
            // that make up the returned length.
            Decimal temphosokuSunpo = CommonUtility.MRnd20(this.getYSTeichakuTsugiteNagasa(eTEI_TGT.KATASLB_HOKYO_TEI, recYLall.uYSK.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI)) * 2; //補足SUNPO丸量(ｍ)
            // Joint length, rounded with MRnd20. It is later multiplied by the per-term counts
            // below, so one joint is added for each stock-length piece.
            Decimal teichakuTsugiteN = CommonUtility.MRnd20(this.getYSTeichakuTsugiteNagasa(eTEI_TGT.KATASLB_HOKYO_TGT, recYLall.uYSK.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI)); //鉄筋定着接続

            // These two values count how many stock lengths each term needs. They stay 0 when the
            // chosen divisor is 0, which drops the joint part from the final length.
            Decimal tanpenShinSumpoKei = 0; //単片SUNPO補強ｋg
            Decimal tanpenUchiSumpoKei = 0; //短片SUNPO補強ｋｇ
            Decimal retval = 0;

            int iDan = 0, iKata = 0;
            // result.TEKIN_KEI picks the divisor: dtskTekinKeiS up to and including itskKeiS,
            // dtskTekinKeiD above it. Each branch checks its divisor for zero first, because
            // dividing a decimal by zero throws DivideByZeroException.
            if (result.TEKIN_KEI <= sCal.itskKeiS)
            {
                if (sCal.dtskTekinKeiS == 0)
                {
                    tanpenShinSumpoKei = 0;
                    tanpenUchiSumpoKei = 0;
                }
                else
                {
                    // Example: TANPEN value 3.4 plus 0.6 doubled length over a divisor of 2.0
                    // gives 2.0. M_Round then rounds this to the ROUND_POS_TWENTYIETH position
                    // with G_KETA_KEISAN digits.
                    tanpenShinSumpoKei = CommonUtility.M_Round((tempshinSunpo + temphosokuSunpo) / sCal.dtskTekinKeiS, ROUND_POSITION.ROUND_POS_TWENTYIETH, G_KETA_KEISAN);
                    tanpenUchiSumpoKei = CommonUtility.M_Round((tempuchiSunpo + temphosokuSunpo) / sCal.dtskTekinKeiS, ROUND_POSITION.ROUND_POS_TWENTYIETH, G_KETA_KEISAN);
                }
            } else
            {
                if (sCal.dtskTekinKeiD == 0)
                {
                    tanpenShinSumpoKei = 0;
                    tanpenUchiSumpoKei = 0;
                } else
                {
                    tanpenShinSumpoKei = CommonUtility.M_Round((tempshinSunpo + temphosokuSunpo) / sCal.dtskTekinKeiD, ROUND_POSITION.ROUND_POS_TWENTYIETH, G_KETA_KEISAN);
                    tanpenUchiSumpoKei = CommonUtility.M_Round((tempuchiSunpo + temphosokuSunpo) / sCal.dtskTekinKeiD, ROUND_POSITION.ROUND_POS_TWENTYIETH, G_KETA_KEISAN);
                }
            }

            // KATA_SHIJI_KBN is trimmed before matching, and it must not be null because Trim is
            // called on it directly. Each code sets how many times the first and second terms
            // count. Any code not listed leaves both at 0, so the method returns 0.
            switch (recYLall.uYLI.KATA_SHIJI_KBN.Trim())
            {
                case "1":
                    iDan = 2;
                    iKata = 1;
                    break;

                case "2":
                    iDan = 1;
                    iKata = 1;
                    break;

                case "3":
                    iDan = 0;
                    iKata = 1;
                    break;

                case "4":
                    iDan = 1;
                    iKata = 2;
                    break;

                case "5":
                    iDan = 1;
                    iKata = 0;
                    break;
            }

            // Example for code "4" (iDan 1, iKata 2), with first values 3.0, 0.4, 0.5 and 2, and
            // second values 2.0, 0.4, 0.5 and 1. The first term is 3.0+0.4+0.5×2 = 4.4. The second
            // is (2.0+0.4+0.5×1)×2 = 5.8. MRnd20 then rounds the 10.2 total.
            retval = CommonUtility.MRnd20((tempshinSunpo + temphosokuSunpo + teichakuTsugiteN * tanpenShinSumpoKei) * iDan +
                                          (tempuchiSunpo + temphosokuSunpo + teichakuTsugiteN * tanpenUchiSumpoKei) * iKata);
            
            return retval;
        }

        /// <summary>
        /// 片持床補強テーブルー半本算出
        /// </summary>
        /// <param name="recYLall"></param>
        /// <returns></returns>
        private int calYSKatamochiHokyoTekinHon(_typYLall recYLall)
        {
            //■補強用鉄筋(外周長)
            int retval = 0;

            // SWE_KBN "S" gives 1 and "W" gives 2. Any other value, including null, matches no
            // case and leaves 0.
            switch (recYLall.uYLI.SWE_KBN)
            {
                case "S":
                    retval = 1;
                    break;

                case "W":
                    retval = 2;
                    break;
            }

            // A positive KATA_HOKYO_HON on the record replaces the count taken from SWE_KBN. Zero,
            // negative or null keeps it.
            if ((recYLall.uYLI.KATA_HOKYO_HON ?? 0) > 0)
            {
                retval = recYLall.uYLI.KATA_HOKYO_HON ?? 0;
            }
            return retval;
        }
        #endregion

        #region 床・スラ - 下ごしらえマスター
        /// <summary>
        /// 床補強の材料と径を設定
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="recYLall"></param>
        private void setKatamochiHokyoZaiKei(ref String sZai, ref int iKei, ref _typYLall recYLall)
        {
            // Only iKei is reset. If every diameter field is zero or null, sZai keeps whatever
            // value the caller passed in.
            iKei = 0;

            // The largest diameter among the TANPEN and CHOHEN fields wins, checked in the fixed
            // order below. Each later field must be strictly greater, so on a tie the earlier
            // field's material code is kept.
            if ((recYLall.uYLI.TANPEN_UWA_TAN_KEI_1 ?? 0) != 0)
            {
                sZai = recYLall.uYLI.TANPEN_UWA_TAN_ZAI_CD_1;
                iKei = (int)recYLall.uYLI.TANPEN_UWA_TAN_KEI_1;
            }

            // Example: with TANPEN_UWA_TAN_KEI_1 at 10 and this field also at 10, the _1 material
            // stays. A value of 13 here would take over.
            if ((recYLall.uYLI.TANPEN_UWA_TAN_KEI_2 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.TANPEN_UWA_TAN_ZAI_CD_2;
                iKei = (int)recYLall.uYLI.TANPEN_UWA_TAN_KEI_2;
            }

            if ((recYLall.uYLI.TANPEN_UWA_CHUO_KEI_1 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.TANPEN_UWA_CHUO_ZAI_CD_1;
                iKei = (int)recYLall.uYLI.TANPEN_UWA_CHUO_KEI_1;
            }

            if ((recYLall.uYLI.TANPEN_UWA_CHUO_KEI_2 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.TANPEN_UWA_CHUO_ZAI_CD_2;
                iKei = (int)recYLall.uYLI.TANPEN_UWA_CHUO_KEI_2;
            }

            if ((recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_1 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.TANPEN_UWA_CHURETSU_ZAI_CD_1;
                iKei = (int)recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_1;
            }

            if ((recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_2 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.TANPEN_UWA_CHURETSU_ZAI_CD_2;
                iKei = (int)recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_2;
            }

            if ((recYLall.uYLI.TANPEN_SHITA_TAN_KEI_1 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.TANPEN_SHITA_TAN_ZAI_CD_1;
                iKei = (int)recYLall.uYLI.TANPEN_SHITA_TAN_KEI_1;
            }

            if ((recYLall.uYLI.TANPEN_SHITA_TAN_KEI_2 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.TANPEN_SHITA_TAN_ZAI_CD_2;
                iKei = (int)recYLall.uYLI.TANPEN_SHITA_TAN_KEI_2;
            }

            if ((recYLall.uYLI.TANPEN_SHITA_CHUO_KEI_1 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.TANPEN_SHITA_CHUO_ZAI_CD_1;
                iKei = (int)recYLall.uYLI.TANPEN_SHITA_CHUO_KEI_1;
            }

            if ((recYLall.uYLI.TANPEN_SHITA_CHUO_KEI_2 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.TANPEN_SHITA_CHUO_ZAI_CD_2;
                iKei = (int)recYLall.uYLI.TANPEN_SHITA_CHUO_KEI_2;
            }

            if ((recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_1 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.TANPEN_SHITA_CHURETSU_ZAI_CD_1;
                iKei = (int)recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_1;
            }

            if ((recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_2 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.TANPEN_SHITA_CHURETSU_ZAI_CD_2;
                iKei = (int)recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_2;
            }

            if ((recYLall.uYLI.CHOHEN_UWA_TAN_KEI_1 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.CHOHEN_UWA_TAN_ZAI_CD_1;
                iKei = (int)recYLall.uYLI.CHOHEN_UWA_TAN_KEI_1;
            }

            if ((recYLall.uYLI.CHOHEN_UWA_TAN_KEI_2 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.CHOHEN_UWA_TAN_ZAI_CD_2;
                iKei = (int)recYLall.uYLI.CHOHEN_UWA_TAN_KEI_2;
            }

            if ((recYLall.uYLI.CHOHEN_UWA_CHUO_KEI_1 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.CHOHEN_UWA_CHUO_ZAI_CD_1;
                iKei = (int)recYLall.uYLI.CHOHEN_UWA_CHUO_KEI_1;
            }

            if ((recYLall.uYLI.CHOHEN_UWA_CHUO_KEI_2 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.CHOHEN_UWA_CHUO_ZAI_CD_2;
                iKei = (int)recYLall.uYLI.CHOHEN_UWA_CHUO_KEI_2;
            }

            if ((recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_1 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.CHOHEN_UWA_CHURETSU_ZAI_CD_1;
                iKei = (int)recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_1;
            }

            if ((recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_2 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.CHOHEN_UWA_CHURETSU_ZAI_CD_2;
                iKei = (int)recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_2;
            }

            if ((recYLall.uYLI.CHOHEN_SHITA_TAN_KEI_1 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.CHOHEN_SHITA_TAN_ZAI_CD_1;
                iKei = (int)recYLall.uYLI.CHOHEN_SHITA_TAN_KEI_1;
            }

            if ((recYLall.uYLI.CHOHEN_SHITA_TAN_KEI_2 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.CHOHEN_SHITA_TAN_ZAI_CD_2;
                iKei = (int)recYLall.uYLI.CHOHEN_SHITA_TAN_KEI_2;
            }

            if ((recYLall.uYLI.CHOHEN_SHITA_CHUO_KEI_1 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.CHOHEN_SHITA_CHUO_ZAI_CD_1;
                iKei = (int)recYLall.uYLI.CHOHEN_SHITA_CHUO_KEI_1;
            }

            if ((recYLall.uYLI.CHOHEN_SHITA_CHUO_KEI_2 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.CHOHEN_SHITA_CHUO_ZAI_CD_2;
                iKei = (int)recYLall.uYLI.CHOHEN_SHITA_CHUO_KEI_2;
            }

            if ((recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_1 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.CHOHEN_SHITA_CHURETSU_ZAI_CD_1;
                iKei = (int)recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_1;
            }

            if ((recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_2 ?? 0) > iKei)
            {
                sZai = recYLall.uYLI.CHOHEN_SHITA_CHURETSU_ZAI_CD_2;
                iKei = (int)recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_2;
            }

            // A non-zero KATA_HOKYO_KEI overrides the scan: its own material and diameter are used
            // as they stand, with no adjustment.
            if ((recYLall.uYLI.KATA_HOKYO_KEI ?? 0) != 0)
            {
                sZai = recYLall.uYLI.KATA_HOKYO_ZAI_CD;
                iKei = (int)recYLall.uYLI.KATA_HOKYO_KEI;
            }
            else if (iKei >= 13)
            {
                //D13以上はそのまま指定
                //何も処理しない
            }
            else
            {
                // Only a maximum of 9, 10 or 6 is changed. 9 and 10 both become 13. Any other
                // value below 13, including 0, is left as it is.
                if (iKei == 9)
                {
                    iKei = 13;
                }
                else if (iKei == 10)
                {
                    iKei = 13;
                }
                else if (iKei == 6)
                {
                    // For 6, the result of GetTekinKbn on the chosen material decides the new
                    // diameter: "1" gives 10 and "0" gives 9. This is done in one pass, so the
                    // result is not raised again to 13. Any other result leaves 6.
                    switch (GetTekinKbn(sZai))
                    {
                        //鉄筋区分取得で1なら10にする
                        case "1":
                            iKei = 10;
                            break;

                        //鉄筋区分取得で0なら9にする
                        case "0":
                            iKei = 9;
                            break;
                    }
                }
            }
        }
        #endregion

        #region 床・ス - 受金物算出

        /// <summary>
        /// 設定記録
        /// </summary>
        /// <param name="recYLall"></param>
        private void setUkekinData(ref _typYLall recYLall)
        {
            // Only BUI_CD 9 and 2 can produce 受金物 records. Any other part code returns without
            // doing anything.
            switch (recYLall.uYLI.BUI_CD)
            {
                case 9: // "スラブ"
                    // UKE_UMU_KBN must be "1" in both branches. The first branch needs the record
                    // to give both a material code and a non-zero diameter.
                    if (recYLall.uYLI.UKE_UMU_KBN.IsNullSpace() == "1" && 
                        recYLall.uYLI.UKE_ZAI_CD.IsNullSpace() != "" && recYLall.uYLI.UKE_KEI != 0)
                    {
                        this.setCalUkekinTC(ref recYLall);
                    }
                    else if (recYLall.uYLI.UKE_UMU_KBN.IsNullSpace() == "1" &&
                             uYukaKijun.UKE_TEI_CALC_TYPE == 1)
                    {
                        // If the record does not give them, the calculation still runs when the
                        // master flag UKE_TEI_CALC_TYPE is 1. setYSUkekinSb then takes the missing
                        // material and diameter from the SLAB master defaults.
                        this.setCalUkekinTC(ref recYLall);
                    }
                    break;

                case 2: // "谷"
                    if (recYLall.uYLI.UKE_UMU_KBN.IsNullSpace() == "1" &&
                        recYLall.uYLI.UKE_ZAI_CD.IsNullSpace() != "" && recYLall.uYLI.UKE_KEI != 0)
                    {
                        this.setCalUkekinTC(ref recYLall);
                    }
                    else if (recYLall.uYLI.UKE_UMU_KBN.IsNullSpace() == "1" &&
                             uYukaKijun.SOBAN_UKE_CALC_TYPE == 1)
                    {
                        // Same rule as for 9, but with the SOBAN_UKE_CALC_TYPE flag; the SOBAN
                        // master defaults fill in the gaps.
                        this.setCalUkekinTC(ref recYLall);
                    }
                    break;

            }
            
            
        }

        /// <summary>
        /// 受金物 - 対象箇所算出
        /// </summary>
        /// <param name="eTknNmId"></param>
        /// <param name="dUchiSunpo"></param>
        /// <param name="iHensu"></param>
        /// <param name="uKeisan"></param>
        /// <param name="recYLall"></param>
        /// <returns></returns>
        private Decimal getCalUkekinTgtKasho(eTKN_NM eTknNmId, Decimal dUchiSunpo, int iHensu, K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan uKeisan, _typYLall recYLall)
        {
            // Master values that are null are treated as 0, so a missing coefficient sends the
            // code down the zero branches below.
            Decimal retval = 0;
            int tempSlabUkeKei = uYukaKijun.SLAB_UKE_KEI ?? 0;
            int tempSobanUkeKei = uYukaKijun.SOBAN_UKE_KEI ?? 0;
            Decimal tempSlabTgtKeisu1 = uYukaKijun.SLAB_TGT_KEISU_1 ?? 0;
            Decimal tempSlabTgtKeisu2 = uYukaKijun.SLAB_TGT_KEISU_2 ?? 0;
            Decimal tempSlabTgtKeisu3 = uYukaKijun.SLAB_TGT_KEISU_3 ?? 0;
            Decimal tempSobanTgtKeisu1 = uYukaKijun.SOBAN_TGT_KEISU_1 ?? 0;
            Decimal tempSobanTgtKeisu2 = uYukaKijun.SOBAN_TGT_KEISU_2 ?? 0;
            Decimal tempSobanTgtKeisu3 = uYukaKijun.SOBAN_TGT_KEISU_3 ?? 0;

            //TEKIN_KEI <= itskKeiS以下と以上の判定
            if (iHensu == 1 || uYukaKijun.UKE_TEI_CALC_TYPE == 1)//計算指定が１（定尺鉄筋法）でも同様の計算
            {
                // In the first mode, the count is the record's TEKIN_LEN plus TEI_LEN divided by a
                // stock-length divisor. iHensu is the caller's count for the side (tankei), so a
                // value of 1 also selects this mode.
                switch (recYLall.uYLI.BUI_CD)
                {
                    case 2:
                        // Here the divisor is chosen by the master diameter (SOBAN_UKE_KEI or
                        // SLAB_UKE_KEI), not by the diameter stored on uKeisan. A zero divisor
                        // gives 0 rather than dividing.
                        if (tempSobanUkeKei <= this.sCal.itskKeiS)
                        {
                            if (this.sCal.dtskTekinKeiS == 0)
                            {
                                retval = 0;
                            }
                            else
                            {
                                // Example: TEKIN_LEN 4.6 plus TEI_LEN 0.4 over a divisor of 2.5
                                // gives 2.0 before rounding. Null lengths count as 0.
                                retval = ((uKeisan.TEKIN_LEN ?? 0) + (uKeisan.TEI_LEN ?? 0)) / this.sCal.dtskTekinKeiS;
                                retval = CommonUtility.M_Round(retval, ROUND_POSITION.ROUND_POS_TWENTYIETH, G_KETA_KEISAN);
                            }
                        }
                        else
                        {
                            if (this.sCal.dtskTekinKeiD == 0)
                            {
                                retval = 0;
                            }
                            else
                            {
                                retval = ((uKeisan.TEKIN_LEN ?? 0) + (uKeisan.TEI_LEN ?? 0)) / this.sCal.dtskTekinKeiD;
                                retval = CommonUtility.M_Round(retval, ROUND_POSITION.ROUND_POS_TWENTYIETH, G_KETA_KEISAN);
                            }
                        }
                        break;

                    case 9:
                        if (tempSlabUkeKei <= this.sCal.itskKeiS)
                        {
                            if (this.sCal.dtskTekinKeiS == 0)
                            {
                                retval = 0;
                            }
                            else
                            {
                                retval = ((uKeisan.TEKIN_LEN ?? 0) + (uKeisan.TEI_LEN ?? 0)) / this.sCal.dtskTekinKeiS;
                                retval = CommonUtility.M_Round(retval, ROUND_POSITION.ROUND_POS_TWENTYIETH, G_KETA_KEISAN);
                            }
                        }
                        else
                        {
                            if (this.sCal.dtskTekinKeiD == 0)
                            {
                                retval = 0;
                            }
                            else
                            {
                                retval = ((uKeisan.TEKIN_LEN ?? 0) + (uKeisan.TEI_LEN ?? 0)) / this.sCal.dtskTekinKeiD;
                                retval = CommonUtility.M_Round(retval, ROUND_POSITION.ROUND_POS_TWENTYIETH, G_KETA_KEISAN);
                            }
                        }
                        break;
                }
            }
            else
            {
                //計算指定が１以外の場合
                switch (recYLall.uYLI.BUI_CD)
                {
                    case 2:
                        // In the coefficient mode, when coefficient 2 is 0 the result is
                        // coefficient 1 times iHensu. Otherwise it is (M_Round(dUchiSunpo / k2) ×
                        // k3 + k1) × iHensu. Example: 6.0/2.0 = 3, then (3×1 + 2)×3 = 15. A part
                        // code other than 2 or 9 returns 0.
                        if (tempSobanTgtKeisu2 == 0)
                        {
                            retval = tempSobanTgtKeisu1 * iHensu;
                        }
                        else
                        {
                            retval = ((CommonUtility.M_Round(dUchiSunpo / tempSobanTgtKeisu2, ROUND_POSITION.ROUND_POS_TWENTYIETH, G_KETA_KEISAN) * tempSobanTgtKeisu3) + tempSobanTgtKeisu1) * iHensu;
                        }
                        break;

                    case 9:
                        if (tempSlabTgtKeisu2 == 0)
                        {
                            retval = tempSlabTgtKeisu1 * iHensu;
                        }
                        else
                        {
                            retval = ((CommonUtility.M_Round(dUchiSunpo / tempSlabTgtKeisu2, ROUND_POSITION.ROUND_POS_TWENTYIETH, G_KETA_KEISAN) * tempSlabTgtKeisu3) + tempSlabTgtKeisu1) * iHensu;
                        }
                        break;
                }
            }
            return retval;
        }

        /// <summary>
        /// 受金物 - 設定記録
        /// </summary>
        /// <param name="recYLall"></param>
        private void setCalUkekinTC(ref _typYLall recYLall)
        {
            // SU and LU are computed independently and each may add its own detail record. One can
            // return early while the other is still stored.
            this.setYSUkekinSb(eTKN_NM.SU, ref recYLall);
            this.setYSUkekinSb(eTKN_NM.LU, ref recYLall);
        }

        /// <summary>
        /// 受金物 - 設定記録
        /// </summary>
        /// <param name="eTknNmId"></param>
        /// <param name="recYLall"></param>
        private void setYSUkekinSb(eTKN_NM eTknNmId, ref _typYLall recYLall)
        {
            K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan uKeisan;
            
            Decimal AdoptionAmount = 0;
            String zaiCD = "";
            int Kei = 0;
            Decimal tekinLen = 0;
            Decimal hiSunpoMeter = 0;
            Decimal tekinTotalLen = 0;
            int tankei = 0;
            int chokei = 0;
            Decimal dtgtKasho = 0;

            // LU uses the same calculation as SU with the two sides swapped: the CHOHEN values
            // become the main side and TANPEN_SU becomes the count of the other side.
            switch (eTknNmId)
            {
                case eTKN_NM.SU:
                    hiSunpoMeter = recYLall.uYSK.TANPEN_SHIN_SUNPO_METER ?? 0;
                    tekinTotalLen = recYLall.uYSK.TANPEN_UCHI_SUNPO_METER ?? 0;
                    tankei = recYLall.uYSK.TANPEN_SU ?? 0;
                    chokei = recYLall.uYSK.CHOHEN_SU ?? 0;
                    break;

                case eTKN_NM.LU:
                    hiSunpoMeter = recYLall.uYSK.CHOHEN_SHIN_SUNPO_METER ?? 0;
                    tekinTotalLen = recYLall.uYSK.CHOHEN_UCHI_SUNPO_METER ?? 0;
                    tankei = recYLall.uYSK.CHOHEN_SU ?? 0;
                    chokei = recYLall.uYSK.TANPEN_SU ?? 0;
                    break;

                default:
                    return;
            }

            //１）採用本数を取得
            AdoptionAmount = this.getCalUkekinTekinHon(eTknNmId, tankei, chokei, recYLall); // 使用本数にあたる数値
            // A count of 0 from getCalUkekinTekinHon ends the work here, before a calculation
            // record is fetched or stored.
            if (AdoptionAmount == 0)
            {
                return;
            }

            //２）受金物計算レコードに、データを格納
            switch (recYLall.uYLI.BUI_CD)
            {
                case 2: // "谷"
                    // The record's own material code and diameter take priority. Each is replaced
                    // on its own by the master default when it is blank or 0.
                    if (recYLall.uYLI.UKE_ZAI_CD.IsNullSpace()  == "")
                    {
                        zaiCD = uYukaKijun.SOBAN_UKE_ZAI_CD;
                    }
                    else
                    {
                        zaiCD = recYLall.uYLI.UKE_ZAI_CD;
                    }

                    Kei = recYLall.uYLI.UKE_KEI ?? 0;

                    if (Kei == 0)
                    {
                        Kei = uYukaKijun.SOBAN_UKE_KEI ?? 0;
                    }                    
                    break;

                case 9: // "スラブ"
                    if (recYLall.uYLI.UKE_ZAI_CD.IsNullSpace() == "")
                    {
                        zaiCD = uYukaKijun.SLAB_UKE_ZAI_CD;
                    }
                    else
                    {
                        zaiCD = recYLall.uYLI.UKE_ZAI_CD;
                    }

                    Kei = recYLall.uYLI.UKE_KEI ?? 0;

                    if (Kei == 0)
                    {
                        Kei = uYukaKijun.SLAB_UKE_KEI ?? 0;
                    }
                    break;

                default:
                    break;
            }

            // If no material or diameter could be found, including for any part code other than 2
            // or 9, nothing is stored.
            if (zaiCD == "" || Kei == 0) { return; }

            // From here on, the BUZAI_CD, name, material and diameter are stamped onto the record
            // that getKeisanRrecord returns for this row.
            uKeisan = getKeisanRrecord(recYLall);
            uKeisan.BUZAI_CD = 3; // "受金物"
            uKeisan.TEKIN_NM = getTekinName((int)eTknNmId);
            uKeisan.ZAI_CD = zaiCD;    // (受金物)記号
            uKeisan.TEKIN_KEI = Kei; // (受金物)径
            // UKE_TEI_CALC_TYPE 0 computes shin × count − (shin − total). Example: 1.2 × 4 − (1.2
            // − 1.0) = 4.6. Type 1 uses the total length alone. Any other type leaves the length
            // at 0.
            switch (uYukaKijun.UKE_TEI_CALC_TYPE)
            {
                case 0: // "スラブ延米定着法"
                    tekinLen = CommonUtility.MRnd20(hiSunpoMeter * tankei - (hiSunpoMeter - tekinTotalLen));
                    break;

                case 1: // "根掛補強筋定尺長さ法"
                    tekinLen = CommonUtility.MRnd20(tekinTotalLen);
                    break;
            }

            // TEKIN_LEN and TEI_LEN must be set before getCalUkekinTgtKasho is called, because its
            // first mode divides their sum. getShukinTeiLenCase6 also receives uKeisan by ref, so
            // it can change the record.
            uKeisan.TEKIN_LEN = tekinLen;
            //shukinTeiLenCase6 'AZ:24 照査・破断102 鉄筋折れ曲がり長さ
            uKeisan.TEI_LEN = this.getShukinTeiLenCase6(zaiCD, Kei, recYLall, ref uKeisan); //'AZ:24
            //対象箇所数の取得
            uKeisan.TGT_KASHO = this.getCalUkekinTgtKasho(eTknNmId, tekinTotalLen, tankei, uKeisan, recYLall);

            //定着対象（付着用）
            dtgtKasho = 0;

            // The anchorage length is looked up only when there is at least one target place.
            // Otherwise TGT_LEN is stored as 0.
            if ((uKeisan.TGT_KASHO ?? 0) > 0)
            {
                switch (recYLall.uYLI.BUI_CD)
                {
                    case 2:
                        dtgtKasho = this.getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_TGT, recYLall.uYSK.CON_KYODO_CD, uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
                        break;

                    case 9:
                        dtgtKasho = this.getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_TGT, recYLall.uYSK.CON_KYODO_CD, uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
                        break;
                }
            }

            uKeisan.TGT_LEN = dtgtKasho; //定着対象（付着用）
            // Each helper below is given the record as filled so far, and the TEIJAKU_KANSAN_LEN
            // step takes the total computed just before it. Moving an assignment below a call
            // therefore changes what that call works from.
            uKeisan.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(uKeisan);
            uKeisan.TEKIN_HON = (int)AdoptionAmount;
            uKeisan.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(uKeisan.TEKIN_TOTAL_LEN);
            uKeisan.TEKIN_SURYO = this.GetCalcTekinSuryoTM20(uKeisan);
            // The finished record is written into recYLall's detail table through the ref
            // parameter, once for each SU or LU run.
            this.setYSTknMeisaiTbl(uKeisan, ref recYLall);
        }

        #endregion

    }
}
