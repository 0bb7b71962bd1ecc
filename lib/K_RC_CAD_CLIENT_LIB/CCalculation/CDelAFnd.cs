namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// A continuous foundation whose excavation is deducted: its ID and work space.
    /// </summary>
    public class CDelAFnd
    {
        public int lID { get; set; }
        public double dOutW { get; set; }
    }
}
