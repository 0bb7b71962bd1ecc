/*
 * Holds one wall-type frame takeoff row as plain properties with no logic. TORI_KEY and HIROI_KEY
 * are both int? and null until assigned. The opening, wire and HOKYO fields repeat under the same
 * names in UdtKbshikiHiroiAll, and in UdtKbshikiKeisanHiroiData with some sizes held as decimal
 * _METER values.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the wall-type frame takeoff.
    /// </summary>
    public class UdtKbshikiHiroi : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? TORI_KEY { get; set; }

        public int? HIROI_KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public string INPUT_KBN { get; set; }

        public int? ROW_COLOR { get; set; }

        public int? YOSETSU_KASHO_TATE { get; set; }

        public int? YOSETSU_KASHO_YOKO { get; set; }

        public string TATEGU_KIGO { get; set; }

        /// <summary>
        /// WIRE_CD_n and WIRE_KASHO_n go together by their suffix in two fixed slots; a third wire
        /// needs new properties here and in both related row classes.
        /// </summary>
        public string WIRE_CD_1 { get; set; }

        public int? WIRE_KASHO_1 { get; set; }

        public string WIRE_CD_2 { get; set; }

        public int? WIRE_KASHO_2 { get; set; }

        public int? TATEGU_KASHO { get; set; }

        public int? KAIKO_HABA { get; set; }

        public int? KAIKO_TAKASA { get; set; }

        public string SHITA_JOIN_SHIJI { get; set; }

        public string HOKYO_HOSEI_KBN { get; set; }

        public string HOKYO_KEIJO_KBN { get; set; }

        public string HOKYO_CALC_KBN { get; set; }

        public string HOKYO_ZAI_CD { get; set; }

        public int? HOKYO_KEI { get; set; }

        public int? HOKYO_LEN { get; set; }

        /// <summary>
        /// HOKYO_TEI_LEN_SHIKI and HOKYO_TGT_LEN_SHIKI are strings, while HOKYO_LEN beside them is
        /// int?; nothing in this class checks or evaluates their text.
        /// </summary>
        public string HOKYO_TEI_LEN_SHIKI { get; set; }

        public string HOKYO_TGT_LEN_SHIKI { get; set; }

        public int? HOKYO_TGT_KASHO { get; set; }

        public int? HOKYO_PITCH { get; set; }

        public int? HOKYO_HON { get; set; }

        public string MEMO { get; set; }

        public int? SEQ { get; set; }
    }
}
