/*
 * Holds one calculation sheet report row as nullable properties with no logic or checks of its
 * own. Every value-typed field can be null and every string starts as null, so whatever fills the
 * row decides which fields are set.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the calculation sheet report.
    /// </summary>
    public class UdtKeisanshoChohyoData : KUserDataTypeBase
    {
        /// <summary>
        /// RENBAN and MAX_RENBAN are two separate values, and nothing here relates one to the
        /// other.
        /// </summary>
        public int? RENBAN { get; set; }

        public int? MAX_RENBAN { get; set; }

        public int? KUTAI_KBN_CD { get; set; }

        public int? BUI_CD { get; set; }

        public int? GAIKO_CD { get; set; }

        public int? KAI_SEQ { get; set; }

        public string KIGO { get; set; }

        public string TORI_NM { get; set; }

        public int? TORI_RENSU { get; set; }

        public int? TORI_BAISU { get; set; }

        public string PC_KBN_CD { get; set; }

        public string CON_KYODO_CD { get; set; }

        /// <summary>
        /// Each decimal quantity sits beside the code it goes with: CON_SURYO with CON_KYODO_CD,
        /// WAKU_SURYO with KATASHU_CD, and TEKIN_SURYO with ZAI_CD.
        /// </summary>
        public decimal? CON_SURYO { get; set; }

        public string KATASHU_CD { get; set; }

        public decimal? WAKU_SURYO { get; set; }

        public string ZAI_CD { get; set; }

        public string TEKIN_NM { get; set; }

        public int? TEKIN_KEI { get; set; }

        public int? TEKIN_HON { get; set; }

        /// <summary>
        /// TEKIN_LEN is decimal? while TEKIN_KEI and TEKIN_HON are int?.
        /// </summary>
        public decimal? TEKIN_LEN { get; set; }

        public decimal? TEKIN_SURYO { get; set; }

        public string MEMO { get; set; }
    }
}
