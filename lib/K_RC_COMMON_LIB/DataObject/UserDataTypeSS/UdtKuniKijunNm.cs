using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the national standard name.
    /// </summary>
    public class UdtKuniKijunNm : KUserDataTypeBase
    {
        public string KUNI_CD { get; set; }

        public string KUNI_NM { get; set; }
    }
}
