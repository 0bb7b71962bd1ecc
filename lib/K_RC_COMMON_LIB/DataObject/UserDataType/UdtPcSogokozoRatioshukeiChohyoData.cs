using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the PC composite structure ratio summary report.
    /// </summary>
    public class UdtPcSogokozoRatioshukeiChohyoData : KUserDataTypeBase
    {
    }
}
