/*
 * Prepares the working values in sCal, uVoidL and uVoidShukinTypeChk for the floor calculation,
 * reading mostly from H, V, Y, P and uKisoKijun. setCalInitDataB fixes the overall sign iSign
 * first, and setCalInitTetsuData, setSlbUchinoriSnpo and setCalVoidLdata then branch on it.
 * setCalInitDataB also derives end margins, direction lengths, four-digit side flags and the
 * handrail codes through setKataShuCode. setCalInitTetsuData uses those margins for join
 * dimensions and wall-adjusted widths. setSlbUchinoriSnpo reads its join totals to order the inner
 * spans into short and long side, and setCalVoidLdata reads those spans to split them into end and
 * lower segments, so the three depend on that order. Side flags are packed as decimal digits: X_1
 * thousands, X_2 hundreds, Y_1 tens, Y_2 ones.
 */
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using System;
using System.Data.SqlClient;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 床集計算用クラス
    /// </summary>
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
        #region メソッド

        #region setCalInitDataB/前側初期値セット

        /// <summary>
        /// 前側初期値セット
        /// </summary>
        private void setCalInitDataB()
        {
            // 全体符号
            if (CommonUtility.IsNullSpace(H.MINUS_SHIJI) == "-")
            {
                // A MINUS_SHIJI of "-" makes the whole calculation negative; later methods only
                // test iSign with > 0, so -1 and 1 are the only values set here.
                this.sCal.iSign = -1;
            }
            else
            {
                // Any MINUS_SHIJI other than "-" counts as positive.
                this.sCal.iSign = 1;
            }

            // 荒筋開始情報変数
            int iK1Koji;

            // When V is present its fields supply the list values and the Y source is skipped;
            // dLstKakarim is then 0 and sLstYukaShuKbn is empty, so the "7" branch further down
            // cannot apply and iRinsetsuYukaUmu just copies iXYTeiShiji.
            if (V != null)  // V付きフラグ
            {
                //P_片手摺CD,P_コンクリ強度CD,P_部位CD,P_集計部位CD,P_床材種CD,P_床板厚
                this.sCal.dLstKakarim = 0;
                this.sCal.sLstKataShu = CommonUtility.IsNullSpace(V.KATASHU_CD).Trim();
                this.sCal.sLstConkyoCd = CommonUtility.IsNullSpace(V.CON_KYODO_CD).Trim();
                // BUI_CD is read with .Value, so a null BUI_CD throws InvalidOperationException,
                // while the shukei code and slab thickness fall back to 0 when null.
                this.sCal.iLstBuiCd = V.BUI_CD.Value;
                this.sCal.iLstShukeiBuiCd = V.SHUKEI_BUI_CD ?? 0;
                this.sCal.sLstYukaShuKbn = "";
                this.sCal.dLstAtsu_Meter = V.SLAB_ATSU_METER ?? 0;
            }
            else
            {
                //カカリ,片手摺CD,コンクリ強度CD,部位CD,集計部位CD,床種別区分,床板厚
                this.sCal.dLstKakarim = Y.KAKARI_METER.Value;
                this.sCal.sLstKataShu = CommonUtility.IsNullSpace(Y.KATASHU_CD).Trim();
                this.sCal.sLstConkyoCd = CommonUtility.IsNullSpace(Y.CON_KYODO_CD);
                // KAKARI_METER and BUI_CD are both read with .Value in this branch, so either
                // being null throws InvalidOperationException; SHUKEI_BUI_CD and ATSU_METER fall
                // back to 0.
                this.sCal.iLstBuiCd = Y.BUI_CD.Value;
                this.sCal.iLstShukeiBuiCd = Y.SHUKEI_BUI_CD ?? 0;
                // This kind code is compared with "7" below to decide how iRinsetsuYukaUmu is
                // built.
                this.sCal.sLstYukaShuKbn = CommonUtility.IsNullSpace(Y.YUKA_SHUBETSU_KBN);
                this.sCal.dLstAtsu_Meter = Y.ATSU_METER ?? 0;
            }

            // 基礎開口設定
            this.sCal.iKashoNot0 = getTekinKasho();

            // 収筋寸法タイプ算出
            if (!this.sCal.bVoidFlg)
            {
                // Each of the four sides gets a type code from getCalMashiType; the type and that
                // side's width then give an upper margin in index 1 and a lower margin in index 2.
                // Y.YUKA_SHUBETSU_KBN is read here whichever source filled the list values, and
                // these calls see the TEI_KBN values before they are normalized further down.
                iK1Koji = getCalMashiType(Y.YUKA_SHUBETSU_KBN,
                    H.RINSETSU_YUKA_SHIJI_X_1,
                    H.TEI_KBN_X_1,
                    H.JOIN_BUI_MOJI_X_1,
                    sCal.sHariS_X1);

                this.sCal.dX1Mashi[1] = getCalSupoPlusUe(iK1Koji, this.sCal.dHarihaba_X1);
                this.sCal.dX1Mashi[2] = getCalSupoPlusSoko(iK1Koji, this.sCal.dHarihaba_X1);

                iK1Koji = getCalMashiType(Y.YUKA_SHUBETSU_KBN,
                     H.RINSETSU_YUKA_SHIJI_X_2,
                     H.TEI_KBN_X_2,
                     H.JOIN_BUI_MOJI_X_2,
                     sCal.sHariS_X2);

                this.sCal.dX2Mashi[1] = getCalSupoPlusUe(iK1Koji, this.sCal.dHarihaba_X2);
                this.sCal.dX2Mashi[2] = getCalSupoPlusSoko(iK1Koji, this.sCal.dHarihaba_X2);

                iK1Koji = getCalMashiType(Y.YUKA_SHUBETSU_KBN,
                    H.RINSETSU_YUKA_SHIJI_Y_1,
                    H.TEI_KBN_Y_1,
                    H.JOIN_BUI_MOJI_Y_1,
                    sCal.sHariS_Y1);

                this.sCal.dY1Mashi[1] = getCalSupoPlusUe(iK1Koji, this.sCal.dHarihaba_Y1);
                this.sCal.dY1Mashi[2] = getCalSupoPlusSoko(iK1Koji, this.sCal.dHarihaba_Y1);

                iK1Koji = getCalMashiType(Y.YUKA_SHUBETSU_KBN,
                     H.RINSETSU_YUKA_SHIJI_Y_2,
                     H.TEI_KBN_Y_2,
                     H.JOIN_BUI_MOJI_Y_2,
                     sCal.sHariS_Y2);

                this.sCal.dY2Mashi[1] = getCalSupoPlusUe(iK1Koji, this.sCal.dHarihaba_Y2);
                this.sCal.dY2Mashi[2] = getCalSupoPlusSoko(iK1Koji, this.sCal.dHarihaba_Y2);

                // Opposite sides add up per index: dX1Mashi[1] = 0.05 and dX2Mashi[1] = 0.10 give
                // dXMashiKei[1] = 0.15.
                this.sCal.dXMashiKei[1] = this.sCal.dX1Mashi[1] + this.sCal.dX2Mashi[1];
                this.sCal.dXMashiKei[2] = this.sCal.dX1Mashi[2] + this.sCal.dX2Mashi[2];
                this.sCal.dYMashiKei[1] = this.sCal.dY1Mashi[1] + this.sCal.dY2Mashi[1];
                this.sCal.dYMashiKei[2] = this.sCal.dY1Mashi[2] + this.sCal.dY2Mashi[2];
            }
            else
            {
                // With bVoidFlg set no margins are added, so the direction lengths below equal the
                // plain inner sizes.
                this.sCal.dXMashiKei[1] = 0;
                this.sCal.dXMashiKei[2] = 0;
                this.sCal.dYMashiKei[1] = 0;
                this.sCal.dYMashiKei[2] = 0;
            }

            // Only a positive sign extends the inner sizes by the margin totals:
            // UCHI_SUNPO_X_METER 4.0 with dXMashiKei[1] 0.15 gives dXDirection[1] = 4.15. A null
            // UCHI_SUNPO value throws here through .Value.
            if (this.sCal.iSign > 0)
            {
                this.sCal.dXDirection[1] = H.UCHI_SUNPO_X_METER.Value + this.sCal.dXMashiKei[1];
                this.sCal.dXDirection[2] = H.UCHI_SUNPO_X_METER.Value + this.sCal.dXMashiKei[2];
                this.sCal.dYDirection[1] = H.UCHI_SUNPO_Y_METER.Value + this.sCal.dYMashiKei[1];
                this.sCal.dYDirection[2] = H.UCHI_SUNPO_Y_METER.Value + this.sCal.dYMashiKei[2];
            }
            else
            {
                // A negative sign uses the bare inner size for both indexes and ignores the
                // margins.
                this.sCal.dXDirection[1] = H.UCHI_SUNPO_X_METER.Value;
                this.sCal.dXDirection[2] = H.UCHI_SUNPO_X_METER.Value;
                this.sCal.dYDirection[1] = H.UCHI_SUNPO_Y_METER.Value;
                this.sCal.dYDirection[2] = H.UCHI_SUNPO_Y_METER.Value;
            }

            // The TEI_KBN fields of H are overwritten with their IsNullSpace form, so
            // getCalGenConLen below and any reader after this point, such as getCalVoidKaikoShiji
            // and setSlbUchinoriSnpo, get the normalized values.
            H.TEI_KBN_X_1 = CommonUtility.IsNullSpace(H.TEI_KBN_X_1);
            H.TEI_KBN_Y_1 = CommonUtility.IsNullSpace(H.TEI_KBN_Y_1);
            H.TEI_KBN_X_2 = CommonUtility.IsNullSpace(H.TEI_KBN_X_2);
            H.TEI_KBN_Y_2 = CommonUtility.IsNullSpace(H.TEI_KBN_Y_2);

            // 収筋寸法取得
            if (!this.sCal.bVoidFlg)
            {
                // Each side's length comes from getCalGenConLen with the same side inputs used for
                // its margin type plus the side width; void rooms get 0 for all four.
                this.sCal.dX1GenCon = getCalGenConLen(
                    H.RINSETSU_YUKA_SHIJI_X_1,
                    H.TEI_KBN_X_1,
                    H.JOIN_BUI_MOJI_X_1,
                    sCal.sHariS_X1,
                    sCal.dHarihaba_X1);

                this.sCal.dY1GenCon = getCalGenConLen(
                    H.RINSETSU_YUKA_SHIJI_Y_1,
                    H.TEI_KBN_Y_1,
                    H.JOIN_BUI_MOJI_Y_1,
                    sCal.sHariS_Y1,
                    sCal.dHarihaba_Y1);

                this.sCal.dX2GenCon = getCalGenConLen(
                    H.RINSETSU_YUKA_SHIJI_X_2,
                    H.TEI_KBN_X_2,
                    H.JOIN_BUI_MOJI_X_2,
                    sCal.sHariS_X2,
                    sCal.dHarihaba_X2);

                this.sCal.dY2GenCon = getCalGenConLen(
                    H.RINSETSU_YUKA_SHIJI_Y_2,
                    H.TEI_KBN_Y_2,
                    H.JOIN_BUI_MOJI_Y_2,
                    sCal.sHariS_Y2,
                    sCal.dHarihaba_Y2);
            }
            else
            {
                this.sCal.dX1GenCon = 0;
                this.sCal.dX2GenCon = 0;
                this.sCal.dY1GenCon = 0;
                this.sCal.dY2GenCon = 0;
            }

            // Each side whose TEI_KBN is "X" sets its digit: with X_1 and Y_2 at "X" and the
            // others not, the value is 1000 + 1 = 1001.
            this.sCal.iXYTeiShiji = 0;
            if (CommonUtility.IsNullSpace(H.TEI_KBN_X_1) == "X")
            {
                this.sCal.iXYTeiShiji += 1000;
            }

            if (CommonUtility.IsNullSpace(H.TEI_KBN_X_2) == "X")
            {
                this.sCal.iXYTeiShiji += 100;
            }

            if (CommonUtility.IsNullSpace(H.TEI_KBN_Y_1) == "X")
            {
                this.sCal.iXYTeiShiji += 10;
            }

            if (CommonUtility.IsNullSpace(H.TEI_KBN_Y_2) == "X")
            {
                this.sCal.iXYTeiShiji += 1;
            }

            // 付加指示設定
            this.sCal.iRinsetsuYukaUmu = 0;

            // For list kind "7" each digit instead marks a side whose RINSETSU_YUKA_SHIJI is
            // anything but "1"; with only X_2 at "1", the result is 1000 + 10 + 1 = 1011.
            if (this.sCal.sLstYukaShuKbn == "7")
            {
                if (CommonUtility.IsNullSpace(H.RINSETSU_YUKA_SHIJI_X_1) != "1")
                {
                    this.sCal.iRinsetsuYukaUmu += 1000;
                }

                if (CommonUtility.IsNullSpace(H.RINSETSU_YUKA_SHIJI_X_2) != "1")
                {
                    this.sCal.iRinsetsuYukaUmu += 100;
                }

                if (CommonUtility.IsNullSpace(H.RINSETSU_YUKA_SHIJI_Y_1) != "1")
                {
                    this.sCal.iRinsetsuYukaUmu += 10;
                }

                if (CommonUtility.IsNullSpace(H.RINSETSU_YUKA_SHIJI_Y_2) != "1")
                {
                    this.sCal.iRinsetsuYukaUmu += 1;
                }
            }
            else
            {
                // For every other kind the adjacency digits are exactly the "X" digits computed
                // above.
                this.sCal.iRinsetsuYukaUmu = this.sCal.iXYTeiShiji;
            }

            // Must follow the list-value assignments, because setKataShuCode falls back to
            // sLstKataShu. The ratio after it divides the two uKisoKijun coefficients as decimals,
            // so 3 and 100 give 0.03; a zero second coefficient throws DivideByZeroException and a
            // null one throws through .Value.
            setKataShuCode();

            // 基準勾配設定
            this.sCal.dKijyunKobai = (decimal)this.uKisoKijun.KOBAI_WAKU_CONF_KEISU_1.Value /
                                     (decimal)this.uKisoKijun.KOBAI_WAKU_CONF_KEISU_2.Value;
        }

        #endregion

        #region setCalInitTetsuData/鉄筋計算で使用する変数の初期化

        /// <summary>
        /// 鉄筋計算で使用する変数の初期化
        /// </summary>
        private void setCalInitTetsuData()
        {
            // On a positive sign the four join dimensions come from getCal_T_Sunpou, using each
            // side's TEI_KBN, join text, join size and width, and are summed per axis for
            // setSlbUchinoriSnpo. On a negative sign only iXAreaflg is set and the join fields
            // keep whatever they held.
            if (this.sCal.iSign > 0)
            {
                //目地位置探し
                // X
                this.sCal.dJoinSunpoX1 = getCal_T_Sunpou(this.H.TEI_KBN_X_1, this.H.JOIN_BUI_MOJI_X_1, this.H.JOIN_SUNPO_X_1_METER, this.sCal.dHarihaba_X1);
                this.sCal.dJoinSunpoX2 = getCal_T_Sunpou(this.H.TEI_KBN_X_2, this.H.JOIN_BUI_MOJI_X_2, this.H.JOIN_SUNPO_X_2_METER, this.sCal.dHarihaba_X2);
                // Y
                this.sCal.dJoinSunpoY1 = getCal_T_Sunpou(this.H.TEI_KBN_Y_1, this.H.JOIN_BUI_MOJI_Y_1, this.H.JOIN_SUNPO_Y_1_METER, this.sCal.dHarihaba_Y1);
                this.sCal.dJoinSunpoY2 = getCal_T_Sunpou(this.H.TEI_KBN_Y_2, this.H.JOIN_BUI_MOJI_Y_2, this.H.JOIN_SUNPO_Y_2_METER, this.sCal.dHarihaba_Y2);


                // Example: dJoinSunpoX1 0.1 and dJoinSunpoX2 0.2 give dXJoinSunpoGokei 0.3.
                this.sCal.dXJoinSunpoGokei = this.sCal.dJoinSunpoX1 + this.sCal.dJoinSunpoX2;
                this.sCal.dYJoinSunpoGokei = this.sCal.dJoinSunpoY1 + this.sCal.dJoinSunpoY2;
            }
            else
            {
                // iXAreaflg takes the code that getCalVoidKaikoShiji looks up from the TEI_KBN
                // digits.
                this.sCal.iXAreaflg = this.getCalVoidKaikoShiji();
            }

            // 壁厚設定 [0省略時] = WPH,[1] = WMH
            if (this.sCal.iSign > 0)
            {
                // Non-void rooms use the inner size plus the upper margin total from
                // setCalInitDataB, less both join thicknesses, with null thicknesses counted as 0:
                // 4.0 + 0.15 - 0.05 - 0.05 = 4.05.
                if (!this.sCal.bVoidFlg)
                {
                    this.sCal.dWM_CalW = this.H.UCHI_SUNPO_X_METER.Value
                              + this.sCal.dXMashiKei[1]
                              - (this.H.JOIN_MASHI_ATSU_X_1_METER ?? 0)
                              - (this.H.JOIN_MASHI_ATSU_X_2_METER ?? 0);
                    this.sCal.dWM_CalL = this.H.UCHI_SUNPO_Y_METER.Value
                              + this.sCal.dYMashiKei[1]
                              - (this.H.JOIN_MASHI_ATSU_Y_1_METER ?? 0)
                              - (this.H.JOIN_MASHI_ATSU_Y_2_METER ?? 0);
                }
                else
                {
                    // Void rooms subtract the join thicknesses from the bare inner size, with no
                    // margins.
                    this.sCal.dWM_CalW = this.H.UCHI_SUNPO_X_METER.Value
                              - (this.H.JOIN_MASHI_ATSU_X_1_METER ?? 0)
                              - (this.H.JOIN_MASHI_ATSU_X_2_METER ?? 0);
                    this.sCal.dWM_CalL = this.H.UCHI_SUNPO_Y_METER.Value
                              - (this.H.JOIN_MASHI_ATSU_Y_1_METER ?? 0)
                              - (this.H.JOIN_MASHI_ATSU_Y_2_METER ?? 0);
                }
            }
            else
            {
                // ベースコンクリート鉄筋設定およびＤＧＣ面取部鉄筋設定
                // 面取のみの部屋もＷ，Ｌ＝内法スパンで算出しているのでここで補正
                if ((this.H.UCHI_SUNPO_X_METER * this.H.UCHI_SUNPO_Y_METER) > tsusoku.GEN_CON_KEISU)
                {
                    // The product above uses lifted nullable arithmetic, so a null UCHI_SUNPO
                    // makes the comparison false. Only when the area exceeds tsusoku.GEN_CON_KEISU
                    // are W and L reset to the inner spans; otherwise they keep their earlier
                    // values.
                    this.sCal.dWM_CalW = this.H.UCHI_SUNPO_X_METER.Value;
                    this.sCal.dWM_CalL = this.H.UCHI_SUNPO_Y_METER.Value;
                }
            }
        }

        #endregion

        #region 目地情報補正

        /// <summary>
        /// 目地情報取得
        /// </summary>
        /// <returns></returns>
        private int getCalVoidKaikoShiji()
        {
            // Any combined value not listed in the switch, for example 11, 1100 or 1111, leaves
            // this at 0 and 0 is returned.
            int iKaiko = 0;
            int iXY = 0;

            // X_1 counts in thousands, X_2 in hundreds, Y_1 in tens and Y_2 in ones, like
            // iXYTeiShiji, but each digit is the value's integer conversion rather than a test for
            // "X".
            iXY = CommonUtility.ConvStrToInt(this.H.TEI_KBN_X_1, 0) * 1000;
            iXY += CommonUtility.ConvStrToInt(this.H.TEI_KBN_X_2, 0) * 100;
            iXY += CommonUtility.ConvStrToInt(this.H.TEI_KBN_Y_1, 0) * 10;
            iXY += CommonUtility.ConvStrToInt(this.H.TEI_KBN_Y_2, 0);

            // Trace: X_1 converting to 1 and the rest to 0 gives 1000, which maps to 2; X_1 and
            // Y_1 both converting to 1 give 1010, which maps to 1.
            switch (iXY)
            {
                case 0: iKaiko = 5; break;
                case 1: iKaiko = 6; break;
                case 101: iKaiko = 9; break;
                case 10: iKaiko = 4; break;
                case 100: iKaiko = 8; break;
                case 110: iKaiko = 7; break;
                case 1000: iKaiko = 2; break;
                case 1001: iKaiko = 3; break;
                case 1010: iKaiko = 1; break;
            }

            return iKaiko;
        }

        #endregion

        #region V付き荒筋情報補正

        /// <summary>
        /// 床壁荒筋情報補正(V付きデータ)
        /// </summary>
        private void setCalVoidLdata()
        {
            // 構造体初期化
            this.uVoidL = new typeCalVoidL();
            // uVoidL is replaced by a fresh instance on each call, so nothing carries over. Index
            // 0 of each array holds the front side and index 1 the back side. dUchiTanpen and
            // dUchiChohen are read from sCal, so setSlbUchinoriSnpo must have stored them first.
            this.uVoidL.init();

            // 全体符号が＋の場合は計算を実行
            if (this.sCal.iSign > 0)
            {
                // 【前側】
                // X 種類 : 上段
                this.uVoidL.dL1[0] = this.getCalVoidTanbuSunpoConv(this.V.L1_UWA_TAN_SUNPO);
                // The short-side end lengths dL1 and dL2 and the long-side ones dL3 and dL4 are
                // converted from the V strings by getCalVoidTanbuSunpoConv.
                this.uVoidL.dL2[0] = this.getCalVoidTanbuSunpoConv(this.V.L2_UWA_TAN_SUNPO);
                // X 種類 : 上段チャンネル
                this.uVoidL.dL3[0] = this.getCalVoidTanbuSunpoConv(this.V.L3_UWA_TAN_SUNPO);
                this.uVoidL.dL4[0] = this.getCalVoidTanbuSunpoConv(this.V.L4_UWA_TAN_SUNPO);

                // X 種類 : 上段が内法より大きかったらサポート１/４
                if(this.uVoidL.dL1[0] + this.uVoidL.dL2[0] >= this.sCal.dUchiTanpen)
                {
                    // When the two end lengths reach or pass the short inner span, both take the
                    // single converted value of "S/4" and so become equal. The lower length dL5 is
                    // then the span minus both ends: span 3.0 with ends 1.0 and 0.8 leaves 1.2.
                    this.uVoidL.dL1[0] = this.getCalVoidTanbuSunpoConv("S/4");
                    this.uVoidL.dL2[0] = this.uVoidL.dL1[0];
                }
                // Y 種類 : 上段チャンネルが内法より大きかったらサポート１/４
                if (this.uVoidL.dL3[0] + this.uVoidL.dL4[0] >= this.sCal.dUchiChohen)
                {
                    // Same check against the long inner span dUchiChohen for dL3 and dL4, after
                    // which dL6 is the long span minus both ends.
                    this.uVoidL.dL3[0] = this.getCalVoidTanbuSunpoConv("S/4");
                    this.uVoidL.dL4[0] = this.uVoidL.dL3[0];
                }
                
                // X 設置 : 下段
                this.uVoidL.dL5[0] = this.sCal.dUchiTanpen - this.uVoidL.dL1[0] - this.uVoidL.dL2[0];
                // Y 設置 : 下段チャンネル
                this.uVoidL.dL6[0] = this.sCal.dUchiChohen - this.uVoidL.dL3[0] - this.uVoidL.dL4[0];

                // 【後側】
                // X 種類 : 上段
                this.uVoidL.dL1[1] = this.getCalVoidTanbuSunpoConv(this.V.L1_SHITA_TAN_SUNPO);
                // The back side repeats the same steps on the SHITA strings and stores into index
                // 1.
                this.uVoidL.dL2[1] = this.getCalVoidTanbuSunpoConv(this.V.L2_SHITA_TAN_SUNPO);
                // X 種類 : 上段チャンネル
                this.uVoidL.dL3[1] = this.getCalVoidTanbuSunpoConv(this.V.L3_SHITA_TAN_SUNPO);
                this.uVoidL.dL4[1] = this.getCalVoidTanbuSunpoConv(this.V.L4_SHITA_TAN_SUNPO);

                // X 種類 : 上段が内法より大きかったらサポート１/４
                if (this.uVoidL.dL1[1] + this.uVoidL.dL2[1] >= this.sCal.dUchiTanpen)
                {
                    this.uVoidL.dL1[1] = this.getCalVoidTanbuSunpoConv("S/4");
                    this.uVoidL.dL2[1] = this.uVoidL.dL1[1];
                }
                // Y 種類 : 上段チャンネルが内法より大きかったらサポート１/４
                if (this.uVoidL.dL3[1] + this.uVoidL.dL4[1] >= this.sCal.dUchiChohen)
                {
                    this.uVoidL.dL3[1] = this.getCalVoidTanbuSunpoConv("S/4");
                    this.uVoidL.dL4[1] = this.uVoidL.dL3[1];
                }

                // X 設置 : 下段
                this.uVoidL.dL5[1] = this.sCal.dUchiTanpen - this.uVoidL.dL1[1] - this.uVoidL.dL2[1];
                // Y 設置 : 下段チャンネル
                this.uVoidL.dL6[1] = this.sCal.dUchiChohen - this.uVoidL.dL3[1] - this.uVoidL.dL4[1];
            }
            else
            {
                // With a non-positive sign nothing is split: every short-side entry is dUchiTanpen
                // and every long-side entry is dUchiChohen, front and back.
                this.uVoidL.dL1[0] = this.sCal.dUchiTanpen;
                this.uVoidL.dL2[0] = this.sCal.dUchiTanpen;
                this.uVoidL.dL3[0] = this.sCal.dUchiChohen;
                this.uVoidL.dL4[0] = this.sCal.dUchiChohen;
                this.uVoidL.dL5[0] = this.sCal.dUchiTanpen;
                this.uVoidL.dL6[0] = this.sCal.dUchiChohen;

                this.uVoidL.dL1[1] = this.sCal.dUchiTanpen;
                this.uVoidL.dL2[1] = this.sCal.dUchiTanpen;
                this.uVoidL.dL3[1] = this.sCal.dUchiChohen;
                this.uVoidL.dL4[1] = this.sCal.dUchiChohen;
                this.uVoidL.dL5[1] = this.sCal.dUchiTanpen;
                this.uVoidL.dL6[1] = this.sCal.dUchiChohen;
            }
        }

        #endregion

        #region V付きで使用する構造体データ(収筋)

        /// <summary>
        /// V付きで使用する構造体データ(収筋)
        /// </summary>
        private void setCalInitVoidCheckData()
        {
            // The three tables feed columns 0, 1 and 2 of uVoidShukinTypeChk; in each table row
            // the first value goes to iK and the second to iABC. Row 4, for example, gets (1,0),
            // (0,1) and (0,2).
            int[,] iNowK = new int[8, 2] 
            { {0,0},{0,0},{0,0},{0,0},
              {1,0},{1,0},{1,0},{1,0}
            };
            int[,] iNowAbc = new int[8, 2] 
            { {0,1},{0,1},{1,1},{1,1},
              {0,1},{0,1},{1,1},{1,1}
            };
            int[,] iNowType = new int[8, 2] 
            { {0,2},{1,2},{0,2},{1,2},
              {0,2},{1,2},{0,2},{1,2}
            };
            // The bound 7 covers the eight rows of each table, so uVoidShukinTypeChk must accept
            // row indexes 0 to 7 and column indexes 0 to 2.
            for (int i1 = 0; i1 <= 7; i1++)
            {
                this.uVoidShukinTypeChk[i1, 0].iK = iNowK[i1, 0];
                this.uVoidShukinTypeChk[i1, 0].iABC = iNowK[i1, 1];
                this.uVoidShukinTypeChk[i1, 1].iK = iNowAbc[i1, 0];
                this.uVoidShukinTypeChk[i1, 1].iABC = iNowAbc[i1, 1];
                this.uVoidShukinTypeChk[i1, 2].iK = iNowType[i1, 0];
                this.uVoidShukinTypeChk[i1, 2].iABC = iNowType[i1, 1];
            }

        }

        #endregion

        #region 予約材片刷毛

        /// <summary>
        /// 床材種別・片手摺コードのセット処理
        /// </summary>
        private void setKataShuCode()
        {
            // ------------------------------
            // 下
            // ------------------------------
            if (CommonUtility.IsNullSpace(this.P.KATASHU_CD_SOKO) != "")
            {
                // 片手摺CD_下側がNullでなければ
                this.sCal.sKataShuSoko = this.P.KATASHU_CD_SOKO.Trim();
            }
            else
            {
                // Nullの場合
                this.sCal.sKataShuSoko = this.sCal.sLstKataShu;
            }

            // ------------------------------
            // 上
            // ------------------------------
            if (CommonUtility.IsNullSpace(this.P.KATASHU_CD_UE) != "")
            {
                // 片手摺CD_上側がNullでなければ
                this.sCal.sKataShuUe = this.P.KATASHU_CD_UE.Trim();
            }
            else
            {
                // Nullの場合
                this.sCal.sKataShuUe = "0";
            }

            // ------------------------------
            // 側
            // ------------------------------
            if (CommonUtility.IsNullSpace(this.P.KATASHU_CD_SOKUMEN) != "")
            {
                // The soko and ue codes above take P's trimmed value when present, falling back to
                // sLstKataShu and to "0" respectively; the side code here takes P's value
                // unchanged when present.
                this.sCal.sKataShuSokumen = this.P.KATASHU_CD_SOKUMEN;
            }
            else if (CommonUtility.IsNullSpace(this.sCal.sLstKataShu) == "0")
            {
                // Without a P side code, a list code of "0" is replaced by "1".
                this.sCal.sKataShuSokumen = "1";
            }
            else
            {
                // Any other list code is used directly as the side code.
                this.sCal.sKataShuSokumen = this.sCal.sLstKataShu;
            }
        }

        #endregion

        #region スラブ高内法寸法設定

        /// <summary>
        /// スラブ高内法寸法設定
        /// </summary>
        private void setSlbUchinoriSnpo()
        {
            // X内法寸法
            decimal dTanpen = this.H.UCHI_SUNPO_X_METER ?? 0;
            // Y内法寸法
            decimal dChohen = this.H.UCHI_SUNPO_Y_METER ?? 0;

            // 全体符号が＋の場合は計算を実行
            if (this.sCal.iSign > 0)
            {
                // XがY以下ならそのまま
                if (dTanpen <= dChohen)
                {
                    // Positive sign: the smaller inner size becomes the short side and the larger
                    // the long side, so X 4.0 and Y 6.0 keep X as short. The shin lengths add the
                    // join totals stored by setCalInitTetsuData, and null inner sizes count as 0.
                    this.sCal.dUchiTanpen = dTanpen;
                    this.sCal.dUchiChohen = dChohen;
                    this.sCal.dShinTanpen = this.sCal.dUchiTanpen + this.sCal.dXJoinSunpoGokei;
                    this.sCal.dShinChohen = this.sCal.dUchiChohen + this.sCal.dYJoinSunpoGokei;
                    this.sCal.sTgtshijiTanpen = this.H.TGT_SHIJI_X;
                    this.sCal.sTgtshijiChohen = this.H.TGT_SHIJI_Y;

                    // A side gets join count 2 when either of its TEI_KBN values is empty after
                    // IsNullSpace, and 1 when both are filled.
                    if (CommonUtility.IsNullSpace(this.H.TEI_KBN_X_1) == "" ||
                        CommonUtility.IsNullSpace(this.H.TEI_KBN_X_2) == "")
                    {
                        this.sCal.iJoinTanpen = 2;
                    }
                    else
                    {
                        this.sCal.iJoinTanpen = 1;
                    }

                    if (CommonUtility.IsNullSpace(this.H.TEI_KBN_Y_1) == "" ||
                        CommonUtility.IsNullSpace(this.H.TEI_KBN_Y_2) == "")
                    {
                        this.sCal.iJoinChohen = 2;
                    }
                    else
                    {
                        this.sCal.iJoinChohen = 1;
                    }

                    // sGtFlg records which axis was short, and a later negative-sign call reuses
                    // it to keep the same orientation.
                    this.sGtFlg = "X";
                    this.sCal.sTtFlg = "X";
                }
                else
                {
                    // When X is larger the axes swap: X 7.0 and Y 5.0 make Y the short side, and
                    // the Y join total and Y TEI_KBN values go with it.
                    this.sCal.dUchiTanpen = dChohen;
                    this.sCal.dUchiChohen = dTanpen;
                    this.sCal.dShinTanpen = this.sCal.dUchiTanpen + this.sCal.dYJoinSunpoGokei;
                    this.sCal.dShinChohen = this.sCal.dUchiChohen + this.sCal.dXJoinSunpoGokei;
                    this.sCal.sTgtshijiTanpen = this.H.TGT_SHIJI_Y;
                    this.sCal.sTgtshijiChohen = this.H.TGT_SHIJI_X;
                    
                    if (CommonUtility.IsNullSpace(this.H.TEI_KBN_Y_1) == "" ||
                        CommonUtility.IsNullSpace(this.H.TEI_KBN_Y_2) == "")
                    {
                        this.sCal.iJoinTanpen = 2;
                    }
                    else
                    {
                        this.sCal.iJoinTanpen = 1;
                    }

                    if (CommonUtility.IsNullSpace(this.H.TEI_KBN_X_1) == "" ||
                        CommonUtility.IsNullSpace(this.H.TEI_KBN_X_2) == "")
                    {
                        this.sCal.iJoinChohen = 2;
                    }
                    else
                    {
                        this.sCal.iJoinChohen = 1;
                    }

                    this.sGtFlg = "Y";
                    this.sCal.sTtFlg = "Y";
                }
            }
            else
            {
                // A negative sign adds no join totals; the orientation comes from sGtFlg as left
                // by an earlier positive-sign call, even if the other axis is now larger. An
                // sGtFlg other than "X", "Y" or empty matches no case and leaves the span fields
                // unchanged.
                switch (CommonUtility.IsNullSpace(this.sGtFlg))
                {
                    // 前工程で寄りを決めてるのに反対側が大きい時はそのまま
                    case "X":
                        this.sCal.dUchiTanpen = dTanpen;
                        this.sCal.dUchiChohen = dChohen;
                        this.sCal.dShinTanpen = this.sCal.dUchiTanpen;
                        this.sCal.dShinChohen = this.sCal.dUchiChohen;
                        this.sCal.sTgtshijiTanpen = this.H.TGT_SHIJI_X;
                        this.sCal.sTgtshijiChohen = this.H.TGT_SHIJI_Y;
                        // Join counts are only recalculated for non-void rooms; void rooms keep
                        // their earlier iJoinTanpen and iJoinChohen but still get sTtFlg.
                        if (!this.sCal.bVoidFlg)
                        {
                            if (CommonUtility.IsNullSpace(this.H.TEI_KBN_X_1) == "" ||
                                CommonUtility.IsNullSpace(this.H.TEI_KBN_X_2) == "")
                            {
                                this.sCal.iJoinTanpen = 2;
                            }
                            else
                            {
                                this.sCal.iJoinTanpen = 1;
                            }

                            if (CommonUtility.IsNullSpace(this.H.TEI_KBN_Y_1) == "" ||
                                CommonUtility.IsNullSpace(this.H.TEI_KBN_Y_2) == "")
                            {
                                this.sCal.iJoinChohen = 2;
                            }
                            else
                            {
                                this.sCal.iJoinChohen = 1;
                            }
                            this.sCal.sTtFlg = "X";
                        }
                        else
                        {
                            this.sCal.sTtFlg = "X";
                        }
                        break;

                    case "Y":
                        // 前工程で寄りを決めてるのに反対側が大きい時はそのまま
                        this.sCal.dUchiTanpen = this.H.UCHI_SUNPO_Y_METER.Value;
                        // This branch reads the inner sizes with .Value instead of the 0-defaulted
                        // locals, so a null size throws here.
                        this.sCal.dUchiChohen = this.H.UCHI_SUNPO_X_METER.Value;
                        this.sCal.dShinTanpen = this.sCal.dUchiTanpen;
                        this.sCal.dShinChohen = this.sCal.dUchiChohen;
                        this.sCal.sTgtshijiTanpen = this.H.TGT_SHIJI_Y;
                        this.sCal.sTgtshijiChohen = this.H.TGT_SHIJI_X;

                        if (!this.sCal.bVoidFlg)
                        {
                            if (CommonUtility.IsNullSpace(this.H.TEI_KBN_Y_1) == "" ||
                                CommonUtility.IsNullSpace(this.H.TEI_KBN_Y_2) == "")
                            {
                                this.sCal.iJoinTanpen = 2;
                            }
                            else
                            {
                                this.sCal.iJoinTanpen = 1;
                            }

                            if (CommonUtility.IsNullSpace(this.H.TEI_KBN_X_1) == "" ||
                                CommonUtility.IsNullSpace(this.H.TEI_KBN_X_2) == "")
                            {
                                this.sCal.iJoinChohen = 2;
                            }
                            else
                            {
                                this.sCal.iJoinChohen = 1;
                            }
                            this.sCal.sTtFlg = "Y";
                        }
                        else
                        {
                            this.sCal.sTtFlg = "Y";
                        }
                        break;

                    // 指定なしは通常通り
                    case "":
                        // With no earlier orientation the choice is made by size, as in the
                        // positive branch but without join totals; sGtFlg itself is not set on
                        // this path.
                        if (dTanpen <= dChohen)
                        {
                            this.sCal.dUchiTanpen = dTanpen;
                            this.sCal.dUchiChohen = dChohen;
                            this.sCal.dShinTanpen = this.sCal.dUchiTanpen;
                            this.sCal.dShinChohen = this.sCal.dUchiChohen;
                            this.sCal.sTgtshijiTanpen = this.H.TGT_SHIJI_X;
                            this.sCal.sTgtshijiChohen = this.H.TGT_SHIJI_Y;

                            if (!this.sCal.bVoidFlg)
                            {
                                if (CommonUtility.IsNullSpace(this.H.TEI_KBN_X_1) == "" ||
                                    CommonUtility.IsNullSpace(this.H.TEI_KBN_X_2) == "")
                                {
                                    this.sCal.iJoinTanpen = 2;
                                }
                                else
                                {
                                    this.sCal.iJoinTanpen = 1;
                                }

                                if (CommonUtility.IsNullSpace(this.H.TEI_KBN_Y_1) == "" ||
                                    CommonUtility.IsNullSpace(this.H.TEI_KBN_Y_2) == "")
                                {
                                    this.sCal.iJoinChohen = 2;
                                }
                                else
                                {
                                    this.sCal.iJoinChohen = 1;
                                }
                                this.sCal.sTtFlg = "X";
                            }
                            else
                            {
                                this.sCal.sTtFlg = "X";
                            }
                        }
                        else
                        {
                            this.sCal.dUchiTanpen = dChohen;
                            this.sCal.dUchiChohen = dTanpen;
                            this.sCal.dShinTanpen = this.sCal.dUchiTanpen;
                            this.sCal.dShinChohen = this.sCal.dUchiChohen;
                            this.sCal.sTgtshijiTanpen = this.H.TGT_SHIJI_Y;
                            this.sCal.sTgtshijiChohen = this.H.TGT_SHIJI_X;

                            if (!this.sCal.bVoidFlg)
                            {
                                if (CommonUtility.IsNullSpace(this.H.TEI_KBN_Y_1) == "" ||
                                    CommonUtility.IsNullSpace(this.H.TEI_KBN_Y_2) == "")
                                {
                                    this.sCal.iJoinTanpen = 2;
                                }
                                else
                                {
                                    this.sCal.iJoinTanpen = 1;
                                }

                                if (CommonUtility.IsNullSpace(this.H.TEI_KBN_X_1) == "" ||
                                    CommonUtility.IsNullSpace(this.H.TEI_KBN_X_2) == "")
                                {
                                    this.sCal.iJoinChohen = 2;
                                }
                                else
                                {
                                    this.sCal.iJoinChohen = 1;
                                }
                                this.sCal.sTtFlg = "Y";
                            }
                            else
                            {
                                this.sCal.sTtFlg = "Y";
                            }
                        }
                        break; 
                }
            }

            // The area is rounded by MRnd20 from the ordered spans, so 4.0 by 6.0 passes 24.0.
            // Both continuation counters restart at 1 on every call, whatever branch ran.
            this.sCal.dUchisunpoTC = CommonUtility.MRnd20(this.sCal.dUchiTanpen * this.sCal.dUchiChohen);
            this.sCal.iTanpenRenzoku = 1;
            this.sCal.iChohenRenzoku = 1;
        }

        #endregion

        #endregion
    }
}
