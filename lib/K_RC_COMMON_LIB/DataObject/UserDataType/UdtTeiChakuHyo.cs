using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One row of the anchorage and lap table (per concrete strength and rebar grade).
    /// </summary>
    public class UdtTeiChakuHyo : KUserDataTypeBase
    {
        public string CON_KYODO_CD { get; set; }

        public string ZAI_CD { get; set; }

        /// <summary>How L1 is given: 2 = a multiple of the diameter (L1_KBAI), 3 = a length (L1_LEN).</summary>
        public int? L1_TYPE { get; set; }

        public int? L1_KBAI { get; set; }

        public decimal? L1_LEN { get; set; }

        public int? L2_TYPE { get; set; }

        public int? L2_KBAI { get; set; }

        public decimal? L2_LEN { get; set; }

        public int? L3_TYPE { get; set; }

        public int? L3_KBAI { get; set; }

        public decimal? L3_LEN { get; set; }

        /// <summary>As L1_TYPE; 4 = a multiple of the diameter and at least L4_AND_LEN.</summary>
        public int? L4_TYPE { get; set; }

        public int? L4_KBAI { get; set; }

        public decimal? L4_LEN { get; set; }

        public int? L4_AND_KBAI { get; set; }

        public decimal? L4_AND_LEN { get; set; }

        public int? L1H_KBAI { get; set; }

        public int? L2H_KBAI { get; set; }

        public int? LA_KBAI { get; set; }

        public int? LB_KBAI { get; set; }

        public string CALC_KIJUN_CD { get; set; }

        public int L3H_KBAI { get; set; }
    }
}
