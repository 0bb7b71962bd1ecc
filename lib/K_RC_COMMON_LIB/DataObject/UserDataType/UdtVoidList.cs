/*
 * Holds one void-list row as 342 settable properties and has no logic. A head of row fields,
 * UPDATE_CD to MEMO, is followed by two mirrored halves, CHOHEN and TANPEN. A block of single
 * values sits between the halves, and SEQ comes last. Each half has HABADOME slots A to I, then
 * SHITA and UWA groups of slots A to I, each with a HOKYO set. Every member except KIGO_PRINT_FLG
 * is a string or an int?, so unset values read as null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the void list.
    /// </summary>
    public class UdtVoidList : KUserDataTypeBase
    {
        /// <summary>
        /// UPDATE_CD, KEY, HYOJI_JUN and ROW_COLOR repeat, with the same types, members of
        /// UdtSobanShiryoHiroi and UdtTateguList. Each class declares its own copy, so renaming one
        /// does not rename the others.
        /// </summary>
        public string UPDATE_CD { get; set; }

        public int? KEY { get; set; }

        /// <summary>
        /// HYOJI_JUN shares its name and int? type with UdtToriInfoNum.HYOJI_JUN, whose comment
        /// calls it a line's new display order. Nothing here sorts or renumbers rows.
        /// </summary>
        public int? HYOJI_JUN { get; set; }

        public int? ROW_COLOR { get; set; }

        /// <summary>
        /// KIGO is a plain string with no check for null or empty. KIGO_PRINT_FLG, further down, is
        /// a separate member, and no code ties the two together.
        /// </summary>
        public string KIGO { get; set; }

        /// <summary>
        /// KAI_CD_S and KAI_CD_E are both strings, so comparing them is a string comparison unless
        /// the caller converts them. The class checks neither that both are set nor how they
        /// relate.
        /// </summary>
        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        /// <summary>
        /// MEMO closes the head members; from here on the members are grouped by their names.
        /// </summary>
        public string MEMO { get; set; }

        /// <summary>
        /// Each CHOHEN_HABADOME slot, A to I, has three members: KEI and PITCH as int? and ZAI_CD
        /// as a string, one of each. The SHITA and UWA slots differ: they have two each of HON, KEI
        /// and ZAI_CD, but a single PITCH.
        /// </summary>
        public int? CHOHEN_HABADOME_A_KEI { get; set; }

        public int? CHOHEN_HABADOME_A_PITCH { get; set; }

        public string CHOHEN_HABADOME_A_ZAI_CD { get; set; }

        /// <summary>
        /// Because int? defaults to null, a row with only CHOHEN_HABADOME_B_KEI assigned keeps B's
        /// PITCH as null, not 0, and its ZAI_CD as null too.
        /// </summary>
        public int? CHOHEN_HABADOME_B_KEI { get; set; }

        public int? CHOHEN_HABADOME_B_PITCH { get; set; }

        public string CHOHEN_HABADOME_B_ZAI_CD { get; set; }

        public int? CHOHEN_HABADOME_C_KEI { get; set; }

        public int? CHOHEN_HABADOME_C_PITCH { get; set; }

        public string CHOHEN_HABADOME_C_ZAI_CD { get; set; }

        /// <summary>
        /// The HABADOME slots have no length of their own; the row-wide HABADOME_LEN further down
        /// is the only member whose name ends in LEN.
        /// </summary>
        public int? CHOHEN_HABADOME_D_KEI { get; set; }

        public int? CHOHEN_HABADOME_D_PITCH { get; set; }

        public string CHOHEN_HABADOME_D_ZAI_CD { get; set; }

        public int? CHOHEN_HABADOME_E_KEI { get; set; }

        public int? CHOHEN_HABADOME_E_PITCH { get; set; }

        public string CHOHEN_HABADOME_E_ZAI_CD { get; set; }

        public int? CHOHEN_HABADOME_F_KEI { get; set; }

        public int? CHOHEN_HABADOME_F_PITCH { get; set; }

        public string CHOHEN_HABADOME_F_ZAI_CD { get; set; }

        public int? CHOHEN_HABADOME_G_KEI { get; set; }

        public int? CHOHEN_HABADOME_G_PITCH { get; set; }

        public string CHOHEN_HABADOME_G_ZAI_CD { get; set; }

        public int? CHOHEN_HABADOME_H_KEI { get; set; }

        public int? CHOHEN_HABADOME_H_PITCH { get; set; }

        public string CHOHEN_HABADOME_H_ZAI_CD { get; set; }

        public int? CHOHEN_HABADOME_I_KEI { get; set; }

        public int? CHOHEN_HABADOME_I_PITCH { get; set; }

        public string CHOHEN_HABADOME_I_ZAI_CD { get; set; }

        /// <summary>
        /// Each CHOHEN_SHITA slot has seven members: HON_1, HON_2, KEI_1, KEI_2 and PITCH as int?,
        /// and ZAI_CD_1 and ZAI_CD_2 as strings. Only the suffix links HON_1, KEI_1 and ZAI_CD_1,
        /// and the single PITCH serves both suffixes.
        /// </summary>
        public int? CHOHEN_SHITA_A_HON_1 { get; set; }

        public int? CHOHEN_SHITA_A_HON_2 { get; set; }

        /// <summary>
        /// Nothing ties a _1 member to its _2 twin. A slot may have KEI_1 set and KEI_2 null, or
        /// the reverse, and the class accepts both.
        /// </summary>
        public int? CHOHEN_SHITA_A_KEI_1 { get; set; }

        public int? CHOHEN_SHITA_A_KEI_2 { get; set; }

        /// <summary>
        /// A slot with both KEI_1 and KEI_2 set still has only one PITCH value.
        /// </summary>
        public int? CHOHEN_SHITA_A_PITCH { get; set; }

        public string CHOHEN_SHITA_A_ZAI_CD_1 { get; set; }

        public string CHOHEN_SHITA_A_ZAI_CD_2 { get; set; }

        public int? CHOHEN_SHITA_B_HON_1 { get; set; }

        public int? CHOHEN_SHITA_B_HON_2 { get; set; }

        public int? CHOHEN_SHITA_B_KEI_1 { get; set; }

        public int? CHOHEN_SHITA_B_KEI_2 { get; set; }

        public int? CHOHEN_SHITA_B_PITCH { get; set; }

        public string CHOHEN_SHITA_B_ZAI_CD_1 { get; set; }

        public string CHOHEN_SHITA_B_ZAI_CD_2 { get; set; }

        public int? CHOHEN_SHITA_C_HON_1 { get; set; }

        public int? CHOHEN_SHITA_C_HON_2 { get; set; }

        public int? CHOHEN_SHITA_C_KEI_1 { get; set; }

        public int? CHOHEN_SHITA_C_KEI_2 { get; set; }

        public int? CHOHEN_SHITA_C_PITCH { get; set; }

        public string CHOHEN_SHITA_C_ZAI_CD_1 { get; set; }

        public string CHOHEN_SHITA_C_ZAI_CD_2 { get; set; }

        public int? CHOHEN_SHITA_D_HON_1 { get; set; }

        public int? CHOHEN_SHITA_D_HON_2 { get; set; }

        public int? CHOHEN_SHITA_D_KEI_1 { get; set; }

        public int? CHOHEN_SHITA_D_KEI_2 { get; set; }

        public int? CHOHEN_SHITA_D_PITCH { get; set; }

        public string CHOHEN_SHITA_D_ZAI_CD_1 { get; set; }

        public string CHOHEN_SHITA_D_ZAI_CD_2 { get; set; }

        /// <summary>
        /// CHOHEN_SHITA_E matches CHOHEN_UWA_E member for member, with the same suffixes and types;
        /// the two differ only in the SHITA or UWA part of the name.
        /// </summary>
        public int? CHOHEN_SHITA_E_HON_1 { get; set; }

        public int? CHOHEN_SHITA_E_HON_2 { get; set; }

        public int? CHOHEN_SHITA_E_KEI_1 { get; set; }

        public int? CHOHEN_SHITA_E_KEI_2 { get; set; }

        public int? CHOHEN_SHITA_E_PITCH { get; set; }

        public string CHOHEN_SHITA_E_ZAI_CD_1 { get; set; }

        public string CHOHEN_SHITA_E_ZAI_CD_2 { get; set; }

        public int? CHOHEN_SHITA_F_HON_1 { get; set; }

        public int? CHOHEN_SHITA_F_HON_2 { get; set; }

        public int? CHOHEN_SHITA_F_KEI_1 { get; set; }

        public int? CHOHEN_SHITA_F_KEI_2 { get; set; }

        public int? CHOHEN_SHITA_F_PITCH { get; set; }

        public string CHOHEN_SHITA_F_ZAI_CD_1 { get; set; }

        public string CHOHEN_SHITA_F_ZAI_CD_2 { get; set; }

        public int? CHOHEN_SHITA_G_HON_1 { get; set; }

        public int? CHOHEN_SHITA_G_HON_2 { get; set; }

        public int? CHOHEN_SHITA_G_KEI_1 { get; set; }

        public int? CHOHEN_SHITA_G_KEI_2 { get; set; }

        public int? CHOHEN_SHITA_G_PITCH { get; set; }

        public string CHOHEN_SHITA_G_ZAI_CD_1 { get; set; }

        public string CHOHEN_SHITA_G_ZAI_CD_2 { get; set; }

        /// <summary>
        /// Slot H is followed by the HOKYO set, not by slot I. Anything that finds members by
        /// declaration position rather than by name must allow for this.
        /// </summary>
        public int? CHOHEN_SHITA_H_HON_1 { get; set; }

        public int? CHOHEN_SHITA_H_HON_2 { get; set; }

        public int? CHOHEN_SHITA_H_KEI_1 { get; set; }

        public int? CHOHEN_SHITA_H_KEI_2 { get; set; }

        public int? CHOHEN_SHITA_H_PITCH { get; set; }

        public string CHOHEN_SHITA_H_ZAI_CD_1 { get; set; }

        public string CHOHEN_SHITA_H_ZAI_CD_2 { get; set; }

        /// <summary>
        /// The HOKYO set has one KEI, one PITCH and one ZAI_CD, the shape of a HABADOME slot, with
        /// no HON member and no _1 or _2 suffix.
        /// </summary>
        public int? CHOHEN_SHITA_HOKYO_KEI { get; set; }

        public int? CHOHEN_SHITA_HOKYO_PITCH { get; set; }

        public string CHOHEN_SHITA_HOKYO_ZAI_CD { get; set; }

        /// <summary>
        /// Slot I, the last CHOHEN_SHITA slot, comes after HOKYO and has the full seven members.
        /// </summary>
        public int? CHOHEN_SHITA_I_HON_1 { get; set; }

        public int? CHOHEN_SHITA_I_HON_2 { get; set; }

        public int? CHOHEN_SHITA_I_KEI_1 { get; set; }

        public int? CHOHEN_SHITA_I_KEI_2 { get; set; }

        public int? CHOHEN_SHITA_I_PITCH { get; set; }

        public string CHOHEN_SHITA_I_ZAI_CD_1 { get; set; }

        public string CHOHEN_SHITA_I_ZAI_CD_2 { get; set; }

        /// <summary>
        /// The CHOHEN_UWA group repeats the CHOHEN_SHITA layout exactly: slots A to H, then HOKYO,
        /// then I, with the same member names after the group part.
        /// </summary>
        public int? CHOHEN_UWA_A_HON_1 { get; set; }

        public int? CHOHEN_UWA_A_HON_2 { get; set; }

        public int? CHOHEN_UWA_A_KEI_1 { get; set; }

        public int? CHOHEN_UWA_A_KEI_2 { get; set; }

        public int? CHOHEN_UWA_A_PITCH { get; set; }

        public string CHOHEN_UWA_A_ZAI_CD_1 { get; set; }

        public string CHOHEN_UWA_A_ZAI_CD_2 { get; set; }

        public int? CHOHEN_UWA_B_HON_1 { get; set; }

        public int? CHOHEN_UWA_B_HON_2 { get; set; }

        public int? CHOHEN_UWA_B_KEI_1 { get; set; }

        public int? CHOHEN_UWA_B_KEI_2 { get; set; }

        public int? CHOHEN_UWA_B_PITCH { get; set; }

        public string CHOHEN_UWA_B_ZAI_CD_1 { get; set; }

        public string CHOHEN_UWA_B_ZAI_CD_2 { get; set; }

        /// <summary>
        /// As an example of the naming, CHOHEN_UWA_C_ZAI_CD_2 is the second ZAI_CD of slot C in the
        /// UWA group of the CHOHEN half. Its twin in the other half is TANPEN_UWA_C_ZAI_CD_2, of
        /// the same string type.
        /// </summary>
        public int? CHOHEN_UWA_C_HON_1 { get; set; }

        public int? CHOHEN_UWA_C_HON_2 { get; set; }

        public int? CHOHEN_UWA_C_KEI_1 { get; set; }

        public int? CHOHEN_UWA_C_KEI_2 { get; set; }

        public int? CHOHEN_UWA_C_PITCH { get; set; }

        public string CHOHEN_UWA_C_ZAI_CD_1 { get; set; }

        public string CHOHEN_UWA_C_ZAI_CD_2 { get; set; }

        public int? CHOHEN_UWA_D_HON_1 { get; set; }

        public int? CHOHEN_UWA_D_HON_2 { get; set; }

        public int? CHOHEN_UWA_D_KEI_1 { get; set; }

        public int? CHOHEN_UWA_D_KEI_2 { get; set; }

        public int? CHOHEN_UWA_D_PITCH { get; set; }

        /// <summary>
        /// Each ZAI_CD member here is a string, as ZAI_CD is on UdtTekinZaishu and UdtTaniJuryo.
        /// Each KEI member is an int?, as KEI is on UdtTaniJuryo.
        /// </summary>
        public string CHOHEN_UWA_D_ZAI_CD_1 { get; set; }

        public string CHOHEN_UWA_D_ZAI_CD_2 { get; set; }

        public int? CHOHEN_UWA_E_HON_1 { get; set; }

        public int? CHOHEN_UWA_E_HON_2 { get; set; }

        public int? CHOHEN_UWA_E_KEI_1 { get; set; }

        public int? CHOHEN_UWA_E_KEI_2 { get; set; }

        public int? CHOHEN_UWA_E_PITCH { get; set; }

        public string CHOHEN_UWA_E_ZAI_CD_1 { get; set; }

        public string CHOHEN_UWA_E_ZAI_CD_2 { get; set; }

        public int? CHOHEN_UWA_F_HON_1 { get; set; }

        public int? CHOHEN_UWA_F_HON_2 { get; set; }

        public int? CHOHEN_UWA_F_KEI_1 { get; set; }

        public int? CHOHEN_UWA_F_KEI_2 { get; set; }

        public int? CHOHEN_UWA_F_PITCH { get; set; }

        public string CHOHEN_UWA_F_ZAI_CD_1 { get; set; }

        public string CHOHEN_UWA_F_ZAI_CD_2 { get; set; }

        public int? CHOHEN_UWA_G_HON_1 { get; set; }

        public int? CHOHEN_UWA_G_HON_2 { get; set; }

        public int? CHOHEN_UWA_G_KEI_1 { get; set; }

        public int? CHOHEN_UWA_G_KEI_2 { get; set; }

        public int? CHOHEN_UWA_G_PITCH { get; set; }

        public string CHOHEN_UWA_G_ZAI_CD_1 { get; set; }

        public string CHOHEN_UWA_G_ZAI_CD_2 { get; set; }

        public int? CHOHEN_UWA_H_HON_1 { get; set; }

        public int? CHOHEN_UWA_H_HON_2 { get; set; }

        public int? CHOHEN_UWA_H_KEI_1 { get; set; }

        public int? CHOHEN_UWA_H_KEI_2 { get; set; }

        public int? CHOHEN_UWA_H_PITCH { get; set; }

        public string CHOHEN_UWA_H_ZAI_CD_1 { get; set; }

        public string CHOHEN_UWA_H_ZAI_CD_2 { get; set; }

        /// <summary>
        /// The CHOHEN_UWA_HOKYO members match the CHOHEN_SHITA_HOKYO members in type and in their
        /// names after the group part.
        /// </summary>
        public int? CHOHEN_UWA_HOKYO_KEI { get; set; }

        public int? CHOHEN_UWA_HOKYO_PITCH { get; set; }

        public string CHOHEN_UWA_HOKYO_ZAI_CD { get; set; }

        public int? CHOHEN_UWA_I_HON_1 { get; set; }

        public int? CHOHEN_UWA_I_HON_2 { get; set; }

        public int? CHOHEN_UWA_I_KEI_1 { get; set; }

        public int? CHOHEN_UWA_I_KEI_2 { get; set; }

        public int? CHOHEN_UWA_I_PITCH { get; set; }

        public string CHOHEN_UWA_I_ZAI_CD_1 { get; set; }

        public string CHOHEN_UWA_I_ZAI_CD_2 { get; set; }

        /// <summary>
        /// CON_KYODO_CD is a string, with the same name and type as in UdtTeiChakuHyo and
        /// UdtTekinKeiBetsuZaishu, where it sits beside a ZAI_CD. Here it is one value for the
        /// whole row.
        /// </summary>
        public string CON_KYODO_CD { get; set; }

        /// <summary>
        /// HABADOME_LEN is a single int? for the row, not one per slot. It is an int here, while
        /// the LEN members of UdtTeiChakuHyo and UdtVoidKijun are decimal?.
        /// </summary>
        public int? HABADOME_LEN { get; set; }

        /// <summary>
        /// HEIKIN_ATSU and SLAB_ATSU are separate int? values, and nothing here derives either one
        /// from the other.
        /// </summary>
        public int? HEIKIN_ATSU { get; set; }

        public string KATASHU_CD { get; set; }

        /// <summary>
        /// KIGO_PRINT_FLG is the only member that cannot be null. It is a plain bool that defaults
        /// to false, so an unset flag cannot be told apart from one set to false.
        /// </summary>
        public bool KIGO_PRINT_FLG { get; set; }

        /// <summary>
        /// The L1 to L4 TAN_SUNPO members, one SHITA and one UWA each, are strings rather than
        /// numbers. Any arithmetic on them needs a parse that the caller must supply.
        /// </summary>
        public string L1_SHITA_TAN_SUNPO { get; set; }

        public string L1_UWA_TAN_SUNPO { get; set; }

        public string L2_SHITA_TAN_SUNPO { get; set; }

        public string L2_UWA_TAN_SUNPO { get; set; }

        public string L3_SHITA_TAN_SUNPO { get; set; }

        public string L3_UWA_TAN_SUNPO { get; set; }

        public string L4_SHITA_TAN_SUNPO { get; set; }

        /// <summary>
        /// The eight TAN_SUNPO strings run L1 to L4, with SHITA before UWA within each.
        /// </summary>
        public string L4_UWA_TAN_SUNPO { get; set; }

        public string SHUKEI_BUI_MOJI { get; set; }

        public int? SLAB_ATSU { get; set; }

        /// <summary>
        /// The TANPEN half starts here. It repeats the CHOHEN half name for name, with TANPEN in
        /// place of CHOHEN, in the same types and the same order: HABADOME A to I, then SHITA and
        /// UWA, each with A to H, HOKYO, then I.
        /// </summary>
        public int? TANPEN_HABADOME_A_KEI { get; set; }

        public int? TANPEN_HABADOME_A_PITCH { get; set; }

        public string TANPEN_HABADOME_A_ZAI_CD { get; set; }

        public int? TANPEN_HABADOME_B_KEI { get; set; }

        public int? TANPEN_HABADOME_B_PITCH { get; set; }

        public string TANPEN_HABADOME_B_ZAI_CD { get; set; }

        public int? TANPEN_HABADOME_C_KEI { get; set; }

        public int? TANPEN_HABADOME_C_PITCH { get; set; }

        public string TANPEN_HABADOME_C_ZAI_CD { get; set; }

        public int? TANPEN_HABADOME_D_KEI { get; set; }

        public int? TANPEN_HABADOME_D_PITCH { get; set; }

        public string TANPEN_HABADOME_D_ZAI_CD { get; set; }

        public int? TANPEN_HABADOME_E_KEI { get; set; }

        public int? TANPEN_HABADOME_E_PITCH { get; set; }

        public string TANPEN_HABADOME_E_ZAI_CD { get; set; }

        public int? TANPEN_HABADOME_F_KEI { get; set; }

        public int? TANPEN_HABADOME_F_PITCH { get; set; }

        public string TANPEN_HABADOME_F_ZAI_CD { get; set; }

        public int? TANPEN_HABADOME_G_KEI { get; set; }

        public int? TANPEN_HABADOME_G_PITCH { get; set; }

        public string TANPEN_HABADOME_G_ZAI_CD { get; set; }

        public int? TANPEN_HABADOME_H_KEI { get; set; }

        public int? TANPEN_HABADOME_H_PITCH { get; set; }

        public string TANPEN_HABADOME_H_ZAI_CD { get; set; }

        public int? TANPEN_HABADOME_I_KEI { get; set; }

        public int? TANPEN_HABADOME_I_PITCH { get; set; }

        public string TANPEN_HABADOME_I_ZAI_CD { get; set; }

        /// <summary>
        /// Each TANPEN_SHITA slot has the seven members of a CHOHEN_SHITA slot. Copying a CHOHEN
        /// slot to a TANPEN slot maps by swapping the first part of the name.
        /// </summary>
        public int? TANPEN_SHITA_A_HON_1 { get; set; }

        public int? TANPEN_SHITA_A_HON_2 { get; set; }

        public int? TANPEN_SHITA_A_KEI_1 { get; set; }

        public int? TANPEN_SHITA_A_KEI_2 { get; set; }

        public int? TANPEN_SHITA_A_PITCH { get; set; }

        public string TANPEN_SHITA_A_ZAI_CD_1 { get; set; }

        public string TANPEN_SHITA_A_ZAI_CD_2 { get; set; }

        public int? TANPEN_SHITA_B_HON_1 { get; set; }

        public int? TANPEN_SHITA_B_HON_2 { get; set; }

        public int? TANPEN_SHITA_B_KEI_1 { get; set; }

        public int? TANPEN_SHITA_B_KEI_2 { get; set; }

        public int? TANPEN_SHITA_B_PITCH { get; set; }

        public string TANPEN_SHITA_B_ZAI_CD_1 { get; set; }

        public string TANPEN_SHITA_B_ZAI_CD_2 { get; set; }

        public int? TANPEN_SHITA_C_HON_1 { get; set; }

        public int? TANPEN_SHITA_C_HON_2 { get; set; }

        public int? TANPEN_SHITA_C_KEI_1 { get; set; }

        public int? TANPEN_SHITA_C_KEI_2 { get; set; }

        public int? TANPEN_SHITA_C_PITCH { get; set; }

        public string TANPEN_SHITA_C_ZAI_CD_1 { get; set; }

        public string TANPEN_SHITA_C_ZAI_CD_2 { get; set; }

        public int? TANPEN_SHITA_D_HON_1 { get; set; }

        public int? TANPEN_SHITA_D_HON_2 { get; set; }

        public int? TANPEN_SHITA_D_KEI_1 { get; set; }

        public int? TANPEN_SHITA_D_KEI_2 { get; set; }

        public int? TANPEN_SHITA_D_PITCH { get; set; }

        public string TANPEN_SHITA_D_ZAI_CD_1 { get; set; }

        public string TANPEN_SHITA_D_ZAI_CD_2 { get; set; }

        public int? TANPEN_SHITA_E_HON_1 { get; set; }

        public int? TANPEN_SHITA_E_HON_2 { get; set; }

        public int? TANPEN_SHITA_E_KEI_1 { get; set; }

        public int? TANPEN_SHITA_E_KEI_2 { get; set; }

        public int? TANPEN_SHITA_E_PITCH { get; set; }

        public string TANPEN_SHITA_E_ZAI_CD_1 { get; set; }

        public string TANPEN_SHITA_E_ZAI_CD_2 { get; set; }

        public int? TANPEN_SHITA_F_HON_1 { get; set; }

        public int? TANPEN_SHITA_F_HON_2 { get; set; }

        public int? TANPEN_SHITA_F_KEI_1 { get; set; }

        public int? TANPEN_SHITA_F_KEI_2 { get; set; }

        public int? TANPEN_SHITA_F_PITCH { get; set; }

        public string TANPEN_SHITA_F_ZAI_CD_1 { get; set; }

        public string TANPEN_SHITA_F_ZAI_CD_2 { get; set; }

        public int? TANPEN_SHITA_G_HON_1 { get; set; }

        public int? TANPEN_SHITA_G_HON_2 { get; set; }

        public int? TANPEN_SHITA_G_KEI_1 { get; set; }

        public int? TANPEN_SHITA_G_KEI_2 { get; set; }

        public int? TANPEN_SHITA_G_PITCH { get; set; }

        public string TANPEN_SHITA_G_ZAI_CD_1 { get; set; }

        public string TANPEN_SHITA_G_ZAI_CD_2 { get; set; }

        /// <summary>
        /// As in the CHOHEN half, slot H is followed by the HOKYO set and then by slot I.
        /// </summary>
        public int? TANPEN_SHITA_H_HON_1 { get; set; }

        public int? TANPEN_SHITA_H_HON_2 { get; set; }

        public int? TANPEN_SHITA_H_KEI_1 { get; set; }

        public int? TANPEN_SHITA_H_KEI_2 { get; set; }

        public int? TANPEN_SHITA_H_PITCH { get; set; }

        public string TANPEN_SHITA_H_ZAI_CD_1 { get; set; }

        public string TANPEN_SHITA_H_ZAI_CD_2 { get; set; }

        /// <summary>
        /// Like its CHOHEN twin, the TANPEN_SHITA_HOKYO set has one KEI, PITCH and ZAI_CD, with no
        /// HON and no suffix.
        /// </summary>
        public int? TANPEN_SHITA_HOKYO_KEI { get; set; }

        public int? TANPEN_SHITA_HOKYO_PITCH { get; set; }

        public string TANPEN_SHITA_HOKYO_ZAI_CD { get; set; }

        public int? TANPEN_SHITA_I_HON_1 { get; set; }

        public int? TANPEN_SHITA_I_HON_2 { get; set; }

        public int? TANPEN_SHITA_I_KEI_1 { get; set; }

        public int? TANPEN_SHITA_I_KEI_2 { get; set; }

        public int? TANPEN_SHITA_I_PITCH { get; set; }

        public string TANPEN_SHITA_I_ZAI_CD_1 { get; set; }

        public string TANPEN_SHITA_I_ZAI_CD_2 { get; set; }

        /// <summary>
        /// The TANPEN_UWA group repeats the TANPEN_SHITA layout; it is the last of the six groups
        /// of slots.
        /// </summary>
        public int? TANPEN_UWA_A_HON_1 { get; set; }

        public int? TANPEN_UWA_A_HON_2 { get; set; }

        public int? TANPEN_UWA_A_KEI_1 { get; set; }

        public int? TANPEN_UWA_A_KEI_2 { get; set; }

        public int? TANPEN_UWA_A_PITCH { get; set; }

        public string TANPEN_UWA_A_ZAI_CD_1 { get; set; }

        public string TANPEN_UWA_A_ZAI_CD_2 { get; set; }

        public int? TANPEN_UWA_B_HON_1 { get; set; }

        public int? TANPEN_UWA_B_HON_2 { get; set; }

        public int? TANPEN_UWA_B_KEI_1 { get; set; }

        public int? TANPEN_UWA_B_KEI_2 { get; set; }

        public int? TANPEN_UWA_B_PITCH { get; set; }

        public string TANPEN_UWA_B_ZAI_CD_1 { get; set; }

        public string TANPEN_UWA_B_ZAI_CD_2 { get; set; }

        public int? TANPEN_UWA_C_HON_1 { get; set; }

        public int? TANPEN_UWA_C_HON_2 { get; set; }

        public int? TANPEN_UWA_C_KEI_1 { get; set; }

        public int? TANPEN_UWA_C_KEI_2 { get; set; }

        public int? TANPEN_UWA_C_PITCH { get; set; }

        public string TANPEN_UWA_C_ZAI_CD_1 { get; set; }

        public string TANPEN_UWA_C_ZAI_CD_2 { get; set; }

        public int? TANPEN_UWA_D_HON_1 { get; set; }

        public int? TANPEN_UWA_D_HON_2 { get; set; }

        public int? TANPEN_UWA_D_KEI_1 { get; set; }

        public int? TANPEN_UWA_D_KEI_2 { get; set; }

        public int? TANPEN_UWA_D_PITCH { get; set; }

        public string TANPEN_UWA_D_ZAI_CD_1 { get; set; }

        public string TANPEN_UWA_D_ZAI_CD_2 { get; set; }

        /// <summary>
        /// Per half, counting one per slot and per HOKYO set, there are 47 KEI, 47 ZAI_CD and 36
        /// HON members: 9 + 19 + 19 of the first two, and 18 + 18 of HON.
        /// </summary>
        public int? TANPEN_UWA_E_HON_1 { get; set; }

        public int? TANPEN_UWA_E_HON_2 { get; set; }

        public int? TANPEN_UWA_E_KEI_1 { get; set; }

        public int? TANPEN_UWA_E_KEI_2 { get; set; }

        public int? TANPEN_UWA_E_PITCH { get; set; }

        public string TANPEN_UWA_E_ZAI_CD_1 { get; set; }

        public string TANPEN_UWA_E_ZAI_CD_2 { get; set; }

        public int? TANPEN_UWA_F_HON_1 { get; set; }

        public int? TANPEN_UWA_F_HON_2 { get; set; }

        public int? TANPEN_UWA_F_KEI_1 { get; set; }

        public int? TANPEN_UWA_F_KEI_2 { get; set; }

        public int? TANPEN_UWA_F_PITCH { get; set; }

        public string TANPEN_UWA_F_ZAI_CD_1 { get; set; }

        public string TANPEN_UWA_F_ZAI_CD_2 { get; set; }

        public int? TANPEN_UWA_G_HON_1 { get; set; }

        public int? TANPEN_UWA_G_HON_2 { get; set; }

        public int? TANPEN_UWA_G_KEI_1 { get; set; }

        public int? TANPEN_UWA_G_KEI_2 { get; set; }

        public int? TANPEN_UWA_G_PITCH { get; set; }

        public string TANPEN_UWA_G_ZAI_CD_1 { get; set; }

        public string TANPEN_UWA_G_ZAI_CD_2 { get; set; }

        public int? TANPEN_UWA_H_HON_1 { get; set; }

        public int? TANPEN_UWA_H_HON_2 { get; set; }

        public int? TANPEN_UWA_H_KEI_1 { get; set; }

        public int? TANPEN_UWA_H_KEI_2 { get; set; }

        public int? TANPEN_UWA_H_PITCH { get; set; }

        public string TANPEN_UWA_H_ZAI_CD_1 { get; set; }

        public string TANPEN_UWA_H_ZAI_CD_2 { get; set; }

        /// <summary>
        /// TANPEN_UWA_HOKYO is the last HOKYO set; the class has four in all, one for each SHITA
        /// and UWA group in each half.
        /// </summary>
        public int? TANPEN_UWA_HOKYO_KEI { get; set; }

        public int? TANPEN_UWA_HOKYO_PITCH { get; set; }

        public string TANPEN_UWA_HOKYO_ZAI_CD { get; set; }

        public int? TANPEN_UWA_I_HON_1 { get; set; }

        public int? TANPEN_UWA_I_HON_2 { get; set; }

        public int? TANPEN_UWA_I_KEI_1 { get; set; }

        public int? TANPEN_UWA_I_KEI_2 { get; set; }

        /// <summary>
        /// This is the last PITCH in the class. Each half has 9 HABADOME, 10 SHITA and 10 UWA PITCH
        /// members, 58 in all.
        /// </summary>
        public int? TANPEN_UWA_I_PITCH { get; set; }

        public string TANPEN_UWA_I_ZAI_CD_1 { get; set; }

        public string TANPEN_UWA_I_ZAI_CD_2 { get; set; }

        /// <summary>
        /// SEQ stands after the last TANPEN member, outside the grouping of the rest. It matches
        /// SEQ on UdtSobanShiryoHiroi and UdtTateguList by name and int? type.
        /// </summary>
        public int? SEQ { get; set; }
    }
}
