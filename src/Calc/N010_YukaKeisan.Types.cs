/*
 * Declares two private structs nested in the calculation class that only hold fields, with no
 * methods or checks of their own.
 */
using K_RC_SERVER;
using System.ServiceModel;

namespace K_RC_SERVER.Calc
{
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// Holds two parallel groups of fields, marked by the suffixes 1 and 2, plus shared
        /// decimals. Being a struct, it is copied on assignment, so edits to a copy leave the
        /// original unchanged.
        /// </summary>
        private struct typeCalVtwk
        {
            public string sZai1;
            public int iKei1;
            public int iHon1;
            public string sZai2;
            public int iKei2;
            public int iHon2;
            public decimal dTknLen;
            public decimal dTeiL1;
            public decimal dTeiR1;
            public decimal dTeiL2;
            public decimal dTeiR2;
            public decimal dTgtKasho1;
            public decimal dTgtLen1;
            public decimal dTgtKasho2;
            public decimal dTgtLen2;
        }

        /// <summary>
        /// A default instance has all four decimals at zero and the flag false.
        /// </summary>
        private struct typeKoguchi
        {
            public decimal dW1;
            public decimal dW2;
            public decimal dL1;
            public decimal dL2;
            public bool bfg;
        }
    }
}
