/*
 * Carries one row as nullable auto-properties with no behaviour, so any combination of values,
 * including all null, is accepted. TORI_KEY, HIROI_KEY, HARI_SLEEVE_KEY and HYOJI_JUN have the
 * same names and types as on UdtHariSleeveNum, so rows of the two types can be matched on the
 * three keys.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the beam sleeve.
    /// </summary>
    public class UdtHariSleeve : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? TORI_KEY { get; set; }

        public int? HIROI_KEY { get; set; }

        public int? HARI_SLEEVE_KEY { get; set; }

        /// <summary>
        /// HYOJI_JUN and SEQ are separate properties; setting one does not change the other.
        /// </summary>
        public int? HYOJI_JUN { get; set; }

        public string INPUT_KBN { get; set; }

        public int? ROW_COLOR { get; set; }

        public string SLEEVE_KIGO { get; set; }

        public int? SLEEVE_KASHO { get; set; }

        public string MEMO { get; set; }

        public int? SEQ { get; set; }
    }
}
