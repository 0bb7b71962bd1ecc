/*
 * Describes one slab row of the earthwork takeoff with no logic. All fields are strings or
 * nullable ints, so unset values stay null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the earthwork earthwork slab takeoff.
    /// </summary>
    public class UdtDokojiJigyoYukaHiroi : KUserDataTypeBase
    {
        public int? TORI_KEY { get; set; }

        public string INPUT_KBN { get; set; }

        public string TORI_NM { get; set; }

        public string BUI_MOJI { get; set; }

        public string KIGO { get; set; }

        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public string MINUS_SHIJI { get; set; }

        /// <summary>
        /// The X and Y fields come in pairs, for UCHI_SUNPO and for KISO_TORIAI_SUNPO, and each
        /// pair is followed by its own KASHO field.
        /// </summary>
        public int? UCHI_SUNPO_X { get; set; }

        public int? UCHI_SUNPO_Y { get; set; }

        public int? KASHO { get; set; }

        /// <summary>
        /// TEI_KBN has two string slots, numbered 1 and 2, for each of X and Y.
        /// </summary>
        public string TEI_KBN_X_1 { get; set; }

        public string TEI_KBN_X_2 { get; set; }

        public string TEI_KBN_Y_1 { get; set; }

        public string TEI_KBN_Y_2 { get; set; }

        public int? KISO_TORIAI_SUNPO_X { get; set; }

        public int? KISO_TORIAI_SUNPO_Y { get; set; }

        public int? KISO_TORIAI_KASHO { get; set; }
    }
}
