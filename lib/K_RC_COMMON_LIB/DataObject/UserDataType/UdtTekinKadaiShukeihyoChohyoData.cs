using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the rebar cradle summary sheet report.
    /// </summary>
    public class UdtTekinKadaiShukeihyoChohyoData : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public int? BUI_CD { get; set; }

        public int? HARI_HABA { get; set; }

        public int? HARI_SEI { get; set; }

        public int? SURYO { get; set; }
    }
}
