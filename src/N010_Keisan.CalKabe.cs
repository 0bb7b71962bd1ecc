/*
 * Runs the two wall calculation services (CalKabe and CalKabeShiki), each of which sets a status
 * and then calls returnResponse, with the status set before the response is sent. Outside
 * reference mode, each method starts every building-scoped read at once through
 * ExecReadProcedureUtility, keyed on prm.SelectedBuken.BUKEN_NM, and blocks until all of them
 * finish. The results go by position into a calculator object, whose CalMain return value decides
 * between registering results with regCalcKeka plus DONE_OK, or DONE_NG. Any exception inside the
 * try block is swallowed and reported only as DONE_NG.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Calc;
using K_RC_SERVER.Utility;

namespace K_RC_SERVER
{
    /// <summary>
    /// 基礎断面演算処理
    /// </summary>
    public partial class N010_Keisan : K_RC_SERVER.Base.KRcServiceBase, IN010_Keisan
    {
        #region カウンター壁の工程出力

        /// <summary>
        /// 壁演算処理を行います。
        /// </summary>
        /// <param name="prm">建物名称</param>
        public void CalKabe(WsStringData prm)
        {
            //リファレンスモード
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // In reference mode the method reports success without reading data, calculating
                // or registering anything, so the caller sees DONE_OK with no new results.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.DONE_OK);
                // returnResponse sends whatever status was set just before, so the setStatus call
                // has to come first; the return then skips all database work.
                this.returnResponse();
                return;
            }

            // Holds the CalMain result, which alone decides whether results are registered and
            // whether the status becomes DONE_OK or DONE_NG.
            bool isOk = false;

            try
            {
                isOk = false;

                // 建物に属するデータを取得
                UdtKeisanJoken keisanJoken = null;
                // Every local starts as null and is assigned only inside its own task lambda, so a
                // read that returns null leaves null in the argument passed to the calculator.
                UdtBukenGaiyo bukenGaiyo = null;
                IEnumerable<UdtTekinZaishu> tekinZaishu = null;
                // This read and the kabeKijun read take an extra trailing argument, passed here as
                // null; the other reads in this method take only the connection and the building
                // name.
                IEnumerable<UdtTeiChakuHyo> teiChakuHyo = null;
                UdtTsusoku tsusoku = null;
                IEnumerable<UdtKeisanShoTekinNm> keisanShoTekinNm = null;
                IEnumerable<UdtKeisanShoZatsuTekinNm> keisanShoZatsuTekinNm = null;
                IEnumerable<UdtBuiNm> buiNm = null;
                // Only the first element of this sequence is used; if the read yields an empty
                // sequence, First() throws, the catch block turns that into DONE_NG, and the
                // calculator is never built.
                IEnumerable<UdtKabeKijun> kabeKijun = null;
                IEnumerable<UdtKabeKeisanData> kabeKeisanData = null;
                IEnumerable<UdtKabeKeisanTateguKaikoData> kabeKeisanTateguKaikoData = null;
                IEnumerable<UdtHariListIndex> hariListIndex = null;
                IEnumerable<UdtYukaListIndex> yukaListIndex = null;
                IEnumerable<UdtVoidListIndex> voidListIndex = null;
                IEnumerable<UdtHashiraListIndex> hashiraListIndex = null;
                IEnumerable<UdtKabeListIndex> kabeListIndex = null;
                IEnumerable<UdtChikakabeListIndex> chikakabeListIndex = null;
                IEnumerable<UdtKaiKijun> kaiKijun = null;

                // Starts 18 reads at once, all sharing prm.DBConnection, and blocks until every
                // task has finished. The calculator must not be built before this returns, because
                // each local is only filled once its task completes. If any read throws, WaitAll
                // still waits for the rest and then throws an AggregateException, which the catch
                // below turns into DONE_NG. Each lambda writes a different local, so no two tasks
                // assign the same variable.
                Task.WaitAll(
                    // 計算条件を取得
                    Task.Factory.StartNew(() => keisanJoken =
                        ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => bukenGaiyo =
                        ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => tekinZaishu =
                        ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => teiChakuHyo =
                        ExecReadProcedureUtility.ExecReadTeiChakuHyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null)),
                    Task.Factory.StartNew(() => tsusoku =
                        ExecReadProcedureUtility.ExecReadTsusoku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => keisanShoTekinNm =
                        ExecReadProcedureUtility.ExecReadKeisanShoTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => keisanShoZatsuTekinNm =
                        ExecReadProcedureUtility.ExecReadKeisanShoZatsuTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => buiNm =
                        ExecReadProcedureUtility.ExecReadBuiNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),

                    Task.Factory.StartNew(() => kabeKijun =
                        ExecReadProcedureUtility.ExecReadKabeKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null)),
                    Task.Factory.StartNew(() => kabeKeisanData =
                        ExecReadProcedureUtility.ExecReadKabeKeisanData(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => kabeKeisanTateguKaikoData =
                        ExecReadProcedureUtility.ExecReadKabeKeisanKaikoData(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => hariListIndex =
                        ExecReadProcedureUtility.ExecReadHariListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => yukaListIndex =
                        ExecReadProcedureUtility.ExecReadYukaListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => voidListIndex =
                        ExecReadProcedureUtility.ExecReadVoidListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => hashiraListIndex =
                        ExecReadProcedureUtility.ExecReadHashiraListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => kabeListIndex =
                        ExecReadProcedureUtility.ExecReadKabeListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => chikakabeListIndex =
                        ExecReadProcedureUtility.ExecReadChikakabeListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => kaiKijun =
                        ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))
                );

                // 計算
                N010_KabeKeisan kabeKeisan = new N010_KabeKeisan(
                    keisanJoken,
                    bukenGaiyo,
                    tekinZaishu,
                    teiChakuHyo,
                    tsusoku,
                    keisanShoTekinNm,
                    keisanShoZatsuTekinNm,
                    buiNm,
                    kabeKijun.First(),
                    kabeKeisanTateguKaikoData,
                    kabeKeisanData,
                    hariListIndex,
                    yukaListIndex,
                    voidListIndex,
                    hashiraListIndex,
                    chikakabeListIndex,
                    kaiKijun,
                    kabeListIndex
                    );
                // CalMain runs the wall calculation over the data passed to the constructor and
                // returns true or false; a false result is reported as DONE_NG without registering
                // anything.
                isOk = kabeKeisan.CalMain();
                // Results are registered only on success, so a failed calculation leaves nothing
                // new stored for this building.
                if (isOk)
                {
                    // 出力結果 配列 の登録
                    regCalcKeka(prm, kabeKeisan);
                    // The status is set only after regCalcKeka returns. If registration throws,
                    // control jumps to the catch block and the caller sees DONE_NG instead of
                    // DONE_OK.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.DONE_OK);
                }
                else
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.DONE_NG);
            }
            catch (Exception)
            {
                // Catches failures from the concurrent reads (as an AggregateException), from
                // First() on an empty wall standard, from the calculator and from registration.
                // The exception itself is discarded, so only the status tells the caller that
                // something went wrong. returnResponse after the block then runs whether or not an
                // exception occurred.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.DONE_NG);
            }
            // 返却
            this.returnResponse();
        }
        #endregion

        #region カウンター壁四式の工程出力

        /// <summary>
        /// 壁四式演算処理を行います。
        /// </summary>
        /// <param name="prm">建物名称</param>
        public void CalKabeShiki(WsStringData prm)
        {
            //リファレンスモード
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // Same reference-mode shortcut as CalKabe: success is reported and no data is read
                // or calculated.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.DONE_OK);
                this.returnResponse();
                return;
            }

            // Receives the result of CalMain on the four-formula calculator and selects between
            // registration with DONE_OK and DONE_NG.
            bool isOk = false;

            try
            {
                isOk = false;

                // 建物に属するデータを取得
                UdtKeisanJoken keisanJoken = null;
                // As in CalKabe, these locals stay null until WaitAll returns, and each one is
                // written by exactly one task.
                UdtBukenGaiyo bukenGaiyo = null;
                IEnumerable<UdtTekinZaishu> tekinZaishu = null;
                IEnumerable<UdtTeiChakuHyo> teiChakuHyo = null;
                UdtTsusoku tsusoku = null;
                IEnumerable<UdtKeisanShoTekinNm> keisanShoTekinNm = null;
                IEnumerable<UdtKeisanShoZatsuTekinNm> keisanShoZatsuTekinNm = null;
                IEnumerable<UdtBuiNm> buiNm = null;
                // Unlike CalKabe, this holds a single record taken with FirstOrDefault inside the
                // task. An empty read therefore gives null here and the calculator is still built,
                // instead of an exception being thrown before construction.
                UdtKabeKijun kabeKijun = null;
                IEnumerable<UdtKbshikiKeisanToriData> kbshikiKeisanToriData = null;
                IEnumerable<UdtKbshikiKeisanHiroiData> kbshikiKeisanHiroiData = null;
                IEnumerable<UdtKabeListIndex> kabeListIndex = null;
                IEnumerable<UdtTateguList> tateguList = null;
                IEnumerable<UdtYukaListIndex> yukaListIndex = null;
                IEnumerable<UdtVoidListIndex> voidListIndex = null;
                IEnumerable<UdtDokuritsuKisoListIndex> dokuritsuKisoListIndex = null;
                IEnumerable<UdtRenzokuKisoListIndex> renzokuKisoListIndex = null;
                IEnumerable<UdtHariListIndex> hariListIndex = null;
                // This read, like teiChakuHyo and kabeKijun, is passed an extra null argument
                // after the building name.
                IEnumerable<UdtTekinKeiBetsuZaishu> tekinKeiBetsuZaishu = null;
                IEnumerable<UdtKaiKijun> kaiKijun = null;

                // Starts 20 reads at once over the same connection and building name and waits for
                // all of them. Compared with CalKabe, this set adds the tategu list, foundation
                // list indexes and tekin kei betsu zaishu, and drops the hashira, chikakabe and
                // opening reads. Any faulted task surfaces as an AggregateException that leads to
                // DONE_NG.
                Task.WaitAll(
                        // 計算条件を取得
                        Task.Factory.StartNew(() => keisanJoken =
                            ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                        Task.Factory.StartNew(() => bukenGaiyo =
                            ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                        Task.Factory.StartNew(() => tekinZaishu =
                            ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                        Task.Factory.StartNew(() => teiChakuHyo =
                            ExecReadProcedureUtility.ExecReadTeiChakuHyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null)),
                        Task.Factory.StartNew(() => tsusoku =
                            ExecReadProcedureUtility.ExecReadTsusoku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                        Task.Factory.StartNew(() => keisanShoTekinNm =
                            ExecReadProcedureUtility.ExecReadKeisanShoTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                        Task.Factory.StartNew(() => keisanShoZatsuTekinNm =
                            ExecReadProcedureUtility.ExecReadKeisanShoZatsuTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                        Task.Factory.StartNew(() => buiNm =
                            ExecReadProcedureUtility.ExecReadBuiNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),

                        Task.Factory.StartNew(() => kabeKijun =
                            ExecReadProcedureUtility.ExecReadKabeKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null).FirstOrDefault()),
                        Task.Factory.StartNew(() => kbshikiKeisanToriData =
                            ExecReadProcedureUtility.ExecReadKbshikiKeisanToriData(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                        Task.Factory.StartNew(() => kbshikiKeisanHiroiData =
                            ExecReadProcedureUtility.ExecReadKbshikiKeisanHiroiData(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                        Task.Factory.StartNew(() => kabeListIndex =
                            ExecReadProcedureUtility.ExecReadKabeListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                        Task.Factory.StartNew(() => tateguList =
                            ExecReadProcedureUtility.ExecReadTateguList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                        Task.Factory.StartNew(() => yukaListIndex =
                            ExecReadProcedureUtility.ExecReadYukaListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                        Task.Factory.StartNew(() => voidListIndex =
                            ExecReadProcedureUtility.ExecReadVoidListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                        Task.Factory.StartNew(() => dokuritsuKisoListIndex =
                            ExecReadProcedureUtility.ExecReadDokuritsuKisoListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                        Task.Factory.StartNew(() => renzokuKisoListIndex =
                            ExecReadProcedureUtility.ExecReadRenzokuKisoListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                        Task.Factory.StartNew(() => hariListIndex =
                            ExecReadProcedureUtility.ExecReadHariListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                        Task.Factory.StartNew(() => tekinKeiBetsuZaishu =
                            ExecReadProcedureUtility.ExecReadTekinKeiBetsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null)),
                        Task.Factory.StartNew(() => kaiKijun =
                            ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))
                    );

                // 計算
                N010_KabeshikiKeisan kabeShikiKeisan = new N010_KabeshikiKeisan(
                    keisanJoken,
                    bukenGaiyo,
                    tekinZaishu,
                    teiChakuHyo,
                    tsusoku,
                    keisanShoTekinNm,
                    keisanShoZatsuTekinNm,
                    buiNm,
                    kabeKijun,
                    kbshikiKeisanToriData,
                    kbshikiKeisanHiroiData,
                    kabeListIndex,
                    tateguList,
                    yukaListIndex,
                    voidListIndex,
                    dokuritsuKisoListIndex,
                    renzokuKisoListIndex,
                    hariListIndex,
                    tekinKeiBetsuZaishu,
                    kaiKijun
                    );
                // The boolean from CalMain is the only signal of calculation success; exceptions
                // thrown inside it are handled by the catch below.
                isOk = kabeShikiKeisan.CalMain();
                if (isOk)
                {
                    // 出力結果 配列 の登録
                    regCalcKeka(prm, kabeShikiKeisan);
                    // Success is reported only after regCalcKeka has stored the calculator's
                    // results without throwing.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.DONE_OK);
                }
                else
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.DONE_NG);
            }
            catch (Exception)
            {
                // Any exception from the reads, the calculator or registration ends here as
                // DONE_NG. The exception details are not passed on, and returnResponse still runs
                // afterwards.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.DONE_NG);
            }
            // 返却
            this.returnResponse();
        }
        #endregion
    }
}
