namespace K_RC_COMMON_LIB.DataObject
{
    /// <summary>
    /// The parts of the blinding concrete and gravel of the earthwork, by the key of their
    /// thickness counts and symbols.
    /// </summary>
    public enum RCjigyoSaluHani
    {
        捨コン独立基礎 = 0,
        捨コン連続基礎 = 1,
        捨コン基礎大梁 = 2,
        捨コン基礎小梁 = 3,
        捨コン礎版 = 4,
        捨コン土間 = 5,
    }
}
