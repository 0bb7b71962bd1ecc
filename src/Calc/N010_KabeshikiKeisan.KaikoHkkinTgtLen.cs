/*
 * Computes per-end lengths and count values for reinforcement bars. It chooses, from code strings
 * in this.H, this.T, this.KL and this.sCal, between table lengths from
 * getKbshikiTeichakuTsugiteNagasa, formula results from CalTeichakuTsugiteNagasaShiki and stored
 * member dimensions. getCalTetsuKaikoHkkinTeiLen picks the vertical, horizontal or diagonal
 * routine by HOKYO_KEIJO_KBN. Each of those routines returns a total and writes the left and right
 * end lengths into the caller's UdtKeisan. Throughout, a TAIKB_KBN of "" selects a FUTSU_ table
 * entry and "T" the matching TAIKB_ entry; any other value leaves that length at 0. Codes that
 * match no case fall through to 0 rather than throwing.
 */
using System;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 壁式計算
    /// </summary>
    public partial class N010_KabeshikiKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 開口補強筋定着長さ計算(縦)
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="uKeisan"></param>
        /// <returns></returns>
        private decimal getCalTetsuKaikoHkkinTeiLen_V(string sZai, int? iKei, ref UdtKeisan uKeisan)
        {
            // Len is the returned total. decTetsuSunpoKari collects the lower-end length and
            // decTetsuSunpoMigi the upper-end length. Each stays 0 when no case assigns it, so an
            // unmatched code adds nothing to the sum.
            decimal Len = 0.000M;
            int iKai = 0;
            decimal decTetsuSunpoKari = 0.000M;
            decimal decTetsuSunpoMigi = 0.000M;

            UdtHariListIndex poHariListIndex;

            // There are three calculation modes. "1" builds each end from its joint, "2" uses one
            // table length for both ends, and "" evaluates HOKYO_TEI_LEN_SHIKI as a whole. Any
            // other value returns 0 and leaves uKeisan untouched.
            switch (CommonUtility.IsNullSpace(this.H.HOKYO_CALC_KBN))
            {
                case "1":
                    // The lower end depends on JOIN_BUI_MOJI_SHITA. For "F", "FG", "FB" and the
                    // default case it is a member depth, stored or looked up, plus the
                    // TTHOKYO_SAIKA_TEI table length. For "W" it is only an opening table length.
                    switch (CommonUtility.IsNullSpace(this.T.JOIN_BUI_MOJI_SHITA))
                    {
                        case "F":
                            //寸法未入力の場合
                            if (this.T.JOIN_SUNPO_SHITA_METER == null)
                            {
                                //階数を取得
                                iKai = this.KL.KAI_SEQ ?? 0;

                                // The lookup uses the level below. KAI_SEQ 3 gives 2, while
                                // KAI_SEQ 1, 0 or null (taken as 0) all give 1, so the index
                                // passed on is never below 1.
                                if (iKai > 1)
                                    iKai--;
                                else
                                    iKai = 1;

                                //基礎リストから断面高さを取得
                                decTetsuSunpoKari = this.getCalTetsuKisolistDanmenTakasa1(iKai, this.T.JOIN_KIGO_SHITA);
                            }
                            else
                                decTetsuSunpoKari = this.T.JOIN_SUNPO_SHITA_METER ?? 0;

                            // The table length is added whether the depth came from
                            // JOIN_SUNPO_SHITA_METER or from getCalTetsuKisolistDanmenTakasa1.
                            decTetsuSunpoKari += this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TTHOKYO_SAIKA_TEI, sZai, iKei);
                            break;
                        case "FG":
                        case "FB":
                            if (this.T.JOIN_SUNPO_SHITA_METER == null)
                            {
                                //階数を取得
                                iKai = this.KL.KAI_SEQ ?? 0;

                                // Unlike the "F" branch, only KAI_SEQ 2 is decremented here.
                                // KAI_SEQ 3 stays 3, 1 stays 1, and null becomes 0 before the
                                // lookup.
                                if (iKai == 2)
                                    iKai--;

                                //梁リストから位置階、記号、階数に対応するレコードを取得
                                poHariListIndex = this.GetHariListidx(this.T.JOIN_BUI_MOJI_SHITA, this.T.JOIN_KIGO_SHITA, iKai, 0);

                                // When GetHariListidx finds no record the depth stays 0, yet the
                                // table length below is still added, so the lower end is just that
                                // length.
                                if (poHariListIndex != null)
                                    decTetsuSunpoKari = poHariListIndex.HARI_SEI_METER ?? 0;
                            }
                            else
                                decTetsuSunpoKari = this.T.JOIN_SUNPO_SHITA_METER ?? 0;

                            // Example: HARI_SEI_METER 0.600 plus a table length of 0.400 gives a
                            // lower end of 1.000.
                            decTetsuSunpoKari += this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TTHOKYO_SAIKA_TEI, sZai, iKei);
                            break;
                        case "W":
                            // With this joint no depth is involved. The lower end is the plain
                            // opening table length chosen by TAIKB_KBN.
                            switch (CommonUtility.IsNullSpace(this.KL.TAIKB_KBN))
                            {
                                case "":
                                    decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.FUTSU_TATE_KAIKO_TEI, sZai, iKei);
                                    break;
                                case "T":
                                    decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TAIKB_TATE_KAIKO_TEI, sZai, iKei);
                                    break;
                            }
                            break;
                        default:
                            // For any other joint code a stored dimension is required. Without
                            // JOIN_SUNPO_SHITA_METER the lower end is 0 and no table length is
                            // added at all.
                            if (this.T.JOIN_SUNPO_SHITA_METER != null)
                            {
                                decTetsuSunpoKari = this.T.JOIN_SUNPO_SHITA_METER ?? 0;
                                decTetsuSunpoKari += this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TTHOKYO_SAIKA_TEI, sZai, iKei);
                            }
                            else
                                decTetsuSunpoKari = 0;
                            break;
                    }

                    // The upper end depends on JOIN_KBN_UE. "W" takes the opening table length,
                    // and "R" takes it only when the trimmed JOIN_KIGO_UE is "S". Every other
                    // combination leaves the upper end at 0.
                    switch (CommonUtility.IsNullSpace(this.T.JOIN_KBN_UE))
                    {
                        case "W":
                            switch (CommonUtility.IsNullSpace(this.KL.TAIKB_KBN))
                            {
                                case "":
                                    decTetsuSunpoMigi = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.FUTSU_TATE_KAIKO_TEI, sZai, iKei);
                                    break;
                                case "T":
                                    decTetsuSunpoMigi = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TAIKB_TATE_KAIKO_TEI, sZai, iKei);
                                    break;
                            }
                            break;
                        case "R":
                            // The trimmed value is compared, so a code padded with spaces still
                            // matches "S".
                            switch (CommonUtility.IsNullSpace(this.T.JOIN_KIGO_UE).Trim())
                            {
                                case "S":
                                    switch (CommonUtility.IsNullSpace(this.KL.TAIKB_KBN))
                                    {
                                        case "":
                                            decTetsuSunpoMigi = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.FUTSU_TATE_KAIKO_TEI, sZai, iKei);
                                            break;
                                        case "T":
                                            decTetsuSunpoMigi = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TAIKB_TATE_KAIKO_TEI, sZai, iKei);
                                            break;
                                    }
                                    break;
                            }
                            break;
                    }

                    // Example: a lower end of 1.000 and an upper end of 0.400 give Len 1.400, with
                    // HIDARI_TEI_LEN 1.000 and MIGI_TEI_LEN 0.400.
                    Len = decTetsuSunpoKari + decTetsuSunpoMigi;
                    uKeisan.HIDARI_TEI_LEN = decTetsuSunpoKari;
                    uKeisan.MIGI_TEI_LEN = decTetsuSunpoMigi;
                    break;
                case "2":
                    switch (CommonUtility.IsNullSpace(this.KL.TAIKB_KBN))
                    {
                        case "":
                            decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.FUTSU_TATE_KAIKO_TEI, sZai, iKei);
                            break;
                        case "T":
                            decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TAIKB_TATE_KAIKO_TEI, sZai, iKei);
                            break;
                    }

                    // Mode "2" treats both ends alike: a table length of 0.400 gives Len 0.800 and
                    // 0.400 on each side.
                    Len = decTetsuSunpoKari * 2;
                    uKeisan.HIDARI_TEI_LEN = decTetsuSunpoKari;
                    uKeisan.MIGI_TEI_LEN = decTetsuSunpoKari;
                    break;
                case "":
                    // In formula mode the whole result is booked to the left end and the right end
                    // is set to 0, so HIDARI_TEI_LEN equals the returned total.
                    Len = this.CalTeichakuTsugiteNagasaShiki(this.H.HOKYO_TEI_LEN_SHIKI, this.sCal.sConKCd, sZai, iKei);
                    uKeisan.HIDARI_TEI_LEN = Len;
                    uKeisan.MIGI_TEI_LEN = 0;
                    break;
            }

            return Len;
        }

        /// <summary>
        /// 開口補強筋定着長さ計算(横)
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="uKeisan"></param>
        /// <returns></returns>
        private decimal getCalTetsuKaikoHkkinTeiLen_C(string sZai, int? iKei, ref UdtKeisan uKeisan)
        {
            // In the horizontal variant, mode "1" scales one table length by this.sCal.iHosei1 and
            // spreads it over the ends by that count. Mode "2" doubles it and "" evaluates the
            // formula. Other modes return 0 without touching uKeisan.
            decimal Len = 0.000M;
            decimal decTetsuSunpoKari = 0.000M;

            switch (CommonUtility.IsNullSpace(this.H.HOKYO_CALC_KBN))
            {
                case "1":
                    switch (CommonUtility.IsNullSpace(this.KL.TAIKB_KBN))
                    {
                        case "":
                            decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.FUTSU_YOKO_KAIKO_TEI, sZai, iKei);
                            break;
                        case "T":
                            decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TAIKB_YOKO_KAIKO_TEI, sZai, iKei);
                            break;
                    }

                    // iHosei1 acts as the number of ends receiving the length, so a count of 0
                    // makes the result 0.
                    decTetsuSunpoKari *= (decimal)this.sCal.iHosei1;

                    Len = decTetsuSunpoKari;

                    // A count of 1 books the whole length to the left end, or to the right end
                    // when bHosei1flg is set. A count of 2 halves it: 0.400 × 2 = 0.800 gives
                    // 0.400 per end. Any other count, such as 3, keeps the multiplied Len as the
                    // return value but records 0 on both ends.
                    switch (this.sCal.iHosei1)
                    {
                        case 0:
                            uKeisan.HIDARI_TEI_LEN = 0;
                            uKeisan.MIGI_TEI_LEN = 0;
                            break;
                        case 1:
                            if (!this.sCal.bHosei1flg)
                            {
                                uKeisan.HIDARI_TEI_LEN = Len;
                                uKeisan.MIGI_TEI_LEN = 0;
                            }
                            else
                            {
                                uKeisan.HIDARI_TEI_LEN = 0;
                                uKeisan.MIGI_TEI_LEN = Len;
                            }
                            break;
                        case 2:
                            uKeisan.HIDARI_TEI_LEN = Len / 2.0M;
                            uKeisan.MIGI_TEI_LEN = Len / 2.0M;
                            break;
                        default:
                            uKeisan.HIDARI_TEI_LEN = 0;
                            uKeisan.MIGI_TEI_LEN = 0;
                            break;
                    }
                    break;
                case "2":
                    switch (CommonUtility.IsNullSpace(this.KL.TAIKB_KBN))
                    {
                        case "":
                            decTetsuSunpoKari = getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.FUTSU_YOKO_KAIKO_TEI, sZai, iKei);
                            break;
                        case "T":
                            decTetsuSunpoKari = getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TAIKB_YOKO_KAIKO_TEI, sZai, iKei);
                            break;
                    }

                    // Mode "2" always counts both ends, whatever iHosei1 holds.
                    Len = decTetsuSunpoKari * 2;
                    uKeisan.HIDARI_TEI_LEN = decTetsuSunpoKari;
                    uKeisan.MIGI_TEI_LEN = decTetsuSunpoKari;
                    break;
                case "":
                    // As in the vertical routine, the formula result goes wholly to the left end.
                    Len = this.CalTeichakuTsugiteNagasaShiki(this.H.HOKYO_TEI_LEN_SHIKI, this.sCal.sConKCd, sZai, iKei);
                    uKeisan.HIDARI_TEI_LEN = Len;
                    uKeisan.MIGI_TEI_LEN = 0;
                    break;
            }

            return Len;
        }

        /// <summary>
        /// 開口補強筋定着長さ計算(斜め)
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="uKeisan"></param>
        /// <returns></returns>
        private decimal getCalTetsuKaikoHkkinTeiLen_N(string sZai, int? iKei, ref UdtKeisan uKeisan)
        {
            // In the diagonal variant, mode "1" counts the table length at both ends and ""
            // evaluates the formula. There is no "2" branch, so mode "2" returns 0 and leaves
            // uKeisan unchanged.
            decimal Len = 0.000M;
            decimal decTetsuSunpoKari = 0.000M;

            switch (CommonUtility.IsNullSpace(this.H.HOKYO_CALC_KBN))
            {
                case "1":
                    switch (CommonUtility.IsNullSpace(this.KL.TAIKB_KBN))
                    {
                        case "":
                            decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.FUTSU_NANA_KAIKO_TEI, sZai, iKei);
                            break;
                        case "T":
                            decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TAIKB_NANA_KAIKO_TEI, sZai, iKei);
                            break;
                    }

                    // Example: a table length of 0.300 gives Len 0.600 with 0.300 recorded on each
                    // end.
                    Len = decTetsuSunpoKari * 2;
                    uKeisan.HIDARI_TEI_LEN = decTetsuSunpoKari;
                    uKeisan.MIGI_TEI_LEN = decTetsuSunpoKari;
                    break;
                case "":
                    Len = this.CalTeichakuTsugiteNagasaShiki(this.H.HOKYO_TEI_LEN_SHIKI, this.sCal.sConKCd, sZai, iKei);
                    uKeisan.HIDARI_TEI_LEN = Len;
                    uKeisan.MIGI_TEI_LEN = 0;
                    break;
            }

            return Len;
        }

        /// <summary>
        /// Dispatches by HOKYO_KEIJO_KBN to the "V", "C" or "N" routine, comparing the code
        /// directly without IsNullSpace. Any other value returns 0, with uKeisan left as the caller
        /// passed it.
        /// </summary>
        private decimal getCalTetsuKaikoHkkinTeiLen(string sZai, int? iKei, ref UdtKeisan uKeisan)
        {
            decimal Len = 0.000M;

            switch (this.H.HOKYO_KEIJO_KBN)
            {
                case "V":
                    Len = getCalTetsuKaikoHkkinTeiLen_V(sZai, iKei, ref uKeisan);
                    break;
                case "C":
                    Len = getCalTetsuKaikoHkkinTeiLen_C(sZai, iKei,ref uKeisan);
                    break;
                case "N":
                    Len = getCalTetsuKaikoHkkinTeiLen_N(sZai, iKei, ref uKeisan);
                    break;
            }

            return Len;
        }

        /// <summary>
        /// Returns the SHUKIN_TEI table length for the upper end. "W" always takes it, "R" takes it
        /// only when JOIN_BUI_MOJI_UE is "S", and anything else yields 0. JOIN_KBN_UE is switched
        /// on directly, without IsNullSpace.
        /// </summary>
        private decimal getCalTetsuTatekinTeiLenR(string sZai, int? iKei)
        {
            decimal decTetsuSunpoKari = 0.000M;

            switch (this.T.JOIN_KBN_UE)
            {
                case "W":
                    switch (CommonUtility.IsNullSpace(this.KL.TAIKB_KBN))
                    {
                        case "":
                            decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.FUTSU_SHUKIN_TEI, sZai, iKei);
                            break;
                        case "T":
                            decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TAIKB_SHUKIN_TEI, sZai, iKei);
                            break;
                    }
                    break;
                case "R":
                    switch (CommonUtility.IsNullSpace(this.T.JOIN_BUI_MOJI_UE))
                    {
                        case "S":
                            switch (CommonUtility.IsNullSpace(this.KL.TAIKB_KBN))
                            {
                                case "":
                                    decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.FUTSU_SHUKIN_TEI, sZai, iKei);
                                    break;
                                case "T":
                                    decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TAIKB_SHUKIN_TEI, sZai, iKei);
                                    break;
                            }
                            break;
                    }
                    break;
            }

            return decTetsuSunpoKari;
        }

        /// <summary>
        /// Returns the SHUKIN_TEI table length adjusted by this.sCal.iHosei1 and bHosei1flg, as a
        /// single value with no per-end split.
        /// </summary>
        private decimal getCalTetsuYokokinTeiLenR(string sZai, int? iKei)
        {
            decimal decTetsuSunpoKari = 0.00M;

            switch (CommonUtility.IsNullSpace(this.KL.TAIKB_KBN))
            {
                case "":
                    decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.FUTSU_SHUKIN_TEI, sZai, iKei);
                    break;
                case "T":
                    decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TAIKB_SHUKIN_TEI, sZai, iKei);
                    break;
            }

            // A count of 1 without the flag gives 0, and with the flag gives the unchanged length.
            // A count of 2 gives length × 2 / 2, the length itself (500 → 1000 → 500). Any other
            // count, including 0, leaves the table length as it is.
            switch (this.sCal.iHosei1)
            {
                case 1:
                    if (!this.sCal.bHosei1flg)
                        decTetsuSunpoKari = 0;
                    else
                        decTetsuSunpoKari *= (decimal)this.sCal.iHosei1;
                    break;
                case 2:
                    decTetsuSunpoKari = (decTetsuSunpoKari * (decimal)this.sCal.iHosei1) / 2.0M;
                    break;
            }

            return decTetsuSunpoKari;
        }

        /// <summary>
        /// Mode "U" returns the SHUKIN_TEI table length chosen by TAIKB_KBN. "D" and every other
        /// mode return 0.
        /// </summary>
        private decimal getCalTetsuTatekinGenHoseiTeiLenR(string sZai, int? iKei)
        {
            decimal decTetsuSunpoKari = 0.00M;

            switch (CommonUtility.IsNullSpace(this.H.HOKYO_CALC_KBN))
            {
                case "U":
                    switch (CommonUtility.IsNullSpace(this.KL.TAIKB_KBN))
                    {
                        case "":
                            decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.FUTSU_SHUKIN_TEI, sZai, iKei);
                            break;
                        case "T":
                            decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TAIKB_SHUKIN_TEI, sZai, iKei);
                            break;
                    }
                    break;
                case "D":
                    decTetsuSunpoKari = 0.00M;
                    break;
            }

            return decTetsuSunpoKari;
        }

        /// <summary>
        /// The entered HOKYO_TGT_KASHO is used when positive, with null taken as 0. A value of 0 or
        /// less falls back to the count from CalTsugiteKashoResult(uKeisan).
        /// </summary>
        private decimal getCalTetsuHoseikinTgtKashoResult(UdtKeisan uKeisan)
        {
            decimal decTetsuSunpoKari = (decimal)(this.H.HOKYO_TGT_KASHO ?? 0);

            if (decTetsuSunpoKari <= 0)
            {
                decTetsuSunpoKari = this.CalTsugiteKashoResult(uKeisan);
            }

            return decTetsuSunpoKari;
        }

        /// <summary>
        /// Mode "1" takes the count from CalTsugiteKasho01Result for shape "V" or
        /// CalTsugiteKashoResult for "C", and 0 for any other shape. Mode "" uses the entered
        /// count. Every other mode returns 0.
        /// </summary>
        private decimal getCalTetsuHkkinTgtKashoResult(UdtKeisan uKeisan)
        {
            decimal decTetsuSunpoKari = 0.00M;

            switch (CommonUtility.IsNullSpace(this.H.HOKYO_CALC_KBN))
            {
                case "1":
                    switch (this.H.HOKYO_KEIJO_KBN)
                    {
                        case "V":
                            decTetsuSunpoKari = this.CalTsugiteKasho01Result(uKeisan);
                            break;
                        case "C":
                            decTetsuSunpoKari = this.CalTsugiteKashoResult(uKeisan);
                            break;
                    }
                    break;
                case "":
                    decTetsuSunpoKari = (decimal)(this.H.HOKYO_TGT_KASHO ?? 0);
                    if (decTetsuSunpoKari <= 0)
                    {
                        // An entered count that is null, 0 or negative is replaced by 1, so this
                        // mode never returns 0.
                        decTetsuSunpoKari = 1;
                    }
                    break;
                default:
                    decTetsuSunpoKari = 0.00M;
                    break;
            }

            return decTetsuSunpoKari;
        }

        /// <summary>
        /// Chooses the count for opening bars by shape first and mode second. An unknown shape
        /// returns 0.
        /// </summary>
        private decimal getCalTetsuKaikoHkkinTgtKashoResult(UdtKeisan uKeisan)
        {
            decimal decTetsuSunpoKari = 0.00M;

            switch (CommonUtility.IsNullSpace(this.H.HOKYO_KEIJO_KBN))
            {
                // For shape "V", mode "1" uses CalTsugiteKasho01Result and "2" uses
                // CalTsugiteKashoResult. Any other mode, including "", falls to the entered count.
                case "V":
                    switch (CommonUtility.IsNullSpace(this.H.HOKYO_CALC_KBN))
                    {
                        case "1":
                            decTetsuSunpoKari = this.CalTsugiteKasho01Result(uKeisan);
                            break;
                        case "2":
                            decTetsuSunpoKari = this.CalTsugiteKashoResult(uKeisan);
                            break;
                        default:
                            decTetsuSunpoKari = (decimal)(this.H.HOKYO_TGT_KASHO ?? 0);
                            if (decTetsuSunpoKari <= 0)
                            {
                                // The entered count is floored at 1 here and in the branches
                                // below, so an empty or non-positive HOKYO_TGT_KASHO yields 1.
                                decTetsuSunpoKari = 1;
                            }
                            break;
                    }
                    break;
                case "C":
                    // For shape "C", every non-empty mode uses CalTsugiteKashoResult and only an
                    // empty mode reads the entered count.
                    if (CommonUtility.IsNullSpace(this.H.HOKYO_CALC_KBN) != "")
                    {
                        decTetsuSunpoKari = this.CalTsugiteKashoResult(uKeisan);
                    }
                    else
                    {
                        decTetsuSunpoKari = (decimal)(this.H.HOKYO_TGT_KASHO ?? 0);
                        if (decTetsuSunpoKari <= 0)
                        {
                            decTetsuSunpoKari = 1;
                        }
                    }
                    break;
                case "N":
                    // For shape "N", only "1" and "" are handled. Mode "2" or any other value
                    // leaves the count at 0.
                    switch (CommonUtility.IsNullSpace(this.H.HOKYO_CALC_KBN))
                    {
                        case "1":
                            decTetsuSunpoKari = this.CalTsugiteKashoResult(uKeisan);
                            break;
                        case "":
                            decTetsuSunpoKari = (decimal)(this.H.HOKYO_TGT_KASHO ?? 0);
                            if (decTetsuSunpoKari <= 0)
                            {
                                decTetsuSunpoKari = 1;
                            }
                            break;
                    }
                    break;
            }

            return decTetsuSunpoKari;
        }

        /// <summary>
        /// Reads the bar code and diameter from uKeisan.ZAI_CD and uKeisan.TEKIN_KEI rather than
        /// from parameters, so uKeisan must already hold them. uKeisan.TGT_KASHO must also be set
        /// first, because a count of 0 or less returns 0 without any lookup.
        /// </summary>
        private decimal getCalTetsuShukinTgtLenResult(UdtKeisan uKeisan)
        {
            decimal decTetsuSunpoKari = 0.00M;

            if (uKeisan.TGT_KASHO > 0)
            {
                switch (CommonUtility.IsNullSpace(this.KL.TAIKB_KBN))
                {
                    case "":
                        decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.FUTSU_SHUKIN_TGT, uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
                        break;
                    case "T":
                        decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TAIKB_SHUKIN_TGT, uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
                        break;
                }
            }

            return decTetsuSunpoKari;
        }
        
        /// <summary>
        /// Returns the SHUKIN_TGT table length only when SHITA_JOIN_SHIJI is exactly "D", compared
        /// without IsNullSpace. Otherwise it returns 0.
        /// </summary>
        private decimal getCalTetsuTateguKaikoTatekinTgtLen(string sZai, int? iKei)
        {
            decimal decTetsuSunpoKari = 0.00M;

            if(this.H.SHITA_JOIN_SHIJI == "D")
            {
                switch(CommonUtility.IsNullSpace(this.KL.TAIKB_KBN))
                {
                    case "":
                        decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.FUTSU_SHUKIN_TGT, sZai, iKei);
                        break;
                    case "T":
                        decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TAIKB_SHUKIN_TGT, sZai, iKei);
                        break;
                }
            }

            return decTetsuSunpoKari;
        }

        /// <summary>
        /// For shapes "V" and "C", any non-empty mode uses the HOKYO_TGT table and an empty mode
        /// evaluates HOKYO_TGT_LEN_SHIKI. An unknown shape returns 0.
        /// </summary>
        private decimal getCalTetsuKaikoHkkinTgtLen(string sZai, int? iKei)
        {
            decimal decTetsuSunpoKari = 0.00M;
            switch (CommonUtility.IsNullSpace(this.H.HOKYO_KEIJO_KBN))
            {
                case "V":
                case "C":
                    if (CommonUtility.IsNullSpace(this.H.HOKYO_CALC_KBN) != "")
                    {
                        switch (CommonUtility.IsNullSpace(this.KL.TAIKB_KBN))
                        {
                            case "":
                                decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.FUTSU_HOKYO_TGT, sZai, iKei);
                                break;
                            case "T":
                                decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TAIKB_HOKYO_TGT, sZai, iKei);
                                break;
                        }
                    }
                    else
                    {
                        decTetsuSunpoKari = this.CalTeichakuTsugiteNagasaShiki(this.H.HOKYO_TGT_LEN_SHIKI, this.sCal.sConKCd, sZai, iKei);
                    }
                    break;
                case "N":
                    // For shape "N", only mode "1" uses the table. Every other mode, including
                    // "2", evaluates the formula instead.
                    if (CommonUtility.IsNullSpace(this.H.HOKYO_CALC_KBN) == "1")
                    {
                        switch (CommonUtility.IsNullSpace(this.KL.TAIKB_KBN))
                        {
                            case "":
                                decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.FUTSU_HOKYO_TGT, sZai, iKei);
                                break;
                            case "T":
                                decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TAIKB_HOKYO_TGT, sZai, iKei);
                                break;
                        }
                    }
                    else
                    {
                        decTetsuSunpoKari = this.CalTeichakuTsugiteNagasaShiki(this.H.HOKYO_TGT_LEN_SHIKI, this.sCal.sConKCd, sZai, iKei);
                    }
                    break;
            }

            return decTetsuSunpoKari;
        }

        /// <summary>
        /// A non-empty HOKYO_TGT_LEN_SHIKI takes precedence over the table. The int diameter is
        /// cast to int? for the formula call and passed as is to the table lookup.
        /// </summary>
        private decimal getCalTetsuHoseikinTgtLen(string sZai, int iKei)
        {
            decimal decTetsuSunpoKari = 0.00M;
            if (CommonUtility.IsNullSpace(this.H.HOKYO_TGT_LEN_SHIKI) != "")
            {
                decTetsuSunpoKari = this.CalTeichakuTsugiteNagasaShiki(this.H.HOKYO_TGT_LEN_SHIKI, this.sCal.sConKCd, sZai, (int?)iKei);
            }
            else
            {
                // Without a formula the SHUKIN_TGT table entry is used. A TAIKB_KBN other than ""
                // or "T" returns 0.
                switch (CommonUtility.IsNullSpace(this.KL.TAIKB_KBN))
                {
                    case "":
                        decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.FUTSU_SHUKIN_TGT, sZai, iKei);
                        break;
                    case "T":
                        decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TAIKB_SHUKIN_TGT, sZai, iKei);
                        break;
                }
            }

            return decTetsuSunpoKari;
        }

        /// <summary>
        /// Returns the SHUKIN_TGT table length only when HOKYO_CALC_KBN is exactly "D", compared
        /// without IsNullSpace. Every other mode gives 0.
        /// </summary>
        private decimal getCalTetsuTatekinGenHoseiTgtLen(string sZai, int iKei)
        {
            decimal decTetsuSunpoKari = 0;

            if (this.H.HOKYO_CALC_KBN == "D")
            {
                switch (CommonUtility.IsNullSpace(this.KL.TAIKB_KBN))
                {
                    case "":
                        decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.FUTSU_SHUKIN_TGT, sZai, iKei);
                        break;
                    case "T":
                        decTetsuSunpoKari = this.getKbshikiTeichakuTsugiteNagasa(N010_KabeshikiKeisan.eTEI_TGT.TAIKB_SHUKIN_TGT, sZai, iKei);
                        break;
                }
            }

            return decTetsuSunpoKari;
        }
    }
}
