/*
 * Packages project data held in server folders and databases into archives and returns their
 * bytes, and unpacks an uploaded archive into a project's CAD folder. Each public method resolves
 * its working folders through PathUtility, builds files under a temp folder, records OK or NG with
 * setStatus, and ends with returnResponse. Failures inside each method's try block are reported as
 * NG rather than thrown, and temp files are removed in finally blocks or after the last step.
 * Paths that come from the request are checked with isPathInFolder before use. The CSV export runs
 * RunBcpOutPutCommand, then exportOneTableToCsv with buildCsvField for each table, then
 * exportSequenceInf, then zips and encrypts the result, while downloadk10rFile hands a large
 * archive to the client in slices over several calls.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using Microsoft.VisualBasic;
using K_RC_SERVER.Base;

namespace K_RC_SERVER
{
    /// <summary>
    /// KRc全体で使用するファンクションを提供する
    /// </summary>
    public partial class Z010_GyomuCommon : KRcServiceBase, IZ010_GyomuCommon
    {
        /// <summary>
        /// 基準階姿図データのダウンロードファンクション
        /// </summary>
        /// <param name="ws">基準階姿図情報 物件名</param>
        /// <returns>基準階姿図データ</returns>
        public byte[] downloadFusezuKaiKijun(WsBukenOperationInfSplit ws)
        {
            //　テンポラリフォルダパスの取得
            var tempPath = PathUtility.GetTempFolder(ws.DBConnection.InstanceName);

            //　基準階姿図情報フォルダの作成
            var folderName = Path.Combine(tempPath, DateTime.Now.ToString("yyyyMMddHHmmss"));

            // Starting empty makes the finally block's File.Exists check false when the method
            // fails before the archive path is set, so nothing is deleted by mistake.
            var outFile = "";
            // Holds the archive bytes on success and null after any failure; this is the value
            // passed to returnResponse.
            byte[] result;

            //　物件フォルダの取得
            var cadFolder = PathUtility.GetCadFolder(ws.DBConnection.InstanceName, false);
            // The project folder is the instance CAD folder joined with ws.BukenNM; only 階情報.xml
            // is taken from it.
            var bukenFolderPath = Path.Combine(cadFolder, ws.BukenNM);

            try
            {
                //　基準階姿図情報フォルダの生成
                Directory.CreateDirectory(folderName);

                // 階情報のコピー
                File.Copy(Path.Combine(bukenFolderPath, "階情報.xml"), Path.Combine(folderName, "階情報.xml"));

                //　圧縮ファイルの作成
                outFile = folderName + ".tmp";
                // The archive is folderName + ".tmp", a sibling of the work folder rather than a
                // file inside it, so listing the folder does not pick up the archive being
                // written, and the finally block has to delete it separately.
                using (var archive = ZipFile.Open(outFile, ZipArchiveMode.Create))
                {
                    //　フォルダ直下のファイルを取得
                    DirectoryInfo di = new DirectoryInfo(Path.Combine(folderName));
                    // Only files directly under the folder are added, under their bare names; at
                    // this point that is the single copied 階情報.xml.
                    foreach (FileInfo fi in di.GetFiles())
                    {
                        // ファイルを圧縮
                        archive.CreateEntryFromFile(fi.FullName, fi.Name, CompressionLevel.Optimal);
                    }
                }

                //　基準階姿図情報をReturn
                using (var fs = new FileStream(outFile, FileMode.Open, FileAccess.Read))
                using (var br = new BinaryReader(fs))
                {
                    // The whole archive is read in one call; the int cast limits this to files
                    // under 2 GB.
                    result = br.ReadBytes((int)fs.Length);
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }

            }
            catch
            {
                // Reached when 階情報.xml is missing, when a second call in the same second finds the
                // copied file already there (File.Copy does not overwrite), or when zipping fails.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                result = null;
            }
            finally
            {
                //　基準階姿図情報フォルダを削除
                if (Directory.Exists(folderName))
                {
                    // The recursive delete removes the copied XML together with the folder.
                    Directory.Delete(folderName, true);
                }

                //　圧縮ファイルの削除
                if (File.Exists(outFile))
                {
                    File.Delete(outFile);
                }
            }
            return returnResponse(result);
        }

        /// <summary>
        /// WEB→CAD方向の納まり図フォルダの上書き
        /// </summary>
        /// <param name="ws">納まり図情報</param>
        public void FusezuCADFolderSave(WsFusezuExistCheck ws)
        {
            // The uploaded archive is expected at the temp folder joined with ws.BukenNM, with no
            // extension added.
            var tempPath = PathUtility.GetTempFolder(ws.DBConnection.InstanceName);     
            var zipFilePath = Path.Combine(tempPath,ws.BukenNM);

            // The extraction target is built from ws.cadFolderPath taken from the request, which
            // is why the next check compares it with the instance CAD folder before anything is
            // deleted.
            var extractPath = Path.Combine(ws.cadFolderPath, ws.BukenNM);
            // isPathInFolder resolves ".." segments, so a BukenNM that climbs out of either root
            // fails here and no file is touched.
            if (!isPathInFolder(PathUtility.GetCadFolder(ws.DBConnection.InstanceName, false), extractPath) || !isPathInFolder(tempPath, zipFilePath))
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                // returnResponse is still called before the early return so the NG status reaches
                // the caller.
                returnResponse();
                return;
            }

            try
            {
                // The old project folder is removed first because ZipFile.ExtractToDirectory
                // throws when a file it would write already exists; the save therefore replaces
                // the folder rather than merging into it.
                if (Directory.Exists(extractPath))
                {
                    Directory.Delete(extractPath,true);
                }

                ZipFile.ExtractToDirectory(zipFilePath, extractPath);
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            finally
            {
                // The uploaded archive is deleted whether extraction succeeded or not, so any
                // retry needs a fresh upload.
                File.Delete(zipFilePath);
            }
            returnResponse();
        }       

        /// <summary>
        /// 物件圧縮ファイルのダウンロード
        /// </summary>
        /// <param name="prm">
        /// 
        /// ・以下項目を物件作成サーバーから取得して設定する
        /// 
        /// prm.FunctionFlg      : 最後の分割データを返した場合、True を返す
        /// prm.BukenFolderpath  : 圧縮ファイルのパス
        /// prm.CompressionFile  : 圧縮ファイルのデータ
        /// 
        /// ・以下項目は変更しない
        /// 
        /// prm.BukenNM       : 物件フォルダ名
        /// 
        /// </param>
        public WsBukenOperationInfSplit  downloadk10rFile(WsBukenOperationInfSplit prm)
        {
            // Unlike the other methods, folders here come from the configured
            // K_RC_CLOUD_INSTANCE_NAME setting, not from prm.DBConnection.
            var bukentempPath = PathUtility.GetTempFolder(Properties.Settings.Default.K_RC_CLOUD_INSTANCE_NAME);
            if (string.IsNullOrEmpty(bukentempPath))
            {
                //　入力エラー
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                return returnResponse(prm);
            }
            var cadFolder = PathUtility.GetCadFolder(Properties.Settings.Default.K_RC_CLOUD_INSTANCE_NAME, false);
            if (string.IsNullOrEmpty(cadFolder))
            {
                //　入力エラー
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                return returnResponse(prm);
            }

            // On follow-up calls (SplitCount not 0) the archive path comes back from the client,
            // so it must lie inside the temp folder before it is opened and perhaps deleted.
            if (prm.SplitCount != 0 && !isPathInFolder(bukentempPath, prm.BukenFolderpath))
            {
                //　入力エラー
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                return returnResponse(prm);
            }

            string outFile = "";
            // Chunk size in bytes for each slice returned to the client.
            long ashukuDataMaxByte = Properties.Settings.Default.ASHUKU_DATA_MAX_BYTE;

            try
            {
                // 圧縮処理
                if(prm.SplitCount == 0){

                    // 圧縮ファイルの作成
                    outFile = Path.Combine(bukentempPath, DateTime.Now.ToString("yyyyMMddhhmmssfff"));
                    string tempOutFile = outFile + ".tmp";

                    // パスの指定を一時圧縮ファイルのパスを指定
                    prm.BukenFolderpath = tempOutFile;

                    var bukenDirPath = Path.Combine(cadFolder, prm.BukenNM);
                    // Same containment check as the one above, here stopping a BukenNM that climbs
                    // out of the CAD folder.
                    if (!isPathInFolder(cadFolder, bukenDirPath))
                    {
                        //　入力エラー
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(prm);
                    }
                    // CreateFromDirectory throws if tempOutFile already exists, and the outer
                    // catch turns that into NG.
                    ZipFile.CreateFromDirectory(bukenDirPath, tempOutFile);
                }

                // 本処理
                using (FileStream fs = new FileStream(prm.BukenFolderpath, FileMode.Open, FileAccess.ReadWrite))
                using (BinaryReader br = new BinaryReader(fs))
                {
                     // Bytes置き換え
                    if ((int)fs.Length > ashukuDataMaxByte)
                    {
                        // データが２回目以降で分割処理を行う場合は、読込位置を変える。
                        if (prm.SplitCount != 0)
                        {
                            // 対象のファイルを特定
                            br.BaseStream.Seek((ashukuDataMaxByte * prm.SplitCount).Value, SeekOrigin.Begin); 

                        }

                        // Each slice starts at ashukuDataMaxByte × SplitCount; ReadBytes returns
                        // fewer bytes than requested when the slice reaches the end of the file,
                        // so the last slice is shorter.
                        prm.CompressionFile = br.ReadBytes((int)ashukuDataMaxByte);

                        // ファイルのサイズ
                        long br1 = ashukuDataMaxByte;
                        long br2 = (int)fs.Length;
                        long br3 = ashukuDataMaxByte;
                        // br4 is the offset where this slice began. With a chunk size of 1000 and
                        // a 2500-byte archive: SplitCount 0 reads bytes 0–999 (1000 > 2500 is
                        // false), 1 reads 1000–1999 (1000 > 1500 is false), and 2 reads the last
                        // 500 (1000 > 500 is true, so FunctionFlg is set).
                        var br4 = prm.SplitCount * br3;

                        // 残りのBytesのサイズが分割するBytesのサイズより小さいとき、分割処理終了
                        if (br1 > br2 - br4) 
                        {
                            // With the same chunk size, a 2000-byte archive is not flagged after
                            // its second slice because 1000 > 1000 is false, so a third call reads
                            // zero bytes and sets the flag then.
                            prm.FunctionFlg = true;
                        }
                    }
                    else
                    {
                        // An archive no larger than one chunk is returned whole by the first call
                        // and marked finished at once.
                        prm.CompressionFile = br.ReadBytes((int)fs.Length);
                        prm.FunctionFlg = true;
                    }
                }

                // The archive stays in the temp folder between calls and is deleted only once the
                // final slice has been read or an error occurs.
                if(prm.FunctionFlg == true)
                {
                    //　圧縮ファイルを削除
                    File.Delete(prm.BukenFolderpath);
                }

                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch
            {
                // On failure the archive is removed so no later slice can be read from it; on the
                // first call this also clears a partly written archive.
                if (!string.IsNullOrEmpty(prm.BukenFolderpath) && File.Exists(prm.BukenFolderpath))
                {
                    //　圧縮ファイルを削除
                    File.Delete(prm.BukenFolderpath);
                }
                //　入力エラー
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return returnResponse(prm);
        }

        /// <summary>
        /// 帳票DB・証明DB圧縮ファンクション
        /// </summary>
        /// <param name="prm">
        /// 
        /// ・以下項目を物件作成サーバから取得してセットする
        /// 
        /// prm.ReadAllBytes : 出力内容
        ///
        /// ・以下項目は変更しない
        /// 
        ///    項目                   |    型   | 対応する列名 |  判定 | 備考
        ///prm.FunctionFlg          : BOOL     : FunctionFlg  : 任意  : True:XMLデータも含める False:XMLデータを含めない
        ///prm.TargetBukenList      : UdtBukenKanri
        ///prm.DBConnection.InstanceName    : VARCHAR  : instanceName : 必須  : インスタンス名を保持
        ///prm.DBConnection.UserName        : VARCHAR  : userName     : 必須  : ユーザ名を保持
        ///prm.DBConnection.Password        : VARCHAR  : password     : 必須  : パスワードを保持
        ///
        ///物件管理.BUKEN_NMを取得し下記の処理にて物件作成を行う
        ///
        /// </param>
        public WsBukenOperation CompressionBukenDBForRCSS(WsBukenOperation prm)
        {
            // 参照モードのサーバであるか判定
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // A reference-mode server reports OK and returns prm without building an archive.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(prm);
            }

            // 対象物件の取得
            UdtBukenKanri bukenInf = prm.TargetBukenList.First();

            // 物件DBサーバ上のDB格納場所取得
            var dbPath = PathUtility.GetDbFolder(prm.DBConnection.InstanceName);

            // 一時待機場所2のパス取得
            var rpDBPath = Path.Combine(dbPath, "R100_" + Properties.Settings.Default.DB_EMPTY);

            // RPDB作成用Tempファイルの格納場所作成
            var temTempPath = PathUtility.GetTempFolder(prm.DBConnection.InstanceName);
            // A folder named by the current second under the temp folder holds the copied
            // database, the XML and the archive; the finally block deletes it as a whole.
            var folderName = Path.Combine(temTempPath, DateTime.Now.ToString("yyyyMMddHHmmss"));
            if (!Directory.Exists(folderName))
            {
                Directory.CreateDirectory(folderName);
            }

            // アタッチ先
            var dbOutputPath = Path.Combine(folderName, "R100_" + Properties.Settings.Default.DB_EMPTY);
            // The instance drive path is joined in front of the work path; the result is the path
            // used both by the file copies and by ProcAttach.
            dbOutputPath = Path.Combine(PathUtility.GetDrivePath(prm.DBConnection.InstanceName), dbOutputPath);
            try
            {
                //　転送先にある同名のものが残っていたら削除
                if (File.Exists(dbOutputPath))
                {
                    File.Delete(dbOutputPath);
                }

                // 転送元のデータファイルを、転送先にコピー
                File.Copy(rpDBPath + ".mdf", dbOutputPath + ".mdf", true);
                // Both files are copied with overwrite so a leftover pair at the target does not
                // stop the copy.
                File.Copy(rpDBPath + ".ldf", dbOutputPath + ".ldf", true);

                // DBをアタッチする
                if (DBOperationUtility.ProcAttach(this, prm.DBConnection, dbOutputPath))
                {

                    // The procedure named by WriteConvertRCSS is run through getDataBaseAccess
                    // with the project name; if it throws, the database is detached first and the
                    // exception then goes to the outer catch, which reports NG.
                    try
                    {
                        using (var dba = getDataBaseAccess(typeof(ProcedureConstant.WriteConvertRCSS).Name,
                                           prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                                           prm.DBConnection.Password, bukenInf.BUKEN_NM))
                        {
                            // 登録
                            dba.ExecProcedure();
                        }
                    }
                    catch (Exception ex)
                    {
                        // デタッチ(バキューム含む)
                        DBOperationUtility.ProcDetach(this, prm.DBConnection, Properties.Settings.Default.DB_EMPTY, false, null, true);
                        throw ex;
                    }

                    // 圧縮ファイルの作成先指定
                    var outputfolder = Path.Combine(folderName, "R100_" + bukenInf.BUKEN_NM + ".tmp");

                    // デタッチ(バキューム含む)
                    if (DBOperationUtility.ProcDetach(this, prm.DBConnection, Properties.Settings.Default.DB_EMPTY, false, null, true))
                    {
                        // The archive is built only after a successful detach, because SQL Server
                        // keeps attached .mdf and .ldf files locked and they cannot be read until
                        // released.
                        if (File.Exists(outputfolder))
                        {
                            File.Delete(outputfolder);
                        }

                        // 圧縮ファイルの作成
                        using (var archive = ZipFile.Open(outputfolder, ZipArchiveMode.Create, Encoding.GetEncoding("Shift_JIS")))
                        {
                            // Entry names are encoded in Shift_JIS, as set when the archive is
                            // opened, and the copied template files are stored under
                            // R100_<BUKEN_NM> names instead of the template name.
                            archive.CreateEntryFromFile(dbOutputPath + ".mdf", "R100_" + bukenInf.BUKEN_NM + ".mdf", CompressionLevel.Optimal);
                            archive.CreateEntryFromFile(dbOutputPath + ".ldf", "R100_" + bukenInf.BUKEN_NM + ".ldf", CompressionLevel.Optimal);

                            // With FunctionFlag true, bukenInf is serialized to XML and added;
                            // that entry is named after DB_EMPTY, not after the project as the two
                            // database entries are.
                            if (prm.FunctionFlag == true)
                            {
                                string outXML = Path.Combine(folderName, "R100_" + bukenInf.BUKEN_NM + ".xml");
                                // データファイルのxmlを作成する
                                using (var stWriter = new StreamWriter(outXML))
                                {
                                    var x = new XmlSerializer(typeof(UdtBukenKanri));
                                    x.Serialize(stWriter, bukenInf);
                                }

                                //　作成したxmlを圧縮ファイルに追加
                                archive.CreateEntryFromFile(outXML, "R100_" + Properties.Settings.Default.DB_EMPTY + ".xml", CompressionLevel.Optimal);
                            }
                        }

                        //　圧縮ファイルを読み込む
                        // ファイルを開いてバイナリデータを読み込む
                        using (FileStream fs = new FileStream(outputfolder, FileMode.Open, FileAccess.Read))
                        {
                            // The closed archive is read into a buffer sized to its full length.
                            prm.ReadAllBytes = new byte[fs.Length];
                            fs.Read(prm.ReadAllBytes, 0, prm.ReadAllBytes.Length);

                        }

                        // 圧縮の処理終了後、ファイルを削除を行う。
                        foreach (var item in Directory.GetFiles(folderName, "R100_" + bukenInf.BUKEN_NM + ".*"))
                        {
                            // Removes the R100_<BUKEN_NM>.* archive and XML from the work folder;
                            // the finally block then deletes the folder and the copied database
                            // with it.
                            var fileinfo = new FileInfo(item);
                            fileinfo.Delete();
                        }

                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                        return returnResponse(prm);
                    }
                }
            }
            catch (Exception)
            {
                //　入力エラー
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                return returnResponse(prm);
            }
            finally
            {
                // ファイル・フォルダの削除
                if (Directory.Exists(folderName))
                {
                    // The work folder is removed on every exit, including the early returns inside
                    // the try.
                    Directory.Delete(folderName, true);
                }
            }     
            //　入力エラー
            setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);

            // Reached only when ProcAttach or ProcDetach returns false; no exception was raised,
            // so NG is set here.
            return returnResponse(prm);
        }

        #region -- BCP変更対応 --
        /// <summary>
        /// 物件DBの各テーブルをCSV出力し、暗号化した圧縮ファイルを返す
        /// </summary>
        public WsBukenOperation RunBcpOutPutCommand(WsBukenOperation prm)
        {
            // メソッド共通変数初期化
            string tempPath = null;
            // tempPath and bukenInf are declared outside the try because the finally block builds
            // its cleanup paths from them.
            UdtBukenKanri bukenInf = null;
            // Set only after every step succeeds; the finally block deletes the .r20exp file and
            // the log folder only in that case, so after a failure an already written .r20exp
            // stays in the temp folder.
            bool outOk = false;
            // The start time is taken once and used in the finally block to name the log folder:
            // yyyyMMddHHmmss, then the project name, then _LOG.
            DateTime logTempPath = DateTime.Now;

            try
            {
                // 一時保存先の取得
                tempPath = PathUtility.GetTempFolder(prm.DBConnection.InstanceName);

                // 対象物件の取得
                bukenInf = prm.TargetBukenList.First();

                // Read対象テーブルリストの取得
                IEnumerable<UdtStringInf> table_names = new List<UdtStringInf>();
                // The table list comes from the procedure named by ReadTableNames; each returned
                // MOJI value is one table name and becomes one CSV file.
                using (var dba = getDataBaseAccess(typeof(ProcedureConstant.ReadTableNames).Name,
                    prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, bukenInf.BUKEN_NM))
                {
                    table_names = dba.ExecProcedure<UdtStringInf>();
                    // A non-normal return value ends the method with NG before any folder is
                    // created.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(prm);
                    }
                }

                if (string.IsNullOrWhiteSpace(tempPath))
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return returnResponse(prm);
                }

                // 物件フォルダ・ログ格納先取得
                string bukenName = bukenInf.BUKEN_NM;
                // All exports go into tempPath\<BUKEN_NM>, which is deleted and created again so
                // files from an earlier run are not zipped a second time.
                string tempSavePath = Path.Combine(tempPath, bukenName);

                // 物件フォルダ削除
                if (Directory.Exists(tempSavePath))
                {
                    Directory.Delete(tempSavePath, true);
                }
                // 物件フォルダ作成
                DirectoryInfo tmpOutPath = Directory.CreateDirectory(tempSavePath);

                // ④RcDatai.BUKEN_NMからDBへ接続
                // ⑤テーブルごとにSELECT をかけて、CSVファイルに出力
                string instancename = prm.DBConnection.InstanceName;
                // The CSV export connects directly to the R110_<BUKEN_NM> database through
                // CONNECTION_STRING, whose format placeholders take instance, database, user and
                // password in that order.
                string dbName = "R110_" + bukenInf.BUKEN_NM;
                string userName = prm.DBConnection.UserName;
                string passwd = prm.DBConnection.Password;

                string strCon = string.Format(Properties.Settings.Default.CONNECTION_STRING,
               instancename, dbName, userName, passwd);

                // SqlServer に接続
                using (SqlConnection conn = new SqlConnection(strCon))
                {
                    // One open connection is shared by all the table exports in the loop.
                    conn.Open();

                    // 物件DB内にある各テーブルをCSVファイル出力する
                    foreach (UdtStringInf tbl in table_names)
                    {
                        // Each table is written to <table>.csv; an error on any table goes to the
                        // outer catch, and the whole export reports NG.
                        string csvFilePath = Path.Combine(tmpOutPath.FullName, tbl.MOJI + ".csv");
                        exportOneTableToCsv(conn, tbl.MOJI, csvFilePath);
                    }
                }

                // ⑥<物件名>フォルダ直下に物件管理.xmlをExport
                string xmlPath = Path.Combine(tempPath, bukenInf.BUKEN_NM, "物件管理.xml");
                // 必要なデータをnull代入　汎用化された物件一覧表示で取得した値を使用しないため
                using (var stWriter = new StreamWriter(xmlPath))
                {
                    // ファンクション実行フラグがfalseのとき、汎用化された物件一覧表示画面から呼ばれたファンクションなので、
                    // 以下のデータをnullにして物件管理.xmlを出力する
                    if (prm.FunctionFlag == false)
                    {
                        // When FunctionFlag is false these three fields are set to null before
                        // serializing, so they are not written to 物件管理.xml.
                        bukenInf.BUKEN_KANRI_NO = null;
                        bukenInf.BIKO = null;
                        bukenInf.BUKEN_COLOR = null;
                    }

                    var x = new XmlSerializer(typeof(UdtBukenKanri));
                    x.Serialize(stWriter, bukenInf);
                }

                // 物件概要入力ファイルをExport
                if (!outputBukenGaiyo(tempPath, prm, bukenInf))
                {
                    // A false result from outputBukenGaiyo ends the method with NG; the finally
                    // block still removes the project folder and the zip.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return returnResponse(prm);
                }

                // シーケンス情報を取得して物件ごとにCSV出力
                if (!exportSequenceInf(prm, bukenInf.BUKEN_NM, tempPath))
                {
                    // The sequence CSV is written into the same project folder, so this step must
                    // come after the folder is created and before it is zipped.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return returnResponse(prm);
                }

                // ⑦<物件名>フォルダをZIPファイル化
                var zipFileInf = new FileInfo(Path.Combine(tempPath, bukenInf.BUKEN_NM + ".zip"));
                // The zip is placed beside the project folder, not inside it, so it is not
                // included in itself; CreateFromDirectory throws if a zip with that name already
                // exists.
                System.IO.Compression.ZipFile.CreateFromDirectory(Path.Combine(tempPath, bukenInf.BUKEN_NM), zipFileInf.FullName);

                // ⑧ZIPファイルを暗号化して、拡張子(*.r20exp)付きで作成
                byte[] result = FileUtility.EncryptFile(zipFileInf, (int)Properties.Settings.Default.ASHUKU_DATA_MAX_BYTE);

                // The encrypted bytes from FileUtility.EncryptFile, which receives the zip and
                // ASHUKU_DATA_MAX_BYTE cast to int, are saved as <BUKEN_NM>.r20exp and then read
                // back into ReadAllBytes.
                var zipBaggageFile = Path.Combine(tempPath, bukenInf.BUKEN_NM +
                    ".r20exp");

                File.WriteAllBytes(zipBaggageFile, result);

                // Returnに暗号化したZIPファイルをセット
                using (FileStream fs = new FileStream(zipBaggageFile, FileMode.Open, FileAccess.Read))
                {
                    prm.ReadAllBytes = new byte[fs.Length];
                    fs.Read(prm.ReadAllBytes, 0, prm.ReadAllBytes.Length);

                }

                // R110_<物件名>.* のファイルを削除を行う。
                foreach (var item in Directory.GetFiles(tempPath, "R110_" + bukenInf.BUKEN_NM + ".*"))
                {
                    // Deletes R110_<BUKEN_NM>.* files directly under the temp folder; none of the
                    // files this method writes match that pattern.
                    var fileinfo = new FileInfo(item);
                    fileinfo.Delete();
                }

                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

                // Set last, after the OK status, so any earlier exception leaves it false.
                outOk = true;
            }
            catch (Exception)
            {
                //　入力エラー
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            finally
            {
                // zipファイルの削除
                File.Delete(Path.Combine(tempPath, bukenInf.BUKEN_NM + ".zip"));

                // テンポラリフォルダ・ファイルの削除
                if (Directory.Exists(Path.Combine(tempPath, bukenInf.BUKEN_NM)))
                {
                    // The project folder and the plain zip are removed after success and failure
                    // alike; only the encrypted file and the log folder depend on outOk.
                    Directory.Delete(Path.Combine(tempPath, bukenInf.BUKEN_NM), true);
                }

                // 処理が成功していたら暗号化ファイル（*.r20exp）とログフォルダを削除する。
                string fileName = Path.Combine(tempPath, bukenInf.BUKEN_NM +
                           ".r20exp");

                if (outOk)
                {
                    if (File.Exists(fileName))
                    {
                        var fileinfo = new FileInfo(fileName);
                        fileinfo.Delete();
                    }
                    // ログフォルダを削除する
                    var logFileName = tempPath + @"\" + logTempPath.ToString("yyyyMMddHHmmss") + bukenInf.BUKEN_NM + @"_LOG";
                    if (Directory.Exists(logFileName))
                    {
                        Directory.Delete(logFileName, true);
                    }
                }
            }

            return returnResponse(prm);
        }

        /// <summary>
        /// テーブル単位でCSV出力する
        /// </summary>
        /// <param name="conn">SQLConnection</param>
        /// <param name="tableName">テーブル名</param>
        /// <param name="csvPath">CSV出力先</param>
        private void exportOneTableToCsv(SqlConnection conn, string tableName, string csvPath)
        {
            //select * 固定
            using (var cmd = new SqlCommand(typeof(ProcedureConstant.ReadExportTableAllColumns).Name, conn))
            {
                //プロシージャ読み込み
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // CommandTimeout is in seconds, so 9000 lets a single table read run for up to two
                // and a half hours.
                cmd.CommandTimeout = 9000;
                // The table name is passed as a parameter of the ReadExportTableAllColumns
                // procedure instead of being built into SQL text here.
                cmd.Parameters.Add("TABLE_NAME", System.Data.SqlDbType.NVarChar).Value = tableName;

                // The file is overwritten (append false), written with Encoding.Default, whose
                // code page depends on the runtime and system, and buffered in 64 KB blocks.
                using (var sw = new StreamWriter(csvPath, false, Encoding.Default, 64 * 1024))
                using (var reader = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
                {
                    // SequentialAccess requires columns to be read in ascending order, which the
                    // inner loop keeps by visiting i from 0 upward exactly once per row.
                    int fieldCount = reader.FieldCount;

                    // No header row is written; each row becomes one line with every field quoted
                    // and separated by commas.
                    while (reader.Read())
                    {
                        var sb = new StringBuilder(256);
                        for (int i = 0; i < fieldCount; i++)
                        {
                            if (i > 0) sb.Append(',');
                            object value = reader.IsDBNull(i) ? DBNull.Value : reader.GetValue(i);
                            sb.Append(buildCsvField(value));
                        }
                        sw.WriteLine(sb.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 指定パスが指定フォルダ配下にあるか判定する
        /// </summary>
        private static bool isPathInFolder(string root, string path)
        {
            if (string.IsNullOrEmpty(root) || string.IsNullOrEmpty(path)) return false;
            try
            {
                // The root gets exactly one trailing separator so a sibling such as C:\cad2 does
                // not match the root C:\cad; the root path itself also fails, since "C:\cad" does
                // not start with "C:\cad\".
                var fullRoot = Path.GetFullPath(root).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // GetFullPath resolves relative segments, so C:\cad\..\x becomes C:\x and is
                // rejected.
                var fullPath = Path.GetFullPath(path);
                // The comparison ignores case, as Windows file names do.
                return fullPath.StartsWith(fullRoot, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // A path that GetFullPath cannot parse counts as outside the folder.
                return false;
            }
        }

        /// <summary>
        /// nullの特定文字列置き換え
        /// </summary>
        private string buildCsvField(object dbValue)
        {
            // Convert.ToString formats numbers and dates with the current culture and turns DBNull
            // into an empty string, which is why the null case is tested on dbValue and not on
            // str.
            string str = Convert.ToString(dbValue);
            // nullはダブルクオーテーションで囲んだ特定文字列に置き換える
            if (dbValue == null || dbValue is DBNull)
            {
                // A null is written as the NullToken value in quotes, so it can be told apart from
                // an empty string, which becomes "".
                return "\"" + NullToken + "\"";
            }
            // Embedded quotes are doubled, as CSV requires: the value He said "hi" is written as
            // "He said ""hi""".
            string needsQuote = str.IndexOf('"') >= 0 ? str.Replace("\"", "\"\"") : str;
            return "\"" + needsQuote + "\"";
        }

        /// <summary>
        /// シーケンス情報の取得とCSV出力
        /// </summary>
        private bool exportSequenceInf(WsBukenOperation ws,string bukenName, string tempPath)
        {
            IEnumerable<UdtSequenceInf> seqLst = null;
            // The procedure named by ReadSequenceInf returns one SEQUENCE_NAME and CURRENT_VALUE
            // pair per sequence; a non-normal return value makes the method return false without
            // writing the file.
            using (var dba = getDataBaseAccess(typeof(ProcedureConstant.ReadSequenceInf).Name,
            ws.DBConnection.InstanceName, ws.DBConnection.UserName, ws.DBConnection.Password, bukenName))
            {
                // 実行
                seqLst = dba.ExecProcedure<UdtSequenceInf>();

                if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    return false;
                }
            }

            // The CSV goes into the project folder that RunBcpOutPutCommand creates, so
            // StreamWriter throws if this runs before that folder exists.
            var csvPath = Path.Combine(tempPath, bukenName, $"SEQUENCE_INF.csv");

            using (var sw = new StreamWriter(csvPath))
            {
                foreach (var item in seqLst)
                {

                    // Unlike the table CSVs, these lines are not quoted and use StreamWriter's
                    // default UTF-8 encoding.
                    sw.WriteLine(item.SEQUENCE_NAME + "," + item.CURRENT_VALUE);
                }
            }
            return true;
        }
        #endregion
    }
}
