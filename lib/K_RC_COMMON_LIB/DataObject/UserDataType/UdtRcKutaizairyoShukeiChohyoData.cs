using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the RC body material summary report.
    /// </summary>
    public class UdtRcKutaizairyoShukeiChohyoData : KUserDataTypeBase
    {
    }
}
