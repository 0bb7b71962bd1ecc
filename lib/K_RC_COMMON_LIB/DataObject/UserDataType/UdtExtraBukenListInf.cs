using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A property of an external system (FN, COMPASS, ESCORT) in the list of properties to match.
    /// </summary>
    public class UdtExtraBukenListInf : KUserDataTypeBase
    {
        public int BUKEN_NO { get; set; }

        public string BUKEN_NM { get; set; }

        public string EXTRA_SYSTEM_NAME { get; set; }
    }
}
