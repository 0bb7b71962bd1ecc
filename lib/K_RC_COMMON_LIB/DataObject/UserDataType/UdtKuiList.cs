/*
 * Holds one pile list row as nullable properties with no logic. They are declared in alphabetical
 * order up to UPDATE_CD, and JOBU_HANI_SHIKI, KUISOKO_TAKASA_3 and SEQ follow after it. Sizes,
 * counts and pitches are int?, while CON_KYODO_CD, KEIJO_KBN, the _ZAI_CD fields and the _SHIKI
 * fields are strings.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the pile list.
    /// </summary>
    public class UdtKuiList : KUserDataTypeBase
    {
        public int? AMARIMORI_TAKASA { get; set; }

        /// <summary>
        /// CHOKEI_1 to CHOKEI_3 are three separate int? properties, not a collection.
        /// </summary>
        public int? CHOKEI_1 { get; set; }

        public int? CHOKEI_2 { get; set; }

        public int? CHOKEI_3 { get; set; }

        public string CON_KYODO_CD { get; set; }

        /// <summary>
        /// HOKA_1 to HOKA_4 each carry the same four fields, with _HON, _KEI and _LEN as int? and
        /// _ZAI_CD as a string. The number comes before the field suffix, as in HOKA_2_KEI.
        /// </summary>
        public int? HOKA_1_HON { get; set; }

        public int? HOKA_1_KEI { get; set; }

        public int? HOKA_1_LEN { get; set; }

        public string HOKA_1_ZAI_CD { get; set; }

        public int? HOKA_2_HON { get; set; }

        public int? HOKA_2_KEI { get; set; }

        public int? HOKA_2_LEN { get; set; }

        public string HOKA_2_ZAI_CD { get; set; }

        public int? HOKA_3_HON { get; set; }

        public int? HOKA_3_KEI { get; set; }

        public int? HOKA_3_LEN { get; set; }

        public string HOKA_3_ZAI_CD { get; set; }

        public int? HOKA_4_HON { get; set; }

        public int? HOKA_4_KEI { get; set; }

        public int? HOKA_4_LEN { get; set; }

        public string HOKA_4_ZAI_CD { get; set; }

        /// <summary>
        /// HOKYO_HOOP, KUIKYAKU_HOOP and KUITO_HOOP each have _KEI and _PITCH as int? and _ZAI_CD
        /// as a string.
        /// </summary>
        public int? HOKYO_HOOP_KEI { get; set; }

        public int? HOKYO_HOOP_PITCH { get; set; }

        public string HOKYO_HOOP_ZAI_CD { get; set; }

        public int? HYOJI_JUN { get; set; }

        public string KEIJO_KBN { get; set; }

        public int? KEY { get; set; }

        public string KIGO { get; set; }

        public int? KUIKYAKU_HOOP_KEI { get; set; }

        public int? KUIKYAKU_HOOP_PITCH { get; set; }

        public string KUIKYAKU_HOOP_ZAI_CD { get; set; }

        /// <summary>
        /// KUIKYAKU_SHUKIN and KUITO_SHUKIN each have _HON and _KEI as int?, and _TEI_LEN_SHIKI and
        /// _ZAI_CD as strings. The _SHIKI value is held as text, not as a number.
        /// </summary>
        public int? KUIKYAKU_SHUKIN_HON { get; set; }

        public int? KUIKYAKU_SHUKIN_KEI { get; set; }

        public string KUIKYAKU_SHUKIN_TEI_LEN_SHIKI { get; set; }

        public string KUIKYAKU_SHUKIN_ZAI_CD { get; set; }

        /// <summary>
        /// KUISOKO_TAKASA_1 and _2 are declared here, while KUISOKO_TAKASA_3 comes further down,
        /// after JOBU_HANI_SHIKI.
        /// </summary>
        public int? KUISOKO_TAKASA_1 { get; set; }

        public int? KUISOKO_TAKASA_2 { get; set; }

        public int? KUITO_HOOP_KEI { get; set; }

        public int? KUITO_HOOP_PITCH { get; set; }

        public string KUITO_HOOP_ZAI_CD { get; set; }

        public int? KUITO_SHUKIN_HON { get; set; }

        public int? KUITO_SHUKIN_KEI { get; set; }

        public string KUITO_SHUKIN_TEI_LEN_SHIKI { get; set; }

        public string KUITO_SHUKIN_ZAI_CD { get; set; }

        public int? KUITO_TAKASA { get; set; }

        public int? SPACER_KASHO { get; set; }

        public int? SPACER_PITCH { get; set; }

        /// <summary>
        /// TGT_LEN_SHIKI and JOBU_HANI_SHIKI are strings, and no numeric property here is derived
        /// from them.
        /// </summary>
        public string TGT_LEN_SHIKI { get; set; }

        public string UPDATE_CD { get; set; }

        public string JOBU_HANI_SHIKI { get; set; }

        public int? KUISOKO_TAKASA_3 { get; set; }

        public int? SEQ { get; set; }
    }
}
