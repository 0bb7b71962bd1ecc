using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the column extra-thickness standard.
    /// </summary>
    public class UdtHashiraMashiuchiKijun : KUserDataTypeBase
    {
        public int? KEY { get; set; }

        public string SHUKIN_NM { get; set; }

        public string SHUKIN_TEI_LEN_SHIKI { get; set; }
    }
}
