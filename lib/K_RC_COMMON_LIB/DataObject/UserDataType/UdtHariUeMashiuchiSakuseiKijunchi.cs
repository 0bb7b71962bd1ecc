using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the beam top extra-thickness standard values.
    /// </summary>
    public class UdtHariUeMashiuchiSakuseiKijunchi : KUserDataTypeBase
    {
        public int? KEY { get; set; }

        public string KAI_CD { get; set; }

        public string CON_KYODO_CD { get; set; }

        public int? MASHI_ATSU { get; set; }
    }
}
