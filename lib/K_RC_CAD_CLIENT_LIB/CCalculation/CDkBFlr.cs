namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// The earthwork of a drawn foundation slab: the slab (lBFlrID), the section, its thicknesses, levels, volumes and work space.
    /// </summary>
    public class CDkBFlr
    {
        public int lBFlrID { get; set; }
        public int nCk { get; set; }
        public string cKutaiID { get; set; }
        public double dConcThk { get; set; }
        public double dGravelThk { get; set; }
        public double dOutSize { get; set; }
        public double dGlConcUdThk { get; set; }
        public double dGlFupLine { get; set; }
        public double dConVol { get; set; }
        public double dConAFndVol { get; set; }
        public double[] dAreaSize { get; set; } = new double[2];
    }
}
