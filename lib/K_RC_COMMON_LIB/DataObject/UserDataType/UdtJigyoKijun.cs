/*
 * Holds one row as auto-properties. All of them are nullable except BUI_CD, a plain int that reads
 * 0 on a new instance and can't be null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the earthwork standard.
    /// </summary>
    public class UdtJigyoKijun : KUserDataTypeBase
    {
        public int? KEY { get; set; }

        public int BUI_CD { get; set; }

        public int? SUTE_CON_ATSU { get; set; }

        public int? JARI_JIGYO_ATSU { get; set; }

        public int? DEHABA { get; set; }
    }
}
