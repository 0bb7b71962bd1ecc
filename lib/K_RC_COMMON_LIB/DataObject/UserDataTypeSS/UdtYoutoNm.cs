using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the use name.
    /// </summary>
    public class UdtYoutoNm : KUserDataTypeBase
    {
        public int? YOTO_CD { get; set; }

        public string YOTO_NM { get; set; }
    }
}
