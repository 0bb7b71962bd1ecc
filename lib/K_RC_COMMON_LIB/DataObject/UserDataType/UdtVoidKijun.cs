/*
 * Holds one settings row as settable properties with no logic. After the CALC_KIJUN_CD string, the
 * members come in UWA and SHITA sets for TEI, TGT, YOT_DB and YOT_RB. Each set has a TYPE and a
 * KBAI as int? and a LEN as decimal?.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the void standard.
    /// </summary>
    public class UdtVoidKijun : KUserDataTypeBase
    {
        public string CALC_KIJUN_CD { get; set; }

        /// <summary>
        /// VOID_UWA_TEI_TYPE and VOID_UWA_TEI_LEN come first, apart from the rest of their set near
        /// the end. Each TYPE, KBAI and LEN trio has the shape of UdtTeiChakuHyo's L1 trio, but
        /// nothing here says which TYPE picks which value.
        /// </summary>
        public int? VOID_UWA_TEI_TYPE { get; set; }

        public decimal? VOID_UWA_TEI_LEN { get; set; }

        public int? VOID_SHITA_TEI_KBAI { get; set; }

        /// <summary>
        /// Only the TEI and TGT sets have a KIGO member; the YOT_DB and YOT_RB sets stop at TYPE,
        /// KBAI and LEN.
        /// </summary>
        public int? VOID_SHITA_TEI_KIGO { get; set; }

        public decimal? VOID_SHITA_TEI_LEN { get; set; }

        public int? VOID_SHITA_TEI_TYPE { get; set; }

        public int? VOID_SHITA_TGT_KBAI { get; set; }

        public int? VOID_SHITA_TGT_KIGO { get; set; }

        public decimal? VOID_SHITA_TGT_LEN { get; set; }

        public int? VOID_SHITA_TGT_TYPE { get; set; }

        public int? VOID_SHITA_YOT_DB_KBAI { get; set; }

        public decimal? VOID_SHITA_YOT_DB_LEN { get; set; }

        public int? VOID_SHITA_YOT_DB_TYPE { get; set; }

        public int? VOID_SHITA_YOT_RB_KBAI { get; set; }

        public decimal? VOID_SHITA_YOT_RB_LEN { get; set; }

        public int? VOID_SHITA_YOT_RB_TYPE { get; set; }

        public int? VOID_UWA_TEI_KBAI { get; set; }

        public int? VOID_UWA_TEI_KIGO { get; set; }

        public int? VOID_UWA_TGT_KBAI { get; set; }

        public int? VOID_UWA_TGT_KIGO { get; set; }

        public decimal? VOID_UWA_TGT_LEN { get; set; }

        public int? VOID_UWA_TGT_TYPE { get; set; }

        public int? VOID_UWA_YOT_DB_KBAI { get; set; }

        public decimal? VOID_UWA_YOT_DB_LEN { get; set; }

        public int? VOID_UWA_YOT_DB_TYPE { get; set; }

        public int? VOID_UWA_YOT_RB_KBAI { get; set; }

        public decimal? VOID_UWA_YOT_RB_LEN { get; set; }

        public int? VOID_UWA_YOT_RB_TYPE { get; set; }
    }
}
