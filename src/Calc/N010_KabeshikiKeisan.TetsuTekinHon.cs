/*
 * Computes bar counts and target lengths for wall reinforcement, and writes calculation records
 * for vertical main bars and spacer bars. The count helpers take a length from the shared
 * calculation state (sCal, sCal2), a pitch and a correction count. Most of them pass these to
 * getCalTetsuKyotsuTekinHon, which picks a rounding pattern by bar type. When TEKIN_KEISOKU_FLG is
 * true, calTetsuKabeKigoData dispatches on KL.SWT_KBN to per-structure routines that choose
 * material, diameter, count and TEKIN_KASHO. setCalTetsuTateShukinDataSb1 then fills a calculation
 * record, derives its anchorage, joint and total values in a fixed order, stores it and writes
 * welding data. The methods read the shared fields KL, H, T, sCal, sCal2, uKabekijun and
 * bukenGaiyo, so those must be populated before any of them runs.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 壁式計算クラス
    /// </summary>
    public partial class N010_KabeshikiKeisan : N000_KeisanKyotsu
    {
        #region 当計算用
        /// <summary>
        /// Returns a target length chosen by H.HOKYO_CALC_KBN: "1" takes a fixed anchorage/joint
        /// length from getKbshikiTeichakuTsugiteNagasa, with the table picked by KL.TAIKB_KBN,
        /// while "" evaluates the expression in H.HOKYO_TGT_LEN_SHIKI with the concrete code
        /// sCal.sConKCd. Any other flag, or any TAIKB_KBN other than "" or "T", leaves the result
        /// at 0, so a caller cannot tell an unrecognized code from a genuine zero length.
        /// </summary>
        private decimal getCalTetsuHkkinTgtLen(string sZai, int? iKei)
        {
            // 配筋タグ対象
            var dHkknTgtLen = (decimal)0;

            switch (H.HOKYO_CALC_KBN.IsNullSpace())
            {
                case "1":
                    switch (KL.TAIKB_KBN.IsNullSpace())
                    {
                        case "":
                            // 普通壁配筋　配筋先長さ
                            dHkknTgtLen = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.FUTSU_HOKYO_TGT, sZai, iKei);
                            break;
                        case "T":
                            // 耐震壁配筋　配筋先長さ
                            dHkknTgtLen = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.TAIKB_HOKYO_TGT, sZai, iKei);
                            break;
                    }
                    break;
                // An empty flag switches from the fixed tables to a per-wall expression evaluated
                // with the given material and diameter.
                case "":
                    // 壁配筋　配筋先長さ式
                    dHkknTgtLen = CalTeichakuTsugiteNagasaShiki(H.HOKYO_TGT_LEN_SHIKI, sCal.sConKCd, sZai, iKei);
                    break;
                default:
                    // 配筋計算フラグ異常
                    break;
            }

            return dHkknTgtLen;
        }
        /// <summary>
        ///処　理：その他（鉄筋の本数を取得）
        /// </summary>
        /// <param name="intType"></param>
        /// <param name="dW_TW"></param>
        /// <param name="dPit"></param>
        /// <param name="iHosei"></param>
        /// <returns></returns>
        private int getCalTetsuKyotsuTekinHon(int intType, decimal dW_TW, decimal dPit, int iHosei)
        {
            // Shared bar-count formula: divides the length by the pitch (or double pitch), rounds
            // with M_Round(0, 1) and adds the correction iHosei, except for the lower tier.
            var iTekinHon = 0;
            // A zero pitch returns 0 before any division, so a missing pitch yields no bars
            // instead of a DivideByZeroException from decimal division.
            if (dPit == 0) return iTekinHon;

            // Type codes not listed below fall through and return 0.
            switch (intType)
            {
                // Rounds the number of double-pitch spaces and then doubles it, so the count
                // before correction is always even: length 3.2 and pitch 0.2 give 3.2 / 0.4 = 8,
                // times 2 = 16, plus iHosei.
                case (int)eTKN_TYPE.TATEKIN_TEKIN_HON:
                    iTekinHon =
                        (int)((dW_TW / (dPit * 2)).M_Round(0, 1) * 2) +
                        iHosei;
                    break;
                // One bar per pitch over the whole length: 3.2 / 0.2 = 16, plus iHosei.
                case (int)eTKN_TYPE.YOKOKIN_TEN_SHITA_SENBUN:
                    iTekinHon = (int)((dW_TW / dPit).M_Round(0, 1)) + iHosei;
                    break;
                // Upper tier of a two-tier layout counts at double pitch, 3.2 / 0.4 = 8, and is
                // the only tier that receives iHosei.
                case (int)eTKN_TYPE.YOKOKIN_UE_KAIRO:
                    iTekinHon = (int)((dW_TW / (dPit * 2)).M_Round(0, 1)) + iHosei;
                    break;
                // Lower tier uses the same double-pitch count without iHosei, so upper plus lower
                // (8 + iHosei + 8) equals the single-tier 16 + iHosei when the quotient divides
                // evenly.
                case (int)eTKN_TYPE.YOKOKIN_SHITA_KAIRO:
                    iTekinHon = (int)((dW_TW / (dPit * 2)).M_Round(0, 1));
                    break;
            }
            return iTekinHon;
        }
        /// <summary>
        /// 縦筋 本数（点7.1－部分引き）　本数算出
        /// </summary>
        /// <param name="intType"></param>
        /// <param name="dPit"></param>
        /// <returns></returns>
        private int getCalTetsuTatekinTekinHon(int intType, decimal dPit)
        {
            // Counts vertical bars across the wall width sCal.dKabehaba with correction
            // sCal.iHosei2; the type code selects the pattern in getCalTetsuKyotsuTekinHon.
            var iTekinHon = 0;
            if (dPit == 0) return iTekinHon;

            // When uKabekijun.WARI_HANI_TYPE is 1, the width is shortened by 0.05 before dividing,
            // which can change the rounded count near a boundary; any other value uses the full
            // width.
            decimal dTmpWTW;
            //    '補正有り？
            if (uKabekijun.WARI_HANI_TYPE == 1)
            {
                //       ''帳面補正
                dTmpWTW = sCal.dKabehaba - (decimal)0.05;
            }
            else
            {
                dTmpWTW = sCal.dKabehaba;
            }
            //    '本数計算 
            iTekinHon = getCalTetsuKyotsuTekinHon(intType, dTmpWTW, dPit, sCal.iHosei2);

            return iTekinHon;
        }
        /// <summary>
        /// 横筋 本数（巾－部分引き）   本数算出
        /// </summary>
        /// <param name="dPit"></param>
        /// <returns></returns>
        private int getCalTetsuYokokinTekinHon(int intType, decimal dPit)
        {
            // Same as the vertical count, but it measures sCal2.dTKaidakaM and uses the correction
            // sCal.iTekinHonsuHosei instead of sCal.iHosei2.
            var iTekinHon = 0;
            if (dPit == 0) return iTekinHon;

            // The same 0.05 reduction applies only when WARI_HANI_TYPE is 1.
            decimal dTmpWTW;
            //    '補正有り？
            if (uKabekijun.WARI_HANI_TYPE == 1)
            {
                //       ''帳面補正
                dTmpWTW = sCal2.dTKaidakaM - (decimal)0.05;
            }
            else
            {
                dTmpWTW = sCal2.dTKaidakaM;
            }
            //    '本数計算
            iTekinHon = getCalTetsuKyotsuTekinHon(intType, dTmpWTW, dPit, sCal.iTekinHonsuHosei);

            return iTekinHon;
        }
        /// <summary>
        /// 縦筋 本数（開口－幅）
        /// </summary>
        /// <param name="intType"></param>
        /// <param name="dPit"></param>
        /// <returns></returns>
        private int getCalTetsuTateguKaikoTatekinTekinHon(int intType, decimal dPit)
        {
            // Counts vertical bars across the opening width sCal.dKaikohabaW; unlike the
            // wall-width count, there is no 0.05 reduction and no local zero-pitch check, and the
            // shared helper returns 0 for a zero pitch.
            int iTekinHon = 0;

            var dTmpWTW = sCal.dKaikohabaW;

            // 本数計算
            iTekinHon = getCalTetsuKyotsuTekinHon(intType, dTmpWTW, dPit, sCal.iTekinHonsuHosei);

            return iTekinHon;
        }
        /// <summary>
        /// 横筋 本数（開口－高）
        /// </summary>
        /// <param name="intType"></param>
        /// <param name="dPit"></param>
        /// <returns></returns>
        private int getCalTetsuTateguKaikoYokokinTekinHon(int intType, decimal dPit)
        {
            // Uses the opening height sCal.dKaikodakaH unreduced, with the same correction
            // sCal.iTekinHonsuHosei.
            return getCalTetsuKyotsuTekinHon(intType, sCal.dKaikodakaH, dPit, sCal.iTekinHonsuHosei);
        }
        /// <summary>
        /// 処　理：金さし（鉄筋の本数を取得）
        /// <para>戻り値：</para>
        /// </summary>
        /// <param name="eKnz"></param>
        /// <param name="iType"></param>
        /// <param name="dPit">ピッチ</param>
        /// <returns></returns>
        private int getCalTetsuKanzashikinTekinHon(eKNZ_TYPE eKnz, int iType, decimal dPit)
        {
            // Spacer-bar count: the length is the opening height for 開口 or sCal2.dTKaidakaM for
            // 横筋補正, and any other kind returns 0 before counting.
            var iTekinHon = 0;
            decimal dTmpWTW = 0;

            //* 対象長さの算出 *//
            switch (eKnz)
            {
                case eKNZ_TYPE.開口:
                    dTmpWTW = sCal.dKaikodakaH;
                    break;
                case eKNZ_TYPE.横筋補正:
                    dTmpWTW = sCal2.dTKaidakaM;
                    break;
                default:
                    return iTekinHon;
            }
            //    '本数計算
            switch (iType)
            {
                // Patterns 1 and 2 add the correction before doubling, so a correction of 1 adds 2
                // bars; pattern 3 counts at double pitch with no correction, and any other iType
                // returns 0.
                case 1:
                    iTekinHon = (CalTekinHonsu(dTmpWTW, dPit) + sCal.iTekinHonsuHosei) * 2;
                    break;
                case 2:
                    iTekinHon = (CalTekinHonsu(dTmpWTW, dPit * 2) + sCal.iTekinHonsuHosei) * 2;
                    break;
                case 3:
                    iTekinHon = CalTekinHonsu(dTmpWTW, dPit * 2) * 2;
                    break;
            }
            return iTekinHon;
        }
        /// <summary>
        /// 横筋 本数（巾－補正）
        /// </summary>
        /// <param name="intType"></param>
        /// <param name="dPit"></param>
        /// <returns></returns>
        private int getCalTetsuYokokinGenTekinHon(int intType, decimal dPit)
        {
            // Like getCalTetsuYokokinTekinHon, but it always uses the full sCal2.dTKaidakaM and
            // ignores WARI_HANI_TYPE.
            return getCalTetsuKyotsuTekinHon(intType, sCal2.dTKaidakaM, dPit, sCal.iTekinHonsuHosei);
        }
        /// <summary>
        /// 補正筋 本数
        /// </summary>
        /// <param name="intType"></param>
        /// <param name="dHosei"></param>
        /// <param name="dPit"></param>
        /// <returns></returns>
        private int getCalTetsuHoseikinTekinHon(int intType, decimal dHosei, decimal dPit)
        {
            // Correction-bar count: a positive H.HOKYO_HON overrides any pitch-based count, while
            // a null, zero or negative value falls back to CalTekinHonsu over dHosei.
            int iTekinHon = 0;
            // 補正筋 補正筋間隔
            var hokyoHM = H.HOKYO_HON;
            var iHokyoHon = hokyoHM ?? 0;

            // ﾋﾟｯﾁ間隔あるか
            switch (intType)
            {
                // HAN and type 1 take the full fixed count, or otherwise one bar per pitch plus
                // the correction.
                case (int)eTKN_TYPE.TATEKIN_HOSEI_HAN:
                case (int)eTKN_TYPE.TATEKIN_HOSEI_1:
                    if (iHokyoHon > 0)
                    {
                        iTekinHon = iHokyoHon;
                    }
                    else
                    {
                        iTekinHon = CalTekinHonsu(dHosei, dPit) + sCal.iTekinHonsuHosei;
                    }
                    break;
                // Type 2 takes half the fixed count, for example 6 gives 3, or otherwise counts at
                // double pitch plus the correction.
                case (int)eTKN_TYPE.TATEKIN_HOSEI_2:
                    if (iHokyoHon > 0)
                    {
                        iTekinHon = (int)(iHokyoHon / (decimal)2.0).M_Round(0, 1);
                    }
                    else
                    {
                        iTekinHon = CalTekinHonsu(dHosei, dPit * 2) + sCal.iTekinHonsuHosei;
                    }
                    break;
                // Type 3 also halves the fixed count but passes mode 2 to M_Round where type 2
                // passes 1, and its pitch fallback omits the correction; unlisted types return 0.
                case (int)eTKN_TYPE.TATEKIN_HOSEI_3:
                    if (iHokyoHon > 0)
                    {
                        iTekinHon = (int)(iHokyoHon / (decimal)2.0).M_Round(0, 2);
                    }
                    else
                    {
                        iTekinHon = CalTekinHonsu(dHosei, dPit * 2);
                    }
                    break;
            }
            return iTekinHon;
        }
        /// <summary>
        /// 縦筋 本数（点＿－巾）
        /// </summary>
        /// <param name="iType"></param>
        /// <param name="dPit"></param>
        /// <returns></returns>
        private int getCalTetsuTatekinGenHoseiTekinHon(int iType, decimal dPit)
        {
            // Counts vertical bars over the span sCal2.dTSpanM, with the pattern selected by the
            // type code.
            var iTekinHon = 0;
            //    '本数計算
            switch (iType)
            {
                // Type 1 doubles the double-pitch count and then adds the correction once, unlike
                // the spacer-bar count, where the correction is doubled along with the count.
                case (int)eTKN_TYPE.TATE_HOSEI_1:
                    iTekinHon = CalTekinHonsu(sCal2.dTSpanM, dPit * 2) * 2 + sCal.iTekinHonsuHosei;
                    break;
                case (int)eTKN_TYPE.TATE_HOSEI_2:
                    iTekinHon = CalTekinHonsu(sCal2.dTSpanM, dPit) + sCal.iTekinHonsuHosei;
                    break;
                case (int)eTKN_TYPE.TATE_HOSEI_3:
                    iTekinHon = CalTekinHonsu(sCal2.dTSpanM, dPit * 2) + sCal.iTekinHonsuHosei;
                    break;
                // HAN counts at double pitch with no correction; types not listed return 0.
                case (int)eTKN_TYPE.TATE_HOSEI_HAN:
                    iTekinHon = CalTekinHonsu(sCal2.dTSpanM, dPit * 2);
                    break;
            }
            return iTekinHon;
        }
        /// <summary>
        /// 金さし（鉄筋本数分のアキを取得）
        /// <para>戻り値：</para>
        /// </summary>
        /// <param name="eKnz"></param>
        /// <returns></returns>
        private int getCalTetsuKanzashikinTekinKasho(eKNZ_TYPE eKnz)
        {
            // Returns the TEKIN_KASHO value for spacer bars: openings use sCal2.iHTKasho, 横筋補正
            // uses it only for the listed shape codes, and every other case gives 0.
            var iTekinKasho = 0;
            //* 本数分のｱｷの算出 *//
            switch (eKnz)
            {
                case eKNZ_TYPE.開口:
                    iTekinKasho = sCal2.iHTKasho; // 縦筋・横筋どちらも開口
                    break;
                case eKNZ_TYPE.横筋補正:
                    // 配筋種別「中間（Ｕ)」か（補正筋指定の場合のみ）
                    switch (H.HOKYO_KEIJO_KBN)
                    {
                        // "H" and "U" yield the same value; any other or null shape code leaves 0.
                        case "H":
                            iTekinKasho = sCal2.iHTKasho;
                            break;
                        case "U":
                            iTekinKasho = sCal2.iHTKasho;
                            break;
                    }
                    break;
            };
            return iTekinKasho;
        }
        /// <summary>
        /// 縦筋 鉄筋明細書作成参照（内外の配筋が同じか）
        /// </summary>
        private bool getCalTetsuTatekinNaigaiCheck()
        {
            // Returns true when the inner vertical bars need no separate record: either all five
            // inner fields (two materials, two diameters, pitch) equal the outer ones, or the
            // inner side is empty, with blank materials and null or zero diameters and pitch.
            var bTatekin = false;
            // Nullable comparisons treat two nulls as equal, so outer and inner fields that are
            // both null also count as a match.
            if ((
               KL.SOTO_TATEKIN_ZAI_CD_1 == KL.UCHI_TATEKIN_ZAI_CD_1) &&
                KL.SOTO_TATEKIN_KEI_1 == KL.UCHI_TATEKIN_KEI_1 &&
                KL.SOTO_TATEKIN_ZAI_CD_2 == KL.UCHI_TATEKIN_ZAI_CD_2 &&
                KL.SOTO_TATEKIN_KEI_2 == KL.UCHI_TATEKIN_KEI_2 &&
                KL.SOTO_TATEKIN_PITCH_METER == KL.UCHI_TATEKIN_PITCH_METER)

            {
                bTatekin = true;
            }
            else if ((KL.UCHI_TATEKIN_ZAI_CD_1.IsNullSpace() == "") &&
                        (KL.UCHI_TATEKIN_KEI_1 ?? 0) == 0 &&
                        (KL.UCHI_TATEKIN_ZAI_CD_2.IsNullSpace() == "") &&
                        (KL.UCHI_TATEKIN_KEI_2 ?? 0) == 0 &&
                        (KL.UCHI_TATEKIN_PITCH_METER ?? 0) == 0)
            {

                //     '内側配筋なし
                bTatekin = true;
            }
            return bTatekin;
        }
        /// <summary>
        /// 横筋 鉄筋明細書作成参照（内外の配筋が同じか）
        /// </summary>
        private bool getCalTetsuYokokinNaigaiCheck()
        {
            // Same test for horizontal bars, using the YOKOKIN fields.
            var bYokokin = false;
            if ((KL.SOTO_YOKOKIN_ZAI_CD_1 == KL.UCHI_YOKOKIN_ZAI_CD_1) &&
                (KL.SOTO_YOKOKIN_KEI_1 == KL.UCHI_YOKOKIN_KEI_1) &&
                (KL.SOTO_YOKOKIN_ZAI_CD_2 == KL.UCHI_YOKOKIN_ZAI_CD_2) &&
                (KL.SOTO_YOKOKIN_KEI_2 == KL.UCHI_YOKOKIN_KEI_2) &&
                (KL.SOTO_YOKOKIN_PITCH_METER == KL.UCHI_YOKOKIN_PITCH_METER))
            {
                bYokokin = true;
            }
            else if ((KL.UCHI_YOKOKIN_ZAI_CD_1.IsNullSpace() == "") &&
                    (KL.UCHI_YOKOKIN_KEI_1 ?? 0) == 0 &&
                    (KL.UCHI_YOKOKIN_ZAI_CD_2.IsNullSpace() == "") &&
                    (KL.UCHI_YOKOKIN_KEI_2 ?? 0) == 0 &&
                    (KL.UCHI_YOKOKIN_PITCH_METER ?? 0) == 0)
            {
                //     '内側配筋なし
                bYokokin = true;
            }
            return bYokokin;
        }
        /// <summary>
        /// 処　理：金さし（書出し処理）スラブ側
        /// <para>戻り値：</para>
        /// </summary>
        /// <param name="dTekinLen">鉄筋長さ</param>
        /// <param name="iKasho"></param>
        /// <param name="dPit"></param>
        /// <param name="iHon"></param>
        private void setCalTetsuHabadomeDataSb(decimal dTekinLen, int iKasho, decimal dPit, int iHon)
        {
            // 計算対象レコード情報
            var uKeisan = getKbshikiKeisanRecord();

            // Writes one slab-side spacer-bar record: material and diameter come from
            // KL.HABADOME_ZAI_CD and KL.HABADOME_KEI, a null diameter becomes 0, and the anchorage
            // and joint fields are all set to zero.
            uKeisan.BUZAI_CD = 3;
            uKeisan.TEKIN_TYPE = 0;
            uKeisan.TEKIN_NM = getTekinName(12); //「そのた」名称
            uKeisan.ZAI_CD = KL.HABADOME_ZAI_CD;
            uKeisan.TEKIN_KEI = KL.HABADOME_KEI ?? 0;
            uKeisan.TEKIN_LEN = dTekinLen;                          // 鉄筋長さ
            uKeisan.HIDARI_TEI_LEN = 0;                             // 定着長さ（左）
            uKeisan.MIGI_TEI_LEN = 0;                               // 定着長さ（右）
            uKeisan.TEI_LEN = 0;                                    // 定着計
            uKeisan.TEKIN_HON = iHon;                               // 本数
            uKeisan.TGT_KASHO = 0;                                  // つぎて対象長さのアキ
            uKeisan.TGT_LEN = 0;                                    // つぎて対象長さ
            // SetCalcTekinTotalLen, CalTeijakuKanzanNagasa and SetCalcTekinSuryo receive the
            // partly filled record or its total, so keep the fields they follow assigned ahead of
            // them when reordering or adding fields.
            uKeisan.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(uKeisan);             // 鉄筋総長さ
            uKeisan.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(uKeisan.TEKIN_TOTAL_LEN);// 定着長さ換算
            // The multiplier comes from the shared sCal2.iTToriBaisu, not from a parameter.
            uKeisan.TEKIN_BAISU = sCal2.iTToriBaisu;                // 鉄筋本数倍数
            uKeisan.TEKIN_KASHO = iKasho;                           // 鉄筋本数分のアキ
            uKeisan.TEKIN_SURYO = SetCalcTekinSuryo(uKeisan);                    // 鉄筋数量
            uKeisan.TEKIN_JURYO = 0;                                // 鉄筋重量
            uKeisan.MEMO = "";                                      // メモ
            SetKeisanRecord(uKeisan);
        }
        /// <summary>
        /// 縦筋計算（傾斜線・フック線）
        /// </summary>
        private void calTetsuKabeKigoData()
        {
            // '配筋計算フラグ
            if (bukenGaiyo.TEKIN_KEISOKU_FLG ?? false)
            {
                // '縦筋（外側）検討数量下付対象
                setCalTetsuTateShukin1();
                // '横筋（外側）検討数量下付対象
                setCalTetsuYokoShukin1();
                // '配筋先溶接対象検討数量
                setCalTetsuHabadomeData1();
            }
        }

        private void setCalTetsuTateShukin1()
        {
            // Codes other than W, S and T write no vertical-bar records.
            switch (KL.SWT_KBN)
            {
                // '壁げた造
                case "W":
                    setCalTetsuTatekinW1();
                    break;

                // '壁柱造
                case "S":
                    setCalTetsuTatekinS1();
                    break;

                // '筋交い造
                case "T":
                    setCalTetsuTatekinT1();
                    break;
            }
        }

        private void setCalTetsuTatekinW1()
        {
            // When inner and outer match, one record per tier is written under name 1 with
            // TEKIN_KASHO 2, covering both faces; otherwise the outer and inner sides are written
            // separately under names 2 and 3 with TEKIN_KASHO 1.
            string sZai;
            int iKei;
            int iHon;
            int iKasho;

            if (getCalTetsuTatekinNaigaiCheck())                          //  '内外配筋が同じか
            {
                decimal dPit = KL.SOTO_TATEKIN_PITCH_METER ?? 0;
                // With matching faces, a zero pitch means nothing is written for either side.
                if (dPit == 0) return;

                // 外側が１段か
                if ((KL.SOTO_TATEKIN_KEI_2 ?? 0) == 0)
                {
                    // 外側縦筋１段目
                    {
                        // A null or zero second-tier diameter means a single tier, counted at one
                        // bar per pitch over the wall width.
                        sZai = KL.SOTO_TATEKIN_ZAI_CD_1;
                        iKei = KL.SOTO_TATEKIN_KEI_1 ?? 0;
                        iHon = getCalTetsuTatekinTekinHon((int)eTKN_TYPE.YOKOKIN_TEN_SHITA_SENBUN, dPit);
                        iKasho = 2;
                        setCalTetsuTateShukinDataSb1(getTekinName(1), sZai, iKei, iHon, iKasho);
                    }
                }
                else
                {
                    // 外側縦筋１段目
                    {
                        // Two tiers split the count: the first tier gets the double-pitch count
                        // with the correction, and the second gets the same count without it, so
                        // together they match the single-tier total.
                        sZai = KL.SOTO_TATEKIN_ZAI_CD_1;
                        iKei = KL.SOTO_TATEKIN_KEI_1 ?? 0;
                        iHon = getCalTetsuTatekinTekinHon((int)eTKN_TYPE.YOKOKIN_UE_KAIRO, dPit);
                        iKasho = 2;
                        setCalTetsuTateShukinDataSb1(getTekinName(1), sZai, iKei, iHon, iKasho);
                    }

                    // 外側縦筋２段目
                    {
                        // iKasho keeps the value 2 set for the first tier.
                        sZai = KL.SOTO_TATEKIN_ZAI_CD_2;
                        iKei = KL.SOTO_TATEKIN_KEI_2 ?? 0;
                        iHon = getCalTetsuTatekinTekinHon((int)eTKN_TYPE.YOKOKIN_SHITA_KAIRO, dPit);
                        setCalTetsuTateShukinDataSb1(getTekinName(1), sZai, iKei, iHon, iKasho);
                    }
                }
            }
            else
            {
                // 外側
                decimal dPit = KL.SOTO_TATEKIN_PITCH_METER ?? 0;
                // In the separate-faces branch, a zero outer pitch only skips the outer records,
                // and the inner side is still processed.
                if (dPit != 0)
                {
                    // 外側が１段か
                    if ((KL.SOTO_TATEKIN_KEI_2 ?? 0) == 0)
                    {
                        // 外側縦筋１段目
                        {
                            sZai = KL.SOTO_TATEKIN_ZAI_CD_1;
                            iKei = KL.SOTO_TATEKIN_KEI_1 ?? 0;
                            iHon = getCalTetsuTatekinTekinHon((int)eTKN_TYPE.YOKOKIN_TEN_SHITA_SENBUN, dPit);
                            iKasho = 1;
                            setCalTetsuTateShukinDataSb1(getTekinName(2), sZai, iKei, iHon, iKasho);
                        }
                    }
                    else
                    {
                        // 外側縦筋１段目
                        {
                            sZai = KL.SOTO_TATEKIN_ZAI_CD_1;
                            iKei = KL.SOTO_TATEKIN_KEI_1 ?? 0;
                            iHon = getCalTetsuTatekinTekinHon((int)eTKN_TYPE.YOKOKIN_UE_KAIRO, dPit);
                            iKasho = 1;
                            setCalTetsuTateShukinDataSb1(getTekinName(2), sZai, iKei, iHon, iKasho);
                        }

                        // 外側縦筋２段目
                        {
                            sZai = KL.SOTO_TATEKIN_ZAI_CD_2;
                            iKei = KL.SOTO_TATEKIN_KEI_2 ?? 0;
                            iHon = getCalTetsuTatekinTekinHon((int)eTKN_TYPE.YOKOKIN_SHITA_KAIRO, dPit);
                            setCalTetsuTateShukinDataSb1(getTekinName(2), sZai, iKei, iHon, iKasho);
                        }
                    }
                }

                // 内側
                {
                    // A zero inner pitch returns here, after any outer records have already been
                    // written.
                    dPit = KL.UCHI_TATEKIN_PITCH_METER ?? 0;
                    if (dPit == 0) return;

                    // 内側が１段か
                    if ((KL.UCHI_TATEKIN_KEI_2 ?? 0) == 0)
                    {
                        //  内側縦筋１段目
                        {
                            sZai = KL.UCHI_TATEKIN_ZAI_CD_1;
                            iKei = KL.UCHI_TATEKIN_KEI_1 ?? 0;
                            iHon = getCalTetsuTatekinTekinHon((int)eTKN_TYPE.YOKOKIN_TEN_SHITA_SENBUN, dPit);
                            iKasho = 1;
                            setCalTetsuTateShukinDataSb1(getTekinName(3), sZai, iKei, iHon, iKasho);
                        }
                    }
                    else
                    {
                        // 内側縦筋１段目
                        {
                            sZai = KL.UCHI_TATEKIN_ZAI_CD_1;
                            iKei = KL.UCHI_TATEKIN_KEI_1 ?? 0;
                            iHon = getCalTetsuTatekinTekinHon((int)eTKN_TYPE.YOKOKIN_UE_KAIRO, dPit);
                            iKasho = 1;
                            setCalTetsuTateShukinDataSb1(getTekinName(3), sZai, iKei, iHon, iKasho);
                        }

                        // 内側縦筋２段目
                        {
                            sZai = KL.UCHI_TATEKIN_ZAI_CD_2;
                            iKei = KL.UCHI_TATEKIN_KEI_2 ?? 0;
                            iHon = getCalTetsuTatekinTekinHon((int)eTKN_TYPE.YOKOKIN_SHITA_KAIRO, dPit);
                            setCalTetsuTateShukinDataSb1(getTekinName(3), sZai, iKei, iHon, iKasho);
                        }
                    }
                }
            }
        }

        private void setCalTetsuTatekinS1()
        {
            string sZai;
            int iKei;
            int iHon;
            int iKasho;

            // Writes outer vertical bars only, under name 1 with TEKIN_KASHO 1, whether or not
            // inner bars are specified; a zero outer pitch writes nothing.
            decimal dPit = KL.SOTO_TATEKIN_PITCH_METER ?? 0;
            if (dPit == 0) return;

            // 外側が１段か
            if ((KL.SOTO_TATEKIN_KEI_2 ?? 0) == 0)
            {
                // 外側縦筋１段目
                {
                    sZai = KL.SOTO_TATEKIN_ZAI_CD_1;
                    iKei = KL.SOTO_TATEKIN_KEI_1 ?? 0;
                    iHon = getCalTetsuTatekinTekinHon((int)eTKN_TYPE.YOKOKIN_TEN_SHITA_SENBUN, dPit);
                    iKasho = 1;
                    setCalTetsuTateShukinDataSb1(getTekinName(1), sZai, iKei, iHon, iKasho);
                }
            }
            else
            {
                // 外側縦筋１段目
                {
                    sZai = KL.SOTO_TATEKIN_ZAI_CD_1;
                    iKei = KL.SOTO_TATEKIN_KEI_1 ?? 0;
                    iHon = getCalTetsuTatekinTekinHon((int)eTKN_TYPE.YOKOKIN_UE_KAIRO, dPit);
                    iKasho = 1;
                    setCalTetsuTateShukinDataSb1(getTekinName(1), sZai, iKei, iHon, iKasho);
                }

                // 外側縦筋２段目
                {
                    sZai = KL.SOTO_TATEKIN_ZAI_CD_2;
                    iKei = KL.SOTO_TATEKIN_KEI_2 ?? 0;
                    iHon = getCalTetsuTatekinTekinHon((int)eTKN_TYPE.YOKOKIN_SHITA_KAIRO, dPit);
                    setCalTetsuTateShukinDataSb1(getTekinName(1), sZai, iKei, iHon, iKasho);
                }
            }
        }

        private void setCalTetsuTatekinT1()
        {
            string sZai;
            int iKei;
            int iHon;
            int iKasho;

            // Same outer-only layout as S1, but the pitch is halved before counting, and the
            // single-tier case uses the even-count pattern.
            decimal dPit = KL.SOTO_TATEKIN_PITCH_METER ?? 0;
            if (dPit == 0) return;

            // 外側が１段か
            if ((KL.SOTO_TATEKIN_KEI_2 ?? 0) == 0)
            {
                // 外側縦筋１段目
                {
                    sZai = KL.SOTO_TATEKIN_ZAI_CD_1;
                    iKei = KL.SOTO_TATEKIN_KEI_1 ?? 0;
                    // Example, ignoring the 0.05 reduction: width 3.2 and pitch 0.4 become pitch
                    // 0.2, so 3.2 / 0.4 = 8, doubled to 16, plus sCal.iHosei2; the zero check
                    // above runs on the unhalved pitch, which is zero exactly when its half is.
                    iHon = getCalTetsuTatekinTekinHon((int)eTKN_TYPE.TATEKIN_TEKIN_HON, dPit / (decimal)2.0);
                    iKasho = 1;
                    setCalTetsuTateShukinDataSb1(getTekinName(1), sZai, iKei, iHon, iKasho);
                }
            }
            else
            {
                // 外側縦筋１段目
                {
                    sZai = KL.SOTO_TATEKIN_ZAI_CD_1;
                    iKei = KL.SOTO_TATEKIN_KEI_1 ?? 0;
                    // With the same inputs, each tier gets 3.2 / (0.2 × 2) = 8, and only the first
                    // tier adds the correction.
                    iHon = getCalTetsuTatekinTekinHon((int)eTKN_TYPE.YOKOKIN_UE_KAIRO, dPit / (decimal)2.0);
                    iKasho = 1;
                    setCalTetsuTateShukinDataSb1(getTekinName(1), sZai, iKei, iHon, iKasho);
                }

                // 外側縦筋２段目
                {
                    sZai = KL.SOTO_TATEKIN_ZAI_CD_2;
                    iKei = KL.SOTO_TATEKIN_KEI_2 ?? 0;
                    iHon = getCalTetsuTatekinTekinHon((int)eTKN_TYPE.YOKOKIN_SHITA_KAIRO, dPit / (decimal)2.0);
                    setCalTetsuTateShukinDataSb1(getTekinName(1), sZai, iKei, iHon, iKasho);
                }
            }
        }

        private int getCalTetsuYosetsuKashoTate()
        {
            // Data type 2 takes the weld count from T and any other type from H; a null count
            // becomes 0.
            if (sCal.iDataType == 2)
            {
                return T.YOSETSU_KASHO_TATE ?? 0;
            }

            return H.YOSETSU_KASHO_TATE ?? 0;
        }

        private int getCalTetsuYosetsuKashoYoko()
        {
            // Same selection for the horizontal weld count.
            if (sCal.iDataType == 2)
            {
                return T.YOSETSU_KASHO_YOKO ?? 0;
            }

            return H.YOSETSU_KASHO_YOKO ?? 0;
        }

        private decimal getCalTetsuTateShukinTeiLenResult(UdtKeisan uKeisan)
        {
            // Fills the record's left and right anchorage lengths as a side effect and returns
            // their sum, so TEI_LEN and both parts are set in one step.
            uKeisan.HIDARI_TEI_LEN = getCalTetsuTatekinTeiLenL(uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
            uKeisan.MIGI_TEI_LEN = getCalTetsuTatekinTeiLenR(uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);

            return (uKeisan.HIDARI_TEI_LEN.Value) + (uKeisan.MIGI_TEI_LEN.Value);
        }

        private void setCalTetsuTateShukinDataSb1(string sTknName, string sZai, int iKei, int iHon, int iKasho)
        {
            // A zero diameter, as a missing second tier produces, writes neither a record nor
            // welding data.
            if (iKei == 0) return;

            // 計算対象レコード情報
            var uKeisan = getKbshikiKeisanRecord();

            uKeisan.BUZAI_CD = 3;                                                       // 部材記号
            uKeisan.TEKIN_TYPE = 0;                                                     // 鉄筋部分
            uKeisan.TEKIN_NM = sTknName;                                                // 鉄筋記号
            uKeisan.ZAI_CD = sZai;                                                      // 材料
            uKeisan.TEKIN_KEI = iKei;                                                   // 径
            uKeisan.TEKIN_LEN = sCal.dKabedaka;                                         // 鉄筋長さ
            // The calls after this one receive the record with its anchorage fields already
            // filled, so this assignment must stay ahead of TGT_KASHO, TGT_LEN and the totals.
            uKeisan.TEI_LEN = getCalTetsuTateShukinTeiLenResult(uKeisan);               // 定着計
            uKeisan.TEKIN_HON = iHon;                                                   // 本数
            uKeisan.TGT_KASHO = CalTsugiteKasho01Result(uKeisan);                       // つぎて対象長さのアキ
            uKeisan.TGT_LEN = getCalTetsuShukinTgtLenResult(uKeisan);                   // つぎて対象長さ
            uKeisan.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(uKeisan);                    // 鉄筋総長さ
            uKeisan.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(uKeisan.TEKIN_TOTAL_LEN);// 定着長さ換算
            uKeisan.TEKIN_BAISU = sCal2.iTToriBaisu;                                    // 鉄筋本数倍数
            uKeisan.TEKIN_KASHO = iKasho;                                               // 鉄筋本数分のアキ
            uKeisan.TEKIN_SURYO = SetCalcTekinSuryo(uKeisan);                           // 鉄筋数量
            uKeisan.TEKIN_JURYO = 0;                                                    // 鉄筋重量
            uKeisan.MEMO = "";                                                          // メモ

            typeYosetsuTbl uKeisanYst;
            // The welding copy is taken from the completed record before SetKeisanRecord stores
            // it, and welding data is then written with the vertical weld count selected by data
            // type.
            setCalTetsuKeisanToYosetsu(uKeisan, out uKeisanYst);
            SetKeisanRecord(uKeisan);

            var iYosetsuKasho = getCalTetsuYosetsuKashoTate();
            setCalYosetsuDataA(uKeisanYst, iYosetsuKasho);
        }

        private void setCalTetsuYokoShukin1()
        {
            // Dispatches horizontal-bar output on KL.SWT_KBN the same way as the vertical case;
            // other codes write nothing.
            switch (KL.SWT_KBN)
            {
                // '壁げた造
                case "W":
                    setCalTetsuYokokinW1();
                    break;

                // '壁柱造
                case "S":
                    setCalTetsuYokokinS1();
                    break;

                // '筋交い造
                case "T":
                    setCalTetsuYokokinT1();
                    break;

            }
        }
        #endregion 当計算用
    }
}
