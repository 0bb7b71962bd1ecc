/*
 * Picks and runs the reinforcement routines for one tategu opening. It branches on
 * sCal.tTategu.keijoType and on TK.TATEGU_ICHI_TYPE, reads bar codes, diameters, counts and
 * pitches from KL and TK, and reads sizes and kasho counts from sCal.tTategu. It passes lengths
 * and counts on to the setKabe… routines and changes no state itself, so sCal.tTategu, KL and TK
 * must be filled in before any of these methods is called. The file also declares the constants,
 * lookup table, enums and structs that the rest of N010_KabeKeisan shares.
 */
namespace K_RC_SERVER.Calc
{
    using K_RC_COMMON_LIB.DataObject.UserDataType;
    using K_RC_COMMON_LIB.Utility;
    using Microsoft.VisualBasic.CompilerServices;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;

    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// Adds the horizontal reinforcement for keijoType 12. A sunpoA-length bar is always added,
        /// and a second bar of sunpoW minus sunpoA is added when TK.TATEGU_ICHI_TYPE is in one of
        /// two sets.
        /// </summary>
        private void setKaikoYokohokyoType12(string sZai, int iKei, int iHon)
        {
            // This call runs for every TATEGU_ICHI_TYPE, including 10, 11 and 12 and any value
            // outside the two sets below; those types get only this bar.
            setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, this.sCal.tTategu.sunpoA, 2, 1, 0);
            // The sets {4,5,6,14} and {1,2,3,7,8,9,13,15} share no member, so at most one of the
            // two extra calls runs.
            if (((TK.TATEGU_ICHI_TYPE == 4) || (TK.TATEGU_ICHI_TYPE == 5)) || ((TK.TATEGU_ICHI_TYPE == 6) || (TK.TATEGU_ICHI_TYPE == 14)))
            {
                // The length is the remainder of the width after sunpoA: with sunpoW 1800 and
                // sunpoA 600 this passes 1200. The fifth argument is 2 here and 1 in the other
                // branch; the other arguments match.
                setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, this.sCal.tTategu.sunpoW - this.sCal.tTategu.sunpoA, 2, 1, 1);
            }
            if (((TK.TATEGU_ICHI_TYPE == 1) || (TK.TATEGU_ICHI_TYPE == 2)) || ((TK.TATEGU_ICHI_TYPE == 3) || (TK.TATEGU_ICHI_TYPE == 7)) || ((TK.TATEGU_ICHI_TYPE == 8) || (TK.TATEGU_ICHI_TYPE == 9)) || ((TK.TATEGU_ICHI_TYPE == 13) || (TK.TATEGU_ICHI_TYPE == 15)))
            {
                setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, this.sCal.tTategu.sunpoW - this.sCal.tTategu.sunpoA, 1, 1, 1);
            }
        }

        /// <summary>
        /// Used for keijoType 13. It adds no sunpoA bar, and the length is twice sunpoW, so sunpoW
        /// 900 passes 1800. Types outside both sets add nothing.
        /// </summary>
        private void setKaikoYokohokyoType13(string sZai, int iKei, int iHon)
        {
            if (((TK.TATEGU_ICHI_TYPE == 4) || (TK.TATEGU_ICHI_TYPE == 5)) || ((TK.TATEGU_ICHI_TYPE == 6) || (TK.TATEGU_ICHI_TYPE == 14)))
            {
                setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, this.sCal.tTategu.sunpoW * 2M, 2, 1, 1);
            }
            if (((TK.TATEGU_ICHI_TYPE == 1) || (TK.TATEGU_ICHI_TYPE == 2)) || ((TK.TATEGU_ICHI_TYPE == 3) || (TK.TATEGU_ICHI_TYPE == 7)) || ((TK.TATEGU_ICHI_TYPE == 8) || (TK.TATEGU_ICHI_TYPE == 9)) || ((TK.TATEGU_ICHI_TYPE == 13) || (TK.TATEGU_ICHI_TYPE == 15)))
            {
                setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, this.sCal.tTategu.sunpoW * 2M, 1, 1, 1);
            }
        }

        /// <summary>
        /// Dispatches on keijoType, running the chosen routine once for material set 1 and once for
        /// set 2. keijoType 0 and 13 return from inside the switch, 1 to 12 go to Type112, and any
        /// other value adds nothing.
        /// </summary>
        private void setKaikoNanamehokyoData()
        {
            switch (this.sCal.tTategu.keijoType)
            {
                case 0:
                    // A null KEI or HON is passed as 0 rather than skipped, so set 2 is still sent
                    // on when it is empty; what a zero does is up to setKabeKaikoNanamehokyokinSb.
                    this.setKaikoNanamehokyoType0(this.KL.NANA_KAIKO_1_HOKYO_ZAI_CD, (this.KL.NANA_KAIKO_1_HOKYO_KEI != null) ? this.KL.NANA_KAIKO_1_HOKYO_KEI.GetValueOrDefault() : 0, (this.KL.NANA_KAIKO_1_HOKYO_HON != null) ? this.KL.NANA_KAIKO_1_HOKYO_HON.GetValueOrDefault() : 0);
                    this.setKaikoNanamehokyoType0(this.KL.NANA_KAIKO_2_HOKYO_ZAI_CD, (this.KL.NANA_KAIKO_2_HOKYO_KEI != null) ? this.KL.NANA_KAIKO_2_HOKYO_KEI.GetValueOrDefault() : 0, (this.KL.NANA_KAIKO_2_HOKYO_HON != null) ? this.KL.NANA_KAIKO_2_HOKYO_HON.GetValueOrDefault() : 0);
                    return;

                case 13:
                    this.setKaikoNanamehokyoType13(this.KL.NANA_KAIKO_1_HOKYO_ZAI_CD, (this.KL.NANA_KAIKO_1_HOKYO_KEI != null) ? this.KL.NANA_KAIKO_1_HOKYO_KEI.GetValueOrDefault() : 0, (this.KL.NANA_KAIKO_1_HOKYO_HON != null) ? this.KL.NANA_KAIKO_1_HOKYO_HON.GetValueOrDefault() : 0);
                    this.setKaikoNanamehokyoType13(this.KL.NANA_KAIKO_2_HOKYO_ZAI_CD, (this.KL.NANA_KAIKO_2_HOKYO_KEI != null) ? this.KL.NANA_KAIKO_2_HOKYO_KEI.GetValueOrDefault() : 0, (this.KL.NANA_KAIKO_2_HOKYO_HON != null) ? this.KL.NANA_KAIKO_2_HOKYO_HON.GetValueOrDefault() : 0);
                    return;
            }
            // Only reached for values other than 0 and 13, which returned above; negative values
            // and values above 13 fail this range and fall through with no call.
            if ((1 <= this.sCal.tTategu.keijoType) && (this.sCal.tTategu.keijoType <= 12))
            {
                this.setKaikoNanamehokyoType112(this.KL.NANA_KAIKO_1_HOKYO_ZAI_CD, (this.KL.NANA_KAIKO_1_HOKYO_KEI != null) ? this.KL.NANA_KAIKO_1_HOKYO_KEI.GetValueOrDefault() : 0, (this.KL.NANA_KAIKO_1_HOKYO_HON != null) ? this.KL.NANA_KAIKO_1_HOKYO_HON.GetValueOrDefault() : 0);
                this.setKaikoNanamehokyoType112(this.KL.NANA_KAIKO_2_HOKYO_ZAI_CD, (this.KL.NANA_KAIKO_2_HOKYO_KEI != null) ? this.KL.NANA_KAIKO_2_HOKYO_KEI.GetValueOrDefault() : 0, (this.KL.NANA_KAIKO_2_HOKYO_HON != null) ? this.KL.NANA_KAIKO_2_HOKYO_HON.GetValueOrDefault() : 0);
            }
        }

        /// <summary>
        /// The count is the product of the two kasho fields, so kaikoTateKasho 2 and kaikoYokoKasho
        /// 1 pass 2. The length argument is 0.
        /// </summary>
        private void setKaikoNanamehokyoType0(string sZai, int iKei, int iHon)
        {
            this.setKabeKaikoNanamehokyokinSb(sZai, iKei, iHon, 0M, this.sCal.tTategu.kaikoTateKasho * this.sCal.tTategu.kaikoYokoKasho, 1, 1);
        }

        /// <summary>
        /// Same count source as Type112, but the length is twice sunpoW instead of 0.
        /// </summary>
        private void setKaikoNanamehokyoType13(string sZai, int iKei, int iHon)
        {
            this.setKabeKaikoNanamehokyokinSb(sZai, iKei, iHon, this.sCal.tTategu.sunpoW * 2M, this.getKabeKaikoNanamehokyokinKasho(), 1, 1);
        }

        /// <summary>
        /// Shared by keijoType 1 to 12. The count comes from getKabeKaikoNanamehokyokinKasho, not
        /// from the kasho product used for type 0.
        /// </summary>
        private void setKaikoNanamehokyoType112(string sZai, int iKei, int iHon)
        {
            this.setKabeKaikoNanamehokyokinSb(sZai, iKei, iHon, 0M, this.getKabeKaikoNanamehokyokinKasho(), 1, 1);
        }

        /// <summary>
        /// Adds the wiremesh for up to two material slots. Each slot is settled on its own: TK's
        /// code takes priority over KL's, and the count falls back to a value derived from the
        /// opening.
        /// </summary>
        private void setKaikoWiremeshData()
        {
            // The derived count is kaikoTateKasho times kaikoYokoKasho for keijoType 0, and
            // getKabeKaikoNanamehokyokinKasho for every other type.
            if (this.sCal.tTategu.keijoType == 0)
            {
                // When IsNullSpace(TK.WIRE_CD_1) gives anything but "", TK's code is used and KL's
                // slot 1 is ignored.
                if (CommonUtility.IsNullSpace(this.TK.WIRE_CD_1) != "")
                {
                    int? tkKasho1 = this.TK.WIRE_KASHO_1;
                    // GetValueOrDefault turns null into 0, so the test comes down to a count above
                    // 0; null, 0 and negative counts all take the else branch.
                    if ((tkKasho1.GetValueOrDefault() > 0) && (tkKasho1 != null))
                    {
                        this.setKabeWiremeshData(this.TK.WIRE_CD_1, 1, this.TK.WIRE_KASHO_1.Value);
                    }
                    else
                    {
                        // With no usable TK count, the derived count fills the third argument:
                        // kasho 2 by 2 passes 4. The second argument stays 1.
                        this.setKabeWiremeshData(this.TK.WIRE_CD_1, 1, this.sCal.tTategu.kaikoTateKasho * this.sCal.tTategu.kaikoYokoKasho);
                    }
                }
                else
                {
                    // KL's code is used only when KL.WIRE_KASHO_1 is above 0; otherwise slot 1
                    // adds nothing, with no fallback.
                    int? klKasho1 = this.KL.WIRE_KASHO_1;
                    if ((klKasho1.GetValueOrDefault() > 0) && (klKasho1 != null))
                    {
                        // The argument order differs from the TK path: the derived count goes in
                        // the second argument and KL's own count in the third, while the TK path
                        // passes 1 second.
                        this.setKabeWiremeshData(this.KL.WIRE_CD_1, this.sCal.tTategu.kaikoTateKasho * this.sCal.tTategu.kaikoYokoKasho, this.KL.WIRE_KASHO_1.Value);
                    }
                }
                // Slot 2 is decided apart from slot 1, so one slot can come from TK while the
                // other comes from KL.
                if (CommonUtility.IsNullSpace(this.TK.WIRE_CD_2) != "")
                {
                    int? tkKasho2 = this.TK.WIRE_KASHO_2;
                    if ((tkKasho2.GetValueOrDefault() > 0) && (tkKasho2 != null))
                    {
                        this.setKabeWiremeshData(this.TK.WIRE_CD_2, 1, this.TK.WIRE_KASHO_2.Value);
                    }
                    else
                    {
                        this.setKabeWiremeshData(this.TK.WIRE_CD_2, 1, this.sCal.tTategu.kaikoTateKasho * this.sCal.tTategu.kaikoYokoKasho);
                    }
                }
                else
                {
                    int? klKasho2 = this.KL.WIRE_KASHO_2;
                    if ((klKasho2.GetValueOrDefault() > 0) && (klKasho2 != null))
                    {
                        this.setKabeWiremeshData(this.KL.WIRE_CD_2, this.sCal.tTategu.kaikoTateKasho * this.sCal.tTategu.kaikoYokoKasho, this.KL.WIRE_KASHO_2.Value);
                    }
                }
            }
            else
            {
                // Same priority rules as the keijoType 0 branch. Only the derived count changes,
                // to getKabeKaikoNanamehokyokinKasho.
                if (CommonUtility.IsNullSpace(this.TK.WIRE_CD_1) != "")
                {
                    int? tkKasho1 = this.TK.WIRE_KASHO_1;
                    if ((tkKasho1.GetValueOrDefault() > 0) && (tkKasho1 != null))
                    {
                        this.setKabeWiremeshData(this.TK.WIRE_CD_1, 1, this.TK.WIRE_KASHO_1.Value);
                    }
                    else
                    {
                        this.setKabeWiremeshData(this.TK.WIRE_CD_1, 1, this.getKabeKaikoNanamehokyokinKasho());
                    }
                }
                else
                {
                    int? klKasho1 = this.KL.WIRE_KASHO_1;
                    if ((klKasho1.GetValueOrDefault() > 0) && (klKasho1 != null))
                    {
                        this.setKabeWiremeshData(this.KL.WIRE_CD_1, this.getKabeKaikoNanamehokyokinKasho(), this.KL.WIRE_KASHO_1.Value);
                    }
                }
                if (CommonUtility.IsNullSpace(this.TK.WIRE_CD_2) != "")
                {
                    int? tkKasho2 = this.TK.WIRE_KASHO_2;
                    if ((tkKasho2.GetValueOrDefault() > 0) && (tkKasho2 != null))
                    {
                        this.setKabeWiremeshData(this.TK.WIRE_CD_2, 1, this.TK.WIRE_KASHO_2.Value);
                    }
                    else
                    {
                        this.setKabeWiremeshData(this.TK.WIRE_CD_2, 1, this.getKabeKaikoNanamehokyokinKasho());
                    }
                }
                else
                {
                    int? klKasho2 = this.KL.WIRE_KASHO_2;
                    if ((klKasho2.GetValueOrDefault() > 0) && (klKasho2 != null))
                    {
                        this.setKabeWiremeshData(this.KL.WIRE_CD_2, this.getKabeKaikoNanamehokyokinKasho(), this.KL.WIRE_KASHO_2.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Adds cap bars when KL has a positive diameter in either slot and TATEGU_ICHI_TYPE is in
        /// a listed set. Horizontal and vertical checks each have two sets, and the sets overlap.
        /// </summary>
        private void setKaikoCapkinData()
        {
            // The HasValue test adds nothing, because GetValueOrDefault above 0 already rules out
            // null. This set is {4,5,6,7,8,9,14,15}.
            if (((this.KL.SUIHEI_CAP_KEI_1.GetValueOrDefault() > 0 && KL.SUIHEI_CAP_KEI_1.HasValue) || (this.KL.SUIHEI_CAP_KEI_2.GetValueOrDefault() > 0 && KL.SUIHEI_CAP_KEI_2.HasValue)) && (((this.TK.TATEGU_ICHI_TYPE == 4) || (this.TK.TATEGU_ICHI_TYPE == 5)) || (((this.TK.TATEGU_ICHI_TYPE == 6) || (this.TK.TATEGU_ICHI_TYPE == 7)) || (((this.TK.TATEGU_ICHI_TYPE == 8) || (this.TK.TATEGU_ICHI_TYPE == 9)) || ((this.TK.TATEGU_ICHI_TYPE == 14) || (this.TK.TATEGU_ICHI_TYPE == 15))))))
            {
                this.setKaikoCapkinSuiheiSb();
            }
            // This set is {1,2,3,4,5,6,13,14}. Types 4, 5, 6 and 14 pass both checks, so
            // setKaikoCapkinSuiheiSb runs twice for them.
            if (((this.KL.SUIHEI_CAP_KEI_1.GetValueOrDefault() > 0 && KL.SUIHEI_CAP_KEI_1.HasValue) || (this.KL.SUIHEI_CAP_KEI_2.GetValueOrDefault() > 0 && KL.SUIHEI_CAP_KEI_2.HasValue)) && (((this.TK.TATEGU_ICHI_TYPE == 1) || (this.TK.TATEGU_ICHI_TYPE == 2)) || (((this.TK.TATEGU_ICHI_TYPE == 3) || (this.TK.TATEGU_ICHI_TYPE == 4)) || (((this.TK.TATEGU_ICHI_TYPE == 5) || (this.TK.TATEGU_ICHI_TYPE == 6)) || ((this.TK.TATEGU_ICHI_TYPE == 13) || (this.TK.TATEGU_ICHI_TYPE == 14))))))
            {
                this.setKaikoCapkinSuiheiSb();
            }
            // This set is {2,3,5,6,8,9,11,12}, for the vertical cap bars.
            if (((this.KL.SUICHOKU_CAP_KEI_1.GetValueOrDefault() > 0 && KL.SUICHOKU_CAP_KEI_1.HasValue) || (this.KL.SUICHOKU_CAP_KEI_2.GetValueOrDefault() > 0 && KL.SUICHOKU_CAP_KEI_2.HasValue)) && (((this.TK.TATEGU_ICHI_TYPE == 2) || (this.TK.TATEGU_ICHI_TYPE == 3)) || (((this.TK.TATEGU_ICHI_TYPE == 5) || (this.TK.TATEGU_ICHI_TYPE == 6)) || (((this.TK.TATEGU_ICHI_TYPE == 8) || (this.TK.TATEGU_ICHI_TYPE == 9)) || ((this.TK.TATEGU_ICHI_TYPE == 11) || (this.TK.TATEGU_ICHI_TYPE == 12))))))
            {
                this.setKaikoCapkinSuichokuSb();
            }
            // This set is {1,2,4,5,7,8,10,11}. Types 2, 5, 8 and 11 pass both vertical checks, so
            // setKaikoCapkinSuichokuSb runs twice for them.
            if (((this.KL.SUICHOKU_CAP_KEI_1.GetValueOrDefault() > 0 && KL.SUICHOKU_CAP_KEI_1.HasValue) || (this.KL.SUICHOKU_CAP_KEI_2.GetValueOrDefault() > 0 && KL.SUICHOKU_CAP_KEI_2.HasValue)) && (((this.TK.TATEGU_ICHI_TYPE == 1) || (this.TK.TATEGU_ICHI_TYPE == 2)) || (((this.TK.TATEGU_ICHI_TYPE == 4) || (this.TK.TATEGU_ICHI_TYPE == 5)) || (((this.TK.TATEGU_ICHI_TYPE == 7) || (this.TK.TATEGU_ICHI_TYPE == 8)) || ((this.TK.TATEGU_ICHI_TYPE == 10) || (this.TK.TATEGU_ICHI_TYPE == 11))))))
            {
                this.setKaikoCapkinSuichokuSb();
            }
        }

        /// <summary>
        /// Chooses between one horizontal cap bar with code 3 and a pair with code 4. The single
        /// case applies only when SUIHEI_CAP_KEI_2 holds exactly 0.
        /// </summary>
        private void setKaikoCapkinSuiheiSb()
        {
            // A null KEI_2 takes the pair branch, which reads KEI_2.Value, so KEI_2 needs a value
            // on that path. Every path reads KEI_1.Value and SUIHEI_CAP_PITCH_METER.Value, so both
            // must be set.
            if ((KL.SUIHEI_CAP_KEI_2.GetValueOrDefault() == 0) && KL.SUIHEI_CAP_KEI_2.HasValue)
            {
                this.setKabeKaikoCapkinData(3, this.KL.SUIHEI_CAP_ZAI_CD_1, this.KL.SUIHEI_CAP_KEI_1.Value, this.KL.SUIHEI_CAP_PITCH_METER.Value);
            }
            else
            {
                // Both bars of the pair use the same code 4 and the same pitch; only the material
                // code and diameter differ between slots 1 and 2.
                this.setKabeKaikoCapkinData(4, this.KL.SUIHEI_CAP_ZAI_CD_1, this.KL.SUIHEI_CAP_KEI_1.Value, this.KL.SUIHEI_CAP_PITCH_METER.Value);
                this.setKabeKaikoCapkinData(4, this.KL.SUIHEI_CAP_ZAI_CD_2, this.KL.SUIHEI_CAP_KEI_2.Value, this.KL.SUIHEI_CAP_PITCH_METER.Value);
            }
        }

        /// <summary>
        /// Vertical counterpart of setKaikoCapkinSuiheiSb. Code 1 marks a single bar and code 2
        /// marks the pair, with the same null rules for KEI_2, KEI_1 and SUICHOKU_CAP_PITCH_METER.
        /// </summary>
        private void setKaikoCapkinSuichokuSb()
        {
            if ((this.KL.SUICHOKU_CAP_KEI_2.GetValueOrDefault() == 0) && KL.SUICHOKU_CAP_KEI_2.HasValue)
            {
                this.setKabeKaikoCapkinData(1, this.KL.SUICHOKU_CAP_ZAI_CD_1, this.KL.SUICHOKU_CAP_KEI_1.Value, this.KL.SUICHOKU_CAP_PITCH_METER.Value);
            }
            else
            {
                this.setKabeKaikoCapkinData(2, this.KL.SUICHOKU_CAP_ZAI_CD_1, this.KL.SUICHOKU_CAP_KEI_1.Value, this.KL.SUICHOKU_CAP_PITCH_METER.Value);
                this.setKabeKaikoCapkinData(2, this.KL.SUICHOKU_CAP_ZAI_CD_2, this.KL.SUICHOKU_CAP_KEI_2.Value, this.KL.SUICHOKU_CAP_PITCH_METER.Value);
            }
        }

        /// <summary>
        /// Named constants shared by the class. Some share a value, so a comparison cannot tell
        /// them apart: W and SWT_W, S and SWT_S, and the two slit-axis memo strings.
        /// </summary>
        private static class constr
        {
            /// <summary>
            /// The decimal fields here are static readonly, not const, so they are set when the
            /// class is initialized and cannot be used where a constant expression is required.
            /// </summary>
            public static readonly decimal DTEI_KEISU = 0.15M;
            public const string FG = "FG";
            public const string G = "G";
            public const string FB = "FB";
            public const string B = "B";
            public const string S = "S";
            public const string W = "W";
            public const string BW = "BW";
            public const string FS = "FS";
            public const string C = "C";
            public const string SWT_W = "W";
            public const string SWT_S = "S";
            public const string SWT_T = "T";
            public const string NON = "";
            public const string S0 = "0";
            public const string S1 = "1";
            public const string S2 = "2";
            public const string S3 = "3";
            public const string S4 = "4";
            public const string S5 = "5";
            public const string S6 = "6";
            public const string S7 = "7";
            public const string SKAIKO = "開口";
            public const int YOSHI_NO = 7;
            public const int ITEKIN_NAME_BUI = 10;
            public const int ITETSU_BUZAI_CD = 3;
            public const int ICON_BUZAI_CD = 1;
            public const int IKATA_BUZAI_CD = 2;
            public const int IGAS_BUZAI_CD = 4;
            public const int IYOSETSU_BUZAI_CD = 5;
            public const int IWIREMESH_BUZAI_CD = 6;
            public const string SYOSETSU_CODE = "D";
            public const int ITEKIN_TYPE = 0;
            /// <summary>
            /// 0x12 is 18 in decimal.
            /// </summary>
            public const int IKEI18 = 0x12;
            public const int ITOMEKATA_KASHO = 1;
            public const string SKEY_T = "T";
            public const string SKEY_W = "W";
            public const string SKEY_H = "H";
            public const string SMEMO_TATEHOKYO = "縦補強";
            public const string SMEMO_YOKOHOKYO1 = "CRB1";
            public const string SMEMO_YOKOHOKYO2 = "CRB2";
            /// <summary>
            /// SMEMO_SLIT_YOKOHOKYO holds the same text as this memo.
            /// </summary>
            public const string SMEMO_SLIT_TATEHOKYO = "ｽﾘ軸";
            public const string SMEMO_SLIT_YOKOHOKYO = "ｽﾘ軸";
            public const string SMEMO_SLIT_SUICHOKU_L = "ｽﾘ左";
            public const string SMEMO_SLIT_SUICHOKU_R = "ｽﾘ右";
            public const string SMEMO_SLIT_SUIHEI_SHITA = "ｽﾘ下";
            public const string SMEMO_KAIKO_SLIT_SUICHOKU = "ｽﾘ垂直";
            public const string SMEMO_KAIKO_SLIT_SUIHEI = "ｽﾘ水平";
            public static readonly decimal DPAI = 3.14M;
            public static readonly decimal d1000 = 1000.0M;
        }

        /// <summary>
        /// Fixed lookup table indexed by a type number from 1 to 15. Each row holds six values,
        /// read through the six accessors below by column: 0 top, 1 down, 2 left, 3 right, 4
        /// kaikoTateKasho, 5 kaikoYokoKasho.
        /// </summary>
        private static class constKeisu
        {
            /// <summary>
            /// Row n-1 belongs to index n. The last three rows hold 0 in column 4 and a nonzero
            /// value in column 5.
            /// </summary>
            private static readonly int[,] intKeisu = new int[,]
            {
                { 1, 0, 1, 0, 1, 1 },
                { 1, 0, 0, 0, 2, 1 },
                { 1, 0, 0, 1, 1, 1 },
                { 0, 0, 1, 0, 1, 2 },
                { 0, 0, 0, 0, 2, 2 },
                { 0, 0, 0, 1, 1, 2 },
                { 0, 1, 1, 0, 1, 1 },
                { 0, 1, 0, 0, 2, 1 },
                { 0, 1, 0, 1, 1, 1 },
                { 1, 1, 1, 0, 1, 0 },
                { 1, 1, 0, 0, 2, 0 },
                { 1, 1, 0, 1, 1, 0 },
                { 1, 0, 1, 1, 0, 1 },
                { 0, 0, 1, 1, 0, 2 },
                { 0, 1, 1, 1, 0, 1 }
            };

            /// <summary>
            /// Maps index 1 to 15 onto row index-1 and returns 0 for any other index. For example,
            /// index 2 with column 4 reads row {1,0,0,0,2,1} and returns 2, while index 0 or 16
            /// returns 0 without throwing. iKeisu is not range-checked, so only 0 to 5 are valid.
            /// </summary>
            private static int intSubGet(int index, int iKeisu)
            {
                int num = 0;
                if ((1 <= index) && (index <= 15))
                {
                    num = intKeisu[index - 1, iKeisu];
                }
                return num;
            }

            public static int iTop(int index)
            {
                return intSubGet(index, 0);
            }

            public static int iDown(int index)
            {
                return intSubGet(index, 1);
            }

            public static int iLeft(int index)
            {
                return intSubGet(index, 2);
            }

            public static int iRight(int index)
            {
                return intSubGet(index, 3);
            }

            public static int iKaikoTateKasho(int index)
            {
                return intSubGet(index, 4);
            }

            public static int iKaikoYokoKasho(int index)
            {
                return intSubGet(index, 5);
            }
        }

        /// <summary>
        /// CHUO is an alias of CH, so both equal 0 and compare equal.
        /// </summary>
        private enum CHUOTANBU
        {
            CH,
            TN,
            CHUO = CH
        }

        private enum ICHIKBN
        {
            UE,
            SHITA,
            HIDARI,
            MIGI
        }

        private enum JOINTATEGULEN
        {
            SHITA,
            HIDARI,
            MIGI
        }

        private enum KABESLIT
        {
            HIDARI,
            MIGI,
            SHITA
        }

        private enum KAIKOMAWARISLIT
        {
            SUICHOKU,
            SUIHEI
        }

        private enum NAIGAI
        {
            I,
            O
        }

        private enum PCKBNTYPE
        {
            RC,
            PC
        }

        /// <summary>
        /// The values are explicit, so the order of declaration has no effect. No member equals 0,
        /// so default(SHORI) has no name.
        /// </summary>
        private enum SHORI
        {
            STEP1 = 1,
            STEP10 = 10,
            STEP11 = 11,
            STEP12 = 12,
            STEP2 = 2,
            STEP3 = 3,
            STEP4 = 4,
            STEP5 = 5,
            STEP6 = 6,
            STEP7 = 7,
            STEP8 = 8,
            STEP9 = 9
        }

        private enum SLITSICHOKUHOKYO
        {
            HIDARI,
            MIGI
        }

        private enum TATEHOKYOKIN
        {
            TYPE1_1,
            TYPE2_1,
            TYPE2_2
        }

        /// <summary>
        /// TATE and Tate are both aliases of T, so all three equal 0.
        /// </summary>
        private enum TATEYOKO
        {
            T,
            Y,
            TATE = T,
            Tate = T
        }

        private enum TOMEKATA
        {
            SAYU,
            SHITA
        }

        private enum WAKUMEN
        {
            MEN1,
            MEN2
        }

        // Codes that some pieces name instead of writing the number: the wall section of the
        // bar-name table (10) and its bar-name codes, member code 3 (rebar), bar type 0, and the
        // anchorage/lap indexes of getKabeTeichakuTsugiteNagasa, as the other pieces write them.
        private enum BZCD { K_CHIKAKABE = 10 }
        private enum KOB_OTH_TEK { CAB_K_OUT = 5, CAB_K_IN = 6, CAB_TANBUKIN = 7 }
        private enum BUZAI { KABE = 3 }
        private enum TEKINTYPE { KUMITATE = 0 }
        private enum ANCKBN { SOTANE1 = 4 }
        private enum TEKIO { C = 10 }
        private enum TBUZAI { KABE = 3 }
        private enum TEKITYPE { NORMAL = 0 }

        /// <summary>
        /// Nested enums used as named integer codes, read by casting to int.
        /// </summary>
        private static class FixedCd
        {
            public enum EN_BUZAI_CD { TatehokyoKin = 3 }
            public enum EN_OUTLINE_CD { TGT_NM = 10 }
            public enum EN_BUI_CD { Tetuhokyokin = 8 }
            /// <summary>Bar class (TEKIN_KBN) of a material: "0" deformed bar, "1" steel wire.</summary>
            public enum EN_SOZAI_CD { Deformed = 0, SteelWire = 1 }
        }

        private static class Cmn
        {
            public enum Kei { K9 = 9, K10 = 10, K13 = 13 }
        }

        private static class CommonConstants
        {
            public enum BUZAI_CD { btZ = 3 }
            public enum KEISANKUBUN_PART { KabeKeisan = 10 }
        }

        private static class N010KabeBuzaiData
        {
            public enum BuzaiKbn
            {
                Hosokin = 6,
                Taikabutsu = 8,
                HabadomekinRoot = 12,
                KaikoMawariSheetRoot = 16,
                KaikoMWSuihekiSp = 17,
                YukaJointHokyokin = 18
            }
        }

        private enum YOKOHOKYOKIN
        {
            UE_1,
            UE_2,
            SHITA_1,
            SHITA_2
        }

        /// <summary>
        /// Working values for one calculation. typeCal and the nested typeLR, typePos,
        /// typeTateguKaiko and typeUD are structs, so assigning one to a local copies it, and
        /// changes made to the copy do not reach the original.
        /// </summary>
        private struct typeCal
        {
            public decimal kabedaka;
            public string kataShuCdMen1;
            public string kataShuCdMen2;
            public int kataKeisuMen1;
            public int kataKeisuMen2;
            public int jogeJoinKeisu;
            public int sayuJoinKeisu;
            public int sayuNotJoinKeisu;
            public decimal minusMashiKabehaba;
            public decimal minusMashiKabedaka;
            public decimal joinSunpoUe;
            public string joinShubetsuUe;
            public decimal joinSunpoShita;
            public string joinShubetsuShita;
            public decimal joinSunpoShitaHarisei;
            public decimal joinSunpoHidariX;
            public decimal joinSunpoHidariY;
            public string joinShubetsuHidari;
            public decimal joinSunpoMigiX;
            public decimal joinSunpoMigiY;
            public string joinShubetsuMigi;
            public decimal koguchiMensekiUe;
            public decimal koguchiMensekiYoko;
            public int tatekinKeisuUe;
            public int tatekinKeisuShita;
            public int tateHokyokinKeisuUe;
            public int tateHokyokinKeisuShita;
            public decimal tatekinlen;
            public N010_KabeKeisan.typeUD tSotoChuoTatekinTei;
            public N010_KabeKeisan.typeUD tUchiChuoTatekinTei;
            public N010_KabeKeisan.typeUD tSotoTanbuTatekinTei;
            public N010_KabeKeisan.typeUD tUchiTanbuTatekinTei;
            public decimal tatekinTgtKeisu;
            public decimal sotoChuoSashikinShita1;
            public decimal sotoChuoSashikinShita2;
            public decimal uchiChuoSashikinShita1;
            public decimal uchiChuoSashikinShita2;
            public int yokokinTeiKeisuHidari;
            public int yokokinTeiKeisuMigi;
            public N010_KabeKeisan.typeLR tSotoChuoYokokinTei;
            public N010_KabeKeisan.typeLR tUchiChuoYokokinTei;
            public N010_KabeKeisan.typeLR tSotoTanbuYokokinTei;
            public N010_KabeKeisan.typeLR tUchiTanbuYokokinTei;
            public int tatekinHonsuKeisu;
            public decimal waritsukeKabehaba;
            public int yokokinHonsuKeisu;
            public decimal waritsukeKabedaka;
            public bool bTatekinNaigai;
            public bool bYokokinNaigai;
            public int iSlitCalcAtsu;
            public N010_KabeKeisan.typePos tKabehaba;
            public N010_KabeKeisan.typePos tKabedaka;
            /// <summary>
            /// The methods in this file read their sizes, keijoType and kasho counts from this
            /// member.
            /// </summary>
            public N010_KabeKeisan.typeTateguKaiko tTategu;
            public int iSlitCalcAtsuSuihei;
        }

        private struct typeLR
        {
            public decimal hidari1;
            public decimal hidari2;
            public decimal migi1;
            public decimal migi2;
        }

        private struct typePos
        {
            public decimal sotoTanbu;
            public decimal sotoChuo;
            public decimal uchiTanbu;
            public decimal uchiChuo;
        }

        /// <summary>
        /// keijoType selects the branch in setKaikoNanamehokyoData and setKaikoWiremeshData.
        /// kaikoTateKasho times kaikoYokoKasho gives the keijoType 0 count, and sunpoW and sunpoA
        /// set the bar lengths in the Yokohokyo methods.
        /// </summary>
        private struct typeTateguKaiko
        {
            public int keijoType;
            public decimal sunpoW;
            public decimal sunpoH;
            public decimal sunpoA;
            public decimal sunpoB;
            public decimal menseki;
            public decimal avgW;
            public decimal avgH;
            public int joinTop;
            public int joinDown;
            public int joinLeft;
            public int joinRight;
            public int tatekinMinusHonsuKeisu;
            public int yokokinMinusHonsuKeisu;
            public int kaikoTateKasho;
            public int kaikoYokoKasho;
        }

        /// <summary>
        /// Holds two upper and two lower decimals. It mirrors typeLR, which holds left and right
        /// pairs.
        /// </summary>
        private struct typeUD
        {
            public decimal ue1;
            public decimal ue2;
            public decimal shita1;
            public decimal shita2;
        }
    }
}
