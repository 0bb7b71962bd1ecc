/*
 * Describes one beam row of the earthwork takeoff as settable properties with no logic. Every
 * field is a string or a nullable int, so unset values are null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the earthwork earthwork beam takeoff.
    /// </summary>
    public class UdtDokojiJigyoHariHiroi : KUserDataTypeBase
    {
        public int? TORI_KEY { get; set; }

        public string INPUT_KBN { get; set; }

        public string TORI_NM { get; set; }

        public string KAI_CD_S { get; set; }

        public string BUI_MOJI { get; set; }

        public string KIGO { get; set; }

        /// <summary>
        /// HIDARI and MIGI fields come in matched pairs of KBN, SUNPO and I. Nothing here checks
        /// that both members of a pair are filled.
        /// </summary>
        public string HIDARI_KBN { get; set; }

        public string MIGI_KBN { get; set; }

        public int? SPAN { get; set; }

        public int? HIDARI_SUNPO { get; set; }

        public int? MIGI_SUNPO { get; set; }

        public int? HARI_MAHASHIRA_HABA_SUNPO { get; set; }

        public int? HARI_CHO { get; set; }

        public int? HIDARI_I { get; set; }

        public int? MIGI_I { get; set; }

        public int? TORI_BAISU { get; set; }

        public int? HARI_SU { get; set; }
    }
}
