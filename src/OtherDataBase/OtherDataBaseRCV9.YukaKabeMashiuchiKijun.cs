/*
 * Converts rows of two legacy tables held in dsOldData into typed lists of floor and wall
 * thickening standards. Each conversion method first replaces its list with a new empty one, so
 * calling it again discards earlier results. It then reads rows only when its table exists in
 * dsOldData, and otherwise leaves the list empty. Every cell is read through ToString and a
 * convert helper, with a fixed fallback for most numeric and name columns. Length formula text is
 * passed through replaceStoL before it is stored, and dsOldData must be filled before either
 * method runs.
 */
namespace K_RC_SERVER.OtherDataBase
{
    using K_RC_COMMON_LIB.DataObject.UserDataType;
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// RCV9用のデータベースクラス
    /// </summary>
    public partial class OtherDataBaseRCV9
    {
        #region コンバート

        #region 床フカシ基準

        /// <summary>
        /// Builds YukaMashiuchiKijun from the 床フカシ基準 table, adding one model per row in row order,
        /// without checking for repeated keys.
        /// </summary>
        private void CONVERT_DAT_YUKA_MASHIUCHI_KIJUN()
        {
            this.YukaMashiuchiKijun = new List<UdtYukaMashiuchiKijun>();
            string tName = "床フカシ基準";
            if (this.dsOldData.Tables.Contains(tName))
            {
                UdtYukaMashiuchiKijun model;
                foreach (DataRow r in this.dsOldData.Tables[tName].Rows)
                {
                    model = new UdtYukaMashiuchiKijun();
                    // KEY takes convertInt's result with no fallback, unlike the other integer
                    // columns, so it keeps whatever that helper yields for an empty or unparsable
                    // cell.
                    model.KEY = this.convertInt(r["キー"].ToString());
                    model.CON_KYODO_TYPE = this.convertInt(r["コンクリート強度タイプ"].ToString()) ?? 0;
                    model.CON_KYODO_CD = this.convertStringAndTrim(r["コンクリート強度"].ToString()) ?? string.Empty;
                    model.TOSHI_NM = this.convertStringAndTrim(r["主筋鉄筋名称"].ToString()) ?? string.Empty;
                    // The main bar diameter falls back to 13 when the cell does not convert. The
                    // reinforcing bar fixed diameter below also falls back to 13, and its fixed
                    // pitch falls back to 200.
                    model.TOSHI_KEI = this.convertInt(r["主筋固定径"].ToString()) ?? 13;
                    // Formula text gets no empty-string fallback, so replaceStoL receives
                    // convertStringAndTrim's result as is; every SHIKI field uses this same
                    // two-step assignment.
                    model.TOSHI_TEI_LEN_SHIKI = this.convertStringAndTrim(r["主筋定着長さ"].ToString());
                    model.TOSHI_TEI_LEN_SHIKI = this.replaceStoL(model.TOSHI_TEI_LEN_SHIKI);
                    model.TOSHI_TEI_LEN_KEISU = this.convertInt(r["主筋定着長さ２"].ToString()) ?? 0;
                    model.TOSHI_TGT_LEN_SHIKI = this.convertStringAndTrim(r["主筋継手長さ"].ToString());
                    model.TOSHI_TGT_LEN_SHIKI = this.replaceStoL(model.TOSHI_TGT_LEN_SHIKI);
                    model.TOSHI_CHUKAN_HON = this.convertInt(r["主筋真数中間部本数"].ToString()) ?? 0;
                    model.TOSHI_TAN_HON = this.convertInt(r["主筋真数端部本数"].ToString()) ?? 0;
                    model.UCHITSUGI_NM = this.convertStringAndTrim(r["補強筋鉄筋名称"].ToString()) ?? string.Empty;
                    model.UCHITSUGI_KEI_TYPE = this.convertInt(r["補強筋径タイプ"].ToString()) ?? 0;
                    model.UCHITSUGI_KOTEI_KEI = this.convertInt(r["補強筋固定径"].ToString()) ?? 13;
                    model.UCHITSUGI_LEN_TYPE = this.convertInt(r["補強筋タイプ"].ToString()) ?? 0;
                    model.UCHITSUGI_LEN_KEISU_1 = this.convertInt(r["補強筋長さ"].ToString()) ?? 0;
                    model.UCHITSUGI_LEN_KEISU_2 = this.convertInt(r["補強筋長さ２"].ToString()) ?? 0;
                    // Both flag columns become false when convertBool gives no value.
                    model.UCHITSUGI_TAN_SINGLE_CALC_FLG = this.convertBool(r["補強筋外周タイプ"].ToString()) ?? false;
                    model.UCHITSUGI_YUKAATSU_KASAN_FLG = this.convertBool(r["補強筋床厚タイプ"].ToString()) ?? false;
                    model.UCHITSUGI_TEI_LEN_SHIKI = this.convertStringAndTrim(r["補強筋定着長さ"].ToString());
                    model.UCHITSUGI_TEI_LEN_SHIKI = this.replaceStoL(model.UCHITSUGI_TEI_LEN_SHIKI);
                    model.UCHITSUGI_TEI_LEN_KEISU = this.convertInt(r["補強筋定着長さ２"].ToString()) ?? 0;
                    model.UCHITSUGI_HON_TYPE = this.convertInt(r["補強筋真数タイプ"].ToString()) ?? 0;
                    model.UCHITSUGI_HON_KOTEI_PITCH = this.convertInt(r["補強筋真数固定ピッチ"].ToString()) ?? 200;

                    this.YukaMashiuchiKijun.Add(model);
                }

            }
        }

        #endregion 床フカシ基準

        #region 壁フカシ基準

        /// <summary>
        /// The private setter means only this class replaces the list, which
        /// CONVERT_DAT_KABE_MASHIUCHI_KIJUN does on every call.
        /// </summary>
        public List<UdtKabeMashiuchiKijun> KabeMashiuchiKijun { get; private set; }

        /// <summary>
        /// Follows the same pattern as the floor conversion for the 壁フカシ基準 table, with
        /// wall-specific fallbacks: vertical and horizontal bar diameters default to 10 and their
        /// pitches to 200.
        /// </summary>
        private void CONVERT_DAT_KABE_MASHIUCHI_KIJUN()
        {
            this.KabeMashiuchiKijun = new List<UdtKabeMashiuchiKijun>();
            string tName = "壁フカシ基準";
            if (this.dsOldData.Tables.Contains(tName))
            {
                UdtKabeMashiuchiKijun model;
                foreach (DataRow r in this.dsOldData.Tables[tName].Rows)
                {
                    model = new UdtKabeMashiuchiKijun();
                    model.KEY = this.convertInt(r["キー"].ToString());
                    model.TATEKIN_NM = this.convertStringAndTrim(r["縦筋鉄筋名称"].ToString()) ?? string.Empty;
                    model.TATEKIN_KOTEI_KEI = this.convertInt(r["縦筋固定径"].ToString()) ?? 10;
                    model.TATEKIN_TEI_LEN_SHIKI = this.convertStringAndTrim(r["縦筋定着"].ToString());
                    model.TATEKIN_TEI_LEN_SHIKI = this.replaceStoL(model.TATEKIN_TEI_LEN_SHIKI);
                    model.TATEKIN_TGT_LEN_SHIKI = this.convertStringAndTrim(r["縦筋継手長さ"].ToString());
                    model.TATEKIN_TGT_LEN_SHIKI = this.replaceStoL(model.TATEKIN_TGT_LEN_SHIKI);
                    model.TATEKIN_HON_PITCH = this.convertInt(r["縦筋真数ピッチ"].ToString()) ?? 200;
                    model.YOKO_NM = this.convertStringAndTrim(r["横筋鉄筋名称"].ToString()) ?? string.Empty;
                    model.YOKO_KOTEI_KEI = this.convertInt(r["横筋固定径"].ToString()) ?? 10;
                    model.YOKO_TEI_LEN_SHIKI = this.convertStringAndTrim(r["横筋定着"].ToString());
                    model.YOKO_TEI_LEN_SHIKI = this.replaceStoL(model.YOKO_TEI_LEN_SHIKI);
                    model.YOKO_TGT_LEN_SHIKI = this.convertStringAndTrim(r["横筋継手長さ"].ToString());
                    model.YOKO_TGT_LEN_SHIKI = this.replaceStoL(model.YOKO_TGT_LEN_SHIKI);
                    model.YOKO_HON_PITCH = this.convertInt(r["横筋真数ピッチ"].ToString()) ?? 200;
                    // The minimum thickening value falls back to 100 when the cell is empty or
                    // does not convert.
                    model.MIN_MASHI_ATSU = this.convertInt(r["最小フカシ厚"].ToString()) ?? 100;
                    this.KabeMashiuchiKijun.Add(model);
                }
            }
        }

        #endregion 壁フカシ基準

        #region '計算条件

        /// <summary>
        /// Callers can read this list, but only this class can assign it.
        /// </summary>
        public List<UdtKeisanJoken> KeisanJoken { get; private set; }
        private bool flg1 { get; set; }
        private bool flg2 { get; set; }

        #endregion '計算条件

        #endregion コンバート
    }
}
