/*
 * Holds one report row as nullable auto-properties on KUserDataTypeBase: a KUTAI_KBN_CD, KAI_SEQ
 * and PC_KBN_CD key with five decimal? amounts.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the Kai composite structure ratio summary report.
    /// </summary>
    public class UdtKaiSogokozoRatioshukeiChohyoData : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public int? KAI_SEQ { get; set; }

        public string PC_KBN_CD { get; set; }

        public decimal? CON_SURYO { get; set; }

        public decimal? WAKU_SURYO { get; set; }

        public decimal? TEKIN_SURYO { get; set; }

        /// <summary>
        /// WAKU_RATIO and TEKIN_RATIO are stored beside the SURYO values and are not computed from
        /// them in this class.
        /// </summary>
        public decimal? WAKU_RATIO { get; set; }

        public decimal? TEKIN_RATIO { get; set; }
    }
}
