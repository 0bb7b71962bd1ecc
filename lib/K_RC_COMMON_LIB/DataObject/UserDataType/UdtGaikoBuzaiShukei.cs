using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the exterior member summary.
    /// </summary>
    public class UdtGaikoBuzaiShukei : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public string BUI_MOJI { get; set; }

        public string ZAIRYO_NM { get; set; }

        public string TANI_NM { get; set; }

        public decimal? SURYO { get; set; }
    }
}
