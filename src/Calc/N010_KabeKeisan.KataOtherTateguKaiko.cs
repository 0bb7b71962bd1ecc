/*
 * Computes values for wall members: end-face formwork records, up to four extra formwork entries
 * per wall, and the geometry of a fitting or opening in the wall. The opening path works on shared
 * state. setCalInitTateguKaiko reads TK, M and kabeKijun and fills sCal.tTategu with shape type,
 * sizes, area, average width and height, edge flags and bar-count coefficients.
 * getCalTateguKaikohaba and the frame-length methods then read that state, so they depend on
 * setCalInitTateguKaiko having run for the current opening. The extra-formwork loops read either
 * KL or CL, chosen by whether KL is set, and hand each filled record to SetKeisanRecord.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    ///     壁部材計算
    /// </summary>
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        ///     小口_サブ共通
        /// </summary>
        /// <param name="sBui">部位記号</param>
        /// <param name="sKataShu">型種類</param>
        /// <param name="dMenseki">面積</param>
        /// <param name="iKutaiCd">駆体区分コード</param>
        private void setKoguchiKataSb(string sBui, string sKataShu, decimal dMenseki, int iKutaiCd)
        {
            // A type code of "0" means no end-face formwork, so no record is created or stored.
            if (sKataShu=="0")return;

            // Each call builds and stores exactly one new record. The member-level values below
            // (joined part code, name, sequence, symbol) are copied from the current member M.
            UdtKoguchiKatawaku UdtKoguchiKtTmp = GetNewKoguchiKtRecord();

            UdtKoguchiKtTmp.SHUKEI_SAKI_BUI_CD = getKoguchiShukeiSakiBuiCD(sBui);
            UdtKoguchiKtTmp.KAI_SEQ = getKoguchiKaiSeq(sBui);
            UdtKoguchiKtTmp.JOIN_BUI_CD = M.BUI_CD;
            UdtKoguchiKtTmp.KATASHU_CD = sKataShu;
            UdtKoguchiKtTmp.TORI_NM = M.TORI_NM;
            UdtKoguchiKtTmp.PROOF_SEQ = M.SEQ;
            // Part codes FG, FB, G, B and S take the area expression kept in sKoeMensekiShikiUe.
            // Every other part code, including an empty one, falls to sKoeMensekiShikiYoko.
            if ( sBui == "FG" || sBui == "FB" || sBui == "G" || sBui == "B" || sBui == "S")
            {
                UdtKoguchiKtTmp.CHO_MENSEKI_KEISANSHIKI = this.sKoeMensekiShikiUe;
            }
            else
            {
                UdtKoguchiKtTmp.CHO_MENSEKI_KEISANSHIKI = this.sKoeMensekiShikiYoko;
            }
            UdtKoguchiKtTmp.CHO_MENSEKI = dMenseki;
            // The place count is fixed at 1, and the member's count goes into the multiplier. The
            // total therefore equals the area times M.KASHO. For example, 0.5 × 1 × 3 = 1.5.
            // M.KASHO is used as is here, with no zero-to-one step, so a member count of zero
            // gives a total of zero.
            UdtKoguchiKtTmp.KASHO = 1;
            UdtKoguchiKtTmp.BAISU = M.KASHO;
            UdtKoguchiKtTmp.TOTAL_MENSEKI = UdtKoguchiKtTmp.CHO_MENSEKI * UdtKoguchiKtTmp.KASHO * UdtKoguchiKtTmp.BAISU;
            UdtKoguchiKtTmp.KIGO = M.KIGO;
            UdtKoguchiKtTmp.KUTAI_KBN_CD = iKutaiCd;
            UdtKoguchiKtTmp.PC_KBN_CD = "0";
            UdtKoguchiKtTmp.PC_KBN_CD_SUB = "0";
            // The record is only handed on after every field, including the total, has been set.
            SetKoguchiKtRecord(UdtKoguchiKtTmp);
        }

        /// <summary>
        ///     外壁の計算型寸法（その他）
        /// </summary>
        private void calKataOther()
        {
            // A non-null KL selects the outer-wall path and returns at once, so only one of the
            // two paths runs. When KL is null the inner-wall path reads CL directly.
            if (KL != null)
            {
                calKataKabeOther();
                return;
            }
            calKataChikakabeOther();
        }

        /// <summary>
        ///     外壁の計算型寸法（その他）
        /// </summary>
        private void calKataKabeOther()
        {
            // The four passes match the four slot groups HOKA_1 to HOKA_4 on KL. Each pass can add
            // at most one record.
            for (int i = 1; i <= 4; i++)
            {
                // A new map is built on every pass, so CalOtherKata never sees values left over
                // from an earlier slot. Only T differs from the inner-wall loop, where it comes
                // from CL.
                Dictionary<string, decimal> KataValue = new Dictionary<string, decimal>();

                KataValue.Add("T", this.KL_ATSU_METER_ROUND20);
                KataValue.Add("W", this.UCHI_SUNPO_METER_ROUND20);
                KataValue.Add("H", sCal.kabedaka);

                // A fresh record per slot keeps the type code and place count of one slot out of
                // the next.
                UdtKeisan tmp = getKabeKeisanRrecord();
                string minusShiji = "";
                string habaShiki = "";
                string lenShiki = "";
                switch (i)
                {
                    case 1:
                        // A slot counts as used only when its width expression is non-empty.
                        // Otherwise the three locals stay empty and the record is later discarded.
                        if (!string.IsNullOrEmpty(KL.HOKA_1_WAKU_HABA_SHIKI))
                        {
                            tmp.KATASHU_CD = KL.HOKA_1_KATASHU_CD;
                            minusShiji = KL.HOKA_1_WAKU_MINUS_SHIJI;
                            habaShiki = KL.HOKA_1_WAKU_HABA_SHIKI;
                            lenShiki = KL.HOKA_1_WAKU_LEN_SHIKI;
                            tmp.WAKU_KASHO = KL.HOKA_1_WAKU_KASHO;
                        }
                        break;
                    case 2:
                        if (!string.IsNullOrEmpty(KL.HOKA_2_WAKU_HABA_SHIKI))
                        {
                            tmp.KATASHU_CD = KL.HOKA_2_KATASHU_CD;
                            minusShiji = KL.HOKA_2_WAKU_MINUS_SHIJI;
                            habaShiki = KL.HOKA_2_WAKU_HABA_SHIKI;
                            lenShiki = KL.HOKA_2_WAKU_LEN_SHIKI;
                            tmp.WAKU_KASHO = KL.HOKA_2_WAKU_KASHO;
                        }
                        break;
                    case 3:
                        if (!string.IsNullOrEmpty(KL.HOKA_3_WAKU_HABA_SHIKI))
                        {
                            tmp.KATASHU_CD = KL.HOKA_3_KATASHU_CD;
                            minusShiji = KL.HOKA_3_WAKU_MINUS_SHIJI;
                            habaShiki = KL.HOKA_3_WAKU_HABA_SHIKI;
                            lenShiki = KL.HOKA_3_WAKU_LEN_SHIKI;
                            tmp.WAKU_KASHO = KL.HOKA_3_WAKU_KASHO;
                        }
                        break;
                    case 4:
                        if (!string.IsNullOrEmpty(KL.HOKA_4_WAKU_HABA_SHIKI))
                        {
                            tmp.KATASHU_CD = KL.HOKA_4_KATASHU_CD;
                            minusShiji = KL.HOKA_4_WAKU_MINUS_SHIJI;
                            habaShiki = KL.HOKA_4_WAKU_HABA_SHIKI;
                            lenShiki = KL.HOKA_4_WAKU_LEN_SHIKI;
                            tmp.WAKU_KASHO = KL.HOKA_4_WAKU_KASHO;
                        }
                        break;
                    default:
                        break;

                }
                // retZeroToOne is applied to the member count before it is used as the multiplier.
                // .Value throws if M.KASHO holds no value, even for slots that end up unused.
                tmp.WAKU_BAISU = retZeroToOne(M.KASHO.Value);


                // Only used slots are computed and stored. For example, with slots 1 and 3 filled
                // and 2 and 4 empty, two records are added, in slot order.
                if (!string.IsNullOrEmpty(habaShiki))
                {
                    this.CalOtherKata(tmp, KataValue, minusShiji, habaShiki, lenShiki);
                    SetKeisanRecord(tmp);
                }

            }
        }

        /// <summary>
        ///     内壁計算型寸法
        /// </summary>
        private void calKataChikakabeOther()
        {
            // Mirrors the outer-wall loop slot for slot, but reads every slot field and the
            // thickness from CL instead of KL.
            for (int i = 1; i <= 4; i++)
            {
                Dictionary<string, decimal> KataValue = new Dictionary<string, decimal>();

                KataValue.Add("T", this.CL_ATSU_METER_ROUND20);
                KataValue.Add("W", this.UCHI_SUNPO_METER_ROUND20 );
                KataValue.Add("H", sCal.kabedaka);

                // As in the outer-wall loop, each slot starts from its own new record so that one
                // slot's values never reach another.
                UdtKeisan tmp = getKabeKeisanRrecord();
                string minusShiji = "";
                string habaShiki = "";
                string lenShiki = "";
                switch (i)
                {
                    case 1:
                        if (!string.IsNullOrEmpty(CL.HOKA_1_WAKU_HABA_SHIKI))
                        {
                            tmp.KATASHU_CD = CL.HOKA_1_KATASHU_CD;
                            minusShiji = CL.HOKA_1_WAKU_MINUS_SHIJI;
                            habaShiki = CL.HOKA_1_WAKU_HABA_SHIKI;
                            lenShiki = CL.HOKA_1_WAKU_LEN_SHIKI;
                            tmp.WAKU_KASHO = CL.HOKA_1_WAKU_KASHO;
                        }
                        break;
                    case 2:
                        if (!string.IsNullOrEmpty(CL.HOKA_2_WAKU_HABA_SHIKI))
                        {
                            tmp.KATASHU_CD = CL.HOKA_2_KATASHU_CD;
                            minusShiji = CL.HOKA_2_WAKU_MINUS_SHIJI;
                            habaShiki = CL.HOKA_2_WAKU_HABA_SHIKI;
                            lenShiki = CL.HOKA_2_WAKU_LEN_SHIKI;
                            tmp.WAKU_KASHO = CL.HOKA_2_WAKU_KASHO;
                        }
                        break;
                    case 3:
                        if (!string.IsNullOrEmpty(CL.HOKA_3_WAKU_HABA_SHIKI))
                        {
                            tmp.KATASHU_CD = CL.HOKA_3_KATASHU_CD;
                            minusShiji = CL.HOKA_3_WAKU_MINUS_SHIJI;
                            habaShiki = CL.HOKA_3_WAKU_HABA_SHIKI;
                            lenShiki = CL.HOKA_3_WAKU_LEN_SHIKI;
                            tmp.WAKU_KASHO = CL.HOKA_3_WAKU_KASHO;
                        }
                        break;
                    case 4:
                        if (!string.IsNullOrEmpty(CL.HOKA_4_WAKU_HABA_SHIKI))
                        {
                            tmp.KATASHU_CD = CL.HOKA_4_KATASHU_CD;
                            minusShiji = CL.HOKA_4_WAKU_MINUS_SHIJI;
                            habaShiki = CL.HOKA_4_WAKU_HABA_SHIKI;
                            lenShiki = CL.HOKA_4_WAKU_LEN_SHIKI;
                            tmp.WAKU_KASHO = CL.HOKA_4_WAKU_KASHO;
                        }
                        break;
                    default:
                        break;
                }

                // The same zero-to-one multiplier is used as on the outer-wall path, so both paths
                // scale their records alike.
                tmp.WAKU_BAISU = retZeroToOne(M.KASHO.Value);

                // An empty width expression means an unused slot. Such slots are neither computed
                // nor stored.
                if (!string.IsNullOrEmpty(habaShiki))
                {
                    this.CalOtherKata(tmp, KataValue, minusShiji, habaShiki, lenShiki);
                    SetKeisanRecord(tmp);
                }
            }
        }

        /// <summary>
        ///     建具開口の計算
        /// </summary>
        private void calKatakaikoMain()
        {
            // Data for both sides is always set. The second step runs only when
            // KAIKO_WAKU_KEISOKU_TYPE is 1 or 2, and for any other value it is skipped.
            setKataTateguKaikoRyomenData();

            if (kabeKijun.KAIKO_WAKU_KEISOKU_TYPE == 1 || kabeKijun.KAIKO_WAKU_KEISOKU_TYPE == 2)
            {
                setKataTateguKaikoDakikataData();
            }
        }

        /// <summary>
        /// 計算結果が0に該当する場合、少数点三桁の表示に
        /// </summary>
        /// <param name="dData"></param>
        /// <returns></returns>
        private string getDecimalFormat(decimal dData)
        {
            // The format always gives at least one integer digit and exactly three decimals. For
            // example, 0 becomes "0.000" and 1.2 becomes "1.200".
            string kekkaData = dData.ToString("##0.000");
            // Only one trailing character is checked, so at most one zero is removed. "1.250"
            // becomes "1.25", "1.200" becomes "1.20", and "0.000" becomes "0.00". A value such as
            // "1.234" is left unchanged.
            int keta = kekkaData.Length - 1;
            if (keta>=1)
            {
                if (kekkaData.Substring(keta, 1) == "0")
                {
                    kekkaData = kekkaData.Substring(0, keta);
                }
            }
            return kekkaData;
        }

        /// <summary>
        ///     建具の時Keisuの設定（単位になった時、建具寸法と開口寸法の図面上で図面サイズを求める）
        /// </summary>
        /// <returns>建具の時Keisu</returns>
        private int getTatekinGenzanHonKeisu()
        {
            int tatekinGenzanHonkeisu = 0;
            // Position types fall into four groups. For 1, 4, 7 and 10 the result depends on the
            // left joined-part text; for 2, 5, 8 and 11 it is a fixed 1; for 3, 6, 9 and 12 it
            // depends on the right text; for 13, 14 and 15 it depends on both. Any other type
            // leaves 0.
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 1:
                case 4:
                case 7:
                case 10:
                    // Text that IsNullSpace turns into an empty string counts as no joined part on
                    // that side, which gives 0. Any other text gives 1.
                    if (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_HIDARI) == "")
                    {
                        tatekinGenzanHonkeisu = 0;
                    }
                    else
                    {
                        tatekinGenzanHonkeisu = 1;
                    }

                    break;
                case 2:
                case 5:
                case 8:
                case 11:
                    tatekinGenzanHonkeisu = 1;

                    break;
                case 3:
                case 6:
                case 9:
                case 12:
                    if (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_MIGI) == "")
                    {
                        tatekinGenzanHonkeisu = 0;
                    }
                    else
                    {
                        tatekinGenzanHonkeisu = 1;
                    }

                    break;
                case 13:
                case 14:
                case 15:
                    // With both sides checked the result is the number of filled sides minus one.
                    // No side gives -1, one side gives 0 and both sides give 1.
                    if (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_HIDARI) == "")
                    {
                        if (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_MIGI) == "")
                        {
                            tatekinGenzanHonkeisu = -1;
                        }
                        else
                        {
                            tatekinGenzanHonkeisu = 0;
                        }
                    }
                    else
                    {
                        if (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_MIGI) == "")
                        {
                            tatekinGenzanHonkeisu = 0;
                        }
                        else
                        {
                            tatekinGenzanHonkeisu = 1;
                        }
                    }

                    break;
                default:
                    break;
            }

            // When HON_CALC_TYPE is 1, every group is lowered by one, so the result can range from
            // -2 to 1. For example, type 13 with only a right joined part gives 0, then -1.
            if (kabeKijun.HON_CALC_TYPE ==1)
            {
                tatekinGenzanHonkeisu--;
            }

            return tatekinGenzanHonkeisu;
        }

        /// <summary>
        ///     横筋のKeisuの設定（単位になった時、建具寸法と開口寸法の図面上で図面サイズを求める）
        /// </summary>
        /// <returns>建具の時Keisu</returns>
        private int getYokokinGenzanHonKeisu()
        {
            int yokokinGenzanHonkeisu = 0;
            // This is the same scheme as the vertical-bar coefficient, but it uses the top and
            // bottom joined-part texts. Types 1, 2, 3 and 13 check top; 4, 5, 6 and 14 give a
            // fixed 1; 7, 8, 9 and 15 check bottom; 10, 11 and 12 check both. Any other type
            // leaves 0.
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 1:
                case 2:
                case 3:
                case 13:
                    if (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_UE) == "")
                    {
                        yokokinGenzanHonkeisu = 0;
                    }
                    else
                    {
                        yokokinGenzanHonkeisu = 1;
                    }

                    break;
                case 4:
                case 5:
                case 6:
                case 14:
                    yokokinGenzanHonkeisu = 1;

                    break;
                case 7:
                case 8:
                case 9:
                case 15:
                    if (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_SHITA) == "")
                    {
                        yokokinGenzanHonkeisu = 0;
                    }
                    else
                    {
                        yokokinGenzanHonkeisu = 1;
                    }

                    break;
                case 10:
                case 11:
                case 12:
                    // No filled side gives -1, one filled side gives 0 and two give 1, before the
                    // HON_CALC_TYPE step.
                    if (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_UE) == "")
                    {
                        if (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_SHITA) == "")
                        {
                            yokokinGenzanHonkeisu = -1;
                        }
                        else
                        {
                            yokokinGenzanHonkeisu = 0;
                        }
                    }
                    else
                    {
                        if (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_SHITA) == "")
                        {
                            yokokinGenzanHonkeisu = 0;
                        }
                        else
                        {
                            yokokinGenzanHonkeisu = 1;
                        }
                    }

                    break;
                default:
                    break;
            }

            // The same one-off decrease as for vertical bars, so both coefficients shift together
            // when HON_CALC_TYPE is 1.
            if (kabeKijun.HON_CALC_TYPE == 1)
            {
                yokokinGenzanHonkeisu--;
            }

            return yokokinGenzanHonkeisu;
        }

        /// <summary>
        ///     建具開口の面積取得
        /// </summary>
        /// <returns>面積</returns>
        private decimal getTateguKaikoMenseki()
        {
            //四捨五入して小数点以下20桁にして返す

            decimal tmpDecimal1;
            decimal tmpDecimal2;

            // The area is split into two rectangles that depend on the shape type, and each part
            // is rounded on its own before the parts are added. For example, type 1 with W=2,
            // H=1.5, A=0.5 and B=0.5 gives 1.5×1.5=2.25 plus 1.0×0.5=0.5, for 2.75. A shape type
            // outside 0 to 13 gives an area of 0.
            switch (sCal.tTategu.keijoType)
            {
                case 0:                         // 四角形
                    tmpDecimal1 = sCal.tTategu.sunpoW * sCal.tTategu.sunpoH;
                    tmpDecimal2 = 0;
                    break;
                case 1:                         // 上欠け（右辺水平型欠け）
                case 2:                         // 上欠け（斜距離型欠け）
                    tmpDecimal1 = (sCal.tTategu.sunpoH * (sCal.tTategu.sunpoW - sCal.tTategu.sunpoA));
                    tmpDecimal2 = ((sCal.tTategu.sunpoH - sCal.tTategu.sunpoB) * sCal.tTategu.sunpoA);
                    break;
                case 3:                         // 下欠け（左辺水平型欠け）
                case 4:                         // 下欠け（斜距離型欠け）
                    tmpDecimal1 = ((sCal.tTategu.sunpoH - sCal.tTategu.sunpoB) * sCal.tTategu.sunpoA);
                    tmpDecimal2 = (sCal.tTategu.sunpoH * (sCal.tTategu.sunpoW - sCal.tTategu.sunpoA));
                    break;
                case 5:                         // 右欠け（上辺水平型欠け）
                case 7:                         // 右欠け（斜距離型欠け）
                    tmpDecimal1 = ((sCal.tTategu.sunpoH - sCal.tTategu.sunpoB) * sCal.tTategu.sunpoW);
                    tmpDecimal2 = (sCal.tTategu.sunpoB * (sCal.tTategu.sunpoW - sCal.tTategu.sunpoA));
                    break;
                case 6:                         // 左欠け（下辺水平型欠け）
                case 8:                         // 左欠け（斜距離型欠け）
                    tmpDecimal1 = (sCal.tTategu.sunpoH * (sCal.tTategu.sunpoW - sCal.tTategu.sunpoA));
                    tmpDecimal2 = ((sCal.tTategu.sunpoH - sCal.tTategu.sunpoB) * sCal.tTategu.sunpoA);
                    break;
                case 9:                         // 右上欠け（斜距離型欠け）
                case 11:                        // 右上欠け（上辺、右辺水平型欠け）
                    tmpDecimal1 = ((sCal.tTategu.sunpoH - sCal.tTategu.sunpoB) * sCal.tTategu.sunpoW);
                    tmpDecimal2 = (sCal.tTategu.sunpoB * sCal.tTategu.sunpoA);
                    break;
                case 10:                        // 左上欠け（斜距離型欠け）
                case 12:                        // 左上欠け（上辺水平型欠け）
                    tmpDecimal1 = (sCal.tTategu.sunpoH * (sCal.tTategu.sunpoW - sCal.tTategu.sunpoA));
                    tmpDecimal2 = (sCal.tTategu.sunpoB * sCal.tTategu.sunpoA);
                    break;
                case 13:
                    // Type 13 uses 3.14 as a fixed factor. For example, W=0.5 gives 0.785. The
                    // second part is 0, so it is never added.
                    tmpDecimal1 = ((sCal.tTategu.sunpoW * sCal.tTategu.sunpoW) * 3.14M); //面積
                    tmpDecimal2 = 0;
                    break;
                default:
                    tmpDecimal1 = 0;
                    tmpDecimal2 = 0;
                    break;
            }

            decimal tmpKekka = CommonUtility.MRnd20(tmpDecimal1);

            // The second part is added only when it is positive. A zero or negative part, for
            // example when B is larger than H, is dropped rather than subtracted.
            if (tmpDecimal2 > 0)
            {
                tmpKekka = tmpKekka + CommonUtility.MRnd20(tmpDecimal2);
            }

            return tmpKekka;
        }

        /// <summary>
        ///     計算の初期値を取得する（建具開口）
        /// </summary>
        private void setCalInitTateguKaiko()
        {
            // A blank fitting symbol means a plain opening. It is treated as a rectangle built
            // from the opening width and height, with A and B set to 0 so that the shape-specific
            // formulas later reduce to the rectangle case.
            if (CommonUtility.IsNullSpace(TK.TATEGU_KIGO) == "")
            {
                sCal.tTategu.keijoType = 0; // 四角形型
                sCal.tTategu.sunpoW = CommonUtility.MRnd20(TK.KAIKO_HABA_METER); // 開口_幅
                sCal.tTategu.sunpoH = CommonUtility.MRnd20(TK.KAIKO_TAKASA_METER); // 開口_高さ
                sCal.tTategu.sunpoA = 0;
                sCal.tTategu.sunpoB = 0;
            }
            else
            {
                sCal.tTategu.keijoType = (int)TK.TATEGU_KEIJO_TYPE; // 建具_型
                sCal.tTategu.sunpoW = CommonUtility.MRnd20(TK.SUNPO_W_METER); // 建具_寸法_W
                sCal.tTategu.sunpoH = CommonUtility.MRnd20(TK.SUNPO_H_METER); // 建具_寸法_H
                sCal.tTategu.sunpoA = CommonUtility.MRnd20(TK.SUNPO_A_METER); // 建具_寸法_A
                sCal.tTategu.sunpoB = CommonUtility.MRnd20(TK.SUNPO_B_METER); // 建具_寸法_B
            }

            // The area has to be computed after keijoType and all four sizes are set, because
            // getTateguKaikoMenseki reads them from sCal.tTategu.
            sCal.tTategu.menseki = this.getTateguKaikoMenseki(); // 面積

            // For types 1 to 12, the average width equals the unrounded area divided by H, which
            // is the width of a rectangle with the same area and height. For example, W=2, H=1.5,
            // A=0.5 and B=0.5 gives (3−0.25)/1.5 = 1.8333…. H must not be zero for these types. A
            // type outside 0 to 13 leaves avgW with its previous value.
            switch (sCal.tTategu.keijoType)
            {
                case 0:                                                             // 型が四角形
                    sCal.tTategu.avgW = sCal.tTategu.sunpoW;                        // 平均W
                    break;
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    sCal.tTategu.avgW = CommonUtility.MRnd20((sCal.tTategu.sunpoW * sCal.tTategu.sunpoH - sCal.tTategu.sunpoA * sCal.tTategu.sunpoB) / sCal.tTategu.sunpoH);     // 平均W
                    break;
                case 9:
                case 11:
                    sCal.tTategu.avgW = CommonUtility.MRnd20((sCal.tTategu.sunpoW * (sCal.tTategu.sunpoH - sCal.tTategu.sunpoB) + sCal.tTategu.sunpoA * sCal.tTategu.sunpoB) / sCal.tTategu.sunpoH);  // 平均W
                    break;
                case 10:
                case 12:
                    sCal.tTategu.avgW = CommonUtility.MRnd20((sCal.tTategu.sunpoH * (sCal.tTategu.sunpoW - sCal.tTategu.sunpoA) + sCal.tTategu.sunpoA * sCal.tTategu.sunpoB) / sCal.tTategu.sunpoH); ;  // 平均W
                    break;
                case 13:
                    // For type 13, width and height both become W×√3.14, so their product equals
                    // the area 3.14×W². The square root is taken in double and cast back to
                    // decimal, so it carries only double precision.
                    sCal.tTategu.avgW = CommonUtility.MRnd20(sCal.tTategu.sunpoW * (decimal)Math.Sqrt(3.14));                        // 平均W
                    break;
            }
            // Every type from 0 to 12 uses H unchanged as the average height. Only type 13 derives
            // a height, and a type outside 0 to 13 leaves avgH as it was.
            switch (sCal.tTategu.keijoType)
            {
                case 0:                                                 // 型が四角形
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                    sCal.tTategu.avgH = sCal.tTategu.sunpoH;            // 平均H
                    break;
                case 13:
                    sCal.tTategu.avgH = CommonUtility.MRnd20(sCal.tTategu.sunpoW * (decimal)Math.Sqrt(3.14));                        // 平均H
                    break;
            }
            // The four edge flags and the two place counts are all looked up from the position
            // type alone through constKeisu. The shape type plays no part in them.
            sCal.tTategu.joinTop = constKeisu.iTop((int)TK.TATEGU_ICHI_TYPE);                 // 建具_位置
            sCal.tTategu.joinDown = constKeisu.iDown((int)TK.TATEGU_ICHI_TYPE);               // 建具_位置_1
            sCal.tTategu.joinLeft = constKeisu.iLeft((int)TK.TATEGU_ICHI_TYPE);               // 建具_縦位置
            sCal.tTategu.joinRight = constKeisu.iRight((int)TK.TATEGU_ICHI_TYPE);             // 建具_縦位置_1
            sCal.tTategu.kaikoTateKasho = constKeisu.iKaikoTateKasho((int)TK.TATEGU_ICHI_TYPE);   // 建具_開口_縦釣合
            sCal.tTategu.kaikoYokoKasho = constKeisu.iKaikoYokoKasho((int)TK.TATEGU_ICHI_TYPE);   // 建具_開口_横釣合

            // The bar-count coefficients are computed last. They read TK, M and kabeKijun, not the
            // values set above.
            sCal.tTategu.tatekinMinusHonsuKeisu = this.getTatekinGenzanHonKeisu();
            sCal.tTategu.yokokinMinusHonsuKeisu = this.getYokokinGenzanHonKeisu();
        }

        /// <summary>
        ///     建具開口_幅の計算
        /// </summary>
        /// <param name="eShori">処理STEP</param>
        /// <returns>建具開口_幅</returns>
        private decimal getCalTateguKaikohaba(SHORI eShori)
        {
            decimal getCalTateguKaikohaba = 0;
            // STEP1 returns the first width piece of the shape, and any other step returns the
            // second piece. Rectangles and type 13 have only a first piece, so they return 0 for
            // other steps. For example, type 3 with W=2 and A=0.5 gives 0.5 at STEP1 and 1.5
            // otherwise.
            switch (sCal.tTategu.keijoType)
            {
                case 0:                                                     // 型が四角形
                    if (eShori == SHORI.STEP1)                              // 処理STEP
                    {
                        getCalTateguKaikohaba = sCal.tTategu.sunpoW;            // 建具_開口_幅
                    }
                    break;
                case 1:
                case 2:
                case 6:
                case 8:
                case 10:
                case 12:
                    if (eShori == SHORI.STEP1)                                                              // 処理STEP
                    {
                        getCalTateguKaikohaba = (sCal.tTategu.sunpoW - sCal.tTategu.sunpoA);    // 建具_開口_幅
                    }
                    else
                    {
                        getCalTateguKaikohaba = sCal.tTategu.sunpoA;                                        // 建具_開口_幅
                    }
                    break;
                case 3:
                case 4:
                    if (eShori == SHORI.STEP1)                              // 処理STEP
                    {
                        getCalTateguKaikohaba = sCal.tTategu.sunpoA;            // 建具_開口_幅
                    }
                    else
                    {
                        getCalTateguKaikohaba = (sCal.tTategu.sunpoW - sCal.tTategu.sunpoA);
                    }
                    break;
                case 5:
                case 7:
                    if (eShori == SHORI.STEP1)                              // 処理STEP
                    {
                        getCalTateguKaikohaba = sCal.tTategu.sunpoW;            // 建具_開口_幅
                    }
                    else
                    {
                        getCalTateguKaikohaba = (sCal.tTategu.sunpoW - sCal.tTategu.sunpoA);
                    }
                    break;
                case 9:
                case 11:
                    if (eShori == SHORI.STEP1)                              // 処理STEP
                    {
                        getCalTateguKaikohaba = sCal.tTategu.sunpoW;            // 建具_開口_幅
                    }
                    else
                    {
                        getCalTateguKaikohaba = sCal.tTategu.sunpoA;            // 建具_開口_幅
                    }

                    break;
                case 13:
                    if (eShori == SHORI.STEP1)                              // 処理STEP
                    {
                        // For type 13 the value is W×W, with no 3.14 factor. A shape type outside
                        // 0 to 13 returns 0 for every step.
                        getCalTateguKaikohaba = sCal.tTategu.sunpoW * sCal.tTategu.sunpoW;    // 建具_開口_幅
                    }
                    break;
            }

            // Each returned width is rounded once with MRnd20, whichever branch produced it.
            return CommonUtility.MRnd20(getCalTateguKaikohaba);
        }

        /// <summary>
        ///     デアキ勝手の窓枠長さ(幅）求まる
        /// </summary>
        /// <param name="Ue">建具_開口_幅</param>
        /// <param name="Shita">建具_開口_幅</param>
        /// <param name="Hidari">建具_開口_幅</param>
        /// <param name="Migi">建具_開口_幅</param>
        /// <returns></returns>
        private decimal getDakikatawakuNagasaSb(int Ue, int Shita, int Hidari, int Migi)
        {
            decimal dakikatawakuNagasa = 0;
            decimal W = sCal.tTategu.sunpoW;
            decimal H = sCal.tTategu.sunpoH;
            decimal B = sCal.tTategu.sunpoB;
            decimal A = sCal.tTategu.sunpoA;

            // Arguments are inverted here. An argument of 0 sets the flag to 1, which subtracts
            // that edge's length from the full outline, while an argument of 1 keeps the edge. Any
            // non-zero argument counts as 1.
            int iUe = Ue == 0 ? 1 : 0;
            int iShita = Shita == 0 ? 1 : 0;
            int iHidari = Hidari == 0 ? 1 : 0;
            int iMigi = Migi == 0 ? 1 : 0;

            switch (sCal.tTategu.keijoType)
            {
                case 0:                 // 型が四角形
                    // For example, a rectangle with W=2 and H=1 and arguments (0,1,0,1) gives
                    // 2·2+2·1=6. The top and left edges are removed, leaving 6−2−1=3.
                    dakikatawakuNagasa = W * 2 + H * 2;
                    dakikatawakuNagasa = dakikatawakuNagasa - W * iUe - W * iShita - H * iHidari - H * iMigi;   // 建具開口_窓枠_長さ
                    break;                                                      //  ← この値を丸めては駄目・・・だった
                case 1:                 // 右辺型欠け（上辺水平型欠け）
                    dakikatawakuNagasa = W * 2 + H * 2;
                    // For notched shapes, each edge subtracts the length it actually has on that
                    // shape, such as W−A or H−B, rather than the full W or H.
                    dakikatawakuNagasa = dakikatawakuNagasa - W * iUe - (W - A) * iShita - H * iHidari - (H - B) * iMigi;   // 建具開口_窓枠_長さ
                    break;
                case 2:                 // 右辺型欠け（斜距離型欠け）
                    dakikatawakuNagasa = W * 2 + H * 2;
                    dakikatawakuNagasa = dakikatawakuNagasa - (W - A) * iUe - W * iShita - H * iHidari - (H - B) * iMigi;   // 建具開口_窓枠_長さ
                    break;
                case 3:                 // 左辺型欠け（下辺水平型欠け）
                    dakikatawakuNagasa = W * 2 + H * 2;
                    dakikatawakuNagasa = dakikatawakuNagasa - (W - A) * iUe - W * iShita - ((H - B) * iHidari) - H * iMigi;   // 建具開口_窓枠_長さ
                    break;
                case 4:                 // 左辺型欠け（斜距離型欠け）
                    dakikatawakuNagasa = W * 2 + H * 2;
                    dakikatawakuNagasa = dakikatawakuNagasa - W * iUe - (W - A) * iShita - (H - B) * iHidari - H * iMigi;   // 建具開口_窓枠_長さ
                    break;
                case 5:                 // 上辺型欠け（右辺水平型欠け）
                    // Types 5 to 8 start from a larger outline, with 2B added for types 5 and 7
                    // and 2A added for types 6 and 8, before the edges are subtracted.
                    dakikatawakuNagasa = W * 2 + H * 2 + B * 2;
                    dakikatawakuNagasa = dakikatawakuNagasa - W * iUe - (W - A) * iShita - H * iHidari - H * iMigi;   // 建具開口_窓枠_長さ
                    break;
                case 6:                 // 下辺型欠け（右辺水平型欠け）
                    dakikatawakuNagasa = W * 2 + H * 2 + A * 2;
                    dakikatawakuNagasa = dakikatawakuNagasa - W * iUe - W * iShita - H * iHidari - (H - B) * iMigi;   // 建具開口_窓枠_長さ
                    break;
                case 7:                 // 上辺型欠け（左辺斜距離型欠け）
                    dakikatawakuNagasa = W * 2 + H * 2 + B * 2;
                    dakikatawakuNagasa = dakikatawakuNagasa - (W - A) * iUe - W * iShita - H * iHidari - H * iMigi;   // 建具開口_窓枠_長さ
                    break;
                case 8:                 // 下辺型欠け（左辺斜距離型欠け）
                    dakikatawakuNagasa = W * 2 + H * 2 + A * 2;
                    dakikatawakuNagasa = dakikatawakuNagasa - W * iUe - W * iShita - (H - B) * iHidari - H * iMigi;   // 建具開口_窓枠_長さ
                    break;
                case 9:                 // 右上欠け（左辺斜距離型欠け）
                    dakikatawakuNagasa = W * 2 + H * 2;
                    dakikatawakuNagasa = dakikatawakuNagasa - W * iUe - A * iShita - (H - B) * iHidari - (H - B) * iMigi;   // 建具開口_窓枠_長さ
                    break;
                case 10:                // 左上欠け（右辺斜距離型欠け）
                    dakikatawakuNagasa = W * 2 + H * 2;
                    dakikatawakuNagasa = dakikatawakuNagasa - (W - A) * iUe - (W - A) * iShita - H * iHidari - B * iMigi;   // 建具開口_窓枠_長さ
                    break;
                case 11:                // 右下欠け（左辺斜距離型欠け）
                    dakikatawakuNagasa = W * 2 + H * 2;
                    dakikatawakuNagasa = dakikatawakuNagasa - A * iUe - W * iShita - (H - B) * iHidari - (H - B) * iMigi;   // 建具開口_窓枠_長さ
                    break;
                case 12:                // 左下欠け（右辺斜距離型欠け）
                    dakikatawakuNagasa = W * 2 + H * 2;
                    dakikatawakuNagasa = dakikatawakuNagasa - (W - A) * iUe - (W - A) * iShita - B * iHidari - H * iMigi;   // 建具開口_窓枠_長さ
                    break;
                case 13:                // 円型
                    // Type 13 uses 2·W·3.14 and ignores all four edge arguments. It is also the
                    // only branch that rounds. A shape type outside 0 to 13 returns 0.
                    dakikatawakuNagasa = CommonUtility.MRnd20(2 * W * 3.14M);
                    break;
            }

            return dakikatawakuNagasa;
        }


        /// <summary>
        ///     デアキ勝手の窓枠長さ(幅）求まる
        /// </summary>
        /// <returns></returns>
        private decimal getDakikatawakuNagasa()
        {
            decimal getDakikatawakuNagasa = 0;
            // Only KAIKO_WAKU_KEISOKU_TYPE 1 makes the edges depend on the position type. Every
            // other value passes 1 for all four edges, so the full outline of the shape is
            // returned.
            if (kabeKijun.KAIKO_WAKU_KEISOKU_TYPE == 1)
            {
                // The four arguments are top, bottom, left and right, and a 0 removes that edge.
                // For example, type 5 keeps all four edges, and type 10 removes top, bottom and
                // left. A position type outside 1 to 15 leaves the result at 0.
                switch (TK.TATEGU_ICHI_TYPE)
                {
                    case 1:
                        getDakikatawakuNagasa = getDakikatawakuNagasaSb(0, 1, 0, 1);
                        break;
                    case 2:
                        getDakikatawakuNagasa = getDakikatawakuNagasaSb(0, 1, 1, 1);
                        break;
                    case 3:
                        getDakikatawakuNagasa = getDakikatawakuNagasaSb(0, 1, 1, 0);
                        break;
                    case 4:
                        getDakikatawakuNagasa = getDakikatawakuNagasaSb(1, 1, 0, 1);
                        break;
                    case 5:
                        getDakikatawakuNagasa = getDakikatawakuNagasaSb(1, 1, 1, 1);
                        break;
                    case 6:
                        getDakikatawakuNagasa = getDakikatawakuNagasaSb(1, 1, 1, 0);
                        break;
                    case 7:
                        getDakikatawakuNagasa = getDakikatawakuNagasaSb(1, 0, 0, 1);
                        break;
                    case 8:
                        getDakikatawakuNagasa = getDakikatawakuNagasaSb(1, 0, 1, 1);
                        break;
                    case 9:
                        getDakikatawakuNagasa = getDakikatawakuNagasaSb(1, 0, 1, 0);
                        break;
                    case 10:
                        getDakikatawakuNagasa = getDakikatawakuNagasaSb(0, 0, 0, 1);
                        break;
                    case 11:
                        getDakikatawakuNagasa = getDakikatawakuNagasaSb(0, 0, 1, 1);
                        break;
                    case 12:
                        getDakikatawakuNagasa = getDakikatawakuNagasaSb(0, 0, 1, 0);
                        break;
                    case 13:
                        getDakikatawakuNagasa = getDakikatawakuNagasaSb(0, 1, 0, 0);
                        break;
                    case 14:
                        getDakikatawakuNagasa = getDakikatawakuNagasaSb(1, 1, 0, 0);
                        break;
                    case 15:
                        getDakikatawakuNagasa = getDakikatawakuNagasaSb(1, 0, 0, 0);
                        break;

                }
            }
            else
            {
                getDakikatawakuNagasa = getDakikatawakuNagasaSb(1, 1, 1, 1);
            }

            return getDakikatawakuNagasa;
        }


        /// <summary>
        ///     縦筋の内外同一判定
        /// </summary>
        /// <returns>True:内外同一　False：内外相違</returns>
        private bool chkKabeTatekinNaigaihantei()
        {
            bool ks_Naigaihantei = false;
            // True when the outer and inner vertical bars match on both material codes, both
            // diameters and the pitch, and when the main-bar end values of M match between outside
            // and inside at both top and bottom.
            if (KL.SOTO_TATEKIN_ZAI_CD_1 == KL.UCHI_TATEKIN_ZAI_CD_1 && KL.SOTO_TATEKIN_KEI_1 == KL.UCHI_TATEKIN_KEI_1 && KL.SOTO_TATEKIN_ZAI_CD_2 == KL.UCHI_TATEKIN_ZAI_CD_2 && KL.SOTO_TATEKIN_KEI_2 == KL.UCHI_TATEKIN_KEI_2 && KL.SOTO_TATEKIN_PITCH_METER == KL.UCHI_TATEKIN_PITCH_METER && M.SHUKIN_TEI_KBN_UE_SOTO == M.SHUKIN_TEI_KBN_UE_UCHI && M.SHUKIN_TEI_LEN_UE_SOTO == M.SHUKIN_TEI_LEN_UE_UCHI && M.SHUKIN_TEI_KBN_SHITA_SOTO == M.SHUKIN_TEI_KBN_SHITA_UCHI && M.SHUKIN_TEI_LEN_SHITA_SOTO == M.SHUKIN_TEI_LEN_SHITA_UCHI)
            {
                ks_Naigaihantei = true;
            }

            // When the first test fails, the two sides still count as the same if the inner side
            // has no bars at all, meaning blank material codes and zero diameters and pitch, and
            // the top and bottom end values of M still match.
            if (!ks_Naigaihantei)
            {
                if (CommonUtility.IsNullSpace(KL.UCHI_TATEKIN_ZAI_CD_1) == "" && KL.UCHI_TATEKIN_KEI_1 == 0 && CommonUtility.IsNullSpace(KL.UCHI_TATEKIN_ZAI_CD_2) == "" && KL.UCHI_TATEKIN_KEI_2 == 0 && KL.UCHI_TATEKIN_PITCH_METER == 0 && M.SHUKIN_TEI_KBN_UE_SOTO == M.SHUKIN_TEI_KBN_UE_UCHI && M.SHUKIN_TEI_LEN_UE_SOTO == M.SHUKIN_TEI_LEN_UE_UCHI && M.SHUKIN_TEI_KBN_SHITA_SOTO == M.SHUKIN_TEI_KBN_SHITA_UCHI && M.SHUKIN_TEI_LEN_SHITA_SOTO == M.SHUKIN_TEI_LEN_SHITA_UCHI)
                {
                    ks_Naigaihantei = true;
                }
            }

            return ks_Naigaihantei;
        }


    }//end of class
}//end of namespace
