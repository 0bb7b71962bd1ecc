using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the sleeve count report.
    /// </summary>
    public class UdtSleeveDaisuChohyoData : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public string SLEEVE_KIGO { get; set; }

        public string KEIJO_KBN { get; set; }

        public int? CHOKEI { get; set; }

        public int? DAISU { get; set; }
    }
}
