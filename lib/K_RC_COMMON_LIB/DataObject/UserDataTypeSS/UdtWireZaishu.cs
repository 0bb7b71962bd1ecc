using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the Wire Zaishu.
    /// </summary>
    public class UdtWireZaishu : KUserDataTypeBase
    {
        public string WIRE_CD { get; set; }

        public string HYOJUN_NM { get; set; }

        public string HENKO_NM { get; set; }
    }
}
