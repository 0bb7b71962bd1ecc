using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One name of a miscellaneous rebar item for the calculation sheet.
    /// </summary>
    public class UdtKeisanShoZatsuTekinNm : KUserDataTypeBase
    {
        public int? TEKIN_CD { get; set; }

        public string HANKAKU_NM { get; set; }

        public string NM { get; set; }
    }
}
