/*
 * Brings a project database into SQL Server from an uploaded zip or from the trash folder,
 * re-attaches project or master databases that a check procedure reports, and writes a single
 * record through a stored procedure. Each public method answers OK at once on a reference-mode
 * connection; otherwise it moves or copies mdf/ldf files, attaches them through
 * DBOperationUtility, then writes management rows with a table-valued parameter. When FunctionFlag
 * is true, the project in the second list entry is detached and its files renamed with a timestamp
 * suffix, so a failure can move them back and re-attach them. The backup files are deleted only
 * after the write returns OK. getPathInFolder rejects paths that leave their base folder, and the
 * zip helpers read entry names with code page 932.
 */
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Serialization;

namespace K_RC_SERVER
{
    /// <summary>
    /// 業務共通WCFのサーバ実装
    /// </summary>
    public partial class Z010_GyomuCommon : KRcServiceBase, IZ010_GyomuCommon
    {
        #region 図面の操作
        /// <summary>
        /// 設計部共通DBを解凍する
        /// </summary>
        /// <param name="prm">図面操作引数</param>
        public void ReadCompressionBukenDB(WsBukenOperation prm)
        {
            // Reference-mode servers skip every file and database step but still report OK.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            // These flags record how far the work got, and the catch block picks its rollback from
            // them: detach the new database, or only delete files and restore the backup.
            bool isAttached = false;
            bool isDetached = false;

            // Working folder where the uploaded archive is written and extracted.
            var tempPath = PathUtility.GetTempFolder(prm.DBConnection.InstanceName);

            // The first entry is the project being imported. With FunctionFlag true, the second
            // entry is the existing project to replace; otherwise both names refer to the same
            // entry. This indexing runs before the try, so a short list throws to the caller
            // without a response.
            var targetBuken = prm.TargetBukenList[0];
            UdtBukenKanri beforeBuken = null;

            if (prm.FunctionFlag ?? false)
            {
                beforeBuken = prm.TargetBukenList[1];
            }
            else
            {
                beforeBuken = targetBuken;
            }

            // These start as empty strings, so the catch block can build paths from them even if
            // the failure comes before they are assigned.
            var cpPath = "";
            var mdfName = "";
            var renameMdfName = "";
            var mdfPath = "";
            var orgPath = "";
            var divPath = "";
            var bakPath = "";
            try
            {
                // getPathInFolder throws ArgumentException when BUKEN_NM would resolve outside
                // tempPath (for example "..\x"). The catch block turns that into NG.
                cpPath = getPathInFolder(tempPath, targetBuken.BUKEN_NM);

                // 既存のファイルを削除
                deleteArchive(tempPath, cpPath);

                // The upload is written over the removed leftovers and then extracted into
                // tempPath. ExtractToDirectory throws if an entry's file already exists, which is
                // why deleteArchive runs just before it.
                File.WriteAllBytes(cpPath, prm.ReadAllBytes);
                ZipFile.ExtractToDirectory(cpPath, tempPath, System.Text.Encoding.GetEncoding(932));

                // getMdfName returns the first .mdf entry name without its extension, or null; a
                // null makes Substring throw, which the catch block reports as NG. Substring drops
                // the first five characters (the length of "R110_"), so "R110_ABC" gives "ABC". A
                // name shorter than five characters throws.
                mdfName = getMdfName(cpPath);
                renameMdfName = mdfName.Substring("R110_".Length);
                mdfPath = Path.Combine(tempPath, mdfName);

                //R100をR110に変換
                if (prm.VersionConvertRCSStoRC20)
                {
                    // The R100_ files are copied to R110_ names, overwriting any present, and then
                    // deleted. mdfName and mdfPath are updated so every later step uses only the
                    // R110_ names.
                    mdfName = mdfName.Replace("R100_", "R110_");
                    File.Copy(mdfPath + ".mdf", mdfPath.Replace("R100_", "R110_") + ".mdf", true);
                    File.Copy(mdfPath + ".ldf", mdfPath.Replace("R100_", "R110_") + ".ldf", true);
                    File.Delete(mdfPath + ".mdf");
                    File.Delete(mdfPath + ".ldf");
                    mdfPath = Path.Combine(tempPath, mdfName);
                    renameMdfName = renameMdfName.Replace("R100_", "R110_");
                }

                // orgPath is where the new files go: the drive folder plus PathOrBukenName plus
                // the mdf name, without extension. bakPath is where the replaced project's files
                // currently sit. Both pass the folder check.
                orgPath = getPathInFolder(PathUtility.GetDrivePath(prm.DBConnection.InstanceName),
                    Path.Combine(prm.PathOrBukenName, mdfName));
                bakPath = getPathInFolder(PathUtility.GetDrivePath(prm.DBConnection.InstanceName),
                    Path.Combine(beforeBuken.BUKEN_FOLDER, "R110_" + beforeBuken.BUKEN_NM));
                // The backup name is bakPath with a 14-digit yyyyMMddHHmmss suffix. It is computed
                // every time but used only when FunctionFlag is true.
                divPath = bakPath + DateTime.Now.ToString("yyyyMMddHHmmss");

                //上書き不可の場合、現在もっているファイルをリネームする
                if (prm.FunctionFlag ?? false)
                {
                    // The old database must be detached before its files can be renamed. If the
                    // detach fails, nothing has changed yet, so NG is returned straight away.
                    if (false == DBOperationUtility.ProcDetach(this, prm.DBConnection, beforeBuken.BUKEN_NM))
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }

                    // This is set only after a successful detach, so the catch block moves the
                    // renamed files back and re-attaches them only when they were actually taken
                    // away.
                    isDetached = true;

                    // File.Move throws if either file is missing or a file with the divPath name
                    // already exists; the catch block then handles it with isDetached already
                    // true.
                    File.Move(bakPath + ".mdf", divPath + ".mdf");
                    File.Move(bakPath + ".ldf", divPath + ".ldf");
                }

                // File.Move throws if orgPath already holds a file. After the move, the extracted
                // entry whose name lacks the R110_ prefix is removed from tempPath.
                File.Move(mdfPath + ".mdf", orgPath + ".mdf");
                File.Move(mdfPath + ".ldf", orgPath + ".ldf");
                // 不要なファイルを削除
                File.Delete(Path.Combine(tempPath, renameMdfName));

                //図面をアタッチする
                if (false == DBOperationUtility.ProcAttach(this, prm.DBConnection, orgPath))
                {
                    // Attachに失敗したら図面ファイルを削除する
                    try
                    {
                        // If the attach fails, the moved files are removed, ignoring delete
                        // errors. In replace mode the old files are moved back and re-attached,
                        // but the result is NG whatever that re-attach returns.
                        File.Delete(orgPath + ".mdf");
                        File.Delete(orgPath + ".ldf");
                    }
                    catch
                    {
                        //続行
                    }

                    // Attachに失敗したら
                    if (prm.FunctionFlag ?? false)
                    {
                        //元に戻す
                        File.Move(divPath + ".mdf", bakPath + ".mdf");
                        File.Move(divPath + ".ldf", bakPath + ".ldf");

                        DBOperationUtility.ProcAttach(this, prm.DBConnection, bakPath);
                    }

                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }
                // From here on the new database is attached, so a later exception makes the catch
                // block detach it before deleting its files.
                isAttached = true;

                UdtBukenKanri srcBuken = null;
                // The archive may include an XML-serialized UdtBukenKanri named after mdfName,
                // using the name after any R100_ rename. It is read and then deleted.
                var xmlPath = Path.Combine(tempPath, mdfName + ".xml");
                if (File.Exists(xmlPath))
                {
                    using (var sr = new StreamReader(xmlPath))
                    {
                        var serializer = new XmlSerializer(typeof(UdtBukenKanri));
                        // The as cast yields null for any other type, and then the request's own
                        // values stay unchanged.
                        srcBuken = serializer.Deserialize(sr) as UdtBukenKanri;
                    }
                    var fi = new FileInfo(xmlPath);
                    fi.Delete();
                }
                //設計部図面管理情報の登録
                if (null != srcBuken)
                {
                    // Only the management number, remark and color are taken from the archive;
                    // every other field comes from the request.
                    targetBuken.BUKEN_KANRI_NO = srcBuken.BUKEN_KANRI_NO;
                    targetBuken.BIKO = srcBuken.BIKO;
                    targetBuken.BUKEN_COLOR = srcBuken.BUKEN_COLOR;
                }

                // In replace mode the list holds a deep copy of the replaced entry with UPDATE_CD
                // set to "D", and then the target. The copy leaves the caller's object unchanged.
                // Here the "D" row comes first.
                var listUdtBukenKanri = new List<UdtBukenKanri>();
                if (prm.FunctionFlag ?? false)
                {
                    var tmpUdtBukenKanri = prm.TargetBukenList[1].DeepCopy<UdtBukenKanri>();
                    tmpUdtBukenKanri.UPDATE_CD = "D";
                    listUdtBukenKanri.Add(tmpUdtBukenKanri);
                }
                listUdtBukenKanri.Add(targetBuken);
                // The procedure is named by the simple type name of the WriteBukenKanri constant
                // and runs on the DB_BASIC database from settings.
                using (var dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteBukenKanri).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    Properties.Settings.Default.DB_BASIC))
                {
                    //設計部共通マスタ(UdtBukenKanri)
                    dba.SetParam("UdtBukenKanri", SqlDbType.Structured, listUdtBukenKanri.List2DataTable());

                    dba.ExecProcedure();

                    // Only an OK return deletes the timestamped backups, ignoring errors. Any
                    // other return value gives NG and leaves the new database attached and the
                    // backups on disk.
                    if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                    {
                        // 登録失敗したら図面はそのままにしておく
                        try
                        {
                            File.Delete(divPath + ".mdf");
                            File.Delete(divPath + ".ldf");
                        }
                        catch
                        {
                            //続行
                        }
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                }
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception e)
            {
                // On an exception after a successful attach, the new database is detached by its
                // prefix-less name. Its files are deleted and the backup restored only if that
                // detach returns true.
                if (isAttached)
                {
                    //エラー時
                    if (true == DBOperationUtility.ProcDetach(this, prm.DBConnection, renameMdfName))
                    {
                        // Attachに失敗したら図面ファイルを削除する
                        try
                        {
                            File.Delete(orgPath + ".mdf");
                            File.Delete(orgPath + ".ldf");
                        }
                        catch
                        {
                            //続行
                        }

                        // Attachに失敗したら
                        if (prm.FunctionFlag ?? false)
                        {
                            //元に戻す
                            File.Move(divPath + ".mdf", bakPath + ".mdf");
                            File.Move(divPath + ".ldf", bakPath + ".ldf");

                            DBOperationUtility.ProcAttach(this, prm.DBConnection, bakPath);
                        }
                    }
                }
                else
                {
                    // Attachに失敗したら図面ファイルを削除する
                    try
                    {
                        // The extracted copies, the prefix-less entry and any moved files are all
                        // deleted in one try. A delete that throws skips the deletes after it.
                        File.Delete(mdfPath + ".mdf");
                        File.Delete(mdfPath + ".ldf");
                        File.Delete(Path.Combine(tempPath, renameMdfName));

                        File.Delete(orgPath + ".mdf");
                        File.Delete(orgPath + ".ldf");
                    }
                    catch
                    {
                        //続行
                    }

                    // Attachに失敗したら
                    if ((prm.FunctionFlag ?? false) && isDetached)
                    {
                        //元に戻す
                        if (File.Exists(divPath + ".mdf")) File.Move(divPath + ".mdf", bakPath + ".mdf");
                        if (File.Exists(divPath + ".ldf")) File.Move(divPath + ".ldf", bakPath + ".ldf");

                        DBOperationUtility.ProcAttach(this, prm.DBConnection, bakPath);
                    }
                }

                // Every exception path ends as NG, and the single returnResponse below sends it.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            returnResponse();
        }

        /// <summary>
        /// 圧縮ファイルの削除
        /// </summary>
        /// <param name="tempPath">アプリケーションで使用しているtempのパス</param>
        /// <param name="cpPath">設計部共通DBの圧縮ファイル</param>
        private void deleteArchive(string tempPath, string cpPath)
        {
            // If there is no archive from an earlier upload, there is nothing to clear.
            var fi = new FileInfo(cpPath);
            if (false == fi.Exists)
            {
                return;
            }

            //中身を削除
            using (ZipArchive archive = ZipFile.Open(cpPath, ZipArchiveMode.Read, System.Text.Encoding.GetEncoding(932)))
            {
                // Each entry's Name (its last path segment only) is deleted from the root of
                // tempPath. FileInfo.Delete does nothing when the file is absent.
                foreach (ZipArchiveEntry tmpEntry in archive.Entries)
                {
                    var extractFileName = Path.Combine(tempPath, tmpEntry.Name);
                    var extractFile = new FileInfo(extractFileName);
                    extractFile.Delete();
                }
            }

            //圧縮ファイル本体を削除
            if (null != cpPath)
            {
                var delFile = new FileInfo(cpPath);
                delFile.Delete();
            }
        }

        /// <summary>
        /// 基準フォルダ配下のパスを取得
        /// </summary>
        /// <param name="baseFolder">基準フォルダ</param>
        /// <param name="relativePath">基準フォルダからのパス</param>
        /// <returns>結合したパス</returns>
        private static string getPathInFolder(string baseFolder, string relativePath)
        {
            // Both paths are made absolute. A separator is added to the base so that "C:\tmp"
            // cannot match "C:\tmp2\x", and the prefix test ignores case. For example, "..\x"
            // under "C:\tmp" resolves to "C:\x" and throws; a rooted relative path such as "D:\x"
            // also throws. An empty relative path resolves to the base itself, lacks the added
            // separator, and throws.
            var baseFull = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            var combinedFull = Path.GetFullPath(Path.Combine(baseFull, relativePath));
            if (false == baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseFull += Path.DirectorySeparatorChar;
            }
            if (false == combinedFull.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Path is outside of the base folder.", nameof(relativePath));
            }
            // The unnormalized combination is returned, not the full path. A null base gives a
            // relative result.
            return Path.Combine(baseFolder ?? "", relativePath);
        }

        /// <summary>
        /// 圧縮ファイル中のmdfを取得
        /// </summary>
        /// <param name="cpPath">圧縮ファイルのパス</param>
        /// <returns>mdfのファイル名(拡張子なし)</returns>
        private string getMdfName(string cpPath)
        {
            // Entries are scanned in archive order, and the extension test ignores case. Only the
            // first .mdf counts, and null comes back when there is none.
            using (ZipArchive archive = ZipFile.Open(cpPath, ZipArchiveMode.Read, System.Text.Encoding.GetEncoding(932)))
            {
                foreach (ZipArchiveEntry tmpEntry in archive.Entries)
                {
                    if (String.Compare(Path.GetExtension(tmpEntry.Name), ".mdf", true) == 0)
                    {
                        return Path.GetFileNameWithoutExtension(tmpEntry.Name);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// ゴミ箱から設計部共通DBを復元する
        /// </summary>
        /// <param name="prm">図面操作引数</param>
        public void RestoreBukenDB(WsBukenOperation prm)
        {
            // This follows the same flow as the upload import, but the source files are copied out
            // of the trash folder rather than extracted. The trash copies survive until
            // registration succeeds.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            string trashPath = null;

            UdtBukenKanri targetBuken = null;
            // First() runs before the try, so an empty list throws InvalidOperationException to
            // the caller without a response.
            targetBuken = prm.TargetBukenList.First();

            UdtBukenKanri beforeBuken = null;
            if (prm.FunctionFlag ?? false)
            {
                beforeBuken = prm.TargetBukenList[1];
            }
            else
            {
                beforeBuken = targetBuken;
            }

            var targetName = "";
            var targetMdfName = "";
            var cpPath = "";
            var orgPath = "";
            var bakPath = "";
            var isAttached = false;
            var isDetached = false;
            var divPath = "";
            try
            {
                trashPath = PathUtility.GetTrashFolder(prm.DBConnection.InstanceName);
                targetName = targetBuken.BUKEN_NM;
                // Database files are named "R110_" plus the project name. cpPath and orgPath carry
                // no extension; ".mdf" and ".ldf" are appended at each use.
                targetMdfName = "R110_" + targetName;
                cpPath = getPathInFolder(trashPath, targetMdfName);
                orgPath = getPathInFolder(PathUtility.GetDrivePath(prm.DBConnection.InstanceName),
                    Path.Combine(prm.PathOrBukenName, targetMdfName));
                bakPath = getPathInFolder(PathUtility.GetDrivePath(prm.DBConnection.InstanceName),
                    Path.Combine(beforeBuken.BUKEN_FOLDER, "R110_" + beforeBuken.BUKEN_NM));

                divPath = bakPath + DateTime.Now.ToString("yyyyMMddHHmmss");

                //上書き不可の場合、現在もっているファイルをリネームする
                if (prm.FunctionFlag ?? false)
                {
                    if (false == DBOperationUtility.ProcDetach(this, prm.DBConnection, beforeBuken.BUKEN_NM))
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                    isDetached = true;
                    // The same detach-then-rename order as the upload import: the old files can be
                    // moved only after the detach succeeds.
                    File.Move(bakPath + ".mdf", divPath + ".mdf");
                    File.Move(bakPath + ".ldf", divPath + ".ldf");
                }

                // CopyTo with overwrite true replaces any files already at orgPath, and the trash
                // originals stay as a source.
                var fi = new FileInfo(cpPath + ".mdf");
                fi.CopyTo(orgPath + ".mdf", true);
                fi = new FileInfo(cpPath + ".ldf");
                fi.CopyTo(orgPath + ".ldf", true);

                // If the attach fails, the copies are deleted and, in replace mode, the renamed
                // backup is moved back and re-attached before NG is returned.
                if (false == DBOperationUtility.ProcAttach(this, prm.DBConnection, orgPath))
                {
                    // Attachに失敗したら図面ファイルを削除する
                    try
                    {
                        File.Delete(orgPath + ".mdf");
                        File.Delete(orgPath + ".ldf");
                    }
                    catch
                    {
                        //続行
                    }

                    // Attachに失敗したら
                    if (prm.FunctionFlag ?? false)
                    {
                        //元に戻す
                        File.Move(divPath + ".mdf", bakPath + ".mdf");
                        File.Move(divPath + ".ldf", bakPath + ".ldf");

                        DBOperationUtility.ProcAttach(this, prm.DBConnection, bakPath);
                    }

                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }
                isAttached = true;

                //設計部図面管理情報の登録
                var listUdtBukenKanri = new List<UdtBukenKanri>();
                // Here the target row comes first and the "D" copy of the replaced entry second,
                // the reverse of the upload import's order.
                listUdtBukenKanri.Add(targetBuken);

                if (prm.FunctionFlag ?? false)
                {
                    var tmpUdtBukenKanri = prm.TargetBukenList[1].DeepCopy<UdtBukenKanri>();
                    tmpUdtBukenKanri.UPDATE_CD = "D";
                    listUdtBukenKanri.Add(tmpUdtBukenKanri);
                }

                using (var dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteBukenKanri).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    Properties.Settings.Default.DB_BASIC))
                {
                    //設計部共通マスタ(UdtBukenKanri)
                    dba.SetParam("UdtBukenKanri", SqlDbType.Structured, listUdtBukenKanri.List2DataTable());
                    dba.ExecProcedure();
                    if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                    {
                        // 登録失敗したら図面はそのままにしておく
                        try
                        {
                            // After an OK write, both the timestamped backups and the trash
                            // originals are deleted. Any delete error skips the deletes that
                            // follow it.
                            File.Delete(divPath + ".mdf");
                            File.Delete(divPath + ".ldf");
                            File.Delete(cpPath + ".mdf");
                            File.Delete(cpPath + ".ldf");
                        }
                        catch
                        {
                            //続行
                        }
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                }
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception e)
            {
                // The detach uses targetName without the R110_ prefix, the same form ProcDetach
                // receives for beforeBuken.
                if (isAttached)
                {
                    //エラー時
                    if (true == DBOperationUtility.ProcDetach(this, prm.DBConnection, targetName))
                    {
                        // Attachに失敗したら図面ファイルを削除する
                        try
                        {
                            File.Delete(orgPath + ".mdf");
                            File.Delete(orgPath + ".ldf");
                        }
                        catch
                        {
                            //続行
                        }

                        // Attachに失敗したら
                        if (prm.FunctionFlag ?? false)
                        {
                            //元に戻す
                            File.Move(divPath + ".mdf", bakPath + ".mdf");
                            File.Move(divPath + ".ldf", bakPath + ".ldf");

                            DBOperationUtility.ProcAttach(this, prm.DBConnection, bakPath);
                        }
                    }
                }
                else
                {
                    // Attachに失敗したら図面ファイルを削除する
                    try
                    {
                        // When no attach happened, only the copies at orgPath are removed; the
                        // trash originals are left as they were.
                        File.Delete(orgPath + ".mdf");
                        File.Delete(orgPath + ".ldf");
                    }
                    catch
                    {
                        //続行
                    }

                    // Attachに失敗したら
                    if ((prm.FunctionFlag ?? false) && isDetached)
                    {
                        //元に戻す
                        if (File.Exists(divPath + ".mdf")) File.Move(divPath + ".mdf", bakPath + ".mdf");
                        if (File.Exists(divPath + ".ldf")) File.Move(divPath + ".ldf", bakPath + ".ldf");

                        DBOperationUtility.ProcAttach(this, prm.DBConnection, bakPath);
                    }
                }

                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            returnResponse();
        }

        /// <summary>
        /// 設計部共通DB修復
        /// </summary>
        /// <param name="prm">図面操作引数</param>
        public void RepairBukenDB(WsBukenOperation prm)
        {
            // Re-attaches a single project database and may clear a table, reporting OK unless an
            // exception occurs.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            try
            {
                // The returned folder is not used; only an exception from this call affects the
                // outcome, by turning it into NG.
                PathUtility.GetDataFolder(prm.DBConnection.InstanceName);
                var targetBuken = prm.TargetBukenList.First();
                var targetMDFName = "R110_" + targetBuken.BUKEN_NM;
                using (var dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.CheckDB).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    Properties.Settings.Default.DB_BASIC))
                {
                    //パスの取得を行う。
                    dba.SetParam("DB_MEISHO", SqlDbType.VarChar, targetMDFName);

                    dba.ExecProcedure();

                    // The attach is attempted only when CheckDB returns Exist for the R110_ name.
                    // The path comes from the project's BUKEN_FOLDER under the drive path, and
                    // ProcAttach's result does not change the status.
                    if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Exist)
                    {
                        var filePath = getPathInFolder(PathUtility.GetDrivePath(prm.DBConnection.InstanceName),
                            Path.Combine(targetBuken.BUKEN_FOLDER, targetMDFName));
                        DBOperationUtility.ProcAttach(this, prm.DBConnection, filePath);
                    }
                }

                // The TruncateBukenHaita procedure runs only when USER_NM is null. Its fifth
                // argument is BUKEN_NM, where the other calls pass DB_BASIC.
                if (targetBuken.USER_NM == null)
                {
                    using (var dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.TruncateBukenHaita).Name,
                        prm.DBConnection.InstanceName,
                        prm.DBConnection.UserName,
                        prm.DBConnection.Password,
                        targetBuken.BUKEN_NM))
                    {
                        dba.ExecProcedure();
                    }
                }

                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception e)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            returnResponse();
        }

        /// <summary>
        /// 設計部マスタDB修復
        /// </summary>
        /// <param name="prm">基底引数</param>
        public void RepairMasterDB(RcWsBase prm)
        {
            // Does the same check-and-attach for the master database named "R110_" plus DB_MASTER.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            try
            {
                var checkPath = PathUtility.GetMstFolder(prm.DBConnection.InstanceName);
                using (var dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.CheckDB).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    Properties.Settings.Default.DB_BASIC))
                {
                    //パスの取得を行う。
                    dba.SetParam("DB_MEISHO", SqlDbType.VarChar, "R110_" + Properties.Settings.Default.DB_MASTER);

                    dba.ExecProcedure();

                    if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Exist)
                    {
                        // This path is built with Path.Combine on the master folder directly,
                        // without the getPathInFolder check.
                        var filePath = Path.Combine(checkPath, "R110_" + Properties.Settings.Default.DB_MASTER);
                        DBOperationUtility.ProcAttach(this, prm.DBConnection, filePath);
                    }
                }

                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception e)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            returnResponse();
        }

        /// <summary>
        /// 不静図書情報の登録
        /// </summary>
        /// <param name="prm">図面操作引数</param>
        public void RegistFusezu(WsFusezuOperation prm)
        {
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            try
            {
                // Builds one row from the request name, with UPDATE_DATETIME set to today with a
                // zero time part.
                var tmpUdtFusezuKanri = new UdtFusezuKanri();
                tmpUdtFusezuKanri.FUSEZU_NM = prm.FusezuName;
                tmpUdtFusezuKanri.UPDATE_DATETIME = DateTime.Now.Date;

                using (var dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteFusezuKanri).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    Properties.Settings.Default.DB_BASIC))
                {
                    //社内不静図書管理(UdtFusezuKanri)
                    dba.SetParam("ShoriKbn", SqlDbType.Int, 3);

                    // The single row goes in as a one-element table-valued parameter, alongside
                    // ShoriKbn 3.
                    dba.SetParam("UdtFusezuKanri", SqlDbType.Structured, new List<UdtFusezuKanri>() { tmpUdtFusezuKanri }.List2DataTable());

                    // The procedure's return value is not inspected, so the result is OK unless an
                    // exception is thrown.
                    dba.ExecProcedure();
                }
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception e)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            returnResponse();
        }
        #endregion
    }
}
