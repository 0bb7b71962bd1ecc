/*
 * Carries one miscellaneous-standard row as plain settable properties with no logic. Members come
 * in prefix families: TATEKIN, AGO_TATEKIN, AGO_YOKO, CORNER, JOBU_YOKO_HOKYO, KABU_YOKO_HOKYO and
 * YOKOKIN. Most are TEI and TGT groups of int? _TYPE, _KIGO and _KBAI with a decimal? length, so a
 * missing value stays null. The plain int members, such as the HANI_TYPE and LEN_TYPE members and
 * KOSA_CALC_TYPE, read 0 instead when never set.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the miscellaneous standard.
    /// </summary>
    public class UdtZatsuKijun : KUserDataTypeBase
    {
        public string CALC_KIJUN_CD { get; set; }

        public int? TATEKIN_TEI_TYPE { get; set; }

        public int? TATEKIN_TEI_KIGO { get; set; }

        public int? TATEKIN_TEI_KBAI { get; set; }

        /// <summary>
        /// The TATEKIN TEI length is named _LEN_METER, while its TGT length, TATEKIN_TGT_LEN, is
        /// plain _LEN; CORNER follows the same pattern.
        /// </summary>
        public decimal? TATEKIN_TEI_LEN_METER { get; set; }

        public int? AGO_TATEKIN_TEI_TYPE { get; set; }

        public int? AGO_TATEKIN_TEI_KIGO { get; set; }

        public int? AGO_TATEKIN_TEI_KBAI { get; set; }

        public decimal? AGO_TATEKIN_TEI_LEN { get; set; }

        /// <summary>
        /// AGO_TATEKIN_HON_WARI_HANI_TYPE is a plain int, matching TATEKIN_HON_WARI_HANI_TYPE
        /// further down.
        /// </summary>
        public int AGO_TATEKIN_HON_WARI_HANI_TYPE { get; set; }

        public int? AGO_TATEKIN_TGT_KBAI { get; set; }

        public int? AGO_TATEKIN_TGT_KIGO { get; set; }

        public decimal? AGO_TATEKIN_TGT_LEN { get; set; }

        public int? AGO_TATEKIN_TGT_TYPE { get; set; }

        public int AGO_YOKO_LEN_TYPE { get; set; }

        public int? AGO_YOKO_TEI_KBAI { get; set; }

        public int? AGO_YOKO_TEI_KIGO { get; set; }

        public decimal? AGO_YOKO_TEI_LEN { get; set; }

        public int? AGO_YOKO_TEI_TYPE { get; set; }

        public int? AGO_YOKO_TGT_KBAI { get; set; }

        public int? AGO_YOKO_TGT_KIGO { get; set; }

        public decimal? AGO_YOKO_TGT_LEN { get; set; }

        public int? AGO_YOKO_TGT_TYPE { get; set; }

        /// <summary>
        /// CORNER_HOSEI_HON_0 to _2 are three separate int? members, not a collection, so code that
        /// picks one by number has to branch on the index itself.
        /// </summary>
        public int? CORNER_HOSEI_HON_0 { get; set; }

        public int? CORNER_HOSEI_HON_1 { get; set; }

        public int? CORNER_HOSEI_HON_2 { get; set; }

        public int CORNER_LEN_TYPE { get; set; }

        public int? CORNER_TEI_KBAI { get; set; }

        public int? CORNER_TEI_KIGO { get; set; }

        public decimal? CORNER_TEI_LEN_METER { get; set; }

        public int? CORNER_TEI_TYPE { get; set; }

        public int? CORNER_TGT_KBAI { get; set; }

        public int? CORNER_TGT_KIGO { get; set; }

        public decimal? CORNER_TGT_LEN { get; set; }

        public int? CORNER_TGT_TYPE { get; set; }

        /// <summary>
        /// HIROI_JOIN_KIGO_NON_INPUT_TYPE belongs to no prefix family and is a plain int.
        /// </summary>
        public int HIROI_JOIN_KIGO_NON_INPUT_TYPE { get; set; }

        public int? JOBU_YOKO_HOKYO_TEI_KBAI { get; set; }

        public int? JOBU_YOKO_HOKYO_TEI_KIGO { get; set; }

        public decimal? JOBU_YOKO_HOKYO_TEI_LEN { get; set; }

        public int? JOBU_YOKO_HOKYO_TEI_TYPE { get; set; }

        public int? JOBU_YOKO_HOKYO_TGT_KBAI { get; set; }

        public int? JOBU_YOKO_HOKYO_TGT_KIGO { get; set; }

        public decimal? JOBU_YOKO_HOKYO_TGT_LEN { get; set; }

        public int? JOBU_YOKO_HOKYO_TGT_TYPE { get; set; }

        public int? KABU_YOKO_HOKYO_TEI_KBAI { get; set; }

        public int? KABU_YOKO_HOKYO_TEI_KIGO { get; set; }

        public decimal? KABU_YOKO_HOKYO_TEI_LEN { get; set; }

        public int? KABU_YOKO_HOKYO_TEI_TYPE { get; set; }

        public int? KABU_YOKO_HOKYO_TGT_KBAI { get; set; }

        public int? KABU_YOKO_HOKYO_TGT_KIGO { get; set; }

        public decimal? KABU_YOKO_HOKYO_TGT_LEN { get; set; }

        public int? KABU_YOKO_HOKYO_TGT_TYPE { get; set; }

        /// <summary>
        /// TATEKIN's TGT group and HANI_TYPE sit here, apart from its TEI group at the top of the
        /// class.
        /// </summary>
        public int KOSA_CALC_TYPE { get; set; }

        public int TATEKIN_HON_WARI_HANI_TYPE { get; set; }

        public int? TATEKIN_TGT_KBAI { get; set; }

        public int? TATEKIN_TGT_KIGO { get; set; }

        public decimal? TATEKIN_TGT_LEN { get; set; }

        public int? TATEKIN_TGT_TYPE { get; set; }

        public int? YOKOKIN_TEI_KBAI { get; set; }

        public int? YOKOKIN_TEI_KIGO { get; set; }

        public decimal? YOKOKIN_TEI_LEN { get; set; }

        public int? YOKOKIN_TEI_TYPE { get; set; }

        public int? YOKOKIN_TGT_KBAI { get; set; }

        public int? YOKOKIN_TGT_KIGO { get; set; }

        public decimal? YOKOKIN_TGT_LEN { get; set; }

        public int? YOKOKIN_TGT_TYPE { get; set; }

        /// <summary>
        /// YOKOKIN_YKHOKYO_LEN_TYPE is the only non-nullable member of the YOKOKIN family.
        /// </summary>
        public int YOKOKIN_YKHOKYO_LEN_TYPE { get; set; }
    }
}
