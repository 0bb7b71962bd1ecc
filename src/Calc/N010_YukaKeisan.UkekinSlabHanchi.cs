/*
 * Builds reinforcing-bar calculation records for a floor: receiving bars, opening reinforcement
 * bars, and diagonal and tie bars at slab haunches. Each record-building method here takes a
 * record from getYukaKeisanRrecord and fills in the material code, diameter, lengths, anchorage
 * and splice data. It then derives the total length, converted length and quantity through shared
 * helpers and passes the record to SetKeisanRecord. Inputs come from Y, H, the standard values in
 * uYukaKijun and the calculation state in sCal. The part code, floor kind code, void flag and sign
 * in sCal decide whether any record is produced. Derived fields read the fields set before them,
 * so the order of assignments inside each method matters.
 */
using System;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 床計算クラスです。
    /// </summary>
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {

        #region パート別計算

        /// <summary>
        /// 受筋算出処理を行います。
        /// </summary>
        /// <param name="eTknNmId">鉄筋名</param>
        /// <param name="dUchiSunpo">内法寸法</param>
        /// <param name="iRenzoku">連続数</param>
        private void setUkekinSb(eTEKIN_NM eTknNmId, decimal dUchiSunpo, int iRenzoku)
        {
            // Stays 0 unless one of the count tables below sets it, and a 0 count ends the method
            // without writing a record.
            decimal dTknHon = 0;        //鉄筋本数
            string sUkeZaiCd = "";      //受筋材料CD
            int iUkeKei = 0;            //受筋径
            decimal dUkeLen = 0;        //受筋長さ
            UdtKeisan sKeisanRecord;    //計算結果レコード

            //受筋材料CD,径を取得
            switch (sCal.iLstBuiCd) {
                case 2:
                    //入力がなければ基準の値をセット
                    if (CommonUtility.IsNullSpace(Y.UKE_ZAI_CD) == "") {
                        sUkeZaiCd = uYukaKijun.SOBAN_UKE_ZAI_CD;
                    } else {
                        sUkeZaiCd = Y.UKE_ZAI_CD;
                    }

                    iUkeKei = Y.UKE_KEI ?? 0;
                    if (iUkeKei == 0) {
                        iUkeKei = uYukaKijun.SOBAN_UKE_KEI ?? 0;
                    }
                    break;

                // Same fallback as case 2, but using the SLAB standard values.
                case 9:
                    //入力がなければ基準の値をセット
                    if (CommonUtility.IsNullSpace(Y.UKE_ZAI_CD) == "") {
                        sUkeZaiCd = uYukaKijun.SLAB_UKE_ZAI_CD;
                    } else {
                        sUkeZaiCd = Y.UKE_ZAI_CD;
                    }
                    iUkeKei = Y.UKE_KEI ?? 0;
                    if (iUkeKei == 0) {
                        iUkeKei = uYukaKijun.SLAB_UKE_KEI ?? 0;
                    }
                    break;
            }

            //受筋材料または受筋径が指定されていなかったらスキップ
            if (sUkeZaiCd == "" || iUkeKei == 0)
                return;

            // The record is fetched before the length calls because both anchorage helpers take it
            // by ref. They receive this record and can change it.
            sKeisanRecord = getYukaKeisanRrecord();

            //計算
            switch (eTknNmId) {
                case eTEKIN_NM.SU:
                    // UKE_TEI_CALC_TYPE 0 takes the anchorage length from the standard-based
                    // helper and 1 from the input-based helper. Any other value leaves dUkeLen at
                    // 0, yet the record is still written. The only difference from the LU call is
                    // the fourth argument: 1 here, 2 there.
                    switch (uYukaKijun.UKE_TEI_CALC_TYPE) {
                        case 0:
                            //受け主筋定着長計算
                            //基準から
                            dUkeLen = CommonUtility.MRnd20(getCalShukinTeiLen(6, sUkeZaiCd, iUkeKei,
                                                                              1, ref sKeisanRecord));
                            break;
                        case 1:
                            //入力から
                            dUkeLen = CommonUtility.MRnd20(getCalShukinTeiLenUk(6, sUkeZaiCd, iUkeKei,
                                                                                1, ref sKeisanRecord));
                            break;
                    }

                    //受筋本数
                    switch (CommonUtility.IsNullSpace(Y.KATA_SHIJI_KBN)) {
                        case "0":
                        case "3":
                            dTknHon = iRenzoku * 2;
                            break;
                        case "1":
                            dTknHon = 0;
                            break;
                        case "2":
                        case "4":
                        case "5":
                            dTknHon = iRenzoku;
                            break;
                    }
                    break;

                case eTEKIN_NM.LU:
                    switch (uYukaKijun.UKE_TEI_CALC_TYPE) {
                        case 0:
                            //受け肋筋定着長計算
                            //基準から
                            dUkeLen = CommonUtility.MRnd20(getCalShukinTeiLen(6, sUkeZaiCd, iUkeKei,
                                                                              2, ref sKeisanRecord));
                            break;
                        case 1:
                            //入力から
                            dUkeLen = CommonUtility.MRnd20(getCalShukinTeiLenUk(6, sUkeZaiCd, iUkeKei,
                                                                                2, ref sKeisanRecord));
                            break;
                    }

                    //受筋本数
                    switch (CommonUtility.IsNullSpace(Y.KATA_SHIJI_KBN)) {
                        case "0":
                        case "5":
                            dTknHon = iRenzoku * 2;
                            break;
                        case "4":
                            dTknHon = 0;
                            break;
                        case "1":
                        case "2":
                        case "3":
                            dTknHon = iRenzoku;
                            break;
                    }
                    break;
            }

            //受筋が算出されなかったらスキップ
            if (dTknHon == 0)
                return;

            sKeisanRecord.BUZAI_CD = 3;

            // When TANCHO_GYAKU_SHIJI is 1, the name lookup uses the fixed indices 23 for LU and
            // 24 for SU instead of the enum's own numeric value.
            if (CommonUtility.IsNullSpace(H.TANCHO_GYAKU_SHIJI) == "1") {
                switch (eTknNmId) {
                    case eTEKIN_NM.LU:
                        sKeisanRecord.TEKIN_NM = getTekinName(23);
                        break;
                    case eTEKIN_NM.SU:
                        sKeisanRecord.TEKIN_NM = getTekinName(24);
                        break;
                }
            } else {
                sKeisanRecord.TEKIN_NM = getTekinName((int)eTknNmId);
            }

            sKeisanRecord.ZAI_CD = sUkeZaiCd;
            sKeisanRecord.TEKIN_KEI = iUkeKei;

            sKeisanRecord.TEI_LEN = dUkeLen;
            // TEKIN_LEN is the MRnd20-rounded inner dimension and is still unsigned at this point;
            // the sign is applied further down.
            sKeisanRecord.TEKIN_LEN = CommonUtility.MRnd20(dUchiSunpo);
            sKeisanRecord.TEKIN_KASHO = sCal.iKashoNot0;
            // The splice count is computed from the partly filled record, so material, diameter,
            // anchorage and bar length must already be set.
            sKeisanRecord.TGT_KASHO = getCalTetsuUkeTgtKasho(eTknNmId, dUchiSunpo, iRenzoku, sKeisanRecord);
            decimal keisanTgtLen = 0;
            // A splice length is looked up only when there is at least one splice, using the
            // upper-splice target for the part code. Part codes other than 2 and 9 have already
            // returned, so the default branch only leaves 0.
            if (sKeisanRecord.TGT_KASHO > 0) {
                switch (sCal.iLstBuiCd) {
                    case 2:
                        keisanTgtLen = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_TGT, sCal.sLstConkyoCd, sKeisanRecord.ZAI_CD,
                                                                       sKeisanRecord.TEKIN_KEI);
                        break;
                    case 9:
                        keisanTgtLen = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_TGT, sCal.sLstConkyoCd, sKeisanRecord.ZAI_CD,
                                                                       sKeisanRecord.TEKIN_KEI);
                        break;

                    default:
                        break;
                }
            }
            sKeisanRecord.TGT_LEN = keisanTgtLen;

            //計算（鉄筋合計長ｔ）
            sKeisanRecord.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(sKeisanRecord);
            sKeisanRecord.TEKIN_BAISU = 1;
            sKeisanRecord.TEKIN_HON = (int)dTknHon;

            string SwitchYukaShuKbn = CommonUtility.IsNullSpace(Y.SWE_KBN);
            // Only for floor kind 5 do the SWE_KBN values S and E force PC codes 1 and 3. Every
            // other case copies the current sCal codes.
            if (sCal.sLstYukaShuKbn == "5") {
                if (SwitchYukaShuKbn == "S" || SwitchYukaShuKbn == "E") {
                    sKeisanRecord.PC_KBN_CD = "1";
                    sKeisanRecord.PC_KBN_CD_SUB = "3";
                } else {
                    sKeisanRecord.PC_KBN_CD = sCal.sPc;
                    sKeisanRecord.PC_KBN_CD_SUB = sCal.sPcsb;
                }
            } else {
                sKeisanRecord.PC_KBN_CD = sCal.sPc;
                sKeisanRecord.PC_KBN_CD_SUB = sCal.sPcsb;
            }

            // Multiplying by iSign makes both lengths negative when the sign is negative. The
            // converted length and quantity are computed afterwards, so they are derived from the
            // signed total.
            sKeisanRecord.TEKIN_TOTAL_LEN = sKeisanRecord.TEKIN_TOTAL_LEN * sCal.iSign;
            sKeisanRecord.TEKIN_LEN = sKeisanRecord.TEKIN_LEN * sCal.iSign;
            sKeisanRecord.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(sKeisanRecord.TEKIN_TOTAL_LEN);
            sKeisanRecord.TEKIN_SURYO = SetCalcTekinSuryo(sKeisanRecord);
            sKeisanRecord.TEKIN_JURYO = 0;

            SetKeisanRecord(sKeisanRecord);
        }

        /// <summary>
        /// Emits opening reinforcement records only when sCal.iSign is negative, and never for
        /// floor kind 5 when intRcPc is 1. The X direction, Y direction and diagonal are each
        /// emitted only when their count is above 0. X and Y use their inner dimension, rounded by
        /// MRnd20, as the bar length; the diagonal is passed a length of 0.
        /// </summary>
        private void setKaikoHokyokinData(int intRcPc)
        {
            if (sCal.iSign < 0) {
                if (sCal.sLstYukaShuKbn == "5" && intRcPc == 1) {
                    return;
                }

                if ((H.KAIKO_HOKYO_HON_X > 0)) {
                    setKaikoHokyokinSb(H.KAIKO_HOKYO_HON_X, CommonUtility.MRnd20(H.UCHI_SUNPO_X_METER));
                }

                if ((H.KAIKO_HOKYO_HON_Y > 0)) {
                    setKaikoHokyokinSb(H.KAIKO_HOKYO_HON_Y, CommonUtility.MRnd20(H.UCHI_SUNPO_Y_METER));
                }

                if ((H.KAIKO_HOKYO_NANA > 0)) {
                    setKaikoHokyokinSb(H.KAIKO_HOKYO_NANA, 0);
                }
            }
        }

        /// <summary>
        /// 開口補強筋算出処理を行います。
        /// </summary>
        /// <param name="iHon">本数</param>
        /// <param name="dTknLen">長さ</param>
        private void setKaikoHokyokinSb(int? iHon, decimal dTknLen) {
            // A null diameter becomes 0 and is still written to the record and used in the
            // lookups.
            int iTknKei = H.KAIKO_KEI ?? 0;

            var SYUKEISAN = getYukaKeisanRrecord();
            SYUKEISAN.BUZAI_CD = 3;
            SYUKEISAN.TEKIN_NM = getTekinName(26);

            // A blank material input falls back to the material that GetTekinKeiBetsuZaishu
            // returns for the current concrete code and this diameter.
            var strTknZai = CommonUtility.IsNullSpace(H.KAIKO_ZAI_CD);
            if (strTknZai == "") {
                strTknZai = this.GetTekinKeiBetsuZaishu(
                    this.sCal.sLstConkyoCd,
                    iTknKei);
            }

            SYUKEISAN.ZAI_CD = strTknZai;
            SYUKEISAN.TEKIN_KEI = iTknKei;
            SYUKEISAN.TEKIN_LEN = dTknLen;
            // Both ends get the same opening-anchorage length, so TEI_LEN is twice the looked-up
            // value.
            SYUKEISAN.HIDARI_TEI_LEN = getYukaTeichakuTsugiteNagasa(eTEI_TGT.KAIKO_TEI, sCal.sLstConkyoCd, SYUKEISAN.ZAI_CD, iTknKei);
            SYUKEISAN.MIGI_TEI_LEN = SYUKEISAN.HIDARI_TEI_LEN;
            SYUKEISAN.TEI_LEN = SYUKEISAN.HIDARI_TEI_LEN + SYUKEISAN.MIGI_TEI_LEN;
            SYUKEISAN.TEKIN_HON = iHon ?? 0;
            // TEKIN_KASHO is fixed at 1 here, and sCal.iKashoNot0 goes into TEKIN_BAISU instead.
            // The receiving-bar and haunch-diagonal records do the opposite: they put it in
            // TEKIN_KASHO and set TEKIN_BAISU to 1.
            SYUKEISAN.TEKIN_KASHO = 1;
            // The splice count is derived from the record as filled so far. A null or 0 count
            // gives a splice length of 0 without a lookup.
            SYUKEISAN.TGT_KASHO = CalTsugiteKashoResult(SYUKEISAN);
            SYUKEISAN.TGT_LEN = ((SYUKEISAN.TGT_KASHO ?? 0) > 0
                ? getYukaTeichakuTsugiteNagasa(eTEI_TGT.KAIKO_TGT, sCal.sLstConkyoCd, SYUKEISAN.ZAI_CD, iTknKei) : 0);
            SYUKEISAN.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(SYUKEISAN);
            SYUKEISAN.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(SYUKEISAN.TEKIN_TOTAL_LEN);

            // TEKIN_BAISU is still unset when the total and converted lengths are derived, but it
            // is set before the quantity is derived.
            SYUKEISAN.TEKIN_BAISU = sCal.iKashoNot0;
            SYUKEISAN.TEKIN_SURYO = SetCalcTekinSuryo(SYUKEISAN);
            SYUKEISAN.TEKIN_JURYO = 0;
            SYUKEISAN.PC_KBN_CD = sCal.sPc;
            SYUKEISAN.PC_KBN_CD_SUB = sCal.sPcsb;

            SetKeisanRecord(SYUKEISAN);
        }

        //<summary>スラブハンチ斜め筋データ出力サブ</summary>
        private void setSlabHanchiNanamekinData()
        {
            // Haunch diagonal bars are produced only for non-void floors with a positive sign and
            // floor kind 1 or 7. The short side (name 65) and long side (name 66) are handled
            // independently, each only when its first diameter is above 0.
            if (!sCal.bVoidFlg) {
                if ((sCal.iSign > 0)) {
                    if (sCal.sLstYukaShuKbn == "1" || sCal.sLstYukaShuKbn == "7") {
                        if ((Y.TANPEN_HANCHI_SHAKIN_KEI_1 > 0))
                        {
                            string sTknNm = getTekinName(65);

                            // With a single diameter, one record carries the whole count. The
                            // count call passes the short inner dimension, the long-side haunch
                            // length and the short-side pitch.
                            if ((Y.TANPEN_HANCHI_SHAKIN_KEI_2 == 0))
                            {
                                decimal dTknTniLen = getCalHanchiNanamekinTekinLen(Y.TANPEN_HANCHI_KEIJO_KBN, Y.TANPEN_HANCHI_SEI_METER,
                                                              Y.TANPEN_HANCHI_LEN_METER);
                                int iHon = getCalHanchiNanamekinHon(eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径, sCal.dUchiTanpen,
                                                               Y.CHOHEN_HANCHI_LEN_METER, Y.TANPEN_HANCHI_SHAKIN_PITCH_METER);
                                setSlabHanchiNanamekinSb(sTknNm, Y.TANPEN_HANCHI_SHAKIN_ZAI_CD_1,
                                                         Y.TANPEN_HANCHI_SHAKIN_KEI_1, sCal.dUchiTanpen, iHon, dTknTniLen);
                            } else {
                                // The bar length depends only on the haunch shape, height and
                                // length, not on the diameter. So it is computed once and shared
                                // by both records.
                                decimal dTknTniLen = getCalHanchiNanamekinTekinLen(Y.TANPEN_HANCHI_KEIJO_KBN, Y.TANPEN_HANCHI_SEI_METER, Y.TANPEN_HANCHI_LEN_METER);

                                // With two diameters, the larger one always receives the 大径 count
                                // and the smaller one the 小径 count. When KEI_1 is larger, material
                                // and diameter 1 go with 大径; otherwise, including equal diameters,
                                // set 2 does. The 大径 record is written first.
                                if (Y.TANPEN_HANCHI_SHAKIN_KEI_1 > Y.TANPEN_HANCHI_SHAKIN_KEI_2) {
                                    int iHon = getCalHanchiNanamekinHon(eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, sCal.dUchiTanpen,
                                                                   Y.CHOHEN_HANCHI_LEN_METER, Y.TANPEN_HANCHI_SHAKIN_PITCH_METER);
                                    setSlabHanchiNanamekinSb(sTknNm, Y.TANPEN_HANCHI_SHAKIN_ZAI_CD_1,
                                                             Y.TANPEN_HANCHI_SHAKIN_KEI_1, sCal.dUchiTanpen, iHon, dTknTniLen);

                                    iHon = getCalHanchiNanamekinHon(eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, sCal.dUchiTanpen,
                                                               Y.CHOHEN_HANCHI_LEN_METER, Y.TANPEN_HANCHI_SHAKIN_PITCH_METER);
                                    setSlabHanchiNanamekinSb(sTknNm, Y.TANPEN_HANCHI_SHAKIN_ZAI_CD_2,
                                                             Y.TANPEN_HANCHI_SHAKIN_KEI_2, sCal.dUchiTanpen, iHon, dTknTniLen);
                                } else {
                                    int iHon = getCalHanchiNanamekinHon(eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, sCal.dUchiTanpen,
                                                                   Y.CHOHEN_HANCHI_LEN_METER, Y.TANPEN_HANCHI_SHAKIN_PITCH_METER);
                                    setSlabHanchiNanamekinSb(sTknNm, Y.TANPEN_HANCHI_SHAKIN_ZAI_CD_2,
                                                             Y.TANPEN_HANCHI_SHAKIN_KEI_2, sCal.dUchiTanpen, iHon, dTknTniLen);

                                    iHon = getCalHanchiNanamekinHon(eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, sCal.dUchiTanpen,
                                                               Y.CHOHEN_HANCHI_LEN_METER, Y.TANPEN_HANCHI_SHAKIN_PITCH_METER);
                                    setSlabHanchiNanamekinSb(sTknNm, Y.TANPEN_HANCHI_SHAKIN_ZAI_CD_1,
                                                             Y.TANPEN_HANCHI_SHAKIN_KEI_1, sCal.dUchiTanpen, iHon, dTknTniLen);
                                }
                            }
                        }

                        // The long side mirrors the short side, using the long inner dimension,
                        // the short-side haunch length and the long-side pitch.
                        if ((Y.CHOHEN_HANCHI_SHAKIN_KEI_1 > 0)) {
                            string sTknNm = getTekinName(66);

                            if (Y.CHOHEN_HANCHI_SHAKIN_KEI_2 == 0) {
                                decimal	dTknTniLen = getCalHanchiNanamekinTekinLen(Y.CHOHEN_HANCHI_KEIJO_KBN, Y.CHOHEN_HANCHI_SEI_METER, Y.CHOHEN_HANCHI_LEN_METER);
                                int	iHon = getCalHanchiNanamekinHon(eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径, sCal.dUchiChohen,
                                                             Y.TANPEN_HANCHI_LEN_METER, Y.CHOHEN_HANCHI_SHAKIN_PITCH_METER);
                                setSlabHanchiNanamekinSb(sTknNm, Y.CHOHEN_HANCHI_SHAKIN_ZAI_CD_1,
                                                         Y.CHOHEN_HANCHI_SHAKIN_KEI_1, sCal.dUchiChohen, iHon, dTknTniLen);
                            } else {
                                decimal	dTknTniLen = getCalHanchiNanamekinTekinLen(Y.CHOHEN_HANCHI_KEIJO_KBN, Y.CHOHEN_HANCHI_SEI_METER, Y.CHOHEN_HANCHI_LEN_METER);

                                if (Y.CHOHEN_HANCHI_SHAKIN_KEI_1 > Y.CHOHEN_HANCHI_SHAKIN_KEI_2) {
                                    int iHon = getCalHanchiNanamekinHon(eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, sCal.dUchiChohen,
                                                                   Y.TANPEN_HANCHI_LEN_METER, Y.CHOHEN_HANCHI_SHAKIN_PITCH_METER);
                                    setSlabHanchiNanamekinSb(sTknNm, Y.CHOHEN_HANCHI_SHAKIN_ZAI_CD_1,
                                                             Y.CHOHEN_HANCHI_SHAKIN_KEI_1, sCal.dUchiChohen, iHon, dTknTniLen);

                                    iHon = getCalHanchiNanamekinHon(eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, sCal.dUchiChohen,
                                                               Y.TANPEN_HANCHI_LEN_METER, Y.CHOHEN_HANCHI_SHAKIN_PITCH_METER);
                                    setSlabHanchiNanamekinSb(sTknNm, Y.CHOHEN_HANCHI_SHAKIN_ZAI_CD_2,
                                                             Y.CHOHEN_HANCHI_SHAKIN_KEI_2, sCal.dUchiChohen, iHon, dTknTniLen);
                                } else {
                                    int iHon = getCalHanchiNanamekinHon(eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, sCal.dUchiChohen,
                                                                   Y.TANPEN_HANCHI_LEN_METER, Y.CHOHEN_HANCHI_SHAKIN_PITCH_METER);
                                    setSlabHanchiNanamekinSb(sTknNm, Y.CHOHEN_HANCHI_SHAKIN_ZAI_CD_2,
                                                             Y.CHOHEN_HANCHI_SHAKIN_KEI_2, sCal.dUchiChohen, iHon, dTknTniLen);

                                    iHon = getCalHanchiNanamekinHon(eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, sCal.dUchiChohen,
                                                               Y.TANPEN_HANCHI_LEN_METER, Y.CHOHEN_HANCHI_SHAKIN_PITCH_METER);
                                    setSlabHanchiNanamekinSb(sTknNm, Y.CHOHEN_HANCHI_SHAKIN_ZAI_CD_1,
                                                             Y.CHOHEN_HANCHI_SHAKIN_KEI_1, sCal.dUchiChohen, iHon, dTknTniLen);
                                }
                            }
                        }
                    }
                }
            }
        }

        //<summary>スラブハンチ斜め筋算出処理</summary>
        private void setSlabHanchiNanamekinSb(string sTknNm, string sZai, int? iKei, decimal dUchi, int? iHon, decimal dTekinLen)
        {
            // Null count and diameter become 0, so the record and the anchorage lookups, which
            // take an int diameter, always get a value.
            if ((iHon == null))
                iHon = 0;
            if ((iKei == null))
                iKei = 0;

            UdtKeisan tKeisanRecord = getYukaKeisanRrecord();
            tKeisanRecord.BUZAI_CD = 3;
            tKeisanRecord.TEKIN_NM = sTknNm;
            tKeisanRecord.ZAI_CD = sZai;
            tKeisanRecord.TEKIN_KEI = iKei;
            tKeisanRecord.TEKIN_LEN = dTekinLen;
            // Left and right anchorage come from separate lookups and are summed into TEI_LEN.
            // Splice length and count are fixed at 0 for these bars.
            tKeisanRecord.HIDARI_TEI_LEN = getCalHanchiNanamekinTeiLenL(sZai, (int)iKei);
            tKeisanRecord.MIGI_TEI_LEN = getCalHanchiNanamekinTeiLenR(sZai, (int)iKei);

            tKeisanRecord.TEI_LEN = tKeisanRecord.HIDARI_TEI_LEN + tKeisanRecord.MIGI_TEI_LEN;
            tKeisanRecord.TGT_LEN = 0;
            tKeisanRecord.TGT_KASHO = 0;
            // Total and converted lengths are derived before TEKIN_HON, TEKIN_KASHO and
            // TEKIN_BAISU are set; the quantity is derived after them.
            tKeisanRecord.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(tKeisanRecord);
            tKeisanRecord.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(tKeisanRecord.TEKIN_TOTAL_LEN);
            tKeisanRecord.TEKIN_HON = iHon;
            tKeisanRecord.TEKIN_KASHO = sCal.iKashoNot0;
            tKeisanRecord.TEKIN_BAISU = 1;
            tKeisanRecord.TEKIN_SURYO = SetCalcTekinSuryo(tKeisanRecord);
            tKeisanRecord.TEKIN_JURYO = 0;
            // PC codes are fixed at 0 here, instead of copying the sCal values as the other
            // records do.
            tKeisanRecord.PC_KBN_CD = "0";
            tKeisanRecord.PC_KBN_CD_SUB = "0";

            SetKeisanRecord(tKeisanRecord);
        }

        /// <summary>スラブハンチ斜め筋本数取得</summary>
        private int getSlbHanchiNanamekinHon(eTEKIN_KEI eTknShu, eTEKIN_KEI eTknDs, decimal dUchi, decimal dTNag, decimal dPit)
        {
            // Counts spaces as the inner length minus the haunch length at both ends, divided by
            // the pitch, and returns twice the resulting bar count. A zero pitch throws
            // DivideByZeroException. An unknown eTknShu returns 0.
            int iHon = 0;

            switch (eTknShu) {
                case (eTEKIN_KEI.径が1種類):
                    // One diameter adds 1 to the rounded space count. Example: dUchi 5.0, dTNag
                    // 0.5 and dPit 0.2 give 4.0 / 0.2 = 20 spaces, so 21 bars, and the method
                    // returns 42.
                    iHon = (int)CommonUtility.M_Round(((dUchi - dTNag * 2) / dPit), 0, 1) + 1;
                    break;
                case (eTEKIN_KEI.径が2種類):
                    switch (eTknDs) {
                        case (eTEKIN_KEI.大径):
                            {
                                decimal dKazu = CommonUtility.M_Round(((dUchi - dTNag * 2) / dPit), 0, 1);
                                iHon = (int)CommonUtility.M_Round(dKazu / 2, 0, 1);
                            }
                            break;
                        case (eTEKIN_KEI.小径):
                            {
                                decimal dKazu = CommonUtility.M_Round(((dUchi - dTNag * 2) / dPit), 0, 1);
                                // The small-diameter half differs from the large-diameter half
                                // only in the last M_Round argument (2 instead of 1). An even
                                // space count such as 20 gives 10 for each half, so each call
                                // returns 20.
                                iHon = (int)CommonUtility.M_Round(dKazu / 2, 0, 2);
                            }
                            break;
                    }
                    break;
            }
            // Doubled on return in every case.
            return iHon * 2;
        }

        /// <summary>スラブハンチ斜め筋鉄筋単位長さ取得</summary>
        private decimal getSlabHanchiNanamekinTekinLen(string sType, decimal dTSei, decimal dTNag)
        {
            // Type code 2 adds the height and the length. Any other code, blank included, takes
            // the straight diagonal through double arithmetic. Example: height 0.3 and length 0.4
            // give sqrt(0.09 + 0.16) = 0.5 before MRnd20 rounding, against 0.7 for type 2.
            decimal dLen = 0;

            if (CommonUtility.IsNullSpace(sType) == "2") {
                dLen = CommonUtility.MRnd20(dTSei + dTNag);
            } else {
                double dKasanN = Math.Pow((double)dTSei, 2) + Math.Pow((double)dTNag, 2);
                dLen = CommonUtility.MRnd20((decimal)Math.Sqrt(dKasanN));
            }
            return dLen;
        }

        //<summary>スラブハンチつなぎ筋データ出力サブ</summary>
        private void setSlabHanchiTunagikinData()
        {
            // Tie bars use the same gate as the diagonal bars: non-void, positive sign, floor kind
            // 1 or 7. The short side uses name 67 and the long side name 68. Counts come straight
            // from the input HON fields, and no diameters are compared. With a second diameter,
            // set 1 is always written before set 2.
            if (!sCal.bVoidFlg) {
                if ((sCal.iSign > 0)) {
                    if (sCal.sLstYukaShuKbn == "1" || sCal.sLstYukaShuKbn == "7") {
                        if ((Y.TANPEN_HANCHI_TSUNAGI_KEI_1 > 0)) {
                            string sTknNm = getTekinName(67);

                            if (Y.TANPEN_HANCHI_TSUNAGI_KEI_2 == 0) {
                                setSlabHanchiTunagikinSb(sTknNm, Y.TANPEN_HANCHI_TSUNAGI_ZAI_CD_1, Y.TANPEN_HANCHI_TSUNAGI_KEI_1,
                                                         sCal.dUchiTanpen, Y.TANPEN_HANCHI_TSUNAGI_HON_1);
                            } else {
                                setSlabHanchiTunagikinSb(sTknNm, Y.TANPEN_HANCHI_TSUNAGI_ZAI_CD_1, Y.TANPEN_HANCHI_TSUNAGI_KEI_1,
                                                         sCal.dUchiTanpen, Y.TANPEN_HANCHI_TSUNAGI_HON_1);

                                setSlabHanchiTunagikinSb(sTknNm, Y.TANPEN_HANCHI_TSUNAGI_ZAI_CD_2, Y.TANPEN_HANCHI_TSUNAGI_KEI_2,
                                                         sCal.dUchiTanpen, Y.TANPEN_HANCHI_TSUNAGI_HON_2);
                            }
                        }

                        if ((Y.CHOHEN_HANCHI_TSUNAGI_KEI_1 > 0))
                        {
                            string sTknNm = getTekinName(68);

                            if (Y.CHOHEN_HANCHI_TSUNAGI_KEI_2 == 0)
                            {
                                setSlabHanchiTunagikinSb(sTknNm, Y.CHOHEN_HANCHI_TSUNAGI_ZAI_CD_1, Y.CHOHEN_HANCHI_TSUNAGI_KEI_1,
                                                         sCal.dUchiChohen, Y.CHOHEN_HANCHI_TSUNAGI_HON_1);
                            }
                            else
                            {
                                setSlabHanchiTunagikinSb(sTknNm, Y.CHOHEN_HANCHI_TSUNAGI_ZAI_CD_1, Y.CHOHEN_HANCHI_TSUNAGI_KEI_1,
                                                         sCal.dUchiChohen, Y.CHOHEN_HANCHI_TSUNAGI_HON_1);

                                setSlabHanchiTunagikinSb(sTknNm, Y.CHOHEN_HANCHI_TSUNAGI_ZAI_CD_2, Y.CHOHEN_HANCHI_TSUNAGI_KEI_2,
                                                         sCal.dUchiChohen, Y.CHOHEN_HANCHI_TSUNAGI_HON_2);
                            }
                        }
                    }
                }
            }
        }


        #endregion
    }
}
