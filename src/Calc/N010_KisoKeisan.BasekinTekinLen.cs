/*
 * The code fills the base-bar records of this calculation from the sCal inputs. The records are
 * the two-element arrays uTB_Sb1, uTB_Sb2, uTB_Lb1 and uTB_Lb2, and the single records uTB_Nb1 and
 * uTB_Nb2. setCalTetsuBasekinZai copies the material codes and diameters, putting the larger
 * diameter of each pair at index 0. setCalTetsuBasekinTekinLen writes one length per group into
 * both elements, choosing its formula by bDokuritsufg and the KEIJO_KBN code. The two methods
 * write different fields, so neither needs the other to run first, but both need every pair array
 * to hold at least two elements.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using System;
using static K_RC_COMMON_LIB.Utility.CommonUtility;

namespace K_RC_SERVER.Calc
{
    public partial class N010_KisoKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// Orders each pair by diameter: index 0 takes the larger one with its code. On a tie the
        /// comparison is false, so the else branch puts the second input first. Example: KEI_1 = 13
        /// and KEI_2 = 16 put ZAI_CD_2 and 16 at index 0, and ZAI_CD_1 and 13 at index 1.
        /// </summary>
        private void setCalTetsuBasekinZai()
        {
            if (sCal.TANPEN_BASE_1_KEI_1 > sCal.TANPEN_BASE_1_KEI_2)
            {
                this.uTB_Sb1[0].zai_cd = sCal.TANPEN_BASE_1_ZAI_CD_1;
                this.uTB_Sb1[1].zai_cd = sCal.TANPEN_BASE_1_ZAI_CD_2;
                this.uTB_Sb1[0].tekin_kei = new int?(sCal.TANPEN_BASE_1_KEI_1);
                this.uTB_Sb1[1].tekin_kei = new int?(sCal.TANPEN_BASE_1_KEI_2);
            }
            else
            {
                this.uTB_Sb1[0].zai_cd = sCal.TANPEN_BASE_1_ZAI_CD_2;
                this.uTB_Sb1[1].zai_cd = sCal.TANPEN_BASE_1_ZAI_CD_1;
                this.uTB_Sb1[0].tekin_kei = new int?(sCal.TANPEN_BASE_1_KEI_2);
                this.uTB_Sb1[1].tekin_kei = new int?(sCal.TANPEN_BASE_1_KEI_1);
            }
            // Same ordering rule for the second short-side pair.
            if (sCal.TANPEN_BASE_2_KEI_1 > sCal.TANPEN_BASE_2_KEI_2)
            {
                this.uTB_Sb2[0].zai_cd = sCal.TANPEN_BASE_2_ZAI_CD_1;
                this.uTB_Sb2[1].zai_cd = sCal.TANPEN_BASE_2_ZAI_CD_2;
                this.uTB_Sb2[0].tekin_kei = new int?(sCal.TANPEN_BASE_2_KEI_1);
                this.uTB_Sb2[1].tekin_kei = new int?(sCal.TANPEN_BASE_2_KEI_2);
            }
            else
            {
                this.uTB_Sb2[0].zai_cd = sCal.TANPEN_BASE_2_ZAI_CD_2;
                this.uTB_Sb2[1].zai_cd = sCal.TANPEN_BASE_2_ZAI_CD_1;
                this.uTB_Sb2[0].tekin_kei = new int?(sCal.TANPEN_BASE_2_KEI_2);
                this.uTB_Sb2[1].tekin_kei = new int?(sCal.TANPEN_BASE_2_KEI_1);
            }
            // Same ordering rule for the first long-side pair.
            if (sCal.CHOHEN_BASE_1_KEI_1 > sCal.CHOHEN_BASE_1_KEI_2)
            {
                this.uTB_Lb1[0].zai_cd = sCal.CHOHEN_BASE_1_ZAI_CD_1;
                this.uTB_Lb1[1].zai_cd = sCal.CHOHEN_BASE_1_ZAI_CD_2;
                this.uTB_Lb1[0].tekin_kei = new int?(sCal.CHOHEN_BASE_1_KEI_1);
                this.uTB_Lb1[1].tekin_kei = new int?(sCal.CHOHEN_BASE_1_KEI_2);
            }
            else
            {
                this.uTB_Lb1[0].zai_cd = sCal.CHOHEN_BASE_1_ZAI_CD_2;
                this.uTB_Lb1[1].zai_cd = sCal.CHOHEN_BASE_1_ZAI_CD_1;
                this.uTB_Lb1[0].tekin_kei = new int?(sCal.CHOHEN_BASE_1_KEI_2);
                this.uTB_Lb1[1].tekin_kei = new int?(sCal.CHOHEN_BASE_1_KEI_1);
            }
            // Same ordering rule for the second long-side pair.
            if (sCal.CHOHEN_BASE_2_KEI_1 > sCal.CHOHEN_BASE_2_KEI_2)
            {
                this.uTB_Lb2[0].zai_cd = sCal.CHOHEN_BASE_2_ZAI_CD_1;
                this.uTB_Lb2[1].zai_cd = sCal.CHOHEN_BASE_2_ZAI_CD_2;
                this.uTB_Lb2[0].tekin_kei = new int?(sCal.CHOHEN_BASE_2_KEI_1);
                this.uTB_Lb2[1].tekin_kei = new int?(sCal.CHOHEN_BASE_2_KEI_2);
            }
            else
            {
                this.uTB_Lb2[0].zai_cd = sCal.CHOHEN_BASE_2_ZAI_CD_2;
                this.uTB_Lb2[1].zai_cd = sCal.CHOHEN_BASE_2_ZAI_CD_1;
                this.uTB_Lb2[0].tekin_kei = new int?(sCal.CHOHEN_BASE_2_KEI_2);
                this.uTB_Lb2[1].tekin_kei = new int?(sCal.CHOHEN_BASE_2_KEI_1);
            }
            // The single records are copied as given, with no ordering.
            this.uTB_Nb1.zai_cd = sCal.NANA_BASE_1_ZAI_CD;
            this.uTB_Nb2.zai_cd = sCal.NANA_BASE_2_ZAI_CD;
            this.uTB_Nb1.tekin_kei = new int?(sCal.NANA_BASE_1_KEI);
            this.uTB_Nb2.tekin_kei = new int?(sCal.NANA_BASE_2_KEI);
        }
        /// <summary>
        /// Sets tekin_len for every group. Any KEIJO_KBN code not listed in a switch gives 0 for
        /// that group, and each value except case "D" of the last switch passes through MRnd20.
        /// </summary>
        private void setCalTetsuBasekinTekinLen()
        {
            decimal typeN2;
            double h;
            double k;
            double g;
            // Codes "" and A to F are handled only on this branch, which returns early. Codes G to
            // J are handled only on the path after it.
            if (this.sCal.bDokuritsufg)
            {
                switch (this.sCal.KEIJO_KBN)
                {
                    case "":
                    case "B":
                    case "C":
                    case "D":
                    case "E":
                    case "F":
                        // Codes "" and B to F use the full first short-side length, and A uses
                        // half of it. Example: a length of 3.0 gives MRnd20(3.0), or MRnd20(1.5)
                        // for A.
                        typeN2 = CommonUtility.MRnd20(this.sCal.DANMEN_TANPEN_1_METER);
                        break;
                    case "A":
                        typeN2 = CommonUtility.MRnd20(this.sCal.DANMEN_TANPEN_1_METER / new decimal(2));
                        break;
                    default:
                        typeN2 = new decimal(0);
                        break;
                }
                // Both bars of a pair always get the same length.
                this.uTB_Sb1[0].tekin_len = new decimal?(typeN2);
                this.uTB_Sb1[1].tekin_len = new decimal?(typeN2);

                // Division binds before subtraction, so B to D compute TANPEN_1 − TANPEN_2/2.
                // Example: 3.0 and 1.0 give MRnd20(2.5). E halves the first side, F averages both
                // sides, and "" and A fall to 0.
                switch (this.sCal.KEIJO_KBN)
                {
                    case "B":
                    case "C":
                    case "D":
                        typeN2 = CommonUtility.MRnd20(this.sCal.DANMEN_TANPEN_1_METER - this.sCal.DANMEN_TANPEN_2_METER / new decimal(2));
                        break;
                    case "E":
                        typeN2 = CommonUtility.MRnd20(this.sCal.DANMEN_TANPEN_1_METER / new decimal(2));
                        break;
                    case "F":
                        typeN2 = CommonUtility.MRnd20((this.sCal.DANMEN_TANPEN_1_METER + this.sCal.DANMEN_TANPEN_2_METER) / new decimal(2));
                        break;
                    default:
                        typeN2 = new decimal(0);
                        break;
                }
                this.uTB_Sb2[0].tekin_len = new decimal?(typeN2);
                this.uTB_Sb2[1].tekin_len = new decimal?(typeN2);

                // The first long-side length here is read through D, not sCal. A halves it, D
                // subtracts half of the second long side, and E averages the two long sides.
                switch (this.sCal.KEIJO_KBN)
                {
                    case "":
                    case "B":
                    case "C":
                    case "F":
                        typeN2 = CommonUtility.MRnd20(this.D.DANMEN_CHOHEN_1_METER);
                        break;
                    case "A":
                        typeN2 = CommonUtility.MRnd20(this.D.DANMEN_CHOHEN_1_METER / new decimal(2));
                        break;
                    case "D":
                        typeN2 = CommonUtility.MRnd20(this.D.DANMEN_CHOHEN_1_METER - this.sCal.DANMEN_CHOHEN_2_METER / new decimal(2));
                        break;
                    case "E":
                        typeN2 = CommonUtility.MRnd20((this.D.DANMEN_CHOHEN_1_METER + this.sCal.DANMEN_CHOHEN_2_METER) / new decimal(2));
                        break;
                    default:
                        typeN2 = new decimal(0);
                        break;
                }
                this.uTB_Lb1[0].tekin_len = new decimal?(typeN2);
                this.uTB_Lb1[1].tekin_len = new decimal?(typeN2);

                // B subtracts half the second long side from the first. C, D and F average the two
                // long sides. "", A and E give 0.
                switch (this.sCal.KEIJO_KBN)
                {
                    case "B":
                        typeN2 = CommonUtility.MRnd20(this.sCal.DANMEN_CHOHEN_1_METER - this.sCal.DANMEN_CHOHEN_2_METER / 2.0m);
                        break;
                    case "C":
                    case "D":
                    case "F":
                        typeN2 = CommonUtility.MRnd20((this.sCal.DANMEN_CHOHEN_1_METER + this.sCal.DANMEN_CHOHEN_2_METER) / 2.0m);
                        break;
                    default:
                        typeN2 = new decimal(0);
                        break;
                }
                this.uTB_Lb2[0].tekin_len = new decimal?(typeN2);
                this.uTB_Lb2[1].tekin_len = new decimal?(typeN2);

                // Lengths for the single records are worked out in double and cast back to
                // decimal. "" takes the hypotenuse of the two full sides: 3 and 4 give 5. A takes
                // h·k/√(h²+k²)/2: 3 and 4 give 12/5/2 = 1.2. D uses the short side without
                // rounding, and B and C give 0.
                switch (this.sCal.KEIJO_KBN)
                {
                    case "":
                        h = (double)this.sCal.DANMEN_TANPEN_1_METER;
                        k = (double)this.sCal.DANMEN_CHOHEN_1_METER;
                        g = Math.Sqrt(Math.Pow(h, 2d) + Math.Pow(k, 2d));
                        typeN2 = CommonUtility.MRnd20((decimal)g);
                        break;
                    case "A":
                        h = (double)this.sCal.DANMEN_TANPEN_1_METER;
                        // A null long-side value counts as 0 here, so the product and the result
                        // become 0.
                        k = (double)(this.D.DANMEN_CHOHEN_1_METER ?? new decimal(0));
                        g = h * k / Math.Sqrt(Math.Pow(h, 2d) + Math.Pow(k, 2d)) / 2d;
                        typeN2 = CommonUtility.MRnd20((decimal)g);
                        break;
                    case "D":
                        typeN2 = this.sCal.DANMEN_TANPEN_1_METER;
                        break;
                    case "E":
                        // E uses half the short side and the mean of the two long sides as the
                        // legs. Example: 3.0, 4.0 and 2.0 give legs 1.5 and 3, and √11.25 ≈ 3.354
                        // before MRnd20.
                        h = (double)(this.sCal.DANMEN_TANPEN_1_METER / new decimal(2));
                        k = (double)(((this.D.DANMEN_CHOHEN_1_METER ?? new decimal(0)) + this.sCal.DANMEN_CHOHEN_2_METER) / new decimal(2));
                        g = Math.Sqrt(Math.Pow(h, 2d) + Math.Pow(k, 2d));
                        typeN2 = CommonUtility.MRnd20((decimal)g);
                        break;
                    case "F":
                        // F averages both pairs of sides before taking the hypotenuse.
                        h = (double)((this.sCal.DANMEN_TANPEN_1_METER + this.sCal.DANMEN_TANPEN_2_METER) / new decimal(2));
                        k = (double)(((this.D.DANMEN_CHOHEN_1_METER ?? new decimal(0)) + this.sCal.DANMEN_CHOHEN_2_METER) / new decimal(2));
                        g = Math.Sqrt(Math.Pow(h, 2d) + Math.Pow(k, 2d));
                        typeN2 = CommonUtility.MRnd20((decimal)g);
                        break;
                    default:
                        typeN2 = new decimal(0);
                        break;
                }
                this.uTB_Nb1.tekin_len = new decimal?(typeN2);
                this.uTB_Nb2.tekin_len = new decimal?(typeN2);
                // Returning here keeps the values above from being overwritten by the code below.
                return;
            }

            // On this path, codes G to J give the first short-side pair the full first short-side
            // length. Every other code gives 0, and the second short-side pair is always 0.
            string keiJOKBN = this.sCal.KEIJO_KBN;
            if (keiJOKBN == "G" || keiJOKBN == "H" || keiJOKBN == "I" || keiJOKBN == "J")
                typeN2 = CommonUtility.MRnd20(this.sCal.DANMEN_TANPEN_1_METER);
            else
                typeN2 = new decimal(0);
            this.uTB_Sb1[0].tekin_len = new decimal?(typeN2);
            this.uTB_Sb1[1].tekin_len = new decimal?(typeN2);
            this.uTB_Sb2[0].tekin_len = new decimal?(new decimal(0));
            this.uTB_Sb2[1].tekin_len = new decimal?(new decimal(0));

            if (keiJOKBN == "G" || keiJOKBN == "H" || keiJOKBN == "I" || keiJOKBN == "J")
            {
                // The long-side length is SHIN_SUNPO_METER (null counts as 0) plus dT_L_TnbA and
                // dT_R_TnbA. Example: 2.0 + 0.3 + 0.3 = 2.6, then MRnd20(2.6).
                typeN2 = (this.K.SHIN_SUNPO_METER ?? new decimal(0)) + this.sCal.dT_L_TnbA + this.sCal.dT_R_TnbA;
                typeN2 = CommonUtility.MRnd20(typeN2);
            }
            else
                typeN2 = new decimal(0);
            this.uTB_Lb1[0].tekin_len = new decimal?(typeN2);
            this.uTB_Lb1[1].tekin_len = new decimal?(typeN2);

            if (keiJOKBN == "G" || keiJOKBN == "H")
            {
                typeN2 = (this.K.SHIN_SUNPO_METER ?? new decimal(0)) + this.sCal.dT_L_TnbA + this.sCal.dT_R_TnbA;
                typeN2 = CommonUtility.MRnd20(typeN2);
            }
            else
                typeN2 = new decimal(0);
            this.uTB_Lb2[0].tekin_len = new decimal?(typeN2);
            this.uTB_Lb2[1].tekin_len = new decimal?(typeN2);
            // The single records always get 0 on this path.
            this.uTB_Nb1.tekin_len = new decimal?(new decimal(0));
            this.uTB_Nb2.tekin_len = new decimal?(new decimal(0));
        }
    }
}
