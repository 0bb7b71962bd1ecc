/*
 * Works out the bar data for a foundation beam: upper and lower main bars, side bars, stirrups and
 * web bars. Each step fills a shared record (uTKu1/uTKu2, uTKs1/uTKs2, uTHb1/uTHb2, uTSt or uTHr)
 * from the inputs R, K, D and sCal, then passes it to setCalTekinInfo. The steps mostly run in the
 * same order: material and diameter, length, left and right anchorage, total anchorage, splice
 * count from CalTsugiteKasho, and a lap length looked up only when that count is positive. The
 * total anchorage is an input to the splice count, so it has to be set first. Most methods act
 * only for shape codes G and H and return early otherwise.
 */
using System.ServiceModel;
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 柱配筋計算クラス
    /// </summary>
    public partial class N010_KisoKeisan : N000_KeisanKyotsu
    {
        #region 引張鉄筋長さの計算
        /// <summary>
        /// 引張鉄筋_グリッドアップ
        /// </summary>
        private void setCalTetsuKisobariUsTeiLen()
        {
            // 定着長計算
            uTKu1.tei_L = 0;
            // Both left anchorages start at zero, so an end code other than C, D, E or F leaves
            // the bar with no left anchorage.
            uTKu2.tei_L = 0;
            switch (K.HIDARI_KBN)
            {
                case "C":
                    uTKu1.tei_L = 0;
                    uTKu2.tei_L = 0;
                    break;
                // For D and E each layer is looked up with its own material and diameter, so the
                // two layers can get different anchorage lengths.
                case "D":
                case "E":
                    uTKu1.tei_L = getKisoTeichakuTsugiteNagasa(eTEI_TGT.KBARI_UWA_TEI, uTKu1.zai_cd, uTKu1.tekin_kei);
                    uTKu2.tei_L = getKisoTeichakuTsugiteNagasa(eTEI_TGT.KBARI_UWA_TEI, uTKu2.zai_cd, uTKu2.tekin_kei);
                    break;
                // For F the anchorage is the section height R.DANMEN_TAKASA_1_METER, or 0 when it
                // is null, not a table lookup.
                case "F":
                    // 20180720 グリッドのアップ／ダウンは定着長はここで計算
                    uTKu1.tei_L = ((decimal?)R.DANMEN_TAKASA_1_METER) ?? 0;

                    // The height does not depend on the bar, so the second layer copies the first
                    // layer's value.
                    uTKu2.tei_L = uTKu1.tei_L;
                    break;
            }

            // The right end repeats the left-end rules, driven by K.MIGI_KBN instead of
            // K.HIDARI_KBN.
            uTKu1.tei_R = 0;
            uTKu2.tei_R = 0;
            switch (K.MIGI_KBN)
            {
                case "C":
                    uTKu1.tei_R = 0;
                    uTKu2.tei_R = 0;
                    break;
                case "D":
                case "E":
                    uTKu1.tei_R = getKisoTeichakuTsugiteNagasa(eTEI_TGT.KBARI_UWA_TEI, uTKu1.zai_cd, uTKu1.tekin_kei);
                    uTKu2.tei_R = getKisoTeichakuTsugiteNagasa(eTEI_TGT.KBARI_UWA_TEI, uTKu2.zai_cd, uTKu2.tekin_kei);
                    break;
                case "F":
                    // 20180720 グリッドのアップ／ダウンは定着長はここで計算
                    uTKu1.tei_R = ((decimal?)R.DANMEN_TAKASA_1_METER) ?? 0;

                    uTKu2.tei_R = uTKu1.tei_R;
                    break;
            }
            // The total is the sum of both ends. For example, a D end of 0.5 on the left and a C
            // end on the right give 0.5.
            uTKu1.tei_len = uTKu1.tei_L + uTKu1.tei_R;

            uTKu2.tei_len = uTKu2.tei_L + uTKu2.tei_R;
        }

        /// <summary>
        /// 引張鉄筋_グリッドアップ
        /// </summary>
        private void setCalTetsuKisobariUsTgtLen()
        {
            // 見掛け計算
            // 要素K 上段重ね継手
            if (uTKu1.tgt_kasho > 0)
            {
                // A lap length is looked up only when tgt_kasho is already positive, so tgt_kasho
                // must be set before this method runs. With no splice the lap length is 0.
                uTKu1.tgt_len = getKisoTeichakuTsugiteNagasa(eTEI_TGT.KBARI_UWA_TGT, uTKu1.zai_cd, uTKu1.tekin_kei);
            }
            else
            {
                uTKu1.tgt_len = 0;
            }
            if (uTKu2.tgt_kasho > 0)
            {
                uTKu2.tgt_len = getKisoTeichakuTsugiteNagasa(eTEI_TGT.KBARI_UWA_TGT, uTKu2.zai_cd, uTKu2.tekin_kei);
            }
            else
            {
                uTKu2.tgt_len = 0;
            }
        }
        #endregion

        #region 下鉄筋長さの計算
        /// <summary>
        /// 下鉄筋_グリッドアップ
        /// </summary>
        private void setCalTetsuKisobariShitaShukinData()
        {
            // Only shapes G and H produce lower main bars. For any other shape the method returns
            // before writing anything, so uTKs1 and uTKs2 are left as they were.
            switch (sCal.KEIJO_KBN)
            {
                case "G":
                case "H":

                    uTKs1.zai_cd = R.HARI_SHITA_SHUKIN_ZAI_CD_1;
                    uTKs1.tekin_kei = R.HARI_SHITA_SHUKIN_KEI_1 ?? 0;
                    uTKs1.tekin_hon = R.HARI_SHITA_SHUKIN_HON_1 ?? 0;
                    // The bar length is K.SHIN_SUNPO_METER (0 when null) minus both end offsets,
                    // then passed to MRnd20. For example, 6.00 - 0.05 - 0.05 = 5.90 before that
                    // call.
                    uTKs1.tekin_len = ((decimal?)K.SHIN_SUNPO_METER ?? 0) - sCal.dT_L_TnbB - sCal.dT_R_TnbB;
                    uTKs1.tekin_len = CommonUtility.MRnd20(uTKs1.tekin_len);
                    uTKs1.tekin_nm = getTekinName(9);

                    // 20180720 グリッドのアップ／ダウンはダブル
                    uTKs2.zai_cd = R.HARI_SHITA_SHUKIN_ZAI_CD_2;
                    uTKs2.tekin_kei = R.HARI_SHITA_SHUKIN_KEI_2 ?? 0;
                    uTKs2.tekin_hon = R.HARI_SHITA_SHUKIN_HON_2 ?? 0;
                    uTKs2.tekin_len = ((decimal?)K.SHIN_SUNPO_METER ?? 0) - sCal.dT_L_TnbB - sCal.dT_R_TnbB;
                    uTKs2.tekin_len = CommonUtility.MRnd20(uTKs2.tekin_len);
                    uTKs2.tekin_nm = getTekinName(9);
                    break;
                default:
                    return;
            }

            // 定着長計算
            setCalTetsuKisobariSsTeiLen();

            // 見掛け計算
            setCalTetsuKisobariSsTgtKasho();

            // 長さの計算
            setCalTetsuKisobariSsTgtLen();

            // Each layer is booked at one location before setCalTekinInfo takes the finished
            // record.
            uTKs1.tekin_kasho = 1;
            uTKs2.tekin_kasho = 1;
            setCalTekinInfo(uTKs1);
            setCalTekinInfo(uTKs2);
        }

        /// <summary>
        /// 定着長
        /// </summary>
        private void setCalTetsuKisobariSsTeiLen()
        {
            // Anchorage comes from getCalTetsuBkinRenzokuTeilenLB2, using the side, that side's
            // end code, and the layer's material and diameter. It is computed for both layers at
            // both ends.
            uTKs1.tei_L = getCalTetsuBkinRenzokuTeilenLB2(eLR.左, K.HIDARI_KBN, uTKs1.zai_cd, uTKs1.tekin_kei);

            uTKs2.tei_L = getCalTetsuBkinRenzokuTeilenLB2(eLR.左, K.HIDARI_KBN, uTKs2.zai_cd, uTKs2.tekin_kei);
            uTKs1.tei_R = getCalTetsuBkinRenzokuTeilenLB2(eLR.右, K.MIGI_KBN, uTKs1.zai_cd, uTKs1.tekin_kei);

            uTKs2.tei_R = getCalTetsuBkinRenzokuTeilenLB2(eLR.右, K.MIGI_KBN, uTKs2.zai_cd, uTKs2.tekin_kei);
            uTKs1.tei_len = uTKs1.tei_L + uTKs1.tei_R;
            uTKs2.tei_len = uTKs2.tei_L + uTKs2.tei_R;
        }

        /// <summary>
        /// 見掛け
        /// </summary>
        private void setCalTetsuKisobariSsTgtKasho()
        {
            // Null diameter, length or anchorage values are passed to CalTsugiteKasho as 0.
            uTKs1.tgt_kasho = CalTsugiteKasho(uTKs1.tekin_kei ?? 0, uTKs1.tekin_len ?? 0, uTKs1.tei_len ?? 0);

            uTKs2.tgt_kasho = CalTsugiteKasho(uTKs2.tekin_kei ?? 0, uTKs2.tekin_len ?? 0, uTKs2.tei_len ?? 0);
        }

        /// <summary>
        /// 長さ
        /// </summary>
        private void setCalTetsuKisobariSsTgtLen()
        {
            // 見掛け計算
            // 要素K
            if (uTKs1.tgt_kasho > 0)
            {
                // Lower bars use the BASE_TGT lap target, while the upper bars above use
                // KBARI_UWA_TGT.
                uTKs1.tgt_len = getKisoTeichakuTsugiteNagasa(eTEI_TGT.BASE_TGT, uTKs1.zai_cd, uTKs1.tekin_kei);
            }
            else
            {
                uTKs1.tgt_len = 0;
            }
            if (uTKs2.tgt_kasho > 0)
            {
                uTKs2.tgt_len = getKisoTeichakuTsugiteNagasa(eTEI_TGT.BASE_TGT, uTKs2.zai_cd, uTKs2.tekin_kei);
            }
            else
            {
                uTKs2.tgt_len = 0;
            }
        }
        #endregion

        #region 腹筋の数量
        /// <summary>
        /// 腹筋_独立柱_グリッドアップ
        /// </summary>
        private void setCalTetsuHabadmkin_Dk()
        {
            // 20180730 新規追加
            decimal pitchM = 0;
            int tanNum1 = 0;
            int tanNum2 = 0;
            int chohNum1 = 0;
            int chohNum2 = 0;
            // This method acts only on the independent case and returns before touching uTHb1
            // otherwise.
            if (!sCal.bDokuritsufg) return;

            // 20180731 単幅、長さのセットタイミングを修正
            decimal tan1 = sCal.DANMEN_TANPEN_1_METER;
            decimal tan2 = sCal.DANMEN_TANPEN_2_METER;
            decimal choh1 = sCal.DANMEN_CHOHEN_1_METER;
            decimal choh2 = sCal.DANMEN_CHOHEN_2_METER;

            // 20180730 封筒計算前に各幅を本数に変換しておく
            pitchM = D.HABADOME_PITCH_METER ?? 0;
            // With a zero pitch the four counts stay 0 and the division is skipped. Every shape
            // branch below then leaves the count from D.HABADOME_HON unchanged.
            if (pitchM != 0)
            {
                // Each section edge is converted to a count of pitches and rounded to a whole
                // number by M_Round(…, 0, 2). For example, 1.20 / 0.20 = 6.
                tanNum1 = (int)CommonUtility.M_Round(sCal.DANMEN_TANPEN_1_METER / pitchM, 0, 2);
                chohNum1 = (int)CommonUtility.M_Round(sCal.DANMEN_CHOHEN_1_METER / pitchM, 0, 2);

                tanNum2 = (int)CommonUtility.M_Round(sCal.DANMEN_TANPEN_2_METER / pitchM, 0, 2);
                chohNum2 = (int)CommonUtility.M_Round(sCal.DANMEN_CHOHEN_2_METER / pitchM, 0, 2);
            }

            // The default count comes from D.HABADOME_HON. It is written before the shape switch,
            // so even an unknown shape that returns below has already changed tekin_hon.
            uTHb1.tekin_hon = D.HABADOME_HON ?? 0;
            switch (sCal.KEIJO_KBN)
            {
                // 封筒
                case "":
                    // (今回算土木) (独立は計算で求める)
                    if (pitchM != 0)
                    {
                        // The count is the grid product of the short-edge and long-edge counts.
                        uTHb1.tekin_hon = tanNum1*chohNum1;
                        // If either edge count is 0 the product is 0, so the sum is used instead.
                        // For example, counts of 6 and 0 give 6.
                        if (uTHb1.tekin_hon == 0) uTHb1.tekin_hon = tanNum1 + chohNum1;
                    }
                    break;
                // 封筒(アプ形状)
                case "A":
                    if (pitchM != 0)
                    {
                        // 断面短辺／20ｍ／ピッチ／２をＪＩＳ丸めして切上げ偶数とする
                        // 断面長辺／20ｍ／ピッチ／２をＪＩＳ丸めして切上げ偶数とする
                        uTHb1.tekin_hon = (int)CommonUtility.M_Round(tanNum1 * chohNum1 / new decimal(20, 0, 0, false, 1), 0, 2);
                    }
                    break;
                // 封筒(Ｒアプ形状)
                case "B":
                    if (pitchM != 0)
                    {
                        // 断面短辺／20ｍ／ピッチ／２をＪＩＳ丸めして切上げ偶数とする
                        // 断面長辺／20ｍ／ピッチ／２をＪＩＳ丸めして切上げ偶数とする
                        // 幅方向＊高さ方向の長位置にアステクの本数分だけ減算する
                        uTHb1.tekin_hon = tanNum1 * chohNum1 -
                                          (int)CommonUtility.M_Round(tanNum2 * chohNum2 / new decimal(20, 0, 0, false, 1), 0, 2);
                    }
                    break;
                // Ｒ頭付き形状
                case "C":
                    if (pitchM != 0)
                    {
                        // 断面短辺／20ｍ／ピッチ／２をＪＩＳ丸めして切上げ偶数とする
                        // 断面長辺／20ｍ／ピッチ／２をＪＩＳ丸めして切上げ偶数とする
                        // 幅方向＊高さ方向の長位置にアステクの本数分だけ減算する

                        uTHb1.tekin_hon = tanNum1 * chohNum1 - (int)CommonUtility.M_Round(tanNum2 *
                                CommonUtility.M_Round((choh1 - choh2) / new decimal(20, 0, 0, false, 1) / pitchM, 0, 2) / new decimal(20, 0, 0, false, 1), 0, 2) * 2;

                    }
                    break;
                // Ｒ頭付き形状
                case "D":
                    if (pitchM != 0)
                    {
                        // 断面短辺／20ｍ／ピッチ／２をＪＩＳ丸めして切上げ偶数とする
                        // 断面長辺／20ｍ／ピッチ／２をＪＩＳ丸めして切上げ偶数とする
                        // 幅方向＊高さ方向の長位置にアステクの本数分だけ減算する

                        uTHb1.tekin_hon = tanNum1 * chohNum1 - (int)CommonUtility.M_Round(tanNum2 * CommonUtility.M_Round((choh1 - choh2) / new decimal(20, 0, 0, false, 1) / pitchM, 0, 2)/ new decimal(20, 0, 0, false, 1), 0, 2) * 2 
                                        - (int)CommonUtility.M_Round(CommonUtility.M_Round((tan1 - tan2) / pitchM, 0, 2) * CommonUtility.M_Round(choh2 / new decimal(20, 0, 0, false, 1) / pitchM, 0, 2) / new decimal(20, 0, 0, false, 1), 0, 2) * 2;
                    }
                    // 20180720 腹筋独立一括形状では抜くのみ
                    break;
                // Ｒアプ形状
                case "E":
                    if (pitchM != 0)
                    {
                        // 断面短辺／20ｍ／ピッチ／２をＪＩＳ丸めして切上げ偶数とする
                        // 断面長辺／20ｍ／ピッチ／２をＪＩＳ丸めして切上げ偶数とする
                        // 幅方向＊高さ方向の長位置にアステクの本数分だけ減算する
                        uTHb1.tekin_hon = tanNum1 * chohNum1 - (int)CommonUtility.M_Round(CommonUtility.M_Round(tan1 / new decimal(20, 0, 0, false, 1) / pitchM, 0, 2) * CommonUtility.M_Round((choh1 - choh2) / new decimal(20, 0, 0, false, 1) / pitchM, 0, 2)/ new decimal(20, 0, 0, false, 1), 0, 2) * 4;
                    }
                    break;
                // 頭付き形状
                case "F":
                    if (pitchM != 0)
                    {
                        // 断面短辺／20ｍ／ピッチ／２をＪＩＳ丸めして切上げ偶数とする
                        // 断面長辺／20ｍ／ピッチ／２をＪＩＳ丸めして切上げ偶数とする
                        // 幅方向＊高さ方向の長位置にアステクの本数分だけ減算する
                        uTHb1.tekin_hon = tanNum1 * chohNum1 - (int)CommonUtility.M_Round(CommonUtility.M_Round((tan1 - tan2) / new decimal(20, 0, 0, false, 1) / pitchM, 0, 2) *
                                CommonUtility.M_Round((choh1 - choh2) / new decimal(20, 0, 0, false, 1) / pitchM, 0, 2) /
                                new decimal(20, 0, 0, false, 1), 0, 2) * 4;
                    }
                    // 20180720 腹筋独立一括形状では抜くのみ
                    break;
                // An unknown shape returns here, before the name, material, length and splice data
                // are set.
                default:
                    return;
            }
            uTHb1.tekin_nm = getTekinName(13);
            uTHb1.zai_cd = D.HABADOME_ZAI_CD;
            uTHb1.tekin_kei = D.HABADOME_KEI;

            // 20180730 新規追加
            // 長さに断面高さ設定
            uTHb1.tekin_len = sCal.DANMEN_TAKASA_1_METER;
            uTHb1.tei_L = 0;
            uTHb1.tei_R = 0;
            uTHb1.tei_len = 0;
            uTHb1.tgt_kasho = CalTsugiteKasho(uTHb1.tekin_kei ?? 0, uTHb1.tekin_len ?? 0, uTHb1.tei_len ?? 0);
            // The lap length comes from getCalTetsuHbdmkinTgtlen and is 0 when no splice is
            // needed.
            uTHb1.tgt_len = getCalTetsuHbdmkinTgtlen(uTHb1.zai_cd, uTHb1.tekin_kei ?? 0, uTHb1.tgt_kasho ?? 0);

            uTHb1.tekin_kasho = 1;
            setCalTekinInfo(uTHb1);

        }

        /// <summary>
        /// 腹筋_連続柱_グリッドアップ
        /// </summary>
        private void setCalTetsuHabadmkin_Rk()
        {
            decimal pitchM = 0;
            decimal honNum;
            int haraHon;
            switch (sCal.KEIJO_KBN)
            {
                // 封筒
                case "G":
                // Only shapes G and H fill uTHb2. Any other shape returns with the record
                // untouched.
                case "H":

                    // 20180730 名称の設定が漏れていたので追加
                    uTHb2.tekin_nm = getTekinName(15);
                    // 20180731 データ修正
                    // 値を修正
                    uTHb2.zai_cd = R.HABADOME_ZAI_CD;
                    uTHb2.tekin_kei = R.HABADOME_KEI;
                    // 長さに断面高さ設定
                    uTHb2.tekin_len = sCal.DANMEN_TANPEN_2_METER;
                    break;
                default:
                    return;
            }

            // 定着長
            uTHb2.tei_L = 0;
            uTHb2.tei_R = 0;
            uTHb2.tei_len = 0;
            uTHb2.tgt_kasho = CalTsugiteKasho(uTHb2.tekin_kei ?? 0, uTHb2.tekin_len ?? 0, uTHb2.tei_len ?? 0);
            uTHb2.tgt_len = getCalTetsuHbdmkinTgtlen(uTHb2.zai_cd, uTHb2.tekin_kei, uTHb2.tgt_kasho);

            // The count is reset to 0, so a pitch that is not positive leaves the side bars with
            // no pieces.
            uTHb2.tekin_hon = 0;

            /*
            #############################################################
            ######     腹筋(8T/7T)     ######
            #############################################################
            */
            pitchM = R.HABADOME_PITCH_METER ?? 0;
            if (pitchM > 0)
            {
                haraHon = R.HARA_HON ?? 0;
                // The clear span, K.SHIN_SUNPO_METER minus the left and right offsets, is divided
                // by the pitch and rounded with mode 1. One is added for the bar at the start. For
                // example, (5.0 - 0.1 - 0.1) / 0.2 = 24, which gives 25.
                honNum = CommonUtility.M_Round(((K.SHIN_SUNPO_METER ?? 0) - sCal.dHidariTnbB - sCal.dMigiTnbB) / pitchM, 0, 1) + 1;
                // The positions are multiplied by haraHon / 2, which is integer division. An
                // R.HARA_HON of 5 therefore counts as 2 per position, and a null value counts as
                // 0.
                uTHb2.tekin_hon = (int)honNum * (haraHon / 2);
            }
            // 見掛け計算

            uTHb2.tekin_kasho = 1;
            setCalTekinInfo(uTHb2);
        }

        /// <summary>
        /// 腹筋_連続柱_グリッドアップ
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="dTgtKasho"></param>
        /// <returns></returns>
        private decimal getCalTetsuHbdmkinTgtlen(string sZai, int? iKei, decimal? dTgtKasho)
        {
            // Returns the HABADOME_TGT lap length when the splice count is positive. A null count
            // is treated as 0 and returns 0. Both side-bar methods use this helper.
            decimal retDecimal;
            // 見掛け計算
            if ((dTgtKasho ?? 0) > 0)
            {
                // 要素K
                retDecimal = getKisoTeichakuTsugiteNagasa(eTEI_TGT.HABADOME_TGT, sZai, iKei);
            }
            else
            {
                retDecimal = 0;
            }

            return retDecimal;
        }

        /// <summary>
        /// Exactly one of the two side-bar methods runs, chosen by sCal.bDokuritsufg.
        /// </summary>
        private void setCalTetsuHabadomekinData()
        {
            if (sCal.bDokuritsufg) setCalTetsuHabadmkin_Dk();
            else setCalTetsuHabadmkin_Rk();
        }
        #endregion

        #region スターラップ
        /// <summary>
        /// スターラップ
        /// </summary>
        private void setCalTetsuStirrupData()

        {
            decimal pitchM;
            // Only shapes G and H produce stirrups. Any other shape returns before uTSt is
            // written.
            switch (sCal.KEIJO_KBN)
            {
                // 封筒
                case "G":
                case "H":

                    // 値を修正
                    uTSt.zai_cd = R.ST_ZAI_CD;
                    uTSt.tekin_kei = R.ST_KEI??0;
                    uTSt.tekin_nm = getTekinName(12);

                    // 長さに断面高さ設定
                    if (CommonUtility.IsNullSpace(R.ST_SW_KBN) == "S")
                    {
                        uTSt.tekin_len = R.DANMEN_TAKASA_1_METER ?? 0;
                    }
                    else
                    {
                        uTSt.tekin_len = (sCal.DANMEN_TANPEN_2_METER + (R.DANMEN_TAKASA_1_METER ?? 0)) *2 ;
                    }
                    break;
                default:
                    return;
            }

            // 定着長
            uTSt.tei_L =0;
            uTSt.tei_R =0;
            uTSt.tei_len = 0 ;
            uTSt.tgt_kasho = CalTsugiteKasho(uTSt.tekin_kei??0, uTSt.tekin_len??0, uTSt.tei_len??0);
            if (uTSt.tgt_kasho > 0)
            {
                // Stirrups use the same HABADOME_TGT lap target as the side bars.
                uTSt.tgt_len = getKisoTeichakuTsugiteNagasa(eTEI_TGT.HABADOME_TGT, uTSt.zai_cd, uTSt.tekin_kei);
            }
            else
            {
                uTSt.tgt_len = 0;
            }

            // The count starts at 0, so a null or non-positive pitch leaves no stirrups.
            uTSt.tekin_hon = 0;

            /*
            #############################################################
            ######     腹筋(8T/7T)     ######
            #############################################################
            */
            pitchM = R.ST_PITCH_METER??0;
            if (pitchM > 0)
            {
                // This uses the same span and rounding as the continuous side bars. The count is
                // the number of spaces plus one, so a span of 4.8 at a 0.2 pitch gives 25.
                var decTemp = CommonUtility.M_Round(((K.SHIN_SUNPO_METER ?? 0) - sCal.dHidariTnbB - sCal.dMigiTnbB) / pitchM, 0, 1);
                uTSt.tekin_hon =(int)(decTemp+1);
            }
            // 見掛け計算

            uTSt.tekin_kasho = 1;
            setCalTekinInfo(uTSt);

        }
        #endregion

        #region 腹筋
        /// <summary>
        /// 腹筋 
        /// </summary>
        private void setCalTetsuHarakinData()

        {
            decimal dTei;

            // Only shapes G and H produce web bars. Any other shape returns before uTHr is
            // written.
            switch (sCal.KEIJO_KBN)
            {
                // 封筒
                case "G":
                case "H":
                    // 値を修正
                    uTHr.tekin_nm = getTekinName(10);
                    uTHr.zai_cd = R.HARA_ZAI_CD;
                    uTHr.tekin_kei = R.HARA_KEI;
                    break;
                default:
                    return;
            }
            // The length is reduced by dT_L_TnbD and dT_R_TnbD, not by the B offsets used for the
            // lower main bars.
            uTHr.tekin_len = (K.SHIN_SUNPO_METER ?? 0) - sCal.dT_L_TnbD - sCal.dT_R_TnbD;

            // 需要68 定着長
            dTei = getKisoTeichakuTsugiteNagasa(eTEI_TGT.HARI_HARA_TEI, uTHr.zai_cd, uTHr.tekin_kei);
            switch (K.HIDARI_KBN)
            {
                case "C":
                    uTHr.tei_L = 0;
                    break;
                case "D":
                case "E":
                case "F":
                    uTHr.tei_L = dTei;
                    break;
                default:
                    uTHr.tei_L = 0;
                    break;
            }
            switch (K.MIGI_KBN)
            {
                case "C":
                    uTHr.tei_R =0;
                    break;
                case "D":
                case "E":
                case "F":
                    uTHr.tei_R =   dTei;
                    break;
                default:
                    uTHr.tei_R = 0;
                    break;
            }
            // The total anchorage must be set here because the splice count on the next step reads
            // it.
            uTHr.tei_len = uTHr.tei_L + uTHr.tei_R;

            // 見掛け計算
            uTHr.tgt_kasho = CalTsugiteKasho(uTHr.tekin_kei??0, uTHr.tekin_len??0, uTHr.tei_len??0);
            // 需要79
            if (uTHr.tgt_kasho > 0)
            {
                // 需要72 長さ
                uTHr.tgt_len = getKisoTeichakuTsugiteNagasa(eTEI_TGT.HARI_HARA_TGT, uTHr.zai_cd, uTHr.tekin_kei);
            }
            else
            {
                uTHr.tgt_len = 0;

            }
            // The count is R.HARA_HON as given, while the continuous side bars use half of it per
            // position.
            uTHr.tekin_hon = R.HARA_HON??0;

            uTHr.tekin_kasho = 1;
            setCalTekinInfo(uTHr);
        }
        #endregion
    }
}
