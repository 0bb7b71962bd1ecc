/*
 * Runs two foundation-related service operations against the database of the project named by
 * prm.SelectedBuken.BUKEN_NM. CreateListIndex runs ten list-index stored procedures at once, one
 * per structural element, and waits for all of them. CalKiso reads thirteen input datasets at once
 * and passes them to an N010_KisoKeisan instance. It then runs CalMain and, only when that
 * succeeds, hands the instance to regCalcKeka. Both methods return early with OK in reference
 * mode, and otherwise set OK or NG through setStatus. Both finish by calling returnResponse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER.Calc;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using System.Threading.Tasks;

namespace K_RC_SERVER
{
    /// <summary>
    /// 計算処理系
    /// </summary>
    /// <seealso cref="K_RC_SERVER.Base.KRcServiceBase" />
    /// <seealso cref="IN010_Keisan" />
    public partial class N010_Keisan : KRcServiceBase, IN010_Keisan
    {
        /// <summary>
        /// 計算処理一覧データ登録
        /// </summary>
        /// <param name="prm">The prm.</param>
        public void CreateListIndex(WsStringData prm)
        {
            // In reference mode no procedure runs, yet the caller still gets OK.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // 参照モード時は何もしない
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                // The early return skips the returnResponse call at the end of the method, so the
                // response must be sent here.
                returnResponse();
                return;
            }

            // Task.WaitAll rethrows any task failure as an AggregateException, and the catch below
            // turns it into NG.
            try
            {
                #region プロシージャ実行

                // 別スレッドで処理する
                Task[] tasks = new Task[10];

                // 独立基礎
                tasks[0] = Task.Factory.StartNew(() =>
                {
                    // Each task gets its own access object inside its lambda, and using disposes
                    // it even when ExecProcedure throws. The procedure name is the simple name of
                    // the constant type, for example "CreateDokuritsuKisoListIndex".
                    using (var dba = getDataBaseAccess(
                        typeof(ProcedureConstant.CreateDokuritsuKisoListIndex).Name,
                        prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                        prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        // The procedure runs only for its effect in the database; nothing is read
                        // back.
                        dba.ExecProcedure();
                    }
                });

                // 連続基礎
                tasks[1] = Task.Factory.StartNew(() =>
                {
                    // The other nine tasks follow the same pattern as the first and differ only in
                    // the procedure type used for the name.
                    using (var dba = getDataBaseAccess(
                        typeof(ProcedureConstant.CreateRenzokuKisoListIndex).Name,
                        prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                        prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        dba.ExecProcedure();
                    }
                });

                // 柱
                tasks[2] = Task.Factory.StartNew(() =>
                {
                    using (var dba = getDataBaseAccess(
                        typeof(ProcedureConstant.CreateHashiraListIndex).Name,
                        prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                        prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        dba.ExecProcedure();
                    }
                });

                // 梁
                tasks[3] = Task.Factory.StartNew(() =>
                {
                    using (var dba = getDataBaseAccess(
                        typeof(ProcedureConstant.CreateHariListIndex).Name,
                        prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                        prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        dba.ExecProcedure();
                    }
                });

                // 床
                tasks[4] = Task.Factory.StartNew(() =>
                {
                    using (var dba = getDataBaseAccess(
                        typeof(ProcedureConstant.CreateYukaListIndex).Name,
                        prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                        prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        dba.ExecProcedure();
                    }
                });

                // ボイド
                tasks[5] = Task.Factory.StartNew(() =>
                {
                    using (var dba = getDataBaseAccess(
                        typeof(ProcedureConstant.CreateVoidListIndex).Name,
                        prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                        prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        dba.ExecProcedure();
                    }
                });

                // 壁
                tasks[6] = Task.Factory.StartNew(() =>
                {
                    using (var dba = getDataBaseAccess(
                        typeof(ProcedureConstant.CreateKabeListIndex).Name,
                        prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                        prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        dba.ExecProcedure();
                    }
                });

                // 地下壁
                tasks[7] = Task.Factory.StartNew(() =>
                {
                    using (var dba = getDataBaseAccess(
                        typeof(ProcedureConstant.CreateChikaKabeListIndex).Name,
                        prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                        prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        dba.ExecProcedure();
                    }
                });

                // 階段
                tasks[8] = Task.Factory.StartNew(() =>
                {
                    using (var dba = getDataBaseAccess(
                        typeof(ProcedureConstant.CreateKaidanListIndex).Name,
                        prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                        prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        dba.ExecProcedure();
                    }
                });

                // パラペット
                tasks[9] = Task.Factory.StartNew(() =>
                {
                    // This is the last of the ten slots. Adding an element needs a larger array,
                    // or the index overflows. A slot left empty makes Task.WaitAll throw an
                    // ArgumentException for the null entry.
                    using (var dba = getDataBaseAccess(
                        typeof(ProcedureConstant.CreateParapetListIndex).Name,
                        prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                        prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        dba.ExecProcedure();
                    }
                });

                // Blocks until all ten tasks have finished. If one or more faulted, the exception
                // comes only after the rest have completed, so the other procedures still run to
                // the end.
                Task.WaitAll(tasks);

                #endregion

                // Reached only when none of the ten procedures threw.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                // The exception details are dropped, so the caller sees only NG.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // Sends the response on both the success path and the failure path.
            returnResponse();
        }

        /// <summary>
        /// 基礎計算を実施します。
        /// </summary>
        /// <param name="prm">The prm.</param>
        public void CalKiso(WsStringData prm)
        {
            // This is the same reference-mode guard as in CreateListIndex, and it returns before
            // any data is read.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // 参照モード時は何もしない
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            try
            {
                // Stays false unless CalMain returns true.
                Boolean result = false;
                // 計算条件取得
                UdtKeisanJoken keisanJoken = null;
                // 物件概要マスタ取得
                UdtBukenGaiyo bukenGaiyo = null;
                // 適用材種
                IEnumerable<UdtTekinZaishu> tekinZaishu = null;
                // 定着表
                IEnumerable<UdtTeiChakuHyo> teiChakuHyo = null;
                // 通則取得
                UdtTsusoku tsusoku = null;
                // 計算書適用材種部位名取得
                IEnumerable<UdtKeisanShoTekinNm> keisanShoTekinNm = null;
                // 計算書雑適用材種部位名取得
                IEnumerable<UdtKeisanShoZatsuTekinNm> keisanShoZatsuTekinNm = null;
                // 部位名取得
                IEnumerable<UdtBuiNm> buiNm = null;
                // フック取得
                IEnumerable<UdtFook> fook = null;
                // 基礎基準取得
                UdtKisoKijun kisoKijun = null;
                // 基礎計算データ取得
                IEnumerable<UdtKisoKeisanData> kisoKeisanData = null;
                // 独立基礎一覧データ
                IEnumerable<UdtDokuritsuKisoListIndex> dokuritsuKisoListIndex = null;
                // 連続基礎一覧データ
                IEnumerable<UdtRenzokuKisoListIndex> renzokuKisoListIndex = null;

                #region 計算実行に必要な情報取得

                // 処理の遅延を防ぐために別スレッドで処理する
                Task.WaitAll(
                    Task.Factory.StartNew(() =>
                    {
                        // Each task writes exactly one captured local. The locals are read only
                        // after Task.WaitAll returns, when every write has finished. If any read
                        // throws, the wait throws and control jumps to the catch, so no
                        // calculation runs.
                        keisanJoken = ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.DBConnection,
                            prm.SelectedBuken.BUKEN_NM);
                    }),
                    Task.Factory.StartNew(() =>
                    {
                        bukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection,
                            prm.SelectedBuken.BUKEN_NM);
                    }),
                    Task.Factory.StartNew(() =>
                    {
                        tekinZaishu = ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection,
                            prm.SelectedBuken.BUKEN_NM);
                    }),
                    Task.Factory.StartNew(() =>
                    {
                        teiChakuHyo = ExecReadProcedureUtility.ExecReadTeiChakuHyo(this, prm.DBConnection,
                            prm.SelectedBuken.BUKEN_NM);
                    }),
                    Task.Factory.StartNew(() =>
                    {
                        tsusoku = ExecReadProcedureUtility.ExecReadTsusoku(this, prm.DBConnection,
                            prm.SelectedBuken.BUKEN_NM);
                    }),
                    Task.Factory.StartNew(() =>
                    {
                        keisanShoTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoTekinNm(this, prm.DBConnection,
                            prm.SelectedBuken.BUKEN_NM);
                    }),
                    Task.Factory.StartNew(() =>
                    {
                        keisanShoZatsuTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoZatsuTekinNm(
                            this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }),
                    Task.Factory.StartNew(() =>
                    {
                        buiNm = ExecReadProcedureUtility.ExecReadBuiNm(this, prm.DBConnection,
                            prm.SelectedBuken.BUKEN_NM);
                    }),
                    Task.Factory.StartNew(() =>
                    {
                        fook = ExecReadProcedureUtility.ExecReadFook(this, prm.DBConnection,
                            prm.SelectedBuken.BUKEN_NM);
                    }),
                    Task.Factory.StartNew(() =>
                    {
                        // Only the first row of the foundation criteria is kept. An empty result
                        // gives null, and that null is passed on to the calculator as is.
                        kisoKijun = ExecReadProcedureUtility.ExecReadKisoKijun(
                            this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM).FirstOrDefault();
                    }),
                    Task.Factory.StartNew(() =>
                    {
                        // Together with the two list-index reads below, this supplies the
                        // per-foundation data that CalMain works on.
                        kisoKeisanData = ExecReadProcedureUtility.ExecReadKisoKeisanData(this, prm.DBConnection,
                            prm.SelectedBuken.BUKEN_NM);
                    }),
                    Task.Factory.StartNew(() =>
                    {
                        dokuritsuKisoListIndex = ExecReadProcedureUtility.ExecReadDokuritsuKisoListIndex(
                            this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }),
                    Task.Factory.StartNew(() =>
                    {
                        renzokuKisoListIndex = ExecReadProcedureUtility.ExecReadRenzokuKisoListIndex(
                            this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    })
                );
                #endregion

                // The thirteen values are passed in the order they were declared above. Any read
                // that returned null is passed through unchanged.
                N010_KisoKeisan n010 = new N010_KisoKeisan(keisanJoken, bukenGaiyo, tekinZaishu, teiChakuHyo, tsusoku,
                    keisanShoTekinNm, keisanShoZatsuTekinNm, buiNm, fook, kisoKijun, kisoKeisanData,
                    dokuritsuKisoListIndex, renzokuKisoListIndex);

                // 基礎計算
                result = n010.CalMain();

                // 結果更新
                if (result)
                {
                    // Results are registered only after a successful calculation. An exception
                    // thrown here still ends in NG through the catch.
                    regCalcKeka(prm, n010);
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    // A false result from CalMain reports NG and registers nothing.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                // As in CreateListIndex, a read, calculation or registration exception is reduced
                // to NG.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // Sends the single response for every path after the reference-mode check.
            returnResponse();
        }
    }
}
