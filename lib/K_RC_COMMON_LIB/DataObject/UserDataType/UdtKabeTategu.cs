/*
 * Holds one editable row as nullable auto-properties on KUserDataTypeBase, with no logic. Its
 * TORI_KEY, HIROI_KEY, INPUT_KBN, WIRE_, YOSETSU_ and TATEGU_ members share names and types with
 * UdtKabeKeisanTateguKaikoData.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the wall fitting.
    /// </summary>
    public class UdtKabeTategu : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? TORI_KEY { get; set; }

        public int? HIROI_KEY { get; set; }

        /// <summary>
        /// KABE_TATEGU_KAIKO_KEY is a third key beside TORI_KEY and HIROI_KEY.
        /// UdtKabeKeisanTateguKaikoData carries the other two but not this one.
        /// </summary>
        public int? KABE_TATEGU_KAIKO_KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public string INPUT_KBN { get; set; }

        public int? ROW_COLOR { get; set; }

        public int? YOSETSU_KASHO_TATE { get; set; }

        public int? YOSETSU_KASHO_YOKO { get; set; }

        public string TATEGU_KIGO { get; set; }

        public int? TATEGU_ICHI_TYPE { get; set; }

        public string WIRE_CD_1 { get; set; }

        public int? WIRE_KASHO_1 { get; set; }

        public string WIRE_CD_2 { get; set; }

        public int? WIRE_KASHO_2 { get; set; }

        public int? TATEGU_KASHO { get; set; }

        /// <summary>
        /// KAIKO_HABA and KAIKO_TAKASA are int? here. UdtKabeKeisanTateguKaikoData holds decimal?
        /// _METER sizes, so moving values between the two needs a type conversion.
        /// </summary>
        public int? KAIKO_HABA { get; set; }

        public int? KAIKO_TAKASA { get; set; }

        public string MEMO { get; set; }

        public int? SEQ { get; set; }
    }
}
