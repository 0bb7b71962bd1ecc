using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the miscellaneous standard.
    /// </summary>
    public class UdtZatsuKijun : KUserDataTypeBase
    {
        public string CALC_KIJUN_CD { get; set; }

        public int? TATEKIN_TEI_TYPE { get; set; }

        public int? TATEKIN_TEI_KIGO { get; set; }

        public int? TATEKIN_TEI_KBAI { get; set; }

        public decimal? TATEKIN_TEI_LEN_METER { get; set; }

        public int? AGO_TATEKIN_TEI_TYPE { get; set; }

        public int? AGO_TATEKIN_TEI_KIGO { get; set; }

        public int? AGO_TATEKIN_TEI_KBAI { get; set; }

        public decimal? AGO_TATEKIN_TEI_LEN { get; set; }
    }
}
