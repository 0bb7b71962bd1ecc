namespace K_RC_COMMON_LIB.Constant
{
    /// <summary>
    /// Codes of the join kinds (TEI_KBN) of the takeoff rows.
    /// </summary>
    public static class RcKbnKanriConstant
    {
        /// <summary>Join kind 1: fixed (anchored) into the member joined.</summary>
        public const string KBN_FIX_1 = "1";
    }
}
