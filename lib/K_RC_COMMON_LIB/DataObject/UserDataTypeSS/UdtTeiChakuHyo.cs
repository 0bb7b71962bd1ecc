/*
 * Holds one Tei Chaku Hyo row with three string codes, CON_KYODO_CD, ZAI_CD and CALC_KIJUN_CD, and
 * groups L1 to L4, each of an int? _TYPE, an int? _KBAI and a decimal? _LEN.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the Tei Chaku Hyo.
    /// </summary>
    public class UdtTeiChakuHyo : KUserDataTypeBase
    {
        public string CON_KYODO_CD { get; set; }

        public string ZAI_CD { get; set; }

        public int? L1_TYPE { get; set; }

        public int? L1_KBAI { get; set; }

        public decimal? L1_LEN { get; set; }

        public int? L2_TYPE { get; set; }

        public int? L2_KBAI { get; set; }

        public decimal? L2_LEN { get; set; }

        public int? L3_TYPE { get; set; }

        public int? L3_KBAI { get; set; }

        public decimal? L3_LEN { get; set; }

        public int? L4_TYPE { get; set; }

        public int? L4_KBAI { get; set; }

        public decimal? L4_LEN { get; set; }

        /// <summary>
        /// Only L4 has a second KBAI and LEN pair, marked AND.
        /// </summary>
        public int? L4_AND_KBAI { get; set; }

        public decimal? L4_AND_LEN { get; set; }

        public int? L1H_KBAI { get; set; }

        public int? L2H_KBAI { get; set; }

        public int? LA_KBAI { get; set; }

        public int? LB_KBAI { get; set; }

        public string CALC_KIJUN_CD { get; set; }

        /// <summary>
        /// L3H_KBAI is a plain int, unlike the nullable L1H_KBAI and L2H_KBAI, so an unset row
        /// reads 0 here instead of null.
        /// </summary>
        public int L3H_KBAI { get; set; }
    }
}
