namespace K_RC_COMMON_LIB
{
    /// <summary>
    /// The bar kind of a mechanical joint row (KIKAISHIKI_TEKIN_TYPE): COMMON is the one kind
    /// under which every joint is counted when the criteria substitute the joint material.
    /// </summary>
    public enum KIKAISHIKI_TEKIN_KBN
    {
        COMMON = 3,
    }
}
