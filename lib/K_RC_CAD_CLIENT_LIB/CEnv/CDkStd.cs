namespace K_RC_CAD_CLIENT_LIB.CEnv
{
    /// <summary>
    /// The standard thicknesses of the earthwork of one part (blinding concrete, gravel) and its work space.
    /// </summary>
    public class CDkStd
    {
        public double dConcThk { get; set; }
        public double dGravelThk { get; set; }
        public double dOutSize { get; set; }
    }
}
