using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the steel main summary.
    /// </summary>
    public class UdtSDaiShukei : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public string ZAISHU_NM { get; set; }

        public string ZAISHITSU_NM { get; set; }

        public decimal? SURYO { get; set; }
    }
}
