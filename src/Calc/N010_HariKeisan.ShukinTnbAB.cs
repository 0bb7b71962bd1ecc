/*
 * Turns cut-length and sloped-beam instructions into lengths, working mostly in thousandths:
 * millimetre-style numbers and bar diameters are divided by 1000 and rounded with
 * CommonUtility.MRnd20. calCutOff splits sCal.dHariLen into a first cut, a middle remainder and a
 * second cut. getCalShukinHariTnbAB decides whether an A (left) or B (right) end length applies:
 * it checks the bar's position (sCal2.iHcnt against 0 or sCal.iEnd) and then runs the FG or G
 * level check for the sCal.sHariBuiCdToBuiMoji code. The remaining helpers derive lengths from a
 * bar diameter, a concrete-strength code, a plate or column width and instruction strings such as
 * "40D" or "C1/2". They read shared instance state (sCal, sCal2, H, T, uHariKijun, keisanJoken)
 * and write no fields, so callers must have that state prepared first.
 */
#region

using System;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

#endregion

namespace K_RC_SERVER.Calc
{
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        #region 切梁切寸計算

        #region 切梁切寸計算 （長さ指示を求める）

        /// <summary>
        /// 切梁切寸計算 （長さ指示を求める）
        /// </summary>
        /// <param name="iType">切梁切寸区分</param>
        /// <param name="sCutlen1">切寸１　(文字形式)</param>
        /// <param name="sCutlen2">切寸２　(文字形式)</param>
        /// <param name="dCutlen1">切寸１　(数値形式)</param>
        /// <param name="dCutlen2">切寸２　(数値形式)</param>
        /// <param name="dCutlen3">切寸３　(数値形式)</param>
        private void calCutOff(int iType, 
                               string sCutlen1, 
                               string sCutlen2, 
                               ref decimal dCutlen1, 
                               ref decimal dCutlen2, 
                               ref decimal dCutlen3)
        {
            decimal dResult;
            decimal dTemp1 = 0;
            decimal dTemp2 = 0;

            // When IsNullSpace yields an empty string, each cut defaults to "1/4", a
            // three-character string with "/" second, so it always takes the fraction branch
            // below.
            if (CommonUtility.IsNullSpace(sCutlen1) == "")
            {
                sCutlen1 = "1/4";
            }
            if (CommonUtility.IsNullSpace(sCutlen2) == "")
            {
                sCutlen2 = "1/4";
            }

            // b means "not yet resolved": it starts true and only becomes false once a cut has
            // been converted; each cut stage resets it first, so b is false at the final check
            // only if both cuts converted.
            var b = true;

            decimal d;//計算用
            // A plain number is scaled by 1/1000, e.g. "250" becomes 0.25 before rounding; this
            // branch wins over the fraction check, so any numeric string is never treated as a
            // fraction.
            if (decimal.TryParse(sCutlen1, out dTemp1))
            {   //切寸無し
                dTemp1 = dTemp1 / 1000.0m;
                dTemp1 = CommonUtility.MRnd20(dTemp1);
                b = false;
            }
            else
            {   //計算式有り
                // A fraction is accepted only when the second character is "/", so "1/4" or "3/8"
                // pass but "10/4" or "1" fall through with b still true, which leaves all outputs
                // untouched.
                if (sCutlen1.Length >= 3)
                {
                    if (CommonUtility.Mid(sCutlen1, 2, 1) == "/")
                    {   
                        // The value CalShikiToVal returns for the expression is multiplied by the
                        // total length sCal.dHariLen, so the cut is a share of the whole length
                        // rather than a fixed size.
                        d = CommonUtility.CalShikiToVal(sCutlen1, 0d);
                        dTemp1 = sCal.dHariLen * d;
                        dTemp1 = CommonUtility.MRnd20(dTemp1);
                        b = false;
                    }
                }
            }
            // The second cut is converted only if the first succeeded; a failed first cut skips it
            // and the output step entirely.
            if (!b)
            {
                b = true;
                if (decimal.TryParse(sCutlen2, out dTemp2))
                {   //切寸無し
                    dTemp2 = dTemp2 / 1000.0m;
                    dTemp2 = CommonUtility.MRnd20(dTemp2);
                    b = false;
                }
                else
                {   //計算式有り
                    if (sCutlen2.Length >= 3)
                    {
                        if (CommonUtility.Mid(sCutlen2, 2, 1) == "/")
                        {   
                            d = CommonUtility.CalShikiToVal(sCutlen2, 0d);
                            dTemp2 = sCal.dHariLen * d;
                            dTemp2 = CommonUtility.MRnd20(dTemp2);
                            b = false;
                        }
                    }
                }
            }
            // The ref outputs are written only when both cuts converted; on any failure the
            // caller's dCutlen1..3 keep whatever they held before the call.
            if (!b)
            {   //検査完了
                dResult = sCal.dHariLen;
                // iType 2 keeps the first cut out of the subtraction and iType 3 keeps the second
                // out; every other value subtracts both. Example with dHariLen 6.0, cuts 0.25 and
                // 0.30: iType 1 gives 5.45, iType 2 gives 5.70, iType 3 gives 5.75.
                if (iType != 2)
                {
                    dResult = CommonUtility.MRnd20(dResult - dTemp1);
                }
                if (iType != 3)
                {
                    dResult = CommonUtility.MRnd20(dResult - dTemp2);
                }
                // A zero or negative remainder falls back to half the total length, e.g. dHariLen
                // 0.4 with both cuts 0.25 gives -0.1, replaced by 0.2. The cuts themselves are
                // still reported unchanged.
                if (dResult <= 0)
                {
                    dResult = CommonUtility.MRnd20(sCal.dHariLen / 2);
                }
                // The first cut, the middle remainder and the second cut go out in that order,
                // even when iType excluded a cut from the subtraction.
                dCutlen1 = dTemp1;
                dCutlen2 = dResult;
                dCutlen3 = dTemp2;
            }
        }

        #endregion

        #region 切梁切寸計算 （条件をセットする）

        /// <summary>
        /// copy鉄Data
        /// </summary>
        /// <param name="uTetsu"></param>
        /// <param name="uKeisan"></param>
        private void setCopyTetsuData(out typeTetsuInfo uTetsu, UdtKeisan uKeisan)
        {
            // Builds a new typeTetsuInfo from the UdtKeisan fields, mapping left and right
            // anchorage lengths onto tei_L and tei_R and the multiplier onto baisu. Because the
            // parameter is out, the caller's variable is always replaced.
            uTetsu = new typeTetsuInfo
                         {
                             zai_cd = uKeisan.ZAI_CD,
                             tekin_kei = uKeisan.TEKIN_KEI,
                             tekin_type = uKeisan.TEKIN_TYPE,
                             tekin_len = uKeisan.TEKIN_LEN,
                             tei_len = uKeisan.TEI_LEN,
                             tei_L = uKeisan.HIDARI_TEI_LEN,
                             tei_R = uKeisan.MIGI_TEI_LEN,
                             tekin_hon = uKeisan.TEKIN_HON,
                             tekin_kasho = uKeisan.TEKIN_KASHO,
                             baisu = uKeisan.TEKIN_BAISU,
                             tgt_len = uKeisan.TGT_LEN,
                             tgt_kasho = uKeisan.TGT_KASHO
                         };
        }

        #endregion

        #endregion

        #region 水勾配切梁寸法を求める

        #region 水勾配切梁 プレート指示の取得

        /// <summary>
        /// 水勾配切梁 プレート指示の取得
        /// </summary>
        /// <returns></returns>
        private int chkShukinPlateShiji(eDAN_KBN eDanKbn, eLR eLRKbn)
        {
            // Returns 1 when the plate instruction for the chosen level and side is non-blank,
            // otherwise 0. Level values other than the six upper and lower levels, and sides other
            // than 左 and 右, also give 0.
            int iResult = 0;
            switch (eDanKbn)
            {
                case eDAN_KBN.上1段:
                    switch (eLRKbn)
                    {
                        case eLR.左:
                            if (CommonUtility.IsNullSpace(H.PLATE_SHIJI_HIDARI_UWA_1) != "")
                            {
                                iResult = 1;
                            }
                            break;
                        case eLR.右:
                            if (CommonUtility.IsNullSpace(H.PLATE_SHIJI_MIGI_UWA_1) != "")
                            {
                                iResult = 1;
                            }
                            break;
                    }
                    break;
                case eDAN_KBN.上2段:
                    switch (eLRKbn)
                    {
                        case eLR.左:
                            if (CommonUtility.IsNullSpace(H.PLATE_SHIJI_HIDARI_UWA_2) != "")
                            {
                                iResult = 1;
                            }
                            break;
                        case eLR.右:
                            if (CommonUtility.IsNullSpace(H.PLATE_SHIJI_MIGI_UWA_2) != "")
                            {
                                iResult = 1;
                            }
                            break;
                    }
                    break;
                case eDAN_KBN.上3段:
                    switch (eLRKbn)
                    {
                        case eLR.左:
                            if (CommonUtility.IsNullSpace(H.PLATE_SHIJI_HIDARI_UWA_3) != "")
                            {
                                iResult = 1;
                            }
                            break;
                        case eLR.右:
                            if (CommonUtility.IsNullSpace(H.PLATE_SHIJI_MIGI_UWA_3) != "")
                            {
                                iResult = 1;
                            }
                            break;
                    }
                    break;
                case eDAN_KBN.下3段:
                    switch (eLRKbn)
                    {
                        case eLR.左:
                            if (CommonUtility.IsNullSpace(H.PLATE_SHIJI_HIDARI_SHITA_3) != "")
                            {
                                iResult = 1;
                            }
                            break;
                        case eLR.右:
                            if (CommonUtility.IsNullSpace(H.PLATE_SHIJI_MIGI_SHITA_3) != "")
                            {
                                iResult = 1;
                            }
                            break;
                    }
                    break;
                case eDAN_KBN.下2段:
                    switch (eLRKbn)
                    {
                        case eLR.左:
                            if (CommonUtility.IsNullSpace(H.PLATE_SHIJI_HIDARI_SHITA_2) != "")
                            {
                                iResult = 1;
                            }
                            break;
                        case eLR.右:
                            if (CommonUtility.IsNullSpace(H.PLATE_SHIJI_MIGI_SHITA_2) != "")
                            {
                                iResult = 1;
                            }
                            break;
                    }
                    break;
                case eDAN_KBN.下1段:
                    switch (eLRKbn)
                    {
                        case eLR.左:
                            if (CommonUtility.IsNullSpace(H.PLATE_SHIJI_HIDARI_SHITA_1) != "")
                            {
                                iResult = 1;
                            }
                            break;
                        case eLR.右:
                            if (CommonUtility.IsNullSpace(H.PLATE_SHIJI_MIGI_SHITA_1) != "")
                            {
                                iResult = 1;
                            }
                            break;
                    }
                    break;
            }
            return iResult;
        }

        #endregion

        #region 水勾配切梁 切梁長さ計算

        /// <summary>
        /// 水勾配切梁 切梁長さ計算
        /// </summary>
        /// <param name="eABKbn">切梁特建(A/B)区分</param>
        /// <returns></returns>
        private decimal getCalShukinHariTnbAB(eAB_KBN eABKbn, eDAN_KBN eDanKbn, int iType)
        {
            // 変数宣言
            decimal dResult = 0;
            int iTmp = 0;
            decimal dLenJ;

            // The end length is computed only if at least one of T's left or right values is
            // positive. A null value fails the > 0 test, so null on both sides returns 0 at once.
            if (!(((T.HIDARI_SUNPO_METER > 0) && (T.HIDARI_SUNPO_METER != null)) ||
                  ((T.MIGI_SUNPO_METER > 0) && (T.MIGI_SUNPO_METER != null))))
            {   //口金出込み寸法が指示されていない場合
                //計算せずに処理を抜ける
                return dResult;
            }

            //火打ﾌﾗｯﾄ材対応
            int iKoujiTant = 0;
            // iKoujiTant gates the level check below. For bui code "G" with connected-beam type 1
            // it is set for every bar. Otherwise A is checked only on the first bar (iHcnt 0) and
            // B only on the last bar (iHcnt equal to sCal.iEnd).
            if ((sCal.sHariBuiCdToBuiMoji == "G") &&
                (uHariKijun.HASHIRA_HABA_SAIJO_G_RENTAN_TYPE == 1))
            {   //火打Ｇで連単切梁指定有りの場合
                iKoujiTant = 1;

                if (eABKbn == eAB_KBN.A)
                {
                    // dLenJ comes from the left J value for A and the right for B, null counting
                    // as 0; only the FG check uses it, as its slope threshold input.
                    dLenJ = H.HIDARI_J_METER ?? 0;
                }
                else
                {
                    dLenJ = H.MIGI_J_METER ?? 0;
                }
            }
            else
            {
                //上記以外の場合
                if (eABKbn == eAB_KBN.A)
                {	//特建Ａ
                    dLenJ = H.HIDARI_J_METER ?? 0;
                    if (sCal2.iHcnt == 0)
                    {   //1本目
                        iKoujiTant = 1;
                    }
                    else
                    {
                        iKoujiTant = 0;
                    }
                }
                else
                {	//特建B
                    dLenJ = H.MIGI_J_METER ?? 0;
                    if (sCal2.iHcnt == sCal.iEnd)
                    {   //最終段
                        iKoujiTant = 1;
                    }
                    else
                    {
                        iKoujiTant = 0;
                    }
                }
            }

            //火打ﾌﾗｯﾄ材対応
            if (iKoujiTant == 1)
            {   // 最終段 or 1本目
                // Only the codes "FG" and "G" run a check; any other code leaves iTmp at 0, so the
                // method returns 0 even for an end bar.
                switch (sCal.sHariBuiCdToBuiMoji)
                    {
                        case "FG":
                            iTmp = chkTnbABHariFG(eDanKbn, iType, dLenJ);
                            break;
                        case "G":
                            iTmp = chkTnbABHari_G(eDanKbn, iType);
                            break;
                    }

                // どちらか切梁が入っていれば計算する
                if (iTmp == 1)
                {
                    // On A, the first bar takes T's left value and any other bar (reachable only
                    // through the "G" connected-beam path) takes sCal.dHariMabashiraLow. On B, the
                    // last bar takes T's right value and other bars take
                    // H.HARI_MAHASHIRA_HABA_SUNPO_METER, null counting as 0.
                    switch (eABKbn)
                    {
                        case eAB_KBN.A:
                            if (sCal2.iHcnt == 0)
                            {
                                dResult = T.HIDARI_SUNPO_METER ?? 0;
                            }
                            else
                            {
                                dResult = sCal.dHariMabashiraLow;
                            }
                            break;
                        case eAB_KBN.B:
                            if (sCal2.iHcnt == sCal.iEnd)
                            {
                                dResult = T.MIGI_SUNPO_METER ?? 0;
                            }
                            else
                            {
                                dResult = H.HARI_MAHASHIRA_HABA_SUNPO_METER ?? 0;
                            }
                            break;
                    }
                }
            }

            // 0 here means either that no end value was given, that the position or bui code did
            // not qualify, or that the level check found no bar.
            return dResult;
        }

        #region 火打「FG」の切梁チェック

        /// <summary>
        /// 火打「FG」の切梁チェック
        /// </summary>
        /// <param name="eDanKbn">段区分</param>
        /// <param name="iType">切梁切寸区分</param>
        /// <param name="dTJ">火打摘要長</param>
        /// <returns>切梁有(1) 無し(0)</returns>
        private int chkTnbABHariFG(eDAN_KBN eDanKbn, int iType, decimal dTJ)
        {
            // RntnHariUmu is the 1/0 result. iC1 starts at 1 and acts as a veto that the slope
            // step finally applies: when it ends 0 the result is cleared.
            int RntnHariUmu = 0;
            int iC1 = 1;

            // 1 火打「FG」規定値
            if (getDanKbn(eDanKbn) == eDAN_KBN.下段)
            {
                // Only lower levels reach this table; upper levels return 0. FG type 1 marks all
                // three lower levels and type 2 only 下1段. Types 3 and 4 apply the same two rules
                // but only for iType 1, 2, 3, 31 or 32; other iType values set no bar. Any other
                // FG type leaves the result at 0.
                switch (uHariKijun.HASHIRA_HABA_FG_TYPE)
                {
                    case 1:		//火打「FG」
                        switch (eDanKbn)
                        {
                            case eDAN_KBN.下2段:
                            case eDAN_KBN.下1段:
                            case eDAN_KBN.下3段:	//2,1,3段切梁には「F」入れる
                                RntnHariUmu = 1;
                                break;
                        }
                        break;

                    case 2:		//火打「G」規定値
                        switch (eDanKbn)
                        {
                            case eDAN_KBN.下1段:	//1段切梁には「F」「G」入れる
                                RntnHariUmu = 1;
                                break;
                            case eDAN_KBN.下2段:	//2,3段切梁には「G」入れる
                            case eDAN_KBN.下3段:
                                iC1 = 0;
                                break;
                        }
                        break;
                    case 3:		//端切梁
                        switch (iType)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 31:
                            case 32:
                                switch (eDanKbn)
                                {
                                    case eDAN_KBN.下2段:
                                    case eDAN_KBN.下1段:
                                    case eDAN_KBN.下3段:	//2,1,3段切梁には「F」入れる
                                        RntnHariUmu = 1;
                                        break;
                                }
                                break;
                            default:		//連続切梁
                                iC1 = 0;
                                break;
                        }
                        break;
                    case 4:		//端切梁
                        switch (iType)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 31:
                            case 32:
                                switch (eDanKbn)
                                {
                                    case eDAN_KBN.下1段:	//1段切梁には「F」「G」入れる
                                        RntnHariUmu = 1;
                                        break;
                                    case eDAN_KBN.下2段:	//2,3段切梁には「G」入れる
                                    case eDAN_KBN.下3段:
                                        iC1 = 0;
                                        break;
                                }
                                break;
                            default:		//連続切梁
                                iC1 = 0;
                                break;
                        }
                        break;
                }
                // 2 特記によるオーバーライド
                if (keisanJoken.L2_IGAI_HASHIRA_HABA_KASAN_FLG == false)
                {	//割対Ｌ２以外
                    // With the L2 flag false and a non-zero anchorage type, the table result is
                    // overridden by level: 下1段 is forced to 1, and 下2段 and 下3段 are forced to 0
                    // whatever the FG type chose.
                    if (keisanJoken.HARI_HIPARI_TEKIN_TEI_TYPE != 0)
                    {
                        switch (eDanKbn)
                        {
                            case eDAN_KBN.下2段:
                            case eDAN_KBN.下3段:
                                iC1 = 0;
                                RntnHariUmu = 0;
                                break;
                            case eDAN_KBN.下1段:
                                RntnHariUmu = 1;
                                break;
                        }
                    }
                }

                //３．傾斜によるオーバーライド
                if (RntnHariUmu == 1)
                {
                    // With slope type 1, a marked bar survives only if dTJ is below 0.1: dTJ 0.05
                    // keeps 1, while 0.1 or 0.15 clears it to 0. Any other slope type keeps the
                    // mark, because iC1 is reset to 1 there.
                    if (uHariKijun.HASHIRA_HABA_FG_SOKOSA_TYPE == 1)
                    {
                        if (dTJ < (decimal)0.1)
                        {
                            iC1 = 1;
                        }
                        else
                        {
                            iC1 = 0;
                        }
                    }
                    else
                    {
                        iC1 = 1;
                    }
                    if (iC1 == 0)
                    {
                        RntnHariUmu = 0;
                    }
                }
            }

            return RntnHariUmu;
        }

        #endregion

        #region 火打「G」の切梁チェック

        /// <summary>
        /// 火打「G」の切梁チェック
        /// </summary>
        /// <param name="eDanKbn">段区分</param>
        /// <param name="iType">切梁切寸区分</param>
        /// <returns>切梁有(1) 無し(0)</returns>
        private int chkTnbABHari_G(eDAN_KBN eDanKbn, int iType)
        {
            // iC1 here is an entry gate rather than a veto: it stays 0, so the method returns 0,
            // unless the level is an upper level and the gate conditions below hold.
            int RntnHariUmu = 0;
            int iC1 = 0;

            // １． Ｇ規定値
            if (getDanKbn(eDanKbn) == eDAN_KBN.上段)
            {
                // When T.KAIBAI_TYPE is positive, the gate opens only for G pick-up type 2, or for
                // pick-up type 1 together with KAIBAI_TYPE 2. When KAIBAI_TYPE is not positive,
                // the gate opens with no further condition.
                if (T.KAIBAI_TYPE > 0)
                {
                    if (uHariKijun.HASHIRA_HABA_G_KAIBAI_HIROI_TYPE == 2 ||
                        (uHariKijun.HASHIRA_HABA_G_KAIBAI_HIROI_TYPE == 1 &&
                         T.KAIBAI_TYPE == 2))
                    {
                        iC1 = 1;
                    }
                }
                else
                {
                    iC1 = 1;
                }
            }

            if (iC1 == 1)
            {
                // This table mirrors the FG one on the upper levels: types 1 and 3 mark 上1段, 上2段
                // and 上3段, while types 2 and 4 mark only 上1段. Types 3 and 4 again require iType 1,
                // 2, 3, 31 or 32. Unlike the FG check, no slope step follows, so no length
                // threshold can clear the mark.
                switch (uHariKijun.HASHIRA_HABA_SAIJO_G_TYPE)
                {
                    case 1:		//火打「FG」規定値
                        switch (eDanKbn)
                        {
                            case eDAN_KBN.上1段:
                            case eDAN_KBN.上2段:
                            case eDAN_KBN.上3段:	//1,2,3段切梁には「G」入れる
                                RntnHariUmu = 1;
                                break;
                        }
                        break;

                    case 2:		//火打「G」規定値
                        switch (eDanKbn)
                        {
                            case eDAN_KBN.上1段:	//1段切梁には「F」「G」入れる
                                RntnHariUmu = 1;
                                break;
                            case eDAN_KBN.上2段:	//2,3段切梁には「G」入れる
                            case eDAN_KBN.上3段:
                                iC1 = 0;
                                break;
                        }
                        break;
                    case 3:		//端切梁
                        switch (iType)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 31:
                            case 32:
                                switch (eDanKbn)
                                {
                                    case eDAN_KBN.上1段:
                                    case eDAN_KBN.上2段:
                                    case eDAN_KBN.上3段:	//1,2,3段切梁には「G」入れる
                                        RntnHariUmu = 1;
                                        break;
                                }
                                break;
                            default:		//連続切梁
                                iC1 = 0;
                                break;
                        }
                        break;
                    case 4:		//端切梁
                        switch (iType)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 31:
                            case 32:
                                switch (eDanKbn)
                                {
                                    case eDAN_KBN.上1段:	//1段切梁には「F」「G」入れる
                                        RntnHariUmu = 1;
                                        break;
                                    case eDAN_KBN.上2段:	//2,3段切梁には「G」入れる
                                    case eDAN_KBN.上3段:
                                        iC1 = 0;
                                        break;
                                }
                                break;
                            default:		//連続切梁
                                iC1 = 0;
                                break;
                        }
                        break;
                }
                // ２．「特記」によるオーバーライド
                if (keisanJoken.L2_IGAI_HASHIRA_HABA_KASAN_FLG == false)
                {	//割対Ｌ２以外
                    // This is the same notes override as in the FG check: 上1段 is forced to 1, and
                    // 上2段 and 上3段 are forced to 0.
                    if (keisanJoken.HARI_HIPARI_TEKIN_TEI_TYPE != 0)
                    {
                        switch (eDanKbn)
                        {
                            case eDAN_KBN.上2段:
                            case eDAN_KBN.上3段:
                                iC1 = 0;
                                RntnHariUmu = 0;
                                break;
                            case eDAN_KBN.上1段:
                                RntnHariUmu = 1;
                                break;
                        }
                    }
                }
            }

            return RntnHariUmu;
        }

        #endregion

        #endregion

        #region 水勾配切梁 切梁側面形状（形状「Ｐ」）

        /// <summary>
        /// 水勾配切梁長さ（左Ａｉ）
        /// </summary>
        /// <param name="eDanKbn">段区分</param>
        /// <param name="iType">切梁切寸区分</param>
        /// <returns></returns>
        private decimal getCalShukinStartHariHidariA(eDAN_KBN eDanKbn, int iType)
        {
            // This fixes the A (left) side of getCalShukinHariTnbAB; the result is 0 unless the
            // bar is first, or the "G" connected-beam setting applies.
            return getCalShukinHariTnbAB(eAB_KBN.A, eDanKbn, iType);
        }

        /// <summary>
        /// 水勾配切梁長さ（右Ｂｉ）
        /// </summary>
        /// <param name="eDanKbn">段区分</param>
        /// <param name="iType">切梁切寸区分</param>
        /// <returns></returns>
        private decimal getCalShukinEndHariMigiB(eDAN_KBN eDanKbn, int iType)
        {
            // This fixes the B (right) side; the result is 0 unless the bar is last, or the "G"
            // connected-beam setting applies.
            return getCalShukinHariTnbAB(eAB_KBN.B, eDanKbn, iType);
        }

        /// <summary>
        /// コンクリートラス筋40d50dダブル相当長さ
        /// </summary>
        /// <param name="sConKyodoCd"></param>
        /// <param name="iKei"></param>
        /// <returns></returns>
        private decimal getCalShukinCon40d50d(string sConKyodoCd, int iKei)
        {
            decimal dLen;
            // A missing strength record and a false KEIRYO_FLG both select 40 times the diameter;
            // true selects 50. Example with diameter 25: 25*40/1000 = 1.0, or 25*50/1000 = 1.25.
            UdtConKyodo uCon = GetConKyodo(sConKyodoCd);
            bool b = uCon?.KEIRYO_FLG ?? false;

            if (b == false)
            {
                dLen = CommonUtility.MRnd20(iKei * 40 / 1000.0m);
            }
            else
            {
                dLen = CommonUtility.MRnd20(iKei * 50 / 1000.0m);
            }

            return dLen;
        }

        /// <summary>
        /// 「３／４×柱幅」＋完成柱加算値
        /// </summary>
        /// <param name="dHashiraHaba">柱幅</param>
        /// <returns></returns>
        private decimal getCalShukinTei34_8d(decimal dHashiraHaba)
        {
            // Only the three-quarter part is rounded; sCal2.d8D is added as it stands. Example:
            // width 0.6 gives 0.45 plus d8D.
            return CommonUtility.MRnd20(dHashiraHaba * 3 / 4) + sCal2.d8D;
        }

        /// <summary>
        /// 定着長L_A
        /// </summary>
        /// <param name="sConkyodoCd"></param>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <returns></returns>
        private decimal getCalShukinTeichakuLa(string sConkyodoCd, string sZai, int iKei)
        {
            decimal dLen = 0;
            // The length is diameter times the LA multiple over 1000, e.g. 22 × 35 / 1000 = 0.77.
            // No table row gives 0, and a null LA_KBAI also gives 0.
            var uTeiChaku = GetTeiChakuHyo(sConkyodoCd, sZai);
            if (uTeiChaku != null)
            {
                dLen = CommonUtility.MRnd20(iKei * (uTeiChaku.LA_KBAI ?? 0) / 1000.0m);
            }

            return dLen;
        }

        /// <summary>
        /// 定着長L_B
        /// </summary>
        /// <param name="sConkyodoCd"></param>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <returns></returns>
        private decimal getCalShukinTeichakuLb(string sConkyodoCd, string sZai, int iKei)
        {
            decimal dLen = 0;
            // This is the same as the LA length but uses the LB multiple, with the same 0 results
            // for a missing row or a null multiple.
            var uTeiChaku = GetTeiChakuHyo(sConkyodoCd, sZai);
            if (uTeiChaku != null)
            {
                dLen = CommonUtility.MRnd20(iKei * (uTeiChaku.LB_KBAI ?? 0) / 1000.0m);
            }

            return dLen;
        }

        /// <summary>
        /// ４５°折曲げに相当する長さ　　→ 裾繰り上げ「45°」
        /// </summary>
        /// <param name="iKei"></param>
        /// <returns></returns>
        private decimal getCal8d(int iKei)
        {
            // The length is diameter times HARI_HIPARI_TEKIN_TEI_YOT over 1000, null counting as
            // 0, e.g. 25 × 8 / 1000 = 0.2.
            return CommonUtility.MRnd20(iKei * (keisanJoken.HARI_HIPARI_TEKIN_TEI_YOT ?? 0) / 1000.0m);
        }

        /// <summary>
        /// 定着・継手鉄筋の割増（追加）長さを計算
        /// </summary>
        /// <param name="sYochoshiki">継手長さ指示(割増鉄筋計算)</param>
        /// <param name="iKei">鉄筋径</param>
        /// <returns>継手の割増長さ</returns>
        private decimal getCalTetsuYochoTeiPlusLen(string sYochoshiki, int iKei)
        {
            decimal dResult = 0;
            decimal dTemp;

            string sYocho;

            // A trailing "D" makes the rest a diameter multiple, e.g. "40D" with diameter 25 gives
            // 1.0. Otherwise the whole string is read as a number and scaled, e.g. "500" gives
            // 0.5. Empty input, a lone "D" or unparseable text return 0.
            sYochoshiki = CommonUtility.IsNullSpace(sYochoshiki);

            int iMax = sYochoshiki.Length;
            if (iMax >= 1)
            {
                if (CommonUtility.Mid(sYochoshiki, iMax, 1) == "D")
                {
                    iMax -= 1;
                    sYocho = CommonUtility.Mid(sYochoshiki, 1, iMax);
                    if (decimal.TryParse(sYocho, out dTemp))
                    {
                        dResult = CommonUtility.MRnd20(dTemp * iKei / 1000.0m);
                    }
                }
                else
                {
                    if (decimal.TryParse(sYochoshiki, out dTemp))
                    {
                        dResult = CommonUtility.MRnd20(dTemp / 1000.0m);
                    }
                }
            }
            return dResult;
        }

        /// <summary>
        /// 水勾配切梁寸法計算（柱間隔の「１／２」）→ C1／2
        /// </summary>
        /// <param name="sNagasaShiki">C指示</param>
        /// <param name="dHashirahaba">柱間隔</param>
        /// <returns></returns>
        private decimal getCalTetsuShukinHashiraLen(string sNagasaShiki, decimal dHashirahaba)
        {
            decimal dResult = 0;
            const int iC1 = 1;
            decimal dC1;
            decimal dC2;	// 特記指図した長さ材の長さ
            string sSi;		// 一時作業

            // Only strings starting with "C" are handled. The text after "C" is split on "/", and
            // the first two pieces become the numerator and denominator, so "C1/2" with a width of
            // 3.0 gives 1.5. A missing "/", an unparseable piece, or a zero numerator or
            // denominator leaves 0.
            if (CommonUtility.Mid(sNagasaShiki, iC1, 1) == "C")
            {	//「Cn／n×長さ材長さ」指示
                if (sNagasaShiki.IndexOf("/") > 0)
                {	//「／」有り
                    var sTok = CommonUtility.Mid(sNagasaShiki, 2, sNagasaShiki.Length - 1);	//n／n

                    //分子
                    string[] strVal = sTok.Split('/');
                    sSi = strVal[0];
                    if (decimal.TryParse(sSi, out dC1))
                    {
                        sSi = strVal[1];
                        if (decimal.TryParse(sSi, out dC2))
                        {
                            if (dC1 != 0)
                            {
                                if (dC2 != 0)
                                {
                                    dResult = CommonUtility.MRnd20(dHashirahaba * dC1 / dC2);
                                }
                            }
                        }
                    }
                }
            }

            return dResult;
        }

        /// <summary>
        /// 水勾配切梁寸法計算（継手長の「１／２」・定着長の「１／２」）
        /// </summary>
        /// <param name="snshiki">継手長n</param>
        /// <param name="sConkyodoCd">コンクリート強度CD</param>
        /// <param name="sZai">材料</param>
        /// <param name="iKei">鉄筋径</param>
        /// <param name="dhhaba">柱間隔</param>
        /// <param name="iCalType">計算区分　0：従来計算　1：継手長の1/2　2：定着長の1/2</param>
        /// <returns></returns>
        private decimal getCalTetsuShukinNagasashikiC(string snshiki, string sConkyodoCd, string sZai, int iKei, decimal dhhaba, int iCalType = 0)
        {
            decimal d1;

            // A "C" string always goes to the width-fraction calculation and ignores iCalType. Any
            // other string uses CalTeichakuTsugiteNagasaShikiNR when iCalType is 2, and
            // CalTeichakuTsugiteNagasaShiki for 0, 1 or any other value.
            if (CommonUtility.Mid(snshiki, 1, 1) == "C")
            {	//継手C指示
                d1 = getCalTetsuShukinHashiraLen(snshiki, dhhaba);
            }
            else
            {  //耐力径（継手長n (ex)n40D50D）
                if (iCalType == 2)
                {	//新規計算 定着の１／２を計算する場合
                    d1 = CalTeichakuTsugiteNagasaShikiNR(snshiki, sConkyodoCd, sZai, iKei);
                }
                else
                {	//新規計算 継手の１／２を計算する場合
                    d1 = CalTeichakuTsugiteNagasaShiki(snshiki, sConkyodoCd, sZai, iKei);
                }
            }

            return d1;
        }

        /// <summary>
        /// 水勾配切梁寸法計算（左柱間隔 －Ａ－） → A1
        /// </summary>
        /// <param name="dPlusA">左プラス</param>
        /// <returns></returns>
        private decimal getCalTetsuShukinHidariHashiraWidth(decimal dPlusA)
        {
            // The order of precedence is: a positive left plate width in H wins. Otherwise the
            // first bar uses dPlusA if positive, and middle bars use sCal.dHariMabashiraLow if
            // positive. Either then falls back to a positive T.HARI_MAHASHIRA_HABA_SUNPO_METER,
            // and 0 remains when none of these is positive.
            decimal dResult = 0;
            decimal dTemp;

            // 1.切梁特記の詳細内容（左H間隔 ・右H間隔）
            if (H.PLATE_HASHIRA_HARI_HABA_HIDARI_METER > 0)
            {
                dResult = H.PLATE_HASHIRA_HARI_HABA_HIDARI_METER ?? 0;
            }
            // 2.斜距離による柱間隔
            else
            {
                if (sCal2.iHcnt == 0)
                {	//１本目
                    if (dPlusA > 0)
                    {	//プラス鉄有
                        dResult = dPlusA;
                    }
                    else
                    {	//プラス鉄。摘要長
                        dTemp = T.HARI_MAHASHIRA_HABA_SUNPO_METER ?? 0;
                        if (dTemp > 0)
                        {
                            dResult = dTemp;
                        }
                    }
                }
                else
                {	//中間切梁
                    if (sCal.dHariMabashiraLow > 0)
                    {
                        dResult = sCal.dHariMabashiraLow;
                    }
                    // 3.摘要長
                    else
                    {
                        dTemp = T.HARI_MAHASHIRA_HABA_SUNPO_METER ?? 0;
                        if (dTemp > 0)
                        {
                            dResult = dTemp;
                        }
                    }
                }
            }

            return dResult;
        }

        /// <summary>
        /// 水勾配切梁寸法計算（右柱間隔 －Ｂ－）
        /// </summary>
        /// <param name="dPlusB">右プラス</param>
        /// <returns></returns>
        private decimal getCalTetsuShukinMigiHashiraWidth(decimal dPlusB)
        {
            // This mirrors the left width with the position reversed: the last bar (iHcnt equal to
            // sCal.iEnd) uses dPlusB. Middle bars read H.HARI_MAHASHIRA_HABA_SUNPO_METER, not
            // sCal.dHariMabashiraLow as on the left, before falling back to T's value and then to
            // 0.
            decimal dResult = 0;
            decimal dTemp;

            // 1.切梁特記の詳細内容（左H間隔 ・右H間隔）
            if (H.PLATE_HASHIRA_HARI_HABA_MIGI_METER > 0)
            {
                dResult = H.PLATE_HASHIRA_HARI_HABA_MIGI_METER ?? 0;
            }
            // 2.斜距離による柱間隔
            else
            {
                if (sCal2.iHcnt == sCal.iEnd)
                {	//最終段
                    if (dPlusB > 0)
                    {	//プラス鉄有
                        dResult = dPlusB;
                    }
                    else
                    {	//プラス鉄。摘要長
                        dTemp = T.HARI_MAHASHIRA_HABA_SUNPO_METER ?? 0;
                        if (dTemp > 0)
                        {
                            dResult = dTemp;
                        }
                    }
                }
                else
                {	//中間切梁(傾斜データからセットされたB2)
                    dTemp = H.HARI_MAHASHIRA_HABA_SUNPO_METER ?? 0;
                    if (dTemp > 0)
                    {
                        dResult = dTemp;
                    }
                    // 3.摘要長
                    else
                    {
                        dTemp = T.HARI_MAHASHIRA_HABA_SUNPO_METER ?? 0;
                        if (dTemp > 0)
                        {
                            dResult = dTemp;
                        }
                    }
                }
            }
            return dResult;
        }

        #endregion

        #endregion
    }
}
