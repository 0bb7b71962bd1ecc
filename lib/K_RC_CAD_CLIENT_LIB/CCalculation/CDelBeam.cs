namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// A foundation beam whose excavation is deducted: its ID and work space.
    /// </summary>
    public class CDelBeam
    {
        public int lID { get; set; }
        public double dOutW { get; set; }
    }
}
