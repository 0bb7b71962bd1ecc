/*
 * Holds one item row of the earthwork takeoff. DOKOJI_KEY is the only non-nullable field and
 * starts at 0; every other field may be null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the earthwork takeoff item.
    /// </summary>
    public class UdtDokojiHiroiKamoku : KUserDataTypeBase
    {
        public string BIKO { get; set; }

        public int DOKOJI_KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public string KAMOKU_CD { get; set; }

        public string KIKAKU_NM { get; set; }

        public decimal? SURYO { get; set; }

        public string TANI_NM { get; set; }

        public string ZAIRYO_NM { get; set; }
    }
}
