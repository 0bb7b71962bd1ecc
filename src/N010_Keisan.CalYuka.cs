/*
 * Runs the two floor-load calculations as service calls: the standard one (CalYuka) and the
 * detailed one (CalYukaShiryo). Both follow the same path. On a reference-mode server they report
 * OK at once. Otherwise they read every input for the selected building in parallel, hand the
 * results to a calculation object, and run its CalMain. They store results with regCalcKeka only
 * when CalMain returns true. Status is recorded through setStatus and sent with returnResponse,
 * and each path through either method ends with one returnResponse call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_RC_COMMON_LIB.Constant;
using K_RC_SERVER.Calc;
using K_RC_SERVER.Utility;

namespace K_RC_SERVER
{
    /// <summary>
    /// 計算処理
    /// </summary>
	public partial class N010_Keisan : K_RC_SERVER.Base.KRcServiceBase
		, IN010_Keisan
    {
        #region Serviceクラスで定義されているメソッドの実装

        #region IXXXX_Keisan

        #region CalYuka
        /// <summary>
        /// 床荷重計算
        /// </summary>
        /// <param name="prm"></param>
        public void CalYuka(K_RC_COMMON_LIB.DataObject.WebService.WsStringData prm)
        {
            // When the connection is in reference mode, nothing is read, calculated or stored. The
            // status is still set to OK and the response is sent before returning, so the caller
            // gets a normal success reply.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                // This early return is why the final returnResponse further down is not reached on
                // this path. The response has to be sent here, or the caller would get nothing.
                this.returnResponse();
                return;
            }

            // コード解析エラーは無視
            try
            {

                // Only CalMain sets this to true. If any step before CalMain throws, control goes
                // to the catch and this flag is never read.
                bool isResult = false;
                
                // These locals start as null so the task lambdas below can assign them as captured
                // variables. Each lambda writes only its own variable, so no two tasks write the
                // same one. A value stays null if its read hands back null, and the three
                // single-row values stay null when their read yields no rows.
                K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisanJoken keisanJoken = null;
                K_RC_COMMON_LIB.DataObject.UserDataType.UdtBukenGaiyo bukenGaiyo = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtTekinZaishu> tekinZaishu = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtTeiChakuHyo> teiChakuHyo = null;
                K_RC_COMMON_LIB.DataObject.UserDataType.UdtTsusoku tsusoku = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisanShoTekinNm> keisanShoTekinNm = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisanShoZatsuTekinNm> keisanShoZatsuTekinNm = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtBuiNm> buiNm = null;
                K_RC_COMMON_LIB.DataObject.UserDataType.UdtYukaKijun yukaKijun = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtYukaKeisanToriData> yukaKeisanToriData = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtYukaKeisanHiroiData> yukaKeisanHiroiData = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtYukaListIndex> yukaListIndex = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtVoidListIndex> voidListIndex = null;
                K_RC_COMMON_LIB.DataObject.UserDataType.UdtVoidKijun voidKijun = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtHariListIndex> hariListIndex = null;
                K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoKijun kisoKijun = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtTekinKeiBetsuZaishu> tekinKeiBetsuZaishu = null;

                //ここから分岐後の処理
                System.Threading.Tasks.Task.WaitAll(
                    //計算条件取得
                    Task.Factory.StartNew(() =>
                    {
                        // Every task calls a read helper with this service instance, the same
                        // prm.DBConnection and the selected building's BUKEN_NM. All seventeen
                        // reads for this method therefore share one connection object while
                        // running concurrently.
                        keisanJoken = ExecReadProcedureUtility.ExecReadKeisanJoken(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);
                    })                
                    //物件概要取得
                    , Task.Factory.StartNew(() =>
                    {
                        bukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);                        
                    })
                    //適用材種取得
                    , Task.Factory.StartNew(() =>
                    {
                        tekinZaishu = ExecReadProcedureUtility.ExecReadTekinZaishu(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);                        
                    })
                    //定着表取得
                    , Task.Factory.StartNew(() =>
                    {
                        // The trailing null is passed as the helper's extra argument. The same
                        // pattern is used for the YukaKijun, VoidKijun and KisoKijun reads below.
                        teiChakuHyo = ExecReadProcedureUtility.ExecReadTeiChakuHyo(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM
                                                , null);                        
                    })
                    //通則情報取得
                    , Task.Factory.StartNew(() =>
                    {
                        tsusoku = ExecReadProcedureUtility.ExecReadTsusoku(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);
                    })
                    //計算書_適用材名取得
                    , Task.Factory.StartNew(() =>
                    {
                        keisanShoTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoTekinNm(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM); 
                    })
                    //計算書_雑適用材名取得
                    , Task.Factory.StartNew(() =>
                    {
                        keisanShoZatsuTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoZatsuTekinNm(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM); 
                    })
                    //部位名取得
                    , Task.Factory.StartNew(() =>
                    {
                        buiNm = ExecReadProcedureUtility.ExecReadBuiNm(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM); 
                    })
                    //床規準取得
                    , Task.Factory.StartNew(() =>
                    {
                        // Only the first row is kept. FirstOrDefault gives null on an empty
                        // result, so the calculation object can receive a null YukaKijun. If the
                        // helper returned a null sequence instead, FirstOrDefault would throw
                        // inside the task, and that error would surface from WaitAll.
                        yukaKijun = ExecReadProcedureUtility.ExecReadYukaKijun(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM
                                                , null).FirstOrDefault(); 
                    })
                    //床計算取り込みデータ取得
                    , Task.Factory.StartNew(() =>
                    {
                        yukaKeisanToriData = ExecReadProcedureUtility.ExecReadYukaKeisanToriData(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM); 
                    })
                    //床計算拾いデータ取得
                    , Task.Factory.StartNew(() =>
                    {
                        yukaKeisanHiroiData = ExecReadProcedureUtility.ExecReadYukaKeisanHiroiData(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);
                    })
                    //床リストインデックス取得
                    , Task.Factory.StartNew(() =>
                    {
                        yukaListIndex = ExecReadProcedureUtility.ExecReadYukaListIndex(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);
                    })
                    //ボイドリストインデックス
                    , Task.Factory.StartNew(() =>
                    {
                        voidListIndex = ExecReadProcedureUtility.ExecReadVoidListIndex(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);
                    })
                    //ボイド規準取得
                    , Task.Factory.StartNew(() =>
                    {
                        // As with YukaKijun, only the first VoidKijun row is used, and an empty
                        // result leaves voidKijun as null.
                        voidKijun = ExecReadProcedureUtility.ExecReadVoidKijun(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM
                                                , null).FirstOrDefault();
                    })
                    //ハリリストインデックス
                    , Task.Factory.StartNew(() =>
                    {
                        hariListIndex = ExecReadProcedureUtility.ExecReadHariListIndex(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);                        
                    })
                    //基礎規準取得
                    , Task.Factory.StartNew(() =>
                    {
                        // Only the first KisoKijun row is taken, and an empty result leaves
                        // kisoKijun as null.
                        kisoKijun = ExecReadProcedureUtility.ExecReadKisoKijun(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM
                                                , null).FirstOrDefault();                        
                    })
                    //適用材径別材種取得
                    ,Task.Factory.StartNew(() =>
                    {
                        // default(bool?) is null, so the nullable flag parameter of this helper is
                        // passed with no value.
                        tekinKeiBetsuZaishu = ExecReadProcedureUtility.ExecReadTekinKeiBetsuZaishu(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM
                                                , default(bool?));                        
                    })
                ); //ここまで分岐後の処理

                // WaitAll has returned by this point, so every task has finished and all seventeen
                // assignments are complete before they are read here. If any task threw, WaitAll
                // throws an AggregateException after all tasks end, and control goes to the catch
                // instead of reaching this constructor.
                var Keisan = new N010_YukaKeisan(
                                keisanJoken
                                , bukenGaiyo
                                , tekinZaishu
                                , teiChakuHyo
                                , tsusoku
                                , keisanShoTekinNm
                                , keisanShoZatsuTekinNm
                                , buiNm
                                , yukaKijun
                                , yukaKeisanToriData
                                , yukaKeisanHiroiData
                                , yukaListIndex
                                , voidListIndex
                                , voidKijun
                                , hariListIndex
                                , kisoKijun
                                , tekinKeiBetsuZaishu
                                );

                //計算処理起動
                isResult = Keisan.CalMain();

                // Results are registered only after a successful CalMain. A false result sets NG
                // and stores nothing. If regCalcKeka throws, the OK status on the next line is
                // skipped and the catch sets NG, even though CalMain succeeded.
                if (isResult)
                {
                    //計算結果登録
                    regCalcKeka(prm, Keisan);
                    // OK is set only after regCalcKeka returns, so a reported OK means the
                    // registration call completed without throwing.
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }

            }
            catch (Exception)
            {
                // Any exception from the parallel reads, the constructor, CalMain or regCalcKeka
                // ends up here. The exception object is discarded and only NG is recorded. The
                // method does not rethrow, so the response below is still sent.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            
            // This sits outside the try so it runs after success, after a false CalMain and after
            // a caught exception alike. The caller always receives whichever status was set last.
            this.returnResponse();
        }
        #endregion

        #region CalYukaShiryo
        /// <summary>
        /// 床詳細計算
        /// </summary>
        /// <param name="prm"></param>
        public void CalYukaShiryo(K_RC_COMMON_LIB.DataObject.WebService.WsStringData prm)
        {
            // This is the same reference-mode shortcut as in CalYuka. It reports OK and sends the
            // response without reading or calculating anything.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                // The response is sent here because the return on the next line skips the
                // returnResponse at the end of the method.
                this.returnResponse();
                return;
            }

            // コード解析エラーは無視
            try
            {

                // Only CalMain of the detailed calculation object sets this to true.
                bool isResult = false;

                // These locals start as null so the task lambdas can assign them, with each lambda
                // writing only its own variable. The set differs from CalYuka. It has a YukaList,
                // FusezuTorikomiJoken, YukaHanyoList, YukaShiryoHiroi, SobanShiryoHiroi and
                // KaiKijun. It has no take-in data, pick-up data, void lists or beam index.
                K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisanJoken keisanJoken = null;
                K_RC_COMMON_LIB.DataObject.UserDataType.UdtBukenGaiyo bukenGaiyo = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtTekinZaishu> tekinZaishu = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtTeiChakuHyo> teiChakuHyo = null;
                K_RC_COMMON_LIB.DataObject.UserDataType.UdtTsusoku tsusoku = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisanShoTekinNm> keisanShoTekinNm = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisanShoZatsuTekinNm> keisanShoZatsuTekinNm = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtBuiNm> buiNm = null;
                K_RC_COMMON_LIB.DataObject.UserDataType.UdtYukaKijun yukaKijun = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtYukaList> yukaList = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtYukaListIndex> yukaListIndex = null;
                K_RC_COMMON_LIB.DataObject.UserDataType.UdtFusezuTorikomiJoken fusezuTorikomiJoken = null;
                K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoKijun kisoKijun = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtYukaHanyoList> yukaHanyoList = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtYukaShiryoHiroi> yukaShiryoHiroi = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtSobanShiryoHiroi> sobanShiryoHiroi = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKaiKijun> kaiKijun = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtTekinKeiBetsuZaishu> tekinKeiBetsuZaishu = null;

                //ここから分岐後の処理
                System.Threading.Tasks.Task.WaitAll(
                    //計算条件取得
                    Task.Factory.StartNew(() =>
                    {
                        // All eighteen reads in this method share this service instance,
                        // prm.DBConnection and the selected building's BUKEN_NM. They run
                        // concurrently until WaitAll returns.
                        keisanJoken = ExecReadProcedureUtility.ExecReadKeisanJoken(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);
                    })
                    //物件概要取得
                    , Task.Factory.StartNew(() =>
                    {
                        bukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);
                    })
                    //適用材種取得
                    , Task.Factory.StartNew(() =>
                    {
                        tekinZaishu = ExecReadProcedureUtility.ExecReadTekinZaishu(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);
                    })
                    //定着表取得
                    , Task.Factory.StartNew(() =>
                    {
                        // As in CalYuka, the TeiChakuHyo read gets null as its extra argument.
                        teiChakuHyo = ExecReadProcedureUtility.ExecReadTeiChakuHyo(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM
                                                , null);
                    })
                    //通則情報取得
                    , Task.Factory.StartNew(() =>
                    {
                        tsusoku = ExecReadProcedureUtility.ExecReadTsusoku(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);
                    })
                    //計算書_適用材名取得
                    , Task.Factory.StartNew(() =>
                    {
                        keisanShoTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoTekinNm(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);
                    })
                    //計算書_雑適用材名取得
                    , Task.Factory.StartNew(() =>
                    {
                        keisanShoZatsuTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoZatsuTekinNm(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);
                    })
                    //部位名取得
                    , Task.Factory.StartNew(() =>
                    {
                        buiNm = ExecReadProcedureUtility.ExecReadBuiNm(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);
                    })
                    //床規準取得
                    , Task.Factory.StartNew(() =>
                    {
                        // Only the first YukaKijun row is kept, and no rows leaves yukaKijun as
                        // null. A null sequence from the helper would make FirstOrDefault throw
                        // inside the task, and WaitAll would then raise it.
                        yukaKijun = ExecReadProcedureUtility.ExecReadYukaKijun(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM
                                                , null).FirstOrDefault();
                    })
                    //床リスト取得
                    , Task.Factory.StartNew(() =>
                    {
                        yukaList = ExecReadProcedureUtility.ExecReadYukaList(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);
                    })
                    //床リストインデックス取得
                    , Task.Factory.StartNew(() =>
                    {
                        yukaListIndex = ExecReadProcedureUtility.ExecReadYukaListIndex(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);
                    })
                    //床伏図取込条件取得
                    , Task.Factory.StartNew(() =>
                    {
                        // FusezuTorikomiJoken is assigned straight from the helper as a single
                        // object, not taken from a sequence with FirstOrDefault.
                        fusezuTorikomiJoken = ExecReadProcedureUtility.ExecReadFusezuTorikomiJoken(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);
                    })
                    //基礎規準取得
                    , Task.Factory.StartNew(() =>
                    {
                        // Only the first KisoKijun row is taken, and an empty result leaves
                        // kisoKijun as null.
                        kisoKijun = ExecReadProcedureUtility.ExecReadKisoKijun(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM
                                                , null).FirstOrDefault();
                    })
                    //床汎用リスト取得
                    , Task.Factory.StartNew(() =>
                    {
                        yukaHanyoList = ExecReadProcedureUtility.ExecReadYukaHanyoList(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);
                    })
                    //床詳細拾い取得
                    , Task.Factory.StartNew(() =>
                    {
                        // The YukaShiryoHiroi read passes null as its extra argument, and so does
                        // the SobanShiryoHiroi read below.
                        yukaShiryoHiroi = ExecReadProcedureUtility.ExecReadYukaShiryoHiroi(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM
                                                , null);
                    })
                    //側板詳細拾い取得
                    , Task.Factory.StartNew(() =>
                    {
                        sobanShiryoHiroi = ExecReadProcedureUtility.ExecReadSobanShiryoHiroi(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM
                                                , null);
                    })
                    //開口幅規準取得
                    , Task.Factory.StartNew(() =>
                    {
                        // KaiKijun is kept as the whole sequence here, unlike the Kijun reads
                        // above, which keep only their first row.
                        kaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM);
                    })
                    //適用材径別材種取得
                    ,Task.Factory.StartNew(() =>
                    {
                        // default(bool?) passes null for the helper's nullable flag, the same as
                        // in CalYuka.
                        tekinKeiBetsuZaishu = ExecReadProcedureUtility.ExecReadTekinKeiBetsuZaishu(this
                                                , prm.DBConnection
                                                , prm.SelectedBuken.BUKEN_NM
                                                , default(bool?));
                    })
                ); //ここまで分岐後の処理

                // WaitAll has returned, so all eighteen values are assigned, some possibly null,
                // before being passed to the constructor. A failure in any single read stops the
                // whole calculation, because WaitAll rethrows it as an AggregateException and the
                // catch handles it.
                var Keisan = new N010_YukaShiryoKeisan(
                                    keisanJoken 
                                    , bukenGaiyo 
                                    , tekinZaishu
                                    , teiChakuHyo
                                    , tsusoku
                                    , keisanShoTekinNm
                                    , keisanShoZatsuTekinNm
                                    , buiNm
                                    , yukaKijun
                                    , yukaList
                                    , yukaListIndex
                                    , fusezuTorikomiJoken
                                    , kisoKijun
                                    , yukaHanyoList
                                    , yukaShiryoHiroi
                                    , sobanShiryoHiroi
                                    , kaiKijun
                                    , tekinKeiBetsuZaishu
                                    );

                //計算処理起動
                isResult = Keisan.CalMain();

                // Only a true CalMain result leads to registration and OK. A false result records
                // NG and writes nothing.
                if (isResult)
                {
                    //計算結果登録
                    regCalcKeka(prm, Keisan);
                    // OK is set only after regCalcKeka completes without throwing. An exception
                    // during registration skips this line and ends in NG through the catch.
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }

            }
            catch(Exception)
            {
                // Any exception is swallowed and reported only as NG, with no detail kept. This is
                // the same handling as in CalYuka.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // This runs on every path except the reference-mode return above, which sends its own
            // response. Each call therefore sends exactly one response.
            this.returnResponse();
        }
        #endregion

        #endregion

        #endregion
        
    }
}
