namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// The index of each side in the added thickness arrays (cPlusThick) of a drawn member.
    /// </summary>
    public enum EArrayPlusthickDirection
    {
        eLeft = 0,
        eRight = 1,
        eBottom = 2,
        eTop = 3,
    }
}
