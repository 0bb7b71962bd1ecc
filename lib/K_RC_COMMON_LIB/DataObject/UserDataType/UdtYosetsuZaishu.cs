using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the welding material kind.
    /// </summary>
    public class UdtYosetsuZaishu : KUserDataTypeBase
    {
        public string YOSETSU_CD { get; set; }

        public string HYOJUN_NM { get; set; }

        public string HENKO_NM { get; set; }
    }
}
