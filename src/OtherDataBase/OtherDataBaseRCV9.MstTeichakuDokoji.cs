/*
 * Converts named tables of the shared DataSet dsOldData into typed lists of calculation
 * conditions, anchorage tables, earthwork memo, spec and material names, and void criteria, stored
 * on this partial class. Each CONVERT_MST_ method follows the same path: replace its target list
 * with a new empty one, look up its table by name, and map every row's columns into one object,
 * falling back to fixed defaults where a conversion yields null. If the table is absent the list
 * stays empty rather than null. The methods share dsOldData but not each other's results, so their
 * relative call order does not matter here.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        /// <summary>
        /// Builds KeisanJoken from the 定尺 table, one entry per row, with fallbacks for every
        /// numeric column.
        /// </summary>
        private void CONVERT_MST_CALC_JOKEN()
        {
            // The list is replaced on every call, so running the conversion twice does not append
            // duplicates from the previous run.
            KeisanJoken = new List<UdtKeisanJoken>();
            // 定尺テーブルが存在しない場合、何もしない。
            const string zoroyaName = "定尺";
            // The DataRow indexers below throw ArgumentException if a named column is missing, so
            // a 定尺 table must carry all twelve columns, with these exact full-width digits.
            if (dsOldData.Tables.Contains(zoroyaName))
            {
                //DataRowデータから計算条件を登録
                foreach (DataRow drZoroya in dsOldData.Tables[zoroyaName].Rows)
                {
                    // Fallbacks form five pairs: 5/0.25, 7/0.5, then 9999.99/1 for pairs 3 to 5.
                    // For example, a row with a blank 鉄筋実長２ whose convertDecimal result is null
                    // gets TEKIN_JICHOU_2 = 7.
                    updateKeisanJoken.TEKIN_JICHOU_1 = convertDecimal(drZoroya["鉄筋実長１"].ToString()) ?? 5m;
                    updateKeisanJoken.TEKIN_KIZAMI_1 = convertDecimal(drZoroya["鉄筋きざみ１"].ToString()) ?? 0.25m;
                    updateKeisanJoken.TEKIN_JICHOU_2 = convertDecimal(drZoroya["鉄筋実長２"].ToString()) ?? 7m;
                    updateKeisanJoken.TEKIN_KIZAMI_2 = convertDecimal(drZoroya["鉄筋きざみ２"].ToString()) ?? 0.5m;
                    updateKeisanJoken.TEKIN_JICHOU_3 = convertDecimal(drZoroya["鉄筋実長３"].ToString()) ?? 9999.99m;
                    updateKeisanJoken.TEKIN_KIZAMI_3 = convertDecimal(drZoroya["鉄筋きざみ３"].ToString()) ?? 1;
                    updateKeisanJoken.TEKIN_JICHOU_4 = convertDecimal(drZoroya["鉄筋実長４"].ToString()) ?? 9999.99m;
                    updateKeisanJoken.TEKIN_KIZAMI_4 = convertDecimal(drZoroya["鉄筋きざみ４"].ToString()) ?? 1;
                    updateKeisanJoken.TEKIN_JICHOU_5 = convertDecimal(drZoroya["鉄筋実長５"].ToString()) ?? 9999.99m;
                    updateKeisanJoken.TEKIN_KIZAMI_5 = convertDecimal(drZoroya["鉄筋きざみ５"].ToString()) ?? 1;
                    // The range falls back to 3 and 9; nothing here checks that HENSHU_HANI_S is
                    // not greater than HENSHU_HANI_E.
                    updateKeisanJoken.HENSHU_HANI_S = convertDecimal(drZoroya["編集最小長さ"].ToString()) ?? 3;
                    updateKeisanJoken.HENSHU_HANI_E = convertDecimal(drZoroya["編集最大長さ"].ToString()) ?? 9;
                    KeisanJoken.Add(updateKeisanJoken);
                }
            }
        }

        /// <summary>
        /// Builds TeiChakuHyo from the 定着 table, one new UdtTeiChakuHyo per row.
        /// </summary>
        private void CONVERT_MST_TEICHAKU_HYO()
        {
            TeiChakuHyo = new List<UdtTeiChakuHyo>();
            // 定着テーブルが存在しない場合、何もしない。
            const string zoroyaName = "定着";
            if (dsOldData.Tables.Contains(zoroyaName))
            {
                //DataRowデータから定着表を登録
                foreach (DataRow drZoroya in dsOldData.Tables[zoroyaName].Rows)
                {
                    // A fresh object per row keeps each list entry independent of the others.
                    UdtTeiChakuHyo udtTchYo = new UdtTeiChakuHyo();
                    // The three codes have no fallback, so whatever convertStringAndTrim returns,
                    // including null, is stored as is.
                    udtTchYo.CALC_KIJUN_CD = convertStringAndTrim(drZoroya["計算基準"].ToString()); //計算基準コード
                    udtTchYo.CON_KYODO_CD = convertStringAndTrim(drZoroya["コンクリート強度"].ToString()); //コンクリート強度コード
                    udtTchYo.ZAI_CD = convertStringAndTrim(drZoroya["材種コード"].ToString()); //材種コード
                    // Type columns go through convertIntForTeichakuType with no ?? fallback,
                    // unlike the multiplier and length columns, which fall back to 0.
                    udtTchYo.L1_TYPE = convertIntForTeichakuType(drZoroya["Ｓ１タイプ"].ToString()); //L１タイプ
                    udtTchYo.L1_KBAI = convertInt(drZoroya["Ｓ１径倍"].ToString()) ?? 0; //Ｌ１径倍
                    udtTchYo.L1_LEN = convertDecimal(drZoroya["Ｓ１長さ"].ToString()) ?? 0; //Ｌ１長さ
                    udtTchYo.L2_TYPE = convertIntForTeichakuType(drZoroya["Ｓ２タイプ"].ToString()); //L２タイプ
                    udtTchYo.L2_KBAI = convertInt(drZoroya["Ｓ２径倍"].ToString()) ?? 0; //Ｌ２径倍
                    udtTchYo.L2_LEN = convertDecimal(drZoroya["Ｓ２長さ"].ToString()) ?? 0; //Ｌ２長さ
                    udtTchYo.L3_TYPE = convertIntForTeichakuType(drZoroya["Ｓ３タイプ"].ToString()); //L３タイプ
                    udtTchYo.L3_KBAI = convertInt(drZoroya["Ｓ３径倍"].ToString()) ?? 0; //Ｌ３径倍
                    udtTchYo.L3_LEN = convertDecimal(drZoroya["Ｓ３長さ"].ToString()) ?? 0; //Ｌ３長さ
                    // The fourth group also carries the extra "かつ" multiplier and length pair on
                    // the next lines, each defaulting to 0 like the others.
                    udtTchYo.L4_TYPE = convertIntForTeichakuType(drZoroya["Ｓ４タイプ"].ToString()); //L４タイプ
                    udtTchYo.L4_KBAI = convertInt(drZoroya["Ｓ４径倍"].ToString()) ?? 0; //Ｌ４径倍
                    udtTchYo.L4_LEN = convertDecimal(drZoroya["Ｓ４長さ"].ToString()) ?? 0; //Ｌ４長さ
                    udtTchYo.L4_AND_KBAI = convertInt(drZoroya["Ｓ４かつ径倍"].ToString()) ?? 0; //Ｌ４かつ径倍
                    udtTchYo.L4_AND_LEN = convertDecimal(drZoroya["Ｓ４かつ長さ"].ToString()) ?? 0; //Ｌ４かつ長さ
                    // These source columns use ASCII names (L1h, La, Lb) while the S1 to S4
                    // columns above use full-width Ｓ, so both spellings must match the table
                    // exactly.
                    udtTchYo.L1H_KBAI = convertInt(drZoroya["L1h径倍"].ToString()) ?? 0; //Ｌｈ１径倍
                    udtTchYo.L2H_KBAI = convertInt(drZoroya["L2h径倍"].ToString()) ?? 0; //Ｌｈ２径倍
                    udtTchYo.L3H_KBAI = convertInt(drZoroya["L3h径倍"].ToString()) ?? 0; //Ｌｈ３径倍
                    udtTchYo.LA_KBAI = convertInt(drZoroya["La径倍"].ToString()) ?? 0; //Ｌａ径倍
                    udtTchYo.LB_KBAI = convertInt(drZoroya["Lb径倍"].ToString()) ?? 0; //Ｌｂ径倍

                    TeiChakuHyo.Add(udtTchYo);
                }

            }
        }

        /// <summary>土工事型規格追加明細マスター</summary>
        public List<UdtDokojiTsuikaMeisai> DokojiTsuikaMeisai { get; private set; }

        /// <summary>
        /// Builds DokojiTsuikaMeisai from 追加明細マスター, pairing each row's key with its memo text.
        /// </summary>
        private void CONVERT_MST_DOKOJI_TSUIKA_MEISAI()
        {
            DokojiTsuikaMeisai = new List<UdtDokojiTsuikaMeisai>();
            const string dataName = "追加明細マスター";
            if (dsOldData.Tables.Contains(dataName))
            {
                foreach (DataRow row in dsOldData.Tables[dataName].Rows)
                {
                    UdtDokojiTsuikaMeisai udt = new UdtDokojiTsuikaMeisai();
                    // KEY takes convertInt's nullable result with no fallback, so a row whose key
                    // does not convert keeps a null KEY and is still added.
                    udt.KEY = convertInt(row["キー"].ToString());
                    // A null memo becomes string.Empty, so NM is never null in the resulting list.
                    udt.NM = convertStringAndTrim(row["メモ"].ToString()) ?? string.Empty;
                    DokojiTsuikaMeisai.Add(udt);
                }
            }
        }

        /// <summary>土工事型規格名称マスター</summary>
        public List<UdtDokojiKikakuNm> DokojiKikakuNm { get; private set; }

        /// <summary>
        /// Same row mapping as the memo master, with the spec name defaulting to string.Empty and
        /// KEY possibly null.
        /// </summary>
        private void CONVERT_MST_DOKOJI_KIKAKU_NM()
        {
            DokojiKikakuNm = new List<UdtDokojiKikakuNm>();
            const string dataName = "土工事規格名称マスター";
            if (dsOldData.Tables.Contains(dataName))
            {
                foreach (DataRow row in dsOldData.Tables[dataName].Rows)
                {
                    UdtDokojiKikakuNm udt = new UdtDokojiKikakuNm();
                    udt.KEY = convertInt(row["キー"].ToString());
                    udt.KIKAKU_NM = convertStringAndTrim(row["規格名称"].ToString()) ?? string.Empty;
                    DokojiKikakuNm.Add(udt);
                }
            }
        }

        /// <summary>土工事型材料名称マスター</summary>
        public List<UdtDokojiZairyoNm> DokojiZairyoNm { get; private set; }

        /// <summary>
        /// Same row mapping again, for material names; KIKAKU and ZAIRYO tables are converted
        /// independently, so their keys are not cross-checked.
        /// </summary>
        private void CONVERT_MST_DOKOJI_ZAIRYO_NM()
        {
            DokojiZairyoNm = new List<UdtDokojiZairyoNm>();
            const string dataName = "土工事材料名称マスター";
            if (dsOldData.Tables.Contains(dataName))
            {
                foreach (DataRow row in dsOldData.Tables[dataName].Rows)
                {
                    UdtDokojiZairyoNm udt = new UdtDokojiZairyoNm();
                    udt.KEY = convertInt(row["キー"].ToString());
                    udt.ZAIRYO_NM = convertStringAndTrim(row["材料名称"].ToString()) ?? string.Empty;
                    DokojiZairyoNm.Add(udt);
                }
            }
        }

        /// <summary>
        /// Builds VoidKijun from ボイド基準, mapping four anchorage/joint groups and four extra-length
        /// groups per row.
        /// </summary>
        private void CONVERT_MST_VOID_KIJUN()
        {
            VoidKijun = new List<UdtVoidKijun>();
            const string dataName = "ボイド基準";
            if (dsOldData.Tables.Contains(dataName))
            {
                foreach (DataRow row in dsOldData.Tables[dataName].Rows)
                {
                    UdtVoidKijun udt = new UdtVoidKijun();
                    // The calculation-standard code, like the one in the 定着 conversion, has no
                    // fallback.
                    udt.CALC_KIJUN_CD = convertStringAndTrim(row["計算基準"].ToString()); //計算基準コード
                    // For each 定着 and 継手 group (upper and lower), a null conversion yields TYPE 1,
                    // KIGO 2, KBAI 0 and LEN 0.
                    udt.VOID_UWA_TEI_TYPE = convertInt(row["ボ上定着タイプ"].ToString()) ?? 1;
                    udt.VOID_UWA_TEI_KIGO = convertInt(row["ボ上定着記号"].ToString()) ?? 2;
                    udt.VOID_UWA_TEI_KBAI = convertInt(row["ボ上定着径倍"].ToString()) ?? 0;
                    udt.VOID_UWA_TEI_LEN = convertDecimal(row["ボ上定着長さ"].ToString()) ?? 0;
                    udt.VOID_SHITA_TEI_TYPE = convertInt(row["ボ下定着タイプ"].ToString()) ?? 1;
                    udt.VOID_SHITA_TEI_KIGO = convertInt(row["ボ下定着記号"].ToString()) ?? 2;
                    udt.VOID_SHITA_TEI_KBAI = convertInt(row["ボ下定着径倍"].ToString()) ?? 0;
                    udt.VOID_SHITA_TEI_LEN = convertDecimal(row["ボ下定着長さ"].ToString()) ?? 0;
                    udt.VOID_UWA_TGT_TYPE = convertInt(row["ボ上継手タイプ"].ToString()) ?? 1;
                    udt.VOID_UWA_TGT_KIGO = convertInt(row["ボ上継手記号"].ToString()) ?? 2;
                    udt.VOID_UWA_TGT_KBAI = convertInt(row["ボ上継手径倍"].ToString()) ?? 0;
                    udt.VOID_UWA_TGT_LEN = convertDecimal(row["ボ上継手長さ"].ToString()) ?? 0;
                    udt.VOID_SHITA_TGT_TYPE = convertInt(row["ボ下継手タイプ"].ToString()) ?? 1;
                    udt.VOID_SHITA_TGT_KIGO = convertInt(row["ボ下継手記号"].ToString()) ?? 2;
                    udt.VOID_SHITA_TGT_KBAI = convertInt(row["ボ下継手径倍"].ToString()) ?? 0;
                    udt.VOID_SHITA_TGT_LEN = convertDecimal(row["ボ下継手長さ"].ToString()) ?? 0;
                    // The 余長 groups, split by 異 and 丸 and by upper and lower, have no KIGO column
                    // and default TYPE to 2 rather than 1, with KBAI and LEN again 0.
                    udt.VOID_UWA_YOT_DB_TYPE = convertInt(row["ボ上余長異タイプ"].ToString()) ?? 2;
                    udt.VOID_UWA_YOT_DB_KBAI = convertInt(row["ボ上余長異径倍"].ToString()) ?? 0;
                    udt.VOID_UWA_YOT_DB_LEN = convertDecimal(row["ボ上余長異長さ"].ToString()) ?? 0;
                    udt.VOID_UWA_YOT_RB_TYPE = convertInt(row["ボ上余長丸タイプ"].ToString()) ?? 2;
                    udt.VOID_UWA_YOT_RB_KBAI = convertInt(row["ボ上余長丸径倍"].ToString()) ?? 0;
                    udt.VOID_UWA_YOT_RB_LEN = convertDecimal(row["ボ上余長丸長さ"].ToString()) ?? 0;
                    udt.VOID_SHITA_YOT_DB_TYPE = convertInt(row["ボ下余長異タイプ"].ToString()) ?? 2;
                    udt.VOID_SHITA_YOT_DB_KBAI = convertInt(row["ボ下余長異径倍"].ToString()) ?? 0;
                    udt.VOID_SHITA_YOT_DB_LEN = convertDecimal(row["ボ下余長異長さ"].ToString()) ?? 0;
                    udt.VOID_SHITA_YOT_RB_TYPE = convertInt(row["ボ下余長丸タイプ"].ToString()) ?? 2;
                    udt.VOID_SHITA_YOT_RB_KBAI = convertInt(row["ボ下余長丸径倍"].ToString()) ?? 0;
                    udt.VOID_SHITA_YOT_RB_LEN = convertDecimal(row["ボ下余長丸長さ"].ToString()) ?? 0;

                    // Rows are added in table order; duplicate calculation codes are neither
                    // merged nor rejected.
                    VoidKijun.Add(udt);
                }
            }
        }
    }
}
