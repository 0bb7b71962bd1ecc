using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the slab extra-thickness standard.
    /// </summary>
    public class UdtYukaMashiuchiKijun : KUserDataTypeBase
    {
        public int? KEY { get; set; }

        public string TOSHI_TEI_LEN_SHIKI { get; set; }
    }
}
