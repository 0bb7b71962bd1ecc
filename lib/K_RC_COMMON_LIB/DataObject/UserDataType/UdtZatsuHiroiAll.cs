/*
 * Holds one combined record as auto-properties on a KUserDataTypeBase subclass, with no logic. It
 * repeats most members of UdtZatsuHiroi with the same types, but it has no UPDATE_CD, TORI_KEY,
 * HIROI_KEY, HYOJI_JUN or INPUT_KBN. It also adds members that UdtZatsuToriInfo declares too, such
 * as KIGO, TORI_NM, BUI_MOJI, TORI_BAISU and PC_KBN.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the miscellaneous takeoff (all rows).
    /// </summary>
    public class UdtZatsuHiroiAll : KUserDataTypeBase
    {
        public int? ROW_COLOR { get; set; }

        public int? KUTAI_KBN_CD { get; set; }

        public string KIGO { get; set; }

        public string TORI_NM { get; set; }

        public int? ID { get; set; }

        /// <summary>
        /// ROW_COLOR_H, MEMO_H and SEQ_H duplicate ROW_COLOR, MEMO and SEQ under an _H suffix, so
        /// the row holds two independent values for each. Setting one of them never changes the
        /// other.
        /// </summary>
        public int? ROW_COLOR_H { get; set; }

        public string BUI_MOJI { get; set; }

        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public int? KASHO { get; set; }

        public int? TORI_BAISU { get; set; }

        public string WAKU_HABA_SHIKI { get; set; }

        public int? WAKU_HABA { get; set; }

        public string WAKU_LEN_SHIKI { get; set; }

        public int? WAKU_LEN { get; set; }

        public string TEKIN_LEN_SHIKI { get; set; }

        public int? TEKIN_LEN { get; set; }

        public string HON_CALC_LEN_SHIKI { get; set; }

        public int? HON_CALC_LEN { get; set; }

        public string PC_KBN { get; set; }

        public string CON_KYODO_CD { get; set; }

        public string CON_MINUS_SHIJI { get; set; }

        public int? CON_TAKASA { get; set; }

        public int? CON_HABA { get; set; }

        public int? CON_LEN { get; set; }

        public int? CON_KASHO { get; set; }

        public string KATASHU_CD { get; set; }

        public string WAKU_MINUS_SHIJI { get; set; }

        public int? WAKU_KASHO { get; set; }

        public string BUZAI_SHUBETSU_KBN { get; set; }

        public string TEKIN_NM { get; set; }

        public string SPIRAL_KBN { get; set; }

        public string TEKIN_ZAI_CD { get; set; }

        public int? TEKIN_KEI_1 { get; set; }

        public int? TEKIN_KEI_2 { get; set; }

        public string TEKIN_MINUS_SHIJI { get; set; }

        public string TEI_LEN_SHIKI { get; set; }

        public string TGT_LEN_SHIKI { get; set; }

        public decimal? TGT_KASHO { get; set; }

        public int? HON { get; set; }

        public int? HON_CALC_PITCH { get; set; }

        public string MEMO { get; set; }

        public string MEMO_H { get; set; }

        public int? SEQ { get; set; }

        public int? SEQ_H { get; set; }
    }
}
