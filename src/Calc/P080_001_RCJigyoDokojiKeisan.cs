/*
 * Builds the ground-work and foundation (基礎) rows of a quantity take-off sheet as lists of
 * UdtDokojiHiroi, reading its input from the DBData field. outputJigyoKiso returns, in order, a
 * heading row, one formula row per JigyoKisoHiroi record from jigyoKiso, optional 雑広 rows when the
 * option flag is set, and a closing total row stored under memory symbol A. For each record,
 * jigyoKiso gets two formulas from jigyoKisoKeisan. It returns the first and files the second in
 * the shared hiroiDic under 地業型枠基礎 rather than returning it. The constants supply padding, row
 * names, memory symbols, units and number formats for these rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic;


using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;


namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 頭紙の計算をおこないます。
    /// </summary>
    public partial class P080_001_RCJigyoDokojiKeisan : Base.KRcServiceBase
    {
        #region カンマ後初期化変数
        /// <summary>余白
        private const string WS1 = " ";
        /// <summary>余白2
        private const string WS2 = "  ";
        /// <summary>余白3
        private const string WS3 = "   ";
        /// <summary>余白4
        private const string WS4 = "    ";
        /// <summary>余白5
        private const string WS5 = "     ";
        /// <summary>余白6
        private const string WS6 = "      ";
        /// <summary>余白7
        private const string WS7 = "       ";
        /// <summary>余白9
        private const string WS9 = "         ";
        /// <summary>余白18
        private const string WS18 = "                  ";

        /// <summary>計算式品名：基礎
        private const string stKISO = "基礎";
        /// <summary>計算式品名：捨コンクリート
        private const string stSUTE_CON = "捨コンクリート";
        /// <summary>計算式品名：礎版
        private const string stSOBAN = "礎版";
        /// <summary>計算式品名：土間
        private const string stDOMA = "土間";
        /// <summary>計算式品名：基礎大梁
        private const string stKISO_OOHARI = "基礎大梁";
        /// <summary>計算式品名：基礎小梁
        private const string stKISO_KOHARI = "基礎小梁";
        /// <summary>計算式品名：床下防湿
        private const string stBOUSITSU = "床下防湿";
        /// <summary>計算式品名：ポリエチレンフィルム厚0.15
        private const string stBOUSITSU_TOTAL = "ﾎﾟﾘｴﾁﾚﾝﾌｨﾙﾑ 厚0.15";
        /// <summary>計算式品名：床下断熱
        private const string stDANNETSU = "床下断熱";
        /// <summary>計算式品名：スタイロフォーム厚30
        private const string stDANNETSU_TOTAL = "ｽﾀｲﾛﾌｫｰﾑ 厚30";
        /// <summary>計算式品名：床付け
        private const string stYUKATSUKE = "床付け";
        /// <summary>計算式品名：基礎下の地業面積より
        private const string stYUKATSUKE_TOTAL = "基礎下の地業面積より";
        /// <summary>計算式品名：捨コン止め型枠
        private const string stKATAWAKU = "捨コン止め型枠";
        /// <summary>計算式品名：砂利地業
        private const string stJARIJIGYO = "砂利地業";
        /// <summary>計算式品名：（基礎計）
        private const string stKISO_TOTAL = "（基礎計）";
        /// <summary>計算式品名：（基礎大梁計）
        private const string stOOHARI_TOTAL = "（基礎大梁計）";
        /// <summary>計算式品名：（基礎小梁計）
        private const string stKOHARI_TOTAL = "（基礎小梁計）";
        /// <summary>計算式品名：（礎版計）
        private const string stSOBAN_TOTAL = "（礎版計）";
        /// <summary>計算式品名：（土間計）
        private const string stDOMA_TOTAL = "（土間計）";
        /// <summary>計算式品名：（捨コンクリート合計）
        private const string stSUTECON_TOTAL = "（捨コンクリート合計）";
        /// <summary>計算式品名：（基礎下合計）
        private const string stKISO_SHITA_TOTAL = "（基礎下合計）";
        /// <summary>計算式品名：（土間下合計）
        private const string stDOMA_SHITA_TOTAL = "（土間下合計）";
        /// <summary>計算式品名：（計）
        private const string stTOTAL = "（計）";
        /// <summary>計算式品名：（止め型枠合計）
        private const string stKATAWAKU_TOTAL = "（止め型枠合計）";

        /// <summary>記憶記号："=A"
        private const string stEQUAL_A = "=A";
        /// <summary>記憶記号："=B"
        private const string stEQUAL_B = "=B";
        /// <summary>記憶記号："=C"
        private const string stEQUAL_C = "=C";
        /// <summary>記憶記号："=D"
        private const string stEQUAL_D = "=D";
        /// <summary>記憶記号："=E"
        private const string stEQUAL_E = "=E";
        /// <summary>記憶記号："=UB"
        private const string stEQUAL_UB = "=UB";
        /// <summary>記憶記号："=UD"
        private const string stEQUAL_UD = "=UD";

        /// <summary>記憶記号："=KA"
        private const string stEQUAL_KA = "=KA";
        /// <summary>記憶記号："=KB"
        private const string stEQUAL_KB = "=KB";
        /// <summary>記憶記号："=KC"
        private const string stEQUAL_KC = "=KC";

        /// <summary>記憶記号：A
        private const string stA = "A";
        /// <summary>記憶記号：B
        private const string stB = "B";
        /// <summary>記憶記号：C
        private const string stC = "C";
        /// <summary>記憶記号：D
        private const string stD = "D";
        /// <summary>記憶記号：E
        private const string stE = "E";
        /// <summary>記憶記号：UB
        private const string stUB = "UB";
        /// <summary>記憶記号：UD
        private const string stUD = "UD";

        /// <summary>記憶記号：KA
        private const string stKA = "KA";
        /// <summary>記憶記号：KB
        private const string stKB = "KB";
        /// <summary>記憶記号：KC
        private const string stKC = "KC";

        /// <summary>単位：ｍ
        private const string stTANI_METRE = "ｍ";
        /// <summary>単位：㎡
        private const string stTANI_HEIBEI = "㎡";
        /// <summary>単位：m3
        private const string stTANI_RYUBEI = "m3";

        /// <summary>記憶記号：F
        private const string stF = "F";

        /// <summary>演算子："*"
        private const string stASTER = "*";
        /// <summary>演算子："+"
        private const string stPLASS = "+";
        /// <summary>演算子："-"
        private const string stMINUS = "-";
        /// <summary>演算子："/"
        private const string stSLASH = "/";

        /// <summary>計算結果の文字列化フォーマット
        private const string stFORMAT_SUTE_CON = "0.00";

        /// <summary>仮の計算結果の文字列化フォーマット
        private const string stFORMAT_KEISAN = "##0.00#";
        /// <summary>文字列を式に反映させるとき用計算結果の文字列化フォーマット
        private const string stFORMAT_KEISAN_RESULT = "##0.00";
        /// <summary>工事項目：地業
        private const string stKAMOKU_CD_JIGYO = "30";
        /// <summary> 工事項目：土工
        private const string stKAMOKU_CD_DOKOJI = "20";
        /// <summary>エラー
        private const string stERROR = "****************************************";

        /// <summary>数値化して計算用
        private const string stTWO = "2";
        /// <summary>数値化して計算用
        private const string stZERO = "0";
        /// <summary>手入力区分："X"
        private const string stTEICHAK_KBN_X = "X";

        #endregion

        #region 変数
        /// <summary>
        /// Source data for every calculation here: DokojiOption, JigyoKijun and JigyoKisoHiroi must
        /// be filled before outputJigyoKiso runs, and DokojiOption needs at least one row because
        /// First() is called on it.
        /// </summary>
        K_RC_COMMON_LIB.DataObject.DObject.DobjDokojiRCJigyoDBData DBData = new K_RC_COMMON_LIB.DataObject.DObject.DobjDokojiRCJigyoDBData();

        /// <summary>
        /// 床下防湿下端を計算後Dicへ出力
        /// </summary>
        List<UdtDokojiHiroi> boushitsuHiroi = new List<UdtDokojiHiroi>();

        /// <summary>
        /// 床下断熱下端を計算後Dicへ出力
        /// </summary>
        List<UdtDokojiHiroi> dannetsuHiroi = new List<UdtDokojiHiroi>();

        ///<summary>
        ///地業型枠広ディクショナリ
        /// </summary>
        IDictionary<RCjigyo, List<UdtDokojiHiroi>> hiroiDic = new System.Collections.Concurrent.ConcurrentDictionary<RCjigyo, List<UdtDokojiHiroi>>();
        #endregion
        /// <summary>
        /// Does no work; the lists, the dictionary and DBData all come from their field
        /// initializers.
        /// </summary>
        public P080_001_RCJigyoDokojiKeisan()
        {
        }

        #region メソッド

        #region [タイトル]
        /// <summary>
        /// Returns a one-row list holding only the 捨コンクリート caption at display order 0, with every
        /// other column null and no underline.
        /// </summary>
        private List<UdtDokojiHiroi> createJigyoTitle()
        {
            var temp = new List<UdtDokojiHiroi>();
            var l = new UdtDokojiHiroi()
            {
                DOKOJI_KEY = null,
                HYOJI_JUN = 0,
                NM = "捨コンクリート",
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
                SHITA_KEISEN_FLG = false
            };
            temp.Add(l);
            return temp;
        }
        #endregion


        #region [地業・基礎]
        /// <summary>
        /// 地業・基礎の計算をします。
        /// </summary>
        /// <returns>計算結果リストを返却します。</returns>
        private List<UdtDokojiHiroi> outputJigyoKiso()
        {
            // 地業・基礎計算結果
            var hiroiResult = new List<UdtDokojiHiroi>();

            #region 【基礎】の追加

            //計算結果に「基礎」追加する
            var hiroiKaiTitle = new UdtDokojiHiroi()
             {
                 DOKOJI_KEY = null,
                 HYOJI_JUN = 0,
                 NM = WS2 + stKISO,//"  基礎",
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
                 KAIPAGE_SHIJI = null,
                 SHITA_KEISEN_FLG = false

             };
            // The heading goes in first with display order 0, so the body rows from jigyoKiso,
            // which are numbered from 1, follow it.
            hiroiResult.Add(hiroiKaiTitle);

            // 基礎計算結果
            hiroiResult.AddRange(jigyoKiso());

            // Assigned only in the total-row branch below; when that branch is skipped it stays
            // unassigned.
            UdtDokojiHiroi HiroiKaiTitle;
            // First() throws InvalidOperationException if DokojiOption is empty. The flag is a
            // nullable bool, and only a stored true turns on the 雑広 rows.
            var kiso = DBData.DokojiOption.First().ZATSU_HIROI_KISO_CALC_FLG;
            
            #region 雑広計算
            // 雑広計算
            if (kiso.GetValueOrDefault() && kiso != null)
            {
                // A null or false flag skips this. The start number is one past what getMaxKey
                // returns for the rows gathered so far, so the added rows continue the numbering
                // after them.
                hiroiResult.AddRange(jigyoKiso_zatsu(getMaxKey(hiroiResult) + 1));
            }
            #endregion

            // The heading row always makes a count of 1, so at least one body or 雑広 row is needed
            // before a total row is added; a heading-only list is returned without one.
            if (hiroiResult.Count() >= 2)
            {
                // For example, with the heading at 0 and body rows 1 to 3, this row gets order 4
                // and sums rows 1 to 3. The +1 on the minimum leaves out the heading, and the
                // result is stored as A in ㎡.
                HiroiKaiTitle = new UdtDokojiHiroi()
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = getMaxKey(hiroiResult)+1,
                    NM = null,
                    CALC_SHIKI = null,
                    TOTAL_SHIJI_S = getMinKey(hiroiResult)+ 1, 
                    TOTAL_SHIJI_E = getMaxKey(hiroiResult),
                    MEMORY_KIGO = stEQUAL_A,
                    ZOKUSEI = null,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = stTANI_HEIBEI,
                    BUI_CD = null,
                    KAMOKU_CD = null,
                    KAIPAGE_SHIJI = null,
                    SHITA_KEISEN_FLG = false
                };
                hiroiResult.Add(HiroiKaiTitle);
            }

            #endregion
            // Returned in display order: heading, body rows, 雑広 rows, then the total row when
            // there is one.
            return hiroiResult;
        }

        /// <summary>
        /// 地業基礎の広計算をし、広ディクショナリへ追加する
        /// </summary>
        private IEnumerable<UdtDokojiHiroi> jigyoKiso()
        {
            // calcWorkList receives the first formula of each record and is what this method
            // returns. memoriesList2 receives the second formula and ends up in hiroiDic.
            var calcWorkList = new List<UdtDokojiHiroi>(); 
            var memoriesList2=new List<UdtDokojiHiroi>();
            int row = 0;
            // Starts at 1 so the returned rows follow the heading that outputJigyoKiso places at
            // order 0.
            int hyojiJun = 1;
            // Replaced on every pass; it only carries the pair of formulas for the record
            // currently being processed.
            Tuple<string, string> memoryAB=null;
            // Takes the DEHABA of the first JigyoKijun record with BUI_CD 1. DefaultIfEmpty(0)
            // yields 0 when no record matches.
            var kisoDe = DBData.JigyoKijun.Where(x => x.BUI_CD == 1).Select(x => x.DEHABA).DefaultIfEmpty(0).First();
            // The same value is passed to jigyoKisoKeisan for every record. A matching record
            // whose DEHABA is null makes .Value throw InvalidOperationException.
            row = kisoDe.Value;
            // Output order follows the enumeration order of JigyoKisoHiroi; an empty collection
            // leaves both lists empty.
            foreach (var hiroi in DBData.JigyoKisoHiroi)
            {
                //書出す場所
                #region 計算式が入る場所
                var setumei = WS4 +(hiroi.TORI_NM??"").PadRight(20) + "F" + hiroi.KIGO;
                // Item1 is the formula for the returned row and Item2 the formula for the row kept
                // in hiroiDic; both use the same record and DEHABA value.
                memoryAB = jigyoKisoKeisan(hiroi, row);
                // Display order runs 1, 2, 3… in loop order. Memory symbol, attribute and unit are
                // empty strings here, not null.
                var maemoryA = new UdtDokojiHiroi()
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = hyojiJun++,
                    NM = setumei,
                    CALC_SHIKI = memoryAB.Item1,
                    TOTAL_SHIJI_S = null,
                    TOTAL_SHIJI_E = null,
                    MEMORY_KIGO = string.Empty,
                    ZOKUSEI = string.Empty,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = string.Empty,
                    BUI_CD = null,
                    KAMOKU_CD = null,
                    KAIPAGE_SHIJI = null,
                    SHITA_KEISEN_FLG = false
                };
                // This row belongs to the returned sequence that outputJigyoKiso appends after its
                // heading.
                calcWorkList.Add(maemoryA);
                // Numbered from the list it joins rather than from hyojiJun: one past what
                // getMaxKey returns for memoriesList2 so far.
                var memoryB = new UdtDokojiHiroi()
                       {
                           DOKOJI_KEY = null,
                           HYOJI_JUN = getMaxKey(memoriesList2) + 1,
                           NM = setumei,
                           CALC_SHIKI = memoryAB.Item2,
                           TOTAL_SHIJI_S = null,
                           TOTAL_SHIJI_E = null,
                           MEMORY_KIGO = null,
                           ZOKUSEI = null,
                           CALC_KEKA = null,
                           ROW_TOTAL = null,
                           TANI_NM = null,
                           BUI_CD = null,
                           KAMOKU_CD = null,
                           KAIPAGE_SHIJI = null,
                           SHITA_KEISEN_FLG = false
                       };
                // The first row kept for hiroiDic gets order 0 no matter what getMaxKey returns
                // for an empty list.
                if (memoriesList2.Count() == 0)
                {
                    memoryB.HYOJI_JUN = 0;
                }
                // Later rows keep the getMaxKey-based number, so their order depends only on
                // memoriesList2, not on calcWorkList.
                memoriesList2.Add(memoryB);
                #endregion
            }
            // Dictionary Add throws ArgumentException if the 地業型枠基礎 key already exists, so this
            // method can run only once per instance unless that entry is removed first.
            hiroiDic.Add(RCjigyo.地業型枠基礎, memoriesList2);
            // Both lists are fully built before this point. The caller receives the finished List
            // typed as IEnumerable, not a deferred query.
            return calcWorkList;
        }
        #endregion

        #endregion
    }
}
