/*
 * Describes one miscellaneous row of the earthwork takeoff: name and KIGO strings, a KAI_CD_S and
 * KAI_CD_E pair of strings, and nullable ints for TORI_BAISU and the CON values.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the earthwork earthwork miscellaneous takeoff.
    /// </summary>
    public class UdtDokojiJigyoZatsuHiroi : KUserDataTypeBase
    {
        public string TORI_NM { get; set; }

        public string KIGO { get; set; }

        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public int? TORI_BAISU { get; set; }

        public int? CON_HABA { get; set; }

        public int? CON_LEN { get; set; }

        public int? CON_KASHO { get; set; }
    }
}
