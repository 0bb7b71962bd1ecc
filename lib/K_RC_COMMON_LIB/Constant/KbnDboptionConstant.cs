namespace K_RC_COMMON_LIB.Constant
{
    /// <summary>
    /// The values of an on/off option of the drawing data.
    /// </summary>
    public static class KbnDboptionConstant
    {
        /// <summary>Off.</summary>
        public const int DB_OPTION_0 = 0;

        /// <summary>On.</summary>
        public const int DB_OPTION_1 = 1;
    }
}
