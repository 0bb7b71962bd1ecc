using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 床板計算処理
    /// </summary>
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
        private decimal getVoidShukinTanpenTekinHon( eUD_FLG eUSfg, ePOS_AREA eArea )
        {
            // Pitch for the chosen layer and area. A null field in V arrives here as 0, and a 0
            // here turns off the division further down.
            decimal dKoyoShukinPitch = 0;

            // Starts as the length taken from uVoidL and is later overwritten with that length
            // divided by the pitch.
            decimal dKotaeShukin = 0;

            // Result; it stays 0 when no division happens, and the check before the return turns
            // that 0 into 1.
            decimal dTanpen1 = 0;
            // Extra bar added after rounding. It is set to 1 only for areas D, E and F, in both
            // the upper and the lower layer.
            int iKeta = 0;

            // 上筋 reads element 0 of the length arrays; every other flag takes the else branch and
            // reads element 1.
            if (eUSfg == eUD_FLG.上筋)
            {
                switch (eArea)
                {
                    case ePOS_AREA.A:
                        dKotaeShukin = uVoidL.dL3[0];
                        dKoyoShukinPitch = (V.TANPEN_UWA_A_PITCH_METER ?? 0);
                        break;
                    case ePOS_AREA.B:
                        dKotaeShukin = uVoidL.dL3[0];
                        dKoyoShukinPitch = (V.TANPEN_UWA_B_PITCH_METER ?? 0);
                        break;
                    case ePOS_AREA.C:
                        dKotaeShukin = uVoidL.dL3[0];
                        dKoyoShukinPitch = (V.TANPEN_UWA_C_PITCH_METER ?? 0);
                        break; 
                    case ePOS_AREA.D:
                        dKotaeShukin = uVoidL.dL6[0];
                        dKoyoShukinPitch = (V.TANPEN_UWA_D_PITCH_METER ?? 0);
                        iKeta = 1;
                        break;
                    case ePOS_AREA.E:
                        dKotaeShukin = uVoidL.dL6[0];
                        dKoyoShukinPitch = (V.TANPEN_UWA_E_PITCH_METER ?? 0);
                        iKeta = 1;
                        break;
                    case ePOS_AREA.F:
                        dKotaeShukin = uVoidL.dL6[0];
                        dKoyoShukinPitch = (V.TANPEN_UWA_F_PITCH_METER ?? 0);
                        iKeta = 1;
                        break;
                    case ePOS_AREA.G:
                        dKotaeShukin = uVoidL.dL4[0];
                        dKoyoShukinPitch = (V.TANPEN_UWA_G_PITCH_METER ?? 0);
                        break;
                    case ePOS_AREA.H:
                        dKotaeShukin = uVoidL.dL4[0];
                        dKoyoShukinPitch = (V.TANPEN_UWA_H_PITCH_METER ?? 0);
                        break;
                    case ePOS_AREA.I:
                        dKotaeShukin = uVoidL.dL4[0];
                        dKoyoShukinPitch = (V.TANPEN_UWA_I_PITCH_METER ?? 0);
                        break;
                }
            }
            else
            {
                // Lower layer: the same area grouping and the same arrays as the upper branch,
                // read at element 1 and paired with the TANPEN_SHITA pitches.
                switch (eArea)
                {
                    case ePOS_AREA.A:
                        dKotaeShukin = uVoidL.dL3[1];
                        dKoyoShukinPitch = (V.TANPEN_SHITA_A_PITCH_METER ?? 0);
                        break;
                    case ePOS_AREA.B:
                        dKotaeShukin = uVoidL.dL3[1];
                        dKoyoShukinPitch = (V.TANPEN_SHITA_B_PITCH_METER ?? 0);
                        break;
                    case ePOS_AREA.C:
                        dKotaeShukin = uVoidL.dL3[1];
                        dKoyoShukinPitch = (V.TANPEN_SHITA_C_PITCH_METER ?? 0);
                        break;
                    case ePOS_AREA.D:
                        dKotaeShukin = uVoidL.dL6[1];
                        dKoyoShukinPitch = (V.TANPEN_SHITA_D_PITCH_METER ?? 0);
                        iKeta = 1;
                        break;
                    case ePOS_AREA.E:
                        dKotaeShukin = uVoidL.dL6[1];
                        dKoyoShukinPitch = (V.TANPEN_SHITA_E_PITCH_METER ?? 0);
                        iKeta = 1;
                        break;
                    case ePOS_AREA.F:
                        dKotaeShukin = uVoidL.dL6[1];
                        dKoyoShukinPitch = (V.TANPEN_SHITA_F_PITCH_METER ?? 0);
                        iKeta = 1;
                        break;
                    case ePOS_AREA.G:
                        dKotaeShukin = uVoidL.dL4[1];
                        dKoyoShukinPitch = (V.TANPEN_SHITA_G_PITCH_METER ?? 0);
                        break;
                    case ePOS_AREA.H:
                        dKotaeShukin = uVoidL.dL4[1];
                        dKoyoShukinPitch = (V.TANPEN_SHITA_H_PITCH_METER ?? 0);
                        break;
                    case ePOS_AREA.I:
                        dKotaeShukin = uVoidL.dL4[1];
                        dKoyoShukinPitch = (V.TANPEN_SHITA_I_PITCH_METER ?? 0);
                        break;
                }
            }

            // Dividing only by a non-zero pitch keeps a missing pitch from raising a decimal
            // divide-by-zero error. Example: length 3.0 at pitch 0.2 gives 15, and 16 in area D, E
            // or F.
            if (dKoyoShukinPitch != 0)
            {
                dKotaeShukin /= dKoyoShukinPitch;
                dTanpen1 = CommonUtility.M_Round(dKotaeShukin, 0, 1) + iKeta;
            }

            // Minimum of one bar. A zero or missing pitch, or a quotient that rounds to 0 in an
            // area without the extra bar, still yields 1.
            if (dTanpen1 == 0)
                dTanpen1 = 1;

            return dTanpen1;
        }

        private decimal getVoidShukinChohenTekinHon( eUD_FLG eUSfg, ePOS_AREA eArea )
        {
            decimal dKoyoShukinPitch = 0;

            decimal dKotaeShukin = 0;

            decimal dChohen1 = 0;
            // Extra bar set to 1 for areas D, E and F only, as in the short-side method.
            int iKeta = 0;

            if (eUSfg == eUD_FLG.上筋)
            {
                switch (eArea)
                {
                    case ePOS_AREA.A:
                        dKotaeShukin = uVoidL.dL1[0];
                        dKoyoShukinPitch = (V.TANPEN_UWA_A_PITCH_METER ?? 0);
                        break;
                    case ePOS_AREA.B:
                        dKotaeShukin = uVoidL.dL5[0];
                        dKoyoShukinPitch = (V.TANPEN_UWA_B_PITCH_METER ?? 0);
                        break;
                    case ePOS_AREA.C:
                        dKotaeShukin = uVoidL.dL2[0];
                        dKoyoShukinPitch = (V.TANPEN_UWA_C_PITCH_METER ?? 0);
                        break;
                    case ePOS_AREA.D:
                        dKotaeShukin = uVoidL.dL1[0];
                        dKoyoShukinPitch = (V.TANPEN_UWA_D_PITCH_METER ?? 0);
                        iKeta = 1;
                        break;
                    case ePOS_AREA.E:
                        dKotaeShukin = uVoidL.dL5[0];
                        dKoyoShukinPitch = (V.TANPEN_UWA_E_PITCH_METER ?? 0);
                        iKeta = 1;
                        break;
                    case ePOS_AREA.F:
                        dKotaeShukin = uVoidL.dL2[0];
                        dKoyoShukinPitch = (V.TANPEN_UWA_F_PITCH_METER ?? 0);
                        iKeta = 1;
                        break;
                    case ePOS_AREA.G:
                        dKotaeShukin = uVoidL.dL1[0];
                        dKoyoShukinPitch = (V.TANPEN_UWA_G_PITCH_METER ?? 0);
                        break;
                    case ePOS_AREA.H:
                        dKotaeShukin = uVoidL.dL5[0];
                        dKoyoShukinPitch = (V.TANPEN_UWA_H_PITCH_METER ?? 0);
                        break;
                    case ePOS_AREA.I:
                        dKotaeShukin = uVoidL.dL2[0];
                        dKoyoShukinPitch = (V.TANPEN_UWA_I_PITCH_METER ?? 0);
                        break;
                }
            }
            else
            {
                // Lower layer reads dL3, dL6 and dL4 at element 1 with the TANPEN_SHITA pitches.
                // These are the same lengths and pitches as in the lower branch of the short-side
                // method, so both methods return the same lower-layer count for a given area.
                switch (eArea)
                {
                    case ePOS_AREA.A:
                        dKotaeShukin = uVoidL.dL3[1];
                        dKoyoShukinPitch = (V.TANPEN_SHITA_A_PITCH_METER ?? 0);
                        break;
                    case ePOS_AREA.B:
                        dKotaeShukin = uVoidL.dL3[1];
                        dKoyoShukinPitch = (V.TANPEN_SHITA_B_PITCH_METER ?? 0);
                        break;
                    case ePOS_AREA.C:
                        dKotaeShukin = uVoidL.dL3[1];
                        dKoyoShukinPitch = (V.TANPEN_SHITA_C_PITCH_METER ?? 0);
                        break;
                    case ePOS_AREA.D:
                        dKotaeShukin = uVoidL.dL6[1];
                        dKoyoShukinPitch = (V.TANPEN_SHITA_D_PITCH_METER ?? 0);
                        iKeta = 1;
                        break;
                    case ePOS_AREA.E:
                        dKotaeShukin = uVoidL.dL6[1];
                        dKoyoShukinPitch = (V.TANPEN_SHITA_E_PITCH_METER ?? 0);
                        iKeta = 1;
                        break;
                    case ePOS_AREA.F:
                        dKotaeShukin = uVoidL.dL6[1];
                        dKoyoShukinPitch = (V.TANPEN_SHITA_F_PITCH_METER ?? 0);
                        iKeta = 1;
                        break;
                    case ePOS_AREA.G:
                        dKotaeShukin = uVoidL.dL4[1];
                        dKoyoShukinPitch = (V.TANPEN_SHITA_G_PITCH_METER ?? 0);
                        break;
                    case ePOS_AREA.H:
                        dKotaeShukin = uVoidL.dL4[1];
                        dKoyoShukinPitch = (V.TANPEN_SHITA_H_PITCH_METER ?? 0);
                        break;
                    case ePOS_AREA.I:
                        dKotaeShukin = uVoidL.dL4[1];
                        dKoyoShukinPitch = (V.TANPEN_SHITA_I_PITCH_METER ?? 0);
                        break;
                }
            }

            // Example: upper area B with dL5[0] = 2.4 and pitch 0.3 gives 8, and area E with the
            // same values gives 9.
            if (dKoyoShukinPitch != 0)
            {
                dKotaeShukin /= dKoyoShukinPitch;
                dChohen1 = CommonUtility.M_Round(dKotaeShukin, 0, 1) + iKeta;
            }

            // A zero or missing pitch falls through to this minimum of 1.
            if (dChohen1 == 0)
                dChohen1 = 1;

            return dChohen1;
        }


        
        /// <summary>
        /// 小梁取替えにおいて本数算出を行う関数
        /// </summary>
        /// <param name="eTCfg"></param>
        /// <param name="eUDfg"></param>
        /// <param name="eArea"></param>
        /// <param name="uVoidBui"></param>
        private void setVoidInfoSb(eCT_FLG eTCfg, eUD_FLG eUDfg, ePOS_AREA eArea, ref typeCalVoidBui uVoidBui )
        {
            // Length for the chosen direction, layer and area. eTCfg picks the group of arrays,
            // eArea picks the array within it, and iUDIndex picks the element.
            decimal dLength = 0;

            // ピッチの入っていない時計算しない
            if (uVoidBui.dPitm != 0)
            {
                // 上下でのインデックス
                int iUDIndex;
                // Element 0 serves 上筋 and element 1 serves every other flag, the same layout the
                // get methods above read.
                if (eUDfg == eUD_FLG.上筋)
                    iUDIndex = 0;
                else
                    iUDIndex = 1;

                decimal dPitmRound;
                // Extra bar for areas D, E and F in either direction, as in the get methods.
                int iKeta = 0;
                switch (eTCfg)
                {
                    case eCT_FLG.短辺:
                        switch (eArea)
                        {
                            case ePOS_AREA.A:
                                dLength = uVoidL.dL3[iUDIndex];
                                break;
                            case ePOS_AREA.B:
                                dLength = uVoidL.dL3[iUDIndex];
                                break;
                            case ePOS_AREA.C:
                                dLength = uVoidL.dL3[iUDIndex];
                                break;
                            case ePOS_AREA.D:
                                dLength = uVoidL.dL6[iUDIndex];
                                iKeta = 1;
                                break;
                            case ePOS_AREA.E:
                                dLength = uVoidL.dL6[iUDIndex];
                                iKeta = 1;
                                break;
                            case ePOS_AREA.F:
                                dLength = uVoidL.dL6[iUDIndex];
                                iKeta = 1;
                                break;
                            case ePOS_AREA.G:
                                dLength = uVoidL.dL4[iUDIndex];
                                break;
                            case ePOS_AREA.H:
                                dLength = uVoidL.dL4[iUDIndex];
                                break;
                            case ePOS_AREA.I:
                                dLength = uVoidL.dL4[iUDIndex];
                                break;
                        }
                        break;
                    case eCT_FLG.長辺:
                        switch (eArea)
                        {
                            case ePOS_AREA.A:
                                dLength = uVoidL.dL1[iUDIndex];
                                break;
                            case ePOS_AREA.B:
                                dLength = uVoidL.dL1[iUDIndex];
                                break;
                            case ePOS_AREA.C:
                                dLength = uVoidL.dL1[iUDIndex];
                                break;
                            case ePOS_AREA.D:
                                dLength = uVoidL.dL5[iUDIndex];
                                iKeta = 1;
                                break;
                            case ePOS_AREA.E:
                                dLength = uVoidL.dL5[iUDIndex];
                                iKeta = 1;
                                break;
                            case ePOS_AREA.F:
                                dLength = uVoidL.dL5[iUDIndex];
                                iKeta = 1;
                                break;
                            case ePOS_AREA.G:
                                dLength = uVoidL.dL2[iUDIndex];
                                break;
                            case ePOS_AREA.H:
                                dLength = uVoidL.dL2[iUDIndex];
                                break;
                            case ePOS_AREA.I:
                                dLength = uVoidL.dL2[iUDIndex];
                                break;
                        }
                        break;
                    // Any other direction flag returns before uVoidBui is changed. Its counts stay
                    // as they were, and setVoidHabadomekinTekinHon is not called.
                    default:
                        return;
                }
                // The divisor is the entry's own dPitm passed through CommonUtility.M_Round, not a
                // pitch read from V.
                dPitmRound = CommonUtility.M_Round(uVoidBui.dPitm,4,0);
                // Example: dLength 1.8 with a rounded pitch of 0.2 gives 9 bars, and 10 in area D,
                // E or F.
                uVoidBui.dSkinHon = (decimal)CommonUtility.M_Round(dLength / dPitmRound, 0, 1) + iKeta;

                // Minimum of one bar, as in the get methods.
                if (uVoidBui.dSkinHon == 0)
                    uVoidBui.dSkinHon = 1;

                // iHon1 and iHon2 are multiplied in place by the bar count and cast back to int,
                // which drops any fraction. A second call on the same entry would multiply them
                // again. Example: iHon1 = 2 with dSkinHon = 10 becomes 20.
                uVoidBui.iHon1 = (int)(uVoidBui.iHon1 * uVoidBui.dSkinHon);
                uVoidBui.iHon2 = (int)(uVoidBui.iHon2 * uVoidBui.dSkinHon);

                // Called last, with the same flags and the same ref entry, so it receives the
                // entry after dSkinHon, iHon1 and iHon2 have been updated.
                setVoidHabadomekinTekinHon(eTCfg, eUDfg, eArea, ref uVoidBui);
            }
        }


        /// <summary>
        /// 床板配筋使用配列バッファに取り替えた太さをセットする
        /// </summary>
        private void setVoid_T_AreaBuf( int iXarea )
        {
            // Every call replaces the shared buffer and discards earlier entries. Slot 0 is never
            // filled here. Slots 1–9 and 10–18 hold the upper and lower short-side areas A–I, and
            // slots 19–27 and 28–36 hold the upper and lower long-side areas.
            uVoidArea = new typeCalVoidBui[37];

            // iXarea 1 to 9 fills only the four slots tied to that position, and 99 fills all 36.
            // Any other value leaves the new buffer unfilled. On the short side position n maps to
            // the nth area letter, so 1 is A and 9 is I.
            if( iXarea== 1 || iXarea==99)
                setVoidTanpenInfo( eUD_FLG.上筋, ePOS_AREA.A, ref uVoidArea[1] );
            if( iXarea == 2 || iXarea == 99)
                setVoidTanpenInfo( eUD_FLG.上筋, ePOS_AREA.B, ref uVoidArea[2] );
            if (iXarea == 3 || iXarea == 99)
                setVoidTanpenInfo( eUD_FLG.上筋, ePOS_AREA.C, ref uVoidArea[3] );
            if (iXarea == 4 || iXarea == 99)
                setVoidTanpenInfo( eUD_FLG.上筋, ePOS_AREA.D, ref uVoidArea[4] );
            if (iXarea == 5 || iXarea == 99)
                setVoidTanpenInfo( eUD_FLG.上筋, ePOS_AREA.E, ref uVoidArea[5] );
            if (iXarea == 6 || iXarea == 99)         
                setVoidTanpenInfo( eUD_FLG.上筋, ePOS_AREA.F, ref uVoidArea[6] );
            if (iXarea == 7 || iXarea == 99)
                setVoidTanpenInfo( eUD_FLG.上筋, ePOS_AREA.G, ref uVoidArea[7] );
            if (iXarea == 8 || iXarea == 99)
                setVoidTanpenInfo( eUD_FLG.上筋, ePOS_AREA.H, ref uVoidArea[8] );
            if (iXarea == 9 || iXarea == 99)
                setVoidTanpenInfo( eUD_FLG.上筋, ePOS_AREA.I, ref uVoidArea[9] );

            // Lower short-side slots repeat the upper mapping, offset by 9: position n fills slot
            // n + 9 with the nth area.
            if (iXarea == 1 || iXarea == 99)
                setVoidTanpenInfo( eUD_FLG.下筋, ePOS_AREA.A, ref uVoidArea[10] );
            if (iXarea == 2 || iXarea == 99)
                setVoidTanpenInfo( eUD_FLG.下筋, ePOS_AREA.B, ref uVoidArea[11] );
            if (iXarea == 3 || iXarea == 99)
                setVoidTanpenInfo( eUD_FLG.下筋, ePOS_AREA.C, ref uVoidArea[12] );
            if (iXarea == 4 || iXarea == 99)
                setVoidTanpenInfo( eUD_FLG.下筋, ePOS_AREA.D, ref uVoidArea[13] );
            if (iXarea == 5 || iXarea == 99)
                setVoidTanpenInfo( eUD_FLG.下筋, ePOS_AREA.E, ref uVoidArea[14] );
            if (iXarea == 6 || iXarea == 99)
                setVoidTanpenInfo( eUD_FLG.下筋, ePOS_AREA.F, ref uVoidArea[15] );
            if (iXarea == 7 || iXarea == 99)
                setVoidTanpenInfo( eUD_FLG.下筋, ePOS_AREA.G, ref uVoidArea[16] );
            if (iXarea == 8 || iXarea == 99)
                setVoidTanpenInfo( eUD_FLG.下筋, ePOS_AREA.H, ref uVoidArea[17] );
            if (iXarea == 9 || iXarea == 99)
                setVoidTanpenInfo( eUD_FLG.下筋, ePOS_AREA.I, ref uVoidArea[18] );

            // On the long side the position-to-area mapping is transposed: 1, 4 and 7 map to A, B
            // and C; 2, 5 and 8 to D, E and F; 3, 6 and 9 to G, H and I. Example: iXarea 2 fills
            // slots 2 and 11 with area B and slots 22 and 31 with area D.
            if (iXarea == 1 || iXarea == 99)
                setVoidChohenInfo( eUD_FLG.上筋, ePOS_AREA.A, ref uVoidArea[19] );
            if (iXarea == 4 || iXarea == 99)
                setVoidChohenInfo( eUD_FLG.上筋, ePOS_AREA.B, ref uVoidArea[20] );
            if (iXarea == 7 || iXarea == 99)
                setVoidChohenInfo( eUD_FLG.上筋, ePOS_AREA.C, ref uVoidArea[21] );
            if (iXarea == 2 || iXarea == 99)
                setVoidChohenInfo( eUD_FLG.上筋, ePOS_AREA.D, ref uVoidArea[22] );
            if (iXarea == 5 || iXarea == 99)
                setVoidChohenInfo( eUD_FLG.上筋, ePOS_AREA.E, ref uVoidArea[23] );
            if (iXarea == 8 || iXarea == 99)
                setVoidChohenInfo( eUD_FLG.上筋, ePOS_AREA.F, ref uVoidArea[24] );
            if (iXarea == 3 || iXarea == 99)
                setVoidChohenInfo( eUD_FLG.上筋, ePOS_AREA.G, ref uVoidArea[25] );
            if (iXarea == 6 || iXarea == 99)
                setVoidChohenInfo( eUD_FLG.上筋, ePOS_AREA.H, ref uVoidArea[26] );
            if (iXarea == 9 || iXarea == 99)
                setVoidChohenInfo( eUD_FLG.上筋, ePOS_AREA.I, ref uVoidArea[27] );

            // Lower long-side slots use the same transposed position mapping as the upper ones,
            // offset by 9.
            if (iXarea == 1 || iXarea == 99)
                setVoidChohenInfo( eUD_FLG.下筋, ePOS_AREA.A, ref uVoidArea[28] );
            if (iXarea == 4 || iXarea == 99)
                setVoidChohenInfo( eUD_FLG.下筋, ePOS_AREA.B, ref uVoidArea[29] );
            if (iXarea == 7 || iXarea == 99)
                setVoidChohenInfo( eUD_FLG.下筋, ePOS_AREA.C, ref uVoidArea[30] );
            if (iXarea == 2 || iXarea == 99)
                setVoidChohenInfo( eUD_FLG.下筋, ePOS_AREA.D, ref uVoidArea[31] );
            if (iXarea == 5 || iXarea == 99)
                setVoidChohenInfo( eUD_FLG.下筋, ePOS_AREA.E, ref uVoidArea[32] );
            if (iXarea == 8 || iXarea == 99)
                setVoidChohenInfo( eUD_FLG.下筋, ePOS_AREA.F, ref uVoidArea[33] );
            if (iXarea == 3 || iXarea == 99)
                setVoidChohenInfo( eUD_FLG.下筋, ePOS_AREA.G, ref uVoidArea[34] );
            if (iXarea == 6 || iXarea == 99)
                setVoidChohenInfo( eUD_FLG.下筋, ePOS_AREA.H, ref uVoidArea[35] );
            if (iXarea == 9 || iXarea == 99)
                setVoidChohenInfo( eUD_FLG.下筋, ePOS_AREA.I, ref uVoidArea[36] );
        }

        
        /// <summary>
        /// 張間方向配筋情報から指定範囲のピッチを取得する
        /// </summary>
        /// <param name="eUSfg"></param>
        /// <param name="eArea"></param>
        /// <returns></returns>
        private decimal getVoidTanpenUDPitMeter( eUD_FLG eUSfg, ePOS_AREA eArea )
        {
            // Stays 0 when the V field is null or the switch does not match the area, so a caller
            // sees 0 in both cases.
            decimal dPitch = 0;

            // 上筋 reads the TANPEN_UWA fields; every other flag reads TANPEN_SHITA.
            if (eUSfg == eUD_FLG.上筋)
            {
                switch (eArea)
                {
                    case ePOS_AREA.A:
                        dPitch = V.TANPEN_UWA_A_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.B:
                        dPitch = V.TANPEN_UWA_B_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.C:
                        dPitch = V.TANPEN_UWA_C_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.D:
                        dPitch = V.TANPEN_UWA_D_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.E:
                        dPitch = V.TANPEN_UWA_E_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.F:
                        dPitch = V.TANPEN_UWA_F_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.G:
                        dPitch = V.TANPEN_UWA_G_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.H:
                        dPitch = V.TANPEN_UWA_H_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.I:
                        dPitch = V.TANPEN_UWA_I_PITCH_METER ?? 0;
                        break;
                }
            }
            else
            {
                switch (eArea)
                {
                    case ePOS_AREA.A:
                        dPitch = V.TANPEN_SHITA_A_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.B:
                        dPitch = V.TANPEN_SHITA_B_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.C:
                        dPitch = V.TANPEN_SHITA_C_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.D:
                        dPitch = V.TANPEN_SHITA_D_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.E:
                        dPitch = V.TANPEN_SHITA_E_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.F:
                        dPitch = V.TANPEN_SHITA_F_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.G:
                        dPitch = V.TANPEN_SHITA_G_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.H:
                        dPitch = V.TANPEN_SHITA_H_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.I:
                        dPitch = V.TANPEN_SHITA_I_PITCH_METER ?? 0;
                        break;
                }
            }

            // Returned as read from V, with no rounding; setVoidInfoSb rounds only the entry's own
            // dPitm.
            return dPitch;
        }


        /// <summary>
        /// 桁行方向配筋情報から指定範囲のピッチを取得する
        /// </summary>
        /// <param name="eUSfg"></param>
        /// <param name="eArea"></param>
        /// <returns></returns>
        private decimal getVoidChohenUDPitMeter( eUD_FLG eUSfg, ePOS_AREA eArea )
        {
            // Stays 0 when the V field is null or the area is unmatched, the same fallback as the
            // short-side getter.
            decimal dPitch = 0;

            // 上筋 reads the CHOHEN_UWA fields and every other flag reads CHOHEN_SHITA, one field
            // per area A to I.
            if (eUSfg == eUD_FLG.上筋)
            {
                switch (eArea)
                {
                    case ePOS_AREA.A:
                        dPitch = V.CHOHEN_UWA_A_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.B:
                        dPitch = V.CHOHEN_UWA_B_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.C:
                        dPitch = V.CHOHEN_UWA_C_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.D:
                        dPitch = V.CHOHEN_UWA_D_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.E:
                        dPitch = V.CHOHEN_UWA_E_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.F:
                        dPitch = V.CHOHEN_UWA_F_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.G:
                        dPitch = V.CHOHEN_UWA_G_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.H:
                        dPitch = V.CHOHEN_UWA_H_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.I:
                        dPitch = V.CHOHEN_UWA_I_PITCH_METER ?? 0;
                        break;
                }
            }
            else
            {
                switch (eArea)
                {
                    case ePOS_AREA.A:
                        dPitch = V.CHOHEN_SHITA_A_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.B:
                        dPitch = V.CHOHEN_SHITA_B_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.C:
                        dPitch = V.CHOHEN_SHITA_C_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.D:
                        dPitch = V.CHOHEN_SHITA_D_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.E:
                        dPitch = V.CHOHEN_SHITA_E_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.F:
                        dPitch = V.CHOHEN_SHITA_F_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.G:
                        dPitch = V.CHOHEN_SHITA_G_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.H:
                        dPitch = V.CHOHEN_SHITA_H_PITCH_METER ?? 0;
                        break;
                    case ePOS_AREA.I:
                        dPitch = V.CHOHEN_SHITA_I_PITCH_METER ?? 0;
                        break;
                }
            }

            // Returned unrounded; a caller dividing by it must check for 0 first, as the count
            // methods do with their own pitches.
            return dPitch;
        }


    }
}
