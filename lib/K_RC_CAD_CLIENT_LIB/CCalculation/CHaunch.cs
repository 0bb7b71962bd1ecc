namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// A haunch at one end of a drawn beam: its vertical and horizontal sizes.
    /// </summary>
    public class CHaunch
    {
        public int nHaunchHtyp { get; set; }
        public int nHaunchVtyp { get; set; }
        public string[] cHaunchVsize { get; set; } = new string[2];
        public string[] cHaunchHsz { get; set; } = new string[2];
    }
}
