/*
 * Builds the data for a Compass text export of a selected property and saves that property's
 * outline comment, reporting the result through setStatus and returnResponse from the service
 * base. ReadCompassTxtData runs a fixed series of read procedures through
 * ExecReadProcedureUtility, each keyed by the selected property's BUKEN_NM, and fills one response
 * object from them. It stops early with NG when the needed aggregates are empty.
 * WriteBukenGaiyoComment sends one outline row as a table parameter to a stored procedure and maps
 * its return value to OK or NG. In reference mode it skips the database and reports OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;
using K_RC_COMMON_LIB.Constant;

namespace K_RC_SERVER
{
    /// <summary>
    /// Compassテキスト出力画面用Service
    /// </summary>
    public class F010_CompassTxtOut : KRcServiceBase, IF010_CompassTxtOut
    {
        /// <summary>
        /// Compassテキスト出力データの取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public WsCompassTxtOutputInf ReadCompassTxtData(WsCompassTxtOutputInf prm)
        {
            // Filled step by step below. The early NG exit returns it with only the aggregates
            // set. Its emptiness check is NG when the exterior flag is on and the exterior
            // aggregate is empty, or when the member and steel aggregates are both empty, because
            // && binds tighter than ||. With the flag off, short-circuiting skips the Count on
            // GaikoBuzaiBetsu.
            WsCompassTxtOutputInf ret = new WsCompassTxtOutputInf();

            // Any exception from any read discards the partial result: status becomes NG and a
            // null payload is returned.
            try
            {
                //外構出力ONなら
                if (prm.GaikoOutFlg)
                {
                    //外構部材別集計取得
                    ret.GaikoBuzaiBetsu = ExecReadProcedureUtility.ExecReadGaikoBuzaiShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                }


                //帖止部材チェックONなら
                if (prm.TeishakuFlg)
                { 
                    //部材別集計取得（帖止部材チェックON）
                    ret.BuzaiBetsu = ExecReadProcedureUtility.ExecReadBuzaiShukeiTeijakuCompassOut(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                }
                //帖止部材チェックOFFなら
                else
                {
                    //部材別集計取得
                    ret.BuzaiBetsu = ExecReadProcedureUtility.ExecReadBuzaiShukeiCompassOut(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                }

                //鉄骨部材別集計取得
                ret.TekotsuBuzaibetsu = ExecReadProcedureUtility.ExecReadTekkotsuBuzaibetsuShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                //外構、部材が存在しなければ
                if ((prm.GaikoOutFlg && ret.GaikoBuzaiBetsu.Count() == 0) || ret.BuzaiBetsu.Count() == 0 && ret.TekotsuBuzaibetsu.Count() == 0)
                {
                    //ステータス設定（NG 対象がない）
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);

                    // 戻り値の編集返却
                    return returnResponse(ret);
                }

                //工事名取得
                ret.KojiNm = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM).KOJI_NM;

                //躯体区分名取得
                ret.KutaiKbn = ExecReadProcedureUtility.ExecReadKutaiKbnNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                //土工拾い科目取得
                List<UdtDokojiHiroiKamoku> dhkItem = new List<UdtDokojiHiroiKamoku>();
                // Reassigned for each earthwork key. The rows from every key are appended to
                // dhkItem in the order of DokojiKeyList, so keys 3 and 5 give the rows of 3
                // followed by those of 5.
                IEnumerable<UdtDokojiHiroiKamoku> dhkList;
                //土工区分数分取得
                foreach (int dkey in prm.DokojiKeyList)
                {
                    // Runs one procedure call per key, so the call count grows with the length of
                    // DokojiKeyList.
                    dhkList = ExecReadProcedureUtility.ExecReadDokojiHiroiKamoku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, dkey);
                    // Copies the rows one by one so the combined list holds all keys' rows in a
                    // single flat sequence.
                    foreach (UdtDokojiHiroiKamoku hItem in dhkList)
                    {
                        // Rows repeated across keys are kept as they are; nothing is deduplicated.
                        dhkItem.Add(hItem);

                    }
                }

                // Always a non-null list, even when DokojiKeyList has no keys, so this field never
                // causes the NG branch of the check below.
                ret.DokojiHiroiKamoku = dhkItem;

                //土工科目、外構名、計算条件　取得（ｷｬｯｼｭ用）
                ret.DokojiKamoku = ExecReadProcedureUtility.ExecReadDokojiKamoku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                // These lookups are keyed only by the property, not by the flags or keys above.
                ret.GaikoNm = ExecReadProcedureUtility.ExecReadGaikoNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                // Its null test below goes through an object cast rather than a direct comparison.
                ret.KeisanJoken = ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                // The request's options are copied into the response, so the caller receives them
                // alongside the data they selected.
                ret.GaikoOutFlg = prm.GaikoOutFlg;
                // Records which member aggregate was read: the Teishaku variant when true.
                ret.TeishakuFlg = prm.TeishakuFlg;
                // The same list instance as the request's, not a copy.
                ret.DokojiKeyList = prm.DokojiKeyList;

                //戻り値が存在するなら
                if (ret.KojiNm != null && ret.KutaiKbn != null && ret.DokojiHiroiKamoku != null && ret.DokojiKamoku != null && ret.GaikoNm != null && (object)ret.KeisanJoken != null && ret.TekotsuBuzaibetsu != null)
                {
                    //ステータス設定（OK 引数取得）
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    //ステータス設定（NG 対象がない）
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                //ステータス設定（NG）
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);

                // 戻り値の編集返却
                return returnResponse<WsCompassTxtOutputInf>(null);
            }
            
            // 戻り値の編集返却
            return returnResponse(ret);
        }

        /// <summary>
        /// 「物件概要」のコメントを更新
        /// </summary>
        /// <param name="prm"></param>
        public void WriteBukenGaiyoComment(VmGaiyoCommentConf prm)
        {
            // 参照モードの場合
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // ステータス設定（OK）
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

                // 戻り値の編集返却
                returnResponse();
                // Reference mode returns before any database access, so nothing is written yet the
                // caller still sees OK.
                return;
            }

            // The using block disposes the database access object even when the procedure throws.
            // Any exception, including one raised while opening the connection, ends in NG. A
            // return value other than OK also gives NG. The single outline record is wrapped in a
            // one-element array so that List2DataTable can turn it into the structured table
            // parameter.
            try
            {
                // DBコネクト情報から初期化情報のインスタンスを作成
                using (DataBaseAccess dba = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteBukenGaiyoComment).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM,
                    null,
                    "WriteBukenGaiyoComment"))
                {
                    //Udt型の配列化
                    IEnumerable<UdtBukenGaiyo> ud = new UdtBukenGaiyo[] { prm.BukenGaiyo };

                    //物件概要パラメータ設定
                    dba.SetParam("UdtBukenGaiyo", SqlDbType.Structured, DataObjectUtility.List2DataTable(ud));

                    // プロシージャ実行
                    dba.ExecProcedure();

                    // リターンパラメータ取得
                    SqlServerConstant.RETURN_VALUE retValue = dba.ReturnValue;

                    // リターンパラメータが0
                    if (retValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        // ステータス設定（リターン値）
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // ステータス設定（エラー）
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception)
            {
                // ステータス設定（エラー）
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // 戻り値の編集返却
            returnResponse();
        }
    }
}
