/*
 * Stores one record of string codes and int? numbers as auto-properties on a KUserDataTypeBase
 * subclass, so DATA_ID and YOT_TANI_NO may be null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the earthwork item.
    /// </summary>
    public class UdtDokojiKamoku : KUserDataTypeBase
    {
        public string KAMOKU_CD { get; set; }

        public string KAMOKU_NM { get; set; }

        public string CP7_YO_KAMOKU_CD { get; set; }

        public int? DATA_ID { get; set; }

        public int? YOT_TANI_NO { get; set; }
    }
}
