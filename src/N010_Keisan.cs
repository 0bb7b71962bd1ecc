/*
 * Runs the structural quantity calculation for columns (CalHashira) and beams (CalHari) as service
 * calls, replying through the status and response helpers inherited from the base class. Each
 * method first checks whether the connection is in reference mode; if so it reports OK without
 * calculating. Otherwise it loads the selected property's settings and take-off data concurrently
 * and waits for every read. It then passes them to a calculator object and runs CalMain. A true
 * result is stored through regCalcKeka and answered OK; a false result or any exception answers
 * NG. returnResponse is then called exactly once per call, on whichever path was taken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_SERVER.Base;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Utility;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Threading.Tasks;
using K_RC_COMMON_LIB.Constant;
using K_RC_SERVER.Calc;

namespace K_RC_SERVER
{
    /// <summary>
    /// N010:計算モジュールインターフェース
    /// </summary>
    public partial class N010_Keisan : KRcServiceBase, IN010_Keisan
    {
        /// <summary>
        /// N010:柱計算
        /// </summary>
        /// <param name="prm">物件情報</param>
        public void CalHashira(WsStringData prm)
        {
            //クライアント参照モードの場合
            if (prm.DBConnection.IsReferenceModeServer)
            {
                //処理結果に成功を設定
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

                //値の返却
                returnResponse();
                // This early return is required: without it the method would fall through into the
                // calculation and reach the final returnResponse, sending a second reply. In
                // reference mode no data is read, calculated or registered, yet the caller still
                // receives OK, so callers cannot tell a skipped run from a real one by status
                // alone.
                return;
            }

            // Everything from the data reads through result registration sits inside one catch-all
            // block, so any failure ends as NG instead of escaping the service. Task.WaitAll
            // throws an AggregateException if even one of the 18 reads fails, so a single bad read
            // produces NG. Each lambda writes only its own captured local, and WaitAll guarantees
            // all of them are assigned before the constructor reads them. The column criteria
            // value is the first row or null when the read returns no rows. Constructor arguments
            // are positional, so their order must follow N010_HashiraKeisan's parameter list
            // regardless of the order the tasks are started in. An exception thrown by regCalcKeka
            // after CalMain returned true also turns the status into NG.
            try
            {
                //実計算実行判定
                var execFlag = false;

                //計算条件
                UdtKeisanJoken keisanJoken = null;
                //物件概要
                UdtBukenGaiyo bukenGaiyo = null;
                //鉄筋材種
                IEnumerable<UdtTekinZaishu> tekinZaishu = null;
                //定着表
                IEnumerable<UdtTeiChakuHyo> teiChakuHyo = null;
                //通則
                UdtTsusoku tsusoku = null;
                //計算書鉄筋名称
                IEnumerable<UdtKeisanShoTekinNm> keisanShoTekinNm = null;
                //計算書雑鉄筋名称
                IEnumerable<UdtKeisanShoZatsuTekinNm> keisanShoZatsuTekinNm = null;
                //部位名称
                IEnumerable<UdtBuiNm> buiNm = null;

                //柱計算基準
                UdtHashiraKijun hashiraKijun = null;
                //柱計算用取データ
                IEnumerable<UdtHashiraKeisanToriData> hashiraKeisanToriData = null;
                //柱計算用拾いデータ
                IEnumerable<UdtHashiraKeisanHiroiData> hashiraKeisanHiroiData = null;
                //階基準
                IEnumerable<UdtKaiKijun> kaiKijun = null;
                //梁一覧INDEX
                IEnumerable<UdtHariListIndex> hariListIndex = null;
                //部位毎計算対象判定設定
                IEnumerable<UdtBuiKeiTgtConf> buiKeiTgtConf = null;
                //フック
                IEnumerable<UdtFook> fook = null;
                //単位重量
                IEnumerable<UdtTaniJuryo> taniJuryo = null;
                //鉄骨設定
                UdtSJidotanju tekotsuJidotanju = null;
                //鉄骨材料
                IEnumerable<UdtSZairyo> tekotsuZairyo = null;

                //柱計算に必要な各情報を取得
                Task.WaitAll(
                    //計算条件
                    Task.Factory.StartNew(() => keisanJoken = ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //物件概要
                    Task.Factory.StartNew(() => bukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //鉄筋材種
                    Task.Factory.StartNew(() => tekinZaishu = ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //定着表
                    Task.Factory.StartNew(() => teiChakuHyo = ExecReadProcedureUtility.ExecReadTeiChakuHyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //通則
                    Task.Factory.StartNew(() => tsusoku = ExecReadProcedureUtility.ExecReadTsusoku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //計算書鉄筋名称
                    Task.Factory.StartNew(() => keisanShoTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //計算書雑鉄筋名称
                    Task.Factory.StartNew(() => keisanShoZatsuTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoZatsuTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //部位名称
                    Task.Factory.StartNew(() => buiNm = ExecReadProcedureUtility.ExecReadBuiNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),

                    //柱計算基準
                    Task.Factory.StartNew(() => hashiraKijun = ExecReadProcedureUtility.ExecReadHashiraKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM).FirstOrDefault()),
                    //柱計算用取データ
                    Task.Factory.StartNew(() => hashiraKeisanToriData = ExecReadProcedureUtility.ExecReadHashiraKeisanToriData(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //柱計算用拾いデータ
                    Task.Factory.StartNew(() => hashiraKeisanHiroiData = ExecReadProcedureUtility.ExecReadHashiraKeisanHiroiData(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //階基準
                    Task.Factory.StartNew(() => kaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //梁一覧INDEX
                    Task.Factory.StartNew(() => hariListIndex = ExecReadProcedureUtility.ExecReadHariListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //部位毎計算対象判定設定
                    Task.Factory.StartNew(() => buiKeiTgtConf = ExecReadProcedureUtility.ExecReadBuiKeiTgtConf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //フック
                    Task.Factory.StartNew(() => fook = ExecReadProcedureUtility.ExecReadFook(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //単位重量
                    Task.Factory.StartNew(() => taniJuryo = ExecReadProcedureUtility.ExecReadTaniJuryo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //鉄骨設定
                    Task.Factory.StartNew(() => tekotsuJidotanju = ExecReadProcedureUtility.ExecReadTekotsuJidotanju(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //鉄骨材料
                    Task.Factory.StartNew(() => tekotsuZairyo = ExecReadProcedureUtility.ExecReadTekotsuZairyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))
                    );

                //計算処理クラス初期化
                var hashiraKeisan = new N010_HashiraKeisan(
                    keisanJoken,
                    bukenGaiyo,
                    tekinZaishu,
                    teiChakuHyo,
                    tsusoku,
                    keisanShoTekinNm,
                    keisanShoZatsuTekinNm,
                    buiNm,
                    hashiraKijun,
                    hashiraKeisanToriData,
                    hashiraKeisanHiroiData,
                    kaiKijun,
                    hariListIndex,
                    buiKeiTgtConf,
                    fook,
                    taniJuryo,
                    tekotsuJidotanju,
                    tekotsuZairyo);

                //計算実行
                execFlag = hashiraKeisan.CalMain();

                //計算実行成功
                if (execFlag)
                {
                    //計算結果登録
                    regCalcKeka(prm, hashiraKeisan);

                    //処理結果に成功を設定
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                //計算実行失敗
                else
                {
                    //処理結果に失敗を設定
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                //処理結果に失敗を設定
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            //値の返却
            returnResponse();
        }

        /// <summary>
        /// N010:梁計算
        /// </summary>
        /// <param name="prm">物件情報</param>
        public void CalHari(WsStringData prm)
        {
            //クライアント参照モードの場合
            if (prm.DBConnection.IsReferenceModeServer)
            {
                //処理結果に成功を設定
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

                //値の返却
                returnResponse();
                // Same early exit as the column calculation: the return prevents the beam
                // read-and-calculate path and the trailing returnResponse from running after a
                // reference-mode reply has already been sent with OK status.
                return;
            }

            // The beam path follows the same pattern as the column path but starts 26 reads
            // instead of 18. It adds sleeve take-off data, the sleeve list, the column, floor and
            // opening index lists, concrete strength, and per-diameter rebar material, and drops
            // nothing from the shared set. Two single-record reads, beam criteria and foundation
            // criteria, use FirstOrDefault and so become null when their read yields no rows. The
            // per-diameter material read passes an extra null argument that the column path never
            // uses. All 26 values are handed positionally to N010_HariKeisan, so adding or
            // removing a read means changing the local declaration, the task, and the constructor
            // argument in matching positions. A false CalMain result skips registration entirely
            // and answers NG, while an exception at any step, including inside regCalcKeka, is
            // caught below and also answers NG.
            try
            {
                //実計算実行判定
                var execFlag = false;

                //計算条件
                UdtKeisanJoken keisanJoken = null;
                //物件概要
                UdtBukenGaiyo bukenGaiyo = null;
                //鉄筋材種
                IEnumerable<UdtTekinZaishu> tekinZaishu = null;
                //定着表
                IEnumerable<UdtTeiChakuHyo> teiChakuHyo = null;
                //通則
                UdtTsusoku tsusoku = null;
                //計算書鉄筋名称
                IEnumerable<UdtKeisanShoTekinNm> keisanShoTekinNm = null;
                //計算書雑鉄筋名称
                IEnumerable<UdtKeisanShoZatsuTekinNm> keisanShoZatsuTekinNm = null;
                //部位名称
                IEnumerable<UdtBuiNm> buiNm = null;

                //梁計算基準
                UdtHariKijun hariKijun = null;
                //梁計算用取データ
                IEnumerable<UdtHariKeisanToriData> hariKeisanToriData = null;
                //梁計算用拾いデータ
                IEnumerable<UdtHariKeisanHiroiData> hariKeisanHiroiData = null;
                //梁計算用スリーブ拾いデータ
                IEnumerable<UdtHariKeisanSleeveData> hariKeisanSleeveData = null;
                //梁一覧INDEX
                IEnumerable<UdtHariListIndex> hariListIndex = null;
                //階基準
                IEnumerable<UdtKaiKijun> kaiKijun = null;
                //スリーブ一覧
                IEnumerable<UdtSleeveList> sleeveList = null;
                //基礎基準
                UdtKisoKijun kisoKijun = null;
                //柱一覧INDEX
                IEnumerable<UdtHashiraListIndex> hashiraListIndex = null;
                //床一覧INDEX
                IEnumerable<UdtYukaListIndex> yukaListIndex = null;
                //開口一覧INDEX
                IEnumerable<UdtVoidListIndex> voidListIndex = null;
                //部位毎計算対象判定設定
                IEnumerable<UdtBuiKeiTgtConf> buiKeiTgtConf = null;
                //鉄筋径別材種
                IEnumerable<UdtTekinKeiBetsuZaishu> tekinKeiBetsuZaishu = null;
                //フック
                IEnumerable<UdtFook> fook = null;
                //単位重量
                IEnumerable<UdtTaniJuryo> taniJuryo = null;
                //コンクリート強度
                IEnumerable<UdtConKyodo> conKyodo = null;
                //鉄骨設定
                UdtSJidotanju tekotsuJidotanju = null;
                //鉄骨材料
                IEnumerable<UdtSZairyo> tekotsuZairyo = null;

                //梁計算に必要な各情報を取得
                Task.WaitAll(
                    //計算条件
                    Task.Factory.StartNew(() => keisanJoken = ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //物件概要
                    Task.Factory.StartNew(() => bukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //鉄筋材種
                    Task.Factory.StartNew(() => tekinZaishu = ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //定着表
                    Task.Factory.StartNew(() => teiChakuHyo = ExecReadProcedureUtility.ExecReadTeiChakuHyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //通則
                    Task.Factory.StartNew(() => tsusoku = ExecReadProcedureUtility.ExecReadTsusoku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //計算書鉄筋名称
                    Task.Factory.StartNew(() => keisanShoTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //計算書雑鉄筋名称
                    Task.Factory.StartNew(() => keisanShoZatsuTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoZatsuTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //部位名称
                    Task.Factory.StartNew(() => buiNm = ExecReadProcedureUtility.ExecReadBuiNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),

                    //梁計算基準
                    Task.Factory.StartNew(() => hariKijun = ExecReadProcedureUtility.ExecReadHariKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM).FirstOrDefault()),
                    //梁計算用取データ
                    Task.Factory.StartNew(() => hariKeisanToriData = ExecReadProcedureUtility.ExecReadHariKeisanToriData(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //梁計算用拾いデータ
                    Task.Factory.StartNew(() => hariKeisanHiroiData = ExecReadProcedureUtility.ExecReadHariKeisanHiroiData(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //梁計算用スリーブ拾いデータ
                    Task.Factory.StartNew(() => hariKeisanSleeveData = ExecReadProcedureUtility.ExecReadHariKeisanSleeveData(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //梁一覧INDEX
                    Task.Factory.StartNew(() => hariListIndex = ExecReadProcedureUtility.ExecReadHariListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //階基準
                    Task.Factory.StartNew(() => kaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //スリーブ一覧
                    Task.Factory.StartNew(() => sleeveList = ExecReadProcedureUtility.ExecReadSleeveList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //基礎基準
                    Task.Factory.StartNew(() => kisoKijun = ExecReadProcedureUtility.ExecReadKisoKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM).FirstOrDefault()),
                    //柱一覧INDEX
                    Task.Factory.StartNew(() => hashiraListIndex = ExecReadProcedureUtility.ExecReadHashiraListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //床一覧INDEX
                    Task.Factory.StartNew(() => yukaListIndex = ExecReadProcedureUtility.ExecReadYukaListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //開口一覧INDEX
                    Task.Factory.StartNew(() => voidListIndex = ExecReadProcedureUtility.ExecReadVoidListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //部位毎計算対象判定設定
                    Task.Factory.StartNew(() => buiKeiTgtConf = ExecReadProcedureUtility.ExecReadBuiKeiTgtConf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //鉄筋径別材種
                    Task.Factory.StartNew(() => tekinKeiBetsuZaishu = ExecReadProcedureUtility.ExecReadTekinKeiBetsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null)),
                    //フック
                    Task.Factory.StartNew(() => fook = ExecReadProcedureUtility.ExecReadFook(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //単位重量
                    Task.Factory.StartNew(() => taniJuryo = ExecReadProcedureUtility.ExecReadTaniJuryo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //コンクリート強度
                    Task.Factory.StartNew(() => conKyodo = ExecReadProcedureUtility.ExecReadConKyodo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //鉄骨設定
                    Task.Factory.StartNew(() => tekotsuJidotanju = ExecReadProcedureUtility.ExecReadTekotsuJidotanju(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)),
                    //鉄骨材料
                    Task.Factory.StartNew(() => tekotsuZairyo = ExecReadProcedureUtility.ExecReadTekotsuZairyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))
                    );

                //計算処理クラス初期化
                var hariKeisan = new N010_HariKeisan(
                    keisanJoken,
                    bukenGaiyo,
                    tekinZaishu,
                    teiChakuHyo,
                    tsusoku,
                    keisanShoTekinNm,
                    keisanShoZatsuTekinNm,
                    buiNm,
                    hariKijun,
                    hariKeisanToriData,
                    hariKeisanHiroiData,
                    hariKeisanSleeveData,
                    hariListIndex,
                    kaiKijun,
                    sleeveList,
                    kisoKijun,
                    hashiraListIndex,
                    yukaListIndex,
                    voidListIndex,
                    buiKeiTgtConf,
                    tekinKeiBetsuZaishu,
                    fook,
                    taniJuryo,
                    conKyodo,
                    tekotsuJidotanju,
                    tekotsuZairyo);

                //計算実行
                execFlag = hariKeisan.CalMain();

                //計算実行成功
                if (execFlag)
                {
                    //計算結果登録
                    regCalcKeka(prm, hariKeisan);

                    //処理結果に成功を設定
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                //計算実行失敗
                else
                {
                    //処理結果に失敗を設定
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                //処理結果に失敗を設定
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            //値の返却
            returnResponse();
        }
    }
}
