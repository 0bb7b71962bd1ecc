/*
 * Builds the formula rows for the 基礎柱 section and stores them in dicDokojiHiroi_TMP under
 * RCjigyo.GLコン柱. inputGL_Hashira makes two passes. The first pass reads
 * listXMLDokuritsuKisoOutPut[this.kutaiId]. The second reads the listXMLNormalHashiraOutput
 * entries with GLCON equal to 1 that the first pass did not claim. Both passes match each column
 * to a HashiraListIndex entry by floor sequence and mark. A matched column gives one
 * width*depth*height row, then one row per filled cPlusThick face. A header row goes before the
 * first column and a total row after the last, and the method returns getMaxKey's result, or 0
 * when no column produced rows.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using K_RC_COMMON_LIB.DataObject;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_SERVER.Base;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {

        /// <summary>
        /// 基礎柱の処理
        /// </summary>
        private int inputGL_Hashira()
        {
            // 履歴
            // 1  08/09/25  100133         設計断面リスト = Nothingの場合のエラー修正
            // 2  08/10/22  100346         基礎柱の符号が重複して出力される不正を修正
            // 3　09/3/19　100878         傘スラブ厚、共通基礎根巻仕様への対応
            // 4  09/5/26 Ⅰ期不具合票No.963,1037,1118,1205,1431対応
            // 5　09/10/19　リニューアル対応
            // 6　10/9/28　墨だしと高さを別々に出力するように変更（複数備考の備考４に対応）

            int maxKey = 0;
            // wkHaba, wkFukasa and wkGl hold the three factors of each formula row and are
            // overwritten row by row. On a column's main row they are width, depth and height. On
            // its strip rows wkFukasa holds the strip thickness and wkHaba the strip length, while
            // wkGl keeps the main row's height. The strip rows must therefore be built after the
            // main row of the same column.
            Decimal wkHaba;
            Decimal wkFukasa;
            Decimal wkGl;
            String wk_str;
            // calcSiki is rebuilt for every row. nm is used only on main rows; strip rows carry a
            // null NM so they read as continuations of the labelled row above.
            string calcSiki = null;
            string nm = null;

            UdtHashiraListIndex hashiraListIndexInf = null;          // 柱座標から取得する符号不整一覧書
            // Collects the cPillarMarkID of each first-pass column whose HashiraListIndex entry
            // was found. The second pass skips any CPlr whose lID is in this list, so a column is
            // not counted twice.
            List<int> WK_List = new List<int>();                     // 柱座標に登録されていないCSP符号ID
            // Set once the header row has been added. It is shared by both passes, so the header
            // appears at most once. At the end it decides whether a total row is appended and
            // whether maxKey comes from getMaxKey or is 0.
            bool firstFLG = false;                   // 初回フラグ
            // Every row's HYOJI_JUN is the list count taken just before its Add, so the rows
            // number 0, 1, 2 and so on in insertion order. The header always gets 0, because
            // nothing is added before it.
            List<UdtDokojiHiroi> Dokoji_Hiroi = new List<UdtDokojiHiroi>();  //土工諸経費広井用納まり寸法リスト

            // Read once and passed to getValGLUmemodoshiMM for every first-pass height test and
            // height value.
            UdtDokojiOption option = this.dojReadDokojiFusezuData.DokojiOption;

            foreach (CFndRt fndhashirainf in listXMLDokuritsuKisoOutPut[this.kutaiId])
            {
                // グラフ間壁符号一覧書取得
                hashiraListIndexInf = null;
                // Both passes look columns up by the floor sequence that getKaiSEQ returns for
                // cVfloor, never by the raw floor value.
                int WK_tmp_KaiSeq = this.getKaiSEQ(fndhashirainf.cVfloor);
                // Takes the first HashiraListIndex entry whose KAI_SEQ and KIGO both match; later
                // duplicates are ignored. With no match the column yields no rows and is not added
                // to WK_List, so a GLCON 1 entry with the same lID can still be emitted by the
                // second pass.
                hashiraListIndexInf = this.dojReadDokojiFusezuData.HashiraListIndex.Where(a => a.KAI_SEQ == WK_tmp_KaiSeq && a.KIGO == fndhashirainf.cPillarMark).FirstOrDefault();

                // Inside this block a row is emitted only when dGlFudLine plus
                // getValGLUmemodoshiMM(option) exceeds dFndH. A column that fails that test gives
                // no rows but is still recorded in WK_List further down.
                if (hashiraListIndexInf != null)
                {

                    // ベース天端が負の場合はデータ無いとみなす
                    if ((fndhashirainf.dGlFudLine + this.getValGLUmemodoshiMM(option)) > fndhashirainf.dFndH)
                    {
                        // 初回は項目見出しを追加
                        if (!firstFLG)
                        {
                            // 土工諸経費座標用リストに格納
                            UdtDokojiHiroi tDokojiHiroiInf = new UdtDokojiHiroi()
                            {
                                // 土工諸経費キー
                                DOKOJI_KEY = null,

                                // 表示順
                                HYOJI_JUN = Dokoji_Hiroi.Count(),

                                // 見出し
                                // 基礎柱
                                NM = "  基礎柱",
                                // 計算式
                                CALC_SHIKI = null,
                                // 合計指示開始
                                TOTAL_SHIJI_S = null,
                                // 合計指示終了
                                TOTAL_SHIJI_E = null,

                                // 記号
                                MEMORY_KIGO = null,
                                // 属性
                                ZOKUSEI = null,

                                // 計算結果
                                CALC_KEKA = null,
                                // 行合計
                                ROW_TOTAL = null,

                                // 単位名称
                                TANI_NM = null,

                                // 部位コード
                                BUI_CD = null,
                                // 科目コード
                                KAMOKU_CD = null,

                                // 改ページフラグ
                                KAIPAGE_FLG = null,

                                // 下線フラグ
                                SHITA_KEISEN_FLG = false
                            };

                            // The header row carries only the label text; every other field is
                            // null or false, so it contributes no formula.
                            Dokoji_Hiroi.Add(tDokojiHiroiInf);
                            maxKey = Dokoji_Hiroi.Count();

                            // After this the header block never runs again in either pass, even if
                            // later columns are skipped.
                            firstFLG = true;

                        }

                        // Builds the row label from the RightB results of cXname and cYname joined
                        // by a space. For example, parts "X1" and "Y2" give "X1 Y2". PadRight(12)
                        // widens this to 12 characters but never truncates, so longer parts push
                        // the mark to the right.
                        wk_str = RightB(fndhashirainf.cXname, 6) + " " + RightB(fndhashirainf.cYname, 6);
                        wk_str = wk_str.PadRight(12);
                        // The label is four spaces, the 12-character grid field, two spaces, then
                        // "C" and cPillarMark. With the example above it reads "    X1 Y2
                        // C" followed by the mark.
                        nm = "    " + wk_str + "  C" + fndhashirainf.cPillarMark;

                        // A kind of exactly one space takes the X-by-Y section. Every other kind,
                        // "R" included, takes the else branch.
                        if (hashiraListIndexInf.HASHIRA_KEIJO_KBN == " ")
                        {
                            // A null section size becomes 0, so the row is still written but its
                            // formula has a zero factor.
                            wkHaba = (hashiraListIndexInf.X_DANMEN_SUNPO_METER ?? 0);
                            wkFukasa = (hashiraListIndexInf.Y_DANMEN_SUNPO_METER ?? 0);
                            // The height is dGlFudLine plus the getValGLUmemodoshiMM amount minus
                            // dFndH, divided by 10000. For example, 5000 + 1000 - 0 gives 6000,
                            // which becomes 0.6.
                            wkGl = Convert.ToDecimal(fndhashirainf.dGlFudLine + this.getValGLUmemodoshiMM(option) - fndhashirainf.dFndH) / 10000.0M;
                            if (wkGl < 0)
                            {
                                wkGl = 0;
                            }
                        }
                        else
                        {
                            wkHaba = (hashiraListIndexInf.X_DANMEN_SUNPO_METER ?? 0);
                            // Width and depth are X and X*0.785, so their product is X*X*0.785,
                            // the area of a circle of diameter X, since 0.785 is about π/4. For X
                            // = 1.0 the row reads 1.0*0.785*height.
                            wkFukasa = (hashiraListIndexInf.X_DANMEN_SUNPO_METER ?? 0) * 0.785M;
                            wkGl = Convert.ToDecimal(fndhashirainf.dGlFudLine + this.getValGLUmemodoshiMM(option) - fndhashirainf.dFndH) / 10000.0M;
                            if (wkGl < 0)
                            {
                                wkGl = 0;
                            }
                        }

                        // The formula text is width*depth*height, each value formatted with
                        // stFORMAT_KEISAN. It is stored as text; CALC_KEKA is left null here.
                        calcSiki = wkHaba.ToString(stFORMAT_KEISAN) + "*" + wkFukasa.ToString(stFORMAT_KEISAN) + "*" + wkGl.ToString(stFORMAT_KEISAN);

                        // 土工諸経費広井用納まり寸法リストに格納
                        UdtDokojiHiroi tDokojiHiroiInfKei = new UdtDokojiHiroi()
                        {
                            // 土工諸経費キー
                            DOKOJI_KEY = null,

                            // 表示順
                            HYOJI_JUN = Dokoji_Hiroi.Count(),

                            // 見出し
                            NM = nm,
                            // 計算式
                            CALC_SHIKI = calcSiki,
                            // 合計指示開始
                            TOTAL_SHIJI_S = null,
                            // 合計指示終了
                            TOTAL_SHIJI_E = null,

                            // 記号
                            MEMORY_KIGO = null,
                            // 属性
                            ZOKUSEI = null,

                            // 計算結果
                            CALC_KEKA = null,
                            // 行合計
                            ROW_TOTAL = null,

                            // 単位名称
                            TANI_NM = null,

                            // 部位コード
                            BUI_CD = null,
                            // 科目コード
                            KAMOKU_CD = null,

                            // 改ページフラグ
                            KAIPAGE_FLG = null,

                            // 下線フラグ
                            SHITA_KEISEN_FLG = false
                        };

                        // The main row is the only first-pass row with a label; the strip rows
                        // that follow leave NM null.
                        Dokoji_Hiroi.Add(tDokojiHiroiInfKei);


                        #region 柱割増しがある場合

                        // Selects the ordinary column entries with the same numeric ID as this
                        // foundation column and at least one filled cPlusThick slot. The query is
                        // lazy and runs when the foreach below enumerates it.
                        IEnumerable<CPlr> listPlE =
                            this.listXMLNormalHashiraOutput.Where((CPlr z) =>
                            {
                                // cPillarMarkID is parsed again for each element tested, so a
                                // non-numeric ID throws FormatException here. Each CPlr needs a
                                // non-null CPlus whose cPlusThick has at least four entries, or
                                // the test throws.
                                return ((!string.IsNullOrEmpty(z.CPlus.cPlusThick[0]) ||
                                         !string.IsNullOrEmpty(z.CPlus.cPlusThick[1]) ||
                                         !string.IsNullOrEmpty(z.CPlus.cPlusThick[2]) ||
                                         !string.IsNullOrEmpty(z.CPlus.cPlusThick[3])) &&
                                    z.lID == int.Parse(fndhashirainf.cPillarMarkID));
                            });
                        // Each matching CPlr adds its own strip rows. Two entries with the same
                        // lID therefore produce two sets of strips under one main row.
                        foreach (CPlr pl in listPlE)
                        {
                            // For "R" only slot 0 is read and a single ring row is written; slots
                            // 1 to 3 are ignored in this pass.
                            if (hashiraListIndexInf.HASHIRA_KEIJO_KBN == "R")
                            {
                                if (!string.IsNullOrEmpty(pl.CPlus.cPlusThick[0]))
                                {
                                    // The thickness text is parsed with Decimal.Parse and divided
                                    // by 10000, for example "1000" becomes 0.1. Text that is not a
                                    // number throws.
                                    wkFukasa = Decimal.Parse(pl.CPlus.cPlusThick[0] == string.Empty ? "0" : pl.CPlus.cPlusThick[0]) / 10000.0M;
                                    // The ring between diameters X and X+2t has area
                                    // π((X+2t)²−X²)/4 = πt(X+t). So thickness times (X+t)*3.1416
                                    // gives that area. With X = 1.0 and t = 0.1: 0.1*3.4558 =
                                    // 0.34558.
                                    wkHaba = ((hashiraListIndexInf.X_DANMEN_SUNPO_METER ?? 0) + wkFukasa) * 3.1416M;

                                    // Strip rows are ordered thickness*length*height, the reverse
                                    // of the main row's width-first order, and reuse the column's
                                    // wkGl.
                                    calcSiki = wkFukasa.ToString(stFORMAT_KEISAN) + "*" + wkHaba.ToString(stFORMAT_KEISAN) + "*" + wkGl.ToString(stFORMAT_KEISAN);

                                    // 土工諸経費広井用納まり寸法リストに格納
                                    UdtDokojiHiroi tDokojiHiroiInfWarR = new UdtDokojiHiroi()
                                    {
                                        // 土工諸経費キー
                                        DOKOJI_KEY = null,

                                        // 表示順
                                        HYOJI_JUN = Dokoji_Hiroi.Count(),

                                        // 見出し
                                        NM = null,
                                        // 計算式
                                        CALC_SHIKI = calcSiki,
                                        // 合計指示開始
                                        TOTAL_SHIJI_S = null,
                                        // 合計指示終了
                                        TOTAL_SHIJI_E = null,

                                        // 記号
                                        MEMORY_KIGO = null,
                                        // 属性
                                        ZOKUSEI = null,

                                        // 計算結果
                                        CALC_KEKA = null,
                                        // 行合計
                                        ROW_TOTAL = null,

                                        // 単位名称
                                        TANI_NM = null,

                                        // 部位コード
                                        BUI_CD = null,
                                        // 科目コード
                                        KAMOKU_CD = null,

                                        // 改ページフラグ
                                        KAIPAGE_FLG = null,

                                        // 下線フラグ
                                        SHITA_KEISEN_FLG = false
                                    };

                                    // The ring row goes straight after the main row, so its
                                    // HYOJI_JUN is one higher.
                                    Dokoji_Hiroi.Add(tDokojiHiroiInfWarR);
                                }
                            }
                            else
                            {
                                // This branch serves every kind other than "R", including the
                                // single-space kind, and walks the four faces in order 0, 1, 2, 3.
                                if (!string.IsNullOrEmpty(pl.CPlus.cPlusThick[0]))
                                {
                                    wkFukasa = Decimal.Parse(pl.CPlus.cPlusThick[0] == string.Empty ? "0" : pl.CPlus.cPlusThick[0]) / 10000.0M;
                                    // Face 0 runs along X alone and takes no corner.
                                    wkHaba = (hashiraListIndexInf.X_DANMEN_SUNPO_METER ?? 0);

                                    calcSiki = wkFukasa.ToString(stFORMAT_KEISAN) + "*" + wkHaba.ToString(stFORMAT_KEISAN) + "*" + wkGl.ToString(stFORMAT_KEISAN);

                                    // 土工諸経費広井用納まり寸法リストに格納
                                    UdtDokojiHiroi tDokojiHiroiInfWarLLR = new UdtDokojiHiroi()
                                    {
                                        // 土工諸経費キー
                                        DOKOJI_KEY = null,

                                        // 表示順
                                        HYOJI_JUN = Dokoji_Hiroi.Count(),

                                        // 見出し
                                        NM = null,
                                        // 計算式
                                        CALC_SHIKI = calcSiki,
                                        // 合計指示開始
                                        TOTAL_SHIJI_S = null,
                                        // 合計指示終了
                                        TOTAL_SHIJI_E = null,

                                        // 記号
                                        MEMORY_KIGO = null,
                                        // 属性
                                        ZOKUSEI = null,

                                        // 計算結果
                                        CALC_KEKA = null,
                                        // 行合計
                                        ROW_TOTAL = null,

                                        // 単位名称
                                        TANI_NM = null,

                                        // 部位コード
                                        BUI_CD = null,
                                        // 科目コード
                                        KAMOKU_CD = null,

                                        // 改ページフラグ
                                        KAIPAGE_FLG = null,

                                        // 下線フラグ
                                        SHITA_KEISEN_FLG = false
                                    };

                                    Dokoji_Hiroi.Add(tDokojiHiroiInfWarLLR);
                                }

                                if (!string.IsNullOrEmpty(pl.CPlus.cPlusThick[1]))
                                {
                                    // Face 1 runs along Y. It is lengthened by face 0's thickness
                                    // when slot 0 is filled, which claims the corner between faces
                                    // 0 and 1.
                                    wkFukasa = Decimal.Parse(pl.CPlus.cPlusThick[1] == string.Empty ? "0" : pl.CPlus.cPlusThick[1]) / 10000.0M;
                                    if (!string.IsNullOrEmpty(pl.CPlus.cPlusThick[0]))
                                    {
                                        wkHaba = (hashiraListIndexInf.Y_DANMEN_SUNPO_METER ?? 0) + (Decimal.Parse(pl.CPlus.cPlusThick[0] == string.Empty ? "0" : pl.CPlus.cPlusThick[0]) / 10000.0M);
                                    }
                                    else
                                    {
                                        wkHaba = (hashiraListIndexInf.Y_DANMEN_SUNPO_METER ?? 0);
                                    }

                                    calcSiki = wkFukasa.ToString(stFORMAT_KEISAN) + "*" + wkHaba.ToString(stFORMAT_KEISAN) + "*" + wkGl.ToString(stFORMAT_KEISAN);

                                    // 土工諸経費広井用納まり寸法リストに格納
                                    UdtDokojiHiroi tDokojiHiroiInfWarLRL = new UdtDokojiHiroi()
                                    {
                                        // 土工諸経費キー
                                        DOKOJI_KEY = null,

                                        // 表示順
                                        HYOJI_JUN = Dokoji_Hiroi.Count(),

                                        // 見出し
                                        NM = null,
                                        // 計算式
                                        CALC_SHIKI = calcSiki,
                                        // 合計指示開始
                                        TOTAL_SHIJI_S = null,
                                        // 合計指示終了
                                        TOTAL_SHIJI_E = null,

                                        // 記号
                                        MEMORY_KIGO = null,
                                        // 属性
                                        ZOKUSEI = null,

                                        // 計算結果
                                        CALC_KEKA = null,
                                        // 行合計
                                        ROW_TOTAL = null,

                                        // 単位名称
                                        TANI_NM = null,

                                        // 部位コード
                                        BUI_CD = null,
                                        // 科目コード
                                        KAMOKU_CD = null,

                                        // 改ページフラグ
                                        KAIPAGE_FLG = null,

                                        // 下線フラグ
                                        SHITA_KEISEN_FLG = false
                                    };

                                    Dokoji_Hiroi.Add(tDokojiHiroiInfWarLRL);
                                }

                                if (!string.IsNullOrEmpty(pl.CPlus.cPlusThick[2]))
                                {
                                    // Face 2 runs along X and is lengthened by face 1's thickness
                                    // when slot 1 is filled, which claims the corner between faces
                                    // 1 and 2.
                                    wkFukasa = Decimal.Parse(pl.CPlus.cPlusThick[2] == string.Empty ? "0" : pl.CPlus.cPlusThick[2]) / 10000.0M;
                                    if (!string.IsNullOrEmpty(pl.CPlus.cPlusThick[1]))
                                    {
                                        wkHaba = (hashiraListIndexInf.X_DANMEN_SUNPO_METER ?? 0) + (Decimal.Parse(pl.CPlus.cPlusThick[1] == string.Empty ? "0" : pl.CPlus.cPlusThick[1]) / 10000.0M);
                                    }
                                    else
                                    {
                                        wkHaba = (hashiraListIndexInf.X_DANMEN_SUNPO_METER ?? 0);
                                    }

                                    calcSiki = wkFukasa.ToString(stFORMAT_KEISAN) + "*" + wkHaba.ToString(stFORMAT_KEISAN) + "*" + wkGl.ToString(stFORMAT_KEISAN);

                                    // 土工諸経費広井用納まり寸法リストに格納
                                    UdtDokojiHiroi tDokojiHiroiInfWarLRLR = new UdtDokojiHiroi()
                                    {
                                        // 土工諸経費キー
                                        DOKOJI_KEY = null,

                                        // 表示順
                                        HYOJI_JUN = Dokoji_Hiroi.Count(),

                                        // 見出し
                                        NM = null,
                                        // 計算式
                                        CALC_SHIKI = calcSiki,
                                        // 合計指示開始
                                        TOTAL_SHIJI_S = null,
                                        // 合計指示終了
                                        TOTAL_SHIJI_E = null,

                                        // 記号
                                        MEMORY_KIGO = null,
                                        // 属性
                                        ZOKUSEI = null,

                                        // 計算結果
                                        CALC_KEKA = null,
                                        // 行合計
                                        ROW_TOTAL = null,

                                        // 単位名称
                                        TANI_NM = null,

                                        // 部位コード
                                        BUI_CD = null,
                                        // 科目コード
                                        KAMOKU_CD = null,

                                        // 改ページフラグ
                                        KAIPAGE_FLG = null,

                                        // 下線フラグ
                                        SHITA_KEISEN_FLG = false
                                    };

                                    Dokoji_Hiroi.Add(tDokojiHiroiInfWarLRLR);
                                }

                                if (!string.IsNullOrEmpty(pl.CPlus.cPlusThick[3]))
                                {
                                    // Face 3 is parsed the same way as the others, so text that is
                                    // not a number throws here too.
                                    wkFukasa = Decimal.Parse(pl.CPlus.cPlusThick[3] == string.Empty ? "0" : pl.CPlus.cPlusThick[3]) / 10000.0M;
                                    if (!string.IsNullOrEmpty(pl.CPlus.cPlusThick[2]))
                                    {
                                        // Face 3 runs along Y and is lengthened by face 2's
                                        // thickness, and by face 0's thickness below.
                                        wkHaba = (hashiraListIndexInf.Y_DANMEN_SUNPO_METER ?? 0) + (Decimal.Parse(pl.CPlus.cPlusThick[2] == string.Empty ? "0" : pl.CPlus.cPlusThick[2]) / 10000.0M);
                                    }
                                    else
                                    {
                                        wkHaba = (hashiraListIndexInf.Y_DANMEN_SUNPO_METER ?? 0);
                                    }
                                    // Adding face 0 last closes the ring, so each corner is
                                    // counted once. Example: X = Y = 1.0 with all four slots at
                                    // 0.1 gives lengths 1.0, 1.1, 1.1 and 1.2, totalling 4.4. Then
                                    // 0.1*4.4 = 0.44, which equals 1.2*1.2 − 1.0*1.0.
                                    if (!string.IsNullOrEmpty(pl.CPlus.cPlusThick[0]))
                                    {
                                        wkHaba += Decimal.Parse(pl.CPlus.cPlusThick[0] == string.Empty ? "0" : pl.CPlus.cPlusThick[0]) / 10000.0M;
                                    }

                                    calcSiki = wkFukasa.ToString(stFORMAT_KEISAN) + "*" + wkHaba.ToString(stFORMAT_KEISAN) + "*" + wkGl.ToString(stFORMAT_KEISAN);

                                    // 土工諸経費広井用納まり寸法リストに格納
                                    UdtDokojiHiroi tDokojiHiroiInfWarLRLRL = new UdtDokojiHiroi()
                                    {
                                        // 土工諸経費キー
                                        DOKOJI_KEY = null,

                                        // 表示順
                                        HYOJI_JUN = Dokoji_Hiroi.Count(),

                                        // 見出し
                                        NM = null,
                                        // 計算式
                                        CALC_SHIKI = calcSiki,
                                        // 合計指示開始
                                        TOTAL_SHIJI_S = null,
                                        // 合計指示終了
                                        TOTAL_SHIJI_E = null,

                                        // 記号
                                        MEMORY_KIGO = null,
                                        // 属性
                                        ZOKUSEI = null,

                                        // 計算結果
                                        CALC_KEKA = null,
                                        // 行合計
                                        ROW_TOTAL = null,

                                        // 単位名称
                                        TANI_NM = null,

                                        // 部位コード
                                        BUI_CD = null,
                                        // 科目コード
                                        KAMOKU_CD = null,

                                        // 改ページフラグ
                                        KAIPAGE_FLG = null,

                                        // 下線フラグ
                                        SHITA_KEISEN_FLG = false
                                    };

                                    Dokoji_Hiroi.Add(tDokojiHiroiInfWarLRLRL);
                                }
                            }
                        }

                        #endregion
                    }

                    // Runs whenever the index entry was found, even if the height test produced no
                    // row. int.Parse throws FormatException on an ID that is not numeric.
                    WK_List.Add(Int32.Parse(fndhashirainf.cPillarMarkID));
                }
            }

            // グラフ間壁
            foreach (CPlr pl in listXMLNormalHashiraOutput.Where(y => y.GLCON == 1))
            {
                // グラフ間壁符号一覧書取得
                hashiraListIndexInf = null;
                int WK_tmp_KaiSeq = this.getKaiSEQ(pl.cVfloor);
                // Unlike the first pass, the match here is on cSpMark. The first entry with
                // matching KAI_SEQ and KIGO wins.
                hashiraListIndexInf = this.dojReadDokojiFusezuData.HashiraListIndex.Where(y => y.KAI_SEQ == WK_tmp_KaiSeq && y.KIGO == pl.cSpMark).FirstOrDefault();
                // Count(...) <= 0 means lID is not in WK_List, so columns claimed by the first
                // pass are skipped. Entries with no index match are skipped too.
                if (hashiraListIndexInf != null && WK_List.Count(a => a == pl.lID) <= 0)
                {
                    // 初回は項目見出しを追加
                    if (!firstFLG)
                    {
                        // 土工諸経費座標用リストに格納
                        UdtDokojiHiroi tDokojiHiroiInf = new UdtDokojiHiroi()
                        {
                            // 土工諸経費キー
                            DOKOJI_KEY = null,

                            // 表示順
                            HYOJI_JUN = Dokoji_Hiroi.Count(),

                            // 見出し
                            // 基礎柱
                            NM = "  基礎柱",
                            // 計算式
                            CALC_SHIKI = null,
                            // 合計指示開始
                            TOTAL_SHIJI_S = null,
                            // 合計指示終了
                            TOTAL_SHIJI_E = null,

                            // 記号
                            MEMORY_KIGO = null,
                            // 属性
                            ZOKUSEI = null,

                            // 計算結果
                            CALC_KEKA = null,
                            // 行合計
                            ROW_TOTAL = null,

                            // 単位名称
                            TANI_NM = null,

                            // 部位コード
                            BUI_CD = null,
                            // 科目コード
                            KAMOKU_CD = null,

                            // 改ページフラグ
                            KAIPAGE_FLG = null,

                            // 下線フラグ
                            SHITA_KEISEN_FLG = false
                        };

                        // The header is added here only when the first pass emitted nothing, so it
                        // still sits at HYOJI_JUN 0.
                        Dokoji_Hiroi.Add(tDokojiHiroiInf);

                        firstFLG = true;

                    }

                    // The label is built the same way as in the first pass but ends with "C" and
                    // cSpMark.
                    wk_str = RightB(pl.cXname, 6) + " " + RightB(pl.cYname, 6);
                    wk_str = wk_str.PadRight(12);
                    nm = "    " + wk_str + "  C" + pl.cSpMark;

                    // Width is X for every kind. Only the depth below depends on whether the kind
                    // is the single space.
                    wkHaba = (hashiraListIndexInf.X_DANMEN_SUNPO_METER ?? 0);
                    if (hashiraListIndexInf.HASHIRA_KEIJO_KBN == " ")
                    {
                        wkFukasa = (hashiraListIndexInf.Y_DANMEN_SUNPO_METER ?? 0);

                    }
                    else
                    {
                        // As in the first pass, X*X*0.785 gives the area of a circle of diameter
                        // X.
                        wkFukasa = (hashiraListIndexInf.X_DANMEN_SUNPO_METER ?? 0) * 0.785M;
                    }

                    // Both heights default to 0 when their strings are empty. GLheight is
                    // dGlStdLine converted through double and divided by 10000.
                    Decimal tmpFHeight = 0;
                    Decimal tmpFndH = 0;
                    Decimal GLheight = (Decimal)(double)this.listXMLDKEnv.dGlStdLine / 10000.0M;

                    // Text that is not a number in cFHeight makes Decimal.Parse throw.
                    if (!string.IsNullOrEmpty(pl.cFHeight))
                        tmpFHeight = Decimal.Parse(pl.cFHeight == string.Empty ? "0" : pl.cFHeight) / 10000.0M;
                    // cFndH takes priority, and cConFndH is used only when cFndH is null or empty.
                    // If both are empty, tmpFndH stays 0.
                    if (!string.IsNullOrEmpty(pl.cFndH))
                        tmpFndH = Decimal.Parse(pl.cFndH == string.Empty ? "0" : pl.cFndH) / 10000.0M;
                    else if (!string.IsNullOrEmpty(pl.cConFndH))
                        tmpFndH = Decimal.Parse(pl.cConFndH == string.Empty ? "0" : pl.cConFndH) / 10000.0M;

                    // Example: cFHeight "15000" gives 1.5, cFndH "5000" gives 0.5, and dGlStdLine
                    // −3000 gives −0.3. The difference 1.0 is positive and 1.0 − 0.3 = 0.7, so
                    // wkGl is 0.7.
                    if ((tmpFHeight - tmpFndH) > 0)
                    {
                        //24～26の差 + GLラインまでの高さが正の周期は（ベース天端+GLまで）を計算
                        if ((tmpFHeight - tmpFndH) + GLheight > 0)
                        {
                            // The height is the difference plus GLheight, computed only when that
                            // sum is above zero.
                            wkGl = (tmpFHeight - tmpFndH) + GLheight;
                        }
                        //負の周期はゼロ
                        else
                        {
                            // With dGlStdLine −12000 in the same example the sum is 1.0 − 1.2 =
                            // −0.2, so the height is clamped to 0 and the row still appears.
                            wkGl = 0;
                        }
                    }
                    else
                    {
                        // A difference of zero or less gives a height of 0 whatever GLheight is.
                        wkGl = 0;
                    }

                    // Same width*depth*height text as the first pass, formatted with
                    // stFORMAT_KEISAN.
                    calcSiki = wkHaba.ToString(stFORMAT_KEISAN) + "*" + wkFukasa.ToString(stFORMAT_KEISAN) + "*" + wkGl.ToString(stFORMAT_KEISAN);

                    // 土工諸経費広井用納まり寸法リストに格納
                    UdtDokojiHiroi tDokojiHiroiInfKei = new UdtDokojiHiroi()
                    {
                        // 土工諸経費キー
                        DOKOJI_KEY = null,

                        // 表示順
                        HYOJI_JUN = Dokoji_Hiroi.Count(),

                        // 見出し
                        NM = nm,
                        // 計算式
                        CALC_SHIKI = calcSiki,
                        // 合計指示開始
                        TOTAL_SHIJI_S = null,
                        // 合計指示終了
                        TOTAL_SHIJI_E = null,

                        // 記号
                        MEMORY_KIGO = null,
                        // 属性
                        ZOKUSEI = null,

                        // 計算結果
                        CALC_KEKA = null,
                        // 行合計
                        ROW_TOTAL = null,

                        // 単位名称
                        TANI_NM = null,

                        // 部位コード
                        BUI_CD = null,
                        // 科目コード
                        KAMOKU_CD = null,

                        // 改ページフラグ
                        KAIPAGE_FLG = null,

                        // 下線フラグ
                        SHITA_KEISEN_FLG = false
                    };

                    // The main row is written before any strip row, and the strip rows reuse its
                    // wkGl.
                    Dokoji_Hiroi.Add(tDokojiHiroiInfKei);

                    #region 柱割増しがある場合

                    // Unlike the first pass, no cPlusThick filter is applied here; the faces are
                    // read straight from this entry's CPlus, so CPlus must not be null.
                    if (hashiraListIndexInf.HASHIRA_KEIJO_KBN == "R")
                    {
                        if (!string.IsNullOrEmpty(pl.CPlus.cPlusThick[0]))
                        {
                            wkFukasa = Decimal.Parse(pl.CPlus.cPlusThick[0] == string.Empty ? "0" : pl.CPlus.cPlusThick[0]) / 10000.0M;
                            // Same ring area πt(X+t) as the first pass. With X = 1.0 and t = 0.1
                            // the row is 0.1*3.4558*height.
                            wkHaba = ((hashiraListIndexInf.X_DANMEN_SUNPO_METER ?? 0) + wkFukasa) * 3.1416M;

                            calcSiki = wkFukasa.ToString(stFORMAT_KEISAN) + "*" + wkHaba.ToString(stFORMAT_KEISAN) + "*" + wkGl.ToString(stFORMAT_KEISAN);

                            // 土工諸経費広井用納まり寸法リストに格納
                            UdtDokojiHiroi tDokojiHiroiInfWarR = new UdtDokojiHiroi()
                            {
                                // 土工諸経費キー
                                DOKOJI_KEY = null,

                                // 表示順
                                HYOJI_JUN = Dokoji_Hiroi.Count(),

                                // 見出し
                                NM = null,
                                // 計算式
                                CALC_SHIKI = calcSiki,
                                // 合計指示開始
                                TOTAL_SHIJI_S = null,
                                // 合計指示終了
                                TOTAL_SHIJI_E = null,

                                // 記号
                                MEMORY_KIGO = null,
                                // 属性
                                ZOKUSEI = null,

                                // 計算結果
                                CALC_KEKA = null,
                                // 行合計
                                ROW_TOTAL = null,

                                // 単位名称
                                TANI_NM = null,

                                // 部位コード
                                BUI_CD = null,
                                // 科目コード
                                KAMOKU_CD = null,

                                // 改ページフラグ
                                KAIPAGE_FLG = null,

                                // 下線フラグ
                                SHITA_KEISEN_FLG = false
                            };

                            Dokoji_Hiroi.Add(tDokojiHiroiInfWarR);
                        }
                    }
                    else
                    {
                        // Face 0 for every kind other than "R": thickness times X, with no corner.
                        if (!string.IsNullOrEmpty(pl.CPlus.cPlusThick[0]))
                        {
                            wkFukasa = Decimal.Parse(pl.CPlus.cPlusThick[0] == string.Empty ? "0" : pl.CPlus.cPlusThick[0]) / 10000.0M;
                            wkHaba = (hashiraListIndexInf.X_DANMEN_SUNPO_METER ?? 0);

                            calcSiki = wkFukasa.ToString(stFORMAT_KEISAN) + "*" + wkHaba.ToString(stFORMAT_KEISAN) + "*" + wkGl.ToString(stFORMAT_KEISAN);

                            // 土工諸経費広井用納まり寸法リストに格納
                            UdtDokojiHiroi tDokojiHiroiInfWarLLR = new UdtDokojiHiroi()
                            {
                                // 土工諸経費キー
                                DOKOJI_KEY = null,

                                // 表示順
                                HYOJI_JUN = Dokoji_Hiroi.Count(),

                                // 見出し
                                NM = null,
                                // 計算式
                                CALC_SHIKI = calcSiki,
                                // 合計指示開始
                                TOTAL_SHIJI_S = null,
                                // 合計指示終了
                                TOTAL_SHIJI_E = null,

                                // 記号
                                MEMORY_KIGO = null,
                                // 属性
                                ZOKUSEI = null,

                                // 計算結果
                                CALC_KEKA = null,
                                // 行合計
                                ROW_TOTAL = null,

                                // 単位名称
                                TANI_NM = null,

                                // 部位コード
                                BUI_CD = null,
                                // 科目コード
                                KAMOKU_CD = null,

                                // 改ページフラグ
                                KAIPAGE_FLG = null,

                                // 下線フラグ
                                SHITA_KEISEN_FLG = false
                            };

                            Dokoji_Hiroi.Add(tDokojiHiroiInfWarLLR);
                        }
                    }

                    // In this pass the face 1, 2 and 3 blocks sit outside the "R" choice, so they
                    // run for any kind whose matching slots are filled.
                    if (!string.IsNullOrEmpty(pl.CPlus.cPlusThick[1]))
                    {
                        // Face 1 runs along Y and is lengthened by face 0's thickness when slot 0
                        // is filled.
                        wkFukasa = Decimal.Parse(pl.CPlus.cPlusThick[1] == string.Empty ? "0" : pl.CPlus.cPlusThick[1]) / 10000.0M;
                        if (!string.IsNullOrEmpty(pl.CPlus.cPlusThick[0]))
                        {
                            wkHaba = (hashiraListIndexInf.Y_DANMEN_SUNPO_METER ?? 0) + (Decimal.Parse(pl.CPlus.cPlusThick[0] == string.Empty ? "0" : pl.CPlus.cPlusThick[0]) / 10000.0M);
                        }
                        else
                        {
                            wkHaba = (hashiraListIndexInf.Y_DANMEN_SUNPO_METER ?? 0);
                        }

                        calcSiki = wkFukasa.ToString(stFORMAT_KEISAN) + "*" + wkHaba.ToString(stFORMAT_KEISAN) + "*" + wkGl.ToString(stFORMAT_KEISAN);

                        // 土工諸経費広井用納まり寸法リストに格納
                        UdtDokojiHiroi tDokojiHiroiInfWarLRL = new UdtDokojiHiroi()
                        {
                            // 土工諸経費キー
                            DOKOJI_KEY = null,

                            // 表示順
                            HYOJI_JUN = Dokoji_Hiroi.Count(),

                            // 見出し
                            NM = null,
                            // 計算式
                            CALC_SHIKI = calcSiki,
                            // 合計指示開始
                            TOTAL_SHIJI_S = null,
                            // 合計指示終了
                            TOTAL_SHIJI_E = null,

                            // 記号
                            MEMORY_KIGO = null,
                            // 属性
                            ZOKUSEI = null,

                            // 計算結果
                            CALC_KEKA = null,
                            // 行合計
                            ROW_TOTAL = null,

                            // 単位名称
                            TANI_NM = null,

                            // 部位コード
                            BUI_CD = null,
                            // 科目コード
                            KAMOKU_CD = null,

                            // 改ページフラグ
                            KAIPAGE_FLG = null,

                            // 下線フラグ
                            SHITA_KEISEN_FLG = false
                        };

                        Dokoji_Hiroi.Add(tDokojiHiroiInfWarLRL);
                    }

                    if (!string.IsNullOrEmpty(pl.CPlus.cPlusThick[2]))
                    {
                        // Face 2 runs along X and is lengthened by face 1's thickness when slot 1
                        // is filled.
                        wkFukasa = Decimal.Parse(pl.CPlus.cPlusThick[2] == string.Empty ? "0" : pl.CPlus.cPlusThick[2]) / 10000.0M;
                        if (!string.IsNullOrEmpty(pl.CPlus.cPlusThick[1]))
                        {
                            wkHaba = (hashiraListIndexInf.X_DANMEN_SUNPO_METER ?? 0) + (Decimal.Parse(pl.CPlus.cPlusThick[1] == string.Empty ? "0" : pl.CPlus.cPlusThick[1]) / 10000.0M);
                        }
                        else
                        {
                            wkHaba = (hashiraListIndexInf.X_DANMEN_SUNPO_METER ?? 0);
                        }

                        calcSiki = wkFukasa.ToString(stFORMAT_KEISAN) + "*" + wkHaba.ToString(stFORMAT_KEISAN) + "*" + wkGl.ToString(stFORMAT_KEISAN);

                        // 土工諸経費広井用納まり寸法リストに格納
                        UdtDokojiHiroi tDokojiHiroiInfWarLRLR = new UdtDokojiHiroi()
                        {
                            // 土工諸経費キー
                            DOKOJI_KEY = null,

                            // 表示順
                            HYOJI_JUN = Dokoji_Hiroi.Count(),

                            // 見出し
                            NM = null,
                            // 計算式
                            CALC_SHIKI = calcSiki,
                            // 合計指示開始
                            TOTAL_SHIJI_S = null,
                            // 合計指示終了
                            TOTAL_SHIJI_E = null,

                            // 記号
                            MEMORY_KIGO = null,
                            // 属性
                            ZOKUSEI = null,

                            // 計算結果
                            CALC_KEKA = null,
                            // 行合計
                            ROW_TOTAL = null,

                            // 単位名称
                            TANI_NM = null,

                            // 部位コード
                            BUI_CD = null,
                            // 科目コード
                            KAMOKU_CD = null,

                            // 改ページフラグ
                            KAIPAGE_FLG = null,

                            // 下線フラグ
                            SHITA_KEISEN_FLG = false
                        };

                        Dokoji_Hiroi.Add(tDokojiHiroiInfWarLRLR);
                    }

                    if (!string.IsNullOrEmpty(pl.CPlus.cPlusThick[3]))
                    {
                        wkFukasa = Decimal.Parse(pl.CPlus.cPlusThick[3] == string.Empty ? "0" : pl.CPlus.cPlusThick[3]) / 10000.0M;
                        // Face 3 starts from Y and adds the thicknesses of faces 0 and 2. The
                        // result matches the first pass's face 3 length, for example 1.0 + 0.1 +
                        // 0.1 = 1.2.
                        wkHaba = (hashiraListIndexInf.Y_DANMEN_SUNPO_METER ?? 0);
                        if (!string.IsNullOrEmpty(pl.CPlus.cPlusThick[0]))
                        {
                            wkHaba += Decimal.Parse(pl.CPlus.cPlusThick[0] == string.Empty ? "0" : pl.CPlus.cPlusThick[0]) / 10000.0M;
                        }
                        if (!string.IsNullOrEmpty(pl.CPlus.cPlusThick[2]))
                        {
                            wkHaba += Decimal.Parse(pl.CPlus.cPlusThick[2] == string.Empty ? "0" : pl.CPlus.cPlusThick[2]) / 10000.0M;
                        }

                        calcSiki = wkFukasa.ToString(stFORMAT_KEISAN) + "*" + wkHaba.ToString(stFORMAT_KEISAN) + "*" + wkGl.ToString(stFORMAT_KEISAN);

                        // 土工諸経費広井用納まり寸法リストに格納
                        UdtDokojiHiroi tDokojiHiroiInfWarLRLRL = new UdtDokojiHiroi()
                        {
                            // 土工諸経費キー
                            DOKOJI_KEY = null,

                            // 表示順
                            HYOJI_JUN = Dokoji_Hiroi.Count(),

                            // 見出し
                            NM = null,
                            // 計算式
                            CALC_SHIKI = calcSiki,
                            // 合計指示開始
                            TOTAL_SHIJI_S = null,
                            // 合計指示終了
                            TOTAL_SHIJI_E = null,

                            // 記号
                            MEMORY_KIGO = null,
                            // 属性
                            ZOKUSEI = null,

                            // 計算結果
                            CALC_KEKA = null,
                            // 行合計
                            ROW_TOTAL = null,

                            // 単位名称
                            TANI_NM = null,

                            // 部位コード
                            BUI_CD = null,
                            // 科目コード
                            KAMOKU_CD = null,

                            // 改ページフラグ
                            KAIPAGE_FLG = null,

                            // 下線フラグ
                            SHITA_KEISEN_FLG = false
                        };

                        Dokoji_Hiroi.Add(tDokojiHiroiInfWarLRLRL);
                    }
                    #endregion
                }
            }

            // The total row is added only when at least one column produced rows. Otherwise the
            // list stays empty and maxKey is 0.
            if (firstFLG)
            {
                // 土工諸経費広井用納まり寸法リストに格納
                UdtDokojiHiroi wkKeiInfTotal = new UdtDokojiHiroi()
                {
                    // 土工諸経費キー
                    DOKOJI_KEY = null,

                    // 表示順
                    HYOJI_JUN = Dokoji_Hiroi.Count(),

                    // 見出し
                    NM = STR_TITLE_TOTAL,
                    // 計算式
                    CALC_SHIKI = null,
                    // 合計指示開始
                    TOTAL_SHIJI_S = 2,
                    // 合計指示終了
                    TOTAL_SHIJI_E = Dokoji_Hiroi.Count(),

                    // 記号
                    MEMORY_KIGO = stEQUAL_GB,
                    // 属性
                    ZOKUSEI = null,

                    // 計算結果
                    CALC_KEKA = null,
                    // 行合計
                    ROW_TOTAL = null,

                    // 単位名称
                    TANI_NM = stTANI_RYUBEI,

                    // 部位コード
                    BUI_CD = null,
                    // 科目コード
                    KAMOKU_CD = null,

                    // 改ページフラグ
                    KAIPAGE_FLG = null,

                    // 下線フラグ
                    SHITA_KEISEN_FLG = false
                };

                // HYOJI_JUN and TOTAL_SHIJI_E are both read before this Add, so they are equal. A
                // header plus five rows gives 6 for both, while TOTAL_SHIJI_S is fixed at 2.
                // MEMORY_KIGO and TANI_NM come from the stEQUAL_GB and stTANI_RYUBEI constants.
                Dokoji_Hiroi.Add(wkKeiInfTotal);

                // 項目合計を算出
                maxKey = this.getMaxKey(Dokoji_Hiroi);
            }
            else
            {
                // 0 signals that no row was produced by either pass.
                maxKey = 0;
            }

            // The list is stored even when empty, under the RCjigyo.GLコン柱 key of
            // dicDokojiHiroi_TMP.
            dicDokojiHiroi_TMP[RCjigyo.GLコン柱] = Dokoji_Hiroi;

            // Returns the getMaxKey result, or 0 when neither pass matched and emitted a column.
            return maxKey;
        }
    }
}
