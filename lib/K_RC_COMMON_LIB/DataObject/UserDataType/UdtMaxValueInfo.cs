using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// The largest key and display order of a list's rows (null when the list is empty).
    /// </summary>
    public class UdtMaxValueInfo : KUserDataTypeBase
    {
        public int? KEY { get; set; }

        public int? HYOJI_JUN { get; set; }
    }
}
