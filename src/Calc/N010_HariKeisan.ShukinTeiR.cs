/*
 * Private helpers of a partial class that work out per-side lengths and count-like values for a
 * member calculation, each returning a decimal. Most lengths combine the value
 * CalTeichakuTsugiteNagasaShiki returns for a formula string held on uHariKijun, SL or L with a
 * fixed length field that is divided by 1000 and passed through MRnd20. The branch is chosen by a
 * type code, a tier (eDAN_KBN) or a part string. The right-side half-underground and sleeve
 * methods delegate to their left-side versions. The methods read shared state on sCal, sCal2,
 * uHariKijun and the one-letter members, and some write back into sCal2 (sTekinKbn, dYocho,
 * sPCTeichakuR), so getCalShukinTgtKasho depends on what getCalTetsuShukinTeiR left there.
 */
using System.Data.Common;
using SYMETEC_SERVER_LIB;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB;

namespace K_RC_SERVER.Calc
{
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        #region 杭計算処理専用関数群


        #region 厚鉄板ＰＣ合成杭
        /// <summary>
        /// 鉄筋補強筋杭長さ説明を取得
        /// </summary>
        /// <param name="eHkkKbn">補強筋杭長さ説明区分</param>
        /// <param name="sZai">杭材質</param>
        /// <param name="iKei">杭径</param>
        /// <returns></returns>
        private decimal getCalKisobariHkkinTeiL(eHKKIN_KBN eHkkKbn, string sZai, int iKei)
        {
            // Only the three eHKKIN_KBN members below produce a length, and any other value yields
            // 0. Every branch passes sCal2.sConKyodoCd, so the result depends on that field being
            // set for the current member.
            decimal getCalKisobariHkkinTeiL;
            switch (eHkkKbn)
            {
                // 縦補強筋①左
                case eHKKIN_KBN.縦補強筋1:
                    // Vertical bar 1 on this side takes only the formula part. Unlike the two
                    // cases below, no fixed TTHOKYO_1_TEI_LEN is added here; the right-side
                    // getCalKisobariHkkinTeiR uses that field instead.
                    getCalKisobariHkkinTeiL = CalTeichakuTsugiteNagasaShiki(uHariKijun.TTHOKYO_1_TEI_LEN_SHIKI, sCal2.sConKyodoCd, sZai, iKei);
                    break;
                // 縦補強筋②左
                case eHKKIN_KBN.縦補強筋2:
                    getCalKisobariHkkinTeiL = CalTeichakuTsugiteNagasaShiki(uHariKijun.TTHOKYO_2_TEI_LEN_SHIKI, sCal2.sConKyodoCd, sZai, iKei);
                    // The fixed extra length is divided by 1000 before MRnd20, and a null field
                    // counts as 0. For example, TTHOKYO_2_TEI_LEN 300 adds MRnd20(0.3) to the
                    // formula length.
                    getCalKisobariHkkinTeiL = getCalKisobariHkkinTeiL + CommonUtility.MRnd20((uHariKijun.TTHOKYO_2_TEI_LEN ?? 0) / 1000.0m);
                    break;
                // 横補強筋左
                case eHKKIN_KBN.横補強筋:
                    getCalKisobariHkkinTeiL = CalTeichakuTsugiteNagasaShiki(uHariKijun.YKHOKYO_TEI_LEN_SHIKI, sCal2.sConKyodoCd, sZai, iKei);
                    // Same formula-plus-fixed-length pattern as vertical bar 2, but using the
                    // YKHOKYO fields.
                    getCalKisobariHkkinTeiL = getCalKisobariHkkinTeiL + CommonUtility.MRnd20((uHariKijun.YKHOKYO_TEI_LEN ?? 0) / 1000.0m);
                    break;
                    default:
                    getCalKisobariHkkinTeiL = 0;
                    break;
            }
            return getCalKisobariHkkinTeiL;
        }

        /// <summary>
        /// 半地中杭設計長の取得（左側）（テーパー杭時は無し）
        /// </summary>
        /// <param name="sZai">杭材質</param>
        /// <param name="iKei">杭径</param>
        /// <returns></returns>
        private decimal getCalHanchikinTeiL(string sZai, int? iKei)
        {
            // Starts at 0 so that codes 2 and 4, and any part string other than FG, FB, G or B,
            // return 0 without a further assignment.
            decimal getCalHanchikinTeiLRet = 0;

            // A null diameter becomes 0 before it is passed on, so CalTeichakuTsugiteNagasaShiki
            // always receives a value here.
            iKei = iKei ?? 0;

            // The type code on uHariKijun decides whether any length applies. Codes 1 and 3
            // compute one from the part string; codes 2 and 4 and any other code leave 0.
            switch (uHariKijun.HANCHI_TYPE_KBN)
            {
                // ①3 外周左
                case "1":
                case "3":
                    // sCal.sHariBuiCdToBuiMoji selects which of four formula and fixed-length
                    // field pairs is used. Each pair follows the same pattern: formula length plus
                    // MRnd20(fixed / 1000).
                    switch (sCal.sHariBuiCdToBuiMoji)
                    {
                        // FG
                        case "FG":
                            getCalHanchikinTeiLRet = CalTeichakuTsugiteNagasaShiki(uHariKijun.FG_HANCHI_TEI_LEN_SHIKI, sCal2.sConKyodoCd, sZai, iKei);
                            getCalHanchikinTeiLRet = getCalHanchikinTeiLRet + CommonUtility.MRnd20((uHariKijun.FG_HANCHI_TEI_LEN ?? 0) / 1000.0m);
                            break;
                        // FB
                        case "FB":
                            getCalHanchikinTeiLRet = CalTeichakuTsugiteNagasaShiki(uHariKijun.FB_HANCHI_TEI_LEN_SHIKI, sCal2.sConKyodoCd, sZai, iKei);
                            getCalHanchikinTeiLRet = getCalHanchikinTeiLRet + CommonUtility.MRnd20((uHariKijun.FB_HANCHI_TEI_LEN ?? 0) / 1000.0m);
                            break;
                        // G
                        case "G":
                            getCalHanchikinTeiLRet = CalTeichakuTsugiteNagasaShiki(uHariKijun.G_HANCHI_TEI_LEN_SHIKI, sCal2.sConKyodoCd, sZai, iKei);
                            getCalHanchikinTeiLRet = getCalHanchikinTeiLRet + CommonUtility.MRnd20(uHariKijun.G_HANCHI_TEI_LEN / 1000.0m);
                            break;
                        // B
                        case "B":
                            getCalHanchikinTeiLRet = CalTeichakuTsugiteNagasaShiki(uHariKijun.B_HANCHI_TEI_LEN_SHIKI, sCal2.sConKyodoCd, sZai, iKei);
                            getCalHanchikinTeiLRet = getCalHanchikinTeiLRet + CommonUtility.MRnd20((uHariKijun.B_HANCHI_TEI_LEN ?? 0) / 1000.0m);
                            break;
                    }
                    break;
                // ②4 中間左
                case "2":
                // Codes 2 and 4 break out with the initial 0.
                case "4":
                    break;
                default:
                    getCalHanchikinTeiLRet = 0;
                    break;
            }

            return getCalHanchikinTeiLRet;
        }

        /// <summary>
        /// 袖設計長の取得（左側）
        /// </summary>
        /// <param name="iSleeveIndex">袖インデックス</param>
        /// <returns></returns>
        private decimal getCalSleeveTeiL(int iSleeveIndex)
        {
            // iSleeveIndex selects the sleeve row. Only indexes 0 and 2 produce a length, and only
            // those read uSlvTbl[iSleeveIndex].sZai. Every other index returns 0 without touching
            // the table, including one past its end.
            string strSleeveTeichaku = "";
            decimal getCalSleeveTeiLRet = 0;

            switch (iSleeveIndex)
            {
                // 0 : 車金
                case 0:
                    // When SL.SHAKIN_TEI_LEN_SHIKI is blank after IsNullSpace, the literal formula
                    // "35D" is used instead. In both cases SL.SHAKIN_KEI is the diameter passed
                    // on.
                    strSleeveTeichaku = CommonUtility.IsNullSpace(SL.SHAKIN_TEI_LEN_SHIKI);
                    if (strSleeveTeichaku != "")
                    {
                        getCalSleeveTeiLRet = CalTeichakuTsugiteNagasaShiki(strSleeveTeichaku, sCal2.sConKyodoCd, uSlvTbl[iSleeveIndex].sZai, SL.SHAKIN_KEI);
                    }
                    else
                    {
                        getCalSleeveTeiLRet = CalTeichakuTsugiteNagasaShiki("35D", sCal2.sConKyodoCd, uSlvTbl[iSleeveIndex].sZai, SL.SHAKIN_KEI);
                    }
                    break;
                // 1 : 中掘
                case 1:
                    // Index 1 returns 0 without reading SL or uSlvTbl.
                    getCalSleeveTeiLRet = 0;
                    break;
                // 2 : 溶接用
                case 2:
                    // Same blank-formula fallback to "35D" as index 0, but using
                    // SL.YOKO_TEI_LEN_SHIKI and SL.YOKO_KEI.
                    strSleeveTeichaku = CommonUtility.IsNullSpace(SL.YOKO_TEI_LEN_SHIKI);
                    if (strSleeveTeichaku != "")
                    {
                        getCalSleeveTeiLRet = CalTeichakuTsugiteNagasaShiki(strSleeveTeichaku, sCal2.sConKyodoCd, uSlvTbl[iSleeveIndex].sZai, SL.YOKO_KEI);
                    }
                    else
                    {
                        getCalSleeveTeiLRet = CalTeichakuTsugiteNagasaShiki("35D", sCal2.sConKyodoCd, uSlvTbl[iSleeveIndex].sZai, SL.YOKO_KEI);
                    }
                    break;
                // 3 : 落し蓋用
                case 3:
                // 4 : 炉台用(+B)
                case 4:
                // 5 : 蓋受け(Inst)
                case 5:
                // 6 : 蓋受け(40mm)
                case 6:
                // 7 : 蓋受け孔引き
                case 7:
                // 8 : トラップ防止
                case 8:
                    // Indexes 3 to 8 and the default branch all give 0.
                    getCalSleeveTeiLRet = 0;
                    break;
                default:
                    getCalSleeveTeiLRet = 0;
                    break;
            }

            return getCalSleeveTeiLRet;
        }

        #endregion

        #region 鉄筋コンＰＣ杭(熊本・都城)

        #region 鉄筋補強筋杭長さ説明

        #region 右側

        /// <summary>
        /// 鉄筋杭終掘り板設計長(違)を取得
        /// </summary>
        /// <param name="iShukinType">杭種類</param>
        /// <param name="eDanKbn">段区分</param>
        /// <param name="iPlatefg">板指図フラグ</param>
        /// <param name="sZai">杭材質</param>
        /// <param name="iKei">杭径</param>
        /// <param name="iHon">杭本数</param>
        /// <param name="iShori">杭処理</param>
        /// <returns></returns>
        private decimal getCalTetsuShukinTeiR(int iShukinType, N010_HariKeisan.eDAN_KBN eDanKbn, ref int[] iPlatefg, string sZai, int iKei, int iHon, int iShori)
        {
            // The result is MRnd20 of a base length plus dPlusA. dPlusA is sCal2.dPlusB only on
            // non-plate branches that call getCalTetsuShukinTeiLR or
            // getCalTetsuShukinKatamochiTeichaku; it stays 0 on plate branches and everywhere
            // else. Type codes not handled below leave both values at 0, giving MRnd20(0).
            decimal getCalTetsuShukinTeiRRet = 0;
            int iPltShifg;
            decimal dKatamochiTeichaku = 0;
            decimal dPlusA = 0;
            decimal dTeichaku;
            // bPNo0Flg marks the type codes whose result also refreshes sCal2.sPCTeichakuR after
            // the switch. The yocho branches (5, 9, 35, 37, 7, 11, 13 and the iShori == 1 paths)
            // and types 17, 31 and 33 leave it false.
            bool bPNo0Flg = false;

            // The width in metres, with null read as 0, feeds both the half-width branch and the
            // getCalTetsuShukinTeiLR calls. For example, 0.8 gives MRnd30(0.4) for type 3.
            dTeichaku = H.HARI_MAHASHIRA_HABA_SUNPO_METER ?? 0;

            // 右側の+A寸法と板指図区分を取得する。
            iPltShifg = chkShukinPlateShiji(eDanKbn, N010_HariKeisan.eLR.右);

            // 鉄筋 右側プレート指図無
            iPlatefg[1] = 0;
            // Only element 1 of the caller's iPlatefg array is touched. It is reset to 0 just
            // above, then set to 1 on each branch where chkShukinPlateShiji returned non-zero, so
            // the array needs at least two elements. dPlusA is cleared here so that only non-plate
            // branches add dPlusB.
            dPlusA = 0;

            switch (iShukinType)
            {
                // 1 : 受梁
                // 2 : 受梁(細)
                // 6 : 地中梁
                // 8 : ベース
                case 1:
                case 2:
                case 6:
                case 8:
                    // Types 1, 2, 6 and 8 treat upper and lower tiers the same way. Without a
                    // plate instruction, getCalTetsuShukinTeiLR works from sCal2.dPlusB,
                    // sCal.iMigiTnb and the width. With one, getCalTetsuShukinTeiPlateShiji uses
                    // sCal2.dMigiHashiraPlate and dPlusA stays 0.
                    switch (eDanKbn)
                    {
                        case N010_HariKeisan.eDAN_KBN.上1段:
                        case N010_HariKeisan.eDAN_KBN.上2段:
                        case N010_HariKeisan.eDAN_KBN.上3段:
                            if (iPltShifg == 0)
                            {
                                dKatamochiTeichaku = getCalTetsuShukinTeiLR(sCal2.dPlusB, sCal.iMigiTnb, eDanKbn, sZai, iKei, dTeichaku);
                                dPlusA = sCal2.dPlusB;
                            }
                            else
                            {
                                // 板指図あり
                                iPlatefg[1] = 1;
                                dKatamochiTeichaku = getCalTetsuShukinTeiPlateShiji(sCal.iMigiTnb, eDanKbn, sZai, iKei, sCal2.dMigiHashiraPlate);
                            }
                            break;
                        case N010_HariKeisan.eDAN_KBN.下2段:
                        case N010_HariKeisan.eDAN_KBN.下1段:
                        case N010_HariKeisan.eDAN_KBN.下3段:
                            if (iPltShifg == 0)
                            {
                                dKatamochiTeichaku = getCalTetsuShukinTeiLR(sCal2.dPlusB, sCal.iMigiTnb, eDanKbn, sZai, iKei, dTeichaku);
                                dPlusA = sCal2.dPlusB;
                            }
                            else
                            {
                                // 板指図あり
                                iPlatefg[1] = 1;
                                dKatamochiTeichaku = getCalTetsuShukinTeiPlateShiji(sCal.iMigiTnb, eDanKbn, sZai, iKei, sCal2.dMigiHashiraPlate);
                            }
                            break;
                    }
                    // Set after the tier switch, so a tier outside the six listed still refreshes
                    // sPCTeichakuR, using a base of 0.
                    bPNo0Flg = true;
                    break;
                // 3 : 床付
                // 4 : 筋交い(PC剛性)
                // 10 : タイビーム
                // 12 : タワミ床
                // 34 : 囲い梁
                // 38 : ハドメ(鉄筋)
                case 3:
                case 4:
                case 10:
                case 12:
                case 34:
                case 38:
                    // Half the width goes through MRnd30 here, then through MRnd20 again at the
                    // end together with dPlusA, which is 0 on this branch.
                    dKatamochiTeichaku = CommonUtility.MRnd30(dTeichaku / 2);
                    bPNo0Flg = true;
                    break;
                // 5 : 容重材A
                // 9 : 地上梁(細)
                // 35 : 容重材A(細)
                // 37 : 容重材A(細・+B)
                case 5:
                case 9:
                case 35:
                case 37:
                    // Yocho branches store their base in sCal2.dYocho as a side effect and do not
                    // touch sPCTeichakuR.
                    dKatamochiTeichaku = getCalTetsuShukinTeiYochoA(eDanKbn, sZai, iKei);
                    // 容重値
                    sCal2.dYocho = dKatamochiTeichaku;
                    break;
                // 7 : 容重材B
                // 11 : 地上梁
                // 13 : 容重材B(+B)
                case 7:
                case 11:
                case 13:
                    dKatamochiTeichaku = getCalTetsuShukinTeiYochoB(eDanKbn, sZai, iKei);
                    // 容重値
                    sCal2.dYocho = dKatamochiTeichaku;
                    break;
                // 14 : アーバン梁
                // 16 : 3ﾍﾞｸﾄﾙ梁
                case 14:
                case 16:
                    // iShori == 1 switches types 14 and 16 to the yocho-A calculation. Any other
                    // value uses the half-width rule and marks sPCTeichakuR for refresh.
                    if (iShori == 1)
                    {
                        dKatamochiTeichaku = getCalTetsuShukinTeiYochoA(eDanKbn, sZai, iKei);
                        // 容重値
                        sCal2.dYocho = dKatamochiTeichaku;
                    }
                    else
                    {
                        dKatamochiTeichaku = CommonUtility.MRnd30(dTeichaku / 2);
                        bPNo0Flg = true;
                    }
                    break;
                // 15 : 柱梁(鉄)
                case 15:
                    // Type 15 uses the same iShori split. Its else branch repeats the tier logic
                    // of types 1, 2, 6 and 8 and then sets bPNo0Flg.
                    if (iShori == 1)
                    {
                        dKatamochiTeichaku = getCalTetsuShukinTeiYochoA(eDanKbn, sZai, iKei);
                        // 容重値
                        sCal2.dYocho = dKatamochiTeichaku;
                    }
                    else
                    {
                        switch (eDanKbn)
                        {
                            case N010_HariKeisan.eDAN_KBN.上1段:
                            case N010_HariKeisan.eDAN_KBN.上2段:
                            case N010_HariKeisan.eDAN_KBN.上3段:
                                if (iPltShifg == 0)
                                {
                                    dKatamochiTeichaku = getCalTetsuShukinTeiLR(sCal2.dPlusB, sCal.iMigiTnb, eDanKbn, sZai, iKei, dTeichaku);
                                    dPlusA = sCal2.dPlusB;
                                }
                                else
                                {
                                    // 板指図あり
                                    iPlatefg[1] = 1;
                                    dKatamochiTeichaku = getCalTetsuShukinTeiPlateShiji(sCal.iMigiTnb, eDanKbn, sZai, iKei, sCal2.dMigiHashiraPlate);
                                }
                                break;
                            case N010_HariKeisan.eDAN_KBN.下2段:
                            case N010_HariKeisan.eDAN_KBN.下1段:
                            case N010_HariKeisan.eDAN_KBN.下3段:
                                if (iPltShifg == 0)
                                {
                                    dKatamochiTeichaku = getCalTetsuShukinTeiLR(sCal2.dPlusB, sCal.iMigiTnb, eDanKbn, sZai, iKei, dTeichaku);
                                    dPlusA = sCal2.dPlusB;
                                }
                                else
                                {
                                    // 板指図あり
                                    iPlatefg[1] = 1;
                                    dKatamochiTeichaku = getCalTetsuShukinTeiPlateShiji(sCal.iMigiTnb, eDanKbn, sZai, iKei, sCal2.dMigiHashiraPlate);
                                }
                                break;
                        }
                        bPNo0Flg = true;
                    }
                    break;
                // 17 : 柱
                case 17:
                    // Type 17 follows type 15 step for step, except that bPNo0Flg is not set on
                    // either path. As a result, sPCTeichakuR is not assigned by this call.
                    if (iShori == 1)
                    {
                        dKatamochiTeichaku = getCalTetsuShukinTeiYochoA(eDanKbn, sZai, iKei);
                        // 容重値
                        sCal2.dYocho = dKatamochiTeichaku;
                    }
                    else
                    {
                        switch (eDanKbn)
                        {
                            case N010_HariKeisan.eDAN_KBN.上1段:
                            case N010_HariKeisan.eDAN_KBN.上2段:
                            case N010_HariKeisan.eDAN_KBN.上3段:
                                if (iPltShifg == 0)
                                {
                                    dKatamochiTeichaku = getCalTetsuShukinTeiLR(sCal2.dPlusB, sCal.iMigiTnb, eDanKbn, sZai, iKei, dTeichaku);
                                    dPlusA = sCal2.dPlusB;
                                }
                                else
                                {
                                    // 板指図あり
                                    iPlatefg[1] = 1;
                                    dKatamochiTeichaku = getCalTetsuShukinTeiPlateShiji(sCal.iMigiTnb, eDanKbn, sZai, iKei, sCal2.dMigiHashiraPlate);
                                }
                                break;
                            case N010_HariKeisan.eDAN_KBN.下2段:
                            case N010_HariKeisan.eDAN_KBN.下1段:
                            case N010_HariKeisan.eDAN_KBN.下3段:
                                if (iPltShifg == 0)
                                {
                                    dKatamochiTeichaku = getCalTetsuShukinTeiLR(sCal2.dPlusB, sCal.iMigiTnb, eDanKbn, sZai, iKei, dTeichaku);
                                    dPlusA = sCal2.dPlusB;
                                }
                                else
                                {
                                    // 板指図あり
                                    iPlatefg[1] = 1;
                                    dKatamochiTeichaku = getCalTetsuShukinTeiPlateShiji(sCal.iMigiTnb, eDanKbn, sZai, iKei, sCal2.dMigiHashiraPlate);
                                }
                                break;
                        }
                    }
                    break;
                // 31 : 端受
                // 33 : 容重(撞木)
                case 31:
                case 33:
                    // Types 31 and 33 use sCal.dHarisei for upper tiers and 0 for lower tiers. The
                    // plate instruction only changes iPlatefg[1], not the length, and dPlusA stays
                    // 0.
                    switch (eDanKbn)
                    {
                        case N010_HariKeisan.eDAN_KBN.上1段:
                        case N010_HariKeisan.eDAN_KBN.上2段:
                        case N010_HariKeisan.eDAN_KBN.上3段:
                            if (iPltShifg == 0)
                            {
                                dKatamochiTeichaku = sCal.dHarisei;
                            }
                            else
                            {
                                // 板指図あり
                                iPlatefg[1] = 1;
                                dKatamochiTeichaku = sCal.dHarisei;
                            }
                            break;
                        case N010_HariKeisan.eDAN_KBN.下2段:
                        case N010_HariKeisan.eDAN_KBN.下1段:
                        case N010_HariKeisan.eDAN_KBN.下3段:
                            if (iPltShifg == 0)
                            {
                                dKatamochiTeichaku = 0;
                            }
                            else
                            {
                                // 板指図あり
                                iPlatefg[1] = 1;
                                dKatamochiTeichaku = 0;
                            }
                            break;
                    }
                    break;
                // 32 : 片持受
                case 32:
                    // Without a plate instruction, type 32 calls
                    // getCalTetsuShukinKatamochiTeichaku with the collapsed tier 上段 or 下段 rather
                    // than the specific tier, and adds sCal2.dPlusB as dPlusA. With one, it uses
                    // getCalTetsuShukinTeiPlateShiji like the other types.
                    switch (eDanKbn)
                    {
                        case N010_HariKeisan.eDAN_KBN.上1段:
                        case N010_HariKeisan.eDAN_KBN.上2段:
                        case N010_HariKeisan.eDAN_KBN.上3段:
                            if (iPltShifg == 0)
                            {
                                dKatamochiTeichaku = getCalTetsuShukinKatamochiTeichaku(N010_HariKeisan.eDAN_KBN.上段, sCal2.dPlusB, sZai, iKei);
                                dPlusA = sCal2.dPlusB;
                            }
                            else
                            {
                                // 板指図あり
                                iPlatefg[1] = 1;
                                dKatamochiTeichaku = getCalTetsuShukinTeiPlateShiji(sCal.iMigiTnb, eDanKbn, sZai, iKei, sCal2.dMigiHashiraPlate);
                            }
                            break;
                        case N010_HariKeisan.eDAN_KBN.下2段:
                        case N010_HariKeisan.eDAN_KBN.下1段:
                        case N010_HariKeisan.eDAN_KBN.下3段:
                            if (iPltShifg == 0)
                            {
                                dKatamochiTeichaku = getCalTetsuShukinKatamochiTeichaku(N010_HariKeisan.eDAN_KBN.下段, sCal2.dPlusB, sZai, iKei);
                                dPlusA = sCal2.dPlusB;
                            }
                            else
                            {
                                // 板指図あり
                                iPlatefg[1] = 1;
                                dKatamochiTeichaku = getCalTetsuShukinTeiPlateShiji(sCal.iMigiTnb, eDanKbn, sZai, iKei, sCal2.dMigiHashiraPlate);
                            }
                            break;
                    }
                    bPNo0Flg = true;
                    break;
                // 36 : スパンドレル
                case 36:
                    // Type 36 is computed exactly like type 32, including setting bPNo0Flg.
                    switch (eDanKbn)
                    {
                        case N010_HariKeisan.eDAN_KBN.上1段:
                        case N010_HariKeisan.eDAN_KBN.上2段:
                        case N010_HariKeisan.eDAN_KBN.上3段:
                            if (iPltShifg == 0)
                            {
                                dKatamochiTeichaku = getCalTetsuShukinKatamochiTeichaku(N010_HariKeisan.eDAN_KBN.上段, sCal2.dPlusB, sZai, iKei);
                                dPlusA = sCal2.dPlusB;
                            }
                            else
                            {
                                // 板指図あり
                                iPlatefg[1] = 1;
                                dKatamochiTeichaku = getCalTetsuShukinTeiPlateShiji(sCal.iMigiTnb, eDanKbn, sZai, iKei, sCal2.dMigiHashiraPlate);
                            }
                            break;
                        case N010_HariKeisan.eDAN_KBN.下2段:
                        case N010_HariKeisan.eDAN_KBN.下1段:
                        case N010_HariKeisan.eDAN_KBN.下3段:
                            if (iPltShifg == 0)
                            {
                                dKatamochiTeichaku = getCalTetsuShukinKatamochiTeichaku(N010_HariKeisan.eDAN_KBN.下段, sCal2.dPlusB, sZai, iKei);
                                dPlusA = sCal2.dPlusB;
                            }
                            else
                            {
                                // 板指図あり
                                iPlatefg[1] = 1;
                                dKatamochiTeichaku = getCalTetsuShukinTeiPlateShiji(sCal.iMigiTnb, eDanKbn, sZai, iKei, sCal2.dMigiHashiraPlate);
                            }
                            break;
                    }
                    bPNo0Flg = true;
                    break;
            }

            // When flagged, sPCTeichakuR becomes the string "0" unless the right-side join part
            // (after IsNullSpace) is exactly "C". In that case getCalPcHashiraTeichakuMeisaiData
            // builds it from the base length before dPlusA, T.KAI_SEQ (null as 0) and iHon.
            if (bPNo0Flg)
            {
                if (CommonUtility.IsNullSpace(H.PC_JOIN_BUI_MOJI_MIGI) != "C")
                {
                    sCal2.sPCTeichakuR = "0";
                }
                else
                {
                    sCal2.sPCTeichakuR = getCalPcHashiraTeichakuMeisaiData(N010_HariKeisan.eLR.右, sZai, iKei, T.KAI_SEQ ?? 0, dKatamochiTeichaku, iHon);
                }
            }

            // For example, a base of 0.45 with dPlusA 0.1 returns MRnd20(0.55).
            getCalTetsuShukinTeiRRet = CommonUtility.MRnd20(dKatamochiTeichaku + dPlusA);
            return getCalTetsuShukinTeiRRet;
        }

        #endregion

        #endregion

        #endregion


        #region 鉄筋コン杭、コンクリート杭

        #region 右側

        /// <summary>
        /// 杭終掘り板設計長の取得
        /// </summary>
        /// <param name="intType">杭種類</param>
        /// <param name="sZai">杭材質</param>
        /// <param name="iKei">杭径</param>
        /// <returns></returns>
        private decimal getCalHarakinTeiR(int intType, string sZai, int iKei)
        {
            decimal getCalHarakinTeiRRet = 0;
            string strTeichakuShiki;
            // A non-empty L.HARA_TEI_LEN_SHIKI overrides the whole type table below. The formula
            // length is returned, or 0 when H.MIGI_KBN is "F", and intType is then ignored.
            strTeichakuShiki = CommonUtility.IsNullSpace(L.HARA_TEI_LEN_SHIKI);
            if (strTeichakuShiki != "")
            {
                if (H.MIGI_KBN == "F")
                {
                    getCalHarakinTeiRRet = 0;
                }
                else
                {
                    getCalHarakinTeiRRet = CalTeichakuTsugiteNagasaShiki(strTeichakuShiki, sCal2.sConKyodoCd, sZai, iKei);
                }
            }
            else
            {
                decimal dMigiTeichaku;
                decimal dHanBetsy;
                string sHariBuiCdToBuiMoji;
                // Without a formula, the part string picks the eTEI_TGT target passed to
                // getHariTeichakuTsugiteNagasa: G and B share one member, FG and FB another. Any
                // other part returns 0 at once, before the width is read.
                sHariBuiCdToBuiMoji = sCal.sHariBuiCdToBuiMoji;
                switch (sHariBuiCdToBuiMoji)
                {
                    case "G":
                    case "B":
                        dMigiTeichaku = getHariTeichakuTsugiteNagasa(eTEI_TGT.IBARI_HARA_TEI, sZai, iKei, 1);
                        break;
                    case "FG":
                    case "FB":
                        dMigiTeichaku = getHariTeichakuTsugiteNagasa(eTEI_TGT.KBARI_HARA_TEI, sZai, iKei, 1);
                        break;
                    default:
                        return getCalHarakinTeiRRet;
                }
                // Half the width, e.g. 0.6 gives MRnd20(0.3). Codes 2, 7, 9, 11, 25 and 26 return
                // this value.
                dHanBetsy = CommonUtility.MRnd20((H.HARI_MAHASHIRA_HABA_SUNPO_METER ?? 0) / 2);
                // Codes not listed here, for example 15 to 20, return 0. Only codes 1 and 21 look
                // at H.MIGI_KBN: "F" gives 0 for code 1 but H.MIGI_SUNPO_METER for code 21, and
                // the reverse otherwise.
                switch (intType)
                {
                    // 1 : 受梁
                    // 2 : 受梁(細)
                    // 3 : 受梁(プレート付)
                    case 1:
                        if (H.MIGI_KBN == "F")
                        {
                            getCalHarakinTeiRRet = 0;
                        }
                        else
                        {
                            getCalHarakinTeiRRet = dMigiTeichaku;
                        }
                        break;
                    case 2:
                        getCalHarakinTeiRRet = dHanBetsy;
                        break;
                    case 3:
                        // Code 3 rounds the getHariTeichakuTsugiteNagasa value again with MRnd20,
                        // while codes 1, 6, 8, 10, 12, 13 and 14 return it as it is.
                        getCalHarakinTeiRRet = CommonUtility.MRnd20(dMigiTeichaku);
                        break;
                    // 4 : 床付補強筋
                    // 5 : 床付
                    case 4:
                    case 5:
                        getCalHarakinTeiRRet = 0;
                        break;
                    // 6 : 地中梁
                    // 7 : 地中梁孔引補強筋
                    case 6:
                        getCalHarakinTeiRRet = dMigiTeichaku;
                        break;
                    case 7:
                        getCalHarakinTeiRRet = dHanBetsy;
                        break;
                    // 8 : 地上梁鉄コン
                    // 12 : タワミ床
                    case 8:
                    case 12:
                        getCalHarakinTeiRRet = dMigiTeichaku;
                        break;
                    // 9 : 地上梁孔引補強筋
                    case 9:
                        getCalHarakinTeiRRet = dHanBetsy;
                        break;
                    // 10 : タイビーム
                    // 13 : 容重材B(鉄コン)
                    // 14 : アーバン梁
                    case 10:
                    case 13:
                    case 14:
                        getCalHarakinTeiRRet = dMigiTeichaku;
                        break;
                    // 11 : タイビーム孔引補強筋
                    case 11:
                        getCalHarakinTeiRRet = dHanBetsy;
                        break;
                    // 21 : 端受
                    case 21:
                        if (H.MIGI_KBN == "F")
                        {
                            getCalHarakinTeiRRet = H.MIGI_SUNPO_METER ?? 0;
                        }
                        else
                        {
                            getCalHarakinTeiRRet = 0;
                        }
                        break;
                    // 22 : 容重材A(コン)
                    case 22:
                        // Codes 22, 24 and 27 return H.MIGI_SUNPO_METER directly, with null as 0,
                        // whatever H.MIGI_KBN holds.
                        getCalHarakinTeiRRet = H.MIGI_SUNPO_METER ?? 0;
                        break;
                    // 23 : 片持受
                    case 23:
                        getCalHarakinTeiRRet = 0;
                        break;
                    // 24 : スパンドレル
                    case 24:
                        getCalHarakinTeiRRet = H.MIGI_SUNPO_METER ?? 0;
                        break;
                    // 25 : ハドメ(コン)
                    // 26 : スパンドレル孔引補強
                    case 25:
                    case 26:
                        getCalHarakinTeiRRet = dHanBetsy;
                        break;
                    // 27 : ハドメ孔引補強筋
                    case 27:
                        getCalHarakinTeiRRet = H.MIGI_SUNPO_METER ?? 0;
                        break;
                }
            }
            return getCalHarakinTeiRRet;
        }

        /// <summary>
        /// 半地中杭設計長の取得（右側）（テーパー杭時は無し）
        /// </summary>
        /// <param name="sZai">杭材質</param>
        /// <param name="iKei">杭径</param>
        /// <returns></returns>
        private decimal getCalHanchikinTeiR(string sZai, int? iKei)
        {
            // The right-side length is whatever the left-side method computes, since nothing in
            // getCalHanchikinTeiL depends on the side.
            return getCalHanchikinTeiL(sZai, iKei);
        }

        /// <summary>
        /// 袖設計長の取得（右側）
        /// </summary>
        /// <param name="iSleeveIndex">袖インデックス</param>
        /// <returns></returns>
        private decimal getCalSleeveTeiR(int iSleeveIndex)
        {
            // Same delegation: the sleeve length does not differ by side.
            return getCalSleeveTeiL(iSleeveIndex);
        }

        #endregion

        #endregion
        #endregion

        #region 杭計算

        #region PC杭
        /// <summary>
        /// 補強筋杭設計長の取得（右側）
        /// </summary>
        /// <param name="eHkkKbn">補強筋杭長さ説明区分</param>
        /// <param name="sZai">杭材質</param>
        /// <param name="iKei">杭径</param>
        /// <param name="fookStZai">杭頭補強筋材質</param>
        /// <returns></returns>
        private decimal getCalKisobariHkkinTeiR(eHKKIN_KBN eHkkKbn, string sZai, int iKei, string fookStZai)
        {
            decimal getCalKisobariHkkinTeiRRet = 0;
            // The GetTekinKbn result for fookStZai is stored in sCal2.sTekinKbn before switching.
            // It is therefore updated even for bar kinds that do not read it.
            sCal2.sTekinKbn = GetTekinKbn(fookStZai);

            switch (eHkkKbn)
            {
                // 縦補強筋①左右(合計を計算しなくてよいので分ける)
                case eHKKIN_KBN.縦補強筋1:
                    // Vertical bar 1 uses no formula here. Code "1" returns the rounded fixed
                    // length, "0" adds GetFookLen(sZai, iKei) to it, and any other code leaves 0.
                    // For example, TTHOKYO_1_TEI_LEN 500 with code "0" gives MRnd20(0.5) +
                    // GetFookLen.
                    switch (sCal2.sTekinKbn)
                    {
                        case "1":
                            getCalKisobariHkkinTeiRRet = CommonUtility.MRnd20((uHariKijun.TTHOKYO_1_TEI_LEN ?? 0) / 1000.0m);
                            break;
                        case "0":
                            getCalKisobariHkkinTeiRRet = CommonUtility.MRnd20((uHariKijun.TTHOKYO_1_TEI_LEN ?? 0) / 1000.0m) + GetFookLen(sZai, iKei);
                            break;
                    }
                    break;
                // 縦補強筋②右
                case eHKKIN_KBN.縦補強筋2:
                    // Vertical bar 2 and horizontal bars are computed the same way as in
                    // getCalKisobariHkkinTeiL.
                    getCalKisobariHkkinTeiRRet = CalTeichakuTsugiteNagasaShiki(uHariKijun.TTHOKYO_2_TEI_LEN_SHIKI, sCal2.sConKyodoCd, sZai, iKei);
                    getCalKisobariHkkinTeiRRet = getCalKisobariHkkinTeiRRet + CommonUtility.MRnd20((uHariKijun.TTHOKYO_2_TEI_LEN ?? 0) / 1000.0m);
                    break;
                // 横補強筋右
                case eHKKIN_KBN.横補強筋:
                    getCalKisobariHkkinTeiRRet = CalTeichakuTsugiteNagasaShiki(uHariKijun.YKHOKYO_TEI_LEN_SHIKI, sCal2.sConKyodoCd, sZai, iKei);
                    getCalKisobariHkkinTeiRRet = getCalKisobariHkkinTeiRRet + CommonUtility.MRnd20((uHariKijun.YKHOKYO_TEI_LEN ?? 0) / 1000.0m);
                    break;
                default:
                    getCalKisobariHkkinTeiRRet = 0;
                    break;
            }

            return getCalKisobariHkkinTeiRRet;
        }

        /// <summary>
        /// 終掘り配筋短尺の終掘り加勢長の取得
        /// </summary>
        /// <param name="intType">杭種類</param>
        /// <param name="iTgtfg">杭終掘り加勢条件計算スイッチ</param>
        /// <returns></returns>
        private decimal getCalShukinTgtKasho(int intType, N010_HariKeisan.eDAN_KBN eDanKbn, int iKei, decimal dTekinLen, decimal dTeiLen, ref int iTgtfg)
        {
            decimal getCalShukinTgtKashoRet;
            // The GetBuiKeiTgtConf value for H.BUI_CD and the diameter is written back through
            // iTgtfg before anything else. The caller receives it even when the result is 0.
            iTgtfg = GetBuiKeiTgtConf(H.BUI_CD, iKei);

            // Codes 1 to 3 give 0 immediately; every other code goes on to the chkCalPcTugite
            // test.
            switch (iTgtfg)
            {
                case 1:
                case 2:
                case 3:
                    getCalShukinTgtKashoRet = 0;
                    break;
                default:
                    // chkCalPcTugite reads sCal2.sPCTeichakuL and sCal2.sPCTeichakuR, and the
                    // latter is written by getCalTetsuShukinTeiR. The outcome therefore depends on
                    // the order of those calls for the current member. A false result gives 0.
                    if (chkCalPcTugite(eDanKbn, sCal2.sPCTeichakuL, sCal2.sPCTeichakuR))
                    {
                        // 計算条件によって計算方式を変更する
                        if (keisanJoken.RBARI_RYOGAWA_TGT_TYPE == 1)
                        {
                            // With keisanJoken.RBARI_RYOGAWA_TGT_TYPE equal to 1, types 2, 3 and 4
                            // use getCalShukinTsugiteKashoSb and all other types use
                            // CalTsugiteKasho.
                            switch (intType)
                            {
                                // 2 : 受梁(細)
                                // 3 : 受梁(プレート付)
                                // 4 : 床付補強筋
                                case 2:
                                case 3:
                                case 4:
                                    getCalShukinTgtKashoRet = getCalShukinTsugiteKashoSb(dTekinLen, dTeiLen);
                                    break;
                                default:
                                    getCalShukinTgtKashoRet = CalTsugiteKasho(iKei, dTekinLen, dTeiLen);
                                    break;
                            }
                        }
                        else
                        {
                            // Otherwise type 1 joins types 2 to 4 in getCalShukinTsugiteKashoSb
                            // only when sCal.iEnd is 1 or more. Type 1 with a lower iEnd, and all
                            // other types, use CalTsugiteKasho.
                            bool bTeideJyu = false;
                            switch (intType)
                            {
                                case 1:
                                    if (sCal.iEnd >= 1)
                                    {
                                        bTeideJyu = true;
                                    }
                                    break;
                                case 2:
                                case 3:
                                case 4:
                                    bTeideJyu = true;
                                    break;
                            }
                            if (bTeideJyu)
                            {
                                getCalShukinTgtKashoRet = getCalShukinTsugiteKashoSb(dTekinLen, dTeiLen);
                            }
                            else
                            {
                                getCalShukinTgtKashoRet = CalTsugiteKasho(iKei, dTekinLen, dTeiLen);
                            }
                        }
                    }
                    else
                    {
                        getCalShukinTgtKashoRet = 0;
                    }
                    break;
            }

            return getCalShukinTgtKashoRet;
        }

        /// <summary>
        /// 終掘り配筋短尺の終掘り加勢長の取得（方式Ｂの計算方式）
        /// </summary>
        /// <param name="dTekinLen">杭高さ値</param>
        /// <param name="dTeiLen">定着長さ値</param>
        /// <returns></returns>
        private decimal getCalShukinTsugiteKashoSb(decimal dTekinLen, decimal dTeiLen)
        {
            decimal getCalShukinTsugiteKashoSbRet = 0;
            decimal dHaricho1, dHaricho2, dKasho1, dKasho2, dKasho3;

            // The two length limits and three step values come from sCal, not from arguments.
            // dTekinLen and dTeiLen are used only when sTgtHarichoType is not "0".
            dHaricho1 = sCal.dTgtHaricho1;
            dKasho1 = sCal.dTgtKasho1;
            dHaricho2 = sCal.dTgtHaricho2;
            dKasho2 = sCal.dTgtKasho2;
            dKasho3 = sCal.dTgtKasho3;

            // 終掘り加勢長の算出
            if (dHaricho1 == 0)
            {
                // A zero first limit returns dKasho1 as it is, so the divisions below never run
                // with dHaricho1 equal to 0.
                getCalShukinTsugiteKashoSbRet = dKasho1;
            }
            else
            {
                // Type "0" compares sCal.dHariLen with the limits; any other type, including
                // blank, uses dTekinLen + dTeiLen instead.
                if (CommonUtility.IsNullSpace(sCal.sTgtHarichoType) == "0")
                {
                    if (sCal.dHariLen >= dHaricho2)
                    {
                        getCalShukinTsugiteKashoSbRet = dKasho3;
                    }
                    else
                    {
                        // Below dHaricho2 the length is divided by dHaricho1, passed to M_Round(…,
                        // 0, 2) and then scaled. For example, dHariLen 12 and dHaricho1 5 send 2.4
                        // to M_Round, and that result times dKasho2 plus dKasho1 is returned. At
                        // or above dHaricho2 the fixed dKasho3 applies.
                        getCalShukinTsugiteKashoSbRet = CommonUtility.M_Round(sCal.dHariLen / dHaricho1, 0, 2);
                        getCalShukinTsugiteKashoSbRet = getCalShukinTsugiteKashoSbRet * dKasho2 + dKasho1;
                    }
                }
                else if (dTekinLen + dTeiLen >= dHaricho2)
                {
                    getCalShukinTsugiteKashoSbRet = dKasho3;
                }
                else
                {
                    // Same rule applied to the sum. For example, dTekinLen 7 and dTeiLen 1 with
                    // dHaricho1 4 send 2 to M_Round, giving 2 times dKasho2 plus dKasho1 if
                    // M_Round keeps 2.
                    getCalShukinTsugiteKashoSbRet = CommonUtility.M_Round((dTekinLen + dTeiLen) / dHaricho1, 0, 2);
                    getCalShukinTsugiteKashoSbRet = getCalShukinTsugiteKashoSbRet * dKasho2 + dKasho1;
                }
            }
            return getCalShukinTsugiteKashoSbRet;
        }

        /// <summary>
        /// 杭終堀／半地中梁配筋短尺類／梁配筋短尺類／配筋短尺類の加勢長の取得
        /// </summary>
        /// <param name="iKei">杭径の値</param>
        /// <param name="dTekinLen">杭高さの値</param>
        /// <param name="dTeiLen">定着長さの値</param>
        /// <returns></returns>
        private decimal getCalHarakinTgtKasho(int iKei, decimal dTekinLen, decimal dTeiLen)
        {
            decimal getCalHarakinTgtKashoRet = 0;

            // The HARA_RBARI_TGT_KASHO_KEISOKU_TYPE setting matters only when sCal.iEnd is 1 or
            // more: 0 picks getCalShukinTsugiteKashoSb, and any other value picks CalTsugiteKasho.
            // With a lower iEnd, CalTsugiteKasho is always used.
            if (sCal.iEnd >= 1)
            {
                if (uHariKijun.HARA_RBARI_TGT_KASHO_KEISOKU_TYPE == 0)
                {
                    getCalHarakinTgtKashoRet = getCalShukinTsugiteKashoSb(dTekinLen, dTeiLen);
                }
                else
                {
                    getCalHarakinTgtKashoRet = CalTsugiteKasho(iKei, dTekinLen, dTeiLen);
                }
            }
            else
            {
                getCalHarakinTgtKashoRet = CalTsugiteKasho(iKei, dTekinLen, dTeiLen);
            }
            return getCalHarakinTgtKashoRet;
        }

        /// <summary>
        /// スターラップの加勢長の取得
        /// </summary>
        /// <param name="eNaigai">杭本体内側補助筋計算対象</param>
        /// <param name="ipos">杭本体内側補助筋計算対象位置</param>
        /// <param name="sZai">杭材質</param>
        /// <param name="iKei">杭径の値</param>
        /// <param name="dTekinLen">杭高さの値</param>
        /// <param name="dTeiLen">定着長さの値</param>
        /// <param name="dharihabasei">杭幅</param>
        /// <returns></returns>
        private decimal getCalStirrupTgtKasho(eNAIGAI eNaigai, int ipos, string sZai, int iKei, decimal dTekinLen, decimal dTeiLen, decimal dharihabasei)
        {
            decimal getCalStirrupTgtKashoRet = 0;

            int iType;
            decimal dKeisu1, dKeisu2;

            // sST_KEISHIKI[ipos] is converted to an int with 0 as the fallback, so a value that
            // does not convert is treated as 0 and takes the last branch. The same ipos indexes
            // iST_HON for type 7.
            iType = CommonUtility.ConvStrToInt(sST_KEISHIKI[ipos], 0);
            // Only eNAIGAI.SOTO produces a value; any other eNaigai returns 0.
            if (eNaigai == eNAIGAI.SOTO)
            {
                // 取得される数値が６の場合二重に回る
                if (iType == 6)
                {
                    // Type 6 gives the fixed count 2, and type 7 gives the count stored in iST_HON
                    // at the same position. Neither uses the lengths or the width.
                    getCalStirrupTgtKashoRet = 2;
                }
                // 取得される数値が７の場合本数分回る
                else if (iType == 7)
                {
                    getCalStirrupTgtKashoRet = iST_HON[ipos];
                }
                // 試験杭
                else if (iType == 4)
                {
                    // SPIRAL_TGT_TYPE 1 divides GetTaniJuryo(sZai, iKei) times dTekinLen by
                    // SPIRAL_TGT_KEISU_1 and sends the quotient to M_Round2. The division is
                    // skipped, leaving 0, when that coefficient is null or 0. Type 2 uses
                    // CalTsugiteKasho, and other values give 0.
                    if (uHariKijun.SPIRAL_TGT_TYPE == 1)
                    {
                        dKeisu1 = GetTaniJuryo(sZai, iKei) * dTekinLen;
                        dKeisu2 = uHariKijun.SPIRAL_TGT_KEISU_1 ?? 0;
                        if (dKeisu2 != 0)
                        {
                            getCalStirrupTgtKashoRet = CommonUtility.M_Round2(dKeisu1 / dKeisu2, 0, 2);
                        }
                    }
                    else if (uHariKijun.SPIRAL_TGT_TYPE == 2)
                    {
                        getCalStirrupTgtKashoRet = CalTsugiteKasho(iKei, dTekinLen, dTeiLen);
                    }
                    else
                    {
                        getCalStirrupTgtKashoRet = 0;
                    }
                }
                else
                {
                    // Other types pick TEKIN_TGT_CONF_KEISU_2 when the diameter is at most
                    // TEKIN_TGT_CONF_KEISU_1, else KEISU_4, then divide twice the width by it. For
                    // example, width 0.6 and coefficient 0.3 send 4 to M_Round2. A null or 0
                    // coefficient leaves 0.
                    if (iKei <= tsusoku.TEKIN_TGT_CONF_KEISU_1)
                    {
                        dKeisu2 = tsusoku.TEKIN_TGT_CONF_KEISU_2 ?? 0;
                    }
                    else
                    {
                        dKeisu2 = tsusoku.TEKIN_TGT_CONF_KEISU_4 ?? 0;
                    }
                    if (dKeisu2 != 0)
                    {
                        getCalStirrupTgtKashoRet = CommonUtility.M_Round2(dharihabasei * 2 / dKeisu2, 0, 2);
                    }
                }
            }
            else
            {
                getCalStirrupTgtKashoRet = 0;
            }

            return getCalStirrupTgtKashoRet;
        }

        #endregion


        #endregion
    }
}
