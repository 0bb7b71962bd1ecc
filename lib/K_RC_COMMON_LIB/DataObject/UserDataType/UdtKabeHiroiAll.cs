/*
 * Holds one row as nullable auto-properties with no logic. It carries the wall properties of
 * UdtKabeHiroi under the same names and types, from ID, KASHO and UCHI_SUNPO through
 * YOSETSU_KASHO_YOKO. It has none of UPDATE_CD, TORI_KEY, HIROI_KEY, HYOJI_JUN or INPUT_KBN, so
 * nothing in a row names a UdtKabeHiroi row by key. In their place it adds KUTAI_KBN_CD, KIGO,
 * TORI_NM, BUI_MOJI, the KAI_CD strings, the TATEGU_ and WIRE_ values, and extra copies of
 * ROW_COLOR, MEMO and SEQ with _H or _K suffixes.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the wall takeoff (all rows).
    /// </summary>
    public class UdtKabeHiroiAll : KUserDataTypeBase
    {
        /// <summary>
        /// ROW_COLOR and ROW_COLOR_H are two independent properties; setting one leaves the other
        /// unchanged.
        /// </summary>
        public int? ROW_COLOR { get; set; }

        public int? KUTAI_KBN_CD { get; set; }

        public string KIGO { get; set; }

        public string TORI_NM { get; set; }

        public int? ID { get; set; }

        public int? ROW_COLOR_H { get; set; }

        /// <summary>
        /// BUI_MOJI, KAI_CD_S, KAI_CD_E and SHUKEI_KAI_CD are strings with no checks here, and
        /// UdtKabeHiroi has none of these four.
        /// </summary>
        public string BUI_MOJI { get; set; }

        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public string SHUKEI_KAI_CD { get; set; }

        public int? KASHO { get; set; }

        public int? UCHI_SUNPO { get; set; }

        public int? KAIDAKA { get; set; }

        /// <summary>
        /// From here through YOSETSU_KASHO_YOKO the properties match UdtKabeHiroi one for one. The
        /// two are separate classes, so a change to one layout is not carried to the other.
        /// </summary>
        public string JOIN_BUI_MOJI_UE { get; set; }

        public string JOIN_KIGO_UE { get; set; }

        public int? JOIN_SUNPO_UE { get; set; }

        public string JOIN_BUI_MOJI_SHITA { get; set; }

        public string JOIN_KIGO_SHITA { get; set; }

        public int? JOIN_SUNPO_SHITA { get; set; }

        public string JOIN_BUI_MOJI_HIDARI { get; set; }

        public string JOIN_KIGO_HIDARI { get; set; }

        public int? JOIN_SUNPO_HIDARI { get; set; }

        public string JOIN_BUI_MOJI_MIGI { get; set; }

        public string JOIN_KIGO_MIGI { get; set; }

        public int? JOIN_SUNPO_MIGI { get; set; }

        public string KATASHU_CD_MEN_1 { get; set; }

        public string KATASHU_CD_MEN_2 { get; set; }

        public string TATEKIN_KBN { get; set; }

        public string SHUKIN_TEI_KBN_UE_SOTO { get; set; }

        public string SHUKIN_TEI_LEN_UE_SOTO { get; set; }

        public string SHUKIN_TEI_KBN_UE_UCHI { get; set; }

        public string SHUKIN_TEI_LEN_UE_UCHI { get; set; }

        public string SHUKIN_TEI_KBN_SHITA_SOTO { get; set; }

        public string SHUKIN_TEI_LEN_SHITA_SOTO { get; set; }

        public string SHUKIN_TEI_KBN_SHITA_UCHI { get; set; }

        public string SHUKIN_TEI_LEN_SHITA_UCHI { get; set; }

        public string SHUKIN_TEI_KBN_HIDARI_SOTO { get; set; }

        public string SHUKIN_TEI_LEN_HIDARI_SOTO { get; set; }

        public string SHUKIN_TEI_KBN_HIDARI_UCHI { get; set; }

        public string SHUKIN_TEI_LEN_HIDARI_UCHI { get; set; }

        public string SHUKIN_TEI_KBN_MIGI_SOTO { get; set; }

        public string SHUKIN_TEI_LEN_MIGI_SOTO { get; set; }

        public string SHUKIN_TEI_KBN_MIGI_UCHI { get; set; }

        public string SHUKIN_TEI_LEN_MIGI_UCHI { get; set; }

        public int? CORNER_KASHO { get; set; }

        public string YUKA_HOKYO_CALC_SHIJI_UE { get; set; }

        public string YUKA_HOKYO_CALC_SHIJI_SHITA { get; set; }

        public int? SLIT_TTJIKU_HOKYO_KASHO { get; set; }

        public int? SLIT_YKJIKU_HOKYO_KASHO { get; set; }

        public string SLIT_HOKYO_CALC_SHIJI_HIDARI { get; set; }

        public string SLIT_HOKYO_CALC_SHIJI_MIGI { get; set; }

        public string SLIT_HOKYO_CALC_SHIJI_SHITA { get; set; }

        public string SLIT_NAIGAI_SHIJI { get; set; }

        public string SLIT_AUTO_CALC_SHIJI_HIDARI { get; set; }

        public int? SLIT_LEN_HIDARI { get; set; }

        public int? SLIT_ATSU_HIDARI { get; set; }

        public string SLIT_AUTO_CALC_SHIJI_MIGI { get; set; }

        public int? SLIT_LEN_MIGI { get; set; }

        public int? SLIT_ATSU_MIGI { get; set; }

        public string SLIT_AUTO_CALC_SHIJI_SHITA { get; set; }

        public int? SLIT_LEN_SHITA { get; set; }

        public int? SLIT_ATSU_SHITA { get; set; }

        public int? KAIKO_MAWARI_SLIT_LEN_SUICHOKU { get; set; }

        public int? KAIKO_MAWARI_SLIT_ATSU_SUICHOKU { get; set; }

        public int? KAIKO_MAWARI_SLIT_LEN_SUIHEI { get; set; }

        public int? KAIKO_MAWARI_SLIT_ATSU_SUIHEI { get; set; }

        public int? JOIN_MASHI_ATSU_UE { get; set; }

        public int? JOIN_MASHI_ATSU_SHITA { get; set; }

        public int? JOIN_MASHI_ATSU_HIDARI { get; set; }

        public int? JOIN_MASHI_ATSU_MIGI { get; set; }

        public int? JOIN_KUTAI_KBN_CD_UE { get; set; }

        public int? JOIN_KUTAI_KBN_CD_HIDARI { get; set; }

        public int? JOIN_KUTAI_KBN_CD_MIGI { get; set; }

        public string JOIN_WAKU_SHUBETSU_CD_UE { get; set; }

        public string JOIN_WAKU_SHUBETSU_CD_HIDARI { get; set; }

        public string JOIN_WAKU_SHUBETSU_CD_MIGI { get; set; }

        public int? KOSHO_BUN_TAKASA { get; set; }

        public int? YOSETSU_KASHO_TATE { get; set; }

        public int? YOSETSU_KASHO_YOKO { get; set; }

        /// <summary>
        /// TATEGU_KIGO, KAIKO_FUGO and TATEGU_ICHI_TYPE have no counterpart on UdtKabeHiroi or
        /// UdtKabeKeisanData.
        /// </summary>
        public string TATEGU_KIGO { get; set; }

        public string KAIKO_FUGO { get; set; }

        public int? TATEGU_ICHI_TYPE { get; set; }

        /// <summary>
        /// WIRE_CD_1/WIRE_KASHO_1 and WIRE_CD_2/WIRE_KASHO_2 are two fixed string/int? pairs, and
        /// this type has no place for a third.
        /// </summary>
        public string WIRE_CD_1 { get; set; }

        public int? WIRE_KASHO_1 { get; set; }

        public string WIRE_CD_2 { get; set; }

        public int? WIRE_KASHO_2 { get; set; }

        public string MEMO { get; set; }

        /// <summary>
        /// MEMO, MEMO_H and MEMO_K are three separate strings; none is built from the others here.
        /// </summary>
        public string MEMO_H { get; set; }

        public string MEMO_K { get; set; }

        public int? SEQ { get; set; }

        /// <summary>
        /// SEQ_H is independent of SEQ; both are int?, and either can be null.
        /// </summary>
        public int? SEQ_H { get; set; }
    }
}
