/*
 * Exposes three service operations that move Hari data between a request object and the database:
 * two write operations and one read. WriteHariData sends six lists from the request to one write
 * procedure as table-valued parameters. Only when that procedure returns normally does it reload
 * the three result sets in parallel and put them back onto the same request object. ReadHariData
 * runs the same three parallel reads without writing. WriteHariDataAll walks a flat grid of rows,
 * splits it into tori-info, hiroi and sleeve records with keys it numbers itself, and hands those
 * three lists to a second write procedure. Every operation reports OK or NG through setStatus and
 * ends through returnResponse, and on a reference-mode server both writes skip the database and
 * report OK.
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
using SYMETEC_SERVER_LIB.DataBase;


namespace K_RC_SERVER
{
    /// <summary>
    /// The class declares no fields, so each operation works only from its prm argument and the
    /// helpers it calls through this (getDataBaseAccess, setStatus, returnResponse). Calls share no
    /// state through the class, and the three operations can be called in any order.
    /// </summary>
    public class M030_HariHiroi : KRcServiceBase, IM030_HariHiroi
    {
        #region PublicMethod

        /// <summary>
        /// 状態入力：状態/針（取拡込）／針（広がり）/シース テーブルに対して更新（入力）を行います。
        /// </summary>
        /// <param name="prm">[IN]リクエスト</param>
        /// <returns>[OUT]取得データ</returns>
        public WsHariToriHiroiSleeve WriteHariData(WsHariToriHiroiSleeve prm)
        {
            //Intellisenseサポート
            RcWsBase _this = prm;

            //参照サーバーの場合、常に成功
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // A reference-mode server is answered with OK before any connection is opened, so
                // neither the write nor the read-back runs and this method changes none of prm's
                // lists on this path.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                // Returning here skips the try block entirely, so the status set on the line above
                // is the only one recorded for this call.
                return this.returnResponse(prm);
            }

            //Success Flag
            bool param_check = false;

            // These three locals are filled by the background read tasks below. They start null so
            // that a read returning null is caught by the null check after Task.WaitAll and turned
            // into NG rather than written onto prm.
            IEnumerable<UdtHariToriInfo> retToriInfo = null;
            IEnumerable<UdtHariHiroi> retHiroi = null;
            IEnumerable<UdtHariSleeve> retSleeve = null;

            // Any exception from opening the connection, the write, or a read task lands in the
            // catch below and becomes NG rather than reaching the caller. A task's exception
            // surfaces from Task.WaitAll wrapped in an AggregateException.
            try
            {
                // The procedure is named after the nested type ProcedureConstant.WriteHariData,
                // and the connection takes the instance, user name, password and selected BUKEN_NM
                // from the request. The using block disposes this access object before the
                // read-back below starts.
                using (DataBaseAccess dba = this.getDataBaseAccess(typeof(ProcedureConstant.WriteHariData).Name, _this.DBConnection.InstanceName, _this.DBConnection.UserName, _this.DBConnection.Password, _this.SelectedBuken.BUKEN_NM))
                {
                    // ============================== プロシージャ引数設定 ==============================
                    dba.SetParam("UdtHariToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.HariToriInf));
                    // Each list is turned into a DataTable by List2DataTable and passed as a
                    // structured parameter under the name given here. The order of these SetParam
                    // calls follows the three data lists first and the three ...Num lists after.
                    dba.SetParam("UdtHariHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.HariHiroi));
                    dba.SetParam("UdtHariSleeve", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.HariSleeve));
                    // The three ...Num lists travel in the same call as the data lists. Unlike the
                    // data lists they are never replaced afterwards, so the response carries them
                    // exactly as they were sent.
                    dba.SetParam("UdtToriInfoNum", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.ToriInfoNum));
                    dba.SetParam("UdtHiroiNum", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.HiroiNum));
                    dba.SetParam("UdtHariSleeveNum", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.HariSleeveNum));

                    // ============================== プロシージャ実行 ==============================
                    dba.ExecProcedure();
                    // Only the NORMAL return value counts as success. Any other value leaves
                    // param_check false, which skips the read-back and reports NG.
                    if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) param_check = true;
                }

                // ===== 成功時、データ取得 =====
                if (param_check)
                {
                    // The three reads do not depend on each other, so they run as three tasks at
                    // once. Each lambda assigns only its own captured local, so no two tasks write
                    // the same variable.
                    Task[] tasks = new Task[3];

                    // ===== 針データ取得 =====
                    tasks[0] = Task.Factory.StartNew(() => {
                        // Each read gets the same connection settings, the same BUKEN_NM and the
                        // same prm.InputInf that the request carries, so all three result sets
                        // come from the same database and input kind as the write.
                        retToriInfo = ExecReadProcedureUtility.ExecReadHariToriInf(this, _this.DBConnection, _this.SelectedBuken.BUKEN_NM, prm.InputInf);
                    });
                    // This task fills retHiroi, which becomes prm.HariHiroi on success.
                    tasks[1]
                        = Task.Factory.StartNew(() => {
                              retHiroi = ExecReadProcedureUtility.ExecReadHariHiroi(this, _this.DBConnection, _this.SelectedBuken.BUKEN_NM, prm.InputInf);
                          });
                    // This task fills retSleeve, which becomes prm.HariSleeve on success.
                    tasks[2]
                        = Task.Factory.StartNew(() => {
                              retSleeve = ExecReadProcedureUtility.ExecReadHariSleeve(this, _this.DBConnection, _this.SelectedBuken.BUKEN_NM, prm.InputInf);
                          });

                    // WaitAll blocks until all three tasks have finished, which also makes their
                    // assignments to the captured locals visible on this thread. If any task
                    // threw, WaitAll rethrows once every task is done, and the catch below reports
                    // NG.
                    Task.WaitAll(tasks);

                    // 検査を　行う
                    if (retToriInfo != null && retHiroi != null && retSleeve != null)
                    {
                        // The three reloaded lists replace the ones the caller sent, so on OK the
                        // response carries what the reads returned rather than the request's own
                        // input.
                        prm.HariToriInf = retToriInfo;
                        prm.HariHiroi = retHiroi;
                        prm.HariSleeve = retSleeve;
                        // OK is set only when the write returned NORMAL and all three reads
                        // returned a non-null list.
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // One null result is enough for NG even though the write itself succeeded.
                        // In that case prm still holds the lists that were sent, because none of
                        // the three assignments above ran.
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
                else
                {
                    // Reached when the write procedure returned anything other than NORMAL; no
                    // read was started.
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                #region logExp
                // The exception object is discarded, so only the NG status reaches the caller and
                // the cause is not kept anywhere in this method.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                #endregion
            }

            // Every path that enters the try block ends here, so the response is always built from
            // prm whether the status is OK or NG.
            return this.returnResponse(prm);
        }

        /// <summary>
        /// 状態入力：状態/針（取拡込）／針（広がり）/シース テーブルに対して取得を行います。
        /// </summary>
        /// <param name="prm">[IN]リクエスト</param>
        /// <returns>[OUT]取得データ</returns>
        public WsHariToriHiroiSleeve ReadHariData(WsHariToriHiroiSleeve prm)
        {
            //Intellisenseサポート
            RcWsBase _this = prm;

            // As in WriteHariData, these locals start null so that a read returning null leads to
            // NG.
            IEnumerable<UdtHariToriInfo> retToriInfo = null;
            IEnumerable<UdtHariHiroi> retHiroi = null;
            IEnumerable<UdtHariSleeve> retSleeve = null;

            // ReadHariData has no reference-mode check and no write step. It goes straight to the
            // three reads, so it touches the database on every server kind.
            try
            {
                // The three reads run in parallel exactly as in the read-back of WriteHariData,
                // each task assigning only its own local.
                Task[] tasks = new Task[3];

                // ===== 針データ取得 =====
                tasks[0] = Task.Factory.StartNew(() => {
                    // prm.InputInf and the selected BUKEN_NM come from the request, so the caller
                    // chooses which data is loaded.
                    retToriInfo = ExecReadProcedureUtility.ExecReadHariToriInf(this, _this.DBConnection, _this.SelectedBuken.BUKEN_NM, prm.InputInf);
                });
                tasks[1] = Task.Factory.StartNew(() => {
                    retHiroi = ExecReadProcedureUtility.ExecReadHariHiroi(this, _this.DBConnection, _this.SelectedBuken.BUKEN_NM, prm.InputInf);
                });
                tasks[2] = Task.Factory.StartNew(() => {
                    retSleeve = ExecReadProcedureUtility.ExecReadHariSleeve(this, _this.DBConnection, _this.SelectedBuken.BUKEN_NM, prm.InputInf);
                });

                // Waits for all three reads. An exception from any of them is rethrown here and
                // turned into NG by the catch below.
                Task.WaitAll(tasks);

                // 検査を　行う
                if (retToriInfo != null && retHiroi != null && retSleeve != null)
                {
                    // On success the three lists on prm are replaced by the loaded data; any other
                    // lists the request carries are left as sent.
                    prm.HariToriInf = retToriInfo;
                    prm.HariHiroi = retHiroi;
                    prm.HariSleeve = retSleeve;
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    // If any read returned null, no list on prm is replaced, so the caller gets
                    // back its own request lists with an NG status.
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                #region logExp
                // As in WriteHariData, the exception is discarded and only NG is recorded.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                #endregion
            }

            // Both OK and NG paths return the same prm through returnResponse.
            return this.returnResponse(prm);

        }

        /// <summary>
        /// 状態入力：状態/針（取拡込）／針（広がり）/シース テーブルに対して更新（入力）を行います。
        /// </summary>
        /// <param name="prm">[IN]リクエスト</param>
        /// <returns>[OUT]取得データ</returns>
        public WsHariToriHiroiSleeve WriteHariDataAll(WsHariToriHiroiSleeve prm)
        {
            //参照サーバーの場合、常に成功
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // On a reference-mode server none of the grid rows in prm.HariHiroiAll are
                // converted and no procedure runs.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return this.returnResponse(prm);
            }

            // The try block covers both the row conversion and the database call, so an exception
            // in either one yields NG through the bare catch at the end.
            try
            {
                // 登録用のリストを作成
                List<UdtHariToriInfo> udtHariToriInfoList = new List<UdtHariToriInfo>();
                // These lists collect the records built from the grid in row order. They are sent
                // unchanged at the end, apart from the one case after the loop where the tori-info
                // list is emptied.
                List<UdtHariHiroi> udtHariHiroiList = new List<UdtHariHiroi>();
                List<UdtHariSleeve> udtHariSleeveList = new List<UdtHariSleeve>();
                // 取引情報の表示順を採番するための変数
                int? hyojiJunTori = 0;
                // HIROI_KEYを採番するための変数
                int? HiroiKey = 0;
                // HARI_SLEEVE_KEYを採番するための変数
                int? HariSleeveKey = 0;

                // These three variables always hold the most recently built record of each kind,
                // and child records copy TORI_KEY and HIROI_KEY from them. The first grid row
                // always builds a tori-info record, and a sleeve is built only after some hiroi
                // exists. So these initial empty instances never reach a list. The counters
                // hyojiJunTori, HiroiKey and HariSleeveKey run across the whole grid and are never
                // reset per parent. hyojiJunTori at 0 marks that no tori-info record exists yet.
                UdtHariToriInfo udtHariToriInfo = new UdtHariToriInfo();
                UdtHariHiroi udtHariHiroi = new UdtHariHiroi();
                UdtHariSleeve udtHariSleeve = new UdtHariSleeve();
                // 登録用List作成
                // 前行が行属性の時はtrue 書き込みしない
                bool befRowAttChk = false;

                // Each grid row is one of two kinds. A continuation row has a blank T_CD after a
                // tori-info record exists, and adds a hiroi and/or a sleeve under the current
                // parent. A head row may start a new tori-info record and then adds its own hiroi
                // and sleeve. befRowAttChk is true only right after a tori-info record was built
                // and before any hiroi or sleeve was added.
                foreach (UdtHariHiroiAll udt in prm.HariHiroiAll)
                {
                    // 取引情報作成後、T_CDが空白の行は後続行として扱う
                    if (string.IsNullOrWhiteSpace(udt.T_CD) && hyojiJunTori != 0)
                    {
                        // シース記号あり
                        if (udt.SLEEVE_KIGO != null)
                        {
                            // 針(広がり)の作成が行われていなかったら作成
                            if (befRowAttChk)
                            {
                                // A sleeve must link to a hiroi. When the last record built is a
                                // bare tori-info record (befRowAttChk true), this row first
                                // becomes a hiroi itself under that parent, and the sleeve below
                                // links to it. For example, a head row holding only tori-level
                                // fields followed by a blank-T_CD row with a SLEEVE_KIGO gives one
                                // tori-info, one hiroi and one sleeve.
                                udtHariHiroi = new UdtHariHiroi();
                                udtHariHiroi.TORI_KEY = udtHariToriInfo.TORI_KEY;
                                // HIROI_KEY comes from the shared counter, and HYOJI_JUN gets the
                                // same number. If two hiroi already exist anywhere in the grid,
                                // both become 3, even when this hiroi belongs to the second
                                // tori-info record.
                                udtHariHiroi.HIROI_KEY = ++HiroiKey;
                                // 表示順は針（取拡込）とキーを合わせる
                                udtHariHiroi.HYOJI_JUN = HiroiKey;
                                // Every record of every kind gets INPUT_KBN from prm.InputInf, the
                                // same value that is also sent as the separate INPUT_KBN
                                // parameter.
                                udtHariHiroi.INPUT_KBN = prm.InputInf;

                                // Unlike a hiroi built from a head row, this copy keeps the row's
                                // common fields from the grid instead of nulling them. These are
                                // KUTAI_KBN_CD, SHUKEI_KAI_CD, the SUNPO and SPAN values, the
                                // SLAB, YUKA and SOBAN values, and the H to K values.
                                udtHariHiroi.ROW_COLOR = udt.ROW_COLOR;
                                udtHariHiroi.KUTAI_KBN_CD = udt.KUTAI_KBN_CD;
                                udtHariHiroi.BUI_MOJI = udt.BUI_MOJI;
                                udtHariHiroi.KIGO = udt.KIGO;
                                udtHariHiroi.HARI_SU = udt.HARI_SU;
                                udtHariHiroi.SHUKEI_KAI_CD = udt.SHUKEI_KAI_CD;
                                udtHariHiroi.BUI_MOJI_HIDARI_KOGUCHI_GEN = udt.BUI_MOJI_HIDARI_KOGUCHI_GEN;
                                udtHariHiroi.KUTAI_KBN_CD_HIDARI_KISO = udt.KUTAI_KBN_CD_HIDARI_KISO;
                                udtHariHiroi.KUTAI_KBN_CD_HIDARI_HASHIRA = udt.KUTAI_KBN_CD_HIDARI_HASHIRA;
                                udtHariHiroi.HIDARI_SUNPO = udt.HIDARI_SUNPO;
                                udtHariHiroi.SPAN = udt.SPAN;
                                udtHariHiroi.HARI_MAHASHIRA_HABA_SUNPO = udt.HARI_MAHASHIRA_HABA_SUNPO;
                                udtHariHiroi.MIGI_SUNPO = udt.MIGI_SUNPO;
                                udtHariHiroi.SLAB_TORIAI_KBN = udt.SLAB_TORIAI_KBN;
                                udtHariHiroi.YUKA_KIGO = udt.YUKA_KIGO;
                                udtHariHiroi.YUKAATSU = udt.YUKAATSU;
                                udtHariHiroi.SOBAN_TORIAI_KBN = udt.SOBAN_TORIAI_KBN;
                                udtHariHiroi.SOBAN_KIGO = udt.SOBAN_KIGO;
                                udtHariHiroi.SOBAN_ATSU = udt.SOBAN_ATSU;
                                udtHariHiroi.LIST_KBN = udt.LIST_KBN;
                                udtHariHiroi.ANCHOR_KBN = udt.ANCHOR_KBN;
                                udtHariHiroi.HIDARI_KBN = udt.HIDARI_KBN;
                                udtHariHiroi.HIDARI_H = udt.HIDARI_H;
                                udtHariHiroi.HIDARI_I = udt.HIDARI_I;
                                udtHariHiroi.HIDARI_J = udt.HIDARI_J;
                                udtHariHiroi.HIDARI_K = udt.HIDARI_K;
                                udtHariHiroi.MIGI_KBN = udt.MIGI_KBN;
                                udtHariHiroi.MIGI_H = udt.MIGI_H;
                                udtHariHiroi.MIGI_I = udt.MIGI_I;
                                udtHariHiroi.MIGI_J = udt.MIGI_J;
                                udtHariHiroi.MIGI_K = udt.MIGI_K;

                                udtHariHiroi.KATASHU_CD_SOKUMEN_1 = udt.KATASHU_CD_SOKUMEN_1;
                                udtHariHiroi.KATASHU_CD_SOKUMEN_2 = udt.KATASHU_CD_SOKUMEN_2;
                                udtHariHiroi.KATASHU_CD_SOKO = udt.KATASHU_CD_SOKO;
                                udtHariHiroi.KATASHU_CD_HIDARI_KOGUCHI_KISO = udt.KATASHU_CD_HIDARI_KOGUCHI_KISO;
                                udtHariHiroi.KATASHU_CD_HIDARI_KOGUCHI_HASHIRA = udt.KATASHU_CD_HIDARI_KOGUCHI_HASHIRA;
                                udtHariHiroi.BUI_MOJI_HIDARI_KOGUCHI_GEN = udt.BUI_MOJI_HIDARI_KOGUCHI_GEN;
                                udtHariHiroi.KUTAI_KBN_CD_HIDARI_KISO = udt.KUTAI_KBN_CD_HIDARI_KISO;
                                udtHariHiroi.KUTAI_KBN_CD_HIDARI_HASHIRA = udt.KUTAI_KBN_CD_HIDARI_HASHIRA;
                                udtHariHiroi.PC_KBN_HIDARI = udt.PC_KBN_HIDARI;
                                udtHariHiroi.KATASHU_CD_MIGI_KOGUCHI_KISO = udt.KATASHU_CD_MIGI_KOGUCHI_KISO;
                                udtHariHiroi.KATASHU_CD_MIGI_KOGUCHI_HASHIRA = udt.KATASHU_CD_MIGI_KOGUCHI_HASHIRA;
                                udtHariHiroi.BUI_MOJI_MIGI_KOGUCHI_GEN = udt.BUI_MOJI_MIGI_KOGUCHI_GEN;
                                udtHariHiroi.KUTAI_KBN_CD_MIGI_KISO = udt.KUTAI_KBN_CD_MIGI_KISO;
                                udtHariHiroi.KUTAI_KBN_CD_MIGI_HASHIRA = udt.KUTAI_KBN_CD_MIGI_HASHIRA;
                                udtHariHiroi.PC_KBN_MIGI = udt.PC_KBN_MIGI;
                                udtHariHiroi.CUTOFF_HIDARI_UE = udt.CUTOFF_HIDARI_UE;
                                udtHariHiroi.CUTOFF_YOT_HIDARI_UE = udt.CUTOFF_YOT_HIDARI_UE;
                                udtHariHiroi.CUTOFF_HIDARI_SHITA = udt.CUTOFF_HIDARI_SHITA;
                                udtHariHiroi.CUTOFF_YOT_HIDARI_SHITA = udt.CUTOFF_YOT_HIDARI_SHITA;
                                udtHariHiroi.CUTOFF_MIGI_UE = udt.CUTOFF_MIGI_UE;
                                udtHariHiroi.CUTOFF_YOT_MIGI_UE = udt.CUTOFF_YOT_MIGI_UE;
                                udtHariHiroi.CUTOFF_MIGI_SHITA = udt.CUTOFF_MIGI_SHITA;
                                udtHariHiroi.CUTOFF_YOT_MIGI_SHITA = udt.CUTOFF_YOT_MIGI_SHITA;
                                udtHariHiroi.PLATE_SHIJI_HIDARI_UWA_1 = udt.PLATE_SHIJI_HIDARI_UWA_1;
                                udtHariHiroi.PLATE_SHIJI_HIDARI_UWA_2 = udt.PLATE_SHIJI_HIDARI_UWA_2;
                                udtHariHiroi.PLATE_SHIJI_HIDARI_UWA_3 = udt.PLATE_SHIJI_HIDARI_UWA_3;
                                udtHariHiroi.PLATE_SHIJI_HIDARI_SHITA_3 = udt.PLATE_SHIJI_HIDARI_SHITA_3;
                                udtHariHiroi.PLATE_SHIJI_HIDARI_SHITA_2 = udt.PLATE_SHIJI_HIDARI_SHITA_2;
                                udtHariHiroi.PLATE_SHIJI_HIDARI_SHITA_1 = udt.PLATE_SHIJI_HIDARI_SHITA_1;
                                udtHariHiroi.PLATE_SHIJI_MIGI_UWA_1 = udt.PLATE_SHIJI_MIGI_UWA_1;
                                udtHariHiroi.PLATE_SHIJI_MIGI_UWA_2 = udt.PLATE_SHIJI_MIGI_UWA_2;
                                udtHariHiroi.PLATE_SHIJI_MIGI_UWA_3 = udt.PLATE_SHIJI_MIGI_UWA_3;
                                udtHariHiroi.PLATE_SHIJI_MIGI_SHITA_3 = udt.PLATE_SHIJI_MIGI_SHITA_3;
                                udtHariHiroi.PLATE_SHIJI_MIGI_SHITA_2 = udt.PLATE_SHIJI_MIGI_SHITA_2;
                                udtHariHiroi.PLATE_SHIJI_MIGI_SHITA_1 = udt.PLATE_SHIJI_MIGI_SHITA_1;
                                udtHariHiroi.PLATE_HASHIRA_HARI_HABA_HIDARI = udt.PLATE_HASHIRA_HARI_HABA_HIDARI;
                                udtHariHiroi.PLATE_HASHIRA_HARI_HABA_MIGI = udt.PLATE_HASHIRA_HARI_HABA_MIGI;
                                udtHariHiroi.MASHI_ATSU_HIDARI_JOIN_HASHIRA = udt.MASHI_ATSU_HIDARI_JOIN_HASHIRA;
                                udtHariHiroi.MASHI_ATSU_MIGI_JOIN_HASHIRA = udt.MASHI_ATSU_MIGI_JOIN_HASHIRA;
                                udtHariHiroi.TOPCON_ATSU = udt.TOPCON_ATSU;
                                udtHariHiroi.JOINT_HABA_1 = udt.JOINT_HABA_1;
                                udtHariHiroi.JOINT_HABA_2 = udt.JOINT_HABA_2;
                                udtHariHiroi.PC_YUKA_KIGO_HIDARI = udt.PC_YUKA_KIGO_HIDARI;
                                udtHariHiroi.PC_YUKA_ATSU_HIDARI = udt.PC_YUKA_ATSU_HIDARI;
                                udtHariHiroi.PC_YUKA_KIGO_MIGI = udt.PC_YUKA_KIGO_MIGI;
                                udtHariHiroi.PC_YUKA_ATSU_MIGI = udt.PC_YUKA_ATSU_MIGI;
                                udtHariHiroi.PC_JOIN_BUI_MOJI_HIDARI = udt.PC_JOIN_BUI_MOJI_HIDARI;
                                udtHariHiroi.PC_JOIN_KIGO_HIDARI = udt.PC_JOIN_KIGO_HIDARI;
                                udtHariHiroi.PC_JOIN_BUI_MOJI_MIGI = udt.PC_JOIN_BUI_MOJI_MIGI;
                                udtHariHiroi.PC_JOIN_KIGO_MIGI = udt.PC_JOIN_KIGO_MIGI;
                                udtHariHiroi.KOSHO_BUN_SOKUMEN_LEN = udt.KOSHO_BUN_SOKUMEN_LEN;
                                udtHariHiroi.KOSHO_BUN_SOKUMEN_ATSU = udt.KOSHO_BUN_SOKUMEN_ATSU;
                                udtHariHiroi.KOSHO_BUN_TEIMEN_LEN = udt.KOSHO_BUN_TEIMEN_LEN;
                                udtHariHiroi.KOSHO_BUN_TEIMEN_ATSU = udt.KOSHO_BUN_TEIMEN_ATSU;
                                udtHariHiroi.FUKASHI_ATSU_UE = udt.FUKASHI_ATSU_UE;
                                udtHariHiroi.FUKASHI_ATSU_SHITA = udt.FUKASHI_ATSU_SHITA;
                                udtHariHiroi.FUKASHI_ATSU_HIDARI = udt.FUKASHI_ATSU_HIDARI;
                                udtHariHiroi.FUKASHI_ATSU_MIGI = udt.FUKASHI_ATSU_MIGI;
                                udtHariHiroi.ID = udt.ID;
                                // The hiroi memo comes from MEMO_H. MEMO_K goes to the sleeve and
                                // MEMO to the tori-info record, so one grid row can carry a
                                // separate memo for each kind of record.
                                udtHariHiroi.MEMO = udt.MEMO_H;
                                // This hiroi keeps the row's SEQ, unlike a head row's hiroi, whose
                                // SEQ is always null.
                                udtHariHiroi.SEQ = udt.SEQ;

                                udtHariHiroiList.Add(udtHariHiroi);
                            }
                            // シース作成
                            udtHariSleeve = new UdtHariSleeve();
                            // The sleeve takes TORI_KEY and HIROI_KEY from the latest records.
                            // That hiroi is either the one just built from this row or the last
                            // one built from an earlier row, and by the loop's order it always
                            // belongs to the current tori-info record.
                            udtHariSleeve.TORI_KEY = udtHariToriInfo.TORI_KEY;
                            udtHariSleeve.HIROI_KEY = udtHariHiroi.HIROI_KEY;
                            // The sleeve key runs across the whole grid. After five sleeves in
                            // earlier rows this one gets HARI_SLEEVE_KEY 6, and HYOJI_JUN is set
                            // to the same 6.
                            udtHariSleeve.HARI_SLEEVE_KEY = ++HariSleeveKey;
                            // 表示順はシース表示順＋１
                            udtHariSleeve.HYOJI_JUN = HariSleeveKey;
                            udtHariSleeve.INPUT_KBN = prm.InputInf;
                            udtHariSleeve.SLEEVE_KIGO = udt.SLEEVE_KIGO;
                            udtHariSleeve.SLEEVE_KASHO = udt.SLEEVE_KASHO;
                            // MEMO_K is the sleeve's own memo column, kept apart from MEMO_H,
                            // which went to the hiroi.
                            udtHariSleeve.MEMO = udt.MEMO_K;
                            // シースのみの行は行色と連番も登録
                            if (!befRowAttChk)
                            {
                                // ROW_COLOR and SEQ go onto the sleeve only when this row built no
                                // hiroi, that is, when the row holds only a sleeve. When a hiroi
                                // was built above, that hiroi already carries both values, so the
                                // sleeve leaves them unset.
                                udtHariSleeve.ROW_COLOR = udt.ROW_COLOR;
                                udtHariSleeve.SEQ = udt.SEQ;
                            }

                            // The sleeve is added after any hiroi from the same row, so in the
                            // lists a parent always appears before the records that point to it.
                            udtHariSleeveList.Add(udtHariSleeve);
                            // 前行は行属性でない状態にする
                            befRowAttChk = false;
                        }
                        else
                        {
                            // 行属性だしか記号が入っていない場合は登録しない
                            // 共通項目全部null　かつ　左右　全部nullの場合は登録しない
                            if (udt.KUTAI_KBN_CD == null &&
                                udt.BUI_MOJI == null &&
                                udt.KIGO == null &&
                                udt.HARI_SU == null &&
                                udt.SHUKEI_KAI_CD == null &&
                                udt.BUI_MOJI_HIDARI_KOGUCHI_GEN == null &&
                                udt.KUTAI_KBN_CD_HIDARI_KISO == null &&
                                udt.KUTAI_KBN_CD_HIDARI_HASHIRA == null &&
                                udt.HIDARI_SUNPO == null &&
                                udt.SPAN == null &&
                                udt.HARI_MAHASHIRA_HABA_SUNPO == null &&
                                udt.MIGI_SUNPO == null &&
                                udt.SLAB_TORIAI_KBN == null &&
                                udt.YUKA_KIGO == null &&
                                udt.YUKAATSU == null &&
                                udt.SOBAN_TORIAI_KBN == null &&
                                udt.SOBAN_KIGO == null &&
                                udt.SOBAN_ATSU == null &&
                                udt.LIST_KBN == null &&
                                udt.ANCHOR_KBN == null &&
                                udt.HIDARI_KBN == null &&
                                udt.HIDARI_H == null &&
                                udt.HIDARI_I == null &&
                                udt.HIDARI_J == null &&
                                udt.HIDARI_K == null &&
                                udt.MIGI_KBN == null &&
                                udt.MIGI_H == null &&
                                udt.MIGI_I == null &&
                                udt.MIGI_J == null &&
                                udt.MIGI_K == null &&
                                udt.KATASHU_CD_SOKUMEN_1 == null &&
                                udt.KATASHU_CD_SOKUMEN_2 == null &&
                                udt.KATASHU_CD_SOKO == null &&
                                udt.KATASHU_CD_HIDARI_KOGUCHI_KISO == null &&
                                udt.KATASHU_CD_HIDARI_KOGUCHI_HASHIRA == null &&
                                udt.BUI_MOJI_HIDARI_KOGUCHI_GEN == null &&
                                udt.KUTAI_KBN_CD_HIDARI_KISO == null &&
                                udt.KUTAI_KBN_CD_HIDARI_HASHIRA == null &&
                                udt.PC_KBN_HIDARI == null &&
                                udt.KATASHU_CD_MIGI_KOGUCHI_KISO == null &&
                                udt.KATASHU_CD_MIGI_KOGUCHI_HASHIRA == null &&
                                udt.BUI_MOJI_MIGI_KOGUCHI_GEN == null &&
                                udt.KUTAI_KBN_CD_MIGI_KISO == null &&
                                udt.KUTAI_KBN_CD_MIGI_HASHIRA == null &&
                                udt.PC_KBN_MIGI == null &&
                                udt.CUTOFF_HIDARI_UE == null &&
                                udt.CUTOFF_YOT_HIDARI_UE == null &&
                                udt.CUTOFF_HIDARI_SHITA == null &&
                                udt.CUTOFF_YOT_HIDARI_SHITA == null &&
                                udt.CUTOFF_MIGI_UE == null &&
                                udt.CUTOFF_YOT_MIGI_UE == null &&
                                udt.CUTOFF_MIGI_SHITA == null &&
                                udt.CUTOFF_YOT_MIGI_SHITA == null &&
                                udt.PLATE_SHIJI_HIDARI_UWA_1 == null &&
                                udt.PLATE_SHIJI_HIDARI_UWA_2 == null &&
                                udt.PLATE_SHIJI_HIDARI_UWA_3 == null &&
                                udt.PLATE_SHIJI_HIDARI_SHITA_3 == null &&
                                udt.PLATE_SHIJI_HIDARI_SHITA_2 == null &&
                                udt.PLATE_SHIJI_HIDARI_SHITA_1 == null &&
                                udt.PLATE_SHIJI_MIGI_UWA_1 == null &&
                                udt.PLATE_SHIJI_MIGI_UWA_2 == null &&
                                udt.PLATE_SHIJI_MIGI_UWA_3 == null &&
                                udt.PLATE_SHIJI_MIGI_SHITA_3 == null &&
                                udt.PLATE_SHIJI_MIGI_SHITA_2 == null &&
                                udt.PLATE_SHIJI_MIGI_SHITA_1 == null &&
                                udt.PLATE_HASHIRA_HARI_HABA_HIDARI == null &&
                                udt.PLATE_HASHIRA_HARI_HABA_MIGI == null &&
                                udt.MASHI_ATSU_HIDARI_JOIN_HASHIRA == null &&
                                udt.MASHI_ATSU_MIGI_JOIN_HASHIRA == null &&
                                udt.TOPCON_ATSU == null &&
                                udt.JOINT_HABA_1 == null &&
                                udt.JOINT_HABA_2 == null &&
                                udt.PC_YUKA_KIGO_HIDARI == null &&
                                udt.PC_YUKA_ATSU_HIDARI == null &&
                                udt.PC_YUKA_KIGO_MIGI == null &&
                                udt.PC_YUKA_ATSU_MIGI == null &&
                                udt.PC_JOIN_BUI_MOJI_HIDARI == null &&
                                udt.PC_JOIN_KIGO_HIDARI == null &&
                                udt.PC_JOIN_BUI_MOJI_MIGI == null &&
                                udt.PC_JOIN_KIGO_MIGI == null &&
                                udt.KOSHO_BUN_SOKUMEN_LEN == null &&
                                udt.KOSHO_BUN_SOKUMEN_ATSU == null &&
                                udt.KOSHO_BUN_TEIMEN_LEN == null &&
                                udt.KOSHO_BUN_TEIMEN_ATSU == null &&
                                udt.FUKASHI_ATSU_UE == null &&
                                udt.FUKASHI_ATSU_SHITA == null &&
                                udt.FUKASHI_ATSU_HIDARI == null &&
                                udt.FUKASHI_ATSU_MIGI == null &&
                                udt.MEMO_H == null)
                            {
                                // A continuation row with no SLEEVE_KIGO and every hiroi field
                                // plus MEMO_H null is skipped whole, even if ROW_COLOR, ID or SEQ
                                // are set. befRowAttChk is left as it was, so a later sleeve row
                                // can still build the hiroi that a bare tori-info record is
                                // waiting for.
                                continue;
                            }
                            
                            // それ以外の場合は針（広がり）を作成
                            udtHariHiroi = new UdtHariHiroi();
                            // A continuation row with hiroi data but no sleeve becomes a hiroi
                            // under the current tori-info record, numbered from the shared counter
                            // exactly as in the sleeve branch.
                            udtHariHiroi.TORI_KEY = udtHariToriInfo.TORI_KEY;
                            udtHariHiroi.HIROI_KEY = ++HiroiKey;
                            // 表示順は針（取拡込）とキーを合わせる
                            udtHariHiroi.HYOJI_JUN = HiroiKey;
                            udtHariHiroi.INPUT_KBN = prm.InputInf;

                            // ROW_COLOR and, further down, SEQ are taken from the row here, and
                            // the common fields are copied as well rather than nulled.
                            udtHariHiroi.ROW_COLOR = udt.ROW_COLOR;
                            udtHariHiroi.KUTAI_KBN_CD = udt.KUTAI_KBN_CD;
                            udtHariHiroi.BUI_MOJI = udt.BUI_MOJI;
                            udtHariHiroi.KIGO = udt.KIGO;
                            udtHariHiroi.HARI_SU = udt.HARI_SU;
                            udtHariHiroi.SHUKEI_KAI_CD = udt.SHUKEI_KAI_CD;
                            udtHariHiroi.BUI_MOJI_HIDARI_KOGUCHI_GEN = udt.BUI_MOJI_HIDARI_KOGUCHI_GEN;
                            udtHariHiroi.KUTAI_KBN_CD_HIDARI_KISO = udt.KUTAI_KBN_CD_HIDARI_KISO;
                            udtHariHiroi.KUTAI_KBN_CD_HIDARI_HASHIRA = udt.KUTAI_KBN_CD_HIDARI_HASHIRA;
                            udtHariHiroi.HIDARI_SUNPO = udt.HIDARI_SUNPO;
                            udtHariHiroi.SPAN = udt.SPAN;
                            udtHariHiroi.HARI_MAHASHIRA_HABA_SUNPO = udt.HARI_MAHASHIRA_HABA_SUNPO;
                            udtHariHiroi.MIGI_SUNPO = udt.MIGI_SUNPO;
                            udtHariHiroi.SLAB_TORIAI_KBN = udt.SLAB_TORIAI_KBN;
                            udtHariHiroi.YUKA_KIGO = udt.YUKA_KIGO;
                            udtHariHiroi.YUKAATSU = udt.YUKAATSU;
                            udtHariHiroi.SOBAN_TORIAI_KBN = udt.SOBAN_TORIAI_KBN;
                            udtHariHiroi.SOBAN_KIGO = udt.SOBAN_KIGO;
                            udtHariHiroi.SOBAN_ATSU = udt.SOBAN_ATSU;
                            udtHariHiroi.LIST_KBN = udt.LIST_KBN;
                            udtHariHiroi.ANCHOR_KBN = udt.ANCHOR_KBN;
                            udtHariHiroi.HIDARI_KBN = udt.HIDARI_KBN;
                            udtHariHiroi.HIDARI_H = udt.HIDARI_H;
                            udtHariHiroi.HIDARI_I = udt.HIDARI_I;
                            udtHariHiroi.HIDARI_J = udt.HIDARI_J;
                            udtHariHiroi.HIDARI_K = udt.HIDARI_K;
                            udtHariHiroi.MIGI_KBN = udt.MIGI_KBN;
                            udtHariHiroi.MIGI_H = udt.MIGI_H;
                            udtHariHiroi.MIGI_I = udt.MIGI_I;
                            udtHariHiroi.MIGI_J = udt.MIGI_J;
                            udtHariHiroi.MIGI_K = udt.MIGI_K;

                            udtHariHiroi.KATASHU_CD_SOKUMEN_1 = udt.KATASHU_CD_SOKUMEN_1;
                            udtHariHiroi.KATASHU_CD_SOKUMEN_2 = udt.KATASHU_CD_SOKUMEN_2;
                            udtHariHiroi.KATASHU_CD_SOKO = udt.KATASHU_CD_SOKO;
                            udtHariHiroi.KATASHU_CD_HIDARI_KOGUCHI_KISO = udt.KATASHU_CD_HIDARI_KOGUCHI_KISO;
                            udtHariHiroi.KATASHU_CD_HIDARI_KOGUCHI_HASHIRA = udt.KATASHU_CD_HIDARI_KOGUCHI_HASHIRA;
                            udtHariHiroi.BUI_MOJI_HIDARI_KOGUCHI_GEN = udt.BUI_MOJI_HIDARI_KOGUCHI_GEN;
                            udtHariHiroi.KUTAI_KBN_CD_HIDARI_KISO = udt.KUTAI_KBN_CD_HIDARI_KISO;
                            udtHariHiroi.KUTAI_KBN_CD_HIDARI_HASHIRA = udt.KUTAI_KBN_CD_HIDARI_HASHIRA;
                            udtHariHiroi.PC_KBN_HIDARI = udt.PC_KBN_HIDARI;
                            udtHariHiroi.KATASHU_CD_MIGI_KOGUCHI_KISO = udt.KATASHU_CD_MIGI_KOGUCHI_KISO;
                            udtHariHiroi.KATASHU_CD_MIGI_KOGUCHI_HASHIRA = udt.KATASHU_CD_MIGI_KOGUCHI_HASHIRA;
                            udtHariHiroi.BUI_MOJI_MIGI_KOGUCHI_GEN = udt.BUI_MOJI_MIGI_KOGUCHI_GEN;
                            udtHariHiroi.KUTAI_KBN_CD_MIGI_KISO = udt.KUTAI_KBN_CD_MIGI_KISO;
                            udtHariHiroi.KUTAI_KBN_CD_MIGI_HASHIRA = udt.KUTAI_KBN_CD_MIGI_HASHIRA;
                            udtHariHiroi.PC_KBN_MIGI = udt.PC_KBN_MIGI;
                            udtHariHiroi.CUTOFF_HIDARI_UE = udt.CUTOFF_HIDARI_UE;
                            udtHariHiroi.CUTOFF_YOT_HIDARI_UE = udt.CUTOFF_YOT_HIDARI_UE;
                            udtHariHiroi.CUTOFF_HIDARI_SHITA = udt.CUTOFF_HIDARI_SHITA;
                            udtHariHiroi.CUTOFF_YOT_HIDARI_SHITA = udt.CUTOFF_YOT_HIDARI_SHITA;
                            udtHariHiroi.CUTOFF_MIGI_UE = udt.CUTOFF_MIGI_UE;
                            udtHariHiroi.CUTOFF_YOT_MIGI_UE = udt.CUTOFF_YOT_MIGI_UE;
                            udtHariHiroi.CUTOFF_MIGI_SHITA = udt.CUTOFF_MIGI_SHITA;
                            udtHariHiroi.CUTOFF_YOT_MIGI_SHITA = udt.CUTOFF_YOT_MIGI_SHITA;
                            udtHariHiroi.PLATE_SHIJI_HIDARI_UWA_1 = udt.PLATE_SHIJI_HIDARI_UWA_1;
                            udtHariHiroi.PLATE_SHIJI_HIDARI_UWA_2 = udt.PLATE_SHIJI_HIDARI_UWA_2;
                            udtHariHiroi.PLATE_SHIJI_HIDARI_UWA_3 = udt.PLATE_SHIJI_HIDARI_UWA_3;
                            udtHariHiroi.PLATE_SHIJI_HIDARI_SHITA_3 = udt.PLATE_SHIJI_HIDARI_SHITA_3;
                            udtHariHiroi.PLATE_SHIJI_HIDARI_SHITA_2 = udt.PLATE_SHIJI_HIDARI_SHITA_2;
                            udtHariHiroi.PLATE_SHIJI_HIDARI_SHITA_1 = udt.PLATE_SHIJI_HIDARI_SHITA_1;
                            udtHariHiroi.PLATE_SHIJI_MIGI_UWA_1 = udt.PLATE_SHIJI_MIGI_UWA_1;
                            udtHariHiroi.PLATE_SHIJI_MIGI_UWA_2 = udt.PLATE_SHIJI_MIGI_UWA_2;
                            udtHariHiroi.PLATE_SHIJI_MIGI_UWA_3 = udt.PLATE_SHIJI_MIGI_UWA_3;
                            udtHariHiroi.PLATE_SHIJI_MIGI_SHITA_3 = udt.PLATE_SHIJI_MIGI_SHITA_3;
                            udtHariHiroi.PLATE_SHIJI_MIGI_SHITA_2 = udt.PLATE_SHIJI_MIGI_SHITA_2;
                            udtHariHiroi.PLATE_SHIJI_MIGI_SHITA_1 = udt.PLATE_SHIJI_MIGI_SHITA_1;
                            udtHariHiroi.PLATE_HASHIRA_HARI_HABA_HIDARI = udt.PLATE_HASHIRA_HARI_HABA_HIDARI;
                            udtHariHiroi.PLATE_HASHIRA_HARI_HABA_MIGI = udt.PLATE_HASHIRA_HARI_HABA_MIGI;
                            udtHariHiroi.MASHI_ATSU_HIDARI_JOIN_HASHIRA = udt.MASHI_ATSU_HIDARI_JOIN_HASHIRA;
                            udtHariHiroi.MASHI_ATSU_MIGI_JOIN_HASHIRA = udt.MASHI_ATSU_MIGI_JOIN_HASHIRA;
                            udtHariHiroi.TOPCON_ATSU = udt.TOPCON_ATSU;
                            udtHariHiroi.JOINT_HABA_1 = udt.JOINT_HABA_1;
                            udtHariHiroi.JOINT_HABA_2 = udt.JOINT_HABA_2;
                            udtHariHiroi.PC_YUKA_KIGO_HIDARI = udt.PC_YUKA_KIGO_HIDARI;
                            udtHariHiroi.PC_YUKA_ATSU_HIDARI = udt.PC_YUKA_ATSU_HIDARI;
                            udtHariHiroi.PC_YUKA_KIGO_MIGI = udt.PC_YUKA_KIGO_MIGI;
                            udtHariHiroi.PC_YUKA_ATSU_MIGI = udt.PC_YUKA_ATSU_MIGI;
                            udtHariHiroi.PC_JOIN_BUI_MOJI_HIDARI = udt.PC_JOIN_BUI_MOJI_HIDARI;
                            udtHariHiroi.PC_JOIN_KIGO_HIDARI = udt.PC_JOIN_KIGO_HIDARI;
                            udtHariHiroi.PC_JOIN_BUI_MOJI_MIGI = udt.PC_JOIN_BUI_MOJI_MIGI;
                            udtHariHiroi.PC_JOIN_KIGO_MIGI = udt.PC_JOIN_KIGO_MIGI;
                            udtHariHiroi.KOSHO_BUN_SOKUMEN_LEN = udt.KOSHO_BUN_SOKUMEN_LEN;
                            udtHariHiroi.KOSHO_BUN_SOKUMEN_ATSU = udt.KOSHO_BUN_SOKUMEN_ATSU;
                            udtHariHiroi.KOSHO_BUN_TEIMEN_LEN = udt.KOSHO_BUN_TEIMEN_LEN;
                            udtHariHiroi.KOSHO_BUN_TEIMEN_ATSU = udt.KOSHO_BUN_TEIMEN_ATSU;
                            udtHariHiroi.FUKASHI_ATSU_UE = udt.FUKASHI_ATSU_UE;
                            udtHariHiroi.FUKASHI_ATSU_SHITA = udt.FUKASHI_ATSU_SHITA;
                            udtHariHiroi.FUKASHI_ATSU_HIDARI = udt.FUKASHI_ATSU_HIDARI;
                            udtHariHiroi.FUKASHI_ATSU_MIGI = udt.FUKASHI_ATSU_MIGI;
                            // ID is copied through unchanged on every hiroi, whichever branch
                            // builds it.
                            udtHariHiroi.ID = udt.ID;
                            udtHariHiroi.MEMO = udt.MEMO_H;
                            udtHariHiroi.SEQ = udt.SEQ;

                            // After this hiroi is added, befRowAttChk is false, so a following
                            // sleeve row links to this hiroi instead of building a new one.
                            udtHariHiroiList.Add(udtHariHiroi);
                            // 前行は行属性でない状態にする
                            befRowAttChk = false;
                        }
                        // Continuation rows always stop here and never reach the tori-info test
                        // below. Once a tori-info record exists, a row with a blank T_CD can never
                        // start a new one.
                        continue;
                    }

                    // 取引情報を作成（初回行は常に作成）
                    if (hyojiJunTori == 0 ||
                        !(udt.KUTAI_KBN_CD == null &&
                          udt.KAI_CD_S == null &&
                          udt.KAI_CD_E == null &&
                          udt.TORI_NM == null &&
                          udt.TORI_BAISU == null &&
                          udt.SHUKEI_KAI_CD == null &&
                          udt.HIDARI_SUNPO == null &&
                          udt.SPAN == null &&
                          udt.HARI_MAHASHIRA_HABA_SUNPO == null &&
                          udt.MIGI_SUNPO == null &&
                          udt.SLAB_TORIAI_KBN == null &&
                          udt.YUKA_KIGO == null &&
                          udt.YUKAATSU == null &&
                          udt.SOBAN_TORIAI_KBN == null &&
                          udt.SOBAN_KIGO == null &&
                          udt.SOBAN_ATSU == null &&
                          udt.HIDARI_H == null &&
                          udt.HIDARI_I == null &&
                          udt.HIDARI_J == null &&
                          udt.HIDARI_K == null &&
                          udt.MIGI_H == null &&
                          udt.MIGI_I == null &&
                          udt.MIGI_J == null &&
                          udt.MIGI_K == null &&
                          udt.SAIJO_PLATE_SHIJI == null))
                    {
                        // A new tori-info record is built on the very first grid row whatever it
                        // holds, and on any later head row with at least one tori-level field set.
                        // A later head row with a non-blank T_CD but all those fields null builds
                        // none, so its hiroi goes under the previous tori-info record.
                        udtHariToriInfo = new UdtHariToriInfo();
                        // TORI_KEY and HYOJI_JUN both come from the counter. The third tori-info
                        // record gets 3 for each, and every later hiroi and sleeve copies this
                        // TORI_KEY until the next one is built.
                        udtHariToriInfo.TORI_KEY = ++hyojiJunTori;
                        udtHariToriInfo.HYOJI_JUN = hyojiJunTori;
                        udtHariToriInfo.INPUT_KBN = prm.InputInf;

                        // T_CD itself is never copied onto any record; it only decides whether a
                        // row is a continuation or a head row.
                        udtHariToriInfo.ROW_COLOR = udt.ROW_COLOR;
                        udtHariToriInfo.KUTAI_KBN_CD = udt.KUTAI_KBN_CD;
                        udtHariToriInfo.KAI_CD_S = udt.KAI_CD_S;
                        udtHariToriInfo.KAI_CD_E = udt.KAI_CD_E;
                        udtHariToriInfo.TORI_NM = udt.TORI_NM;
                        udtHariToriInfo.TORI_BAISU = udt.TORI_BAISU;
                        udtHariToriInfo.SHUKEI_KAI_CD = udt.SHUKEI_KAI_CD;
                        udtHariToriInfo.HIDARI_SUNPO = udt.HIDARI_SUNPO;
                        udtHariToriInfo.SPAN = udt.SPAN;
                        udtHariToriInfo.HARI_MAHASHIRA_HABA_SUNPO = udt.HARI_MAHASHIRA_HABA_SUNPO;
                        udtHariToriInfo.MIGI_SUNPO = udt.MIGI_SUNPO;
                        udtHariToriInfo.SLAB_TORIAI_KBN = udt.SLAB_TORIAI_KBN;
                        udtHariToriInfo.YUKA_KIGO = udt.YUKA_KIGO;
                        udtHariToriInfo.YUKAATSU = udt.YUKAATSU;
                        udtHariToriInfo.SOBAN_TORIAI_KBN = udt.SOBAN_TORIAI_KBN;
                        udtHariToriInfo.SOBAN_KIGO = udt.SOBAN_KIGO;
                        udtHariToriInfo.SOBAN_ATSU = udt.SOBAN_ATSU;
                        udtHariToriInfo.HIDARI_H = udt.HIDARI_H;
                        udtHariToriInfo.HIDARI_I = udt.HIDARI_I;
                        udtHariToriInfo.HIDARI_J = udt.HIDARI_J;
                        udtHariToriInfo.HIDARI_K = udt.HIDARI_K;
                        udtHariToriInfo.MIGI_H = udt.MIGI_H;
                        udtHariToriInfo.MIGI_I = udt.MIGI_I;
                        udtHariToriInfo.MIGI_J = udt.MIGI_J;
                        udtHariToriInfo.MIGI_K = udt.MIGI_K;
                        udtHariToriInfo.SAIJO_PLATE_SHIJI = udt.SAIJO_PLATE_SHIJI;
                        // The tori-info record takes the row's MEMO column, not MEMO_H or MEMO_K.
                        udtHariToriInfo.MEMO = udt.MEMO;
                        // The row's SEQ is kept on the tori-info record, and the hiroi built from
                        // this same row gets SEQ null.
                        udtHariToriInfo.SEQ = udt.SEQ;

                        // befRowAttChk is set true next, so until a hiroi or sleeve follows, this
                        // record counts as bare.
                        udtHariToriInfoList.Add(udtHariToriInfo);
                        // 前行は行属性の状態にする
                        befRowAttChk = true;
                    }

                    // 根本は性状以外すべてnullの場合、登録しない
                    if (udt.SLEEVE_KIGO == null &&
                        udt.BUI_MOJI == null &&
                        udt.KIGO == null &&
                        udt.HARI_SU == null &&
                        udt.BUI_MOJI_HIDARI_KOGUCHI_GEN == null &&
                        udt.KUTAI_KBN_CD_HIDARI_KISO == null &&
                        udt.KUTAI_KBN_CD_HIDARI_HASHIRA == null &&
                        udt.LIST_KBN == null &&
                        udt.ANCHOR_KBN == null &&
                        udt.HIDARI_KBN == null &&
                        udt.MIGI_KBN == null &&
                        udt.KATASHU_CD_SOKUMEN_1 == null &&
                        udt.KATASHU_CD_SOKUMEN_2 == null &&
                        udt.KATASHU_CD_SOKO == null &&
                        udt.KATASHU_CD_HIDARI_KOGUCHI_KISO == null &&
                        udt.KATASHU_CD_HIDARI_KOGUCHI_HASHIRA == null &&
                        udt.BUI_MOJI_HIDARI_KOGUCHI_GEN == null &&
                        udt.KUTAI_KBN_CD_HIDARI_KISO == null &&
                        udt.KUTAI_KBN_CD_HIDARI_HASHIRA == null &&
                        udt.PC_KBN_HIDARI == null &&
                        udt.KATASHU_CD_MIGI_KOGUCHI_KISO == null &&
                        udt.KATASHU_CD_MIGI_KOGUCHI_HASHIRA == null &&
                        udt.BUI_MOJI_MIGI_KOGUCHI_GEN == null &&
                        udt.KUTAI_KBN_CD_MIGI_KISO == null &&
                        udt.KUTAI_KBN_CD_MIGI_HASHIRA == null &&
                        udt.PC_KBN_MIGI == null &&
                        udt.CUTOFF_HIDARI_UE == null &&
                        udt.CUTOFF_YOT_HIDARI_UE == null &&
                        udt.CUTOFF_HIDARI_SHITA == null &&
                        udt.CUTOFF_YOT_HIDARI_SHITA == null &&
                        udt.CUTOFF_MIGI_UE == null &&
                        udt.CUTOFF_YOT_MIGI_UE == null &&
                        udt.CUTOFF_MIGI_SHITA == null &&
                        udt.CUTOFF_YOT_MIGI_SHITA == null &&
                        udt.PLATE_SHIJI_HIDARI_UWA_1 == null &&
                        udt.PLATE_SHIJI_HIDARI_UWA_2 == null &&
                        udt.PLATE_SHIJI_HIDARI_UWA_3 == null &&
                        udt.PLATE_SHIJI_HIDARI_SHITA_3 == null &&
                        udt.PLATE_SHIJI_HIDARI_SHITA_2 == null &&
                        udt.PLATE_SHIJI_HIDARI_SHITA_1 == null &&
                        udt.PLATE_SHIJI_MIGI_UWA_1 == null &&
                        udt.PLATE_SHIJI_MIGI_UWA_2 == null &&
                        udt.PLATE_SHIJI_MIGI_UWA_3 == null &&
                        udt.PLATE_SHIJI_MIGI_SHITA_3 == null &&
                        udt.PLATE_SHIJI_MIGI_SHITA_2 == null &&
                        udt.PLATE_SHIJI_MIGI_SHITA_1 == null &&
                        udt.PLATE_HASHIRA_HARI_HABA_HIDARI == null &&
                        udt.PLATE_HASHIRA_HARI_HABA_MIGI == null &&
                        udt.MASHI_ATSU_HIDARI_JOIN_HASHIRA == null &&
                        udt.MASHI_ATSU_MIGI_JOIN_HASHIRA == null &&
                        udt.TOPCON_ATSU == null &&
                        udt.JOINT_HABA_1 == null &&
                        udt.JOINT_HABA_2 == null &&
                        udt.PC_YUKA_KIGO_HIDARI == null &&
                        udt.PC_YUKA_ATSU_HIDARI == null &&
                        udt.PC_YUKA_KIGO_MIGI == null &&
                        udt.PC_YUKA_ATSU_MIGI == null &&
                        udt.PC_JOIN_BUI_MOJI_HIDARI == null &&
                        udt.PC_JOIN_KIGO_HIDARI == null &&
                        udt.PC_JOIN_BUI_MOJI_MIGI == null &&
                        udt.PC_JOIN_KIGO_MIGI == null &&
                        udt.KOSHO_BUN_SOKUMEN_LEN == null &&
                        udt.KOSHO_BUN_SOKUMEN_ATSU == null &&
                        udt.KOSHO_BUN_TEIMEN_LEN == null &&
                        udt.KOSHO_BUN_TEIMEN_ATSU == null &&
                        udt.FUKASHI_ATSU_UE == null &&
                        udt.FUKASHI_ATSU_SHITA == null &&
                        udt.FUKASHI_ATSU_HIDARI == null &&
                        udt.FUKASHI_ATSU_MIGI == null &&
                        udt.MEMO_H == null)
                    {
                        // A head row with no SLEEVE_KIGO and every hiroi-level field plus MEMO_H
                        // null adds nothing more. If it just built a tori-info record,
                        // befRowAttChk stays true. KUTAI_KBN_CD, SHUKEI_KAI_CD, the SUNPO values
                        // and the other tori-level fields are not tested here, since they went to
                        // the tori-info record. A row with only a SLEEVE_KIGO still passes and
                        // builds a mostly empty hiroi before its sleeve.
                        continue;
                    }

                    // 針（広がり）を作成
                    udtHariHiroi = new UdtHariHiroi();
                    // The hiroi links to the current tori-info record, which is the one built from
                    // this row or, if none was built, the latest earlier one.
                    udtHariHiroi.TORI_KEY = udtHariToriInfo.TORI_KEY;
                    udtHariHiroi.HIROI_KEY = ++HiroiKey;
                    // 表示順は針（取拡込）とキーを合わせる
                    udtHariHiroi.HYOJI_JUN = HiroiKey;
                    udtHariHiroi.INPUT_KBN = prm.InputInf;

                    // ROW_COLOR is copied, so a head row's color is stored on both its tori-info
                    // record and its hiroi.
                    udtHariHiroi.ROW_COLOR = udt.ROW_COLOR;
                    // 共通項目はnullにして登録
                    udtHariHiroi.KUTAI_KBN_CD = null;
                    udtHariHiroi.BUI_MOJI = udt.BUI_MOJI;
                    udtHariHiroi.KIGO = udt.KIGO;
                    udtHariHiroi.HARI_SU = udt.HARI_SU;
                    // SHUKEI_KAI_CD is nulled for the same reason as KUTAI_KBN_CD: the tori-info
                    // record built from a head row already holds it.
                    udtHariHiroi.SHUKEI_KAI_CD = null;
                    udtHariHiroi.BUI_MOJI_HIDARI_KOGUCHI_GEN = udt.BUI_MOJI_HIDARI_KOGUCHI_GEN;
                    udtHariHiroi.KUTAI_KBN_CD_HIDARI_KISO = udt.KUTAI_KBN_CD_HIDARI_KISO;
                    udtHariHiroi.KUTAI_KBN_CD_HIDARI_HASHIRA = udt.KUTAI_KBN_CD_HIDARI_HASHIRA;
                    // The SUNPO, SPAN, SLAB, YUKA and SOBAN values are nulled here and copied onto
                    // the tori-info record instead.
                    udtHariHiroi.HIDARI_SUNPO = null;
                    udtHariHiroi.SPAN = null;
                    udtHariHiroi.HARI_MAHASHIRA_HABA_SUNPO = null;
                    udtHariHiroi.MIGI_SUNPO = null;
                    udtHariHiroi.SLAB_TORIAI_KBN = null;
                    udtHariHiroi.YUKA_KIGO = null;
                    udtHariHiroi.YUKAATSU = null;
                    udtHariHiroi.SOBAN_TORIAI_KBN = null;
                    udtHariHiroi.SOBAN_KIGO = null;
                    udtHariHiroi.SOBAN_ATSU = null;
                    udtHariHiroi.LIST_KBN = udt.LIST_KBN;
                    udtHariHiroi.ANCHOR_KBN = udt.ANCHOR_KBN;
                    udtHariHiroi.HIDARI_KBN = udt.HIDARI_KBN;
                    // HIDARI_KBN and MIGI_KBN stay on the hiroi, while the H to K values on both
                    // sides are nulled because the tori-info record carries them.
                    udtHariHiroi.HIDARI_H = null;
                    udtHariHiroi.HIDARI_I = null;
                    udtHariHiroi.HIDARI_J = null;
                    udtHariHiroi.HIDARI_K = null;
                    udtHariHiroi.MIGI_KBN = udt.MIGI_KBN;
                    udtHariHiroi.MIGI_H = null;
                    udtHariHiroi.MIGI_I = null;
                    udtHariHiroi.MIGI_J = null;
                    udtHariHiroi.MIGI_K = null;

                    udtHariHiroi.KATASHU_CD_SOKUMEN_1 = udt.KATASHU_CD_SOKUMEN_1;
                    udtHariHiroi.KATASHU_CD_SOKUMEN_2 = udt.KATASHU_CD_SOKUMEN_2;
                    udtHariHiroi.KATASHU_CD_SOKO = udt.KATASHU_CD_SOKO;
                    udtHariHiroi.KATASHU_CD_HIDARI_KOGUCHI_KISO = udt.KATASHU_CD_HIDARI_KOGUCHI_KISO;
                    udtHariHiroi.KATASHU_CD_HIDARI_KOGUCHI_HASHIRA = udt.KATASHU_CD_HIDARI_KOGUCHI_HASHIRA;
                    udtHariHiroi.BUI_MOJI_HIDARI_KOGUCHI_GEN = udt.BUI_MOJI_HIDARI_KOGUCHI_GEN;
                    udtHariHiroi.KUTAI_KBN_CD_HIDARI_KISO = udt.KUTAI_KBN_CD_HIDARI_KISO;
                    udtHariHiroi.KUTAI_KBN_CD_HIDARI_HASHIRA = udt.KUTAI_KBN_CD_HIDARI_HASHIRA;
                    udtHariHiroi.PC_KBN_HIDARI = udt.PC_KBN_HIDARI;
                    udtHariHiroi.KATASHU_CD_MIGI_KOGUCHI_KISO = udt.KATASHU_CD_MIGI_KOGUCHI_KISO;
                    udtHariHiroi.KATASHU_CD_MIGI_KOGUCHI_HASHIRA = udt.KATASHU_CD_MIGI_KOGUCHI_HASHIRA;
                    udtHariHiroi.BUI_MOJI_MIGI_KOGUCHI_GEN = udt.BUI_MOJI_MIGI_KOGUCHI_GEN;
                    udtHariHiroi.KUTAI_KBN_CD_MIGI_KISO = udt.KUTAI_KBN_CD_MIGI_KISO;
                    udtHariHiroi.KUTAI_KBN_CD_MIGI_HASHIRA = udt.KUTAI_KBN_CD_MIGI_HASHIRA;
                    udtHariHiroi.PC_KBN_MIGI = udt.PC_KBN_MIGI;
                    udtHariHiroi.CUTOFF_HIDARI_UE = udt.CUTOFF_HIDARI_UE;
                    udtHariHiroi.CUTOFF_YOT_HIDARI_UE = udt.CUTOFF_YOT_HIDARI_UE;
                    udtHariHiroi.CUTOFF_HIDARI_SHITA = udt.CUTOFF_HIDARI_SHITA;
                    udtHariHiroi.CUTOFF_YOT_HIDARI_SHITA = udt.CUTOFF_YOT_HIDARI_SHITA;
                    udtHariHiroi.CUTOFF_MIGI_UE = udt.CUTOFF_MIGI_UE;
                    udtHariHiroi.CUTOFF_YOT_MIGI_UE = udt.CUTOFF_YOT_MIGI_UE;
                    udtHariHiroi.CUTOFF_MIGI_SHITA = udt.CUTOFF_MIGI_SHITA;
                    udtHariHiroi.CUTOFF_YOT_MIGI_SHITA = udt.CUTOFF_YOT_MIGI_SHITA;
                    udtHariHiroi.PLATE_SHIJI_HIDARI_UWA_1 = udt.PLATE_SHIJI_HIDARI_UWA_1;
                    udtHariHiroi.PLATE_SHIJI_HIDARI_UWA_2 = udt.PLATE_SHIJI_HIDARI_UWA_2;
                    udtHariHiroi.PLATE_SHIJI_HIDARI_UWA_3 = udt.PLATE_SHIJI_HIDARI_UWA_3;
                    udtHariHiroi.PLATE_SHIJI_HIDARI_SHITA_3 = udt.PLATE_SHIJI_HIDARI_SHITA_3;
                    udtHariHiroi.PLATE_SHIJI_HIDARI_SHITA_2 = udt.PLATE_SHIJI_HIDARI_SHITA_2;
                    udtHariHiroi.PLATE_SHIJI_HIDARI_SHITA_1 = udt.PLATE_SHIJI_HIDARI_SHITA_1;
                    udtHariHiroi.PLATE_SHIJI_MIGI_UWA_1 = udt.PLATE_SHIJI_MIGI_UWA_1;
                    udtHariHiroi.PLATE_SHIJI_MIGI_UWA_2 = udt.PLATE_SHIJI_MIGI_UWA_2;
                    udtHariHiroi.PLATE_SHIJI_MIGI_UWA_3 = udt.PLATE_SHIJI_MIGI_UWA_3;
                    udtHariHiroi.PLATE_SHIJI_MIGI_SHITA_3 = udt.PLATE_SHIJI_MIGI_SHITA_3;
                    udtHariHiroi.PLATE_SHIJI_MIGI_SHITA_2 = udt.PLATE_SHIJI_MIGI_SHITA_2;
                    udtHariHiroi.PLATE_SHIJI_MIGI_SHITA_1 = udt.PLATE_SHIJI_MIGI_SHITA_1;
                    udtHariHiroi.PLATE_HASHIRA_HARI_HABA_HIDARI = udt.PLATE_HASHIRA_HARI_HABA_HIDARI;
                    udtHariHiroi.PLATE_HASHIRA_HARI_HABA_MIGI = udt.PLATE_HASHIRA_HARI_HABA_MIGI;
                    udtHariHiroi.MASHI_ATSU_HIDARI_JOIN_HASHIRA = udt.MASHI_ATSU_HIDARI_JOIN_HASHIRA;
                    udtHariHiroi.MASHI_ATSU_MIGI_JOIN_HASHIRA = udt.MASHI_ATSU_MIGI_JOIN_HASHIRA;
                    udtHariHiroi.TOPCON_ATSU = udt.TOPCON_ATSU;
                    udtHariHiroi.JOINT_HABA_1 = udt.JOINT_HABA_1;
                    udtHariHiroi.JOINT_HABA_2 = udt.JOINT_HABA_2;
                    udtHariHiroi.PC_YUKA_KIGO_HIDARI = udt.PC_YUKA_KIGO_HIDARI;
                    udtHariHiroi.PC_YUKA_ATSU_HIDARI = udt.PC_YUKA_ATSU_HIDARI;
                    udtHariHiroi.PC_YUKA_KIGO_MIGI = udt.PC_YUKA_KIGO_MIGI;
                    udtHariHiroi.PC_YUKA_ATSU_MIGI = udt.PC_YUKA_ATSU_MIGI;
                    udtHariHiroi.PC_JOIN_BUI_MOJI_HIDARI = udt.PC_JOIN_BUI_MOJI_HIDARI;
                    udtHariHiroi.PC_JOIN_KIGO_HIDARI = udt.PC_JOIN_KIGO_HIDARI;
                    udtHariHiroi.PC_JOIN_BUI_MOJI_MIGI = udt.PC_JOIN_BUI_MOJI_MIGI;
                    udtHariHiroi.PC_JOIN_KIGO_MIGI = udt.PC_JOIN_KIGO_MIGI;
                    udtHariHiroi.KOSHO_BUN_SOKUMEN_LEN = udt.KOSHO_BUN_SOKUMEN_LEN;
                    udtHariHiroi.KOSHO_BUN_SOKUMEN_ATSU = udt.KOSHO_BUN_SOKUMEN_ATSU;
                    udtHariHiroi.KOSHO_BUN_TEIMEN_LEN = udt.KOSHO_BUN_TEIMEN_LEN;
                    udtHariHiroi.KOSHO_BUN_TEIMEN_ATSU = udt.KOSHO_BUN_TEIMEN_ATSU;
                    udtHariHiroi.FUKASHI_ATSU_UE = udt.FUKASHI_ATSU_UE;
                    udtHariHiroi.FUKASHI_ATSU_SHITA = udt.FUKASHI_ATSU_SHITA;
                    udtHariHiroi.FUKASHI_ATSU_HIDARI = udt.FUKASHI_ATSU_HIDARI;
                    udtHariHiroi.FUKASHI_ATSU_MIGI = udt.FUKASHI_ATSU_MIGI;
                    udtHariHiroi.ID = udt.ID;
                    udtHariHiroi.MEMO = udt.MEMO_H;
                    // SEQ is null on a head row's hiroi. The row's SEQ was stored on the tori-info
                    // record when one was built, and is not stored at all when this head row built
                    // no tori-info record.
                    udtHariHiroi.SEQ = null;

                    // befRowAttChk becomes false because the current tori-info record now has a
                    // hiroi.
                    udtHariHiroiList.Add(udtHariHiroi);
                    // 前行は行属性でない状態にする
                    befRowAttChk = false;

                    // シース記号ありの場合はシース作成
                    if (udt.SLEEVE_KIGO != null)
                    {
                        // A head row's sleeve links to the hiroi just built from the same row.
                        // Because that hiroi already holds ROW_COLOR, the sleeve leaves ROW_COLOR
                        // and SEQ unset.
                        udtHariSleeve = new UdtHariSleeve();
                        udtHariSleeve.TORI_KEY = udtHariToriInfo.TORI_KEY;
                        udtHariSleeve.HIROI_KEY = udtHariHiroi.HIROI_KEY;
                        // Same shared numbering as continuation sleeves, with HYOJI_JUN equal to
                        // the new key.
                        udtHariSleeve.HARI_SLEEVE_KEY = ++HariSleeveKey;
                        // 表示順はシース表示順＋１
                        udtHariSleeve.HYOJI_JUN = HariSleeveKey;
                        udtHariSleeve.INPUT_KBN = prm.InputInf;
                        udtHariSleeve.SLEEVE_KIGO = udt.SLEEVE_KIGO;
                        udtHariSleeve.SLEEVE_KASHO = udt.SLEEVE_KASHO;
                        udtHariSleeve.MEMO = udt.MEMO_K;

                        // No befRowAttChk change is needed here, since it was already set false
                        // when the hiroi above was added.
                        udtHariSleeveList.Add(udtHariSleeve);
                    }
                }

                // 初回データチェック
                // 取引情報が行属性だけで作成されてる、かつシースと引広が作成されていない場合は登録を行わない
                if (udtHariToriInfoList.Count == 1 && udtHariHiroiList.Count == 0)
                {
                    // Only the case of exactly one tori-info record and no hiroi is examined.
                    // Every sleeve is built after some hiroi, so no sleeves exist in this case
                    // either.
                    UdtHariToriInfo udtHariToriInfo1 = udtHariToriInfoList.First();
                    // The lone record counts as empty when ROW_COLOR is null or -1 and every
                    // copied field, MEMO and SEQ are null. Since it is the only tori-info record,
                    // it came from the rule that the first grid row always builds one.
                    if ((udtHariToriInfo1.ROW_COLOR == null ||
                         udtHariToriInfo1.ROW_COLOR == -1) &&
                        udtHariToriInfo1.KUTAI_KBN_CD == null &&
                        udtHariToriInfo1.TORI_NM == null &&
                        udtHariToriInfo1.TORI_BAISU == null &&
                        udtHariToriInfo1.KAI_CD_S == null &&
                        udtHariToriInfo1.KAI_CD_E == null &&
                        udtHariToriInfo1.SHUKEI_KAI_CD == null &&
                        udtHariToriInfo1.SPAN == null &&
                        udtHariToriInfo1.HARI_MAHASHIRA_HABA_SUNPO == null &&
                        udtHariToriInfo1.SLAB_TORIAI_KBN == null &&
                        udtHariToriInfo1.YUKA_KIGO == null &&
                        udtHariToriInfo1.YUKAATSU == null &&
                        udtHariToriInfo1.SOBAN_TORIAI_KBN == null &&
                        udtHariToriInfo1.SOBAN_KIGO == null &&
                        udtHariToriInfo1.SOBAN_ATSU == null &&
                        udtHariToriInfo1.HIDARI_H == null &&
                        udtHariToriInfo1.HIDARI_I == null &&
                        udtHariToriInfo1.HIDARI_J == null &&
                        udtHariToriInfo1.HIDARI_K == null &&
                        udtHariToriInfo1.MIGI_H == null &&
                        udtHariToriInfo1.MIGI_I == null &&
                        udtHariToriInfo1.MIGI_J == null &&
                        udtHariToriInfo1.MIGI_K == null &&
                        udtHariToriInfo1.HIDARI_SUNPO == null &&
                        udtHariToriInfo1.MIGI_SUNPO == null &&
                        udtHariToriInfo1.SAIJO_PLATE_SHIJI == null &&
                        udtHariToriInfo1.MEMO == null &&
                        udtHariToriInfo1.SEQ == null)
                    {
                        // Swapping in a new empty list means the procedure receives three empty
                        // tables instead of one blank tori-info record, so an untouched grid
                        // writes no data rows.
                        udtHariToriInfoList = new List<UdtHariToriInfo>();
                    }
                }

                // The second procedure is named after ProcedureConstant.WriteHariDataAll and uses
                // the connection settings and BUKEN_NM straight from prm.
                using (DataBaseAccess dba = this.getDataBaseAccess(typeof(ProcedureConstant.WriteHariDataAll).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // ===== プロシージャ実行 =====
                    dba.SetParam("INPUT_KBN", SqlDbType.Char, prm.InputInf);
                    // Unlike WriteHariData, the tables sent here are the lists built above, not
                    // lists taken from prm. prm.InputInf is also passed on its own as a Char
                    // parameter next to the value already set on every record.
                    dba.SetParam("UdtHariToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtHariToriInfoList));
                    dba.SetParam("UdtHariHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtHariHiroiList));
                    dba.SetParam("UdtHariSleeve", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtHariSleeveList));

                    // Nothing is read back after this call, and the built lists are never assigned
                    // to prm, so the keys numbered above do not appear in the response.
                    dba.ExecProcedure();
                    // The status depends only on the procedure's return value: NORMAL gives OK and
                    // any other value gives NG.
                    if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch
            {
                // The bare catch also covers exceptions from the row conversion, so a malformed
                // grid row reports NG and no procedure is run.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // Every path that enters the try block returns prm through returnResponse, carrying
            // the status set above.
            return this.returnResponse(prm);
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The constructor has an empty body and sets nothing, which matches a class that keeps no
        /// per-instance state between calls.
        /// </summary>
        public M030_HariHiroi()
        {
        }

        #endregion
    }
}
