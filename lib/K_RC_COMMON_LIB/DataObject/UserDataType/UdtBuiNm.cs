using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One name of a structural member kind (bui).
    /// </summary>
    public class UdtBuiNm : KUserDataTypeBase
    {
        public int? SEQ { get; set; }

        public string BUI_MOJI { get; set; }

        public string HENKO_NM { get; set; }

        public int? BUI_CD { get; set; }

        public string HYOJUN_NM { get; set; }

        public string SUICHOKU_SUIHEI_KBN { get; set; }
    }
}
