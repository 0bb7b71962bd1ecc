using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the SRC hairpin bar calculation sheet report.
    /// </summary>
    public class UdtSRCKanzashikinKeisanshoChohyoData : KUserDataTypeBase
    {
    }
}
