/*
 * Carries one row of column standard values as a flat set of settable properties on
 * KUserDataTypeBase, with no logic, checks or call order of its own. Nearly every member is
 * nullable, so a value the row leaves empty reads as null rather than 0 or false, and a caller
 * must test HasValue before using it. LEN members, the TGT_KEISU members and a few others use
 * decimal, which keeps fractional values in exact base-10 form. The remaining numeric members use
 * int, and the string members read null until assigned.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the column standard.
    /// </summary>
    public class UdtHashiraKijun : KUserDataTypeBase
    {
        /// <summary>
        /// CALC_KIJUN_CD is also the first member of UdtKabeKijun and UdtKaidanKijun, and it is the
        /// only string here that is not a _KBN, _SHIKI or _ZAI_CD member.
        /// </summary>
        public string CALC_KIJUN_CD { get; set; }

        /// <summary>
        /// IPAN_HOOP, SHIGUCHI_HOOP and DAIYA form three sets of the same shape: a string TYPE_KBN
        /// plus nullable int KEI and PITCH.
        /// </summary>
        public string IPAN_HOOP_TYPE_KBN { get; set; }

        public int? IPAN_HOOP_KEI { get; set; }

        public int? IPAN_HOOP_PITCH { get; set; }

        public string SHIGUCHI_HOOP_TYPE_KBN { get; set; }

        public int? SHIGUCHI_HOOP_KEI { get; set; }

        public int? SHIGUCHI_HOOP_PITCH { get; set; }

        public string DAIYA_TYPE_KBN { get; set; }

        public int? DAIYA_KEI { get; set; }

        public int? DAIYA_PITCH { get; set; }

        /// <summary>
        /// The IPAN_TEI set holds int? KBAI, KIGO and TYPE plus a decimal? LEN. The SAIKA_TEI_DB,
        /// SAIKA_TEI_IPAN, SAIKA_TEI_RB and TGT sets below repeat this shape, with the TGT set
        /// adding four KEISU members.
        /// </summary>
        public int? IPAN_TEI_KBAI { get; set; }

        public int? IPAN_TEI_KIGO { get; set; }

        public decimal? IPAN_TEI_LEN { get; set; }

        public int? IPAN_TEI_TYPE { get; set; }

        /// <summary>
        /// A bool? has three states, so a caller that tests KANZASHI_CALC_FLG == true treats an
        /// unset flag the same as false.
        /// </summary>
        public bool? KANZASHI_CALC_FLG { get; set; }

        public int? KANZASHI_KEI { get; set; }

        /// <summary>
        /// KANZASHI_PITCH is decimal? while every other PITCH member in this class is int?.
        /// </summary>
        public decimal? KANZASHI_PITCH { get; set; }

        /// <summary>
        /// This length is held as text, unlike the decimal? LEN members, so it cannot be used in
        /// arithmetic without converting it first.
        /// </summary>
        public string KANZASHI_TEI_LEN_SHIKI { get; set; }

        public string KANZASHI_ZAI_CD { get; set; }

        public int? SAIJO_FOOK_TYPE { get; set; }

        public int? SAIKA_TEI_DB_KBAI { get; set; }

        public int? SAIKA_TEI_DB_KIGO { get; set; }

        public decimal? SAIKA_TEI_DB_LEN { get; set; }

        public int? SAIKA_TEI_DB_TYPE { get; set; }

        public int? SAIKA_TEI_IPAN_KBAI { get; set; }

        public int? SAIKA_TEI_IPAN_KIGO { get; set; }

        public decimal? SAIKA_TEI_IPAN_LEN { get; set; }

        public int? SAIKA_TEI_IPAN_TYPE { get; set; }

        public int? SAIKA_TEI_RB_KBAI { get; set; }

        public int? SAIKA_TEI_RB_KIGO { get; set; }

        public decimal? SAIKA_TEI_RB_LEN { get; set; }

        public int? SAIKA_TEI_RB_TYPE { get; set; }

        public int? SHIGUCHI_HOOP_HOKYO_CALC_TYPE { get; set; }

        public int? TGT_KBAI { get; set; }

        /// <summary>
        /// TGT_KEISU_1 to _4 are decimal?, but the PLATE_ and SPIRAL_TGT_ KEISU members are int?,
        /// so a decimal coefficient needs an explicit cast to go into those.
        /// </summary>
        public decimal? TGT_KEISU_1 { get; set; }

        public decimal? TGT_KEISU_2 { get; set; }

        public decimal? TGT_KEISU_3 { get; set; }

        public decimal? TGT_KEISU_4 { get; set; }

        public int? TGT_KIGO { get; set; }

        public decimal? TGT_LEN { get; set; }

        public int? TGT_TYPE { get; set; }

        /// <summary>
        /// YOT_DB and YOT_RB each carry KBAI, LEN and TYPE, with no KIGO member.
        /// </summary>
        public int? YOT_DB_KBAI { get; set; }

        public decimal? YOT_DB_LEN { get; set; }

        public int? YOT_DB_TYPE { get; set; }

        public int? YOT_RB_KBAI { get; set; }

        public decimal? YOT_RB_LEN { get; set; }

        public int? YOT_RB_TYPE { get; set; }

        /// <summary>
        /// The CHUKAN_TEI set has only LEN and TYPE.
        /// </summary>
        public decimal? CHUKAN_TEI_LEN { get; set; }

        public int? CHUKAN_TEI_TYPE { get; set; }

        public int? CHUTO_CHUKYAKU_HOKYO_TYPE { get; set; }

        public int? PLATE_TEI_HASHIRA_CHUKAN_KEISU_1 { get; set; }

        public int? PLATE_TEI_HASHIRA_SAIJO_KEISU_1 { get; set; }

        public int? PLATE_TEI_HASHIRA_SAIJO_KEISU_2 { get; set; }

        public int? PLATE_TEI_HASHIRA_SAIJO_KEISU_3 { get; set; }

        public int? SAIKA_CHUKYAKU_KEISU_1 { get; set; }

        public int? SAIKA_CHUKYAKU_KEISU_2 { get; set; }

        public int? SAIKA_CHUKYAKU_KEISU_3 { get; set; }

        /// <summary>
        /// SAIKA_CHUKYAKU_KEISU_4 is decimal? while KEISU_1 to _3 are int?.
        /// </summary>
        public decimal? SAIKA_CHUKYAKU_KEISU_4 { get; set; }

        public int? SAIKA_CHUKYAKU_TYPE { get; set; }

        public int? SAIKA_TGT_KEISOKU_TYPE { get; set; }

        public int? SPIRAL_TGT_KEISU_1 { get; set; }

        public int? SPIRAL_TGT_KEISU_2 { get; set; }

        public int? SPIRAL_TGT_KEISU_3 { get; set; }

        public int? SPIRAL_TGT_TYPE { get; set; }

        /// <summary>
        /// TGT_ICHI is declared apart from the other TGT_ members, but access by name does not
        /// depend on where it is declared.
        /// </summary>
        public decimal? TGT_ICHI { get; set; }
    }
}
