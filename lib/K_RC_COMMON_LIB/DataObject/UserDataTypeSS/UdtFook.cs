/*
 * Holds one record as auto-properties on a KUserDataTypeBase subclass. FOOK_LEN is a plain decimal
 * that reads 0 until set, while KEI is int?.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the hook.
    /// </summary>
    public class UdtFook : KUserDataTypeBase
    {
        public string KIJUN_CD { get; set; }

        public string ZAI_CD { get; set; }

        public int? KEI { get; set; }

        public decimal FOOK_LEN { get; set; }
    }
}
