using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the wall extra-thickness standard.
    /// </summary>
    public class UdtKabeMashiuchiKijun : KUserDataTypeBase
    {
        public int? KEY { get; set; }

        public string YOKO_NM { get; set; }
    }
}
