using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the earthwork specification name.
    /// </summary>
    public class UdtDokojiKikakuNm : KUserDataTypeBase
    {
        public int? KEY { get; set; }

        public string KIKAKU_NM { get; set; }
    }
}
