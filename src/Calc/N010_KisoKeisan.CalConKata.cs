/*
 * Builds concrete-quantity and formwork calculation records for a foundation member and hands each
 * one to SetKeisanRecord. calConMain writes one main record per registered step, then the
 * bottom-slab records, but only when sCal.bDokuritsufg is false, then up to four formula-driven
 * extra records. setCalConTnb_E and setCalConTnb_F pick the bottom-slab dimensions from the shape
 * code sCal.KEIJO_KBN and the step number. calKataMain makes the same flag-based split for
 * formwork. All the methods share the sCal state and read further values from R, K and D;
 * sCal.bDokuritsufg chooses between the D-based and R-based branches throughout.
 */
using System.Collections.Generic;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 基礎共通計算
    /// </summary>
    public partial class N010_KisoKeisan : N000_KeisanKyotsu
    {
        #region 集計計算

        /// <summary>
        /// コンクリート数量算出
        /// </summary>
        private void setCalConTnb_E(eLR eLRKbn, int iShori, K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan uKeisan)
        {
            // Three bottom-slab lengths for the chosen side. Which one a step uses depends on the
            // shape code: for example, shape H step 2 uses the third length and step 4 uses the
            // second.
            decimal dTnbLength;       //底盤長
            decimal dTnbLength2;      //底盤長
            decimal dTnbLength3;      //底盤長

            // Only the left and right sides have lengths. Any other eLR value returns before any
            // field of uKeisan is touched.
            if (eLRKbn == eLR.左)
            {
                dTnbLength = sCal.dHidariTnbA;
                dTnbLength2 = sCal.dHidariTnbB;
                dTnbLength3 = sCal.dHidariTnbC;
            }
            else if (eLRKbn == eLR.右)
            {
                dTnbLength = sCal.dMigiTnbA;
                dTnbLength2 = sCal.dMigiTnbB;
                dTnbLength3 = sCal.dMigiTnbC;
            }
            else
            {
                return;
            }

            switch (sCal.KEIJO_KBN)
            {
                case "G":

                    switch (iShori)
                    {
                        case 1:

                            // Height is the first section height minus the second. For example,
                            // 1.2 - 0.4 gives 0.8, with the first short-side width and the first
                            // slab length.
                            uKeisan.CON_TAKASA = sCal.DANMEN_TAKASA_1_METER - sCal.DANMEN_TAKASA_2_METER;
                            uKeisan.CON_HABA = sCal.DANMEN_TANPEN_1_METER;
                            uKeisan.CON_LEN = dTnbLength;
                            break;
                        case 2:

                            uKeisan.CON_TAKASA = sCal.DANMEN_TAKASA_2_METER;
                            uKeisan.CON_HABA = sCal.DANMEN_TANPEN_2_METER;
                            uKeisan.CON_LEN = dTnbLength2;
                            break;
                    }
                    break;
                case "H":

                    switch (iShori)
                    {
                        case 1:

                            // Shape H also subtracts the fourth section height, counting a null
                            // fourth height as 0. For example, 1.2 - 0.4 - 0.2 = 0.6.
                            uKeisan.CON_TAKASA = sCal.DANMEN_TAKASA_1_METER - sCal.DANMEN_TAKASA_2_METER - (R.DANMEN_TAKASA_4_METER ?? 0);
                            uKeisan.CON_HABA = sCal.DANMEN_TANPEN_1_METER;
                            uKeisan.CON_LEN = dTnbLength;
                            break;
                        case 2:

                            // A null fourth height yields a zero height here rather than an
                            // exception.
                            uKeisan.CON_TAKASA = R.DANMEN_TAKASA_4_METER ?? 0;
                            uKeisan.CON_HABA = sCal.DANMEN_TANPEN_2_METER;
                            uKeisan.CON_LEN = dTnbLength3;
                            break;
                        case 3:

                            // Half the fourth height, half the difference between the two short
                            // sides, and twice the third length. For example, a fourth height of
                            // 0.2, short sides of 1.0 and 0.6, and a length of 3 give 0.1, 0.2 and
                            // 6.
                            uKeisan.CON_TAKASA = (R.DANMEN_TAKASA_4_METER ?? 0) / 2;
                            uKeisan.CON_HABA = (sCal.DANMEN_TANPEN_1_METER - sCal.DANMEN_TANPEN_2_METER) / 2;
                            uKeisan.CON_LEN = dTnbLength3 * 2;
                            break;
                        case 4:

                            uKeisan.CON_TAKASA = sCal.DANMEN_TAKASA_2_METER;
                            uKeisan.CON_HABA = sCal.DANMEN_TANPEN_2_METER;
                            uKeisan.CON_LEN = dTnbLength2;
                            break;
                    }

                    break;
                case "I":

                    switch (iShori)
                    {
                        case 1:

                            // When both the first and second section heights are zero, the third
                            // height is used on its own. Otherwise the difference of the first two
                            // is used.
                            if (sCal.DANMEN_TAKASA_1_METER == 0 && sCal.DANMEN_TAKASA_2_METER == 0)
                            {
                                uKeisan.CON_TAKASA = sCal.DANMEN_TAKASA_3_METER;
                            }
                            else
                            {
                                uKeisan.CON_TAKASA = sCal.DANMEN_TAKASA_1_METER - sCal.DANMEN_TAKASA_2_METER;
                            }
                            // Width is half of the first short side minus the second, and length
                            // is the first slab length doubled. For example, 1.0 and 0.6 give 0.2,
                            // and a length of 2.5 gives 5.0.
                            uKeisan.CON_HABA = (sCal.DANMEN_TANPEN_1_METER - sCal.DANMEN_TANPEN_2_METER) / 2;
                            uKeisan.CON_LEN = dTnbLength * 2;
                            break;
                    }
                    break;
                case "J":

                    switch (iShori)
                    {
                        case 1:

                            if (sCal.DANMEN_TAKASA_1_METER == 0 && sCal.DANMEN_TAKASA_2_METER == 0)
                            {
                                uKeisan.CON_TAKASA = sCal.DANMEN_TAKASA_3_METER;
                            }
                            else
                            {
                                // The same zero test as shape I. When the test fails, shape J
                                // additionally subtracts the fourth section height, with null
                                // counted as 0.
                                uKeisan.CON_TAKASA = sCal.DANMEN_TAKASA_1_METER - sCal.DANMEN_TAKASA_2_METER - (R.DANMEN_TAKASA_4_METER ?? 0);
                            }
                            uKeisan.CON_HABA = (sCal.DANMEN_TANPEN_1_METER - sCal.DANMEN_TANPEN_2_METER) / 2;
                            uKeisan.CON_LEN = dTnbLength * 2;
                            break;
                        case 2:

                            // The same half-height, half-width and doubled third length as shape H
                            // step 3.
                            uKeisan.CON_TAKASA = (R.DANMEN_TAKASA_4_METER ?? 0) / 2;
                            uKeisan.CON_HABA = (sCal.DANMEN_TANPEN_1_METER - sCal.DANMEN_TANPEN_2_METER) / 2;
                            uKeisan.CON_LEN = dTnbLength3 * 2;
                            break;
                    }
                    break;

            }

            // All three dimensions go through MRnd20 after the switch, whichever branch set them,
            // so every value SetCalcConSuryo later reads has passed through it.
            uKeisan.CON_TAKASA = K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(uKeisan.CON_TAKASA);
            uKeisan.CON_HABA = K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(uKeisan.CON_HABA);
            uKeisan.CON_LEN = K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(uKeisan.CON_LEN);

        }

        /// <summary>
        /// コンクリート数量算出
        /// </summary>
        private void setCalConTnb_F(eLR eLRKbn, int iShori, K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan uKeisan)
        {
            // Only the first slab length of each side is used in this variant. Every branch
            // negates it.
            decimal dTnbLength;       //底盤長

            if (eLRKbn == eLR.左)
            {
                dTnbLength = sCal.dHidariTnbA;
            }
            else if (eLRKbn == eLR.右)
            {
                dTnbLength = sCal.dMigiTnbA;
            }
            else
            {
                // A side other than left or right returns and leaves the record untouched. The
                // caller then still fills in the common fields and may write it.
                return;
            }

            switch (sCal.KEIJO_KBN)
            {
                case "I":

                    switch (iShori)
                    {
                        case 1:

                            if (sCal.DANMEN_TAKASA_1_METER == 0 && sCal.DANMEN_TAKASA_2_METER == 0)
                            {
                                uKeisan.CON_TAKASA = sCal.DANMEN_TAKASA_3_METER;
                            }
                            else
                            {
                                uKeisan.CON_TAKASA = sCal.DANMEN_TAKASA_1_METER - sCal.DANMEN_TAKASA_2_METER;
                            }
                            uKeisan.CON_HABA = sCal.DANMEN_TANPEN_2_METER;
                            // The length is negated, so 2.5 is stored as -2.5. The width here is
                            // the second short side rather than the half-difference used by
                            // setCalConTnb_E.
                            uKeisan.CON_LEN = dTnbLength * -1;
                            break;
                    }
                    break;
                case "J":

                    switch (iShori)
                    {
                        case 1:

                            if (sCal.DANMEN_TAKASA_1_METER == 0 && sCal.DANMEN_TAKASA_2_METER == 0)
                            {
                                uKeisan.CON_TAKASA = sCal.DANMEN_TAKASA_3_METER;
                            }
                            else
                            {
                                uKeisan.CON_TAKASA = sCal.DANMEN_TAKASA_1_METER - sCal.DANMEN_TAKASA_2_METER - (R.DANMEN_TAKASA_4_METER ?? 0);
                            }
                            uKeisan.CON_HABA = sCal.DANMEN_TANPEN_2_METER;
                            uKeisan.CON_LEN = dTnbLength * -1;
                            break;
                        case 2:

                            // Half the fourth height, counting null as 0, over the second short
                            // side, again with a negated first slab length.
                            uKeisan.CON_TAKASA = (R.DANMEN_TAKASA_4_METER ?? 0) / 2;
                            uKeisan.CON_HABA = sCal.DANMEN_TANPEN_2_METER;
                            uKeisan.CON_LEN = dTnbLength * -1;
                            break;
                    }
                    break;
            }

            uKeisan.CON_TAKASA = K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(uKeisan.CON_TAKASA);
            uKeisan.CON_HABA = K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(uKeisan.CON_HABA);
            uKeisan.CON_LEN = K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(uKeisan.CON_LEN);

        }

        /// <summary>
        /// コンクリート数量長さ(A)
        /// </summary>
        private decimal getCalConLenA()
        {
            // (2×T1 + T2)×C1 + (2×T2 + T1)×C2, where T is a short side and C is a long side. For
            // example, T1=0.5, T2=0.3, C1=2 and C2=1 give 1.3×2 + 1.1×1 = 3.7 before MRnd20.
            decimal dResult = 2 * sCal.DANMEN_TANPEN_1_METER + sCal.DANMEN_TANPEN_2_METER;
            dResult *= sCal.DANMEN_CHOHEN_1_METER;
            dResult += ((2 * sCal.DANMEN_TANPEN_2_METER + sCal.DANMEN_TANPEN_1_METER) * sCal.DANMEN_CHOHEN_2_METER);

            return K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(dResult);
        }

        /// <summary>
        /// コンクリート数量長さ(B)
        /// </summary>
        private decimal getCalConLenB()
        {
            // T1×C1 + T2×C2 minus half of the cross terms (T1×C2 + T2×C1). With T1=0.5, T2=0.3,
            // C1=2 and C2=1 this is 1.3 − 1.1/2 = 0.75.
            decimal dResult = sCal.DANMEN_TANPEN_1_METER * sCal.DANMEN_CHOHEN_1_METER;
            dResult += (sCal.DANMEN_TANPEN_2_METER * sCal.DANMEN_CHOHEN_2_METER);
            decimal dKari = sCal.DANMEN_TANPEN_1_METER * sCal.DANMEN_CHOHEN_2_METER + sCal.DANMEN_TANPEN_2_METER * sCal.DANMEN_CHOHEN_1_METER;
            dKari /= 2;

            return K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(dResult - dKari);
        }

        /// <summary>
        /// コンクリート数量長さ(C)
        /// </summary>
        private decimal getCalConLenC()
        {
            // (T1×C1 + T1×C2 + T2×C1 − T2×C2) / 2. With T1=0.5, T2=0.3, C1=2 and C2=1 this is (1 +
            // 0.5 + 0.6 − 0.3)/2 = 0.9 before MRnd20.
            decimal dResult = sCal.DANMEN_TANPEN_1_METER * sCal.DANMEN_CHOHEN_1_METER;
            dResult += (sCal.DANMEN_TANPEN_1_METER * sCal.DANMEN_CHOHEN_2_METER);
            dResult += (sCal.DANMEN_TANPEN_2_METER * sCal.DANMEN_CHOHEN_1_METER);
            dResult -= (sCal.DANMEN_TANPEN_2_METER * sCal.DANMEN_CHOHEN_2_METER);
            dResult /= 2;

            return K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(dResult);
        }
        #endregion 集計計算

        #region コンクリート数量算出

        /// <summary>
        /// (一般)
        /// </summary>
        private void calConMain()
        {
            // Steps are numbered from 1 up to the count, and each number is passed on as iShori. A
            // count of zero or less writes no main records.
            int iRegCount = getCalConRegCount();   //登録数を取得

            //コンクリート数量を集計
            for (int i = 1; i <= iRegCount; i++)
            {
                // 集計計算ＵＤＴを作成
                setCalConDataSb(i);
            }
            //底盤の移動
            if (!sCal.bDokuritsufg)
            {
                // The bottom-slab records are written after the main records and before the extra
                // records. When the flag is set, this step is skipped entirely.
                setCalConTnbData();
            }

            //コンクリート数量を集計(その他)
            calConOther();

        }

        /// <summary>
        /// コンクリート数量集計計算
        /// </summary>
        /// <param name="iShori">1:身，2:基礎</param>
        private void setCalConDataSb(int iShori)
        {
            // Each call starts a new record from getKisoKeisanRrecord. Height, width and length
            // are all derived from the same step number.
            K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan uKeisan = getKisoKeisanRrecord();
            uKeisan.BUZAI_CD = 1;                                          //部材コード
            uKeisan.CON_SHIKIBETSU = 0;                                    //識別
            uKeisan.CON_KYODO_CD = sCal.CON_KYODO_CD;                      //強度
            uKeisan.CON_TAKASA = getCalConHeight(iShori);                  //高さ
            uKeisan.CON_HABA = getCalConWidth(iShori);                     //幅
            uKeisan.CON_LEN = getCalConLen(iShori);                        //長さ
            uKeisan.CON_KASHO = 1;                                         //加減
            uKeisan.CON_BAISU = sCal.iDaisu1;                              //倍数
            // SetCalcConSuryo receives the record only after dimensions, sign and multiplier are
            // set, so any of those it reads is already filled.
            uKeisan.CON_SURYO = SetCalcConSuryo(uKeisan);                  //数量
            uKeisan.PC_KBN_CD = "0";                                       //ＰＣ区分
            uKeisan.PC_KBN_CD_SUB = "0";                                   //(サブ)
            // Main records are written whatever their quantity, unlike the bottom-slab records,
            // which are filtered on CON_SURYO.
            SetKeisanRecord(uKeisan);
        }

        /// <summary>
        /// コンクリート数量集計計算(底盤)
        /// </summary>
        private void setCalConTnbData()
        {
            int iRegCount;
            // All E-type sides are processed before any F-type side: left E, right E, left F, then
            // right F. A side whose code is neither E nor F produces no records.
            if (K.HIDARI_KBN == "E")
            {
                iRegCount = getCalConTnbRegCount(K.HIDARI_KBN);

                for (int i = 1; i <= iRegCount; i++)
                {
                    setCalConTnbDataSb(eLR.左, K.HIDARI_KBN, i);
                }
            }

            if (K.MIGI_KBN == "E")
            {
                iRegCount = getCalConTnbRegCount(K.MIGI_KBN);

                for (int i = 1; i <= iRegCount; i++)
                {
                    setCalConTnbDataSb(eLR.右, K.MIGI_KBN, i);
                }
            }

            // F records are produced by setCalConTnb_F, which negates the slab length.
            if (K.HIDARI_KBN == "F")
            {
                iRegCount = getCalConTnbRegCount(K.HIDARI_KBN);

                for (int i = 1; i <= iRegCount; i++)
                {
                    setCalConTnbDataSb(eLR.左, K.HIDARI_KBN, i);
                }
            }

            if (K.MIGI_KBN == "F")
            {
                iRegCount = getCalConTnbRegCount(K.MIGI_KBN);

                for (int i = 1; i <= iRegCount; i++)
                {
                    setCalConTnbDataSb(eLR.右, K.MIGI_KBN, i);
                }
            }

        }

        /// <summary>
        /// コンクリート数量集計計算(底盤)
        /// </summary>
        /// <param name="eLRKbn">左右区分</param>
        /// <param name="sTnbKbn">底盤区分</param>
        private void setCalConTnbDataSb(eLR eLRKbn, string sTnbKbn, int iShori)
        {
            // The record is created before the shape dispatch. For codes other than E and F it is
            // simply discarded.
            K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan uKeisan = getKisoKeisanRrecord();

            switch (sTnbKbn)
            {
                case "E":
                    setCalConTnb_E(eLRKbn, iShori, uKeisan);
                    break;
                case "F":
                    setCalConTnb_F(eLRKbn, iShori, uKeisan);
                    break;
                // An unknown slab code returns without writing anything.
                default:
                    return;
            }

            // These shared fields are set after the shape-specific dimensions. The quantity is
            // computed last, so it sees both.
            uKeisan.BUZAI_CD = 1;                                          //部材コード
            uKeisan.CON_SHIKIBETSU = 0;                                    //識別
            uKeisan.CON_KYODO_CD = sCal.CON_KYODO_CD;                      //強度
            uKeisan.CON_KASHO = 1;                                         //加減
            uKeisan.CON_BAISU = sCal.iDaisu1;                              //倍数
            uKeisan.CON_SURYO = SetCalcConSuryo(uKeisan);                  //数量
            uKeisan.PC_KBN_CD = "0";                                       //ＰＣ区分
            uKeisan.PC_KBN_CD_SUB = "0";                                   //(サブ)

            // The record is written when the quantity is non-zero or null, so only an exact zero
            // quantity is dropped.
            if (uKeisan.CON_SURYO != 0 || uKeisan.CON_SURYO == null)
            {
                SetKeisanRecord(uKeisan);
            }
        }

        /// <summary>
        /// コンクリート数量算出(その他)
        /// </summary>
        private void calConOther()
        {
            // The flag chooses exactly one source of extra records: the D-based branch or the
            // R-based branch.
            if (sCal.bDokuritsufg)
            {
                calConOther_D();
                return;
            }

            calConOther_R();

        }

        /// <summary>
        /// コンクリート数量算出(その他)
        /// </summary>
        private void calConOther_D()
        {
            // Four fixed slots are tried in order. Each writes at most one record.
            for (int i = 1; i <= 4; i++)
            {
                setCalOtherConDataSb_D(i);
            }
        }


        /// <summary>
        /// コンクリート数量集計計算(その他)
        /// </summary>
        private void setCalOtherConDataSb_D(int conNum)
        {
            //説明文の文字列
            string sSlashString = "S";
            string sLenString = "L";
            string sHeightString = "H";

            // 各寸法
            Dictionary<string, decimal> dCalcStr = new Dictionary<string, decimal>();
            // The single-letter keys map to dimension values and are handed to CalOtherCon
            // together with the slot's formula strings. D.DANMEN_CHOHEN_1_METER and
            // D.DANMEN_TAKASA_1_METER must have values, or .Value throws.
            dCalcStr.Add(sSlashString, sCal.DANMEN_TANPEN_1_METER);          //スラブ厚=1 200 mmにならない
            dCalcStr.Add(sLenString, D.DANMEN_CHOHEN_1_METER.Value);         //長辺
            dCalcStr.Add(sHeightString, D.DANMEN_TAKASA_1_METER.Value);      //高さ

            K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan uKeisan = getKisoKeisanRrecord();
            string sMinusKbn = "";
            string sTakasa = "";
            string sHaba = "";
            string sLen = "";
            switch (conNum)
            {
                case 1:
                    // An empty height formula leaves every string empty, which makes the method
                    // return before writing anything for this slot.
                    if (string.IsNullOrEmpty(D.HOKA_1_CON_TAKASA_SHIKI))
                    {
                        break;
                    }

                    uKeisan.CON_KYODO_CD = D.HOKA_1_CON_KYODO_CD;
                    sMinusKbn = D.HOKA_1_CON_MINUS_SHIJI;
                    sTakasa = D.HOKA_1_CON_TAKASA_SHIKI;
                    sHaba = D.HOKA_1_CON_HABA_SHIKI;
                    sLen = D.HOKA_1_CON_LEN_SHIKI;
                    uKeisan.CON_KASHO = D.HOKA_1_CON_KASHO;
                    break;
                case 2:
                    if (string.IsNullOrEmpty(D.HOKA_2_CON_TAKASA_SHIKI))
                    {
                        break;
                    }

                    uKeisan.CON_KYODO_CD = D.HOKA_2_CON_KYODO_CD;
                    sMinusKbn = D.HOKA_2_CON_MINUS_SHIJI;
                    sTakasa = D.HOKA_2_CON_TAKASA_SHIKI;
                    sHaba = D.HOKA_2_CON_HABA_SHIKI;
                    sLen = D.HOKA_2_CON_LEN_SHIKI;
                    uKeisan.CON_KASHO = D.HOKA_2_CON_KASHO;
                    break;

                case 3:
                    if (string.IsNullOrEmpty(D.HOKA_3_CON_TAKASA_SHIKI))
                    {
                        break;
                    }

                    uKeisan.CON_KYODO_CD = D.HOKA_3_CON_KYODO_CD;
                    sMinusKbn = D.HOKA_3_CON_MINUS_SHIJI;
                    sTakasa = D.HOKA_3_CON_TAKASA_SHIKI;
                    sHaba = D.HOKA_3_CON_HABA_SHIKI;
                    sLen = D.HOKA_3_CON_LEN_SHIKI;
                    uKeisan.CON_KASHO = D.HOKA_3_CON_KASHO;

                    break;
                case 4:
                    if (string.IsNullOrEmpty(D.HOKA_4_CON_TAKASA_SHIKI))
                    {
                        break;
                    }

                    uKeisan.CON_KYODO_CD = D.HOKA_4_CON_KYODO_CD;
                    sMinusKbn = D.HOKA_4_CON_MINUS_SHIJI;
                    sTakasa = D.HOKA_4_CON_TAKASA_SHIKI;
                    sHaba = D.HOKA_4_CON_HABA_SHIKI;
                    sLen = D.HOKA_4_CON_LEN_SHIKI;
                    uKeisan.CON_KASHO = D.HOKA_4_CON_KASHO;
                    break;
            }

            //倍数
            uKeisan.CON_BAISU = retZeroToOne(sCal.iDaisu1).Value;
            // The multiplier comes from retZeroToOne applied to iDaisu1, whereas the main records
            // take iDaisu1 directly. It is assigned even for slots that are about to be skipped.
            if (string.IsNullOrEmpty(sTakasa))
            {
                return;
            }

            // CalOtherCon fills the record from the dictionary and formula strings, and only then
            // is it written.
            CalOtherCon(uKeisan, dCalcStr, sMinusKbn, sTakasa, sHaba, sLen);
            SetKeisanRecord(uKeisan);
        }

        /// <summary>
        /// コンクリート数量算出(その他)
        /// </summary>
        private void calConOther_R()
        {
            for (int i = 1; i <= 4; i++)
            {
                setCalOtherConDataSb_R(i);
            }
        }

        /// <summary>
        /// コンクリート数量集計計算(その他)
        /// </summary>
        private void setCalOtherConDataSb_R(int conNum)
        {
            //説明文の文字列
            string sSlashString = "S";
            string sLenString = "L";
            string sHeightString = "H";
            string sDanmenTakasa1String = "D";

            // 各寸法
            Dictionary<string, decimal> dCalcStr = new Dictionary<string, decimal>();
            dCalcStr.Add(sSlashString, sCal.DANMEN_TANPEN_1_METER);          //スラブ厚=1 200 mmにならない
            // Unlike the D branch, L is K.SHIN_SUNPO_METER, and an extra key D holds the first
            // section height.
            dCalcStr.Add(sLenString, K.SHIN_SUNPO_METER.Value);
            //高さ説明文
            if (0 == R.DANMEN_TAKASA_3_METER.Value)
            {
                switch (R.KEIJO_KBN)
                {
                    case "G":
                    case "I":
                        dCalcStr.Add(sHeightString, R.DANMEN_TAKASA_1_METER.Value - R.DANMEN_TAKASA_2_METER.Value);
                        break;
                    case "H":
                    case "J":
                        dCalcStr.Add(sHeightString, R.DANMEN_TAKASA_1_METER.Value - R.DANMEN_TAKASA_2_METER.Value - R.DANMEN_TAKASA_4_METER.Value);
                        break;
                }

            }
            else
            {
                // A non-zero third section height is used as H directly, regardless of shape.
                dCalcStr.Add(sHeightString, R.DANMEN_TAKASA_3_METER.Value);
            }

            // Key D is always added, even when H is not.
            dCalcStr.Add(sDanmenTakasa1String, R.DANMEN_TAKASA_1_METER.Value);         //断面高さ１

            K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan uKeisan = getKisoKeisanRrecord();
            string sMinusKbn = "";
            string sTakasa = "";
            string sHaba = "";
            string sLen = "";
            switch (conNum)
            {
                case 1:
                    // The four R slots follow the same pattern as the D slots. An empty height
                    // formula means nothing is written for that slot.
                    if (string.IsNullOrEmpty(R.HOKA_1_CON_TAKASA_SHIKI))
                    {
                        break;
                    }

                    uKeisan.CON_KYODO_CD = R.HOKA_1_CON_KYODO_CD;
                    sMinusKbn = R.HOKA_1_CON_MINUS_SHIJI;
                    sTakasa = R.HOKA_1_CON_TAKASA_SHIKI;
                    sHaba = R.HOKA_1_CON_HABA_SHIKI;
                    sLen = R.HOKA_1_CON_LEN_SHIKI;
                    uKeisan.CON_KASHO = R.HOKA_1_CON_KASHO;
                    break;
                case 2:
                    if (string.IsNullOrEmpty(R.HOKA_2_CON_TAKASA_SHIKI))
                    {
                        break;
                    }

                    uKeisan.CON_KYODO_CD = R.HOKA_2_CON_KYODO_CD;
                    sMinusKbn = R.HOKA_2_CON_MINUS_SHIJI;
                    sTakasa = R.HOKA_2_CON_TAKASA_SHIKI;
                    sHaba = R.HOKA_2_CON_HABA_SHIKI;
                    sLen = R.HOKA_2_CON_LEN_SHIKI;
                    uKeisan.CON_KASHO = R.HOKA_2_CON_KASHO;
                    break;

                case 3:
                    if (string.IsNullOrEmpty(R.HOKA_3_CON_TAKASA_SHIKI))
                    {
                        break;
                    }

                    uKeisan.CON_KYODO_CD = R.HOKA_3_CON_KYODO_CD;
                    sMinusKbn = R.HOKA_3_CON_MINUS_SHIJI;
                    sTakasa = R.HOKA_3_CON_TAKASA_SHIKI;
                    sHaba = R.HOKA_3_CON_HABA_SHIKI;
                    sLen = R.HOKA_3_CON_LEN_SHIKI;
                    uKeisan.CON_KASHO = R.HOKA_3_CON_KASHO;
                    break;
                case 4:
                    if (string.IsNullOrEmpty(R.HOKA_4_CON_TAKASA_SHIKI))
                    {
                        break;
                    }

                    uKeisan.CON_KYODO_CD = R.HOKA_4_CON_KYODO_CD;
                    sMinusKbn = R.HOKA_4_CON_MINUS_SHIJI;
                    sTakasa = R.HOKA_4_CON_TAKASA_SHIKI;
                    sHaba = R.HOKA_4_CON_HABA_SHIKI;
                    sLen = R.HOKA_4_CON_LEN_SHIKI;
                    uKeisan.CON_KASHO = R.HOKA_4_CON_KASHO;
                    break;
            }

            //倍数
            uKeisan.CON_BAISU = retZeroToOne(sCal.iDaisu1).Value;
            // Slots without a height formula end here, so the dictionary and the record are
            // discarded.
            if (string.IsNullOrEmpty(sTakasa))
            {
                return;
            }

            // The formula strings for height, width and length are evaluated by CalOtherCon
            // against the dictionary keys before the record is written.
            CalOtherCon(uKeisan, dCalcStr, sMinusKbn, sTakasa, sHaba, sLen);

            SetKeisanRecord(uKeisan);
        }

        #endregion コンクリート数量算出

        #region 型枠算出

        /// <summary>
        /// 型枠面積計算
        /// </summary>
        private void calKataMain()
        {
            // The formwork follows the same flag split as the concrete: main formwork first, then
            // up to four extra formwork records for the chosen branch.
            if (sCal.bDokuritsufg)
            {
                setCalKataDkMain();

                calKataOther_D();
                return;
            }

            // When the flag is false, the R-based main and extra formwork are used.
            setCalKataRnMain();

            calKataOther_R();
        }

        /// <summary>
        /// 型枠面積計算(その他)
        /// </summary>
        private void calKataOther_D()
        {
            // The dictionary and record are rebuilt on every pass of the loop, so nothing carries
            // over between slots.
            for (int i = 1; i <= 4; i++)
            {
                string sSlashString = "S";
                string sLenString = "L";
                string sHeightString = "H";

                // 各寸法
                Dictionary<string, decimal> dCalcStr = new Dictionary<string, decimal>();
                dCalcStr.Add(sSlashString, sCal.DANMEN_TANPEN_1_METER);          //スラブ厚=1 200 mmにならない
                dCalcStr.Add(sLenString, D.DANMEN_CHOHEN_1_METER.Value);
                //高さ説明文
                dCalcStr.Add(sHeightString, D.DANMEN_TAKASA_1_METER.Value);

                K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan uKeisan = getKisoKeisanRrecord();
                string sMinusKbn = "";
                string sTakasa = "";
                string sHaba = "";
                switch (i)
                {
                    case 1:
                        // A formwork slot counts as used only when its width formula is non-empty.
                        if (string.IsNullOrEmpty(D.HOKA_1_WAKU_HABA_SHIKI))
                        {
                            break;
                        }

                        uKeisan.KATASHU_CD = D.HOKA_1_KATASHU_CD;
                        sMinusKbn = D.HOKA_1_WAKU_MINUS_SHIJI;
                        // The slot's width formula is passed in the height position and its length
                        // formula in the width position. Only two formulas reach CalOtherKata.
                        sTakasa = D.HOKA_1_WAKU_HABA_SHIKI;
                        sHaba = D.HOKA_1_WAKU_LEN_SHIKI;
                        uKeisan.WAKU_KASHO = D.HOKA_1_WAKU_KASHO;
                        break;
                    case 2:
                        if (string.IsNullOrEmpty(D.HOKA_2_WAKU_HABA_SHIKI))
                        {
                            break;
                        }

                        uKeisan.KATASHU_CD = D.HOKA_2_KATASHU_CD;
                        sMinusKbn = D.HOKA_2_WAKU_MINUS_SHIJI;
                        sTakasa = D.HOKA_2_WAKU_HABA_SHIKI;
                        sHaba = D.HOKA_2_WAKU_LEN_SHIKI;
                        uKeisan.WAKU_KASHO = D.HOKA_2_WAKU_KASHO;
                        break;

                    case 3:
                        if (string.IsNullOrEmpty(D.HOKA_3_WAKU_HABA_SHIKI))
                        {
                            break;
                        }

                        uKeisan.KATASHU_CD = D.HOKA_3_KATASHU_CD;
                        sMinusKbn = D.HOKA_3_WAKU_MINUS_SHIJI;
                        sTakasa = D.HOKA_3_WAKU_HABA_SHIKI;
                        sHaba = D.HOKA_3_WAKU_LEN_SHIKI;
                        uKeisan.WAKU_KASHO = D.HOKA_3_WAKU_KASHO;
                        break;
                    case 4:
                        if (string.IsNullOrEmpty(D.HOKA_4_WAKU_HABA_SHIKI))
                        {
                            break;
                        }

                        uKeisan.KATASHU_CD = D.HOKA_4_KATASHU_CD;
                        sMinusKbn = D.HOKA_4_WAKU_MINUS_SHIJI;
                        sTakasa = D.HOKA_4_WAKU_HABA_SHIKI;
                        sHaba = D.HOKA_4_WAKU_LEN_SHIKI;
                        uKeisan.WAKU_KASHO = D.HOKA_4_WAKU_KASHO;
                        break;
                }

                //倍数
                uKeisan.WAKU_BAISU = retZeroToOne(sCal.iDaisu1).Value;

                // Empty slots are skipped with continue, so the loop still tries the remaining
                // slots.
                if (string.IsNullOrEmpty(sTakasa))
                {
                    continue;
                }

                // CalOtherKata receives no length formula, unlike CalOtherCon.
                CalOtherKata(uKeisan, dCalcStr, sMinusKbn, sTakasa, sHaba);
                SetKeisanRecord(uKeisan);
            }
        }

        /// <summary>
        /// 型枠面積計算(その他)
        /// </summary>
        private void calKataOther_R()
        {
            // The four R-based formwork slots mirror calKataOther_D but use the R dimension set.
            for (int i = 1; i <= 4; i++)
            {
                string sSlashString = "S";
                string sLenString = "L";
                string sHeightString = "H";
                string sDanmenTakasa1String = "D";

                // 各寸法
                Dictionary<string, decimal> dCalcStr = new Dictionary<string, decimal>();
                dCalcStr.Add(sSlashString, sCal.DANMEN_TANPEN_1_METER);          //スラブ厚=1 200 mmにならない
                // The key layout is the same as setCalOtherConDataSb_R: S and L, then a
                // shape-dependent H, then D.
                dCalcStr.Add(sLenString, K.SHIN_SUNPO_METER.Value);
                //高さ説明文
                if (0 == R.DANMEN_TAKASA_3_METER.Value)
                {
                    // An unlisted shape with a zero third height leaves H out of the dictionary.
                    switch (R.KEIJO_KBN)
                    {
                        case "G":
                        case "I":
                            dCalcStr.Add(sHeightString, R.DANMEN_TAKASA_1_METER.Value - R.DANMEN_TAKASA_2_METER.Value);
                            break;
                        case "H":
                        case "J":
                            dCalcStr.Add(sHeightString, R.DANMEN_TAKASA_1_METER.Value - R.DANMEN_TAKASA_2_METER.Value - R.DANMEN_TAKASA_4_METER.Value);
                            break;
                    }
                }
                else
                {
                    dCalcStr.Add(sHeightString, R.DANMEN_TAKASA_3_METER.Value);
                }

                dCalcStr.Add(sDanmenTakasa1String, R.DANMEN_TAKASA_1_METER.Value);         //断面高さ１

                K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan uKeisan = getKisoKeisanRrecord();
                string sMinusKbn = "";
                string sTakasa = "";
                string sHaba = "";
                switch (i)
                {
                    case 1:
                        if (string.IsNullOrEmpty(R.HOKA_1_WAKU_HABA_SHIKI))
                        {
                            break;
                        }

                        uKeisan.KATASHU_CD = R.HOKA_1_KATASHU_CD;
                        sMinusKbn = R.HOKA_1_WAKU_MINUS_SHIJI;
                        // As in the D branch, the width formula is passed in the height position
                        // and the length formula in the width position.
                        sTakasa = R.HOKA_1_WAKU_HABA_SHIKI;
                        sHaba = R.HOKA_1_WAKU_LEN_SHIKI;
                        uKeisan.WAKU_KASHO = R.HOKA_1_WAKU_KASHO;
                        break;
                    case 2:
                        if (string.IsNullOrEmpty(R.HOKA_2_WAKU_HABA_SHIKI))
                        {
                            break;
                        }

                        uKeisan.KATASHU_CD = R.HOKA_2_KATASHU_CD;
                        sMinusKbn = R.HOKA_2_WAKU_MINUS_SHIJI;
                        sTakasa = R.HOKA_2_WAKU_HABA_SHIKI;
                        sHaba = R.HOKA_2_WAKU_LEN_SHIKI;
                        uKeisan.WAKU_KASHO = R.HOKA_2_WAKU_KASHO;
                        break;

                    case 3:
                        if (string.IsNullOrEmpty(R.HOKA_3_WAKU_HABA_SHIKI))
                        {
                            break;
                        }

                        uKeisan.KATASHU_CD = R.HOKA_3_KATASHU_CD;
                        sMinusKbn = R.HOKA_3_WAKU_MINUS_SHIJI;
                        sTakasa = R.HOKA_3_WAKU_HABA_SHIKI;
                        sHaba = R.HOKA_3_WAKU_LEN_SHIKI;
                        uKeisan.WAKU_KASHO = R.HOKA_3_WAKU_KASHO;
                        break;
                    case 4:
                        if (string.IsNullOrEmpty(R.HOKA_4_WAKU_HABA_SHIKI))
                        {
                            break;
                        }

                        uKeisan.KATASHU_CD = R.HOKA_4_KATASHU_CD;
                        sMinusKbn = R.HOKA_4_WAKU_MINUS_SHIJI;
                        sTakasa = R.HOKA_4_WAKU_HABA_SHIKI;
                        sHaba = R.HOKA_4_WAKU_LEN_SHIKI;
                        uKeisan.WAKU_KASHO = R.HOKA_4_WAKU_KASHO;
                        break;
                }

                //倍数
                uKeisan.WAKU_BAISU = retZeroToOne(sCal.iDaisu1).Value;

                // A slot without a width formula is skipped and writes no record.
                if (string.IsNullOrEmpty(sTakasa))
                {
                    continue;
                }

                // The record is written only after CalOtherKata has filled it from the two
                // formulas.
                CalOtherKata(uKeisan, dCalcStr, sMinusKbn, sTakasa, sHaba);

                SetKeisanRecord(uKeisan);
            }
        }

    #endregion 型枠算出
    }
}
