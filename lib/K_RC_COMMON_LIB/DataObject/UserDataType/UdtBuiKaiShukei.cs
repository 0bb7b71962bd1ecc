using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A quantity of the calculation by frame division, part and floor (BuiKaiShukei).
    /// </summary>
    public class UdtBuiKaiShukei : KUserDataTypeBase
    {
        public bool? TEIJAKU_FLG { get; set; }

        public int? KUTAI_KBN_CD { get; set; }

        public int? BUI_CD { get; set; }

        public int? KAI_SEQ { get; set; }

        public string PC_KBN_CD { get; set; }

        public int? BUZAI_CD { get; set; }

        public string ZAIRYO_CD { get; set; }

        public int? TEKIN_KEI { get; set; }

        public string TANI_NM { get; set; }

        public decimal? SURYO { get; set; }
    }
}
