/*
 * Holds one result row of the quantity calculation as plain properties with no logic, listed in
 * name order. Every field is nullable, including the two flags, so a null means the value was left
 * unset and readers must check before use. SURYO, LEN, HABA and TAKASA values are decimal?, and
 * most KASHO and BAISU values are int?. The CON, WAKU, GASATSU, KIKAISHIKI, WIRE, YOSETSU,
 * YOSETSU_TGT and TEKIN groups each repeat a BAISU, KASHO and SURYO set.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One result row of the quantity calculation (concrete, formwork, rebar and joints of one member).
    /// </summary>
    public class UdtKeisan : KUserDataTypeBase
    {
        public int? BUI_CD { get; set; }
        public int? BUZAI_CD { get; set; }
        /// <summary>
        /// CON has HABA, LEN and TAKASA as decimal?, while the WAKU group further down has HABA and
        /// LEN but no TAKASA. Each group's SHIKIBETSU is a separate int?.
        /// </summary>
        public int? CON_BAISU { get; set; }
        public decimal? CON_HABA { get; set; }
        public int? CON_KASHO { get; set; }
        public string CON_KYODO_CD { get; set; }
        public decimal? CON_LEN { get; set; }
        public int? CON_SHIKIBETSU { get; set; }
        public decimal? CON_SURYO { get; set; }
        public decimal? CON_TAKASA { get; set; }
        /// <summary>
        /// GASATSU, KIKAISHIKI and YOSETSU_TGT share one layout: two decimal? HON values, int?
        /// KEI_DAI and KEI_SHO, a KASHO, a BAISU and a SURYO. KIKAISHIKI and YOSETSU_TGT add a
        /// TEKIN_TYPE and a ZAI_CD.
        /// </summary>
        public int? GASATSU_BAISU { get; set; }
        public decimal? GASATSU_HON_1 { get; set; }
        public decimal? GASATSU_HON_2 { get; set; }
        public int? GASATSU_KASHO { get; set; }
        public int? GASATSU_KEI_DAI { get; set; }
        public int? GASATSU_KEI_SHO { get; set; }
        public decimal? GASATSU_SURYO { get; set; }
        public decimal? HIDARI_TEI_LEN { get; set; }
        public int? HIROI_YOSHI_NO { get; set; }
        public int? ID { get; set; }
        public int? KAI_SEQ { get; set; }
        /// <summary>
        /// KAI_SEQ_MOTO and SHUKEI_MOTO_BUI_CD sit beside KAI_SEQ and BUI_CD as separate int?
        /// values; nothing here keeps each pair equal.
        /// </summary>
        public int? KAI_SEQ_MOTO { get; set; }
        public string KATASHU_CD { get; set; }
        public string KIGO { get; set; }
        /// <summary>
        /// A bool?, where UdtKaidanList.KIGO_PRINT_FLG is a plain bool, so a value copied from that
        /// row is always true or false and never null.
        /// </summary>
        public bool? KIGO_PRINT_FLG { get; set; }
        public int? KIKAISHIKI_BAISU { get; set; }
        public decimal? KIKAISHIKI_HON_1 { get; set; }
        public decimal? KIKAISHIKI_HON_2 { get; set; }
        public int? KIKAISHIKI_KASHO { get; set; }
        public int? KIKAISHIKI_KEI_DAI { get; set; }
        public int? KIKAISHIKI_KEI_SHO { get; set; }
        public decimal? KIKAISHIKI_SURYO { get; set; }
        public int? KIKAISHIKI_TEKIN_TYPE { get; set; }
        public string KIKAISHIKI_ZAI_CD { get; set; }
        public bool? KOZO_DOMA_FLG { get; set; }
        public int? KUTAI_KBN_CD { get; set; }
        public string MEMO { get; set; }
        public decimal? MIGI_TEI_LEN { get; set; }
        public string PC_KBN_CD { get; set; }
        public string PC_KBN_CD_SUB { get; set; }
        public int? PROOF_SEQ { get; set; }
        public int? RENBAN { get; set; }
        public int? SHIRYO_HIROI { get; set; }
        public int? SHUKEI_MOTO_BUI_CD { get; set; }
        public string SUICHOKU_SUIHEI_KBN { get; set; }
        /// <summary>
        /// TEI_LEN, HIDARI_TEI_LEN, MIGI_TEI_LEN and TEIJAKU_KANSAN_LEN are separate decimal?
        /// lengths; none is derived from the others inside this class.
        /// </summary>
        public decimal? TEIJAKU_KANSAN_LEN { get; set; }
        public decimal? TEI_LEN { get; set; }
        /// <summary>
        /// The TEKIN group has int? HON and KEI but decimal? LEN, TOTAL_LEN, JURYO and SURYO.
        /// TGT_KASHO is a decimal?, unlike the int? KASHO fields elsewhere in this row.
        /// </summary>
        public int? TEKIN_BAISU { get; set; }
        public int? TEKIN_HON { get; set; }
        public decimal? TEKIN_JURYO { get; set; }
        public int? TEKIN_KASHO { get; set; }
        public int? TEKIN_KEI { get; set; }
        public decimal? TEKIN_LEN { get; set; }
        public string TEKIN_NM { get; set; }
        public decimal? TEKIN_SURYO { get; set; }
        public decimal? TEKIN_TOTAL_LEN { get; set; }
        public int? TEKIN_TYPE { get; set; }
        public decimal? TGT_KASHO { get; set; }
        public decimal? TGT_LEN { get; set; }
        public int? TORI_BAISU { get; set; }
        public string TORI_NM { get; set; }
        public int? TORI_RENSU { get; set; }
        public int? WAKU_BAISU { get; set; }
        public decimal? WAKU_HABA { get; set; }
        public int? WAKU_KASHO { get; set; }
        public decimal? WAKU_LEN { get; set; }
        public int? WAKU_SHIKIBETSU { get; set; }
        public decimal? WAKU_SURYO { get; set; }
        /// <summary>
        /// WIRE and YOSETSU each carry a string code, two decimal? HON values, a KASHO, a BAISU and
        /// a SURYO; YOSETSU adds an int? KEI that WIRE lacks.
        /// </summary>
        public int? WIRE_BAISU { get; set; }
        public string WIRE_CD { get; set; }
        public decimal? WIRE_HON_1 { get; set; }
        public decimal? WIRE_HON_2 { get; set; }
        public int? WIRE_KASHO { get; set; }
        public decimal? WIRE_SURYO { get; set; }
        public int? YOSETSU_BAISU { get; set; }
        public string YOSETSU_CD { get; set; }
        public decimal? YOSETSU_HON_1 { get; set; }
        public decimal? YOSETSU_HON_2 { get; set; }
        public int? YOSETSU_KASHO { get; set; }
        public int? YOSETSU_KEI { get; set; }
        public decimal? YOSETSU_SURYO { get; set; }
        public int? YOSETSU_TGT_BAISU { get; set; }
        public decimal? YOSETSU_TGT_HON_1 { get; set; }
        public decimal? YOSETSU_TGT_HON_2 { get; set; }
        public int? YOSETSU_TGT_KASHO { get; set; }
        public int? YOSETSU_TGT_KEI_DAI { get; set; }
        public int? YOSETSU_TGT_KEI_SHO { get; set; }
        public decimal? YOSETSU_TGT_SURYO { get; set; }
        public int? YOSETSU_TGT_TEKIN_TYPE { get; set; }
        public string YOSETSU_TGT_ZAI_CD { get; set; }
        /// <summary>
        /// ZAI_CD is distinct from KIKAISHIKI_ZAI_CD and YOSETSU_TGT_ZAI_CD, and the three can hold
        /// different codes in the same row.
        /// </summary>
        public string ZAI_CD { get; set; }
    }
}
