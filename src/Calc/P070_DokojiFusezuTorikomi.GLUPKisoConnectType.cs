/*
 * Assembles the row list for the GL上土間 ground-work volume section and provides helpers for the
 * rest of the quantity-list build. createGLUP_Main takes the rows already gathered under
 * dicDokojiHiroi_TMP[GL上土間], wraps them with a blank row, a title row and a total row, and stores
 * the result in dicDokojiHiroi under GL上土間地業. The temporary entry must therefore be filled before
 * it runs. The other members are helpers: Shift_JIS byte-based string slicing, connection-type
 * letters derived from beam end data, adjustment formula rows, and readers for the GL height
 * option.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;



using System.Data;

#region CAD
using K_RC_CAD_CLIENT_LIB.CCalculation;
#endregion

namespace K_RC_SERVER.Calc
{
    public partial class P070_DokojiFusezuTorikomi : Base.KRcServiceBase
    {
        /// <summary>
        /// Pi to four decimal places, kept as a decimal so it can be mixed with decimal quantities
        /// without conversion from Math.PI's double.
        /// </summary>
        private const decimal dPI = 3.1416m;

        /// <summary>
        /// Returns false and changes nothing when there are no source rows; otherwise it always
        /// returns true after replacing the output entry. Row order is: the row from addEmptyRow,
        /// the title, the renumbered source rows, then the total row.
        /// </summary>
        private bool createGLUP_Main()
        {
            List<UdtDokojiHiroi> listSyubetsuHiroiRevTarget = new List<UdtDokojiHiroi>();
            bool blnRet = true;
            // ContainsKey is checked first so the indexer on the right of the || is only reached
            // for an existing key; a missing key would otherwise throw KeyNotFoundException.
            if (!dicDokojiHiroi_TMP.ContainsKey(RCjigyo.GL上土間) || dicDokojiHiroi_TMP[RCjigyo.GL上土間].Count() == 0)
            {
                return false;
            }
            else {
                //セクションブレーク
                addEmptyRow(ref listSyubetsuHiroiRevTarget, -1);

                //ＧＬ上土間地業体積タイトル
                UdtDokojiHiroi udtDokojiHiroiRev = new UdtDokojiHiroi()
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = listSyubetsuHiroiRevTarget.Count(),
                    NM = STR_GL_DOMAJIGYO,
                    CALC_SHIKI = null,
                    TOTAL_SHIJI_S = null,
                    TOTAL_SHIJI_E = null,
                    MEMORY_KIGO = null,
                    ZOKUSEI = null,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = null,
                    BUI_CD = null,
                    KAMOKU_CD = null,
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false,
                };
                // The title's HYOJI_JUN is the number of rows already in the list, so it equals
                // the title's own zero-based position once added.
                listSyubetsuHiroiRevTarget.Add(udtDokojiHiroiRev);

                //改ページで先頭は詰めたいので、要素に加工
                dicDokojiHiroi_TMP[RCjigyo.GL上土間] = numberingHiroiList(dicDokojiHiroi_TMP[RCjigyo.GL上土間], listSyubetsuHiroiRevTarget.Count());

                // The source rows are renumbered first, starting from the position right after the
                // title, and written back into the temporary dictionary. Appending them afterwards
                // keeps their HYOJI_JUN values in step with their positions here.
                foreach (UdtDokojiHiroi item in dicDokojiHiroi_TMP[RCjigyo.GL上土間])
                {
                    listSyubetsuHiroiRevTarget.Add(item);
                }

                #region ↑ 計を整形
                // The total row's sum range starts at the fixed value 3 and ends at the row count
                // before the total is added. For example, with 7 rows already in the list, both
                // HYOJI_JUN and TOTAL_SHIJI_E are 7, giving a range of 3 to 7.
                UdtDokojiHiroi udtDokojiHiroiBuf = new UdtDokojiHiroi()
                {
                    DOKOJI_KEY=null,
                    HYOJI_JUN=listSyubetsuHiroiRevTarget.Count(),
                    NM=STR_TITLE_TOTAL,
                    CALC_SHIKI=null,
                    TOTAL_SHIJI_S=3,
                    TOTAL_SHIJI_E=listSyubetsuHiroiRevTarget.Count(),
                    MEMORY_KIGO=stEQUAL_JU,
                    ZOKUSEI=null,
                    CALC_KEKA=null,
                    ROW_TOTAL=null,
                    TANI_NM = stTANI_RYUBEI ,
                    BUI_CD=null,
                    KAMOKU_CD=null,
                    KAIPAGE_FLG=null,
                    SHITA_KEISEN_FLG=false
                };
                listSyubetsuHiroiRevTarget.Add(udtDokojiHiroiBuf);
                #endregion
                // The output goes under a different key (GL上土間地業, 33) than the source (GL上土間, 81).
                // Indexer assignment adds the entry or overwrites any list already stored there.
                dicDokojiHiroi[RCjigyo.GL上土間地業] = listSyubetsuHiroiRevTarget;
            }

            return blnRet;
        }


        #region 文字列処理
        /// <summary>
        /// 文字列右側から指定文字数【バイト】
        /// </summary>
        /// <param name="stTarget"></param>
        /// <param name="iByteSize"></param>
        /// <returns></returns>
        private string RightB(string stTarget, int iByteSize)
        {
            // Encodes to Shift_JIS and decodes only the last iByteSize bytes, so the limit counts
            // bytes, not characters. For example, "ABCDE" with 3 gives bytes 2..4, which is "CDE".
            // A string whose byte length is at most iByteSize comes back unchanged.
            if (stTarget == null) return null;
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            byte[] stByte = enc.GetBytes(stTarget);

            if (stByte.Length > iByteSize)
            {
                return enc.GetString(stByte, stByte.Length - iByteSize, iByteSize);
            }
            return stTarget;

        }

        /// <summary>
        /// 文字列左側から指定文字数【バイト】
        /// </summary>
        /// <param name="stTarget"></param>
        /// <param name="iByteSize"></param>
        /// <returns></returns>
        private string LeftB(string stTarget, int iByteSize)
        {
            if (stTarget == null) return null;

            // Delegates to the three-argument MidB at 1-based position 1. As a result, a string
            // shorter than iByteSize bytes is returned whole rather than padded.
            return MidB(stTarget, 1, iByteSize);
        }

        /// <summary>
        /// 文字列から指定位置以降を取得【バイト】
        /// </summary>
        /// <param name="stTarget"></param>
        /// <param name="iStart"></param>
        /// <returns></returns>
        private string MidB(string stTarget, int iStart)
        {
            // iStart is 1-based and everything from that byte to the end is decoded. For example,
            // "ABCDE" with 2 gives offset 1 and count 4, which is "BCDE". There is no null check
            // here, unlike LeftB and RightB.
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            byte[] stByte = enc.GetBytes(stTarget);

            return enc.GetString(stByte, iStart - 1, stByte.Length - iStart + 1);
        }

        /// <summary>
        /// 文字列から指定位置以降の指定文字数を取得【バイト】
        /// </summary>
        /// <param name="stTarget"></param>
        /// <param name="iStart"></param>
        /// <param name="iByteSize"></param>
        /// <returns></returns>
        private string MidB(string stTarget, int iStart, int iByteSize)
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            byte[] stByte = enc.GetBytes(stTarget);

            // Slices only when the string holds at least iStart-1+iByteSize bytes. "ABCDE" with
            // (2, 3) passes because 5 >= 4 and yields "BCD". "ABC" with (2, 3) fails because 3 <
            // 4, and the original "ABC" is returned.
            if (stByte.Count() >= iByteSize + (iStart - 1))
            {
                return enc.GetString(stByte, iStart - 1, iByteSize);
            }

            return stTarget;
        }


        /// <summary>
        /// 文字列の先頭から指定位置を切り捨てる【取り除く文字の数】
        /// </summary>
        /// <param name="stTarget"></param>
        /// <param name="iRemoveCnt"></param>
        /// <returns></returns>
        private string RemoveTop(string stTarget, int iRemoveCnt)
        {

            //戻り値用
            string stRet = string.Empty;

            // Counts characters, not bytes. The length must be strictly greater than iRemoveCnt,
            // so removing exactly all characters, or passing null, falls to the else branch and
            // yields an empty string. For example, "ABCDE" with 2 gives "CDE".
            if (stTarget != null && stTarget.Length > iRemoveCnt)
            {
                stRet = stTarget.Remove(0, iRemoveCnt);
            }
            else
            {
                return string.Empty;
            }
            return stRet;
        }

        #endregion

        #region 基礎連続結合コネクション判定
        /// <summary>
        /// 大梁結合基礎コネクションタイプ取得(全て大梁サイズ入力による伏図から独立基礎を自動生成したときの結合コネクションタイプ)
        /// </summary>
        /// <param name="HariOutput"></param>
        /// <param name="Idx"></param>
        /// <param name="LR_CD"></param>
        /// <returns></returns>
        private string GetKisoConnectType(CBeamRt HariOutput,UdtDokuritsuKisoListIndex Idx, int LR_CD)
        {
            // LR_CD 0 reads the left-end fields (…L) and any other value reads the right-end
            // fields (…R). A base letter comes from the point type: 1 gives B, 2 gives C, and
            // anything else gives an empty string. It is then overridden when the end value parses
            // above zero and a foundation mark is present. In that case a null Idx, or an Idx with
            // DANMEN_TAKASA_2_METER null or 0, gives E, and any other height gives D.
            string retVal = "";
            if (LR_CD == 0)
            {
                if (HariOutput.nPointTypeL == 1)
                {
                    retVal = "B";
                }
                else if (HariOutput.nPointTypeL == 2)
                {
                    retVal = "C";
                }
                else
                {
                    retVal = "";
                }
                // A null or empty cIL is treated as "0". Any other non-numeric text makes
                // decimal.Parse throw FormatException.
                if(decimal.Parse(string.IsNullOrEmpty(HariOutput.cIL) ? "0" : HariOutput.cIL) > 0 && !string.IsNullOrEmpty(HariOutput.cConFndMarkL))
                {
                    if (Idx == null)
                    {
                        return "E";
                    }
                    else
                    {
                        if (Idx.DANMEN_TAKASA_2_METER == null || Idx.DANMEN_TAKASA_2_METER == 0)
                        {
                            retVal = "E";
                        }
                        else
                        {
                            retVal = "D";
                        }
                    }
                }
            }
            else
            {
                if (HariOutput.nPointTypeR == 1)
                {
                    retVal = "B";
                }
                else if (HariOutput.nPointTypeR == 2)
                {
                    retVal = "C";
                }
                else
                {
                    retVal = "";
                }
                // Mirrors the left-end rule with cIR and cConFndMarkR.
                if (decimal.Parse(string.IsNullOrEmpty(HariOutput.cIR) ? "0" : HariOutput.cIR) > 0 && !string.IsNullOrEmpty(HariOutput.cConFndMarkR))
                {
                    if (Idx == null)
                    {
                        return "E";
                    }
                    else
                    {
                        if (Idx.DANMEN_TAKASA_2_METER == null || Idx.DANMEN_TAKASA_2_METER == 0)
                        {
                            retVal = "E";
                        }
                        else
                        {
                            retVal = "D";
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// 大梁結合基礎のコネクションタイプ取得（野帳での入力値から独立基礎を自動生成したときの結合コネクションタイプ）
        /// </summary>
        /// <param name="HariNormal"></param>
        /// <param name="LR_CD"></param>
        /// <returns></returns>
        private string GetDelKisoConnectType(CBm HariNormal, int LR_CD)
        {
            // Index 0 of each array is the left end (LR_CD 0) and index 1 is the right end. Unlike
            // GetKisoConnectType, an unknown point type defaults to E, not an empty string.
            string retVal = "";
            if (LR_CD == 0)
            {
                int nPointType = (HariNormal == null) ? 0 : HariNormal.nPointType[0];
                if (nPointType == 1)
                {
                    retVal = "B";
                }
                else if (nPointType == 2)
                {
                    retVal = "C";
                }
                else
                {
                    retVal = "E";
                }

                // The later checks override the point-type letter. A null beam gives E. A non-zero
                // nH gives D when nK differs from nH+nJ and E when it matches: nH=100, nJ=50,
                // nK=150 gives E, while nK=200 gives D. With nH zero, a non-empty mark gives E. B
                // or C survives only when nH is zero and the mark is empty.
                if (HariNormal == null)
                {
                    retVal = "E";
                }
                else if (HariNormal.nH[0] != 0)
                {
                    if (HariNormal.nK[0] != (HariNormal.nH[0] + HariNormal.nJ[0]))
                    {
                        retVal = "D";
                    }
                    else
                    {
                        retVal = "E";
                    }

                }
                else if (!string.IsNullOrEmpty(HariNormal.cConFndMark[0]))
                {
                    retVal = "E";
                } 


            }
            else
            {
                // Same rule as the left end, using index 1 of each array.
                int nPointType = (HariNormal == null) ? 0 : HariNormal.nPointType[1];
                if (nPointType == 1)
                {
                    retVal = "B";
                }
                else if (nPointType == 2)
                {
                    retVal = "C";
                }
                else
                {
                    retVal = "E";
                }

                if (HariNormal == null)
                {
                    retVal = "E";
                }
                else if (HariNormal.nH[1] != 0)
                {
                    if (HariNormal.nK[1] != (HariNormal.nH[1] + HariNormal.nJ[1]))
                    {
                        retVal = "D";
                    }
                    else
                    {
                        retVal = "E";
                    }
                }

                else if (!string.IsNullOrEmpty(HariNormal.cConFndMark[1]))
                {
                    retVal = "E";
                }
            }
            return retVal;
        }
        #endregion

        #region 基礎調整

        /// <summary>
        /// 雑壁先行の際に壁幅だけ引かれる問題の暫定対応
        /// </summary>
        /// <param name="listAdjust"></param>
        /// <param name="MaxKey"></param>
        /// <returns></returns>
        private List<UdtDokojiHiroi> createSukitoriNegiriAdjust(List<Tuple<decimal, decimal, decimal>> listAdjust,int MaxKey)
        {
            // Turns each tuple into a volume formula row "A*B*C". Tuples whose three values are
            // all zero are skipped. Any value whose formatted text starts with '-' is wrapped in
            // parentheses, so (1.5, -0.2, 3) renders like "1.5*(-0.2)*3", subject to
            // stFORMAT_KEISAN.
            List<UdtDokojiHiroi> list = new List<UdtDokojiHiroi>();
            int wk_key = MaxKey;

            foreach (Tuple<decimal, decimal, decimal> item in listAdjust)
            {
                if (item.Item1 != 0 || item.Item2 != 0 || item.Item3 != 0 )
                {
                    string AA = item.Item1.ToString(stFORMAT_KEISAN);
                    string BB = item.Item2.ToString(stFORMAT_KEISAN);
                    string CC = item.Item3.ToString(stFORMAT_KEISAN);
                    if(BB[0]=='-')
                    {
                        BB = "(" + BB + ")";
                    }
                    if (CC[0] == '-')
                    {
                        CC = "(" + CC + ")";
                    }
                    if (AA[0] == '-')
                    {
                        AA = "(" + AA + ")";
                    }
                    string shiki = AA + "*" + BB + "*" + CC;
                    // HYOJI_JUN uses post-increment, so the first emitted row gets MaxKey itself
                    // and each later row gets the next integer. Skipped tuples consume no number.
                    UdtDokojiHiroi udtDokojiHiroiRev = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = wk_key++,
                        NM = null,
                        CALC_SHIKI = shiki,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false,
                    };
                    list.Add(udtDokojiHiroiRev);
                }
            }

            return list;
        }
        #endregion

        #region ユーティリティ
        /// <summary>
        /// アルファベット変換
        /// </summary>
        /// <param name="num">数値</param>
        /// <returns>
        /// 0以下を渡すと空文字
        /// </returns>
        private string ToAlphabet(int num)
        {
            if (num <= 0)
            {
                return string.Empty;
            }
            // Maps 1 to 'A' by adding 64 to the character code, so 26 gives 'Z'. There is no upper
            // bound, so 27 yields the next character after 'Z', which is '['.
            string ret = ((Char)(num + 64)).ToString();
            return ret;
        }


        /// <summary>
        /// コンクリートの厚みを取得する
        /// </summary>
        /// <param name="Header">プレフィックス[CONCRETE_ATSU_]</param>
        /// <param name="Zokusei"></param>
        /// <returns></returns>
        private string GetAtsu(string Header, string Zokusei)
        {
            // String.Replace removes every occurrence of Header, not only a leading one. For
            // example, "CONCRETE_ATSU_150" with "CONCRETE_ATSU_" gives "150". A null Zokusei
            // throws NullReferenceException.
            string retVal = Zokusei.Replace(Header, string.Empty);
            return retVal;
        }
        private enum DOKOJI_BUI { F, N, FG, FB, FS, D }


        /// <summary>
        /// Only FG and FB have a memory mark (stEQUAL_B and stEQUAL_C). Every other member of
        /// DOKOJI_BUI yields an empty string.
        /// </summary>
        private string GetMemoryMasrk(DOKOJI_BUI bui)
        {
            string retVal;
            switch (bui)
            {
                case DOKOJI_BUI.FG:
                    retVal = stEQUAL_B;
                    break;
                case DOKOJI_BUI.FB:
                    retVal = stEQUAL_C;
                    break;
                default:
                    retVal = string.Empty;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// The values run without gaps from 0 to 81 and serve as keys for the dicDokojiHiroi and
        /// dicDokojiHiroi_TMP dictionaries. For example, createGLUP_Main reads GL上土間 (81) and
        /// writes GL上土間地業 (33).
        /// </summary>
        private enum RCjigyo
        {
            根切りタイトル = 0,
            根切り総掘 = 1,
            根切り基礎 = 2,

            根切り大梁 = 3,
            根切り小梁 = 4,
            礎版すきとり = 5,
            ラップル別集計 = 6,
            根切り合計 = 7,
            すきとりデータ作成 = 8,
         

            捨コン地業タイトル行作成 = 9,
            捨コン独立基礎  = 10,  
            捨コン連続基礎  = 11,  
            捨コン基礎大梁  = 12,  
            捨コン基礎小梁  = 13,  
            捨コン礎版      = 14,   
            捨コン土間      = 15,   
            捨コン計作成    = 16,    
            
            
            砕石タイトル = 17,
            砂利独立基礎 = 18,  
            砂利連続基礎 = 19,  
            砂利基礎大梁 = 20,  
            砂利基礎小梁 = 21,  
            砂利礎版     = 22,   
            砂利土間     = 23,   
            砂利計作成   = 24,   
            地業防湿 = 25,
            地業断熱 = 26,
            地業床付け = 27,
            地業止め型枠 = 28,
            ラップル出力 = 29,
            ラップル型枠 = 30,
            GL下ｺﾝｸﾘｰﾄ = 31,
            礎版空m3    = 32,
            GL上土間地業 = 33,                                  

            //-------以下は埋戻し　根切りと同じ項目を持つ
            埋戻し根切りタイトル = 34,
            埋戻し根切り総掘     = 35,
            埋戻し根切り基礎     = 36,
            埋戻し根切り大梁     = 37,
            埋戻し根切り小梁     = 38,
            埋戻し礎版すきとり   = 39,
            埋戻し根切り合計     = 40,
            埋戻し根切り独立基礎 = 41,
            埋戻し根切り連続基礎計算 = 42,

            埋戻しメイン   = 43,
            盛土           = 44,       
            建設発生土     = 45,

            山留           = 46,

            追加明細 = 47,

            //-------------------------ここから出力用
            根切り独立基礎 = 48,
            根切り連続基礎計算 = 49,
            地業独立基礎 = 50,
            地業独立基礎型枠 = 51,

            地業削除独立基礎 = 52,
            地業削除独立基礎型枠 = 53,
            地業連続基礎 = 54,
            地業連続基礎型枠 = 55,
            地業削除連続基礎 = 56,
            地業削除連続基礎型枠 = 57,
            地業大梁 = 58,
            地業大梁型枠 = 59,
            地業小梁 = 60,
            地業小梁型枠 = 61,
            地業削除大梁 = 62,
            地業削除大梁型枠 = 63,
            地業削除小梁 = 64,
            地業削除小梁型枠 = 65,
            捨コン = 66,
            砂利 = 67,

            GLコン基礎_出力 = 68,
            GLコン基礎_削除 = 69,
            GLコン基礎 = 70,
            GLコン柱 = 71,

            GLコン基礎大梁_出力 = 72,
            GLコン基礎大梁_削除 = 73,
            GLコン基礎大梁 = 74,

            GLコン基礎小梁_出力 = 75,
            GLコン基礎小梁_削除 = 76,
            GLコン基礎小梁 = 77,

            GLコン礎版 = 78,
            GLコン土間 = 79,
            GLコン壁 = 80,

            GL上土間 = 81,

        }

        #endregion

        #region GL上土間設定
        private bool chkGLUmemodoshi(UdtDokojiOption dokojiOption)
        {
            // Returns true only when the flag is true and the height is non-null and non-zero. A
            // null flag counts as false, and negative heights count as set.
            bool retVal = false;
            if (dokojiOption != null)
            {
                //GL上土間の出力設定と下記記載内容を両方満たしていればUmemodoshi(正確には上土間)
                if ((dokojiOption.UMEMODOSHI_GL_FLG ?? false) && (dokojiOption.UMEMODOSHI_GL_HEIGHT ?? 0) != 0)
                {
                    retVal = true;
                }
            }

            return retVal;
        }

        /// <summary>
        /// GL上土間地業体積の計算式用高さ取得
        /// </summary>
        /// <param name="dokojiOption"></param>
        /// <returns></returns>
        private string getShikiGLUmemodoshi(UdtDokojiOption dokojiOption)
        {
            // Returns the height divided by 1000 and formatted with stFORMAT_KEISAN_RESULT for use
            // in a formula string. Positive values are written plainly, so 150 gives about 0.15.
            // Other values are wrapped in parentheses, so -150 gives about "(-0.15)". Unlike
            // chkGLUmemodoshi, a zero height still produces a parenthesised zero here. The ?? 0
            // fallbacks are never reached, because null is excluded first.
            string retVal = string.Empty;
            if (dokojiOption != null)
            {
                if ((dokojiOption.UMEMODOSHI_GL_FLG ?? false) && dokojiOption.UMEMODOSHI_GL_HEIGHT != null)
                {
                    if (dokojiOption.UMEMODOSHI_GL_HEIGHT > 0)
                    {
                        decimal buf = (decimal)(dokojiOption.UMEMODOSHI_GL_HEIGHT ?? 0) / 1000.0M;
                        retVal = buf.ToString(stFORMAT_KEISAN_RESULT);
                    }
                    else
                    {
                        retVal = "(" + ((decimal)(dokojiOption.UMEMODOSHI_GL_HEIGHT ?? 0) / 1000.0M).ToString(stFORMAT_KEISAN_RESULT) + ")";
                    }
                }
            }

            return retVal;
        }
        /// <summary>
        /// GL上土間の厚み取得
        /// </summary>
        /// <param name="dokojiOption"></param>
        /// <returns></returns>
        private int getValGLUmemodoshiMM(UdtDokojiOption dokojiOption)
        {
            // Uses the same enabling condition as chkGLUmemodoshi, so 0 means the option is off.
            // Otherwise the stored height is returned unscaled, with its sign kept.
            int retVal = 0;
            if (dokojiOption != null)
            {
                if ((dokojiOption.UMEMODOSHI_GL_FLG ?? false) && (dokojiOption.UMEMODOSHI_GL_HEIGHT ?? 0) != 0)
                {
                    retVal = dokojiOption.UMEMODOSHI_GL_HEIGHT ?? 0;
                }
            }

            return retVal;
        }

        #endregion

    }
}
