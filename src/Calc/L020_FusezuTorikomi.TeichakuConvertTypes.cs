/*
 * Converts anchorage and splice length expressions into lengths, and supplies small lookup and
 * normalising helpers for this partial class. CalTeichakuTsugiteNagasaShiki handles a bare integer
 * or an "nD" multiple itself. It passes "L" forms to CalGetTeichakuHyo, which takes its rule from
 * the first matching row of the shared Sansho.TeiChakuHyo table. The level helpers read the shared
 * Sansho.KaiKijun rows and convert between vertical and horizontal level codes through
 * neighbouring KAI_SEQ values. The remaining members turn blanks and zeros into null, parse or pad
 * strings, and declare structs and enums.
 */
using System;
using System.Data;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 布図取込み画面
    /// </summary>
    public partial class L020_FusezuTorikomi
    {

        // -------------------------------------
        // 定着・継手の長さ式（「11D」「4L2」など）を定着表に合わせて長さに変換する
        // g:CalTeichakuTsugiteNagasaShiki
        // -------------------------------------
        protected decimal CalTeichakuTsugiteNagasaShiki(string nagasaShiki, string conKyodoCd, string tekinZaiCd, int? tekinKei)
        {
            // kei is reused three times: first for the parsed plain number, then for the position
            // of "D", then for the multiplier parsed before it.
            int kei;
            decimal len = 0m;
            string shiki = CommonUtility.IsNullSpace(nagasaShiki).Trim();

            // 寸法が空文字または不正値の場合、処理終了。
            if (string.IsNullOrEmpty(shiki)) { return len; }

            // A bare integer is divided by 1000 before MRnd20, so "1500" gives MRnd20(1.5).
            if (int.TryParse(shiki, out kei))
            {
                len = CommonUtility.MRnd20(kei / 1000m);
            }
            else
            {
                // "D" must have at least one character before it, so a leading "D" or no "D" falls
                // through to the "L" check. For "11D" the index is 2 and the prefix is "11"; with
                // tekinKei 22 the product 242 becomes MRnd20(0.242).
                if ((kei = shiki.IndexOf("D")) >= 1)
                {
                    string teichakuLen = shiki.Substring(0, kei);
                    if (int.TryParse(teichakuLen, out kei))
                    {
                        // tekinKei.Value throws InvalidOperationException when tekinKei is null in
                        // this branch.
                        len = (tekinKei * kei).Value;
                        len = CommonUtility.MRnd20(len / 1000);
                    }
                    else
                    {
                        // A non-numeric prefix such as "xD" yields 0.
                        len = 0m;
                    }
                }
                else if (shiki.IndexOf("L") >= 0)
                {
                    // Splitting on 'L' must give exactly two parts, so the expression must hold a
                    // single "L". "4L2" gives {"4","2"}, while "4L2L" matches no branch and the
                    // result stays 0.
                    string[] sr = shiki.Split('L');

                    if (sr.Count() == 2)
                    {
                        // A number before "L" multiplies the table value, so "4L2" takes the group
                        // 2 rule and multiplies it by 4. In this branch a null tekinKei is passed
                        // to the table lookup as 0.
                        if (!(sr[0].Trim() == ""))
                        {
                            int tmpKigou;
                            int tmpGeta;
                            if (int.TryParse(sr[1], out tmpKigou) && int.TryParse(sr[0], out tmpGeta))
                            {
                                len = CalGetTeichakuHyo(tmpKigou, conKyodoCd, tekinZaiCd, tekinKei ?? 0) * tmpGeta;
                            }
                        }
                        else
                        {
                            // A bare "L2" uses the table value once. Here tekinKei.Value throws
                            // when tekinKei is null, and a non-numeric suffix leaves 0.
                            if (int.TryParse(sr[1], out kei))
                            {
                                len = CalGetTeichakuHyo(kei, conKyodoCd, tekinZaiCd, tekinKei.Value);
                            }
                        }
                    }
                }
            }

            // Forms that match no branch return 0, and so does an "L" number outside 1 to 4,
            // because CalGetTeichakuHyo returns 0 for it.
            return len;
        }

        // 定長テーブルから算出します
        protected decimal CalGetTeichakuHyo(int kigo, string conKyodoCd, string tekinZaishuCd, int tekinKei)
        {

            decimal result = 0m;

            // Both concrete strength codes are trimmed and a null one is treated as empty, but
            // ZAI_CD is compared exactly. Only the first matching row is used; when no row
            // matches, the result stays 0.
            UdtTeiChakuHyo chakutemp = Sansho.TeiChakuHyo.FirstOrDefault(x =>  (x.CON_KYODO_CD ?? string.Empty).Trim() == (conKyodoCd ?? string.Empty).Trim() && x.ZAI_CD == tekinZaishuCd);
            if (chakutemp != null)
            {
                // kigo selects one of the four column groups L1 to L4, and any other value returns
                // 0. In each group, TYPE 2 means tekinKei times the KBAI factor, divided by 1000
                // and passed to MRnd20. TYPE 3 means the stored LEN as it is, and any other TYPE
                // leaves 0.
                if (kigo == 1)
                {
                    if ((chakutemp.L1_TYPE == 2) && chakutemp.L1_TYPE != null)
                    {
                        // For example, tekinKei 19 and L1_KBAI 40 give 760, which becomes
                        // MRnd20(0.76).
                        var temp1_kei = tekinKei * chakutemp.L1_KBAI;
                        result = (decimal)temp1_kei / 1000;
                        result = CommonUtility.MRnd20(result);
                    }
                    else if ((chakutemp.L1_TYPE == 3) && chakutemp.L1_TYPE != null)
                    {
                        // The fixed length is returned without passing through MRnd20, unlike the
                        // computed lengths.
                        result = (decimal)chakutemp.L1_LEN;
                    }

                }
                else if (kigo == 2)
                {
                    if ((chakutemp.L2_TYPE == 2) && chakutemp.L2_TYPE != null)
                    {
                        var temp1_kei = tekinKei * chakutemp.L2_KBAI;
                        result = (decimal)temp1_kei / 1000;
                        result = CommonUtility.MRnd20(result);
                    }
                    else if (chakutemp.L2_TYPE == 3 && chakutemp.L2_TYPE != null)
                    {
                        result = (decimal)chakutemp.L2_LEN;
                    }
                }
                else if (kigo == 3)
                {
                    if ((chakutemp.L3_TYPE == 2) && chakutemp.L3_TYPE != null)
                    {
                        var temp1_kei = tekinKei * chakutemp.L3_KBAI;
                        result = (decimal)temp1_kei / 1000;
                        result = CommonUtility.MRnd20(result);
                    }
                    else if (chakutemp.L3_TYPE == 3 && chakutemp.L3_TYPE != null)
                    {
                        result = (decimal)chakutemp.L3_LEN;
                    }

                }
                else if (kigo == 4)
                {
                    if ((chakutemp.L4_TYPE == 2) && chakutemp.L4_TYPE != null)
                    {
                        var temp1_kei = tekinKei * chakutemp.L4_KBAI;
                        result = (decimal)temp1_kei / 1000;
                        result = CommonUtility.MRnd20(result);
                    }
                    else if (chakutemp.L4_TYPE == 3 && chakutemp.L4_TYPE != null)
                    {
                        result = (decimal)chakutemp.L4_LEN;
                    }
                    else if (chakutemp.L4_TYPE == 4 && chakutemp.L4_TYPE != null)
                    {
                        // Only group 4 has TYPE 4. It computes a multiple from L4_AND_KBAI, raises
                        // it to at least L4_AND_LEN, and then rounds it.
                        var temp1_kei = tekinKei * chakutemp.L4_AND_KBAI;
                        result = (decimal)temp1_kei / 1000;
                        // For example, tekinKei 25 and L4_AND_KBAI 40 give 1.0. With L4_AND_LEN
                        // 1.2 the result becomes 1.2, while with 0.8 it stays 1.0; either value
                        // then goes through MRnd20.
                        if (result <= chakutemp.L4_AND_LEN)
                        {
                            result = (decimal)chakutemp.L4_AND_LEN;
                        }
                        result = CommonUtility.MRnd20(result);
                    }
                }
            }

            return result;
        }
        // -----------------------------------
        // 幅指定の文字列フォーマットを返却
        // g:getStringFormat
        // -----------------------------------
        // target    変換文字列
        // len    幅
        // -----------------------------------

        private string getStringFormat(string target, int len)
        {
            string retStr = null;
            // The string is padded with spaces on the right and cut to exactly len characters.
            // ("AB", 4) gives "AB  ", ("ABCDEF", 4) gives "ABCD", and null gives len spaces. A
            // negative len makes PadRight throw ArgumentOutOfRangeException.
            retStr = (target ?? string.Empty).PadRight(len).Substring(0, len);
            return retStr;
        }

        // ------------------------------
        // 階SEQに該当する階基準を返却する
        // ------------------------------
        private UdtKaiKijun getKaiSeqToKaiKiun(int kaiSeq)
        {
            // Returns null when no row has this KAI_SEQ; when several rows share it, the first one
            // is returned.
            UdtKaiKijun result = Sansho.KaiKijun.Where(x => x.KAI_SEQ == kaiSeq).FirstOrDefault();
            return result;
        }


        // -----------------------------------
        // 集計階取得
        // g:getShukeiKai
        // -----------------------------------
        // kai_cd        階コード
        // shukeikai_cd  集計階コード
        // -----------------------------------
        private string getShukeiKaiNomal(string kaiCd, string shukeiKaiCd)
        {
            string retStr = null;
            // The result is null when the summary level equals the level itself or is blank;
            // otherwise the summary code is returned unchanged. The comparison is exact, so codes
            // that differ only by spaces count as different.
            if (kaiCd != shukeiKaiCd)
            {
                retStr = emptyToNull(shukeiKaiCd);
            }
            return retStr;
        }


        // -----------------------------------------------------
        // 水直階区分から水平切替ポイント階に設定されている階を取得
        // g:suichokuKaiCdToSuiheiKaiCd
        // -----------------------------------------------------

        private string suichokuKaiCdToSuiheiKaiCd(string suichokuKaiCd)
        {
            string retStr = null;

            // "F" is returned as it is, with no table lookup, in both directions.
            if (suichokuKaiCd == "F")
            {
                retStr = "F";
            }
            else
            {
                // The vertical code's KAI_SEQ plus one picks the row whose SUIHEI_KAI_CD is
                // returned, so a code at sequence 3 gives the horizontal code of sequence 4.
                // First() throws InvalidOperationException when the code is unknown or no next
                // sequence exists.
                retStr = Sansho.KaiKijun.Where(x => x.KAI_SEQ == serchSuichokuKaiSeq(suichokuKaiCd) + 1).Select(x => x.SUIHEI_KAI_CD).First();
            }

            return retStr;

        }

        private string suiheiKaiCdToSuichokuKaicd(string suiheiKaiCd)
        {
            string retStr = null;

            if (suiheiKaiCd == "F")
            {
                retStr = "F";
            }
            else
            {
                // Reverses suichokuKaiCdToSuiheiKaiCd: the horizontal code's KAI_SEQ minus one
                // picks the SUICHOKU_KAI_CD, so sequence 4 maps back to sequence 3. An unknown
                // code or a missing previous row makes First() throw.
                retStr = Sansho.KaiKijun.Where(x => x.KAI_SEQ == serchSuiheiKaiSeq(suiheiKaiCd) - 1).Select(x => x.SUICHOKU_KAI_CD).First();
            }

            return retStr;

        }

        // -----------------------------------
        // 区隔区分変換
        // g:convertKutaiKbn
        // -----------------------------------
        // kutaiKbn      区隔区分
        // diffKutaiKbn  相方区分
        // -----------------------------------
        private int? convertKutaiKbn(int kutaiKbn, int? diffKutaiKbn = null)
        {
            int? retItem = null;

            // The condition reduces to kutaiKbn > 1, or kutaiKbn > 0 together with diffKutaiKbn >
            // 1, where a null diffKutaiKbn counts as 1. So 2 gives 2, and 1 gives null unless the
            // partner is above 1, as when (1, 2) gives 1. Zero and negative values always give
            // null.
            if (kutaiKbn > 1 || !((diffKutaiKbn ?? 1) <= 1 || kutaiKbn <= 0))
            {
                retItem = kutaiKbn;
            }

            return retItem;
        }
        /// <summary>
        /// Returns the KAIDAKA of the first row whose trimmed SUICHOKU_KAI_CD matches, with null
        /// compared as empty. It throws when no row matches or when that KAIDAKA is null.
        /// </summary>
        private int serchSuichokuKaiDaka(string suichokuKaiCd)
        {
            return Sansho.KaiKijun.Where(x=> (x.SUICHOKU_KAI_CD ?? string.Empty).Trim() == (suichokuKaiCd ?? string.Empty).Trim()).Select(x=>x.KAIDAKA).First().Value;
        }

        /// <summary>
        /// Uses the same matching and exceptions as serchSuichokuKaiDaka, but returns KAI_SEQ.
        /// </summary>
        private int serchSuichokuKaiSeq(string suichokuKaiCd)
        {
            return Sansho.KaiKijun.Where(x=>(x.SUICHOKU_KAI_CD ?? string.Empty).Trim() == (suichokuKaiCd ?? string.Empty).Trim()).Select(x => x.KAI_SEQ).First().Value;
        }

        /// <summary>
        /// Like serchSuichokuKaiSeq, but matches on SUIHEI_KAI_CD instead.
        /// </summary>
        private int serchSuiheiKaiSeq(string suiheiKaiCd)
        {
            return Sansho.KaiKijun.Where(x => (x.SUIHEI_KAI_CD ?? string.Empty).Trim() == (suiheiKaiCd ?? string.Empty).Trim()).Select(x => x.KAI_SEQ).First().Value;
        }

        // ------------------------------
        // 文字列が空文字ならnullを返却する
        // ------------------------------
        private string emptyToNull(string val)
        {
            // 受け取った値を変数に格納
            string result = val;

            // 文字列が空ならnullを格納する
            if (string.IsNullOrWhiteSpace(result))
            {
                // Whitespace-only strings also become null; any other value is returned untrimmed.
                result = null;
            }
            return result;
        }

        // -------------------------------
        // 大梁配筋長さタイプをS→Lに変換して返却
        // -------------------------------
        private string replaceStoL(string target)
        {
            string retStr = null;
            if (target != null)
            {
                // Every uppercase "S" is replaced, not just the first; a lowercase "s" is kept and
                // null stays null.
                retStr = target.Replace("S", "L");
            }

            return retStr;
        }

        // -------------------------- 追加
        // zeroTo Null
        // -------------------------- 追加

        private int? zeroToNull(int? val)
        {
            // 受け取った値を変数に格納
            int? result = val;

            // 値が0ならnullを代入する。
            if (result == 0)
            {
                // Only exactly 0 becomes null; negative values and null pass through unchanged.
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Combines zeroToNull with ToString: 0 and null give null, and any other value gives its
        /// digits, so 12 gives "12".
        /// </summary>
        private string zeroToNullToString(int? val)
        {
            // 受け取った値を変数に格納
            string retStr = null;
            int? result = val;

            // 値が0ならnullを代入する。
            if (result == 0)
            {
                result = null;
            }

            if (result != null)
            {
                retStr = result.ToString();
            }

            return retStr;
        }

        /// <summary>
        /// int.TryParse is tried first, so "12" gives 12 whatever chkDecimal is. "12.5" gives null
        /// unless chkDecimal is true, in which case it is parsed as a decimal and passed to
        /// M_Round. Null, empty or non-numeric text gives null. The (int) cast throws
        /// OverflowException when the rounded value is outside the int range.
        /// </summary>
        private int? stringToInt(string val, bool chkDecimal = false)
        {
            int? result = null;  // 返却用変数

            int checkVal = 0;
            decimal checkDecVal = 0;

            // 数値チェック
            if (int.TryParse(val, out checkVal))
            {
                result = checkVal;
            }
            else if (chkDecimal && decimal.TryParse(val, out checkDecVal))
            {
                // 小数の場合は四捨五入処理
                result = (int)CommonUtility.M_Round(checkDecVal, 0, 0);
            }

            return result;
        }

        /// -------------------------- 追加
        /// 2つの値の大きい方（smallFlg指定時は0以外の小さい方）を返却する
        /// -------------------------- 追加
        private int? getDiffValue(bool smallFlg, int x, int y)
        {
            int? ret = null;
            // When both values are 0 or less, the result is null. With smallFlg set, the smaller
            // value is taken unless it is 0, in which case the other is returned: (0, 5) gives 5,
            // (3, 5) gives 3 and (5, 0) gives 5. Negative values are not skipped, so (-2, 5) gives
            // -2. Without smallFlg the larger value is returned, so (3, 7) gives 7.
            if (x > 0 || y > 0)
            {
                if (smallFlg)
                {
                    if (x >= y)
                    {
                        ret = y;

                        if (ret == 0)
                        {
                            ret = x;
                        }
                    }
                    else
                    {
                        ret = x;

                        if (ret == 0)
                        {
                            ret = y;
                        }
                    }
                }
                else
                {
                    if (x >= y)
                    {
                        ret = x;
                    }
                    else
                    {
                        ret = y;
                    }
                }

            }

            return ret;
        }

        /// <summary>
        /// Holds one row of string fields together with the short 接続指示 value.
        /// </summary>
        private struct DAN_SLAB
        {
            /// <summary>接続指示</summary>
            public short 接続指示;
            /// <summary>水平長さ</summary>
            public string 水平長さ;
            /// <summary>高さ</summary>
            public string 高さ;
            /// <summary>巾</summary>
            public string 巾;
            /// <summary>個所</summary>
            public string 個所;
            /// <summary>壁厚_左</summary>
            public string 壁厚左;
            /// <summary>壁厚_右</summary>
            public string 壁厚右;
            /// <summary>段数</summary>
            public string 段数;

            public bool isCaltarget()
            {
                bool ret = false;
                // The row counts as a calculation target when 接続指示 is non-zero or any text field
                // holds more than whitespace, so a default-initialised struct returns false.
                if (接続指示 != 0
                || !string.IsNullOrWhiteSpace(水平長さ)
                || !string.IsNullOrWhiteSpace(高さ)
                || !string.IsNullOrWhiteSpace(巾)
                || !string.IsNullOrWhiteSpace(個所)
                || !string.IsNullOrWhiteSpace(壁厚左)
                || !string.IsNullOrWhiteSpace(壁厚右)
                || !string.IsNullOrWhiteSpace(段数))
                {
                    ret = true;
                }
                return ret;
            }
        }

        private struct ODORIBA_SLAB
        {
            /// <summary>短辺接続</summary>
            public short 短辺接続;
            /// <summary>短辺長さ</summary>
            public string 短辺長さ;
            /// <summary>長辺接続</summary>
            public short 長辺接続;
            /// <summary>長辺長さ</summary>
            public string 長辺長さ;
            /// <summary>止型枠長さ</summary>
            public string 止型枠長さ;
            /// <summary>個所</summary>
            public string 個所;


            public bool isCaltarget()
            {
                bool ret = false;
                // Uses the same test as DAN_SLAB: a non-zero 短辺接続 or 長辺接続, or any non-blank text
                // field, makes the row a calculation target.
                if (短辺接続 != 0
                || !string.IsNullOrWhiteSpace(短辺長さ)
                || 長辺接続 != 0
                || !string.IsNullOrWhiteSpace(長辺長さ)
                || !string.IsNullOrWhiteSpace(個所)
                || !string.IsNullOrWhiteSpace(止型枠長さ)
                || !string.IsNullOrWhiteSpace(個所))
                {
                    ret = true;
                }
                return ret;
            }
        }


        private struct ATSU_HABA
        {
            public int ATSU;
            public int HABA;
        }


        private enum HARI_LR
        {
            L = 0,
            R = 1
        }

        private enum HARI_MASHI_HARAKIN_HON_TYPE
        {
            NONE = 0,
            TYPE1 = 1,
            TYPE2 = 2,
            TYPE3 = 3
        }

        private enum HARI_MASHI_HARAKIN_LEN_TYPE
        {
            NONE = 0,
            MY = 1,
            MAX = 2
        }

        private enum HARI_MASHI_SHUKIN_HON_TYPE
        {
            NONE = 0,
            TYPE1 = 1,
            TYPE2 = 2,
            TYPE3 = 3,
            TYPE4 = 4,
            TYPE5 = 5,
        }

        private enum HARI_MASHI_SHUKIN_LEN_TYPE
        {
            NONE = 0,
            MY = 1,
            MAX = 2
        }

        private enum HARI_MASHI_ST_HON_TYPE
        {
            NONE = 0,
            MY = 1,
            MAX = 2
        }

        private enum HARI_MASHI_ST_LEN_TYPE
        {
            NONE = 0,
            TYPE1 = 1,
            TYPE2 = 2
        }

        private enum HARI_MEN
        {
            L = 0,
            R = 1,
            D = 2,
            U = 3
        }

        /// <summary>
        /// HASHIRA_MEN numbers its sides U, R, D, L, while HARI_MEN uses L, R, D, U. The same
        /// letter therefore has different values in the two enums, so casting between them by
        /// number does not keep the letter.
        /// </summary>
        private enum HASHIRA_MEN
        {
            U = 0,
            R = 1,
            D = 2,
            L = 3
        }

        private enum KABE_JOIN
        {
            U = 0,
            D = 1,
            L = 2,
            R = 3
        }

        private enum KABE_JOIN_KUTAI
        {
            U = 0,
            L = 1,
            R = 2
        }

        private enum KABE_KAIKO_SLIT
        {
            V = 0,
            H = 1
        }

        private enum KABE_MASHI_LR
        {
            L = 0,
            R = 1
        }

        private enum KABE_MASHI_UD
        {
            U = 0,
            D = 1
        }

        private enum KABE_MEN
        {
            L = 0,
            R = 1
        }

        private enum KABE_SLIT
        {
            L = 0,
            R = 1,
            D = 2
        }

        private enum KABE_TATE_YOKO
        {
            T = 0,
            Y = 1
        }

        private enum PARA_MEN
        {
            L = 0,
            R = 1
        }

        private enum YUKA_JOIN
        {
            X1 = 0,
            X2 = 1,
            Y1 = 2,
            Y2 = 3
        }

        /// <summary>
        /// Pairs a ZAI_CD code with a KEI value that may be null.
        /// </summary>
        private struct ZAI_KEI
        {
            public string ZAI_CD;
            public int? KEI;
        }
    }
}
