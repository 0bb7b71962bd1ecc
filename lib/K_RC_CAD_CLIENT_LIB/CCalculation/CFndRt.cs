/*
 * Carries the excavation figures of one isolated foundation on top of CBase's ID, part letters,
 * mark and floor, adding column, pile and rubble data. It has no methods, and the overlap list and
 * the fixed-size arrays are created with each instance.
 */
using System.Collections.Generic;

namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// The excavation of a drawn isolated foundation: sizes, levels, thicknesses, piles, rubble and overlaps.
    /// </summary>
    public class CFndRt : CBase
    {
        public string cVfloor { get; set; }
        public string cXname { get; set; }
        public string cYname { get; set; }
        public string cKutaiID { get; set; }
        public string cAlRtudLine { get; set; }
        /// <summary>
        /// cPillarMark and cPillarMarkID are both plain strings, and nothing here ties them to a
        /// CPlr object.
        /// </summary>
        public string cPillarMark { get; set; }
        public string cPillarMarkID { get; set; }
        public int nRpCalc { get; set; }
        public int nPalNum { get; set; }
        public double dConcThk { get; set; }
        public double dGravelThk { get; set; }
        public double dDeep { get; set; }
        public double dFndH { get; set; }
        public double dFndX { get; set; }
        public double dFndY { get; set; }
        public double dGlFudLine { get; set; }
        public double dOutW { get; set; }
        public double dPalingDia { get; set; }
        public double dPlrX { get; set; }
        public double dPlrY { get; set; }
        public double dRpH { get; set; }
        /// <summary>
        /// Starts empty; CFndRtOv keeps its lengths as decimal and its height as double, so
        /// arithmetic with dFndX or dFndY needs a cast.
        /// </summary>
        public List<CFndRtOv> COv { get; set; } = new List<CFndRtOv>();
        public string[] cEditX { get; set; } = new string[5];
        public string[] cEditY { get; set; } = new string[5];
        public string[] cEditDeep { get; set; } = new string[5];
        /// <summary>
        /// Holds two strings, while dRpOutSize and dRtLenXY hold two doubles each, so these sizes
        /// must be parsed before they are used in arithmetic.
        /// </summary>
        public string[] cRpSize { get; set; } = new string[2];
        public double[] dOutSize { get; set; } = new double[4];
        public double[] dRpOutSize { get; set; } = new double[2];
        public double[] dRtLenXY { get; set; } = new double[2];
    }
}
