/*
 * Carries the excavation figures of one continuous foundation on top of CBase's ID, part letters,
 * mark and floor, and has no methods of its own. The overlap list and the fixed-size arrays are
 * created with each instance, so they are never null unless a caller assigns null.
 */
using System.Collections.Generic;

namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// The excavation of a drawn continuous foundation: sizes, levels, thicknesses, rubble and overlaps.
    /// </summary>
    public class CAFndRt : CBase
    {
        public string cVfloor { get; set; }
        public string cXname { get; set; }
        public string cYname { get; set; }
        public string cKutaiID { get; set; }
        public string cAlRtudLine { get; set; }
        /// <summary>
        /// Declared as string while the other sizes here are double, so it must be parsed before it
        /// is used in arithmetic.
        /// </summary>
        public string dBmW { get; set; }
        public int nRpCalc { get; set; }
        public double dAFndLen { get; set; }
        public double dAFndW { get; set; }
        public double dConcThk { get; set; }
        public double dGravelThk { get; set; }
        public double dGlFudLine { get; set; }
        public double dOutW { get; set; }
        public double dRootDeep { get; set; }
        public double dRpH { get; set; }
        /// <summary>
        /// Starts empty; each entry stores overlap lengths as decimal and heights as double, so
        /// mixing them with the double sizes here needs a cast.
        /// </summary>
        public List<CAFndRtOv> COv { get; set; } = new List<CAFndRtOv>();
        /// <summary>
        /// cEditX, cEditY and cEditDeep each have five slots, so one index from 0 to 4 is in range
        /// for all three as long as none is replaced.
        /// </summary>
        public string[] cEditX { get; set; } = new string[5];
        public string[] cEditY { get; set; } = new string[5];
        public string[] cEditDeep { get; set; } = new string[5];
        public double[] dOutSize { get; set; } = new double[4];
        public double[] dRootSize { get; set; } = new double[2];
        public double[] dRpOutSize { get; set; } = new double[2];
    }
}
