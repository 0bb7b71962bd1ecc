/*
 * Stores one record prepared for calculation as auto-properties on a KUserDataTypeBase subclass,
 * declared in alphabetical order. UdtZatsuHiroiAll has int? values such as WAKU_HABA, WAKU_LEN,
 * TEKIN_LEN, HON_CALC_LEN, HON_CALC_PITCH and the CON_ sizes. In their place this class has
 * decimal? members with a _METER suffix, so both the names and the types differ from those int?
 * originals.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the miscellaneous calculation data.
    /// </summary>
    public class UdtZatsuKeisanData : KUserDataTypeBase
    {
        public string BUI_MOJI { get; set; }
        public string BUZAI_SHUBETSU_KBN { get; set; }
        public decimal? CON_HABA_METER { get; set; }
        public int? CON_KASHO { get; set; }
        public string CON_KYODO_CD { get; set; }
        public decimal? CON_LEN_METER { get; set; }
        public string CON_MINUS_SHIJI { get; set; }
        public decimal? CON_TAKASA_METER { get; set; }
        public int? HON { get; set; }
        public decimal? HON_CALC_LEN_METER { get; set; }
        public string HON_CALC_LEN_SHIKI { get; set; }
        public decimal? HON_CALC_PITCH_METER { get; set; }
        public int? ID { get; set; }
        public string INPUT_KBN { get; set; }
        /// <summary>
        /// KAI_SEQ is a single int? here, where the related input classes carry KAI_CD_S and
        /// KAI_CD_E as strings.
        /// </summary>
        public int? KAI_SEQ { get; set; }
        public int? KASHO { get; set; }
        public string KATASHU_CD { get; set; }
        public string KIGO { get; set; }
        public int? KUTAI_KBN_CD { get; set; }
        public string PC_KBN { get; set; }
        public int? SEQ { get; set; }
        public string SPIRAL_KBN { get; set; }
        public string TEI_LEN_SHIKI { get; set; }
        public int? TEKIN_KEI_1 { get; set; }
        public int? TEKIN_KEI_2 { get; set; }
        public decimal? TEKIN_LEN_METER { get; set; }
        public string TEKIN_LEN_SHIKI { get; set; }
        public string TEKIN_MINUS_SHIJI { get; set; }
        public string TEKIN_NM { get; set; }
        public string TEKIN_ZAI_CD { get; set; }
        public decimal? TGT_KASHO { get; set; }
        public string TGT_LEN_SHIKI { get; set; }
        /// <summary>
        /// TORI_BAISU and TORI_KEY are int?, like every numeric member here, so either may be null.
        /// </summary>
        public int? TORI_BAISU { get; set; }
        public int? TORI_KEY { get; set; }
        public string TORI_NM { get; set; }
        public decimal? WAKU_HABA_METER { get; set; }
        public string WAKU_HABA_SHIKI { get; set; }
        public int? WAKU_KASHO { get; set; }
        public decimal? WAKU_LEN_METER { get; set; }
        public string WAKU_LEN_SHIKI { get; set; }
        public string WAKU_MINUS_SHIJI { get; set; }
    }
}
