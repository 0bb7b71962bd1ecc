using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One unit weight of a rebar (per grade and diameter).
    /// </summary>
    public class UdtTaniJuryo : KUserDataTypeBase
    {
        public string KIJUN_CD { get; set; }

        public string ZAI_CD { get; set; }

        public int? KEI { get; set; }

        public decimal? JURYO { get; set; }
    }
}
