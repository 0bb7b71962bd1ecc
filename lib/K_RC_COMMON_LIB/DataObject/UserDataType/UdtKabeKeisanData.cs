/*
 * Holds one row as auto-properties with no logic of its own, and every property is nullable. It
 * repeats most wall properties of UdtKabeHiroi under the same names. However, the int? values
 * UCHI_SUNPO, KAIDAKA, KOSHO_BUN_TAKASA, the four JOIN_SUNPO_ and JOIN_MASHI_ATSU_ sides, the
 * three SLIT_LEN_ sides and the two KAIKO_MAWARI_SLIT_LEN_ values appear here as decimal?
 * properties with a _METER suffix. It adds BUI_CD, KAI_SEQ, SHUKEI_KAI_SEQ, KUTAI_KBN_CD, KIGO,
 * TORI_BAISU and TORI_NM, and it has no UPDATE_CD, HYOJI_JUN, ROW_COLOR or MEMO.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the wall calculation data.
    /// </summary>
    public class UdtKabeKeisanData : KUserDataTypeBase
    {
        /// <summary>
        /// BUI_CD, KAI_SEQ and SHUKEI_KAI_SEQ are int? here, whereas the wall takeoff rows carry
        /// KAI_CD_S, KAI_CD_E and SHUKEI_KAI_CD as strings; nothing in this type converts between
        /// them.
        /// </summary>
        public int? BUI_CD { get; set; }
        public int? CORNER_KASHO { get; set; }
        /// <summary>
        /// HIROI_KEY and TORI_KEY are int? keys with the same names as on UdtKabeHiroi, so a row
        /// here can be matched to a takeoff row on them.
        /// </summary>
        public int? HIROI_KEY { get; set; }
        public int? ID { get; set; }
        public string INPUT_KBN { get; set; }
        public string JOIN_BUI_MOJI_HIDARI { get; set; }
        public string JOIN_BUI_MOJI_MIGI { get; set; }
        public string JOIN_BUI_MOJI_SHITA { get; set; }
        public string JOIN_BUI_MOJI_UE { get; set; }
        public string JOIN_KIGO_HIDARI { get; set; }
        public string JOIN_KIGO_MIGI { get; set; }
        public string JOIN_KIGO_SHITA { get; set; }
        public string JOIN_KIGO_UE { get; set; }
        /// <summary>
        /// JOIN_KUTAI_KBN_CD_ and JOIN_WAKU_SHUBETSU_CD_ exist for _HIDARI, _MIGI and _UE only, so
        /// code reading the _SHITA side has no such property to use.
        /// </summary>
        public int? JOIN_KUTAI_KBN_CD_HIDARI { get; set; }
        public int? JOIN_KUTAI_KBN_CD_MIGI { get; set; }
        public int? JOIN_KUTAI_KBN_CD_UE { get; set; }
        /// <summary>
        /// The _METER values are decimal?, so a value such as 2.75 keeps its fraction, where the
        /// int? property of the same base name on UdtKabeHiroi holds only whole numbers.
        /// </summary>
        public decimal? JOIN_MASHI_ATSU_HIDARI_METER { get; set; }
        public decimal? JOIN_MASHI_ATSU_MIGI_METER { get; set; }
        public decimal? JOIN_MASHI_ATSU_SHITA_METER { get; set; }
        public decimal? JOIN_MASHI_ATSU_UE_METER { get; set; }
        public decimal? JOIN_SUNPO_HIDARI_METER { get; set; }
        public decimal? JOIN_SUNPO_MIGI_METER { get; set; }
        public decimal? JOIN_SUNPO_SHITA_METER { get; set; }
        public decimal? JOIN_SUNPO_UE_METER { get; set; }
        public string JOIN_WAKU_SHUBETSU_CD_HIDARI { get; set; }
        public string JOIN_WAKU_SHUBETSU_CD_MIGI { get; set; }
        public string JOIN_WAKU_SHUBETSU_CD_UE { get; set; }
        public decimal? KAIDAKA_METER { get; set; }
        /// <summary>
        /// KAIKO_MAWARI_SLIT_ATSU_ and SLIT_ATSU_ stay int? with no _METER form; only the LEN
        /// values beside them are decimal?.
        /// </summary>
        public int? KAIKO_MAWARI_SLIT_ATSU_SUICHOKU { get; set; }
        public int? KAIKO_MAWARI_SLIT_ATSU_SUIHEI { get; set; }
        public decimal? KAIKO_MAWARI_SLIT_LEN_SUICHOKU_METER { get; set; }
        public decimal? KAIKO_MAWARI_SLIT_LEN_SUIHEI_METER { get; set; }
        public int? KAI_SEQ { get; set; }
        public int? KASHO { get; set; }
        public string KATASHU_CD_MEN_1 { get; set; }
        public string KATASHU_CD_MEN_2 { get; set; }
        public string KIGO { get; set; }
        public decimal? KOSHO_BUN_TAKASA_METER { get; set; }
        public int? KUTAI_KBN_CD { get; set; }
        public int? SEQ { get; set; }
        public int? SHUKEI_KAI_SEQ { get; set; }
        /// <summary>
        /// The SHUKIN_TEI_ KBN and LEN pairs are strings, as on UdtKabeHiroi, and a LEN here has no
        /// _METER form.
        /// </summary>
        public string SHUKIN_TEI_KBN_HIDARI_SOTO { get; set; }
        public string SHUKIN_TEI_KBN_HIDARI_UCHI { get; set; }
        public string SHUKIN_TEI_KBN_MIGI_SOTO { get; set; }
        public string SHUKIN_TEI_KBN_MIGI_UCHI { get; set; }
        public string SHUKIN_TEI_KBN_SHITA_SOTO { get; set; }
        public string SHUKIN_TEI_KBN_SHITA_UCHI { get; set; }
        public string SHUKIN_TEI_KBN_UE_SOTO { get; set; }
        public string SHUKIN_TEI_KBN_UE_UCHI { get; set; }
        public string SHUKIN_TEI_LEN_HIDARI_SOTO { get; set; }
        public string SHUKIN_TEI_LEN_HIDARI_UCHI { get; set; }
        public string SHUKIN_TEI_LEN_MIGI_SOTO { get; set; }
        public string SHUKIN_TEI_LEN_MIGI_UCHI { get; set; }
        public string SHUKIN_TEI_LEN_SHITA_SOTO { get; set; }
        public string SHUKIN_TEI_LEN_SHITA_UCHI { get; set; }
        public string SHUKIN_TEI_LEN_UE_SOTO { get; set; }
        public string SHUKIN_TEI_LEN_UE_UCHI { get; set; }
        public int? SLIT_ATSU_HIDARI { get; set; }
        public int? SLIT_ATSU_MIGI { get; set; }
        public int? SLIT_ATSU_SHITA { get; set; }
        public string SLIT_AUTO_CALC_SHIJI_HIDARI { get; set; }
        public string SLIT_AUTO_CALC_SHIJI_MIGI { get; set; }
        public string SLIT_AUTO_CALC_SHIJI_SHITA { get; set; }
        public string SLIT_HOKYO_CALC_SHIJI_HIDARI { get; set; }
        public string SLIT_HOKYO_CALC_SHIJI_MIGI { get; set; }
        public string SLIT_HOKYO_CALC_SHIJI_SHITA { get; set; }
        public decimal? SLIT_LEN_HIDARI_METER { get; set; }
        public decimal? SLIT_LEN_MIGI_METER { get; set; }
        public decimal? SLIT_LEN_SHITA_METER { get; set; }
        public string SLIT_NAIGAI_SHIJI { get; set; }
        public int? SLIT_TTJIKU_HOKYO_KASHO { get; set; }
        public int? SLIT_YKJIKU_HOKYO_KASHO { get; set; }
        public string TATEKIN_KBN { get; set; }
        /// <summary>
        /// TORI_BAISU and TORI_NM have the same types as the properties of the same names on
        /// UdtHariToriInfo and UdtHashiraToriInfo.
        /// </summary>
        public int? TORI_BAISU { get; set; }
        public int? TORI_KEY { get; set; }
        public string TORI_NM { get; set; }
        public decimal? UCHI_SUNPO_METER { get; set; }
        public int? YOSETSU_KASHO_TATE { get; set; }
        public int? YOSETSU_KASHO_YOKO { get; set; }
        public string YUKA_HOKYO_CALC_SHIJI_SHITA { get; set; }
        public string YUKA_HOKYO_CALC_SHIJI_UE { get; set; }
    }
}
