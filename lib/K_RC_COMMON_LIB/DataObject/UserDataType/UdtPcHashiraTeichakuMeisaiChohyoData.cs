using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the PC column anchorage Meisai report.
    /// </summary>
    public class UdtPcHashiraTeichakuMeisaiChohyoData : KUserDataTypeBase
    {
    }
}
