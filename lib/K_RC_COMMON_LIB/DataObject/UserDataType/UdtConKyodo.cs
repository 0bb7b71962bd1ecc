/*
 * Keeps one concrete strength entry of a property as settable properties. Its three flags are
 * non-nullable bools, so each starts false until set.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A concrete strength of a property.
    /// </summary>
    public class UdtConKyodo : KUserDataTypeBase
    {
        public string CON_KYODO_CD { get; set; }

        public string HENKO_NM { get; set; }

        public bool SENTAKU_FLG { get; set; }

        public string HYOJUN_NM { get; set; }

        public bool BUGAKARI_TAISHOGAI_FLG { get; set; }

        public bool KEIRYO_FLG { get; set; }

        public string COMPASS_OUTPUT_NM { get; set; }
    }
}
