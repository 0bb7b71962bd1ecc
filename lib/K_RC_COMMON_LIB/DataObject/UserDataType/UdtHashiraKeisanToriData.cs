using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// The placement data (tori) of one column that the column calculation reads.
    /// </summary>
    public class UdtHashiraKeisanToriData : KUserDataTypeBase
    {
        public string INPUT_KBN { get; set; }
        public string MAHASHIRA_KBN { get; set; }
        public string PLATE_CHUKYAKU_SHIJI { get; set; }
        public string PLATE_CHUTO_SHIJI { get; set; }
        public int? SEQ { get; set; }
        public int? TORI_BAISU { get; set; }
        public int? TORI_KEY { get; set; }
        public string TORI_NM { get; set; }
    }
}
