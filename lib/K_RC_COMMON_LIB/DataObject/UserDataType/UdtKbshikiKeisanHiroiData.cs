/*
 * Holds one wall-type frame takeoff row in the form the calculation uses, as plain properties with
 * no logic, listed mostly in name order. It keeps most UdtKbshikiHiroi fields. HOKYO_LEN,
 * HOKYO_PITCH, KAIKO_HABA and KAIKO_TAKASA become decimal? fields with a _METER suffix in place of
 * their int? sizes.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the wall-type frame calculation takeoff data.
    /// </summary>
    public class UdtKbshikiKeisanHiroiData : KUserDataTypeBase
    {
        public string HOKYO_CALC_KBN { get; set; }
        public int? HOKYO_HON { get; set; }
        public string HOKYO_HOSEI_KBN { get; set; }
        public int? HOKYO_KEI { get; set; }
        public string HOKYO_KEIJO_KBN { get; set; }
        /// <summary>
        /// As decimal?, these keep fractional values exactly, and null stays distinct from 0.
        /// </summary>
        public decimal? HOKYO_LEN_METER { get; set; }
        public decimal? HOKYO_PITCH_METER { get; set; }
        public string HOKYO_TEI_LEN_SHIKI { get; set; }
        public int? HOKYO_TGT_KASHO { get; set; }
        public string HOKYO_TGT_LEN_SHIKI { get; set; }
        public string HOKYO_ZAI_CD { get; set; }
        public decimal? KAIKO_HABA_METER { get; set; }
        public decimal? KAIKO_TAKASA_METER { get; set; }
        public int? SEQ { get; set; }
        public string SHITA_JOIN_SHIJI { get; set; }
        public int? TATEGU_KASHO { get; set; }
        public string TATEGU_KIGO { get; set; }
        public string WIRE_CD_1 { get; set; }
        public string WIRE_CD_2 { get; set; }
        public int? WIRE_KASHO_1 { get; set; }
        public int? WIRE_KASHO_2 { get; set; }
        public int? YOSETSU_KASHO_TATE { get; set; }
        public int? YOSETSU_KASHO_YOKO { get; set; }
        /// <summary>
        /// INPUT_KBN and TORI_KEY come last, out of name order. TORI_KEY has the same name and type
        /// as on UdtKbshikiToriInfo and UdtKbshikiKeisanToriData.
        /// </summary>
        public string INPUT_KBN { get; set; }
        public int? TORI_KEY { get; set; }
    }
}
