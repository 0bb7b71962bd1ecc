/*
 * Computes end-face formwork area records for the left or right end of a beam. Each record comes
 * from the end kind, A to E, and the end's dimensions H, I, J and K, and is stored through
 * setCalKoguchiDataSb. setCalHariKoguchiKata and setCalKoguchiFB_B share this path and the same
 * face-area formulas, but differ in how the default collection code is chosen and in whether a D
 * or E end may get both a face record and a step record. setCalKoguchiDataSb skips shape code "0",
 * asks chkCalKoguchiRegist whether the side and the joined part allow the record, then builds the
 * record with its formula text, unit area and total. calKataOther saves up to four extra formwork
 * rows, CalTetsuMain runs a fixed series of setCalTetsu steps, and setCalTetsuDataKyotsu fills the
 * TEKIN fields of a row and saves it. All methods read the shared H, L, T, sCal, tsusoku and
 * uKisoKijun state rather than taking it as arguments.
 */
using System;
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 排気計算クラス
    /// </summary>
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 小割側面型の計算
        /// </summary>
        /// <param name="eLRKbn"></param>
        private void setCalHariKoguchiKata(eLR eLRKbn)
        {
            string sDebugStr = "";
            // iShukeiCd is first set from the beam's part letter and may then be replaced by the
            // end's collection letter; step records ignore it and always pass 1.
            int iShukeiCd;
            // dw first holds the face area under test and in case D is reused for the slope limit;
            // dh, dk, dl and dt hold H, I, J and K of the chosen end, and dx, dy and dz serve only
            // the step checks.
            decimal dw, dh, dk, dl, dt, dy, dz, dx;
            // sShukeiSakiKisoKouShudan receives the side's HASHIRA shape code and goes to face
            // records, while sKataCd receives the KISO code and goes to step records.
            string sCalType, sShukeiSakiJyoKouShudan, sShukeiSakiKisoKouShudan, sKataCd;

            // Missing codes and dimensions read as zero, so an absent value yields a zero area
            // rather than an exception.
            int iBuiCd = this.H.BUI_CD ?? 0;
            decimal dGenWakuJoinBuKeisu = tsusoku.GEN_WAKU_JOIN_BU_KEISU ?? 0;
            // Every area below is a height or length times this width, so a missing width makes
            // every area zero and, with a non-negative threshold, no record is written.
            decimal dHariHaba = this.L.HARI_HABA_METER ?? 0;

            // Only left and right are handled; any other eLR value returns without a record. Both
            // sides fill the same locals from their own fields, so the code after this switch does
            // not depend on the side.
            switch (eLRKbn)
            {
                case eLR.左:
                    /* 幅指示区分左A,B,C,D,E */
                    sCalType = CommonUtility.IsNullSpace(this.H.HIDARI_KBN);
                    /* 幅A,B左・指示寸法H */
                    dh = this.H.HIDARI_H_METER ?? 0;
                    /* 幅A,B左・指示寸法I */
                    dk = this.H.HIDARI_I_METER ?? 0;
                    /* 幅A,B左・指示寸法J */
                    dl = this.H.HIDARI_J_METER ?? 0;
                    /* 幅A,B左・指示寸法K */
                    dt = this.H.HIDARI_K_METER ?? 0;

                    /* 集計先部材文字 */
                    sShukeiSakiJyoKouShudan = CommonUtility.IsNullSpace(this.H.BUI_MOJI_HIDARI_KOGUCHI_GEN);
                    /* 小口側面の絵型コード */
                    sShukeiSakiKisoKouShudan = CommonUtility.IsNullSpace(this.H.KATASHU_CD_HIDARI_KOGUCHI_HASHIRA);
                    /* 柱計算の絵型コード */
                    sKataCd = CommonUtility.IsNullSpace(this.H.KATASHU_CD_HIDARI_KOGUCHI_KISO);
                    break;
                case eLR.右:
                    /* 幅指示区分右A,B,C,D,E */
                    sCalType = CommonUtility.IsNullSpace(this.H.MIGI_KBN);
                    /* 幅A,B右・指示寸法H */
                    dh = this.H.MIGI_H_METER ?? 0;
                    /* 幅A,B右・指示寸法I */
                    dk = this.H.MIGI_I_METER ?? 0;
                    /* 幅A,B右・指示寸法J */
                    dl = this.H.MIGI_J_METER ?? 0;
                    /* 幅A,B右・指示寸法K */
                    dt = this.H.MIGI_K_METER ?? 0;

                    /* 集計先部材文字 */
                    sShukeiSakiJyoKouShudan = CommonUtility.IsNullSpace(this.H.BUI_MOJI_MIGI_KOGUCHI_GEN);
                    /* 小口側面の絵型コード */
                    sShukeiSakiKisoKouShudan = CommonUtility.IsNullSpace(this.H.KATASHU_CD_MIGI_KOGUCHI_HASHIRA);
                    /* 柱計算の絵型コード */
                    sKataCd = CommonUtility.IsNullSpace(this.H.KATASHU_CD_MIGI_KOGUCHI_KISO);
                    break;
                default:
                    return;
            }

            /* 幅区分によって集計部材を取得する */
            switch (this.sCal.sHariBuiCdToBuiMoji)
            {
                // The beam's part letter gives the default collection code: FG and G give 6, FB
                // gives 3 and B gives 7. Any other letter returns here, before any area is
                // computed, so such beams get no end records from this method.
                case "FG":
                case "G":
                    iShukeiCd = 6;
                    break;
                case "FB":
                    iShukeiCd = 3;
                    break;
                case "B":
                    iShukeiCd = 7;
                    break;
                default:
                    /* それ以外は処理終了 */
                    return;
            }

            // Any end kind other than A to E matches no case and nothing is written.
            switch (sCalType)
            {
                // Kind A tests the bare face, depth × width; depth 0.6 and width 0.4 give 0.24,
                // which is written only if MRnd20 of it exceeds the joint coefficient.
                case "A":
                    /* 排気幅 */
                    dw = this.sCal.dHarisei * dHariHaba;
                    // Areas that round to no more than the joint coefficient are treated as zero
                    // and produce no record.
                    if (CommonUtility.MRnd20(dw) <= dGenWakuJoinBuKeisu)
                    {
                        break;
                    }

                    /* 将来、幅A時の使い道が出来たときのためにこのままで置いています */
                    if (CommonUtility.IsNullSpace(sShukeiSakiJyoKouShudan) != "")
                    {
                        // A non-blank collection letter on the end replaces the default code
                        // through GetBuicharToCode; the else branch keeps the code chosen from the
                        // beam letter.
                        iShukeiCd = GetBuicharToCode(sShukeiSakiJyoKouShudan);
                        sDebugStr = "A-1";
                    }
                    else
                    {
                        iShukeiCd = iShukeiCd;
                        sDebugStr = "A-2";
                    }

                    // Face records pass type 0 and the side's HASHIRA shape code;
                    // setCalKoguchiDataSb may still drop the record when that code is "0" or
                    // registration is refused.
                    setCalKoguchiDataSb(iShukeiCd, iBuiCd, sCalType, 0, dh, dk, dl, dt, sShukeiSakiKisoKouShudan, eLRKbn);

                    break;
                // Kind B adds H to the depth before multiplying: (0.6 + 0.1) × 0.4 = 0.28.
                case "B":
                    /* 排気幅 */
                    dw = (this.sCal.dHarisei + dh) * dHariHaba;
                    sDebugStr = "B";

                    if (CommonUtility.MRnd20(dw) <= dGenWakuJoinBuKeisu)
                    {
                        break;
                    }

                    sDebugStr = "B-0";
                    /* 将来、幅B時の使い道が出来たときのためにこのままで置いています */
                    if (CommonUtility.IsNullSpace(sShukeiSakiJyoKouShudan) != "")
                    {
                        iShukeiCd = GetBuicharToCode(sShukeiSakiJyoKouShudan);
                        sDebugStr = "B-1";
                    }
                    else
                    {
                        iShukeiCd = iShukeiCd;
                        sDebugStr = "B-2";
                    }

                    setCalKoguchiDataSb(iShukeiCd, iBuiCd, sCalType, 0, dh, dk, dl, dt, sShukeiSakiKisoKouShudan, eLRKbn);
                    break;

                // Kind C adds H to each side of the width: 0.6 × (0.4 + 2 × 0.1) = 0.36.
                case "C":
                    /* 排気幅 */
                    dw = this.sCal.dHarisei * (dHariHaba + dh * 2);
                    sDebugStr = "C";

                    if (CommonUtility.MRnd20(dw) <= dGenWakuJoinBuKeisu)
                    {
                        break;
                    }

                    sDebugStr = "C-0";
                    /* 将来、幅C時の使い道が出来たときのためにこのままで置いています */
                    if (CommonUtility.IsNullSpace(sShukeiSakiJyoKouShudan) != "")
                    {
                        iShukeiCd = GetBuicharToCode(sShukeiSakiJyoKouShudan);
                        sDebugStr = "C-1";
                    }
                    else
                    {
                        iShukeiCd = iShukeiCd;
                        sDebugStr = "C-2";
                    }

                    setCalKoguchiDataSb(iShukeiCd, iBuiCd, sCalType, 0, dh, dk, dl, dt, sShukeiSakiKisoKouShudan, eLRKbn);
                    break;

                // Kind D's face height is depth + J − K − H; depth 0.6, J 0.2, K 0.3 and H 0.1
                // give 0.4, and width 0.4 makes 0.16. A height of zero or less is skipped as long
                // as the joint coefficient is not negative.
                case "D":
                    /* 排気幅 */
                    dw = this.sCal.dHarisei + dl - dt - dh;
                    dw *= dHariHaba;   /* 排気長で演算 */
                    sDebugStr = "D";

                    // Unlike A to C, the base face is only skipped, not the case, so the D2 step
                    // check below still runs when this area is under the threshold.
                    if (CommonUtility.MRnd20(dw) > dGenWakuJoinBuKeisu)
                    {
                        sDebugStr = "D-0";
                        /* 将来、幅D時の使い道が出来たときのためにこのままで置いています */
                        if (CommonUtility.IsNullSpace(sShukeiSakiJyoKouShudan) != "")
                        {
                            iShukeiCd = GetBuicharToCode(sShukeiSakiJyoKouShudan);
                            sDebugStr = "D-1";
                        }
                        else
                        {
                            iShukeiCd = iShukeiCd;
                            sDebugStr = "D-2";
                        }

                        setCalKoguchiDataSb(iShukeiCd, iBuiCd, sCalType, 0, dh, dk, dl, dt, sShukeiSakiKisoKouShudan, eLRKbn);
                    }

                    /* D2状態のチェック */
                    if (dh != 0 && dk != 0)
                    {

                        string sDebugStr2 = "";

                        /*
                         * D2　集計部材柱と集計部材桁が同じ（何段目）
                         * 踏面距離計算黄色柱余幅と踏面距離計算桁余幅を求める
                         */
                        int iKobaiWakuConfKeisu = uKisoKijun.KOBAI_WAKU_CONF_KEISU_2 ?? 0;
                        dw = iKobaiWakuConfKeisu;

                        sDebugStr2 = "D1-0";

                        // A zero KOBAI_WAKU_CONF_KEISU_2 would divide by zero on the next step, so
                        // the whole D2 check is skipped and the switch case ends here.
                        if (dw == 0) { break; }

                        // D2 check: dz is the slope ratio H/I and dw becomes KEISU_1/KEISU_2; a
                        // slope steeper than that ratio takes the first branch, otherwise the
                        // second. dk is non-zero here, since both dh and dk are
                        // checked.
                        dz = dh / dk;
                        iKobaiWakuConfKeisu = uKisoKijun.KOBAI_WAKU_CONF_KEISU_1 ?? 0;
                        // KEISU_1 is an int divided by the decimal dw, so the limit keeps its
                        // fraction instead of being cut by integer division.
                        dw = iKobaiWakuConfKeisu / dw;

                        // dx is the step position plus its height (K + H) and dy is the beam depth
                        // plus J; the D1 patterns compare these to decide whether the step lies
                        // within the face.
                        dx = dt + dh;
                        dy = this.sCal.dHarisei + dl;

                        // dr2l is the sloped face length sqrt(H² + I²); with H = 0.3 and I = 0.4
                        // it is 0.5, and damt = 0.5 × beam width.
                        double dL1 = Math.Pow((double)dh, 2);
                        double dH1 = Math.Pow((double)dk, 2);
                        // dr2l is computed in double and cast back to decimal for each threshold
                        // test that uses it.
                        double dr2l = Math.Sqrt(dL1 + dH1);
                        double damt = dr2l * (double)dHariHaba;

                        // Example: KEISU_1 of 1 and KEISU_2 of 2 make dw 0.5; H 0.3 and I 0.4 make
                        // dz 0.75, so this branch runs, while I 0.8 makes dz 0.375 and the else
                        // branch runs. Inside, K ≤ J allows only the single sloped record of type
                        // 1 and the patterns below are skipped.
                        if (dz > dw)
                        {
                            /* 黄色柱状態はここで終了 */
                            if (dt <= dl)
                            {
                                /* 黄色柱状態の場合は踏面柱が最大の場合は集計部材統括柱桁で計算しない */
                                sDebugStr2 = "D1-1";
                                // damt is a double and is cast to decimal before rounding; with r
                                // 0.5 and width 0.4 it is 0.2.
                                if (CommonUtility.MRnd20((decimal)damt) > dGenWakuJoinBuKeisu)
                                {
                                    // Step records always use collection code 1 and the KISO shape
                                    // code, and the fourth argument (1 to 6) selects the area
                                    // formula in getCalKoguchiKataMenseki.
                                    setCalKoguchiDataSb(1, iBuiCd, sCalType, 1, dh, dk, dl, dt, sKataCd, eLRKbn);
                                    sDebugStr2 = "D1-2";
                                }
                            }
                            else
                            {
                                // When K passes J, the position of K + H against depth + J picks
                                // the pattern. For positive H the three conditions below exclude
                                // each other, because K + H is then greater than K, so at most one
                                // step record is written.
                                sDebugStr2 = "D1-3";
                                /* D1パターン1(踏面部材の黄色柱範囲が排気長内の場合)の計算 */
                                if ((dx <= dy) && (CommonUtility.MRnd20((dt - dl + (decimal)dr2l) * dHariHaba) > dGenWakuJoinBuKeisu))
                                {
                                    // Type 2 is tested on (K − J + r) × W; K 0.3, J 0.2, r 0.5 and
                                    // W 0.4 give (0.1 + 0.5) × 0.4 = 0.24.
                                    setCalKoguchiDataSb(1, iBuiCd, sCalType, 2, dh, dk, dl, dt, sKataCd, eLRKbn);
                                    sDebugStr2 = "D1-4";
                                }

                                /* D1パターン2(踏面部材の黄色柱範囲が排気長 外かつ段違い個所が排気長内の場合)の計算 */
                                if ((dx > dy) && (dy > dt) && (CommonUtility.MRnd20((dt - dl + (decimal)dr2l / 2) * dHariHaba) > dGenWakuJoinBuKeisu))
                                {
                                    // Type 3 is tested on half the sloped length: (K − J + r / 2)
                                    // × W, e.g. (0.1 + 0.25) × 0.4 = 0.14.
                                    setCalKoguchiDataSb(1, iBuiCd, sCalType, 3, dh, dk, dl, dt, sKataCd, eLRKbn);
                                    sDebugStr2 = "D1-5";
                                }

                                /* D1パターン3(踏面部材の段違い箇所が排気長外の場合)の計算 */
                                if (dt >= dy && CommonUtility.MRnd20(this.sCal.dHarisei * dHariHaba) > dGenWakuJoinBuKeisu)
                                {
                                    // Type 4 is tested on the plain face, depth × width, since K
                                    // already reaches depth + J.
                                    setCalKoguchiDataSb(1, iBuiCd, sCalType, 4, dh, dk, dl, dt, sKataCd, eLRKbn);
                                    sDebugStr2 = "D1-6";
                                }
                            }
                        }
                        else
                        {
                            // A slope at or below the limit writes step records only when K > J;
                            // with K ≤ J nothing further is written for D.
                            sDebugStr2 = "D2-0";

                            /* D2パターン1(踏面部材の 余幅 > 0 　かつ、段違い箇所が排気長内の場合)の計算 */
                            if (dt > dl)
                            {
                                sDebugStr2 = "D2-1";
                                // Type 5 is tested on (K − J) × W while K is still below depth +
                                // J, e.g. (0.3 − 0.2) × 0.4 = 0.04; type 6 takes over once K
                                // reaches it, so the two never both apply.
                                if ((dt < dy) && (CommonUtility.MRnd20((dt - dl) * dHariHaba) > dGenWakuJoinBuKeisu))
                                {
                                    setCalKoguchiDataSb(1, iBuiCd, sCalType, 5, dh, dk, dl, dt, sKataCd, eLRKbn);
                                    sDebugStr2 = "D2-1-1";
                                }

                                /* D2パターン2(踏面部材の段違い箇所が排気長外の場合)の計算 */
                                if ((dt >= dy) && (CommonUtility.MRnd20(this.sCal.dHarisei * dHariHaba) > dGenWakuJoinBuKeisu))
                                {
                                    setCalKoguchiDataSb(1, iBuiCd, sCalType, 6, dh, dk, dl, dt, sKataCd, eLRKbn);
                                    sDebugStr2 = "D2-1-2";
                                }
                            }
                        }

                        sDebugStr = sDebugStr + " / " + sDebugStr2;
                    }
                    // A D end can leave both a face record and one step record, since neither
                    // decision depends on the other.
                    break;
                case "E":
                    // dy is beam depth plus J; the E face height is dy - K, and every E check
                    // compares K against it.
                    dy = this.sCal.dHarisei + dl;
                    sDebugStr = "E";
                    // Example: depth 0.6, J 0.2 and K 0.3 give dy 0.8 and a face test of (0.8 −
                    // 0.3) × 0.4 = 0.2. Once K reaches depth + J the face area is zero or less, so
                    // with a non-negative coefficient only step records can follow.
                    if (CommonUtility.MRnd20((dy - dt) * dHariHaba) > dGenWakuJoinBuKeisu)
                    {
                        sDebugStr = "E1";
                        /* E状態の桁を計算の計算(場外踏面部材を小口側面から計算) */
                        /* 将来、幅E時の使い道が出来たときのためにこのままで置いています */
                        if (CommonUtility.IsNullSpace(sShukeiSakiJyoKouShudan) != "")
                        {
                            iShukeiCd = GetBuicharToCode(sShukeiSakiJyoKouShudan);
                            sDebugStr = "E1-1";
                        }
                        else
                        {
                            iShukeiCd = iShukeiCd;
                            sDebugStr = "E1-2";
                        }

                        setCalKoguchiDataSb(iShukeiCd, iBuiCd, sCalType, 0, dh, dk, dl, dt, sShukeiSakiKisoKouShudan, eLRKbn);
                    }

                    // The step part runs whether or not the face record above was written, so both
                    // can be saved for one end.
                    if (dt >= dl)
                    {
                        // Type 1 needs K at or past depth + J and is tested on depth × W; type 2
                        // needs K below it and is tested on (K − J) × W. The conditions on K
                        // exclude each other, so an E end gets at most one step record.
                        string sDebugStr2 = "E2";
                        /* dt>=dl  E状態の柱を計算の計算 */
                        /* E2パターン1n=(dt - dl) X W X (dt - dl + A1) x 段数の計算 */
                        if ((dt >= dy) && (CommonUtility.MRnd20(this.sCal.dHarisei * dHariHaba) > dGenWakuJoinBuKeisu))
                        {
                            setCalKoguchiDataSb(1, iBuiCd, sCalType, 1, dh, dk, dl, dt, sKataCd, eLRKbn);
                            sDebugStr2 = "E2-1";
                        }

                        /* E2パターン2(柱の段差個所が場外の場合)の計算 */
                        if ((dt < dy) && (CommonUtility.MRnd20((dt - dl) * dHariHaba) > dGenWakuJoinBuKeisu))
                        {
                            setCalKoguchiDataSb(1, iBuiCd, sCalType, 2, dh, dk, dl, dt, sKataCd, eLRKbn);
                            sDebugStr2 = "E2-2";
                        }

                        sDebugStr = sDebugStr + " / " + sDebugStr2;
                    }
                    break;
            }
        }

        /// <summary>小割小口側面型の計算(F、B)</summary>
        /// <param name="eLRKbn"></param>
        private void setCalKoguchiFB_B(eLR eLRKbn)
        {
            // dKaisuAmt holds the face area under test, dWakuAmt the slope limit KEISU_1 /
            // KEISU_2, dky the slope H / I, dt1 is K + H and dk1 is depth + J; dr2L and darc are
            // the sloped length and that length times width, in double.
            decimal dKaisuAmt, dWakuAmt, dky, dt1, dk1;
            double dL1, dH1, dr2L, darc;

            /** 部材コード */
            int iBuiCd = this.H.BUI_CD ?? 0;

            /** 見た目 */
            /* 排気指示区分 */
            string sCalType = "";
            /* A 排気指示寸法H */
            decimal dh = 0;
            /* B 排気指示寸法I */
            decimal dk = 0;
            /* C 排気指示寸法J */
            decimal dl = 0;
            /* D 排気指示寸法K */
            decimal dt = 0;

            /* 集計先部材文字 */
            string sShukeiSakiJyoKouShudan = "";
            /* 小口側面の絵型コード */
            string sShukeiSakiKisoKouShudan = "";
            /* 柱計算の絵型コード */
            string sKataCd = "";

            // Stays 0 until a case sets it just before writing a face record; step records always
            // pass 1 instead.
            int iShukeiCd = 0;

            /** 計算用 */
            decimal dGenWakuJoinBuKeisu = this.tsusoku.GEN_WAKU_JOIN_BU_KEISU ?? 0;
            decimal dHariHaba = this.L.HARI_HABA_METER ?? 0;

            // No beam-letter check runs here, so every beam continues; an eLR value other than
            // left or right returns at once.
            switch (eLRKbn)
            {
                case eLR.左:
                    sCalType = CommonUtility.IsNullSpace(H.HIDARI_KBN);
                    /* 排気指示寸法H */
                    dh = H.HIDARI_H_METER ?? 0;
                    /* 排気指示寸法I */
                    dk = H.HIDARI_I_METER ?? 0;
                    /* 排気指示寸法J */
                    dl = H.HIDARI_J_METER ?? 0;
                    /* 排気指示寸法K */
                    dt = H.HIDARI_K_METER ?? 0;

                    // The side's collection letter and its two shape codes are read as in
                    // setCalHariKoguchiKata: HASHIRA for face records, KISO for step records.
                    sShukeiSakiJyoKouShudan = CommonUtility.IsNullSpace(this.H.BUI_MOJI_HIDARI_KOGUCHI_GEN);
                    sShukeiSakiKisoKouShudan = CommonUtility.IsNullSpace(this.H.KATASHU_CD_HIDARI_KOGUCHI_HASHIRA);
                    sKataCd = CommonUtility.IsNullSpace(this.H.KATASHU_CD_HIDARI_KOGUCHI_KISO);
                    break;

                case eLR.右:
                    sCalType = CommonUtility.IsNullSpace(H.MIGI_KBN);
                    /* 排気指示寸法H */
                    dh = H.MIGI_H_METER ?? 0;
                    /* 排気指示寸法I */
                    dk = H.MIGI_I_METER ?? 0;
                    /* 排気指示寸法J */
                    dl = H.MIGI_J_METER ?? 0;
                    /* 排気指示寸法K */
                    dt = H.MIGI_K_METER ?? 0;

                    sShukeiSakiJyoKouShudan = CommonUtility.IsNullSpace(this.H.BUI_MOJI_MIGI_KOGUCHI_GEN);
                    sShukeiSakiKisoKouShudan = CommonUtility.IsNullSpace(this.H.KATASHU_CD_MIGI_KOGUCHI_HASHIRA);
                    sKataCd = CommonUtility.IsNullSpace(this.H.KATASHU_CD_MIGI_KOGUCHI_KISO);
                    break;

                default:
                    return;
            }

            // Cases A to C use the same area formulas as setCalHariKoguchiKata; an end kind
            // outside A to E writes nothing.
            switch (sCalType)
            {
                case "A":
                    dKaisuAmt = this.sCal.dHarisei * dHariHaba;
                    if (CommonUtility.MRnd20(dKaisuAmt) <= dGenWakuJoinBuKeisu)
                    {
                        break;       /* 隙間物理計算は許容誤差以下はゼロに表示 */
                    }

                    if (CommonUtility.IsNullSpace(sShukeiSakiJyoKouShudan) != "")
                    {
                        // A non-blank letter on the end wins over the beam-letter default below.
                        iShukeiCd = GetBuicharToCode(sShukeiSakiJyoKouShudan);
                    }
                    else
                    {
                        // No collection letter: FB collects into 3, anything else into 7.
                        iShukeiCd = (sCal.sHariBuiCdToBuiMoji == "FB") ? 3 : 7;
                    }

                    // The collection code goes first and the beam's part code second, as in
                    // setCalHariKoguchiKata.
                    setCalKoguchiDataSb(iShukeiCd, iBuiCd, sCalType, 0, dh, dk, dl, dt, sShukeiSakiKisoKouShudan, eLRKbn);

                    break;

                case "B":
                    dKaisuAmt = (this.sCal.dHarisei + dh) * dHariHaba;

                    if (CommonUtility.MRnd20(dKaisuAmt) <= dGenWakuJoinBuKeisu)
                    {
                        break;
                    }

                    if (CommonUtility.IsNullSpace(sShukeiSakiJyoKouShudan) != "")
                    {
                        iShukeiCd = GetBuicharToCode(sShukeiSakiJyoKouShudan);
                    }
                    else
                    {
                        iShukeiCd = (sCal.sHariBuiCdToBuiMoji == "FB") ? 3 : 7;
                    }

                    setCalKoguchiDataSb(iShukeiCd, iBuiCd, sCalType, 0, dh, dk, dl, dt, sShukeiSakiKisoKouShudan, eLRKbn);
                    break;

                case "C":
                    dKaisuAmt = this.sCal.dHarisei * (dHariHaba + dh * 2);

                    if (CommonUtility.MRnd20(dKaisuAmt) <= dGenWakuJoinBuKeisu)
                    {
                        break;
                    }

                    if (CommonUtility.IsNullSpace(sShukeiSakiJyoKouShudan) != "")
                    {
                        iShukeiCd = GetBuicharToCode(sShukeiSakiJyoKouShudan);
                    }
                    else
                    {
                        iShukeiCd = (sCal.sHariBuiCdToBuiMoji == "FB") ? 3 : 7;
                    }

                    setCalKoguchiDataSb(iShukeiCd, iBuiCd, sCalType, 0, dh, dk, dl, dt, sShukeiSakiKisoKouShudan, eLRKbn);
                    break;

                case "D":
                    // Kind D's face height is depth + J − K − H, times width; e.g. (0.6 + 0.2 −
                    // 0.3 − 0.1) × 0.4 = 0.16.
                    dKaisuAmt = this.sCal.dHarisei + dl - dt - dh;
                    dKaisuAmt *= dHariHaba;
                    // In this variant a face record ends case D, so step records are only made
                    // when the face area is under the threshold.
                    if (CommonUtility.MRnd20(dKaisuAmt) > dGenWakuJoinBuKeisu)
                    {
                        if (CommonUtility.IsNullSpace(sShukeiSakiJyoKouShudan) != "")
                        {
                            iShukeiCd = GetBuicharToCode(sShukeiSakiJyoKouShudan);
                        }
                        else
                        {
                            iShukeiCd = (sCal.sHariBuiCdToBuiMoji == "FB") ? 3 : 7;
                        }

                        setCalKoguchiDataSb(iShukeiCd, iBuiCd, sCalType, 0, dh, dk, dl, dt, sShukeiSakiKisoKouShudan, eLRKbn);
                        break;
                    }

                    /* D2状態のチェック */
                    if (dh != 0 && dk != 0)
                    {
                        dky = dh / dk;

                        /* D2　集計部材柱と集計部材桁が同じ（何段目） */
                        /* 踏面距離計算黄色柱余幅と踏面距離計算桁余幅を求める */
                        dWakuAmt = uKisoKijun.KOBAI_WAKU_CONF_KEISU_2 ?? 0;

                        if (dWakuAmt == 0) { break; }

                        // For example, KEISU_1 of 1 and KEISU_2 of 2 give a limit of 0.5, against
                        // which a slope of 0.3 / 0.4 = 0.75 counts as steep.
                        dWakuAmt = (uKisoKijun.KOBAI_WAKU_CONF_KEISU_1 ?? 0) / dWakuAmt;

                        // dt1 and dk1 play the roles of dx and dy in setCalHariKoguchiKata: K + H
                        // and depth + J.
                        dt1 = dt + dh;
                        dk1 = this.sCal.dHarisei + dl;

                        dL1 = Math.Pow((double)dh, 2);
                        dH1 = Math.Pow((double)dk, 2);
                        dr2L = Math.Sqrt(dL1 + dH1);
                        darc = dr2L * (double)dHariHaba;

                        // For a steep slope the chain is tried in order: K ≤ J allows only type 1;
                        // otherwise types 2, 3 and 4 are tried, and the first whose position and
                        // area tests both pass is the only record written.
                        if (dky > dWakuAmt)
                        {
                            if (dt <= dl)
                            {
                                // Type 1 is tested on the sloped length times width, e.g. 0.5 ×
                                // 0.4 = 0.2.
                                if (CommonUtility.MRnd20((decimal)darc) > dGenWakuJoinBuKeisu)
                                {
                                    setCalKoguchiDataSb(1, iBuiCd, sCalType, 1, dh, dk, dl, dt, sKataCd, eLRKbn);
                                }
                            }
                            else if ((dt1 <= dk1) && (CommonUtility.MRnd20((dt - dl + (decimal)dr2L) * dHariHaba) > dGenWakuJoinBuKeisu))
                            {
                                setCalKoguchiDataSb(1, iBuiCd, sCalType, 2, dh, dk, dl, dt, sKataCd, eLRKbn);
                            }
                            else if ((dt1 > dk1) && (dk1 > dt) && (CommonUtility.MRnd20((dt - dl + (decimal)dr2L) * dHariHaba) > dGenWakuJoinBuKeisu))
                            {
                                // Type 3 is tested on the same (K − J + r) × W as type 2, but only
                                // when K + H passes depth + J while K stays below it.
                                setCalKoguchiDataSb(1, iBuiCd, sCalType, 3, dh, dk, dl, dt, sKataCd, eLRKbn);
                            }
                            else if ((dt >= dk1) && (CommonUtility.MRnd20(this.sCal.dHarisei * dHariHaba) > dGenWakuJoinBuKeisu))
                            {
                                // Type 4 needs K at or past depth + J and is tested on depth ×
                                // width.
                                setCalKoguchiDataSb(1, iBuiCd, sCalType, 4, dh, dk, dl, dt, sKataCd, eLRKbn);
                            }
                        }
                        else
                        {
                            // For a slope at or below the limit, types 5 and 6 split on K against
                            // depth + J, so at most one is written, and neither unless K > J.
                            if (dt > dl)
                            {
                                if ((dt < dk1) && (CommonUtility.MRnd20((dt - dl) * dHariHaba) > dGenWakuJoinBuKeisu))
                                {
                                    setCalKoguchiDataSb(1, iBuiCd, sCalType, 5, dh, dk, dl, dt, sKataCd, eLRKbn);
                                }

                                if ((dt >= dk1) && (CommonUtility.MRnd20(this.sCal.dHarisei * dHariHaba) > dGenWakuJoinBuKeisu))
                                {
                                    setCalKoguchiDataSb(1, iBuiCd, sCalType, 6, dh, dk, dl, dt, sKataCd, eLRKbn);
                                }
                            }
                        }
                    }
                    break;

                case "E":
                    // dk1 is depth + J; the face test is (depth + J − K) × W, e.g. (0.8 − 0.3) ×
                    // 0.4 = 0.2.
                    dk1 = sCal.dHarisei + dl;
                    if (CommonUtility.MRnd20((dk1 - dt) * dHariHaba) > dGenWakuJoinBuKeisu)
                    {
                        if (CommonUtility.IsNullSpace(sShukeiSakiJyoKouShudan) != "")
                        {
                            iShukeiCd = GetBuicharToCode(sShukeiSakiJyoKouShudan);
                        }
                        else
                        {
                            iShukeiCd = (sCal.sHariBuiCdToBuiMoji == "FB") ? 3 : 7;
                        }

                        setCalKoguchiDataSb(iShukeiCd, iBuiCd, sCalType, 0, dh, dk, dl, dt, sShukeiSakiKisoKouShudan, eLRKbn);
                        // As in case D, a face record ends case E and the step checks are skipped.
                        break;
                    }

                    // Step records are reached only when the face area is under the threshold, and
                    // they need K ≥ J.
                    if (dt >= dl)
                    {
                        // The full-depth branch wins over the (K - J) branch whenever K ≥ depth +
                        // J.
                        if ((dt >= dk1) && (CommonUtility.MRnd20(sCal.dHarisei * dHariHaba) > dGenWakuJoinBuKeisu))
                        {
                            // When K reaches depth + J but depth × width is under the threshold,
                            // the else-if cannot match either, so no step record is written.
                            setCalKoguchiDataSb(1, iBuiCd, sCalType, 1, dh, dk, dl, dt, sKataCd, eLRKbn);
                        }
                        else if ((dt < dk1) && (CommonUtility.MRnd20((dt - dl) * dHariHaba) > dGenWakuJoinBuKeisu))
                        {
                            // Type 2 is tested on (K − J) × W, e.g. (0.3 − 0.2) × 0.4 = 0.04.
                            setCalKoguchiDataSb(1, iBuiCd, sCalType, 2, dh, dk, dl, dt, sKataCd, eLRKbn);
                        }
                    }
                    break;
            }
        }

        /// <summary>小割小口側面型の計算(ST小口)</summary>
        /// <param name="iShukeiBui"></param>
        /// <param name="iJoinBui"></param>
        /// <param name="iType"></param>
        /// <param name="dH"></param>
        /// <param name="dI"></param>
        /// <param name="dJ"></param>
        /// <param name="dK"></param>
        /// <param name="sKataCd"></param>
        /// <param name="eLRKbn"></param>
        private void setCalKoguchiDataSb(int iShukeiBui, int iJoinBui, string sTnbType, int iType, decimal dH, decimal dI, decimal dJ, decimal dK, string sKataCd, eLR eLRKbn)
        {
            // A shape code of "0" means no record; this runs before the registration check so
            // nothing is looked up for it.
            if (sKataCd.Trim() == "0")
            {
                return;
            }

            // chkCalKoguchiRegist decides per side and collection code; when it refuses, the
            // method ends without building a record.
            if (chkCalKoguchiRegist(iShukeiBui, eLRKbn))
            {
                int iSeq;
                // The record is filled field by field and passed to SetKoguchiKtRecord as the last
                // step.
                UdtKoguchiKatawaku plKoguchiKtRec = GetNewKoguchiKtRecord();

                // sKataCd is normalised again with IsNullSpace before the blank test below.
                sKataCd = CommonUtility.IsNullSpace(sKataCd);
                // The sequence comes from L.KAI_SEQ, 0 when absent. Example: collection code 6
                // with sequence 3 saves 2, while sequence 1 or 0 is kept; code 3 or 7 keeps 3.
                iSeq = this.L.KAI_SEQ ?? 0;

                // For these collection codes the sequence is lowered by one (never below 1),
                // matching the column adjustment in chkCalKoguchiRegist.
                switch (iShukeiBui)
                {
                    case 1:
                    case 5:
                    case 6:
                    case 10:
                    case 11:
                    case 12:
                    case 14:
                    case 15:
                        if (iSeq > 1)
                        {
                            iSeq -= 1;
                        }
                        break;
                    default:
                        break;
                }

                // Collection code, sequence and the joined part code iJoinBui, which both callers
                // pass as the beam's own BUI_CD, are stored first.
                plKoguchiKtRec.SHUKEI_SAKI_BUI_CD = iShukeiBui;
                plKoguchiKtRec.KAI_SEQ = iSeq;
                plKoguchiKtRec.JOIN_BUI_CD = iJoinBui;

                // A blank shape code is saved as "1".
                plKoguchiKtRec.KATASHU_CD = (sKataCd != "") ? sKataCd : "1";
                // Caller name and proof sequence come from the shared sCal and T state.
                plKoguchiKtRec.TORI_NM = this.sCal.sToriNm;
                plKoguchiKtRec.PROOF_SEQ = this.T.SEQ;
                // The formula text and the area are computed from the same end kind, type and H to
                // K; type 0 marks a face record, 1 to 6 a step pattern.
                plKoguchiKtRec.CHO_MENSEKI_KEISANSHIKI = getCalKoguchiKataMensekiShiki(sTnbType, iType, dH, dI, dJ, dK);

                plKoguchiKtRec.CHO_MENSEKI = getCalKoguchiKataMenseki(sTnbType, iType, dH, dI, dJ, dK);
                // HARI_SU gives the place count, 0 when absent, which makes the total 0 as well.
                plKoguchiKtRec.KASHO = H.HARI_SU ?? 0;
                plKoguchiKtRec.BAISU = this.T.TORI_BAISU;
                // Total area = unit area × places × multiplier; CHO_MENSEKI, KASHO and BAISU must
                // all hold values or .Value throws. Example: 0.24 × 2 × 3 = 1.44.
                plKoguchiKtRec.TOTAL_MENSEKI = plKoguchiKtRec.CHO_MENSEKI.Value * plKoguchiKtRec.KASHO.Value * plKoguchiKtRec.BAISU.Value;
                plKoguchiKtRec.KIGO = this.H.KIGO;
                // The body class code depends on the side and the collection code.
                plKoguchiKtRec.KUTAI_KBN_CD = getCalKoguchiKataKutaiKbn(eLRKbn, iShukeiBui);

                // Both output class fields are saved as "0".
                plKoguchiKtRec.PC_KBN_CD = "0";
                plKoguchiKtRec.PC_KBN_CD_SUB = "0";

                // Only this call stores the record; the "0" shape code and a refused registration
                // both return before it.
                SetKoguchiKtRecord(plKoguchiKtRec);
            }
        }

        /// <summary>
        /// 指定された集計部材のレコードへの登録可能チェック
        ///  trueは登録可
        /// </summary>
        /// <param name="iShukeiCd"></param>
        /// <param name="eLRKbn"></param>
        private bool chkCalKoguchiRegist(int iShukeiCd, eLR eLRKbn)
        {
            // Returns false when the end's output class is "1", or when a joined part's list kind
            // is "2", "3" or "5"; collection code 1 skips the joined-part check.
            bool bChkRegistAble = true;
            string sBuiType;
            int iSeqTmp;

            /* 出力区分が1ならば処理しない */
            if (eLRKbn == eLR.左 && this.H.PC_KBN_HIDARI == "1")
            {
                // Output class "1" on the side refuses at once, before any joined-part lookup.
                return false;
            }

            if (eLRKbn == eLR.右 && this.H.PC_KBN_MIGI == "1")
            {
                return false;
            }

            /* 集計部材が1以外の場合は、結合部材の種別をチェックする */
            if (iShukeiCd != 1)
            {
                // The lookup sequence is T.KAI_SEQ, 0 when absent; for example, a column joined at
                // sequence 3 is looked up at 2, a beam at 3.
                iSeqTmp = this.T.KAI_SEQ ?? 0;

                // Only left and right are checked; any other side keeps the result true.
                switch (eLRKbn)
                {
                    case eLR.左:
                        /* ここでは、結合部材のチェック */
                        if (this.H.PC_JOIN_BUI_MOJI_HIDARI.Trim() != "" &&
                                this.H.PC_JOIN_KIGO_HIDARI.Trim() != "")
                        {
                            // The joined check only runs when both the trimmed joined letter and
                            // symbol are non-blank; a letter other than C, FG, FB, G or B matches
                            // no case and leaves the result true.
                            switch (this.H.PC_JOIN_BUI_MOJI_HIDARI.Trim())
                            {
                                // Columns and the four beam letters run the same list-kind test
                                // and differ only in the sequence used.
                                case "C":
                                    // Columns ("C") are looked up one sequence lower, floored at
                                    // 1; beams use the sequence as it is.
                                    if (iSeqTmp > 1)
                                    {
                                        iSeqTmp -= 1;
                                    }

                                    sBuiType = getCalTetsuHashiraListSyuKbn(this.H.PC_JOIN_KIGO_HIDARI, iSeqTmp);
                                    // A null list kind counts as allowed; only "2", "3" or "5"
                                    // refuse.
                                    if (sBuiType != null && (sBuiType == "2" || sBuiType == "3" || sBuiType == "5"))
                                    {
                                        bChkRegistAble = false;
                                    }
                                    break;
                                case "FG":
                                case "FB":
                                case "G":
                                case "B":
                                    sBuiType = getCalTetsuHashiraListSyuKbn(this.H.PC_JOIN_KIGO_HIDARI, iSeqTmp);
                                    if (sBuiType != null && (sBuiType == "2" || sBuiType == "3" || sBuiType == "5"))
                                    {
                                        bChkRegistAble = false;
                                    }
                                    break;
                            }
                        }
                        break;

                    case eLR.右:
                        /* ここでは、結合部材のチェック */
                        if (this.H.PC_JOIN_BUI_MOJI_MIGI.Trim() != "" &&
                                this.H.PC_JOIN_KIGO_MIGI.Trim() != "")
                        {
                            // The right side repeats the left-side check with the MIGI joined
                            // letter and symbol.
                            switch (this.H.PC_JOIN_BUI_MOJI_MIGI.Trim())
                            {
                                case "C":
                                    if (iSeqTmp > 1)
                                    {
                                        iSeqTmp -= 1;
                                    }

                                    sBuiType = getCalTetsuHashiraListSyuKbn(this.H.PC_JOIN_KIGO_MIGI, iSeqTmp);
                                    if (sBuiType != null && (sBuiType == "2" || sBuiType == "3" || sBuiType == "5"))
                                    {
                                        bChkRegistAble = false;
                                    }
                                    break;
                                case "FG":
                                case "FB":
                                case "G":
                                case "B":
                                    sBuiType = getCalTetsuHashiraListSyuKbn(this.H.PC_JOIN_KIGO_MIGI, iSeqTmp);
                                    if (sBuiType != null && (sBuiType == "2" || sBuiType == "3" || sBuiType == "5"))
                                    {
                                        bChkRegistAble = false;
                                    }
                                    break;
                            }
                        }
                        break;
                }
            }
            // A refusal inside the switch only clears the flag, so the result is returned here
            // after the one lookup.
            return bChkRegistAble;
        }

        /// <summary>
        /// 面積・数量計算前の、代表排気のデータに対して、枠の詳細面積計算
        /// 面積登録も行う
        /// </summary>
        private void calKataOther()
        {
            // Up to four extra formwork pieces; a piece is only calculated and saved when its
            // width formula is filled.
            for (int i = 1; i <= 4; i++)
            {
                // W, H and L are the keys under which the beam width, depth and representative
                // length are handed to CalOtherKata, and a new dictionary is built on each of the
                // four passes.
                string clcWordW = "W";
                string clcWordH = "H";
                string clcWordL = "L";

                /* 計算式で使う値の格納 */
                Dictionary<string, decimal> clcHariValue =
                                        new Dictionary<string, decimal>(3);

                /* 計算に使用する寸法を格納する */
                clcHariValue.Add(clcWordW, this.L.HARI_HABA_METER.Value);
                // HARI_HABA_METER and HARI_SEI_METER must have values or .Value throws; L comes
                // from the representative beam length.
                clcHariValue.Add(clcWordH, this.L.HARI_SEI_METER.Value);
                /* L は代表排気の L寸法を使用する */
                clcHariValue.Add(clcWordL, this.sCal.dHariLen);

                /* 計算に使用する各種データを格納する */
                UdtKeisan uKeisan = getHariKeisanRrecord();
                // 枠種類等を当該枠種類と桁の区分で入れ替える
                String wakuMinusType = "";
                // The three formula strings start empty and stay empty for a slot whose width
                // formula is empty, which is what the later test uses to skip saving.
                String wakuHabaType = "";
                String wakuKeisanType = "";

                // Slot i takes its shape code, minus, width and length formulas and place count
                // from the matching HOKA_i fields; a record from getHariKeisanRrecord is fetched
                // on every pass, even when the slot is empty and nothing is saved.
                switch (i)
                {
                    case 1:
                        if (!String.IsNullOrEmpty(L.HOKA_1_WAKU_HABA_SHIKI))
                        {
                            uKeisan.KATASHU_CD = L.HOKA_1_KATASHU_CD;

                            wakuMinusType = L.HOKA_1_WAKU_MINUS_SHIJI;
                            wakuHabaType = L.HOKA_1_WAKU_HABA_SHIKI;
                            wakuKeisanType = L.HOKA_1_WAKU_LEN_SHIKI;
                            // WAKU_KASHO is the place count for the slot; the shape code replaces
                            // the one in the fetched record only for filled slots.
                            uKeisan.WAKU_KASHO = L.HOKA_1_WAKU_KASHO;
                        }
                        break;
                    case 2:
                        if (!String.IsNullOrEmpty(L.HOKA_2_WAKU_HABA_SHIKI))
                        {
                            uKeisan.KATASHU_CD = L.HOKA_2_KATASHU_CD;

                            wakuMinusType = L.HOKA_2_WAKU_MINUS_SHIJI;
                            wakuHabaType = L.HOKA_2_WAKU_HABA_SHIKI;
                            wakuKeisanType = L.HOKA_2_WAKU_LEN_SHIKI;
                            uKeisan.WAKU_KASHO = L.HOKA_2_WAKU_KASHO;
                        }
                        break;
                    case 3:
                        if (!String.IsNullOrEmpty(L.HOKA_3_WAKU_HABA_SHIKI))
                        {
                            uKeisan.KATASHU_CD = L.HOKA_3_KATASHU_CD;

                            wakuMinusType = L.HOKA_3_WAKU_MINUS_SHIJI;
                            wakuHabaType = L.HOKA_3_WAKU_HABA_SHIKI;
                            wakuKeisanType = L.HOKA_3_WAKU_LEN_SHIKI;
                            uKeisan.WAKU_KASHO = L.HOKA_3_WAKU_KASHO;
                        }
                        break;
                    case 4:
                        if (!String.IsNullOrEmpty(L.HOKA_4_WAKU_HABA_SHIKI))
                        {
                            uKeisan.KATASHU_CD = L.HOKA_4_KATASHU_CD;

                            wakuMinusType = L.HOKA_4_WAKU_MINUS_SHIJI;
                            wakuHabaType = L.HOKA_4_WAKU_HABA_SHIKI;
                            wakuKeisanType = L.HOKA_4_WAKU_LEN_SHIKI;
                            uKeisan.WAKU_KASHO = L.HOKA_4_WAKU_KASHO;
                        }
                        break;
                }

                //枠の明細に倍数データが入っていないため、取り合い側の倍数データから取得し計算
                uKeisan.WAKU_BAISU = retZeroToOne(T.TORI_BAISU.Value).Value;

                /* 枠種類区分に数式が入っているときだけ処理を行う */
                if (!String.IsNullOrEmpty(wakuHabaType))
                {
                    /* 絵型の詳細計算を行う */
                    CalOtherKata(uKeisan, clcHariValue,
                                                wakuMinusType, wakuHabaType, wakuKeisanType);

                    /* 1行分のデータを物理計算データに追加する */
                    SetKeisanRecord(uKeisan);
                }
            }
        }

        /// <summary>
        /// 筋違の自動容積計算
        /// </summary>
        private void CalTetsuMain()
        {
            /* 補強用の場合は何もしない */
            if (CommonUtility.IsNullSpace(L.HARI_SHUBETSU_KBN) == "5") return;

            // 筋違初期設定
            setCalTetsuInitData();
            // 筋違集計設定
            setCalTetsuShukinData();
            // 筋違排気設定
            setCalTetsuHarakinData();
            // スタラップ集計設定
            setCalStirrupData();
            // 基礎梁背筋あばら筋集計設定
            setCalTetsuKisobariHkkinData();
            // 差筋、幅止筋集計設定
            setCalTetsuHabadomekinData();
            // 二段腕筋集計設定
            setCalNidanUkkinData();
            // 端部補強筋集計設定
            setCalTetsuHanchikinData();
            // 壁式端部補強筋集計設定
            setCalTetsuHakoHanchikinData();

            // 筋違その他設定
            calTetsuOther();

            // スリーブ補強筋集計設定
            setCalTetsuSleeveData();
        
        }

        /// <summary>
        /// 筋違共通設定
        /// </summary>
        /// <param name="uKeisan"></param>
        private void setCalTetsuDataKyotsu(UdtKeisan uKeisan)
        {
            /* 部材区分を筋違に変更 */
            uKeisan.BUZAI_CD = 3;
            /* 摘要計算用の集計長を取得する。 */
            uKeisan.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(uKeisan);

            /* 摘要歪曲調整数量の計算 */
            uKeisan.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(uKeisan.TEKIN_TOTAL_LEN);

            /* 当該枠の倍数を摘用欄の数量計算用で使用する */
            uKeisan.TEKIN_BAISU = this.T.TORI_BAISU ?? 0;

            /* 摘要の数量計算 */
            uKeisan.TEKIN_SURYO = SetCalcTekinSuryo(uKeisan);

            /* 摘要重量は当面ゼロセット */
            uKeisan.TEKIN_JURYO = 0;

            /* 物理計算データに追加する */
            SetKeisanRecord(uKeisan);
        }

        /// <summary>
        /// 摘要用部材名取得
        /// </summary>
        /// <param name="iTekinId"></param>
        private string getTekinName(int iTekinId)
        {
            // Member names come from list 7.
            return GetTekinNm(7, iTekinId);
        }
    }
}
