namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// A fitting (toriai) of a drawn slab to a foundation: its X and Y sizes.
    /// </summary>
    public class CToriai
    {
        public decimal[] dToriaiXY { get; set; } = new decimal[2];
    }
}
