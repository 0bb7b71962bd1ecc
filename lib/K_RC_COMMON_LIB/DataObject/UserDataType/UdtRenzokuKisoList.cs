/*
 * Holds one row of the continuous foundation list as plain properties on KUserDataTypeBase, with
 * no logic. After the leading UPDATE_CD, KEY, HYOJI_JUN and ROW_COLOR members come section sizes
 * and many bar groups that repeat a ZAI_CD string with int? KEI, PITCH and HON values. Lengths
 * often come as a _SHIKI string beside an int? member of the same stem, as
 * BASE_TACHIAGARI_LEN_SHIKI and BASE_TACHIAGARI_LEN.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the continuous foundation list.
    /// </summary>
    public class UdtRenzokuKisoList : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public int? ROW_COLOR { get; set; }

        public string KIGO { get; set; }

        /// <summary>
        /// KAI_CD_S and KAI_CD_E are strings, not int?, so they hold whatever text is set, with no
        /// start-before-end check in this class.
        /// </summary>
        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public string MEMO { get; set; }

        public string CON_KYODO_CD { get; set; }

        public string KATASHU_CD { get; set; }

        public string SHUKEI_BUI_MOJI { get; set; }

        /// <summary>
        /// KIGO_PRINT_FLG is a plain bool and reads false until set, unlike the nullable members
        /// around it.
        /// </summary>
        public bool KIGO_PRINT_FLG { get; set; }

        public string KATASHU_CD_SOKO { get; set; }

        public string KEIJO_KBN { get; set; }

        /// <summary>
        /// DANMEN_TANPEN has two int? members and DANMEN_TAKASA four; all stay null until set.
        /// </summary>
        public int? DANMEN_TANPEN_1 { get; set; }

        public int? DANMEN_TANPEN_2 { get; set; }

        public int? DANMEN_TAKASA_1 { get; set; }

        public int? DANMEN_TAKASA_2 { get; set; }

        public int? DANMEN_TAKASA_3 { get; set; }

        public int? DANMEN_TAKASA_4 { get; set; }

        /// <summary>
        /// Each TANPEN_BASE and CHOHEN_BASE group holds two ZAI_CD/KEI pairs but only a single
        /// PITCH and a single HON.
        /// </summary>
        public string TANPEN_BASE_ZAI_CD_1 { get; set; }

        public int? TANPEN_BASE_KEI_1 { get; set; }

        public string TANPEN_BASE_ZAI_CD_2 { get; set; }

        public int? TANPEN_BASE_KEI_2 { get; set; }

        public int? TANPEN_BASE_PITCH { get; set; }

        public int? TANPEN_BASE_HON { get; set; }

        /// <summary>
        /// CHOHEN_BASE_1 and CHOHEN_BASE_2 repeat the same six-member layout, with the group number
        /// placed in the middle of each name.
        /// </summary>
        public string CHOHEN_BASE_1_ZAI_CD_1 { get; set; }

        public int? CHOHEN_BASE_1_KEI_1 { get; set; }

        public string CHOHEN_BASE_1_ZAI_CD_2 { get; set; }

        public int? CHOHEN_BASE_1_KEI_2 { get; set; }

        public int? CHOHEN_BASE_1_PITCH { get; set; }

        public int? CHOHEN_BASE_1_HON { get; set; }

        public string CHOHEN_BASE_2_ZAI_CD_1 { get; set; }

        public int? CHOHEN_BASE_2_KEI_1 { get; set; }

        public string CHOHEN_BASE_2_ZAI_CD_2 { get; set; }

        public int? CHOHEN_BASE_2_KEI_2 { get; set; }

        public int? CHOHEN_BASE_2_PITCH { get; set; }

        public int? CHOHEN_BASE_2_HON { get; set; }

        /// <summary>
        /// The _SHIKI string and the int? length are separate members; neither is derived from the
        /// other in this class.
        /// </summary>
        public string BASE_TACHIAGARI_LEN_SHIKI { get; set; }

        public int? BASE_TACHIAGARI_LEN { get; set; }

        /// <summary>
        /// The HAKAMA groups hold only one ZAI_CD/KEI pair each, unlike the BASE groups.
        /// </summary>
        public string TANPEN_HAKAMA_ZAI_CD { get; set; }

        public int? TANPEN_HAKAMA_KEI { get; set; }

        public int? TANPEN_HAKAMA_PITCH { get; set; }

        public int? TANPEN_HAKAMA_HON { get; set; }

        public string CHOHEN_HAKAMA_ZAI_CD { get; set; }

        public int? CHOHEN_HAKAMA_KEI { get; set; }

        public int? CHOHEN_HAKAMA_PITCH { get; set; }

        public int? CHOHEN_HAKAMA_HON { get; set; }

        public string HAKAMA_MAGE_LEN_SHIKI { get; set; }

        public int? HAKAMA_MAGE_LEN { get; set; }

        public int? KUI_JOIN_TAKASA { get; set; }

        /// <summary>
        /// HAKAMA_GEN_FLG is a non-nullable bool, false by default.
        /// </summary>
        public bool HAKAMA_GEN_FLG { get; set; }

        public string HAKAMA_TEI_LEN_SHIKI { get; set; }

        public int? HAKAMA_TEI_LEN { get; set; }

        /// <summary>
        /// The HARI_UWA_SHUKIN members are split: the _2 set is declared here and the _1 set near
        /// the end, before HARA_.
        /// </summary>
        public string HARI_UWA_SHUKIN_ZAI_CD_2 { get; set; }

        public int? HARI_UWA_SHUKIN_KEI_2 { get; set; }

        public int? HARI_UWA_SHUKIN_HON_2 { get; set; }

        /// <summary>
        /// HARI_SHITA_SHUKIN lists both ZAI_CD/KEI pairs first and then both HON values.
        /// </summary>
        public string HARI_SHITA_SHUKIN_ZAI_CD_1 { get; set; }

        public int? HARI_SHITA_SHUKIN_KEI_1 { get; set; }

        public string HARI_SHITA_SHUKIN_ZAI_CD_2 { get; set; }

        public int? HARI_SHITA_SHUKIN_KEI_2 { get; set; }

        public int? HARI_SHITA_SHUKIN_HON_1 { get; set; }

        public int? HARI_SHITA_SHUKIN_HON_2 { get; set; }

        /// <summary>
        /// The ST_ group has a PITCH but no HON member, while HABADOME_ has both.
        /// </summary>
        public string ST_SW_KBN { get; set; }

        public string ST_ZAI_CD { get; set; }

        public int? ST_KEI { get; set; }

        public int? ST_PITCH { get; set; }

        public string HABADOME_ZAI_CD { get; set; }

        public int? HABADOME_KEI { get; set; }

        public int? HABADOME_PITCH { get; set; }

        public int? HABADOME_HON { get; set; }

        /// <summary>
        /// HOKA_1 and HOKA_2 each carry a name string, a ZAI_CD, a KEI, a length _SHIKI string and
        /// a HON, with no PITCH and no int? length.
        /// </summary>
        public string HOKA_1_NM { get; set; }

        public string HOKA_1_ZAI_CD { get; set; }

        public int? HOKA_1_KEI { get; set; }

        public string HOKA_1_LEN_SHIKI { get; set; }

        public int? HOKA_1_HON { get; set; }

        public string HOKA_2_NM { get; set; }

        public string HOKA_2_ZAI_CD { get; set; }

        public int? HOKA_2_KEI { get; set; }

        public string HOKA_2_LEN_SHIKI { get; set; }

        public int? HOKA_2_HON { get; set; }

        public string HARI_UWA_SHUKIN_ZAI_CD_1 { get; set; }

        public int? HARI_UWA_SHUKIN_KEI_1 { get; set; }

        public int? HARI_UWA_SHUKIN_HON_1 { get; set; }

        /// <summary>
        /// HARA_ has a ZAI_CD, KEI and HON but no PITCH.
        /// </summary>
        public string HARA_ZAI_CD { get; set; }

        public int? HARA_KEI { get; set; }

        public int? HARA_HON { get; set; }

        /// <summary>
        /// SEQ is declared last, apart from KEY and HYOJI_JUN at the top.
        /// </summary>
        public int? SEQ { get; set; }
    }
}
