using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the calculation Sho miscellaneous Tekin Nm.
    /// </summary>
    public class UdtKeisanShoZatsuTekinNm : KUserDataTypeBase
    {
        public int? TEKIN_CD { get; set; }

        public string HANKAKU_NM { get; set; }

        public string NM { get; set; }
    }
}
