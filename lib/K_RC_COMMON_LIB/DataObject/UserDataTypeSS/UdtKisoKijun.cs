/*
 * Carries one foundation-standard row as plain settable properties with no logic or validation.
 * Most settings come in groups under one prefix, with _TYPE, _KIGO and _KBAI as int? and _LEN as
 * decimal?, so any value can be absent as null rather than 0. CALC_KIJUN_CD is the only string
 * code here; a string member of the same name also appears on the void, slab, miscellaneous and
 * Tei Chaku Hyo rows.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the foundation standard.
    /// </summary>
    public class UdtKisoKijun : KUserDataTypeBase
    {
        /// <summary>
        /// The two BASE_FOOK_CONF_TYPE values stand alone and belong to no four-member group.
        /// </summary>
        public int? BASE_FOOK_CONF_TYPE_1 { get; set; }

        public int? BASE_FOOK_CONF_TYPE_2 { get; set; }

        public int? BASE_HARISHITA_TEI_KBAI { get; set; }

        public int? BASE_HARISHITA_TEI_KIGO { get; set; }

        public decimal? BASE_HARISHITA_TEI_LEN { get; set; }

        public int? BASE_HARISHITA_TEI_TYPE { get; set; }

        public int? BASE_TGT_KBAI { get; set; }

        public int? BASE_TGT_KIGO { get; set; }

        public decimal? BASE_TGT_LEN { get; set; }

        public int? BASE_TGT_TYPE { get; set; }

        /// <summary>
        /// CORNER_TEI_LEN is an int?, unlike the decimal? _LEN members of the groups, and sits
        /// beside the text member CORNER_TEI_LEN_SHIKI.
        /// </summary>
        public int? CORNER_TEI_LEN { get; set; }

        public string CORNER_TEI_LEN_SHIKI { get; set; }

        public int? HABADOME_TGT_KBAI { get; set; }

        public int? HABADOME_TGT_KIGO { get; set; }

        public decimal? HABADOME_TGT_LEN { get; set; }

        public int? HABADOME_TGT_TYPE { get; set; }

        public int? HAKAMA_HOKYO_CONF_TYPE { get; set; }

        public int? HAKAMA_TGT_KBAI { get; set; }

        public int? HAKAMA_TGT_KIGO { get; set; }

        public decimal? HAKAMA_TGT_LEN { get; set; }

        public int? HAKAMA_TGT_TYPE { get; set; }

        public int? HARI_HARA_TEI_KBAI { get; set; }

        public int? HARI_HARA_TEI_KIGO { get; set; }

        public decimal? HARI_HARA_TEI_LEN { get; set; }

        public int? HARI_HARA_TEI_TYPE { get; set; }

        public int? HARI_HARA_TGT_KBAI { get; set; }

        public int? HARI_HARA_TGT_KIGO { get; set; }

        public decimal? HARI_HARA_TGT_LEN { get; set; }

        public int? HARI_HARA_TGT_TYPE { get; set; }

        public int? KBARI_UWA_TEI_KBAI { get; set; }

        public int? KBARI_UWA_TEI_KIGO { get; set; }

        public decimal? KBARI_UWA_TEI_LEN { get; set; }

        public int? KBARI_UWA_TEI_TYPE { get; set; }

        public int? KBARI_UWA_TGT_KBAI { get; set; }

        public int? KBARI_UWA_TGT_KIGO { get; set; }

        public decimal? KBARI_UWA_TGT_LEN { get; set; }

        public int? KBARI_UWA_TGT_TYPE { get; set; }

        /// <summary>
        /// Both KOBAI_WAKU_CONF_KEISU values are int?, so they hold whole numbers only.
        /// </summary>
        public int? KOBAI_WAKU_CONF_KEISU_1 { get; set; }

        public int? KOBAI_WAKU_CONF_KEISU_2 { get; set; }

        public string CALC_KIJUN_CD { get; set; }
    }
}
