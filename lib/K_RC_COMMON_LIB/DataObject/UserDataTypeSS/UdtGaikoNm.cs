using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the exterior Nm.
    /// </summary>
    public class UdtGaikoNm : KUserDataTypeBase
    {
        public int? GAIKO_CD { get; set; }

        public string GAIKO_NM { get; set; }
    }
}
