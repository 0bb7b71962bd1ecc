/*
 * A flat record of several hundred settable properties on KUserDataTypeBase, with no methods or
 * checks. Names fall into repeated shapes: KEISHIKI_KBN/KEI/HON/PITCH/YOSETSU_KASHO sets,
 * KBAI/KIGO/LEN/TYPE quartets, KBAI/LEN/TYPE triples, numbered KEISU runs and LEN plus _SHIKI
 * pairs. These repeat across prefixes such as IBARI_, KBARI_, B_, G_, FB_, FG_, IPAN_, SAIJO_ and
 * KATA_. Nullability is mixed: non-nullable int and decimal members read 0 on a new instance,
 * indistinguishable from a stored 0, while int?, decimal? and bool? members read null. Members
 * sharing a prefix are not always declared together.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// The beam criteria (hari kijun) of a property: IBARI_ for ordinary beams (G, B), KBARI_ for foundation beams (FG, FB).
    /// </summary>
    public class UdtHariKijun : KUserDataTypeBase
    {
        /// <summary>
        /// CALC_KIJUN_CD is a string, so when unset it reads null rather than an empty string.
        /// </summary>
        public string CALC_KIJUN_CD { get; set; }

        /// <summary>
        /// Each of the six ST sets (IBARI_ and KBARI_, each by GAI, CHUO and NAI) has a string
        /// KEISHIKI_KBN followed by int? KEI, HON, PITCH and YOSETSU_KASHO, so every value in them
        /// can be null. Their TGT quartets are declared separately at the end of the class and are
        /// non-nullable.
        /// </summary>
        public string IBARI_GAI_ST_KEISHIKI_KBN { get; set; }

        public int? IBARI_GAI_ST_KEI { get; set; }

        public int? IBARI_GAI_ST_HON { get; set; }

        public int? IBARI_GAI_ST_PITCH { get; set; }

        public int? IBARI_GAI_ST_YOSETSU_KASHO { get; set; }

        public string IBARI_CHUO_ST_KEISHIKI_KBN { get; set; }

        public int? IBARI_CHUO_ST_KEI { get; set; }

        public int? IBARI_CHUO_ST_HON { get; set; }

        public int? IBARI_CHUO_ST_PITCH { get; set; }

        public int? IBARI_CHUO_ST_YOSETSU_KASHO { get; set; }

        public string IBARI_NAI_ST_KEISHIKI_KBN { get; set; }

        public int? IBARI_NAI_ST_KEI { get; set; }

        public int? IBARI_NAI_ST_HON { get; set; }

        public int? IBARI_NAI_ST_PITCH { get; set; }

        public int? IBARI_NAI_ST_YOSETSU_KASHO { get; set; }

        public string KBARI_GAI_ST_KEISHIKI_KBN { get; set; }

        public int? KBARI_GAI_ST_KEI { get; set; }

        public int? KBARI_GAI_ST_HON { get; set; }

        public int? KBARI_GAI_ST_PITCH { get; set; }

        public int? KBARI_GAI_ST_YOSETSU_KASHO { get; set; }

        public string KBARI_CHUO_ST_KEISHIKI_KBN { get; set; }

        public int? KBARI_CHUO_ST_KEI { get; set; }

        public int? KBARI_CHUO_ST_HON { get; set; }

        public int? KBARI_CHUO_ST_PITCH { get; set; }

        public int? KBARI_CHUO_ST_YOSETSU_KASHO { get; set; }

        public string KBARI_NAI_ST_KEISHIKI_KBN { get; set; }

        public int? KBARI_NAI_ST_KEI { get; set; }

        public int? KBARI_NAI_ST_HON { get; set; }

        public int? KBARI_NAI_ST_PITCH { get; set; }

        public int? KBARI_NAI_ST_YOSETSU_KASHO { get; set; }

        /// <summary>
        /// The HABADOME_ and NIDANUKE_ members come as KEI/PITCH int? pairs for both IBARI_ and
        /// KBARI_.
        /// </summary>
        public int? IBARI_HABADOME_KEI { get; set; }

        public int? IBARI_HABADOME_PITCH { get; set; }

        public int? IBARI_NIDANUKE_KEI { get; set; }

        public int? IBARI_NIDANUKE_PITCH { get; set; }

        public int? KBARI_HABADOME_KEI { get; set; }

        public int? KBARI_HABADOME_PITCH { get; set; }

        public int? KBARI_NIDANUKE_KEI { get; set; }

        public int? KBARI_NIDANUKE_PITCH { get; set; }

        /// <summary>
        /// B_HANCHI_TEI_LEN is an int? paired with the string B_HANCHI_TEI_LEN_SHIKI. FB_ and FG_
        /// keep the same int? type, but G_HANCHI_TEI_LEN is a non-nullable int, so a new instance
        /// reports null for B_ yet 0 for G_.
        /// </summary>
        public int? B_HANCHI_TEI_LEN { get; set; }

        public string B_HANCHI_TEI_LEN_SHIKI { get; set; }

        /// <summary>
        /// Six int? END_KEISU members follow, a _1/_2 pair for each of B_RBARI_CHUO_SHITA,
        /// B_RBARI_GAI_SHITA and B_RBARI_NAI_SHITA. B_TBARI_ has two such pairs, CHUO_SHITA and
        /// TAN_SHITA, declared further on.
        /// </summary>
        public int? B_RBARI_CHUO_SHITA_END_KEISU_1 { get; set; }

        public int? B_RBARI_CHUO_SHITA_END_KEISU_2 { get; set; }

        public int? B_RBARI_GAI_SHITA_END_KEISU_1 { get; set; }

        public int? B_RBARI_GAI_SHITA_END_KEISU_2 { get; set; }

        public int? B_RBARI_NAI_SHITA_END_KEISU_1 { get; set; }

        public int? B_RBARI_NAI_SHITA_END_KEISU_2 { get; set; }

        /// <summary>
        /// The YOT members come as KBAI (int), LEN (decimal) and TYPE (int) triples for DB and RB
        /// at 1DAN and 2DAN, with no KIGO. All are non-nullable, so an untouched instance reads
        /// KBAI 0, LEN 0m and TYPE 0.
        /// </summary>
        public int B_SHITA_1DAN_YOT_DB_KBAI { get; set; }

        public decimal B_SHITA_1DAN_YOT_DB_LEN { get; set; }

        public int B_SHITA_1DAN_YOT_DB_TYPE { get; set; }

        public int B_SHITA_1DAN_YOT_RB_KBAI { get; set; }

        public decimal B_SHITA_1DAN_YOT_RB_LEN { get; set; }

        public int B_SHITA_1DAN_YOT_RB_TYPE { get; set; }

        public int B_SHITA_2DAN_YOT_DB_KBAI { get; set; }

        public decimal B_SHITA_2DAN_YOT_DB_LEN { get; set; }

        public int B_SHITA_2DAN_YOT_DB_TYPE { get; set; }

        public int B_SHITA_2DAN_YOT_RB_KBAI { get; set; }

        public decimal B_SHITA_2DAN_YOT_RB_LEN { get; set; }

        public int B_SHITA_2DAN_YOT_RB_TYPE { get; set; }

        /// <summary>
        /// CENTER_YOT and TGT members use the full KBAI/KIGO/LEN/TYPE quartet. Here KIGO is an int,
        /// unlike the string KIGO of the row classes, and only LEN can hold a fraction such as 1.5.
        /// </summary>
        public int B_SHITA_CENTER_YOT_KBAI { get; set; }

        public int B_SHITA_CENTER_YOT_KIGO { get; set; }

        public decimal B_SHITA_CENTER_YOT_LEN { get; set; }

        public int B_SHITA_CENTER_YOT_TYPE { get; set; }

        /// <summary>
        /// B_SHITA_END_TEKIYO_TYPE stands alone as a non-nullable int with no KBAI, KIGO or LEN
        /// partners; no G_, FB_ or FG_ member has this name.
        /// </summary>
        public int B_SHITA_END_TEKIYO_TYPE { get; set; }

        public int B_SHITA_TGT_KBAI { get; set; }

        public int B_SHITA_TGT_KIGO { get; set; }

        public decimal B_SHITA_TGT_LEN { get; set; }

        public int B_SHITA_TGT_TYPE { get; set; }

        /// <summary>
        /// The SHU_ and SUI_ TEI quartets, each for SHITA and UWA, give four non-nullable
        /// KBAI/KIGO/LEN/TYPE sets per prefix. B_ and G_ declare theirs inside their own blocks,
        /// FB_ right after FB_HANCHI_, and FG_ only after the YKHOKYO_ members.
        /// </summary>
        public int B_SHU_SHITA_TEI_KBAI { get; set; }

        public int B_SHU_SHITA_TEI_KIGO { get; set; }

        public decimal B_SHU_SHITA_TEI_LEN { get; set; }

        public int B_SHU_SHITA_TEI_TYPE { get; set; }

        public int B_SHU_UWA_TEI_KBAI { get; set; }

        public int B_SHU_UWA_TEI_KIGO { get; set; }

        public decimal B_SHU_UWA_TEI_LEN { get; set; }

        public int B_SHU_UWA_TEI_TYPE { get; set; }

        public int B_SUI_SHITA_TEI_KBAI { get; set; }

        public int B_SUI_SHITA_TEI_KIGO { get; set; }

        public decimal B_SUI_SHITA_TEI_LEN { get; set; }

        public int B_SUI_SHITA_TEI_TYPE { get; set; }

        public int B_SUI_UWA_TEI_KBAI { get; set; }

        public int B_SUI_UWA_TEI_KIGO { get; set; }

        public decimal B_SUI_UWA_TEI_LEN { get; set; }

        public int B_SUI_UWA_TEI_TYPE { get; set; }

        /// <summary>
        /// The B_TBARI_ END_KEISU members are int?, in contrast with the decimal? B_TGT_KEISU_1 to
        /// _5 that follow.
        /// </summary>
        public int? B_TBARI_CHUO_SHITA_END_KEISU_1 { get; set; }

        public int? B_TBARI_CHUO_SHITA_END_KEISU_2 { get; set; }

        public int? B_TBARI_TAN_SHITA_END_KEISU_1 { get; set; }

        public int? B_TBARI_TAN_SHITA_END_KEISU_2 { get; set; }

        /// <summary>
        /// B_TGT_HARICHO_KBN is a string followed by five decimal? KEISU values, a shape that FB_,
        /// FG_ and G_ repeat. These can hold fractions and be null, unlike the int? KEISU members
        /// of the KATA_ and SPIRAL_ groups.
        /// </summary>
        public string B_TGT_HARICHO_KBN { get; set; }

        public decimal? B_TGT_KEISU_1 { get; set; }

        public decimal? B_TGT_KEISU_2 { get; set; }

        public decimal? B_TGT_KEISU_3 { get; set; }

        public decimal? B_TGT_KEISU_4 { get; set; }

        public decimal? B_TGT_KEISU_5 { get; set; }

        /// <summary>
        /// The B_UWA_ block mirrors B_SHITA_ member for member, with the same non-nullable types,
        /// except that it has no END_TEKIYO_TYPE.
        /// </summary>
        public int B_UWA_1DAN_YOT_DB_KBAI { get; set; }

        public decimal B_UWA_1DAN_YOT_DB_LEN { get; set; }

        public int B_UWA_1DAN_YOT_DB_TYPE { get; set; }

        public int B_UWA_1DAN_YOT_RB_KBAI { get; set; }

        public decimal B_UWA_1DAN_YOT_RB_LEN { get; set; }

        public int B_UWA_1DAN_YOT_RB_TYPE { get; set; }

        public int B_UWA_2DAN_YOT_DB_KBAI { get; set; }

        public decimal B_UWA_2DAN_YOT_DB_LEN { get; set; }

        public int B_UWA_2DAN_YOT_DB_TYPE { get; set; }

        public int B_UWA_2DAN_YOT_RB_KBAI { get; set; }

        public decimal B_UWA_2DAN_YOT_RB_LEN { get; set; }

        public int B_UWA_2DAN_YOT_RB_TYPE { get; set; }

        public int B_UWA_CENTER_YOT_KBAI { get; set; }

        public int B_UWA_CENTER_YOT_KIGO { get; set; }

        public decimal B_UWA_CENTER_YOT_LEN { get; set; }

        public int B_UWA_CENTER_YOT_TYPE { get; set; }

        public int B_UWA_TGT_KBAI { get; set; }

        public int B_UWA_TGT_KIGO { get; set; }

        public decimal B_UWA_TGT_LEN { get; set; }

        public int B_UWA_TGT_TYPE { get; set; }

        /// <summary>
        /// FB_HANCHI_TEI_LEN is int? with its _SHIKI string. The FB_ SHU/SUI TEI quartets follow
        /// right after, while FB_'s YOT, CENTER and TGT members are declared much later, after
        /// YKHOKYO_.
        /// </summary>
        public int? FB_HANCHI_TEI_LEN { get; set; }

        public string FB_HANCHI_TEI_LEN_SHIKI { get; set; }

        public int FB_SHU_SHITA_TEI_KBAI { get; set; }

        public int FB_SHU_SHITA_TEI_KIGO { get; set; }

        public decimal FB_SHU_SHITA_TEI_LEN { get; set; }

        public int FB_SHU_SHITA_TEI_TYPE { get; set; }

        public int FB_SHU_UWA_TEI_KBAI { get; set; }

        public int FB_SHU_UWA_TEI_KIGO { get; set; }

        public decimal FB_SHU_UWA_TEI_LEN { get; set; }

        public int FB_SHU_UWA_TEI_TYPE { get; set; }

        public int FB_SUI_SHITA_TEI_KBAI { get; set; }

        public int FB_SUI_SHITA_TEI_KIGO { get; set; }

        public decimal FB_SUI_SHITA_TEI_LEN { get; set; }

        public int FB_SUI_SHITA_TEI_TYPE { get; set; }

        public int FB_SUI_UWA_TEI_KBAI { get; set; }

        public int FB_SUI_UWA_TEI_KIGO { get; set; }

        public decimal FB_SUI_UWA_TEI_LEN { get; set; }

        public int FB_SUI_UWA_TEI_TYPE { get; set; }

        public string FB_TGT_HARICHO_KBN { get; set; }

        public decimal? FB_TGT_KEISU_1 { get; set; }

        public decimal? FB_TGT_KEISU_2 { get; set; }

        public decimal? FB_TGT_KEISU_3 { get; set; }

        public decimal? FB_TGT_KEISU_4 { get; set; }

        public decimal? FB_TGT_KEISU_5 { get; set; }

        /// <summary>
        /// FG_ declares only its HANCHI and TGT_HARICHO members here; its YOT, CENTER, TGT and
        /// SHU/SUI TEI members follow the FB_ block near the end.
        /// </summary>
        public int? FG_HANCHI_TEI_LEN { get; set; }

        public string FG_HANCHI_TEI_LEN_SHIKI { get; set; }

        public string FG_TGT_HARICHO_KBN { get; set; }

        public decimal? FG_TGT_KEISU_1 { get; set; }

        public decimal? FG_TGT_KEISU_2 { get; set; }

        public decimal? FG_TGT_KEISU_3 { get; set; }

        public decimal? FG_TGT_KEISU_4 { get; set; }

        public decimal? FG_TGT_KEISU_5 { get; set; }

        /// <summary>
        /// G_HANCHI_TEI_LEN is a non-nullable int, so it reads 0 when never set, while the B_, FB_
        /// and FG_ HANCHI_TEI_LEN members are int? and read null. Code reading this member cannot
        /// use null to detect an absent value.
        /// </summary>
        public int G_HANCHI_TEI_LEN { get; set; }

        public string G_HANCHI_TEI_LEN_SHIKI { get; set; }

        /// <summary>
        /// G_SHITA_ repeats the B_SHITA_ triples and quartets with the same non-nullable types,
        /// minus END_TEKIYO_TYPE.
        /// </summary>
        public int G_SHITA_1DAN_YOT_DB_KBAI { get; set; }

        public decimal G_SHITA_1DAN_YOT_DB_LEN { get; set; }

        public int G_SHITA_1DAN_YOT_DB_TYPE { get; set; }

        public int G_SHITA_1DAN_YOT_RB_KBAI { get; set; }

        public decimal G_SHITA_1DAN_YOT_RB_LEN { get; set; }

        public int G_SHITA_1DAN_YOT_RB_TYPE { get; set; }

        public int G_SHITA_2DAN_YOT_DB_KBAI { get; set; }

        public decimal G_SHITA_2DAN_YOT_DB_LEN { get; set; }

        public int G_SHITA_2DAN_YOT_DB_TYPE { get; set; }

        public int G_SHITA_2DAN_YOT_RB_KBAI { get; set; }

        public decimal G_SHITA_2DAN_YOT_RB_LEN { get; set; }

        public int G_SHITA_2DAN_YOT_RB_TYPE { get; set; }

        public int G_SHITA_CENTER_YOT_KBAI { get; set; }

        public int G_SHITA_CENTER_YOT_KIGO { get; set; }

        public decimal G_SHITA_CENTER_YOT_LEN { get; set; }

        public int G_SHITA_CENTER_YOT_TYPE { get; set; }

        public int G_SHITA_TGT_KBAI { get; set; }

        public int G_SHITA_TGT_KIGO { get; set; }

        public decimal G_SHITA_TGT_LEN { get; set; }

        public int G_SHITA_TGT_TYPE { get; set; }

        /// <summary>
        /// The G_ SHU/SUI TEI quartets sit between G_SHITA_ and G_TGT_HARICHO_KBN, so all G_
        /// members form one unbroken run.
        /// </summary>
        public int G_SHU_SHITA_TEI_KBAI { get; set; }

        public int G_SHU_SHITA_TEI_KIGO { get; set; }

        public decimal G_SHU_SHITA_TEI_LEN { get; set; }

        public int G_SHU_SHITA_TEI_TYPE { get; set; }

        public int G_SHU_UWA_TEI_KBAI { get; set; }

        public int G_SHU_UWA_TEI_KIGO { get; set; }

        public decimal G_SHU_UWA_TEI_LEN { get; set; }

        public int G_SHU_UWA_TEI_TYPE { get; set; }

        public int G_SUI_SHITA_TEI_KBAI { get; set; }

        public int G_SUI_SHITA_TEI_KIGO { get; set; }

        public decimal G_SUI_SHITA_TEI_LEN { get; set; }

        public int G_SUI_SHITA_TEI_TYPE { get; set; }

        public int G_SUI_UWA_TEI_KBAI { get; set; }

        public int G_SUI_UWA_TEI_KIGO { get; set; }

        public decimal G_SUI_UWA_TEI_LEN { get; set; }

        public int G_SUI_UWA_TEI_TYPE { get; set; }

        public string G_TGT_HARICHO_KBN { get; set; }

        public decimal? G_TGT_KEISU_1 { get; set; }

        public decimal? G_TGT_KEISU_2 { get; set; }

        public decimal? G_TGT_KEISU_3 { get; set; }

        public decimal? G_TGT_KEISU_4 { get; set; }

        public decimal? G_TGT_KEISU_5 { get; set; }

        /// <summary>
        /// G_UWA_ mirrors G_SHITA_ in names, order and types.
        /// </summary>
        public int G_UWA_1DAN_YOT_DB_KBAI { get; set; }

        public decimal G_UWA_1DAN_YOT_DB_LEN { get; set; }

        public int G_UWA_1DAN_YOT_DB_TYPE { get; set; }

        public int G_UWA_1DAN_YOT_RB_KBAI { get; set; }

        public decimal G_UWA_1DAN_YOT_RB_LEN { get; set; }

        public int G_UWA_1DAN_YOT_RB_TYPE { get; set; }

        public int G_UWA_2DAN_YOT_DB_KBAI { get; set; }

        public decimal G_UWA_2DAN_YOT_DB_LEN { get; set; }

        public int G_UWA_2DAN_YOT_DB_TYPE { get; set; }

        public int G_UWA_2DAN_YOT_RB_KBAI { get; set; }

        public decimal G_UWA_2DAN_YOT_RB_LEN { get; set; }

        public int G_UWA_2DAN_YOT_RB_TYPE { get; set; }

        public int G_UWA_CENTER_YOT_KBAI { get; set; }

        public int G_UWA_CENTER_YOT_KIGO { get; set; }

        public decimal G_UWA_CENTER_YOT_LEN { get; set; }

        public int G_UWA_CENTER_YOT_TYPE { get; set; }

        public int G_UWA_TGT_KBAI { get; set; }

        public int G_UWA_TGT_KIGO { get; set; }

        public decimal G_UWA_TGT_LEN { get; set; }

        public int G_UWA_TGT_TYPE { get; set; }

        /// <summary>
        /// HANCHI_TYPE_KBN is a single unprefixed string, unlike the per-prefix HANCHI_TEI_LEN
        /// members.
        /// </summary>
        public string HANCHI_TYPE_KBN { get; set; }

        /// <summary>
        /// HARA_RBARI_TGT_KASHO_KEISOKU_TYPE and the five HASHIRA_HABA_ TYPE members that follow
        /// are non-nullable ints, each reading 0 until set.
        /// </summary>
        public int HARA_RBARI_TGT_KASHO_KEISOKU_TYPE { get; set; }

        public int HASHIRA_HABA_FG_SOKOSA_TYPE { get; set; }

        public int HASHIRA_HABA_FG_TYPE { get; set; }

        public int HASHIRA_HABA_G_KAIBAI_HIROI_TYPE { get; set; }

        public int HASHIRA_HABA_SAIJO_G_RENTAN_TYPE { get; set; }

        public int HASHIRA_HABA_SAIJO_G_TYPE { get; set; }

        /// <summary>
        /// IBARI_HARA_ mixes nullability: HARI_SEI, HON and KEI are non-nullable ints, the TEI
        /// quartet is all nullable, and the TGT quartet is non-nullable again. KBARI_HARA_ repeats
        /// this exact pattern.
        /// </summary>
        public int IBARI_HARA_HARI_SEI { get; set; }

        public int IBARI_HARA_HON { get; set; }

        public int IBARI_HARA_KEI { get; set; }

        public int? IBARI_HARA_TEI_KBAI { get; set; }

        public int? IBARI_HARA_TEI_KIGO { get; set; }

        public decimal? IBARI_HARA_TEI_LEN { get; set; }

        public int? IBARI_HARA_TEI_TYPE { get; set; }

        public int IBARI_HARA_TGT_KBAI { get; set; }

        public int IBARI_HARA_TGT_KIGO { get; set; }

        public decimal IBARI_HARA_TGT_LEN { get; set; }

        public int IBARI_HARA_TGT_TYPE { get; set; }

        /// <summary>
        /// Each IPAN_ PLATE_TEI set holds KBAI, eleven KEISU values, KIGO, LEN and TYPE, all
        /// nullable, with LEN as decimal? and the rest int?. The KEISU members are declared in text
        /// order (1, 10, 11, then 2 to 9), so position in the class does not match the number.
        /// </summary>
        public int? IPAN_SHU_SHITA_PLATE_TEI_KBAI { get; set; }

        public int? IPAN_SHU_SHITA_PLATE_TEI_KEISU_1 { get; set; }

        public int? IPAN_SHU_SHITA_PLATE_TEI_KEISU_10 { get; set; }

        public int? IPAN_SHU_SHITA_PLATE_TEI_KEISU_11 { get; set; }

        public int? IPAN_SHU_SHITA_PLATE_TEI_KEISU_2 { get; set; }

        public int? IPAN_SHU_SHITA_PLATE_TEI_KEISU_3 { get; set; }

        public int? IPAN_SHU_SHITA_PLATE_TEI_KEISU_4 { get; set; }

        public int? IPAN_SHU_SHITA_PLATE_TEI_KEISU_5 { get; set; }

        public int? IPAN_SHU_SHITA_PLATE_TEI_KEISU_6 { get; set; }

        public int? IPAN_SHU_SHITA_PLATE_TEI_KEISU_7 { get; set; }

        public int? IPAN_SHU_SHITA_PLATE_TEI_KEISU_8 { get; set; }

        public int? IPAN_SHU_SHITA_PLATE_TEI_KEISU_9 { get; set; }

        public int? IPAN_SHU_SHITA_PLATE_TEI_KIGO { get; set; }

        public decimal? IPAN_SHU_SHITA_PLATE_TEI_LEN { get; set; }

        public int? IPAN_SHU_SHITA_PLATE_TEI_TYPE { get; set; }

        /// <summary>
        /// IPAN_SHU_UWA_ repeats the same fifteen-member shape, and the SUI_SHITA_ and SUI_UWA_
        /// sets follow it in the same way.
        /// </summary>
        public int? IPAN_SHU_UWA_PLATE_TEI_KBAI { get; set; }

        public int? IPAN_SHU_UWA_PLATE_TEI_KEISU_1 { get; set; }

        public int? IPAN_SHU_UWA_PLATE_TEI_KEISU_10 { get; set; }

        public int? IPAN_SHU_UWA_PLATE_TEI_KEISU_11 { get; set; }

        public int? IPAN_SHU_UWA_PLATE_TEI_KEISU_2 { get; set; }

        public int? IPAN_SHU_UWA_PLATE_TEI_KEISU_3 { get; set; }

        public int? IPAN_SHU_UWA_PLATE_TEI_KEISU_4 { get; set; }

        public int? IPAN_SHU_UWA_PLATE_TEI_KEISU_5 { get; set; }

        public int? IPAN_SHU_UWA_PLATE_TEI_KEISU_6 { get; set; }

        public int? IPAN_SHU_UWA_PLATE_TEI_KEISU_7 { get; set; }

        public int? IPAN_SHU_UWA_PLATE_TEI_KEISU_8 { get; set; }

        public int? IPAN_SHU_UWA_PLATE_TEI_KEISU_9 { get; set; }

        public int? IPAN_SHU_UWA_PLATE_TEI_KIGO { get; set; }

        public decimal? IPAN_SHU_UWA_PLATE_TEI_LEN { get; set; }

        public int? IPAN_SHU_UWA_PLATE_TEI_TYPE { get; set; }

        public int? IPAN_SUI_SHITA_PLATE_TEI_KBAI { get; set; }

        public int? IPAN_SUI_SHITA_PLATE_TEI_KEISU_1 { get; set; }

        public int? IPAN_SUI_SHITA_PLATE_TEI_KEISU_10 { get; set; }

        public int? IPAN_SUI_SHITA_PLATE_TEI_KEISU_11 { get; set; }

        public int? IPAN_SUI_SHITA_PLATE_TEI_KEISU_2 { get; set; }

        public int? IPAN_SUI_SHITA_PLATE_TEI_KEISU_3 { get; set; }

        public int? IPAN_SUI_SHITA_PLATE_TEI_KEISU_4 { get; set; }

        public int? IPAN_SUI_SHITA_PLATE_TEI_KEISU_5 { get; set; }

        public int? IPAN_SUI_SHITA_PLATE_TEI_KEISU_6 { get; set; }

        public int? IPAN_SUI_SHITA_PLATE_TEI_KEISU_7 { get; set; }

        public int? IPAN_SUI_SHITA_PLATE_TEI_KEISU_8 { get; set; }

        public int? IPAN_SUI_SHITA_PLATE_TEI_KEISU_9 { get; set; }

        public int? IPAN_SUI_SHITA_PLATE_TEI_KIGO { get; set; }

        public decimal? IPAN_SUI_SHITA_PLATE_TEI_LEN { get; set; }

        public int? IPAN_SUI_SHITA_PLATE_TEI_TYPE { get; set; }

        public int? IPAN_SUI_UWA_PLATE_TEI_KBAI { get; set; }

        public int? IPAN_SUI_UWA_PLATE_TEI_KEISU_1 { get; set; }

        public int? IPAN_SUI_UWA_PLATE_TEI_KEISU_10 { get; set; }

        public int? IPAN_SUI_UWA_PLATE_TEI_KEISU_11 { get; set; }

        public int? IPAN_SUI_UWA_PLATE_TEI_KEISU_2 { get; set; }

        public int? IPAN_SUI_UWA_PLATE_TEI_KEISU_3 { get; set; }

        public int? IPAN_SUI_UWA_PLATE_TEI_KEISU_4 { get; set; }

        public int? IPAN_SUI_UWA_PLATE_TEI_KEISU_5 { get; set; }

        public int? IPAN_SUI_UWA_PLATE_TEI_KEISU_6 { get; set; }

        public int? IPAN_SUI_UWA_PLATE_TEI_KEISU_7 { get; set; }

        public int? IPAN_SUI_UWA_PLATE_TEI_KEISU_8 { get; set; }

        public int? IPAN_SUI_UWA_PLATE_TEI_KEISU_9 { get; set; }

        public int? IPAN_SUI_UWA_PLATE_TEI_KIGO { get; set; }

        public decimal? IPAN_SUI_UWA_PLATE_TEI_LEN { get; set; }

        public int? IPAN_SUI_UWA_PLATE_TEI_TYPE { get; set; }

        /// <summary>
        /// The KATA_ TOP_LEN KEISU members are int? pairs, _1 and _2, for each of B_, FB_, FG_ and
        /// G_ at SHITA and UWA: sixteen in all.
        /// </summary>
        public int? KATA_B_SHITA_TOP_LEN_KEISU_1 { get; set; }

        public int? KATA_B_SHITA_TOP_LEN_KEISU_2 { get; set; }

        public int? KATA_B_UWA_TOP_LEN_KEISU_1 { get; set; }

        public int? KATA_B_UWA_TOP_LEN_KEISU_2 { get; set; }

        public int? KATA_FB_SHITA_TOP_LEN_KEISU_1 { get; set; }

        public int? KATA_FB_SHITA_TOP_LEN_KEISU_2 { get; set; }

        public int? KATA_FB_UWA_TOP_LEN_KEISU_1 { get; set; }

        public int? KATA_FB_UWA_TOP_LEN_KEISU_2 { get; set; }

        public int? KATA_FG_SHITA_TOP_LEN_KEISU_1 { get; set; }

        public int? KATA_FG_SHITA_TOP_LEN_KEISU_2 { get; set; }

        public int? KATA_FG_UWA_TOP_LEN_KEISU_1 { get; set; }

        public int? KATA_FG_UWA_TOP_LEN_KEISU_2 { get; set; }

        public int? KATA_G_SHITA_TOP_LEN_KEISU_1 { get; set; }

        public int? KATA_G_SHITA_TOP_LEN_KEISU_2 { get; set; }

        public int? KATA_G_UWA_TOP_LEN_KEISU_1 { get; set; }

        public int? KATA_G_UWA_TOP_LEN_KEISU_2 { get; set; }

        /// <summary>
        /// KATA_HARI_SHITA_TEI and KATA_HARI_UWA_TEI are non-nullable KBAI/KIGO/LEN/TYPE quartets,
        /// unlike the nullable KEISU pairs just above.
        /// </summary>
        public int KATA_HARI_SHITA_TEI_KBAI { get; set; }

        public int KATA_HARI_SHITA_TEI_KIGO { get; set; }

        public decimal KATA_HARI_SHITA_TEI_LEN { get; set; }

        public int KATA_HARI_SHITA_TEI_TYPE { get; set; }

        public int KATA_HARI_UWA_TEI_KBAI { get; set; }

        public int KATA_HARI_UWA_TEI_KIGO { get; set; }

        public decimal KATA_HARI_UWA_TEI_LEN { get; set; }

        public int KATA_HARI_UWA_TEI_TYPE { get; set; }

        public int KBARI_HARA_HARI_SEI { get; set; }

        public int KBARI_HARA_HON { get; set; }

        public int KBARI_HARA_KEI { get; set; }

        public int? KBARI_HARA_TEI_KBAI { get; set; }

        public int? KBARI_HARA_TEI_KIGO { get; set; }

        public decimal? KBARI_HARA_TEI_LEN { get; set; }

        public int? KBARI_HARA_TEI_TYPE { get; set; }

        public int KBARI_HARA_TGT_KBAI { get; set; }

        public int KBARI_HARA_TGT_KIGO { get; set; }

        public decimal KBARI_HARA_TGT_LEN { get; set; }

        public int KBARI_HARA_TGT_TYPE { get; set; }

        /// <summary>
        /// NIDANUKE_HON is int? and has no IBARI_ or KBARI_ prefix, unlike the NIDANUKE_KEI and
        /// NIDANUKE_PITCH members declared near the top.
        /// </summary>
        public int? NIDANUKE_HON { get; set; }

        /// <summary>
        /// The four SAIJO_ PLATE_TEI sets copy the IPAN_ layout exactly: fifteen nullable members
        /// each, with the same 1, 10, 11, 2-to-9 KEISU order.
        /// </summary>
        public int? SAIJO_SHU_SHITA_PLATE_TEI_KBAI { get; set; }

        public int? SAIJO_SHU_SHITA_PLATE_TEI_KEISU_1 { get; set; }

        public int? SAIJO_SHU_SHITA_PLATE_TEI_KEISU_10 { get; set; }

        public int? SAIJO_SHU_SHITA_PLATE_TEI_KEISU_11 { get; set; }

        public int? SAIJO_SHU_SHITA_PLATE_TEI_KEISU_2 { get; set; }

        public int? SAIJO_SHU_SHITA_PLATE_TEI_KEISU_3 { get; set; }

        public int? SAIJO_SHU_SHITA_PLATE_TEI_KEISU_4 { get; set; }

        public int? SAIJO_SHU_SHITA_PLATE_TEI_KEISU_5 { get; set; }

        public int? SAIJO_SHU_SHITA_PLATE_TEI_KEISU_6 { get; set; }

        public int? SAIJO_SHU_SHITA_PLATE_TEI_KEISU_7 { get; set; }

        public int? SAIJO_SHU_SHITA_PLATE_TEI_KEISU_8 { get; set; }

        public int? SAIJO_SHU_SHITA_PLATE_TEI_KEISU_9 { get; set; }

        public int? SAIJO_SHU_SHITA_PLATE_TEI_KIGO { get; set; }

        public decimal? SAIJO_SHU_SHITA_PLATE_TEI_LEN { get; set; }

        public int? SAIJO_SHU_SHITA_PLATE_TEI_TYPE { get; set; }

        public int? SAIJO_SHU_UWA_PLATE_TEI_KBAI { get; set; }

        public int? SAIJO_SHU_UWA_PLATE_TEI_KEISU_1 { get; set; }

        public int? SAIJO_SHU_UWA_PLATE_TEI_KEISU_10 { get; set; }

        public int? SAIJO_SHU_UWA_PLATE_TEI_KEISU_11 { get; set; }

        public int? SAIJO_SHU_UWA_PLATE_TEI_KEISU_2 { get; set; }

        public int? SAIJO_SHU_UWA_PLATE_TEI_KEISU_3 { get; set; }

        public int? SAIJO_SHU_UWA_PLATE_TEI_KEISU_4 { get; set; }

        public int? SAIJO_SHU_UWA_PLATE_TEI_KEISU_5 { get; set; }

        public int? SAIJO_SHU_UWA_PLATE_TEI_KEISU_6 { get; set; }

        public int? SAIJO_SHU_UWA_PLATE_TEI_KEISU_7 { get; set; }

        public int? SAIJO_SHU_UWA_PLATE_TEI_KEISU_8 { get; set; }

        public int? SAIJO_SHU_UWA_PLATE_TEI_KEISU_9 { get; set; }

        public int? SAIJO_SHU_UWA_PLATE_TEI_KIGO { get; set; }

        public decimal? SAIJO_SHU_UWA_PLATE_TEI_LEN { get; set; }

        public int? SAIJO_SHU_UWA_PLATE_TEI_TYPE { get; set; }

        public int? SAIJO_SUI_SHITA_PLATE_TEI_KBAI { get; set; }

        public int? SAIJO_SUI_SHITA_PLATE_TEI_KEISU_1 { get; set; }

        public int? SAIJO_SUI_SHITA_PLATE_TEI_KEISU_10 { get; set; }

        public int? SAIJO_SUI_SHITA_PLATE_TEI_KEISU_11 { get; set; }

        public int? SAIJO_SUI_SHITA_PLATE_TEI_KEISU_2 { get; set; }

        public int? SAIJO_SUI_SHITA_PLATE_TEI_KEISU_3 { get; set; }

        public int? SAIJO_SUI_SHITA_PLATE_TEI_KEISU_4 { get; set; }

        public int? SAIJO_SUI_SHITA_PLATE_TEI_KEISU_5 { get; set; }

        public int? SAIJO_SUI_SHITA_PLATE_TEI_KEISU_6 { get; set; }

        public int? SAIJO_SUI_SHITA_PLATE_TEI_KEISU_7 { get; set; }

        public int? SAIJO_SUI_SHITA_PLATE_TEI_KEISU_8 { get; set; }

        public int? SAIJO_SUI_SHITA_PLATE_TEI_KEISU_9 { get; set; }

        public int? SAIJO_SUI_SHITA_PLATE_TEI_KIGO { get; set; }

        public decimal? SAIJO_SUI_SHITA_PLATE_TEI_LEN { get; set; }

        public int? SAIJO_SUI_SHITA_PLATE_TEI_TYPE { get; set; }

        public int? SAIJO_SUI_UWA_PLATE_TEI_KBAI { get; set; }

        public int? SAIJO_SUI_UWA_PLATE_TEI_KEISU_1 { get; set; }

        public int? SAIJO_SUI_UWA_PLATE_TEI_KEISU_10 { get; set; }

        public int? SAIJO_SUI_UWA_PLATE_TEI_KEISU_11 { get; set; }

        public int? SAIJO_SUI_UWA_PLATE_TEI_KEISU_2 { get; set; }

        public int? SAIJO_SUI_UWA_PLATE_TEI_KEISU_3 { get; set; }

        public int? SAIJO_SUI_UWA_PLATE_TEI_KEISU_4 { get; set; }

        public int? SAIJO_SUI_UWA_PLATE_TEI_KEISU_5 { get; set; }

        public int? SAIJO_SUI_UWA_PLATE_TEI_KEISU_6 { get; set; }

        public int? SAIJO_SUI_UWA_PLATE_TEI_KEISU_7 { get; set; }

        public int? SAIJO_SUI_UWA_PLATE_TEI_KEISU_8 { get; set; }

        public int? SAIJO_SUI_UWA_PLATE_TEI_KEISU_9 { get; set; }

        public int? SAIJO_SUI_UWA_PLATE_TEI_KIGO { get; set; }

        public decimal? SAIJO_SUI_UWA_PLATE_TEI_LEN { get; set; }

        public int? SAIJO_SUI_UWA_PLATE_TEI_TYPE { get; set; }

        /// <summary>
        /// SAIJO_UWA_TEI_TYPE is a lone non-nullable int with no SAIJO_UWA_TEI_KBAI, KIGO or LEN
        /// partner, and it is separate from the nullable SAIJO_ PLATE_TEI_TYPE members.
        /// </summary>
        public int SAIJO_UWA_TEI_TYPE { get; set; }

        /// <summary>
        /// SPIRAL_TGT_KEISU_1 to _3 are int?, while SPIRAL_TGT_TYPE is a non-nullable int, so a new
        /// instance has null KEISU values but a TYPE of 0.
        /// </summary>
        public int? SPIRAL_TGT_KEISU_1 { get; set; }

        public int? SPIRAL_TGT_KEISU_2 { get; set; }

        public int? SPIRAL_TGT_KEISU_3 { get; set; }

        public int SPIRAL_TGT_TYPE { get; set; }

        /// <summary>
        /// ST_WARI_HANI and TSURI_TYPE are both int?, so TSURI_TYPE can be null, unlike the
        /// non-nullable TYPE members of the B_, G_, FB_ and FG_ groups.
        /// </summary>
        public int? ST_WARI_HANI { get; set; }

        public int? TSURI_TYPE { get; set; }

        /// <summary>
        /// TTHOKYO_1_ combines non-nullable decimal HANDAN_KIJUN_E and _S, int? HON, KEI, PITCH and
        /// TEI_LEN, a non-nullable int TGT_LEN, two _SHIKI strings and a ZAI_CD string. On a new
        /// instance both HANDAN_KIJUN members read 0 and TGT_LEN reads 0.
        /// </summary>
        public decimal TTHOKYO_1_HANDAN_KIJUN_E { get; set; }

        public decimal TTHOKYO_1_HANDAN_KIJUN_S { get; set; }

        public int? TTHOKYO_1_HON { get; set; }

        public int? TTHOKYO_1_KEI { get; set; }

        public int? TTHOKYO_1_PITCH { get; set; }

        public int? TTHOKYO_1_TEI_LEN { get; set; }

        public string TTHOKYO_1_TEI_LEN_SHIKI { get; set; }

        public int TTHOKYO_1_TGT_LEN { get; set; }

        public string TTHOKYO_1_TGT_LEN_SHIKI { get; set; }

        public string TTHOKYO_1_ZAI_CD { get; set; }

        /// <summary>
        /// TTHOKYO_2_ has the same shape as TTHOKYO_1_, except that it has no HON member and adds a
        /// bool? ST_FLG, which reads null, not false, until set.
        /// </summary>
        public decimal TTHOKYO_2_HANDAN_KIJUN_E { get; set; }

        public decimal TTHOKYO_2_HANDAN_KIJUN_S { get; set; }

        public int? TTHOKYO_2_KEI { get; set; }

        public int? TTHOKYO_2_PITCH { get; set; }

        public bool? TTHOKYO_2_ST_FLG { get; set; }

        public int? TTHOKYO_2_TEI_LEN { get; set; }

        public string TTHOKYO_2_TEI_LEN_SHIKI { get; set; }

        public int TTHOKYO_2_TGT_LEN { get; set; }

        public string TTHOKYO_2_TGT_LEN_SHIKI { get; set; }

        public string TTHOKYO_2_ZAI_CD { get; set; }

        /// <summary>
        /// YKHOKYO_ matches TTHOKYO_2_ member for member, including the bool? ST_FLG and the
        /// absence of HON.
        /// </summary>
        public decimal YKHOKYO_HANDAN_KIJUN_E { get; set; }

        public decimal YKHOKYO_HANDAN_KIJUN_S { get; set; }

        public int? YKHOKYO_KEI { get; set; }

        public int? YKHOKYO_PITCH { get; set; }

        public bool? YKHOKYO_ST_FLG { get; set; }

        public int? YKHOKYO_TEI_LEN { get; set; }

        public string YKHOKYO_TEI_LEN_SHIKI { get; set; }

        public int YKHOKYO_TGT_LEN { get; set; }

        public string YKHOKYO_TGT_LEN_SHIKI { get; set; }

        public string YKHOKYO_ZAI_CD { get; set; }

        /// <summary>
        /// The FB_ YOT, CENTER and TGT members start here, far from FB_'s HANCHI and SHU/SUI TEI
        /// members. They follow the B_ layout of non-nullable triples and quartets, without
        /// END_TEKIYO_TYPE.
        /// </summary>
        public int FB_SHITA_1DAN_YOT_DB_KBAI { get; set; }

        public decimal FB_SHITA_1DAN_YOT_DB_LEN { get; set; }

        public int FB_SHITA_1DAN_YOT_DB_TYPE { get; set; }

        public int FB_SHITA_1DAN_YOT_RB_KBAI { get; set; }

        public decimal FB_SHITA_1DAN_YOT_RB_LEN { get; set; }

        public int FB_SHITA_1DAN_YOT_RB_TYPE { get; set; }

        public int FB_SHITA_2DAN_YOT_DB_KBAI { get; set; }

        public decimal FB_SHITA_2DAN_YOT_DB_LEN { get; set; }

        public int FB_SHITA_2DAN_YOT_DB_TYPE { get; set; }

        public int FB_SHITA_2DAN_YOT_RB_KBAI { get; set; }

        public decimal FB_SHITA_2DAN_YOT_RB_LEN { get; set; }

        public int FB_SHITA_2DAN_YOT_RB_TYPE { get; set; }

        public int FB_SHITA_CENTER_YOT_KBAI { get; set; }

        public int FB_SHITA_CENTER_YOT_KIGO { get; set; }

        public decimal FB_SHITA_CENTER_YOT_LEN { get; set; }

        public int FB_SHITA_CENTER_YOT_TYPE { get; set; }

        public int FB_SHITA_TGT_KBAI { get; set; }

        public int FB_SHITA_TGT_KIGO { get; set; }

        public decimal FB_SHITA_TGT_LEN { get; set; }

        public int FB_SHITA_TGT_TYPE { get; set; }

        public int FB_UWA_1DAN_YOT_DB_KBAI { get; set; }

        public decimal FB_UWA_1DAN_YOT_DB_LEN { get; set; }

        public int FB_UWA_1DAN_YOT_DB_TYPE { get; set; }

        public int FB_UWA_1DAN_YOT_RB_KBAI { get; set; }

        public decimal FB_UWA_1DAN_YOT_RB_LEN { get; set; }

        public int FB_UWA_1DAN_YOT_RB_TYPE { get; set; }

        public int FB_UWA_2DAN_YOT_DB_KBAI { get; set; }

        public decimal FB_UWA_2DAN_YOT_DB_LEN { get; set; }

        public int FB_UWA_2DAN_YOT_DB_TYPE { get; set; }

        public int FB_UWA_2DAN_YOT_RB_KBAI { get; set; }

        public decimal FB_UWA_2DAN_YOT_RB_LEN { get; set; }

        public int FB_UWA_2DAN_YOT_RB_TYPE { get; set; }

        public int FB_UWA_CENTER_YOT_KBAI { get; set; }

        public int FB_UWA_CENTER_YOT_KIGO { get; set; }

        public decimal FB_UWA_CENTER_YOT_LEN { get; set; }

        public int FB_UWA_CENTER_YOT_TYPE { get; set; }

        public int FB_UWA_TGT_KBAI { get; set; }

        public int FB_UWA_TGT_KIGO { get; set; }

        public decimal FB_UWA_TGT_LEN { get; set; }

        public int FB_UWA_TGT_TYPE { get; set; }

        /// <summary>
        /// FG_ gathers its SHITA_ YOT, CENTER and TGT members, its four SHU/SUI TEI quartets and
        /// its UWA_ members here, all non-nullable, while its HANCHI and TGT_HARICHO members sit
        /// earlier.
        /// </summary>
        public int FG_SHITA_1DAN_YOT_DB_KBAI { get; set; }

        public decimal FG_SHITA_1DAN_YOT_DB_LEN { get; set; }

        public int FG_SHITA_1DAN_YOT_DB_TYPE { get; set; }

        public int FG_SHITA_1DAN_YOT_RB_KBAI { get; set; }

        public decimal FG_SHITA_1DAN_YOT_RB_LEN { get; set; }

        public int FG_SHITA_1DAN_YOT_RB_TYPE { get; set; }

        public int FG_SHITA_2DAN_YOT_DB_KBAI { get; set; }

        public decimal FG_SHITA_2DAN_YOT_DB_LEN { get; set; }

        public int FG_SHITA_2DAN_YOT_DB_TYPE { get; set; }

        public int FG_SHITA_2DAN_YOT_RB_KBAI { get; set; }

        public decimal FG_SHITA_2DAN_YOT_RB_LEN { get; set; }

        public int FG_SHITA_2DAN_YOT_RB_TYPE { get; set; }

        public int FG_SHITA_CENTER_YOT_KBAI { get; set; }

        public int FG_SHITA_CENTER_YOT_KIGO { get; set; }

        public decimal FG_SHITA_CENTER_YOT_LEN { get; set; }

        public int FG_SHITA_CENTER_YOT_TYPE { get; set; }

        public int FG_SHITA_TGT_KBAI { get; set; }

        public int FG_SHITA_TGT_KIGO { get; set; }

        public decimal FG_SHITA_TGT_LEN { get; set; }

        public int FG_SHITA_TGT_TYPE { get; set; }

        public int FG_SHU_SHITA_TEI_KBAI { get; set; }

        public int FG_SHU_SHITA_TEI_KIGO { get; set; }

        public decimal FG_SHU_SHITA_TEI_LEN { get; set; }

        public int FG_SHU_SHITA_TEI_TYPE { get; set; }

        public int FG_SHU_UWA_TEI_KBAI { get; set; }

        public int FG_SHU_UWA_TEI_KIGO { get; set; }

        public decimal FG_SHU_UWA_TEI_LEN { get; set; }

        public int FG_SHU_UWA_TEI_TYPE { get; set; }

        public int FG_SUI_SHITA_TEI_KBAI { get; set; }

        public int FG_SUI_SHITA_TEI_KIGO { get; set; }

        public decimal FG_SUI_SHITA_TEI_LEN { get; set; }

        public int FG_SUI_SHITA_TEI_TYPE { get; set; }

        public int FG_SUI_UWA_TEI_KBAI { get; set; }

        public int FG_SUI_UWA_TEI_KIGO { get; set; }

        public decimal FG_SUI_UWA_TEI_LEN { get; set; }

        public int FG_SUI_UWA_TEI_TYPE { get; set; }

        public int FG_UWA_1DAN_YOT_DB_KBAI { get; set; }

        public decimal FG_UWA_1DAN_YOT_DB_LEN { get; set; }

        public int FG_UWA_1DAN_YOT_DB_TYPE { get; set; }

        public int FG_UWA_1DAN_YOT_RB_KBAI { get; set; }

        public decimal FG_UWA_1DAN_YOT_RB_LEN { get; set; }

        public int FG_UWA_1DAN_YOT_RB_TYPE { get; set; }

        public int FG_UWA_2DAN_YOT_DB_KBAI { get; set; }

        public decimal FG_UWA_2DAN_YOT_DB_LEN { get; set; }

        public int FG_UWA_2DAN_YOT_DB_TYPE { get; set; }

        public int FG_UWA_2DAN_YOT_RB_KBAI { get; set; }

        public decimal FG_UWA_2DAN_YOT_RB_LEN { get; set; }

        public int FG_UWA_2DAN_YOT_RB_TYPE { get; set; }

        public int FG_UWA_CENTER_YOT_KBAI { get; set; }

        public int FG_UWA_CENTER_YOT_KIGO { get; set; }

        public decimal FG_UWA_CENTER_YOT_LEN { get; set; }

        public int FG_UWA_CENTER_YOT_TYPE { get; set; }

        public int FG_UWA_TGT_KBAI { get; set; }

        public int FG_UWA_TGT_KIGO { get; set; }

        public decimal FG_UWA_TGT_LEN { get; set; }

        public int FG_UWA_TGT_TYPE { get; set; }

        /// <summary>
        /// The six ST TGT quartets (IBARI_ and KBARI_, each by CHUO, GAI and NAI) close the class.
        /// Unlike the nullable ST sets at the top that share their prefixes, every member here is
        /// non-nullable and reads 0 until set.
        /// </summary>
        public int IBARI_CHUO_ST_TGT_KBAI { get; set; }

        public int IBARI_CHUO_ST_TGT_KIGO { get; set; }

        public decimal IBARI_CHUO_ST_TGT_LEN { get; set; }

        public int IBARI_CHUO_ST_TGT_TYPE { get; set; }

        public int IBARI_GAI_ST_TGT_KBAI { get; set; }

        public int IBARI_GAI_ST_TGT_KIGO { get; set; }

        public decimal IBARI_GAI_ST_TGT_LEN { get; set; }

        public int IBARI_GAI_ST_TGT_TYPE { get; set; }

        public int IBARI_NAI_ST_TGT_KBAI { get; set; }

        public int IBARI_NAI_ST_TGT_KIGO { get; set; }

        public decimal IBARI_NAI_ST_TGT_LEN { get; set; }

        public int IBARI_NAI_ST_TGT_TYPE { get; set; }

        public int KBARI_CHUO_ST_TGT_KBAI { get; set; }

        public int KBARI_CHUO_ST_TGT_KIGO { get; set; }

        public decimal KBARI_CHUO_ST_TGT_LEN { get; set; }

        public int KBARI_CHUO_ST_TGT_TYPE { get; set; }

        public int KBARI_GAI_ST_TGT_KBAI { get; set; }

        public int KBARI_GAI_ST_TGT_KIGO { get; set; }

        public decimal KBARI_GAI_ST_TGT_LEN { get; set; }

        public int KBARI_GAI_ST_TGT_TYPE { get; set; }

        public int KBARI_NAI_ST_TGT_KBAI { get; set; }

        public int KBARI_NAI_ST_TGT_KIGO { get; set; }

        public decimal KBARI_NAI_ST_TGT_LEN { get; set; }

        public int KBARI_NAI_ST_TGT_TYPE { get; set; }
    }
}
