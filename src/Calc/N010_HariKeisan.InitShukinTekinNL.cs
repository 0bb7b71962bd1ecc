/*
 * Sets up the starting values that the N010_HariKeisan calculation reads from the shared fields L,
 * LNext, H, HNext, T, sCal, sCal2 and keisanJoken. The methods fill slot 4 of the SHUKIN_1 and
 * SHUKIN_2 count arrays from LNext, and resolve slab and PC slab thickness, topcon thickness, left
 * and right tanbu counts and sleeve fukashi values. When H has null fields, setInitSlabuAtsuMeter
 * and setInitTanbuInfo fill them in place from T, so code that runs later sees those copied
 * values. Two lookups fall back from a direct meter value to a kigo-based table lookup and then to
 * a per-floor record or zero.
 */
namespace K_RC_SERVER.Calc
{
    using K_RC_COMMON_LIB.DataObject.UserDataType;
    using K_RC_COMMON_LIB.Utility;
    using System;
    
    public partial class N010_HariKeisan:N000_KeisanKyotsu
    {

        #region "編集メソット"               
             
        /// <summary>
        /// Writes only index 4 of the six SHUKIN_1 arrays (iS1U1..3 for upper, iS1S1..3 for lower).
        /// Other indexes are never touched. eSk picks the side: 上端 writes only the upper arrays, 下端
        /// writes only the lower arrays, and 両端 writes both. Any other eSk value leaves all six
        /// arrays unchanged.
        /// </summary>
        private void setInitShukin1TekinNL(e設定区分 eSk)
        {
            // LNext's counts are used only when L and LNext share both the material code and the
            // KEI value. If either one differs, the selected slots are zeroed in the else branch
            // below.
            if (L.SHUKIN_1_ZAI_CD == LNext.SHUKIN_1_ZAI_CD 
                && L.SHUKIN_1_KEI == LNext.SHUKIN_1_KEI)
            {
                // A MIGI_KBN of "F" on HNext zeroes the selected slots, even when material and KEI
                // match.
                if (HNext.MIGI_KBN != "F")
                {
                    // Only the normalized values "", "0", "1", "2", "3" and "4" have cases here.
                    // Any other value matches no case and leaves slot 4 holding its earlier
                    // contents.
                    switch (CommonUtility.IsKbn0(HNext.LIST_KBN))
                    {
                        case "":
                        case "0":
                            // For "" or "0", the NAI counts are used only when iHcnt is not 1 and
                            // iHNext equals iEnd. In every other situation, control falls through
                            // to the GAI counts below. For example, iHcnt = 3 with iHNext == iEnd
                            // gives NAI, while iHcnt = 1 always gives GAI.
                            if (sCal2.iHcnt != 1)
                            {
                                if (sCal2.iHNext == sCal.iEnd)
                                {
                                    // Upper and lower are two separate switches, not one, so that
                                    // 両端 can match in both and fill both sides.
                                    switch (eSk)
                                    {
                                        case e設定区分.上端:
                                        case e設定区分.両端:
                                            // A null count on LNext is stored as 0.
                                            iS1U1[4] = LNext.SHUKIN_1_NAI_UWA_1DAN_HON ?? 0;
                                            iS1U2[4] = LNext.SHUKIN_1_NAI_UWA_2DAN_HON ?? 0;
                                            iS1U3[4] = LNext.SHUKIN_1_NAI_UWA_3DAN_HON ?? 0;
                                            break;
                                    }
                                    switch (eSk)
                                    {
                                        case e設定区分.下端:
                                        case e設定区分.両端:
                                            iS1S1[4] = LNext.SHUKIN_1_NAI_SHITA_1DAN_HON ?? 0;
                                            iS1S2[4] = LNext.SHUKIN_1_NAI_SHITA_2DAN_HON ?? 0;
                                            iS1S3[4] = LNext.SHUKIN_1_NAI_SHITA_3DAN_HON ?? 0;
                                            break;
                                    }
                                    // This break leaves the outer LIST_KBN switch. It is what
                                    // stops the GAI assignments below from overwriting the NAI
                                    // values just set.
                                    break;
                                }
                            }
                            // This is reached either when iHcnt is 1 or when iHNext differs from
                            // iEnd. Both cases take the GAI counts.
                            switch (eSk)
                            {
                                case e設定区分.上端:
                                case e設定区分.両端:
                                    iS1U1[4] = LNext.SHUKIN_1_GAI_UWA_1DAN_HON ?? 0;
                                    iS1U2[4] = LNext.SHUKIN_1_GAI_UWA_2DAN_HON ?? 0;
                                    iS1U3[4] = LNext.SHUKIN_1_GAI_UWA_3DAN_HON ?? 0;
                                    break;
                            }
                            switch (eSk)
                            {
                                case e設定区分.下端:
                                case e設定区分.両端:
                                    iS1S1[4] = LNext.SHUKIN_1_GAI_SHITA_1DAN_HON ?? 0;
                                    iS1S2[4] = LNext.SHUKIN_1_GAI_SHITA_2DAN_HON ?? 0;
                                    iS1S3[4] = LNext.SHUKIN_1_GAI_SHITA_3DAN_HON ?? 0;
                                    break;
                            }
                            break;

                        // Values "1" and "2" always take the NAI counts, with no check on iHcnt or
                        // iHNext.
                        case "1":
                        case "2":
                            switch (eSk)
                            {
                                case e設定区分.上端:
                                case e設定区分.両端:
                                    iS1U1[4] = LNext.SHUKIN_1_NAI_UWA_1DAN_HON ?? 0;
                                    iS1U2[4] = LNext.SHUKIN_1_NAI_UWA_2DAN_HON ?? 0;
                                    iS1U3[4] = LNext.SHUKIN_1_NAI_UWA_3DAN_HON ?? 0;
                                    break;
                            }
                            switch (eSk)
                            {
                                case e設定区分.下端:
                                case e設定区分.両端:
                                    iS1S1[4] = LNext.SHUKIN_1_NAI_SHITA_1DAN_HON ?? 0;
                                    iS1S2[4] = LNext.SHUKIN_1_NAI_SHITA_2DAN_HON ?? 0;
                                    iS1S3[4] = LNext.SHUKIN_1_NAI_SHITA_3DAN_HON ?? 0;
                                    break;
                            }
                            break;

                        // Values "3" and "4" always take the GAI counts, with no check on iHcnt or
                        // iHNext.
                        case "3":
                        case "4":
                            switch (eSk)
                            {
                                case e設定区分.上端:
                                case e設定区分.両端:
                                    iS1U1[4] = LNext.SHUKIN_1_GAI_UWA_1DAN_HON ?? 0;
                                    iS1U2[4] = LNext.SHUKIN_1_GAI_UWA_2DAN_HON ?? 0;
                                    iS1U3[4] = LNext.SHUKIN_1_GAI_UWA_3DAN_HON ?? 0;
                                    break;
                            }
                            switch (eSk)
                            {
                                case e設定区分.下端:
                                case e設定区分.両端:
                                    iS1S1[4] = LNext.SHUKIN_1_GAI_SHITA_1DAN_HON ?? 0;
                                    iS1S2[4] = LNext.SHUKIN_1_GAI_SHITA_2DAN_HON ?? 0;
                                    iS1S3[4] = LNext.SHUKIN_1_GAI_SHITA_3DAN_HON ?? 0;
                                    break;
                            }
                            break;
                    }
                }
                else
                {
                    // Because MIGI_KBN is "F", the selected side gets zeros instead of LNext's
                    // counts.
                    switch (eSk)
                    {
                        case e設定区分.上端:
                        case e設定区分.両端:
                            iS1U1[4] = 0;
                            iS1U2[4] = 0;
                            iS1U3[4] = 0;
                            break;
                    }

                    switch (eSk)
                    {
                        case e設定区分.下端:
                        case e設定区分.両端:
                            iS1S1[4] = 0;
                            iS1S2[4] = 0;
                            iS1S3[4] = 0;
                            break;
                    }
                }
            }
            else
            {
                // The material code or KEI differs between L and LNext, so the selected side is
                // set to zero.
                switch (eSk)
                {
                    case e設定区分.上端:
                    case e設定区分.両端:
                        iS1U1[4] = 0;
                        iS1U2[4] = 0;
                        iS1U3[4] = 0;
                        break;
                }

                switch (eSk)
                {
                    case e設定区分.下端:
                    case e設定区分.両端:
                        iS1S1[4] = 0;
                        iS1S2[4] = 0;
                        iS1S3[4] = 0;
                        break;
                }
            }

        }

        /// <summary>
        /// Same decision tree as setInitShukin1TekinNL. Here it compares the SHUKIN_2 code and KEI,
        /// and writes index 4 of iS2U1..3 and iS2S1..3 from LNext's SHUKIN_2 fields.
        /// </summary>
        private void setInitShukin2TekinNL(e設定区分 eSk)
        {
            if (L.SHUKIN_2_ZAI_CD == LNext.SHUKIN_2_ZAI_CD
                 && L.SHUKIN_2_KEI == LNext.SHUKIN_2_KEI)
            {
                if (HNext.MIGI_KBN != "F")
                {
                    switch (CommonUtility.IsKbn0(HNext.LIST_KBN))
                    {
                        case "":
                        case "0":
                            // Same rule as for SHUKIN_1: NAI only when iHcnt is not 1 and iHNext
                            // equals iEnd. Otherwise control falls to GAI.
                            if (sCal2.iHcnt != 1)
                            {
                                if (sCal2.iHNext == sCal.iEnd)
                                {
                                    switch (eSk)
                                    {
                                        case e設定区分.上端:
                                        case e設定区分.両端:
                                            iS2U1[4] = LNext.SHUKIN_2_NAI_UWA_1DAN_HON ?? 0;
                                            iS2U2[4] = LNext.SHUKIN_2_NAI_UWA_2DAN_HON ?? 0;
                                            iS2U3[4] = LNext.SHUKIN_2_NAI_UWA_3DAN_HON ?? 0;
                                            break;
                                    }
                                    switch (eSk)
                                    {
                                        case e設定区分.下端:
                                        case e設定区分.両端:
                                            iS2S1[4] = LNext.SHUKIN_2_NAI_SHITA_1DAN_HON ?? 0;
                                            iS2S2[4] = LNext.SHUKIN_2_NAI_SHITA_2DAN_HON ?? 0;
                                            iS2S3[4] = LNext.SHUKIN_2_NAI_SHITA_3DAN_HON ?? 0;
                                            break;
                                    }
                                    // This break skips the GAI assignments, so the NAI values just
                                    // set stay in place.
                                    break;
                                }
                            }
                            switch (eSk)
                            {
                                case e設定区分.上端:
                                case e設定区分.両端:
                                    iS2U1[4] = LNext.SHUKIN_2_GAI_UWA_1DAN_HON ?? 0;
                                    iS2U2[4] = LNext.SHUKIN_2_GAI_UWA_2DAN_HON ?? 0;
                                    iS2U3[4] = LNext.SHUKIN_2_GAI_UWA_3DAN_HON ?? 0;
                                    break;
                            }
                            switch (eSk)
                            {
                                case e設定区分.下端:
                                case e設定区分.両端:
                                    iS2S1[4] = LNext.SHUKIN_2_GAI_SHITA_1DAN_HON ?? 0;
                                    iS2S2[4] = LNext.SHUKIN_2_GAI_SHITA_2DAN_HON ?? 0;
                                    iS2S3[4] = LNext.SHUKIN_2_GAI_SHITA_3DAN_HON ?? 0;
                                    break;
                            }
                            break;

                        // "1" and "2" take NAI unconditionally.
                        case "1":
                        case "2":
                            switch (eSk)
                            {
                                case e設定区分.上端:
                                case e設定区分.両端:
                                    iS2U1[4] = LNext.SHUKIN_2_NAI_UWA_1DAN_HON ?? 0;
                                    iS2U2[4] = LNext.SHUKIN_2_NAI_UWA_2DAN_HON ?? 0;
                                    iS2U3[4] = LNext.SHUKIN_2_NAI_UWA_3DAN_HON ?? 0;
                                    break;
                            }
                            switch (eSk)
                            {
                                case e設定区分.下端:
                                case e設定区分.両端:
                                    iS2S1[4] = LNext.SHUKIN_2_NAI_SHITA_1DAN_HON ?? 0;
                                    iS2S2[4] = LNext.SHUKIN_2_NAI_SHITA_2DAN_HON ?? 0;
                                    iS2S3[4] = LNext.SHUKIN_2_NAI_SHITA_3DAN_HON ?? 0;
                                    break;
                            }
                            break;

                        // "3" and "4" take GAI unconditionally.
                        case "3":
                        case "4":
                            switch (eSk)
                            {
                                case e設定区分.上端:
                                case e設定区分.両端:
                                    iS2U1[4] = LNext.SHUKIN_2_GAI_UWA_1DAN_HON ?? 0;
                                    iS2U2[4] = LNext.SHUKIN_2_GAI_UWA_2DAN_HON ?? 0;
                                    iS2U3[4] = LNext.SHUKIN_2_GAI_UWA_3DAN_HON ?? 0;
                                    break;
                            }
                            switch (eSk)
                            {
                                case e設定区分.下端:
                                case e設定区分.両端:
                                    iS2S1[4] = LNext.SHUKIN_2_GAI_SHITA_1DAN_HON ?? 0;
                                    iS2S2[4] = LNext.SHUKIN_2_GAI_SHITA_2DAN_HON ?? 0;
                                    iS2S3[4] = LNext.SHUKIN_2_GAI_SHITA_3DAN_HON ?? 0;
                                    break;
                            }
                            break;
                    }
                }
                else
                {
                    // MIGI_KBN "F" zeroes the selected side.
                    switch (eSk)
                    {
                        case e設定区分.上端:
                        case e設定区分.両端:
                            iS2U1[4] = 0;
                            iS2U2[4] = 0;
                            iS2U3[4] = 0;
                            break;
                    }

                    switch (eSk)
                    {
                        case e設定区分.下端:
                        case e設定区分.両端:
                            iS2S1[4] = 0;
                            iS2S2[4] = 0;
                            iS2S3[4] = 0;
                            break;
                    }
                }
            }
            else
            {
                // The SHUKIN_2 code or KEI differs, so the selected side is zeroed.
                switch (eSk)
                {
                    case e設定区分.上端:
                    case e設定区分.両端:
                        iS2U1[4] = 0;
                        iS2U2[4] = 0;
                        iS2U3[4] = 0;
                        break;
                }

                switch (eSk)
                {
                    case e設定区分.下端:
                    case e設定区分.両端:
                        iS2S1[4] = 0;
                        iS2S2[4] = 0;
                        iS2S3[4] = 0;
                        break;
                }
            }

        }

        private void setInitSlabuAtsuMeter()
        {
            // The bui code for row 9 is computed once here and passed to both PC slab lookups
            // below.
            int buiRow = 9;
            string inBui = GetBuiCodeToChar(buiRow);

            //スラブ厚
            if (H.YUKAATSU_METER == null)
            {
                // H inherits both YUKAATSU_METER and YUKA_KIGO from T only when the meter is null
                // and the kigo is blank. If H already has a kigo, it keeps that kigo and its null
                // meter.
                if (CommonUtility.IsNullSpace(H.YUKA_KIGO) == "")
                {

                    H.YUKAATSU_METER = T.YUKAATSU_METER;
                    H.YUKA_KIGO = T.YUKA_KIGO;
                }
            }

            // This runs after the defaults above have been copied from T and before the thickness
            // is resolved. Any change it makes to H is therefore seen by the checks that follow.
            setInitYukaToriaiInfo();

            // A nonzero meter value on H wins, and left, right and overall slab thickness are all
            // set to it. A null meter counts as 0 and moves on to the kigo branch.
            if ((H.YUKAATSU_METER ?? 0) != 0)
            {
                sCal.dSlabAtsuMeter = (decimal)H.YUKAATSU_METER;
                sCal.dSlabAtsuL = sCal.dSlabAtsuMeter;
                sCal.dSlabAtsuR = sCal.dSlabAtsuMeter;
            }
            else if (CommonUtility.IsNullSpace(H.YUKA_KIGO) != "")
            {
                // The lookup index is KAI_SEQ, raised to at least 2. For example, KAI_SEQ null
                // becomes 0 and then 2, KAI_SEQ 1 becomes 2, and KAI_SEQ 5 stays 5.
                int conatuIndex = T.KAI_SEQ ?? 0;
                if (conatuIndex <= 1)
                {
                    conatuIndex = 2;
                }
                // GetBuiCodeToChar(9) is evaluated again here, with the same argument used for
                // inBui.
                sCal.dSlabAtsuMeter = getYukaListIndexConAtsu(
                   GetBuiCodeToChar(9),
                   H.YUKA_KIGO,
                   conatuIndex);
                sCal.dSlabAtsuL = sCal.dSlabAtsuMeter;
                sCal.dSlabAtsuR = sCal.dSlabAtsuMeter;
            }
            else
            {
                // With neither a meter nor a kigo, the record comes from GetKaikijyun at KAI_SEQ
                // minus 1, clamped to at least 1. For example, KAI_SEQ 5 gives 4, while KAI_SEQ 1
                // gives 0 and is raised to 1.
                int conatuIndex = (T.KAI_SEQ ?? 0) - 1;
                if (conatuIndex <= 1)
                {
                    conatuIndex = 1;
                }
                UdtKaiKijun kKiji = GetKaikijyun(conatuIndex);
                if (kKiji != null)
                {
                    // SLAB_ATSU is divided by 1000. For example, 150 becomes 0.15. A null
                    // SLAB_ATSU gives 0.
                    sCal.dSlabAtsuMeter = ((decimal)(kKiji.SLAB_ATSU ?? 0)) / 1000;
                    sCal.dSlabAtsuL = sCal.dSlabAtsuMeter;
                    sCal.dSlabAtsuR = sCal.dSlabAtsuMeter;
                }
                else
                {
                    // When no per-floor record is found, all three slab thickness fields are set
                    // to zero.
                    sCal.dSlabAtsuMeter = 0;
                    sCal.dSlabAtsuL = 0;
                    sCal.dSlabAtsuR = 0;
                }
            }

            //合板から転記
            if (H.PC_YUKA_ATSU_HIDARI_METER != null)
            {
                // A left PC slab thickness given directly on H is used as is, and the kigo lookup
                // is skipped.
                sCal.ddHFPCSlabAtsuL = H.PC_YUKA_ATSU_HIDARI_METER;
            }
            else
            {
                // Only KAI_SEQ equal to 1 is moved to 2 here. This differs from the clamp above: a
                // null KAI_SEQ stays 0 instead of becoming 2.
                int convHFPCatuIndex = T.KAI_SEQ ?? 0;
                if (convHFPCatuIndex == 1)
                {
                    convHFPCatuIndex = 2;
                }

                // A blank left kigo leaves ddHFPCSlabAtsuL null, which is kept apart from the 0
                // that a failed lookup produces.
                if (CommonUtility.IsNullSpace(H.PC_YUKA_KIGO_HIDARI) != "")
                {
                    UdtYukaListIndex stYuka1 = GetYukaListidx(
                    inBui,
                    H.PC_YUKA_KIGO_HIDARI,
                    convHFPCatuIndex,
                    0);

                    // If the lookup finds no entry, the result is 0. If the entry has a null
                    // ATSU_METER, the result is also 0.
                    if (stYuka1 != null)
                    {
                        sCal.ddHFPCSlabAtsuL = stYuka1.ATSU_METER ?? 0;
                    }
                    else
                    {
                        sCal.ddHFPCSlabAtsuL = 0;
                    }
                }
                else
                {
                    // null here means no left PC kigo was given.
                    sCal.ddHFPCSlabAtsuL = null;
                }
            }

            // Mirror of the left side, reading the MIGI fields and writing ddHFPCSlabAtsuR.
            if (H.PC_YUKA_ATSU_MIGI_METER != null)
            {
                sCal.ddHFPCSlabAtsuR = H.PC_YUKA_ATSU_MIGI_METER;
            }
            else
            {
                // As on the left, only KAI_SEQ 1 becomes 2. A null KAI_SEQ stays 0.
                int convHFPCatuIndex = T.KAI_SEQ ?? 0;
                if (convHFPCatuIndex == 1)
                {
                    convHFPCatuIndex = 2;
                }

                // A blank right kigo yields null, and a failed lookup yields 0.
                if (CommonUtility.IsNullSpace(H.PC_YUKA_KIGO_MIGI) != "")
                {
                    UdtYukaListIndex stYuka2 = GetYukaListidx(
                    inBui,
                    H.PC_YUKA_KIGO_MIGI,
                    convHFPCatuIndex,
                    0);
                    if (stYuka2 != null)
                    {
                        sCal.ddHFPCSlabAtsuR = stYuka2.ATSU_METER ?? 0;
                    }
                    else
                    {
                        sCal.ddHFPCSlabAtsuR = 0;
                    }
                }
                else
                {
                    sCal.ddHFPCSlabAtsuR = null;
                }
            }
        }

        private void setInitTopconAtsuMeter()
        {
            // A null or non-positive value on H makes this comparison false, so control falls back
            // to L's value. If L's value is also null, the result is 0.
            if (H.TOPCON_ATSU_METER > 0)
            {
                sCal.dTopconAtsum = (decimal)H.TOPCON_ATSU_METER;
            }
            else
            {
                sCal.dTopconAtsum = L.TOPCON_ATSU_METER ?? 0;
            }
        }

        /// <summary>
        /// 複数段のタンブリ情報を梁変数にセットする
        /// </summary>
        private void setInitTanbuInfo()
        {
            // Each null meter on H is filled from the matching field on T, and each non-null value
            // on H is kept. Because H is changed in place, every later reader of these eight
            // fields sees the T value. Filling is per field, so H can end up holding a mix of its
            // own values and T's.
            if (H.HIDARI_H_METER == null)
            {
                H.HIDARI_H_METER = T.HIDARI_H_METER;
            }
            if (H.HIDARI_I_METER == null)
            {
                H.HIDARI_I_METER = T.HIDARI_I_METER;
            }
            if (H.HIDARI_J_METER == null)
            {
                H.HIDARI_J_METER = T.HIDARI_J_METER;
            }
            if (H.HIDARI_K_METER == null)
            {
                H.HIDARI_K_METER = T.HIDARI_K_METER;
            }
            if (H.MIGI_H_METER == null)
            {
                H.MIGI_H_METER = T.MIGI_H_METER;
            }
            if (H.MIGI_I_METER == null)
            {
                H.MIGI_I_METER = T.MIGI_I_METER;
            }
            if (H.MIGI_J_METER == null)
            {
                H.MIGI_J_METER = T.MIGI_J_METER;
            }
            if (H.MIGI_K_METER == null)
            {
                H.MIGI_K_METER = T.MIGI_K_METER;
            }
        }

        /// <summary>
        /// 躯体情報の梁情報からタンブリ節数をセットする
        /// </summary>
        private void setInitShukinTeiTanbuLR()
        {
            // The branches are checked in order. With a single beam, both ends get 1. Otherwise
            // the first beam (iHcnt 0) gets only a left count, and the beam where iHcnt equals
            // iEnd gets only a right count. Every other beam gets 0 on both sides. Because of this
            // order, if iEnd is 0 and the beam count is not 1, the left-only branch is the one
            // that applies.
            if (sCal.iToriHarisu == 1)
            {
                sCal.iHidariTnb = 1;
                sCal.iMigiTnb = 1;
            }
            else if (sCal2.iHcnt == 0)
            {
                sCal.iHidariTnb = 1;
                sCal.iMigiTnb = 0;
            }
            else if (sCal2.iHcnt == sCal.iEnd)
            {
                sCal.iHidariTnb = 0;
                sCal.iMigiTnb = 1;
            }
            else
            {
                sCal.iHidariTnb = 0;
                sCal.iMigiTnb = 0;
            }
        }

        private void setInitSleeveInfo()
        {
            // When the flag is false, all four fukashi values are forced to zero, whatever H
            // holds.
            if (keisanJoken.SLEEVE_TATEKIN_MASHI_KASAN_FLG == false)
            {
                sCal2.dSl_FK_U = 0;
                sCal2.dSl_FK_D = 0;
                sCal2.dSl_FK_L = 0;
                sCal2.dSl_FK_R = 0;
            }
            else
            {
                // Each side takes H's value only when it is greater than zero. A null, zero or
                // negative value gives 0.
                if (H.FUKASHI_ATSU_UE_METER > 0) sCal2.dSl_FK_U = (decimal)H.FUKASHI_ATSU_UE_METER; else sCal2.dSl_FK_U = 0;
                if (H.FUKASHI_ATSU_SHITA_METER > 0) sCal2.dSl_FK_D = (decimal)H.FUKASHI_ATSU_SHITA_METER; else sCal2.dSl_FK_D = 0;
                if (H.FUKASHI_ATSU_HIDARI_METER > 0) sCal2.dSl_FK_L = (decimal)H.FUKASHI_ATSU_HIDARI_METER; else sCal2.dSl_FK_L = 0;
                if (H.FUKASHI_ATSU_MIGI_METER > 0) sCal2.dSl_FK_R = (decimal)H.FUKASHI_ATSU_MIGI_METER; else sCal2.dSl_FK_R = 0;
            }
        }

        /// <summary>
        /// 判換長さ寸法式の結果値を求める
        /// </summary>
        private decimal getCalHanchiLen(string sHanchiLenShiki, decimal dHarilen)
        {
            decimal dHLen;
            // The formula is evaluated with CalShikiToVal, passing 0d. sHanchiLenShiki must not be
            // null, because IndexOf is called on it below.
            decimal dHanchiLen = CommonUtility.CalShikiToVal(sHanchiLenShiki, 0d);

            // A "/" anywhere after the first character makes the value a ratio of dHarilen. For
            // example, if "1/4" evaluates to 0.25 and dHarilen is 6, the result is 1.5. Without
            // such a slash, the value is divided by 1000, so "500" gives 0.5. A string that begins
            // with "/" takes the divide branch.
            int iPos = sHanchiLenShiki.IndexOf("/");
            if (iPos > 0)
            {
                dHLen = dHarilen * dHanchiLen;
            }
            else
            {
                dHLen = dHanchiLen / 1000;
            }

            return dHLen;
        }
        #endregion
    }
}
