/*
 * Holds one row of the relay joint report; all its members but one appear in UdtRelayJoint with
 * the same types, and it adds RELAY_JOINT_TOTAL.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the relay joint report.
    /// </summary>
    public class UdtRelayJointChohyoData : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public int? RENBAN { get; set; }

        public int? BUI_CD { get; set; }

        public int? KAI_SEQ { get; set; }

        public string KIGO { get; set; }

        public string TORI_NM { get; set; }

        public int? TATE_SHUKIN_KEI { get; set; }

        public int? TATE_SHUKIN_HON { get; set; }

        public int? YOKO_SHUKIN_KEI { get; set; }

        public int? YOKO_SHUKIN_HON { get; set; }

        public int? RELAY_JOINT_UE { get; set; }

        public int? RELAY_JOINT_HIDARI { get; set; }

        public int? RELAY_JOINT_MIGI { get; set; }

        /// <summary>
        /// RELAY_JOINT_TOTAL is set on its own; the class does not compute it from UE, HIDARI and
        /// MIGI, so values 2, 1 and 1 can sit beside a null total.
        /// </summary>
        public int? RELAY_JOINT_TOTAL { get; set; }
    }
}
