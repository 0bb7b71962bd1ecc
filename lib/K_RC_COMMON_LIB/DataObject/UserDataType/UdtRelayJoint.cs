/*
 * Holds one result row for relay joints as nullable properties, declared in ordinal alphabetical
 * order, with no behaviour. JOIN_BUI_ and TATEGU_JOIN_BUI_ strings each come as HIDARI, MIGI,
 * SHITA and UE, while RELAY_JOINT_ has only HIDARI, MIGI and UE.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One result row of the relay joints.
    /// </summary>
    public class UdtRelayJoint : KUserDataTypeBase
    {
        public int? BUI_CD { get; set; }
        public int? BUZAI_CD { get; set; }
        public int? ID { get; set; }
        public string JOIN_BUI_HIDARI { get; set; }
        public string JOIN_BUI_MIGI { get; set; }
        public string JOIN_BUI_SHITA { get; set; }
        public string JOIN_BUI_UE { get; set; }
        public decimal? KABE_DAKA { get; set; }
        public decimal? KABE_HABA { get; set; }
        public int? KAI_SEQ { get; set; }
        public string KIGO { get; set; }
        public int? KUTAI_KBN_CD { get; set; }
        public int? PROOF_SEQ { get; set; }
        /// <summary>
        /// RELAY_JOINT_ members are int? with no SHITA member; UdtRelayJointChohyoData adds a
        /// RELAY_JOINT_TOTAL that this class lacks.
        /// </summary>
        public int? RELAY_JOINT_HIDARI { get; set; }
        public int? RELAY_JOINT_MIGI { get; set; }
        public int? RELAY_JOINT_UE { get; set; }
        public int? RENBAN { get; set; }
        public string TATEGU_JOIN_BUI_HIDARI { get; set; }
        public string TATEGU_JOIN_BUI_MIGI { get; set; }
        public string TATEGU_JOIN_BUI_SHITA { get; set; }
        public string TATEGU_JOIN_BUI_UE { get; set; }
        public string TATEGU_KIGO { get; set; }
        /// <summary>
        /// TATEGU_SUNPO_A, _B, _H and _W are decimal? like KABE_DAKA and KABE_HABA, so fractional
        /// sizes are kept, whereas the SHUKIN members below are int?.
        /// </summary>
        public decimal? TATEGU_SUNPO_A { get; set; }
        public decimal? TATEGU_SUNPO_B { get; set; }
        public decimal? TATEGU_SUNPO_H { get; set; }
        public decimal? TATEGU_SUNPO_W { get; set; }
        public int? TATE_SHUKIN_HON { get; set; }
        public int? TATE_SHUKIN_KEI { get; set; }
        public string TORI_NM { get; set; }
        public int? YOKO_SHUKIN_HON { get; set; }
        public int? YOKO_SHUKIN_KEI { get; set; }
    }
}
