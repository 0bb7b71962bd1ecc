/*
 * Holds one row of values as auto-implemented properties and adds no behaviour of its own, so any
 * checking, defaulting or computing happens in the code that fills or reads it. Most numeric
 * fields are nullable int, so a blank value stays distinct from zero, while codes and every field
 * ending in _SHIKI are strings. Properties come in parallel groups, such as SHUKIN_1 and SHUKIN_2
 * or the GAI, CHUO and NAI blocks, and a field added to one group has no twin in the others unless
 * it is added there too.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the beam list.
    /// </summary>
    public class UdtHariList : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// Nullable and unchecked here, so nothing in this class keeps KEY unique or non-null
        /// across rows.
        /// </summary>
        public int? KEY { get; set; }

        /// <summary>
        /// Storing a value here does not reorder anything; sorting by HYOJI_JUN is left to callers,
        /// which must decide where null values go.
        /// </summary>
        public int? HYOJI_JUN { get; set; }

        public int? ROW_COLOR { get; set; }

        public string BUI_MOJI { get; set; }

        public string KIGO { get; set; }

        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public string MEMO { get; set; }

        public string CON_KYODO_CD { get; set; }

        public string HALF_PC_CON_KYODO_CD { get; set; }

        public string KATASHU_CD { get; set; }

        public string SHUKEI_BUI_MOJI { get; set; }

        /// <summary>
        /// The only non-nullable bool, so a new instance starts at false rather than unset.
        /// </summary>
        public bool KIGO_PRINT_FLG { get; set; }

        public string HARI_SHUBETSU_KBN { get; set; }

        public int? HARI_HABA { get; set; }

        public int? HARI_SEI { get; set; }

        /// <summary>
        /// A string, not a number, so arithmetic on it requires the caller to parse it first.
        /// </summary>
        public string HANCHI_LEN_SHIKI { get; set; }

        public int? HANCHI_HABA { get; set; }

        public int? HANCHI_SEI { get; set; }

        public string HANCHI_KEIJO_KBN { get; set; }

        public string HANCHI_KATA_KBN { get; set; }

        public int? TOPCON_ATSU { get; set; }

        /// <summary>
        /// SHUKIN_1 starts here: one ZAI_CD string, one KEI value, then 18 HON counts, six for each
        /// of GAI, CHUO and NAI.
        /// </summary>
        public string SHUKIN_1_ZAI_CD { get; set; }

        public int? SHUKIN_1_KEI { get; set; }

        /// <summary>
        /// Within each of GAI, CHUO and NAI, the UWA fields run 1DAN to 3DAN and the SHITA fields
        /// run back from 3DAN to 1DAN, so code that walks these properties in declaration order
        /// sees a mirrored sequence.
        /// </summary>
        public int? SHUKIN_1_GAI_UWA_1DAN_HON { get; set; }

        public int? SHUKIN_1_GAI_UWA_2DAN_HON { get; set; }

        public int? SHUKIN_1_GAI_UWA_3DAN_HON { get; set; }

        public int? SHUKIN_1_GAI_SHITA_3DAN_HON { get; set; }

        public int? SHUKIN_1_GAI_SHITA_2DAN_HON { get; set; }

        public int? SHUKIN_1_GAI_SHITA_1DAN_HON { get; set; }

        public int? SHUKIN_1_CHUO_UWA_1DAN_HON { get; set; }

        public int? SHUKIN_1_CHUO_UWA_2DAN_HON { get; set; }

        public int? SHUKIN_1_CHUO_UWA_3DAN_HON { get; set; }

        public int? SHUKIN_1_CHUO_SHITA_3DAN_HON { get; set; }

        public int? SHUKIN_1_CHUO_SHITA_2DAN_HON { get; set; }

        public int? SHUKIN_1_CHUO_SHITA_1DAN_HON { get; set; }

        public int? SHUKIN_1_NAI_UWA_1DAN_HON { get; set; }

        public int? SHUKIN_1_NAI_UWA_2DAN_HON { get; set; }

        public int? SHUKIN_1_NAI_UWA_3DAN_HON { get; set; }

        public int? SHUKIN_1_NAI_SHITA_3DAN_HON { get; set; }

        public int? SHUKIN_1_NAI_SHITA_2DAN_HON { get; set; }

        public int? SHUKIN_1_NAI_SHITA_1DAN_HON { get; set; }

        /// <summary>
        /// SHUKIN_2 repeats the SHUKIN_1 layout field for field, so code handling one set can be
        /// matched against the other by replacing the number in the name.
        /// </summary>
        public string SHUKIN_2_ZAI_CD { get; set; }

        public int? SHUKIN_2_KEI { get; set; }

        public int? SHUKIN_2_GAI_UWA_1DAN_HON { get; set; }

        public int? SHUKIN_2_GAI_UWA_2DAN_HON { get; set; }

        public int? SHUKIN_2_GAI_UWA_3DAN_HON { get; set; }

        public int? SHUKIN_2_GAI_SHITA_3DAN_HON { get; set; }

        public int? SHUKIN_2_GAI_SHITA_2DAN_HON { get; set; }

        public int? SHUKIN_2_GAI_SHITA_1DAN_HON { get; set; }

        public int? SHUKIN_2_CHUO_UWA_1DAN_HON { get; set; }

        public int? SHUKIN_2_CHUO_UWA_2DAN_HON { get; set; }

        public int? SHUKIN_2_CHUO_UWA_3DAN_HON { get; set; }

        public int? SHUKIN_2_CHUO_SHITA_3DAN_HON { get; set; }

        public int? SHUKIN_2_CHUO_SHITA_2DAN_HON { get; set; }

        public int? SHUKIN_2_CHUO_SHITA_1DAN_HON { get; set; }

        public int? SHUKIN_2_NAI_UWA_1DAN_HON { get; set; }

        public int? SHUKIN_2_NAI_UWA_2DAN_HON { get; set; }

        public int? SHUKIN_2_NAI_UWA_3DAN_HON { get; set; }

        public int? SHUKIN_2_NAI_SHITA_3DAN_HON { get; set; }

        public int? SHUKIN_2_NAI_SHITA_2DAN_HON { get; set; }

        public int? SHUKIN_2_NAI_SHITA_1DAN_HON { get; set; }

        /// <summary>
        /// Each GAISHU_ST block has seven fields (ZAI_CD, KEI, KEISHIKI_KBN, HON, PITCH, LEN,
        /// YOSETSU_KASHO), and the CHUO and NAI blocks below repeat the same set.
        /// </summary>
        public string GAI_GAISHU_ST_ZAI_CD { get; set; }

        public int? GAI_GAISHU_ST_KEI { get; set; }

        public string GAI_GAISHU_ST_KEISHIKI_KBN { get; set; }

        public int? GAI_GAISHU_ST_HON { get; set; }

        public int? GAI_GAISHU_ST_PITCH { get; set; }

        public int? GAI_GAISHU_ST_LEN { get; set; }

        public int? GAI_GAISHU_ST_YOSETSU_KASHO { get; set; }

        public string CHUO_GAISHU_ST_ZAI_CD { get; set; }

        public int? CHUO_GAISHU_ST_KEI { get; set; }

        public string CHUO_GAISHU_ST_KEISHIKI_KBN { get; set; }

        public int? CHUO_GAISHU_ST_HON { get; set; }

        public int? CHUO_GAISHU_ST_PITCH { get; set; }

        public int? CHUO_GAISHU_ST_LEN { get; set; }

        public int? CHUO_GAISHU_ST_YOSETSU_KASHO { get; set; }

        public string NAI_GAISHU_ST_ZAI_CD { get; set; }

        public int? NAI_GAISHU_ST_KEI { get; set; }

        public string NAI_GAISHU_ST_KEISHIKI_KBN { get; set; }

        public int? NAI_GAISHU_ST_HON { get; set; }

        public int? NAI_GAISHU_ST_PITCH { get; set; }

        public int? NAI_GAISHU_ST_LEN { get; set; }

        public int? NAI_GAISHU_ST_YOSETSU_KASHO { get; set; }

        /// <summary>
        /// The NAISHU_ST blocks have only ZAI_CD, KEI and LEN, with no HON, PITCH or KEISHIKI_KBN,
        /// so code sharing logic with the GAISHU_ST blocks cannot expect those fields here.
        /// </summary>
        public string GAI_NAISHU_ST_ZAI_CD { get; set; }

        public int? GAI_NAISHU_ST_KEI { get; set; }

        public int? GAI_NAISHU_ST_LEN { get; set; }

        public string CHUO_NAISHU_ST_ZAI_CD { get; set; }

        public int? CHUO_NAISHU_ST_KEI { get; set; }

        public int? CHUO_NAISHU_ST_LEN { get; set; }

        public string NAI_NAISHU_ST_ZAI_CD { get; set; }

        public int? NAI_NAISHU_ST_KEI { get; set; }

        public int? NAI_NAISHU_ST_LEN { get; set; }

        public string HARA_1_ZAI_CD { get; set; }

        public int? HARA_1_KEI { get; set; }

        public int? HARA_1_HON { get; set; }

        public string HARA_2_ZAI_CD { get; set; }

        public int? HARA_2_KEI { get; set; }

        public int? HARA_2_HON { get; set; }

        /// <summary>
        /// HABADOME carries both HON and PITCH, while NIDANUKE below carries PITCH but no HON.
        /// </summary>
        public string HABADOME_ZAI_CD { get; set; }

        public int? HABADOME_KEI { get; set; }

        public int? HABADOME_HON { get; set; }

        public int? HABADOME_PITCH { get; set; }

        public string NIDANUKE_ZAI_CD { get; set; }

        public int? NIDANUKE_KEI { get; set; }

        public int? NIDANUKE_PITCH { get; set; }

        /// <summary>
        /// All the _SHIKI fields from here on are stored as plain strings with no parsing in this
        /// class.
        /// </summary>
        public string CUTOFF_UWA_LEN_SHIKI { get; set; }

        public string CUTOFF_UWA_YOT_LEN_SHIKI { get; set; }

        public string CUTOFF_SHITA_LEN_SHIKI { get; set; }

        public string CUTOFF_SHITA_YOT_LEN_SHIKI { get; set; }

        public string SHUKIN_UWA_TEI_LEN_SHIKI { get; set; }

        public string SHUKIN_UWA_TEI_YOT_LEN_SHIKI { get; set; }

        public string SHUKIN_SHITA_TEI_LEN_SHIKI { get; set; }

        public string SHUKIN_SHITA_TEI_YOT_LEN_SHIKI { get; set; }

        public string HARA_TEI_LEN_SHIKI { get; set; }

        public string HARA_TGT_LEN_SHIKI { get; set; }

        /// <summary>
        /// A separate value from KEY and HYOJI_JUN, and like them nullable and unchecked.
        /// </summary>
        public int? SEQ { get; set; }
    }
}
