using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One string of a result: a name (MOJI).
    /// </summary>
    public class UdtStringInf : KUserDataTypeBase
    {
        public string MOJI { get; set; }
    }
}
