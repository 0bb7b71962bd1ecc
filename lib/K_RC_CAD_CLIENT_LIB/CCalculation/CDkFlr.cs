namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// The earthwork of a drawn earth floor (doma): the slab (lFlrID), the section, its thicknesses and level.
    /// </summary>
    public class CDkFlr
    {
        public int lFlrID { get; set; }
        public string cKutaiID { get; set; }
        public double dConcThk { get; set; }
        public double dGravelThk { get; set; }
        public double dEndThk { get; set; }
        public double dGlConcUdThk { get; set; }
        public double dOutSize { get; set; }
    }
}
