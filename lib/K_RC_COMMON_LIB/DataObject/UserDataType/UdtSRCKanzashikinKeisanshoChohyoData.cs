/*
 * Holds one row of the SRC hairpin bar calculation sheet report as nullable properties with no
 * behaviour.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the SRC hairpin bar calculation sheet report.
    /// </summary>
    public class UdtSRCKanzashikinKeisanshoChohyoData : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public int? RENBAN { get; set; }

        public int? BUI_CD { get; set; }

        public int? KAI_SEQ { get; set; }

        public string KIGO { get; set; }

        public string TORI_NM { get; set; }

        /// <summary>
        /// HARI_HABA and HARI_SEI are int?, so they hold whole numbers only, and KOSU is kept per
        /// row rather than summed here.
        /// </summary>
        public int? HARI_HABA { get; set; }

        public int? HARI_SEI { get; set; }

        public int? KOSU { get; set; }
    }
}
