/*
 * Handles web requests that recompute material figures and totals for the selected project,
 * identified by prm.SelectedBuken.BUKEN_NM. Each entry point first checks whether the connection
 * is in reference mode; if so, it reports OK and returns without touching the database.
 * CalZatsuShiryo reads thirteen input sets in parallel through ExecReadProcedureUtility and passes
 * them all to N010_ZatsuShiryoKeisan. It runs CalMain and stores the results through regCalcKeka
 * only when the calculation succeeds. Each Sum method instead runs a single stored procedure
 * through a DataBaseAccess obtained from getDataBaseAccess. Inside the try blocks, every outcome
 * ends with setStatus followed by returnResponse, and any exception becomes an NG status.
 */
using System;
using System.Threading.Tasks;

using SYMETEC_SERVER_LIB.DataBase;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Calc;
using static K_RC_COMMON_LIB.Constant.ServiceStatusConstant;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_RC_SERVER {
    /// <summary>
    /// Webサービスインターフェース　雑資料計算（共通集計）
    /// </summary>
    public partial class N010_Keisan : KRcServiceBase, IN010_Keisan {

        /// <summary>
        /// 雑資料計算の計算を行う
        /// </summary>
        /// <param name="prm">WebサービスのPOST型引数</param>
        public void CalZatsuShiryo(WsStringData prm) {
            // Reference-mode servers get an OK status with no reads, calculation or writes. This
            // check sits outside the try, so an exception raised here, such as from a null
            // DBConnection, is not turned into NG by this method.
            if (prm.DBConnection.IsReferenceModeServer) {
                // 参照モード
                setStatus(STATUS_OK_NG.OK);  // 処理ステータスを成功に
                // The early return skips the returnResponse at the end of the method, so this call
                // is the only response on this path.
                returnResponse();
                return;
            }

            // Declared before the try but assigned and read only inside it; its value decides
            // whether results are registered.
            bool calcOk;
            // The parallel reads, the calculation and the registration all sit in one try, so a
            // failure at any stage ends in NG. OK is set only after regCalcKeka has returned.
            try {

                // 読み込みストアド１　計算条件
                UdtKeisanJoken keisanJoken = null;
                // 読み込みストアド２　物件概要
                UdtBukenGaiyo bukenGaiyo = null;
                // 読み込みストアド３　適用材料
                IEnumerable<UdtTekinZaishu> tekinZaishu = null;
                // 読み込みストアド４　定着表
                IEnumerable<UdtTeiChakuHyo> teiChakuHyo = null;
                // 読み込みストアド５　通則
                UdtTsusoku tsusoku = null;
                // 読み込みストアド６　計算書適用名
                IEnumerable<UdtKeisanShoTekinNm> keisanShoTekinNm = null;
                // 読み込みストアド７　計算書雑資材適用名
                IEnumerable<UdtKeisanShoZatsuTekinNm> keisanShoZatsuTekinNm = null;
                // 読み込みストアド10　部位名称
                IEnumerable<UdtBuiNm> buiNm = null;
                // 読み込みストアド11　階基準
                IEnumerable<UdtKaiKijun> kaiKijun = null;
                // 読み込みストアド12　適用区分別雑資材
                IEnumerable<UdtTekinKeiBetsuZaishu> tekinKeiBetsuZaishu = null;
                // 読み込みストアド13　雑資材リスト
                IEnumerable<UdtZatsuShiryoList> zatsuShiryoList = null;
                // 読み込みストアド14　雑資材取り情報
                IEnumerable<UdtZatsuShiryoToriInfo> zatsuShiryoToriInfo = null;
                // 読み込みストアド15　雑資材ひろい情報
                IEnumerable<UdtZatsuShiryoHiroi> zatsuShiryoHiroi = null;

                // 読込ストアド実行（全て並列実行する）
                Task.WaitAll(
                    // 読み込みストアド１
                    Task.Factory.StartNew(() => {
                        // Each task assigns only its own captured local, so the tasks share no
                        // written variable. They do all use this and the same prm.DBConnection
                        // object at the same time. Task.WaitAll blocks until every read has
                        // finished, which makes all the assignments visible before the calculation
                        // object is built. If any read throws, WaitAll throws an
                        // AggregateException once all tasks have completed, and the catch below
                        // turns that into NG.
                        keisanJoken = ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }),
                    // 読み込みストアド２
                    Task.Factory.StartNew(() => {
                        // Like every read here, this one takes the service instance, the request's
                        // connection and the project name, and its result is used only after
                        // WaitAll returns.
                        bukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }),
                    // 読み込みストアド３
                    Task.Factory.StartNew(() => {
                        tekinZaishu = ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }),
                    // 読み込みストアド４
                    Task.Factory.StartNew(() => {
                        teiChakuHyo = ExecReadProcedureUtility.ExecReadTeiChakuHyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }),
                    // 読み込みストアド５
                    Task.Factory.StartNew(() => {
                        tsusoku = ExecReadProcedureUtility.ExecReadTsusoku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }),
                    // 読み込みストアド６
                    Task.Factory.StartNew(() => {
                        keisanShoTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }),
                    // 読み込みストアド７
                    Task.Factory.StartNew(() => {
                        keisanShoZatsuTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoZatsuTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }),
                    // 読み込みストアド10
                    Task.Factory.StartNew(() => {
                        buiNm = ExecReadProcedureUtility.ExecReadBuiNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }),
                    // 読み込みストアド11
                    Task.Factory.StartNew(() => {
                        kaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }),
                    // 読み込みストアド12
                    Task.Factory.StartNew(() => {
                        // Reads 12, 14 and 15 pass an extra trailing null argument to their
                        // utility method; the other reads pass only the service, the connection
                        // and the project name.
                        tekinKeiBetsuZaishu = ExecReadProcedureUtility.ExecReadTekinKeiBetsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);
                    }),
                    // 読み込みストアド13
                    Task.Factory.StartNew(() => {
                        zatsuShiryoList = ExecReadProcedureUtility.ExecReadZatsuShiryoList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }),
                    // 読み込みストアド14
                    Task.Factory.StartNew(() => {
                        zatsuShiryoToriInfo = ExecReadProcedureUtility.ExecReadZatsuShiryoToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);
                    }),
                    // 読み込みストアド15
                    Task.Factory.StartNew(() => {
                        zatsuShiryoHiroi = ExecReadProcedureUtility.ExecReadZatsuShiryoHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);
                    })
                );

                // 計算用クラスのオブジェクトを作成し計算を実行する
                N010_ZatsuShiryoKeisan keisan = new N010_ZatsuShiryoKeisan(
                    keisanJoken,
                    bukenGaiyo,
                    tekinZaishu,
                    teiChakuHyo,
                    tsusoku,
                    keisanShoTekinNm,
                    keisanShoZatsuTekinNm,
                    buiNm,
                    kaiKijun,
                    tekinKeiBetsuZaishu,
                    zatsuShiryoList,
                    zatsuShiryoToriInfo,
                    zatsuShiryoHiroi
                );
                // CalMain reports a failed calculation by returning false rather than by throwing.
                // That case gives NG, just as an exception does, and also skips registration.
                calcOk = keisan.CalMain();

                // Results are registered only after a successful calculation. If regCalcKeka
                // throws, the OK below is never set and the catch reports NG instead.
                if (calcOk) {
                    // 計算結果の登録
                    regCalcKeka(prm, keisan);

                    // 処理ステータスを成功に
                    setStatus(STATUS_OK_NG.OK);
                } else {
                    // 処理ステータスを失敗に
                    setStatus(STATUS_OK_NG.NG);
                }

            } catch (Exception) {
                // The exception object is discarded, so the caller sees the same NG status whether
                // the failure came from a read, from CalMain or from regCalcKeka.
                setStatus(STATUS_OK_NG.NG);  // 処理ステータスを失敗に
            }
            // Reached after the success branch, the failure branch or the catch, so a
            // non-reference request responds once, after its status has been set.
            returnResponse();

        }


        /// <summary>
        /// 小口片枠の合計計算
        /// </summary>
        /// <param name="prm">WebサービスのPOST型引数</param>
        public void SumKoguchi(WsStringData prm) {
            // The same reference-mode short-circuit as in CalZatsuShiryo: OK is reported and no
            // procedure is run.
            if (prm.DBConnection.IsReferenceModeServer) {
                // 参照モード
                setStatus(STATUS_OK_NG.OK);  // 処理ステータスを成功に
                returnResponse();
                return;
            }

            // The try covers obtaining the access object, running the procedure and disposing it,
            // so a failure in any of the three gives NG.
            try {
                // The stored procedure is selected by the simple name of the nested type
                // ProcedureConstant.SumKoguchiKatawaku, which is the string "SumKoguchiKatawaku".
                // It is called with the connection's instance name, user name and password, the
                // selected project name and a trailing null. Because setStatus(OK) sits inside the
                // using block, an exception thrown while disposing still reaches the catch, which
                // then calls setStatus(NG) after the OK.
                using (DataBaseAccess db = getDataBaseAccess(typeof(ProcedureConstant.SumKoguchiKatawaku).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM, null)) {
                    // プロシージャの実行
                    db.ExecProcedure();

                    // 処理ステータスを成功に
                    setStatus(STATUS_OK_NG.OK);
                }
            } catch (Exception) {
                // 処理ステータスを失敗に
                setStatus(STATUS_OK_NG.NG);
            }

            // Runs after both success and failure, so each non-reference request gets a response
            // once its status has been set.
            returnResponse();
        }

        /// <summary>
        /// 部位階別合計計算
        /// </summary>
        /// <param name="prm">WebサービスのPOST型引数</param>
        public void SumBuiKaiBetsu(WsStringData prm) {
            // Same reference-mode check as the other entry points; OK is reported without running
            // SumBuiKaiBetsu.
            if (prm.DBConnection.IsReferenceModeServer) {
                // 参照モード
                setStatus(STATUS_OK_NG.OK);  // 処理ステータスを成功に
                returnResponse();
                return;
            }

            try {
                // Same pattern as SumKoguchi, using the procedure named SumBuiKaiBetsu. Among the
                // Sum methods, only the constant type passed to getDataBaseAccess differs.
                using (DataBaseAccess db = getDataBaseAccess(typeof(ProcedureConstant.SumBuiKaiBetsu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM, null)) {
                    // プロシージャの実行
                    db.ExecProcedure();

                    // 処理ステータスを成功に
                    setStatus(STATUS_OK_NG.OK);
                }
            } catch (Exception) {
                // 処理ステータスを失敗に
                setStatus(STATUS_OK_NG.NG);
            }

            // Responds with whichever status the try or the catch set.
            returnResponse();
        }

        /// <summary>
        /// 部位別合計計算
        /// </summary>
        /// <param name="prm">WebサービスのPOST型引数</param>
        public void SumBuiBetsu(WsStringData prm) {
            // Reference mode skips the procedure and still reports OK.
            if (prm.DBConnection.IsReferenceModeServer) {
                // 参照モード
                setStatus(STATUS_OK_NG.OK);  // 処理ステータスを成功に
                returnResponse();
                return;
            }

            try {
                // Runs the procedure named SumBuiBetsu. The status shows only whether execution
                // raised no exception; any result the procedure produces is not inspected.
                using (DataBaseAccess db = getDataBaseAccess(typeof(ProcedureConstant.SumBuiBetsu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM, null)) {
                    // プロシージャの実行
                    db.ExecProcedure();

                    // 処理ステータスを成功に
                    setStatus(STATUS_OK_NG.OK);
                }
            } catch (Exception) {
                // 処理ステータスを失敗に
                setStatus(STATUS_OK_NG.NG);
            }

            // Responds with whichever status the try or the catch set.
            returnResponse();
        }

        /// <summary>
        /// 階別合計計算
        /// </summary>
        /// <param name="prm">WebサービスのPOST型引数</param>
        public void SumKaiBetsu(WsStringData prm) {
            // Reference mode skips the procedure and still reports OK.
            if (prm.DBConnection.IsReferenceModeServer) {
                // 参照モード
                setStatus(STATUS_OK_NG.OK);  // 処理ステータスを成功に
                returnResponse();
                return;
            }

            try {
                // Runs the procedure named SumKaiBetsu for the selected project, with the same
                // credentials and trailing null as the other Sum methods.
                using (DataBaseAccess db = getDataBaseAccess(typeof(ProcedureConstant.SumKaiBetsu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM, null)) {
                    // プロシージャの実行
                    db.ExecProcedure();

                    // 処理ステータスを成功に
                    setStatus(STATUS_OK_NG.OK);
                }
            } catch (Exception) {
                // 処理ステータスを失敗に
                setStatus(STATUS_OK_NG.NG);
            }

            // Responds with whichever status the try or the catch set.
            returnResponse();
        }

        /// <summary>
        /// 定着プレート合計計算
        /// </summary>
        /// <param name="prm">WebサービスのPOST型引数</param>
        public void SumTeichakuPlate(WsStringData prm) {
            // Reference mode skips the procedure and still reports OK.
            if (prm.DBConnection.IsReferenceModeServer) {
                // 参照モード
                setStatus(STATUS_OK_NG.OK);  // 処理ステータスを成功に
                returnResponse();
                return;
            }

            try {
                // Runs the procedure named SumTeichakuPlate. Its outcome is reduced to OK or NG in
                // the same way as in SumKoguchi.
                using (DataBaseAccess db = getDataBaseAccess(typeof(ProcedureConstant.SumTeichakuPlate).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM, null)) {
                    // プロシージャの実行
                    db.ExecProcedure();

                    // 処理ステータスを成功に
                    setStatus(STATUS_OK_NG.OK);
                }
            } catch (Exception) {
                // 処理ステータスを失敗に
                setStatus(STATUS_OK_NG.NG);
            }

            // Responds with whichever status the try or the catch set.
            returnResponse();
        }

        /// <summary>
        /// 合計計算を行う
        /// </summary>
        /// <param name="prm">WebサービスのPOST型引数</param>
        public void SumTekinKadai(WsStringData prm) {
            // Reference mode skips the procedure and still reports OK.
            if (prm.DBConnection.IsReferenceModeServer) {
                // 参照モード
                setStatus(STATUS_OK_NG.OK);  // 処理ステータスを成功に
                returnResponse();
                return;
            }

            try {
                // Runs the procedure named SumTekinKadai. Any exception, including one from
                // getDataBaseAccess itself, leads to NG.
                using (DataBaseAccess db = getDataBaseAccess(typeof(ProcedureConstant.SumTekinKadai).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM, null)) {
                    // プロシージャの実行
                    db.ExecProcedure();

                    // 処理ステータスを成功に
                    setStatus(STATUS_OK_NG.OK);
                }
            } catch (Exception) {
                // 処理ステータスを失敗に
                setStatus(STATUS_OK_NG.NG);
            }

            // Responds with whichever status the try or the catch set.
            returnResponse();
        }

        /// <summary>
        /// かんざし筋合計計算
        /// </summary>
        /// <param name="prm">WebサービスのPOST型引数</param>
        public void SumKanzashiKin(WsStringData prm) {
            // Reference mode skips the procedure and still reports OK.
            if (prm.DBConnection.IsReferenceModeServer) {
                // 参照モード
                setStatus(STATUS_OK_NG.OK);  // 処理ステータスを成功に
                returnResponse();
                return;
            }

            try {
                // The procedure name comes from ProcedureConstant.SumKanzashi, not from this
                // method's name SumKanzashiKin, so renaming the method does not change which
                // procedure runs.
                using (DataBaseAccess db = getDataBaseAccess(typeof(ProcedureConstant.SumKanzashi).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM, null)) {
                    // プロシージャの実行
                    db.ExecProcedure();

                    // 処理ステータスを成功に
                    setStatus(STATUS_OK_NG.OK);
                }
            } catch (Exception) {
                // 処理ステータスを失敗に
                setStatus(STATUS_OK_NG.NG);
            }

            // Responds with whichever status the try or the catch set.
            returnResponse();
        }

        /// <summary>
        /// 部材別合計計算
        /// </summary>
        /// <param name="prm">WebサービスのPOST型引数</param>
        public void SumBuzaiBetsu(WsStringData prm) {
            // Reference mode skips the procedure and still reports OK.
            if (prm.DBConnection.IsReferenceModeServer) {
                // 参照モード
                setStatus(STATUS_OK_NG.OK);  // 処理ステータスを成功に
                returnResponse();
                return;
            }

            try {
                // Runs the procedure named SumBuzaiBetsu. The using block releases the access
                // object before the catch or the response runs.
                using (DataBaseAccess db = getDataBaseAccess(typeof(ProcedureConstant.SumBuzaiBetsu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM, null)) {
                    // プロシージャの実行
                    db.ExecProcedure();

                    // 処理ステータスを成功に
                    setStatus(STATUS_OK_NG.OK);
                }
            } catch (Exception) {
                // 処理ステータスを失敗に
                setStatus(STATUS_OK_NG.NG);
            }

            // Responds with whichever status the try or the catch set.
            returnResponse();
        }

        /// <summary>
        /// 躯体材料別合計計算
        /// </summary>
        /// <param name="prm">WebサービスのPOST型引数</param>
        public void SumKutaiZairyoBetsu(WsStringData prm) {
            // Reference mode skips the procedure and still reports OK.
            if (prm.DBConnection.IsReferenceModeServer) {
                // 参照モード
                setStatus(STATUS_OK_NG.OK);  // 処理ステータスを成功に
                returnResponse();
                return;
            }

            try {
                // Runs the procedure named SumKutaiZairyoBetsu with the request's connection
                // credentials and the selected project name.
                using (DataBaseAccess db = getDataBaseAccess(typeof(ProcedureConstant.SumKutaiZairyoBetsu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM, null)) {
                    // プロシージャの実行
                    db.ExecProcedure();

                    // 処理ステータスを成功に
                    setStatus(STATUS_OK_NG.OK);
                }
            } catch (Exception) {
                // 処理ステータスを失敗に
                setStatus(STATUS_OK_NG.NG);
            }

            // Responds with whichever status the try or the catch set.
            returnResponse();
        }

        /// <summary>
        /// 総合構造比率の合計計算
        /// </summary>
        /// <param name="prm">WebサービスのPOST型引数</param>
        public void SumSogoKozoHiritsu(WsStringData prm) {
            // Reference mode skips the procedure and still reports OK.
            if (prm.DBConnection.IsReferenceModeServer) {
                // 参照モード
                setStatus(STATUS_OK_NG.OK);  // 処理ステータスを成功に
                returnResponse();
                return;
            }

            try {
                // The procedure here is selected by ProcedureConstant.SumSogoKozoRatio, whose name
                // differs from this method's name SumSogoKozoHiritsu; the called procedure is
                // "SumSogoKozoRatio".
                using (DataBaseAccess db = getDataBaseAccess(typeof(ProcedureConstant.SumSogoKozoRatio).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM, null)) {
                    // プロシージャの実行
                    db.ExecProcedure();

                    // 処理ステータスを成功に
                    setStatus(STATUS_OK_NG.OK);
                }
            } catch (Exception) {
                // 処理ステータスを失敗に
                setStatus(STATUS_OK_NG.NG);
            }

            // Final response for this method, sent after OK or NG has been set, as in the other
            // Sum methods.
            returnResponse();
        }
    }
}
