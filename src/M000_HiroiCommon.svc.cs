/*
 * Reads and writes per-project machining reference data and name tables, keyed by the project name
 * in prm.SelectedBuken.BUKEN_NM. Each method fills the request object prm, records the outcome
 * with setStatus and returns prm through returnResponse. Reads call ExecReadProcedureUtility and
 * treat a null result as failure. Writes do nothing in reference mode; otherwise they run a stored
 * procedure with a table-valued parameter and, only on a NORMAL return value, re-read the data to
 * refresh prm. ReadSouMashiData loads ten datasets in parallel and passes them to
 * M090_001_CreateZatsuMashiuchi, whose integer result selects the status.
 */
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_SERVER.Calc;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;
using SYMETEC_COMMON_LIB.Utility;

namespace K_RC_SERVER
{
    /// <summary>
    /// 共通処理に関するServiceContractを実装しているサービス.
    /// </summary>
    public class M000_HiroiCommon : K_RC_SERVER.Base.KRcServiceBase, IM000_HiroiCommon
    {
        #region マシニング基準 

        /// <summary>
        /// 張間、梁間マシニング基準を読込
        /// </summary>
        public VmMashiUchiKijun ReadHariMashiUchiJokenData(VmMashiUchiKijun prm)
        {
            // Any exception from the read or the loop is caught below and reported as NG instead
            // of reaching the caller.
            try { 
            // 書込み可能な基準線の情報を取得
            var hariMashiuchiKijunData = ExecReadProcedureUtility.ExecReadHariMashiuchiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
            // Only a null result counts as failure; an empty sequence still takes this branch and
            // reports OK with an empty list.
            if (hariMashiuchiKijunData != null)
            {
                // 採用されている基準線を選択した状態にする
                foreach (var hariMashiuchiConf in hariMashiuchiKijunData)
                {
                    // The loop does not stop at the first match, so the last flagged row with a
                    // key wins: if rows with keys 1 and 3 are both flagged, SelKijunConfNo ends as
                    // 3. If no row is flagged, SelKijunConfNo keeps whatever value arrived in the
                    // request.
                    if (hariMashiuchiConf.KIJUNCHI_FLG == true && hariMashiuchiConf.KEY != null)
                    {
                        prm.SelKijunConfNo = hariMashiuchiConf.KEY.Value;
                    }
                }
                // The full list is stored, not just the flagged rows, so the caller receives every
                // line along with the selected key.
                prm.HariMashiuchiKijunList = hariMashiuchiKijunData;

                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            else
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            }
            catch (Exception ex)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // Reached on success, on a null read and after an exception; only the status set
            // beforehand tells them apart.
            return this.returnResponse(prm);
        }

        /// <summary>
        /// 張間、梁間マシニング基準を書き込み
        /// </summary>
        public VmMashiUchiKijun WriteHariMashiUchiJokenData(VmMashiUchiKijun prm)
        {
            // 参照モードの場合は書き込みを行わない
            if (prm.DBConnection.IsReferenceModeServer == true)
            {
                // In reference mode the database is not touched and prm goes back unchanged with
                // an OK status.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

                return this.returnResponse(prm);
            }

            // Starts false so that any return value other than NORMAL leads to the NG branch
            // below.
            bool isDatabaseWriteSucceeded = false; // データベースへの書き込みが成功したかどうか
            IEnumerable<UdtHariMashiuchiKijun> hariMashiuchiKijunData = null;

            try
            {
                // The procedure name is the Name of the nested constant type, and the connection
                // uses the request's instance, credentials and project name. The using block
                // disposes the access object even when an exception is thrown.
                using (var db = this.getDataBaseAccess(typeof(ProcedureConstant.WriteHariMashiUchiKijun).Name,
                                                  prm.DBConnection.InstanceName,
                                                  prm.DBConnection.UserName,
                                                  prm.DBConnection.Password,
                                                  prm.SelectedBuken.BUKEN_NM))
                {
                    // The whole list is sent as one structured parameter, with List2DataTable
                    // converting it into the table the procedure expects.
                    db.SetParam("UdtHariMashiuchiKijun", System.Data.SqlDbType.Structured, prm.HariMashiuchiKijunList.List2DataTable());

                    db.ExecProcedure();

                    // Only the NORMAL return value counts as success; every other value ends as NG
                    // without re-reading.
                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        isDatabaseWriteSucceeded = true;
                    }

                    // 登録完了した後に、登録した情報をメモリに反映させる
                    if (isDatabaseWriteSucceeded == true)
                    {
                        // 書込み可能な基準線の情報を取得　←登録が成功した時だけ取得する。失敗時はそもそも再度取得する意味がない
                        hariMashiuchiKijunData = ExecReadProcedureUtility.ExecReadHariMashiuchiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                        // If the re-read returns null after a successful write, the status is NG
                        // even though the data was saved, and prm still holds the list the client
                        // sent.
                        if (hariMashiuchiKijunData != null)
                        {
                            // Replacing the client's list with a fresh read means prm reflects
                            // what the database now holds after the procedure ran.
                            prm.HariMashiuchiKijunList = hariMashiuchiKijunData;

                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        }
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in connecting, setting the parameter, executing or re-reading all end
                // here as NG.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return this.returnResponse(prm);
        }

        #endregion

        #region グリッド座標名称

        /// <summary>
        /// 工区の名称情報を読み込む
        /// </summary>
        public WsKutaiKbnNm ReadKutaiKbnNm(WsKutaiKbnNm prm)
        {
            // Set only when the read succeeds; on a null result or an exception prm.KutaiKbnNm
            // keeps its incoming value.
            IEnumerable<UdtKutaiKbnNm> KutaiKbnNmList = null;
            try
            {
                KutaiKbnNmList = ExecReadProcedureUtility.ExecReadKutaiKbnNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                // Null from the read means failure; an empty sequence is still returned with OK.
                if (KutaiKbnNmList != null)
                {
                    prm.KutaiKbnNm = KutaiKbnNmList;
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception ex)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return this.returnResponse(prm);
        }

        /// <summary>
        /// 外廊の名称情報を読み込む
        /// </summary>
        public WsGaikoNm ReadGaikoNm(WsGaikoNm prm)
        {
            // Follows the same read pattern as ReadKutaiKbnNm, filling prm.GaikoNm instead.
            IEnumerable<UdtGaikoNm> GaikoNmList = null;
            try
            {
                GaikoNmList = ExecReadProcedureUtility.ExecReadGaikoNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (GaikoNmList != null)
                {
                    prm.GaikoNm = GaikoNmList;
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception ex)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return this.returnResponse(prm);
        }

        #endregion

        #region 張上マシ打ち作成基準値

        /// <summary>
        /// 張上マシ打ち作成基準値を取得
        /// </summary>
        public VmHariUeMashiUchiSakuseiKijunchi ReadHariUeMashiUchiSakuseiKijunchi(VmHariUeMashiUchiSakuseiKijunchi prm)
        {
            // The result is assigned to prm before it is checked, so on a null read prm carries
            // null back to the caller along with NG.
            try
            {
                // 張上マシ打ち作成基準値
                prm.HariUeMashiuchiSakuseiKijunchi = ExecReadProcedureUtility.ExecReadHariUeMashiuchiSakuseiKijunchi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                if (prm.HariUeMashiuchiSakuseiKijunchi != null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception ex)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return this.returnResponse(prm);
        }

        /// <summary>
        /// 張上マシ打ち作成基準値を書き込み
        /// </summary>
        public VmHariUeMashiUchiSakuseiKijunchi WriteHariUeMashiUchiSakuseiKijunchi(VmHariUeMashiUchiSakuseiKijunchi prm)
        {
            // 参照モードの場合は書き込みを行わない
            if (prm.DBConnection.IsReferenceModeServer == true)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

                return this.returnResponse(prm);
            }

            var isUpdated = false;
            UdtHariUeMashiuchiSakuseiKijunchi hariUeMashiuchiSakuseiKijunchi = null;

            // The single record is wrapped in a one-element list because the structured parameter
            // takes a table; List2DataTable turns it into a one-row table.
            List<UdtHariUeMashiuchiSakuseiKijunchi> udt = new List<UdtHariUeMashiuchiSakuseiKijunchi>() { prm.HariUeMashiuchiSakuseiKijunchi }; 
            
            try
            {
                using (var db = this.getDataBaseAccess(typeof(ProcedureConstant.WriteHariUeMashiuchiSakuseiKijunchi).Name,
                                                     prm.DBConnection.InstanceName,
                                                     prm.DBConnection.UserName,
                                                     prm.DBConnection.Password,
                                                     prm.SelectedBuken.BUKEN_NM))
                {
                    // The parameter name passed here has to match the one the write procedure
                    // declares.
                    db.SetParam("UdtHariUeMashiuchiSakuseiKijunchi", System.Data.SqlDbType.Structured, udt.List2DataTable());

                    db.ExecProcedure();

                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        isUpdated = true;
                    }

                    // The stored values are re-read only after a NORMAL return, so prm reflects
                    // the database rather than the request.
                    if (isUpdated == true)
                    {
                        hariUeMashiuchiSakuseiKijunchi = ExecReadProcedureUtility.ExecReadHariUeMashiuchiSakuseiKijunchi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                        // A null re-read gives NG even though the write itself succeeded.
                        if (hariUeMashiuchiSakuseiKijunchi != null)
                        {
                            prm.HariUeMashiuchiSakuseiKijunchi = hariUeMashiuchiSakuseiKijunchi;

                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        }
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }

                }
            }
            catch (Exception ex)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return this.returnResponse(prm);
        }

        #endregion

        #region 雑マシ打ち情報取得

        /// <summary>
        /// 雑マシを作成する
        /// </summary>
        public WsKisoHariUeMashiUchiSakusei ReadSouMashiData(WsKisoHariUeMashiUchiSakusei prm)
        {
            {
                try
                {
                    // Each local starts as null, so after the tasks finish a null value marks a
                    // read that returned nothing.
                    IEnumerable<UdtTeiChakuHyo> teiChakuHyo = null;
                    IEnumerable<UdtTekinKeiBetsuZaishu> tekinKei = null;
                    UdtTsusoku tsusoku = null;
                    IEnumerable<UdtKaiKijun> kaikijun = null;
                    IEnumerable<UdtHariMashiuchiKijun> hariMashiuchiKijun = null;
                    UdtHariUeMashiuchiSakuseiKijunchi hariUeMashiuchi = null;
                    IEnumerable<UdtHariListIndex> hairiListIndex = null;
                    IEnumerable<UdtHariToriInfo> hairiToriInfo = null;
                    IEnumerable<UdtHariHiroi> hairiHiroi = null;
                    UdtBukenGaiyo bukenGaiyo = null;
                    int returnGetMasiuchiData;
                    // Ten tasks, one per read, each assigning its result to one captured local;
                    // the reads are independent and can run at the same time.
                    var task = new Task[10];

                    task[0] = Task.Factory.StartNew(() => teiChakuHyo = ExecReadProcedureUtility.ExecReadTeiChakuHyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null));
                    task[1] = Task.Factory.StartNew(() => tekinKei = ExecReadProcedureUtility.ExecReadTekinKeiBetsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null));
                    task[2] = Task.Factory.StartNew(() => tsusoku = ExecReadProcedureUtility.ExecReadTsusoku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM));
                    task[3] = Task.Factory.StartNew(() => kaikijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM));
                    task[4] = Task.Factory.StartNew(() => hariMashiuchiKijun = ExecReadProcedureUtility.ExecReadHariMashiuchiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM));
                    task[5] = Task.Factory.StartNew(() => hariUeMashiuchi = ExecReadProcedureUtility.ExecReadHariUeMashiuchiSakuseiKijunchi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM));
                    task[6] = Task.Factory.StartNew(() => hairiListIndex = ExecReadProcedureUtility.ExecReadHariListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM));
                    task[7] = Task.Factory.StartNew(() => hairiToriInfo = ExecReadProcedureUtility.ExecReadHariToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf));
                    task[8] = Task.Factory.StartNew(() => hairiHiroi = ExecReadProcedureUtility.ExecReadHariHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf));
                    task[9] = Task.Factory.StartNew(() => bukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM));

                    // Blocks until all ten reads finish. If any task threw, WaitAll throws an
                    // AggregateException, which the catch below turns into NG.
                    Task.WaitAll(task);

                    // All ten results must be non-null. Otherwise the calculation is skipped and
                    // NG_FAIL_RESULT_FALSE is returned straight away; this check also keeps
                    // bukenGaiyo from being dereferenced when it is null.
                    if (teiChakuHyo != null 
                        && tekinKei != null 
                        && tsusoku != null 
                        && kaikijun != null 
                        && hariMashiuchiKijun != null 
                        && hariUeMashiuchi != null 
                        && hairiListIndex != null
                        && hairiToriInfo != null 
                        && hairiHiroi != null
                        && bukenGaiyo != null)
                    {
                        prm.TeiChakuHyo = teiChakuHyo;
                        prm.TekinKei = tekinKei;
                        prm.Tsusoku = tsusoku;
                        prm.KaiKijun = kaikijun;

                        // 選択されたマシ打ち作成基準線を取得
                        prm.HariMashiuchiKijun = hariMashiuchiKijun.Where(x => x.KIJUNCHI_FLG == true && x.KIJUNCHI_FLG != null);

                        // 選択された基準線がない場合はKEYが1の基準線をセット
                        if (prm.HariMashiuchiKijun.Count() == 0)
                        {
                            // Fallback when nothing is flagged. If no row has KEY 1 either,
                            // First() below throws InvalidOperationException and the outer catch
                            // sets NG.
                            prm.HariMashiuchiKijun = hariMashiuchiKijun.Where(x => x.KEY == 1 && x.KEY != null);
                        }

                        prm.UdtHariListIndex = hairiListIndex;
                        prm.HariUeMashiuchiSakuseiKijunchi = hariUeMashiuchi;
                        prm.HariToriInfo = hairiToriInfo;
                        prm.HariHiroi = hairiHiroi;

                        prm.KokusaiTekinFlg = bukenGaiyo.KOKUSAI_TEKIN_FLG;
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG_FAIL_RESULT_FALSE);

                        return returnResponse(prm);
                    }


                    // Built from the values just copied into prm, so the calculation sees exactly
                    // what is returned to the caller.
                    M090_001_CreateZatsuMashiuchi zatsumashiuchi = new M090_001_CreateZatsuMashiuchi(
                        prm.KokusaiTekinFlg,
                        prm.TeiChakuHyo,
                        prm.TekinKei,
                        prm.Tsusoku,
                        prm.KaiKijun,
                        prm.HariMashiuchiKijun.First(),
                        prm.HariUeMashiuchiSakuseiKijunchi,
                        prm.UdtHariListIndex,
                        prm.HariToriInfo,
                        prm.HariHiroi,
                        null,
                        null
                        );


                    // The calculation returns a code mapped below: 0 is success, 1 is error, 2 is
                    // no data.
                    returnGetMasiuchiData = zatsumashiuchi.CreateKisoHariUeMashiuchiMain();

                    // Only codes 0, 1 and 2 are handled; any other value sets no status here and
                    // returns prm without the result fields.
                    switch (returnGetMasiuchiData)
                    {
                        case 0:
                            // OKの場合は雑マシ取得できている
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG_NODATA.OK_HAVE_DATA);
                            prm.ZatsuToriInf = zatsumashiuchi.ZatsuToriInfo;
                            prm.ZatsuHiroi = zatsumashiuchi.ZatsuHiroi;
                            break;
                        case 1:
                            // エラーの場合
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG_NODATA.NG_NODATA_ERROR);
                            break;
                        // As with code 0, the calculated output is copied to prm, but the status
                        // reports no data, so the caller gets whatever the calculation produced
                        // with an NG_NODATA status.
                        case 2:
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG_NODATA.NG_NODATA);
                            prm.ZatsuToriInf = zatsumashiuchi.ZatsuToriInfo;
                            prm.ZatsuHiroi = zatsumashiuchi.ZatsuHiroi;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // An exception here, including one raised by a failed task or by First(),
                    // reports NG from STATUS_OK_NG_NODATA, not the NG_FAIL_RESULT_FALSE used for a
                    // null read.
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG_NODATA.NG);
                }
                return this.returnResponse(prm);
            }

        }

        #endregion

        #region 会議打ち作成基準線画面3行目からの情報取得

        /// <summary>
        /// 会議打ち作成基準線画面3行目の取り得る値の取得
        /// </summary>
        public WsKaiKijun ReadKaiKijunData(WsKaiKijun prm)
        {
            try
            {
                // As in the other reads, the result goes straight into prm, so a null read returns
                // null to the caller along with NG.
                prm.KaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                if (prm.KaiKijun != null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception ex)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return this.returnResponse(prm);
        }

        #endregion
    }
}
