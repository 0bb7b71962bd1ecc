/*
 * Carries one slab-standard row as plain settable properties with no logic. Most members come in
 * groups of _TYPE, _KIGO, _KBAI and _LEN under one prefix, such as KAIKO_TEI or SOBAN_UWA_TGT. The
 * SLAB and SOBAN families split into UWA and SHITA sides, and their YOT_DB and YOT_RB groups have
 * no _KIGO. Only SLAB_TGT_KEISU_1 is a nullable number; every other int or decimal reads 0 when
 * never set, so 0 and missing look alike.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the slab standard.
    /// </summary>
    public class UdtYukaKijun : KUserDataTypeBase
    {
        public string CALC_KIJUN_CD { get; set; }

        /// <summary>
        /// SLAB_TGT_KEISU_1 is decimal?, while SLAB_TGT_KEISU_2 and SLAB_TGT_KEISU_3 further down
        /// are plain decimal, so only the first can be told apart from an unset 0.
        /// </summary>
        public decimal? SLAB_TGT_KEISU_1 { get; set; }

        public int KAIKO_TEI_KBAI { get; set; }

        public int KAIKO_TEI_KIGO { get; set; }

        public decimal KAIKO_TEI_LEN { get; set; }

        public int KAIKO_TEI_TYPE { get; set; }

        public int KAIKO_TGT_KBAI { get; set; }

        public int KAIKO_TGT_KIGO { get; set; }

        public decimal KAIKO_TGT_LEN { get; set; }

        public int KAIKO_TGT_TYPE { get; set; }

        /// <summary>
        /// KATASLB_HOKYO has both TEI and TGT groups, while KATASLB_SHITA and KATASLB_UWA below
        /// carry only a TEI group.
        /// </summary>
        public int KATASLB_HOKYO_TEI_KBAI { get; set; }

        public int KATASLB_HOKYO_TEI_KIGO { get; set; }

        public decimal KATASLB_HOKYO_TEI_LEN { get; set; }

        public int KATASLB_HOKYO_TEI_TYPE { get; set; }

        public int KATASLB_HOKYO_TGT_KBAI { get; set; }

        public int KATASLB_HOKYO_TGT_KIGO { get; set; }

        public decimal KATASLB_HOKYO_TGT_LEN { get; set; }

        public int KATASLB_HOKYO_TGT_TYPE { get; set; }

        public int KATASLB_SHITA_TEI_KBAI { get; set; }

        public int KATASLB_SHITA_TEI_KIGO { get; set; }

        public decimal KATASLB_SHITA_TEI_LEN { get; set; }

        public int KATASLB_SHITA_TEI_TYPE { get; set; }

        public int KATASLB_UWA_TEI_KBAI { get; set; }

        public int KATASLB_UWA_TEI_KIGO { get; set; }

        public decimal KATASLB_UWA_TEI_LEN { get; set; }

        public int KATASLB_UWA_TEI_TYPE { get; set; }

        /// <summary>
        /// SLAB_HANCHI_TEI_LEN_SHIKI is text, not a number, and is the only _SHIKI member of this
        /// row; unlike the _LEN members, it can be null.
        /// </summary>
        public string SLAB_HANCHI_TEI_LEN_SHIKI { get; set; }

        public int SLAB_SHITA_TEI_KBAI { get; set; }

        public int SLAB_SHITA_TEI_KIGO { get; set; }

        public decimal SLAB_SHITA_TEI_LEN { get; set; }

        public int SLAB_SHITA_TEI_TYPE { get; set; }

        public int SLAB_SHITA_TGT_KBAI { get; set; }

        public int SLAB_SHITA_TGT_KIGO { get; set; }

        public decimal SLAB_SHITA_TGT_LEN { get; set; }

        public int SLAB_SHITA_TGT_TYPE { get; set; }

        /// <summary>
        /// The YOT_DB and YOT_RB groups carry only _KBAI, _LEN and _TYPE, with no _KIGO; the same
        /// shape repeats for SLAB_UWA and for both SOBAN sides.
        /// </summary>
        public int SLAB_SHITA_YOT_DB_KBAI { get; set; }

        public decimal SLAB_SHITA_YOT_DB_LEN { get; set; }

        public int SLAB_SHITA_YOT_DB_TYPE { get; set; }

        public int SLAB_SHITA_YOT_RB_KBAI { get; set; }

        public decimal SLAB_SHITA_YOT_RB_LEN { get; set; }

        public int SLAB_SHITA_YOT_RB_TYPE { get; set; }

        public decimal SLAB_TGT_KEISU_2 { get; set; }

        public decimal SLAB_TGT_KEISU_3 { get; set; }

        /// <summary>
        /// SLAB_UKE_CALC_TYPE, SLAB_UKE_KEI and the string SLAB_UKE_ZAI_CD form one UKE set for
        /// SLAB; SOBAN has a set of the same shape further down.
        /// </summary>
        public int SLAB_UKE_CALC_TYPE { get; set; }

        public int SLAB_UKE_KEI { get; set; }

        public string SLAB_UKE_ZAI_CD { get; set; }

        public int SLAB_UWA_TEI_KBAI { get; set; }

        public int SLAB_UWA_TEI_KIGO { get; set; }

        public decimal SLAB_UWA_TEI_LEN { get; set; }

        public int SLAB_UWA_TEI_TYPE { get; set; }

        public int SLAB_UWA_TGT_KBAI { get; set; }

        public int SLAB_UWA_TGT_KIGO { get; set; }

        public decimal SLAB_UWA_TGT_LEN { get; set; }

        public int SLAB_UWA_TGT_TYPE { get; set; }

        public int SLAB_UWA_YOT_DB_KBAI { get; set; }

        public decimal SLAB_UWA_YOT_DB_LEN { get; set; }

        public int SLAB_UWA_YOT_DB_TYPE { get; set; }

        public int SLAB_UWA_YOT_RB_KBAI { get; set; }

        public decimal SLAB_UWA_YOT_RB_LEN { get; set; }

        public int SLAB_UWA_YOT_RB_TYPE { get; set; }

        /// <summary>
        /// The SOBAN_HABADOME members are a separate set of four ints and a ZAI_CD string, not a
        /// TEI or TGT group.
        /// </summary>
        public int SOBAN_HABADOME_ATSU { get; set; }

        public int SOBAN_HABADOME_KEI { get; set; }

        public int SOBAN_HABADOME_PITCH { get; set; }

        public int SOBAN_HABADOME_TYPE { get; set; }

        public string SOBAN_HABADOME_ZAI_CD { get; set; }

        public int SOBAN_SHITA_TEI_KBAI { get; set; }

        public int SOBAN_SHITA_TEI_KIGO { get; set; }

        public decimal SOBAN_SHITA_TEI_LEN { get; set; }

        public int SOBAN_SHITA_TEI_TYPE { get; set; }

        public int SOBAN_SHITA_TGT_KBAI { get; set; }

        public int SOBAN_SHITA_TGT_KIGO { get; set; }

        public decimal SOBAN_SHITA_TGT_LEN { get; set; }

        public int SOBAN_SHITA_TGT_TYPE { get; set; }

        public int SOBAN_SHITA_YOT_DB_KBAI { get; set; }

        public decimal SOBAN_SHITA_YOT_DB_LEN { get; set; }

        public int SOBAN_SHITA_YOT_DB_TYPE { get; set; }

        public int SOBAN_SHITA_YOT_RB_KBAI { get; set; }

        public decimal SOBAN_SHITA_YOT_RB_LEN { get; set; }

        public int SOBAN_SHITA_YOT_RB_TYPE { get; set; }

        /// <summary>
        /// SOBAN has five TGT_KEISU values, all plain decimal, where SLAB has three.
        /// </summary>
        public decimal SOBAN_TGT_KEISU_1 { get; set; }

        public decimal SOBAN_TGT_KEISU_2 { get; set; }

        public decimal SOBAN_TGT_KEISU_3 { get; set; }

        public decimal SOBAN_TGT_KEISU_4 { get; set; }

        public decimal SOBAN_TGT_KEISU_5 { get; set; }

        public int SOBAN_UKE_CALC_TYPE { get; set; }

        public int SOBAN_UKE_KEI { get; set; }

        public string SOBAN_UKE_ZAI_CD { get; set; }

        public int SOBAN_UWA_TEI_KBAI { get; set; }

        public int SOBAN_UWA_TEI_KIGO { get; set; }

        public decimal SOBAN_UWA_TEI_LEN { get; set; }

        public int SOBAN_UWA_TEI_TYPE { get; set; }

        public int SOBAN_UWA_TGT_KBAI { get; set; }

        public int SOBAN_UWA_TGT_KIGO { get; set; }

        public decimal SOBAN_UWA_TGT_LEN { get; set; }

        public int SOBAN_UWA_TGT_TYPE { get; set; }

        public int SOBAN_UWA_YOT_DB_KBAI { get; set; }

        public decimal SOBAN_UWA_YOT_DB_LEN { get; set; }

        public int SOBAN_UWA_YOT_DB_TYPE { get; set; }

        public int SOBAN_UWA_YOT_RB_KBAI { get; set; }

        public decimal SOBAN_UWA_YOT_RB_LEN { get; set; }

        public int SOBAN_UWA_YOT_RB_TYPE { get; set; }

        /// <summary>
        /// UKE_TEI_CALC_TYPE has no SLAB or SOBAN prefix and stands apart from both families.
        /// </summary>
        public int UKE_TEI_CALC_TYPE { get; set; }
    }
}
