/*
 * Holds one miscellaneous item with two row lists that are both empty at creation. Each CZatuRow
 * added brings thirteen column strings that start null.
 */
using System.Collections.Generic;

namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// A drawn miscellaneous item: its concrete/formwork rows and rebar rows.
    /// </summary>
    public class CZatu
    {
        public int lSpartID { get; set; }
        public string cHfloor { get; set; }
        public string cVfloor { get; set; }
        public string cKutaiID { get; set; }
        public string cMark { get; set; }
        public string cMemo { get; set; }
        public string cPC { get; set; }
        public string cBasyo { get; set; }
        public string cCalSp { get; set; }
        /// <summary>
        /// CConFrmRow and CTekkinRow are separate lists, so a row added to one never appears in the
        /// other unless the same CZatuRow is added to both.
        /// </summary>
        public List<CZatuRow> CConFrmRow { get; set; } = new List<CZatuRow>();
        public List<CZatuRow> CTekkinRow { get; set; } = new List<CZatuRow>();
    }
}
