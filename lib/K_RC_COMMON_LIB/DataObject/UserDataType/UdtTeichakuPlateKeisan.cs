/*
 * Holds one result row as settable properties in alphabetical order with no logic; all members are
 * nullable ints or strings.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One result row of the anchor plates at the base of steel columns.
    /// </summary>
    public class UdtTeichakuPlateKeisan : KUserDataTypeBase
    {
        public int? BAISU { get; set; }
        public int? BUI_CD { get; set; }
        public int? BUZAI_CD { get; set; }
        public int? KAI_SEQ { get; set; }
        public int? KASHO { get; set; }
        public string KIGO { get; set; }
        public int? KUTAI_KBN_CD { get; set; }
        /// <summary>
        /// PC_KBN_CD and PC_KBN_CD_SUB, with BUZAI_CD, PROOF_SEQ and SUICHOKU_SUIHEI_KBN, are the
        /// members that UdtTeichakuPlateKeisanshoChohyoData lacks; all twelve of its members match
        /// members here by name and type.
        /// </summary>
        public string PC_KBN_CD { get; set; }
        public string PC_KBN_CD_SUB { get; set; }
        public int? PROOF_SEQ { get; set; }
        public int? RENBAN { get; set; }
        public string SUICHOKU_SUIHEI_KBN { get; set; }
        public int? TEKIN_KEI { get; set; }
        public int? TEKIN_TYPE { get; set; }
        public string TORI_NM { get; set; }
        public int? TOTAL_KOSU { get; set; }
        public string ZAI_CD { get; set; }
    }
}
