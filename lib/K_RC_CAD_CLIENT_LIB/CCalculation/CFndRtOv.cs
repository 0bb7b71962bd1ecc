namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// An overlap of the excavation of a drawn isolated foundation with another one.
    /// </summary>
    public class CFndRtOv
    {
        public decimal[] dOvlapLeng { get; set; } = new decimal[2];
        public double dOvlapHeight { get; set; }
    }
}
