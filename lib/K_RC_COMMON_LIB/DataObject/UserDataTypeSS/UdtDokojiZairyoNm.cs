using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the earthwork material name.
    /// </summary>
    public class UdtDokojiZairyoNm : KUserDataTypeBase
    {
        public int? KEY { get; set; }

        public string ZAIRYO_NM { get; set; }
    }
}
