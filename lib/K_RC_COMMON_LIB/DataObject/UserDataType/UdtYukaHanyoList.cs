/*
 * Holds one row of values on a KUserDataTypeBase subclass with no logic of its own: every member
 * is a public settable string, nullable int, nullable decimal or nullable bool, so callers fill
 * and read it directly and an unset number or flag stays null rather than turning into zero or
 * false.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the general slab list.
    /// </summary>
    public class UdtYukaHanyoList : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public int? SEQ { get; set; }

        public string BUI_MOJI { get; set; }

        public string KIGO { get; set; }

        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public string CON_KYODO_CD { get; set; }

        public string KATASHU_CD { get; set; }

        public string KATA_SHIJI_KBN { get; set; }

        public int? ATSU { get; set; }

        /// <summary>
        /// SHIRYO_MENSEKI and TGT_KASHO are the two decimal? members of this row; the other numeric
        /// members are int? and hold whole numbers only.
        /// </summary>
        public decimal? SHIRYO_MENSEKI { get; set; }

        public int? KOGUCHI_WAKU_LEN { get; set; }

        public string NM { get; set; }

        public string TEKIN_ZAI_CD { get; set; }

        public int? KEI { get; set; }

        public int? TEKIN_LEN { get; set; }

        public string TEI_LEN_SHIKI { get; set; }

        public string TGT_LEN_SHIKI { get; set; }

        public decimal? TGT_KASHO { get; set; }

        public int? HON { get; set; }

        public int? BAISU { get; set; }

        public int? ROW_COLOR { get; set; }

        public bool? KIGO_PRINT_FLG { get; set; }

        public string SHUKEI_BUI_MOJI { get; set; }

        public string MEMO { get; set; }
    }
}
