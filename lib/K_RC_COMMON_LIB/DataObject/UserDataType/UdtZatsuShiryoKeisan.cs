/*
 * Holds one calculated result record as auto-properties on a KUserDataTypeBase subclass, declared
 * in alphabetical order. The results come in decimal? *_SHIRYO and *_SURYO pairs for six prefixes:
 * CON, GASATSU, TEKIN, WAKU, WIRE and YOSETSU. Some of those prefixes also have *_CD or *_KEI
 * members, such as CON_KYODO_CD, WIRE_CD and YOSETSU_KEI.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One result row of the miscellaneous data sheet.
    /// </summary>
    public class UdtZatsuShiryoKeisan : KUserDataTypeBase
    {
        public int? BUI_CD { get; set; }
        public int? BUZAI_CD { get; set; }
        public string CON_KYODO_CD { get; set; }
        public decimal? CON_SHIRYO { get; set; }
        public decimal? CON_SURYO { get; set; }
        public int? EDABAN { get; set; }
        /// <summary>
        /// GASATSU has two int? sizes, _DAI and _SHO, where the other prefixes have at most one
        /// _KEI.
        /// </summary>
        public int? GASATSU_KEI_DAI { get; set; }
        public int? GASATSU_KEI_SHO { get; set; }
        public decimal? GASATSU_SHIRYO { get; set; }
        public decimal? GASATSU_SURYO { get; set; }
        public int? KAI_SEQ { get; set; }
        public string KATASHU_CD { get; set; }
        public string KIGO { get; set; }
        /// <summary>
        /// A plain bool and the only member here that cannot be null; it reads false until set.
        /// </summary>
        public bool KIGO_PRINT_FLG { get; set; }
        public decimal? LEN_1 { get; set; }
        public decimal? LEN_2 { get; set; }
        public int? PROOF_SEQ { get; set; }
        public string TANI_SHIJI_KBN { get; set; }
        public int? TEKIN_KEI { get; set; }
        public decimal? TEKIN_SHIRYO { get; set; }
        public decimal? TEKIN_SURYO { get; set; }
        public int? TEKIN_TYPE { get; set; }
        public decimal? WAKU_SHIRYO { get; set; }
        public decimal? WAKU_SURYO { get; set; }
        public string WIRE_CD { get; set; }
        public decimal? WIRE_SHIRYO { get; set; }
        public decimal? WIRE_SURYO { get; set; }
        public string YOSETSU_CD { get; set; }
        public int? YOSETSU_KEI { get; set; }
        public decimal? YOSETSU_SHIRYO { get; set; }
        public decimal? YOSETSU_SURYO { get; set; }
        public string ZAI_CD { get; set; }
    }
}
