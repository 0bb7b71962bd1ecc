/*
 * Holds one set of settings as plain auto-properties on KUserDataTypeBase, with no logic of its
 * own. Many members fall into four-field groups ending in KBAI, KIGO, LEN and TYPE, each with a
 * TEI or TGT part. The FUTSU_ groups are mirrored one for one by TAIKB_ groups with the same
 * suffixes. Most members are nullable, so null marks an unset value, while the plain int members
 * read 0 instead.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// The wall criteria (kabe kijun) of a property.
    /// </summary>
    public class UdtKabeKijun : KUserDataTypeBase
    {
        /// <summary>
        /// UdtKaidanKijun declares a CALC_KIJUN_CD of the same name and string type.
        /// </summary>
        public string CALC_KIJUN_CD { get; set; }

        /// <summary>
        /// HABADOME_KEI and HABADOME_PITCH have the same names and int? types as in UdtKabeList, so
        /// values pass between the two classes without conversion.
        /// </summary>
        public int? HABADOME_KEI { get; set; }

        public int? HABADOME_PITCH { get; set; }

        /// <summary>
        /// Each KAIKO and CORNER entry from here down is a KEI and HON pair of int? values. A null
        /// in either is distinct from a stored 0.
        /// </summary>
        public int? TATE_KAIKO_KEI { get; set; }

        public int? TATE_KAIKO_HON { get; set; }

        public int? YOKO_KAIKO_KEI { get; set; }

        public int? YOKO_KAIKO_HON { get; set; }

        public int? NANA_KAIKO_KEI { get; set; }

        public int? NANA_KAIKO_HON { get; set; }

        public int? JOGE_CORNER_KEI { get; set; }

        public int? JOGE_CORNER_HON { get; set; }

        public int? TATE_CORNER_KEI { get; set; }

        public int? TATE_CORNER_HON { get; set; }

        /// <summary>
        /// FUTSU_HOKYO_TEI opens the first four-field group. KBAI, KIGO and TYPE are int?, while
        /// LEN alone is decimal?, so only the length can carry a fraction. Every FUTSU_ and TAIKB_
        /// TEI or TGT group keeps this same type pattern.
        /// </summary>
        public int? FUTSU_HOKYO_TEI_KBAI { get; set; }

        public int? FUTSU_HOKYO_TEI_KIGO { get; set; }

        public decimal? FUTSU_HOKYO_TEI_LEN { get; set; }

        public int? FUTSU_HOKYO_TEI_TYPE { get; set; }

        public int? FUTSU_HOKYO_TGT_KBAI { get; set; }

        public int? FUTSU_HOKYO_TGT_KIGO { get; set; }

        public decimal? FUTSU_HOKYO_TGT_LEN { get; set; }

        public int? FUTSU_HOKYO_TGT_TYPE { get; set; }

        /// <summary>
        /// FUTSU_NANA_KAIKO has only a TEI group and no TGT group, unlike FUTSU_HOKYO, FUTSU_SHUKIN
        /// and FUTSU_SLIT_HOKYO.
        /// </summary>
        public int? FUTSU_NANA_KAIKO_TEI_KBAI { get; set; }

        public int? FUTSU_NANA_KAIKO_TEI_KIGO { get; set; }

        public decimal? FUTSU_NANA_KAIKO_TEI_LEN { get; set; }

        public int? FUTSU_NANA_KAIKO_TEI_TYPE { get; set; }

        public int? FUTSU_SHUKIN_TEI_KBAI { get; set; }

        public int? FUTSU_SHUKIN_TEI_KIGO { get; set; }

        public decimal? FUTSU_SHUKIN_TEI_LEN { get; set; }

        public int? FUTSU_SHUKIN_TEI_TYPE { get; set; }

        public int? FUTSU_SHUKIN_TGT_KBAI { get; set; }

        public int? FUTSU_SHUKIN_TGT_KIGO { get; set; }

        public decimal? FUTSU_SHUKIN_TGT_LEN { get; set; }

        public int? FUTSU_SHUKIN_TGT_TYPE { get; set; }

        public int? FUTSU_SLIT_HOKYO_TEI_KBAI { get; set; }

        public int? FUTSU_SLIT_HOKYO_TEI_KIGO { get; set; }

        public decimal? FUTSU_SLIT_HOKYO_TEI_LEN { get; set; }

        public int? FUTSU_SLIT_HOKYO_TEI_TYPE { get; set; }

        public int? FUTSU_SLIT_HOKYO_TGT_KBAI { get; set; }

        public int? FUTSU_SLIT_HOKYO_TGT_KIGO { get; set; }

        public decimal? FUTSU_SLIT_HOKYO_TGT_LEN { get; set; }

        public int? FUTSU_SLIT_HOKYO_TGT_TYPE { get; set; }

        /// <summary>
        /// FUTSU_TATE_KAIKO_CALC_TYPE is a non-nullable int, so it reads 0 when no value is set,
        /// while the TEI group after it is nullable. FUTSU_YOKO_KAIKO_CALC_TYPE and both TAIKB_
        /// CALC_TYPE members follow the same rule.
        /// </summary>
        public int FUTSU_TATE_KAIKO_CALC_TYPE { get; set; }

        public int? FUTSU_TATE_KAIKO_TEI_KBAI { get; set; }

        public int? FUTSU_TATE_KAIKO_TEI_KIGO { get; set; }

        public decimal? FUTSU_TATE_KAIKO_TEI_LEN { get; set; }

        public int? FUTSU_TATE_KAIKO_TEI_TYPE { get; set; }

        public int FUTSU_YOKO_KAIKO_CALC_TYPE { get; set; }

        public int? FUTSU_YOKO_KAIKO_TEI_KBAI { get; set; }

        public int? FUTSU_YOKO_KAIKO_TEI_KIGO { get; set; }

        public decimal? FUTSU_YOKO_KAIKO_TEI_LEN { get; set; }

        public int? FUTSU_YOKO_KAIKO_TEI_TYPE { get; set; }

        /// <summary>
        /// HON_CALC_TYPE is int?, unlike every other CALC_TYPE member of this class, so it alone
        /// among them can be null.
        /// </summary>
        public int? HON_CALC_TYPE { get; set; }

        public int KAIKO_WAKU_KEISOKU_TYPE { get; set; }

        /// <summary>
        /// KANZASHI_TEI_AND_KBAI is a plain int that reads 0 when unset, while KANZASHI_TEI_KBAI
        /// below is int?. The KANZASHI_TEI group has KBAI, LEN and TYPE but no KIGO member.
        /// </summary>
        public int KANZASHI_TEI_AND_KBAI { get; set; }

        public decimal? KANZASHI_TEI_AND_LEN { get; set; }

        public int? KANZASHI_TEI_KBAI { get; set; }

        public decimal? KANZASHI_TEI_LEN { get; set; }

        public int? KANZASHI_TEI_TYPE { get; set; }

        public int KOGUCHI_KEISOKU_TYPE { get; set; }

        /// <summary>
        /// From here to TAIKB_YOKO_KAIKO_TEI_TYPE, the TAIKB_ members repeat the FUTSU_ groups
        /// above name for name and type for type. This includes the TEI-only NANA_KAIKO group and
        /// the non-nullable TATE_ and YOKO_KAIKO_CALC_TYPE members.
        /// </summary>
        public int? TAIKB_HOKYO_TEI_KBAI { get; set; }

        public int? TAIKB_HOKYO_TEI_KIGO { get; set; }

        public decimal? TAIKB_HOKYO_TEI_LEN { get; set; }

        public int? TAIKB_HOKYO_TEI_TYPE { get; set; }

        public int? TAIKB_HOKYO_TGT_KBAI { get; set; }

        public int? TAIKB_HOKYO_TGT_KIGO { get; set; }

        public decimal? TAIKB_HOKYO_TGT_LEN { get; set; }

        public int? TAIKB_HOKYO_TGT_TYPE { get; set; }

        public int? TAIKB_NANA_KAIKO_TEI_KBAI { get; set; }

        public int? TAIKB_NANA_KAIKO_TEI_KIGO { get; set; }

        public decimal? TAIKB_NANA_KAIKO_TEI_LEN { get; set; }

        public int? TAIKB_NANA_KAIKO_TEI_TYPE { get; set; }

        public int? TAIKB_SHUKIN_TEI_KBAI { get; set; }

        public int? TAIKB_SHUKIN_TEI_KIGO { get; set; }

        public decimal? TAIKB_SHUKIN_TEI_LEN { get; set; }

        public int? TAIKB_SHUKIN_TEI_TYPE { get; set; }

        public int? TAIKB_SHUKIN_TGT_KBAI { get; set; }

        public int? TAIKB_SHUKIN_TGT_KIGO { get; set; }

        public decimal? TAIKB_SHUKIN_TGT_LEN { get; set; }

        public int? TAIKB_SHUKIN_TGT_TYPE { get; set; }

        public int? TAIKB_SLIT_HOKYO_TEI_KBAI { get; set; }

        public int? TAIKB_SLIT_HOKYO_TEI_KIGO { get; set; }

        public decimal? TAIKB_SLIT_HOKYO_TEI_LEN { get; set; }

        public int? TAIKB_SLIT_HOKYO_TEI_TYPE { get; set; }

        public int? TAIKB_SLIT_HOKYO_TGT_KBAI { get; set; }

        public int? TAIKB_SLIT_HOKYO_TGT_KIGO { get; set; }

        public decimal? TAIKB_SLIT_HOKYO_TGT_LEN { get; set; }

        public int? TAIKB_SLIT_HOKYO_TGT_TYPE { get; set; }

        public int TAIKB_TATE_KAIKO_CALC_TYPE { get; set; }

        public int? TAIKB_TATE_KAIKO_TEI_KBAI { get; set; }

        public int? TAIKB_TATE_KAIKO_TEI_KIGO { get; set; }

        public decimal? TAIKB_TATE_KAIKO_TEI_LEN { get; set; }

        public int? TAIKB_TATE_KAIKO_TEI_TYPE { get; set; }

        public int TAIKB_YOKO_KAIKO_CALC_TYPE { get; set; }

        public int? TAIKB_YOKO_KAIKO_TEI_KBAI { get; set; }

        public int? TAIKB_YOKO_KAIKO_TEI_KIGO { get; set; }

        public decimal? TAIKB_YOKO_KAIKO_TEI_LEN { get; set; }

        public int? TAIKB_YOKO_KAIKO_TEI_TYPE { get; set; }

        /// <summary>
        /// TATE_SHUKIN_CALC_TYPE is non-nullable and reads 0 when unset.
        /// </summary>
        public int TATE_SHUKIN_CALC_TYPE { get; set; }

        /// <summary>
        /// TGT_KEISU_1 is a standalone decimal? and is not part of any TEI or TGT group.
        /// </summary>
        public decimal? TGT_KEISU_1 { get; set; }

        /// <summary>
        /// The TTHOKYO_SAIKA_TEI group, like KANZASHI_TEI, has KBAI, LEN and TYPE but no KIGO.
        /// </summary>
        public int? TTHOKYO_SAIKA_TEI_KBAI { get; set; }

        public decimal? TTHOKYO_SAIKA_TEI_LEN { get; set; }

        public int? TTHOKYO_SAIKA_TEI_TYPE { get; set; }

        public int WARI_HANI_TYPE { get; set; }

        /// <summary>
        /// The YKHOKYO_ members come in _1 and _2 pairs with matching suffixes. All are
        /// non-nullable int except the two ZAI_CD strings, so an unset number reads 0 and cannot be
        /// told apart from a stored 0.
        /// </summary>
        public int YKHOKYO_HON_S_1 { get; set; }

        public int YKHOKYO_HON_S_2 { get; set; }

        public int YKHOKYO_HON_T_1 { get; set; }

        public int YKHOKYO_HON_T_2 { get; set; }

        public int YKHOKYO_HON_TYPE_1 { get; set; }

        public int YKHOKYO_HON_TYPE_2 { get; set; }

        public int YKHOKYO_HON_W_1 { get; set; }

        public int YKHOKYO_HON_W_2 { get; set; }

        public int YKHOKYO_KEI_1 { get; set; }

        public int YKHOKYO_KEI_2 { get; set; }

        public int YKHOKYO_KEI_TYPE_1 { get; set; }

        public int YKHOKYO_KEI_TYPE_2 { get; set; }

        public string YKHOKYO_KEI_ZAI_CD_1 { get; set; }

        public string YKHOKYO_KEI_ZAI_CD_2 { get; set; }

        /// <summary>
        /// The YUKA_JOIN_HOKYO_ numbers are likewise plain int: one KEI, two LEN members and one
        /// PITCH, with ZAI_CD kept as a string.
        /// </summary>
        public int YUKA_JOIN_HOKYO_KEI { get; set; }

        public int YUKA_JOIN_HOKYO_LEN_1 { get; set; }

        public int YUKA_JOIN_HOKYO_LEN_2 { get; set; }

        public int YUKA_JOIN_HOKYO_PITCH { get; set; }

        public string YUKA_JOIN_HOKYO_ZAI_CD { get; set; }
    }
}
