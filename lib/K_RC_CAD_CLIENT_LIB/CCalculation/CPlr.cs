/*
 * Holds one column as settable properties with no methods, declaring its own lID and cSpMark
 * rather than deriving from CBase. Its CPlus and its four-slot join arrays are created per
 * instance.
 */
namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// A drawn column.
    /// </summary>
    public class CPlr
    {
        public int lID { get; set; }
        public int nKutaiID { get; set; }
        public int nGroupNo { get; set; }
        public int nPC { get; set; }
        /// <summary>
        /// A short, like the elements of nTPlate, unlike the int fields around it; storing an int
        /// here needs a cast and overflows past 32767.
        /// </summary>
        public short nPlrBit { get; set; }
        public int nPutType { get; set; }
        public int nSumKousyoH { get; set; }
        public int nConBmH { get; set; }
        public int nConBmOvH { get; set; }
        /// <summary>
        /// An ordinary int property despite its upper-case name, and zero until set.
        /// </summary>
        public int GLCON { get; set; }
        public string cSpMark { get; set; }
        public string cVfloor { get; set; }
        public string cXname { get; set; }
        public string cYname { get; set; }
        public string cSumFlr { get; set; }
        public string cConc { get; set; }
        public string cBeamSize { get; set; }
        public string cConFndH { get; set; }
        public string cConFndSL { get; set; }
        public string cFHeight { get; set; }
        public string cFndH { get; set; }
        public string cKousyoH { get; set; }
        public string cPanelH { get; set; }
        public string cPlrCalc { get; set; }
        public string cConFndMark { get; set; }
        public CPlus CPlus { get; set; } = new CPlus();
        /// <summary>
        /// cConBm, cConBmMark, nConBmSL and cFrmCode each have four slots, so one index from 0 to 3
        /// fits all four.
        /// </summary>
        public string[] cConBm { get; set; } = new string[4];
        public string[] cConBmMark { get; set; } = new string[4];
        public int[] nConBmSL { get; set; } = new int[4];
        public string[] cFrmCode { get; set; } = new string[4];
        public short[] nTPlate { get; set; } = new short[2];
    }
}
