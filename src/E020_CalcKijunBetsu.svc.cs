/*
 * Serves the read and write operations for per-calculation-standard settings. Each operation
 * records OK or NG with setStatus and hands its result to returnResponse from KRcServiceBase. Read
 * methods fill the incoming view model in place: when CalcKijunCd is treated as absent they first
 * load BukenGaiyo for the selected BUKEN_NM, and otherwise they build an empty one with
 * KOKUSAI_TEKIN_FLG false; then they fetch the main rows and combo lists, in some cases on
 * parallel tasks. Write methods skip the database on a reference-mode connection. Otherwise they
 * turn lists into table-valued parameters, run one stored procedure inside a using block, and
 * report OK only when its return value is SUCCESSED. An exception thrown inside any method's try
 * block becomes NG status.
 */
using System;
using System.Collections.Generic;
using System.Data;

using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;

using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Constant;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_COMMON_LIB.DataObject.WebService;

using SYMETEC_COMMON_LIB.Utility;
using K_RC_SERVER.Base;

namespace K_RC_SERVER
{
    /// <summary>
    /// Web service - E020_CalcKijunBetsu
    /// </summary>
    public class E020_CalcKijunBetsu : KRcServiceBase, IE020_CalcKijunBetsu
    {
        /// <summary>
        /// Returns the name list for the selected BUKEN_NM. A null result from the read utility and
        /// an exception both give NG, and in both cases the null model goes to returnResponse.
        /// </summary>
        public IEnumerable<UdtCalcKijunNm> ReadCalcKijunNM(RcWsBase prm)
        {
            IEnumerable<UdtCalcKijunNm> model = null;
            try
            {
                // Only the selected BUKEN_NM is passed; no CalcKijunCd filter is applied to this
                // list.
                model = ExecReadProcedureUtility.ExecReadCalcKijunNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                // Only null counts as failure, so an empty sequence is still reported as OK.
                if (model != null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }

            return returnResponse(model);
        }

        /// <summary>
        /// Copies one calculation standard to another code with a single stored procedure call. The
        /// from code, to code and target kind come from prm unchecked, so equal or empty codes
        /// reach the procedure as they are.
        /// </summary>
        public void CopyCalcKijun(WsCalcKijunCopyInf prm)
        {
            // On a reference-mode connection nothing is copied, yet the caller still sees OK. This
            // check runs before the try, so the NG handling below does not cover it.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                returnResponse();
                return;
            }

            // Stays false unless the procedure reports SUCCESSED, so every other return value ends
            // in NG.
            bool returnCode = false;

            try
            {
                // The procedure name is the UpdateTeichakuHyoCopy type name. The fifth argument is
                // the DB_MASTER setting, not the selected BUKEN_NM that every Write method below
                // passes. The using block disposes dbAccess even when ExecProcedure throws.
                using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(ProcedureConstant.UpdateTeichakuHyoCopy).Name,
                                                                   prm.DBConnection.InstanceName,
                                                                   prm.DBConnection.UserName,
                                                                   prm.DBConnection.Password,
                                                                   K_RC_SERVER.Properties.Settings.Default.DB_MASTER))
                {
                    // The two codes are sent as Char and the target kind as Int. All three must be
                    // set before ExecProcedure runs.
                    dbAccess.SetParam("COPY_FROM_CODE", SqlDbType.Char, prm.CopyFromCalcKijunCode);
                    dbAccess.SetParam("COPY_TO_CODE", SqlDbType.Char, prm.CopyToCalcKijunCode);
                    dbAccess.SetParam("TARGET_KBN", SqlDbType.Int, prm.CopyTargetKbn);

                    // Runs the procedure named above with the parameters set so far; its outcome
                    // is read from ReturnValue right after.
                    dbAccess.ExecProcedure();

                    // 実行可否をチェック
                    SqlServerConstant.RETURN_VALUE returnValue = dbAccess.ReturnValue;

                    // Any RETURN_VALUE member other than SUCCESSED leaves returnCode false and
                    // leads to NG.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.SUCCESSED)
                    {
                        returnCode = true;
                    }

                    if (returnCode)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
            }
            catch (Exception)
            {
                // Reached when getDataBaseAccess, SetParam or ExecProcedure throws. By this point
                // the using block has already disposed dbAccess.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            // Runs on every path except the reference-mode one, which calls returnResponse itself
            // before returning early.
            returnResponse();
        }

        /// <summary>
        /// 日割計算基準[計算基準別]
        /// </summary>
        public VmHariKijun ReadHariKijun(VmHariKijun prm)
        {
            // BukenGaiyo must be set before the tasks below start, because the TekinKei task reads
            // its KOKUSAI_TEKIN_FLG.
            try
            {
                // 計算基準コードの指定なしの場合
                if (prm.CalcKijunCd == null)
                {
                    // 物件概要情報取得処理
                    prm.BukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // A failed lookup ends the method with a bare null after setting NG, without
                    // passing prm through returnResponse as the other exits do.
                    if (prm.BukenGaiyo == null)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                        return null;
                    }
                }
                else
                {
                    // With a code given, the flag is fixed to false instead of read, so TekinKei
                    // is then loaded as if KOKUSAI_TEKIN_FLG were off. Only null reaches the
                    // database branch here; an empty string lands in this branch.
                    prm.BukenGaiyo = new UdtBukenGaiyo();
                    // 計算基準コードの指定がある場合
                    prm.BukenGaiyo.KOKUSAI_TEKIN_FLG = false;
                }


                // 非同期実行
                // ストアド準備
                System.Threading.Tasks.Task[] tasks = new System.Threading.Tasks.Task[4];
                // The four reads run concurrently on thread-pool tasks, and each writes a
                // different property of prm. None reads another's output, so they may finish in
                // any order.
                tasks[0] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // 日割計算基準[計算基準別]取得
                    prm.HariKijun = ExecReadProcedureUtility.ExecReadHariKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.CalcKijunCd);
                });
                // BuiKeiTgt holds the same kind of data that ReadHashiraKijun stores in
                // BuiKeiTgtConf; WriteHariKijun sends it back under the UdtBuiKeiTgtConf
                // parameter.
                tasks[1] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // 分割係数目標設定情報の取得
                    prm.BuiKeiTgt = ExecReadProcedureUtility.ExecReadBuiKeiTgtConf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.CalcKijunCd);
                });
                // Reads prm.BukenGaiyo, which was assigned on the calling thread before any task
                // was started.
                tasks[2] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // 係数取得(警告区分ゾーン面積のみ）
                    prm.TekinKei = ComboBoxUtility.GetComboListKei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.BukenGaiyo.KOKUSAI_TEKIN_FLG);
                });
                // The flag is true only for a non-blank code. For example, null, "" or "  " give
                // false, and "01" gives true.
                tasks[3] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // コンボリスト用適用残務取得
                    prm.TekinZaishu = ComboBoxUtility.GetComboListTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, !string.IsNullOrWhiteSpace(prm.CalcKijunCd));
                });


                // WaitAll blocks until all four tasks end. If any task threw, WaitAll throws an
                // AggregateException, and the catch below turns it into NG.
                System.Threading.Tasks.Task.WaitAll(tasks);

                // A null from any one of the four reads fails the whole call, even though the
                // other properties are already set on prm and are returned with it.
                if (prm.HariKijun == null ||
                    prm.BuiKeiTgt == null ||
                    prm.TekinKei == null ||
                    prm.TekinZaishu == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            // prm goes back whether the status is OK or NG, carrying whatever properties were
            // filled before the failure.
            return returnResponse(prm);
        }

        /// <summary>
        /// 日割計算基準[計算基準別]
        /// </summary>
        public void WriteHariKijun(VmHariKijun prm)
        {
            // Reference mode reports OK without opening a connection or writing anything.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                returnResponse();
                return;
            }

            bool returnCode = false;

            try
            {
                // Opens against the selected BUKEN_NM with the WriteHariKijun procedure name; the
                // using block releases dbAccess on every exit from it.
                using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteHariKijun).Name,
                                                                   prm.DBConnection.InstanceName,
                                                                   prm.DBConnection.UserName,
                                                                   prm.DBConnection.Password,
                                                                   prm.SelectedBuken.BUKEN_NM))
                {
                    // パラメータ設定
                    dbAccess.SetParam("UdtHariKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHariKijun>(prm.HariKijun));
                    // Both tables go into one ExecProcedure, so HariKijun and BuiKeiTgt are
                    // written by a single procedure call rather than two.
                    dbAccess.SetParam("UdtBuiKeiTgtConf", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtBuiKeiTgtConf>(prm.BuiKeiTgt));

                    // ストアド実行
                    dbAccess.ExecProcedure();

                    // 実行可否をチェック
                    SqlServerConstant.RETURN_VALUE returnValue = dbAccess.ReturnValue;

                    // Success depends only on the procedure's return value; the converted tables
                    // themselves are not checked here.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.SUCCESSED)
                    {
                        returnCode = true;
                    }

                    if (returnCode)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
            }
            catch (Exception)
            {
                // Covers failures in opening, in List2DataTable conversion and in execution alike,
                // all reported as NG.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            returnResponse();
        }

        /// <summary>
        /// 礎地業基準[計算基準別]
        /// </summary>
        public VmKisoKijun ReadKisoKijun(VmKisoKijun prm)
        {
            // Uses the same BukenGaiyo step as ReadHariKijun, then does a single synchronous read.
            // That read receives only BUKEN_NM and CalcKijunCd, not BukenGaiyo.
            try
            {
                // 計算基準コードの指定なしの場合
                if (prm.CalcKijunCd == null)
                {
                    // 物件概要情報取得処理
                    prm.BukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    if (prm.BukenGaiyo == null)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                        return null;
                    }
                }
                else
                {
                    prm.BukenGaiyo = new UdtBukenGaiyo();
                    // 計算基準コードの指定がある場合
                    prm.BukenGaiyo.KOKUSAI_TEKIN_FLG = false;
                }

                // The null CalcKijunCd case is passed through unchanged to the read utility.
                prm.KisoKijun = ExecReadProcedureUtility.ExecReadKisoKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.CalcKijunCd);

                // Only KisoKijun decides the status, since no combo lists are loaded for this
                // standard.
                if (prm.KisoKijun != null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }

            return returnResponse(prm);
        }

        /// <summary>
        /// 礎地業基準[計算基準別]
        /// </summary>
        public void WriteKisoKijun(VmKisoKijun prm)
        {
            // As in the other Write methods, reference mode reports OK and returns before any
            // database work.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                returnResponse();
                return;
            }

            bool returnCode = false;

            try
            {
                // The procedure name comes from the WriteKisoKijun type, and the connection
                // targets the selected BUKEN_NM.
                using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteKisoKijun).Name,
                                                                   prm.DBConnection.InstanceName,
                                                                   prm.DBConnection.UserName,
                                                                   prm.DBConnection.Password,
                                                                   prm.SelectedBuken.BUKEN_NM))
                {
                    // パラメータ設定
                    dbAccess.SetParam("UdtKisoKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKisoKijun>(prm.KisoKijun));

                    // ストアド実行
                    dbAccess.ExecProcedure();

                    // 実行可否をチェック
                    SqlServerConstant.RETURN_VALUE returnValue = dbAccess.ReturnValue;

                    // Only SUCCESSED sets returnCode; every other value leaves the status at NG.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.SUCCESSED)
                    {
                        returnCode = true;
                    }

                    if (returnCode)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            returnResponse();
        }

        /// <summary>
        /// 柱･内壁養生基準[計算基準別]
        /// </summary>
        public VmHashiraKijun ReadHashiraKijun(VmHashiraKijun prm)
        {
            // BukenGaiyo is resolved first for the same reason as in ReadHariKijun: the TekinKei
            // task below reads its flag.
            try
            {
                // 計算基準コードの指定なしの場合
                if (prm.CalcKijunCd == null)
                {
                    // 物件概要情報取得処理
                    prm.BukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    if (prm.BukenGaiyo == null)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                        return null;
                    }
                }
                else
                {
                    prm.BukenGaiyo = new UdtBukenGaiyo();
                    // 計算基準コードの指定がある場合
                    prm.BukenGaiyo.KOKUSAI_TEKIN_FLG = false;
                }

                // 非同期実行
                // ストアド準備
                System.Threading.Tasks.Task[] tasks = new System.Threading.Tasks.Task[4];
                // Four tasks again, each assigning its own property of prm; they share only the
                // read-only inputs on prm.
                tasks[0] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // 柱･内壁養生基準[計算基準別]取得
                    prm.HashiraKijun = ExecReadProcedureUtility.ExecReadHashiraKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.CalcKijunCd);
                });
                // The result is stored in BuiKeiTgtConf, the property that WriteHashiraKijun sends
                // back.
                tasks[1] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // 分割係数目標設定情報の取得
                    prm.BuiKeiTgtConf = ExecReadProcedureUtility.ExecReadBuiKeiTgtConf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.CalcKijunCd);
                });
                tasks[2] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // コンボリスト用適用残務取得
                    bool TekinZaishuFlag;
                    // The flag comes from a null test alone. For example, an empty CalcKijunCd
                    // gives true here, while the IsNullOrWhiteSpace test in ReadHariKijun gives
                    // false for the same value.
                    if (prm.CalcKijunCd == null)
                    {
                        TekinZaishuFlag = false;
                    }
                    else
                    {
                        TekinZaishuFlag = true;
                    }
                    prm.TekinZaishu = ComboBoxUtility.GetComboListTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, TekinZaishuFlag);
                });
                // Reads KOKUSAI_TEKIN_FLG, which is false whenever a CalcKijunCd was given.
                tasks[3] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // 係数取得(警告区分ゾーン面積のみ）
                    prm.TekinKei = ComboBoxUtility.GetComboListKei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.BukenGaiyo.KOKUSAI_TEKIN_FLG);
                });

                // An exception from any task surfaces here as an AggregateException and ends in
                // the catch below.
                System.Threading.Tasks.Task.WaitAll(tasks);

                // All four results must be non-null for OK; the check runs only after every task
                // has finished.
                if (prm.HashiraKijun == null ||
                    prm.BuiKeiTgtConf == null ||
                    prm.TekinZaishu == null ||
                    prm.TekinKei == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            return returnResponse(prm);
        }

        /// <summary>
        /// 柱･内壁養生基準[計算基準別]
        /// </summary>
        public void WriteHashiraKijun(VmHashiraKijun prm)
        {
            // Reference mode short-circuits to OK before any connection is made.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                returnResponse();
                return;
            }

            bool returnCode = false;

            try
            {
                // Targets the selected BUKEN_NM with the WriteHashiraKijun procedure name.
                using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteHashiraKijun).Name,
                                                                   prm.DBConnection.InstanceName,
                                                                   prm.DBConnection.UserName,
                                                                   prm.DBConnection.Password,
                                                                   prm.SelectedBuken.BUKEN_NM))
                {
                    // These locals hold the same sequence references as prm; nothing is filtered
                    // or copied before conversion.
                    IEnumerable<UdtHashiraKijun> udtHashiraKijun = prm.HashiraKijun;
                    IEnumerable<UdtBuiKeiTgtConf> udtBuiKeiTgt = prm.BuiKeiTgtConf;
                    // パラメータ設定
                    dbAccess.SetParam("UdtHashiraKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHashiraKijun>(udtHashiraKijun));
                    // Both tables are bound before the single ExecProcedure, so the two lists are
                    // written by one procedure call.
                    dbAccess.SetParam("UdtBuiKeiTgtConf", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtBuiKeiTgtConf>(udtBuiKeiTgt));

                    // ストアド実行
                    dbAccess.ExecProcedure();

                    // 実行可否をチェック
                    SqlServerConstant.RETURN_VALUE returnValue = dbAccess.ReturnValue;

                    // Only SUCCESSED makes the write count as OK.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.SUCCESSED)
                    {
                        returnCode = true;
                    }

                    if (returnCode)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            returnResponse();
        }


        /// <summary>
        /// 床･天井養生基準[計算基準別]
        /// </summary>
        public VmYukaKijun ReadYukaKijun(VmYukaKijun prm)
        {
            // Resolves BukenGaiyo before the tasks because the TekinKei task reads
            // KOKUSAI_TEKIN_FLG from it.
            try
            {
                // 計算基準コードの指定なしの場合
                if (prm.CalcKijunCd == null)
                {
                    // 物件概要情報取得処理
                    prm.BukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    if (prm.BukenGaiyo == null)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                        return null;
                    }
                }
                else
                {
                    prm.BukenGaiyo = new UdtBukenGaiyo();
                    // 計算基準コードの指定がある場合
                    prm.BukenGaiyo.KOKUSAI_TEKIN_FLG = false;
                }


                // 非同期実行
                // ストアド準備
                System.Threading.Tasks.Task[] tasks = new System.Threading.Tasks.Task[4];
                // Runs alongside the other three reads; each task writes a different property of
                // prm.
                tasks[0] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // 床･天井養生基準[計算基準別]取得
                    prm.YukaKijun = ExecReadProcedureUtility.ExecReadYukaKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.CalcKijunCd);
                });
                // VoidKijun is read with YukaKijun, and WriteYukaKijun later sends both in one
                // call.
                tasks[1] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // ボイド基準の取得
                    prm.VoidKijun = ExecReadProcedureUtility.ExecReadVoidKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.CalcKijunCd);
                });
                tasks[2] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // コンボリスト用適用残務取得
                    prm.TekinZaishu = ComboBoxUtility.GetComboListTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, !string.IsNullOrWhiteSpace(prm.CalcKijunCd));
                });
                tasks[3] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // 係数取得(警告区分ゾーン面積のみ）
                    prm.TekinKei = ComboBoxUtility.GetComboListKei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.BukenGaiyo.KOKUSAI_TEKIN_FLG);
                });

                System.Threading.Tasks.Task.WaitAll(tasks);

                // A null from any of YukaKijun, VoidKijun, TekinKei or TekinZaishu gives NG for
                // the whole read.
                if (prm.YukaKijun == null ||
                    prm.VoidKijun == null ||
                    prm.TekinKei == null ||
                    prm.TekinZaishu == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            return returnResponse(prm);
        }

        /// <summary>
        /// 床･天井養生基準[計算基準別]
        /// </summary>
        public void WriteYukaKijun(VmYukaKijun prm)
        {
            // Reference mode reports OK without writing.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                returnResponse();
                return;
            }

            bool returnCode = false;

            try
            {
                using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteYukaKijun).Name,
                                                                   prm.DBConnection.InstanceName,
                                                                   prm.DBConnection.UserName,
                                                                   prm.DBConnection.Password,
                                                                   prm.SelectedBuken.BUKEN_NM))
                {
                    // パラメータ設定
                    dbAccess.SetParam("UdtYukaKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtYukaKijun>(prm.YukaKijun));
                    // The second table goes into the same ExecProcedure as UdtYukaKijun, so both
                    // lists are written by one procedure call.
                    dbAccess.SetParam("UdtVoidKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtVoidKijun>(prm.VoidKijun));

                    // ストアド実行
                    dbAccess.ExecProcedure();

                    // 実行可否をチェック
                    SqlServerConstant.RETURN_VALUE returnValue = dbAccess.ReturnValue;

                    // Any return value other than SUCCESSED leaves the status at NG.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.SUCCESSED)
                    {
                        returnCode = true;
                    }

                    if (returnCode)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            returnResponse();
        }

        /// <summary>
        /// 壁仕上げ養生基準[計算基準別]
        /// </summary>
        public VmKabeKijun ReadKabeKijun(VmKabeKijun prm)
        {
            // Here a blank or whitespace CalcKijunCd also counts as absent. For example, "" loads
            // BukenGaiyo from the database, where the null-only test in ReadYukaKijun would build
            // an empty one instead.
            try
            {
                // 計算基準コードの指定なしの場合
                if (string.IsNullOrWhiteSpace(prm.CalcKijunCd))
                {
                    // 物件概要情報取得処理
                    prm.BukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    if (prm.BukenGaiyo == null)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                        return null;
                    }
                }
                else
                {
                    prm.BukenGaiyo = new UdtBukenGaiyo();
                    // 計算基準コードの指定がある場合
                    prm.BukenGaiyo.KOKUSAI_TEKIN_FLG = false;
                }

                // 非同期実行
                // ストアド準備
                System.Threading.Tasks.Task[] tasks = new System.Threading.Tasks.Task[3];
                // Only three tasks run for this standard, with no BuiKeiTgtConf or VoidKijun
                // companion read.
                tasks[0] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    prm.KabeKijun = ExecReadProcedureUtility.ExecReadKabeKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.CalcKijunCd);
                });
                tasks[1] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // コンボリスト用適用残務取得
                    prm.TekinZaishu = ComboBoxUtility.GetComboListTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, !string.IsNullOrWhiteSpace(prm.CalcKijunCd));
                });
                tasks[2] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // 係数取得(警告区分ゾーン面積のみ）
                    prm.TekinKei = ComboBoxUtility.GetComboListKei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.BukenGaiyo.KOKUSAI_TEKIN_FLG);
                });

                // Waits for all three tasks; a fault in any of them is rethrown and handled as NG.
                System.Threading.Tasks.Task.WaitAll(tasks);

                // OK requires all three results to be non-null.
                if (prm.KabeKijun == null ||
                    prm.TekinZaishu == null ||
                    prm.TekinKei == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            return returnResponse(prm);
        }

        /// <summary>
        /// 壁仕上げ養生基準[計算基準別]
        /// </summary>
        public void WriteKabeKijun(VmKabeKijun prm)
        {
            // Reference mode reports OK and skips the write.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                returnResponse();
                return;
            }

            bool returnCode = false;

            try
            {
                // Targets the selected BUKEN_NM with the WriteKabeKijun procedure name; a single
                // table is sent.
                using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteKabeKijun).Name,
                                                                   prm.DBConnection.InstanceName,
                                                                   prm.DBConnection.UserName,
                                                                   prm.DBConnection.Password,
                                                                   prm.SelectedBuken.BUKEN_NM))
                {
                    // パラメータ設定
                    dbAccess.SetParam("UdtKabeKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKabeKijun>(prm.KabeKijun));

                    // ストアド実行
                    dbAccess.ExecProcedure();

                    // 実行可否をチェック
                    SqlServerConstant.RETURN_VALUE returnValue = dbAccess.ReturnValue;

                    // Only SUCCESSED leads to OK.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.SUCCESSED)
                    {
                        returnCode = true;
                    }

                    if (returnCode)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            returnResponse();
        }

        /// <summary>
        /// 階段養生基準[計算基準別]
        /// </summary>
        public VmKaidanKijun ReadKaidanKijun(VmKaidanKijun prm)
        {
            // Like ReadKabeKijun, this treats a whitespace code as absent, then does one
            // synchronous read with no combo lists.
            try
            {
                // 計算基準コードの指定なしの場合
                if (string.IsNullOrWhiteSpace(prm.CalcKijunCd))
                {
                    // 物件概要情報取得処理
                    prm.BukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    if (prm.BukenGaiyo == null)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                        return null;
                    }
                }
                else
                {
                    prm.BukenGaiyo = new UdtBukenGaiyo();
                    // 計算基準コードの指定がある場合
                    prm.BukenGaiyo.KOKUSAI_TEKIN_FLG = false;
                }


                // The original CalcKijunCd is passed on unchanged, including a blank value.
                prm.KaidanKijun = ExecReadProcedureUtility.ExecReadKaidanKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.CalcKijunCd);

                // KaidanKijun alone decides the status.
                if (prm.KaidanKijun == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }

            return returnResponse(prm);
        }

        /// <summary>
        /// 階段養生基準[計算基準別]
        /// </summary>
        public void WriteKaidanKijun(VmKaidanKijun prm)
        {
            // Reference mode reports OK without touching the database.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                returnResponse();
                return;
            }

            bool returnCode = false;

            try
            {
                // Targets the selected BUKEN_NM with the WriteKaidanKijun procedure name.
                using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteKaidanKijun).Name,
                                                                   prm.DBConnection.InstanceName,
                                                                   prm.DBConnection.UserName,
                                                                   prm.DBConnection.Password,
                                                                   prm.SelectedBuken.BUKEN_NM))
                {
                    // パラメータ設定
                    dbAccess.SetParam("UdtKaidanKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKaidanKijun>(prm.KaidanKijun));

                    // ストアド実行
                    dbAccess.ExecProcedure();

                    // 実行可否をチェック
                    SqlServerConstant.RETURN_VALUE returnValue = dbAccess.ReturnValue;

                    // Only SUCCESSED counts as a completed write.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.SUCCESSED)
                    {
                        returnCode = true;
                    }

                    if (returnCode)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            returnResponse();
        }

        /// <summary>
        /// 雑工種基準[計算基準別]
        /// </summary>
        public VmZatsuKijun ReadZatsuKijun(VmZatsuKijun prm)
        {
            // Uses the null-only test: an empty CalcKijunCd builds an empty BukenGaiyo instead of
            // reading one.
            try
            {
                // 計算基準コードの指定なしの場合
                if (prm.CalcKijunCd == null)
                {
                    // 物件概要情報取得処理
                    prm.BukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    if (prm.BukenGaiyo == null)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                        return null;
                    }
                }
                else
                {
                    prm.BukenGaiyo = new UdtBukenGaiyo();
                    // 計算基準コードの指定がある場合
                    prm.BukenGaiyo.KOKUSAI_TEKIN_FLG = false;
                }

                // A single synchronous read; no tasks or combo lists are involved for this
                // standard.
                prm.ZatsuKijun = ExecReadProcedureUtility.ExecReadZatsuKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.CalcKijunCd);

                // Null from the read gives NG; an empty sequence still counts as OK.
                if (prm.ZatsuKijun == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }

            return returnResponse(prm);
        }

        /// <summary>
        /// 雑工種基準[計算基準別]
        /// </summary>
        public void WriteZatsuKijun(VmZatsuKijun prm)
        {
            // Reference mode reports OK and returns before the try.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                returnResponse();
                return;
            }

            bool returnCode = false;

            try
            {
                // Targets the selected BUKEN_NM with the WriteZatsuKijun procedure name.
                using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteZatsuKijun).Name,
                                                                   prm.DBConnection.InstanceName,
                                                                   prm.DBConnection.UserName,
                                                                   prm.DBConnection.Password,
                                                                   prm.SelectedBuken.BUKEN_NM))
                {
                    // This local holds the same sequence as prm.ZatsuKijun; it is converted
                    // unchanged.
                    IEnumerable<UdtZatsuKijun> udtZatsuKijun = prm.ZatsuKijun;
                    // パラメータ設定
                    dbAccess.SetParam("UdtZatsuKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtZatsuKijun>(udtZatsuKijun));

                    // ストアド実行
                    dbAccess.ExecProcedure();

                    // 実行可否をチェック
                    SqlServerConstant.RETURN_VALUE returnValue = dbAccess.ReturnValue;

                    // Only SUCCESSED sets returnCode to true.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.SUCCESSED)
                    {
                        returnCode = true;
                    }

                    if (returnCode)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            returnResponse();
        }

        /// <summary>
        /// 単位重量及び加重平均[計算基準別] 画面表示データ取得
        /// </summary>
        public VmTaniJuryoMaintenance ReadTaniJuryoMaintenance(VmTaniJuryoMaintenance prm)
        {
            // The order matters: TekinZaishu must be resolved first because it is an input to the
            // maintenance read. BukenGaiyo is read last.
            try
            {
                // A TekinZaishu list already supplied by the caller is kept and reused; it is
                // fetched only when null.
                if (prm.TekinZaishu == null)
                {
                    // 明細[適用残務]取得
                    prm.TekinZaishu = ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                }

                // 単位重量メインテナンス取得
                prm.TaniJuryoMaintenanceData = ExecReadProcedureUtility.ExecReadTaniJuryoMaintenance(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM,
                                                                                                     prm.KijunCd, prm.TekinZaishu);
                // On failure this method returns through returnResponse with prm, where the
                // null-CalcKijunCd branches of the Read*Kijun methods return a bare null.
                if (prm.TaniJuryoMaintenanceData == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    return returnResponse(prm);
                }

                // BukenGaiyo is always read from the database here, because there is no
                // CalcKijunCd branch in this method.
                prm.BukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (prm.BukenGaiyo == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    return returnResponse(prm);
                }


                // OK is set only after both reads returned non-null values.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }

            return returnResponse(prm);
        }

        /// <summary>
        /// Writes the TaniJuryodata list as one table-valued parameter through the WriteTanijuryo
        /// procedure.
        /// </summary>
        public void WriteTaniJuryo(WsTaniJuryoInf prm)
        {
            // Reference mode reports OK and writes nothing.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                returnResponse();
                return;
            }

            bool returnCode = false;

            try
            {
                // Targets the selected BUKEN_NM with the WriteTanijuryo type name as the procedure
                // name.
                using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteTanijuryo).Name,
                                                                   prm.DBConnection.InstanceName,
                                                                   prm.DBConnection.UserName,
                                                                   prm.DBConnection.Password,
                                                                   prm.SelectedBuken.BUKEN_NM))
                {
                    // パラメータ設定
                    dbAccess.SetParam("UdtTaniJuryo", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtTaniJuryo>(prm.TaniJuryodata));

                    // ストアド実行
                    dbAccess.ExecProcedure();

                    // 実行可否をチェック
                    SqlServerConstant.RETURN_VALUE returnValue = dbAccess.ReturnValue;

                    // Any return value other than SUCCESSED results in NG.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.SUCCESSED)
                    {
                        returnCode = true;
                    }

                    if (returnCode)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            returnResponse();
        }

        /// <summary>
        /// 複層フック単価メインテナンス取得
        /// </summary>
        public VmFookMaintenance ReadFookMaintenance(VmFookMaintenance prm)
        {
            // Follows the same order as ReadTaniJuryoMaintenance: TekinZaishu, then the
            // maintenance data that depends on it, then BukenGaiyo.
            try
            {
                // A caller-supplied TekinZaishu is reused; only a null one triggers the read.
                if (prm.TekinZaishu == null)
                {
                    // 明細[適用残務]取得
                    prm.TekinZaishu = ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                }

                // Takes KijunCd and the resolved TekinZaishu list as inputs, so the latter must be
                // set before this call.
                prm.FookMaintenanceData = ExecReadProcedureUtility.ExecReadFookMaintenance(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM,
                                                                                           prm.KijunCd, prm.TekinZaishu);
                // An early NG exit still returns prm through returnResponse, including the
                // TekinZaishu that was just loaded.
                if (prm.FookMaintenanceData == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    return returnResponse(prm);
                }

                // Read last and always from the database; a null here makes the call NG even
                // though FookMaintenanceData is already filled.
                prm.BukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (prm.BukenGaiyo == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    return returnResponse(prm);
                }


                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            return returnResponse(prm);
        }

        /// <summary>
        /// 複層フック単価メインテナンス
        /// </summary>
        public void WriteFook(WsFookInf prm)
        {
            // Reference mode reports OK without writing.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                returnResponse();
                return;
            }

            bool returnCode = false;

            try
            {
                // Targets the selected BUKEN_NM with the WriteFook procedure name; Fookdata is the
                // only table sent.
                using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteFook).Name,
                                                                   prm.DBConnection.InstanceName,
                                                                   prm.DBConnection.UserName,
                                                                   prm.DBConnection.Password,
                                                                   prm.SelectedBuken.BUKEN_NM))
                {
                    // パラメータ設定
                    dbAccess.SetParam("UdtFook", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtFook>(prm.Fookdata));

                    // ストアド実行
                    dbAccess.ExecProcedure();

                    // 実行可否をチェック
                    SqlServerConstant.RETURN_VALUE returnValue = dbAccess.ReturnValue;

                    // Only SUCCESSED sets returnCode, so any other result gives NG.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.SUCCESSED)
                    {
                        returnCode = true;
                    }

                    if (returnCode)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            returnResponse();
        }
    }
}
