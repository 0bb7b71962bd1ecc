using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the Kai composite structure ratio summary report.
    /// </summary>
    public class UdtKaiSogokozoRatioshukeiChohyoData : KUserDataTypeBase
    {
    }
}
