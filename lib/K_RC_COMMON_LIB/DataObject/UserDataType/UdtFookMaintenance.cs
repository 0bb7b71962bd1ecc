/*
 * Holds one hook maintenance row. It has the same KIJUN_CD, ZAI_CD, KEI and FOOK_LEN as the hook
 * row, plus a ZAI_NM string, and all of them may be null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the hook maintenance.
    /// </summary>
    public class UdtFookMaintenance : KUserDataTypeBase
    {
        public string KIJUN_CD { get; set; }

        public string ZAI_CD { get; set; }

        public string ZAI_NM { get; set; }

        public int? KEI { get; set; }

        public decimal? FOOK_LEN { get; set; }
    }
}
