using SYMETEC_COMMON_LIB.DataObject.Base;
using System;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the earthwork overview.
    /// </summary>
    public class UdtDokojiIchiran : KUserDataTypeBase
    {
        /// <summary>The frame section (kutai kubun) of a takeoff made per section.</summary>
        public int? KUTAI_KBN_CD { get; set; }

        public int? DOKOJI_KEY { get; set; }

        public string HIROI_PRINT_TITLE { get; set; }

        public int? HYOJI_JUN { get; set; }

        public string NM { get; set; }

        public DateTime? CREATE_DATETIME { get; set; }

        public int? LOGIN_ID { get; set; }

        /// <summary>The user who has the takeoff open (its lock), by name.</summary>
        public string USER_NM { get; set; }

        public DateTime? UPDATE_DATETIME { get; set; }
    }
}
