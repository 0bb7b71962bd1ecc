/*
 * Holds one record as plain get/set auto-properties on a KUserDataTypeBase subclass, with no logic
 * or checks, so whatever a caller assigns is kept as is. The int? members can carry a missing
 * value, but the plain int and bool members cannot and read 0 or false until set.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the slab extra-thickness standard.
    /// </summary>
    public class UdtYukaMashiuchiKijun : KUserDataTypeBase
    {
        public int? KEY { get; set; }

        public string TOSHI_TEI_LEN_SHIKI { get; set; }

        public string CON_KYODO_CD { get; set; }

        public int CON_KYODO_TYPE { get; set; }

        public int? TOSHI_CHUKAN_HON { get; set; }

        public int TOSHI_KEI { get; set; }

        public string TOSHI_NM { get; set; }

        public int? TOSHI_TAN_HON { get; set; }

        public int? TOSHI_TEI_LEN_KEISU { get; set; }

        public string TOSHI_TGT_LEN_SHIKI { get; set; }

        public int? UCHITSUGI_HON_KOTEI_PITCH { get; set; }

        public int UCHITSUGI_HON_TYPE { get; set; }

        public int UCHITSUGI_KEI_TYPE { get; set; }

        public int UCHITSUGI_KOTEI_KEI { get; set; }

        public int? UCHITSUGI_LEN_KEISU_1 { get; set; }

        public int? UCHITSUGI_LEN_KEISU_2 { get; set; }

        public int UCHITSUGI_LEN_TYPE { get; set; }

        public string UCHITSUGI_NM { get; set; }

        /// <summary>
        /// Plain bool, so a row where this was never assigned and a row set to false look the same
        /// to a reader.
        /// </summary>
        public bool UCHITSUGI_TAN_SINGLE_CALC_FLG { get; set; }

        public int? UCHITSUGI_TEI_LEN_KEISU { get; set; }

        public string UCHITSUGI_TEI_LEN_SHIKI { get; set; }

        public bool UCHITSUGI_YUKAATSU_KASAN_FLG { get; set; }
    }
}
