/*
 * Converts the rows of an old V9 DataSet, given to the constructor, into lists of typed records
 * that the class exposes as properties. ConvertMasterMain chooses groups of master converters by
 * the keys present in the target dictionary. ConvertBukenMain runs the project converters in one
 * fixed order and turns any exception into a false result. Each converter shown replaces its list,
 * looks up source tables by name, skips tables that are absent, and passes each column's text
 * through the shared convert helpers. Those helpers map blank or unparseable text to null or to a
 * fixed default.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace K_RC_SERVER.OtherDataBase
{
    /// <summary>
    /// V9(SQL)>V11(ORACLE)移行ﾃﾞｰﾀの管理クラス
    /// </summary>
    public partial class OtherDataBaseRCV9
    {
        #region Define
        /// <summary>
        /// Source of every conversion; tables are found by name, and a missing table leaves the
        /// matching list empty rather than failing.
        /// </summary>
        private DataSet dsOldData { get; set; }

        public UdtKeisanJoken updateKeisanJoken { get; set; }

        public IEnumerable<UdtYukaKijun> updateYukaKijun { get; set; }

        public IEnumerable<UdtHariKijun> updateHariKijun { get; set; }

        public IEnumerable<UdtConKyodo> updateConKyodo { get; set; }

        public IEnumerable<UdtKutaiKbnNm> updateKutaiKbnNm { get; set; }

        public IEnumerable<UdtKatawakuShubetsu> updateKatawakuShubetsu { get; set; }

        public IEnumerable<UdtTekinZaishu> updateTekinZaishu { get; set; }

        public IEnumerable<UdtKeisanShoTekinNm> updateKeisanShoTekinNm { get; set; }
        #endregion define

        private int Red = 255;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OtherDataBaseRCV9(DataSet oldData)
        {
            // The DataSet is held, not copied, so converters read whatever state it has when they
            // run, not when the object was built.
            dsOldData = oldData;
        }

        /// <summary>
        /// マスター移行処理 
        /// </summary>
        public void ConvertMasterMain(Dictionary<string, string[]> target)
        {
            // Only the keys of target are checked; the string arrays stored as values are never
            // read here, and a key that matches no branch is ignored.
            if (target.ContainsKey("ＲＣフックマスター")) CONVERT_MST_FOOK();
            if (target.ContainsKey("ＲＣロス率マスター")) CONVERT_MST_LOSS_RT();
            // One key can start several converters, which run in the order written; a missing
            // column in any of them throws out of this method, since nothing here catches.
            if (target.ContainsKey("ＲＣ基準値マスター"))
            {
                CONVERT_MST_TEKIN_KEI_BETSU_ZAISHU();
                CONVERT_DAT_YUKA_MASHIUCHI_KIJUN();
                CONVERT_DAT_HASHIRA_MASHIUCHI_KIJUN();
                CONVERT_DAT_KABE_MASHIUCHI_KIJUN();
                CONVERT_DAT_HARI_MASHIUCHI_KIJUN();
            }
            if (target.ContainsKey("ＲＣ構造マスター")) CONVERT_MST_KOZO_NM();
            if (target.ContainsKey("ＲＣ単位マスター")) CONVERT_MST_TANI_NM();
            if (target.ContainsKey("ＲＣ単重マスター")) CONVERT_MST_TANI_JURYO();
            if (target.ContainsKey("ＲＣ定尺マスター")) CONVERT_MST_CALC_JOKEN();
            if (target.ContainsKey("ＲＣ定着マスター")) CONVERT_MST_TEICHAKU_HYO();
            if (target.ContainsKey("ＲＣ土工事マスター"))
            {
                CONVERT_DAT_JIGYO_KIJUN();
                CONVERT_MST_DOKOJI_TSUIKA_MEISAI();
                CONVERT_DAT_DOKOJI_KAMOKU();
                CONVERT_MST_DOKOJI_KIKAKU_NM();
                CONVERT_MST_DOKOJI_ZAIRYO_NM();
            }
            if (target.ContainsKey("ＲＣ部位別基準マスター"))
            {
                CONVERT_MST_VOID_KIJUN();
                CONVERT_MST_KAIDAN_KIJUN();
                CONVERT_MST_KISO_KIJUN();
                CONVERT_MST_BUI_KEI_TGT_CONF();
                CONVERT_MST_ZATSU_KIJUN();
                CONVERT_MST_YUKA_KIJUN();
                CONVERT_MST_HASHIRA_KIJUN();
                CONVERT_MST_KABE_KIJUN();
                CONVERT_MST_HARI_KIJUN();
            }
            if (target.ContainsKey("ＲＣ名称マスター"))
            {
                CONVERT_MST_CON_KYODO();
                CONVERT_MST_WIRE_ZAISHU();
                CONVERT_MST_GAIKO_NM();
                CONVERT_MST_KUTAI_KBN_NM();
                CONVERT_MST_KATAWAKU_SHUBETSU();
                CONVERT_DAT_CALC_KIJUN_NM();
                CONVERT_DAT_CALCSHEET_TEKIN_NM();
                CONVERT_DAT_CALCSHEET_ZATSU_TEKIN_NM();
                CONVERT_MST_KUNI_KIJUN_NM();
                CONVERT_MST_TEKIN_ZAISHU();
                CONVERT_DAT_BUI_NM();
                CONVERT_MST_YOSETSU_ZAISHU();
            }
            if (target.ContainsKey("ＲＣ用途マスター")) CONVERT_MST_YOUTO_NM();
        }

        /// <summary>
        /// 物件DB移行処理 
        /// </summary>
        public bool ConvertBukenMain()
        {
            bool ret = true;
            // The steps run strictly in sequence, so an exception in one skips every step after
            // it; lists filled before the failure stay filled.
            try
            {
                CONVERT_DAT_VERSION();
                CONVERT_DAT_BUKEN_GAIYO();
                CONVERT_DAT_CALC_KIJUN_NM();
                CONVERT_DAT_CON_KYODO();
                CONVERT_DAT_KATAWAKU_SHUBETSU();
                CONVERT_DAT_TEKIN_ZAISHU();
                CONVERT_DAT_WIRE_ZAISHU();
                CONVERT_DAT_YOSETSU_ZAISHU();
                CONVERT_DAT_LOSS_RT();
                CONVERT_DAT_FOOK();
                CONVERT_DAT_TANI_JURYO();
                CONVERT_DAT_BUI_NM();
                CONVERT_DAT_KUTAI_KBN_NM();
                CONVERT_DAT_GAIKO_NM();
                CONVERT_DAT_TEICHAKU_HYO();
                CONVERT_DAT_TEKIN_KEI_BETSU_ZAISHU();
                CONVERT_DAT_TSUSOKU();
                CONVERT_DAT_KISO_KIJUN();
                CONVERT_DAT_KISO_LIST();
                CONVERT_DAT_KISO_TORI_HIROI();
                CONVERT_DAT_HASHIRA_KIJUN();
                CONVERT_DAT_HASHIRA_LIST();
                CONVERT_DAT_HASHIRA_TORI_HIROI();
                CONVERT_DAT_HARI_KIJUN();
                CONVERT_DAT_HARI_LIST();
                CONVERT_DAT_SLEEVE_LIST();
                CONVERT_DAT_YUKA_KIJUN();
                CONVERT_DAT_YUKA_LIST();
                CONVERT_DAT_YUKA_TORI_HIROI();
                CONVERT_DAT_VOID_KIJUN();
                CONVERT_DAT_VOID_LIST();
                CONVERT_DAT_KABE_KIJUN();
                CONVERT_DAT_KABE_LIST();
                CONVERT_DAT_CHIKAKABE_LIST();
                CONVERT_DAT_TATEGU_LIST();
                CONVERT_DAT_KABE_TORI_HIROI_TATEGU();
                CONVERT_DAT_KBSHIKI_TORI_HIROI();
                CONVERT_DAT_KAIDAN_KIJUN();
                CONVERT_DAT_KAIDAN_LIST();
                CONVERT_DAT_KAIDAN_TORI_HIROI();
                CONVERT_DAT_ZATSU_KIJUN();
                CONVERT_DAT_PARAPET_LIST();
                CONVERT_DAT_PARAPET_TORI_HIROI();
                CONVERT_DAT_ZATSU_TORI_HIROI();
                CONVERT_DAT_HARI_UE_MASHIUCHI_SAKUSEI_KIJUNCHI();
                CONVERT_DAT_BUI_KEI_TGT_CONF();
                CONVERT_DAT_HASHIRA_MASHIUCHI_KIJUN();
                CONVERT_DAT_HARI_MASHIUCHI_KIJUN();
                CONVERT_DAT_YUKA_MASHIUCHI_KIJUN();
                CONVERT_DAT_KABE_MASHIUCHI_KIJUN();
                CONVERT_DAT_CALC_JOKEN();
                CONVERT_DAT_CALCSHEET_TEKIN_NM();
                CONVERT_DAT_CALCSHEET_ZATSU_TEKIN_NM();
                CONVERT_DAT_PRINT_CONF();
                CONVERT_DAT_DOKOJI_ICHIRAN_HIROI_KAMOKU();
                CONVERT_DAT_DOKOJI_KAMOKU();
                CONVERT_DAT_DOKOJI_OPTION();
                CONVERT_DAT_KUI_HIROI();
                CONVERT_DAT_KUI_LIST();
                CONVERT_DAT_JIGYO_KIJUN();
                CONVERT_DAT_JIGYO_BUI_SLAB();
                CONVERT_DAT_KAI_KIJUN();
                CONVERT_DAT_FUSEZU_TORIKOMI_JOKEN();
                CONVERT_DAT_HARI_TORI_HIROI_SLEEVE();
                CONVERT_DAT_ZATSU_SHIRYO_LIST();
                CONVERT_DAT_ZATSU_SHIRYO_HIROI();
                CONVERT_DAT_YUKAHANYO_LIST();
                CONVERT_DAT_YUKASHIRYO_HIROI();
                CONVERT_DAT_SOBANSHIRYO_HIROI();
                CHK_DAT_SHIRYO();
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// V9型変換:int型 NULLを返す
        /// </summary>
        private int? convertInt(string target)
        {
            int? reval = null;
            int tmpInt;
            // Null input throws at Trim, but callers pass DataRow values through ToString, and
            // DBNull gives an empty string, which ends up as null.
            if (int.TryParse(target.Trim(), out tmpInt))
            {
                reval = tmpInt;
            }
            //整数値変換不可の場合 V9にあるようなので小数点以下切り捨て
            decimal tmpDecimal;
            // This parse runs even after an int parse has succeeded and overwrites the result,
            // which is harmless for whole numbers. For "12.7" only this branch succeeds and the
            // cast truncates toward zero, giving 12, while "-3.9" gives -3. A decimal outside the
            // int range makes the cast throw OverflowException.
            if (decimal.TryParse(target.Trim(), out tmpDecimal))
            {
                reval = (int)tmpDecimal;
            }
            return reval;
        }

        /// <summary>
        /// V9型変換:bool型 NULLを返す
        /// </summary>
        private bool? convertBool(string target)
        {
            string sTarget;
            bool? reval = null;
            // Only the exact text "1" gives true; "", "0", " 1" and every other value give false,
            // so the nullable result is never actually null.
            if (target == "1")
            {
                sTarget = "true";
            }
            else
            {
                sTarget = "false";
            }
            bool tmpBool;
            if (bool.TryParse(sTarget.Trim(), out tmpBool))
            {
                reval = tmpBool;
            }
            return reval;
        }

        /// <summary>
        /// V9型変換:bool型 NULLを返す
        /// </summary>
        private bool? convertBoolForFusezu(string target)
        {
            string sTarget = string.Empty;
            bool? reval = null;
            // The mapping is reversed against convertBool: "0" gives true and "1" gives false. Any
            // other text leaves sTarget empty, bool.TryParse fails, and the result is null.
            if (target == "0")
            {
                sTarget = "true";
            }
            if (target == "1")
            {
                sTarget = "false";
            }
            bool tmpBool;
            if (bool.TryParse(sTarget.Trim(), out tmpBool))
            {
                reval = tmpBool;
            }
            return reval;
        }

        /// <summary>
        /// V9型変換:decimal型 NULLを返す
        /// </summary>
        private decimal? convertDecimal(string target)
        {
            decimal? reval = null;
            decimal tmp;
            // Blank or non-numeric text gives null, and callers usually supply a default with ??
            // 0; parsing uses the current culture's number format.
            if (decimal.TryParse(target.Trim(), out tmp))
            {
                reval = tmp;
            }
            return reval;
        }

        /// <summary>
        /// V9型変換:string型 空文字はnullを返す
        /// </summary>
        private string convertStringAndTrim(string target)
        {
            string reval = null;
            // Blank or whitespace-only text becomes null rather than an empty string, so a later
            // ?? can supply a default, as in the string.Empty and "3" fallbacks below.
            if (!string.IsNullOrWhiteSpace(target)) reval = target.Trim();
            return reval;
        }

        /// <summary>
        /// V9型変換:string型 空文字はnullを返す
        /// </summary>
        private string convertString(string target)
        {
            string reval = null;
            // Unlike convertStringAndTrim, non-blank text keeps its leading and trailing spaces,
            // so " A " is returned unchanged; checkKigoNum depends on such trailing spaces still
            // being there.
            if (!string.IsNullOrWhiteSpace(target)) reval = target;
            return reval;
        }

        /// <summary>
        /// V9型変換:int型 NULLを返す
        /// [打込み方法]は"0"以外は"2"固定とする
        /// </summary>
        private int? convertIntForTeichakuType(string target)
        {
            int? reval = null;
            int tmpInt;
            // Parsing works as in convertInt, with a decimal overriding the int result and being
            // truncated.
            if (int.TryParse(target.Trim(), out tmpInt))
            {
                reval = tmpInt;
            }
            //整数値変換不可の場合 V9にあるようなので小数点以下切り捨て
            decimal tmpDecimal;
            if (decimal.TryParse(target.Trim(), out tmpDecimal))
            {
                reval = (int)tmpDecimal;
            }
            // The code returns the parsed value only when it is non-null and non-zero. Text "3"
            // gives 3, while "0", "" and non-numeric text all give 2.
            if (reval != null && reval != 0)
            {
                return reval;
            }
            return 2;
        }

        /// <summary>
        /// V9型変換:int型 スラブ側溝幅取込 to幅寸法 (V9cm - 11mm)
        /// </summary>
        private int? convertIntForSobanHabaDomePitch(string target)
        {
            int? reval = null;
            int tmpInt;
            // Both branches scale by ten, so "12" gives 120. The decimal branch scales before
            // truncating, so "12.34" becomes 123.4 and then 123, keeping one decimal place of the
            // source value.
            if (int.TryParse(target.Trim(), out tmpInt))
            {
                reval = tmpInt * 10;
            }
            //整数値変換不可の場合 V9にあるようなので小数点以下切り捨て
            decimal tmpDecimal;
            if (decimal.TryParse(target.Trim(), out tmpDecimal))
            {
                reval = (int)(tmpDecimal * 10);
            }
            return reval;
        }

        /// <summary>
        /// V9型変換:int型 ダン＆スラブ側溝：幅mm - 欠き込み幅1 - 欠き込み幅2 null:0
        /// </summary>
        private int? convertIntDanSlabHaba(int? haba, int? left, int? right)
        {
            // A missing width gives null, but missing notch widths count as zero.
            if (haba == null) return null;
            int? reval = haba - (left ?? 0) - (right ?? 0);
            // Subtraction that would go negative is clamped to 0. With haba 300, left 50 and right
            // null the result is 250; with 100, 60 and 70 it is 0.
            if ((haba ?? 0) - (left ?? 0) - (right ?? 0) < 0) return 0;
            return reval;
        }

        /// <summary>
        /// V9型変換:string型 S->Lへ変換
        /// </summary>
        private string replaceStoL(string target)
        {
            string reval = null;
            // Every uppercase S is replaced, not only the first, so "S10S" becomes "L10L";
            // lowercase s is left alone and null stays null.
            if (target != null) reval = target.Replace("S", "L");
            return reval;
        }

        /// <summary>
        /// 記号の末尾に空白があるか判定(空の場合はtrue)
        /// </summary>
        private bool checkKigoNum(string target)
        {
            // Blank or null text counts as true, the same result as text ending in whitespace. "A1
            // " gives true and "A1" gives false; only trailing whitespace matters, because TrimEnd
            // leaves leading spaces.
            bool reval = true;
            if (!string.IsNullOrWhiteSpace(target))
            {
                if (target.Length != target.TrimEnd().Length)
                {
                    reval = true;
                }
                else
                {
                    reval = false;
                }
            }
            return reval;
        }

        /// <summary>
        /// V9型変換:名称変換に対応する国際コードに変換(artcalckeisan -> getKuniCd)
        /// </summary>
        private string convertKuniCd(string cd)
        {
            // Codes "0" to "4" map to "A" to "E". Any other value, including null from a blank
            // column, keeps the starting "A", so an unknown country code silently merges with code
            // "0".
            string reval = "A";

            switch (cd)
            {
                case "0": reval = "A"; break;
                case "1": reval = "B"; break;
                case "2": reval = "C"; break;
                case "3": reval = "D"; break;
                case "4": reval = "E"; break;
            }
            return reval;
        }

        /// <summary>
        /// V9基準リストから代表部位＆記号の梁背を返す
        /// [梁外周変更]新規作成(2018.07)
        /// </summary>
        private int? getDaihyoGBHarisei(string bui, string kigo)
        {
            // HariList must already be set, because Where on a null list throws
            // ArgumentNullException.
            int? reval = 0;
            // When several rows share a part and symbol, the first one in list order wins.
            UdtHariList out1 = HariList.Where(x => x.BUI_MOJI == bui && x.KIGO == kigo).FirstOrDefault();

            if (out1 != null)
            {
                // A missing row and a row whose HARI_SEI is null both give 0, so callers cannot
                // tell them apart and never receive null.
                reval = (out1.HARI_SEI ?? 0);
            }

            return reval;
        }

        /// <summary>
        /// V9基準リストから代表記号の床厚さを返す
        /// [梁外周変更]新規作成(2018.07)
        /// </summary>
        private int? getDaihyoSAtsu(string kigo)
        {
            int? reval = 0;
            // Rows whose part is "FS" are skipped, so an FS slab never supplies the representative
            // thickness even when it is the first with that symbol. YukaList must already be set.
            UdtYukaList out2 = YukaList.Where(x => x.KIGO == kigo && x.BUI_MOJI != "FS").FirstOrDefault();

            if (out2 != null)
            {
                // As with the beam depth, no match and a null ATSU both give 0.
                reval = (out2.ATSU ?? 0);
            }
            return reval;
        }

        /// <summary>
        /// フックマスター移行
        /// </summary>
        private void CONVERT_MST_FOOK()
        {
            // The list is replaced before any table check, so with neither table present the
            // result is an empty list, not null, and earlier contents are dropped.
            Fook = new List<UdtFook>();
            string tableName = "１８０";
            if (dsOldData.Tables.Contains(tableName))
            {
                foreach (DataRow row in dsOldData.Tables[tableName].Rows)
                {
                    UdtFook item = new UdtFook();
                    // Reading a column the table lacks throws ArgumentException; from
                    // ConvertMasterMain this propagates to the caller.
                    item.KIJUN_CD = convertStringAndTrim(row["計算基準"].ToString());
                    item.ZAI_CD = convertStringAndTrim(row["材種コード"].ToString());
                    item.KEI = convertInt(row["径"].ToString());
                    // A blank or unreadable length is stored as 0 rather than null.
                    item.FOOK_LEN = convertDecimal(row["フック長さ"].ToString()) ?? 0;
                    Fook.Add(item);
                }
            }
            // International rows are appended to the same list after the domestic ones. They
            // differ only in deriving KIJUN_CD from the country code through convertKuniCd, so
            // country "2" is stored as "C".
            tableName = "国際１８０";
            if (dsOldData.Tables.Contains(tableName))
            {
                foreach (DataRow row in dsOldData.Tables[tableName].Rows)
                {
                    UdtFook item = new UdtFook();
                    item.KIJUN_CD = convertKuniCd(convertStringAndTrim(row["国コード"].ToString()));
                    item.ZAI_CD = convertStringAndTrim(row["材種コード"].ToString());
                    item.KEI = convertInt(row["径"].ToString());
                    item.FOOK_LEN = convertDecimal(row["フック長さ"].ToString()) ?? 0;
                    Fook.Add(item);
                }
            }
        }

        /// <summary>
        /// ロス率マスター移行
        /// </summary>
        private void CONVERT_MST_LOSS_RT()
        {
            // Domestic and international rates share one list and are told apart only by
            // KOKUSAI_FLG, false for the first table and true for the second.
            LossRt = new List<UdtLossRt>();
            string tableName = "ロス率";
            if (dsOldData.Tables.Contains(tableName))
            {
                foreach (DataRow row in dsOldData.Tables[tableName].Rows)
                {
                    UdtLossRt item = new UdtLossRt();
                    item.KOKUSAI_FLG = false;
                    item.ZAI_CD = convertStringAndTrim(row["材種コード"].ToString());
                    item.KEI = convertInt(row["径"].ToString());
                    // A blank rate becomes 0, which reads the same as an explicit zero loss rate.
                    item.LOSS_RT = convertDecimal(row["ロス率"].ToString()) ?? 0;
                    LossRt.Add(item);
                }
            }
            tableName = "国際ロス率";
            if (dsOldData.Tables.Contains(tableName))
            {
                foreach (DataRow row in dsOldData.Tables[tableName].Rows)
                {
                    UdtLossRt item = new UdtLossRt();
                    item.KOKUSAI_FLG = true;
                    item.ZAI_CD = convertStringAndTrim(row["材種コード"].ToString());
                    item.KEI = convertInt(row["径"].ToString());
                    item.LOSS_RT = convertDecimal(row["ロス率"].ToString()) ?? 0;
                    LossRt.Add(item);
                }
            }
        }

        /// <summary>
        /// 鉄筋径別材種マスター移行
        /// </summary>
        private void CONVERT_MST_TEKIN_KEI_BETSU_ZAISHU()
        {
            // Domestic and international rows again share one list, separated by KOKUSAI_FLG.
            TekinKeiBetsuZaishu = new List<UdtTekinKeiBetsuZaishu>();
            string tableName = "物件概要５";
            if (dsOldData.Tables.Contains(tableName))
            {
                foreach (DataRow row in dsOldData.Tables[tableName].Rows)
                {
                    UdtTekinKeiBetsuZaishu item = new UdtTekinKeiBetsuZaishu();
                    item.KOKUSAI_FLG = false;
                    item.CON_KYODO_CD = convertStringAndTrim(row["コンクリート強度"].ToString());
                    item.KEI = convertInt(row["径"].ToString());
                    // A blank material code falls back to "3" instead of null, in both the
                    // domestic and the international loop.
                    item.ZAI_CD = convertStringAndTrim(row["材種コード"].ToString()) ?? "3";
                    TekinKeiBetsuZaishu.Add(item);
                }
            }
            tableName = "国際物件概要５";
            if (dsOldData.Tables.Contains(tableName))
            {
                foreach (DataRow row in dsOldData.Tables[tableName].Rows)
                {
                    UdtTekinKeiBetsuZaishu item = new UdtTekinKeiBetsuZaishu();
                    item.KOKUSAI_FLG = true;
                    item.CON_KYODO_CD = convertStringAndTrim(row["コンクリート強度"].ToString());
                    item.KEI = convertInt(row["径"].ToString());
                    item.ZAI_CD = convertStringAndTrim(row["材種コード"].ToString()) ?? "3";
                    TekinKeiBetsuZaishu.Add(item);
                }
            }
        }

        /// <summary>
        /// Stays null until CONVERT_MST_KOZO_NM runs, which happens only when ConvertMasterMain
        /// receives the structure key; only this class can assign it.
        /// </summary>
        public List<UdtKozoNm> KozoNm { get; private set; }

        /// <summary>
        /// 構造マスター移行
        /// </summary>
        private void CONVERT_MST_KOZO_NM()
        {
            KozoNm = new List<UdtKozoNm>();
            string tableName = "構造ﾏｽﾀｰ";
            if (dsOldData.Tables.Contains(tableName))
            {
                foreach (DataRow row in dsOldData.Tables[tableName].Rows)
                {
                    UdtKozoNm item = new UdtKozoNm();
                    // A non-numeric code gives a record with a null KOZO_CD instead of skipping
                    // the row.
                    item.KOZO_CD = convertInt(row["構造ｺｰﾄﾞ"].ToString());
                    item.KOZO_NM = convertStringAndTrim(row["構造名称"].ToString());
                    KozoNm.Add(item);
                }
            }
        }

        /// <summary>
        /// Like KozoNm, it is null until its converter runs.
        /// </summary>
        public List<UdtTaniNm> TaniNm { get; private set; }

        /// <summary>
        /// 単位マスター移行
        /// </summary>
        private void CONVERT_MST_TANI_NM()
        {
            TaniNm = new List<UdtTaniNm>();
            string tableName = "単位ﾏｽﾀｰ";
            if (dsOldData.Tables.Contains(tableName))
            {
                foreach (DataRow row in dsOldData.Tables[tableName].Rows)
                {
                    UdtTaniNm item = new UdtTaniNm();
                    item.TANI_CD = convertInt(row["キー"].ToString());
                    // A blank name is stored as an empty string, not null, unlike most text
                    // columns here.
                    item.TANI_NM = convertStringAndTrim(row["単位名称"].ToString()) ?? string.Empty;
                    TaniNm.Add(item);
                }
            }
        }

        /// <summary>
        /// 単重マスター移行
        /// </summary>
        private void CONVERT_MST_TANI_JURYO()
        {
            // Built in the same two-pass way as Fook: domestic rows keep their raw calculation
            // standard, then international rows get a letter code from convertKuniCd.
            TaniJuryo = new List<UdtTaniJuryo>();
            string tableName = "単重";
            if (dsOldData.Tables.Contains(tableName))
            {
                foreach (DataRow row in dsOldData.Tables[tableName].Rows)
                {
                    UdtTaniJuryo item = new UdtTaniJuryo();
                    item.KIJUN_CD = convertStringAndTrim(row["計算基準"].ToString());
                    item.ZAI_CD = convertStringAndTrim(row["材種コード"].ToString());
                    item.KEI = convertInt(row["径"].ToString());
                    // A blank weight is stored as 0.
                    item.JURYO = convertDecimal(row["重量"].ToString()) ?? 0;
                    TaniJuryo.Add(item);
                }
            }
            tableName = "国際単重";
            if (dsOldData.Tables.Contains(tableName))
            {
                foreach (DataRow row in dsOldData.Tables[tableName].Rows)
                {
                    UdtTaniJuryo item = new UdtTaniJuryo();
                    // A blank country code becomes null after trimming, and convertKuniCd maps
                    // that to "A", the same as code "0".
                    item.KIJUN_CD = convertKuniCd(convertStringAndTrim(row["国コード"].ToString()));
                    item.ZAI_CD = convertStringAndTrim(row["材種コード"].ToString());
                    item.KEI = convertInt(row["径"].ToString());
                    item.JURYO = convertDecimal(row["重量"].ToString()) ?? 0;
                    TaniJuryo.Add(item);
                }
            }
        }
    }
}
