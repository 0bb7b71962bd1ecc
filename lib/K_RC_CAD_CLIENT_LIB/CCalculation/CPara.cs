/*
 * Holds one parapet as settable properties with no behaviour and without deriving from CBase. Its
 * height cH is a string, so it must be parsed before it is used in arithmetic.
 */
namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// A drawn parapet.
    /// </summary>
    public class CPara
    {
        public int lID { get; set; }
        public int nArc { get; set; }
        public int nLength { get; set; }
        public string cSpMark { get; set; }
        public string cVfloor { get; set; }
        public string cXname { get; set; }
        public string cYname { get; set; }
        public string cKutaiID { get; set; }
        public string cSumFlr { get; set; }
        public string cH { get; set; }
        public string cFrmJawStp { get; set; }
        public string cRfCorner { get; set; }
        /// <summary>
        /// cConSpMark and cInputConSpMark both have two slots, so an index of 0 or 1 fits both.
        /// </summary>
        public string[] cConSpMark { get; set; } = new string[2];
        public string[] cInputConSpMark { get; set; } = new string[2];
        public string[] cFrmCode { get; set; } = new string[4];
    }
}
