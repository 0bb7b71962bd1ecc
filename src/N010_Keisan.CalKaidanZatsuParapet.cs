/*
 * Three server entry points, CalKaidan, CalZatsu and CalParapet, follow one shared flow. If the
 * connection reports reference mode, the method sets an OK status, sends the response and returns
 * without calculating. Otherwise it reads about ten data sets for the selected building name in
 * parallel and passes them to the matching calculation object's constructor. It then runs CalMain.
 * Only when CalMain returns true is regCalcKeka called and the status set to OK; a false result or
 * any exception sets NG. Every path calls returnResponse exactly once.
 */
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER.Calc;
using K_RC_SERVER.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace K_RC_SERVER
{
    /// <summary>
    /// 荷重計算関連のサーバクラス
    /// </summary>
    public partial class N010_Keisan : KRcServiceBase, IN010_Keisan
    {
        #region 階段
        /// <summary>
        /// 階段計算用のサーバ処理
        /// </summary>
        /// <param name="prm">リクエストデータ</param>
        public void CalKaidan(WsStringData prm)
        {
            //送信仕手が参照モードWebサービスなら計算処理しない
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // In reference mode nothing is read, calculated or registered, yet the status is
                // still OK rather than NG.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                // The response must be sent here because the early return skips the returnResponse
                // call at the end of the method.
                returnResponse();
                //サーバ処理終了
                return;
            }

            // blnCalOk is assigned only inside the try block, so nothing reads it when an
            // exception occurs before CalMain.
            bool blnCalOk;                          //実行判定フラグ
            // koKeisan starts as null and is replaced only after every read task has finished
            // successfully.
            N010_KaidanKeisan koKeisan = null;      //階段計算オブジェクト

            // The try block covers the reads, the constructor, CalMain and regCalcKeka, so a
            // failure in any of them ends in the NG status set by the catch below.
            try
            {
                //実行判定フラグ
                blnCalOk = false;

                //階段計算で使用するデータの取得
                UdtKeisanJoken keisanJoken = null;
                // Each local starts as null and is written by exactly one task below, so no two
                // tasks assign the same variable.
                UdtBukenGaiyo bukenGaiyo = null;
                IEnumerable<UdtTekinZaishu> tekinZaishu = null;
                IEnumerable<UdtTeiChakuHyo> teiChakuHyo = null;
                UdtTsusoku tsusoku = null;
                IEnumerable<UdtKeisanShoTekinNm> keisanShoTekinNm = null;
                IEnumerable<UdtKeisanShoZatsuTekinNm> keisanShoZatsuTekinNm = null;
                IEnumerable<UdtBuiNm> buiNm = null;
                // Only the first kaidanKijun row is used later; First() throws on an empty result,
                // which leads to NG.
                IEnumerable<UdtKaidanKijun> kaidanKijun = null;
                IEnumerable<UdtKaidanKeisanData> kaidanKeisanData = null;
                // Task.WaitAll blocks the request thread until all ten reads finish. All of them
                // share prm.DBConnection and the same BUKEN_NM at the same time. If any read
                // throws, WaitAll throws an AggregateException after waiting for the others, and
                // the catch turns it into NG.
                Task.WaitAll(
                    Task.Factory.StartNew(() => keisanJoken = ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => bukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => tekinZaishu = ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => teiChakuHyo = ExecReadProcedureUtility.ExecReadTeiChakuHyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => tsusoku = ExecReadProcedureUtility.ExecReadTsusoku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => keisanShoTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => keisanShoZatsuTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoZatsuTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => buiNm = ExecReadProcedureUtility.ExecReadBuiNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => kaidanKijun = ExecReadProcedureUtility.ExecReadKaidanKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => kaidanKeisanData = ExecReadProcedureUtility.ExecReadKaidanKeisanData(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))
                    );
                // コンストラクタで渡してデータをつめる
                koKeisan = new N010_KaidanKeisan
                    (
                    keisanJoken,
                    bukenGaiyo,
                    tekinZaishu,
                    teiChakuHyo,
                    tsusoku,
                    keisanShoTekinNm,
                    keisanShoZatsuTekinNm,
                    buiNm,
                    kaidanKijun.First(),
                    kaidanKeisanData
                    );

                //計算実行
                blnCalOk = koKeisan.CalMain();


                //計算が正しく完了した場合のみ、結果用テーブルに登録
                if (blnCalOk)
                {
                    //荷重計算結果テーブルに登録
                    regCalcKeka(prm, koKeisan);
                    //正常処理終了
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    //異常処理終了
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {   //異常処理終了
                // The exception is discarded here; the caller receives only the NG status, with no
                // message or detail.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            //レスポンスデータ作成
            returnResponse();
        }

        #endregion

        #region 雑

        /// <summary>
        /// 雑計算のサーバ処理
        /// </summary>
        /// <param name="prm">リクエストデータ</param>
        public void CalZatsu(WsStringData prm)
        {
            //送信仕手が参照モードWebサービスなら計算処理しない
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // As in CalKaidan, the reference-mode check must stay ahead of the reads so that
                // no calculation or result registration happens in that mode.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                // Without this call the caller would get no response, because the return skips the
                // returnResponse at the end of the method.
                returnResponse();
                //サーバ処理終了
                return;
            }

            // blnCalOk decides whether regCalcKeka runs; it is false unless CalMain returns true.
            bool blnCalOk;             //実行判定フラグ
            // koKeisan is set only after all eleven reads succeed, and it is handed to regCalcKeka
            // for storing results.
            N010_ZatsuKeisan koKeisan = null;       //雑計算オブジェクト

            // Any exception thrown from the reads through regCalcKeka is caught below and reported
            // as NG.
            try
            {
                //実行判定フラグ
                blnCalOk = false;

                /* 雑計算で使用するデータの取得 ⇒　Task.Factoryにて取得する */
                UdtKeisanJoken keisanJoken = null;
                // These locals are filled concurrently by the tasks below and are read only after
                // WaitAll returns.
                UdtBukenGaiyo bukenGaiyo = null;
                IEnumerable<UdtTekinZaishu> tekinZaishu = null;
                IEnumerable<UdtTeiChakuHyo> teiChakuHyo = null;
                UdtTsusoku tsusoku = null;
                IEnumerable<UdtKeisanShoTekinNm> keisanShoTekinNm = null;
                IEnumerable<UdtKeisanShoZatsuTekinNm> keisanShoZatsuTekinNm = null;
                IEnumerable<UdtBuiNm> buiNm = null;
                // zatsuKeisanData, kaiKijun and tekinKeiBetsuZaishu are passed to the constructor
                // as whole sequences. Unlike CalKaidan and CalParapet, this method takes no single
                // row with First().
                IEnumerable<UdtZatsuKeisanData> zatsuKeisanData = null;
                IEnumerable<UdtKaiKijun> kaiKijun = null;
                // This is the only read in the file that passes a fourth argument to
                // ExecReadProcedureUtility, here null.
                IEnumerable<UdtTekinKeiBetsuZaishu> tekinKeiBetsuZaishu = null;
                // WaitAll joins all eleven reads before the constructor runs. A failure in any one
                // of them raises an AggregateException, which the catch below turns into NG.
                Task.WaitAll(
                    Task.Factory.StartNew(() => keisanJoken = ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => bukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => tekinZaishu = ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => teiChakuHyo = ExecReadProcedureUtility.ExecReadTeiChakuHyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => tsusoku = ExecReadProcedureUtility.ExecReadTsusoku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => keisanShoTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => keisanShoZatsuTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoZatsuTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => buiNm = ExecReadProcedureUtility.ExecReadBuiNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => zatsuKeisanData = ExecReadProcedureUtility.ExecReadZatsuKeisanData(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => kaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => tekinKeiBetsuZaishu = ExecReadProcedureUtility.ExecReadTekinKeiBetsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null))
                    );

                // コンストラクタで渡してデータをつめる
                koKeisan = new N010_ZatsuKeisan
                    (
                    keisanJoken,
                    bukenGaiyo,
                    tekinZaishu,
                    teiChakuHyo,
                    tsusoku,
                    keisanShoTekinNm,
                    keisanShoZatsuTekinNm,
                    buiNm,
                    zatsuKeisanData,
                    kaiKijun,
                    tekinKeiBetsuZaishu
                    );


                //計算実行
                blnCalOk = koKeisan.CalMain();


                //計算が正しく完了した場合のみ、結果用テーブルに登録
                if (blnCalOk)
                {
                    //荷重計算結果テーブルに登録
                    regCalcKeka(prm, koKeisan);

                    //正常処理終了
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    //異常処理終了
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                //異常処理終了
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            //レスポンスデータ作成
            returnResponse();
        }

        #endregion

        #region パラペット
        /// <summary>
        /// パラペット計算用のサーバ処理
        /// </summary>
        /// <param name="prm">リクエストデータ</param>
        public void CalParapet(WsStringData prm)
        {
            //送信仕手が参照モードWebサービスなら計算処理しない
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // Reference mode returns OK without calculating, in the same way as the other two
                // entry points.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                // The explicit response is needed here because the early return bypasses the final
                // returnResponse call.
                returnResponse();
                //サーバ処理終了
                return;
            }

            // The status depends only on blnCalOk and on whether an exception occurred; the flag
            // itself is never sent to the client.
            bool blnCalOk;                         //実行判定フラグ
            // koKeisan is typed as N010_ParapetKeisan and is passed to the same regCalcKeka used
            // by the other two methods.
            N010_ParapetKeisan koKeisan = null;     //パラペット計算オブジェクト

            // The try block spans data loading, calculation and registration, so a partial failure
            // at any step produces NG.
            try
            {
                //実行判定フラグ
                blnCalOk = false;

                /* パラペット計算で使用するデータの取得 ⇒　Task.Factoryにて取得する */
                UdtKeisanJoken keisanJoken = null;
                // Each of the eleven locals below is the target of exactly one read task, so the
                // parallel writes do not overlap.
                UdtBukenGaiyo bukenGaiyo = null;
                IEnumerable<UdtTekinZaishu> tekinZaishu = null;
                IEnumerable<UdtTeiChakuHyo> teiChakuHyo = null;
                UdtTsusoku tsusoku = null;
                IEnumerable<UdtKeisanShoTekinNm> keisanShoTekinNm = null;
                IEnumerable<UdtKeisanShoZatsuTekinNm> keisanShoZatsuTekinNm = null;
                IEnumerable<UdtBuiNm> buiNm = null;
                // Only zatsuKijun.First() reaches the constructor; an empty sequence throws
                // InvalidOperationException and ends in NG.
                IEnumerable<UdtZatsuKijun> zatsuKijun = null;
                IEnumerable<UdtParapetKeisanData> parapetKeisanData = null;
                // parapetListIndex is a read that only this method performs, and it is passed
                // whole as the last constructor argument.
                IEnumerable<UdtParapetListIndex> parapetListIndex = null;
                // All eleven reads run at once against the same connection and building name.
                // Execution continues only when every task has completed, and a single failure
                // makes WaitAll throw.
                Task.WaitAll(
                    Task.Factory.StartNew(() => keisanJoken = ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => bukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => tekinZaishu = ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => teiChakuHyo = ExecReadProcedureUtility.ExecReadTeiChakuHyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => tsusoku = ExecReadProcedureUtility.ExecReadTsusoku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => keisanShoTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => keisanShoZatsuTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoZatsuTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => buiNm = ExecReadProcedureUtility.ExecReadBuiNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => zatsuKijun = ExecReadProcedureUtility.ExecReadZatsuKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => parapetKeisanData = ExecReadProcedureUtility.ExecReadParapetKeisanData(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    Task.Factory.StartNew(() => parapetListIndex = ExecReadProcedureUtility.ExecReadParapetListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))
                    );

                // コンストラクタで渡してデータをつめる
                koKeisan = new N010_ParapetKeisan
                    (
                    keisanJoken,
                    bukenGaiyo,
                    tekinZaishu,
                    teiChakuHyo,
                    tsusoku,
                    keisanShoTekinNm,
                    keisanShoZatsuTekinNm,
                    buiNm,
                    zatsuKijun.First(),
                    parapetKeisanData,
                    parapetListIndex
                    );

                //計算実行
                blnCalOk = koKeisan.CalMain();

                //計算が正しく完了した場合のみ、結果用テーブルに登録
                if (blnCalOk)
                {
                    //荷重計算結果テーブルに登録
                    regCalcKeka(prm, koKeisan);

                    //正常処理終了
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    //異常処理終了
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {   //異常処理終了
                // The exception is swallowed and only NG is reported. Any results already
                // registered by regCalcKeka before the failure are not undone in this method.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            //レスポンスデータ作成
            returnResponse();
        }
        #endregion


    }
}
