/*
 * Stores one row of the underground wall list as plain settable properties with no logic. The
 * fields from UPDATE_CD to KIGO_PRINT_FLG form a header that the independent foundation list row
 * repeats exactly. After ATSU and the SOTO/UCHI L, H and ANCHOR_KBN strings, the fields follow one
 * repeating shape across SOTO or UCHI, TAN or CHUO, and TATEKIN or YOKOKIN. The TANBUKIN groups
 * use a shorter shape, and a single HABADOME set closes the row.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the underground wall list.
    /// </summary>
    public class UdtChikakabeList : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// KEY, HYOJI_JUN and ROW_COLOR are nullable ints, so a row that has not been given them
        /// yet carries null rather than 0.
        /// </summary>
        public int? KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public int? ROW_COLOR { get; set; }

        public string KIGO { get; set; }

        /// <summary>
        /// KAI_CD_S and KAI_CD_E are strings, not numbers. Any ordering or comparison between the
        /// two is left to the code that reads them.
        /// </summary>
        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public string MEMO { get; set; }

        public string CON_KYODO_CD { get; set; }

        public string KATASHU_CD { get; set; }

        public string SHUKEI_BUI_MOJI { get; set; }

        /// <summary>
        /// KIGO_PRINT_FLG is a non-nullable bool, so a new row starts with false, unlike the
        /// nullable fields around it.
        /// </summary>
        public bool KIGO_PRINT_FLG { get; set; }

        /// <summary>
        /// ATSU is an int?, while the L and H fields of SOTO and UCHI that follow are strings, so
        /// they may hold text that is not a plain number.
        /// </summary>
        public int? ATSU { get; set; }

        public string SOTO_L { get; set; }

        public string SOTO_H { get; set; }

        public string SOTO_ANCHOR_KBN { get; set; }

        public string UCHI_L { get; set; }

        public string UCHI_H { get; set; }

        public string UCHI_ANCHOR_KBN { get; set; }

        /// <summary>
        /// This block has five fields: a ZAI_CD and KEI pair numbered 1, another numbered 2, then a
        /// PITCH. The block repeats for each mix of SOTO or UCHI, TAN or CHUO, and TATEKIN or
        /// YOKOKIN, giving eight groups in all.
        /// </summary>
        public string SOTO_TAN_TATEKIN_ZAI_CD_1 { get; set; }

        /// <summary>
        /// Each KEI is an int? that sits beside the string ZAI_CD just above it. Either one can be
        /// null on its own, because nothing here ties the two together.
        /// </summary>
        public int? SOTO_TAN_TATEKIN_KEI_1 { get; set; }

        public string SOTO_TAN_TATEKIN_ZAI_CD_2 { get; set; }

        public int? SOTO_TAN_TATEKIN_KEI_2 { get; set; }

        public int? SOTO_TAN_TATEKIN_PITCH { get; set; }

        public string SOTO_CHUO_TATEKIN_ZAI_CD_1 { get; set; }

        public int? SOTO_CHUO_TATEKIN_KEI_1 { get; set; }

        public string SOTO_CHUO_TATEKIN_ZAI_CD_2 { get; set; }

        public int? SOTO_CHUO_TATEKIN_KEI_2 { get; set; }

        public int? SOTO_CHUO_TATEKIN_PITCH { get; set; }

        public string UCHI_TAN_TATEKIN_ZAI_CD_1 { get; set; }

        public int? UCHI_TAN_TATEKIN_KEI_1 { get; set; }

        public string UCHI_TAN_TATEKIN_ZAI_CD_2 { get; set; }

        public int? UCHI_TAN_TATEKIN_KEI_2 { get; set; }

        public int? UCHI_TAN_TATEKIN_PITCH { get; set; }

        public string UCHI_CHUO_TATEKIN_ZAI_CD_1 { get; set; }

        public int? UCHI_CHUO_TATEKIN_KEI_1 { get; set; }

        public string UCHI_CHUO_TATEKIN_ZAI_CD_2 { get; set; }

        public int? UCHI_CHUO_TATEKIN_KEI_2 { get; set; }

        public int? UCHI_CHUO_TATEKIN_PITCH { get; set; }

        public string SOTO_TAN_YOKOKIN_ZAI_CD_1 { get; set; }

        public int? SOTO_TAN_YOKOKIN_KEI_1 { get; set; }

        public string SOTO_TAN_YOKOKIN_ZAI_CD_2 { get; set; }

        public int? SOTO_TAN_YOKOKIN_KEI_2 { get; set; }

        public int? SOTO_TAN_YOKOKIN_PITCH { get; set; }

        public string SOTO_CHUO_YOKOKIN_ZAI_CD_1 { get; set; }

        public int? SOTO_CHUO_YOKOKIN_KEI_1 { get; set; }

        public string SOTO_CHUO_YOKOKIN_ZAI_CD_2 { get; set; }

        public int? SOTO_CHUO_YOKOKIN_KEI_2 { get; set; }

        public int? SOTO_CHUO_YOKOKIN_PITCH { get; set; }

        public string UCHI_TAN_YOKOKIN_ZAI_CD_1 { get; set; }

        public int? UCHI_TAN_YOKOKIN_KEI_1 { get; set; }

        public string UCHI_TAN_YOKOKIN_ZAI_CD_2 { get; set; }

        public int? UCHI_TAN_YOKOKIN_KEI_2 { get; set; }

        public int? UCHI_TAN_YOKOKIN_PITCH { get; set; }

        public string UCHI_CHUO_YOKOKIN_ZAI_CD_1 { get; set; }

        public int? UCHI_CHUO_YOKOKIN_KEI_1 { get; set; }

        public string UCHI_CHUO_YOKOKIN_ZAI_CD_2 { get; set; }

        public int? UCHI_CHUO_YOKOKIN_KEI_2 { get; set; }

        public int? UCHI_CHUO_YOKOKIN_PITCH { get; set; }

        /// <summary>
        /// The TANBUKIN groups differ from the blocks above. Each side has one KBN string, then for
        /// TAN and for CHUO a single ZAI_CD and KEI, a PITCH and a LEN, with no second pair.
        /// </summary>
        public string SOTO_TANBUKIN_KBN { get; set; }

        public string SOTO_TAN_TANBUKIN_ZAI_CD { get; set; }

        public int? SOTO_TAN_TANBUKIN_KEI { get; set; }

        public int? SOTO_TAN_TANBUKIN_PITCH { get; set; }

        public int? SOTO_TAN_TANBUKIN_LEN { get; set; }

        public string SOTO_CHUO_TANBUKIN_ZAI_CD { get; set; }

        public int? SOTO_CHUO_TANBUKIN_KEI { get; set; }

        public int? SOTO_CHUO_TANBUKIN_PITCH { get; set; }

        public int? SOTO_CHUO_TANBUKIN_LEN { get; set; }

        public string UCHI_TANBUKIN_KBN { get; set; }

        public string UCHI_TAN_TANBUKIN_ZAI_CD { get; set; }

        public int? UCHI_TAN_TANBUKIN_KEI { get; set; }

        public int? UCHI_TAN_TANBUKIN_PITCH { get; set; }

        public int? UCHI_TAN_TANBUKIN_LEN { get; set; }

        public string UCHI_CHUO_TANBUKIN_ZAI_CD { get; set; }

        public int? UCHI_CHUO_TANBUKIN_KEI { get; set; }

        public int? UCHI_CHUO_TANBUKIN_PITCH { get; set; }

        public int? UCHI_CHUO_TANBUKIN_LEN { get; set; }

        /// <summary>
        /// HABADOME is one set of ZAI_CD, KEI and PITCH for the whole row, not split by SOTO or
        /// UCHI.
        /// </summary>
        public string HABADOME_ZAI_CD { get; set; }

        public int? HABADOME_KEI { get; set; }

        public int? HABADOME_PITCH { get; set; }

        /// <summary>
        /// SEQ is a nullable int kept apart from KEY and HYOJI_JUN; nothing in this class links the
        /// three.
        /// </summary>
        public int? SEQ { get; set; }
    }
}
