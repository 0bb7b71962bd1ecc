using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the slab standard.
    /// </summary>
    public class UdtYukaKijun : KUserDataTypeBase
    {
        public string CALC_KIJUN_CD { get; set; }

        public decimal? SLAB_TGT_KEISU_1 { get; set; }
    }
}
