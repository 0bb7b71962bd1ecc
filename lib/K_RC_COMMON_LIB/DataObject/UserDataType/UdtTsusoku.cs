/*
 * Holds one settings row as settable properties with no logic.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// The general rules (tsusoku) of the calculation of a property.
    /// </summary>
    public class UdtTsusoku : KUserDataTypeBase
    {
        public decimal? GEN_WAKU_JOIN_BU_KEISU { get; set; }
        /// <summary>
        /// TEKIN_TGT_CONF_KEISU_1 and _3 are int?, while _2 and _4 are decimal?, so the four do not
        /// share one type.
        /// </summary>
        public int? TEKIN_TGT_CONF_KEISU_1 { get; set; }
        public decimal? TEKIN_TGT_CONF_KEISU_2 { get; set; }
        public decimal? TEKIN_TGT_CONF_KEISU_4 { get; set; }

        public decimal? GEN_CON_KEISU { get; set; }

        public decimal? GEN_TEKIN_KEISU { get; set; }

        public decimal? GEN_WAKU_KAIKO_BU_KEISU { get; set; }

        /// <summary>
        /// KEY is a plain int and the only member here that cannot be null; it defaults to 0.
        /// </summary>
        public int KEY { get; set; }

        public int? TEKIN_TGT_CONF_KEISU_3 { get; set; }
    }
}
