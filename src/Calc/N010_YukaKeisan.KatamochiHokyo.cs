/*
 * Works out bar lengths and counts for a corner reinforcement result, picks the material and
 * diameter for that reinforcement, and prepares receiving-bar (受筋) data.
 * setKatamochiHokyoTekinHonResult turns the instruction code in sCal.iXYTeiShiji into a length
 * built from the interior X/Y sizes and a count built from iswe. Its by-ref iStep lets a caller
 * run it twice, once for each side of a corner. setUkekinData checks sCal.iSign, the part code and
 * Y's receiving-bar fields, then calls setCalUkekinTC for both bars. getCalTetsuUkeTgtKasho
 * chooses a counting method through getCalTetsuUkeTgtKashoCheck, which reads anchorage kinds
 * through getCalTetsuUkeTeiCheck.
 */
using System;

using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc {
    /// <summary>
    /// 要加計算
    /// </summary>
    public partial class N010_YukaKeisan : N000_KeisanKyotsu {

        /// <summary>
        /// 定着指示に応じて鉄筋長さと本数を設定する
        /// </summary>
        /// <param name="result">計算結果</param>
        /// <param name="iswe">本数</param>
        /// <param name="iStep">処理ステップ(1 or 2)</param>
        private void setKatamochiHokyoTekinHonResult(ref UdtKeisan result, int iswe, ref int iStep) {
            // Only steps 1 and 2 are processed; any other value returns at once, leaving both
            // result and iStep unchanged.
            if (iStep != 1 && iStep != 2) {
                return;
            }

            // 内寸法(X方向・Y方向)
            decimal dUchiX = H.UCHI_SUNPO_X_METER ?? 0;
            // A null interior size counts as 0, so the resulting length is 0 rather than an
            // exception.
            decimal dUchiY = H.UCHI_SUNPO_Y_METER ?? 0;

            // Codes 1, 10 and 11 use only the X size and codes 100, 1000 and 1100 use only Y.
            // Codes that combine both are corner cases, which either add the sizes together or
            // split the work across two steps. Any code not listed leaves result untouched.
            switch (sCal.iXYTeiShiji) {
                case 1:
                case 10:
                    result.TEKIN_LEN = dUchiX;
                    result.TEKIN_HON = iswe;
                    break;

                // Same X length as codes 1 and 10, but the count is doubled; for example iswe 5
                // gives TEKIN_HON 10.
                case 11:
                    result.TEKIN_LEN = dUchiX;
                    result.TEKIN_HON = iswe * 2;
                    break;

                case 100:
                case 1000:
                    result.TEKIN_LEN = dUchiY;
                    result.TEKIN_HON = iswe;
                    break;

                case 1100:
                    result.TEKIN_LEN = dUchiY;
                    result.TEKIN_HON = iswe * 2;
                    break;

                // KATA_CORNER_TEI_NON_CALC_FLG is read with .Value, so it must hold a value or the
                // call throws. When the flag is true, one combined length X+Y is written and iStep
                // is not touched. Otherwise step 1 writes the X part and step 2 writes the Y part.
                case 101:
                case 110:
                case 1001:
                case 1010:
                    if (keisanJoken.KATA_CORNER_TEI_NON_CALC_FLG.Value) {
                        result.TEKIN_LEN = dUchiX + dUchiY;
                        result.TEKIN_HON = iswe;
                        break;
                    }
                    if (iStep == 1) {
                        result.TEKIN_LEN = dUchiX;
                        result.TEKIN_HON = iswe;
                    } else {
                        result.TEKIN_LEN = dUchiY;
                        result.TEKIN_HON = iswe;
                    }
                    // Setting iStep to 2 after either step means a second call with the same
                    // variable produces the Y part.
                    iStep = 2;
                    break;

                // One more X than codes 101 to 1010. For example, with X 3.0 and Y 2.0 and the
                // flag set, the length is 3.0*2+2.0 = 8.0. In two-step mode, step 1 doubles the
                // count for X instead.
                case 111:
                case 1011:
                    if (keisanJoken.KATA_CORNER_TEI_NON_CALC_FLG.Value) {
                        result.TEKIN_LEN = dUchiX * 2 + dUchiY;
                        result.TEKIN_HON = iswe;
                        break;
                    }
                    if (iStep == 1) {
                        result.TEKIN_LEN = dUchiX;
                        result.TEKIN_HON = iswe * 2;
                    } else {
                        result.TEKIN_LEN = dUchiY;
                        result.TEKIN_HON = iswe;
                    }
                    iStep = 2;
                    break;

                // Mirror of codes 111 and 1011: Y is counted twice, so the flag gives X+2Y and
                // step 2 doubles the count.
                case 1101:
                case 1110:
                    if (keisanJoken.KATA_CORNER_TEI_NON_CALC_FLG.Value) {
                        result.TEKIN_LEN = dUchiX + dUchiY * 2;
                        result.TEKIN_HON = iswe;
                        break;
                    }
                    if (iStep == 1) {
                        result.TEKIN_LEN = dUchiX;
                        result.TEKIN_HON = iswe;
                    } else {
                        result.TEKIN_LEN = dUchiY;
                        result.TEKIN_HON = iswe * 2;
                    }
                    iStep = 2;
                    break;

                // With the flag, all four sides form one length: X 3.0 and Y 2.0 give 10.0. This
                // is the only branch that also zeroes MIGI_TEI_LEN, HIDARI_TEI_LEN and TEI_LEN.
                case 1111:
                    if (keisanJoken.KATA_CORNER_TEI_NON_CALC_FLG.Value) {
                        result.TEKIN_LEN = dUchiX * 2 + dUchiY * 2;
                        result.TEKIN_HON = iswe;
                        result.MIGI_TEI_LEN = 0;
                        result.HIDARI_TEI_LEN = 0;
                        result.TEI_LEN = 0;
                        break;
                    }
                    if (iStep == 1) {
                        result.TEKIN_LEN = dUchiX;
                        result.TEKIN_HON = iswe * 2;
                    } else {
                        result.TEKIN_LEN = dUchiY;
                        result.TEKIN_HON = iswe * 2;
                    }
                    iStep = 2;
                    break;
            }
        }

        /// <summary>
        /// 要加リストインデックスから最大径の材質と径を取得する
        /// </summary>
        /// <param name="sZai">材質コード</param>
        /// <param name="iKei">径</param>
        private void setKatamochiHokyoZaiKei(ref string sZai, ref int iKei) {
            // Only iKei is reset. If no nonzero diameter is found, sZai keeps whatever the caller
            // passed in.
            iKei = 0;

            // たんぺん上端1
            if ((Y.TANPEN_UWA_TAN_KEI_1 ?? 0) != 0) {
                // The first slot is taken only when its diameter is nonzero. A null diameter is
                // treated as 0 through the null-coalescing operator.
                sZai = Y.TANPEN_UWA_TAN_ZAI_CD_1;
                iKei = Y.TANPEN_UWA_TAN_KEI_1.Value;
            }

            // 以降は径が大きいものを採用
            int?[] aryKei = {
                Y.TANPEN_UWA_TAN_KEI_2,
                Y.TANPEN_UWA_CHUO_KEI_1,
                Y.TANPEN_UWA_CHUO_KEI_2,
                Y.TANPEN_UWA_CHURETSU_KEI_1,
                Y.TANPEN_UWA_CHURETSU_KEI_2,
                Y.TANPEN_SHITA_TAN_KEI_1,
                Y.TANPEN_SHITA_TAN_KEI_2,
                Y.TANPEN_SHITA_CHUO_KEI_1,
                Y.TANPEN_SHITA_CHUO_KEI_2,
                Y.TANPEN_SHITA_CHURETSU_KEI_1,
                Y.TANPEN_SHITA_CHURETSU_KEI_2,
                Y.CHOHEN_UWA_TAN_KEI_1,
                Y.CHOHEN_UWA_TAN_KEI_2,
                Y.CHOHEN_UWA_CHUO_KEI_1,
                Y.CHOHEN_UWA_CHUO_KEI_2,
                Y.CHOHEN_UWA_CHURETSU_KEI_1,
                Y.CHOHEN_UWA_CHURETSU_KEI_2,
                Y.CHOHEN_SHITA_TAN_KEI_1,
                Y.CHOHEN_SHITA_TAN_KEI_2,
                Y.CHOHEN_SHITA_CHUO_KEI_1,
                Y.CHOHEN_SHITA_CHUO_KEI_2,
                Y.CHOHEN_SHITA_CHURETSU_KEI_1,
                Y.CHOHEN_SHITA_CHURETSU_KEI_2
            };
            // aryZai runs parallel to aryKei, with 23 entries in the same order, so index i in one
            // names the material for index i in the other. Reordering either array breaks the
            // pairing.
            string[] aryZai = {
                Y.TANPEN_UWA_TAN_ZAI_CD_2,
                Y.TANPEN_UWA_CHUO_ZAI_CD_1,
                Y.TANPEN_UWA_CHUO_ZAI_CD_2,
                Y.TANPEN_UWA_CHURETSU_ZAI_CD_1,
                Y.TANPEN_UWA_CHURETSU_ZAI_CD_2,
                Y.TANPEN_SHITA_TAN_ZAI_CD_1,
                Y.TANPEN_SHITA_TAN_ZAI_CD_2,
                Y.TANPEN_SHITA_CHUO_ZAI_CD_1,
                Y.TANPEN_SHITA_CHUO_ZAI_CD_2,
                Y.TANPEN_SHITA_CHURETSU_ZAI_CD_1,
                Y.TANPEN_SHITA_CHURETSU_ZAI_CD_2,
                Y.CHOHEN_UWA_TAN_ZAI_CD_1,
                Y.CHOHEN_UWA_TAN_ZAI_CD_2,
                Y.CHOHEN_UWA_CHUO_ZAI_CD_1,
                Y.CHOHEN_UWA_CHUO_ZAI_CD_2,
                Y.CHOHEN_UWA_CHURETSU_ZAI_CD_1,
                Y.CHOHEN_UWA_CHURETSU_ZAI_CD_2,
                Y.CHOHEN_SHITA_TAN_ZAI_CD_1,
                Y.CHOHEN_SHITA_TAN_ZAI_CD_2,
                Y.CHOHEN_SHITA_CHUO_ZAI_CD_1,
                Y.CHOHEN_SHITA_CHUO_ZAI_CD_2,
                Y.CHOHEN_SHITA_CHURETSU_ZAI_CD_1,
                Y.CHOHEN_SHITA_CHURETSU_ZAI_CD_2
            };

            // The comparison is strict, so on a tie the earlier entry wins: diameters 10, 13, 13
            // pick the first 13. A null entry compares false and is skipped.
            for (int i = 0; i < aryKei.Length; i++) {
                if (aryKei[i] > iKei) {
                    sZai = aryZai[i];
                    iKei = aryKei[i].Value;
                }
            }

            // 補強筋の径指定があればそれを優先
            if ((Y.KATA_HOKYO_KEI ?? 0) != 0) {
                sZai = Y.KATA_HOKYO_ZAI_CD;
                iKei = Y.KATA_HOKYO_KEI.Value;
                return;
            }

            // Diameters of 13 or more are used as found.
            if (iKei >= 13) {
                return;
            }

            // Diameter 9 or 10 is raised to 13; the material is left as found.
            if (iKei == 9 || iKei == 10) {
                iKei = 13;
                return;
            }

            // Diameter 6 is raised according to GetTekinKbn of the chosen material: "1" gives 10,
            // "0" gives 9. Any other result, and any other small diameter such as 0, leaves iKei
            // unchanged.
            if (iKei == 6) {
                switch (GetTekinKbn(sZai)) {
                    case "1":
                        iKei = 10;
                        break;
                    case "0":
                        iKei = 9;
                        break;
                }
            }
        }

        /// <summary>
        /// 受筋データの設定
        /// </summary>
        /// <param name="intRcPc"></param>
        private void setUkekinData(int intRcPc) {
            // A zero or negative iSign skips receiving-bar setup entirely.
            if (sCal.iSign <= 0) {
                return;
            }

            // Only part codes 9 and 2 produce receiving bars; every other code does nothing.
            switch (sCal.iLstBuiCd) {
                case 9:
                    // For part 9, the combination of floor kind "5" and intRcPc 2 is excluded.
                    if (sCal.sLstYukaShuKbn == "5" && intRcPc == 2) {
                        return;
                    }
                    // UKE_UMU_KBN must be "1". After that, bars are set up either when a material
                    // code and a nonzero diameter are present, or when UKE_TEI_CALC_TYPE is 1.
                    if (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(Y.UKE_UMU_KBN) == "1") {
                        if ((K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(Y.UKE_ZAI_CD) != "" && Y.UKE_KEI != 0) ||
                            uYukaKijun.UKE_TEI_CALC_TYPE == 1) {
                            setCalUkekinTC();
                        }
                    }
                    break;

                case 2:
                    if (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(Y.UKE_UMU_KBN) == "1") {
                        // Same test as part 9, except that the alternative condition reads
                        // SOBAN_UKE_CALC_TYPE.
                        if ((K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(Y.UKE_ZAI_CD) != "" && Y.UKE_KEI != 0) ||
                            uYukaKijun.SOBAN_UKE_CALC_TYPE == 1) {
                            setCalUkekinTC();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 定着指示が定着ありかどうか
        /// </summary>
        /// <param name="sShiji">定着区分</param>
        /// <returns>1:定着あり、0:それ以外</returns>
        private int getCalTetsuUkeTeiCheck(string sShiji) {
            int iRet = 0;

            // Only the trimmed codes "1" to "5" count as anchored. Everything else, including "X"
            // and "", returns 0.
            switch (sShiji.Trim()) {
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                    iRet = 1;
                    break;
            }
            return iRet;
        }

        /// <summary>
        /// 受筋の算出方法を判定する
        /// </summary>
        /// <param name="eTknNmId">鉄筋名</param>
        /// <returns>0:長さから算出、1:係数から算出</returns>
        private int getCalTetsuUkeTgtKashoCheck(eTEKIN_NM eTknNmId) {
            // The default of 0 means counting from length. Only a UKE_TEI_CALC_TYPE of 0 can turn
            // the result into 1.
            int iRet = 0;

            string sTeiX1 = K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(H.TEI_KBN_X_1);
            string sTeiX2 = K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(H.TEI_KBN_X_2);
            string sTeiY1 = K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(H.TEI_KBN_Y_1);
            string sTeiY2 = K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(H.TEI_KBN_Y_2);

            int iTeiX1 = getCalTetsuUkeTeiCheck(sTeiX1);
            int iTeiX2 = getCalTetsuUkeTeiCheck(sTeiX2);
            int iTeiY1 = getCalTetsuUkeTeiCheck(sTeiY1);
            int iTeiY2 = getCalTetsuUkeTeiCheck(sTeiY2);

            // X方向の定着で判定
            if ((sCal.sTtFlg == "X" && eTknNmId == eTEKIN_NM.SU) || (sCal.sTtFlg == "Y" && eTknNmId == eTEKIN_NM.LU)) {
                if (uYukaKijun.UKE_TEI_CALC_TYPE == 0) {
                    // Both ends anchored, or an "X" end paired with an anchored or "X" end, gives
                    // 0. A blank end paired with an anchored, blank or "X" end gives 1. For
                    // example, X1 "2" with X2 "" gives 1. Any pair not listed keeps 0.
                    if (iTeiX1 == 1 && iTeiX2 == 1) {
                        iRet = 0;
                    } else if (iTeiX1 == 1 && sTeiX2 == "") {
                        iRet = 1;
                    } else if (iTeiX2 == 1 && sTeiX1 == "") {
                        iRet = 1;
                    } else if (sTeiX1 == "" && sTeiX2 == "") {
                        iRet = 1;
                    } else if (iTeiX1 == 1 && sTeiX2 == "X") {
                        iRet = 0;
                    } else if (sTeiX1 == "X" && iTeiX2 == 1) {
                        iRet = 0;
                    } else if (sTeiX1 == "" && sTeiX2 == "X") {
                        iRet = 1;
                    } else if (sTeiX1 == "X" && sTeiX2 == "") {
                        iRet = 1;
                    } else if (sTeiX1 == "X" && sTeiX2 == "X") {
                        iRet = 0;
                    }
                }
            }

            // Y方向の定着で判定
            if ((sCal.sTtFlg == "X" && eTknNmId == eTEKIN_NM.LU) || (sCal.sTtFlg == "Y" && eTknNmId == eTEKIN_NM.SU)) {
                if (uYukaKijun.UKE_TEI_CALC_TYPE == 0) {
                    // Same decision table as the X side, applied to TEI_KBN_Y_1 and TEI_KBN_Y_2.
                    if (iTeiY1 == 1 && iTeiY2 == 1) {
                        iRet = 0;
                    } else if (iTeiY1 == 1 && sTeiY2 == "") {
                        iRet = 1;
                    } else if (iTeiY2 == 1 && sTeiY1 == "") {
                        iRet = 1;
                    } else if (sTeiY1 == "" && sTeiY2 == "") {
                        iRet = 1;
                    } else if (iTeiY1 == 1 && sTeiY2 == "X") {
                        iRet = 0;
                    } else if (sTeiY1 == "X" && iTeiY2 == 1) {
                        iRet = 0;
                    } else if (sTeiY1 == "" && sTeiY2 == "X") {
                        iRet = 1;
                    } else if (sTeiY1 == "X" && sTeiY2 == "") {
                        iRet = 1;
                    } else if (sTeiY1 == "X" && sTeiY2 == "X") {
                        iRet = 0;
                    }
                }
            }
            return iRet;
        }

        /// <summary>
        /// 受筋の箇所数を算出する
        /// </summary>
        /// <param name="eTknNmId">鉄筋名</param>
        /// <param name="dUchiSunpo">内寸法</param>
        /// <param name="iRenzoku">連数</param>
        /// <param name="uKeisan">計算結果</param>
        /// <returns>箇所数</returns>
        private decimal getCalTetsuUkeTgtKasho(eTEKIN_NM eTknNmId, decimal dUchiSunpo, int iRenzoku, UdtKeisan uKeisan) {
            // Stays 0 when no branch applies, for example method 0 with a part code other than 2
            // or 9.
            decimal dKasho = 0;

            int iConfKeisu1 = tsusoku.TEKIN_TGT_CONF_KEISU_1 ?? 0;
            decimal dConfKeisu2 = tsusoku.TEKIN_TGT_CONF_KEISU_2 ?? 0;
            decimal dConfKeisu4 = tsusoku.TEKIN_TGT_CONF_KEISU_4 ?? 0;
            int iSlabUkeKei = uYukaKijun.SLAB_UKE_KEI ?? 0;
            int iSobanUkeKei = uYukaKijun.SOBAN_UKE_KEI ?? 0;

            switch (getCalTetsuUkeTgtKashoCheck(eTknNmId)) {
                case 0:
                    // 鉄筋長さから算出
                    if (sCal.iLstBuiCd == 2 || sCal.iLstBuiCd == 9) {
                        int iUkeKei = sCal.iLstBuiCd == 2 ? iSobanUkeKei : iSlabUkeKei;
                        // The part's receiving-bar diameter picks the divisor: at or below
                        // TEKIN_TGT_CONF_KEISU_1 it uses coefficient 2, above it coefficient 4.
                        // With a threshold of 13, diameter 10 uses coefficient 2.
                        decimal dConfKeisu = iUkeKei <= iConfKeisu1 ? dConfKeisu2 : dConfKeisu4;

                        if (dConfKeisu != 0) {
                            // The bar length plus anchorage length is divided by the coefficient,
                            // then passed to M_Round with 0 and 2; for example (4.5+0.5)/2.0 = 2.5
                            // before rounding. A zero coefficient leaves 0 and avoids a decimal
                            // divide-by-zero exception.
                            dKasho = ((uKeisan.TEKIN_LEN ?? 0) + (uKeisan.TEI_LEN ?? 0)) / dConfKeisu;
                            dKasho = K_RC_COMMON_LIB.Utility.CommonUtility.M_Round(dKasho, 0, 2);
                        }
                    }
                    break;

                case 1:
                    // 係数から算出
                    if (sCal.iLstBuiCd == 9) {
                        // Part 9 uses the slab coefficients. With K2 zero the count is K1 times
                        // iRenzoku. Otherwise it is (M_Round(size/K2)*K3+K1)*iRenzoku; for example
                        // size 3.0, K2 1, K3 1, K1 1 and iRenzoku 2 give (3+1)*2 = 8 when rounding
                        // leaves 3.
                        decimal dSlabKeisu1 = uYukaKijun.SLAB_TGT_KEISU_1 ?? 0;
                        decimal dSlabKeisu2 = uYukaKijun.SLAB_TGT_KEISU_2 ?? 0;
                        decimal dSlabKeisu3 = uYukaKijun.SLAB_TGT_KEISU_3 ?? 0;

                        if (dSlabKeisu2 == 0) {
                            dKasho = dSlabKeisu1 * iRenzoku;
                        } else {
                            dKasho = K_RC_COMMON_LIB.Utility.CommonUtility.M_Round(dUchiSunpo / dSlabKeisu2, 0, 2) * dSlabKeisu3 + dSlabKeisu1;
                            dKasho *= iRenzoku;
                        }
                    } else {
                        // Every part code other than 9, not only 2, falls through to the SOBAN
                        // coefficients.
                        decimal dSobanKeisu1 = uYukaKijun.SOBAN_TGT_KEISU_1 ?? 0;
                        decimal dSobanKeisu2 = uYukaKijun.SOBAN_TGT_KEISU_2 ?? 0;
                        decimal dSobanKeisu3 = uYukaKijun.SOBAN_TGT_KEISU_3 ?? 0;
                        decimal dSobanKeisu4 = uYukaKijun.SOBAN_TGT_KEISU_4 ?? 0;
                        decimal dSobanKeisu5 = uYukaKijun.SOBAN_TGT_KEISU_5 ?? 0;

                        if (dSobanKeisu2 == 0) {
                            dKasho = dSobanKeisu1 * iRenzoku;
                        } else {
                            dKasho = K_RC_COMMON_LIB.Utility.CommonUtility.M_Round(dUchiSunpo / dSobanKeisu2, 0, 2) * dSobanKeisu3 + dSobanKeisu1;
                            dKasho *= iRenzoku;
                        }

                        // 内寸法が基準以上なら最小箇所数を保証
                        if (dSobanKeisu4 <= dUchiSunpo && dSobanKeisu5 > dKasho) {
                            dKasho = dSobanKeisu5;
                        }
                    }
                    break;
            }
            return dKasho;
        }

        /// <summary>
        /// 受筋の設定(たんぺん・長辺)
        /// </summary>
        private void setCalUkekinTC() {
            // The pairing is crossed: SU gets the short-side interior size with the long-side
            // repeat count, and LU gets the long-side size with the short-side count. SU is always
            // set before LU.
            setUkekinSb(eTEKIN_NM.SU, sCal.dUchiTanpen, sCal.iChohenRenzoku);
            setUkekinSb(eTEKIN_NM.LU, sCal.dUchiChohen, sCal.iTanpenRenzoku);
        }
    }
}
