/*
 * Carries the excavation figures of one foundation beam, adding a beam reference, left and right
 * end data and the same edit and overlap layout as the foundation excavations to CBase's fields.
 * It has no behaviour, and every array and the overlap list are created per instance with fixed
 * lengths.
 */
using System.Collections.Generic;

namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// The excavation of a drawn foundation beam: the beam (lBeamID), sizes, levels, thicknesses and overlaps.
    /// </summary>
    public class CBeamRt : CBase
    {
        public int lBeamID { get; set; }
        public int nGrdNoUse { get; set; }
        public int nPointTypeL { get; set; }
        public int nPointTypeR { get; set; }
        public string cVfloor { get; set; }
        public string cKutaiID { get; set; }
        public string cAlRtudLine { get; set; }
        public string cConFndMarkL { get; set; }
        public string cConFndMarkR { get; set; }
        public string cIL { get; set; }
        public string cIR { get; set; }
        public string cWallMark { get; set; }
        public double dConcThk { get; set; }
        public double dGravelThk { get; set; }
        public double dDeep { get; set; }
        /// <summary>
        /// Holds an int although it is named like the double levels beside it, so a double must be
        /// cast to be stored here and loses its fraction; dSlideL, dSlideR and dSpan are int as
        /// well.
        /// </summary>
        public int dGlBupLine { get; set; }
        public double dLen { get; set; }
        public double dOutSizeL { get; set; }
        public double dOutSizeR { get; set; }
        public double dOutW { get; set; }
        public int dSlideL { get; set; }
        public int dSlideR { get; set; }
        public int dSpan { get; set; }
        public double dW { get; set; }
        public List<CBeamRtOv> COv { get; set; } = new List<CBeamRtOv>();
        /// <summary>
        /// Has four slots, and EArrayLineTypeIndex names indices 0 to 2 as the left, center and
        /// right lines.
        /// </summary>
        public string[] cBsLine { get; set; } = new string[4];
        public string[] cEditX { get; set; } = new string[5];
        public string[] cEditY { get; set; } = new string[5];
        public string[] cEditDeep { get; set; } = new string[5];
        /// <summary>
        /// Indexed by EArrayPlusthickDirection as 0 left, 1 right, 2 bottom and 3 top; cPlusLeng
        /// and cPlusDist have the same four slots.
        /// </summary>
        public string[] cPlusThick { get; set; } = new string[4];
        public string[] cPlusLeng { get; set; } = new string[4];
        public string[] cPlusDist { get; set; } = new string[4];
        public double dGlFndL { get; set; }
        public double dGlFndR { get; set; }
        public double[] dOutSize { get; set; } = new double[4];
        public int[] nBSize { get; set; } = new int[2];
    }
}
