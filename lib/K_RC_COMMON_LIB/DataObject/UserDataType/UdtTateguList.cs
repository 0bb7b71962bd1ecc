/*
 * Holds one row as settable properties with no logic, and all members are nullable ints or
 * strings. UPDATE_CD, KEY, SEQ, ROW_COLOR and HYOJI_JUN repeat, with the same types, members of
 * UdtSobanShiryoHiroi and UdtVoidList.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the fitting (door and window) list.
    /// </summary>
    public class UdtTateguList : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? KEY { get; set; }

        public int? SEQ { get; set; }

        public string KIGO { get; set; }

        public int? TATEGU_KEIJO_TYPE { get; set; }

        public int? SUNPO_W { get; set; }

        public int? SUNPO_H { get; set; }

        public int? SUNPO_A { get; set; }

        public int? SUNPO_B { get; set; }

        public int? ROW_COLOR { get; set; }

        public int? HYOJI_JUN { get; set; }
    }
}
