using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the earthwork additional detail.
    /// </summary>
    public class UdtDokojiTsuikaMeisai : KUserDataTypeBase
    {
        public int? KEY { get; set; }

        public string NM { get; set; }
    }
}
