/*
 * Works out bar counts for the void parts of a floor slab and writes reinforcement and concrete
 * rows for the slab. For the void parts, the short-side and long-side methods divide a stored void
 * length by a pitch that depends on the area. setVoidHabadomekinTekinHon scales that count by
 * dSkinHon. The reinforcement path checks whether a row qualifies for a gas-weld split, signs its
 * lengths with sCal.iSign, and records it. The concrete path resets lstConSub, then runs
 * calConDataSb once per pass; each pass writes the slab row directly and may queue base-junction
 * entries, which calConMain writes only after all passes finish. All methods read shared instance
 * state (sCal, V, H, T, Y, uVoidL, tsusoku) rather than taking it as parameters.
 */
using System.Collections.Generic;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 床釣物量計算[C#版]
    /// </summary>
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
        #region "計算メソッド群"

        /// <summary>
        /// 空白部データの計算（上筋・下筋）
        /// </summary>
        /// <param name="eUSfg">上下筋付（C023_UD_FLG）</param>
        /// <param name="eArea">床エリア付（C017_TEIJAKU_AREA）</param>
        /// <returns></returns>
        private decimal getVoidHabadomekinTanpenTekinHon(eUD_FLG eUSfg, ePOS_AREA eArea)
        {
            // Starts at 0, so an area outside A to I, or a zero pitch, returns 0.
            decimal dCalData = 0;
            int iUSIndex;
            decimal dPitch;
            decimal dCalPit;

            //上下フラグがない場合処理しない
            if (eUSfg == eUD_FLG.上筋)
            {
                // iUSIndex chooses the element of the two-element uVoidL length arrays: 0 for
                // upper bars, 1 for lower bars.
                iUSIndex = 0;
            }
            else if (eUSfg == eUD_FLG.下筋)
            {
                iUSIndex = 1;
            }
            else
            {
                // Any flag other than upper or lower means no bars, so none of the length arrays
                // is read.
                return 0;
            }

            switch (eArea)
            {
                #region "Ａエリア"
                case ePOS_AREA.A:

                    // dPitch is only used as a gate: if the void's up/down pitch for this side and
                    // area is zero, the count stays 0 even when the area pitch is set.
                    dPitch = getVoidTanpenUDPitMeter(eUSfg, eArea);
                    // A null area pitch is treated as 0, which also skips the calculation and
                    // avoids dividing by zero.
                    dCalPit = V.TANPEN_HABADOME_A_PITCH_METER ?? 0;
                    if (dCalPit != 0 && dPitch != 0)
                    {
                        // Areas A, D and G divide dL1 by the pitch. For example, a length of 2.4
                        // with a pitch of 0.3 gives 8 bars after M_Round(0, 1).
                        dCalData = (uVoidL.dL1[iUSIndex] / dCalPit).M_Round(0, 1);

                        // A short void that rounds to 0 bars still gets one bar whenever both
                        // pitches are non-zero.
                        if (dCalData == 0)
                        {
                            dCalData = 1;
                        }
                    }
                    break;
                #endregion

                #region "Ｂエリア"
                case ePOS_AREA.B:

                    dPitch = getVoidTanpenUDPitMeter(eUSfg, eArea);
                    dCalPit = V.TANPEN_HABADOME_B_PITCH_METER ?? 0;
                    if (dCalPit != 0 && dPitch != 0)
                    {
                        // Areas B, E and H use dL5 and add one bar for the extra end. For example,
                        // 2.4 / 0.3 = 8, so the count is 9.
                        dCalData = (uVoidL.dL5[iUSIndex] / dCalPit).M_Round(0, 1) + 1;

                        if (dCalData == 0)
                        {
                            dCalData = 1;
                        }
                    }

                    break;
                #endregion

                #region "Ｃエリア"
                case ePOS_AREA.C:
                    dPitch = getVoidTanpenUDPitMeter(eUSfg, eArea);
                    dCalPit = V.TANPEN_HABADOME_C_PITCH_METER ?? 0;
                    if (dCalPit != 0 && dPitch != 0)
                    {
                        dCalData = (uVoidL.dL2[iUSIndex] / dCalPit).M_Round(0, 1);
                        if (dCalData == 0)
                        {
                            dCalData = 1;
                        }
                    }
                    break;
                #endregion

                #region "Ｄエリア"
                case ePOS_AREA.D:

                    dPitch = getVoidTanpenUDPitMeter(eUSfg, eArea);
                    dCalPit = V.TANPEN_HABADOME_D_PITCH_METER ?? 0;
                    if (dCalPit != 0 && dPitch != 0)
                    {
                        dCalData = (uVoidL.dL1[iUSIndex] / dCalPit).M_Round(0, 1);

                        if (dCalData == 0)
                        {
                            dCalData = 1;
                        }
                    }
                    break;
                #endregion

                #region "Ｅエリア"
                case ePOS_AREA.E:

                    dPitch = getVoidTanpenUDPitMeter(eUSfg, eArea);
                    dCalPit = V.TANPEN_HABADOME_E_PITCH_METER ?? 0;
                    if (dCalPit != 0 && dPitch != 0)
                    {
                        dCalData = (uVoidL.dL5[iUSIndex] / dCalPit).M_Round(0, 1) + 1;

                        if (dCalData == 0)
                        {
                            dCalData = 1;
                        }
                    }
                    break;
                #endregion

                #region "Ｆエリア"
                case ePOS_AREA.F:

                    dPitch = getVoidTanpenUDPitMeter(eUSfg, eArea);
                    dCalPit = V.TANPEN_HABADOME_F_PITCH_METER ?? 0;
                    if (dCalPit != 0 && dPitch != 0)
                    {
                        dCalData = (uVoidL.dL2[iUSIndex] / dCalPit).M_Round(0, 1);

                        if (dCalData == 0)
                        {
                            dCalData = 1;
                        }
                    }
                    break;
                #endregion

                #region "Ｇエリア"
                case ePOS_AREA.G:
                    dPitch = getVoidTanpenUDPitMeter(eUSfg, eArea);
                    dCalPit = V.TANPEN_HABADOME_G_PITCH_METER ?? 0;
                    if (dCalPit != 0 && dPitch != 0)
                    {
                        dCalData = (uVoidL.dL1[iUSIndex] / dCalPit).M_Round(0, 1);
                        if (dCalData == 0)
                        {
                            dCalData = 1;
                        }
                    }
                    break;
                #endregion

                #region "Ｈエリア"
                case ePOS_AREA.H:
                    dPitch = getVoidTanpenUDPitMeter(eUSfg, eArea);
                    dCalPit = V.TANPEN_HABADOME_H_PITCH_METER ?? 0;
                    if (dCalPit != 0 && dPitch != 0)
                    {
                        dCalData = (uVoidL.dL5[iUSIndex] / dCalPit).M_Round(0, 1) + 1;
                        if (dCalData == 0)
                        {
                            dCalData = 1;
                        }
                    }
                    break;
                #endregion

                #region "Ｉエリア"
                case ePOS_AREA.I:
                    dPitch = getVoidTanpenUDPitMeter(eUSfg, eArea);
                    dCalPit = V.TANPEN_HABADOME_I_PITCH_METER ?? 0;
                    if (dCalPit != 0 && dPitch != 0)
                    {
                        dCalData = (uVoidL.dL2[iUSIndex] / dCalPit).M_Round(0, 1);

                        if (dCalData == 0)
                        {
                            dCalData = 1;
                        }
                    }
                    break;
                    #endregion
            }
            // The result is a per-set bar count; setVoidHabadomekinTekinHon multiplies it by the
            // number of sets.
            return dCalData;
        }

        /// <summary>
        /// 空白部データの計算（上筋・下筋）
        /// </summary>
        /// <param name="eUSfg">上下筋付（C023_UD_FLG）</param>
        /// <param name="eArea">床エリア付（C017_TEIJAKU_AREA）</param>
        /// <returns></returns>
        private decimal getVoidHabadomekinChohenTekinHon(eUD_FLG eUSfg, ePOS_AREA eArea)
        {
            // Same structure as the short-side method, but the long side reads the CHOHEN pitches
            // and the dL3, dL4 and dL6 arrays.
            decimal dCalData = 0;
            int iUSIndex;
            decimal dPitch;
            decimal dCalPit;

            //上下フラグがない場合処理しない
            if (eUSfg == eUD_FLG.上筋)
            {
                iUSIndex = 0;
            }
            else if (eUSfg == eUD_FLG.下筋)
            {
                iUSIndex = 1;
            }
            else
            {
                // Flags other than upper or lower give 0, as on the short side.
                return 0;
            }

            switch (eArea)
            {
                #region "Ａエリア"
                case ePOS_AREA.A:

                    // The long-side up/down pitch gates the count in the same way dPitch does on
                    // the short side.
                    dPitch = getVoidChohenUDPitMeter(eUSfg, eArea);
                    dCalPit = V.CHOHEN_HABADOME_A_PITCH_METER ?? 0;
                    if (dCalPit != 0 && dPitch != 0)
                    {
                        // Areas A, D and G use dL3. For example, a length of 1.8 with a pitch of
                        // 0.2 gives 9 bars.
                        dCalData = (uVoidL.dL3[iUSIndex] / dCalPit).M_Round(0, 1);

                        if (dCalData == 0)
                        {
                            dCalData = 1;
                        }
                    }
                    break;
                #endregion

                #region "Ｂエリア"
                case ePOS_AREA.B:

                    dPitch = getVoidChohenUDPitMeter(eUSfg, eArea);
                    dCalPit = V.CHOHEN_HABADOME_B_PITCH_METER ?? 0;
                    if (dCalPit != 0 && dPitch != 0)
                    {
                        // Areas B, E and H use dL6 plus one. For example, 1.8 / 0.2 = 9, so the
                        // count is 10.
                        dCalData = (uVoidL.dL6[iUSIndex] / dCalPit).M_Round(0, 1) + 1;

                        if (dCalData == 0)
                        {
                            dCalData = 1;
                        }
                    }

                    break;
                #endregion

                #region "Ｃエリア"
                case ePOS_AREA.C:
                    dPitch = getVoidChohenUDPitMeter(eUSfg, eArea);
                    dCalPit = V.CHOHEN_HABADOME_C_PITCH_METER ?? 0;
                    if (dCalPit != 0 && dPitch != 0)
                    {
                        dCalData = (uVoidL.dL4[iUSIndex] / dCalPit).M_Round(0, 1);
                        if (dCalData == 0)
                        {
                            dCalData = 1;
                        }
                    }
                    break;
                #endregion

                #region "Ｄエリア"
                case ePOS_AREA.D:

                    dPitch = getVoidChohenUDPitMeter(eUSfg, eArea);
                    dCalPit = V.CHOHEN_HABADOME_D_PITCH_METER ?? 0;
                    if (dCalPit != 0 && dPitch != 0)
                    {
                        dCalData = (uVoidL.dL3[iUSIndex] / dCalPit).M_Round(0, 1);

                        if (dCalData == 0)
                        {
                            dCalData = 1;
                        }
                    }
                    break;
                #endregion

                #region "Ｅエリア"
                case ePOS_AREA.E:

                    dPitch = getVoidChohenUDPitMeter(eUSfg, eArea);
                    dCalPit = V.CHOHEN_HABADOME_E_PITCH_METER ?? 0;
                    if (dCalPit != 0 && dPitch != 0)
                    {
                        dCalData = (uVoidL.dL6[iUSIndex] / dCalPit).M_Round(0, 1) + 1;

                        if (dCalData == 0)
                        {
                            dCalData = 1;
                        }
                    }
                    break;
                #endregion

                #region "Ｆエリア"
                case ePOS_AREA.F:

                    dPitch = getVoidChohenUDPitMeter(eUSfg, eArea);
                    dCalPit = V.CHOHEN_HABADOME_F_PITCH_METER ?? 0;
                    if (dCalPit != 0 && dPitch != 0)
                    {
                        dCalData = (uVoidL.dL4[iUSIndex] / dCalPit).M_Round(0, 1);

                        if (dCalData == 0)
                        {
                            dCalData = 1;
                        }
                    }
                    break;
                #endregion

                #region "Ｇエリア"
                case ePOS_AREA.G:
                    dPitch = getVoidChohenUDPitMeter(eUSfg, eArea);
                    dCalPit = V.CHOHEN_HABADOME_G_PITCH_METER ?? 0;
                    if (dCalPit != 0 && dPitch != 0)
                    {
                        dCalData = (uVoidL.dL3[iUSIndex] / dCalPit).M_Round(0, 1);
                        if (dCalData == 0)
                        {
                            dCalData = 1;
                        }
                    }
                    break;
                #endregion

                #region "Ｈエリア"
                case ePOS_AREA.H:
                    dPitch = getVoidChohenUDPitMeter(eUSfg, eArea);
                    dCalPit = V.CHOHEN_HABADOME_H_PITCH_METER ?? 0;
                    if (dCalPit != 0 && dPitch != 0)
                    {
                        dCalData = (uVoidL.dL6[iUSIndex] / dCalPit).M_Round(0, 1) + 1;
                        if (dCalData == 0)
                        {
                            dCalData = 1;
                        }
                    }
                    break;
                #endregion

                #region "Ｉエリア"
                case ePOS_AREA.I:
                    dPitch = getVoidChohenUDPitMeter(eUSfg, eArea);
                    dCalPit = V.CHOHEN_HABADOME_I_PITCH_METER ?? 0;
                    if (dCalPit != 0 && dPitch != 0)
                    {
                        dCalData = (uVoidL.dL4[iUSIndex] / dCalPit).M_Round(0, 1);

                        if (dCalData == 0)
                        {
                            dCalData = 1;
                        }
                    }
                    break;
                    #endregion
            }
            // Returns 0 when the area pitch or the long-side up/down pitch is zero or null.
            return dCalData;
        }

        /// <summary>
        /// 空白部データの設定
        /// </summary>
        /// <param name="eTCfg">短辺長辺付（C003_TANCHO_FLG）</param>
        /// <param name="eUSfg">上下筋付（C023_UD_FLG）</param>
        /// <param name="eArea">床エリア付（C017_TEIJAKU_AREA）</param>
        /// <param name="uVoidBui">計算結果（空白部）</param>
        private void setVoidHabadomekinTekinHon(eCT_FLG eTCfg, eUD_FLG eUSfg, ePOS_AREA eArea, ref typeCalVoidBui uVoidBui)
        {
            // When dHabaPitm is zero, iHabaHon keeps whatever value the caller already set.
            if (uVoidBui.dHabaPitm != 0)
            {
                switch (eTCfg)
                {

                    case eCT_FLG.短辺:

                        // The per-set count times dSkinHon is cast to int, which truncates. For
                        // example, 3 × 1.5 = 4.5 gives 4, and 4 × 2.5 gives 10.
                        uVoidBui.iHabaHon = (int)(getVoidHabadomekinTanpenTekinHon(eUSfg, eArea) * uVoidBui.dSkinHon);

                        break;
                    case eCT_FLG.長辺:

                        uVoidBui.iHabaHon = (int)(getVoidHabadomekinChohenTekinHon(eUSfg, eArea) * uVoidBui.dSkinHon);

                        break;
                    // Any flag other than short or long side leaves iHabaHon unchanged.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 鉄筋瓦斯圧接可能チェック（床釣以外）
        /// </summary>
        /// <param name="dTgtKasho">対象瓦斯（端数、必需品区分）</param>
        /// <param name="iKei">径（端数、必需品区分）</param>
        /// <returns></returns>
        private bool getCalTetsuGasRegCheck(decimal? dTgtKasho, int? iKei)
        {
            // Defaults to false, so a row with no gas positions or a site code other than 2 or 9
            // never splits.
            bool bRetData = false;

            // A null dTgtKasho makes this lifted comparison false, so the result is false.
            if (dTgtKasho > 0)
            {
                switch (sCal.iLstBuiCd)
                {
                    case 2:
                        // Site code 2 needs its own enable flag and a diameter at or above its
                        // threshold. For example, a diameter of 25 against a threshold of 22
                        // passes. A null iKei fails the >= test.
                        if (sCal.bKSobanGasatsuFlg && iKei >= sCal.iKSobanGasatsuKei)
                        {
                            bRetData = true;
                        }
                        break;

                    case 9:
                        // Site code 9 uses a separate flag and threshold from code 2, so the two
                        // can differ.
                        if (sCal.bKYukaGasatsuFlg && iKei >= sCal.iKYukaGasatsuKei)
                        {
                            bRetData = true;
                        }
                        break;
                    default:
                        bRetData = false;
                        break;
                }
            }

            return bRetData;
        }

        /// <summary>
        /// 鉄筋計算結果データの瓦斯記録、経木記録の記録。
        /// </summary>
        /// <param name="result">鉄筋計算結果データ</param>
        private void setCalTetsuKeisanGasRecord(UdtKeisan result)
        {
            // Stays null unless the gas check passes; the null check before the final record
            // depends on this.
            UdtKeisan tmprow = null;

            // When the check passes, the gas row is built from the original TGT_KASHO. The reset
            // below must run after this call, or the new row would receive 0.
            if (getCalTetsuGasRegCheck(result.TGT_KASHO, result.TEKIN_KEI))
            {
                // 経木行設定
                tmprow = setShukinGasuatsuData(result.TGT_KASHO, result);

                // 瓦斯記録はリセットする。
                result.TGT_KASHO = 0;
                // Clearing both gas fields keeps the gas positions only on the split-off row, so
                // they are not counted again on the main row.
                result.TGT_LEN = 0;

            }

            // The total length is signed by sCal.iSign, so a negative sign makes this a deduction
            // row. TEIJAKU_KANSAN_LEN below is derived from this already-signed total.
            result.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(result) * sCal.iSign;
            // TEKIN_LEN is multiplied here, inside this method, so calling it twice on the same
            // row would flip a negative sign back.
            result.TEKIN_LEN = result.TEKIN_LEN * sCal.iSign;
            result.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);

            // The quantity is computed after the lengths are signed, so it reflects the final
            // lengths.
            result.TEKIN_SURYO = SetCalcTekinSuryo(result);

            // 1行ずつ記録を追加
            SetKeisanRecord(result);

            // 経木行があったら記録する
            if (tmprow != null)
            {
                // The gas row is recorded after the main row, so output order is main row first,
                // then its gas row.
                SetKeisanRecord(tmprow);
            }
        }

        /// <summary>
        /// コンクリート計算
        /// </summary>
        private void calConMain()
        {
            int iCnt;
            int iGcnt;
            // The loop reads iMtnChk[iGcnt], and with these contents that value equals iGcnt.
            int[] iMtnChk = { 0, 1, 2 };

            // The list is reset at the start of each run, so base-junction entries from an earlier
            // run are not written again.
            lstConSub = new List<typeConInfo>();
            for (iCnt = getTorokuLoopCount(sCal.sLstYukaShuKbn), iGcnt = 1; iGcnt <= iCnt; iGcnt++)
            {
                // Each pass builds the concrete rows for one upper or lower count and may add
                // entries to lstConSub.
                calConDataSb(iMtnChk[iGcnt]);

                //床種別が「5」の2巡目以外の場合
                if (!(sCal.sLstYukaShuKbn == "5" && iGcnt == 2))
                {
                    // For floor type "5", setTomeKataData is skipped on the second pass only;
                    // every other pass calls it.
                    setTomeKataData();
                }
            }

            //コンクリートに同時で出力するコンクリート部位データ
            if (lstConSub.Count > 0)
            {
                // The queued entries are written after all passes, so they follow every slab row
                // in the output.
                foreach (typeConInfo uConInfo in lstConSub)
                {
                    // getYukaKeisanRrecord supplies the base row, and only the concrete fields
                    // below are overwritten.
                    UdtKeisan rtkRowC = getYukaKeisanRrecord();

                    rtkRowC.BUZAI_CD = uConInfo.iBuzai;
                    rtkRowC.CON_SHIKIBETSU = 0;
                    rtkRowC.CON_KYODO_CD = uConInfo.sCKCd;

                    rtkRowC.CON_TAKASA = uConInfo.dCh;
                    rtkRowC.CON_HABA = uConInfo.dCw;
                    rtkRowC.CON_LEN = uConInfo.dCl;
                    rtkRowC.CON_KASHO = uConInfo.iCm;
                    // CON_BAISU is fixed at 1 before SetCalcConSuryo runs, so the quantity uses a
                    // multiplier of one.
                    rtkRowC.CON_BAISU = 1;

                    // 項目[コンクリート数量]の自動計算
                    rtkRowC.CON_SURYO = SetCalcConSuryo(rtkRowC);

                    rtkRowC.PC_KBN_CD = uConInfo.sPc;
                    rtkRowC.PC_KBN_CD_SUB = uConInfo.sPcsb;

                    //コンクリート数量が０ではない場合、又はコンクリート数量がNullの場合
                    if (rtkRowC.CON_SURYO != 0 || rtkRowC.CON_SURYO == null)
                    {
                        // Rows whose quantity is exactly zero are dropped; rows with a null
                        // quantity are still recorded.
                        SetKeisanRecord(rtkRowC);
                    }
                }
            }
        }

        /// <summary>
        ///取込データをコンクリート部位へセット
        /// </summary>
        /// <param name="iUeSoko">上床・下床カウント</param>
        private void calConDataSb(int iUeSoko)
        {
            string sYukaShu = sCal.sLstYukaShuKbn;

            // This runs before the row builders, which copy sCal.sPc and sCal.sPcsb into their
            // rows.
            getRCPCKbn(sYukaShu, iUeSoko);

            // Writes the slab row for this pass straight to the records.
            setCalConPrntData(sYukaShu, iUeSoko);

            //スラブの基礎があるか
            setCalConKisotoriData(sYukaShu, iUeSoko);

            // 増し打ち厚さ入力済でない場合
            if (!sCal.bVoidFlg)
            {
                // 増し打ちを計算する。
                setCalConMashiuchiData(sYukaShu, iUeSoko);
            }

            //現場打ちの規格値を計算する（平均厚の算出）
            setCalConGenatsuData(sYukaShu, iUeSoko);

            // Runs last, after the slab row and queued entries for this pass exist.
            setCalConHanchiData(sYukaShu, iUeSoko);
        }

        /// <summary>
        /// 床釣コンクリート計算_床板部位の計算
        /// </summary>
        /// <param name="sYukaShu">床種別</param>
        /// <param name="iUeSoko">上床・下床カウント</param>
        private void setCalConPrntData(string sYukaShu, int iUeSoko)
        {
            //床板存在
            if (H.UCHI_SUNPO_X_METER > 0 && H.UCHI_SUNPO_Y_METER > 0)
            {
                // The row is created before the sign check, but on the negative path it is
                // recorded only if the area test passes.
                UdtKeisan rBeamRow = getYukaKeisanRrecord();

                rBeamRow.BUZAI_CD = 1;

                rBeamRow.CON_KYODO_CD = getCalConKyodoCd(sYukaShu, iUeSoko);

                // A positive sign means an addition row: the extra allowance is added to the sizes
                // and no area threshold applies.
                if (sCal.iSign > 0)
                {
                    if (!sCal.bVoidFlg)
                    {
                        rBeamRow.CON_TAKASA = getCalYukaConH(sYukaShu, iUeSoko);
                        // Width and length include the added-thickness allowances for this pass,
                        // taken from the dXMashiKei and dYMashiKei element at index iUeSoko. KASHO
                        // must have a value, because .Value throws InvalidOperationException on
                        // null.
                        rBeamRow.CON_HABA = H.UCHI_SUNPO_X_METER.Value + sCal.dXMashiKei[iUeSoko];
                        rBeamRow.CON_LEN = H.UCHI_SUNPO_Y_METER.Value + sCal.dYMashiKei[iUeSoko];
                        rBeamRow.CON_KASHO = H.KASHO.Value;
                    }
                    else
                    {
                        // With the void flag set, the height is the stored average thickness and
                        // no extra allowance is added.
                        rBeamRow.CON_TAKASA = V.HEIKIN_ATSU_METER.Value;
                        rBeamRow.CON_HABA = H.UCHI_SUNPO_X_METER.Value;
                        rBeamRow.CON_LEN = H.UCHI_SUNPO_Y_METER.Value;
                        rBeamRow.CON_KASHO = H.KASHO.Value;
                    }

                    rBeamRow.PC_KBN_CD = sCal.sPc;
                    rBeamRow.PC_KBN_CD_SUB = sCal.sPcsb;
                    rBeamRow.CON_BAISU = 1;

                    // 項目[コンクリート数量]の自動計算
                    rBeamRow.CON_SURYO = SetCalcConSuryo(rBeamRow);

                    SetKeisanRecord(rBeamRow);
                }
                else
                {
                    // A deduction is recorded only when the opening area is larger than
                    // GEN_CON_KEISU. For example, 2.0 × 3.0 = 6.0 is recorded when the threshold
                    // is 5.0 and skipped when it is 6.0. A null size makes the comparison false.
                    if ((H.UCHI_SUNPO_X_METER * H.UCHI_SUNPO_Y_METER) > (tsusoku.GEN_CON_KEISU))
                    {
                        if (!sCal.bVoidFlg)
                        {
                            // The height is negated to make the row a deduction, and the width and
                            // length here get no added allowance.
                            rBeamRow.CON_TAKASA = getCalYukaConH(sYukaShu, iUeSoko) * -1;
                            rBeamRow.CON_HABA = H.UCHI_SUNPO_X_METER.Value;
                            rBeamRow.CON_LEN = H.UCHI_SUNPO_Y_METER.Value;
                            rBeamRow.CON_KASHO = H.KASHO.Value;
                        }
                        else
                        {
                            // On the void path the average thickness is negated in the same way.
                            rBeamRow.CON_TAKASA = V.HEIKIN_ATSU_METER.Value * -1;
                            rBeamRow.CON_HABA = H.UCHI_SUNPO_X_METER.Value;
                            rBeamRow.CON_LEN = H.UCHI_SUNPO_Y_METER.Value;
                            rBeamRow.CON_KASHO = H.KASHO.Value;
                        }

                        rBeamRow.PC_KBN_CD = sCal.sPc;
                        rBeamRow.PC_KBN_CD_SUB = sCal.sPcsb;
                        rBeamRow.CON_BAISU = 1;

                        // 項目[コンクリート数量]の自動計算
                        rBeamRow.CON_SURYO = SetCalcConSuryo(rBeamRow);

                        SetKeisanRecord(rBeamRow);
                    }
                }
            }
        }

        /// <summary>
        /// 床釣コンクリート計算_基礎取り合い部分等の計算
        /// 基礎取り合いがある場合、コンクリートへ引継いで計算するデータを作成する。
        /// </summary>
        /// <param name="sYukaShu">床種別</param>
        /// <param name="iUeSoko">上床・下床カウント</param>
        private void setCalConKisotoriData(string sYukaShu, int iUeSoko)
        {
            //基礎取合いがある場合
            if (T.BUI_CD == 2)
            {
                //基礎取合い
                if (H.KISO_TORIAI_SUNPO_X_METER > 0 && H.KISO_TORIAI_SUNPO_Y_METER > 0)
                {
                    // Starts from the default value, so any field not set below stays zero or
                    // null.
                    typeConInfo uConInfo = default(typeConInfo);

                    uConInfo.iBuzai = 1;
                    // The strength code comes from Y.CON_KYODO_CD rather than getCalConKyodoCd,
                    // unlike the slab row.
                    uConInfo.sCKCd = Y.CON_KYODO_CD;

                    // The negative height makes the base-junction part a deduction.
                    // KISO_TORIAI_KASHO must have a value, because .Value throws on null.
                    uConInfo.dCh = getCalYukaConH(sYukaShu, iUeSoko) * -1;
                    uConInfo.dCw = H.KISO_TORIAI_SUNPO_X_METER.Value;
                    uConInfo.dCl = H.KISO_TORIAI_SUNPO_Y_METER.Value;

                    uConInfo.iCm = H.KISO_TORIAI_KASHO.Value;

                    uConInfo.sPc = sCal.sPc;
                    uConInfo.sPcsb = sCal.sPcsb;

                    // Each pass that meets both conditions adds one entry, so two passes can queue
                    // two entries.
                    lstConSub.Add(uConInfo);
                }
            }
        }
        #endregion
    }

}
