/*
 * Implements the calculation screen's server operations. Each operation runs one or more stored
 * procedures through getDataBaseAccess, using connection details taken from the request, then
 * records a status and ends by calling returnResponse. When the server is in reference mode, every
 * operation reports OK and returns before touching the database. TruncateCalData and
 * UpdateCheckKeisanKbn each run a single procedure against the database named by
 * SelectedBuken.BUKEN_NM. CheckInputData runs a fixed chain of procedures: two setup writes, two
 * check-table initialisations, eight table checks in parallel, and a final tagging step. It then
 * reads the error list to choose between OK and WARNING. Exceptions are caught and turned into an
 * NG status instead of propagating.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER_LIB.Constant.Procedure;

namespace K_RC_SERVER
{
    /// <summary>
    /// KRCサーバ：計算画面
    /// </summary>
    public partial class N010_Keisan : K_RC_SERVER.Base.KRcServiceBase, IN010_Keisan
    {
        /// <summary>
        /// 計算結果テーブルをTruncateする
        /// </summary>
        /// <param name="prm">WebServiceの文字列型データ（パラメータチェックあり）</param>
        public void TruncateCalData(WsStringData prm)
        {
            #region 参照モード時
            //参照モード時は何も処理せず終了する
            if (prm.DBConnection.IsReferenceModeServer == true)
            {
                // In reference mode the caller still gets a normal OK response, so a read-only
                // server looks like a successful truncate to the client.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                // This early return skips the try block and its returnResponse call, so the
                // response is sent exactly once on this path.
                return;
            }
            #endregion

            // Any failure, whether opening the access or running the procedure, falls to the
            // catch. The method itself never throws to the caller.
            try
            {
                //計算結果テーブルをTruncateする
                using (DataBaseAccess dbAccess = getDataBaseAccess(
                    // StoreProcedureに渡すパラメータ
                    nameof(ProcedureConstant.TruncateCalSumTable)
                    , prm.DBConnection.InstanceName
                    , prm.DBConnection.UserName
                    , prm.DBConnection.Password
                    , prm.SelectedBuken.BUKEN_NM
                    ))
                {
                    // TruncateCalSumTable takes no extra parameters. Only the procedure name and
                    // the target database (BUKEN_NM) decide what gets cleared.
                    dbAccess.ExecProcedure();
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
            }
            catch (Exception)
            {
                // The exception is discarded after NG is recorded, so the client sees only the
                // status and no error detail.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // サービス処理結果をレスポンス
            returnResponse();
        }

        /// <summary>
        /// 計算区分を更新する
        /// </summary>
        /// <param name="prm">WebServiceの整数型データ（パラメータチェックあり）</param>
        public void UpdateCheckKeisanKbn(WsIntData prm)
        {
            #region 参照モード時
            //参照モード時は何も処理せず終了する
            if (prm.DBConnection.IsReferenceModeServer == true)
            {
                // Same reference-mode short-circuit as TruncateCalData: OK is reported and the
                // version row is never written.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }
            #endregion

            // Reading the assembly version and writing it both happen inside this try, so a
            // failure in either step yields NG.
            try
            {
                // A single UdtVersion row carries both the requested calculation category and the
                // running server's version numbers.
                UdtVersion udtVersion = new UdtVersion();
                // prm.data is stored as-is, with no range check here. Any validation is left to
                // the WriteVersion procedure.
                udtVersion.CHECK_KEISAN_KBN = prm.data;
                // The version comes from the file version of the executing server assembly, not
                // from anything the client sends.
                System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                udtVersion.UNYO_MAJOR_NO = fvi.FileMajorPart;
                udtVersion.UNYO_MINOR_NO = fvi.FileMinorPart;
                udtVersion.UNYO_REVISION_NO = fvi.FilePrivatePart;
               
                //DBに計算区分を更新する
                using (DataBaseAccess dbAccess = getDataBaseAccess(
                    // StoreProcedureに渡すパラメータ
                    nameof(ProcedureConstant.WriteVersion)
                    , prm.DBConnection.InstanceName
                    , prm.DBConnection.UserName
                    , prm.DBConnection.Password
                    , prm.SelectedBuken.BUKEN_NM
                    ))
                {
                    // The row goes in as a one-row structured parameter named UdtVersion.
                    // List2DataTable turns the array into the DataTable that SqlDbType.Structured
                    // needs.
                    dbAccess.SetParam("UdtVersion", SqlDbType.Structured, DataObjectUtility.List2DataTable(new UdtVersion[] { udtVersion }));
                    dbAccess.ExecProcedure();
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
            }
            catch (Exception)
            {
                // NG covers both a failed version lookup and a failed procedure call. They are not
                // told apart.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // サービス処理結果をレスポンス
            returnResponse();
        }

        /// <summary>
        /// 入力データチェック
        /// </summary>
        /// <param name="prm">WebServiceの文字列型データ（パラメータチェックあり）</param>
        public void CheckInputData(WsStringData prm)
        {
            #region 参照モード時
            //参照モード時は何も処理せず終了する
            if (prm.DBConnection.IsReferenceModeServer == true)
            {
                // CheckInputData reports through the STATUS_ERRORCHECK values, not STATUS_OK_NG,
                // so in reference mode it returns the error-check OK.
                setStatus(ServiceStatusConstant.STATUS_ERRORCHECK.OK);
                returnResponse();
                return;
            }
            #endregion

            // The steps below run strictly in order until the parallel block. A failure at any
            // step skips all later steps and yields NG.
            try
            {
                //物件設定を更新
                prm.SelectedBuken.UPDATE_CD = "U";
                // This step alone targets Properties.Settings.Default.DB_BASIC, not the Buken's
                // own database. SelectedBuken is written as an update ("U") into the management
                // data there.
                using (DataBaseAccess dbAccess = getDataBaseAccess(
                    // StoreProcedureに渡すパラメータ
                    nameof(ProcedureConstant.WriteBukenKanri)
                    , prm.DBConnection.InstanceName
                    , prm.DBConnection.UserName
                    , prm.DBConnection.Password
                    , Properties.Settings.Default.DB_BASIC
                    ))
                {
                    // The request's SelectedBuken object is sent as a one-row table. Its UPDATE_CD
                    // was set to "U" just above, so the caller's object is changed too.
                    dbAccess.SetParam("UdtBukenKanri", SqlDbType.Structured, DataObjectUtility.List2DataTable(new UdtBukenKanri[] { prm.SelectedBuken }));
                    // This runs before the numbering and check steps, so those see the updated
                    // Buken settings.
                    dbAccess.ExecProcedure();
                }

                //連番を採番する
                using (DataBaseAccess dbAccess = getDataBaseAccess(
                    // StoreProcedureに渡すパラメータ
                    nameof(ProcedureConstant.NumberingSeq)
                    , prm.DBConnection.InstanceName
                    , prm.DBConnection.UserName
                    , prm.DBConnection.Password
                    , prm.SelectedBuken.BUKEN_NM
                    ))
                {
                    // NumberingSeq runs with no extra parameters against the Buken's database and
                    // must finish before the check tables are set up.
                    dbAccess.ExecProcedure();
                }

                //チェックテーブルを初期化
                using (DataBaseAccess dbAccess = getDataBaseAccess(
                    // StoreProcedureに渡すパラメータ
                    nameof(ProcedureConstant.WriteErrorCheckBukenGaiyo)
                    , prm.DBConnection.InstanceName
                    , prm.DBConnection.UserName
                    , prm.DBConnection.Password
                    , prm.SelectedBuken.BUKEN_NM
                    ))
                {
                    // The two initialisation procedures (BukenGaiyo and KaiKijun) run one after
                    // the other, before any of the parallel checks start.
                    dbAccess.ExecProcedure();
                }
                // KaiKijun initialisation is the last sequential step before the parallel checks
                // begin.
                using (DataBaseAccess dbAccess = getDataBaseAccess(
                    // StoreProcedureに渡すパラメータ
                    nameof(ProcedureConstant.WriteErrorCheckKaiKijun)
                    , prm.DBConnection.InstanceName
                    , prm.DBConnection.UserName
                    , prm.DBConnection.Password
                    , prm.SelectedBuken.BUKEN_NM
                    ))
                {
                    dbAccess.ExecProcedure();
                }

                //Taskを利用し並行処理
                Task[] task = new Task[8];
                // Each of the eight tasks opens its own DataBaseAccess, so no access object is
                // shared between threads. The lambdas only read prm, which nothing writes to after
                // UPDATE_CD.
                task[0] = Task.Factory.StartNew(() =>
                {
                    //各テーブルをチェック
                    using (DataBaseAccess dbAccess = getDataBaseAccess(
                        // StoreProcedureに渡すパラメータ
                        nameof(ProcedureConstant.WriteErrorCheckKiso)
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        ))
                    {
                        dbAccess.ExecProcedure();
                    }
                });
                // Runs at the same time as the other checks. No order is guaranteed among the
                // eight tasks.
                task[1] = Task.Factory.StartNew(() =>
                {
                    //各テーブルをチェック
                    using (DataBaseAccess dbAccess = getDataBaseAccess(
                        // StoreProcedureに渡すパラメータ
                        nameof(ProcedureConstant.WriteErrorCheckHashira)
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        ))
                    {
                        dbAccess.ExecProcedure();
                    }
                });
                // Runs in parallel with the other seven checks.
                task[2] = Task.Factory.StartNew(() =>
                {
                    //各テーブルをチェック
                    using (DataBaseAccess dbAccess = getDataBaseAccess(
                        // StoreProcedureに渡すパラメータ
                        nameof(ProcedureConstant.WriteErrorCheckHari)
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        ))
                    {
                        dbAccess.ExecProcedure();
                    }
                });
                // Runs in parallel with the other seven checks.
                task[3] = Task.Factory.StartNew(() =>
                {
                    //各テーブルをチェック
                    using (DataBaseAccess dbAccess = getDataBaseAccess(
                        // StoreProcedureに渡すパラメータ
                        nameof(ProcedureConstant.WriteErrorCheckYuka)
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        ))
                    {
                        dbAccess.ExecProcedure();
                    }
                });
                // Runs in parallel with the other seven checks.
                task[4] = Task.Factory.StartNew(() =>
                {
                    //各テーブルをチェック
                    using (DataBaseAccess dbAccess = getDataBaseAccess(
                        // StoreProcedureに渡すパラメータ
                        nameof(ProcedureConstant.WriteErrorCheckKabe)
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        ))
                    {
                        dbAccess.ExecProcedure();
                    }
                });
                // Runs in parallel with the other seven checks.
                task[5] = Task.Factory.StartNew(() =>
                {
                    //各テーブルをチェック
                    using (DataBaseAccess dbAccess = getDataBaseAccess(
                        // StoreProcedureに渡すパラメータ
                        nameof(ProcedureConstant.WriteErrorCheckKaidan)
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        ))
                    {
                        dbAccess.ExecProcedure();
                    }
                });
                // Runs in parallel with the other seven checks.
                task[6] = Task.Factory.StartNew(() =>
                {
                    //各テーブルをチェック
                    using (DataBaseAccess dbAccess = getDataBaseAccess(
                        // StoreProcedureに渡すパラメータ
                        nameof(ProcedureConstant.WriteErrorCheckParapet)
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        ))
                    {
                        dbAccess.ExecProcedure();
                    }
                });
                // Last of the eight parallel checks. Adding a check means enlarging the array
                // above, or WaitAll will not cover it.
                task[7] = Task.Factory.StartNew(() =>
                {
                    //各テーブルをチェック
                    using (DataBaseAccess dbAccess = getDataBaseAccess(
                        // StoreProcedureに渡すパラメータ
                        nameof(ProcedureConstant.WriteErrorCheckZatsu)
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        ))
                    {
                        // Task.WaitAll below waits for every task, even if one faults. It then
                        // throws an AggregateException, which the outer catch turns into NG.
                        dbAccess.ExecProcedure();
                    }
                });

                //taskが終了するのを待つ
                Task.WaitAll(task);

                //エラーリスト対象区分付与
                using (DataBaseAccess dbAccess = getDataBaseAccess(
                    // StoreProcedureに渡すパラメータ
                    nameof(ProcedureConstant.UpdateErrorListTaisho)
                    , prm.DBConnection.InstanceName
                    , prm.DBConnection.UserName
                    , prm.DBConnection.Password
                    , prm.SelectedBuken.BUKEN_NM
                    ))
                {
                    dbAccess.ExecProcedure();
                }

                //エラー程度をエラーリストより取得
                var errorList = Utility.ExecReadProcedureUtility.ExecReadErrorList(
                    this
                    , prm.DBConnection
                    , prm.SelectedBuken.BUKEN_NM);

                //エラー程度が警告のデータがある場合、警告
                if (errorList.Where(x => x.ERROR_LEVEL == RcDBValueConstant.ERROR_LEVEL.WARNING.ToString()).Count() == 0)
                {
                    // Reached only when no error-list row has ERROR_LEVEL equal to the name of the
                    // WARNING enum member. An empty list, or rows with other levels only, gives
                    // OK.
                    setStatus(ServiceStatusConstant.STATUS_ERRORCHECK.OK);
                }
                else
                {
                    // One matching row is enough. For example, if two rows are read and one has
                    // the WARNING level, the status is WARNING.
                    setStatus(ServiceStatusConstant.STATUS_ERRORCHECK.WARNING);
                }
            }
            catch (Exception)
            {
                // NG is set only by exceptions, whether from any procedure, the parallel checks,
                // or reading the error list. Error-list contents never produce NG.
                setStatus(ServiceStatusConstant.STATUS_ERRORCHECK.NG);
            }

            // サービス処理結果をレスポンス
            returnResponse();
        }
    }
}
