using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the steel frame column/beam count report.
    /// </summary>
    public class UdtTekotsuHashiraHariDaisuChohyoData : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public int? BUI_CD { get; set; }

        public int? KAI_CD { get; set; }

        public string HASHIRA_HARI_LIST_KIGO { get; set; }

        public int? DAISU { get; set; }
    }
}
