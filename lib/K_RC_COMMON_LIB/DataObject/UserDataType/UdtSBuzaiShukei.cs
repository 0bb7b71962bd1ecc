using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the steel member summary.
    /// </summary>
    public class UdtSBuzaiShukei : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public string BUZAI_NM { get; set; }

        public string ZAISHITSU_NM { get; set; }

        public decimal? SURYO { get; set; }
    }
}
