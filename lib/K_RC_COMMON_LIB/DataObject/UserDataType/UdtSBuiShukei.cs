using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the steel by-part summary.
    /// </summary>
    public class UdtSBuiShukei : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public int? BUI_CD { get; set; }

        public string ZAISHU_NM { get; set; }

        public string ZAISHITSU_NM { get; set; }

        public decimal? SURYO { get; set; }
    }
}
