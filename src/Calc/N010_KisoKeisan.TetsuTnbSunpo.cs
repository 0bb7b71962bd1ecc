using K_RC_COMMON_LIB.Utility;
using System;

using K_RC_COMMON_LIB.DataObject.UserDataType;



namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 【計算・強度計算】計算クラス
    /// </summary>
    /// <remarks>計算に必要な計算項目を計算する</remarks>
    public partial class N010_KisoKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 計算に必要な束情報を取得
        /// </summary>
        private void setCalInitData()
        {
            // 基幹計算情報群
            sCal.setInitList(K, D, R);

            // 岸壁天端筋かいらの設置本数
            sCal.iDaisu1 = (K.DAISU == null || K.DAISU == 0 ? 1 : (int)K.DAISU);

            //--- 岸壁天端幅筋かい左の支圧端距離
            if (K.HIDARI_KBN == "C" || K.HIDARI_KBN == "D" || K.HIDARI_KBN == "E")
            {
               // Looks up the list row for the left side symbol, passing 0 when KAI_SEQ is null.
               // Codes C, D and E are handled alike here, unlike the getCalTetsuTnb helpers, where
               // C yields 0 for A, C and D.
               var uDRkp = GetRenzokuKisoListidx(K.HIDARI_KIGO, sCal.KAI_SEQ != null ? (int)(sCal.KAI_SEQ ?? 0) : 0);
                
                // When no row is found, all three left allowances fall back to zero below.
                if (uDRkp != null)
                {
                    decimal dDanmen1;
                    decimal dDanmen2;

                    // Missing section widths count as 0. Example: widths 0.4 and 0.3 give A 0.2, B
                    // 0.15 and C = MRnd30(0.175).
                    dDanmen1 = uDRkp.DANMEN_TANPEN_1_METER ?? 0;
                    dDanmen2 = uDRkp.DANMEN_TANPEN_2_METER ?? 0;

                    sCal.dHidariTnbA = dDanmen1 / 2;
                    sCal.dHidariTnbB = dDanmen2 / 2;
                    sCal.dHidariTnbC = CommonUtility.MRnd30((dDanmen1 + dDanmen2) / 4);
                    if (CommonUtility.IsNullSpace(uDRkp.KEIJO_KBN) == "I" || CommonUtility.IsNullSpace(uDRkp.KEIJO_KBN) == "J")
                    {
                        if ((K.HIDARI_HARI_HABA_METER ?? 0) != 0)
                        {
                            // Example: width 0.6 with first width 0.4 gives B = MRnd30(0.3) and C
                            // = MRnd30(0.25); the nonzero check above already rules out null for
                            // the cast.
                            sCal.dHidariTnbB = CommonUtility.MRnd30((decimal)K.HIDARI_HARI_HABA_METER / 2);
                            sCal.dHidariTnbC = CommonUtility.MRnd30((decimal)(dDanmen1 + K.HIDARI_HARI_HABA_METER) / 4);
                        }
                    }
                }
                else
                {
                    sCal.dHidariTnbA = 0;
                    sCal.dHidariTnbB = 0;
                    sCal.dHidariTnbC = 0;
                }
            }
            else if (K.HIDARI_KBN == "F")
            {
                // F negates the entered dimension, so subtracting it in the totals below widens
                // them. C is half of A and, unlike the C/D/E branch, is not passed through MRnd30.
                sCal.dHidariTnbA = -(K.HIDARI_SUNPO_METER ?? 0);
                sCal.dHidariTnbB = 0;
                sCal.dHidariTnbC = sCal.dHidariTnbA / 2;
            }
            else
            {
                // Any other code, including null, contributes nothing to the totals.
                sCal.dHidariTnbA = 0;
                sCal.dHidariTnbB = 0;
                sCal.dHidariTnbC = 0;
            }

            //--- 岸壁天端幅筋かい右の支圧端距離
            if (K.MIGI_KBN == "C" || K.MIGI_KBN == "D" || K.MIGI_KBN == "E")
            {
               // Mirrors the left-side rules with MIGI_ fields; each side does its own lookup, so
               // the two sides can use different rows.
               var uDRkp = GetRenzokuKisoListidx(K.MIGI_KIGO, sCal.KAI_SEQ != null ? (int)(sCal.KAI_SEQ ?? 0) : 0);
               
                if (uDRkp != null)
                {
                    decimal dDanmen1;
                    decimal dDanmen2;

                    dDanmen1 = uDRkp.DANMEN_TANPEN_1_METER ?? 0;
                    dDanmen2 = uDRkp.DANMEN_TANPEN_2_METER ?? 0;
                    sCal.dMigiTnbA = dDanmen1 / 2;
                    sCal.dMigiTnbB = dDanmen2 / 2;
                    sCal.dMigiTnbC = CommonUtility.MRnd30((dDanmen1 + dDanmen2) / 4);
                    if (CommonUtility.IsNullSpace(uDRkp.KEIJO_KBN) == "I" || CommonUtility.IsNullSpace(uDRkp.KEIJO_KBN) == "J")
                    {
                          if((K.MIGI_HARI_HABA_METER ?? 0)!=0)
                        {
                            sCal.dMigiTnbB = CommonUtility.MRnd30((K.MIGI_HARI_HABA_METER ?? 0) / 2);
                            sCal.dMigiTnbC = CommonUtility.MRnd30((dDanmen1 + (K.MIGI_HARI_HABA_METER ?? 0)) / 4);
                        }
                    }
                }
                else
                {
                    sCal.dMigiTnbA = 0;
                    sCal.dMigiTnbB = 0;
                    sCal.dMigiTnbC = 0;
                }

            }
            else if (K.MIGI_KBN == "F")
            {
                sCal.dMigiTnbA = -(K.MIGI_SUNPO_METER ?? 0);
                sCal.dMigiTnbB = 0;
                sCal.dMigiTnbC = sCal.dMigiTnbA / 2;
            }
            else
            {
                sCal.dMigiTnbA = 0;
                sCal.dMigiTnbB = 0;
                sCal.dMigiTnbC = 0;
            }

            // 基幹から取得する情報
            sCal.dTnbCalA = (K.SHIN_SUNPO_METER ?? 0) - sCal.dHidariTnbA - sCal.dMigiTnbA;
            // Each total subtracts the left and right allowances of the same letter from
            // SHIN_SUNPO_METER (null as 0). Example: SHIN_SUNPO 3.0, a left C row with A 0.2 and a
            // right F dimension of 0.5 (A -0.5) give dTnbCalA = 3.0 - 0.2 + 0.5 = 3.3.
            sCal.dTnbCalB = (K.SHIN_SUNPO_METER ?? 0) - sCal.dHidariTnbB - sCal.dMigiTnbB;
            sCal.dTnbCalC = (K.SHIN_SUNPO_METER ?? 0) - sCal.dHidariTnbC - sCal.dMigiTnbC;

            //--- 勾配枠係数1を勾配枠係数2で割る(0除算をガード)
            decimal dKj_Kobai1d2;
            // A null second coefficient counts as 0 and so skips the division.
            dKj_Kobai1d2 = uKisokijun.KOBAI_WAKU_CONF_KEISU_2 ?? 0;

            // When the divisor is zero, sCal.dKj_Kobai1d2 is not assigned and keeps whatever value
            // it already held.
            if (dKj_Kobai1d2 != 0)
            {
                // Example: coefficients 3 and 2 give 1.5; a null first coefficient gives 0.
                sCal.dKj_Kobai1d2 = (decimal)(uKisokijun.KOBAI_WAKU_CONF_KEISU_1 ?? 0) / dKj_Kobai1d2;
            }

            // 基礎工共通の計算式登録
            sCal.dBkinTachiagari = CommonUtility.MRnd20(sCal.BASE_TACHIAGARI_LEN_METER);
            // The outer extra length is taken from D only when bDokuritsufg is set, and is 0
            // otherwise.
            if (sCal.bDokuritsufg)
            {
                // 独立基礎のみ
                sCal.dBkinGaiYocho = D.BASE_GAISHU_YOT_LEN_METER ?? 0;
            }
            else
            {
                // 基礎工計算式登録
                sCal.dBkinGaiYocho = 0;  //--- 特に設定なしでいい
            }
        }

        /// <summary>
        /// 敵名を返却する
        /// </summary>
        /// <param name="iTekinId">敵ID</param>
        /// <returns>引数の敵IDに対する名称</returns>
        private string getTekinName(int iTekinId)
        {
            // Looks the name up through GetTekinNm with the fixed constr.ITEKIN_NAME_BUI argument
            // and returns it unchanged.
            var sRt = GetTekinNm(constr.ITEKIN_NAME_BUI, iTekinId);
            return sRt;
        }

        /// <summary>
        /// 岸壁天端幅筋かいA(テンションロッド芯間距離) マニュアルP25
        /// cf=0
        /// te=(1/2) * F 連続基礎一覧 断面天端１（ｍ）
        /// sa=X
        /// </summary>
        /// <param name="sTnbKbn"></param>
        /// <param name="dTnbSunpoMeter"></param>
        /// <param name="uRkp"></param>
        /// <returns></returns>
        private decimal getCalTetsuTnbA(string sTnbKbn, decimal dTnbSunpoMeter, UdtRenzokuKisoListIndex uRkp)
        {
            // Codes other than C, D, E and F, including null or blank after IsNullSpace, return 0.
            decimal dRt = 0;

            switch (CommonUtility.IsNullSpace(sTnbKbn))
            {
                case "C":
                    dRt = 0;
                    break;
                // D and E take half the first section width (null as 0). Code C gives 0 here,
                // whereas setCalInitData treats C like D and E.
                case "D":
                case "E":
                    dRt = (uRkp.DANMEN_TANPEN_1_METER ?? 0) / 2;
                    break;
                case "F":
                    // F returns the entered dimension as given, whereas setCalInitData stores it
                    // negated.
                    dRt = dTnbSunpoMeter;
                    break;
                default:
                    break;
            }
            return dRt;
        }

        /// <summary>
        /// 岸壁天端幅筋かいB(裏壁とテンションロッド芯距離)  マニュアルP26
        /// te=(1/2) * KISOLIST_DANMEN_TANPEN_2.M
        /// </summary>
        /// <param name="sTnbKbn"></param>
        /// <param name="dHarihaba"></param>
        /// <param name="uRkp"></param>
        /// <returns></returns>

        private decimal getCalTetsuTnbB(string sTnbKbn, decimal dHarihaba, UdtRenzokuKisoListIndex uRkp)
        {
            decimal dRt = 0;

            switch (CommonUtility.IsNullSpace(sTnbKbn))
            {
                case "C":
                case "D":
                case "E":
                    // A nonzero width takes priority over the row's second width. Example: width
                    // 0.6 gives 0.3, and width 0 with a second width of 0.3 gives 0.15. No MRnd30
                    // rounding is applied here.
                    if (dHarihaba != 0)
                    {
                        dRt = dHarihaba / 2;
                    }
                    else
                    {
                        dRt = (uRkp.DANMEN_TANPEN_2_METER ?? 0) / 2;
                    }
                    break;
                case "F":
                    dRt = 0;
                    break;
                default:
                    break;
            }
            return dRt;
        }

        /// <summary>
        /// 岸壁天端幅筋かいC　岸壁天端幅筋かいC(天端幅必要長C（ｍ）) マニュアルP27
        /// cf=0
        /// te=
        /// （1/2）×(KISOLIST_DANMEN_TANPEN_1.M)+KISOLIST_DANMEN_TAKASAー1.M
        /// </summary>
        /// <param name="sTnbKbn"></param>
        /// <param name="dTnbSunpoMeter"></param>
        /// <param name="uRkp"></param>
        /// <returns></returns>

        private decimal getCalTetsuTnbC(string sTnbKbn, decimal dTnbSunpoMeter, UdtRenzokuKisoListIndex uRkp)
        {
            decimal dRt = 0;

            switch (CommonUtility.IsNullSpace(sTnbKbn))
            {
                case "C":
                    dRt = 0;
                    break;
                case "D":
                case "E":
                    // Null heights 1 and 2 count as 0 in this test. The .Value reads below need
                    // the first width and the heights each branch uses to hold values, or
                    // InvalidOperationException is thrown.
                    if (((uRkp.DANMEN_TAKASA_1_METER ?? 0) == 0) && ((uRkp.DANMEN_TAKASA_2_METER ?? 0) == 0))
                    {
                        // Example: first width 0.4 and height 3 of 0.8 give 0.2 + 0.8 = 1.0.
                        dRt = (uRkp.DANMEN_TANPEN_1_METER.Value / 2) + uRkp.DANMEN_TAKASA_3_METER.Value;
                    }
                    else
                    {
                        dRt = (uRkp.DANMEN_TANPEN_1_METER.Value / 2) + uRkp.DANMEN_TAKASA_1_METER.Value;
                        // Example: first width 0.4 with heights 1, 2 and 4 of 0.5, 0.1 and 0.05
                        // gives 0.2 + 0.5 - 0.1 - 0.05 = 0.55.
                        dRt = dRt - uRkp.DANMEN_TAKASA_2_METER.Value - uRkp.DANMEN_TAKASA_4_METER.Value;
                    }
                    break;
                case "F":
                    // F uses the entered dimension in place of half the first width. Heights 1 and
                    // 2 are read with .Value here, so a null one throws instead of counting as 0.
                    if ((uRkp.DANMEN_TAKASA_1_METER.Value == 0) && (uRkp.DANMEN_TAKASA_2_METER.Value == 0))
                    {
                        dRt = (dTnbSunpoMeter + uRkp.DANMEN_TAKASA_3_METER.Value);
                    }
                    else
                    {
                        dRt = (dTnbSunpoMeter + uRkp.DANMEN_TAKASA_1_METER.Value) - uRkp.DANMEN_TAKASA_2_METER.Value - uRkp.DANMEN_TAKASA_4_METER.Value;
                    }
                    break;
                default:
                    break;
            }
            return dRt;
        }

        /// <summary>
        /// 天端幅必要長D(テンション筋かいD)　※タイ材用 マニュアルP28
        /// cf=0
        /// te=KISOLIST_DANMEN_TANPEN_2.M /2
        /// </summary>
        /// <param name="sTnbKbn"></param>
        /// <param name="dTnbHarihaba"></param>
        /// <param name="uRkp"></param>
        /// <returns></returns>
        private decimal getCalTetsuTnbD(string sTnbKbn, decimal dTnbHarihaba, UdtRenzokuKisoListIndex uRkp)
        {
            decimal dRt = 0;

            switch (CommonUtility.IsNullSpace(sTnbKbn))
            {
                case "C":
                    dRt = 0;
                    break;
                case "D":
                case "E":
                    // Uses the same width rule as getCalTetsuTnbB, except that code C yields 0.
                    // The fallback reads the second width with .Value, so that width must not be
                    // null.
                    if (dTnbHarihaba != 0)
                    {
                        dRt = dTnbHarihaba / 2;
                    }
                    else
                    {
                        dRt = (uRkp.DANMEN_TANPEN_2_METER.Value / 2);
                    }
                    break;
                case "F":
                    dRt = 0;
                    break;
                default:
                    break;
            }
            return dRt;
        }

        /// <summary>
        /// テンション筋かい支圧端水平距離算出
        /// 左右で算出方法に差異がないためProcをまとめる
        /// </summary>
        private void setCalTetsuTnbSunpo()
        {
            // One variable serves both sides, and the right-side lookup overwrites the left row.
            UdtRenzokuKisoListIndex uDRkp = null;

            switch (CommonUtility.IsNullSpace(K.HIDARI_KBN))
            {
                case "C":
                case "D":
                case "E":
                    // The raw K.HIDARI_KBN is passed on, but each helper normalizes it with
                    // IsNullSpace just as this switch does, so the helpers take the matching
                    // branch.
                    uDRkp = GetRenzokuKisoListidx(K.HIDARI_KIGO, sCal.KAI_SEQ != null ? (int)(sCal.KAI_SEQ ?? 0) : 0);
                    if (uDRkp != null)
                    {
                        sCal.dT_L_TnbA = this.getCalTetsuTnbA(K.HIDARI_KBN, K.HIDARI_SUNPO_METER ?? 0, uDRkp);
                        sCal.dT_L_TnbB = this.getCalTetsuTnbB(K.HIDARI_KBN, K.HIDARI_HARI_HABA_METER ?? 0, uDRkp);
                        sCal.dT_L_TnbC = this.getCalTetsuTnbC(K.HIDARI_KBN, K.HIDARI_SUNPO_METER ?? 0, uDRkp);
                        sCal.dT_L_TnbD = this.getCalTetsuTnbD(K.HIDARI_KBN, K.HIDARI_HARI_HABA_METER ?? 0, uDRkp);
                    }
                    else
                    {
                        // A missing row zeroes all four left values.
                        sCal.dT_L_TnbA = 0;
                        sCal.dT_L_TnbB = 0;
                        sCal.dT_L_TnbC = 0;
                        sCal.dT_L_TnbD = 0;
                    }
                    break;
                case "F":
                    // No row is looked up for F. A is the dimension itself, matching
                    // getCalTetsuTnbA, and C reads its heights from R.
                    sCal.dT_L_TnbA = K.HIDARI_SUNPO_METER ?? 0;
                    sCal.dT_L_TnbB = 0;
                    sCal.dT_L_TnbC = this.getCalTetsuTnbC(K.HIDARI_KBN, K.HIDARI_SUNPO_METER ?? 0, R);
                    sCal.dT_L_TnbD = 0;
                    break;
                // Any other code assigns nothing, so the dT_L_ values keep their earlier contents.
                default:
                    break;
            }
            // The right side repeats the same rules with MIGI_ fields and the dT_R_ values.
            switch (CommonUtility.IsNullSpace(K.MIGI_KBN))
            {
                case "C":
                case "D":
                case "E":
                    uDRkp = GetRenzokuKisoListidx(K.MIGI_KIGO, sCal.KAI_SEQ != null ? (int)(sCal.KAI_SEQ ?? 0) : 0);
                    if (uDRkp != null)
                    {
                        sCal.dT_R_TnbA = this.getCalTetsuTnbA(K.MIGI_KBN, K.MIGI_SUNPO_METER ?? 0, uDRkp);
                        sCal.dT_R_TnbB = this.getCalTetsuTnbB(K.MIGI_KBN, K.MIGI_HARI_HABA_METER ?? 0, uDRkp);
                        sCal.dT_R_TnbC = this.getCalTetsuTnbC(K.MIGI_KBN, K.MIGI_SUNPO_METER ?? 0, uDRkp);
                        sCal.dT_R_TnbD = this.getCalTetsuTnbD(K.MIGI_KBN, K.MIGI_HARI_HABA_METER ?? 0, uDRkp);
                    }
                    else
                    {
                        sCal.dT_R_TnbA = 0;
                        sCal.dT_R_TnbB = 0;
                        sCal.dT_R_TnbC = 0;
                        sCal.dT_R_TnbD = 0;
                    }
                    break;
                case "F":
                    sCal.dT_R_TnbA = K.MIGI_SUNPO_METER ?? 0;
                    sCal.dT_R_TnbB = 0;
                    sCal.dT_R_TnbC = this.getCalTetsuTnbC(K.MIGI_KBN, K.MIGI_SUNPO_METER ?? 0, R);
                    sCal.dT_R_TnbD = 0;
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// 筋交位置
        /// cf=0
        /// te=ルートa2+b2
        /// </summary>
        /// <param name="dA"></param>
        /// <param name="dB"></param>
        /// <returns></returns>
        private decimal getCala2b2(decimal dA, decimal dB)
        {
            // Computes sqrt(a² + b²) in double and converts back, so the result has double rather
            // than decimal precision. Example: 3 and 4 give 5.
            double dX = Convert.ToDouble(dA);
            double dY = Convert.ToDouble(dB);

            double dZ = Math.Pow(dX, 2) + Math.Pow(dY, 2);

            double dRoot = Math.Sqrt(dZ);

            return Convert.ToDecimal(dRoot);
        }

        /// <summary>
        /// 【計算・強度計算（鉄道）】計算情報を求める
        /// </summary>
        private void setCalTetsuInitData()
        {
            decimal dKui;
            // 鋼製土止工の場合
            switch (sCal.KEIJO_KBN)
            {
                // Only these four KEIJO_KBN codes fill the dT_L_/dT_R_ values; for any other code
                // those values stay as they were.
                case "G":
                case "H":
                case "I":
                case "J":
                    this.setCalTetsuTnbSunpo();
                    break;
                default:
                    // 何もせず
                    break;
            }

            // 共通情報群
            sCal.dHakamaTeilen = CommonUtility.MRnd20(sCal.HAKAMA_TEI_LEN_METER);        // 袴主桁上端長(テーパー高低差無しの場合の梁上端長)
            sCal.dHakamaMagelen = CommonUtility.MRnd20(sCal.HAKAMA_MAGE_LEN_METER);      // 袴下端梁長

            // With HAKAMA_GEN_FLG set, each side's rise is the length from
            // CalTeichakuTsugiteNagasaShiki for that side's first base material code and KEI
            // value, plus dBkinTachiagari.
            if (sCal.HAKAMA_GEN_FLG)
            {
                // 切り張り位置Indexごとの鋼材登録
                sCal.dBkinTanpenTachiagari = this.CalTeichakuTsugiteNagasaShiki(sCal.BASE_TACHIAGARI_LEN_SHIKI, sCal.CON_KYODO_CD,
                                                                          sCal.TANPEN_BASE_1_ZAI_CD_1, sCal.TANPEN_BASE_1_KEI_1);
                sCal.dBkinTanpenTachiagari += sCal.dBkinTachiagari;

                sCal.dBkinChohenTachiagari = this.CalTeichakuTsugiteNagasaShiki(sCal.BASE_TACHIAGARI_LEN_SHIKI, sCal.CON_KYODO_CD,
                                                                          sCal.CHOHEN_BASE_1_ZAI_CD_1, sCal.CHOHEN_BASE_1_KEI_1);
                sCal.dBkinChohenTachiagari += sCal.dBkinTachiagari;
            }
            else
            {
                // Without the flag both lengths start at 0, so they end up equal to the pile-top
                // height alone.
                sCal.dBkinTanpenTachiagari = 0;
                sCal.dBkinChohenTachiagari = 0;
            }

            dKui = CommonUtility.MRnd20(sCal.KUI_JOIN_TAKASA_METER);               // 杭天端位置高さ
            // This addition applies in both branches. Example: a computed length of 0.5,
            // dBkinTachiagari 0.2 and a pile height of 0.3 give 1.0.
            sCal.dBkinTanpenTachiagari += dKui;
            sCal.dBkinChohenTachiagari += dKui;
        }

        /// <summary>
        /// 【計算・強度計算共通】共通計算項目のレコードを作り返却する
        /// </summary>
        /// <returns>共通計算項目のレコード</returns>
        private UdtKeisan getKisoKeisanRrecord()
        {
            // 検査テーブルからレコード取得
            var uRt = GetNewKeisanRecord();

            // 検査項目に共通していれる
            setKisoKeisanKyotsu(uRt);

            // Returns the record created by GetNewKeisanRecord after setKisoKeisanKyotsu has
            // filled its common items on that same object.
            return uRt;
        }

    }
}
