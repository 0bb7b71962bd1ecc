/*
 * Imports a building project from an RCV9-format source into a new project database and then
 * registers it in the basic database. InputRCV9Buken first rejects a duplicate name. It can unpack
 * an uploaded zip and attach the source database from it. It then calls ProcAttach with the empty
 * template file and the new project's file path, reads the listed source tables into a DataSet (or
 * takes one from the caller), and hands that DataSet to the OtherDataBaseRCV9 converter, whose
 * output lists are written through one stored procedure each. Two flags record which attachments
 * the finally block must still detach, and two lists collect temporary files and folders for
 * deletion. combineInBaseFolder builds each path that mixes in request values and throws when the
 * result resolves outside its base folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Diagnostics;

using SYMETEC_SERVER_LIB.Constant;

using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.Utility;

using K_RC_SERVER_LIB.Constant.Procedure;

using K_RC_SERVER.Utility;

namespace K_RC_SERVER
{
    public partial class F030_OtherBukenKyotsu : Base.KRcServiceBase, IF030_OtherBukenKyotsu
    {
        # region その他物件共通のWEBメソッド

        # region RCV9物件読込

        /// <summary>
        /// <para>機能：RCV9物件読込</para>
        /// <para>備考：Server_ReferenceModeサーバに接続している場合は登録処理を行わずに終了とする</para>
        /// </summary>
        /// <param name="prm">入力物件情報WSパラメータ情報</param>
        public void InputRCV9Buken(WsRCV9InputInf prm)
        {

            # region サーバ動作モードのチェック
            // A server in reference mode stops here with status 00, the same code a finished
            // import reports. Nothing has been read, attached or written, and this return comes
            // before the try block, so the finally cleanup does not run.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_INPUT_TABUKEN.INPUT_TABUKEN_00);
                returnResponse();
                return;
            }
            # endregion

            # region 変数定義
            // 一時ファイルパス
            var tmpFilePathList = new List<string>();
            // 一時フォルダパス
            var tmpFolderPathList = new List<string>();

            // 変換元物件DBアタッチ済フラグ
            var deleteBukenTableFlg = false;
            // 新規物件DBアタッチ済フラグ
            var detachFlg = false;

            // These start empty rather than unassigned because the finally block passes
            // outputLogFolder to ProcDetach. C# requires a variable read in finally to be
            // definitely assigned even when the try block throws before GetLogFolder runs.
            string dbFolder = string.Empty;
            string tempFolder = string.Empty;
            string outputLogFolder = string.Empty;
            string decomFolder = string.Empty;

            // Holds the one row for the basic database's project management table. It is filled
            // just after the duplicate-name check passes, with update code I, the new name and the
            // target folder. It is sent only after every write into the new database has returned.
            IList<UdtBukenKanri> bukenKanriList = new List<UdtBukenKanri>();
            # endregion

            // Every early return inside this block sets a status and calls returnResponse itself.
            // The finally block still runs afterwards and cleans up according to the two flags and
            // the two temporary lists.
            try
            {
                //テーブル名を取得（物件リストへ登録するテーブル以外）
                prm.SelectTableName = CommonUtility.GetRCV9BukenConvertTargetTable();

                // Database names are built from fixed prefixes. With NewDbName ABC, atachDbName is
                // WKR110_ABC and inputDbName is R110_ABC. dropDbName starts from the configured
                // empty-V9 name and becomes R90_ABC when an archive is uploaded.
                string dropDbName = "R90_" + K_RC_SERVER.Properties.Settings.Default.DB_EMPTY_V9;
                string atachDbName = "WKR110_" + prm.NewDbName;
                string emptyDbName = "R110_" + K_RC_SERVER.Properties.Settings.Default.DB_EMPTY;
                string inputDbName = "R110_" + prm.NewDbName;

                // 物件名重複チェック
                using (var dao = getDataBaseAccess(typeof(ProcedureConstant.CheckBukenName).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, K_RC_SERVER.Properties.Settings.Default.DB_BASIC))
                {
                    // The duplicate check runs against the basic database, not the new one, and
                    // passes the requested name as BUKEN_NM.
                    dao.SetParam("BUKEN_NM", System.Data.SqlDbType.NVarChar, prm.NewDbName);
                    //物件名重複チェック
                    dao.ExecProcedure();
                    // Any return value other than OK is answered with status 06. Nothing has been
                    // extracted or attached yet, so both flags are false, the temporary lists are
                    // empty, and the finally block has nothing to undo.
                    if (dao.ReturnValue != SqlServerConstant.RETURN_VALUE.OK)
                    {
                        setStatus(ServiceStatusConstant.STATUS_INPUT_TABUKEN.INPUT_TABUKEN_06);
                        returnResponse();
                        return;
                    }
                    bukenKanriList.Add(new UdtBukenKanri {
                        UPDATE_CD = "I",
                        BUKEN_NM = prm.NewDbName,
                        BUKEN_FOLDER = prm.BukenFolder
                    });
                }

                # region パスの取得
                // インスタンスのデータディレクトリを取得
                dbFolder = PathUtility.GetDbFolder(prm.DBConnection.InstanceName);
                // テンポラリディレクトリを取得
                tempFolder = PathUtility.GetTempFolder(prm.DBConnection.InstanceName);
                // 実行形式のログの出力ディレクトリを取得
                outputLogFolder = PathUtility.GetLogFolder(prm.DBConnection.InstanceName);
                # endregion

                // 新規物件DB
                string inputBkFullPath;
                // テンポラリ物件DB
                string tempBkFullPath;

                // Only an uploaded archive leads to extraction and a source attach. Without one,
                // the source reads below use the caller's prm.OldDBName, unless the caller also
                // supplies prm.OldDataSet and the reads are skipped.
                if (prm.ByteArrayCompressionFile != null)
                {
                    // 圧縮されたファイルを展開
                    decomFolder = Path.Combine(tempFolder, DateTime.Now.ToString("yyyyMMddhhmmss"));
                    // The archive bytes are written beside the extraction folder under the
                    // folder's name plus .tmp, so the zip file and its extracted tree share one
                    // timestamped name in the instance temp folder.
                    string tempZipFile = decomFolder + ".tmp";
                    File.WriteAllBytes(tempZipFile, prm.ByteArrayCompressionFile);
                    // ExtractToDirectory throws when a target file already exists or an entry
                    // cannot be written. Such an exception reaches the catch block and is reported
                    // as status 01.
                    ZipFile.ExtractToDirectory(tempZipFile, decomFolder);
                    // Both paths are registered right after extraction, so the finally block
                    // removes the zip and the extracted tree whether the import succeeds or fails.
                    tmpFilePathList.Add(tempZipFile);
                    tmpFolderPathList.Add(decomFolder);

                    // 展開した変換元物件をアタッチ
                    dropDbName = "R90_" + prm.NewDbName;
                    // Both file paths are kept inside decomFolder through combineInBaseFolder. For
                    // NewDbName ABC they become decomFolder\R90_ABC and decomFolder\WKR110_ABC. A
                    // name such as ..\ABC that resolves outside the folder throws
                    // ArgumentException, which is reported as status 01.
                    inputBkFullPath = combineInBaseFolder(decomFolder, dropDbName);
                    tempBkFullPath = combineInBaseFolder(decomFolder, atachDbName);
                    // tmpFilePathList itself is the list handed to ProcAttach, so any path
                    // ProcAttach adds to it is deleted in the finally block along with the
                    // archive.
                    if (!DBOperationUtility.ProcAttach(tmpFilePathList, this, prm.DBConnection, inputBkFullPath, tempBkFullPath, outputLogFolder))
                    {
                        // A failed source attach returns status 02. deleteBukenTableFlg is still
                        // false here, so the finally block only removes the temporary zip and
                        // folder.
                        setStatus(ServiceStatusConstant.STATUS_INPUT_TABUKEN.INPUT_TABUKEN_02);
                        returnResponse();
                        return;
                    }
                    // Set once the source attach succeeds. From then on, the finally block runs
                    // ProcDetach on prm.NewDbName with true as the fourth argument, unless the
                    // successful detach at the end clears this flag first.
                    deleteBukenTableFlg = true;
                    // Points the source reads below at the database attached from the archive,
                    // replacing whatever name the caller sent.
                    prm.OldDBName = atachDbName;
                }

                # region パスの作成
                // 空の物件DBファイルパス
                inputBkFullPath = Path.Combine(dbFolder, emptyDbName);
                // 新規物件DBファイルパス
                tempBkFullPath = combineInBaseFolder(PathUtility.GetDrivePath(inputBkFullPath), prm.BukenFolder, inputDbName);

                # endregion

                // 新規物件DBをアタッチ
                List<string> errorDb;

                // inputBkFullPath and tempBkFullPath are reused. They now name the empty template
                // file in the instance data folder, and the new project's file under
                // GetDrivePath's result, BukenFolder and R110_<NewDbName>. combineInBaseFolder
                // throws if BukenFolder or the name leads out of that base. errorDb is a separate
                // list that only this attach receives.
                errorDb = new List<string>();
                // A failed attach of the new database returns status 02. Whatever ProcAttach
                // placed in errorDb is queued for deletion first. detachFlg is still false, so the
                // finally block does not detach the new database.
                if (!DBOperationUtility.ProcAttach(errorDb, this, prm.DBConnection, inputBkFullPath, tempBkFullPath, outputLogFolder))
                {
                    foreach (var tmpDbName in errorDb)
                    {
                        tmpFilePathList.Add(tmpDbName);
                    }
                    setStatus(ServiceStatusConstant.STATUS_INPUT_TABUKEN.INPUT_TABUKEN_02);
                    returnResponse();
                    return;
                }
                // The new database is attached from here on. If anything below throws or returns
                // early before the final detach, the finally block detaches prm.NewDbName with
                // false as the fourth argument.
                detachFlg = true;

                // Holds the source tables for the converter and is disposed after the writes
                // finish on the normal path. When the caller supplies OldDataSet, ds becomes that
                // same object, and that dispose applies to the caller's DataSet too.
                DataSet ds = new DataSet();

                // 変換元の物件のデータテーブルの格納
                if (prm.OldDataSet == null)
                {
                    // 移行元DBからデータを取得
                    ds.Tables.Add(new DataTable());
                    // The read path makes one ReadOldData call per name in SelectTableName, and
                    // SelectTableName was overwritten above with the fixed conversion target list.
                    // Each call uses a fresh access object on the basic database and passes the
                    // source database name, the table name and an optional ORDER BY fragment. An
                    // unnamed empty table is added to ds before the loop.
                    foreach (var curTableName in prm.SelectTableName)
                    {
                        //移行元の物件DATAを取得するストアドを実行
                        using (var dao = getDataBaseAccess(typeof(ProcedureConstant.ReadOldData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, K_RC_SERVER.Properties.Settings.Default.DB_BASIC))
                        {
                            //並び順設定
                            string orderBy = string.Empty;
                            
                            //特定のテーブルの場合はキーでorderby
                            string[] orderByTableName = CommonUtility.GetRCV9BukenConvertOrderByTable();

                            // Tables named in the order-by list are read with ORDER BY [キー]. All
                            // other tables send an empty string, so no ordering clause is added
                            // for them. The list is fetched again for every table in the loop.
                            if (orderByTableName.Contains(curTableName))
                            {
                                orderBy = " ORDER BY [キー] ";
                            }

                            //DBを変更
                            dao.SetParam("DB_NM", System.Data.SqlDbType.VarChar, prm.OldDBName);
                            dao.SetParam("TABLE_NM", System.Data.SqlDbType.VarChar, curTableName);
                            dao.SetParam("ORDERBY", System.Data.SqlDbType.VarChar, orderBy);
                            // The same ds is passed for every table, together with that table's
                            // name, so the converter gets one DataSet for all source tables.
                            dao.ExecProcedure(ds, curTableName);
                        }
                    }
                }
                else
                {
                    // 移行済DBを作っていたら以下のようにDBの代わりにリストから取得可能
                    ds = prm.OldDataSet;
                }

                // 変換元の物件のデータテーブルを変換後のデータテーブルに変換
                var convert = new K_RC_SERVER.OtherDataBase.OtherDataBaseRCV9(ds);
                // The converter is given the result of ExecReadKeisanShoTekinNm before
                // ConvertBukenMain runs, so that data is available during conversion. null is
                // passed as the third argument.
                convert.updateKeisanShoTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoTekinNm(this, prm.DBConnection, null);

                // ConvertBukenMain gates all writes below. When it returns false, nothing is
                // written into the new database, status 09 is returned, and the flags stay set so
                // the finally block detaches what was attached.
                if (convert.ConvertBukenMain()) // 物件サマリー
                {
                    // 物件DB初期化
                    var ver = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                    var verMajor = ver.FileMajorPart;
                    var verMinor = ver.FileMinorPart;
                    var verRevision = ver.FilePrivatePart;

                    // From here to the project management write, each stored procedure gets its
                    // own access object on prm.NewDbName, disposed at the end of its using block.
                    // The calls run strictly one after another. An exception from any of them
                    // skips every later write and lands in the catch block with status 01.
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteBukenDBInit).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {   
                        dao.SetParam("BUKEN_DB", System.Data.SqlDbType.NVarChar, string.Empty);
                        dao.SetParam("CREATE_MAJOR_NO", System.Data.SqlDbType.Int, verMajor);
                        dao.SetParam("CREATE_MINOR_NO", System.Data.SqlDbType.Int, verMinor);
                        dao.SetParam("CREATE_REVISION_NO", System.Data.SqlDbType.Int, verRevision);
                        // CALC_KIJUN_CD is read from the converter, so this initialization has to
                        // follow ConvertBukenMain.
                        dao.SetParam("CALC_KIJUN_CD", System.Data.SqlDbType.Char, convert.CalcKijunCd);
                        dao.ExecProcedure();
                    }

                    // A null KokusaiTekinFlg counts as false. When the flag is true,
                    // WriteBukenKijunChange receives the converted summary and option code 1, and
                    // it runs before WriteBukenGaiyo writes that same summary.
                    if (convert.KokusaiTekinFlg ?? false) // 国際勾配フラグ
                    {
                        using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteBukenKijunChange).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                        {   
                            // 物件サマリー
                            dao.SetParam("UdtBukenGaiyo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.BukenGaiyo));
                            dao.SetParam("OPTION_CD", System.Data.SqlDbType.Int, 1); //op_cd国際
                            dao.ExecProcedure();
                        }
                    }

                    // 新規物件にDB変換処理
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteBukenGaiyo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {   
                        // 物件サマリー
                        dao.SetParam("UdtBukenGaiyo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.BukenGaiyo));
                        // The summary and the KaiKijun list are sent in one call as two
                        // table-valued parameters built by List2DataTable.
                        dao.SetParam("UdtKaiKijun", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KaiKijun));
                        dao.ExecProcedure();
                    }

                    // 計算基準名称
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteCalcKijunNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        // The master tables that follow, from calculation standard names down to
                        // the anchorage table, each take exactly one converted list. They are
                        // written before any per-member standards or lists.
                        dao.SetParam("UdtCalcKijunNm", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.CalcKijunNm));
                        dao.ExecProcedure();
                    }
                    // コンクリート強度
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteConKyodo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtConKyodo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.ConKyodo));
                        dao.ExecProcedure();
                    }
                    // 型枠種別
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteKatawakuShubetsu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtKatawakuShubetsu", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KatawakuShubetsu));
                        dao.ExecProcedure();
                    }
                    // 鉄筋材種
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteTekinZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtTekinZaishu", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.TekinZaishu));
                        dao.ExecProcedure();
                    }
                    // ワイヤー材種
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteWireZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtWireZaishu", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.WireZaishu));
                        dao.ExecProcedure();
                    }
                    // 溶接材種
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteYosetsuZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtYosetsuZaishu", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.YosetsuZaishu));
                        dao.ExecProcedure();
                    }
                    // ロス率
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteLossRt).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtLossRt", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.LossRt));
                        dao.ExecProcedure();
                    }
                    // フック
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteFook).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtFook", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.Fook));
                        dao.ExecProcedure();
                    }
                    // 単位重量
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteTanijuryo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtTaniJuryo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.TaniJuryo));
                        dao.ExecProcedure();
                    }
                    // 部位名称
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteBuiNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtBuiNm", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.BuiNm));
                        dao.ExecProcedure();
                    }
                    // 躯体区分名称
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteKutaiKbnNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtKutaiKbnNm", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KutaiKbnNm));
                        dao.ExecProcedure();
                    }
                    // 外周名称
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteGaikoNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtGaikoNm", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.GaikoNm));
                        dao.ExecProcedure();
                    }
                    // 定着表
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteTeiChakuHyo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtTeiChakuHyo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.TeiChakuHyo));
                        dao.ExecProcedure();
                    }
                    // 鉄筋径別材種
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteTekinKeiBetsuZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtTekinKeiBetsuZaishu", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.TekinKeiBetsuZaishu));
                        dao.ExecProcedure();
                    }
                    //通側・即側
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteTsuSoku).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtTsusoku", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.Tsusoku));
                        dao.ExecProcedure();
                    }
                    // 基礎基準計画
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteKisoKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtKisoKijun", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KisoKijun));
                        dao.ExecProcedure();
                    }
                    // 基礎帳票独立基礎表
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteDokuritsuKisoList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtDokuritsuKisoList", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.DokuritsuKisoList));
                        // List writes send an empty UdtListDispNum table, so that table-valued
                        // parameter is supplied with zero rows. The same pattern repeats for each
                        // list write below.
                        dao.SetParam("UdtListDispNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtListDispNum>()));
                        dao.ExecProcedure();
                    }
                    // 基礎帳票連続基礎表
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteRenzokuKisoList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtRenzokuKisoList", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.RenzokuKisoList));
                        dao.SetParam("UdtListDispNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtListDispNum>()));
                        dao.ExecProcedure();
                    }
                    // 基礎伏図
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteKisoData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtKisoToriInfo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KisoToriInfo));
                        dao.SetParam("UdtKisoHiroi", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KisoHiroi));
                        // The two count parameters go as empty tables, as in each plan-drawing
                        // write that follows. Only the ToriInfo and Hiroi lists carry converted
                        // rows.
                        dao.SetParam("UdtToriInfoNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtToriInfoNum>()));
                        dao.SetParam("UdtHiroiNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtHiroiNum>()));
                        dao.ExecProcedure();
                    }
                    // 柱基準計画
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteHashiraKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtHashiraKijun", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.HashiraKijun));
                        // Column and beam standards each send their own BuiKeiTgtConf list from
                        // the converter under the same parameter name.
                        dao.SetParam("UdtBuiKeiTgtConf", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.BuiKeiTgtConfHashira));
                        dao.ExecProcedure();
                    }
                    // 柱帳票柱リスト
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteHashiraList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtHashiraList", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.HashiraList));
                        dao.SetParam("UdtListDispNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtListDispNum>()));
                        dao.ExecProcedure();
                    }
                    // 柱伏図
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteHashiraData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtHashiraToriInfo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.HashiraToriInfo));
                        dao.SetParam("UdtHashiraHiroi", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.HashiraHiroi));
                        dao.SetParam("UdtToriInfoNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtToriInfoNum>()));
                        dao.SetParam("UdtHiroiNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtHiroiNum>()));
                        dao.ExecProcedure();
                    }
                    // 梁基準計画
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteHariKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtHariKijun", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.HariKijun));
                        dao.SetParam("UdtBuiKeiTgtConf", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.BuiKeiTgtConfHari));
                        dao.ExecProcedure();
                    }
                    // 梁帳票梁リスト
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteHariList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtHariList", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.HariList));
                        dao.SetParam("UdtListDispNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtListDispNum>()));
                        dao.ExecProcedure();
                    }
                    // 梁伏図
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteHariData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {

                        // Only HariToriInfo is tested. When the caller supplies it, HariHiroi and
                        // HariSleeve are also taken from the request and replace the converted
                        // lists, even if those request values are null.
                        if (prm.HariToriInfo != null)
                        {
                            // 梁取付情報の指定がある場合
                            convert.HariToriInfo = prm.HariToriInfo;
                            convert.HariHiroi    = prm.HariHiroi;
                            convert.HariSleeve   = prm.HariSleeve;
                        }

                        // These three lists come from the converter or from the request. The three
                        // count tables are empty.
                        dao.SetParam("UdtHariToriInfo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.HariToriInfo));
                        dao.SetParam("UdtHariHiroi", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.HariHiroi));
                        dao.SetParam("UdtHariSleeve", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.HariSleeve));
                        dao.SetParam("UdtToriInfoNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtToriInfoNum>()));
                        dao.SetParam("UdtHiroiNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtHiroiNum>()));
                        dao.SetParam("UdtHariSleeveNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtHariSleeveNum>()));
                        dao.ExecProcedure();
                    }
                    // スリーブリスト
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteSleeveList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtSleeveList", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.SleeveList));
                        dao.SetParam("UdtListDispNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtListDispNum>()));
                        dao.ExecProcedure();
                    }
                    // 床基準計画
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteYukaKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtYukaKijun", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.YukaKijun));
                        // Floor standards and void standards share one call, so the void standards
                        // are stored together with the floor standards.
                        dao.SetParam("UdtVoidKijun", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.VoidKijun));
                        dao.ExecProcedure();
                    }
                    // 床帳票床リスト
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteYukaList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtYukaList", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.YukaList));
                        dao.SetParam("UdtListDispNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtListDispNum>()));
                        dao.ExecProcedure();
                    }
                    // 床伏図
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteYukaData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtYukaToriInfo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.YukaToriInfo));
                        dao.SetParam("UdtYukaHiroi", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.YukaHiroi));
                        dao.SetParam("UdtToriInfoNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtToriInfoNum>()));
                        dao.SetParam("UdtHiroiNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtHiroiNum>()));
                        dao.ExecProcedure();
                    }
                    // ボイドリスト
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteVoidList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtVoidList", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.VoidList));
                        dao.SetParam("UdtListDispNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtListDispNum>()));
                        dao.ExecProcedure();
                    }
                    // 床汎用リスト
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteYukaHanyoList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtYukaHanyoList", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.YukaHanyoList));
                        dao.SetParam("UdtListDispNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtListDispNum>()));
                        dao.ExecProcedure();
                    }
                    // 床資料データ
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteYukaShiryoDataAll).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        // INPUT_KBN comes from the first converted row. With an empty list,
                        // FirstOrDefault yields the element type's default value instead of
                        // throwing, and that default is sent.
                        dao.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, convert.YukaShiryoHiroi.Select(x => x.INPUT_KBN).FirstOrDefault());
                        dao.SetParam("UdtYukaShiryoHiroi", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.YukaShiryoHiroi));
                        dao.ExecProcedure();
                    }
                    // 算資料データ
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteSobanShiryoDataAll).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        // Follows the same rule as the floor material write: the first row's
                        // INPUT_KBN, or the element default when SobanShiryoHiroi is empty.
                        dao.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, convert.SobanShiryoHiroi.Select(x => x.INPUT_KBN).FirstOrDefault());
                        dao.SetParam("UdtSobanShiryoHiroi", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.SobanShiryoHiroi));
                        dao.ExecProcedure();
                    }
                    // 壁基準計画
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteKabeKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtKabeKijun", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KabeKijun));
                        dao.ExecProcedure();
                    }
                    // 壁帳票壁リスト
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteKabeList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtKabeList", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KabeList));
                        dao.SetParam("UdtListDispNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtListDispNum>()));
                        dao.ExecProcedure();
                    }
                    // 壁帳票地中壁リスト
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteChikakabeList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtChikakabeList", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.ChikakabeList));
                        dao.SetParam("UdtListDispNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtListDispNum>()));
                        dao.ExecProcedure();
                    }
                    // 壁帳票建具リスト
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteTateguList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtTateguList", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.TateguList));
                        dao.SetParam("UdtListDispNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtListDispNum>()));
                        dao.ExecProcedure();
                    }
                    // 壁伏図
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteKabeData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtKabeToriInfo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KabeToriInfo));
                        dao.SetParam("UdtKabeHiroi", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KabeHiroi));
                        // Wall writes carry a third converted list, KabeTategu, next to ToriInfo
                        // and Hiroi. Its count parameter is again an empty table.
                        dao.SetParam("UdtKabeTategu", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KabeTategu));
                        dao.SetParam("UdtToriInfoNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtToriInfoNum>()));
                        dao.SetParam("UdtHiroiNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtHiroiNum>()));
                        dao.SetParam("UdtKabeTateguNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtHariSleeveNum>()));
                        dao.ExecProcedure();
                    }
                    // 国内壁伏図
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteKbshikiData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtKbshikiToriInfo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KbshikiToriInfo));
                        dao.SetParam("UdtKbshikiHiroi", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KbshikiHiroi));
                        dao.SetParam("UdtToriInfoNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtToriInfoNum>()));
                        dao.SetParam("UdtHiroiNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtHiroiNum>()));
                        dao.ExecProcedure();
                    }
                    // 階段基準計画
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteKaidanKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtKaidanKijun", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KaidanKijun));
                        dao.ExecProcedure();
                    }
                    //階段帳票階段リスト
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteKaidanList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtKaidanList", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KaidanList));
                        dao.SetParam("UdtListDispNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtListDispNum>()));
                        dao.ExecProcedure();
                    }
                    //階段伏図
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteKaidanData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtKaidanToriInfo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KaidanToriInfo));
                        dao.SetParam("UdtKaidanHiroi", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KaidanHiroi));
                        dao.SetParam("UdtToriInfoNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtToriInfoNum>()));
                        dao.SetParam("UdtHiroiNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtHiroiNum>()));
                        dao.ExecProcedure();
                    }
                    // 雑基準計画
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteZatsuKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtZatsuKijun", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.ZatsuKijun));
                        dao.ExecProcedure();
                    }
                    // 雑帳票パラペットリスト
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteParapetList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtParapetList", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.ParapetList));
                        dao.SetParam("UdtListDispNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtListDispNum>()));
                        dao.ExecProcedure();
                    }
                    // パラペット伏図
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteParapetData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtParapetToriInfo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.ParapetToriInfo));
                        dao.SetParam("UdtParapetHiroi", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.ParapetHiroi));
                        dao.SetParam("UdtToriInfoNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtToriInfoNum>()));
                        dao.SetParam("UdtHiroiNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtHiroiNum>()));
                        dao.ExecProcedure();
                    }
                    // 雑伏図
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteZatsuData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtZatsuToriInfo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.ZatsuToriInfo));
                        dao.SetParam("UdtZatsuHiroi", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.ZatsuHiroi));
                        dao.SetParam("UdtToriInfoNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtToriInfoNum>()));
                        dao.SetParam("UdtHiroiNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtHiroiNum>()));
                        dao.ExecProcedure();
                    }
                    // 梁上増打作成基準値
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteHariUeMashiuchiSakuseiKijunchi).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtHariUeMashiuchiSakuseiKijunchi", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.HariUeMashiuchiSakuseiKijunchi));
                        dao.ExecProcedure();
                    }
                    // 伏図取込条件
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteFusezuTorikomiJoken).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtFusezuTorikomiJoken", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.FusezuTorikomiJoken));
                        dao.ExecProcedure();
                    }
                    // 増打基準
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteMashiUchiKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        // The four Mashiuchi standard lists for column, beam, floor and wall go in
                        // a single call as four tables.
                        dao.SetParam("UdtHashiraMashiuchiKijun", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.HashiraMashiuchiKijun));
                        dao.SetParam("UdtHariMashiuchiKijun", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.HariMashiuchiKijun));
                        dao.SetParam("UdtYukaMashiuchiKijun", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.YukaMashiuchiKijun));
                        dao.SetParam("UdtKabeMashiuchiKijun", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KabeMashiuchiKijun));
                        dao.ExecProcedure();
                    }

                    // 計算条件テーブル登録処理
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteKeisanJoken).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        // The calculation condition list is written after all member data,
                        // followed by the KeisanShoTekinNm lists and the print settings.
                        dao.SetParam("UdtKeisanJoken", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KeisanJoken));
                        dao.ExecProcedure();
                    }
                    //計算書摘要名称
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteKeisanshoTekinNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        // Both lists come from the converter, which received the basic database's
                        // KeisanShoTekinNm data before conversion.
                        dao.SetParam("UdtKeisanShoTekinNm", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KeisanShoTekinNm));
                        dao.SetParam("UdtKeisanShoZatsuTekinNm", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KeisanShoZatsuTekinNm));
                        dao.ExecProcedure();
                    }
                    //印刷条件テーブル
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WritePrintConf).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtPrintConf", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.PrintConf));
                        dao.ExecProcedure();
                    }

                    // Earthwork list rows are written one at a time. For each row, the matching
                    // Hiroi and HiroiKamoku lists are looked up by DOKOJI_KEY, and a key missing
                    // from a dictionary gives an empty list. With rows keyed 1 and 2 and
                    // DokojiHiroiDic holding only key 1, row 2 is written with an empty
                    // UdtDokojiHiroi table.
                    foreach (var convertedDokojiIchiran in convert.DokojiIchiran) {

                        // A one-row list, because the procedure takes the list row as a
                        // table-valued parameter and handles one row per call.
                        List<UdtDokojiIchiran> dokojiIchiranList = new List<UdtDokojiIchiran>();

                        dokojiIchiranList.Add(convertedDokojiIchiran);


                        var dokojiHiroiList = new List<UdtDokojiHiroi>();
                        if (convert.DokojiHiroiDic.ContainsKey(convertedDokojiIchiran.DOKOJI_KEY.Value)) {
                            dokojiHiroiList = convert.DokojiHiroiDic[convertedDokojiIchiran.DOKOJI_KEY.Value];
                        }
                        var dokojiHiroiKamokuList = new List<UdtDokojiHiroiKamoku>();
                        if (convert.DokojiHiroiKamokuDic.ContainsKey(convertedDokojiIchiran.DOKOJI_KEY.Value)) {
                            dokojiHiroiKamokuList = convert.DokojiHiroiKamokuDic[convertedDokojiIchiran.DOKOJI_KEY.Value];
                        }

                        // 土工事一覧データ(拾い)
                        using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteDokojiIchiranHiroi).Name, prm.DBConnection.InstanceName,
                                    prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                        {
                            dao.SetParam("UdtDokojiIchiran", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(dokojiIchiranList));
                            dao.SetParam("UdtDokojiHiroi", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(dokojiHiroiList));

                            // The list is replaced by the rows the procedure returns. The
                            // HiroiKamoku write therefore receives the row as returned by
                            // WriteDokojiIchiranHiroi, not the converted row.
                            dokojiIchiranList = new List<UdtDokojiIchiran>(dao.ExecProcedure<UdtDokojiIchiran>());
                        }

                        // For a row with no HiroiKamoku entries, the second procedure is skipped
                        // entirely.
                        if (dokojiHiroiKamokuList.Count() > 0) {
                            using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteDokojiHiroiKamoku).Name, prm.DBConnection.InstanceName,
                                        prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                            {
                                dao.SetParam("UdtDokojiIchiran", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(dokojiIchiranList));
                                dao.SetParam("UdtDokojiHiroiKamoku", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(dokojiHiroiKamokuList));
                                dao.ExecProcedure();
                            }
                        }
                    }
                    // 土工事科目
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteDokojiKamoku).Name, prm.DBConnection.InstanceName,
                                      prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        // Earthwork subjects, options and the two Jigyo lists are written once for
                        // the whole project, after the per-row loop.
                        dao.SetParam("UdtDokojiKamoku", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.DokojiKamoku));
                        dao.ExecProcedure();
                    }
                    // 土工事オプション
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteDokojiOption).Name, prm.DBConnection.InstanceName,
                                    prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        // Options, JigyoBuiSlab and JigyoKijun share one call as three tables.
                        dao.SetParam("UdtDokojiOption", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.DokojiOption));
                        dao.SetParam("UdtJigyoBuiSlab", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.JigyoBuiSlab));
                        dao.SetParam("UdtJigyoKijun", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.JigyoKijun));
                        dao.ExecProcedure();
                    }
                    // 杭拾い
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteKuiHiroi).Name, prm.DBConnection.InstanceName,
                                    prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        // The pile Hiroi data and the pile list are written separately, each with
                        // only its converted rows and no count table.
                        dao.SetParam("UdtKuiHiroi", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KuiHiroi));
                        dao.ExecProcedure();
                    }
                    // 杭一覧
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteKuiList).Name, prm.DBConnection.InstanceName,
                                     prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtKuiList", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.KuiList));
                        dao.ExecProcedure();
                    }
                    //雑資料一覧
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteZatsuShiryoList).Name, prm.DBConnection.InstanceName,
                                     prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        dao.SetParam("UdtZatsuShiryoList", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.ZatsuShiryoList));
                        dao.SetParam("UdtListDispNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtListDispNum>()));
                        dao.ExecProcedure();
                    }

                    //雑資料伏図
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteZatsuShiryoData).Name, prm.DBConnection.InstanceName,
                                     prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewDbName))
                    {
                        // The last write into the new database. Only the ZatsuShiryo lists carry
                        // rows; both count tables are empty.
                        dao.SetParam("UdtZatsuShiryoToriInfo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.ZatsuShiryoToriInfo));
                        dao.SetParam("UdtZatsuShiryoHiroi", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(convert.ZatsuShiryoHiroi));
                        dao.SetParam("UdtToriInfoNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtToriInfoNum>()));
                        dao.SetParam("UdtHiroiNum", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtHiroiNum>()));
                        dao.ExecProcedure();
                    }


                    // 物件管理テーブル登録処理
                    using (var dao = getDataBaseAccess(typeof(ProcedureConstant.WriteBukenKanri).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, K_RC_SERVER.Properties.Settings.Default.DB_BASIC))
                    { 
                        // 物件情報
                        dao.SetParam("UdtBukenKanri",
                            SqlDbType.Structured,
                            SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(bukenKanriList));
                        // The management row goes to the basic database only after every write
                        // into the new database has returned. If an earlier step fails or returns,
                        // no entry is registered under the new name.
                        dao.ExecProcedure();
                    }

                    // Cleared before the detach so the finally block does not also run its detach
                    // with false. If ProcDetach fails, status 05 is returned; when an archive was
                    // used, deleteBukenTableFlg is still set and triggers the detach with true in
                    // the finally block.
                    detachFlg = false; // デタッチ済

                    // The success-path detach passes true as the fourth argument, the same value
                    // the finally block uses under deleteBukenTableFlg.
                    if (!DBOperationUtility.ProcDetach(this, prm.DBConnection, prm.NewDbName, true, outputLogFolder, false))
                    {
                        setStatus(ServiceStatusConstant.STATUS_INPUT_TABUKEN.INPUT_TABUKEN_05);
                        returnResponse();
                        return;
                    }
                    // Cleared only after a successful detach, so on this path the finally block
                    // detaches nothing and only deletes temporary files.
                    deleteBukenTableFlg = false;
                }

                else
                {
                    // Status 09 means ConvertBukenMain returned false. Both flags remain as set
                    // above, so the finally block detaches what was attached, and ds is not
                    // disposed on this path.
                    setStatus(ServiceStatusConstant.STATUS_INPUT_TABUKEN.INPUT_TABUKEN_09);
                    returnResponse();
                    return;
                }

                //物件DATA格納用DataSetのDispose
                ds.Dispose();

                // This choice is made only after the conversion above was stored; a failed
                // summary conversion has answered 09.
                if (convert.ShiryoFlg)
                {
                    // Status 10 is reported instead of 00 when the converter set ShiryoFlg. Both
                    // codes are only reached after every write and the detach have completed.
                    setStatus(ServiceStatusConstant.STATUS_INPUT_TABUKEN.INPUT_TABUKEN_10);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_INPUT_TABUKEN.INPUT_TABUKEN_00);
                }

            }
            catch
            {
                // Any exception in the try block becomes status 01. That includes
                // ArgumentException from combineInBaseFolder, a failed extraction and a failed
                // procedure call. The response is then sent by the call after the finally block.
                setStatus(ServiceStatusConstant.STATUS_INPUT_TABUKEN.INPUT_TABUKEN_01);
            }
            finally
            {
                // Runs for an archive import that did not reach the successful detach. It passes
                // prm.NewDbName and true, like the success-path detach.
                if (deleteBukenTableFlg)
                {
                    // 登録が完全に失敗していれば、以下を実行する
                    DBOperationUtility.ProcDetach(this, prm.DBConnection, prm.NewDbName, true, outputLogFolder, false);
                }
                // Runs when the new database was attached but the success-path detach was never
                // reached, for example after status 09 or after an exception during the writes.
                if (detachFlg)
                {
                    DBOperationUtility.ProcDetach(this, prm.DBConnection, prm.NewDbName, false, outputLogFolder, false);
                }

                //一時ファイル削除    
                foreach (string file in tmpFilePathList)
                {
                    // Each deletion has its own try block, so one locked or missing file does not
                    // stop the rest. Errors are ignored and do not change the status already set.
                    try
                    {
                        System.IO.File.Delete(file);
                    }
                    catch
                    {
                        //何もしない
                    }
                }

                //一時フォルダ削除
                foreach (string folder in tmpFolderPathList)
                {
                    try
                    {
                        // The recursive delete removes the extracted archive tree in one call. Its
                        // failures are ignored in the same way as file deletions.
                        System.IO.Directory.Delete(folder,true);
                    }
                    catch
                    {
                        //何もしない
                    }
                }
            }
            // Reached after a normal finish or after the catch block. Each early return inside the
            // try block has already called returnResponse and leaves the method before this line.
            returnResponse();
        }

        /// <summary>
        /// 基準フォルダ配下に収まるパスを結合する
        /// </summary>
        private static string combineInBaseFolder(string baseFolder, params string[] parts)
        {
            // The base folder is put in front of the parts; a null base becomes an empty string,
            // so the result is then relative to the current directory. Path.Combine restarts at
            // any rooted part, so a part such as C:\x discards the base and is rejected by the
            // check below.
            string combined = Path.Combine(new[] { baseFolder ?? string.Empty }.Concat(parts).ToArray());
            // basePath is the normalized base with exactly one trailing separator. For base
            // D:\work\x it is D:\work\x\, so a sibling such as D:\work\xy fails the prefix test.
            // An empty or null base resolves to the current directory.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath resolves . and .. segments. D:\work\x with part ..\y becomes D:\work\y,
            // which lacks the D:\work\x\ prefix and throws.
            string fullPath = Path.GetFullPath(combined);
            // The prefix test ignores case, so D:\Work\X\a passes for base D:\work\x.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                // The exception is not caught here. In InputRCV9Buken it reaches the catch block
                // and becomes status 01.
                throw new ArgumentException("Path is outside of the base folder.");
            }
            // The path is returned as combined, not as the normalized full path used for the
            // check. For D:\work\x and R90_ABC the result is D:\work\x\R90_ABC.
            return combined;
        }

        #endregion
        # endregion
    }
}
