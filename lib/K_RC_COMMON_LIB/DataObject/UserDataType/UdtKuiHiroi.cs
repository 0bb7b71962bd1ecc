/*
 * Holds one pile takeoff row as nullable int and string properties with no logic. KEY and
 * HYOJI_JUN are the two fields UdtMaxValueInfo also has, and UdtKuiErrorList takes its ROW_NO and
 * KIGO from rows of this kind.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the pile takeoff.
    /// </summary>
    public class UdtKuiHiroi : KUserDataTypeBase
    {
        public int? HON { get; set; }

        public int? HYOJI_JUN { get; set; }

        public int? KEY { get; set; }

        public string KIGO { get; set; }

        public int? KUI_SENTAN_LEN { get; set; }

        public int? KUI_TENBA_LEN { get; set; }

        public string UPDATE_CD { get; set; }

        public int? SEQ { get; set; }
    }
}
