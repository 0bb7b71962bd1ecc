/*
 * Holds one parapet list row as properties with no logic. Every value-typed property is nullable
 * except KIGO_PRINT_FLG. Most fields come in groups, each made of a string _ZAI_CD, an int? _KEI
 * and either an int? _HON or an int? _PITCH. The groups use two naming patterns, so mapping code
 * has to spell out each name rather than build them all from one template.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the parapet list.
    /// </summary>
    public class UdtParapetList : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public int? ROW_COLOR { get; set; }

        public string KIGO { get; set; }

        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public string MEMO { get; set; }

        /// <summary>
        /// CON_KYODO_CD and KATASHU_CD are single strings here, where UdtKisoHiroi has eight
        /// numbered KATASHU_CD fields.
        /// </summary>
        public string CON_KYODO_CD { get; set; }

        public string KATASHU_CD { get; set; }

        public string SHUKEI_BUI_MOJI { get; set; }

        /// <summary>
        /// KIGO_PRINT_FLG is bool, not bool?, so a row can never hold an unset value for it and a
        /// new row starts at false.
        /// </summary>
        public bool KIGO_PRINT_FLG { get; set; }

        public string KEIJO_KBN { get; set; }

        /// <summary>
        /// ATSU, TAKASA and the AGO_HABA/AGO_TAKASA pairs 1 and 2 are int?, while KEIJO_KBN,
        /// SWT_KBN and TATEKIN_SHIJI_KBN are strings.
        /// </summary>
        public int? ATSU { get; set; }

        public int? TAKASA { get; set; }

        public int? AGO_HABA_1 { get; set; }

        public int? AGO_TAKASA_1 { get; set; }

        public int? AGO_HABA_2 { get; set; }

        public int? AGO_TAKASA_2 { get; set; }

        public string SWT_KBN { get; set; }

        /// <summary>
        /// SOTO_TATEKIN, UCHI_TATEKIN and AGO_TATEKIN put the number at the end, as in _ZAI_CD_1,
        /// _KEI_1, _ZAI_CD_2 and _KEI_2, and each group has one _PITCH shared by both numbered
        /// entries.
        /// </summary>
        public string SOTO_TATEKIN_ZAI_CD_1 { get; set; }

        public int? SOTO_TATEKIN_KEI_1 { get; set; }

        public string SOTO_TATEKIN_ZAI_CD_2 { get; set; }

        public int? SOTO_TATEKIN_KEI_2 { get; set; }

        public int? SOTO_TATEKIN_PITCH { get; set; }

        public string TATEKIN_SHIJI_KBN { get; set; }

        public string UCHI_TATEKIN_ZAI_CD_1 { get; set; }

        public int? UCHI_TATEKIN_KEI_1 { get; set; }

        public string UCHI_TATEKIN_ZAI_CD_2 { get; set; }

        public int? UCHI_TATEKIN_KEI_2 { get; set; }

        public int? UCHI_TATEKIN_PITCH { get; set; }

        /// <summary>
        /// YOKOKIN, JOBU_YKHOKYO, KABU_YKHOKYO, AGO_YOKOKIN and CORNER put the number in the
        /// middle, as in _1_ZAI_CD, _1_KEI and _1_HON, and each numbered entry has its own _HON.
        /// </summary>
        public string YOKOKIN_1_ZAI_CD { get; set; }

        public int? YOKOKIN_1_KEI { get; set; }

        public int? YOKOKIN_1_HON { get; set; }

        public string YOKOKIN_2_ZAI_CD { get; set; }

        public int? YOKOKIN_2_KEI { get; set; }

        public int? YOKOKIN_2_HON { get; set; }

        public string JOBU_YKHOKYO_1_ZAI_CD { get; set; }

        public int? JOBU_YKHOKYO_1_KEI { get; set; }

        public int? JOBU_YKHOKYO_1_HON { get; set; }

        public string JOBU_YKHOKYO_2_ZAI_CD { get; set; }

        public int? JOBU_YKHOKYO_2_KEI { get; set; }

        public int? JOBU_YKHOKYO_2_HON { get; set; }

        public string KABU_YKHOKYO_1_ZAI_CD { get; set; }

        public int? KABU_YKHOKYO_1_KEI { get; set; }

        public int? KABU_YKHOKYO_1_HON { get; set; }

        public string KABU_YKHOKYO_2_ZAI_CD { get; set; }

        public int? KABU_YKHOKYO_2_KEI { get; set; }

        public int? KABU_YKHOKYO_2_HON { get; set; }

        public string AGO_TATEKIN_ZAI_CD_1 { get; set; }

        public int? AGO_TATEKIN_KEI_1 { get; set; }

        public string AGO_TATEKIN_ZAI_CD_2 { get; set; }

        public int? AGO_TATEKIN_KEI_2 { get; set; }

        public int? AGO_TATEKIN_PITCH { get; set; }

        /// <summary>
        /// AGO_TATEKIN adds AGO_TATEKIN_KBN (string) and AGO_TATEKIN_LEN (int?), which the SOTO_
        /// and UCHI_ groups lack.
        /// </summary>
        public string AGO_TATEKIN_KBN { get; set; }

        public int? AGO_TATEKIN_LEN { get; set; }

        public string AGO_YOKOKIN_1_ZAI_CD { get; set; }

        public int? AGO_YOKOKIN_1_KEI { get; set; }

        public int? AGO_YOKOKIN_1_HON { get; set; }

        public string AGO_YOKOKIN_2_ZAI_CD { get; set; }

        public int? AGO_YOKOKIN_2_KEI { get; set; }

        public int? AGO_YOKOKIN_2_HON { get; set; }

        public string CORNER_1_ZAI_CD { get; set; }

        public int? CORNER_1_KEI { get; set; }

        public int? CORNER_1_HON { get; set; }

        public string CORNER_2_ZAI_CD { get; set; }

        public int? CORNER_2_KEI { get; set; }

        public int? CORNER_2_HON { get; set; }

        /// <summary>
        /// TATEKIN_TEI_LEN_SHIKI and AGO_TATEKIN_TEI_LEN_SHIKI are strings, each beside an int?
        /// with the same name minus _SHIKI. Neither value is derived from the other here.
        /// </summary>
        public string TATEKIN_TEI_LEN_SHIKI { get; set; }

        public int? TATEKIN_TEI_LEN { get; set; }

        public string AGO_TATEKIN_TEI_LEN_SHIKI { get; set; }

        public int? AGO_TATEKIN_TEI_LEN { get; set; }

        /// <summary>
        /// SEQ is int? like the SEQ of the other row types.
        /// </summary>
        public int? SEQ { get; set; }
    }
}
