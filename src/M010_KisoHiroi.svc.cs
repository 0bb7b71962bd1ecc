/*
 * Serves four service calls that write and read two related record sets, UdtKisoToriInfo and
 * UdtKisoHiroi, through stored procedures on a database chosen per request from the connection
 * fields and BUKEN_NM of the incoming WsKisoToriHiroi. Every method takes that same request
 * object, reports its outcome by calling setStatus with OK or NG, and hands the request back
 * through returnResponse, so results travel in its properties. WriteKisoData sends the four lists
 * it receives and then re-reads both sets in parallel, while ReadKisoData runs only that parallel
 * read. WriteKisoDataAll splits one combined row list into the two sets with fresh keys before
 * writing it, and ReadKisoDataAll reads the combined list back. Both write methods skip the
 * database on a reference-mode server and still report OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
// 機能　　  ：基礎・鋼材調書用サービスクラス
// バージョン：1.00
// 作成日　　： 2017/02/23
namespace K_RC_SERVER
{
    /// <summary>
    /// 基礎・鋼材調書用サービスメソッドクラス
    /// </summary>
    public class M010_KisoHiroi : Base.KRcServiceBase, IM010_KisoHiroi
    {
        #region 基礎・鋼材調書情報登録処理
        /// <summary>
        /// 基礎・鋼材調書情報登録処理
        /// </summary>
        /// <param name="prm">登録情報</param>
        /// <returns>登録結果</returns>
        public K_RC_COMMON_LIB.DataObject.WebService.WsKisoToriHiroi WriteKisoData(K_RC_COMMON_LIB.DataObject.WebService.WsKisoToriHiroi prm)
        {
            #region 処理の実行
            // On a reference-mode server nothing is written, and the call reports OK with prm
            // returned as it arrived. A null prm or DBConnection throws here, before the try
            // block, so it does not become an NG status.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(prm);
            }
            // Stays false unless the procedure returns SUCCESS. It decides whether the re-read
            // runs, so a failed write returns prm with its input lists and an NG status.
            var isSuccess = false;
            try
            {
                // The procedure name is taken from the name of the constant type. The using block
                // disposes the access object before the re-read starts.
                using (var dbAccess = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKisoData).Name,
                            prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // Each of the four lists is turned into a DataTable and passed as a
                    // table-valued parameter. ToriInfoNum and HiroiNum go to the same call
                    // alongside the two record lists.
                    dbAccess.SetParam(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKisoData.PARAM.UdtKisoToriInfo, System.Data.SqlDbType.Structured,
                        SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prm.KisoToriInf));
                    dbAccess.SetParam(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKisoData.PARAM.UdtKisoHiroi, System.Data.SqlDbType.Structured,
                        SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prm.KisoHiroi));
                    dbAccess.SetParam(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKisoData.PARAM.UdtToriInfoNum, System.Data.SqlDbType.Structured,
                        SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prm.ToriInfoNum));
                    dbAccess.SetParam(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKisoData.PARAM.UdtHiroiNum, System.Data.SqlDbType.Structured,
                        SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prm.HiroiNum));

                    dbAccess.ExecProcedure();

                    // Only the return value is checked. Any value other than SUCCESS leaves
                    // isSuccess false without raising an exception.
                    var returnValue = dbAccess.ReturnValue;
                    if (returnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                    {
                        isSuccess = true;
                    }
                }
            #endregion
            #region データベースから取鳥情報および配列情報の取得
                if (isSuccess == true)
                {
                    // Each read assigns only its own captured local, so the two can run at the
                    // same time. The WaitAll that follows makes sure both assignments are finished
                    // before they are checked.
                    var task = new System.Threading.Tasks.Task[2];
                    IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoToriInfo> retToriInfo = null;
                    IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoHiroi> retHiroi = null;
                    // 取鳥情報取得スレッド
                    task[0] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        // The read is filtered by prm.InputInf, so only rows of that input kind
                        // replace the lists the caller sent.
                        retToriInfo = Utility.ExecReadProcedureUtility.ExecReadKisoToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                    });
                    // 配筋情報取得スレッド
                    task[1] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        retHiroi = Utility.ExecReadProcedureUtility.ExecReadKisoHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                    });
                    // スレッド待機
                    System.Threading.Tasks.Task.WaitAll(task);
                    // A null from either read counts as failure, and then neither list in prm is
                    // replaced. If a read throws, WaitAll raises an AggregateException, which the
                    // catch below turns into NG.
                    if (retToriInfo != null && retHiroi != null)
                    {
                        // The re-read lists overwrite the caller's input, so the response carries
                        // what the read procedures return after the write.
                        prm.KisoToriInf = retToriInfo;
                        prm.KisoHiroi = retHiroi;
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
                else { setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG); }
            }
            catch (Exception)
            {
                // This catch handles exceptions from the write and from both reads. The exception
                // itself is discarded, and only NG is reported.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            #endregion
            return returnResponse(prm);
        }
        #endregion

        #region 基礎・鋼材調書情報取得処理
        /// <summary>
        /// 基礎・鋼材調書情報取得処理
        /// </summary>
        /// <param name="prm">検索条件</param>
        /// <returns>検索結果</returns>
        public K_RC_COMMON_LIB.DataObject.WebService.WsKisoToriHiroi ReadKisoData(K_RC_COMMON_LIB.DataObject.WebService.WsKisoToriHiroi prm)
        {
            #region データベースから取鳥情報および配列情報の取得
            // Unlike the write methods, this method has no reference-mode check. A null prm throws
            // inside the lambdas and ends as NG through the catch.
            try
            {
                // This is the same two-way parallel read as the tail of WriteKisoData, so keep the
                // two in step if either one changes.
                var task = new System.Threading.Tasks.Task[2];
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoToriInfo> retToriInfo = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoHiroi> retHiroi = null;
                // 取鳥情報取得スレッド
                task[0] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    retToriInfo = Utility.ExecReadProcedureUtility.ExecReadKisoToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                });
                // 配筋情報取得スレッド
                task[1] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    retHiroi = Utility.ExecReadProcedureUtility.ExecReadKisoHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                });
                // スレッド待機
                System.Threading.Tasks.Task.WaitAll(task);
                // OK requires both lists to come back non-null. Otherwise prm keeps whatever lists
                // the caller sent.
                if (retToriInfo != null && retHiroi != null)
                {
                    prm.KisoToriInf = retToriInfo;
                    prm.KisoHiroi = retHiroi;
                    setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            #endregion
            return returnResponse(prm);
        }
        #endregion

        #region 基礎・鋼材調書一括登録処理
        /// <summary>
        /// 基礎・鋼材調書一括登録処理
        /// </summary>
        /// <param name="prm">登録情報</param>
        /// <returns>登録結果</returns>
        public K_RC_COMMON_LIB.DataObject.WebService.WsKisoToriHiroi WriteKisoDataAll(K_RC_COMMON_LIB.DataObject.WebService.WsKisoToriHiroi prm)
        {
            #region 処理の実行
            // As in WriteKisoData, a reference-mode server writes nothing and reports OK.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(prm);
            }
            try
            {
                // These lists are built from prm.KisoHiroiAll. They, not prm.KisoToriInf or
                // prm.KisoHiroi, are what gets written, and they are never copied back into prm.
                List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoToriInfo> retToriInfo = new List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoToriInfo>();
                List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoHiroi> retHiroi = new List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoHiroi>();

                // Both counters start at 0 and are pre-incremented, so keys run 1, 2, 3 in row
                // order across the whole batch. HIROI_KEY does not restart for each
                // UdtKisoToriInfo record. ToriKey being 0 also marks the first row.
                int? ToriKey = 0;
                int? RowKey = 0;
                // This variable is reassigned whenever a row opens a new record, and the second
                // block reads its TORI_KEY and INPUT_KBN.
                K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoToriInfo toriInf = new K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoToriInfo();
                K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoHiroi hiroiInf = new K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoHiroi();
                // Each combined row can yield a placement record, a bar record, both, or neither.
                // The first row always opens a placement record; a later row opens one only when
                // it has placement data, else its bars join the placement record before it.
                foreach (var row in prm.KisoHiroiAll)
                {
                    // 取鳥情報のみが登録された場合（配筋情報が1件もない）
                    if (ToriKey == 0 || row.KUTAI_KBN_CD != null
                        || row.KIGO != null || row.KAI_CD != null || row.TORI_NM != null)
                    {
                        // Example: take row A with TORI_NM and DAISU set, B with only
                        // KATASHU_CD_1, C with only KIGO, and D with only DAISU. UdtKisoToriInfo
                        // gets keys 1 for A and 2 for C. UdtKisoHiroi gets keys 1 and 2 under
                        // TORI_KEY 1 for A and B, then key 3 under TORI_KEY 2 for D. A first row
                        // with every field null still opens a record, with all copied fields null.
                        toriInf = new K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoToriInfo();
                        toriInf.TORI_KEY = ++ToriKey;
                        // The display order equals the key, which is the record's position among
                        // the UdtKisoToriInfo records created.
                        toriInf.HYOJI_JUN = ToriKey;
                        toriInf.INPUT_KBN = prm.InputInf;
                        toriInf.ROW_COLOR = row.ROW_COLOR;
                        toriInf.KUTAI_KBN_CD = row.KUTAI_KBN_CD;
                        toriInf.KIGO = row.KIGO;
                        toriInf.KAI_CD = row.KAI_CD;
                        toriInf.TORI_NM = row.TORI_NM;
                        // MEMO and SEQ are copied but are not part of the test above. After the
                        // first row, a row with only MEMO set opens no record.
                        toriInf.MEMO = row.MEMO;
                        toriInf.SEQ = row.SEQ;
                        retToriInfo.Add(toriInf);
                    }
                    // 配筋情報のみ、または配筋情報と取鳥情報が登録された場合
                    if (row.DAISU != null || row.KATASHU_CD_1 != null || row.KATASHU_CD_2 != null || row.KATASHU_CD_3 != null
                        || row.KATASHU_CD_4 != null || row.KATASHU_CD_5 != null || row.KATASHU_CD_6 != null || row.KATASHU_CD_7 != null
                        || row.KATASHU_CD_8 != null || row.KOBAI_KISO_TANPEN != null || row.KOBAI_KISO_CHOHEN != null || row.SHIN_SUNPO != null
                        || row.HIDARI_KBN != null || row.HIDARI_KIGO != null || row.HIDARI_SUNPO != null || row.MIGI_KBN != null
                        || row.MIGI_KIGO != null || row.MIGI_SUNPO != null || row.RENKISO_HARI_HABA != null || row.HIDARI_HARI_HABA != null
                        || row.MIGI_HARI_HABA != null || row.KUTAI_KBN_CD_HIDARI != null || row.KUTAI_KBN_CD_MIGI != null
                        || row.KATASHU_CD_HIDARI_KOGUCHI != null || row.KATASHU_CD_MIGI_KOGUCHI != null || row.ID != null || row.MEMO_H != null)
                    {
                        // Any one non-null field from the test opens a record. ROW_COLOR_H and
                        // SEQ_H are copied but not tested, so a row with only those set adds
                        // nothing.
                        hiroiInf = new K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoHiroi();
                        // The bar record takes the key of the most recent placement record.
                        hiroiInf.TORI_KEY = toriInf.TORI_KEY;
                        hiroiInf.HIROI_KEY = ++RowKey;
                        hiroiInf.HYOJI_JUN = RowKey;
                        hiroiInf.INPUT_KBN = toriInf.INPUT_KBN;
                        // This record takes ROW_COLOR, MEMO and SEQ from the _H columns of the
                        // combined row, not from the columns used for UdtKisoToriInfo.
                        hiroiInf.ROW_COLOR = row.ROW_COLOR_H;
                        hiroiInf.DAISU = row.DAISU;
                        hiroiInf.KATASHU_CD_1 = row.KATASHU_CD_1;
                        hiroiInf.KATASHU_CD_2 = row.KATASHU_CD_2;
                        hiroiInf.KATASHU_CD_3 = row.KATASHU_CD_3;
                        hiroiInf.KATASHU_CD_4 = row.KATASHU_CD_4;
                        hiroiInf.KATASHU_CD_5 = row.KATASHU_CD_5;
                        hiroiInf.KATASHU_CD_6 = row.KATASHU_CD_6;
                        hiroiInf.KATASHU_CD_7 = row.KATASHU_CD_7;
                        hiroiInf.KATASHU_CD_8 = row.KATASHU_CD_8;
                        hiroiInf.KOBAI_KISO_TANPEN = row.KOBAI_KISO_TANPEN;
                        hiroiInf.KOBAI_KISO_CHOHEN = row.KOBAI_KISO_CHOHEN;
                        hiroiInf.SHIN_SUNPO = row.SHIN_SUNPO;
                        hiroiInf.HIDARI_KBN = row.HIDARI_KBN;
                        hiroiInf.HIDARI_KIGO = row.HIDARI_KIGO;
                        hiroiInf.HIDARI_SUNPO = row.HIDARI_SUNPO;
                        hiroiInf.MIGI_KBN = row.MIGI_KBN;
                        hiroiInf.MIGI_KIGO = row.MIGI_KIGO;
                        hiroiInf.MIGI_SUNPO = row.MIGI_SUNPO;
                        hiroiInf.RENKISO_HARI_HABA = row.RENKISO_HARI_HABA;
                        hiroiInf.HIDARI_HARI_HABA = row.HIDARI_HARI_HABA;
                        hiroiInf.MIGI_HARI_HABA = row.MIGI_HARI_HABA;
                        hiroiInf.KUTAI_KBN_CD_HIDARI = row.KUTAI_KBN_CD_HIDARI;
                        hiroiInf.KUTAI_KBN_CD_MIGI = row.KUTAI_KBN_CD_MIGI;
                        hiroiInf.KATASHU_CD_HIDARI_KOGUCHI = row.KATASHU_CD_HIDARI_KOGUCHI;
                        hiroiInf.KATASHU_CD_MIGI_KOGUCHI = row.KATASHU_CD_MIGI_KOGUCHI;
                        hiroiInf.ID = row.ID;
                        hiroiInf.MEMO = row.MEMO_H;
                        hiroiInf.SEQ = row.SEQ_H;
                        retHiroi.Add(hiroiInf);
                    }
                }
                // データに取鳥情報のみしかなく、登録用空データが含まれていない場合は、削除するために空データを含めて登録する対応
                if (retToriInfo.Count == 1 && retHiroi.Count == 0)
                {
                    // Example: a single row with every field null yields one UdtKisoToriInfo
                    // record with ROW_COLOR null and no UdtKisoHiroi. That record is dropped here,
                    // so both tables reach the procedure empty. It is kept if ROW_COLOR is
                    // anything other than null or -1, or if any of the six checked fields is set.
                    // Empty input already gives two empty lists.
                    var firstToriInf = retToriInfo.First();
                    if (firstToriInf.ROW_COLOR == null || firstToriInf.ROW_COLOR == -1 )
                    {
                        if (firstToriInf.KUTAI_KBN_CD == null && firstToriInf.KIGO == null && firstToriInf.KAI_CD == null && firstToriInf.TORI_NM == null && firstToriInf.MEMO == null && firstToriInf.SEQ == null )
                        {
                            retToriInfo = new List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoToriInfo>();
                        }
                    }
                }
                // The write runs only after both lists are fully built, so an exception while
                // building them sends nothing to the database.
                using (var dbAccess = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKisoDataAll).Name,
                        prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // INPUT_KBN is passed as a separate Char parameter, in addition to the copy
                    // held on every record.
                    dbAccess.SetParam(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKisoDataAll.PARAM.INPUT_KBN, System.Data.SqlDbType.Char, prm.InputInf);
                    dbAccess.SetParam(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKisoDataAll.PARAM.UdtKisoToriInfo, System.Data.SqlDbType.Structured,
                        SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(retToriInfo));
                    dbAccess.SetParam(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKisoDataAll.PARAM.UdtKisoHiroi, System.Data.SqlDbType.Structured,
                        SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(retHiroi));

                    dbAccess.ExecProcedure();

                    var returnValue = dbAccess.ReturnValue;
                    // The status follows only the return value. Unlike WriteKisoData, there is no
                    // re-read, so the response carries the caller's lists unchanged.
                    if (returnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                    {
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch
            {
                // Any exception, whether from building the lists or from the procedure call, ends
                // as NG and is discarded.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            #endregion
            return returnResponse(prm);
        }
        #endregion

        #region 基礎・鋼材調書一括検索処理
        /// <summary>
        /// 基礎・鋼材調書一括検索処理
        /// </summary>
        /// <param name="prm">検索条件</param>
        /// <returns>検索結果一覧</returns>
        public K_RC_COMMON_LIB.DataObject.WebService.WsKisoToriHiroi ReadKisoDataAll(K_RC_COMMON_LIB.DataObject.WebService.WsKisoToriHiroi prm)
        {
            #region 処理の実行
            try
            {
                // The single task is waited on at once, so the caller blocks just as it would with
                // a direct call. An exception inside the task arrives as an AggregateException and
                // is caught below.
                var task = new System.Threading.Tasks.Task[1];
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoHiroiAll> retHiroi = null;
                // 配筋情報取得スレッド
                task[0] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    retHiroi = Utility.ExecReadProcedureUtility.ExecReadKisoHiroiAll(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                });
                // スレッド待機
                System.Threading.Tasks.Task.WaitAll(task);
                // On null, prm.KisoHiroiAll keeps what the caller sent, and the status is NG.
                if (retHiroi != null)
                {
                    prm.KisoHiroiAll = retHiroi;
                    setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch
            {
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            #endregion
            // Every path, whether it succeeds, fails or throws, returns the same request object
            // here.
            return returnResponse(prm);
        }
        #endregion
    }
}
