namespace K_RC_COMMON_LIB.Constant
{
    /// <summary>
    /// Codes of the RC data: slab type 1 and the "yes" flag of the part names.
    /// </summary>
    public static class KbnRcConstant
    {
        /// <summary>Slab type 1 (YUKA_SHUBETSU_KBN "1").</summary>
        public const int KBN_RC_TYPE_1 = 1;

        /// <summary>The "yes" value of a flag column (e.g. SUICHOKU_SUIHEI_KBN of a horizontal part).</summary>
        public const string KBN_RC_YES_FLG = "1";
    }
}
