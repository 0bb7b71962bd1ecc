/*
 * Stores one computed detail record as auto-properties on a KUserDataTypeBase subclass, declared
 * in alphabetical order. The *_LEN, *_TOTAL_* and TGT_KASHO members are decimal?, the other
 * numbers are int?, and the flag is bool?, so every member can be null and a partly filled row can
 * be represented.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One detail row of the rebar of the slab data sheet.
    /// </summary>
    public class UdtYukaShiryoTekinMeisai : KUserDataTypeBase
    {
        public int? BUI_CD { get; set; }
        public int? EDABAN { get; set; }
        public int? KAI_SEQ_E { get; set; }
        public int? KAI_SEQ_S { get; set; }
        public string KIGO { get; set; }
        /// <summary>
        /// bool? here, unlike the plain bool of the same name in UdtZatsuShiryoTekinMeisai, so null
        /// is a third state that a copy between the two has to map.
        /// </summary>
        public bool? KIGO_PRINT_FLG { get; set; }
        public decimal? TEIJAKU_KANSAN_LEN { get; set; }
        public decimal? TEI_LEN { get; set; }
        public decimal? TEI_LEN_HIDARI { get; set; }
        public decimal? TEI_LEN_MIGI { get; set; }
        public int? TEKIN_HON { get; set; }
        public int? TEKIN_KEI { get; set; }
        public decimal? TEKIN_LEN { get; set; }
        public string TEKIN_NM { get; set; }
        public decimal? TEKIN_TOTAL_LEN { get; set; }
        public decimal? TEKIN_TOTAL_SURYO { get; set; }
        public int? TEKIN_TYPE { get; set; }
        public decimal? TGT_KASHO { get; set; }
        public decimal? TGT_LEN { get; set; }
        public string ZAI_CD { get; set; }
    }
}
