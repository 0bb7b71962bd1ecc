/*
 * Holds one stair as settable properties with no methods. Unlike the other member classes, none of
 * its arrays is allocated, so each stays null until a caller assigns one, and reading an element
 * before then throws NullReferenceException.
 */
namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// A drawn stair: its flights (cSt*, nStConTyp) and landings (cL*, nL*), one entry each.
    /// </summary>
    public class CStair
    {
        public int lID { get; set; }
        public string cSpMark { get; set; }
        public string cVfloor { get; set; }
        public string cXname { get; set; }
        public string cYname { get; set; }
        public string cKutaiID { get; set; }
        /// <summary>
        /// Each array's length is whatever the caller assigns, and nothing here keeps the flight
        /// arrays equal in length to each other or to the landing arrays.
        /// </summary>
        public short[] nStConTyp { get; set; }
        public short[] nLshortTyp { get; set; }
        public short[] nLlongTyp { get; set; }
        public string[] cStHLength { get; set; }
        public string[] cStHight { get; set; }
        public string[] cStWidth { get; set; }
        public string[] cStPartNum { get; set; }
        public string[] cStWallL { get; set; }
        public string[] cStWallR { get; set; }
        public string[] cStStepNum { get; set; }
        public string[] cLshort { get; set; }
        public string[] cLlong { get; set; }
        public string[] cLfrmLeng { get; set; }
        public string[] cLpartNum { get; set; }
    }
}
