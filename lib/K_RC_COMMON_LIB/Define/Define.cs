namespace K_RC_COMMON_LIB.Define
{
    /// <summary>
    /// Code values of the column calculation (main bar row kinds, top-floor hook types).
    /// </summary>
    public static class Define
    {
        /// <summary>
        /// The kinds of column main bar (柱主筋) rows of the column calculation; each value is the
        /// number of its row kind (SB_1 = 1 ... SB_19 = 19), which the calculation also writes to MEMO.
        /// </summary>
        public enum eSHUKIN_TYPE
        {
            SB_1 = 1,
            SB_2 = 2,
            SB_3 = 3,
            SB_4 = 4,
            SB_5 = 5,
            SB_6 = 6,
            SB_7 = 7,
            SB_8 = 8,
            SB_9 = 9,
            SB_10 = 10,
            SB_11 = 11,
            SB_12 = 12,
            SB_13 = 13,
            SB_14 = 14,
            SB_15 = 15,
            SB_16 = 16,
            SB_17 = 17,
            SB_18 = 18,
            SB_19 = 19,
        }

        /// <summary>
        /// The hook type of the top-floor column main bars (SAIJO_FOOK_TYPE of the column criteria):
        /// L = 1 hooks every bar, R = 2 hooks four bars (3 hooks none).
        /// </summary>
        public enum eFOOK_TYPE
        {
            L = 1,
            R = 2,
        }
    }
}
