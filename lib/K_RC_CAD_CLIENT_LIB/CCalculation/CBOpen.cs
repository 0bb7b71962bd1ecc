namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// A sleeve through a drawn beam: its mark.
    /// </summary>
    public class CBOpen
    {
        public string cMark { get; set; }
    }
}
