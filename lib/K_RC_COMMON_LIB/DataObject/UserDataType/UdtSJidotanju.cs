/*
 * Holds six flag and value pairs as nullable properties: each _FLG is bool? and each _HIJU a
 * decimal?, so a flag can be true, false or unset.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// The ground and pile data of the steel structure.
    /// </summary>
    public class UdtSJidotanju : KUserDataTypeBase
    {
        public bool? BB_FLG { get; set; }
        public decimal? BB_HIJU { get; set; }
        public bool? BH_FLG { get; set; }
        public decimal? BH_HIJU { get; set; }
        public bool? BT_FLG { get; set; }
        public decimal? BT_HIJU { get; set; }
        public bool? BX_FLG { get; set; }
        public decimal? BX_HIJU { get; set; }
        public bool? BY_FLG { get; set; }
        public decimal? BY_HIJU { get; set; }
        /// <summary>
        /// CON_GEN_ follows the same _FLG/_HIJU pairing as the five B-prefixed pairs above.
        /// </summary>
        public bool? CON_GEN_FLG { get; set; }
        public decimal? CON_GEN_HIJU { get; set; }
    }
}
