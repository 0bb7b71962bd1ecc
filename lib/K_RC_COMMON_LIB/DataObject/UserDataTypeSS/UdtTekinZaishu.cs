/*
 * Pairs a ZAI_CD with HYOJUN_NM, HENKO_NM and TEKIN_KBN texts; both bool flags read false until
 * set. VmFookMaintenance carries a list of these rows.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the Tekin Zaishu.
    /// </summary>
    public class UdtTekinZaishu : KUserDataTypeBase
    {
        public string ZAI_CD { get; set; }

        public string HYOJUN_NM { get; set; }

        public string HENKO_NM { get; set; }

        public string TEKIN_KBN { get; set; }

        public bool SENTAKU_FLG { get; set; }

        public bool BUGAKARI_TAISHOGAI_FLG { get; set; }
    }
}
