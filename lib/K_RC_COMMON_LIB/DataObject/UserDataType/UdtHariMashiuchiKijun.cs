/*
 * Holds one row of settings as plain auto-properties on a KUserDataTypeBase subclass, with no
 * logic, defaults or checks of its own. Most settings fall into three parallel groups, prefixed
 * SHUKIN_, ST_ and HARA_, that share the suffixes NM, KEI_TYPE, KOTEI_KEI, TEI_LEN_SHIKI,
 * TGT_LEN_SHIKI, HON_TYPE and HON_PITCH, and each group adds a few properties of its own. Every
 * property is nullable, so a new instance starts with all values null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the beam extra-thickness standard.
    /// </summary>
    public class UdtHariMashiuchiKijun : KUserDataTypeBase
    {
        public int? KEY { get; set; }

        /// <summary>
        /// bool? allows three states, and null is distinct from false.
        /// </summary>
        public bool? KIJUNCHI_FLG { get; set; }

        public int? MIN_MASHI_ATSU { get; set; }

        public string SHUKIN_NM { get; set; }

        public bool? SHUKIN_ASETSU_FLG { get; set; }

        public int? SHUKIN_KEI_TYPE { get; set; }

        public int? SHUKIN_KOTEI_KEI { get; set; }

        /// <summary>
        /// The *_LEN_SHIKI properties of all three groups are strings, not numbers; nothing here
        /// checks or evaluates their text.
        /// </summary>
        public string SHUKIN_TEI_LEN_SHIKI { get; set; }

        public string SHUKIN_TGT_LEN_SHIKI { get; set; }

        public int? SHUKIN_HON_TYPE { get; set; }

        /// <summary>
        /// Only the SHUKIN_ and HARA_ groups have a KOTEI_HON; the ST_ group has none.
        /// </summary>
        public int? SHUKIN_KOTEI_HON { get; set; }

        public int? SHUKIN_HON_HARI_HABA { get; set; }

        public int? SHUKIN_SHO_HON { get; set; }

        public int? SHUKIN_DAI_HON { get; set; }

        public int? SHUKIN_HON_PITCH { get; set; }

        public string ST_NM { get; set; }

        public int? ST_KEI_TYPE { get; set; }

        public int? ST_KOTEI_KEI { get; set; }

        /// <summary>
        /// ST_LEN_TYPE and the two ST_LEN_KEISU values exist only in the ST_ group.
        /// </summary>
        public int? ST_LEN_TYPE { get; set; }

        public int? ST_LEN_KEISU_1 { get; set; }

        public int? ST_LEN_KEISU_2 { get; set; }

        public string ST_TEI_LEN_SHIKI { get; set; }

        public string ST_TGT_LEN_SHIKI { get; set; }

        public int? ST_HON_TYPE { get; set; }

        public int? ST_HON_PITCH { get; set; }

        public string HARA_NM { get; set; }

        public int? HARA_KEI_TYPE { get; set; }

        public int? HARA_KOTEI_KEI { get; set; }

        public string HARA_TEI_LEN_SHIKI { get; set; }

        public string HARA_TGT_LEN_SHIKI { get; set; }

        public int? HARA_HON_TYPE { get; set; }

        public int? HARA_KOTEI_HON { get; set; }

        public int? HARA_HON_PITCH { get; set; }
    }
}
