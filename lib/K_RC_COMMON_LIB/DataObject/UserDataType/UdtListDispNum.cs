using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// The number of rows that a list screen shows (stored with the list when it is saved).
    /// </summary>
    public class UdtListDispNum : KUserDataTypeBase
    {
        /// <summary>The list that the number is for.</summary>
        public string LIST_KBN { get; set; }

        public int? DISP_NUM { get; set; }
    }
}
