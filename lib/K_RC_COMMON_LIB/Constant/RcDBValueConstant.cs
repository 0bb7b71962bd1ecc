namespace K_RC_COMMON_LIB.Constant
{
    /// <summary>
    /// The values that the database stores for codes, by the names that the code compares the
    /// client's letters with (Enum.ToString()) and the numbers that it stores (the int value).
    /// </summary>
    public static class RcDBValueConstant
    {
        /// <summary>
        /// The code of a structural part (BUI_CD of the lists).
        /// </summary>
        public enum BUI_CD
        {
            /// <summary>A beam.</summary>
            BASHO = 7,
            /// <summary>A foundation beam.</summary>
            HARI = 3,
            /// <summary>A beam with a shelf.</summary>
            HARI_TANASASHI = 16,
            /// <summary>A beam with several shelves.</summary>
            HARI_TANASASHI_MULTI = 17,
            /// <summary>A kempari beam.</summary>
            KEMPARI,
        }
    }
}
