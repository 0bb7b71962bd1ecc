/*
 * Holds one row as auto-properties split into SHUKIN_ and HOOP_ groups. Unlike most types here,
 * most of its number properties are non-nullable int, so a new instance reads 0 for them and can't
 * hold null. Only KEY, the two HON_PITCH values and the strings can be null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the column extra-thickness standard.
    /// </summary>
    public class UdtHashiraMashiuchiKijun : KUserDataTypeBase
    {
        public int? KEY { get; set; }

        public string SHUKIN_NM { get; set; }

        public string SHUKIN_TEI_LEN_SHIKI { get; set; }

        public int? HOOP_HON_PITCH { get; set; }

        public int HOOP_HON_TYPE { get; set; }

        public int HOOP_KEI_TYPE { get; set; }

        public int HOOP_KOTEI_KEI { get; set; }

        public int HOOP_MIN_MASHI_ATSU { get; set; }

        public string HOOP_NM { get; set; }

        public string HOOP_TEI_LEN_SHIKI { get; set; }

        public int? SHUKIN_HON_PITCH { get; set; }

        public int SHUKIN_HON_TYPE { get; set; }

        /// <summary>
        /// SHUKIN_KEI_MASHI_ATSU, _DAI and _SHO exist only for the SHUKIN_ group; the HOOP_ group
        /// has no counterpart to them and also has no TGT_LEN_SHIKI.
        /// </summary>
        public int SHUKIN_KEI_MASHI_ATSU { get; set; }

        public int SHUKIN_KEI_MASHI_DAI { get; set; }

        public int SHUKIN_KEI_MASHI_SHO { get; set; }

        public int SHUKIN_KEI_TYPE { get; set; }

        public int SHUKIN_KOTEI_HON { get; set; }

        public int SHUKIN_KOTEI_KEI { get; set; }

        public int SHUKIN_MIN_MASHI_ATSU { get; set; }

        public string SHUKIN_TGT_LEN_SHIKI { get; set; }
    }
}
