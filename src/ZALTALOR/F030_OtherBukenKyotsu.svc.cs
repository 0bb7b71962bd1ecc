/*
 * Imports RC V9 master data into the current database. The rows come either from a DataSet the
 * caller passes in or, when the caller sends a zip archive, from database files unpacked from it
 * and attached for the length of the call. InputRCV9Master first asks CommonUtility which master
 * groups to convert and reads their tables through the ReadOldData procedure into one DataSet. It
 * then hands that DataSet, together with eight lookups read from the target connection, to
 * OtherDataBaseRCV9 for conversion, and writes each converted list through its own Write procedure
 * as a table-valued parameter. The lists attachedFiles, unzipedFolders and attachedDbNames, plus
 * the isAttached flag, record what was created so the finally block can detach databases and
 * delete files however the try exits. The outcome is reported through setStatus followed by
 * returnResponse, not through a return value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WcfService1;
using GARLATIX_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using ZALTALOR.Utility;
using ZALTALOR_LIB.Constant;
using ZALTALOR_LIB.Constant.Procedure;
using static ZALTALOR_LIB.Constant.Procedure.ProcedureConstant;
using ZALTALOR.Properties;
using GARLATIX_COMMON_LIB.DataObject.UserDataType;
using GARLATIX_COMMON_LIB.DataObject.WebService;
using GARLATIX_COMMON_LIB.Utility;
using System.IO.Compression;
using System.IO;
using ZALTALOR.OtherDataBase;
using GARLATIX_COMMON_LIB.ConstantProcedure;
using SYMETEC_SERVER_LIB.DataBase;
using ZALTALOR.Base;

namespace ZALTALOR
{
    /// <summary>
    /// K-RC他物件共通ＳＶ
    /// </summary>
    public class F030_OtherBukenKyotsu : GarlaTixServiceBase, IF030_OtherBukenKyotsu
    {
        /// <summary>
        /// RCV9マスター登録
        /// </summary>
        /// <param name="prm"></param>
        public void InputRCV9Master(WsRCV9InputInf prm)
        {
            // 参照モードサーバーの場合
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // A reference-mode server reports normal completion without reading or writing
                // anything. This return comes before the try, so there is nothing to clean up yet.
                this.setStatus(ServiceStatusConstant.STATUS_INPUT_TABUKEN.正常終了);
                this.returnResponse();

                return;
            }

            // RCV9変換対象テーブルのリストを取得
            var rcV9Tables = CommonUtility.GetRCV9MstConvertTargetTable(prm);

            // アタッチ済みのファイル一覧
            List<string> attachedFiles = new List<string>();


            // 解凍したフォルダのパス一覧
            List<string> unzipedFolders = new List<string>();

            // アタッチしたDB名一覧
            List<string> attachedDbNames = new List<string>();

            // 解凍フォルダ以下にアタッチ情報が存在するか
            bool isAttached = false;

            // All three folders are derived from the instance name. The archive is unpacked under
            // the temp folder, and the log folder is passed to both the attach and the detach
            // calls.
            string dbFolderPath = PathUtility.GetDbFolder(prm.DBConnection.InstanceName);
            string tempFolderPath = PathUtility.GetTempFolder(prm.DBConnection.InstanceName);
            string logFolderPath = PathUtility.GetLogFolder(prm.DBConnection.InstanceName);

            // Any exception inside the try is caught below and reported as ＲＣＤＢアクセスエラー. That
            // covers the archive write and unzip, the reads, the conversion and the writes. The
            // finally block then detaches and deletes whatever was recorded.
            try
            {

                // This is a placeholder with one unnamed empty table. With an archive, the
                // ReadOldData calls add their tables to it. Without one, the loop replaces it with
                // prm.OldDataSet. If the conversion map has no keys, the loop never runs and this
                // placeholder goes to the converter unchanged.
                DataSet oldDataSet = new DataSet();
                oldDataSet.Tables.Add(new DataTable());

                // Stays true when no archive bytes arrive. In that case the loop takes the
                // caller's prm.OldDataSet instead of attaching anything.
                bool isOldVer = true;

                string unzipFolderName = string.Empty;

                // バイナリデータがある場合
                if (prm.ByteArrayCompressionFile != null)
                {
                    // The unzip folder is the temp folder plus the current time formatted as
                    // yyyyMMddhhmmss.
                    unzipFolderName = Path.Combine(tempFolderPath, DateTime.Now.ToString("yyyyMMddhhmmss"));

                    // The archive bytes are written next to the unzip folder, at the folder path
                    // with .tmp appended, and are extracted from there.
                    string tempFileFullPath = unzipFolderName + ".tmp";

                    File.WriteAllBytes(tempFileFullPath, prm.ByteArrayCompressionFile);

                    // テンポラリファイルを解凍する
                    ZipFile.ExtractToDirectory(tempFileFullPath, unzipFolderName);

                    // Recording the .tmp file and the unzip folder here lets the finally block
                    // delete both, whatever happens later in the call.
                    attachedFiles.Add(tempFileFullPath);
                    unzipedFolders.Add(unzipFolderName);
                    isOldVer = false;
                }

                // Each key of the conversion map names a master group. The key is also the base of
                // the two database file names looked for in the unpacked folder, and it is the
                // name later used to detach.
                foreach (var keyTableName in rcV9Tables.Keys)
                {

                    //同一インスタンス判定
                    if (isOldVer)
                    {
                        // Without an archive, the caller's dataset is used and the loop ends on
                        // its first pass. Nothing is attached, and attachedDbNames stays empty, so
                        // neither detach loop has work to do.
                        oldDataSet = prm.OldDataSet;
                        break;
                    }

                    // prm serves as scratch state for the current group. SelectTableName,
                    // OldDBName and NewDbName are overwritten on every pass, and the map's value
                    // for this key is the list of table names read below.
                    prm.SelectTableName = rcV9Tables[keyTableName];

                    // For a key K, the archive is expected to hold R90_K and WKR110_K. Both paths
                    // go to ProcAttach, and the reads below query the database named WKR110_K.
                    string oldDbFullName = "R90_" + keyTableName;

                    string newDbFullName = "WKR110_" + keyTableName;

                    string oldDbPath = Path.Combine(unzipFolderName, oldDbFullName);
                    string newDbPath = Path.Combine(unzipFolderName, newDbFullName);
                    // DBアタッチキューに追加
                    if (!DBOperationUtility.ProcAttach(attachedFiles, this, prm.DBConnection, oldDbPath, newDbPath, logFolderPath))
                    {
                        // A failed attach sets the attach error and responds here. The return
                        // still passes through finally, which detaches the groups attached on
                        // earlier passes and deletes the recorded files. The returnResponse after
                        // the try is not reached, so only one response is sent on this path.
                        this.setStatus(ServiceStatusConstant.STATUS_INPUT_TABUKEN.手持版ＤＢアタッチエラー);
                        this.returnResponse();

                        return;
                    }

                    // Set as soon as an attach succeeds. From here on, any exception or early
                    // return makes finally detach every name in attachedDbNames.
                    isAttached = true;

                    // 解凍フォルダ以下でアタッチしたかどうかのフラグを立てる
                    attachedDbNames.Add(keyTableName);

                    // OldDBName is the attached WKR110_ name and is sent as DB_NM for every table
                    // of this group. NewDbName is set to the bare key.
                    prm.OldDBName = newDbFullName;
                    prm.NewDbName = keyTableName;

                    // RＣV9マスター系DBからデータを取得する
                    foreach (var newTableName in prm.SelectTableName)
                    {

                        // A new ReadOldData access is opened and disposed for each table. Unlike
                        // the writes, it is also given Settings.Default.DB_BASIC.
                        using (DataBaseAccess access = getDataBaseAccess(typeof(ReadOldData).Name,
                                                    prm.DBConnection.InstanceName,
                                                    prm.DBConnection.UserName,
                                                    prm.DBConnection.Password,
                                                    Settings.Default.DB_BASIC))
                        {
                            // An empty ORDER BY string is the default. Only tables named by
                            // GetRCV9BukenConvertOrderByTable get " ORDER BY [キー] ", which sorts
                            // their rows by that column. The list is fetched again for each table.
                            string oldOrderBy = string.Empty;

                            var orderByTables = CommonUtility.GetRCV9BukenConvertOrderByTable();

                            if (orderByTables.Contains(newTableName))
                            {
                                oldOrderBy = " ORDER BY [キー] ";
                            }

                            // The database name, table name and ORDER BY text reach the procedure
                            // as three separate VarChar parameters.
                            access.SetParam("DB_NM", SqlDbType.VarChar, prm.OldDBName);
                            access.SetParam("TABLE_NM", SqlDbType.VarChar, newTableName);
                            access.SetParam("ORDERBY", SqlDbType.VarChar, oldOrderBy);

                            // The table name is passed as the target, so the tables from every
                            // group collect in the one shared oldDataSet that the converter
                            // receives.
                            access.ExecProcedure(oldDataSet, newTableName);
                        }
                    }
                }

                // The converter is built over the collected old tables. The eight update
                // properties are then filled from prm.DBConnection, the target database, not the
                // attached ones. All of them are assigned before ConvertMasterMain runs with the
                // same map that drove the reads.
                var ov = new OtherDataBaseRCV9(oldDataSet);

                ov.updateKeisanJoken = ZALTALOR.Utility.ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.DBConnection);
                ov.updateYukaKijun = ZALTALOR.Utility.ExecReadProcedureUtility.ExecReadYukaKijun(this, prm.DBConnection);
                ov.updateHariKijun = ZALTALOR.Utility.ExecReadProcedureUtility.ExecReadHariKijun(this, prm.DBConnection);
                ov.updateConKyodo = ZALTALOR.Utility.ExecReadProcedureUtility.ExecReadConKyodo(this, prm.DBConnection);
                ov.updateKutaiKbnNm = ZALTALOR.Utility.ExecReadProcedureUtility.ExecReadKutaiKbnNm(this, prm.DBConnection);
                ov.updateKatawakuShubetsu = ZALTALOR.Utility.ExecReadProcedureUtility.ExecReadKatawakuShubetsu(this, prm.DBConnection);
                ov.updateTekinZaishu = ZALTALOR.Utility.ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection);
                ov.updateKeisanShoTekinNm = ZALTALOR.Utility.ExecReadProcedureUtility.ExecReadKeisanShoTekinNm(this, prm.DBConnection);
                //変換用メインメソッド
                ov.ConvertMasterMain(rcV9Tables);

                // From here on, each group is written only if its key is in the conversion map,
                // and the blocks run in this fixed order. getDataBaseAccess receives the Write
                // class's name, and each SetParam uses a Udt type's name as the parameter name.
                // Renaming one of these types therefore changes the name sent to the database.
                if (rcV9Tables.ContainsKey("ＲＣフックマスター"))
                {
                    // データベースアクセスクラスインスタンス化
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteFook).Name,
                                                 prm.DBConnection.InstanceName,
                                                 prm.DBConnection.UserName,
                                                 prm.DBConnection.Password))
                    {
                        // List2DataTable turns the converted list into a DataTable, which is sent
                        // as a structured table-valued parameter. Every write below follows this
                        // pattern.
                        access.SetParam(typeof(UdtFook).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtFook>(ov.Fook));

                        access.ExecProcedure();
                    }
                }

                // Loss rates are written from ov.LossRt, which ConvertMasterMain filled.
                if (rcV9Tables.ContainsKey("ＲＣロス率マスター"))
                {
                    // データベースアクセスクラスインスタンス化
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteLossRt).Name,
                                                 prm.DBConnection.InstanceName,
                                                 prm.DBConnection.UserName,
                                                 prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtLossRt).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtLossRt>(ov.LossRt));

                        access.ExecProcedure();
                    }
                }

                // This group feeds two procedures: one for TekinKeiBetsuZaishu, and one that takes
                // four mashiuchi lists together.
                if (rcV9Tables.ContainsKey("ＲＣ基準値マスター"))
                {

                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteTekinKeiBetsuZaishu).Name,
                                        prm.DBConnection.InstanceName,
                                        prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtTekinKeiBetsuZaishu).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtTekinKeiBetsuZaishu>(ov.TekinKeiBetsuZaishu));
                        access.ExecProcedure();
                    }

                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteMashiUchiKijun).Name,
                                                prm.DBConnection.InstanceName,
                                                prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        // All four lists travel in a single WriteMashiUchiKijun execution rather
                        // than in four calls.
                        access.SetParam(typeof(UdtHashiraMashiuchiKijun).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHashiraMashiuchiKijun>(ov.HashiraMashiuchiKijun));
                        access.SetParam(typeof(UdtHariMashiuchiKijun).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHariMashiuchiKijun>(ov.HariMashiuchiKijun));
                        access.SetParam(typeof(UdtYukaMashiuchiKijun).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtYukaMashiuchiKijun>(ov.YukaMashiuchiKijun));
                        access.SetParam(typeof(UdtKabeMashiuchiKijun).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKabeMashiuchiKijun>(ov.KabeMashiuchiKijun));
                        access.ExecProcedure();
                    }
                }

                // Structure names come from ov.KozoNm.
                if (rcV9Tables.ContainsKey("ＲＣ構造マスター"))
                {
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteKozoNm).Name,
                                                prm.DBConnection.InstanceName,
                                                prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtKozoNm).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKozoNm>(ov.KozoNm));
                        access.ExecProcedure();
                    }
                }

                // Unit names come from ov.TaniNm.
                if (rcV9Tables.ContainsKey("ＲＣ単位マスター"))
                {
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteTaniNm).Name,
                                                prm.DBConnection.InstanceName,
                                                prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtTaniNm).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtTaniNm>(ov.TaniNm));
                        access.ExecProcedure();
                    }
                }

                // Unit weights come from ov.TaniJuryo.
                if (rcV9Tables.ContainsKey("ＲＣ単重マスター"))
                {
                    // データベースアクセスクラスインスタンス化
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteTanijuryo).Name,
                                                 prm.DBConnection.InstanceName,
                                                 prm.DBConnection.UserName,
                                                 prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtTaniJuryo).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtTaniJuryo>(ov.TaniJuryo));

                        access.ExecProcedure();
                    }
                }

                // This key is what triggers the WriteKeisanJoken write of ov.KeisanJoken.
                // KeisanJoken is also one of the lookups read from the target before conversion.
                if (rcV9Tables.ContainsKey("ＲＣ定尺マスター"))
                {
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteKeisanJoken).Name,
                                                prm.DBConnection.InstanceName,
                                                prm.DBConnection.UserName,
                                                prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtKeisanJoken).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKeisanJoken>(ov.KeisanJoken));
                        access.ExecProcedure();
                    }
                }

                if (rcV9Tables.ContainsKey("ＲＣ定着マスター"))
                {
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteTeiChakuHyo).Name,
                                                prm.DBConnection.InstanceName,
                                                prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtTeiChakuHyo).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtTeiChakuHyo>(ov.TeiChakuHyo));
                        access.ExecProcedure();
                    }
                }

                // This group fans out to five procedures, from JigyoKijun through DokojiZairyoNm,
                // each with its own access.
                if (rcV9Tables.ContainsKey("ＲＣ土工事マスター"))
                {
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteJigyoKijun).Name,
                                                prm.DBConnection.InstanceName,
                                                prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtJigyoKijun).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtJigyoKijun>(ov.JigyoKijun));
                        access.ExecProcedure();
                    }

                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteDokojiTsuikaMeisai).Name,
                                                prm.DBConnection.InstanceName,
                                                prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtDokojiTsuikaMeisai).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtDokojiTsuikaMeisai>(ov.DokojiTsuikaMeisai));
                        access.ExecProcedure();
                    }

                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteDokojiKamoku).Name,
                                                prm.DBConnection.InstanceName,
                                                prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtDokojiKamoku).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtDokojiKamoku>(ov.DokojiKamoku));
                        access.ExecProcedure();
                    }

                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteDokojiKikakuNm).Name,
                                                prm.DBConnection.InstanceName,
                                                prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtDokojiKikakuNm).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtDokojiKikakuNm>(ov.DokojiKikakuNm));
                        access.ExecProcedure();
                    }
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteDokojiZairyoNm).Name,
                                                prm.DBConnection.InstanceName,
                                                prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtDokojiZairyoNm).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtDokojiZairyoNm>(ov.DokojiZairyoNm));
                        access.ExecProcedure();
                    }
                }

                // This group runs eight procedures in order: Yuka, Kaidan, Kiso, BuiKeiTgtConf,
                // Zatsu, Hashira, Kabe and Hari.
                if (rcV9Tables.ContainsKey("ＲＣ部位別基準マスター"))
                {
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteYukaKijun).Name,
                                                prm.DBConnection.InstanceName,
                                                prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        // The yuka and void lists share one WriteYukaKijun call.
                        access.SetParam(typeof(UdtYukaKijun).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtYukaKijun>(ov.YukaKijun));
                        access.SetParam(typeof(UdtVoidKijun).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtVoidKijun>(ov.VoidKijun));
                        access.ExecProcedure();
                    }

                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteKaidanKijun).Name,
                                                prm.DBConnection.InstanceName,
                                                prm.DBConnection.UserName,
                                                prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtKaidanKijun).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKaidanKijun>(ov.KaidanKijun));
                        access.ExecProcedure();
                    }

                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteKisoKijun).Name,
                                                prm.DBConnection.InstanceName,
                                                prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtKisoKijun).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKisoKijun>(ov.KisoKijun));
                        access.ExecProcedure();
                    }

                    // Only this call sends the converted ov.BuiKeiTgtConf rows. The hashira and
                    // hari writes below pass an empty list for the same parameter.
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteBuiKeiTgtConf).Name,
                                                 prm.DBConnection.InstanceName,
                                                 prm.DBConnection.UserName,
                                                 prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtBuiKeiTgtConf).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtBuiKeiTgtConf>(ov.BuiKeiTgtConf));
                        access.ExecProcedure();
                    }
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteZatsuKijun).Name,
                                                prm.DBConnection.InstanceName,
                                                prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtZatsuKijun).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtZatsuKijun>(ov.ZatsuKijun));
                        access.ExecProcedure();
                    }

                    //ＲＣ柱部位別基準マスターの処理
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteHashiraKijun).Name,
                                                prm.DBConnection.InstanceName,
                                                prm.DBConnection.UserName,
                                                prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtHashiraKijun).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHashiraKijun>(ov.HashiraKijun));
                        // An empty UdtBuiKeiTgtConf table is sent here, so the procedure receives
                        // the parameter with no rows. The real rows went through
                        // WriteBuiKeiTgtConf above.
                        access.SetParam(typeof(UdtBuiKeiTgtConf).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtBuiKeiTgtConf>(new List<UdtBuiKeiTgtConf>()));
                        access.ExecProcedure();
                    }

                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteKabeKijun).Name,
                                                prm.DBConnection.InstanceName,
                                                prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtKabeKijun).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKabeKijun>(ov.KabeKijun));
                        access.ExecProcedure();
                    }

                    //ＲＣ梁部位別基準マスター　 24.9.10 要件変更
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteHariKijun).Name,
                                               prm.DBConnection.InstanceName,
                                               prm.DBConnection.UserName,
                                               prm.DBConnection.Password))
                    {
                        // As with the hashira write, HariKijun is sent together with an empty
                        // BuiKeiTgtConf table.
                        access.SetParam(typeof(UdtHariKijun).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHariKijun>(ov.HariKijun));
                        access.SetParam(typeof(UdtBuiKeiTgtConf).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtBuiKeiTgtConf>(new List<UdtBuiKeiTgtConf>()));
                        access.ExecProcedure();
                    }
                }

                // This group runs eleven procedures, from ConKyodo through YosetsuZaishu, each
                // with its own access.
                if (rcV9Tables.ContainsKey("ＲＣ名称マスター"))
                {
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteConKyodo).Name,
                                    prm.DBConnection.InstanceName,
                                    prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        // ConKyodo, KutaiKbnNm, KatawakuShubetsu, TekinZaishu and KeisanShoTekinNm
                        // in this group are also among the update lookups read from the target
                        // before conversion.
                        access.SetParam(typeof(UdtConKyodo).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtConKyodo>(ov.ConKyodo));
                        access.ExecProcedure();
                    }

                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteWireZaishu).Name,
                                    prm.DBConnection.InstanceName,
                                    prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtWireZaishu).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtWireZaishu>(ov.WireZaishu));
                        access.ExecProcedure();
                    }
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteGaikoNm).Name,
                                            prm.DBConnection.InstanceName,
                                            prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtGaikoNm).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtGaikoNm>(ov.GaikoNm));
                        access.ExecProcedure();
                    }

                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteKutaiKbnNm).Name,
                                            prm.DBConnection.InstanceName,
                                            prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtKutaiKbnNm).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKutaiKbnNm>(ov.KutaiKbnNm));
                        access.ExecProcedure();
                    }

                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteKatawakuShubetsu).Name,
                                            prm.DBConnection.InstanceName,
                                            prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtKatawakuShubetsu).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKatawakuShubetsu>(ov.KatawakuShubetsu));
                        access.ExecProcedure();
                    }

                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteCalcKijunNm).Name,
                                            prm.DBConnection.InstanceName,
                                            prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtCalcKijunNm).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtCalcKijunNm>(ov.CalcKijunNm));
                        access.ExecProcedure();
                    }

                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteKeisanshoTekinNm).Name,
                                            prm.DBConnection.InstanceName,
                                            prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        // WriteKeisanshoTekinNm takes both KeisanShoTekinNm and
                        // KeisanShoZatsuTekinNm in one execution.
                        access.SetParam(typeof(UdtKeisanShoTekinNm).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKeisanShoTekinNm>(ov.KeisanShoTekinNm));
                        access.SetParam(typeof(UdtKeisanShoZatsuTekinNm).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKeisanShoZatsuTekinNm>(ov.KeisanShoZatsuTekinNm));
                        access.ExecProcedure();
                    }

                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteKuniKijunNm).Name,
                                            prm.DBConnection.InstanceName,
                                            prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtKuniKijunNm).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKuniKijunNm>(ov.KuniKijunNm));
                        access.ExecProcedure();
                    }
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteTekinZaishu).Name,
                                            prm.DBConnection.InstanceName,
                                            prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtTekinZaishu).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtTekinZaishu>(ov.TekinZaishu));
                        access.ExecProcedure();
                    }
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteBuiNm).Name,
                                            prm.DBConnection.InstanceName,
                                            prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtBuiNm).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtBuiNm>(ov.BuiNm));
                        access.ExecProcedure();
                    }
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteYosetsuZaishu).Name,
                                            prm.DBConnection.InstanceName,
                                            prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtYosetsuZaishu).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtYosetsuZaishu>(ov.YosetsuZaishu));
                        access.ExecProcedure();


                    }
                }

                // ＲＣ用途マスター is the last group written before the attached databases are released.
                if (rcV9Tables.ContainsKey("ＲＣ用途マスター"))
                {
                    using (DataBaseAccess access = getDataBaseAccess(typeof(WriteYoutoNm).Name,
                                prm.DBConnection.InstanceName,
                                prm.DBConnection.UserName, prm.DBConnection.Password))
                    {
                        access.SetParam(typeof(UdtYoutoNm).Name, SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtYoutoNm>(ov.YoutoNm));
                        access.ExecProcedure();
                    }
                }

                // The old rows are no longer needed once every write is done. When no archive was
                // sent, oldDataSet refers to prm.OldDataSet, so this disposes the caller's dataset
                // itself.
                oldDataSet.Dispose();
                // Each attached group is detached by its bare key name. This loop is empty when
                // the data came from prm.OldDataSet.
                foreach (var folder in attachedDbNames)
                {
                    //DBのアタッチを解除
                    if (!DBOperationUtility.ProcDetach(this, prm.DBConnection, folder, true, logFolderPath, false))
                    {
                        // A failed detach sets the detach error and responds immediately. The
                        // finally block still runs its file and folder deletion afterwards.
                        this.setStatus(ServiceStatusConstant.STATUS_INPUT_TABUKEN.手持版ＤＢデタッチエラー);
                        this.returnResponse();

                        return;
                    }

                    // Cleared after a successful detach. When this loop completes, finally
                    // therefore does not detach the same databases a second time.
                    isAttached = false;
                }
                // Normal completion is recorded only after every write and detach has succeeded.
                // The response itself is sent after finally.
                this.setStatus(ServiceStatusConstant.STATUS_INPUT_TABUKEN.正常終了);
            }
            catch
            {
                // Every exception maps to this one status, and no exception detail is kept. Writes
                // that executed before the failure are not reversed by this method.
                this.setStatus(ServiceStatusConstant.STATUS_INPUT_TABUKEN.ＲＣＤＢアクセスエラー);
            }
            finally
            {
                // Still true when an exception or early return came after at least one attach. The
                // detach results are ignored here, because a status has already been chosen.
                if (isAttached)
                {
                    foreach (var folder in attachedDbNames)
                    {
                        DBOperationUtility.ProcDetach(this, prm.DBConnection, folder, true, logFolderPath, false);
                    }
                }

                // 一時ファイル削除
                foreach (string tempFilePath in attachedFiles)
                {
                    // attachedFiles holds the .tmp archive and anything ProcAttach added to the
                    // list it was given. Delete errors are swallowed so the remaining entries are
                    // still tried.
                    try { File.Delete(tempFilePath); }
                    catch { }
                }

                // 解凍フォルダを削除
                foreach (string unzipedFolder in unzipedFolders)
                {
                    // The recursive delete removes the unpacked database files along with their
                    // folder. Errors are ignored, as with the file deletes.
                    try { Directory.Delete(unzipedFolder, true); }
                    catch { }
                }
            }

            // Reached after normal completion and after the catch. The early returns inside the
            // try have already called returnResponse and skip this line.
            this.returnResponse();
            
        }
    }
}
