/*
 * Holds one end formwork result row as nullable properties declared in alphabetical order, with no
 * logic.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One result row of the end formwork (koguchi katawaku).
    /// </summary>
    public class UdtKoguchiKatawaku : KUserDataTypeBase
    {
        public int? BAISU { get; set; }
        public int? BUZAI_CD { get; set; }
        /// <summary>
        /// CHO_MENSEKI (decimal?) sits beside the string CHO_MENSEKI_KEISANSHIKI, and TOTAL_MENSEKI
        /// is a separate decimal?. No property here is computed from the others.
        /// </summary>
        public decimal? CHO_MENSEKI { get; set; }
        public string CHO_MENSEKI_KEISANSHIKI { get; set; }
        /// <summary>
        /// JOIN_BUI_CD and SHUKEI_SAKI_BUI_CD take the place of the single BUI_CD that other row
        /// types carry.
        /// </summary>
        public int? JOIN_BUI_CD { get; set; }
        public int? KAI_SEQ { get; set; }
        public int? KASHO { get; set; }
        public string KATASHU_CD { get; set; }
        public string KIGO { get; set; }
        public int? KUTAI_KBN_CD { get; set; }
        public string PC_KBN_CD { get; set; }
        public string PC_KBN_CD_SUB { get; set; }
        public int? PROOF_SEQ { get; set; }
        public int? RENBAN { get; set; }
        public int? SHUKEI_SAKI_BUI_CD { get; set; }
        public string TORI_NM { get; set; }
        public decimal? TOTAL_MENSEKI { get; set; }
    }
}
