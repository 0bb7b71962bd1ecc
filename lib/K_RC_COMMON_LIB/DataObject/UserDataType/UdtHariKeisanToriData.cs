/*
 * Holds one beam calculation row as nullable settable properties on KUserDataTypeBase, with no
 * logic. It shares with UdtHariKeisanHiroiData the decimal? _METER members for SPAN, HIDARI_/MIGI_
 * H to K and SUNPO, HARI_MAHASHIRA_HABA_SUNPO, YUKAATSU and SOBAN_ATSU. Members are declared
 * alphabetically except TORI_KEY.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the beam calculation take data.
    /// </summary>
    public class UdtHariKeisanToriData : KUserDataTypeBase
    {
        public decimal? HARI_MAHASHIRA_HABA_SUNPO_METER { get; set; }
        public decimal? HIDARI_H_METER { get; set; }
        public decimal? HIDARI_I_METER { get; set; }
        public decimal? HIDARI_J_METER { get; set; }
        public decimal? HIDARI_K_METER { get; set; }
        public decimal? HIDARI_SUNPO_METER { get; set; }
        public string INPUT_KBN { get; set; }
        /// <summary>
        /// KAIBAI_TYPE and KAI_SEQ are int? members that no other beam row class declares.
        /// KAIBAI_TYPE sorts first because 'B' comes before '_'.
        /// </summary>
        public int? KAIBAI_TYPE { get; set; }
        public int? KAI_SEQ { get; set; }
        public int? KUTAI_KBN_CD { get; set; }
        public decimal? MIGI_H_METER { get; set; }
        public decimal? MIGI_I_METER { get; set; }
        public decimal? MIGI_J_METER { get; set; }
        public decimal? MIGI_K_METER { get; set; }
        public decimal? MIGI_SUNPO_METER { get; set; }
        public string SAIJO_PLATE_SHIJI { get; set; }
        public int? SEQ { get; set; }
        public int? SHUKEI_KAI_SEQ { get; set; }
        public string SLAB_TORIAI_KBN { get; set; }
        public decimal? SOBAN_ATSU_METER { get; set; }
        public string SOBAN_KIGO { get; set; }
        public string SOBAN_TORIAI_KBN { get; set; }
        public decimal? SPAN_METER { get; set; }
        public int? TORI_BAISU { get; set; }
        public string TORI_NM { get; set; }
        public decimal? YUKAATSU_METER { get; set; }
        public string YUKA_KIGO { get; set; }
        /// <summary>
        /// TORI_KEY breaks the alphabetical order by coming last. It has the same name and int?
        /// type as TORI_KEY in UdtHariKeisanHiroiData and UdtHariKeisanSleeveData.
        /// </summary>
        public int? TORI_KEY { get; set; }
    }
}
