/*
 * Holds one record of string and int? auto-properties on a KUserDataTypeBase subclass with no
 * logic, so every member can be null. Its members are those of UdtZatsuToriInfo minus TORI_BAISU
 * and PC_KBN, with the same names and types.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the miscellaneous material take information.
    /// </summary>
    public class UdtZatsuShiryoToriInfo : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? TORI_KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public string INPUT_KBN { get; set; }

        public int? ROW_COLOR { get; set; }

        public int? KUTAI_KBN_CD { get; set; }

        public string KIGO { get; set; }

        public string TORI_NM { get; set; }

        public string BUI_MOJI { get; set; }

        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public string MEMO { get; set; }

        public int? SEQ { get; set; }
    }
}
