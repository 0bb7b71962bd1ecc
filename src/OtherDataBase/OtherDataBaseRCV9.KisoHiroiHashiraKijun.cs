/*
 * Turns rows of the old-format DataSet `dsOldData` into typed record lists. Each row of the 基礎拾い
 * table becomes one `UdtKisoToriInfo` and one `UdtKisoHiroi`, both keyed by the same キー value.
 * Each row of the 柱基準 table becomes one `UdtHashiraKijun`, in which most columns that convert to
 * null are replaced by a fixed default. Both methods rebuild their output lists from scratch, so
 * calling one again replaces its earlier results. `CalcKijunCd` is read when the 柱基準 conversion
 * runs, so it has to be set before that call.
 */
using System.Collections.Generic;
using System.Data;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        /// <summary>
        /// 基礎通リ・基礎領域タブ用データを変換する
        /// </summary>
        private void CONVERT_DAT_KISO_TORI_HIROI()
        {
            // Both lists are recreated before the table check, so a missing table leaves them
            // empty rather than null or holding rows from an earlier call.
            KisoToriInfo = new List<UdtKisoToriInfo>();
            KisoHiroi = new List<UdtKisoHiroi>();

            string tableName = "基礎拾い";

            // With no 基礎拾い table the method returns here, and both lists stay empty.
            if (!dsOldData.Tables.Contains(tableName))
            {
                return;
            }

            foreach (DataRow oldRow in dsOldData.Tables[tableName].Rows)
            {
                // The trimmed symbol is read only to decide whether the row is skipped; `KIGO`
                // itself is converted again further down.
                string kigo = convertStringAndTrim(oldRow["記号"].ToString());

                // If `kigo` is null, `kigo?.Length > 1` is false, so the row is kept. The length
                // test guarantees two characters before `Substring(0, 2)`. A row such as "**A" is
                // skipped entirely and adds to neither list, so the two lists stay the same
                // length. A row such as "*A" is kept.
                if (kigo?.Length > 1 && kigo.Substring(0, 2) == "**")
                {
                    continue;
                }


                #region 基礎通リ情報

                var kisoToriInfo = new UdtKisoToriInfo();
                // Every record converted here gets `UPDATE_CD` "I", and the same holds for the
                // `UdtKisoHiroi` below.
                kisoToriInfo.UPDATE_CD = "I";

                // The キー column feeds both `TORI_KEY` and `HYOJI_JUN`, so the display order
                // follows the key values.
                kisoToriInfo.TORI_KEY = convertInt(oldRow["キー"].ToString());

                kisoToriInfo.HYOJI_JUN = convertInt(oldRow["キー"].ToString());

                kisoToriInfo.ROW_COLOR = convertInt(oldRow["行色属性"].ToString());

                // `INPUT_KBN` is "2" only when the converted row colour equals `Red` and is not
                // null. An empty or unparsable colour column, or any other colour, gives "1".
                kisoToriInfo.INPUT_KBN = kisoToriInfo.ROW_COLOR == Red && kisoToriInfo.ROW_COLOR != null ? "2" : "1";

                kisoToriInfo.KUTAI_KBN_CD = convertInt(oldRow["躯体区分"].ToString());

                kisoToriInfo.KIGO = convertStringAndTrim(oldRow["記号"].ToString());

                kisoToriInfo.KAI_CD = convertStringAndTrim(oldRow["階"].ToString());

                kisoToriInfo.TORI_NM = convertStringAndTrim(oldRow["通り名"].ToString());
                kisoToriInfo.MEMO = null;
                kisoToriInfo.SEQ = null;

                this.KisoToriInfo.Add(kisoToriInfo);

                #endregion

                #region - 基礎領域 -

                // A second record is built from the same row. Its `TORI_KEY` equals that of the
                // `UdtKisoToriInfo` added just above, which pairs the two one-to-one.
                var kisoHiroi = new UdtKisoHiroi();
                kisoHiroi.UPDATE_CD = "I";

                kisoHiroi.TORI_KEY = convertInt(oldRow["キー"].ToString());

                // `HIROI_KEY`, `TORI_KEY` and `HYOJI_JUN` all take the same キー value. For example,
                // a row with key 5 yields a 拾い record whose three fields are all 5.
                kisoHiroi.HIROI_KEY = convertInt(oldRow["キー"].ToString());

                kisoHiroi.HYOJI_JUN = convertInt(oldRow["キー"].ToString());

                kisoHiroi.ROW_COLOR = convertInt(oldRow["行色属性"].ToString());

                // The same `Red` test as for the 通り record decides `INPUT_KBN` here, so paired
                // records always carry matching values.
                kisoHiroi.INPUT_KBN = kisoHiroi.ROW_COLOR == Red && kisoHiroi.ROW_COLOR != null ? "2" : "1";

                kisoHiroi.DAISU = convertInt(oldRow["台数"].ToString());

                kisoHiroi.KATASHU_CD_1 = convertStringAndTrim(oldRow["型枠種別１"].ToString());

                kisoHiroi.KATASHU_CD_2 = convertStringAndTrim(oldRow["型枠種別２"].ToString());

                kisoHiroi.KATASHU_CD_3 = convertStringAndTrim(oldRow["型枠種別３"].ToString());

                kisoHiroi.KATASHU_CD_4 = convertStringAndTrim(oldRow["型枠種別４"].ToString());

                kisoHiroi.KATASHU_CD_5 = convertStringAndTrim(oldRow["型枠種別５"].ToString());

                kisoHiroi.KATASHU_CD_6 = convertStringAndTrim(oldRow["型枠種別６"].ToString());

                kisoHiroi.KATASHU_CD_7 = convertStringAndTrim(oldRow["型枠種別７"].ToString());

                kisoHiroi.KATASHU_CD_8 = convertStringAndTrim(oldRow["型枠種別８"].ToString());

                kisoHiroi.KOBAI_KISO_TANPEN = convertInt(oldRow["勾配基礎短辺"].ToString());

                kisoHiroi.KOBAI_KISO_CHOHEN = convertInt(oldRow["勾配基礎長辺"].ToString());

                kisoHiroi.SHIN_SUNPO = convertInt(oldRow["芯寸法"].ToString());

                kisoHiroi.HIDARI_KBN = convertStringAndTrim(oldRow["左端部タイプ"].ToString());

                // One column, 左端部記号寸法, holds either a dimension or a symbol, depending on the end
                // type. For type "F" it is parsed as an integer into `HIDARI_SUNPO`; for any other
                // type, including empty or lowercase "f", it is kept as a trimmed string in
                // `HIDARI_KIGO`. The unused field is set to null, so at most one of the two
                // carries a value.
                if (kisoHiroi.HIDARI_KBN == "F")
                {
                    kisoHiroi.HIDARI_KIGO = null;
                    kisoHiroi.HIDARI_SUNPO = convertInt(oldRow["左端部記号寸法"].ToString());
                }
                else
                {
                    kisoHiroi.HIDARI_KIGO = convertStringAndTrim(oldRow["左端部記号寸法"].ToString());
                    kisoHiroi.HIDARI_SUNPO = null;
                }

                kisoHiroi.MIGI_KBN = convertStringAndTrim(oldRow["右端部タイプ"].ToString());

                // The right end follows the same rule as the left. "F" routes 右端部記号寸法 to
                // `MIGI_SUNPO`; anything else routes it to `MIGI_KIGO`.
                if (kisoHiroi.MIGI_KBN == "F")
                {
                    kisoHiroi.MIGI_KIGO = null;
                    kisoHiroi.MIGI_SUNPO = convertInt(oldRow["右端部記号寸法"].ToString());
                }
                else
                {
                    kisoHiroi.MIGI_KIGO = convertStringAndTrim(oldRow["右端部記号寸法"].ToString());
                    kisoHiroi.MIGI_SUNPO = null;
                }

                kisoHiroi.RENKISO_HARI_HABA = convertInt(oldRow["梁巾"].ToString());

                kisoHiroi.HIDARI_HARI_HABA = convertInt(oldRow["左端部梁巾"].ToString());

                kisoHiroi.MIGI_HARI_HABA = convertInt(oldRow["右端部梁巾"].ToString());

                kisoHiroi.KUTAI_KBN_CD_HIDARI = convertInt(oldRow["左端部小口型枠躯体区分"].ToString());

                kisoHiroi.KUTAI_KBN_CD_MIGI = convertInt(oldRow["右端部小口型枠躯体区分"].ToString());

                kisoHiroi.KATASHU_CD_HIDARI_KOGUCHI = convertStringAndTrim(oldRow["左端部小口型枠種別"].ToString());

                kisoHiroi.KATASHU_CD_MIGI_KOGUCHI = convertStringAndTrim(oldRow["右端部小口型枠種別"].ToString());

                // The ID column name uses full-width characters (ＩＤ), and it must match the source
                // table exactly or the row indexer fails.
                kisoHiroi.ID = convertInt(oldRow["ＩＤ"].ToString());
                // `SEQ` is left null on both records; this method never assigns it.
                kisoHiroi.SEQ = null;

                this.KisoHiroi.Add(kisoHiroi);

                #endregion - 基礎領域 -
            }
        }

        /// <summary>
        /// 柱基準リスト
        /// </summary>
        public List<UdtHashiraKijun> HashiraKijun { get; private set; }

        /// <summary>
        /// Builds one `UdtHashiraKijun` per 柱基準 row, without skipping any row. Each column is
        /// converted and, when the conversion yields null, replaced by the default written beside
        /// it.
        /// </summary>
        private void CONVERT_DAT_HASHIRA_KIJUN()
        {
            // The list is recreated before the table check, so a missing 柱基準 table leaves it empty
            // rather than null.
            this.HashiraKijun = new List<UdtHashiraKijun>();

            string tableName = "柱基準";

            if (!dsOldData.Tables.Contains(tableName))
            {
                return;
            }

            foreach (DataRow oldRow in dsOldData.Tables[tableName].Rows)
            {
                var hashiraKijun = new UdtHashiraKijun();

                // The current `CalcKijunCd` is copied into every record, so it has to hold its
                // final value before this method runs.
                hashiraKijun.CALC_KIJUN_CD = this.CalcKijunCd;

                //対象継手係数１
                hashiraKijun.TGT_KEISU_1 = this.convertDecimal(oldRow["継手個所１"].ToString()) ?? 1;

                //対象継手係数２
                hashiraKijun.TGT_KEISU_2 = this.convertDecimal(oldRow["継手階高"].ToString()) ?? 7;

                //対象継手係数３
                hashiraKijun.TGT_KEISU_3 = this.convertDecimal(oldRow["継手個所２"].ToString()) ?? 1;

                //対象継手係数４
                hashiraKijun.TGT_KEISU_4 = this.convertDecimal(oldRow["基礎柱継手"].ToString()) ?? 3;

                //最下階フック定着タイプ
                hashiraKijun.IPAN_TEI_TYPE = this.convertInt(oldRow["定着タイプ"].ToString()) ?? 1;

                //最下階フック定着記号
                hashiraKijun.IPAN_TEI_KIGO = this.convertInt(oldRow["定着記号"].ToString()) ?? 1;

                //最下階フック定着径倍
                hashiraKijun.IPAN_TEI_KBAI = this.convertInt(oldRow["定着径倍"].ToString()) ?? 0;

                //最下階フック定着長さ
                hashiraKijun.IPAN_TEI_LEN = this.convertDecimal(oldRow["定着長さ"].ToString()) ?? 0;

                //最下階フック最下階異型定着タイプ
                hashiraKijun.SAIKA_TEI_DB_TYPE = this.convertInt(oldRow["最下異タイプ"].ToString()) ?? 1;

                //最下階フック最下階異型定着記号
                hashiraKijun.SAIKA_TEI_DB_KIGO = this.convertInt(oldRow["最下異記号"].ToString()) ?? 1;

                //最下階フック最下階異型定着径倍
                hashiraKijun.SAIKA_TEI_DB_KBAI = this.convertInt(oldRow["最下異径倍"].ToString()) ?? 0;

                //最下階フック最下階異型定着長さ
                hashiraKijun.SAIKA_TEI_DB_LEN = this.convertDecimal(oldRow["最下異長さ"].ToString()) ?? 0;

                //最下階フック最下階丸型定着タイプ
                hashiraKijun.SAIKA_TEI_RB_TYPE = this.convertInt(oldRow["最下丸タイプ"].ToString()) ?? 1;

                //最下階フック最下階丸型定着記号
                hashiraKijun.SAIKA_TEI_RB_KIGO = this.convertInt(oldRow["最下丸記号"].ToString()) ?? 1;

                //最下階フック最下階丸型定着径倍
                hashiraKijun.SAIKA_TEI_RB_KBAI = this.convertInt(oldRow["最下丸径倍"].ToString()) ?? 0;

                //最下階フック最下階丸型定着長さ
                hashiraKijun.SAIKA_TEI_RB_LEN = this.convertDecimal(oldRow["最下丸長さ"].ToString()) ?? 0;



                //最下階一般定着
                string str = this.convertStringAndTrim(oldRow["最下階一般定着"].ToString()) ?? string.Empty;

                // The 最下階一般定着 column packs a type and a value into one string. A string containing
                // "S" gives type 1 with the symbol taken from the rest: "S3" gives `KIGO` 3.
                // Otherwise a string containing "D" gives type 2 with the multiple taken from the
                // rest: "D40" gives `KBAI` 40. Anything else gives type 3, with the whole string
                // read as a length. Because "S" is tested first, a string containing both letters
                // takes the type 1 branch. `str` was coalesced to an empty string above, so
                // `Contains` never sees null.
                if (str.Contains("S"))
                {
                    hashiraKijun.SAIKA_TEI_IPAN_TYPE = 1;
                    // `Replace` removes every "S", not only a leading one. If the remainder does
                    // not convert, the symbol falls back to 1.
                    hashiraKijun.SAIKA_TEI_IPAN_KIGO = this.convertInt(str.Replace("S", string.Empty)) ?? 1;
                    hashiraKijun.SAIKA_TEI_IPAN_KBAI = 0;
                    // In the type 1 branch, only `SAIKA_TEI_IPAN_KIGO` comes from the data; the
                    // multiple and length are fixed at 0.
                    hashiraKijun.SAIKA_TEI_IPAN_LEN = 0;
                }
                else if (str.Contains("D"))
                {
                    hashiraKijun.SAIKA_TEI_IPAN_TYPE = 2;
                    hashiraKijun.SAIKA_TEI_IPAN_KIGO = 1;
                    // If nothing numeric remains after removing "D", the multiple falls back to 0.
                    // The symbol is fixed at 1 and the length at 0.
                    hashiraKijun.SAIKA_TEI_IPAN_KBAI = this.convertInt(str.Replace("D", string.Empty)) ?? 0;
                    hashiraKijun.SAIKA_TEI_IPAN_LEN = 0;
                }
                else
                {
                    // Type 3 is also the result for an empty column. In that case the length
                    // becomes 0 whenever `convertDecimal` returns null for the empty string.
                    hashiraKijun.SAIKA_TEI_IPAN_TYPE = 3;
                    hashiraKijun.SAIKA_TEI_IPAN_KIGO = 1;
                    hashiraKijun.SAIKA_TEI_IPAN_KBAI = 0;
                    // The value is divided by 1000 and rounded to two places. `Math.Round` without
                    // a mode rounds midpoints to even, so "1250" gives 1.25, "1234" gives 1.23 and
                    // "1245" gives 1.24.
                    hashiraKijun.SAIKA_TEI_IPAN_LEN = Math.Round((this.convertDecimal(str) ?? 0) / 1000, 2);
                }

                //対象継手対象継手タイプ
                hashiraKijun.TGT_TYPE = this.convertInt(oldRow["継手タイプ"].ToString()) ?? 1;

                //対象継手対象継手記号
                hashiraKijun.TGT_KIGO = this.convertInt(oldRow["継手記号"].ToString()) ?? 1;

                //対象継手径倍
                hashiraKijun.TGT_KBAI = this.convertInt(oldRow["継手径倍"].ToString()) ?? 0;

                //対象継手継手長さ
                hashiraKijun.TGT_LEN = this.convertDecimal(oldRow["継手長さ"].ToString()) ?? 0;

                //対象継手継手位置長さ
                hashiraKijun.TGT_ICHI = this.convertDecimal(oldRow["継手位置長さ"].ToString()) ?? 0.7M;

                //余長異型定着タイプ
                hashiraKijun.YOT_DB_TYPE = this.convertInt(oldRow["余長異タイプ"].ToString()) ?? 2;

                //余長異型定着径倍
                hashiraKijun.YOT_DB_KBAI = this.convertInt(oldRow["余長異径倍"].ToString()) ?? 0;

                //余長異型定着長さ
                hashiraKijun.YOT_DB_LEN = this.convertDecimal(oldRow["余長異長さ"].ToString()) ?? 0;

                //余長丸異型定着タイプ
                hashiraKijun.YOT_RB_TYPE = this.convertInt(oldRow["余長丸タイプ"].ToString()) ?? 2;

                //余長丸異型定着径倍
                hashiraKijun.YOT_RB_KBAI = this.convertInt(oldRow["余長丸径倍"].ToString()) ?? 0;

                //余長丸異型定着長さ
                hashiraKijun.YOT_RB_LEN = this.convertDecimal(oldRow["余長丸長さ"].ToString()) ?? 0;

                //柱頭柱脚補強計算タイプ
                hashiraKijun.CHUTO_CHUKYAKU_HOKYO_TYPE = this.convertInt(oldRow["柱頭柱脚タイプ"].ToString()) ?? 1;

                //最下階柱脚定着タイプ
                hashiraKijun.SAIKA_CHUKYAKU_TYPE = this.convertInt(oldRow["最下階柱脚タイプ"].ToString()) ?? 1;

                //最下階柱脚定着係数１
                hashiraKijun.SAIKA_CHUKYAKU_KEISU_1 = this.convertInt(oldRow["最下階柱脚１"].ToString()) ?? 1;

                //最下階柱脚定着係数２
                hashiraKijun.SAIKA_CHUKYAKU_KEISU_2 = this.convertInt(oldRow["最下階柱脚２"].ToString()) ?? 2;

                //最下階柱脚定着係数３
                hashiraKijun.SAIKA_CHUKYAKU_KEISU_3 = this.convertInt(oldRow["最下階柱脚３"].ToString()) ?? 15;

                //最下階柱脚定着係数４
                hashiraKijun.SAIKA_CHUKYAKU_KEISU_4 = this.convertDecimal(oldRow["最下階柱脚４"].ToString()) ?? 0;

                //中間階継手定着タイプ
                hashiraKijun.CHUKAN_TEI_TYPE = this.convertInt(oldRow["中間階定着タイプ"].ToString()) ?? 1;

                //中間階継手定着長さ
                hashiraKijun.CHUKAN_TEI_LEN = this.convertDecimal(oldRow["中間階定着長さ"].ToString()) ?? 0;

                //一般部柱フープ片タイプ区分
                hashiraKijun.IPAN_HOOP_TYPE_KBN = this.convertStringAndTrim(oldRow["フープ一般タイプ"].ToString()) ?? "A";

                //一般部柱フープ径
                hashiraKijun.IPAN_HOOP_KEI = this.convertInt(oldRow["フープ一般径"].ToString()) ?? 10;

                //一般部柱フープピッチ
                hashiraKijun.IPAN_HOOP_PITCH = this.convertInt(oldRow["フープ一般ピッチ"].ToString()) ?? 100;

                //仕口部柱フープ片タイプ区分
                hashiraKijun.SHIGUCHI_HOOP_TYPE_KBN = this.convertStringAndTrim(oldRow["フープ仕口タイプ"].ToString()) ?? "A";

                //仕口部柱フープ径
                hashiraKijun.SHIGUCHI_HOOP_KEI = this.convertInt(oldRow["フープ仕口径"].ToString()) ?? 10;

                //仕口部柱フープピッチ
                hashiraKijun.SHIGUCHI_HOOP_PITCH = this.convertInt(oldRow["フープ仕口ピッチ"].ToString()) ?? 150;

                //仕口部柱フープ補強計算タイプ
                hashiraKijun.SHIGUCHI_HOOP_HOKYO_CALC_TYPE = this.convertInt(oldRow["フープ補強タイプ"].ToString()) ?? 0;

                //ダイヤフープ片タイプ区分
                hashiraKijun.DAIYA_TYPE_KBN = this.convertStringAndTrim(oldRow["ダイヤタイプ"].ToString()) ?? "A";

                //ダイヤ径
                hashiraKijun.DAIYA_KEI = this.convertInt(oldRow["ダイヤ径"].ToString()) ?? 10;

                //ダイヤピッチ
                hashiraKijun.DAIYA_PITCH = this.convertInt(oldRow["ダイヤピッチ"].ToString()) ?? 500;

                //スパイラル継手タイプ
                hashiraKijun.SPIRAL_TGT_TYPE = this.convertInt(oldRow["スパイラル継手タイプ"].ToString()) ?? 1;

                //スパイラル係数
                hashiraKijun.SPIRAL_TGT_KEISU_1 = this.convertInt(oldRow["スパイラル重量"].ToString()) ?? 40;

                //スパイラル継手
                hashiraKijun.SPIRAL_TGT_KEISU_2 = this.convertInt(oldRow["スパイラル継手"].ToString()) ?? 50;

                //スパイラル継手２
                hashiraKijun.SPIRAL_TGT_KEISU_3 = this.convertInt(oldRow["スパイラル継手２"].ToString()) ?? 50;

                //最下階継手計測
                hashiraKijun.SAIKA_TGT_KEISOKU_TYPE = this.convertInt(oldRow["最下階継手計測"].ToString()) ?? 1;

                //プレート定着柱最上階段
                hashiraKijun.PLATE_TEI_HASHIRA_SAIJO_KEISU_1 = this.convertInt(oldRow["プレ柱最上係数１"].ToString()) ?? 12;

                //プレート定着柱最上落し
                hashiraKijun.PLATE_TEI_HASHIRA_SAIJO_KEISU_2 = this.convertInt(oldRow["プレ柱最上係数２"].ToString()) ?? 3;

                //プレート定着柱最上欠き込み
                hashiraKijun.PLATE_TEI_HASHIRA_SAIJO_KEISU_3 = this.convertInt(oldRow["プレ柱最上係数３"].ToString()) ?? 4;

                //プレート定着柱中間段
                hashiraKijun.PLATE_TEI_HASHIRA_CHUKAN_KEISU_1 = this.convertInt(oldRow["プレ柱中間係数１"].ToString()) ?? 10;

                //かんざし計算タイプ
                hashiraKijun.KANZASHI_CALC_FLG = this.convertBool(oldRow["かんざし計算タイプ"].ToString()) ?? false;

                //かんざし材種
                hashiraKijun.KANZASHI_ZAI_CD = this.convertStringAndTrim(oldRow["かんざし材種"].ToString()) ?? "3";

                //かんざし径
                hashiraKijun.KANZASHI_KEI = this.convertInt(oldRow["かんざし径"].ToString()) ?? 16;

                //かんざしピッチ
                hashiraKijun.KANZASHI_PITCH = this.convertDecimal(oldRow["かんざしピッチ"].ToString()) ?? 100;

                //かんざし定着
                hashiraKijun.KANZASHI_TEI_LEN_SHIKI = this.convertStringAndTrim(oldRow["かんざし定着"].ToString()) ?? "0";
                // The "0" default is applied before `replaceStoL`, so an empty column still passes
                // through that replacement. The formula string is reassigned with its result.
                hashiraKijun.KANZASHI_TEI_LEN_SHIKI = this.replaceStoL(hashiraKijun.KANZASHI_TEI_LEN_SHIKI);

                //最上階フックタイプ
                hashiraKijun.SAIJO_FOOK_TYPE = this.convertInt(oldRow["最上階フックタイプ"].ToString()) ?? 1;

                // Each row adds exactly one record, in table row order.
                this.HashiraKijun.Add(hashiraKijun);
            }
        }

        /// <summary>
        /// 柱リスト
        /// </summary>
        public List<UdtHashiraList> HashiraList { get; private set; }

    }
}
