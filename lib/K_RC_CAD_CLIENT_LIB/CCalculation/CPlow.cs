/*
 * Holds one skimming area as settable properties with no methods. All its arrays are allocated per
 * instance, with doubles starting at zero and strings at null.
 */
namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// A drawn skimming (sukitori) area: its slab, lines, size, depth parts and edit points.
    /// </summary>
    public class CPlow
    {
        public string cSpMark { get; set; }
        public string cBFlrMark { get; set; }
        public string cKutaiID { get; set; }
        public int nFlrType { get; set; }
        public double dFloorThick { get; set; }
        public double dEndThk { get; set; }
        public double dConcThk { get; set; }
        public double dGravelThk { get; set; }
        public double dGlFupLine { get; set; }
        public double dBFlrThick { get; set; }
        public string[] cBsLineInf { get; set; } = new string[4];
        /// <summary>
        /// cEditX, cEditY and cEditDeep each have five slots, so an index from 0 to 4 stays in
        /// range for all three unless one is replaced.
        /// </summary>
        public string[] cEditX { get; set; } = new string[5];
        public string[] cEditY { get; set; } = new string[5];
        public string[] cEditDeep { get; set; } = new string[5];
        public double[] dPlowXY { get; set; } = new double[2];
        /// <summary>
        /// dFlrConBmX, dFlrConBmY, dFlrConFndX and dFlrConFndY each have four slots, like
        /// cBsLineInf.
        /// </summary>
        public double[] dFlrConBmX { get; set; } = new double[4];
        public double[] dFlrConBmY { get; set; } = new double[4];
        public double[] dFlrConFndX { get; set; } = new double[4];
        public double[] dFlrConFndY { get; set; } = new double[4];
    }
}
