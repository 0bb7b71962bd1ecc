using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// The basic information of the product's database (a single row).
    /// </summary>
    public class UdtKihonInf : KUserDataTypeBase
    {
        /// <summary>The update option (B010 UpdateKihonInf).</summary>
        public int? KIHON_INF_OPT { get; set; }
    }
}
