using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the Kutai Kbn Nm.
    /// </summary>
    public class UdtKutaiKbnNm : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public string KUTAI_KBN_NM { get; set; }

        public decimal KUTAI_KBN_MENSEKI { get; set; }

        public decimal KUTAI_KBN_YOSEKI { get; set; }

        public bool SENTAKU_FLG { get; set; }
    }
}
