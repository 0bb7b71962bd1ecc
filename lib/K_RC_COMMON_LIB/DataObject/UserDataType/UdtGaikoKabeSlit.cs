/*
 * Represents one wall-slit result row of the exterior works as settable properties with no logic.
 * Every field is a string or a nullable value, so an unset field reads null rather than 0 or
 * false.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One result row of the wall slits of the exterior works.
    /// </summary>
    public class UdtGaikoKabeSlit : KUserDataTypeBase
    {
        public int? BUZAI_CD { get; set; }
        public int? GAIKO_CD { get; set; }
        public int? ID { get; set; }
        public decimal? KABE_ATSU { get; set; }
        public int? KAI_SEQ { get; set; }
        public int? KASHO { get; set; }
        public string KIGO { get; set; }
        public bool? KIGO_PRINT_FLG { get; set; }
        public int? KUTAI_KBN_CD { get; set; }
        public decimal? LEN { get; set; }
        public string PC_KBN_CD { get; set; }
        public string PC_KBN_CD_SUB { get; set; }
        public int? RENBAN { get; set; }
        /// <summary>
        /// KABE_ATSU and SLIT_ATSU are decimal?, while KASHO and RENBAN are int?.
        /// </summary>
        public decimal? SLIT_ATSU { get; set; }
        public string SLIT_NAIGAI_SHIJI { get; set; }
        public int? SUICHOKU_SUIHEI_TYPE { get; set; }
        public string TORI_NM { get; set; }
    }
}
