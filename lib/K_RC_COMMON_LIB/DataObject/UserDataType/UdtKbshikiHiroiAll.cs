/*
 * Holds one row that carries, under the same names and types, the take-information fields of
 * UdtKbshikiToriInfo and the takeoff fields of UdtKbshikiHiroi, as plain properties with no logic.
 * Where both sources have a field of the same name, a second copy with the suffix _H keeps them
 * apart: ROW_COLOR_H, YOSETSU_KASHO_TATE_H, YOSETSU_KASHO_YOKO_H, MEMO_H and SEQ_H. Unlike both
 * sources, it has no UPDATE_CD, TORI_KEY, HIROI_KEY, HYOJI_JUN or INPUT_KBN.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the wall-type frame takeoff (all rows).
    /// </summary>
    public class UdtKbshikiHiroiAll : KUserDataTypeBase
    {
        /// <summary>
        /// ROW_COLOR and ROW_COLOR_H are independent int? values; setting one leaves the other
        /// null.
        /// </summary>
        public int? ROW_COLOR { get; set; }

        public int? KUTAI_KBN_CD { get; set; }

        public string KIGO { get; set; }

        public string TORI_NM { get; set; }

        public string HIDARI_KBN { get; set; }

        public int? HIDARI_SUNPO { get; set; }

        public string MIGI_KBN { get; set; }

        public int? MIGI_SUNPO { get; set; }

        public string KATASHU_CD_HIDARI_KOGUCHI { get; set; }

        public string KATASHU_CD_MIGI_KOGUCHI { get; set; }

        public int? ID { get; set; }

        public int? ROW_COLOR_H { get; set; }

        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        /// <summary>
        /// KAIDAKA, SPAN and the SUNPO fields stay int? here. UdtKbshikiKeisanToriData holds the
        /// same sizes as decimal? fields ending in _METER.
        /// </summary>
        public int? KAIDAKA { get; set; }

        public string JOIN_BUI_MOJI_UE { get; set; }

        public string JOIN_KIGO_UE { get; set; }

        public int? JOIN_SUNPO_UE { get; set; }

        public string JOIN_BUI_MOJI_SHITA { get; set; }

        public string JOIN_KIGO_SHITA { get; set; }

        public int? JOIN_SUNPO_SHITA { get; set; }

        public int? JOIN_KUTAI_KBN_CD_HIDARI { get; set; }

        public int? JOIN_KUTAI_KBN_CD_MIGI { get; set; }

        public int? YOSETSU_KASHO_TATE { get; set; }

        public int? YOSETSU_KASHO_YOKO { get; set; }

        public string TATEGU_KIGO { get; set; }

        public string WIRE_CD_1 { get; set; }

        public int? WIRE_KASHO_1 { get; set; }

        public string WIRE_CD_2 { get; set; }

        public int? WIRE_KASHO_2 { get; set; }

        public int? TATEGU_KASHO { get; set; }

        public int? KAIKO_HABA { get; set; }

        public int? KAIKO_TAKASA { get; set; }

        public int? TORI_BAISU { get; set; }

        public int? SPAN { get; set; }

        public string JOIN_KBN_UE { get; set; }

        public string JOIN_KATA_SHIJI_UE { get; set; }

        public string SHITA_JOIN_SHIJI { get; set; }

        public string HOKYO_HOSEI_KBN { get; set; }

        public string HOKYO_KEIJO_KBN { get; set; }

        public string HOKYO_CALC_KBN { get; set; }

        public string HOKYO_ZAI_CD { get; set; }

        public int? HOKYO_KEI { get; set; }

        public int? HOKYO_LEN { get; set; }

        public string HOKYO_TEI_LEN_SHIKI { get; set; }

        public string HOKYO_TGT_LEN_SHIKI { get; set; }

        public int? HOKYO_TGT_KASHO { get; set; }

        public int? HOKYO_PITCH { get; set; }

        public int? HOKYO_HON { get; set; }

        /// <summary>
        /// These _H copies sit apart from YOSETSU_KASHO_TATE and YOSETSU_KASHO_YOKO above, so code
        /// that fills this row must pick which pair each source's values go into.
        /// </summary>
        public int? YOSETSU_KASHO_TATE_H { get; set; }

        public int? YOSETSU_KASHO_YOKO_H { get; set; }

        public string MEMO { get; set; }

        public string MEMO_H { get; set; }

        /// <summary>
        /// SEQ and SEQ_H are two independent int? values, one for each source's field of that name,
        /// so neither sets the other.
        /// </summary>
        public int? SEQ { get; set; }

        public int? SEQ_H { get; set; }
    }
}
