/*
 * Gathers a property's outline as settable properties with no logic: floor counts, names and
 * codes, decimal figures, three flags, numbered comment and title slots, and a color. Most values
 * are nullable or strings, so an unfilled field stays null. KEY and NOBE_YOSEKI are the only value
 * types without null, so both start at 0.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// The outline of a property.
    /// </summary>
    public class UdtBukenGaiyo : KUserDataTypeBase
    {
        /// <summary>The number of basement floors.</summary>
        public int? KAI_KOSEI_CHIKA { get; set; }

        /// <summary>The number of floors above ground.</summary>
        public int? KAI_KOSEI_IPAN { get; set; }

        /// <summary>The number of penthouse floors.</summary>
        public int? KAI_KOSEI_PENT { get; set; }

        /// <summary>The bars are of the international series.</summary>
        public bool? KOKUSAI_TEKIN_FLG { get; set; }

        public string KOJI_NM { get; set; }

        public int? YOTO_CD { get; set; }

        public string YOTO_NM { get; set; }

        public int? KOZO_CD { get; set; }

        public string KOZO_NM { get; set; }

        public decimal? KENCHIKU_MENSEKI { get; set; }

        public decimal? NOBE_YUKA_MENSEKI { get; set; }
        /// <summary>
        /// All three flags are nullable bools, so each can be true, false or left unset as null.
        /// </summary>
        public bool? CON_KEISOKU_FLG { get; set; }
        public bool? TEKIN_KEISOKU_FLG { get; set; }
        public bool? WAKU_KEISOKU_FLG { get; set; }

        public string CALC_KIJUN_CD { get; set; }

        /// <summary>
        /// COMMENT_1 to COMMENT_5 and TITLE_1 to TITLE_5 are two sets of five numbered string
        /// slots. This class sets no length or content rule on them.
        /// </summary>
        public string COMMENT_1 { get; set; }

        public string COMMENT_2 { get; set; }

        public string COMMENT_3 { get; set; }

        public string COMMENT_4 { get; set; }

        public string COMMENT_5 { get; set; }

        public int KEY { get; set; }

        public int? KOJI_NO_DAY { get; set; }

        public int? KOJI_NO_MONTH { get; set; }

        public string KOJI_NO_TOU { get; set; }

        public int? KOJI_NO_YEAR { get; set; }

        public string KUNI_CD { get; set; }

        public decimal NOBE_YOSEKI { get; set; }

        public string TITLE_1 { get; set; }

        public string TITLE_2 { get; set; }

        public string TITLE_3 { get; set; }

        public string TITLE_4 { get; set; }

        public string TITLE_5 { get; set; }

        public int? KITEI_COLOR { get; set; }
    }
}
