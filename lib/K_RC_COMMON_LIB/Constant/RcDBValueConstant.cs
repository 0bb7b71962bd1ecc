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
            /// <summary>A base slab, by its code (2).</summary>
            _02 = 2,
            /// <summary>A slab, by its code (9).</summary>
            _09 = 9,
        }

        /// <summary>
        /// The degree of a row of the error list (ERROR_LEVEL).
        /// </summary>
        public enum ERROR_LEVEL
        {
            /// <summary>An error: the row is left out of the calculation.</summary>
            ERROR,
            /// <summary>A warning: the calculation goes on.</summary>
            WARNING,
        }
    }
}
