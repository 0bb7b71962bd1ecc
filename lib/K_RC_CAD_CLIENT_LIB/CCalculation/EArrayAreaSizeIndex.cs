namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// The index of the X and Y sizes in the area size arrays (dAreaSize) of a drawn slab.
    /// </summary>
    public enum EArrayAreaSizeIndex
    {
        eX = 0,
        eY = 1,
    }
}
