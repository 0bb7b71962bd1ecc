using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A wire material of a property.
    /// </summary>
    public class UdtWireZaishu : KUserDataTypeBase
    {
        public string WIRE_CD { get; set; }

        public string HENKO_NM { get; set; }

        public string HYOJUN_NM { get; set; }
    }
}
