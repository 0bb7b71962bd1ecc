/*
 * Looks up member, reference and setting records in memory, in the calculation lists this class
 * holds (keisanVoid, keisanHashira, keisanKabe, the foundation lists, keisanFook, keisanTaniJuryo,
 * keisanConKyodo and others), so those lists must be filled before any lookup runs. Each lookup
 * filters on floor, part code or a code string and takes the first match. When nothing matches it
 * returns null, 0, -1 or an empty string. Part text is turned into a numeric code through
 * GetBuicharToCode before filtering. Grout records are built by GetNewGroutRecord, which draws a
 * number from the shared renban counter, and they join keisanGrout only when passed to
 * SetGroutRecord.
 */
using System;
using System.Linq;
using System.Data;

using K_RC_COMMON_LIB.Utility;
using System.ServiceModel;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject;
using System.Data.SqlClient;

namespace K_RC_SERVER.Calc
{
    //****************************************************************************
    //<summary>
    //Ｎ０００：計算共通（サーバサイド）
    //</summary>
    //<remarks></remarks>
    //<histry>
    //ワークテーブル→メモリ展開対応：汎用基礎更新・鉄コン数量更新
    //<histry>
    //****************************************************************************
    public abstract partial class N000_KeisanKyotsu
    {
        //****************************************************************************
        //<summary>
        //Ｎ０００：【独自】入力を部位identifiedKigoから部位cd,開始ｼｰｹﾝｽ,階を使って該当部材レコードを開始応力集計ﾃｰﾌﾞﾙから取得
        //</summary>
        //<param name="sBuiMoji">部位[文字]</param>
        //<param name="sKigo">部材記号</param>
        //<param name="iKeiSEQ">階</param>
        //<param name="iPlus">+1+2+3…上の階を取得</param>
        //<remarks></remarks>
        //<histry>
        //ワークテーブル→メモリ展開対応：汎用基礎更新・鉄コン数量更新
        //<histry>
        //****************************************************************************
        protected UdtVoidListIndex GetVoidListidx(string sBuiMoji, string sKigo, int iKeiSEQ, int iPlus = 0)
        {
            UdtVoidListIndex getVoidListidx;

            // The part text is converted to a numeric part code once, because records in
            // keisanVoid are matched on BUI_CD and not on the text.
            int iBuiCd = GetBuicharToCode(sBuiMoji);

            // With iPlus set, records on exactly two floors qualify, iKeiSEQ and iKeiSEQ + iPlus,
            // and && binds tighter than || so each side of the query is a full floor, part and
            // symbol test. Sorting by KAI_SEQ ascending makes the lower floor win: for iKeiSEQ = 3
            // and iPlus = 2, a floor 3 record is returned if present, otherwise a floor 5 record,
            // and floor 4 is never examined. A negative iPlus makes the lower target floor win
            // instead.
            if (iPlus != 0) //上階を指定した場合
            {
                //何層上でも十分
                getVoidListidx = keisanVoid.Where(x => x.KAI_SEQ == iKeiSEQ && x.BUI_CD == iBuiCd && x.KIGO == sKigo || x.KAI_SEQ == iKeiSEQ + iPlus && x.BUI_CD == iBuiCd && x.KIGO == sKigo).OrderBy(x => x.KAI_SEQ).FirstOrDefault();
            }
            else
            {
                // Only the given floor matches here. If several records share floor, part code and
                // symbol, the stable OrderBy keeps list order, so the first one in keisanVoid is
                // returned, and null comes back when none match.
                getVoidListidx = keisanVoid.Where(x => x.KAI_SEQ == iKeiSEQ && x.BUI_CD == iBuiCd && x.KIGO == sKigo).OrderBy(x => x.KAI_SEQ).FirstOrDefault();
            }
            return getVoidListidx;
        }

        //****************************************************************************
        //<summary>
        //Ｎ０００：【独自】入力を柱identifiedKigoから部位cd,開始ｼｰｹﾝｽ,階を使って該当部材レコードを開始応力集計ﾃｰﾌﾞﾙから取得
        //</summary>
        //<param name="sBuiMoji">部位[文字]</param>
        //<param name="sKigo">部材記号</param>
        //<param name="iKeiSEQ">階</param>
        //<param name="iPlus">+1+2+3…上の階を取得</param>
        //<remarks></remarks>
        //<histry>
        //ワークテーブル→メモリ展開対応：汎用基礎更新・鉄コン数量更新
        //<histry>
        //****************************************************************************
        protected UdtHashiraListIndex GetHashiraListidx(string sBuiMoji, string sKigo, int iKeiSEQ, int iPlus = 0)
        {
            UdtHashiraListIndex getHashiraListidx;

            // Same conversion as in GetVoidListidx, since keisanHashira records are also matched
            // on the numeric BUI_CD.
            int iBuiCd = GetBuicharToCode(sBuiMoji);

            // As for voids, only floors iKeiSEQ and iKeiSEQ + iPlus are candidates and the lower
            // KAI_SEQ is preferred. For example, iKeiSEQ = 2 and iPlus = 1 returns the floor 2
            // record when it exists and the floor 3 record otherwise.
            if (iPlus != 0) //上階を指定した場合
            {
                //何層上でも十分
                getHashiraListidx = keisanHashira.Where(x => x.KAI_SEQ == iKeiSEQ && x.BUI_CD == iBuiCd && x.KIGO == sKigo || x.KAI_SEQ == iKeiSEQ + iPlus && x.BUI_CD == iBuiCd && x.KIGO == sKigo).OrderBy(x => x.KAI_SEQ).FirstOrDefault();
            }
            else
            {
                // Exact floor only; the first match in list order is returned, or null.
                getHashiraListidx = keisanHashira.Where(x => x.KAI_SEQ == iKeiSEQ && x.BUI_CD == iBuiCd && x.KIGO == sKigo).OrderBy(x => x.KAI_SEQ).FirstOrDefault();
            }
            return getHashiraListidx;
        }

        //****************************************************************************
        //<summary>
        //Ｎ０００：【独自】入力を柱identifiedKigoから階を使って該当部材レコードを開始応力集計ﾃｰﾌﾞﾙから取得KK専用
        //</summary>
        //<param name="sKigo">部材記号</param>
        //<param name="iKeiSEQ">階</param>
        //<remarks></remarks>
        //<histry>
        //ワークテーブル→メモリ展開対応：汎用基礎更新・鉄コン数量更新
        //<histry>
        //****************************************************************************
        protected UdtHashiraListIndex GetHashiraListidxKK(string sKigo, int iKeiSEQ)
        {
            UdtHashiraListIndex getHashiraListidx;

            // No part code is taken or compared, so a column record of any BUI_CD on floor iKeiSEQ
            // with the given symbol can be returned. The first such record in keisanHashira wins,
            // or null if there is none.
            getHashiraListidx = keisanHashira.Where(x => (x.KAI_SEQ == iKeiSEQ || x.KAI_SEQ == iKeiSEQ) && x.KIGO == sKigo).OrderBy(x => x.KAI_SEQ).FirstOrDefault();

            return getHashiraListidx;
        }

        //****************************************************************************
        //<summary>
        //Ｎ０００：【独自】入力を壁identifiedKigoから部位cd,開始ｼｰｹﾝｽ,階を使って該当部材レコードを開始応力集計ﾃｰﾌﾞﾙから取得
        //</summary>
        //<param name="sBuiMoji">部位[文字]</param>
        //<param name="sKigo">部材記号</param>
        //<param name="iKeiSEQ">階</param>
        //<param name="iPlus">+1+2+3…上の階を取得</param>
        //<remarks></remarks>
        //<histry>
        //ワークテーブル→メモリ展開対応：汎用基礎更新・鉄コン数量更新
        //<histry>
        //****************************************************************************
        protected UdtKabeListIndex GetKabeListidx(string sBuiMoji, string sKigo, int iKeiSEQ, int iPlus = 0)
        {
            UdtKabeListIndex getKabeListidx;

            // keisanKabe is matched on the numeric part code, so the text is converted before the
            // query.
            int iBuiCd = GetBuicharToCode(sBuiMoji);

            // This is the same two-floor rule as for voids and columns, written with explicit
            // parentheses, and the record on the lower of the two floors is returned when both
            // exist.
            if (iPlus != 0) //上階を指定した場合
            {
                //何層上でも十分
                getKabeListidx = keisanKabe.Where(x => (x.KAI_SEQ == iKeiSEQ || x.KAI_SEQ == iKeiSEQ+ iPlus) && x.BUI_CD == iBuiCd && x.KIGO == sKigo).OrderBy(x=> x.KAI_SEQ).FirstOrDefault();
            }
            else
            {
                // Exact floor only; the first matching wall record in list order, or null.
                getKabeListidx = keisanKabe.Where(x => x.KAI_SEQ == iKeiSEQ && x.BUI_CD == iBuiCd && x.KIGO == sKigo).OrderBy(x => x.KAI_SEQ).FirstOrDefault();
            }
            return getKabeListidx;
        }

        //****************************************************************************
        //<summary>
        //Ｎ０００：【独自】入力を連続基礎identifiedKigoから開始ｼｰｹﾝｽを使って該当部材レコードを開始応力集計ﾃｰﾌﾞﾙから取得
        //</summary>
        //<param name="sKigo">部材記号</param>
        //<param name="iKaiSEQ">アクティブ開始ｼｰｹﾝｽ</param>
        //<remarks></remarks>
        //<histry>
        //ワークテーブル→メモリ展開対応：汎用基礎更新・鉄コン数量更新
        //<histry>
        //****************************************************************************
        protected UdtRenzokuKisoListIndex GetRenzokuKisoListidx(string sKigo, int iKaiSEQ)
        {
            // The null-conditional operator returns null when keisanRenzokuKiso itself is unset,
            // rather than throwing as the other list lookups would. Matching is on floor sequence
            // and symbol only, with the first match in list order returned.
            return keisanRenzokuKiso?.Where(x => x.KAI_SEQ == iKaiSEQ && x.KIGO == sKigo).OrderBy(x => x.KAI_SEQ).FirstOrDefault();
        }

        //****************************************************************************
        //<summary>
        //Ｎ０００：【独自】入力を独立基礎identifiedKigoから開始ｼｰｹﾝｽを使って該当部材レコードを開始応力集計ﾃｰﾌﾞﾙから取得
        //</summary>
        //<param name="sKigo">部材記号</param>
        //<param name="iKaiSEQ">アクティブ開始ｼｰｹﾝｽ</param>
        //<remarks></remarks>
        //<histry>
        //ワークテーブル→メモリ展開対応：汎用基礎更新・鉄コン数量更新
        //<histry>
        //****************************************************************************
        protected UdtDokuritsuKisoListIndex GetDokuritsuKisoListidx(string sKigo, int iKaiSEQ)
        {
            // Behaves like GetRenzokuKisoListidx over keisanDokuritsuKiso: null when the list is
            // unset or when no record matches both floor and symbol.
            return keisanDokuritsuKiso?.Where(x => x.KAI_SEQ == iKaiSEQ && x.KIGO == sKigo).OrderBy(x => x.KAI_SEQ).FirstOrDefault();
        }

        //****************************************************************************
        //<summary>
        //Ｎ０００：【独自】引数（柱記号、階）で指定されたレコードをフック長さ入力テーブルから取得
        //</summary>
        //<param name="sZai">柱記号</param>
        //<param name="iKei">階SEQ</param>
        //<remarks></remarks>
        //<histry>
        //ワークテーブル→メモリ展開対応：汎用基礎更新・鉄コン数量更新
        //<histry>
        //****************************************************************************
        protected UdtFook GetFook(string sZai, int? iKei)
        {
            // A null iKei is matched as KEI 0, so GetFook("X", null) and GetFook("X", 0) return
            // the same record. The result is null when no record has this ZAI_CD and KEI.
            return keisanFook.Where(x => x.ZAI_CD == sZai && x.KEI == (iKei ?? 0)).OrderBy(x => x.KEI).FirstOrDefault();
        }

        //****************************************************************************
        //<summary>
        //Ｎ０００：【独自】引数（柱記号、階）で指定されたフック長さ単位をフック長さ入力テーブルから取得
        //</summary>
        //<param name="sZai">柱記号</param>
        //<param name="iKei">階SEQ</param>
        //<remarks></remarks>
        //<histry>
        //ワークテーブル→メモリ展開対応：汎用基礎更新・鉄コン数量更新
        //<histry>
        //****************************************************************************
        protected decimal GetFookLen(string sZai, int? iKei)
        {
            // Starting at 0 means a missing record and a record with a null FOOK_LEN both yield 0,
            // so callers cannot tell either case from a stored length of 0.
            decimal decTaniFookLen = 0;
            UdtFook drFook = GetFook(sZai, iKei);
            if (drFook != null)
            {
                decTaniFookLen = drFook.FOOK_LEN ?? 0;
            }
            return decTaniFookLen;
        }

        //****************************************************************************
        //<summary>
        //Ｎ０００：【独自】引数（部位、階）で指定された補正関連情報をビルダー計算対象外データテーブルから取得
        //</summary>
        //<param name="iBui">部位コード</param>
        //<param name="iKei">階SEQ</param>
        //<remarks></remarks>
        //<histry>
        //ワークテーブル→メモリ展開対応：汎用基礎更新・鉄コン数量更新
        //<histry>
        //****************************************************************************
        protected int GetBuiKeiTgtConf(int? iBui, int? iKei)
        {
            // -1 marks that no record was found. It differs from 0, which comes back when a record
            // exists but its TGT_TYPE is null.
            int iChk = -1;
            // Null arguments are compared as 0, and the first record matching both part code and
            // KEI is taken.
            UdtBuiKeiTgtConf drConkyodoCd = keisanBuiKeiTgtConf.Where(x => x.BUI_CD == (iBui ?? 0) && x.KEI == (iKei ?? 0)).OrderBy(x => x.KEI).FirstOrDefault();

            //データ取得できたか
            if (drConkyodoCd != null)
            {
                iChk = drConkyodoCd.TGT_TYPE ?? 0;
            }
            return iChk;
        }

        //****************************************************************************
        //<summary>
        //Ｎ０００：グラウト形状作成
        //</summary>
        //<remarks></remarks>
        //<histry>
        //ワークテーブル→メモリ展開対応：汎用基礎更新・鉄コン数量更新
        //<histry>
        //****************************************************************************
        protected UdtGrout GetNewGroutRecord()
        {
            // The record is only created here; it is not in keisanGrout until the caller hands it
            // to SetGroutRecord.
            UdtGrout ug = new UdtGrout();//データレコードセット
            {
                // Pre-increment of the shared renban counter: with renban at 0 the first record
                // gets RENBAN 1 and the next gets 2, so each call uses up one number even if its
                // record is never stored.
                ug.RENBAN = ++renban;
                ug.KUTAI_KBN_CD = 0;
                ug.BUI_CD = 0;
                ug.KAI_SEQ = 0;
                // Symbol and name start as empty strings, not null, so a caller that reads them
                // before filling them gets empty text.
                ug.KIGO = "";
                ug.TORI_NM = "";
                ug.X_SUNPO = 0;
                ug.Y_SUNPO = 0;
                ug.MENSEKI = 0;
                ug.GROUT_ATSU = 0;
                ug.KASHO = 0;
                ug.SURYO = 0;
                ug.ID = 0;
                ug.BUZAI_CD = 14; //14=アンカーフレーム
            }

            return ug;
        }


        //****************************************************************************
        //<summary>
        //Ｎ０００：グラウト形状データをセットする
        //</summary>
        //<param name="uGrout">データ</param>
        //<remarks></remarks>
        //<histry>
        //ワークテーブル→メモリ展開対応：汎用基礎更新・鉄コン数量更新
        //<histry>
        //****************************************************************************
        protected void SetGroutRecord(UdtGrout uGrout)
        {
            // Appends with no check on RENBAN or any other field, so adding the same instance
            // twice stores it twice.
            keisanGrout.Add(uGrout);
        }

        //****************************************************************************
        //<summary>
        //Ｎ０００：【独自】引数（建基共、階）で指定された鉄コン数量用材料区分をテーブルから取得
        //</summary>
        //<param name="sConkyodoCd">建基共CD</param>
        //<param name="iKei">階SEQ</param>
        //<remarks></remarks>
        //<histry>
        //ワークテーブル→メモリ展開対応：汎用基礎更新・鉄コン数量更新
        //<histry>
        //****************************************************************************
        protected string GetTekinKeiBetsuZaishu(string sConkyodoCd, int? iKei)
        {
            string strReturn = "";

            // The match also requires KOKUSAI_FLG to equal bukenGaiyo.KOKUSAI_TEKIN_FLG, so
            // bukenGaiyo must be loaded before this runs. A null iKei is matched as KEI 0.
            UdtTekinKeiBetsuZaishu drZaisyu = keisanTekinKeiBetsuZaishu.Where(x => x.KOKUSAI_FLG == bukenGaiyo.KOKUSAI_TEKIN_FLG && x.KEI == (iKei ?? 0) && x.CON_KYODO_CD == sConkyodoCd).OrderBy(x => x.KEI).FirstOrDefault();

            if (drZaisyu != null)
            {
                // The empty string stands for both no match and a null ZAI_CD.
                strReturn = drZaisyu.ZAI_CD ?? "";
            }

            return strReturn;
        }

        //****************************************************************************
        //<summary>
        //Ｎ０００：【独自】右から何文字切り出す
        //</summary>
        //<param name="sTarget">対象文字</param>
        //<param name="iLen">ここで指定した数で右から文字を切り出す</param>
        //<remarks></remarks>
        //<histry>
        //ワークテーブル→メモリ展開対応：汎用基礎更新・鉄コン数量更新
        //<histry>
        //****************************************************************************
        protected string GetRight(string sTarget, int iLen)
        {
            // For example, "ABCDE" with iLen 2 gives "DE", iLen 0 gives "", and iLen 7 is longer
            // than the string so "ABCDE" comes back unchanged. A negative iLen passes this test
            // but makes Substring start past the end, which throws ArgumentOutOfRangeException,
            // and a null sTarget throws on .Length.
            if (iLen <= sTarget.Length)
            {
                return sTarget.Substring(sTarget.Length - iLen);
            }
            else
            {
                return sTarget;
            }
        }

        //****************************************************************************
        //<summary>
        //Ｎ０００：開始応力基準を1レコード返す
        //</summary>
        //<param name="iKaiSEQ">アクティブ開始ｼｰｹﾝｽ</param>
        //<remarks></remarks>
        //<histry>
        //ワークテーブル→メモリ展開対応：汎用基礎更新・鉄コン数量更新
        //<histry>
        //****************************************************************************
        protected UdtKaiKijun GetKaikijyun(int iKaiSEQ)
        {
            // No ordering is applied, so if several records share KAI_SEQ the first one in
            // keisanKaikijun is returned. The result is null when none match.
            UdtKaiKijun k = keisanKaikijun.Where(x => x.KAI_SEQ == iKaiSEQ).FirstOrDefault();

            if (k != null)
            {
                return k;
            }

            return null;
        }

        //****************************************************************************
        //<summary>
        //Ｎ０００：【独自】引数（柱記号、階）で指定された単位重量をテーブルから取得
        //</summary>
        //<param name="sZai">柱記号</param>
        //<param name="iKei">階SEQ</param>
        //<remarks></remarks>
        //<histry>
        //ワークテーブル→メモリ展開対応：汎用基礎更新・鉄コン数量更新
        //<histry>
        //****************************************************************************
        protected decimal GetTaniJuryo(string sZai, int? iKei)
        {
            decimal decTaniJuryo = 0;
            // Follows the GetFookLen pattern: a null iKei matches KEI 0, and both a missing record
            // and a null JURYO give 0.
            UdtTaniJuryo drTaniJuryo = keisanTaniJuryo.Where(x => x.ZAI_CD == sZai && x.KEI == (iKei ?? 0)).OrderBy(x => x.KEI).FirstOrDefault();

            if (drTaniJuryo != null)
            {
                decTaniJuryo = drTaniJuryo.JURYO ?? 0;
            }
            return decTaniJuryo;
        }

        //****************************************************************************
        //<summary>
        //Ｎ０００：【独自】引数（建基共CD）で指定された建基共レコードをテーブルから取得
        //</summary>
        //<param name="sConKyodoCd">建基共CD</param>
        //<remarks></remarks>
        //<histry>
        //ワークテーブル→メモリ展開対応：汎用基礎更新・鉄コン数量更新
        //<histry>
        //****************************************************************************
        protected UdtConKyodo GetConKyodo(string sConKyodoCd)
        {
            // An exact code match. Ordering by the same code the filter already fixed leaves list
            // order, so the first matching record or null is returned.
            UdtConKyodo drConkyodo = keisanConKyodo.Where(x => x.CON_KYODO_CD == sConKyodoCd).OrderBy(x => x.CON_KYODO_CD).FirstOrDefault();
            return drConkyodo;
        }

        //****************************************************************************
        //<summary>
        //Ｎ０００：例外処理を呼び出す
        //</summary>
        //<param name="strErr">エラーメッセージ</param>
        //<remarks></remarks>
        //<histry>
        //ワークテーブル→メモリ展開対応：汎用基礎更新・鉄コン数量更新
        //<histry>
        //****************************************************************************
        protected void SetExitException(string strErr, string strMod)
        {
            // Always throws, with strErr as the message and strMod as the ArgumentException
            // parameter name. No code after a call to this method runs in the caller unless the
            // caller catches the exception.
            throw new ArgumentException(strErr, strMod);
        }

        //****************************************************************************
        //<summary>
        //Ｎ０００：数値に符号がなかったら符号をつける…Null＝チェックエラー、以外＝OK
        //</summary>
        //<param name="strKigo">入力された符号</param>
        //<param name="dNumeric">入力された数値</param>
        //<remarks></remarks>
        //<histry>
        //ワークテーブル→メモリ展開対応：汎用基礎更新・鉄コン数量更新
        //<histry>
        //****************************************************************************
        protected string IsKigoChk(string strKigo, decimal? dNumeric)
        {

            // The symbol text is checked only when no number was given, and the result of
            // CommonUtility.IsNullSpace is passed back as is.
            if (dNumeric == null)
            {
                return CommonUtility.IsNullSpace(strKigo);
            }
            // When dNumeric has a value, null is returned whatever strKigo holds.
            return null;
        }
    }
}
