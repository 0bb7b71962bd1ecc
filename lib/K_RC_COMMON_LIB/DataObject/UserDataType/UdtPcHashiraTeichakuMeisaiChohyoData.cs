/*
 * Holds one report row of precast column anchorage with the same members and types as
 * UdtPcHashiraTeichakuMeisai except ID, which it lacks, declared in a different order.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the PC column anchorage Meisai report.
    /// </summary>
    public class UdtPcHashiraTeichakuMeisaiChohyoData : KUserDataTypeBase
    {
        /// <summary>
        /// Every member is nullable, so a row can leave any value empty without a zero standing in
        /// for it.
        /// </summary>
        public int? KUTAI_KBN_CD { get; set; }

        public int? RENBAN { get; set; }

        public int? HASHIRA_KAI_SEQ { get; set; }

        public string HASHIRA_KIGO { get; set; }

        public string HARI_KIGO { get; set; }

        public string HARI_TORI_NM { get; set; }

        public string ZAI_CD { get; set; }

        public int? TEKIN_KEI { get; set; }

        public int? TEKIN_HON { get; set; }

        public decimal? TEKIN_LEN { get; set; }

        public decimal? TEKIN_SURYO_METER { get; set; }
    }
}
