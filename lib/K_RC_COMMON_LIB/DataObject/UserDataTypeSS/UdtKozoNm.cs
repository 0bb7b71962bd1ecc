using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the structure name.
    /// </summary>
    public class UdtKozoNm : KUserDataTypeBase
    {
        public int? KOZO_CD { get; set; }

        public string KOZO_NM { get; set; }
    }
}
