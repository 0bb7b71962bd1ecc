namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// An overlap of the excavation of a drawn foundation beam with another one.
    /// </summary>
    public class CBeamRtOv
    {
        public decimal[] dOvlapLeng { get; set; } = new decimal[2];
        public double dOvlapHeight { get; set; }
    }
}
