namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// The index of each grid line in the grid line arrays (cBsLine) of a drawn beam.
    /// </summary>
    public enum EArrayLineTypeIndex
    {
        eLeft = 0,
        eCenter = 1,
        eRight = 2,
    }
}
