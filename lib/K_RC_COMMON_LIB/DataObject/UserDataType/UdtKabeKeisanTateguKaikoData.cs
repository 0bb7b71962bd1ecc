/*
 * Holds one row as plain auto-properties on KUserDataTypeBase, with no logic of its own. Its
 * TORI_KEY, HIROI_KEY, INPUT_KBN, WIRE_, YOSETSU_ and TATEGU_ members share names and types with
 * UdtKabeTategu, so values move between the two without conversion.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the wall calculation fitting opening Data.
    /// </summary>
    public class UdtKabeKeisanTateguKaikoData : KUserDataTypeBase
    {
        public int? HIROI_KEY { get; set; }
        public string INPUT_KBN { get; set; }
        /// <summary>
        /// The four KAIKO_ and SUNPO_ sizes are decimal?, so they can hold fractions. UdtKabeTategu
        /// keeps KAIKO_HABA and KAIKO_TAKASA as int?, so copying a value across needs a type
        /// conversion.
        /// </summary>
        public decimal? KAIKO_HABA_METER { get; set; }
        public decimal? KAIKO_TAKASA_METER { get; set; }
        public decimal? SUNPO_A_METER { get; set; }
        public decimal? SUNPO_B_METER { get; set; }
        public decimal? SUNPO_H_METER { get; set; }
        public decimal? SUNPO_W_METER { get; set; }
        public int? TATEGU_ICHI_TYPE { get; set; }
        public int? TATEGU_KASHO { get; set; }
        /// <summary>
        /// TATEGU_KEIJO_TYPE is the only non-nullable member here, so an unset row reads 0 rather
        /// than null.
        /// </summary>
        public int TATEGU_KEIJO_TYPE { get; set; }
        public string TATEGU_KIGO { get; set; }
        public int? TORI_KEY { get; set; }
        public string WIRE_CD_1 { get; set; }
        public string WIRE_CD_2 { get; set; }
        public int? WIRE_KASHO_1 { get; set; }
        public int? WIRE_KASHO_2 { get; set; }
        public int? YOSETSU_KASHO_TATE { get; set; }
        public int? YOSETSU_KASHO_YOKO { get; set; }
        public int? SEQ { get; set; }
    }
}
