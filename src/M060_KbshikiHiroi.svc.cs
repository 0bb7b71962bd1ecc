/*
 * Serves a screen's Tori and Hiroi data through service methods on KRcServiceBase, and each method
 * takes and returns the same WsKbshikiToriHiroi object. Writes hand lists from prm to stored
 * procedures as table-valued parameters, and reads fill prm's lists from ExecReadProcedureUtility
 * calls. After a NORMAL return, WriteKbshikiData reads both lists back so the response holds what
 * the database now has. WriteKbshikiDataAll first splits flat combined rows into separate Tori and
 * Hiroi lists with generated keys. Each method reports its outcome through setStatus with OK or
 * NG, turns exceptions raised in its main block into NG, and ends with returnResponse(prm).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;

namespace K_RC_SERVER
{
    /// <summary>
    /// 区態配置編集画面サービスクラス
    /// </summary>
    public class M060_KbshikiHiroi : KRcServiceBase, IM060_KbshikiHiroi
    {
        /// <summary>取と広の上書き時入力用メソッド</summary>
        /// <param name="prm">WebService用パラメータ</param>
        /// <remarks>パラメータの内容にしたがってDBに登録を行い、それ以外の追加の情報を返却する</remarks>
        ///<returns>WebService用パラメータ</returns>
        public WsKbshikiToriHiroi WriteKbshikiData(WsKbshikiToriHiroi prm)
        {
            #region 統合照会モードの場合は処理を行わない

            // In reference mode the write is skipped entirely, yet the call still reports OK and
            // returns prm unchanged.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(prm);
            }
            #endregion

            #region ロジック
            try
            {
                // Becomes true only when the procedure's return value equals NORMAL, and the
                // read-back below runs only in that case.
                var retVal = false;

                //取と広更新
                using (var execDa = getDataBaseAccess(typeof(ProcedureConstant.WriteKbshikiData).Name,
                                                      prm.DBConnection.InstanceName,
                                                      prm.DBConnection.UserName,
                                                      prm.DBConnection.Password,
                                                      prm.SelectedBuken.BUKEN_NM))
                {
                    // Each list is converted to a DataTable and sent as a structured
                    // (table-valued) parameter, so the parameter names must match what the
                    // procedure declares. The procedure is named by the
                    // ProcedureConstant.WriteKbshikiData nested type. That name goes to
                    // getDataBaseAccess together with the connection fields and the selected
                    // BUKEN_NM.
                    execDa.SetParam("UdtKbshikiToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KbshikiToriInfo));
                    execDa.SetParam("UdtKbshikiHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KbshikiHiroi));
                    execDa.SetParam("UdtToriInfoNum", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.ToriInfoNum));
                    execDa.SetParam("UdtHiroiNum", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.HiroiNum));

                    // After execution only the return value is checked; no result set from this
                    // procedure is read here.
                    execDa.ExecProcedure();

                    // A return other than NORMAL leaves retVal false, so the method reports NG
                    // without reading back. The access object is disposed at the end of the using
                    // block, before the reads start.
                    if (execDa.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        retVal = true;
                    }
                }

                if (retVal)
                {
                    //並列で読み込んで格納
                    Task[] tasks = new Task[2];

                    // Each task assigns one of these captured locals. They are read only after
                    // Task.WaitAll returns, and a local stays null if its helper returns null.
                    IEnumerable<UdtKbshikiToriInfo> retToriInfo = null;
                    IEnumerable<UdtKbshikiHiroi> retHiroi = null;

                    //区態情報読込
                    tasks[0] = Task.Factory.StartNew(() => { retToriInfo = ExecReadProcedureUtility.ExecReadKbshikiToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf); });
                    //広情報読込
                    tasks[1] = Task.Factory.StartNew(() => { retHiroi = ExecReadProcedureUtility.ExecReadKbshikiHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf); });

                    // Blocks until both reads finish. If either task throws, WaitAll throws an
                    // AggregateException, and the catch below turns it into NG.
                    Task.WaitAll(tasks);

                    //それぞれの変数にセットしてストアドの実行は終了
                    if (retToriInfo != null && retHiroi != null)
                    {
                        // Only the two lists read back are replaced; ToriInfoNum and HiroiNum go
                        // back to the caller as they were sent.
                        prm.KbshikiToriInfo = retToriInfo;
                        prm.KbshikiHiroi = retHiroi;

                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // The write has already succeeded at this point, but NG is reported
                        // because one of the reads returned null.
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
                else
                {
                    // The procedure returned something other than NORMAL, so prm goes back with
                    // its lists as the caller sent them.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                // The exception itself is discarded, and the caller sees only the NG status.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // Every path reaches this line except the reference-mode early return above.
            return returnResponse(prm);
            #endregion
        }

        /// <summary>取と広情報読込用メソッド</summary>
        /// <param name="prm">WebService用パラメータ</param>
        /// <remarks>パラメータの内容にしたがってDBから情報を取得し、リストのオブジェクトに格納を行う</remarks>
        ///<returns>WebService用パラメータ</returns>
        public WsKbshikiToriHiroi ReadKbshikiData(WsKbshikiToriHiroi prm)
        {

            #region ロジック
            // Unlike the write methods, this has no reference-mode check, so the read runs in
            // either mode.
            try
            {
                //並列で読み込んで格納
                Task[] tasks = new Task[2];

                // Follows the same pattern as the read-back in WriteKbshikiData: two tasks fill
                // these locals, and a null from either helper counts as failure.
                IEnumerable<UdtKbshikiToriInfo> retToriInfo = null;
                IEnumerable<UdtKbshikiHiroi> retHiroi = null;

                //区態情報読込
                tasks[0] = Task.Factory.StartNew(() => { retToriInfo = ExecReadProcedureUtility.ExecReadKbshikiToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf); });
                //広情報読込
                tasks[1] = Task.Factory.StartNew(() => { retHiroi = ExecReadProcedureUtility.ExecReadKbshikiHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf); });

                // A fault in either task surfaces here as an AggregateException and ends in the
                // catch below.
                Task.WaitAll(tasks);

                //それぞれの変数にセットしてストアドの実行は終了
                if (retToriInfo != null && retHiroi != null)
                {
                    // prm's lists are replaced only when both reads succeed; on NG they keep what
                    // the caller sent.
                    prm.KbshikiToriInfo = retToriInfo;
                    prm.KbshikiHiroi = retHiroi;

                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                // The exception is dropped and only NG is reported.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return returnResponse(prm);
            #endregion
        }

        /// <summary>取と広上書き用メソッド（一式集計情報）</summary>
        /// <param name="prm">WebService用パラメータ</param>
        /// <remarks>パラメータの内容にしたがってDBに登録を行い、それ以外の追加の情報を返却する</remarks>
        ///<returns>WebService用パラメータ</returns>
        public WsKbshikiToriHiroi WriteKbshikiDataAll(WsKbshikiToriHiroi prm)
        {

            #region 統合照会モードの場合は処理を行わない

            // Takes the same reference-mode shortcut as WriteKbshikiData: the status is OK, and
            // nothing is split or written.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(prm);
            }
            #endregion

            try
            {
                //渡ってきたパラメータを分離してリストに格納
                List<UdtKbshikiToriInfo> kbshikiToriInfo = new List<UdtKbshikiToriInfo>();
                // These two lists become the procedure's table parameters, while the input
                // prm.KbshikiHiroiAll itself is left untouched.
                List<UdtKbshikiHiroi> kbshikiHiroi = new List<UdtKbshikiHiroi>();

                //TORI_KEY用変数
                int? toriKey = 0;
                //HIROI_KEY用変数
                int? hiroiKey = 0;

                //取情報 配列用
                UdtKbshikiToriInfo dataTori = new UdtKbshikiToriInfo();
                //広情報 配列用
                UdtKbshikiHiroi dataHiroi = new UdtKbshikiHiroi();

                //渡ってきたパラメータ（行フラグをもったリスト）を分割して格納する

                //ここからで取/広それぞれの情報を別の行に格納する
                foreach (UdtKbshikiHiroiAll kbshikiData in prm.KbshikiHiroiAll)
                {
                    //取情報（先頭行は必ず作成する）
                    if (toriKey == 0 ||
                        kbshikiData.KUTAI_KBN_CD != null || kbshikiData.KIGO != null || kbshikiData.KAI_CD_S != null || kbshikiData.KAI_CD_E != null || kbshikiData.TORI_NM != null ||
                        kbshikiData.TORI_BAISU != null || kbshikiData.HIDARI_KBN != null || kbshikiData.HIDARI_SUNPO != null || kbshikiData.SPAN != null || kbshikiData.MIGI_KBN != null ||
                        kbshikiData.MIGI_SUNPO != null || kbshikiData.KAIDAKA != null || kbshikiData.JOIN_KBN_UE != null || kbshikiData.JOIN_BUI_MOJI_UE != null || kbshikiData.JOIN_KIGO_UE != null || kbshikiData.JOIN_SUNPO_UE != null ||
                        kbshikiData.JOIN_KATA_SHIJI_UE != null || kbshikiData.JOIN_BUI_MOJI_SHITA != null || kbshikiData.JOIN_KIGO_SHITA != null || kbshikiData.JOIN_SUNPO_SHITA != null || kbshikiData.JOIN_KUTAI_KBN_CD_HIDARI != null ||
                        kbshikiData.JOIN_KUTAI_KBN_CD_MIGI != null || kbshikiData.KATASHU_CD_HIDARI_KOGUCHI != null || kbshikiData.KATASHU_CD_MIGI_KOGUCHI != null || kbshikiData.YOSETSU_KASHO_TATE != null ||
                        kbshikiData.YOSETSU_KASHO_YOKO != null)
                    {
                        // The first input row always creates a Tori row regardless of content,
                        // because toriKey is still 0. After that, a Tori row is created only when
                        // at least one of the listed Tori fields is non-null. ROW_COLOR, MEMO, ID
                        // and SEQ do not count, so a later row with only those set produces no
                        // Tori row and their values are not kept.
                        dataTori = new UdtKbshikiToriInfo();
                        // The compound assignment increments toriKey first and then stores the new
                        // value. Keys therefore run 1, 2, 3 in creation order, and HYOJI_JUN gets
                        // the same number.
                        dataTori.TORI_KEY = toriKey += 1;
                        dataTori.HYOJI_JUN = toriKey;
                        // INPUT_KBN comes from prm.InputInf rather than from the row, so every
                        // generated row carries the same value.
                        dataTori.INPUT_KBN = prm.InputInf;
                        dataTori.ROW_COLOR = kbshikiData.ROW_COLOR;
                        dataTori.KUTAI_KBN_CD = kbshikiData.KUTAI_KBN_CD;
                        dataTori.KIGO = kbshikiData.KIGO;
                        dataTori.KAI_CD_S = kbshikiData.KAI_CD_S;
                        dataTori.KAI_CD_E = kbshikiData.KAI_CD_E;
                        dataTori.TORI_NM = kbshikiData.TORI_NM;
                        dataTori.TORI_BAISU = kbshikiData.TORI_BAISU;
                        dataTori.HIDARI_KBN = kbshikiData.HIDARI_KBN;
                        dataTori.HIDARI_SUNPO = kbshikiData.HIDARI_SUNPO;
                        dataTori.SPAN = kbshikiData.SPAN;
                        dataTori.MIGI_KBN = kbshikiData.MIGI_KBN;
                        dataTori.MIGI_SUNPO = kbshikiData.MIGI_SUNPO;
                        dataTori.KAIDAKA = kbshikiData.KAIDAKA;
                        dataTori.JOIN_KBN_UE = kbshikiData.JOIN_KBN_UE;
                        dataTori.JOIN_BUI_MOJI_UE = kbshikiData.JOIN_BUI_MOJI_UE;
                        dataTori.JOIN_KIGO_UE = kbshikiData.JOIN_KIGO_UE;
                        dataTori.JOIN_SUNPO_UE = kbshikiData.JOIN_SUNPO_UE;
                        dataTori.JOIN_KATA_SHIJI_UE = kbshikiData.JOIN_KATA_SHIJI_UE;
                        dataTori.JOIN_BUI_MOJI_SHITA = kbshikiData.JOIN_BUI_MOJI_SHITA;
                        dataTori.JOIN_KIGO_SHITA = kbshikiData.JOIN_KIGO_SHITA;
                        dataTori.JOIN_SUNPO_SHITA = kbshikiData.JOIN_SUNPO_SHITA;
                        dataTori.JOIN_KUTAI_KBN_CD_HIDARI = kbshikiData.JOIN_KUTAI_KBN_CD_HIDARI;
                        dataTori.JOIN_KUTAI_KBN_CD_MIGI = kbshikiData.JOIN_KUTAI_KBN_CD_MIGI;
                        dataTori.KATASHU_CD_HIDARI_KOGUCHI = kbshikiData.KATASHU_CD_HIDARI_KOGUCHI;
                        dataTori.KATASHU_CD_MIGI_KOGUCHI = kbshikiData.KATASHU_CD_MIGI_KOGUCHI;
                        dataTori.YOSETSU_KASHO_TATE = kbshikiData.YOSETSU_KASHO_TATE;
                        dataTori.YOSETSU_KASHO_YOKO = kbshikiData.YOSETSU_KASHO_YOKO;
                        dataTori.MEMO = kbshikiData.MEMO;
                        dataTori.ID = kbshikiData.ID;
                        dataTori.SEQ = kbshikiData.SEQ;
                        kbshikiToriInfo.Add(dataTori);
                    }

                    //広情報
                    if (kbshikiData.TATEGU_KIGO != null || kbshikiData.TATEGU_KASHO != null || kbshikiData.KAIKO_HABA != null || kbshikiData.KAIKO_TAKASA != null || kbshikiData.SHITA_JOIN_SHIJI != null ||
                        kbshikiData.HOKYO_HOSEI_KBN != null || kbshikiData.HOKYO_KEIJO_KBN != null || kbshikiData.HOKYO_CALC_KBN != null || kbshikiData.HOKYO_ZAI_CD != null || kbshikiData.HOKYO_KEI != null ||
                        kbshikiData.HOKYO_LEN != null || kbshikiData.HOKYO_TEI_LEN_SHIKI != null || kbshikiData.HOKYO_TGT_LEN_SHIKI != null || kbshikiData.HOKYO_TGT_KASHO != null || kbshikiData.HOKYO_PITCH != null ||
                        kbshikiData.HOKYO_HON != null || kbshikiData.WIRE_CD_1 != null || kbshikiData.WIRE_KASHO_1 != null || kbshikiData.WIRE_CD_2 != null || kbshikiData.WIRE_KASHO_2 != null ||
                        kbshikiData.YOSETSU_KASHO_TATE_H != null || kbshikiData.YOSETSU_KASHO_YOKO_H != null || kbshikiData.MEMO_H != null)
                    {
                        // A Hiroi row is created when any listed Hiroi field is non-null, and
                        // ROW_COLOR_H and SEQ_H do not count. One input row may yield a Tori row,
                        // a Hiroi row, both, or neither (except the first row).
                        dataHiroi = new UdtKbshikiHiroi();
                        // dataTori outlives the loop iteration, so each Hiroi row links to the
                        // most recent Tori row. For example, row A (Tori fields only), row B
                        // (Hiroi fields only) and row C (both) give Tori 1 from A, then Hiroi 1
                        // with TORI_KEY 1 from B, then Tori 2 and Hiroi 2 with TORI_KEY 2 from C.
                        // The first input row always creates a Tori row before this check, so the
                        // placeholder created before the loop is never linked.
                        dataHiroi.TORI_KEY = dataTori.TORI_KEY;
                        // hiroiKey is one counter across the whole input and does not restart for
                        // each Tori row, so HIROI_KEY and HYOJI_JUN are unique over the list.
                        dataHiroi.HIROI_KEY = hiroiKey += 1;
                        dataHiroi.HYOJI_JUN = hiroiKey;
                        dataHiroi.INPUT_KBN = dataTori.INPUT_KBN;
                        // The _H fields of the combined row map onto the Hiroi fields with the
                        // same names minus the suffix.
                        dataHiroi.ROW_COLOR = kbshikiData.ROW_COLOR_H;
                        dataHiroi.TATEGU_KIGO = kbshikiData.TATEGU_KIGO;
                        dataHiroi.TATEGU_KASHO = kbshikiData.TATEGU_KASHO;
                        dataHiroi.KAIKO_HABA = kbshikiData.KAIKO_HABA;
                        dataHiroi.KAIKO_TAKASA = kbshikiData.KAIKO_TAKASA;
                        dataHiroi.SHITA_JOIN_SHIJI = kbshikiData.SHITA_JOIN_SHIJI;
                        dataHiroi.HOKYO_HOSEI_KBN = kbshikiData.HOKYO_HOSEI_KBN;
                        dataHiroi.HOKYO_KEIJO_KBN = kbshikiData.HOKYO_KEIJO_KBN;
                        dataHiroi.HOKYO_CALC_KBN = kbshikiData.HOKYO_CALC_KBN;
                        dataHiroi.HOKYO_ZAI_CD = kbshikiData.HOKYO_ZAI_CD;
                        dataHiroi.HOKYO_KEI = kbshikiData.HOKYO_KEI;
                        dataHiroi.HOKYO_LEN = kbshikiData.HOKYO_LEN;
                        dataHiroi.HOKYO_TEI_LEN_SHIKI = kbshikiData.HOKYO_TEI_LEN_SHIKI;
                        dataHiroi.HOKYO_TGT_LEN_SHIKI = kbshikiData.HOKYO_TGT_LEN_SHIKI;
                        dataHiroi.HOKYO_TGT_KASHO = kbshikiData.HOKYO_TGT_KASHO;
                        dataHiroi.HOKYO_PITCH = kbshikiData.HOKYO_PITCH;
                        dataHiroi.HOKYO_HON = kbshikiData.HOKYO_HON;
                        dataHiroi.WIRE_CD_1 = kbshikiData.WIRE_CD_1;
                        dataHiroi.WIRE_KASHO_1 = kbshikiData.WIRE_KASHO_1;
                        dataHiroi.WIRE_CD_2 = kbshikiData.WIRE_CD_2;
                        dataHiroi.WIRE_KASHO_2 = kbshikiData.WIRE_KASHO_2;
                        dataHiroi.YOSETSU_KASHO_TATE = kbshikiData.YOSETSU_KASHO_TATE_H;
                        dataHiroi.YOSETSU_KASHO_YOKO = kbshikiData.YOSETSU_KASHO_YOKO_H;
                        dataHiroi.MEMO = kbshikiData.MEMO_H;
                        dataHiroi.SEQ = kbshikiData.SEQ_H;
                        kbshikiHiroi.Add(dataHiroi);
                    }
                }

                // Since the first input row always produces a Tori row, one Tori row and no Hiroi
                // rows is the result of a single row with no Hiroi fields. An empty
                // KbshikiHiroiAll gives zero rows of each kind and skips this check.
                if (kbshikiToriInfo.Count == 1 && kbshikiHiroi.Count == 0)
                {
                    //１レコードしかなく、行色が未設定または-1で全項目が空の場合は取情報を空にする
                    UdtKbshikiToriInfo chkData = kbshikiToriInfo.First();
                    // A ROW_COLOR of -1 counts the same as null here. ID is not tested, so a lone
                    // row with only ID set is still cleared. Clearing sends an empty Tori table in
                    // place of one blank row.
                    if ((chkData.ROW_COLOR == null || chkData.ROW_COLOR == -1) &&
                        chkData.KUTAI_KBN_CD == null && chkData.KIGO == null && chkData.KAI_CD_S == null && chkData.KAI_CD_E == null && chkData.TORI_NM == null &&
                        chkData.TORI_BAISU == null && chkData.HIDARI_KBN == null && chkData.HIDARI_SUNPO == null && chkData.SPAN == null && chkData.MIGI_KBN == null &&
                        chkData.MIGI_SUNPO == null && chkData.KAIDAKA == null && chkData.JOIN_KBN_UE == null && chkData.JOIN_BUI_MOJI_UE == null && chkData.JOIN_KIGO_UE == null && chkData.JOIN_SUNPO_UE == null &&
                        chkData.JOIN_KATA_SHIJI_UE == null && chkData.JOIN_BUI_MOJI_SHITA == null && chkData.JOIN_KIGO_SHITA == null && chkData.JOIN_SUNPO_SHITA == null && chkData.JOIN_KUTAI_KBN_CD_HIDARI == null &&
                        chkData.JOIN_KUTAI_KBN_CD_MIGI == null && chkData.KATASHU_CD_HIDARI_KOGUCHI == null && chkData.KATASHU_CD_MIGI_KOGUCHI == null && chkData.YOSETSU_KASHO_TATE == null &&
                        chkData.YOSETSU_KASHO_YOKO == null && chkData.MEMO == null && chkData.SEQ == null)
                    {
                        //データ削除
                        //１レコードなら全塗り区態のDB削除処理しないといけない
                        kbshikiToriInfo = new List<UdtKbshikiToriInfo>();
                    }
                }

                //// 取と広ここまで

                //取と広一式更新
                using (var execDa = getDataBaseAccess(typeof(ProcedureConstant.WriteKbshikiDataAll).Name,
                                                        prm.DBConnection.InstanceName,
                                                        prm.DBConnection.UserName,
                                                        prm.DBConnection.Password,
                                                        prm.SelectedBuken.BUKEN_NM))
                {
                    // INPUT_KBN is sent both as a scalar Char parameter and inside every generated
                    // row, so the scalar is still sent when both tables are empty.
                    execDa.SetParam("INPUT_KBN", SqlDbType.Char, prm.InputInf);
                    // Both lists are converted to DataTables and passed as structured parameters,
                    // under the same names as in WriteKbshikiData.
                    execDa.SetParam("UdtKbshikiToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable(kbshikiToriInfo));
                    execDa.SetParam("UdtKbshikiHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable(kbshikiHiroi));
                    execDa.ExecProcedure();

                    // Unlike WriteKbshikiData, nothing is read back after a NORMAL return, and prm
                    // goes back with the caller's KbshikiHiroiAll as it was sent.
                    if (execDa.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch
            {
                // This bare catch also covers the split loop, so a null prm.KbshikiHiroiAll or a
                // failure in the procedure call ends in NG.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return returnResponse(prm);
        }
        /// <summary>取と広の情報読込用メソッド（一式集計用）</summary>
        /// <param name="prm">WebService用パラメータ</param>
        /// <remarks>パラメータの内容にしたがってDBから情報を取得し、リストのオブジェクトに格納を行う</remarks>
        ///<returns>WebService用パラメータ</returns>
        public WsKbshikiToriHiroi ReadKbshikiDataAll(WsKbshikiToriHiroi prm)
        {

            #region ロジック

            try
            {
                //タスクで読み込んで格納
                Task[] tasks = new Task[1];

                // Only one task is started and then waited on, so the call still blocks until
                // ExecReadKbshikiHiroiAll returns.
                IEnumerable<UdtKbshikiHiroiAll> retHiroi = null;

                //広情報読込
                tasks[0] = Task.Factory.StartNew(() => { retHiroi = ExecReadProcedureUtility.ExecReadKbshikiHiroiAll(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf); });

                // A faulted task rethrows here as an AggregateException, which the bare catch
                // below handles.
                Task.WaitAll(tasks);

                //それぞれの変数にセットしてストアドの実行は終了
                if (retHiroi != null)
                {
                    // The combined rows come back in KbshikiHiroiAll, the same shape
                    // WriteKbshikiDataAll takes as input. The separate Tori and Hiroi lists in prm
                    // are left as the caller sent them.
                    prm.KbshikiHiroiAll = retHiroi;

                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return returnResponse(prm);
            #endregion
        }
    }
}
