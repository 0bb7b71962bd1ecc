/*
 * Carries one row of stairs standard values as settable properties with no logic of its own.
 * Nearly all members belong to groups named by a part prefix (DAN_, KATA_, NIHEN_, ODORI_) and a
 * suffix. Each group has a TEI set and a TGT set, and each set holds int? KBAI, KIGO and TYPE and
 * a decimal? LEN. The KATA_ and NIHEN_ groups use the same five suffixes: INAZUMA, SHITA_DANKIN,
 * SHITA_TOSHI, UWA_DANKIN and UWA_TOSHI. The only plain int members are the two INAZUMA
 * TEI_SU_TYPE members and UWA_WAKU_CALC_TYPE, which read 0 when unassigned; the other value
 * members read null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the stairs standard.
    /// </summary>
    public class UdtKaidanKijun : KUserDataTypeBase
    {
        /// <summary>
        /// This carries the same CALC_KIJUN_CD name and string type as the column and wall standard
        /// rows.
        /// </summary>
        public string CALC_KIJUN_CD { get; set; }

        /// <summary>
        /// This member belongs to the NIHEN_UWA_TOSHI TEI set, whose KBAI, KIGO and LEN members are
        /// declared further down without a TYPE. Its position has no effect on reading or writing
        /// it by name.
        /// </summary>
        public int? NIHEN_UWA_TOSHI_TEI_TYPE { get; set; }

        /// <summary>
        /// DAN_NANA_HOKYO and DAN_TAN_HOKYO each hold full TEI and TGT sets. Every member is
        /// nullable, so null marks a value the row did not supply.
        /// </summary>
        public int? DAN_NANA_HOKYO_TEI_KBAI { get; set; }

        public int? DAN_NANA_HOKYO_TEI_KIGO { get; set; }

        public decimal? DAN_NANA_HOKYO_TEI_LEN { get; set; }

        public int? DAN_NANA_HOKYO_TEI_TYPE { get; set; }

        public int? DAN_NANA_HOKYO_TGT_KBAI { get; set; }

        public int? DAN_NANA_HOKYO_TGT_KIGO { get; set; }

        public decimal? DAN_NANA_HOKYO_TGT_LEN { get; set; }

        public int? DAN_NANA_HOKYO_TGT_TYPE { get; set; }

        public int? DAN_TAN_HOKYO_TEI_KBAI { get; set; }

        public int? DAN_TAN_HOKYO_TEI_KIGO { get; set; }

        public decimal? DAN_TAN_HOKYO_TEI_LEN { get; set; }

        public int? DAN_TAN_HOKYO_TEI_TYPE { get; set; }

        public int? DAN_TAN_HOKYO_TGT_KBAI { get; set; }

        public int? DAN_TAN_HOKYO_TGT_KIGO { get; set; }

        public decimal? DAN_TAN_HOKYO_TGT_LEN { get; set; }

        public int? DAN_TAN_HOKYO_TGT_TYPE { get; set; }

        /// <summary>
        /// KATA_INAZUMA has the usual TEI and TGT sets plus the TEI_SU_TYPE member.
        /// </summary>
        public int? KATA_INAZUMA_TEI_KBAI { get; set; }

        public int? KATA_INAZUMA_TEI_KIGO { get; set; }

        public decimal? KATA_INAZUMA_TEI_LEN { get; set; }

        /// <summary>
        /// TEI_SU_TYPE is a plain int among nullable neighbors, so an unassigned value reads 0 and
        /// cannot be told apart from a real 0.
        /// </summary>
        public int KATA_INAZUMA_TEI_SU_TYPE { get; set; }

        public int? KATA_INAZUMA_TEI_TYPE { get; set; }

        public int? KATA_INAZUMA_TGT_KBAI { get; set; }

        public int? KATA_INAZUMA_TGT_KIGO { get; set; }

        public decimal? KATA_INAZUMA_TGT_LEN { get; set; }

        public int? KATA_INAZUMA_TGT_TYPE { get; set; }

        /// <summary>
        /// The KATA_SHITA_ and KATA_UWA_ groups each come in DANKIN and TOSHI forms. The NIHEN_
        /// members below repeat these names suffix for suffix, with matching types.
        /// </summary>
        public int? KATA_SHITA_DANKIN_TEI_KBAI { get; set; }

        public int? KATA_SHITA_DANKIN_TEI_KIGO { get; set; }

        public decimal? KATA_SHITA_DANKIN_TEI_LEN { get; set; }

        public int? KATA_SHITA_DANKIN_TEI_TYPE { get; set; }

        public int? KATA_SHITA_DANKIN_TGT_KBAI { get; set; }

        public int? KATA_SHITA_DANKIN_TGT_KIGO { get; set; }

        public decimal? KATA_SHITA_DANKIN_TGT_LEN { get; set; }

        public int? KATA_SHITA_DANKIN_TGT_TYPE { get; set; }

        public int? KATA_SHITA_TOSHI_TEI_KBAI { get; set; }

        public int? KATA_SHITA_TOSHI_TEI_KIGO { get; set; }

        public decimal? KATA_SHITA_TOSHI_TEI_LEN { get; set; }

        public int? KATA_SHITA_TOSHI_TEI_TYPE { get; set; }

        public int? KATA_SHITA_TOSHI_TGT_KBAI { get; set; }

        public int? KATA_SHITA_TOSHI_TGT_KIGO { get; set; }

        public decimal? KATA_SHITA_TOSHI_TGT_LEN { get; set; }

        public int? KATA_SHITA_TOSHI_TGT_TYPE { get; set; }

        public int? KATA_UWA_DANKIN_TEI_KBAI { get; set; }

        public int? KATA_UWA_DANKIN_TEI_KIGO { get; set; }

        public decimal? KATA_UWA_DANKIN_TEI_LEN { get; set; }

        public int? KATA_UWA_DANKIN_TEI_TYPE { get; set; }

        public int? KATA_UWA_DANKIN_TGT_KBAI { get; set; }

        public int? KATA_UWA_DANKIN_TGT_KIGO { get; set; }

        public decimal? KATA_UWA_DANKIN_TGT_LEN { get; set; }

        public int? KATA_UWA_DANKIN_TGT_TYPE { get; set; }

        public int? KATA_UWA_TOSHI_TEI_KBAI { get; set; }

        public int? KATA_UWA_TOSHI_TEI_KIGO { get; set; }

        public decimal? KATA_UWA_TOSHI_TEI_LEN { get; set; }

        public int? KATA_UWA_TOSHI_TEI_TYPE { get; set; }

        public int? KATA_UWA_TOSHI_TGT_KBAI { get; set; }

        public int? KATA_UWA_TOSHI_TGT_KIGO { get; set; }

        public decimal? KATA_UWA_TOSHI_TGT_LEN { get; set; }

        public int? KATA_UWA_TOSHI_TGT_TYPE { get; set; }

        /// <summary>
        /// NIHEN_INAZUMA has the same members and types as KATA_INAZUMA, including a plain int
        /// TEI_SU_TYPE.
        /// </summary>
        public int? NIHEN_INAZUMA_TEI_KBAI { get; set; }

        public int? NIHEN_INAZUMA_TEI_KIGO { get; set; }

        public decimal? NIHEN_INAZUMA_TEI_LEN { get; set; }

        public int NIHEN_INAZUMA_TEI_SU_TYPE { get; set; }

        public int? NIHEN_INAZUMA_TEI_TYPE { get; set; }

        public int? NIHEN_INAZUMA_TGT_KBAI { get; set; }

        public int? NIHEN_INAZUMA_TGT_KIGO { get; set; }

        public decimal? NIHEN_INAZUMA_TGT_LEN { get; set; }

        public int? NIHEN_INAZUMA_TGT_TYPE { get; set; }

        public int? NIHEN_SHITA_DANKIN_TEI_KBAI { get; set; }

        public int? NIHEN_SHITA_DANKIN_TEI_KIGO { get; set; }

        public decimal? NIHEN_SHITA_DANKIN_TEI_LEN { get; set; }

        public int? NIHEN_SHITA_DANKIN_TEI_TYPE { get; set; }

        public int? NIHEN_SHITA_DANKIN_TGT_KBAI { get; set; }

        public int? NIHEN_SHITA_DANKIN_TGT_KIGO { get; set; }

        public decimal? NIHEN_SHITA_DANKIN_TGT_LEN { get; set; }

        public int? NIHEN_SHITA_DANKIN_TGT_TYPE { get; set; }

        public int? NIHEN_SHITA_TOSHI_TEI_KBAI { get; set; }

        public int? NIHEN_SHITA_TOSHI_TEI_KIGO { get; set; }

        public decimal? NIHEN_SHITA_TOSHI_TEI_LEN { get; set; }

        public int? NIHEN_SHITA_TOSHI_TEI_TYPE { get; set; }

        public int? NIHEN_SHITA_TOSHI_TGT_KBAI { get; set; }

        public int? NIHEN_SHITA_TOSHI_TGT_KIGO { get; set; }

        public decimal? NIHEN_SHITA_TOSHI_TGT_LEN { get; set; }

        public int? NIHEN_SHITA_TOSHI_TGT_TYPE { get; set; }

        public int? NIHEN_UWA_DANKIN_TEI_KBAI { get; set; }

        public int? NIHEN_UWA_DANKIN_TEI_KIGO { get; set; }

        public decimal? NIHEN_UWA_DANKIN_TEI_LEN { get; set; }

        public int? NIHEN_UWA_DANKIN_TEI_TYPE { get; set; }

        public int? NIHEN_UWA_DANKIN_TGT_KBAI { get; set; }

        public int? NIHEN_UWA_DANKIN_TGT_KIGO { get; set; }

        public decimal? NIHEN_UWA_DANKIN_TGT_LEN { get; set; }

        public int? NIHEN_UWA_DANKIN_TGT_TYPE { get; set; }

        /// <summary>
        /// This TEI set has only KBAI, KIGO and LEN here; its TYPE member is
        /// NIHEN_UWA_TOSHI_TEI_TYPE, declared near the top of the class.
        /// </summary>
        public int? NIHEN_UWA_TOSHI_TEI_KBAI { get; set; }

        public int? NIHEN_UWA_TOSHI_TEI_KIGO { get; set; }

        public decimal? NIHEN_UWA_TOSHI_TEI_LEN { get; set; }

        public int? NIHEN_UWA_TOSHI_TGT_KBAI { get; set; }

        public int? NIHEN_UWA_TOSHI_TGT_KIGO { get; set; }

        public decimal? NIHEN_UWA_TOSHI_TGT_LEN { get; set; }

        public int? NIHEN_UWA_TOSHI_TGT_TYPE { get; set; }

        /// <summary>
        /// The ODORI_ members form SHITA, TAN_HOKYO and UWA groups, each with a TEI set and a TGT
        /// set of the same shape.
        /// </summary>
        public int? ODORI_SHITA_TEI_KBAI { get; set; }

        public int? ODORI_SHITA_TEI_KIGO { get; set; }

        public decimal? ODORI_SHITA_TEI_LEN { get; set; }

        public int? ODORI_SHITA_TEI_TYPE { get; set; }

        public int? ODORI_SHITA_TGT_KBAI { get; set; }

        public int? ODORI_SHITA_TGT_KIGO { get; set; }

        public decimal? ODORI_SHITA_TGT_LEN { get; set; }

        public int? ODORI_SHITA_TGT_TYPE { get; set; }

        public int? ODORI_TAN_HOKYO_TEI_KBAI { get; set; }

        public int? ODORI_TAN_HOKYO_TEI_KIGO { get; set; }

        public decimal? ODORI_TAN_HOKYO_TEI_LEN { get; set; }

        public int? ODORI_TAN_HOKYO_TEI_TYPE { get; set; }

        public int? ODORI_TAN_HOKYO_TGT_KBAI { get; set; }

        public int? ODORI_TAN_HOKYO_TGT_KIGO { get; set; }

        public decimal? ODORI_TAN_HOKYO_TGT_LEN { get; set; }

        public int? ODORI_TAN_HOKYO_TGT_TYPE { get; set; }

        public int? ODORI_UWA_TEI_KBAI { get; set; }

        public int? ODORI_UWA_TEI_KIGO { get; set; }

        public decimal? ODORI_UWA_TEI_LEN { get; set; }

        public int? ODORI_UWA_TEI_TYPE { get; set; }

        public int? ODORI_UWA_TGT_KBAI { get; set; }

        public int? ODORI_UWA_TGT_KIGO { get; set; }

        public decimal? ODORI_UWA_TGT_LEN { get; set; }

        public int? ODORI_UWA_TGT_TYPE { get; set; }

        /// <summary>
        /// UWA_WAKU_CALC_TYPE is a plain int, so a row that leaves it out reads 0.
        /// </summary>
        public int UWA_WAKU_CALC_TYPE { get; set; }
    }
}
