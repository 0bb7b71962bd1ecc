/*
 * Holds one list row as plain auto-properties on KUserDataTypeBase, with no logic of its own.
 * After the row's identity and display fields come groups that each pair a string ZAI_CD with int?
 * KEI values and either a PITCH or a HON; some groups are doubled as _1 and _2. Every number is
 * int?, so null marks an unset value. Only the two bool flags are non-nullable, and they read
 * false when unset.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the wall list.
    /// </summary>
    public class UdtKabeList : KUserDataTypeBase
    {
        /// <summary>
        /// UPDATE_CD, HYOJI_JUN, ROW_COLOR, MEMO and SEQ appear with the same types in
        /// UdtKabeTategu, UdtKabeToriInfo and UdtKaidanHiroi.
        /// </summary>
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// KEY is int?, so a row built without one holds null rather than 0.
        /// </summary>
        public int? KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public int? ROW_COLOR { get; set; }

        public string KIGO { get; set; }

        /// <summary>
        /// KAI_CD_S and KAI_CD_E are strings, matching the same pair in UdtKabeToriInfo and
        /// UdtKaidanHiroiAll.
        /// </summary>
        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public string MEMO { get; set; }

        public string CON_KYODO_CD { get; set; }

        /// <summary>
        /// HALF_PC_CON_KYODO_CD and HALF_PC_ATSU sit beside CON_KYODO_CD and ATSU with the same
        /// types, so each of those two values has a HALF_PC_ counterpart.
        /// </summary>
        public string HALF_PC_CON_KYODO_CD { get; set; }

        public string KATASHU_CD { get; set; }

        public string SHUKEI_BUI_MOJI { get; set; }

        /// <summary>
        /// KIGO_PRINT_FLG is a plain bool and reads false when not set. UdtKabeSlit declares a
        /// bool? of the same name, so copying from that class has to decide what a null becomes.
        /// </summary>
        public bool KIGO_PRINT_FLG { get; set; }

        public string KABE_SHUBETSU_KBN { get; set; }

        public int? ATSU { get; set; }

        public int? HALF_PC_ATSU { get; set; }

        public string SWT_KBN { get; set; }

        public string TAIKB_KBN { get; set; }

        /// <summary>
        /// Each TATEKIN and YOKOKIN group, for SOTO and UCHI alike, holds two ZAI_CD and KEI pairs
        /// and one shared PITCH.
        /// </summary>
        public string SOTO_TATEKIN_ZAI_CD_1 { get; set; }

        public int? SOTO_TATEKIN_KEI_1 { get; set; }

        public string SOTO_TATEKIN_ZAI_CD_2 { get; set; }

        public int? SOTO_TATEKIN_KEI_2 { get; set; }

        public int? SOTO_TATEKIN_PITCH { get; set; }

        public string UCHI_TATEKIN_ZAI_CD_1 { get; set; }

        public int? UCHI_TATEKIN_KEI_1 { get; set; }

        public string UCHI_TATEKIN_ZAI_CD_2 { get; set; }

        public int? UCHI_TATEKIN_KEI_2 { get; set; }

        public int? UCHI_TATEKIN_PITCH { get; set; }

        public string SOTO_YOKOKIN_ZAI_CD_1 { get; set; }

        public int? SOTO_YOKOKIN_KEI_1 { get; set; }

        public string SOTO_YOKOKIN_ZAI_CD_2 { get; set; }

        public int? SOTO_YOKOKIN_KEI_2 { get; set; }

        public int? SOTO_YOKOKIN_PITCH { get; set; }

        public string UCHI_YOKOKIN_ZAI_CD_1 { get; set; }

        public int? UCHI_YOKOKIN_KEI_1 { get; set; }

        public string UCHI_YOKOKIN_ZAI_CD_2 { get; set; }

        public int? UCHI_YOKOKIN_KEI_2 { get; set; }

        public int? UCHI_YOKOKIN_PITCH { get; set; }

        /// <summary>
        /// HABADOME_KEI and HABADOME_PITCH match UdtKabeKijun's members of the same name and type;
        /// this class adds HABADOME_ZAI_CD.
        /// </summary>
        public string HABADOME_ZAI_CD { get; set; }

        public int? HABADOME_KEI { get; set; }

        public int? HABADOME_PITCH { get; set; }

        /// <summary>
        /// The three CORNER groups, and the KAIKO_1 and KAIKO_2 HOKYO groups after them, each pair
        /// a ZAI_CD and KEI with a HON rather than a PITCH.
        /// </summary>
        public string JOBU_CORNER_ZAI_CD { get; set; }

        public int? JOBU_CORNER_KEI { get; set; }

        public int? JOBU_CORNER_HON { get; set; }

        public string KABU_CORNER_ZAI_CD { get; set; }

        public int? KABU_CORNER_KEI { get; set; }

        public int? KABU_CORNER_HON { get; set; }

        public string KOSA_CORNER_ZAI_CD { get; set; }

        public int? KOSA_CORNER_KEI { get; set; }

        public int? KOSA_CORNER_HON { get; set; }

        public string TATE_KAIKO_1_HOKYO_ZAI_CD { get; set; }

        public int? TATE_KAIKO_1_HOKYO_KEI { get; set; }

        public int? TATE_KAIKO_1_HOKYO_HON { get; set; }

        public string TATE_KAIKO_2_HOKYO_ZAI_CD { get; set; }

        public int? TATE_KAIKO_2_HOKYO_KEI { get; set; }

        public int? TATE_KAIKO_2_HOKYO_HON { get; set; }

        public string YOKO_KAIKO_1_HOKYO_ZAI_CD { get; set; }

        public int? YOKO_KAIKO_1_HOKYO_KEI { get; set; }

        public int? YOKO_KAIKO_1_HOKYO_HON { get; set; }

        public string YOKO_KAIKO_2_HOKYO_ZAI_CD { get; set; }

        public int? YOKO_KAIKO_2_HOKYO_KEI { get; set; }

        public int? YOKO_KAIKO_2_HOKYO_HON { get; set; }

        public string NANA_KAIKO_1_HOKYO_ZAI_CD { get; set; }

        public int? NANA_KAIKO_1_HOKYO_KEI { get; set; }

        public int? NANA_KAIKO_1_HOKYO_HON { get; set; }

        public string NANA_KAIKO_2_HOKYO_ZAI_CD { get; set; }

        public int? NANA_KAIKO_2_HOKYO_KEI { get; set; }

        public int? NANA_KAIKO_2_HOKYO_HON { get; set; }

        /// <summary>
        /// WIRE_CD_1, WIRE_CD_2, WIRE_KASHO_1 and WIRE_KASHO_2 have the same names and types as in
        /// UdtKabeTategu and UdtKabeKeisanTateguKaikoData.
        /// </summary>
        public string WIRE_CD_1 { get; set; }

        public int? WIRE_KASHO_1 { get; set; }

        public string WIRE_CD_2 { get; set; }

        public int? WIRE_KASHO_2 { get; set; }

        /// <summary>
        /// SUICHOKU_ and SUIHEI_SLIT_HOKYO end in a PITCH, while TATE_ and YOKO_SLIT_HOKYO below
        /// end in a HON.
        /// </summary>
        public string SUICHOKU_SLIT_HOKYO_ZAI_CD { get; set; }

        public int? SUICHOKU_SLIT_HOKYO_KEI { get; set; }

        public int? SUICHOKU_SLIT_HOKYO_PITCH { get; set; }

        public string SUIHEI_SLIT_HOKYO_ZAI_CD { get; set; }

        public int? SUIHEI_SLIT_HOKYO_KEI { get; set; }

        public int? SUIHEI_SLIT_HOKYO_PITCH { get; set; }

        public string TATE_SLIT_HOKYO_ZAI_CD { get; set; }

        public int? TATE_SLIT_HOKYO_KEI { get; set; }

        public int? TATE_SLIT_HOKYO_HON { get; set; }

        public string YOKO_SLIT_HOKYO_ZAI_CD { get; set; }

        public int? YOKO_SLIT_HOKYO_KEI { get; set; }

        public int? YOKO_SLIT_HOKYO_HON { get; set; }

        /// <summary>
        /// Only the SUICHOKU_CAP group has a TEI_LEN_SHIKI string. SUIHEI_CAP otherwise has the
        /// same two ZAI_CD and KEI pairs and a PITCH.
        /// </summary>
        public string SUICHOKU_CAP_ZAI_CD_1 { get; set; }

        public int? SUICHOKU_CAP_KEI_1 { get; set; }

        public string SUICHOKU_CAP_ZAI_CD_2 { get; set; }

        public int? SUICHOKU_CAP_KEI_2 { get; set; }

        public int? SUICHOKU_CAP_PITCH { get; set; }

        public string SUICHOKU_CAP_TEI_LEN_SHIKI { get; set; }

        public string SUIHEI_CAP_ZAI_CD_1 { get; set; }

        public int? SUIHEI_CAP_KEI_1 { get; set; }

        public string SUIHEI_CAP_ZAI_CD_2 { get; set; }

        public int? SUIHEI_CAP_KEI_2 { get; set; }

        public int? SUIHEI_CAP_PITCH { get; set; }

        /// <summary>
        /// SOTO_ and UCHI_JOGETAN each add a KBN string and an int? LEN to the usual ZAI_CD, KEI
        /// and PITCH.
        /// </summary>
        public string SOTO_JOGETAN_KBN { get; set; }

        public string SOTO_JOGETAN_ZAI_CD { get; set; }

        public int? SOTO_JOGETAN_KEI { get; set; }

        public int? SOTO_JOGETAN_PITCH { get; set; }

        public int? SOTO_JOGETAN_LEN { get; set; }

        public string UCHI_JOGETAN_KBN { get; set; }

        public string UCHI_JOGETAN_ZAI_CD { get; set; }

        public int? UCHI_JOGETAN_KEI { get; set; }

        public int? UCHI_JOGETAN_PITCH { get; set; }

        public int? UCHI_JOGETAN_LEN { get; set; }

        /// <summary>
        /// Each TATEKIN TEI length is held twice, as a string SHIKI and as an int? LEN. This class
        /// keeps both and does not derive one from the other.
        /// </summary>
        public string TATEKIN_UE_TEI_LEN_SHIKI { get; set; }

        public int? TATEKIN_UE_TEI_LEN { get; set; }

        public string TATEKIN_SHITA_TEI_LEN_SHIKI { get; set; }

        public int? TATEKIN_SHITA_TEI_LEN { get; set; }

        /// <summary>
        /// This flag, like KIGO_PRINT_FLG, is a non-nullable bool that reads false when unset.
        /// </summary>
        public bool TATEKIN_SHITA_TEI_HARI_SEI_KASAN_FLG { get; set; }

        public int? SEQ { get; set; }
    }
}
