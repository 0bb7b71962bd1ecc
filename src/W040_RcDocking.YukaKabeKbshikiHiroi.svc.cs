/*
 * Re-keys imported floor, wall and カベ式 take-off data and saves it through a stored procedure,
 * reporting OK or NG back to the caller. Each method reads the current maximum KEY and HYOJI_JUN
 * for the selected BUKEN_NM and uses that first record as a running counter. It numbers the parent
 * ToriInfo rows whose INPUT_KBN was chosen by the request flags, and records old-to-new TORI_KEY
 * pairs in a dictionary. The child Hiroi rows, and the Tategu rows for walls, then follow that
 * map, so the parent loop must run first. All lists go to the procedure as structured table
 * parameters, and returnResponse sends the status.
 */
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant;

/// <summary>
/// W040_RcDockingクラス
/// </summary>
namespace K_RC_SERVER
{
    public partial class W040_RcDocking : KRcServiceBase, IW040_RcDocking
    {
        #region [ 床図面取込 ]
        /// <summary>
        /// 床図面取込
        /// </summary>
        /// <param name="prm"></param>
        public void WriteYukaHiroi(VmRcDocking prm)
        {
            #region [ リファレンスモードの場合、何もせず処理終了 ]
            // In reference mode the method reports OK and responds without reading the input lists
            // or opening a database connection.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }
            #endregion

            try
            {
                // A null list is reported as NG, but an empty list passes this check. The method
                // then marks nothing and still sends the empty table to the procedure.
                var udtYukaToriInfoList = prm.motoYukaToriInfo;
                if (udtYukaToriInfoList == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }
                var udtYukaHiroiList = prm.motoYukaHiroi;
                if (udtYukaHiroiList == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }


                // If this returns an empty list rather than null, First() throws
                // InvalidOperationException, which the catch below turns into NG.
                var udtYukaToriInfoMaxValueInfos = ExecReadProcedureUtility.ExecReadYukaToriInfoMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);
                if (udtYukaToriInfoMaxValueInfos == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }

                // Both counters are reset even when only one is null. For example, KEY 10 with a
                // null HYOJI_JUN becomes 0 and 0, so the first new key and display order are both
                // 1.
                if (udtYukaToriInfoMaxValueInfos.First().KEY == null || udtYukaToriInfoMaxValueInfos.First().HYOJI_JUN == null)
                {
                    udtYukaToriInfoMaxValueInfos.First().KEY = 0;
                    udtYukaToriInfoMaxValueInfos.First().HYOJI_JUN = 0;
                }
                // The dictionary is used only as a set of INPUT_KBN codes, and its values stay
                // null. If both flags are false the set is empty, no row is marked, and the lists
                // are still sent unchanged.
                Dictionary<string, string> inputKbns = new Dictionary<string, string>();
                if (prm.YukaHiroiFusezu)
                {
                    inputKbns.Add("1", null);
                }
                if (prm.YukaHiroiTantai)
                {
                    inputKbns.Add("2", null);
                }
                // Maps each incoming TORI_KEY to its newly assigned key so child rows can be moved
                // with their parent. A selected row whose TORI_KEY is null makes the dictionary
                // throw ArgumentNullException, which ends as NG.
                Dictionary<int?, int?> toriKeyDic = new Dictionary<int?, int?>();
                foreach (var udtYukaToriInfo in udtYukaToriInfoList)
                {
                    if (inputKbns.ContainsKey(udtYukaToriInfo.INPUT_KBN))
                    {
                        // The counter advances for every selected row, even when its TORI_KEY was
                        // already mapped. Starting from KEY 10, rows with old keys 3, 3, 7 get 11,
                        // 11, 13: the second row consumes 12 but takes the mapped 11.
                        int? toriKey = udtYukaToriInfoMaxValueInfos.First().KEY += 1;
                        if (toriKeyDic.ContainsKey(udtYukaToriInfo.TORI_KEY))
                        {
                            toriKey = toriKeyDic[udtYukaToriInfo.TORI_KEY];
                        }
                        else
                        {
                            toriKeyDic.Add(udtYukaToriInfo.TORI_KEY, toriKey);
                        }
                        // Only selected rows get UPDATE_CD "I". Each one receives the next display
                        // order, so with HYOJI_JUN starting at 5 the three rows above get 6, 7 and
                        // 8.
                        udtYukaToriInfo.UPDATE_CD = "I";
                        udtYukaToriInfo.TORI_KEY = toriKey;
                        udtYukaToriInfo.HYOJI_JUN = udtYukaToriInfoMaxValueInfos.First().HYOJI_JUN += 1;
                    }
                }
                foreach (var udtYukaHiroi in udtYukaHiroiList)
                {
                    // A child row is re-keyed only when its own INPUT_KBN is selected and its old
                    // TORI_KEY was mapped by the parent loop. Other rows keep their old key and
                    // UPDATE_CD.
                    if (inputKbns.ContainsKey(udtYukaHiroi.INPUT_KBN) && toriKeyDic.ContainsKey(udtYukaHiroi.TORI_KEY))
                    {
                        udtYukaHiroi.UPDATE_CD = "I";
                        udtYukaHiroi.TORI_KEY = toriKeyDic[udtYukaHiroi.TORI_KEY];
                    }
                }

                // The connection is selected by the type name of RcDockingYukaData, and the using
                // block disposes it once the procedure has run or thrown.
                using (var db = getDataBaseAccess(typeof(RcDockingYukaData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    //プロシージャのパラメータを設定
                    db.SetParam("UdtYukaToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtYukaToriInfoList));
                    // Whole lists are converted, including rows that were not marked "I". This
                    // happens after the loops because the tables are built from the mutated
                    // objects.
                    db.SetParam("UdtYukaHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtYukaHiroiList));


                    //プロシージャを実行
                    db.ExecProcedure();

                    // Any return value other than NORMAL is reported as NG, with no further detail
                    // passed on.
                    SqlServerConstant.RETURN_VALUE returnVal = db.ReturnValue;
                    if (returnVal == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }

            }
            catch (Exception)
            {
                // Exceptions from the max-value read, the re-keying or the procedure call all
                // become NG here. Execution then falls through to the final returnResponse, while
                // the early exits above send their own responses.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);

            }

            //データを返す
            this.returnResponse();
        }
        #endregion
 
        /// <summary>
        /// 壁図面取込
        /// </summary>
        /// <param name="prm"></param>
        public void WriteKabeHiroi(VmRcDocking prm)
        {
            #region [ リファレンスモードの場合、何もせず処理終了 ]
            // The wall import follows the floor import step for step, and adds a third child list,
            // Tategu.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }
            #endregion

            try
            {
                var udtKabeToriInfoList = prm.motoKabeToriInfo;
                if (udtKabeToriInfoList == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }
                var udtKabeHiroiList = prm.motoKabeHiroi;
                if (udtKabeHiroiList == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }
                // The Tategu list is required as well, so a null list is NG even if the other two
                // lists are present.
                var udtKabeTateguList = prm.motoKabeTategu;
                if (udtKabeTateguList == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }


                // This read uses the wall max-value source, so wall keys are numbered
                // independently of floor keys. An empty result throws at First() and becomes NG.
                var udtKabeToriInfoMaxValueInfos = ExecReadProcedureUtility.ExecReadKabeToriInfoMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);
                if (udtKabeToriInfoMaxValueInfos == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }

                // Both counters are reset to zero if either is null, so new wall keys and display
                // orders start at 1.
                if (udtKabeToriInfoMaxValueInfos.First().KEY == null || udtKabeToriInfoMaxValueInfos.First().HYOJI_JUN == null)
                {
                    udtKabeToriInfoMaxValueInfos.First().KEY = 0;
                    udtKabeToriInfoMaxValueInfos.First().HYOJI_JUN = 0;
                }
                Dictionary<string, string> inputKbns = new Dictionary<string, string>();
                if (prm.KabeHiroiFusezu)
                {
                    inputKbns.Add("1", null);
                }
                if (prm.KabeHiroiTantai)
                {
                    inputKbns.Add("2", null);
                }
                // The map is filled only from wall ToriInfo rows, and a null TORI_KEY on a
                // selected row throws and ends as NG.
                Dictionary<int?, int?> toriKeyDic = new Dictionary<int?, int?>();
                foreach (var udtKabeToriInfo in udtKabeToriInfoList)
                {
                    if (inputKbns.ContainsKey(udtKabeToriInfo.INPUT_KBN))
                    {
                        // As with floors, every selected row advances KEY, so a repeated old
                        // TORI_KEY shares the first new key while the sequence still moves on.
                        int? toriKey = udtKabeToriInfoMaxValueInfos.First().KEY += 1;
                        if (toriKeyDic.ContainsKey(udtKabeToriInfo.TORI_KEY))
                        {
                            toriKey = toriKeyDic[udtKabeToriInfo.TORI_KEY];
                        }
                        else
                        {
                            toriKeyDic.Add(udtKabeToriInfo.TORI_KEY, toriKey);
                        }
                        udtKabeToriInfo.UPDATE_CD = "I";
                        udtKabeToriInfo.TORI_KEY = toriKey;
                        // HYOJI_JUN advances once per selected row whatever its TORI_KEY is, so
                        // display orders stay unique and consecutive.
                        udtKabeToriInfo.HYOJI_JUN = udtKabeToriInfoMaxValueInfos.First().HYOJI_JUN += 1;
                    }
                }
                foreach (var udtKabeHiroi in udtKabeHiroiList)
                {
                    if (inputKbns.ContainsKey(udtKabeHiroi.INPUT_KBN) && toriKeyDic.ContainsKey(udtKabeHiroi.TORI_KEY))
                    {
                        udtKabeHiroi.UPDATE_CD = "I";
                        udtKabeHiroi.TORI_KEY = toriKeyDic[udtKabeHiroi.TORI_KEY];
                    }
                }
                // Tategu rows are re-keyed by the same map and rules as Hiroi rows, so both kinds
                // stay attached to the renumbered parent.
                foreach (var udtKabeTategu in udtKabeTateguList)
                {
                    if (inputKbns.ContainsKey(udtKabeTategu.INPUT_KBN) && toriKeyDic.ContainsKey(udtKabeTategu.TORI_KEY))
                    {
                        udtKabeTategu.UPDATE_CD = "I";
                        udtKabeTategu.TORI_KEY = toriKeyDic[udtKabeTategu.TORI_KEY];
                    }
                }
                // The connection is named after RcDockingKabeData, and three table parameters are
                // bound before the procedure runs.
                using (var db = getDataBaseAccess(typeof(RcDockingKabeData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    //プロシージャのパラメータを設定
                    db.SetParam("UdtKabeToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtKabeToriInfoList));
                    db.SetParam("UdtKabeHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtKabeHiroiList));
                    db.SetParam("UdtKabeTategu", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtKabeTateguList));


                    //プロシージャを実行
                    db.ExecProcedure();

                    SqlServerConstant.RETURN_VALUE returnVal = db.ReturnValue;
                    // The result is OK only when the procedure returns NORMAL; any other value is
                    // NG.
                    if (returnVal == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception is reported as NG, and the final returnResponse below still runs.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            //データを返す
            this.returnResponse();
        }

        /// <summary>
        /// カベ式図面取込
        /// </summary>
        /// <param name="prm"></param>
        public void WriteKbshikiHiroi(VmRcDocking prm)
        {
            #region [ リファレンスモードの場合、何もせず処理終了 ]
            // Like the other imports, reference mode returns OK without reading or writing
            // anything.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }
            #endregion

            try
            {
                var udtKbshikiToriInfoList = prm.motoKbshikiToriInfo;
                if (udtKbshikiToriInfoList == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }
                var udtKbshikiHiroiList = prm.motoKbshikiHiroi;
                if (udtKbshikiHiroiList == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }

                // This read uses the カベ式 max-value source, and a null or empty result ends as NG.
                var udtKbshikiToriInfoMaxValueInfos = ExecReadProcedureUtility.ExecReadKbshikiToriInfoMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);
                if (udtKbshikiToriInfoMaxValueInfos == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }

                // A null KEY or HYOJI_JUN resets both counters, so numbering starts at 1.
                if (udtKbshikiToriInfoMaxValueInfos.First().KEY == null || udtKbshikiToriInfoMaxValueInfos.First().HYOJI_JUN == null)
                {
                    udtKbshikiToriInfoMaxValueInfos.First().KEY = 0;
                    udtKbshikiToriInfoMaxValueInfos.First().HYOJI_JUN = 0;
                }
                Dictionary<string, string> inputKbns = new Dictionary<string, string>();
                // Only INPUT_KBN "2" can be selected here, with no flag for "1". When
                // KabeshikiHiroiTantai is false, nothing is marked and the lists are sent as
                // received.
                if (prm.KabeshikiHiroiTantai)
                {
                    inputKbns.Add("2", null);
                }
                Dictionary<int?, int?> toriKeyDic = new Dictionary<int?, int?>();
                foreach (var udtKbshikiToriInfo in udtKbshikiToriInfoList)
                {
                    if (inputKbns.ContainsKey(udtKbshikiToriInfo.INPUT_KBN))
                    {
                        // The counter advances once per selected row, so a duplicate old TORI_KEY
                        // takes its mapped key and leaves a gap in the sequence.
                        int? toriKey = udtKbshikiToriInfoMaxValueInfos.First().KEY += 1;
                        if (toriKeyDic.ContainsKey(udtKbshikiToriInfo.TORI_KEY))
                        {
                            toriKey = toriKeyDic[udtKbshikiToriInfo.TORI_KEY];
                        }
                        else
                        {
                            toriKeyDic.Add(udtKbshikiToriInfo.TORI_KEY, toriKey);
                        }
                        udtKbshikiToriInfo.UPDATE_CD = "I";
                        udtKbshikiToriInfo.TORI_KEY = toriKey;
                        udtKbshikiToriInfo.HYOJI_JUN = udtKbshikiToriInfoMaxValueInfos.First().HYOJI_JUN += 1;
                    }
                }
                foreach (var udtKbshikiHiroi in udtKbshikiHiroiList)
                {
                    // Hiroi rows move only when their INPUT_KBN is "2" and their old TORI_KEY was
                    // mapped above.
                    if (inputKbns.ContainsKey(udtKbshikiHiroi.INPUT_KBN) && toriKeyDic.ContainsKey(udtKbshikiHiroi.TORI_KEY))
                    {
                        udtKbshikiHiroi.UPDATE_CD = "I";
                        udtKbshikiHiroi.TORI_KEY = toriKeyDic[udtKbshikiHiroi.TORI_KEY];
                    }
                }

                // The connection is named after RcDockingKbshikiData, and both whole lists are
                // bound as structured tables.
                using (var db = getDataBaseAccess(typeof(RcDockingKbshikiData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    //プロシージャのパラメータを設定
                    db.SetParam("UdtKbshikiToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtKbshikiToriInfoList));
                    db.SetParam("UdtKbshikiHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtKbshikiHiroiList));

                    //プロシージャを実行
                    db.ExecProcedure();

                    SqlServerConstant.RETURN_VALUE returnVal = db.ReturnValue;
                    // A NORMAL return value means OK; any other value means NG.
                    if (returnVal == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions become NG, and execution continues to the single returnResponse at
                // the end of the method.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            //データを返す
            this.returnResponse();
        }
    }
}
