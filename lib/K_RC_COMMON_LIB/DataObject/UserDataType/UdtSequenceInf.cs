using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A sequence of a property database and its current value.
    /// </summary>
    public class UdtSequenceInf : KUserDataTypeBase
    {
        public string SEQUENCE_NAME { get; set; }

        public long CURRENT_VALUE { get; set; }
    }
}
