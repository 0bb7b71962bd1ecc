using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// The capacity of the data: the whole and the free space, in bytes.
    /// </summary>
    public class UdtDataCapacity : KUserDataTypeBase
    {
        public long TOTAL_VOLUME { get; set; }

        public long FREE_VOLUME { get; set; }
    }
}
