/*
 * Works out anchorage lengths for beam bars in a rebar tally, picking a target for the lookup from
 * the bar layer (upper or lower, levels 1 to 3), whether the bar is a main bar, a building-type
 * code and several setting flags. getCalTetsuShukinTeiLR is the main dispatcher: it first chooses
 * an upper or lower length formula and adjustment, then either evaluates that formula or falls
 * through to a per-building-type choice. That choice goes through getCalTetsuShukinTeiLenType and,
 * for G and FG codes, on to getCalTetsuShukinTeiHariHipariLen. getCalTetsuShukinTeiPlateShiji and
 * getHariTeichakuTsugiteNagasa2Sb are separate helpers for plate anchorage and for typed formula
 * evaluation. The methods here only read the shared fields T, L, sCal, sCal2, uHariKijun and
 * keisanJoken, and each method returns 0 whenever no case matches.
 */
using System;

using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 鉄筋集計梁せい位置算出
        /// </summary>
        /// <param name="iSHKbn">１：主筋、０：主筋以外</param>
        /// <param name="eDanKbn">段区分（上・下）</param>
        /// <param name="sZai">材質</param>
        /// <param name="iKei">径</param>
        /// <param name="dHashira">柱せい</param>
        /// <returns>プレート定着の長さ</returns>
        private decimal getCalTetsuShukinTeiPlateShiji(int iSHKbn, eDAN_KBN eDanKbn, string sZai, int iKei, decimal dHashira)
        {
            // Stays 0 when eDanKbn is not one of the six upper or lower levels, or when iSHKbn is
            // neither 1 nor 0; callers get 0 rather than an error in those cases.
            decimal r = 0;

            // All three upper levels share one branch and all three lower levels share another, so
            // the level number itself never changes the result, only the upper or lower side does.
            switch (eDanKbn)
            {

                case eDAN_KBN.上1段:
                case eDAN_KBN.上2段:
                case eDAN_KBN.上3段:

                    switch (iSHKbn)
                    {
                        case (1):   //主筋
                            // The choice between the IPAN_ and SAIJO_ targets rests only on
                            // whether T.SAIJO_PLATE_SHIJI is blank after IsNullSpace; sZai, iKei
                            // and dHashira are passed through unchanged to
                            // getHariTeichakuTsugiteNagasa2 in every branch.
                            if (CommonUtility.IsNullSpace(T.SAIJO_PLATE_SHIJI) == "")
                            {
                                r = getHariTeichakuTsugiteNagasa2(eTEI_TGT2.IPAN_SHU_UWA_PLATE_TEI, sZai, iKei, dHashira);
                            }
                            else
                            {
                                r = getHariTeichakuTsugiteNagasa2(eTEI_TGT2.SAIJO_SHU_UWA_PLATE_TEI, sZai, iKei, dHashira);
                            }
                            break;
                        // Non-main bars follow the same blank test but use the SUI targets instead
                        // of the SHU targets.
                        case (0):   //主筋以外
                            if (CommonUtility.IsNullSpace(T.SAIJO_PLATE_SHIJI) == "")
                            {
                                r = getHariTeichakuTsugiteNagasa2(eTEI_TGT2.IPAN_SUI_UWA_PLATE_TEI, sZai, iKei, dHashira);
                            }
                            else
                            {
                                r = getHariTeichakuTsugiteNagasa2(eTEI_TGT2.SAIJO_SUI_UWA_PLATE_TEI, sZai, iKei, dHashira);
                            }
                            break;
                        default:
                            //nothing
                            break;
                    }
                    break;
                // Mirrors the upper branch with the SHITA targets, so the four upper targets and
                // the four lower targets are chosen from the same two inputs: iSHKbn and whether
                // T.SAIJO_PLATE_SHIJI is blank.
                case eDAN_KBN.下1段:
                case eDAN_KBN.下2段:
                case eDAN_KBN.下3段:

                    switch (iSHKbn)
                    {
                        case (1):
                            if (CommonUtility.IsNullSpace(T.SAIJO_PLATE_SHIJI) == "")
                            {
                                r = getHariTeichakuTsugiteNagasa2(eTEI_TGT2.IPAN_SHU_SHITA_PLATE_TEI, sZai, iKei, dHashira);
                            }
                            else
                            {
                                r = getHariTeichakuTsugiteNagasa2(eTEI_TGT2.SAIJO_SHU_SHITA_PLATE_TEI, sZai, iKei, dHashira);
                            }
                            break;
                        case (0):
                            if (CommonUtility.IsNullSpace(T.SAIJO_PLATE_SHIJI) == "")
                            {
                                r = getHariTeichakuTsugiteNagasa2(eTEI_TGT2.IPAN_SUI_SHITA_PLATE_TEI, sZai, iKei, dHashira);
                            }
                            else
                            {
                                r = getHariTeichakuTsugiteNagasa2(eTEI_TGT2.SAIJO_SUI_SHITA_PLATE_TEI, sZai, iKei, dHashira);
                            }
                            break;
                        default:
                            //nothing
                            break;
                    }
                    break;
                default:
                    //nothing
                    break;

            }

            // Returns the single lookup result as is; no rounding or adjustment is added here.
            return r;

        }


        /// <summary>
        /// 鉄筋集計、梁鉄筋の最終巻止定着開始レベル位置を算出する
        /// </summary>
        /// <param name="itype"></param>
        /// <param name="ikigo"></param>
        /// <param name="ikeibai"></param>
        /// <param name="dnagasa"></param>
        /// <param name="ik01"></param>
        /// <param name="ik02"></param>
        /// <param name="ik03"></param>
        /// <param name="ik04"></param>
        /// <param name="ik05"></param>
        /// <param name="ik06"></param>
        /// <param name="ik07"></param>
        /// <param name="ik08"></param>
        /// <param name="ik09"></param>
        /// <param name="ik10"></param>
        /// <param name="ik11"></param>
        /// <param name="sConKyodoCd"></param>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="dhashira"></param>
        /// <returns></returns>
        private decimal getHariTeichakuTsugiteNagasa2Sb(int itype, int ikigo, int ikeibai, decimal dnagasa, int ik01
            , int ik02, int ik03, int ik04, int ik05, int ik06, int ik07, int ik08, int ik09, int ik10, int ik11
            , string sConKyodoCd, string sZai, int iKei, decimal dhashira
            )
        {
            // Any itype outside 1 to 6 falls to the default and returns 0.
            decimal r = 0;
            string sLM1;
            decimal d1, d2, d3;


            // Types 1 to 3 are the only ones that use ikigo, ikeibai and dnagasa, and they ignore
            // the ik01 to ik11 values and dhashira; types 4 to 6 each read their own group of ik
            // values.
            switch (itype)
            {
                case 1:
                case 2:
                case 3:

                    // itype is forwarded as is, so CalTeichakuTsugiteNagasa receives 1, 2 or 3 and
                    // decides the formula on its own.
                    r = CalTeichakuTsugiteNagasa(itype, ikigo, ikeibai, dnagasa, sConKyodoCd, sZai, iKei);

                    break;
                case 4:
                    // Type 4 uses ik01 to ik03. The integer is turned into formula text by adding
                    // "D", for example ik01 = 40 gives "40D", which CalTeichakuTsugiteNagasaShiki
                    // evaluates for the given strength code, material and diameter.
                    sLM1 = ik01.ToString() + "D";

                    d1 = CalTeichakuTsugiteNagasaShiki(sLM1, sConKyodoCd, sZai, iKei);

                    // The ratio is only formed when its divisor is non-zero; a zero ik03 makes d2
                    // 0, so the formula length d1 then wins as long as it is not negative.
                    if (ik03 != 0)
                    {
                        // The ratio is computed in decimal before multiplying, so ik02 = 3, ik03 =
                        // 4 and dhashira = 800 give 600, which MRnd20 then rounds; integer
                        // division would have dropped the fraction to 0.
                        d2 = CommonUtility.MRnd20((decimal)ik02 / (decimal)ik03 * dhashira);
                    }
                    else
                    {
                        d2 = 0;
                    }
                    // Takes the larger of the formula length and the column-depth share; on a tie
                    // d1 is used, which gives the same number.
                    if (d1 >= d2)
                    {
                        r = d1;
                    }
                    else
                    {
                        r = d2;
                    }

                    break;
                case 5:
                    // Type 5 uses ik04 to ik07: the same larger-of comparison as type 4 on ik04
                    // and ik05/ik06, then an extra formula length from ik07 + "D" is added on top.
                    sLM1 = ik04.ToString() + "D";

                    d1 = CalTeichakuTsugiteNagasaShiki(sLM1, sConKyodoCd, sZai, iKei);
                    if (ik06 != 0)
                    {
                        d2 = CommonUtility.MRnd20((decimal)ik05 / (decimal)ik06 * dhashira);
                    }
                    else
                    {
                        d2 = 0;
                    }
                    // sLM1 is reused for the second formula, so the first formula text is no
                    // longer available after this point.
                    sLM1 = ik07.ToString() + "D";

                    d3 = CalTeichakuTsugiteNagasaShiki(sLM1, sConKyodoCd, sZai, iKei);
                    // Example: d1 = 500, d2 = 600 and d3 = 200 give 600 + 200 = 800; d3 is always
                    // added whichever of d1 and d2 wins.
                    if (d1 >= d2)
                    {
                        r = d1 + d3;
                    }
                    else
                    {
                        r = d2 + d3;
                    }

                    break;
                case 6:
                    // Type 6 uses ik08 to ik11 and follows the type 5 pattern, except that the
                    // added part is built from a different text form.
                    sLM1 = ik08.ToString() + "D";

                    d1 = CalTeichakuTsugiteNagasaShiki(sLM1, sConKyodoCd, sZai, iKei);

                    if (ik10 != 0)
                    {
                        d2 = CommonUtility.MRnd20((decimal)ik09 / (decimal)ik10 * dhashira);
                    }
                    else
                    {
                        d2 = 0;
                    }
                    // The added formula text here is "1L" followed by ik11, for example ik11 = 5
                    // gives "1L5", rather than a number followed by "D".
                    sLM1 = "1L"  + ik11.ToString() ;

                    d3 = CalTeichakuTsugiteNagasaShiki(sLM1, sConKyodoCd, sZai, iKei);
                    // As in type 5, the larger of d1 and d2 is kept and d3 is added to it in both
                    // branches.
                    if (d1 >= d2)
                    {
                        r = d1 + d3;
                    }
                    else
                    {
                        r = d2 + d3;
                    }

                    break;
                default:

                    break;
            }

            return r;
        }

        /// <summary>
        /// タイプ別集計最終定着位置取得処理　（A型）
        /// </summary>
        /// <param name="iSHKbn">１：主筋、０：主筋以外</param>
        /// <param name="eDanKbn">段区分（上・下）</param>
        /// <param name="sZai">主筋材質</param>
        /// <param name="iKei">径</param>
        /// <param name="dhashira">柱せい-帯筋形状別含差</param>
        /// <param name="dPlusAB">主筋径サイズプラン</param>
        /// <returns></returns>
        private decimal getCalTetsuShukinTeiTypeA(decimal dPlusAB, int iSHKbn, eDAN_KBN eDanKbn, string sZai, int iKei, decimal dhashira)
        {
            decimal r = 0;

            return r;
        }


        //'*********************************************************************
        //'処理概要     : タイプ別集計最終定着位置取得処理_LR
        //'引数         : dPlusAB As Double ：主筋径サイズプラン
        //'             : iSHKbn As Integer     '1:主筋 0:主筋以外
        //'             : eDanKbn As eDAN_KBN     段区分（上・下）
        //'             : sZai As String       '主筋材質
        //'             : iKei As Integer       '径
        //'             : dHashira As Double  '柱せい-帯筋形状別含差
        //'返り値       : dCalTetsuShukinTeiLR （梁主筋のかぶり厚＋主筋径S/2の主筋）
        //'*********************************************************************
        private decimal getCalTetsuShukinTeiLR(decimal dPlusAB, int iSHKbn, eDAN_KBN eDanKbn, string sZai, int iKei, decimal dHashira)
        {
            // Stays 0 for any layer other than the six upper and lower levels, because the default
            // case returns at once.
            decimal r = 0;
            // Holds the side-specific length formula text after IsNullSpace; an empty result means
            // no formula is set, and the code then falls back to table or type-based lookups.
            string sHaraeSek = "";
            // Only assigned in the upper and lower branches; the default branch returns first, so
            // every later read of wChouseiA has a value.
            decimal wChouseiA;

            switch (eDanKbn)
            {
                case eDAN_KBN.上1段:
                case eDAN_KBN.上2段:
                case eDAN_KBN.上3段:
                    {
                        // Upper layers read the upper formula from L and the upper adjustment from
                        // sCal2; lower layers read the matching lower pair, and the pair is used
                        // together whenever a formula result is returned.
                        sHaraeSek = CommonUtility.IsNullSpace(L.SHUKIN_UWA_TEI_LEN_SHIKI);
                        wChouseiA = sCal2.dShukinTeiUwaYochoPlus;

                    }
                    break;
                case eDAN_KBN.下1段:
                case eDAN_KBN.下2段:
                case eDAN_KBN.下3段:
                    {

                        sHaraeSek = CommonUtility.IsNullSpace(L.SHUKIN_SHITA_TEI_LEN_SHIKI);

                        wChouseiA = sCal2.dShukinTeiShitaYochoPlus;
                    }

                    break;
                default:
                    {
                        // Returning here skips all building-type handling, so an unknown layer
                        // yields 0 even if a formula is set.
                        return r;
                    }

            }

            // Only whether dPlusAB is zero matters; its value is never used in any arithmetic in
            // this method.
            if (dPlusAB == 0)
            {
                // With dPlusAB zero and a formula set, the result is the formula value plus the
                // side adjustment, whatever the building type or iSHKbn; the 0 passed as the last
                // argument is the same value used by most formula calls below.
                if (sHaraeSek != "")
                {

                    r = (getCalTetsuShukinNagasashikiC(sHaraeSek, sCal2.sConKyodoCd, sZai, iKei, dHashira, 0) + wChouseiA);

                }
                else
                {
                    //比較対象建物種別へ振り分け
                    switch (sCal.sHariBuiCdToBuiMoji)
                    {
                        //'////////////////
                        //'//比較対象Ｇ建て物
                        //'////////////////
                        case "G":
                            {
                                // With no formula set, G codes map upper main, upper non-main,
                                // lower main and lower non-main to type codes 1, 2, 3 and 4;
                                // getCalTetsuShukinTeiLenType routes these through
                                // getCalTetsuShukinTeiHariHipariLen, so the result depends on
                                // keisanJoken.
                                switch (eDanKbn)
                                {
                                    case eDAN_KBN.上1段://上１段
                                    case eDAN_KBN.上2段://上２段
                                    case eDAN_KBN.上3段://上３段
                                        if (iSHKbn == 1)
                                        {//主筋
                                            r = getCalTetsuShukinTeiLenType(1, sZai, iKei, dHashira);
                                        }
                                        else
                                        {//主筋以外
                                            r = getCalTetsuShukinTeiLenType(2, sZai, iKei, dHashira);
                                        }

                                        break;
                                    case eDAN_KBN.下1段://下１段
                                    case eDAN_KBN.下2段://下２段
                                    case eDAN_KBN.下3段://下３段

                                        if (iSHKbn == 1)
                                        {//主筋
                                            r = getCalTetsuShukinTeiLenType(3, sZai, iKei, dHashira);
                                        }
                                        else
                                        {//主筋以外
                                            r = getCalTetsuShukinTeiLenType(4, sZai, iKei, dHashira);
                                        }

                                        break;
                                    default:

                                        break;
                                }

                                break;
                            }
                        //'////////////////
                        //'//比較対象ＦＧ建て物
                        //'////////////////
                        case "FG":
                            {
                                // FG codes use type codes 21 to 24 in the same upper/lower and
                                // main/non-main order as G, and these also go through
                                // getCalTetsuShukinTeiHariHipariLen with FG targets.
                                switch (eDanKbn)
                                {

                                    case eDAN_KBN.上1段://上１段
                                    case eDAN_KBN.上2段://上２段
                                    case eDAN_KBN.上3段://上３段

                                        if (iSHKbn == 1)
                                        {//主筋
                                            r = getCalTetsuShukinTeiLenType(21, sZai, iKei, dHashira);
                                        }
                                        else
                                        {//主筋以外
                                            r = getCalTetsuShukinTeiLenType(22, sZai, iKei, dHashira);
                                        }

                                        break;
                                    case eDAN_KBN.下1段://下１段
                                    case eDAN_KBN.下2段://下２段
                                    case eDAN_KBN.下3段://下３段

                                        if (iSHKbn == 1)
                                        {//主筋
                                            r = getCalTetsuShukinTeiLenType(23, sZai, iKei, dHashira);
                                        }
                                        else
                                        {//主筋以外
                                            r = getCalTetsuShukinTeiLenType(24, sZai, iKei, dHashira);
                                        }

                                        break;
                                    default:

                                        break;
                                }

                                break;
                            }
                        //'////////////////
                        //'//比較対象Ｂ建て物
                        //'////////////////
                        case "B":
                            {
                                // B codes use type codes 5 to 8, which getCalTetsuShukinTeiLenType
                                // answers with a plain lookup of the B targets; dHashira is passed
                                // but not used for these codes.
                                switch (eDanKbn)
                                {

                                    case eDAN_KBN.上1段://上１段
                                    case eDAN_KBN.上2段://上２段
                                    case eDAN_KBN.上3段://上３段

                                        if (iSHKbn == 1)
                                        {//主筋
                                            r = getCalTetsuShukinTeiLenType(5, sZai, iKei, dHashira);
                                        }
                                        else
                                        {//主筋以外
                                            r = getCalTetsuShukinTeiLenType(6, sZai, iKei, dHashira);
                                        }

                                        break;
                                    case eDAN_KBN.下1段://下１段
                                    case eDAN_KBN.下2段://下２段
                                    case eDAN_KBN.下3段://下３段

                                        if (iSHKbn == 1)
                                        {
                                            //主筋
                                            r = getCalTetsuShukinTeiLenType(7, sZai, iKei, dHashira);
                                        }
                                        else
                                        {//主筋以外
                                            r = getCalTetsuShukinTeiLenType(8, sZai, iKei, dHashira);
                                        }

                                        break;
                                    default:

                                        break;
                                }

                                break;
                            }
                        //'////////////////
                        //'//比較対象ＦＢ建て物
                        //'////////////////
                        case "FB":
                            {
                                // FB codes use type codes 9 to 12, again plain lookups of the FB
                                // targets.
                                switch (eDanKbn)
                                {
                                    case eDAN_KBN.上1段://上１段
                                    case eDAN_KBN.上2段://上２段
                                    case eDAN_KBN.上3段://上３段
                                        if (iSHKbn == 1)
                                        {
                                            //主筋
                                            r = getCalTetsuShukinTeiLenType(9, sZai, iKei, dHashira);
                                        }
                                        else
                                        {//主筋以外
                                            r = getCalTetsuShukinTeiLenType(10, sZai, iKei, dHashira);
                                        }

                                        break;
                                    case eDAN_KBN.下1段://下１段
                                    case eDAN_KBN.下2段://下２段
                                    case eDAN_KBN.下3段://下３段
                                        if (iSHKbn == 1)
                                        {//主筋
                                            r = getCalTetsuShukinTeiLenType(11, sZai, iKei, dHashira);
                                        }
                                        else
                                        {//主筋以外
                                            r = getCalTetsuShukinTeiLenType(12, sZai, iKei, dHashira);
                                        }

                                        break;
                                    default:

                                        break;
                                }

                                break;
                            }
                        // Any other value of sHaraeBuiCdToBuiMoji leaves r at 0, including when no
                        // formula is set.
                        default:
                            //nothing 
                            break;
                    }

                }
            }
            else
            {
                //'比較対象建物種別へ振り分け
                switch (sCal.sHariBuiCdToBuiMoji)
                {
                    //'////////////////
                    //'//比較対象Ｇ建て物
                    //'////////////////
                    case "G":
                        // With a non-zero dPlusAB and a G code, upper layers are further split by
                        // uHariKijun.SAIJO_UWA_TEI_TYPE, while lower layers are not.
                        switch (eDanKbn)
                        {
                            case eDAN_KBN.上1段://上１段
                            case eDAN_KBN.上2段://上２段
                            case eDAN_KBN.上3段://上３段

                                switch (uHariKijun.SAIJO_UWA_TEI_TYPE)
                                {
                                    // Type 1 first looks up the G upper target with 0 as the last
                                    // argument, then, if a formula is set, replaces that value
                                    // with formula plus adjustment; the lookup result is only kept
                                    // when the formula is blank.
                                    case (1):
                                        if (iSHKbn == 1)
                                        {

                                            r = getHariTeichakuTsugiteNagasa(eTEI_TGT.G_SHU_UWA_TEI, sZai, iKei, 0);

                                        }
                                        else
                                        {

                                            r = getHariTeichakuTsugiteNagasa(eTEI_TGT.G_SUI_UWA_TEI, sZai, iKei, 0);
                                        }

                                        if (sHaraeSek != "")
                                        {
                                            r = (getCalTetsuShukinNagasashikiC(sHaraeSek, sCal2.sConKyodoCd, sZai, iKei, dHashira, 0) + wChouseiA);
                                        }

                                        break;
                                    // Type 2 main bars pass 2 as the last argument to both the
                                    // lookup and the formula, unlike every other path here, which
                                    // passes 0.
                                    case (2):
                                        if (iSHKbn == 1)
                                        {

                                            r = getHariTeichakuTsugiteNagasa(eTEI_TGT.G_SHU_UWA_TEI, sZai, iKei, 2);

                                            if (sHaraeSek != "")
                                            {
                                                r = (getCalTetsuShukinNagasashikiC(sHaraeSek, sCal2.sConKyodoCd, sZai, iKei, dHashira, 2) + wChouseiA);
                                            }

                                            // The diameter term is added after the formula
                                            // override, so it applies whether r came from the
                                            // lookup or from the formula. Example: iKei = 22 gives
                                            // 22 * 5 = 110, and 110 / 1000 = 0.11 is added before
                                            // MRnd20 rounds the sum. The multiplication is done in
                                            // int before the cast to decimal.
                                            r = CommonUtility.MRnd20(r + (decimal)(iKei * 5) / 1000M);

                                        }
                                        else
                                        {

                                            // Non-main bars under type 2 get the same result as
                                            // under type 1: a lookup with 0, overridden by the
                                            // formula when one is set.
                                            r = getHariTeichakuTsugiteNagasa(eTEI_TGT.G_SUI_UWA_TEI, sZai, iKei, 0);

                                            if (sHaraeSek != "")
                                            {
                                                r = (getCalTetsuShukinNagasashikiC(sHaraeSek, sCal2.sConKyodoCd, sZai, iKei, dHashira, 0) + wChouseiA);
                                            }
                                        }

                                        break;
                                    // Type 3 main bars use the G_UWA_TGT target and have no
                                    // formula override, so a set formula is ignored for them;
                                    // non-main bars follow the type 1 rule.
                                    case (3):
                                        if (iSHKbn == 1)
                                        {

                                            r = getHariTeichakuTsugiteNagasa(eTEI_TGT.G_UWA_TGT, sZai, iKei, 0);

                                        }
                                        else
                                        {

                                            r = getHariTeichakuTsugiteNagasa(eTEI_TGT.G_SUI_UWA_TEI, sZai, iKei, 0);
                                            if (CommonUtility.IsNullSpace(sHaraeSek) != "")
                                            {
                                                r = (getCalTetsuShukinNagasashikiC(sHaraeSek, sCal2.sConKyodoCd, sZai, iKei, dHashira, 0) + wChouseiA);
                                            }
                                        }

                                        break;
                                    // Any other SAIJO_UWA_TEI_TYPE value leaves r at 0 for G upper
                                    // layers, even when a formula is set.
                                    default:
                                        //nothing
                                        break;
                                }

                                break;
                            // G lower layers skip the SAIJO_UWA_TEI_TYPE split: they look up the
                            // lower main or non-main target with 0, then let a set formula
                            // override it.
                            case eDAN_KBN.下1段://下１段
                            case eDAN_KBN.下2段://下２段
                            case eDAN_KBN.下3段://下３段

                                if (iSHKbn == 1)
                                {
                                    r = getHariTeichakuTsugiteNagasa(eTEI_TGT.G_SHU_SHITA_TEI, sZai, iKei, 0);

                                }
                                else
                                {
                                    r = getHariTeichakuTsugiteNagasa(eTEI_TGT.G_SUI_SHITA_TEI, sZai, iKei, 0);
                                }

                                if (CommonUtility.IsNullSpace(sHaraeSek) != "")
                                {
                                    r = (getCalTetsuShukinNagasashikiC(sHaraeSek, sCal2.sConKyodoCd, sZai, iKei, dHashira, 0) + wChouseiA);
                                }
                                break;
                            default:
                                break;
                        }

                        break;

                    //'////////////////
                    //'//比較対象ＦＧ建て物
                    //'////////////////
                    case "FG":
                        {
                            // Unlike the zero-dPlusAB path, FG here looks up the FG targets
                            // directly with 0 and does not go through
                            // getCalTetsuShukinTeiHariHipariLen, so keisanJoken's setting has no
                            // effect on FG in this branch.
                            switch (eDanKbn)
                            {
                                case eDAN_KBN.上1段://上１段
                                case eDAN_KBN.上2段://上２段
                                case eDAN_KBN.上3段://上３段

                                    // The formula check comes first here, so a set formula always
                                    // wins and the target lookup is skipped.
                                    if (CommonUtility.IsNullSpace(sHaraeSek) != "")
                                    {
                                        r = (getCalTetsuShukinNagasashikiC(sHaraeSek, sCal2.sConKyodoCd, sZai, iKei, dHashira, 0) + wChouseiA);



                                    }
                                    else
                                    {
                                        if (iSHKbn == 1)
                                        {//主筋
                                            r = getHariTeichakuTsugiteNagasa(eTEI_TGT.FG_SHU_UWA_TEI, sZai, iKei, 0);
                                        }
                                        else
                                        {
                                            r = getHariTeichakuTsugiteNagasa(eTEI_TGT.FG_SUI_UWA_TEI, sZai, iKei, 0);
                                        }
                                    }

                                    break;
                                case eDAN_KBN.下1段://下１段
                                case eDAN_KBN.下2段://下２段
                                case eDAN_KBN.下3段://下３段

                                    if (CommonUtility.IsNullSpace(sHaraeSek) != "")
                                    {

                                        r = (getCalTetsuShukinNagasashikiC(sHaraeSek, sCal2.sConKyodoCd, sZai, iKei, dHashira, 0) + wChouseiA);
                                    }
                                    else
                                    {
                                        if (iSHKbn == 1)
                                        {//主筋
                                            r = getHariTeichakuTsugiteNagasa(eTEI_TGT.FG_SHU_SHITA_TEI, sZai, iKei, 0);
                                        }
                                        else
                                        {//主筋以外
                                            r = getHariTeichakuTsugiteNagasa(eTEI_TGT.FG_SUI_SHITA_TEI, sZai, iKei, 0);
                                        }
                                    }

                                    break;
                                default:

                                    break;
                            }

                            break;
                        }
                    //'////////////////
                    //'//比較対象Ｂ建て物
                    //'////////////////
                    case "B":
                        {
                            // B here checks the formula first and otherwise uses the same type
                            // codes 5 to 8 as the zero-dPlusAB path, so both paths give the same B
                            // result.
                            switch (eDanKbn)
                            {
                                case eDAN_KBN.上1段://上１段
                                case eDAN_KBN.上2段://上２段
                                case eDAN_KBN.上3段://上３段

                                    if (CommonUtility.IsNullSpace(sHaraeSek) != "")
                                    {
                                        r = (getCalTetsuShukinNagasashikiC(sHaraeSek, sCal2.sConKyodoCd, sZai, iKei, dHashira, 0) + wChouseiA);
                                    }
                                    else
                                    {
                                        if (iSHKbn == 1)
                                        {//主筋
                                            r = getCalTetsuShukinTeiLenType(5, sZai, iKei, dHashira);
                                        }
                                        else
                                        {//主筋以外
                                            r = getCalTetsuShukinTeiLenType(6, sZai, iKei, dHashira);
                                        }
                                    }

                                    break;
                                case eDAN_KBN.下1段://下１段
                                case eDAN_KBN.下2段://下２段
                                case eDAN_KBN.下3段://下３段

                                    if (CommonUtility.IsNullSpace(sHaraeSek) != "")
                                    {
                                        r = (getCalTetsuShukinNagasashikiC(sHaraeSek, sCal2.sConKyodoCd, sZai, iKei, dHashira, 0) + wChouseiA);
                                    }
                                    else
                                    {
                                        if (iSHKbn == 1)
                                        {//主筋
                                            r = getCalTetsuShukinTeiLenType(7, sZai, iKei, dHashira);
                                        }
                                        else
                                        { //主筋以外
                                            r = getCalTetsuShukinTeiLenType(8, sZai, iKei, dHashira);
                                        }
                                    }

                                    break;
                                default:

                                    break;
                            }

                            break;
                        }
                    //'////////////////
                    //'//比較対象ＦＢ建て物
                    //'////////////////
                    case "FB":
                        {
                            // FB matches the zero-dPlusAB path in the same way: formula plus
                            // adjustment if set, otherwise type codes 9 to 12.
                            switch (eDanKbn)
                            {
                                case eDAN_KBN.上1段://上１段
                                case eDAN_KBN.上2段://上２段
                                case eDAN_KBN.上3段://上３段

                                    if (CommonUtility.IsNullSpace(sHaraeSek) != "")
                                    {
                                        r = (getCalTetsuShukinNagasashikiC(sHaraeSek, sCal2.sConKyodoCd, sZai, iKei, dHashira, 0) + wChouseiA);
                                    }
                                    else
                                    {
                                        if (iSHKbn == 1)
                                        {//主筋
                                            r = getCalTetsuShukinTeiLenType(9, sZai, iKei, dHashira);
                                        }
                                        else
                                        {//主筋以外
                                            r = getCalTetsuShukinTeiLenType(10, sZai, iKei, dHashira);
                                        }
                                    }

                                    break;
                                case eDAN_KBN.下1段://下１段
                                case eDAN_KBN.下2段://下２段
                                case eDAN_KBN.下3段://下３段

                                    if (CommonUtility.IsNullSpace(sHaraeSek) != "")
                                    {
                                        r = (getCalTetsuShukinNagasashikiC(sHaraeSek, sCal2.sConKyodoCd, sZai, iKei, dHashira, 0) + wChouseiA);
                                    }
                                    else
                                    {
                                        if (iSHKbn == 1)
                                        {//主筋
                                            r = getCalTetsuShukinTeiLenType(11, sZai, iKei, dHashira);
                                        }
                                        else
                                        {//主筋以外
                                            r = getCalTetsuShukinTeiLenType(12, sZai, iKei, dHashira);
                                        }
                                    }

                                    break;
                                default:

                                    break;
                            }

                            break;
                        }
                    // Building-type codes other than G, FG, B and FB leave r at 0 in this branch
                    // too.
                    default:
                        //nothing
                        break;
                }

            }

            // r has had no rounding on any path except the G upper type 2 main-bar path, which
            // applies MRnd20.
            return r;
        }


        //'*********************************************************************
        //'処理概要     : 鉄筋集計、梁鉄筋の最終定着開始位置を算出する。
        //'             : 主筋から　梁主筋のかぶり厚
        //'引数　　　    : iType As Integer          処理条件
        //'
        //'返り値      　 : dCalTetsuShukinTeiLenType（梁主筋のかぶり厚＋主筋径S/2の主筋）
        //'*********************************************************************
        private decimal getCalTetsuShukinTeiLenType(int iType, string sZai, int iKei, decimal dHashira)
        {
            // Codes outside 1 to 12 and 21 to 24 (for example 13 to 20) fall to the default and
            // return 0.
            decimal r = 0;

            // Codes 1 to 4 (G) and 21 to 24 (FG) go through getCalTetsuShukinTeiHariHipariLen and
            // use dHashira; codes 5 to 12 (B and FB) call getHariTeichakuTsugiteNagasa directly
            // with 0 and do not use dHashira.
            switch (iType)
            {
                case (1):
                    r = getCalTetsuShukinTeiHariHipariLen(eTEI_TGT.G_SHU_UWA_TEI, sZai, iKei, dHashira);
                    break;
                case (2):
                    r = getCalTetsuShukinTeiHariHipariLen(eTEI_TGT.G_SUI_UWA_TEI, sZai, iKei, dHashira);
                    break;
                case (3):
                    r = getCalTetsuShukinTeiHariHipariLen(eTEI_TGT.G_SHU_SHITA_TEI, sZai, iKei, dHashira);
                    break;
                case (4):
                    r = getCalTetsuShukinTeiHariHipariLen(eTEI_TGT.G_SUI_SHITA_TEI, sZai, iKei, dHashira);
                    break;
                // Codes 5 to 8 pick the B upper main, upper non-main, lower main and lower
                // non-main targets in that order, the same order getCalTetsuShukinTeiLR uses when
                // it chooses these codes.
                case (5):

                    r = getHariTeichakuTsugiteNagasa(eTEI_TGT.B_SHU_UWA_TEI, sZai, iKei, 0);
                    break;
                case (6):

                    r = getHariTeichakuTsugiteNagasa(eTEI_TGT.B_SUI_UWA_TEI, sZai, iKei, 0);
                    break;
                case (7):

                    r = getHariTeichakuTsugiteNagasa(eTEI_TGT.B_SHU_SHITA_TEI, sZai, iKei, 0);
                    break;
                case (8):

                    r = getHariTeichakuTsugiteNagasa(eTEI_TGT.B_SUI_SHITA_TEI, sZai, iKei, 0);
                    break;
                // Codes 9 to 12 follow the same order for the FB targets.
                case (9):

                    r = getHariTeichakuTsugiteNagasa(eTEI_TGT.FB_SHU_UWA_TEI, sZai, iKei, 0);
                    break;
                case (10):

                    r = getHariTeichakuTsugiteNagasa(eTEI_TGT.FB_SUI_UWA_TEI, sZai, iKei, 0);
                    break;
                case (11):

                    r = getHariTeichakuTsugiteNagasa(eTEI_TGT.FB_SHU_SHITA_TEI, sZai, iKei, 0);
                    break;
                case (12):

                    r = getHariTeichakuTsugiteNagasa(eTEI_TGT.FB_SUI_SHITA_TEI, sZai, iKei, 0);
                    break;
                // Codes 21 to 24 use the same order as 1 to 4 but with the FG targets.
                case (21):
                    r = getCalTetsuShukinTeiHariHipariLen(eTEI_TGT.FG_SHU_UWA_TEI, sZai, iKei, dHashira);
                    break;
                case (22):
                    r = getCalTetsuShukinTeiHariHipariLen(eTEI_TGT.FG_SUI_UWA_TEI, sZai, iKei, dHashira);
                    break;
                case (23):
                    r = getCalTetsuShukinTeiHariHipariLen(eTEI_TGT.FG_SHU_SHITA_TEI, sZai, iKei, dHashira);
                    break;
                case (24):
                    r = getCalTetsuShukinTeiHariHipariLen(eTEI_TGT.FG_SUI_SHITA_TEI, sZai, iKei, dHashira);
                    break;
                default:
                    break;
            }
            return r;
        }

        //'*********************************************************************
        //'処理概要     : CalTetsuShukinTei で使用
        //'             : 中子の梁ひびきの取得と梁主筋のかぶり厚を足す
        //'引数         : eTei As eTEI_TGT    '定着対象
        //'
        //'返り値       : dCalTetsuShukinTeiHariHipariLen
        //'*********************************************************************
        private decimal getCalTetsuShukinTeiHariHipariLen(eTEI_TGT eTei, string sZai, int iKei, decimal dHashira)
        {
            // Stays 0 when keisanJoken.HARI_HIPARI_TEKIN_TEI_TYPE is outside 0 to 3.
            decimal r = 0;
            decimal w1, w2;

            // The setting picks among four rules, and only rules 0, 2 and 3 use eTei and the bar
            // inputs at all.
            switch (keisanJoken.HARI_HIPARI_TEKIN_TEI_TYPE)
            {
                case (0):
                    // Rule 0 is the plain target lookup with 0 as the last argument, the same
                    // value B and FB codes get without this method.
                    r = getHariTeichakuTsugiteNagasa(eTei, sZai, iKei, 0);
                    break;
                case (1):
                    // Rule 1 returns sCal2.d40D as is, ignoring eTei, sZai, iKei and dHashira, so
                    // every G or FG target gives the same length under this setting.
                    r = sCal2.d40D;
                    break;
                case (2): //'/2014/04/21 追加
                    // Rule 2 gathers the target lookup and the value getCalShukinTei34_8d derives
                    // from dHashira, then passes them with sCal2.d40D and sCal2.dLA8D to
                    // getCalTetsuShukinTeiMax.
                    w1 = getHariTeichakuTsugiteNagasa(eTei, sZai, iKei, 0);
                    w2 = getCalShukinTei34_8d(dHashira);
                    r = getCalTetsuShukinTeiMax(sCal2.d40D, w1, w2, sCal2.dLA8D);
                    break;
                case (3):       //'/2014/04/21 追加
                    w1 = getHariTeichakuTsugiteNagasa(eTei, sZai, iKei, 0);
                    w2 = getCalShukinTei34_8d(dHashira);
                    // Rule 3 is rule 2 with 0 in place of sCal2.d40D, so d40D has no part in the
                    // result.
                    r = getCalTetsuShukinTeiMax(0, w1, w2, sCal2.dLA8D);
                    break;

                default:
                    break;
            }


            // The value is passed back unchanged; getCalTetsuShukinTeiLenType and
            // getCalTetsuShukinTeiLR add nothing to it.
            return r;

        }



    }
}
