/*
 * Turns named DataTables in dsOldData into typed lists of reference data such as loss rates, hook
 * lengths, unit weights, part names, frame-division names, exterior names, anchorage tables,
 * per-diameter material codes and general rules. Each CONVERT method first replaces its list with
 * a new empty one, then looks up one table by its Japanese name and maps every row to one object
 * through the shared convertX helpers. A blank or unconvertible value falls back to a per-column
 * default. Shared fields (KokusaiTekinFlg, KijunCd, CalcKijunCd) are read when each method runs
 * and copied into every row, so they must already hold the intended values.
 */
using System;
using System.Collections.Generic;
using System.Data;

using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {

        #region "物件ロス率"
        private void CONVERT_DAT_LOSS_RT()
        {
            // Created before the table check, so a missing table leaves an empty list rather than
            // null or data from an earlier call.
            LossRt = new List<UdtLossRt>();
            string strDatName = "物件ロス率";
            if (dsOldData.Tables.Contains(strDatName) == true)
            {
                foreach (DataRow drData in dsOldData.Tables[strDatName].Rows)
                {
                    var loss = new UdtLossRt();

                    // Every row receives the same current value of the shared flag, not a per-row
                    // value.
                    loss.KOKUSAI_FLG = KokusaiTekinFlg;
                    loss.ZAI_CD = convertStringAndTrim(drData["材種コード"].ToString());
                    loss.KEI = convertInt(drData["径"].ToString());
                    // When convertDecimal yields null, the rate becomes 0; KEI has no default and
                    // keeps whatever convertInt returns.
                    loss.LOSS_RT = convertDecimal(drData["ロス率"].ToString()) ?? 0;


                    LossRt.Add(loss);
                }
            }
        }
        #endregion

        #region "物件フック１８０"
        public List<UdtFook> Fook { get; private set; }
        /// <summary>
        /// Mirrors the loss-rate conversion but stamps each row with KijunCd instead of the
        /// international flag, and defaults a null hook length to 0.
        /// </summary>
        private void CONVERT_DAT_FOOK()
        {

            Fook = new List<UdtFook>();
            string strDatName = "物件フック１８０";
            if (dsOldData.Tables.Contains(strDatName) == true)
            {
                foreach (DataRow drData in dsOldData.Tables[strDatName].Rows)
                {
                    var fook = new UdtFook();
                    fook.KIJUN_CD = KijunCd;
                    fook.ZAI_CD = convertStringAndTrim(drData["材種コード"].ToString());
                    fook.KEI = convertInt(drData["径"].ToString());
                    fook.FOOK_LEN = convertDecimal(drData["フック長さ"].ToString()) ?? 0;


                    Fook.Add(fook);
                }
            }
        }
        #endregion

        #region "物件単重"

        public List<UdtTaniJuryo> TaniJuryo { get; private set; }
        /// <summary>
        /// Same row mapping as the hook table, with a null weight becoming 0 and KijunCd copied
        /// onto every entry.
        /// </summary>
        private void CONVERT_DAT_TANI_JURYO()
        {
            TaniJuryo = new List<UdtTaniJuryo>();
            string strDatName = "物件単重";
            if (dsOldData.Tables.Contains(strDatName) == true)
            {
                foreach (DataRow drData in dsOldData.Tables[strDatName].Rows)
                {
                    var Juryo = new UdtTaniJuryo();
                    Juryo.KIJUN_CD = KijunCd;
                    Juryo.ZAI_CD = convertStringAndTrim(drData["材種コード"].ToString());
                    Juryo.KEI = convertInt(drData["径"].ToString());
                    Juryo.JURYO = convertDecimal(drData["重量"].ToString()) ?? 0;

                    TaniJuryo.Add(Juryo);
                }
            }
        }
        #endregion

        #region "部位名称"
        public List<UdtBuiNm> BuiNm { get; private set; }
        /// <summary>
        /// Builds one part-name entry per row with no shared header field; code, sequence and
        /// direction are kept exactly as the converters return them.
        /// </summary>
        private void CONVERT_DAT_BUI_NM()
        {
            BuiNm = new List<UdtBuiNm>();

            string strDatName = "部位名称";
            if (dsOldData.Tables.Contains(strDatName) == true)
            {
                foreach (DataRow drData in dsOldData.Tables[strDatName].Rows)
                {
                    var buiNm = new UdtBuiNm();

                    buiNm.BUI_CD = convertInt(drData["部位コード"].ToString());
                    buiNm.BUI_MOJI = convertStringAndTrim(drData["部位文字"].ToString());
                    // The standard name is trimmed and null becomes an empty string.
                    buiNm.HYOJUN_NM = convertStringAndTrim(drData["標準名称"].ToString()) ?? string.Empty;
                    // The changed name uses convertString rather than convertStringAndTrim, so
                    // surrounding spaces are kept; null still becomes an empty string.
                    buiNm.HENKO_NM = convertString(drData["変更名称"].ToString()) ?? string.Empty;
                    buiNm.SEQ = convertInt(drData["SEQ"].ToString());
                    buiNm.SUICHOKU_SUIHEI_KBN = convertStringAndTrim(drData["垂直水平指示"].ToString());


                    BuiNm.Add(buiNm);
                }

            }
        }

        #endregion


        #region "躯体区分名称"
        public List<UdtKutaiKbnNm> KutaiKbnNm { get; private set; }
        /// <summary>
        /// Reads frame divisions from the table named 物件概要３躯体区分. A missing area or volume defaults
        /// to 1 rather than 0, and a missing selection flag defaults to false.
        /// </summary>
        private void CONVERT_DAT_KUTAI_KBN_NM()
        {
            KutaiKbnNm = new List<UdtKutaiKbnNm>();

            string strDatName = "物件概要３躯体区分";
            if (dsOldData.Tables.Contains(strDatName) == true)
            {
                foreach (DataRow drData in dsOldData.Tables[strDatName].Rows)
                {
                    var kutai = new UdtKutaiKbnNm();
                    kutai.KUTAI_KBN_CD = convertInt(drData["躯体区分コード"].ToString());
                    kutai.KUTAI_KBN_NM = convertStringAndTrim(drData["躯体区分名称"].ToString());
                    kutai.KUTAI_KBN_MENSEKI = convertDecimal(drData["躯体区分面積"].ToString()) ?? 1;
                    kutai.KUTAI_KBN_YOSEKI = convertDecimal(drData["躯体区分容積"].ToString()) ?? 1;
                    kutai.SENTAKU_FLG = convertBool(drData["選択区分"].ToString()) ?? false;


                    KutaiKbnNm.Add(kutai);
                }

                // Padding happens only when the table held exactly one row and its code is 1.
                // Example: one row with code 1 gives 99 entries, codes 1 through 99. Zero rows,
                // two or more rows, or a single row with another code are left as read.
                if (KutaiKbnNm.Count == 1 && KutaiKbnNm[0].KUTAI_KBN_CD == 1)
                {
                    for (int i = 2; i < 100; i++)
                    {
                        var kutai = new UdtKutaiKbnNm();
                        kutai.KUTAI_KBN_CD = i;
                        // Padded entries get a null name, not an empty string, with area and
                        // volume 1 and not selected.
                        kutai.KUTAI_KBN_NM = null;
                        kutai.KUTAI_KBN_MENSEKI = 1;
                        kutai.KUTAI_KBN_YOSEKI = 1;
                        kutai.SENTAKU_FLG = false;


                        KutaiKbnNm.Add(kutai);

                    }
                }

            }
        }

        #endregion


        #region "外構名称"
        public List<UdtGaikoNm> GaikoNm { get; private set; }
        /// <summary>
        /// One entry per exterior row: code as convertInt returns it and the trimmed name, with no
        /// defaults applied.
        /// </summary>
        private void CONVERT_DAT_GAIKO_NM()
        {

            GaikoNm = new List<UdtGaikoNm>();

            string strDatName = "物件概要３外構";
            if (dsOldData.Tables.Contains(strDatName) == true)
            {
                foreach (DataRow drData in dsOldData.Tables[strDatName].Rows)
                {
                    var gaikoNm = new UdtGaikoNm();
                    gaikoNm.GAIKO_CD = convertInt(drData["外構コード"].ToString());
                    gaikoNm.GAIKO_NM = convertStringAndTrim(drData["名称"].ToString());


                    GaikoNm.Add(gaikoNm);
                }

            }
        }
        #endregion


        #region "逓減表"
        public List<UdtTeiChakuHyo> TeiChakuHyo { get; private set; }
        /// <summary>
        /// Reads the table named 物件概要４, one entry per concrete strength and material row, with
        /// CalcKijunCd copied onto each. Columns Ｓ１ to Ｓ４ feed the L1 to L4 fields. Each level has
        /// a type, a diameter multiple and a length; multiples and lengths default to 0.
        /// </summary>
        private void CONVERT_DAT_TEICHAKU_HYO()
        {

            TeiChakuHyo = new List<UdtTeiChakuHyo>();

            string datname = "物件概要４";
            if (dsOldData.Tables.Contains(datname) == true)
            {
                foreach (DataRow drData in dsOldData.Tables[datname].Rows)
                {
                    var teichaku = new UdtTeiChakuHyo();

                    teichaku.CALC_KIJUN_CD = CalcKijunCd;
                    teichaku.CON_KYODO_CD = convertStringAndTrim(drData["コンクリート強度"].ToString());
                    teichaku.ZAI_CD = convertStringAndTrim(drData["材種コード"].ToString());
                    // Types go through convertIntForTeichakuType instead of convertInt and are
                    // stored without a default.
                    teichaku.L1_TYPE = convertIntForTeichakuType(drData["Ｓ１タイプ"].ToString());
                    teichaku.L1_KBAI = convertInt(drData["Ｓ１径倍"].ToString()) ?? 0;
                    teichaku.L1_LEN = convertDecimal(drData["Ｓ１長さ"].ToString()) ?? 0;
                    teichaku.L2_TYPE = convertIntForTeichakuType(drData["Ｓ２タイプ"].ToString());
                    teichaku.L2_KBAI = convertInt(drData["Ｓ２径倍"].ToString()) ?? 0;
                    teichaku.L2_LEN = convertDecimal(drData["Ｓ２長さ"].ToString()) ?? 0;
                    teichaku.L3_TYPE = convertIntForTeichakuType(drData["Ｓ３タイプ"].ToString());
                    teichaku.L3_KBAI = convertInt(drData["Ｓ３径倍"].ToString()) ?? 0;
                    teichaku.L3_LEN = convertDecimal(drData["Ｓ３長さ"].ToString()) ?? 0;
                    teichaku.L4_TYPE = convertIntForTeichakuType(drData["Ｓ４タイプ"].ToString());
                    teichaku.L4_KBAI = convertInt(drData["Ｓ４径倍"].ToString()) ?? 0;
                    teichaku.L4_LEN = convertDecimal(drData["Ｓ４長さ"].ToString()) ?? 0;
                    // The "かつ" pair holds an extra multiple and length for level 4; both default
                    // to 0.
                    teichaku.L4_AND_KBAI = convertInt(drData["Ｓ４かつ径倍"].ToString()) ?? 0;
                    teichaku.L4_AND_LEN = convertDecimal(drData["Ｓ４かつ長さ"].ToString()) ?? 0;
                    // The h, a and b multiples have no length columns and default to 0.
                    teichaku.L1H_KBAI = convertInt(drData["L1h径倍"].ToString()) ?? 0;
                    teichaku.L2H_KBAI = convertInt(drData["L2h径倍"].ToString()) ?? 0;
                    teichaku.L3H_KBAI = convertInt(drData["L3h径倍"].ToString()) ?? 0;
                    teichaku.LA_KBAI = convertInt(drData["La径倍"].ToString()) ?? 0;
                    teichaku.LB_KBAI = convertInt(drData["Lb径倍"].ToString()) ?? 0;
                    TeiChakuHyo.Add(teichaku);

                }

            }

        }
        #endregion

        #region "適用規定別材種"
        public List<UdtTekinKeiBetsuZaishu> TekinKeiBetsuZaishu { get; private set; }
        /// <summary>
        /// Reads the table named 物件概要５. When convertStringAndTrim yields null, the material code
        /// falls back to "3", while concrete strength and diameter stay as returned.
        /// </summary>
        private void CONVERT_DAT_TEKIN_KEI_BETSU_ZAISHU()
        {
            TekinKeiBetsuZaishu = new List<UdtTekinKeiBetsuZaishu>();

            string strDatName = "物件概要５";
            if (dsOldData.Tables.Contains(strDatName) == true)
            {
                foreach (DataRow drData in dsOldData.Tables[strDatName].Rows)
                {
                    var tekinKeiBetsuZaiSyu = new UdtTekinKeiBetsuZaishu();
                    tekinKeiBetsuZaiSyu.KOKUSAI_FLG = KokusaiTekinFlg;
                    tekinKeiBetsuZaiSyu.CON_KYODO_CD = convertStringAndTrim(drData["コンクリート強度"].ToString());
                    tekinKeiBetsuZaiSyu.KEI = convertInt(drData["径"].ToString());
                    tekinKeiBetsuZaiSyu.ZAI_CD = convertStringAndTrim(drData["材種コード"].ToString()) ?? "3";

                    TekinKeiBetsuZaishu.Add(tekinKeiBetsuZaiSyu);
                }
            }
        }
        #endregion

        #region "通則"
        public List<UdtTsusoku> Tsusoku { get; private set; }
        /// <summary>
        /// Reads the table named 物件概要６ into general-rule entries. Missing bar-count settings
        /// default to diameter 13 with 6 and diameter 16 with 7. Reduction coefficients default to
        /// 0.5, except the joint formwork coefficient, which defaults to 1.
        /// </summary>
        private void CONVERT_DAT_TSUSOKU()
        {
            Tsusoku = new List<UdtTsusoku>();

            string strDatName = "物件概要６";
            if (dsOldData.Tables.Contains(strDatName) == true)
            {
                foreach (DataRow drData in dsOldData.Tables[strDatName].Rows)
                {
                    var gensan = new UdtTsusoku();
                    // One shared default used by three of the four reduction coefficients.
                    decimal tmp = 0.5M;

                    // KEY is fixed at 1, so if the table has several rows, every entry carries the
                    // same key.
                    gensan.KEY = 1;
                    gensan.TEKIN_TGT_CONF_KEISU_1 = convertInt(drData["径小"].ToString()) ?? 13;
                    gensan.TEKIN_TGT_CONF_KEISU_2 = convertDecimal(drData["鉄筋小"].ToString()) ?? 6M;
                    gensan.TEKIN_TGT_CONF_KEISU_3 = convertInt(drData["径大"].ToString()) ?? 16;
                    gensan.TEKIN_TGT_CONF_KEISU_4 = convertDecimal(drData["鉄筋大"].ToString()) ?? 7M;
                    gensan.GEN_CON_KEISU = convertDecimal(drData["減分コンクリート２"].ToString()) ?? tmp;
                    gensan.GEN_WAKU_KAIKO_BU_KEISU = convertDecimal(drData["減分型枠開口"].ToString()) ?? tmp;
                    gensan.GEN_WAKU_JOIN_BU_KEISU = convertDecimal(drData["減分型枠接続"].ToString()) ?? 1;
                    gensan.GEN_TEKIN_KEISU = convertDecimal(drData["減分鉄筋"].ToString()) ?? tmp;

                    Tsusoku.Add(gensan);
                }
            }
        }
        #endregion

        #region "基礎基準"
        /// <summary>
        /// Public for reading and assignable only from inside OtherDataBaseRCV9, like the other
        /// lists here.
        /// </summary>
        public List<UdtKisoKijun> KisoKijun { get; private set; }
        #endregion
    }
}
