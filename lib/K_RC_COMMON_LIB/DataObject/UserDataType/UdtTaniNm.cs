using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the unit name.
    /// </summary>
    public class UdtTaniNm : KUserDataTypeBase
    {
        public int? TANI_CD { get; set; }

        public string TANI_NM { get; set; }
    }
}
