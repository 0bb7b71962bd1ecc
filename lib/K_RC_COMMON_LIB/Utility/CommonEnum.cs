namespace K_RC_COMMON_LIB.Utility
{
    /// <summary>
    /// Code values shared by the calculation settings.
    /// </summary>
    public static class CommonEnum
    {
        /// <summary>
        /// How bar lengths are taken to stock lengths (TEIJAKU_CALC_TYPE of the calculation
        /// conditions): Kirisute = 0 takes the bar's own total length; 1 rounds it up to the
        /// length steps (CalTeijakuKanzanNagasa).
        /// </summary>
        public enum TeijakuCalc
        {
            Kirisute = 0,
        }
    }
}
