/*
 * Works out lengths and counts for one _typYLall record. getCalShukinTeiLen replaces a null iKei
 * with 0 and routes a type code to per-case routines. Each routine picks a lookup target for
 * getYSTeichakuTsugiteNagasa from BUI_CD (2 or 9), iTanChoFlg, the trimmed KATA_SHIJI_KBN or the
 * material's GetTekinKbn code, records left and right lengths in the UdtKeisan passed by ref, and
 * returns their total. getCalShukinTgtKasho computes counts for codes 16–19, either through
 * CalTsugiteKasho or from uYukaKijun coefficients, with help from the single-side lookup helpers
 * and getCalShukinTgtKashoAlfa. Both paths read dW_A, dW_B, dW_C, dW_F and dW_X from
 * recYLall.uWS.uTetsuInfo and only read the shared uFusezuToriJoken, uYukaKijun and tsusoku
 * objects.
 */
using System;
using C = K_RC_COMMON_LIB.Utility.CommonUtility;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 課題リスト出力用計算クラス
    /// </summary>
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 摘要区分が'3'の場合の処理
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="recYLall"></param>
        /// <param name="uKeisan"></param>
        /// <returns></returns>
        private decimal getShukinTeiLenCase8(string sZai, int? iKei, _typYLall recYLall, ref UdtKeisan uKeisan)
        {
            // Picks a calculation type for calShukinTeilenCase8sb from three inputs: the
            // KATA_SLAB_UE_TEI_HARI_HABA_KASAN_FLG condition, iTanChoFlg and the trimmed
            // KATA_SHIJI_KBN. The result stays 0 and uKeisan is left untouched when iTanChoFlg is
            // neither 1 nor 2 or the code is outside "1"–"5".
            decimal dShukinTeichoLen = 0;

            // With the flag false the types are 1, 2 and 3. With it true, the codes that would
            // give 1 or 3 get direction-specific types (11/12 for iTanChoFlg 1, 21/22 for
            // iTanChoFlg 2), while the code giving type 2 keeps type 2 in both branches.
            if (uFusezuToriJoken.KATA_SLAB_UE_TEI_HARI_HABA_KASAN_FLG == false)
            {
                if (recYLall.uWS.iTanChoFlg == 1)
                {
                    // Trim lets padded codes such as "4 " match, and it requires KATA_SHIJI_KBN to
                    // be non-null. Under iTanChoFlg 1, codes "1"–"3" share type 1, "4" maps to 2
                    // and "5" to 3.
                    switch (recYLall.uYLI.KATA_SHIJI_KBN.Trim())
                    {
                        case "1":
                        case "2":
                        case "3":
                            dShukinTeichoLen = calShukinTeilenCase8sb(1, sZai, iKei, recYLall, ref uKeisan);
                            break;
                        case "4":
                            dShukinTeichoLen = calShukinTeilenCase8sb(2, sZai, iKei, recYLall, ref uKeisan);
                            break;
                        case "5":
                            dShukinTeichoLen = calShukinTeilenCase8sb(3, sZai, iKei, recYLall, ref uKeisan);
                            break;
                    }
                }
                else if (recYLall.uWS.iTanChoFlg == 2)
                {
                    // iTanChoFlg 2 regroups the codes: "2", "4" and "5" share type 1, "1" maps to
                    // 2 and "3" to 3. The same code can therefore pick a different type than under
                    // iTanChoFlg 1; for example "4" gives 2 there but 1 here.
                    switch (recYLall.uYLI.KATA_SHIJI_KBN.Trim())
                    {
                        case "2":
                        case "4":
                        case "5":
                            dShukinTeichoLen = calShukinTeilenCase8sb(1, sZai, iKei, recYLall, ref uKeisan);
                            break;
                        case "1":
                            dShukinTeichoLen = calShukinTeilenCase8sb(2, sZai, iKei, recYLall, ref uKeisan);
                            break;
                        case "3":
                            dShukinTeichoLen = calShukinTeilenCase8sb(3, sZai, iKei, recYLall, ref uKeisan);
                            break;
                    }
                }
            }
            else
            {
                // Same grouping of codes as the flag-false iTanChoFlg 1 branch, with types 11 and
                // 12 in place of 1 and 3.
                if (recYLall.uWS.iTanChoFlg == 1)
                {
                    switch (recYLall.uYLI.KATA_SHIJI_KBN.Trim())
                    {
                        case "1":
                        case "2":
                        case "3":
                            dShukinTeichoLen = calShukinTeilenCase8sb(11, sZai, iKei, recYLall, ref uKeisan);
                            break;
                        case "4":
                            dShukinTeichoLen = calShukinTeilenCase8sb(2, sZai, iKei, recYLall, ref uKeisan);
                            break;
                        case "5":
                            dShukinTeichoLen = calShukinTeilenCase8sb(12, sZai, iKei, recYLall, ref uKeisan);
                            break;
                    }
                }
                else if (recYLall.uWS.iTanChoFlg == 2)
                {
                    // Same grouping as the flag-false iTanChoFlg 2 branch, with 21 and 22 in place
                    // of 1 and 3.
                    switch (recYLall.uYLI.KATA_SHIJI_KBN.Trim())
                    {
                        case "2":
                        case "4":
                        case "5":
                            dShukinTeichoLen = calShukinTeilenCase8sb(21, sZai, iKei, recYLall, ref uKeisan);
                            break;
                        case "1":
                            dShukinTeichoLen = calShukinTeilenCase8sb(2, sZai, iKei, recYLall, ref uKeisan);
                            break;
                        case "3":
                            dShukinTeichoLen = calShukinTeilenCase8sb(22, sZai, iKei, recYLall, ref uKeisan);
                            break;
                    }
                }
            }
            return dShukinTeichoLen;
        }

        /// <summary>
        /// 摘要区分が'3'かつ課出区分が'Flg'以外の場合の処理
        /// </summary>
        /// <param name="iCalType"></param>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="recYLall"></param>
        /// <param name="uKeisan"></param>
        /// <returns></returns>
        private decimal calShukinTeilenCase9sb(int iCalType, string sZai, int? iKei, _typYLall recYLall, ref UdtKeisan uKeisan)
        {
            // Fills uKeisan's left and right lengths from one lookup of the KATASLB_SHITA_TEI
            // target and returns their sum. An iCalType other than 1–3 returns 0 and leaves
            // uKeisan unchanged. Example: a lookup of 35 gives 35 (left only) for type 1, 0 for
            // type 2 and 70 (35 on each side) for type 3.
            decimal dShukinTeichoLen = 0;
            switch (iCalType)
            {
                case 1:
                    // Type 1 charges the length to the left side only. The right side is set to 0
                    // explicitly, so a value from an earlier call does not remain.
                    uKeisan.HIDARI_TEI_LEN = getYSTeichakuTsugiteNagasa(eTEI_TGT.KATASLB_SHITA_TEI, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                    uKeisan.MIGI_TEI_LEN = 0;
                    dShukinTeichoLen = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                    break;
                case 2:
                    // Type 2 zeroes both sides without any lookup, so the total is 0.
                    uKeisan.HIDARI_TEI_LEN = 0;
                    uKeisan.MIGI_TEI_LEN = 0;
                    dShukinTeichoLen = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                    break;
                case 3:
                    uKeisan.HIDARI_TEI_LEN = getYSTeichakuTsugiteNagasa(eTEI_TGT.KATASLB_SHITA_TEI, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                    // Type 3 copies the left length to the right, so the total is twice the
                    // looked-up length.
                    uKeisan.MIGI_TEI_LEN = uKeisan.HIDARI_TEI_LEN;
                    dShukinTeichoLen = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                    break;
            }
            return dShukinTeichoLen;
        }

        /// <summary>
        /// 摘要区分が'4'の場合の処理
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="recYLall"></param>
        /// <param name="uKeisan"></param>
        /// <returns></returns>
        private decimal getShukinTeiLenCase9(string sZai, int? iKei, _typYLall recYLall, ref UdtKeisan uKeisan)
        {
            // Maps iTanChoFlg and KATA_SHIJI_KBN to types 1–3 exactly as getShukinTeiLenCase8 does
            // with its flag false. There is no flag check here, and calShukinTeilenCase9sb does
            // the work. An unmatched iTanChoFlg or code returns 0 without touching uKeisan.
            decimal dShukinTeichoLen = 0;
            if (recYLall.uWS.iTanChoFlg == 1)
            {
                switch (recYLall.uYLI.KATA_SHIJI_KBN.Trim())
                {
                    case "1":
                    case "2":
                    case "3":
                        dShukinTeichoLen = calShukinTeilenCase9sb(1, sZai, iKei, recYLall, ref uKeisan);
                        break;
                    case "4":
                        dShukinTeichoLen = calShukinTeilenCase9sb(2, sZai, iKei, recYLall, ref uKeisan);
                        break;
                    case "5":
                        dShukinTeichoLen = calShukinTeilenCase9sb(3, sZai, iKei, recYLall, ref uKeisan);
                        break;
                }
            }
            else if (recYLall.uWS.iTanChoFlg == 2)
            {
                switch (recYLall.uYLI.KATA_SHIJI_KBN.Trim())
                {
                    case "2":
                    case "4":
                    case "5":
                        dShukinTeichoLen = calShukinTeilenCase9sb(1, sZai, iKei, recYLall, ref uKeisan);
                        break;
                    case "1":
                        dShukinTeichoLen = calShukinTeilenCase9sb(2, sZai, iKei, recYLall, ref uKeisan);
                        break;
                    case "3":
                        dShukinTeichoLen = calShukinTeilenCase9sb(3, sZai, iKei, recYLall, ref uKeisan);
                        break;
                }
            }
            return dShukinTeichoLen;
        }

        /// <summary>
        /// 摘要区分が'7'の場合の処理
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="recYLall"></param>
        /// <param name="uKeisan"></param>
        /// <returns></returns>
        private decimal getShukinTeiLenCase10(string sZai, int? iKei, _typYLall recYLall, ref UdtKeisan uKeisan)
        {
            // Doubles a single-side upper length chosen by BUI_CD and adds a cut allowance from
            // the worksheet's tetsu info. It then splits the total into uKeisan's left and right
            // lengths.
            decimal dShukinTeichoLen = 0;

            // Only BUI_CD 2 and 9 are handled. Any other code returns 0 at once, before the cut
            // step, so uKeisan keeps its previous values.
            switch (recYLall.uYLI.BUI_CD)
            {
                case 2:
                    dShukinTeichoLen = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_TEI, recYLall.uYSK.CON_KYODO_CD, sZai, iKei) * 2;
                    break;
                case 9:
                    dShukinTeichoLen = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_TEI, recYLall.uYSK.CON_KYODO_CD, sZai, iKei) * 2;
                    break;
                default:
                    return 0;
            }

            var T = recYLall.uWS.uTetsuInfo;
            // dCut is (dW_A − dW_B) × (dW_C − 1), so it is 0 whenever dW_C is 1 or dW_A equals
            // dW_B. Example: dW_A 10, dW_B 4 and dW_C 3 give 6 × 2 = 12.
            decimal dCut = (T.dW_A - T.dW_B) * (T.dW_C - 1);
            dShukinTeichoLen += dCut;

            // With no cut, the total splits evenly between left and right. With a cut, the whole
            // total, cut included, goes to the left and the right becomes 0. Example: a lookup of
            // 40 gives 80; with dCut 12 the total is 92, left 92 and right 0; with dCut 0 the
            // total is 80, left 40 and right 40.
            if (dCut == 0)
            {
                uKeisan.HIDARI_TEI_LEN = dShukinTeichoLen / 2;
                uKeisan.MIGI_TEI_LEN = dShukinTeichoLen / 2;
            }
            else
            {
                uKeisan.HIDARI_TEI_LEN = dShukinTeichoLen;
                uKeisan.MIGI_TEI_LEN = 0;
            }

            return dShukinTeichoLen;
        }

        /// <summary>
        /// 摘要区分が'8'の場合の処理
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="recYLall"></param>
        /// <param name="uKeisan"></param>
        /// <returns></returns>
        private decimal getShukinTeiLenCase11(string sZai, int? iKei, _typYLall recYLall, ref UdtKeisan uKeisan)
        {
            // The string GetTekinKbn returns for the material picks between the _DB and _RB
            // variants of the upper target. The looked-up length is set on both sides, so the
            // total is twice it.
            decimal dShukinTeichoLen = 0;
            string sTekinKbn = GetTekinKbn(sZai);
            // BUI_CD 2 uses the SOBAN targets and 9 uses the SLAB targets. Any other BUI_CD, or a
            // code other than "1" or "0", returns 0 and leaves uKeisan unchanged.
            switch (recYLall.uYLI.BUI_CD)
            {
                case 2:
                    switch (sTekinKbn)
                    {
                        case "1":
                            uKeisan.HIDARI_TEI_LEN = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_YOT_DB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                            // The ?? 0 here gives the same total as the plain copy in the BUI_CD 9
                            // branch, because the sum below also treats null as 0.
                            uKeisan.MIGI_TEI_LEN = uKeisan.HIDARI_TEI_LEN ?? 0;
                            dShukinTeichoLen = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                            break;
                        case "0":
                            uKeisan.HIDARI_TEI_LEN = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_YOT_RB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                            uKeisan.MIGI_TEI_LEN = uKeisan.HIDARI_TEI_LEN ?? 0;
                            dShukinTeichoLen = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                            break;
                    }
                    break;
                case 9:
                    switch (sTekinKbn)
                    {
                        case "1":
                            uKeisan.HIDARI_TEI_LEN = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_YOT_DB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                            uKeisan.MIGI_TEI_LEN = uKeisan.HIDARI_TEI_LEN;
                            dShukinTeichoLen = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                            break;
                        case "0":
                            uKeisan.HIDARI_TEI_LEN = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_YOT_RB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                            uKeisan.MIGI_TEI_LEN = uKeisan.HIDARI_TEI_LEN;
                            dShukinTeichoLen = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                            break;
                    }
                    break;
            }
            return dShukinTeichoLen;
        }

        /// <summary>
        /// 摘要区分が'9'の場合の処理
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="recYLall"></param>
        /// <param name="uKeisan"></param>
        /// <returns></returns>
        private decimal getShukinTeiLenCase12(string sZai, int? iKei, _typYLall recYLall, ref UdtKeisan uKeisan)
        {
            // Unlike getShukinTeiLenCase10, an unhandled BUI_CD does not return early. The base
            // stays 0, but the cut step below still runs and sets uKeisan, so the result is just
            // dCut.
            decimal dShukinTeichoLen = 0;


            switch (recYLall.uYLI.BUI_CD)
            {
                case 2:
                    // With the SOBAN_SHITA_TEI_HARI_HABA_KASAN_FLG condition false, the base is
                    // twice the lower length. Otherwise a TYP1_2_0_0 length is doubled, a width is
                    // added and the sum is doubled again.
                    if (uFusezuToriJoken.SOBAN_SHITA_TEI_HARI_HABA_KASAN_FLG == false)
                    {
                        dShukinTeichoLen = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_TEI, recYLall.uYSK.CON_KYODO_CD, sZai, iKei) * 2;
                    }
                    else
                    {
                        dShukinTeichoLen = getYSTeichakuTsugiteNagasa(eTEI_TGT.TYP1_2_0_0, recYLall.uYSK.CON_KYODO_CD, sZai, iKei) * 2;
                        // iTanChoFlg 1 adds dTanKasoHariw; any other value, not only 2, adds
                        // dChoKasoHariw. Example: a lookup of 30 gives 60, and with dTanKasoHariw
                        // 100 the base is (100 + 60) × 2 = 320.
                        if (recYLall.uWS.iTanChoFlg == 1) dShukinTeichoLen = (recYLall.dTanKasoHariw + dShukinTeichoLen) * 2;
                        else dShukinTeichoLen = (recYLall.dChoKasoHariw + dShukinTeichoLen) * 2;
                    }
                    break;
                case 9:
                    dShukinTeichoLen = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_TEI, recYLall.uYSK.CON_KYODO_CD, sZai, iKei) * 2;
                    break;
            }
            var T = recYLall.uWS.uTetsuInfo;
            // Uses the same cut allowance and split rule as getShukinTeiLenCase10. dW_C of 1 gives
            // dCut 0 and an even split; a non-zero cut puts everything on the left.
            decimal dCut = (T.dW_A - T.dW_B) * (T.dW_C - 1);
            dShukinTeichoLen += dCut;

            if (dCut == 0)
            {
                uKeisan.HIDARI_TEI_LEN = dShukinTeichoLen / 2;
                uKeisan.MIGI_TEI_LEN = uKeisan.HIDARI_TEI_LEN;
            }
            else
            {
                uKeisan.HIDARI_TEI_LEN = dShukinTeichoLen;
                uKeisan.MIGI_TEI_LEN = 0;
            }

            return dShukinTeichoLen;
        }

        /// <summary>
        /// 摘要区分が'10'の場合の処理
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="recYLall"></param>
        /// <param name="uKeisan"></param>
        /// <returns></returns>
        private decimal getShukinTeiLenCase13(string sZai, int? iKei, _typYLall recYLall, ref UdtKeisan uKeisan)
        {
            // Mirrors getShukinTeiLenCase11 but with the lower (SHITA) _DB and _RB targets. Both
            // sides get the looked-up length and the total is twice it. An unhandled BUI_CD or
            // code returns 0 without touching uKeisan.
            decimal dShukinTeichoLen = 0;
            string sTekinKbn = GetTekinKbn(sZai);

            switch (recYLall.uYLI.BUI_CD)
            {
                case 2:
                    switch (sTekinKbn)
                    {
                        case "1":
                            uKeisan.HIDARI_TEI_LEN = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_YOT_DB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                            uKeisan.MIGI_TEI_LEN = uKeisan.HIDARI_TEI_LEN;
                            dShukinTeichoLen = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                            break;
                        case "0":
                            uKeisan.HIDARI_TEI_LEN = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_YOT_RB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                            uKeisan.MIGI_TEI_LEN = uKeisan.HIDARI_TEI_LEN;
                            dShukinTeichoLen = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                            break;
                    }
                    break;
                case 9:
                    switch (sTekinKbn)
                    {
                        case "1":
                            uKeisan.HIDARI_TEI_LEN = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_YOT_DB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                            uKeisan.MIGI_TEI_LEN = uKeisan.HIDARI_TEI_LEN;
                            dShukinTeichoLen = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                            break;
                        case "0":
                            uKeisan.HIDARI_TEI_LEN = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_YOT_RB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                            uKeisan.MIGI_TEI_LEN = uKeisan.HIDARI_TEI_LEN;
                            dShukinTeichoLen = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                            break;
                    }
                    break;
            }
            return dShukinTeichoLen;
        }

        /// <summary>
        /// 出勤定長さ計算
        /// </summary>
        /// <param name="iType">摘要区分</param>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="recYLall"></param>
        /// <param name="uKeisan"></param>
        /// <returns></returns>
        private decimal getCalShukinTeiLen(int iType, string sZai, int? iKei, _typYLall recYLall, ref UdtKeisan uKeisan)
        {
            // Routes type codes 6–13 to the matching getShukinTeiLenCaseN, passing uKeisan by ref
            // so the chosen routine can record the left and right lengths. Any other code returns
            // 0 and leaves uKeisan unchanged.
            decimal dShukinTeichoLen = 0;
            // A null iKei is replaced with 0 once here, so every case routine receives a value.
            iKei = iKei ?? 0;

            switch (iType)
            {
                case 6:
                    dShukinTeichoLen = getShukinTeiLenCase6(sZai, iKei, recYLall, ref uKeisan);
                    break;
                case 7:
                    dShukinTeichoLen = getShukinTeiLenCase7(sZai, iKei, recYLall, ref uKeisan);
                    break;
                case 8:
                    dShukinTeichoLen = getShukinTeiLenCase8(sZai, iKei, recYLall, ref uKeisan);
                    break;
                case 9:
                    dShukinTeichoLen = getShukinTeiLenCase9(sZai, iKei, recYLall, ref uKeisan);
                    break;
                case 10:
                    dShukinTeichoLen = getShukinTeiLenCase10(sZai, iKei, recYLall, ref uKeisan);
                    break;
                case 11:
                    dShukinTeichoLen = getShukinTeiLenCase11(sZai, iKei, recYLall, ref uKeisan);
                    break;
                case 12:
                    dShukinTeichoLen = getShukinTeiLenCase12(sZai, iKei, recYLall, ref uKeisan);
                    break;
                case 13:
                    dShukinTeichoLen = getShukinTeiLenCase13(sZai, iKei, recYLall, ref uKeisan);
                    break;
            }
            return dShukinTeichoLen;
        }

        /// <summary>
        /// 歩留基準情報取得
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="recYLall"></param>
        /// <returns></returns>
        private decimal getYukakijunUwaYochoLen(string sZai, int? iKei, _typYLall recYLall)
        {
            // Returns one upper (UWA) _DB or _RB length, not doubled, chosen by BUI_CD and
            // material in the same way as getShukinTeiLenCase11. Case 17 of getCalShukinTgtKasho
            // uses it.
            decimal dYochoUwaLen = 0;

            int iTekinKbn = 0;
            // The code from GetTekinKbn is converted to an int with -1 passed as the default, and
            // only 1 and 0 select a target. Any other result leaves the length at 0, as does a
            // BUI_CD other than 2 or 9.
            iTekinKbn = C.ConvStrToInt(GetTekinKbn(sZai), -1);

            switch (recYLall.uYLI.BUI_CD)
            {
                case 2:
                    switch (iTekinKbn)
                    {
                        case 1:
                            dYochoUwaLen = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_YOT_DB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                            break;
                        case 0:
                            dYochoUwaLen = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_YOT_RB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                            break;
                    }
                    break;
                case 9:
                    switch (iTekinKbn)
                    {
                        case 1:
                            dYochoUwaLen = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_YOT_DB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                            break;
                        case 0:
                            dYochoUwaLen = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_YOT_RB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                            break;
                    }
                    break;
            }
            return dYochoUwaLen;
        }

        /// <summary>
        /// 歩留基準下の情報取得
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="recYLall"></param>
        /// <returns></returns>
        private decimal getYukakijunShitaYochoLen(string sZai, int? iKei, _typYLall recYLall)
        {
            // Lower (SHITA) counterpart of getYukakijunUwaYochoLen, built the same way and used by
            // case 19 of getCalShukinTgtKasho. Unmatched codes give 0.
            decimal dYochoShitaLen = 0;

            int iTekinKbn = 0;
            iTekinKbn = C.ConvStrToInt(GetTekinKbn(sZai), -1);

            switch (recYLall.uYLI.BUI_CD)
            {
                case 2:
                    switch (iTekinKbn)
                    {
                        case 1:
                            dYochoShitaLen = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_YOT_DB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                            break;
                        case 0:
                            dYochoShitaLen = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_YOT_RB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                            break;
                    }
                    break;
                case 9:
                    switch (iTekinKbn)
                    {
                        case 1:
                            dYochoShitaLen = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_YOT_DB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                            break;
                        case 0:
                            dYochoShitaLen = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_YOT_RB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                            break;
                    }
                    break;
            }
            return dYochoShitaLen;
        }

        /// <summary>
        /// 歩留基準上の定長さ情報取得
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="recYLall"></param>
        /// <returns></returns>
        private decimal getYukakijunUwaTeiLen(string sZai, int? iKei, _typYLall recYLall)
        {
            // Single-side upper length for BUI_CD 2 or 9, using the same targets that
            // getShukinTeiLenCase10 doubles. Other codes give 0.
            decimal dUwaLen = 0;
            switch (recYLall.uYLI.BUI_CD)
            {
                case 2:
                    dUwaLen = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_TEI, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                    break;
                case 9:
                    dUwaLen = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_TEI, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                    break;
            }
            return dUwaLen;
        }

        /// <summary>
        /// 歩留基準下の定長さ情報取得
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="recYLall"></param>
        /// <returns></returns>
        private decimal getYukakijunShitaTeiLen(string sZai, int? iKei, _typYLall recYLall)
        {
            // Single-side lower length for BUI_CD 2 or 9, using the same targets that
            // getShukinTeiLenCase12 doubles when its flag condition is false. Other codes give 0.
            decimal dShitaLen = 0;
            switch (recYLall.uYLI.BUI_CD)
            {
                case 2:
                    dShitaLen = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_TEI, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                    break;
                case 9:
                    dShitaLen = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_TEI, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                    break;
            }
            return dShitaLen;
        }

        /// <summary>
        /// 出勤定課題+長さ計算
        /// </summary>
        /// <param name="dYocho"></param>
        /// <param name="recYLall"></param>
        /// <returns></returns>
        private decimal getCalShukinTgtKashoAlfa(decimal dYocho, _typYLall recYLall)
        {
            decimal dKashoAlfa;
            // Gives the extra amount that cases 17 and 19 of getCalShukinTgtKasho add when dW_C is
            // not 1. dYocho is the length from getYukakijunUwaYochoLen or
            // getYukakijunShitaYochoLen.
            var t = recYLall.uWS.uTetsuInfo;
            // 課題切捨かさ上げ長さ算出
            dKashoAlfa = (t.dW_X + dYocho) * 2;
            // Example: dW_X 500 and dYocho 40 give 540 × 2 = 1080, and with dW_A 10 and dW_B 4
            // this becomes 1086 before the division.
            dKashoAlfa = dKashoAlfa + t.dW_A - t.dW_B;
            // The sum is divided by tsusoku.TEKIN_TGT_CONF_KEISU_2, cast to decimal, and the
            // quotient is passed through C.M_Round with arguments 0 and 2, the same rounding call
            // used elsewhere in this class.
            dKashoAlfa = C.M_Round(dKashoAlfa / (decimal)tsusoku.TEKIN_TGT_CONF_KEISU_2, 0, 2);
            // Scaling by dW_F − 1 makes the whole amount 0 when dW_F is 1, and doubles the rounded
            // quotient when dW_F is 3.
            dKashoAlfa = dKashoAlfa * (t.dW_F - 1);
            return dKashoAlfa;
        }

        /// <summary>
        /// 出勤定課題計算
        /// </summary>
        /// <param name="iType"></param>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="dTeiLen"></param>
        /// <param name="recYLall"></param>
        /// <returns></returns>
        private decimal getCalShukinTgtKasho(int iType, string sZai, int? iKei, decimal? dTekinLen, decimal? dTeiLen, _typYLall recYLall)
        {
            // Computes a count for type codes 16–19; any other code returns 0. The inputs are the
            // caller's lengths, recYLall.uWS.uTetsuInfo and the shared uYukaKijun coefficients.
            decimal dShukinTgtKasho = 0;
            // Null iKei, dTekinLen and dTeiLen become 0 up front, so the later iKei.Value reads in
            // cases 17 and 19 never meet null.
            iKei = iKei ?? 0;
            dTekinLen = dTekinLen ?? 0;
            dTeiLen = dTeiLen ?? 0;

            var wsTetsuInfo = recYLall.uWS.uTetsuInfo;
            switch (iType)
            {
                case 16:
                    // When dW_C is 1, the count comes straight from CalTsugiteKasho with the
                    // caller's lengths. Otherwise a per-BUI_CD formula applies: dW_B is divided by
                    // coefficient 2 and rounded, multiplied by coefficient 3, increased by
                    // coefficient 1, and the result is multiplied by dW_C.
                    if (recYLall.uWS.uTetsuInfo.dW_C == 1)
                    {
                        dShukinTgtKasho = CalTsugiteKasho(iKei ?? 0, dTekinLen ?? 0, dTeiLen ?? 0);
                    }
                    else
                    {
                        switch (recYLall.uYLI.BUI_CD)
                        {
                            case 2:
                                // The coefficients are nullable and read with .Value, so they must
                                // be set for these branches. A BUI_CD other than 2 or 9 leaves the
                                // count at 0.
                                dShukinTgtKasho = C.M_Round(recYLall.uWS.uTetsuInfo.dW_B / uYukaKijun.SOBAN_TGT_KEISU_2.Value, 0, 2);
                                dShukinTgtKasho = dShukinTgtKasho * uYukaKijun.SOBAN_TGT_KEISU_3.Value;
                                dShukinTgtKasho = dShukinTgtKasho + uYukaKijun.SOBAN_TGT_KEISU_1.Value;
                                dShukinTgtKasho = dShukinTgtKasho * recYLall.uWS.uTetsuInfo.dW_C;
                                break;
                            case 9:
                                dShukinTgtKasho = C.M_Round(recYLall.uWS.uTetsuInfo.dW_B / uYukaKijun.SLAB_TGT_KEISU_2.Value, 0, 2);
                                dShukinTgtKasho = dShukinTgtKasho * uYukaKijun.SLAB_TGT_KEISU_3.Value;
                                dShukinTgtKasho = dShukinTgtKasho + uYukaKijun.SLAB_TGT_KEISU_1.Value;
                                dShukinTgtKasho = dShukinTgtKasho * recYLall.uWS.uTetsuInfo.dW_C;
                                break;
                        }
                    }
                    break;
                case 17:
                    // Case 17 with dW_C 1 runs CalTsugiteKasho on dW_X and the upper length,
                    // rounds the result, doubles it and multiplies it by dW_F.
                    var uYukaUwaTeiLen = getYukakijunUwaTeiLen(sZai, iKei, recYLall);
                    if (recYLall.uWS.uTetsuInfo.dW_C == 1)
                    {
                        dShukinTgtKasho = C.M_Round(CalTsugiteKasho(iKei.Value, wsTetsuInfo.dW_X, uYukaUwaTeiLen), 0, 2) * 2 * wsTetsuInfo.dW_F;
                    }
                    else
                    {
                        // With dW_C other than 1, the upper extra length is added to the length
                        // passed to CalTsugiteKasho. getCalShukinTgtKashoAlfa's amount for that
                        // same extra length is then added on top.
                        var uYukaUwaYochoLen = getYukakijunUwaYochoLen(sZai, iKei, recYLall);
                        dShukinTgtKasho = C.M_Round(CalTsugiteKasho(iKei.Value, wsTetsuInfo.dW_X, uYukaUwaTeiLen + uYukaUwaYochoLen), 0, 2) * 2 * wsTetsuInfo.dW_F;
                        dShukinTgtKasho += getCalShukinTgtKashoAlfa(uYukaUwaYochoLen, recYLall);
                    }
                    break;
                case 18:
                    // Case 18 uses the caller's lengths without rounding and scales only by dW_F,
                    // with no doubling.
                    dShukinTgtKasho = CalTsugiteKasho(iKei ?? 0, dTekinLen ?? 0, dTeiLen ?? 0) * recYLall.uWS.uTetsuInfo.dW_F;
                    break;
                case 19:
                    // Case 19 repeats case 17 with the lower lengths from getYukakijunShitaTeiLen
                    // and getYukakijunShitaYochoLen.
                    var uYukaShitaTeiLen = getYukakijunShitaTeiLen(sZai, iKei, recYLall);
                    if(recYLall.uWS.uTetsuInfo.dW_C == 1)
                    {
                        dShukinTgtKasho = C.M_Round(CalTsugiteKasho(iKei.Value, recYLall.uWS.uTetsuInfo.dW_X, uYukaShitaTeiLen), 0, 2) * 2 * wsTetsuInfo.dW_F;
                    }
                    else
                    {
                        var uYukaShitaYochoLen = getYukakijunShitaYochoLen(sZai, iKei, recYLall);
                        dShukinTgtKasho = C.M_Round(CalTsugiteKasho(iKei.Value, wsTetsuInfo.dW_X, uYukaShitaTeiLen + uYukaShitaYochoLen), 0, 2) * 2 * wsTetsuInfo.dW_F;
                        dShukinTgtKasho += getCalShukinTgtKashoAlfa(uYukaShitaYochoLen, recYLall);
                    }
                    break;
            }
            return dShukinTgtKasho;
        }
    }
}
