/*
 * Three write operations copy selected source rows ("moto" lists) into the selected buken's
 * database through stored procedures. Each operation does the same steps: skip the work in server
 * reference mode, reject a missing source list, read the current maximum KEY and HYOJI_JUN, and
 * number the rows whose INPUT_KBN is enabled by the request's flags so they continue past those
 * maxima. It then marks those rows with UPDATE_CD "I" and sends them as structured table
 * parameters to the procedure named after a ProcedureConstant type. On every path a status is set
 * with setStatus before returnResponse is called.
 */
using SYMETEC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB.Constant.Procedure;
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_SERVER.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;
using System.Data;

namespace K_RC_SERVER
{
    /// <summary>
    /// K-RC ドッキング サービス
    /// </summary>
    public partial class W040_RcDocking : KRcServiceBase, IW040_RcDocking
    {
        /// <summary>
        /// 雑浩ドッキング書込み処理
        /// </summary>
        /// <param name="prm"></param>
        public void WriteZatsuHiroi(VmRcDocking prm)
        {
            // サーバ参照モードの場合、処理をスキップ
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // In reference mode nothing is read or written, yet the caller still receives OK.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            // The try covers the maximum-value read, the numbering and the procedure call, so any
            // exception there becomes NG instead of escaping the service method.
            try
            {
                // 登録元データがnullの場合、NG(1)を返す
                if (prm.motoZatsuToriInfo == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }

                // Both lists are required, because the hiroi rows are renumbered from the key map
                // built while walking the tori info rows.
                if (prm.motoZatsuHiroi == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }

                #region 表示順、取引キーの計算

                // 表示順、取引キーの最大値を取得
                var maxValueInfos = Utility.ExecReadProcedureUtility.ExecReadZatsuToriInfoMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);
                // First() is used on the result below, so an empty result throws; the catch then
                // turns that into NG.
                if (maxValueInfos == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }

                // If either maximum is null, both are reset to 0, even when the other one had a
                // value. For example, KEY 4 with HYOJI_JUN null numbers new rows from KEY 1 and
                // HYOJI_JUN 1.
                if (maxValueInfos.First().KEY == null || maxValueInfos.First().HYOJI_JUN == null)
                {
                    maxValueInfos.First().KEY = 0;
                    maxValueInfos.First().HYOJI_JUN = 0;
                }

                // 雑浩・取引区分Mapを作成
                var motoToriKbnMap = new Dictionary<string, string>();
                // The dictionary is used only as a set of enabled INPUT_KBN values, and each value
                // is added at most once. With no flag set, no row is renumbered.
                if (prm.ZatsuHiroiFusezu)
                {
                    motoToriKbnMap.Add("1", null);
                }
                if (prm.ZatsuHiroiA)
                {
                    motoToriKbnMap.Add("2", null);
                }
                if (prm.ZatsuHiroiB)
                {
                    motoToriKbnMap.Add("3", null);
                }

                // 元雑浩取引キーのMapを作成
                var motoZatsuHiroiToriKeyMap = new Dictionary<int?, int?>();

                // 登録しようとしている雑浩取引テーブルの表示順と取引キーを設定
                foreach (var motoZatsuToriInfo in prm.motoZatsuToriInfo)
                {
                    // 使用する取引のみ
                    if (motoToriKbnMap.ContainsKey(motoZatsuToriInfo.INPUT_KBN))
                    {
                        // The counter advances for every selected row, even one whose original
                        // TORI_KEY was already mapped. Example: maximum KEY 10 and HYOJI_JUN 5,
                        // with selected rows of TORI_KEY 7, 7, 8, gives keys 11, 11, 13 and
                        // HYOJI_JUN 6, 7, 8.
                        maxValueInfos.First().KEY = maxValueInfos.First().KEY + 1;
                        int? key = maxValueInfos.First().KEY;

                        // Rows that share an original TORI_KEY get the number assigned to the
                        // first of them. The map is keyed by the original value, which is read
                        // before it is overwritten below.
                        if (motoZatsuHiroiToriKeyMap.ContainsKey(motoZatsuToriInfo.TORI_KEY))
                        {
                            key = motoZatsuHiroiToriKeyMap[motoZatsuToriInfo.TORI_KEY];
                        }
                        else
                        {
                            motoZatsuHiroiToriKeyMap.Add(motoZatsuToriInfo.TORI_KEY, key);
                        }

                        motoZatsuToriInfo.UPDATE_CD = "I";
                        motoZatsuToriInfo.TORI_KEY = key;
                        // The chained assignment stores the incremented display order in the
                        // shared counter and in the row together, so each selected row gets the
                        // next number in list order.
                        motoZatsuToriInfo.HYOJI_JUN = maxValueInfos.First().HYOJI_JUN = maxValueInfos.First().HYOJI_JUN + 1;
                    }
                }
                // 登録しようとしている雑浩テーブルの取引キーを設定
                foreach (UdtZatsuHiroi motoZatsuHiroi in prm.motoZatsuHiroi)
                {
                    // A hiroi row is renumbered only when its kind is enabled and its original
                    // TORI_KEY was seen among the selected tori info rows. This loop must run
                    // after the one above, which fills the map.
                    if (motoToriKbnMap.ContainsKey(motoZatsuHiroi.INPUT_KBN) && motoZatsuHiroiToriKeyMap.ContainsKey(motoZatsuHiroi.TORI_KEY))
                    {
                        motoZatsuHiroi.UPDATE_CD = "I";
                        motoZatsuHiroi.TORI_KEY = motoZatsuHiroiToriKeyMap[motoZatsuHiroi.TORI_KEY];
                    }
                }
                #endregion

                // SQL実行準備
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess db = getDataBaseAccess(
                    typeof(ProcedureConstant.RcDockingZatsuData).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM
                    ))
                {
                    // Both complete source lists are passed to the procedure. Rows that were not
                    // selected keep their original UPDATE_CD and TORI_KEY.
                    db.SetParam("UdtZatsuToriInfo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prm.motoZatsuToriInfo));
                    db.SetParam("UdtZatsuHiroi", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prm.motoZatsuHiroi));

                    // プロシージャ実行
                    db.ExecProcedure();
                    // The service status comes only from the procedure's return value.
                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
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
                // The exception is swallowed. The status is NG and execution falls through to the
                // single response call below.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // レスポンスを返す
            this.returnResponse();
        }

        /// <summary>
        /// 設備資料浩ドッキング書込み処理
        /// </summary>
        /// <param name="prm"></param>
        public void WriteSobanShiryoHiroi(VmRcDocking prm)
        {
            // サーバ参照モードの場合、処理をスキップ
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // As in WriteZatsuHiroi, reference mode reports OK without touching the database.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            try
            {
                // 登録元データがnullの場合、NG(1)を返す
                if (prm.motoSobanShiryoHiroi == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }

                #region 変数宣言・初期化
                // Only rows selected below are collected here, so the procedure receives just
                // those rows. When nothing matches, it is still called, with an empty table.
                var registSobanShiryoHiroiList = new List<UdtSobanShiryoHiroi>();
                #endregion

                #region 表示順、キーの計算

                // This reads the maximum KEY and HYOJI_JUN of the target table for the selected
                // buken. The fourth argument is passed as null.
                var maxValueInfos = Utility.ExecReadProcedureUtility.ExecReadSobanShiryoHiroiMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);
                if (maxValueInfos == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }

                // フセズ・単体Mapを作成
                var motoTaniMap = new Dictionary<string, string>();
                // The flags decide which INPUT_KBN values are written, and their order plays no
                // part. If both flags are off, no row is registered.
                if (prm.SobanShiryoHiroiFusezu)
                {
                    motoTaniMap.Add("1", null);
                }
                if (prm.SobanShiryoHiroiTantai)
                {
                    motoTaniMap.Add("2", null);
                }

                // 表示順とキーの算出
                if (maxValueInfos.First().KEY == null || maxValueInfos.First().HYOJI_JUN == null)
                {
                    // If either maximum is null, both restart from 0, so the first registered row
                    // gets KEY 1 and HYOJI_JUN 1.
                    maxValueInfos.First().KEY = 0;
                    maxValueInfos.First().HYOJI_JUN = 0;
                }
                foreach (UdtSobanShiryoHiroi motoSobanShiryoHiroi in prm.motoSobanShiryoHiroi)
                {
                    // A row whose INPUT_KBN is null would make ContainsKey throw, which ends in NG
                    // through the catch.
                    if (motoTaniMap.ContainsKey(motoSobanShiryoHiroi.INPUT_KBN))
                    {
                        motoSobanShiryoHiroi.UPDATE_CD = "I";
                        // KEY and HYOJI_JUN advance together, one step per registered row.
                        // Example: maximum KEY 20 and HYOJI_JUN 3, with two selected rows, gives
                        // KEY 21, 22 and HYOJI_JUN 4, 5.
                        motoSobanShiryoHiroi.KEY = maxValueInfos.First().KEY = maxValueInfos.First().KEY + 1;
                        motoSobanShiryoHiroi.HYOJI_JUN = maxValueInfos.First().HYOJI_JUN = maxValueInfos.First().HYOJI_JUN + 1;

                        // The same object is added to the list, so the UPDATE_CD, KEY and
                        // HYOJI_JUN set above also appear in the caller's source list.
                        registSobanShiryoHiroiList.Add(motoSobanShiryoHiroi);
                    }
                }
                #endregion

                #region SQL実行準備
                // The procedure name is the simple name of the constant type. The connection uses
                // the request's instance, user, password and buken name, and is disposed when the
                // block ends.
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess db = getDataBaseAccess(
                    typeof(ProcedureConstant.RcDockingSobanShiryoHiroi).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM
                    ))
                {
                    // Only the filtered list is converted to a DataTable here, unlike
                    // WriteZatsuHiroi, which sends its full lists.
                    db.SetParam("UdtSobanShiryoHiroi", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(registSobanShiryoHiroiList));

                    // プロシージャ実行
                    db.ExecProcedure();
                    // Any return value other than OK, including a non-OK result after a successful
                    // call, is reported as NG.
                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
                #endregion
            }
            catch (Exception)
            {
                // Exceptions from the read, the conversion or the procedure all end here as NG.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // レスポンスを返す
            this.returnResponse();
        }

        /// <summary>
        /// 床資料浩ドッキング書込み処理
        /// </summary>
        /// <param name="prm"></param>
        public void WriteYukaShiryoHiroi(VmRcDocking prm)
        {
            // サーバ参照モードの場合、処理をスキップ
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // This method follows the same steps as WriteSobanShiryoHiroi for the floor table.
                // Reference mode again reports OK without any write.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            try
            {
                // 登録元データがnullの場合、NG(1)を返す
                if (prm.motoYukaShiryoHiroi == null)
                {
                    // A null source list is rejected before any database read.
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }

                #region 変数宣言・初期化
                // This list holds only the rows that pass the INPUT_KBN filter below.
                var registYukaShiryoHiroiList = new List<UdtYukaShiryoHiroi>();
                #endregion

                #region 表示順、キーの計算

                // The maximum values come from the floor table's own read, so its numbering is
                // independent of the other two methods.
                var maxValueInfos = Utility.ExecReadProcedureUtility.ExecReadYukaShiryoHiroiMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);
                if (maxValueInfos == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }

                // フセズ・単体Mapを作成
                var motoTaniMap = new Dictionary<string, string>();
                // The same INPUT_KBN values "1" and "2" are used, selected by this table's own
                // pair of flags.
                if (prm.YukaShiryoHiroiFusezu)
                {
                    motoTaniMap.Add("1", null);
                }
                if (prm.YukaShiryoHiroiTantai)
                {
                    motoTaniMap.Add("2", null);
                }

                // 表示順とキーの算出
                if (maxValueInfos.First().KEY == null || maxValueInfos.First().HYOJI_JUN == null)
                {
                    // If either value is null, both counters start at 0.
                    maxValueInfos.First().KEY = 0;
                    maxValueInfos.First().HYOJI_JUN = 0;
                }
                // Rows are numbered in list order. Unselected rows are left unchanged and are not
                // sent.
                foreach (UdtYukaShiryoHiroi motoYukaShiryoHiroi in prm.motoYukaShiryoHiroi)
                {
                    if (motoTaniMap.ContainsKey(motoYukaShiryoHiroi.INPUT_KBN))
                    {
                        motoYukaShiryoHiroi.UPDATE_CD = "I";
                        // The chained assignment keeps the shared counter and the row's KEY equal
                        // after each increment.
                        motoYukaShiryoHiroi.KEY = maxValueInfos.First().KEY = maxValueInfos.First().KEY + 1;
                        motoYukaShiryoHiroi.HYOJI_JUN = maxValueInfos.First().HYOJI_JUN = maxValueInfos.First().HYOJI_JUN + 1;

                        // The list keeps references, so numbering done here also changes the
                        // caller's objects.
                        registYukaShiryoHiroiList.Add(motoYukaShiryoHiroi);
                    }
                }
                #endregion

                #region SQL実行準備
                // The procedure name comes from the RcDockingYukaShiryoHiroi constant type.
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess db = getDataBaseAccess(
                    typeof(ProcedureConstant.RcDockingYukaShiryoHiroi).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM
                    ))
                {
                    // The table parameter name has to match what the procedure expects. Only the
                    // registered rows are sent.
                    db.SetParam("UdtYukaShiryoHiroi", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(registYukaShiryoHiroiList));

                    // プロシージャ実行
                    db.ExecProcedure();
                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
                #endregion
            }
            catch (Exception)
            {
                // Every exception maps to NG, followed by the single response call.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // レスポンスを返す
            this.returnResponse();
        }
    }
}
