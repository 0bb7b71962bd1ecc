/*
 * Counts beam stirrups from pitch and length, and picks the cut-off length expressions for bar
 * tiers. The two stirrup counters read the same instance fields: the beam and coupler lengths in
 * sCal and sCal2, the per-position pitch in dST_PIT, the form code in sST_KEISHIKI and the band
 * width in uHariKijun. From these they work out a gross count, the count inside the joint length
 * and, in the coupler variant, the count inside the coupler length. The caller's iShori argument
 * picks which of these counts is returned. For cut-offs, setCalCutoffMain turns a cut-type code
 * into a left or right side code and calls getCalCutoffCheck to find the length text for that side
 * and tier. Only when that call reports success does it hand the strings and uKeian on to
 * setCalTekinCutoffTeiPlus.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// ハリ計算
    /// </summary>
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 肋筋の適量判定
        /// </summary>
        /// <param name="eSTtype"></param>
        /// <param name="ipos"></param>
        /// <param name="iShori"></param>
        /// <returns></returns>
        private int getCalStJointCouplerTekinHon(eST_TYPE eSTtype, int ipos, int iShori)
        {
            // dST_TekinKari is the gross count along the working length, dST_TekinKari2 the count
            // inside the joint length, dST_Tekin the gross minus joint count, and dCoulprSu the
            // count inside the coupler length. All start at zero, so a type handled by no branch
            // below (including the explicit 右 case) returns 0 for any iShori.
            decimal dST_TekinKari = 0, dST_TekinKari2 = 0, dST_Tekin = 0,
                    dSTKoujoSU = 0, dCoulprSu = 0;

            switch (eSTtype)
            {
                case eST_TYPE.全断面同じ:
                    // Form code "4" skips every length calculation and sets all three counts to 1,
                    // so the method returns 1 whichever count iShori asks for.
                    if (sST_KEISHIKI[ipos] != "4")
                    {
                        // A pitch of zero or less gives zero for every count and keeps the
                        // divisions below from dividing by zero.
                        if (dST_PIT[ipos] > 0)
                        {
                            // A band value of 0 or null means no band is taken off. The coupler
                            // length is subtracted from the beam length, the rest is divided by
                            // the pitch and rounded, then 1 is added. Example: (6.0 - 0.4) / 0.2 =
                            // 28, plus 1 gives 29.
                            if (uHariKijun.ST_WARI_HANI == 0 || uHariKijun.ST_WARI_HANI == null)
                            {
                                dST_TekinKari = CommonUtility.M_Round((sCal.dHariLen - sCal2.dCouplerLen) / dST_PIT[ipos], 0, CommonUtility.eCALC_METHOD.M_ROUND) + 1;
                            }
                            else
                            {
                                // The band value is doubled and divided by 1000 to give the length
                                // taken off the working length. Example: a band of 300 gives 600 /
                                // 1000 = 0.6.
                                decimal? haniMM = (uHariKijun.ST_WARI_HANI * 2m) / 1000.0m;
                                decimal dHANIM = 0;
                                if (haniMM.HasValue == false)
                                {
                                    dHANIM = 0;
                                }
                                else
                                {
                                    dHANIM = haniMM.Value;
                                }
                                // The band is only taken off when the length left after the
                                // coupler can hold it. Otherwise the no-band formula is used, so a
                                // short beam never divides a negative length. Example: 6.0 - 0.4 -
                                // 0.6 = 5.0, 5.0 / 0.2 = 25, plus 1 gives 26.
                                if (sCal.dHariLen - sCal2.dCouplerLen >= dHANIM)
                                {
                                    dST_TekinKari = (sCal.dHariLen - sCal2.dCouplerLen - dHANIM) / dST_PIT[ipos];
                                    dST_TekinKari = CommonUtility.M_Round(dST_TekinKari, 0, CommonUtility.eCALC_METHOD.M_ROUND) + 1;
                                }
                                else
                                {
                                    dST_TekinKari = CommonUtility.M_Round((sCal.dHariLen - sCal2.dCouplerLen) / dST_PIT[ipos], 0, CommonUtility.eCALC_METHOD.M_ROUND) + 1;
                                }
                            }
                            // The joint count is the joint length over the pitch, rounded to a
                            // whole number with no 1 added. Example: 0.4 / 0.2 = 2.
                            dST_TekinKari2 = CommonUtility.M_Round(sCal.dJointL / dST_PIT[ipos], 0, CommonUtility.eCALC_METHOD.M_ROUND);

                            // Coupler stirrups are counted at half the pitch, rounded up to two
                            // decimals. Example: a pitch of 0.15 gives 0.075, which rounds up to
                            // 0.08.
                            decimal bai = CommonUtility.M_Round(dST_PIT[ipos] / 2, 2, CommonUtility.eCALC_METHOD.M_CEIL);
                            if (bai != 0)
                            {
                                // The coupler length over the half-pitch gives the coupler count.
                                // Example: 0.4 / 0.08 = 5. The bai check above keeps this from
                                // dividing by zero.
                                dCoulprSu = CommonUtility.M_Round(sCal2.dCouplerLen / bai, 0, CommonUtility.eCALC_METHOD.M_ROUND);
                            }
                            else
                            {
                                dCoulprSu = 0;
                            }

                            // The joint count comes off the gross count, and a joint longer than
                            // the working length is clamped to 0 rather than going negative. The
                            // coupler count is worked out on its own and is not subtracted here.
                            // Example: 29 - 2 = 27.
                            dST_Tekin = dST_TekinKari - dST_TekinKari2;
                            if (dST_Tekin < 0)
                                dST_Tekin = 0;
                        }
                        else
                        {
                            dST_TekinKari2 = 0;
                            dST_Tekin = 0;
                            dCoulprSu = 0;
                        }
                    }
                    else
                    {
                        // As in the first case, form "4" forces all three counts to 1.
                        dST_TekinKari2 = 1;
                        dST_Tekin = 1;
                        dCoulprSu = 1;
                    }
                    break;
                case eST_TYPE.中央:

                    if (sST_KEISHIKI[ipos] != "4")
                    {
                        // If either end code is "B" or "C", both end lengths (null read as 0) come
                        // off along with the coupler length, and 1 is subtracted after rounding
                        // instead of added.
                        if (H.HIDARI_KBN == "B" || H.HIDARI_KBN == "C" || H.MIGI_KBN == "B" || H.MIGI_KBN == "C")
                        {
                            if (dST_PIT[ipos] > 0)
                            { 
                                // Example: (6.0 - 0.4 - 0.5 - 0.5) / 0.2 = 23, less 1 gives 22.
                                // With a joint count of 2, iShori 0 would return 20.
                                dST_TekinKari = (sCal.dHariLen - sCal2.dCouplerLen - (H.HIDARI_I_METER ?? 0) - (H.MIGI_I_METER ?? 0)) / dST_PIT[ipos];
                                dST_TekinKari = CommonUtility.M_Round(dST_TekinKari, 0, CommonUtility.eCALC_METHOD.M_ROUND) - 1;
                                dST_TekinKari2 = CommonUtility.M_Round(sCal.dJointL / dST_PIT[ipos], 0, CommonUtility.eCALC_METHOD.M_ROUND);

                                // As in the other branches, the half-pitch is rounded up to two
                                // decimals.
                                decimal bai = CommonUtility.M_Round(dST_PIT[ipos] / 2, 2, CommonUtility.eCALC_METHOD.M_CEIL);
                                if (bai != 0)
                                {
                                     dCoulprSu = CommonUtility.M_Round(sCal2.dCouplerLen / bai, 0, CommonUtility.eCALC_METHOD.M_ROUND);
                                }
                                else
                                {
                                    dCoulprSu = 0;
                                }

                                    // As in the first case, the gross count less the joint count
                                    // is clamped at zero. The coupler count from the step above
                                    // stands alone.
                                    dST_Tekin = dST_TekinKari - dST_TekinKari2;
                                if (dST_Tekin < 0)
                                    dST_Tekin = 0;
                            }
                            else
                            {
                                dST_TekinKari2 = 0;
                                dST_Tekin = 0;
                                dCoulprSu = 0;
                            }
                        }
                        else
                        {
                            // With neither end coded "B" or "C", the count covers half of the
                            // length left after the coupler. Example: (6.0 - 0.4) / 2 = 2.8, 2.8 /
                            // 0.2 = 14, less 1 gives 13.
                            if (dST_PIT[ipos] > 0)
                            {
                                dST_TekinKari = (sCal.dHariLen - sCal2.dCouplerLen) / 2;
                                dST_TekinKari = dST_TekinKari / dST_PIT[ipos];
                                dST_TekinKari = CommonUtility.M_Round(dST_TekinKari, 0, CommonUtility.eCALC_METHOD.M_ROUND) - 1;
                                // The joint and coupler counts use the same rounding as in the
                                // other branches, so changing the rounding here alone would make
                                // this branch disagree with them.
                                dST_TekinKari2 = CommonUtility.M_Round(sCal.dJointL / dST_PIT[ipos], 0, CommonUtility.eCALC_METHOD.M_ROUND);
                                decimal bai = CommonUtility.M_Round(dST_PIT[ipos] / 2, 2, CommonUtility.eCALC_METHOD.M_CEIL);
                                if (bai != 0)
                                {
                                    dCoulprSu = CommonUtility.M_Round(sCal2.dCouplerLen / bai, 0, CommonUtility.eCALC_METHOD.M_ROUND);
                                }
                                else
                                {
                                    dCoulprSu = 0;
                                }
                                dST_Tekin = dST_TekinKari - dST_TekinKari2;
                                if (dST_Tekin < 0)
                                    dST_Tekin = 0;
                            }
                            else
                            {
                                // As elsewhere, a pitch of zero or less zeroes every count, so
                                // this method returns 0 for any iShori in that case.
                                dST_TekinKari2 = 0;
                                dST_Tekin = 0;
                                dCoulprSu = 0;
                            }
                        }
                    }
                    else
                    {
                        dST_TekinKari2 = 1;
                        dST_Tekin = 1;
                        dCoulprSu = 1;
                    }
                    break;
                case eST_TYPE.右:
                    break;
            }
            // iShori 0 returns the net count, 1 the joint count and 2 the coupler count. Any other
            // value leaves dSTKoujoSU at 0. The casts drop any fraction, but each count is already
            // whole after rounding.
            switch (iShori)
            {
                case 0:
                    dSTKoujoSU = (int)dST_Tekin;
                    break;
                case 1:
                    dSTKoujoSU = (int)dST_TekinKari2;
                    break;
                case 2:
                    dSTKoujoSU = (int)dCoulprSu;
                    break;
            }
            // The result is the count only. No instance field is written, so calling with
            // different iShori values repeats the whole calculation each time.
            return (int)dSTKoujoSU;
        }

        /// <summary>
        /// 吊筋の適量判定
        /// </summary>
        /// <param name="iKei"></param>
        /// <returns></returns>
        private int getCalStTsurikinTekinHon(int iKei)
        {
            // Stays 0 when TSURI_TYPE is neither 1 nor 2, so an unset or other type gives no bars.
            int dSUMI_SU = 0;

            // Type 1 depends on iKei. Example: iKei 13 or more gives 2, iKei 10 gives 1. Type 2
            // always gives 2 whatever iKei is.
            if (uHariKijun.TSURI_TYPE == 1)
            {
                if (iKei >= 13)
                {
                    dSUMI_SU = 2;
                }
                else
                {
                    dSUMI_SU = 1;
                }
            }
            else if (uHariKijun.TSURI_TYPE == 2)
            {
                dSUMI_SU = 2;
            }

            return dSUMI_SU;
        }
        /// <summary>
        /// 肋筋の必要個数
        /// </summary>
        /// <param name="eSType"></param>
        /// <param name="ipos"></param>
        /// <param name="eNaigai"></param>
        /// <param name="iShori"></param>
        /// <returns></returns>
        private int getCalStJointTekinHon(eST_TYPE eSType, int ipos, eNAIGAI eNaigai, int iShori)
        {
            // Returned as is when eSType matches no case below, so such types give 0.
            int rtResult = 0;
            // Works like getCalStJointCouplerTekinHon without any coupler length: dST_TekinKari is
            // the gross count, dJointKarihon the count inside the joint length, and dST_Tekin the
            // difference, clamped at zero.
            decimal dST_TekinKari, dST_Tekin = 0, dJointKarihon = 0;
            decimal dTAISENHB;

            switch (eSType)
            {
                case eST_TYPE.全断面同じ:
                    // A null band value is read as 0, which takes the no-band path below.
                    dTAISENHB = (uHariKijun.ST_WARI_HANI ?? 0);
                    if (sST_KEISHIKI[ipos] != "4")
                    {
                        if (dST_PIT[ipos] > 0)
                        {
                            // Without a band the whole beam length over the pitch is rounded, then
                            // 1 is added. Example: 6.0 / 0.2 = 30, plus 1 gives 31.
                            if (dTAISENHB == 0)
                            {
                                dST_TekinKari = CommonUtility.M_Round(sCal.dHariLen / dST_PIT[ipos], 0, CommonUtility.eCALC_METHOD.M_ROUND) + 1;
                            }
                            else if (sCal.dHariLen >= dTAISENHB * 2 / 1000.0m)
                            {
                                // When the beam can hold it, twice the band over 1000 is taken off
                                // first. Example with a band of 300: (6.0 - 0.6) / 0.2 = 27, plus
                                // 1 gives 28.
                                dST_TekinKari = CommonUtility.M_Round((sCal.dHariLen - dTAISENHB * 2 / 1000.0m) / dST_PIT[ipos], 0, CommonUtility.eCALC_METHOD.M_ROUND) + 1;
                            }
                            else
                            {
                                // A band wider than the beam falls back to the no-band count, so
                                // the length divided never goes negative.
                                dST_TekinKari = CommonUtility.M_Round(sCal.dHariLen / dST_PIT[ipos], 0, CommonUtility.eCALC_METHOD.M_ROUND) + 1;
                            }
                            // The joint count is rounded without adding 1 and then taken off the
                            // gross count. Example: 0.4 / 0.2 = 2, and 31 - 2 = 29.
                            dJointKarihon = CommonUtility.M_Round(sCal.dJointL / dST_PIT[ipos], 0, CommonUtility.eCALC_METHOD.M_ROUND);
                            dST_Tekin = dST_TekinKari - dJointKarihon;
                            if (dST_Tekin < 0)
                                dST_Tekin = 0;
                        }
                        else
                        {
                            // A pitch of zero or less gives zero counts and keeps the divisions
                            // above from dividing by zero.
                            dJointKarihon = 0;
                            dST_Tekin = 0;
                        }
                    }
                    else
                    {
                        // Form code "4" sets both counts to 1, so either iShori returns 1.
                        dJointKarihon = 1;
                        dST_Tekin = 1;
                    }

                    break;
                case eST_TYPE.中央:
                    if (sST_KEISHIKI[ipos] != "4")
                    {
                        // With an end coded "B" or "C", both end lengths come off the beam length.
                        // Here 1 is added after rounding, whereas getCalStJointCouplerTekinHon
                        // subtracts 1 on its matching branch.
                        if (H.HIDARI_KBN == "B" || H.HIDARI_KBN == "C" || H.MIGI_KBN == "B" || H.MIGI_KBN == "C")
                        {
                            // Null end lengths are read as 0, so a missing value removes nothing
                            // from the length.
                            decimal dHidariI = H.HIDARI_I_METER ?? 0;
                            decimal dMigiI = H.MIGI_I_METER ?? 0;
                            if (dST_PIT[ipos] > 0)
                            { 
                                // Example: (6.0 - 0.5 - 0.5) / 0.2 = 25, plus 1 gives 26. With a
                                // joint count of 2 the net count is 24.
                                dST_TekinKari = (sCal.dHariLen - dHidariI - dMigiI) / dST_PIT[ipos];
                                dST_TekinKari = CommonUtility.M_Round(dST_TekinKari, 0, CommonUtility.eCALC_METHOD.M_ROUND) + 1;
                                dJointKarihon = CommonUtility.M_Round(sCal.dJointL / dST_PIT[ipos], 0, CommonUtility.eCALC_METHOD.M_ROUND);
                                dST_Tekin = dST_TekinKari - dJointKarihon;

                                if (dST_Tekin < 0)
                                    dST_Tekin = 0;
                            }
                            else
                            {
                                dJointKarihon = 0;
                                dST_Tekin = 0;
                            }
                        }
                        else
                        {
                            // As in the branches above, a pitch of zero or less gives no
                            // stirrups. Example: 6.0 / 2 / 0.2 = 15, less 1 gives 14.
                            if (dST_PIT[ipos] > 0)
                            {
                            dST_TekinKari = CommonUtility.M_Round(sCal.dHariLen / 2 / dST_PIT[ipos], 0, CommonUtility.eCALC_METHOD.M_ROUND) - 1;
                            dJointKarihon = CommonUtility.M_Round(sCal.dJointL / dST_PIT[ipos], 0, CommonUtility.eCALC_METHOD.M_ROUND);
                            dST_Tekin = dST_TekinKari - dJointKarihon;
                            if (dST_Tekin < 0)
                                dST_Tekin = 0;
                            }
                            else
                            {
                                // As in the other branches, a pitch of zero or less zeroes both
                                // counts.
                                dJointKarihon = 0;
                                dST_Tekin = 0;
                            }
                        }
                    }
                    else
                    {
                        // Form "4" forces both counts to 1, as in the first case.
                        dJointKarihon = 1;
                        dST_Tekin = 1;
                    }

                    break;
            }
            // Only iShori 0 returns the net count. Every other value returns the joint count,
            // unlike getCalStJointCouplerTekinHon, where an unknown iShori gives 0.
            if (iShori == 0)
                rtResult = (int)dST_Tekin;
            else
                rtResult = (int)dJointKarihon;
            return rtResult;
        }

        /// <summary>
        /// カットオフ
        /// </summary>
        /// <param name="iCutType"></param>
        /// <param name="eDanKbn"></param>
        /// <param name="uKeian"></param>
        /// <param name="iShori"></param>
        private void setCalCutoffMain(int iCutType, eDAN_KBN eDanKbn, ref UdtKeisan uKeian, int iShori)
        {
            // The strings start empty, so any that getCalCutoffCheck does not set reach
            // setCalTekinCutoffTeiPlus as empty strings. sCutlen2 is only filled for code 13.
            string sCutlen1 = "", sCutlen2 = "", sCutlen3 = "";
            int iCutlen = 0, rtResult;

            // Codes 5 to 13 are passed to getCalCutoffCheck unchanged.
            if (iCutType >= 5 && iCutType <= 13)
            {
                iCutlen = iCutType;
            }
            else
            {
                // Codes 14 to 17 depend on iShori. A value of 1 always picks 9 or 5, which
                // getCalCutoffCheck reads from the left-side fields. Any other value picks 10 or
                // 6, which it reads from the right-side fields. Example: code 15 gives 9 when
                // iShori is 1 and 6 otherwise.
                switch (iCutType)
                {
                    case 14:
                        iCutlen = (iShori == 1) ? 9 : 10;
                        break;
                    case 15:
                        iCutlen = (iShori == 1) ? 9 : 6;
                        break;
                    case 16:
                        iCutlen = (iShori == 1) ? 5 : 10;
                        break;
                    case 17:
                        iCutlen = (iShori == 1) ? 5 : 6;
                        break;
                    // Codes 35 to 38 map to 18 to 21. In getCalCutoffCheck, 18 and 20 read the
                    // left-side fields and 19 and 21 the right-side fields.
                    case 35:
                        iCutlen = 18;
                        break;
                    case 36:
                        iCutlen = 19;
                        break;
                    case 37:
                        iCutlen = 20;
                        break;
                    case 38:
                        iCutlen = 21;
                        break;
                    // Any other code gives 0, and the check below then skips all work, leaving
                    // uKeian unchanged.
                    default:
                        iCutlen = 0;
                        break;
                }
            }

            // Zero means the code has no cut-off to work out, so nothing else runs.
            if (iCutlen != 0)
            {
                // The mapped code is passed on, not the original iCutType. The three strings come
                // back filled only where a length expression was found.
                rtResult = getCalCutoffCheck(iCutlen, eDanKbn, ref sCutlen1, ref  sCutlen2, ref sCutlen3);
                // Only a result of 1, meaning at least one length expression was chosen, leads on
                // to setCalTekinCutoffTeiPlus. Otherwise uKeian is not touched by this method.
                if (rtResult == 1)
                {
                    setCalTekinCutoffTeiPlus(iCutlen, sCutlen1, sCutlen2, sCutlen3, ref uKeian);
                }
            }
        }

        /// <summary>
        /// カットオフ適量計算
        /// </summary>
        /// <param name="iCutType"></param>
        /// <param name="eDanKbn"></param>
        /// <param name="sCutlen1"></param>
        /// <param name="sCutlen2"></param>
        /// <param name="sCutlenY"></param>
        /// <returns></returns>
        private int getCalCutoffCheck(int iCutType, eDAN_KBN eDanKbn, ref string sCutlen1, ref string sCutlen2, ref string sCutlenY)
        {
            //カットオフ判定
            int rtResult = 0;

            // Codes pick a side. 5, 9, 18, 20, 8 and 12 read the left (HIDARI) fields; 6, 10, 19,
            // 21, 7 and 11 read the right (MIGI) fields; 13 reads both. Any other code returns 0
            // and leaves the strings as they were.
            switch (iCutType)
            {
                case 5:
                case 9:
                case 18:
                case 20:
                    // The upper tiers read the UE and UWA fields and the lower tiers read the
                    // SHITA fields. A tier outside these six cases returns 0.
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            // The member's own value on H comes first. Only when it is blank, as
                            // judged by IsNullSpace, is the shared expression on L used. Either
                            // way sCutlenY takes H's own value when it is not blank and L's
                            // otherwise.
                            if (CommonUtility.IsNullSpace(H.CUTOFF_HIDARI_UE) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_HIDARI_UE) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_HIDARI_UE;
                                }
                                else
                                {
                                    // If L's value is also blank, sCutlenY carries it as given.
                                    // Success is decided by sCutlen1 alone.
                                    sCutlenY = L.CUTOFF_UWA_YOT_LEN_SHIKI;
                                }
                                sCutlen1 = H.CUTOFF_HIDARI_UE;
                                rtResult = 1;
                            }
                            else if (CommonUtility.IsNullSpace(L.CUTOFF_UWA_LEN_SHIKI) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_HIDARI_UE) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_HIDARI_UE;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_UWA_YOT_LEN_SHIKI;
                                }
                                sCutlen1 = L.CUTOFF_UWA_LEN_SHIKI;
                                rtResult = 1;
                            }
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下3段:
                            // The lower tiers mirror the upper branch with the left SHITA fields.
                            // The same two-level order is used, and a result of 1 is set only when
                            // one of the length sources is not blank.
                            if (CommonUtility.IsNullSpace(H.CUTOFF_HIDARI_SHITA) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_HIDARI_SHITA) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_HIDARI_SHITA;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_SHITA_YOT_LEN_SHIKI;
                                }

                                sCutlen1 = H.CUTOFF_HIDARI_SHITA;
                                rtResult = 1;
                            }
                            else if (CommonUtility.IsNullSpace(L.CUTOFF_SHITA_LEN_SHIKI) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_HIDARI_SHITA) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_HIDARI_SHITA;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_SHITA_YOT_LEN_SHIKI;
                                }
                                sCutlen1 = L.CUTOFF_SHITA_LEN_SHIKI;
                                rtResult = 1;
                            }

                            break;
                    }
                    break;
                // The right-side group follows the same order as the left group, reading the MIGI
                // fields on H and the same shared expressions on L.
                case 6:
                case 10:
                case 19:
                case 21:
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            if (CommonUtility.IsNullSpace(H.CUTOFF_MIGI_UE) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_MIGI_UE) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_MIGI_UE;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_UWA_YOT_LEN_SHIKI;
                                }
                                sCutlen1 = H.CUTOFF_MIGI_UE;
                                rtResult = 1;
                            }
                            else if (CommonUtility.IsNullSpace(L.CUTOFF_UWA_LEN_SHIKI) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_MIGI_UE) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_MIGI_UE;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_UWA_YOT_LEN_SHIKI;
                                }
                                sCutlen1 = L.CUTOFF_UWA_LEN_SHIKI;
                                rtResult = 1;
                            }
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下3段:
                            // When both the member's and the shared lower lengths are blank, the
                            // strings stay as passed in and the method returns 0.
                            if (CommonUtility.IsNullSpace(H.CUTOFF_MIGI_SHITA) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_MIGI_SHITA) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_MIGI_SHITA;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_SHITA_YOT_LEN_SHIKI;
                                }
                                sCutlen1 = H.CUTOFF_MIGI_SHITA;
                                rtResult = 1;
                            }
                            else if (CommonUtility.IsNullSpace(L.CUTOFF_SHITA_LEN_SHIKI) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_MIGI_SHITA) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_MIGI_SHITA;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_SHITA_YOT_LEN_SHIKI;
                                }
                                sCutlen1 = L.CUTOFF_SHITA_LEN_SHIKI;
                                rtResult = 1;
                            }
                            break;
                    }
                    break;
                // Codes 7 and 11 make the same choices as the right-side group above. A change to
                // one copy has to be made in the other to keep them in step.
                case 7:
                case 11:
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            if (CommonUtility.IsNullSpace(H.CUTOFF_MIGI_UE) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_MIGI_UE) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_MIGI_UE;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_UWA_YOT_LEN_SHIKI;
                                }
                                sCutlen1 = H.CUTOFF_MIGI_UE;
                                rtResult = 1;
                            }
                            else if (CommonUtility.IsNullSpace(L.CUTOFF_UWA_LEN_SHIKI) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_MIGI_UE) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_MIGI_UE;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_UWA_YOT_LEN_SHIKI;
                                }
                                sCutlen1 = L.CUTOFF_UWA_LEN_SHIKI;
                                rtResult = 1;
                            }
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下3段:
                            if (CommonUtility.IsNullSpace(H.CUTOFF_MIGI_SHITA) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_MIGI_SHITA) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_MIGI_SHITA;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_SHITA_YOT_LEN_SHIKI;
                                }
                                sCutlen1 = H.CUTOFF_MIGI_SHITA;
                                rtResult = 1;
                            }
                            else if (CommonUtility.IsNullSpace(L.CUTOFF_SHITA_LEN_SHIKI) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_MIGI_SHITA) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_MIGI_SHITA;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_SHITA_YOT_LEN_SHIKI;
                                }
                                sCutlen1 = L.CUTOFF_SHITA_LEN_SHIKI;
                                rtResult = 1;
                            }
                            break;
                    }
                    break;
                // Codes 8 and 12 make the same choices as the left-side group at the top, with the
                // same two-level order.
                case 8:
                case 12:
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            if (CommonUtility.IsNullSpace(H.CUTOFF_HIDARI_UE) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_HIDARI_UE) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_HIDARI_UE;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_UWA_YOT_LEN_SHIKI;
                                }
                                sCutlen1 = H.CUTOFF_HIDARI_UE;
                                rtResult = 1;
                            }
                            else if (CommonUtility.IsNullSpace(L.CUTOFF_UWA_LEN_SHIKI) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_HIDARI_UE) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_HIDARI_UE;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_UWA_YOT_LEN_SHIKI;
                                }
                                sCutlen1 = L.CUTOFF_UWA_LEN_SHIKI;
                                rtResult = 1;
                            }
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下3段:
                            if (CommonUtility.IsNullSpace(H.CUTOFF_HIDARI_SHITA) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_HIDARI_SHITA) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_HIDARI_SHITA;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_SHITA_YOT_LEN_SHIKI;
                                }
                                sCutlen1 = H.CUTOFF_HIDARI_SHITA;
                                rtResult = 1;
                            }
                            else if (CommonUtility.IsNullSpace(L.CUTOFF_SHITA_LEN_SHIKI) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_HIDARI_SHITA) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_HIDARI_SHITA;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_SHITA_YOT_LEN_SHIKI;
                                }
                                sCutlen1 = L.CUTOFF_SHITA_LEN_SHIKI;
                                rtResult = 1;
                            }
                            break;
                    }
                    break;
                // Code 13 fills both sides: the left length into sCutlen1 and the right length
                // into sCutlen2. A result of 1 means at least one side was found, not both.
                case 13:
                    //①
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            if (CommonUtility.IsNullSpace(H.CUTOFF_HIDARI_UE) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_HIDARI_UE) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_HIDARI_UE;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_UWA_YOT_LEN_SHIKI;
                                }
                                sCutlen1 = H.CUTOFF_HIDARI_UE;
                                rtResult = 1;
                            }
                            else if (CommonUtility.IsNullSpace(L.CUTOFF_UWA_LEN_SHIKI) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_HIDARI_UE) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_HIDARI_UE;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_UWA_YOT_LEN_SHIKI;
                                }
                                sCutlen1 = L.CUTOFF_UWA_LEN_SHIKI;
                                rtResult = 1;
                            }
                            //②
                            if (CommonUtility.IsNullSpace(H.CUTOFF_MIGI_UE) != "")
                            {
                                // This right-side step always runs after the left step. Whenever
                                // it finds a length it overwrites sCutlenY, so the left side's
                                // sCutlenY survives only when the right side finds nothing.
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_MIGI_UE) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_MIGI_UE;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_UWA_YOT_LEN_SHIKI;
                                }
                                sCutlen2 = H.CUTOFF_MIGI_UE;
                                rtResult = 1;
                            }
                            else if (CommonUtility.IsNullSpace(L.CUTOFF_UWA_LEN_SHIKI) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_MIGI_UE) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_MIGI_UE;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_UWA_YOT_LEN_SHIKI;
                                }
                                // If the member has no right upper length, the same shared
                                // expression already used for a missing left length fills
                                // sCutlen2, so both sides can end up with identical text.
                                sCutlen2 = L.CUTOFF_UWA_LEN_SHIKI;
                                rtResult = 1;
                            }
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下3段:
                            if (CommonUtility.IsNullSpace(H.CUTOFF_HIDARI_SHITA) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_HIDARI_SHITA) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_HIDARI_SHITA;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_SHITA_YOT_LEN_SHIKI;
                                }
                                sCutlen1 = H.CUTOFF_HIDARI_SHITA;
                                rtResult = 1;
                            }
                            else if (CommonUtility.IsNullSpace(L.CUTOFF_SHITA_LEN_SHIKI) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_HIDARI_SHITA) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_HIDARI_SHITA;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_SHITA_YOT_LEN_SHIKI;
                                }
                                sCutlen1 = L.CUTOFF_SHITA_LEN_SHIKI;
                                rtResult = 1;
                            }
                            //②
                            if (CommonUtility.IsNullSpace(H.CUTOFF_MIGI_SHITA) != "")
                            {
                                // As in the upper tiers, the right lower step runs after the left
                                // one and overwrites sCutlenY when it finds a length.
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_MIGI_SHITA) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_MIGI_SHITA;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_SHITA_YOT_LEN_SHIKI;
                                }
                                sCutlen2 = H.CUTOFF_MIGI_SHITA;
                                rtResult = 1;
                            }
                            else if (CommonUtility.IsNullSpace(L.CUTOFF_SHITA_LEN_SHIKI) != "")
                            {
                                if (CommonUtility.IsNullSpace(H.CUTOFF_YOT_MIGI_SHITA) != "")
                                {
                                    sCutlenY = H.CUTOFF_YOT_MIGI_SHITA;
                                }
                                else
                                {
                                    sCutlenY = L.CUTOFF_SHITA_YOT_LEN_SHIKI;
                                }
                                // The shared lower expression fills sCutlen2 when the member has
                                // no right lower length, just as it fills sCutlen1 for a missing
                                // left length.
                                sCutlen2 = L.CUTOFF_SHITA_LEN_SHIKI;
                                rtResult = 1;
                            }
                            break;
                    }

                    break;
            }
            // Returns 1 when some length expression was found. It returns 0 for unlisted codes,
            // unlisted tiers, or when all matching sources are blank, and in that case the caller
            // does nothing further.
            return rtResult;
        }

    }
}
