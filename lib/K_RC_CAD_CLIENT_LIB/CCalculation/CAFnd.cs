/*
 * Holds one continuous foundation as settable properties with no behaviour. Every two-slot array
 * is allocated per instance, so its string slots start null and its int slots start at zero until
 * filled.
 */
namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// A drawn continuous foundation (renzoku kiso).
    /// </summary>
    public class CAFnd
    {
        public int lID { get; set; }
        public int nKutaiID { get; set; }
        public int nAFndLength { get; set; }
        public string cSpMark { get; set; }
        public string cVfloor { get; set; }
        public string cXname { get; set; }
        public string cYname { get; set; }
        public string cBeamW { get; set; }
        public string[] cAFConType { get; set; } = new string[2];
        public string[] cFrmCode { get; set; } = new string[2];
        public string[] cFrmConCode { get; set; } = new string[2];
        public string[] cLRconMark { get; set; } = new string[2];
        public string[] cLRconMarkIn { get; set; } = new string[2];
        /// <summary>
        /// Has two slots like every other array here, so an index of 0 or 1 that fits cAFConType
        /// also fits this array unless either one is replaced.
        /// </summary>
        public int[] lConAFndID { get; set; } = new int[2];
        public int[] nKutaiIDIn { get; set; } = new int[2];
        public int[] nLRedgeTypIn { get; set; } = new int[2];
    }
}
