using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One result row of the rebar quantity per diameter and grade.
    /// </summary>
    public class UdtTekinKadaiKeisan : KUserDataTypeBase
    {
        public int? BUI_CD { get; set; }
        public int? BUZAI_CD { get; set; }
        public int? HARI_HABA { get; set; }
        public int? HARI_SEI { get; set; }
        public int? KAI_SEQ { get; set; }
        public string KIGO { get; set; }
        public int? KOSU { get; set; }
        public int? KUTAI_KBN_CD { get; set; }
        public int? RENBAN { get; set; }
        public string TORI_NM { get; set; }
    }
}
