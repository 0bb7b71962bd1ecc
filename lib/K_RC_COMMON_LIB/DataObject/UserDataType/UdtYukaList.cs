/*
 * Holds one wide row of settable values on a KUserDataTypeBase subclass with no logic. After the
 * leading members, most of the row is a grid named by a TANPEN or CHOHEN prefix, then UWA or
 * SHITA, then TAN, CHUO or CHURETSU, each cell with ZAI_CD_1, KEI_1, ZAI_CD_2, KEI_2 and one
 * PITCH. HABADOME, HANCHI and other groups follow, and SUNPO and SU pairs close the row.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the slab list.
    /// </summary>
    public class UdtYukaList : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public int? ROW_COLOR { get; set; }

        public string KIGO { get; set; }

        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public string MEMO { get; set; }

        public string CON_KYODO_CD { get; set; }

        /// <summary>
        /// HALF_PC_CON_KYODO_CD is a second string code beside CON_KYODO_CD; UdtYukaHanyoList has
        /// only CON_KYODO_CD.
        /// </summary>
        public string HALF_PC_CON_KYODO_CD { get; set; }

        public string KATASHU_CD { get; set; }

        public string SHUKEI_BUI_MOJI { get; set; }

        /// <summary>
        /// KIGO_PRINT_FLG is bool? and can be unset, unlike KOZO_DOMA_FLG, E_HANI_FLG and
        /// KATAKIN_FUYO_FLG below, which are plain bool and read false on a new instance.
        /// </summary>
        public bool? KIGO_PRINT_FLG { get; set; }

        public string BUI_MOJI { get; set; }

        public string YUKA_SHUBETSU_KBN { get; set; }

        public int? ATSU { get; set; }

        public int? SENTAN_ATSU { get; set; }

        public int? KAKARI { get; set; }

        public string SWE_KBN { get; set; }

        public string KATA_SHIJI_KBN { get; set; }

        /// <summary>
        /// Each of the twelve grid cells has two ZAI_CD and KEI pairs sharing one PITCH, as here
        /// with TANPEN_UWA_TAN_ZAI_CD_1 and KEI_1, then _2, then TANPEN_UWA_TAN_PITCH; a member
        /// added to one cell should be added to all twelve to keep them alike.
        /// </summary>
        public string TANPEN_UWA_TAN_ZAI_CD_1 { get; set; }

        public int? TANPEN_UWA_TAN_KEI_1 { get; set; }

        public string TANPEN_UWA_TAN_ZAI_CD_2 { get; set; }

        public int? TANPEN_UWA_TAN_KEI_2 { get; set; }

        public int? TANPEN_UWA_TAN_PITCH { get; set; }

        public string TANPEN_UWA_CHUO_ZAI_CD_1 { get; set; }

        public int? TANPEN_UWA_CHUO_KEI_1 { get; set; }

        public string TANPEN_UWA_CHUO_ZAI_CD_2 { get; set; }

        public int? TANPEN_UWA_CHUO_KEI_2 { get; set; }

        public int? TANPEN_UWA_CHUO_PITCH { get; set; }

        public string TANPEN_UWA_CHURETSU_ZAI_CD_1 { get; set; }

        public int? TANPEN_UWA_CHURETSU_KEI_1 { get; set; }

        public string TANPEN_UWA_CHURETSU_ZAI_CD_2 { get; set; }

        public int? TANPEN_UWA_CHURETSU_KEI_2 { get; set; }

        public int? TANPEN_UWA_CHURETSU_PITCH { get; set; }

        public string TANPEN_SHITA_TAN_ZAI_CD_1 { get; set; }

        public int? TANPEN_SHITA_TAN_KEI_1 { get; set; }

        public string TANPEN_SHITA_TAN_ZAI_CD_2 { get; set; }

        public int? TANPEN_SHITA_TAN_KEI_2 { get; set; }

        public int? TANPEN_SHITA_TAN_PITCH { get; set; }

        public string TANPEN_SHITA_CHUO_ZAI_CD_1 { get; set; }

        public int? TANPEN_SHITA_CHUO_KEI_1 { get; set; }

        public string TANPEN_SHITA_CHUO_ZAI_CD_2 { get; set; }

        public int? TANPEN_SHITA_CHUO_KEI_2 { get; set; }

        public int? TANPEN_SHITA_CHUO_PITCH { get; set; }

        public string TANPEN_SHITA_CHURETSU_ZAI_CD_1 { get; set; }

        public int? TANPEN_SHITA_CHURETSU_KEI_1 { get; set; }

        public string TANPEN_SHITA_CHURETSU_ZAI_CD_2 { get; set; }

        public int? TANPEN_SHITA_CHURETSU_KEI_2 { get; set; }

        public int? TANPEN_SHITA_CHURETSU_PITCH { get; set; }

        /// <summary>
        /// The CHOHEN block repeats the TANPEN block member for member, so twelve cells of five
        /// members give sixty grid members in all.
        /// </summary>
        public string CHOHEN_UWA_TAN_ZAI_CD_1 { get; set; }

        public int? CHOHEN_UWA_TAN_KEI_1 { get; set; }

        public string CHOHEN_UWA_TAN_ZAI_CD_2 { get; set; }

        public int? CHOHEN_UWA_TAN_KEI_2 { get; set; }

        public int? CHOHEN_UWA_TAN_PITCH { get; set; }

        public string CHOHEN_UWA_CHUO_ZAI_CD_1 { get; set; }

        public int? CHOHEN_UWA_CHUO_KEI_1 { get; set; }

        public string CHOHEN_UWA_CHUO_ZAI_CD_2 { get; set; }

        public int? CHOHEN_UWA_CHUO_KEI_2 { get; set; }

        public int? CHOHEN_UWA_CHUO_PITCH { get; set; }

        public string CHOHEN_UWA_CHURETSU_ZAI_CD_1 { get; set; }

        public int? CHOHEN_UWA_CHURETSU_KEI_1 { get; set; }

        public string CHOHEN_UWA_CHURETSU_ZAI_CD_2 { get; set; }

        public int? CHOHEN_UWA_CHURETSU_KEI_2 { get; set; }

        public int? CHOHEN_UWA_CHURETSU_PITCH { get; set; }

        public string CHOHEN_SHITA_TAN_ZAI_CD_1 { get; set; }

        public int? CHOHEN_SHITA_TAN_KEI_1 { get; set; }

        public string CHOHEN_SHITA_TAN_ZAI_CD_2 { get; set; }

        public int? CHOHEN_SHITA_TAN_KEI_2 { get; set; }

        public int? CHOHEN_SHITA_TAN_PITCH { get; set; }

        public string CHOHEN_SHITA_CHUO_ZAI_CD_1 { get; set; }

        public int? CHOHEN_SHITA_CHUO_KEI_1 { get; set; }

        public string CHOHEN_SHITA_CHUO_ZAI_CD_2 { get; set; }

        public int? CHOHEN_SHITA_CHUO_KEI_2 { get; set; }

        public int? CHOHEN_SHITA_CHUO_PITCH { get; set; }

        public string CHOHEN_SHITA_CHURETSU_ZAI_CD_1 { get; set; }

        public int? CHOHEN_SHITA_CHURETSU_KEI_1 { get; set; }

        public string CHOHEN_SHITA_CHURETSU_ZAI_CD_2 { get; set; }

        public int? CHOHEN_SHITA_CHURETSU_KEI_2 { get; set; }

        public int? CHOHEN_SHITA_CHURETSU_PITCH { get; set; }

        /// <summary>
        /// DECK_GEN_ATSU and OMNIA_ATSU join ATSU and SENTAN_ATSU as int? members whose names end
        /// in ATSU.
        /// </summary>
        public int? DECK_GEN_ATSU { get; set; }

        public int? OMNIA_ATSU { get; set; }

        /// <summary>
        /// KOZO_DOMA_FLG is a plain bool, while UdtYukaKeisanToriData and UdtYukaHiroiAll carry
        /// KOZO_DOMA_SHIJI as a string, so moving values between them needs a mapping that this
        /// class does not provide.
        /// </summary>
        public bool KOZO_DOMA_FLG { get; set; }

        public bool E_HANI_FLG { get; set; }

        /// <summary>
        /// TAN_SUNPO is a string, unlike the int? SUNPO members at the end of the row, so it is
        /// stored as text.
        /// </summary>
        public string TAN_SUNPO { get; set; }

        public string WIRE_CD { get; set; }

        public string UKE_UMU_KBN { get; set; }

        public string UKE_ZAI_CD { get; set; }

        public int? UKE_KEI { get; set; }

        public string KATA_HOKYO_ZAI_CD { get; set; }

        public int? KATA_HOKYO_KEI { get; set; }

        public int? KATA_HOKYO_HON { get; set; }

        public bool KATAKIN_FUYO_FLG { get; set; }

        /// <summary>
        /// KATA_UWA_TEI_LEN_SHIKI is text, like TEI_LEN_SHIKI in UdtYukaHanyoList, and nothing here
        /// evaluates it.
        /// </summary>
        public string KATA_UWA_TEI_LEN_SHIKI { get; set; }

        public string HABADOME_KBN { get; set; }

        public string HABADOME_ZAI_CD { get; set; }

        public int? HABADOME_KEI { get; set; }

        public int? HABADOME_PITCH { get; set; }

        /// <summary>
        /// The HANCHI groups repeat for TANPEN and CHOHEN: KEIJO_KBN, SEI and LEN, then a SHAKIN
        /// part with two ZAI_CD and KEI pairs and one PITCH, then a TSUNAGI part with two ZAI_CD,
        /// KEI and HON triples and no PITCH.
        /// </summary>
        public string TANPEN_HANCHI_KEIJO_KBN { get; set; }

        public int? TANPEN_HANCHI_SEI { get; set; }

        public int? TANPEN_HANCHI_LEN { get; set; }

        public string TANPEN_HANCHI_SHAKIN_ZAI_CD_1 { get; set; }

        public int? TANPEN_HANCHI_SHAKIN_KEI_1 { get; set; }

        public string TANPEN_HANCHI_SHAKIN_ZAI_CD_2 { get; set; }

        public int? TANPEN_HANCHI_SHAKIN_KEI_2 { get; set; }

        public int? TANPEN_HANCHI_SHAKIN_PITCH { get; set; }

        public string TANPEN_HANCHI_TSUNAGI_ZAI_CD_1 { get; set; }

        public int? TANPEN_HANCHI_TSUNAGI_KEI_1 { get; set; }

        public int? TANPEN_HANCHI_TSUNAGI_HON_1 { get; set; }

        public string TANPEN_HANCHI_TSUNAGI_ZAI_CD_2 { get; set; }

        public int? TANPEN_HANCHI_TSUNAGI_KEI_2 { get; set; }

        public int? TANPEN_HANCHI_TSUNAGI_HON_2 { get; set; }

        public string CHOHEN_HANCHI_KEIJO_KBN { get; set; }

        public int? CHOHEN_HANCHI_SEI { get; set; }

        public int? CHOHEN_HANCHI_LEN { get; set; }

        public string CHOHEN_HANCHI_SHAKIN_ZAI_CD_1 { get; set; }

        public int? CHOHEN_HANCHI_SHAKIN_KEI_1 { get; set; }

        public string CHOHEN_HANCHI_SHAKIN_ZAI_CD_2 { get; set; }

        public int? CHOHEN_HANCHI_SHAKIN_KEI_2 { get; set; }

        public int? CHOHEN_HANCHI_SHAKIN_PITCH { get; set; }

        public string CHOHEN_HANCHI_TSUNAGI_ZAI_CD_1 { get; set; }

        public int? CHOHEN_HANCHI_TSUNAGI_KEI_1 { get; set; }

        public int? CHOHEN_HANCHI_TSUNAGI_HON_1 { get; set; }

        public string CHOHEN_HANCHI_TSUNAGI_ZAI_CD_2 { get; set; }

        public int? CHOHEN_HANCHI_TSUNAGI_KEI_2 { get; set; }

        public int? CHOHEN_HANCHI_TSUNAGI_HON_2 { get; set; }

        /// <summary>
        /// SEQ is separate from KEY and HYOJI_JUN; all three are int? and nothing here keeps them
        /// consistent.
        /// </summary>
        public int? SEQ { get; set; }

        /// <summary>
        /// The closing SHIN_SUNPO, UCHI_SUNPO and SU members come as TANPEN and CHOHEN pairs, all
        /// int?, so a null means not set rather than zero.
        /// </summary>
        public int? TANPEN_SHIN_SUNPO { get; set; }

        public int? CHOHEN_SHIN_SUNPO { get; set; }

        public int? TANPEN_UCHI_SUNPO { get; set; }

        public int? CHOHEN_UCHI_SUNPO { get; set; }

        public int? TANPEN_SU { get; set; }

        public int? CHOHEN_SU { get; set; }
    }
}
