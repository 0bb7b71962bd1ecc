/*
 * Stores one record for display as auto-properties on a KUserDataTypeBase subclass. It matches
 * UdtZatsuShiryoList member for member in name, type and order, so a copy between the two is a set
 * of plain assignments. Any scaling of the decimal? members has to be added to that copy
 * explicitly.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the miscellaneous material list, as shown (lengths in millimetres).
    /// </summary>
    public class UdtZatsuShiryoListDisp : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public int? SEQ { get; set; }

        public string BUI_MOJI { get; set; }

        public string KIGO { get; set; }

        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public string TANI_SHIJI_KBN { get; set; }

        /// <summary>
        /// decimal? keeps the scale of what is assigned, so 1.234m multiplied by 1000m is stored as
        /// 1234.000, with no rounding step in this class.
        /// </summary>
        public decimal? KIJUN_SUNPO_LEN_1 { get; set; }

        public decimal? KIJUN_SUNPO_LEN_2 { get; set; }

        public string CON_KYODO_CD { get; set; }

        public decimal? CON_SURYO { get; set; }

        public string KATASHU_CD { get; set; }

        public decimal? WAKU_SURYO { get; set; }

        public string BUZAI_SHUBETSU_KBN { get; set; }

        public string NM { get; set; }

        public string SPIRAL_KBN { get; set; }

        public string TEKIN_ZAI_CD { get; set; }

        public int? KEI_1 { get; set; }

        public int? KEI_2 { get; set; }

        public decimal? TEKIN_LEN { get; set; }

        public string TEI_LEN_SHIKI { get; set; }

        public string TGT_LEN_SHIKI { get; set; }

        public decimal? TGT_KASHO { get; set; }

        public int? HON { get; set; }

        public int? KASHO { get; set; }

        public int? BAISU { get; set; }

        public int? ROW_COLOR { get; set; }

        public string MEMO { get; set; }
    }
}
