/*
 * Holds a steel material quality's code and name strings plus SENTAKU_FLG, a plain bool that reads
 * false until set.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A steel material quality.
    /// </summary>
    public class UdtSZaishitsu : KUserDataTypeBase
    {
        public string ZAISHITSU_CD { get; set; }

        public string ZAISHITSU_NM { get; set; }

        public bool SENTAKU_FLG { get; set; }
    }
}
