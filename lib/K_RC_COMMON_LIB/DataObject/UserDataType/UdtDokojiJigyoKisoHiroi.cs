/*
 * Describes one foundation row of the earthwork takeoff. All fields are strings or nullable ints.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the earthwork earthwork foundation takeoff.
    /// </summary>
    public class UdtDokojiJigyoKisoHiroi : KUserDataTypeBase
    {
        public string TORI_NM { get; set; }

        public string KIGO { get; set; }

        public string KAI_CD { get; set; }

        /// <summary>
        /// HIDARI and MIGI each have a KBN, a KIGO and a SUNPO, while SHIN_SUNPO stands alone.
        /// </summary>
        public string HIDARI_KBN { get; set; }

        public string HIDARI_KIGO { get; set; }

        public string MIGI_KBN { get; set; }

        public string MIGI_KIGO { get; set; }

        public int? SHIN_SUNPO { get; set; }

        public int? HIDARI_SUNPO { get; set; }

        public int? MIGI_SUNPO { get; set; }

        public int? DAISU { get; set; }
    }
}
