/*
 * Works out left, right and total lengths for four footing bar groups (uTShTnb1, uTShTnb2,
 * uTLhTnb1, uTLhTnb2) and stores them in each group's T.tei_L, T.tei_R and T.tei_len. It reads
 * sCal.KEIJO_KBN and each group's dHM_Tei and dH_Tei, which must be filled in before the method
 * runs. It writes only the T fields, so later steps of this partial class that read them must run
 * after it. Every group starts at zero, and the shape code then decides which inputs fill each
 * side.
 */
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
	/// <summary>
	/// 基礎確認依頼書の配筋計算処理
	/// </summary>
    public partial class N010_KisoKeisan : N000_KeisanKyotsu
    {
        #region private関数

        /// <summary>
        /// The total is always the sum of the two sides. A group keeps all-zero lengths when its
        /// branch finds no positive input.
        /// </summary>
        private void setCalTetsuHkmTnbHkkinTeiLen()
        {
            // The zeroing must come first. Branches that skip a group, and the default case, rely
            // on these zeros so that values from an earlier run cannot survive.
            this.uTShTnb1.T.tei_L = 0;
            this.uTShTnb1.T.tei_R = 0;
            this.uTShTnb1.T.tei_len = 0;

            this.uTShTnb2.T.tei_L = 0;
            this.uTShTnb2.T.tei_R = 0;
            this.uTShTnb2.T.tei_len = 0;

            this.uTLhTnb1.T.tei_L = 0;
            this.uTLhTnb1.T.tei_R = 0;
            this.uTLhTnb1.T.tei_len = 0;

            this.uTLhTnb2.T.tei_L = 0;
            this.uTLhTnb2.T.tei_R = 0;
            this.uTLhTnb2.T.tei_len = 0;

            // フーチング幅側 Y方向
            switch (this.sCal.KEIJO_KBN)
            {
                // A blank shape code is handled like A to F. Because the cases are string
                // literals, a null code matches no case and falls to the default, which leaves
                // every length at zero.
                case "":
                case "A":
                case "B":
                case "C":
                case "D":
                case "E":
                case "F":
                    // In this branch only dHM_Tei is used, and it is applied to both sides. For
                    // example, dHM_Tei = 150 gives tei_L = 150, tei_R = 150 and tei_len = 300. A
                    // zero or negative value leaves the group at zero.
                    if (this.uTShTnb1.dHM_Tei > 0)
                    {
                        this.uTShTnb1.T.tei_L = this.uTShTnb1.dHM_Tei;
                        this.uTShTnb1.T.tei_R = this.uTShTnb1.dHM_Tei;
                        this.uTShTnb1.T.tei_len = this.uTShTnb1.T.tei_L + this.uTShTnb1.T.tei_R;
                    }

                    if (this.uTShTnb2.dHM_Tei > 0)
                    {
                        this.uTShTnb2.T.tei_L = this.uTShTnb2.dHM_Tei;
                        this.uTShTnb2.T.tei_R = this.uTShTnb2.dHM_Tei;
                        this.uTShTnb2.T.tei_len = this.uTShTnb2.T.tei_L + this.uTShTnb2.T.tei_R;
                    }

                    // The uTLh groups follow the same rule as the uTSh groups here. dH_Tei is not
                    // read in this branch.
                    if (this.uTLhTnb1.dHM_Tei > 0)
                    {
                        this.uTLhTnb1.T.tei_L = this.uTLhTnb1.dHM_Tei;
                        this.uTLhTnb1.T.tei_R = this.uTLhTnb1.dHM_Tei;
                        this.uTLhTnb1.T.tei_len = this.uTLhTnb1.T.tei_L + this.uTLhTnb1.T.tei_R;
                    }

                    if (this.uTLhTnb2.dHM_Tei > 0)
                    {
                        this.uTLhTnb2.T.tei_L = this.uTLhTnb2.dHM_Tei;
                        this.uTLhTnb2.T.tei_R = this.uTLhTnb2.dHM_Tei;
                        this.uTLhTnb2.T.tei_len = this.uTLhTnb2.T.tei_L + this.uTLhTnb2.T.tei_R;
                    }
                    break;

                // Codes G and H run the same assignments as A to F, so they give the same lengths
                // for the same inputs.
                case "G":
                case "H":
                    if (this.uTShTnb1.dHM_Tei > 0)
                    {
                        this.uTShTnb1.T.tei_L = this.uTShTnb1.dHM_Tei;
                        this.uTShTnb1.T.tei_R = this.uTShTnb1.dHM_Tei;
                        this.uTShTnb1.T.tei_len = this.uTShTnb1.T.tei_L + this.uTShTnb1.T.tei_R;
                    }

                    if (this.uTShTnb2.dHM_Tei > 0)
                    {
                        this.uTShTnb2.T.tei_L = this.uTShTnb2.dHM_Tei;
                        this.uTShTnb2.T.tei_R = this.uTShTnb2.dHM_Tei;
                        this.uTShTnb2.T.tei_len = this.uTShTnb2.T.tei_L + this.uTShTnb2.T.tei_R;
                    }

                    if (this.uTLhTnb1.dHM_Tei > 0)
                    {
                        this.uTLhTnb1.T.tei_L = this.uTLhTnb1.dHM_Tei;
                        this.uTLhTnb1.T.tei_R = this.uTLhTnb1.dHM_Tei;
                        this.uTLhTnb1.T.tei_len = this.uTLhTnb1.T.tei_L + this.uTLhTnb1.T.tei_R;
                    }

                    if (this.uTLhTnb2.dHM_Tei > 0)
                    {
                        this.uTLhTnb2.T.tei_L = this.uTLhTnb2.dHM_Tei;
                        this.uTLhTnb2.T.tei_R = this.uTLhTnb2.dHM_Tei;
                        this.uTLhTnb2.T.tei_len = this.uTLhTnb2.T.tei_L + this.uTLhTnb2.T.tei_R;
                    }
                    break;

                case "I":
                case "J":
                    if (this.uTShTnb1.dHM_Tei > 0 && this.uTShTnb1.dH_Tei > 0)
                    {
                        this.uTShTnb1.T.tei_L = this.uTShTnb1.dH_Tei;
                        this.uTShTnb1.T.tei_R = this.uTShTnb1.dHM_Tei;
                        this.uTShTnb1.T.tei_len = this.uTShTnb1.T.tei_L + this.uTShTnb1.T.tei_R;
                    }
                    else if (this.uTShTnb1.dHM_Tei > 0 && this.uTShTnb1.dH_Tei == 0)
                    {
                        this.uTShTnb1.T.tei_L = this.uTShTnb1.dHM_Tei;
                        this.uTShTnb1.T.tei_R = this.uTShTnb1.dHM_Tei;
                        this.uTShTnb1.T.tei_len = this.uTShTnb1.T.tei_L + this.uTShTnb1.T.tei_R;
                    }

                    else if (this.uTShTnb1.dHM_Tei == 0 && this.uTShTnb1.dH_Tei > 0)
                    {
                        this.uTShTnb1.T.tei_L = this.uTShTnb1.dH_Tei;
                        this.uTShTnb1.T.tei_R = 0;
                        this.uTShTnb1.T.tei_len = this.uTShTnb1.T.tei_L + this.uTShTnb1.T.tei_R;
                    }

                    // uTShTnb2 is handled with the same three-way rule as uTShTnb1.
                    if (this.uTShTnb2.dHM_Tei > 0 && this.uTShTnb2.dH_Tei > 0)
                    {
                        this.uTShTnb2.T.tei_L = this.uTShTnb2.dH_Tei;
                        this.uTShTnb2.T.tei_R = this.uTShTnb2.dHM_Tei;
                        this.uTShTnb2.T.tei_len = this.uTShTnb2.T.tei_L + this.uTShTnb2.T.tei_R;
                    }
                    else if (this.uTShTnb2.dHM_Tei > 0 && this.uTShTnb2.dH_Tei == 0)
                    {
                        this.uTShTnb2.T.tei_L = this.uTShTnb2.dHM_Tei;
                        this.uTShTnb2.T.tei_R = this.uTShTnb2.dHM_Tei;
                        this.uTShTnb2.T.tei_len = this.uTShTnb2.T.tei_L + this.uTShTnb2.T.tei_R;
                    }

                    else if (this.uTShTnb2.dHM_Tei == 0 && this.uTShTnb2.dH_Tei > 0)
                    {
                        this.uTShTnb2.T.tei_L = this.uTShTnb2.dH_Tei;
                        this.uTShTnb2.T.tei_R = 0;
                        this.uTShTnb2.T.tei_len = this.uTShTnb2.T.tei_L + this.uTShTnb2.T.tei_R;
                    }

                    if (this.uTLhTnb1.dHM_Tei > 0 && this.uTLhTnb1.dH_Tei > 0)
                    {
                        this.uTLhTnb1.T.tei_L = this.uTLhTnb1.dHM_Tei;
                        this.uTLhTnb1.T.tei_R = this.uTLhTnb1.dHM_Tei;
                        this.uTLhTnb1.T.tei_len = this.uTLhTnb1.T.tei_L + this.uTLhTnb1.T.tei_R;
                    }
                    else if (this.uTLhTnb1.dHM_Tei > 0 && this.uTLhTnb1.dH_Tei == 0)
                    {
                        this.uTLhTnb1.T.tei_L = this.uTLhTnb1.dHM_Tei;
                        this.uTLhTnb1.T.tei_R = this.uTLhTnb1.dHM_Tei;
                        this.uTLhTnb1.T.tei_len = this.uTLhTnb1.T.tei_L + this.uTLhTnb1.T.tei_R;
                    }

                    else if (this.uTLhTnb1.dHM_Tei == 0 && this.uTLhTnb1.dH_Tei > 0)
                    {
                        this.uTLhTnb1.T.tei_L = 0;
                        this.uTLhTnb1.T.tei_R = 0;
                        this.uTLhTnb1.T.tei_len = 0;
                    }

                    // uTLhTnb2 follows the same rule as uTLhTnb1, so dH_Tei never adds to its
                    // length.
                    if (this.uTLhTnb2.dHM_Tei > 0 && this.uTLhTnb2.dH_Tei > 0)
                    {
                        this.uTLhTnb2.T.tei_L = this.uTLhTnb2.dHM_Tei;
                        this.uTLhTnb2.T.tei_R = this.uTLhTnb2.dHM_Tei;
                        this.uTLhTnb2.T.tei_len = this.uTLhTnb2.T.tei_L + this.uTLhTnb2.T.tei_R;
                    }
                    else if (this.uTLhTnb2.dHM_Tei > 0 && this.uTLhTnb2.dH_Tei == 0)
                    {
                        this.uTLhTnb2.T.tei_L = this.uTLhTnb2.dHM_Tei;
                        this.uTLhTnb2.T.tei_R = this.uTLhTnb2.dHM_Tei;
                        this.uTLhTnb2.T.tei_len = this.uTLhTnb2.T.tei_L + this.uTLhTnb2.T.tei_R;
                    }

                    else if (this.uTLhTnb2.dHM_Tei == 0 && this.uTLhTnb2.dH_Tei > 0)
                    {
                        this.uTLhTnb2.T.tei_L = 0;
                        this.uTLhTnb2.T.tei_R = 0;
                        this.uTLhTnb2.T.tei_len = 0;
                    }

                    break;
                // Any other shape code leaves all four groups at the zeros set at the top.
                default:
                    break;
            }
        }


        #endregion
    }
}
