using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the steel frame column/beam count report.
    /// </summary>
    public class UdtTekotsuHashiraHariDaisuChohyoData : KUserDataTypeBase
    {
    }
}
