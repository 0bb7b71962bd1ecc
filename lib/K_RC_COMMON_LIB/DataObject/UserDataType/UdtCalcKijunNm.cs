using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the calculation standard name.
    /// </summary>
    public class UdtCalcKijunNm : KUserDataTypeBase
    {
        public string CALC_KIJUN_CD { get; set; }

        public string NM { get; set; }
    }
}
