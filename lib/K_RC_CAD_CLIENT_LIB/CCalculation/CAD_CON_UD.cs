namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// The index of the upper and lower joins in the join arrays of a drawn wall.
    /// </summary>
    public enum CAD_CON_UD
    {
        Up = 0,
        Down = 1,
    }
}
