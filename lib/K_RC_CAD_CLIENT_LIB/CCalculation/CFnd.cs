/*
 * Holds one isolated foundation as settable properties with no behaviour and without deriving from
 * CBase; cFrmCode gets eight slots per instance, all null until filled.
 */
namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// A drawn isolated foundation (dokuritsu kiso).
    /// </summary>
    public class CFnd
    {
        public int lID { get; set; }
        public int nKutaiID { get; set; }
        public int nPlrX { get; set; }
        public int nPlrY { get; set; }
        public string cSpMark { get; set; }
        public string cVfloor { get; set; }
        public string cXname { get; set; }
        public string cYname { get; set; }
        public string[] cFrmCode { get; set; } = new string[8];
    }
}
