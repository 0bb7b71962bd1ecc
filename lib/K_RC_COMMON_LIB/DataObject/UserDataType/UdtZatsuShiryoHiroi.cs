/*
 * Holds one editable record as auto-properties on a KUserDataTypeBase subclass. LEN_1 and LEN_2
 * are decimal? here, while UdtZatsuShiryoHiroiAll declares them int?. Moving a value into that
 * class therefore needs an explicit cast that drops any fraction, so 12.5 becomes 12.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the miscellaneous material takeoff.
    /// </summary>
    public class UdtZatsuShiryoHiroi : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? TORI_KEY { get; set; }

        public int? HIROI_KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public string INPUT_KBN { get; set; }

        public int? ROW_COLOR { get; set; }

        public string MINUS_SHIJI { get; set; }

        public int? KASHO { get; set; }

        public decimal? LEN_1 { get; set; }

        public decimal? LEN_2 { get; set; }

        public int? BAISU { get; set; }

        public string MEMO { get; set; }

        public int? SEQ { get; set; }
    }
}
