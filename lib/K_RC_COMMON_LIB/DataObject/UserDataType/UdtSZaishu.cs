using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A steel material kind.
    /// </summary>
    public class UdtSZaishu : KUserDataTypeBase
    {
        public string ZAISHU_CD { get; set; }

        public bool SENTAKU_FLG { get; set; }
    }
}
