/*
 * Holds one report row as settable properties with no logic. TEKIN_LEN, TEIJAKU_LEN and SURYO are
 * decimal?, while SURYO on UdtTeichakuPlateShukeiChohyoData is an int?.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the anchorage summary sheet report.
    /// </summary>
    public class UdtTeijakuShukeihyoChohyoData : KUserDataTypeBase
    {
        public int? SHUKEI_KBN { get; set; }

        public int? KUTAI_KBN_CD { get; set; }

        public int? BUI_CD { get; set; }

        public int? KAI_SEQ { get; set; }

        public string ZAI_CD { get; set; }

        public int? TEKIN_KEI { get; set; }

        /// <summary>
        /// TEKIN_LEN and TEIJAKU_LEN are separate values, and nothing here derives one from the
        /// other.
        /// </summary>
        public decimal? TEKIN_LEN { get; set; }

        public decimal? TEIJAKU_LEN { get; set; }

        public decimal? SURYO { get; set; }
    }
}
