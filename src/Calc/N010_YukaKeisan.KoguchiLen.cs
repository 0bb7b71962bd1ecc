/*
 * Works out slab edge lengths and widths, formwork records and rebar passes for one floor
 * calculation. The flag sCal.bVoidFlg runs through all of it, choosing between the ordinary slab
 * path, which reads Y and P, and the summary-table path, which reads V. setCalKoguchiLen writes up
 * to two length/width pairs into a typeKoguchi passed by ref. The formwork methods each start a
 * record with getYukaKeisanRrecord, fill it and store it with SetKeisanRecord, gated by the sign
 * of sCal.iSign. calTetsuMain always calls setCalInitTetsuData first, and the two rebar loops it
 * dispatches to rebuild lstTetsuMain from scratch on each call.
 */
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 配筋量計算のクラス
    /// 総括表フラグ追加
    /// bool値判定を条件式に変更
    /// ２０１６
    /// </summary>
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// テーパー筋の計算
        /// </summary>
        /// <param name="uKoguchi"></param>
        private void setCalKoguchiLen(ref typeKoguchi uKoguchi)
        {
            // dAtsu and dSenAtsu come from Y on the ordinary path. On the summary path both are
            // set from the same V value.
            decimal dAtsu;
            decimal dSenAtsu;
            decimal dWTotal;
            // When bVoidFlg is false the slab branch runs. Otherwise the summary branch further
            // down runs, which uses V and rounds widths differently.
            if (!sCal.bVoidFlg)
            {
                #region "スラブ配筋量計算"
                dAtsu = Y.ATSU_METER.Value;
                dSenAtsu = Y.SENTAN_ATSU_METER.Value;
                // A zero tip thickness falls back to the base thickness. For example, dAtsu 0.15
                // with dSenAtsu 0 makes both 0.15, so the averaged width (0.15+0.15)/2 is also
                // 0.15.
                if (dSenAtsu == 0)
                {
                    dSenAtsu = dAtsu;
                }
                // The second pair and bfg are cleared before the switch because uKoguchi is passed
                // by ref and most cases fill only dL1/dW1. Without this, values from an earlier
                // call could survive.
                uKoguchi.dL1 = 0;//支承部Ｌ
                uKoguchi.dL2 = 0;//支承部Ｌ
                uKoguchi.dW1 = 0;//支承部Ｗ
                uKoguchi.dW2 = 0;//支承部Ｗ
                uKoguchi.bfg = false;
                // Kind "7" takes its lengths from sCal.dXDirection[1] and dYDirection[1] and its
                // case code from iRinsetsuYukaUmu. Every other kind uses P.UCHI_SUNPO_X/Y_METER
                // and iXYTeiShiji.
                if (sCal.sLstYukaShuKbn == "7")
                {
                    // Judging by which length each case uses, the code behaves as a set of
                    // decimal-digit flags: the ones and tens digits add X lengths, and the
                    // hundreds and thousands digits add Y lengths. For example, 11 gives X*2 and
                    // 1111 gives X*2 + Y*2.
                    switch (sCal.iRinsetsuYukaUmu)
                    {
                        case 1:
                        case 10:
                            // Lengths are rounded with MRnd20 and widths with MRnd30 throughout
                            // the slab branch.
                            uKoguchi.dL1 = CommonUtility.MRnd20(sCal.dXDirection[1]);
                            uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu);
                            break;
                        case 11:
                            uKoguchi.dL1 = CommonUtility.MRnd20(sCal.dXDirection[1] * 2);
                            uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu);
                            break;
                        case 100:
                        case 1000:
                            uKoguchi.dL1 = CommonUtility.MRnd20(sCal.dYDirection[1]);
                            uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu);
                            break;
                        case 101:
                        case 110:
                        case 1001:
                        case 1010:
                            uKoguchi.dL1 = CommonUtility.MRnd20(sCal.dXDirection[1] + sCal.dYDirection[1]);
                            // When one X side and one Y side are both present, the width is the
                            // mean of the two thicknesses. With dAtsu 0.2 and dSenAtsu 0.1 it is
                            // 0.15 before rounding.
                            uKoguchi.dW1 = CommonUtility.MRnd30((dAtsu + dSenAtsu) / 2);
                            break;
                        // With three sides the result splits into two parts. The lone Y side goes
                        // in dL1/dW1 at the tip thickness, and the X pair goes in dL2/dW2 at the
                        // mean thickness. bfg is set true to mark that the second pair is filled.
                        case 111:
                        case 1011:
                            uKoguchi.dL1 = CommonUtility.MRnd20(sCal.dYDirection[1]);
                            uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu);
                            uKoguchi.dL2 = CommonUtility.MRnd20(sCal.dXDirection[1] * 2);
                            uKoguchi.dW2 = CommonUtility.MRnd30((dAtsu + dSenAtsu) / 2);
                            uKoguchi.bfg = true;
                            break;
                        // Both Y flags with no X flag doubles the Y length at the tip thickness.
                        case 1100:
                            uKoguchi.dL1 = CommonUtility.MRnd20(sCal.dYDirection[1] * 2);
                            uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu);
                            break;
                        // This mirrors case 111: the lone X side goes in pair 1, the doubled Y
                        // length goes in pair 2, and bfg is set.
                        case 1101:
                        case 1110:
                            uKoguchi.dL1 = CommonUtility.MRnd20(sCal.dXDirection[1]);
                            uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu);
                            uKoguchi.dL2 = CommonUtility.MRnd20(sCal.dYDirection[1] * 2);
                            uKoguchi.dW2 = CommonUtility.MRnd30((dAtsu + dSenAtsu) / 2);
                            uKoguchi.bfg = true;
                            break;
                        case 1111:
                            uKoguchi.dL1 = CommonUtility.MRnd20(sCal.dXDirection[1] * 2 + sCal.dYDirection[1] * 2);
                            uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu);
                            break;
                        // Any code not listed, including 0, gives zero length and width.
                        default:
                            uKoguchi.dL1 = 0;
                            uKoguchi.dW1 = 0;
                            break;
                    }
                }
                else
                {
                    // dWTotal is halved wherever a mean thickness is needed, in the same way as
                    // the (dAtsu + dSenAtsu) / 2 used in the kind "7" branch.
                    dWTotal = dAtsu + dSenAtsu; //上端筋の合計厚
                    switch (sCal.iXYTeiShiji)
                    {
                        // The digit scheme is the same as the kind "7" switch, but lengths come
                        // from P.UCHI_SUNPO_X_METER and P.UCHI_SUNPO_Y_METER.
                        case  1:
                        case 10:
                            uKoguchi.dL1 = CommonUtility.MRnd20(P.UCHI_SUNPO_X_METER);
                            // Only kinds "3" and "4" take off Y.DECK_GEN_ATSU_METER. For example,
                            // dSenAtsu 0.2 minus 0.05 gives 0.15 before MRnd30.
                            if (sCal.sLstYukaShuKbn == "3" || sCal.sLstYukaShuKbn == "4")
                            {
                                //デッキプレート突き出し量分を控除
                                uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu - Y.DECK_GEN_ATSU_METER.Value);
                            }
                            else
                            {
                                uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu);
                            }
                            break;
                        case 11:
                            // Both X flags give twice the X inner size.
                            uKoguchi.dL1 = CommonUtility.MRnd20((P.UCHI_SUNPO_X_METER * 2));
                            if (sCal.sLstYukaShuKbn == "3" || sCal.sLstYukaShuKbn == "4")
                            {
                                //デッキプレート突き出し量分を控除
                                uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu - Y.DECK_GEN_ATSU_METER.Value );
                            }
                            else
                            {
                                uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu);
                            }

                            break;
                        case 100:
                        case 1000:
                            uKoguchi.dL1 = CommonUtility.MRnd20(P.UCHI_SUNPO_Y_METER);
                            if (sCal.sLstYukaShuKbn == "3" || sCal.sLstYukaShuKbn == "4")
                            {
                                //デッキプレート突き出し量分を控除
                                uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu - Y.DECK_GEN_ATSU_METER.Value);
                            }
                            else
                            {
                                uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu);
                            }
                            break;
                        case 101:
                        case 110:
                        case 1001:
                        case 1010:
                            // For kinds "3" and "4" the deduction comes after averaging:
                            // (0.2+0.1)/2 - 0.05 = 0.1.
                            uKoguchi.dL1 = CommonUtility.MRnd20(P.UCHI_SUNPO_Y_METER + P.UCHI_SUNPO_X_METER);
                            if (sCal.sLstYukaShuKbn == "3" || sCal.sLstYukaShuKbn == "4")
                            {
                                //デッキプレート突き出し量分を控除
                                uKoguchi.dW1 = CommonUtility.MRnd30(dWTotal / 2 - Y.DECK_GEN_ATSU_METER.Value );
                            }
                            else
                            {
                                uKoguchi.dW1 = CommonUtility.MRnd30((dWTotal) / 2);
                            }
                            break;
                        // As in the kind "7" branch, the Y side fills pair 1, the doubled X length
                        // fills pair 2, and bfg marks pair 2 as used.
                        case 111:
                        case 1011:
                            uKoguchi.dL1 = CommonUtility.MRnd20(P.UCHI_SUNPO_Y_METER);
                            uKoguchi.dL2 = CommonUtility.MRnd20(P.UCHI_SUNPO_X_METER * 2);
                            if (sCal.sLstYukaShuKbn == "3" || sCal.sLstYukaShuKbn == "4")
                            {
                                //デッキプレート突き出し量分を控除
                                uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu - Y.DECK_GEN_ATSU_METER.Value);
                                // The second width is the halved total minus the same deduction as
                                // the first width.
                                uKoguchi.dW2 = CommonUtility.MRnd30(dWTotal / 2 - Y.DECK_GEN_ATSU_METER.Value);
                            }
                            else
                            {
                                uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu);
                                uKoguchi.dW2 = CommonUtility.MRnd30(dWTotal / 2);
                            }
                            uKoguchi.bfg = true;
                            break;
                        case 1100:
                            uKoguchi.dL1 = CommonUtility.MRnd20(P.UCHI_SUNPO_Y_METER * 2);
                            if (sCal.sLstYukaShuKbn == "3" || sCal.sLstYukaShuKbn == "4")
                            {
                                //デッキプレート突き出し量分を控除
                                uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu - Y.DECK_GEN_ATSU_METER.Value);
                            }
                            else
                            {
                                uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu);
                            }
                            break;
                        case 1101:
                        case 1110:
                            // The lone X side goes in pair 1 at the tip thickness, and the doubled
                            // Y length goes in pair 2 at the mean thickness.
                            uKoguchi.dL1 = CommonUtility.MRnd20(P.UCHI_SUNPO_X_METER);
                            uKoguchi.dL2 = CommonUtility.MRnd20(P.UCHI_SUNPO_Y_METER * 2);
                            if (sCal.sLstYukaShuKbn == "3" || sCal.sLstYukaShuKbn == "4")
                            {
                                //デッキプレート突き出し量分を控除
                                uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu - Y.DECK_GEN_ATSU_METER.Value);
                                uKoguchi.dW2 = CommonUtility.MRnd30(((dWTotal) / 2) - Y.DECK_GEN_ATSU_METER.Value);
                            }
                            else
                            {
                                uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu);
                                uKoguchi.dW2 = CommonUtility.MRnd30((dWTotal) / 2);
                            }
                            uKoguchi.bfg = true;
                            break;
                        case 1111:
                            // All four flags give the full perimeter (X + Y) * 2 at the tip
                            // thickness.
                            uKoguchi.dL1 = CommonUtility.MRnd20((P.UCHI_SUNPO_X_METER + P.UCHI_SUNPO_Y_METER) * 2);
                            if (sCal.sLstYukaShuKbn == "3" || sCal.sLstYukaShuKbn == "4")
                            {
                                //デッキプレート突き出し量分を控除
                                uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu - Y.DECK_GEN_ATSU_METER.Value);
                            }
                            else
                            {
                                uKoguchi.dW1 = CommonUtility.MRnd30(dSenAtsu);
                            }
                            break;
                        // Unlisted codes zero only dL1 and dW1. The second pair and bfg already
                        // hold the zeros set before the switch.
                        default:
                            uKoguchi.dL1 = 0;
                            uKoguchi.dW1 = 0;
                            break;
                    }
                }
                #endregion
            }
            #region"総括表配筋量計算"
            else
            {
                #region"総括表"

                // Both thicknesses read V.SLAB_ATSU_METER, so every mean below equals that value,
                // up to rounding.
                dAtsu = V.SLAB_ATSU_METER.Value;
                dSenAtsu = V.SLAB_ATSU_METER.Value;
                // The digit scheme is the same as the kind "7" switch, but widths use MRnd20 and
                // three-sided codes fold into one weighted pair instead of filling dL2/dW2.
                switch (sCal.iRinsetsuYukaUmu)
                {
                    case 1:
                    case 10:
                        uKoguchi.dL1 = CommonUtility.MRnd20(sCal.dXDirection[1]);
                        // Width is rounded with MRnd20 here, unlike the MRnd30 used on the slab
                        // path.
                        uKoguchi.dW1 = CommonUtility.MRnd20(dSenAtsu);
                        break;
                    case 11:
                        uKoguchi.dL1 = CommonUtility.MRnd20(sCal.dXDirection[1] * 2);
                        uKoguchi.dW1 = CommonUtility.MRnd20(dSenAtsu);
                        break;
                    case 100:
                    case 1000:
                        uKoguchi.dL1 = CommonUtility.MRnd20(sCal.dYDirection[1]);
                        uKoguchi.dW1 = CommonUtility.MRnd20(dSenAtsu);
                        break;
                    case 101:
                    case 110:
                    case 1001:
                    case 1010:
                        uKoguchi.dL1 = CommonUtility.MRnd20(sCal.dXDirection[1] + sCal.dYDirection[1]);
                        uKoguchi.dW1 = CommonUtility.MRnd20((dAtsu + dSenAtsu) / 2);
                        break;
                    case 111:
                    case 1011:
                        uKoguchi.dL1 = CommonUtility.MRnd20(sCal.dYDirection[1] + sCal.dXDirection[1] * 2);
                        // This is a length-weighted mean: the two X sides count at the mean
                        // thickness and the Y side at the tip thickness, divided by the total
                        // length. With X 2, Y 3 and both thicknesses 0.2: (0.8 + 0.6) / 7 = 0.2.
                        // If both lengths are zero, decimal division throws DivideByZeroException.
                        uKoguchi.dW1 = CommonUtility.MRnd20((sCal.dXDirection[1] * (dAtsu + dSenAtsu) / 2 * 2 + sCal.dYDirection[1] * dSenAtsu) / (sCal.dYDirection[1] + sCal.dXDirection[1] * 2));
                        break;
                    case 1100:
                        uKoguchi.dL1 = CommonUtility.MRnd20(sCal.dYDirection[1] * 2);
                        uKoguchi.dW1 = CommonUtility.MRnd20(dSenAtsu);
                        break;
                    case 1101:
                    case 1110:
                        uKoguchi.dL1 = CommonUtility.MRnd20(sCal.dXDirection[1] + sCal.dYDirection[1] * 2);
                        // This mirrors case 111 with the roles swapped: the two Y sides at the
                        // mean thickness and the one X side at the tip thickness, divided by Y*2 +
                        // X.
                        uKoguchi.dW1 = CommonUtility.MRnd20((sCal.dYDirection[1] * (dAtsu + dSenAtsu) / 2 * 2 + sCal.dXDirection[1] * dSenAtsu) / (sCal.dYDirection[1] * 2 + sCal.dXDirection[1]));
                        break;
                    case 1111:
                        // The full perimeter uses the single slab thickness, so no weighting is
                        // needed.
                        uKoguchi.dL1 = CommonUtility.MRnd20(sCal.dXDirection[1] * 2 + sCal.dYDirection[1] * 2);
                        uKoguchi.dW1 = CommonUtility.MRnd20(dSenAtsu);
                        break;
                    default:
                        uKoguchi.dL1 = 0;
                        uKoguchi.dW1 = 0;
                        break;
                }
                #endregion
            }
            #endregion
        }
        /// <summary>
        /// 型枠データセット
        /// </summary>
        /// <param name="sYukaShu"></param>
        private void setCalKataHanchiData(string sYukaShu, int iUeSoko)
        {
            // d is reused for each side: a fresh record is fetched before every store.
            UdtKeisan d;
            // Records are written only when iSign is positive and the floor kind passed in is "1"
            // or "7".
            if (sCal.iSign > 0)
            {
                if (sYukaShu == "1" || sYukaShu == "7")
                {
                    #region "スラブ用"
                    //型枠情報手動設定で、「手動設定」を押下した場合、テーパー情報取得無し
                    if (Y.TANPEN_HANCHI_SEI_METER.Value > 0)
                    {
                        // A side produces a record only when its height is positive and its shape
                        // code equals "2" after IsNullSpace.
                        if (CommonUtility.IsNullSpace(Y.TANPEN_HANCHI_KEIJO_KBN) == "2")
                        {
                            // The short-side record takes its width from sCal.dHanchiTanpen and
                            // its length from the short-side height, with count 1, member code 2
                            // and both PC codes "0".
                            d = getYukaKeisanRrecord();
                            d.BUZAI_CD = 2;
                            d.WAKU_SHIKIBETSU = 0;
                            d.KATASHU_CD = sCal.sLstKataShu;
                            d.WAKU_HABA = sCal.dHanchiTanpen;
                            d.WAKU_LEN = Y.TANPEN_HANCHI_SEI_METER.Value;
                            d.WAKU_KASHO = 1;
                            // This short-side record sets WAKU_BAISU, as does the long-side record
                            // below.
                            d.WAKU_BAISU = 1;
                            d.PC_KBN_CD = "0";
                            d.PC_KBN_CD_SUB = "0";
                            SetKeisanRecord(d);
                        }
                    }
                    // The long side is checked on its own, so one call can store zero, one or two
                    // records.
                    if (Y.CHOHEN_HANCHI_SEI_METER.Value > 0)
                    {
                        if (CommonUtility.IsNullSpace(Y.CHOHEN_HANCHI_KEIJO_KBN) == "2")
                        {
                            d = getYukaKeisanRrecord();
                            d.BUZAI_CD = 2;
                            d.WAKU_SHIKIBETSU = 0;
                            d.KATASHU_CD = sCal.sLstKataShu;
                            // The width comes from sCal.dHanchiChohen, matching the short-side
                            // record in every other field.
                            d.WAKU_HABA = sCal.dHanchiChohen;
                            d.WAKU_LEN = Y.CHOHEN_HANCHI_SEI_METER.Value;
                            d.WAKU_KASHO = 1;
                            d.WAKU_BAISU = 1;
                            d.PC_KBN_CD = "0";
                            d.PC_KBN_CD_SUB = "0";
                            SetKeisanRecord(d);
                        }
                    }

                    #endregion
                }
            }
        }
        /// <summary>
        /// 開口周囲の型枠計算を行う
        /// </summary>
        private void setKaikoDakiKataData()
        {
            decimal d_X = 0;
            decimal d_Y = 0;
            decimal d_T = 0;
            decimal d_L = 0;
            // Opening formwork is computed only for negative iSign on the summary path. Otherwise
            // nothing is written.
            if (sCal.iSign < 0)
            {
                if (sCal.bVoidFlg)
                {
                    // Null inner sizes count as zero, so a missing size shortens the perimeter
                    // instead of throwing.
                    d_X = H.UCHI_SUNPO_X_METER ?? 0;
                    d_Y = H.UCHI_SUNPO_Y_METER ?? 0;
                    // The thickness is the rounded V.HEIKIN_ATSU_METER, and zero when that is
                    // null.
                    d_T = CommonUtility.MRnd20(V.HEIKIN_ATSU_METER ?? 0);
                    // Absolute values keep the perimeter positive for negative sizes. For example,
                    // X -2 and Y 3 give (2+3)*2 = 10.
                    d_L = (Math.Abs(d_X) + Math.Abs(d_Y)) * 2;
                    // The type code is chosen as follows. An empty side code means the list type
                    // is used, or "1" when the list type is "0". A side code other than "0" is
                    // used directly. A side code of "0" writes nothing.
                    if (sCal.sLstKataShu == "0")
                    {
                        if (CommonUtility.IsNullSpace(P.KATASHU_CD_SOKUMEN) == "")
                        {
                            setCalKatawakuData("1", d_T, d_L);
                        }
                        else if (CommonUtility.IsNullSpace(P.KATASHU_CD_SOKUMEN) != "0")
                        {
                            setCalKatawakuData(P.KATASHU_CD_SOKUMEN, d_T, d_L);
                        }
                    }
                    else
                    {
                        if (CommonUtility.IsNullSpace(P.KATASHU_CD_SOKUMEN) == "")
                        {
                            setCalKatawakuData(sCal.sLstKataShu, d_T, d_L);
                        }
                        else if (CommonUtility.IsNullSpace(P.KATASHU_CD_SOKUMEN) != "0")
                        {
                            setCalKatawakuData(P.KATASHU_CD_SOKUMEN, d_T, d_L);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 型枠その他計算
        /// </summary>
        private void calKataOther()
        {
            int i;
            Dictionary<string, decimal> dicVar;
            UdtKeisan k;

            // Up to four extra formwork records are built from formulas, on the ordinary path
            // only.
            if (sCal.bVoidFlg == false)
            {
                for (i = 1; i <= 4; i++)
                {
                    // A new variable table is built for each slot holding X, Y and T for
                    // CalOtherKata. H's sizes are read with .Value here, so a null size throws
                    // InvalidOperationException, unlike the ?? 0 used elsewhere.
                    dicVar = new Dictionary<string, decimal>();
                    dicVar.Add("X", H.UCHI_SUNPO_X_METER.Value);
                    dicVar.Add("Y", H.UCHI_SUNPO_Y_METER.Value);
                    dicVar.Add("T", sCal.dLstAtsu_Meter);
                    // Each slot fetches its own record, so fields from one slot do not leak into
                    // the next.
                    k = getYukaKeisanRrecord();
                    string sMINUS_SHIJI = "";
                    string sLEN_SHIKI = "";
                    string sHABA_SHIKI = "";
                    switch (i)
                    {
                        case 1:
                            // A slot takes part only when its width formula is non-empty.
                            // Otherwise the three strings stay empty and the check before
                            // CalOtherKata skips it.
                            if (!string.IsNullOrEmpty(Y.HOKA_1_WAKU_HABA_SHIKI))
                            {
                                k.KATASHU_CD = Y.HOKA_1_KATASHU_CD;
                                sMINUS_SHIJI = Y.HOKA_1_WAKU_MINUS_SHIJI;
                                sHABA_SHIKI = Y.HOKA_1_WAKU_HABA_SHIKI;
                                sLEN_SHIKI = Y.HOKA_1_WAKU_LEN_SHIKI;
                                k.WAKU_KASHO = Y.HOKA_1_WAKU_KASHO;
                            }
                            break;
                        case 2:
                            if (!string.IsNullOrEmpty(Y.HOKA_2_WAKU_HABA_SHIKI))
                            {
                                k.KATASHU_CD = Y.HOKA_2_KATASHU_CD;
                                sMINUS_SHIJI = Y.HOKA_2_WAKU_MINUS_SHIJI;
                                sHABA_SHIKI = Y.HOKA_2_WAKU_HABA_SHIKI;
                                sLEN_SHIKI = Y.HOKA_2_WAKU_LEN_SHIKI;
                                k.WAKU_KASHO = Y.HOKA_2_WAKU_KASHO;
                            }
                            break;
                        case 3:
                            if (!string.IsNullOrEmpty(Y.HOKA_3_WAKU_HABA_SHIKI))
                            {
                                k.KATASHU_CD = Y.HOKA_3_KATASHU_CD;
                                sMINUS_SHIJI = Y.HOKA_3_WAKU_MINUS_SHIJI;
                                sHABA_SHIKI = Y.HOKA_3_WAKU_HABA_SHIKI;
                                sLEN_SHIKI = Y.HOKA_3_WAKU_LEN_SHIKI;
                                k.WAKU_KASHO = Y.HOKA_3_WAKU_KASHO;
                            }
                            break;
                        case 4:
                            if (!string.IsNullOrEmpty(Y.HOKA_4_WAKU_HABA_SHIKI))
                            {
                                k.KATASHU_CD = Y.HOKA_4_KATASHU_CD;
                                sMINUS_SHIJI = Y.HOKA_4_WAKU_MINUS_SHIJI;
                                sHABA_SHIKI = Y.HOKA_4_WAKU_HABA_SHIKI;
                                sLEN_SHIKI = Y.HOKA_4_WAKU_LEN_SHIKI;
                                k.WAKU_KASHO = Y.HOKA_4_WAKU_KASHO;
                            }
                            break;
                        default:
                            break;
                    }
                    // The multiplier is set from retZeroToOne on H.KASHO for every slot, including
                    // slots that are later skipped.
                    k.WAKU_BAISU = retZeroToOne(H.KASHO.Value).Value;
                    if (!string.IsNullOrEmpty(sHABA_SHIKI))
                    {
                        // CalOtherKata receives the record, variables and formulas before the
                        // record is stored.
                        CalOtherKata(k, dicVar, sMINUS_SHIJI, sHABA_SHIKI, sLEN_SHIKI);
                        SetKeisanRecord(k);
                    }
                }
            }
        }
        /// <summary>
        /// 鉄筋徹底計算
        /// </summary>
        /// <history>
        /// 2016/01/14  総括表フラグ取得を追加
        /// 2015/05/27                                       bool値を条件式に変更 
        /// </history>
        private void calTetsuMain()
        {
            // Initialisation runs even when both inner sizes are zero and no rebar pass follows.
            setCalInitTetsuData();

            // Both branches need at least one non-zero inner size, with null counting as zero.
            // bVoidFlg picks the ordinary or the summary loop.
            if (sCal.bVoidFlg == false)
            {
                //通常
                if ((H.UCHI_SUNPO_X_METER ?? 0) != 0 || (H.UCHI_SUNPO_Y_METER ?? 0) != 0)
                {
                    //--床
                    calTetsuYukaMain();
                }
            }
            else
            {
                //総括表用
                if ((H.UCHI_SUNPO_X_METER ?? 0) != 0 || (H.UCHI_SUNPO_Y_METER ?? 0) != 0)
                {
                    //--床
                    calTetsuVoidMain();
                }
            }

        }
        /// <summary>
        /// 床鉄筋計算
        /// </summary>
        private void calTetsuYukaMain()
        {
            int iLoopCount = 0;
            int[] sMN_ARR = { 0, 1, 2 };
            int i;
            // The list is recreated here, so earlier rebar results are dropped on each call.
            lstTetsuMain = new List<typeTetsuInfo>();

            // getTorokuLoopCount sets the number of passes for the floor kind. Since i starts at
            // 1, pass 1 uses 1 and pass 2 uses 2. Index 0 of the array is never read, and a count
            // above 2 would throw IndexOutOfRangeException.
            iLoopCount = getTorokuLoopCount(sCal.sLstYukaShuKbn);
            for (i = 1; i <= iLoopCount; i++)
            {
                calTetsuYukaSbMain(sMN_ARR[i]);
                // Wire mesh data follows every pass except the second pass of kind "5".
                if (sCal.sLstYukaShuKbn == "5" && i == 2)
                {
                    //支持梁の場合、下端筋のみ
                }
                else
                {
                    setYukaWiremeshData();
                }
            }
        }
        /// <summary>
        /// 床鉄筋計算
        /// </summary>
        private void calTetsuVoidMain()
        {
            int iLoopCount = 0;
            int[] sMN_ARR = { 0, 1, 2 };
            int i;
            // The summary path rebuilds lstTetsuMain in the same way but adds no wire mesh step.
            lstTetsuMain = new List<typeTetsuInfo>();

            iLoopCount = getTorokuLoopCount(sCal.sLstYukaShuKbn);
            // The pass count and index mapping are the same as in calTetsuYukaMain, with the same
            // limit of two passes.
            for (i = 1; i <= iLoopCount; i++)
            {
                calTetsuVoidSbMain(sMN_ARR[i]);
            }
        }
    }
}
