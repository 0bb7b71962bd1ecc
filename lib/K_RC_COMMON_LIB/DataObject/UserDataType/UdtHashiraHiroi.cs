/*
 * Holds one row as nullable auto-properties with no behaviour. Like UdtKabeHiroi, it carries
 * TORI_KEY and HIROI_KEY together with HYOJI_JUN, INPUT_KBN and ROW_COLOR. KAI_CD_S, KAI_CD_E and
 * SHUKEI_KAI_CD are strings, as on UdtHariToriInfo.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the column takeoff.
    /// </summary>
    public class UdtHashiraHiroi : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? TORI_KEY { get; set; }

        public int? HIROI_KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public string INPUT_KBN { get; set; }

        public int? ROW_COLOR { get; set; }

        public int? KUTAI_KBN_CD { get; set; }

        public string KIGO { get; set; }

        public int? ID { get; set; }

        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public string SHUKEI_KAI_CD { get; set; }

        public int? KAIDAKA { get; set; }

        public int? KOSHO_BUN_TAKASA { get; set; }

        public string HARI_BUI_MOJI { get; set; }

        public string HARI_KIGO { get; set; }

        public int? HARI_SEI_SUNPO { get; set; }

        /// <summary>
        /// HASHIRA_SHUBETSU_KBN is a string here, as it is on UdtHashiraList and
        /// UdtHashiraListIndex.
        /// </summary>
        public string HASHIRA_SHUBETSU_KBN { get; set; }

        public string KANZASHI_SHIJI { get; set; }

        /// <summary>
        /// KATASHU_CD has two X and two Y properties, all strings; they are independent, and none
        /// is filled from another here.
        /// </summary>
        public string KATASHU_CD_X_1 { get; set; }

        public string KATASHU_CD_X_2 { get; set; }

        public string KATASHU_CD_Y_1 { get; set; }

        public string KATASHU_CD_Y_2 { get; set; }

        public int? KISO_DAKA { get; set; }

        public int? PANEL_ZONE_TAKASA { get; set; }

        /// <summary>
        /// PLATE_CHUKYAKU_SHIJI and PLATE_CHUTO_SHIJI have the same names and string type on
        /// UdtHashiraToriInfo and UdtHashiraKeisanToriData.
        /// </summary>
        public string PLATE_CHUKYAKU_SHIJI { get; set; }

        public string PLATE_CHUTO_SHIJI { get; set; }

        public int? SEQ { get; set; }
    }
}
