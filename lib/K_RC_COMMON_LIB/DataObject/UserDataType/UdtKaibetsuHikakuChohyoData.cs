/*
 * Holds one report row as nullable auto-properties on KUserDataTypeBase: a KUTAI_KBN_CD and
 * KAI_SEQ with five decimal? amounts.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the by-floor comparison report.
    /// </summary>
    public class UdtKaibetsuHikakuChohyoData : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public int? KAI_SEQ { get; set; }

        public decimal? CON_SURYO { get; set; }

        public decimal? WAKU_SURYO { get; set; }

        public decimal? TEKIN_SURYO { get; set; }

        /// <summary>
        /// WAKU_CON_RT and TEKIN_CON_RT hold whatever is assigned; they are not computed from the
        /// SURYO fields here.
        /// </summary>
        public decimal? WAKU_CON_RT { get; set; }

        public decimal? TEKIN_CON_RT { get; set; }
    }
}
