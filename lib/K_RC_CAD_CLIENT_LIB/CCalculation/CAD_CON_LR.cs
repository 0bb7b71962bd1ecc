namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// The index of the left and right joins in the join arrays of a drawn wall.
    /// </summary>
    public enum CAD_CON_LR
    {
        Left = 0,
        Right = 1,
    }
}
