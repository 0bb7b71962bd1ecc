/*
 * Holds one row as plain auto-properties on KUserDataTypeBase, with the TATEKIN_ and YOKO_ members
 * mirroring each other. Each side has a name, an int HON_PITCH, an int KOTEI_KEI, and TEI and TGT
 * LEN_SHIKI strings.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the wall extra-thickness standard.
    /// </summary>
    public class UdtKabeMashiuchiKijun : KUserDataTypeBase
    {
        public int? KEY { get; set; }

        public string YOKO_NM { get; set; }

        public int? MIN_MASHI_ATSU { get; set; }

        /// <summary>
        /// HON_PITCH and KOTEI_KEI on both sides are non-nullable, so they read 0 when unset. KEY
        /// and MIN_MASHI_ATSU are int? and read null.
        /// </summary>
        public int TATEKIN_HON_PITCH { get; set; }

        public int TATEKIN_KOTEI_KEI { get; set; }

        public string TATEKIN_NM { get; set; }

        public string TATEKIN_TEI_LEN_SHIKI { get; set; }

        public string TATEKIN_TGT_LEN_SHIKI { get; set; }

        public int YOKO_HON_PITCH { get; set; }

        public int YOKO_KOTEI_KEI { get; set; }

        public string YOKO_TEI_LEN_SHIKI { get; set; }

        public string YOKO_TGT_LEN_SHIKI { get; set; }
    }
}
