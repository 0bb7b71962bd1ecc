/*
 * Holds one row of the sleeve list as plain properties with no logic. After the leading UPDATE_CD,
 * KEY and SEQ, most members are bar groups that repeat a ZAI_CD string with int? KEI and HON, some
 * adding LEN and PITCH. Three _SHIKI strings follow, and ROW_COLOR, SHUKEI_SAKI_GAIKO_CD and
 * HYOJI_JUN close the row.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the sleeve list.
    /// </summary>
    public class UdtSleeveList : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? KEY { get; set; }

        public int? SEQ { get; set; }

        public string SLEEVE_KIGO { get; set; }

        public string KEIJO_KBN { get; set; }

        public int? CHOKEI { get; set; }

        /// <summary>
        /// SHAKIN_, TATEKIN_ and YOKO_ each have a ZAI_CD, KEI and HON but no length member.
        /// </summary>
        public string SHAKIN_ZAI_CD { get; set; }

        public int? SHAKIN_KEI { get; set; }

        public int? SHAKIN_HON { get; set; }

        public string TATEKIN_ZAI_CD { get; set; }

        public int? TATEKIN_KEI { get; set; }

        public int? TATEKIN_HON { get; set; }

        public string YOKO_ZAI_CD { get; set; }

        public int? YOKO_KEI { get; set; }

        public int? YOKO_HON { get; set; }

        /// <summary>
        /// UE_TATEKIN_ and SHITA_TATEKIN_ add an int? LEN and PITCH to that layout.
        /// </summary>
        public string UE_TATEKIN_ZAI_CD { get; set; }

        public int? UE_TATEKIN_KEI { get; set; }

        public int? UE_TATEKIN_LEN { get; set; }

        public int? UE_TATEKIN_HON { get; set; }

        public int? UE_TATEKIN_PITCH { get; set; }

        public string SHITA_TATEKIN_ZAI_CD { get; set; }

        public int? SHITA_TATEKIN_KEI { get; set; }

        public int? SHITA_TATEKIN_LEN { get; set; }

        public int? SHITA_TATEKIN_HON { get; set; }

        public int? SHITA_TATEKIN_PITCH { get; set; }

        /// <summary>
        /// HOKA_1 to HOKA_4 repeat ZAI_CD, KEI, LEN and HON without a PITCH; unlike the HOKA groups
        /// of UdtRenzokuKisoList they hold an int? LEN instead of a _SHIKI string and have no name
        /// member.
        /// </summary>
        public string HOKA_1_ZAI_CD { get; set; }

        public int? HOKA_1_KEI { get; set; }

        public int? HOKA_1_LEN { get; set; }

        public int? HOKA_1_HON { get; set; }

        public string HOKA_2_ZAI_CD { get; set; }

        public int? HOKA_2_KEI { get; set; }

        public int? HOKA_2_LEN { get; set; }

        public int? HOKA_2_HON { get; set; }

        public string HOKA_3_ZAI_CD { get; set; }

        public int? HOKA_3_KEI { get; set; }

        public int? HOKA_3_LEN { get; set; }

        public int? HOKA_3_HON { get; set; }

        public string HOKA_4_ZAI_CD { get; set; }

        public int? HOKA_4_KEI { get; set; }

        public int? HOKA_4_LEN { get; set; }

        public int? HOKA_4_HON { get; set; }

        /// <summary>
        /// These three _SHIKI members are strings with no int? partner in this class.
        /// </summary>
        public string SHAKIN_TEI_LEN_SHIKI { get; set; }

        public string YOKO_TEI_LEN_SHIKI { get; set; }

        public string TGT_LEN_SHIKI { get; set; }

        public int? ROW_COLOR { get; set; }

        public int? SHUKEI_SAKI_GAIKO_CD { get; set; }

        public int? HYOJI_JUN { get; set; }
    }
}
