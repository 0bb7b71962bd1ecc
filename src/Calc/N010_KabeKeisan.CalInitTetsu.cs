/*
 * Prepares the working values in sCal for the wall calculation and then dispatches that
 * calculation. calTetsuMain first calls setCalInitTetsuData, which turns the join codes in M and
 * the join types in sCal into 0/1 factors, a bar length and bar-count offsets. When KL is set, it
 * also fills lengths through setKabeTeichakuLen; otherwise it splits width and height into end and
 * centre parts from CL. The KL path then runs calTetsuKabe, which calls the setTetsu steps in a
 * fixed order, some of them guarded by KL fields or keisanJoken flags; the other path runs
 * calTetsuChikakabe. The getters only read M, sCal, kabeKijun and keisanJoken, while the setters
 * write into sCal and, for the inner bar fields, into KL.
 */
using System;
using K_RC_SERVER_LIB;
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;


namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// Class N010_KabeKeisan
    /// </summary>
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// Returns a bar count for iShori 1, 2 or 3; any other iShori returns 0. With
        /// WARI_HANI_TYPE 1, iShori 1 and 3 first shrink the range by 0.05. base_res is 0 under
        /// HON_CALC_TYPE 1 and 1 otherwise. Example with HON_CALC_TYPE 0, iShori 2 and
        /// CalTekinHonsu giving 5: (5 + 1) * 2 = 12. iShori 3 always subtracts 1, whatever
        /// HON_CALC_TYPE is.
        /// </summary>
        private int getChikakabeJogetanbukinTekinHon(int iShori, decimal dWari, decimal dPit)
        {
            int getChikakabeJogetanbukinTekinHon = 0;
            // Works on a copy, so the reduction below does not change the dWari the caller passed
            // in.
            decimal dJogetanWari = dWari;
            if (this.kabeKijun.WARI_HANI_TYPE == 1)
            {
                switch (iShori)
                {
                    case 1:
                    case 3:
                        dJogetanWari -= 0.05m;
                        break;
                }
            }
            int base_res;
            if (this.kabeKijun.HON_CALC_TYPE == 1)
            {
                base_res = 0;
            }
            else
            {
                base_res = 1;
            }
            // Only case 2 doubles the count; case 3 ignores base_res and takes one off the
            // CalTekinHonsu result instead.
            switch (iShori)
            {
                case 1:
                    getChikakabeJogetanbukinTekinHon = CalTekinHonsu(dJogetanWari, dPit) + base_res;
                    break;
                case 2:
                    getChikakabeJogetanbukinTekinHon = ((CalTekinHonsu(dJogetanWari, dPit) + base_res) * 2);
                    break;
                case 3:
                    getChikakabeJogetanbukinTekinHon = CalTekinHonsu(dJogetanWari, dPit) - 1;
                    break;
            }

            return getChikakabeJogetanbukinTekinHon;
        }
        #region 壁リストデータチェック
        /// <summary>
        /// Writes each listed KL code back through IsNullSpace, so later string comparisons on
        /// these fields see the value it returns.
        /// </summary>
        private void setKLDataTrim()
        {
            KL.TAIKB_KBN = KL.TAIKB_KBN.IsNullSpace();
            KL.SWT_KBN = KL.SWT_KBN.IsNullSpace();
            KL.KABE_SHUBETSU_KBN = KL.KABE_SHUBETSU_KBN.IsNullSpace();
            KL.SOTO_JOGETAN_KBN = KL.SOTO_JOGETAN_KBN.IsNullSpace();
            KL.UCHI_JOGETAN_KBN = KL.UCHI_JOGETAN_KBN.IsNullSpace();
            KL.TATEKIN_SHITA_TEI_LEN_SHIKI = KL.TATEKIN_SHITA_TEI_LEN_SHIKI.IsNullSpace();
        }
        #endregion
        #region 近接壁リストデータチェック
        /// <summary>
        /// Does the same for the CL end-bar and anchor codes.
        /// </summary>
        private void setCLDataTrim()
        {
            CL.SOTO_ANCHOR_KBN = CL.SOTO_ANCHOR_KBN.IsNullSpace();
            CL.UCHI_ANCHOR_KBN = CL.UCHI_ANCHOR_KBN.IsNullSpace();
            CL.SOTO_TANBUKIN_KBN = CL.SOTO_TANBUKIN_KBN.IsNullSpace();
            CL.UCHI_TANBUKIN_KBN = CL.UCHI_TANBUKIN_KBN.IsNullSpace();
        }
        #endregion
        /// <summary>
        /// 壁計算用データ定着欄数上情報取得
        /// </summary>
        /// <returns></returns>
        private int getTatekinTeiUeKeisu()
        {
            // Returns 1 or 0 from the top join code in M. FG and FB always give 1. G and B need
            // top join type "1" or "4", S and FS need "1" or "7". Any other code, W and BW
            // included, gives 0. joinShubetsuUe is compared as stored, without IsNullSpace.
            int getTatekinTeiUeKeisu = 0;
            switch (M.JOIN_BUI_MOJI_UE.IsNullSpace())
            {
                case "FG":
                case "FB":
                    getTatekinTeiUeKeisu = 1;
                    break;


                case "G":
                case "B":
                    if (sCal.joinShubetsuUe == "1" || sCal.joinShubetsuUe == "4")
                    {
                        getTatekinTeiUeKeisu = 1;
                    }
                    break;

                case "S":
                case "FS":
                    if (sCal.joinShubetsuUe == "1" || sCal.joinShubetsuUe == "7")
                    {
                        getTatekinTeiUeKeisu = 1;
                    }
                    break;
            }
            return getTatekinTeiUeKeisu;
        }
        /// <summary> 
        /// 壁計算用データ定着欄数下情報取得
        /// </summary>
        /// <returns></returns>
        private int getTatekinTeiShitaKeisu()
        {
            // The bottom side has more cases that give 1 than the top: FS is unconditional here, G
            // and B also accept join type "3", and S accepts "1" to "5" and "7". Example: code "S"
            // with join type "6" gives 0.
            int getTatekinTeiShitaKeisu = 0;
            switch (M.JOIN_BUI_MOJI_SHITA.IsNullSpace())
            {
                case "FG":
                case "FB":
                case "FS":
                    getTatekinTeiShitaKeisu = 1;
                    break;


                case "G":
                case "B":
                    if (sCal.joinShubetsuShita.IsNullSpace() == "1" || sCal.joinShubetsuShita.IsNullSpace() == "3" || sCal.joinShubetsuShita.IsNullSpace() == "4")
                    {
                        getTatekinTeiShitaKeisu = 1;
                    }
                    break;

                case "S":
                    switch (sCal.joinShubetsuShita.IsNullSpace())
                    {
                        case "1":
                        case "2":
                        case "3":
                        case "4":
                        case "5":
                        case "7":
                            getTatekinTeiShitaKeisu = 1;
                            break;
                    }
                    break;
            }
            return getTatekinTeiShitaKeisu;
        }
        /// <summary>
        /// 壁計算用データ縦根太材料長情報取得
        /// </summary>
        /// <returns></returns>
        private decimal getTatekinLen()
        {
            // Picks the vertical bar length. An empty TATEKIN_KBN uses TATE_SHUKIN_CALC_TYPE, with
            // 0 taking sCal.kabedaka and 1 taking M.KAIDAKA_METER. Codes 1, 2 and 4 always take
            // KAIDAKA_METER, and 3, 5 and 6 take kabedaka. Any other code, or any other calc type,
            // leaves the result at 0.
            decimal getTatekinLen = 0;
            switch (M.TATEKIN_KBN.IsNullSpace())
            {
                case "":
                    switch (kabeKijun.TATE_SHUKIN_CALC_TYPE)
                    {
                        case 0:
                            getTatekinLen = sCal.kabedaka;
                            break;
                        case 1:
                            getTatekinLen = (decimal)M.KAIDAKA_METER;
                            break;
                    }
                    break;
                #region 個別
                case "1":
                case "2":
                case "4":
                    getTatekinLen = (decimal)M.KAIDAKA_METER;
                    break;
                #endregion
                #region 指定
                case "3":
                case "5":
                case "6":
                    getTatekinLen = sCal.kabedaka;
                    break;
                #endregion

            }
            return getTatekinLen;
        }
        /// <summary>
        /// 壁計算用データ縦根太切欠材料長情報取得
        /// </summary>
        /// <returns></returns>
        private decimal getTatekinTgtKeisu()
        {
            // Nonzero only when M has a bottom join code and TATEKIN_KBN is empty; the result is
            // then kabeKijun.TGT_KEISU_1. All other combinations give 0.
            decimal getTatekinTgtKeisu = 0;
            if (M.JOIN_BUI_MOJI_SHITA.IsNullSpace() == "")
            {
                getTatekinTgtKeisu = 0;
            }
            else
            {
                if (M.TATEKIN_KBN.IsNullSpace() == "")
                {
                    getTatekinTgtKeisu = (decimal)kabeKijun.TGT_KEISU_1;
                }
                else
                {
                    getTatekinTgtKeisu = 0;
                }
            }


            return getTatekinTgtKeisu;
        }
        /// <summary>
        /// 壁計算用データ横根太定着欄数左情報取得（３，４，５角・外角用）
        /// </summary>
        /// <returns></returns>
        private int getYokokinTeiHidariKeisu()
        {
            // Left side: "C" gives 1 only with left join type "1" or "4", while "W" and "BW"
            // always give 1. An empty or any other code gives 0.
            int getYokokinTeiHidariKeisu = 0;
            switch (M.JOIN_BUI_MOJI_HIDARI.IsNullSpace())
            {
                case "C":
                    if (sCal.joinShubetsuHidari.IsNullSpace() == "1" || sCal.joinShubetsuHidari.IsNullSpace() == "4")
                    {
                        getYokokinTeiHidariKeisu = 1;
                    }
                    break;


                case "W":
                    getYokokinTeiHidariKeisu = 1;
                    break;


                case "BW":
                    getYokokinTeiHidariKeisu = 1;
                    break;
            }
            return getYokokinTeiHidariKeisu;
        }
        /// <summary>
        /// 壁計算用データ切梁情報右情報取得（３，４，５角・外角用）
        /// </summary>
        /// <returns></returns>
        private int getYokokinTeiMigiKeisu()
        {
            // Mirrors the left-side rule for the right join code and joinShubetsuMigi.
            int getYokokinTeiMigiKeisu = 0;
            switch (M.JOIN_BUI_MOJI_MIGI.IsNullSpace())
            {
                case "C":
                    if (sCal.joinShubetsuMigi.IsNullSpace() == "1" || sCal.joinShubetsuMigi.IsNullSpace() == "4")
                    {
                        getYokokinTeiMigiKeisu = 1;
                    }
                    break;


                case "W":
                    getYokokinTeiMigiKeisu = 1;
                    break;


                case "BW":
                    getYokokinTeiMigiKeisu = 1;
                    break;
            }

            return getYokokinTeiMigiKeisu;
        }
        /// <summary>
        /// 壁計算用データ初期設定
        /// </summary>
        private void setCalInitTetsuData()
        {
            // The main bar factor and the reinforcement bar factor start equal. A top code of W or
            // BW then forces the reinforcement factor to 1, although getTatekinTeiUeKeisu returns
            // 0 for those codes.
            sCal.tatekinKeisuUe = getTatekinTeiUeKeisu();
            sCal.tateHokyokinKeisuUe = sCal.tatekinKeisuUe;
            switch (M.JOIN_BUI_MOJI_UE.IsNullSpace())
            {
                case "W":
                case "BW":
                    sCal.tateHokyokinKeisuUe = 1;
                    break;
            }
            // The bottom side follows the same pattern: the reinforcement factor copies the main
            // factor, then W or BW forces it to 1.
            sCal.tatekinKeisuShita = getTatekinTeiShitaKeisu();
            sCal.tateHokyokinKeisuShita = sCal.tatekinKeisuShita;
            switch (M.JOIN_BUI_MOJI_SHITA.IsNullSpace())
            {
                case "W":
                case "BW":
                    sCal.tateHokyokinKeisuShita = 1;
                    break;
            }
            sCal.yokokinTeiKeisuHidari = getYokokinTeiHidariKeisu();
            sCal.yokokinTeiKeisuMigi = getYokokinTeiMigiKeisu();
            sCal.tatekinlen = getTatekinLen();
            // KL and CL take separate branches. The KL branch sets the outer vertical lengths
            // first. When chkKabeTatekinNaigaihantei returns false, it also handles the inner
            // side.
            if (KL != null)
            {
                setKabeTeichakuLen(TATEYOKO.T, NAIGAI.O);
                sCal.bTatekinNaigai = chkKabeTatekinNaigaihantei();
                if (!sCal.bTatekinNaigai)
                {
                    // A zero inner diameter means no inner bar was given, so the outer codes,
                    // diameters and pitch are copied into the UCHI fields. The copy is done before
                    // the I-side setKabeTeichakuLen call runs.
                    if (KL.UCHI_TATEKIN_KEI_1 == 0)
                    {
                        KL.UCHI_TATEKIN_ZAI_CD_1 = KL.SOTO_TATEKIN_ZAI_CD_1;
                        KL.UCHI_TATEKIN_KEI_1 = KL.SOTO_TATEKIN_KEI_1;
                        KL.UCHI_TATEKIN_ZAI_CD_2 = KL.SOTO_TATEKIN_ZAI_CD_2;
                        KL.UCHI_TATEKIN_KEI_2 = KL.SOTO_TATEKIN_KEI_2;
                        KL.UCHI_TATEKIN_PITCH_METER = KL.SOTO_TATEKIN_PITCH_METER;
                    }
                    setKabeTeichakuLen(TATEYOKO.T, NAIGAI.I);
                }
                // The horizontal bars repeat the vertical sequence: first the outer lengths, then
                // the check, then the copy into UCHI when the inner diameter is zero, then the
                // inner lengths.
                setKabeTeichakuLen(TATEYOKO.Y, NAIGAI.O);
                sCal.bYokokinNaigai = chkKabeYokokinNaigaihantei();
                if (!sCal.bYokokinNaigai)
                {
                    if (KL.UCHI_YOKOKIN_KEI_1 == 0)
                    {
                        KL.UCHI_YOKOKIN_ZAI_CD_1 = KL.SOTO_YOKOKIN_ZAI_CD_1;
                        KL.UCHI_YOKOKIN_KEI_1 = KL.SOTO_YOKOKIN_KEI_1;
                        KL.UCHI_YOKOKIN_ZAI_CD_2 = KL.SOTO_YOKOKIN_ZAI_CD_2;
                        KL.UCHI_YOKOKIN_KEI_2 = KL.SOTO_YOKOKIN_KEI_2;
                        KL.UCHI_YOKOKIN_PITCH_METER = KL.SOTO_YOKOKIN_PITCH_METER;
                    }
                    setKabeTeichakuLen(TATEYOKO.Y, NAIGAI.I);
                }
            }
            else
            {
                // For CL, the centre (CH) lengths are always set for each side and direction. The
                // end (TN) lengths are set only when both the end and centre diameters of that
                // side and direction are above zero.
                setChikakabeTeichakuLen(TATEYOKO.T, NAIGAI.O, CHUOTANBU.CH);
                if (CL.SOTO_TAN_TATEKIN_KEI_1 > 0 && CL.SOTO_CHUO_TATEKIN_KEI_1 > 0)
                {
                    setChikakabeTeichakuLen(TATEYOKO.T, NAIGAI.O, CHUOTANBU.TN);
                }
                setChikakabeTeichakuLen(TATEYOKO.T, NAIGAI.I, CHUOTANBU.CH);
                if (CL.UCHI_TAN_TATEKIN_KEI_1 > 0 && CL.UCHI_CHUO_TATEKIN_KEI_1 > 0)
                {
                    setChikakabeTeichakuLen(TATEYOKO.T, NAIGAI.I, CHUOTANBU.TN);
                }
                setChikakabeTeichakuLen(TATEYOKO.Y, NAIGAI.O, CHUOTANBU.CH);
                if (CL.SOTO_TAN_YOKOKIN_KEI_1 > 0 && CL.SOTO_CHUO_YOKOKIN_KEI_1 > 0)
                {
                    setChikakabeTeichakuLen(TATEYOKO.Y, NAIGAI.O, CHUOTANBU.TN);
                }
                setChikakabeTeichakuLen(TATEYOKO.Y, NAIGAI.I, CHUOTANBU.CH);
                if (CL.UCHI_TAN_YOKOKIN_KEI_1 > 0 && CL.UCHI_CHUO_YOKOKIN_KEI_1 > 0)
                {
                    setChikakabeTeichakuLen(TATEYOKO.Y, NAIGAI.I, CHUOTANBU.TN);
                }
            }
            // Run after the KL or CL branch, using the bottom join code and TATEKIN_KBN as
            // described in getTatekinTgtKeisu.
            sCal.tatekinTgtKeisu = getTatekinTgtKeisu();

            //'壁割材
            sCal.waritsukeKabehaba = UCHI_SUNPO_METER_ROUND20;

            //'横根太本数計算式設定
            if (M.JOIN_BUI_MOJI_HIDARI.IsNullSpace() == "")
            {
                if (M.JOIN_BUI_MOJI_MIGI.IsNullSpace() == "")
                {
                    sCal.tatekinHonsuKeisu = -1;
                }
                else
                {
                    sCal.tatekinHonsuKeisu = 0;
                    if (kabeKijun.WARI_HANI_TYPE == 1)
                    {
                        sCal.waritsukeKabehaba -= 0.05m;
                    }
                }
            }
            else
            {
                if (M.JOIN_BUI_MOJI_MIGI.IsNullSpace() == "")
                {
                    sCal.tatekinHonsuKeisu = 0;
                    if (kabeKijun.WARI_HANI_TYPE == 1)
                    {
                        sCal.waritsukeKabehaba -= 0.05m;
                    }
                }
                else
                {
                    sCal.tatekinHonsuKeisu = 1;
                    if (kabeKijun.WARI_HANI_TYPE == 1)
                    {
                        sCal.waritsukeKabehaba -= 0.05m;
                    }
                }
            }
            // HON_CALC_TYPE 1 lowers every case by one more, so the range becomes -2 to 0,
            // matching base_res 0 in getChikakabeJogetanbukinTekinHon.
            if (kabeKijun.HON_CALC_TYPE == 1) sCal.tatekinHonsuKeisu -= 1;

            //'壁間行数毎間隔
            sCal.waritsukeKabedaka = sCal.kabedaka;
            // Top and bottom follow the same rule, except that an empty code, "W" and "BW" all
            // count as not joined. Example: top "G" and bottom "BW" give yokokinHonsuKeisu 0, and
            // with WARI_HANI_TYPE 1 the layout height drops by 0.05.
            switch (M.JOIN_BUI_MOJI_UE.IsNullSpace())
            {
                case "":
                case "W":
                case "BW":
                    switch (M.JOIN_BUI_MOJI_SHITA.IsNullSpace())
                    {
                        case "":
                        case "W":
                        case "BW":
                            sCal.yokokinHonsuKeisu = -1;
                            break;
                        default:
                            sCal.yokokinHonsuKeisu = 0;
                            if (kabeKijun.WARI_HANI_TYPE == 1)
                            {
                                sCal.waritsukeKabedaka -= 0.05m;
                            }
                            break;
                    }
                    break;

                default:
                    switch (M.JOIN_BUI_MOJI_SHITA.IsNullSpace())
                    {
                        case "":
                        case "W":
                        case "BW":
                            sCal.yokokinHonsuKeisu = 0;
                            if (kabeKijun.WARI_HANI_TYPE == 1)
                            {
                                sCal.waritsukeKabedaka -= 0.05m;
                            }
                            break;
                        default:
                            sCal.yokokinHonsuKeisu = 1;
                            if (kabeKijun.WARI_HANI_TYPE == 1)
                            {
                                sCal.waritsukeKabedaka -= 0.05m;
                            }
                            break;
                    }

                    break;
            }
            // The same HON_CALC_TYPE 1 adjustment is applied to the horizontal count factor.
            if (kabeKijun.HON_CALC_TYPE == 1) sCal.yokokinHonsuKeisu -= 1;

            //'近接壁分担金プロパティ設定
            if (CL != null)
            {
                if (System.Convert.ToDecimal(CL.SOTO_L) == 0)
                {
                    sCal.tKabehaba.sotoTanbu = 0;
                }
                else
                {
                    sCal.tKabehaba.sotoTanbu = (decimal)CommonUtility.MRnd20(UCHI_SUNPO_METER_ROUND20 / System.Convert.ToDecimal(CL.SOTO_L));
                }
                sCal.tKabehaba.sotoChuo = UCHI_SUNPO_METER_ROUND20 - ((decimal)sCal.tKabehaba.sotoTanbu * 2);
                sCal.tKabehaba.sotoChuo = (decimal)CommonUtility.MRnd20(sCal.tKabehaba.sotoChuo);

                if (System.Convert.ToDecimal(CL.SOTO_H) == 0)
                {
                    sCal.tKabedaka.sotoTanbu = 0;
                }
                else
                {
                    sCal.tKabedaka.sotoTanbu = (decimal)CommonUtility.MRnd20(sCal.kabedaka / System.Convert.ToDecimal(CL.SOTO_H));
                }
                sCal.tKabedaka.sotoChuo = sCal.kabedaka - ((decimal)sCal.tKabedaka.sotoTanbu * 2);
                sCal.tKabedaka.sotoChuo = (decimal)CommonUtility.MRnd20(sCal.tKabedaka.sotoChuo);

                if (System.Convert.ToDecimal(CL.UCHI_L) == 0)
                {
                    sCal.tKabehaba.uchiTanbu = 0;
                }
                else
                {
                    sCal.tKabehaba.uchiTanbu = (decimal)CommonUtility.MRnd20(UCHI_SUNPO_METER_ROUND20 / System.Convert.ToDecimal(CL.UCHI_L));
                }
                sCal.tKabehaba.uchiChuo = UCHI_SUNPO_METER_ROUND20 - ((decimal)sCal.tKabehaba.uchiTanbu * 2);
                sCal.tKabehaba.uchiChuo = (decimal)CommonUtility.MRnd20(sCal.tKabehaba.uchiChuo);

                if (System.Convert.ToDecimal(CL.UCHI_H) == 0)
                {
                    sCal.tKabedaka.uchiTanbu = 0;
                }
                else
                {
                    sCal.tKabedaka.uchiTanbu = (decimal)CommonUtility.MRnd20(sCal.kabedaka / System.Convert.ToDecimal(CL.UCHI_H));
                }
                sCal.tKabedaka.uchiChuo = sCal.kabedaka - ((decimal)sCal.tKabedaka.uchiTanbu * 2);
                sCal.tKabedaka.uchiChuo = (decimal)CommonUtility.MRnd20(sCal.tKabedaka.uchiChuo);
            }

        }
        /// <summary>
        /// 壁計算用データスリット打設補強上モルタル値取得
        /// </summary>
        private void getCalInitKabeSlitatsu()
        {
            // Each of the two values either takes a fixed thickness from keisanJoken, when its
            // auto type is 0, or derives one from M.KAIDAKA_METER. The derived value is the height
            // in metres times 1000, divided by 100 and truncated to int, then raised to the next
            // multiple of 5. Example: 3.2 gives 32, remainder 2, so 35. An exact 3.5 gives 35 and
            // stays 35. A null fixed thickness ends as 0 through the ?? operator.
            int? iTmp = 0;
            #region 壁計算用データスリット打設補強上モルタル値取得
            if (keisanJoken.SLIT_ATSU_AUTO_CALC_TYPE == 0)
            {
                iTmp = keisanJoken.SLIT_ATSU_AUTO_CALC_ATSU;
            }
            else
            {
                int iRev = (int)((M.KAIDAKA_METER * 1000) / (decimal)100);
                int iRemain = iRev % 5;
                if (1 <= iRemain && iRemain <= 4)
                {
                    iTmp = iRev + (5 - iRemain);
                }
                else
                {
                    iTmp = iRev;
                }
            }
            sCal.iSlitCalcAtsu = iTmp ?? 0;
            #endregion

            #region 壁計算用データスリット打設補強上モルタル値取得（水平構面横）
            // iTmp is reset so the first section's value cannot carry into the second. This
            // section repeats the same rule with the SUIHEI settings.
            iTmp = 0;
            if (keisanJoken.SLIT_ATSU_AUTO_CALC_TYPE_SUIHEI == 0)
            {
                iTmp = keisanJoken.SLIT_ATSU_AUTO_CALC_ATSU_SUIHEI;
            }
            else
            {
                int iRev = (int)((M.KAIDAKA_METER * 1000) / (decimal)100);
                int iRemain = iRev % 5;
                if (1 <= iRemain && iRemain <= 4)
                {
                    iTmp = iRev + (5 - iRemain);
                }
                else
                {
                    iTmp = iRev;
                }
            }
            sCal.iSlitCalcAtsuSuihei = iTmp ?? 0;
            #endregion
        }
        /// <summary>
        /// 壁計算用データ計算メイン
        /// </summary>
        private void calTetsuMain()
        {
            // setCalInitTetsuData must run first, because both calculation paths read the factors,
            // lengths and copied KL inner fields that it sets. A null KL sends the work down the
            // CL path.
            setCalInitTetsuData();
            if (KL != null)
            {
                //壁計算メインブロック
                calTetsuKabe();
            }
            else
            {
                calTetsuChikakabe();
            }
        }

        /// <summary>
        /// 鉄骨用壁計算データ計算（壁）
        /// </summary>
        private void calTetsuKabe()
        {
            //'定着欄 縦 外法
            setTetsuTatekinData();
            //'定着欄 横 
            setTetsuYokokinData();
            //'定着欄 上下
            if (this.KL.SOTO_JOGETAN_KBN.IsNullSpace() != "" || this.KL.UCHI_JOGETAN_KBN.IsNullSpace() != "")
            {
                // Entered only when at least one of the outer or inner top/bottom end codes is
                // non-empty.
                setTetsuJogetanbuData();
            }

            // Called when M.CORNER_KASHO or sCal.sayuNotJoinKeisu is positive. Every later step
            // runs on every call except those under a keisanJoken flag or a positive HABADOME_KEI.
            // calTetsuKabeOther runs last.
            if (M.CORNER_KASHO > 0 || sCal.sayuNotJoinKeisu > 0)
            {
                setTetsuTatehokyokinData();
            }
            setTetsuYokohokyokinData();
            setTetsuSlitTatehokyoData();
            setTetsuSlitYokohokyoData();

            setTetsuSlitSuichokuYokohokyoData();

            setTetsuSlitSuiheibuhokyoData();

            if (keisanJoken.KAIKO_SLIT_HOKYO_CALC_FLG == true)
            {
                setTetsuKaikoMawariSlitData();
            }

            //'幅留材・ｺﾝｸﾘｰﾄｽﾘｯﾄ関連
            if (KL.HABADOME_KEI > 0)
            {
                setTetsuHabadomekinData();
            }

            setTetsuCapkinData();
            setTetsuYukaJoinHokyokinData();
            if (keisanJoken.SLIT_HOKYO_SHUKIN_TEI_MINUS_FLG == true)
            {
                setTetsuSlitSyukinMinusData();
            }
            calTetsuKabeOther();
        }
        /// <summary>
        /// 鉄骨用壁計算関数（壁定着欄数２本数取得 木・"丁"）
        /// </summary>
        private void setTetsuTatekinW()
        {
            // Every setKabeTatekinData call is followed by setKabeYosetsuData for the vertical
            // direction. When bTatekinNaigai is true, only the outer side is processed: code 1, or
            // codes 2 and 3 when a second outer diameter exists. When it is false, the outer side
            // uses 4 or 5 and 6, then the inner side uses 7 or 8 and 9.
            if (sCal.bTatekinNaigai)
            {
                if (KL.SOTO_TATEKIN_KEI_2 == 0)
                {
                    setKabeTatekinData(1);
                    setKabeYosetsuData(TATEYOKO.T);
                }
                else
                {
                    setKabeTatekinData(2);
                    setKabeYosetsuData(TATEYOKO.T);
                    setKabeTatekinData(3);
                    setKabeYosetsuData(TATEYOKO.T);
                }
            }
            else
            {
                if (KL.SOTO_TATEKIN_KEI_2 == 0)
                {
                    setKabeTatekinData(4);
                    setKabeYosetsuData(TATEYOKO.T);
                }
                else
                {
                    setKabeTatekinData(5);
                    setKabeYosetsuData(TATEYOKO.T);
                    setKabeTatekinData(6);
                    setKabeYosetsuData(TATEYOKO.T);
                }
                if (KL.UCHI_TATEKIN_KEI_2 == 0)
                {
                    setKabeTatekinData(7);
                    setKabeYosetsuData(TATEYOKO.T);
                }
                else
                {
                    setKabeTatekinData(8);
                    setKabeYosetsuData(TATEYOKO.T);
                    setKabeTatekinData(9);
                    setKabeYosetsuData(TATEYOKO.T);
                }
            }
        }
        /// <summary>
        /// 鉄骨用壁計算関数（壁定着欄数２本数取得 ".S"）
        /// </summary>
        private void setTetsuTatekinS()
        {
            // Handles only the outer side: code 10 for a single diameter, or codes 11 and 12 when
            // SOTO_TATEKIN_KEI_2 is nonzero. Each is followed by a vertical setKabeYosetsuData
            // call.
            if (KL.SOTO_TATEKIN_KEI_2 == 0)
            {
                setKabeTatekinData(10);
                setKabeYosetsuData(TATEYOKO.T);
            }
            else
            {
                setKabeTatekinData(11);
                setKabeYosetsuData(TATEYOKO.T);
                setKabeTatekinData(12);
                setKabeYosetsuData(TATEYOKO.T);
            }
        }
        /// <summary>
        /// 鉄骨用壁計算関数（壁定着欄数２本数取得 "C型"）
        /// </summary>
        private void setTetsuTatekinT()
        {
            // Same pattern as the S case, using codes 13, or 14 and 15.
            if (KL.SOTO_TATEKIN_KEI_2 == 0)
            {
                setKabeTatekinData(13);
                setKabeYosetsuData(TATEYOKO.T);
            }
            else
            {
                setKabeTatekinData(14);
                setKabeYosetsuData(TATEYOKO.T);
                setKabeTatekinData(15);
                setKabeYosetsuData(TATEYOKO.T);
            }
        }
        /// <summary>
        /// 鉄骨用壁計算データ関数（壁定着欄数２本数取得 木・"丁"、".S"）
        /// </summary>
        private void setTetsuTatekinData()
        {
            // Dispatches on KL.SWT_KBN. Only W, S and T are handled; any other value adds no
            // vertical bar data.
            switch (KL.SWT_KBN.IsNullSpace())
            {
                case "W":
                    setTetsuTatekinW();
                    break;
                case "S":
                    setTetsuTatekinS();
                    break;
                case "T":
                    setTetsuTatekinT();
                    break;
            }
        }

            /// <summary>
            /// 鉄骨用壁計算関数（壁定着欄数縦２本取得 木・"丁"）
            /// </summary>
        private void setTetsuYokokinW()
        {
            // Horizontal counterpart of setTetsuTatekinW, using bYokokinNaigai and the SOTO and
            // UCHI YOKOKIN second diameters. It uses the same codes 1 to 9 with
            // setKabeYokokinData, and calls setKabeYosetsuData for the horizontal direction after
            // each.
            if (sCal.bYokokinNaigai)
            {
                if (KL.SOTO_YOKOKIN_KEI_2 == 0)
                {
                    setKabeYokokinData(1);
                    setKabeYosetsuData(TATEYOKO.Y);
                }
                else
                {
                    setKabeYokokinData(2);
                    setKabeYosetsuData(TATEYOKO.Y);
                    setKabeYokokinData(3);
                    setKabeYosetsuData(TATEYOKO.Y);
                }
            }
            else
            {
                if (KL.SOTO_YOKOKIN_KEI_2 == 0)
                {
                    setKabeYokokinData(4);
                    setKabeYosetsuData(TATEYOKO.Y);
                }
                else
                {
                    setKabeYokokinData(5);
                    setKabeYosetsuData(TATEYOKO.Y);
                    setKabeYokokinData(6);
                    setKabeYosetsuData(TATEYOKO.Y);
                }
                if (KL.UCHI_YOKOKIN_KEI_2 == 0)
                {
                    setKabeYokokinData(7);
                    setKabeYosetsuData(TATEYOKO.Y);
                }
                else
                {
                    setKabeYokokinData(8);
                    setKabeYosetsuData(TATEYOKO.Y);
                    setKabeYokokinData(9);
                    setKabeYosetsuData(TATEYOKO.Y);
                }
            }
        }
        /// <summary>
        /// 鉄骨用壁計算関数（壁定着欄数縦２本取得 ".S"）
        /// </summary>
        private void setTetsuYokokinS()
        {
            // Outer side only: code 10, or codes 11 and 12 when a second outer horizontal diameter
            // exists. Each is followed by a horizontal setKabeYosetsuData call.
            if (KL.SOTO_YOKOKIN_KEI_2 == 0)
            {
                setKabeYokokinData(10);
                setKabeYosetsuData(TATEYOKO.Y);
            }
            else
            {
                setKabeYokokinData(11);
                setKabeYosetsuData(TATEYOKO.Y);
                setKabeYokokinData(12);
                setKabeYosetsuData(TATEYOKO.Y);
            }
        }
    }
}
