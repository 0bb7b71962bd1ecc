namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// An isolated foundation whose excavation is deducted: its ID and work space.
    /// </summary>
    public class CDelFnd
    {
        public int lID { get; set; }
        public double dOutW { get; set; }
    }
}
