/*
 * Holds one row of ten settable values on a KUserDataTypeBase subclass with no logic; BUI_CD,
 * KAI_SEQ, KUTAI_KBN_CD, SEQ, SHUKEI_KAI_SEQ and TORI_BAISU are int?, so absent numbers read as
 * null, and the other four are strings.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the slab calculation take data.
    /// </summary>
    public class UdtYukaKeisanToriData : KUserDataTypeBase
    {
        public int? BUI_CD { get; set; }
        public string INPUT_KBN { get; set; }
        public int? KAI_SEQ { get; set; }
        public string KIGO { get; set; }
        public string KOZO_DOMA_SHIJI { get; set; }
        public int? KUTAI_KBN_CD { get; set; }
        public int? SEQ { get; set; }
        public int? SHUKEI_KAI_SEQ { get; set; }
        public int? TORI_BAISU { get; set; }
        public string TORI_NM { get; set; }
    }
}
