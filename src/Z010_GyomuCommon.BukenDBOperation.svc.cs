/*
 * Serves operations on building databases: copy, move, delete, rename and zip for download. Each
 * is a SQL Server .mdf/.ldf pair named "R110_" plus the building name, kept in a folder relative
 * to the instance's drive path. Each public method first reports OK without doing anything on a
 * reference-mode server. It then checks the requested names and folders with IsFileName,
 * IsUnderDrive and IsBukenPath before any detach. It detaches a database so its files can be
 * moved, copied, deleted or zipped, and records changes through the WriteBukenKanri procedure.
 * Failures put files and attachments back where the code can, set NG and end with returnResponse.
 */
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace K_RC_SERVER
{
    public partial class Z010_GyomuCommon : KRcServiceBase, IZ010_GyomuCommon
    {
        /// <summary>
        /// Copies the first listed building's database to the name PathOrBukenName in the same
        /// folder. When FunctionFlag is true, the second listed building is the target. Its files
        /// are moved aside and its register row is marked "D". They are removed once the register
        /// write succeeds, or moved back and reattached if it fails. The source is detached during
        /// the copy and reattached after it, whether or not the copy attached.
        /// </summary>
        public void CopyBukenDB(WsBukenOperation prm)
        {
            // On a reference-mode server the call changes nothing and still reports OK; the same
            // check opens every public method here.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                base.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            try
            {
                // First() throws on an empty list, and the outer catch turns that into NG. With
                // FunctionFlag true the list also needs a second entry, read as
                // TargetBukenList[1], or that read throws the same way.
                var src = prm.TargetBukenList.First();
                string drive = PathUtility.GetDrivePath(prm.DBConnection.InstanceName);
                // The new name must be a bare file name, not a path. Each building involved must
                // have a valid name and a folder under the drive, which keeps the paths built
                // below under the drive path.
                if (!IsBukenPath(drive, src) || !IsFileName(prm.PathOrBukenName)
                    || (prm.FunctionFlag == true && !IsBukenPath(drive, prm.TargetBukenList[1])))
                {
                    base.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }
                UdtBukenKanri dst = null;
                string folder = PathUtility.GetDataFolder(prm.DBConnection.InstanceName);
                // Paths are built without extension as drive + folder + "R110_" + name, and .mdf
                // or .ldf is appended where files are touched. Example: folder Bk and name A give
                // <drive>\Bk\R110_A.
                string srcFile = Path.Combine(src.BUKEN_FOLDER, "R110_" + src.BUKEN_NM);
                srcFile = Path.Combine(PathUtility.GetDrivePath(prm.DBConnection.InstanceName), srcFile);
                // The copy always goes into the source's folder under the new name, whichever
                // building is the target.
                string dstFile = Path.Combine(src.BUKEN_FOLDER, "R110_" + prm.PathOrBukenName);
                dstFile = Path.Combine(PathUtility.GetDrivePath(prm.DBConnection.InstanceName), dstFile);

                // The source must be detached before its files are read. If the detach fails
                // nothing has changed yet, so the call just reports NG.
                if (!DBOperationUtility.ProcDetach(this, prm.DBConnection, src.BUKEN_NM, false, null, false))
                {
                    base.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                bool? functionFlag;
                // Only a FunctionFlag of true selects the two-building form; null and false both
                // take the plain copy path. The same test recurs below.
                if (((functionFlag = prm.FunctionFlag).GetValueOrDefault() && functionFlag.HasValue))
                {
                    // If the target cannot be detached, the source is reattached from its own
                    // files, so both databases are left as they were.
                    if (!DBOperationUtility.ProcDetach(this, prm.DBConnection, prm.TargetBukenList[1].BUKEN_NM, false, null, false))
                    {
                        DBOperationUtility.ProcAttach(this, prm.DBConnection, srcFile, null);
                        base.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                    dst = prm.TargetBukenList[1];
                }
                else
                {
                    dst = src;
                }

                var dstPath = Path.Combine(dst.BUKEN_FOLDER, "R110_" + dst.BUKEN_NM);
                dstPath = Path.Combine(PathUtility.GetDrivePath(prm.DBConnection.InstanceName), dstPath);
                // The target's files are moved aside to the same path with a 14-digit
                // yyyyMMddHHmmss stamp appended and no separator. Example: R110_B becomes R110_B
                // followed by the 14 digits, then .mdf or .ldf.
                var tmp = dstPath + DateTime.Now.ToString("yyyyMMddHHmmss");
                // Passed to the attach call below. On failure every path it holds is deleted, so
                // this list names the files to clean up.
                List<string> filePath = new List<string>();
                // A move or a copy that throws is handled as a failed attach, so both databases
                // are put back.
                var attached = false;
                try
                {
                    if (((functionFlag = prm.FunctionFlag).GetValueOrDefault() && functionFlag.HasValue))
                    {
                        // The target's files are moved aside, not deleted, so they can be restored
                        // if anything later fails. The .ldf move can still throw after the .mdf
                        // move has succeeded.
                        File.Move(dstPath + ".mdf", tmp + ".mdf");
                        File.Move(dstPath + ".ldf", tmp + ".ldf");
                    }
                    // This overload gets both the source and the new path without extension. Its
                    // result alone decides success, and a throw leaves attached false.
                    attached = DBOperationUtility.ProcAttach(filePath, this, prm.DBConnection, srcFile, dstFile, null);
                }
                catch (Exception)
                {
                }
                if (!attached)
                {
                    // Deletion errors are swallowed so that restoring the databases below still
                    // runs.
                    foreach (var i in filePath)
                    {
                        try
                        {
                            File.Delete(i);
                        }
                        catch
                        {
                        }
                    }
                    // This restores the target's original files and reattaches them, putting the
                    // target back as it was before the copy. Only the files already moved aside go
                    // back, as the .ldf move may have thrown after the .mdf move.
                    if (((functionFlag = prm.FunctionFlag).GetValueOrDefault() && functionFlag.HasValue))
                    {
                        if (File.Exists(tmp + ".mdf"))
                        {
                            File.Move(tmp + ".mdf", dstPath + ".mdf");
                        }
                        if (File.Exists(tmp + ".ldf"))
                        {
                            File.Move(tmp + ".ldf", dstPath + ".ldf");
                        }
                        DBOperationUtility.ProcAttach(this, prm.DBConnection, dstPath, null);
                    }
                    // The source was detached for the copy, so it is reattached on failure in both
                    // forms.
                    DBOperationUtility.ProcAttach(this, prm.DBConnection, srcFile, null);
                    base.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                // After a successful copy the source is reattached from its unchanged files.
                DBOperationUtility.ProcAttach(this, prm.DBConnection, srcFile, null);
                IList<UdtBukenKanri> buildingList = new List<UdtBukenKanri>();
                if (((functionFlag = prm.FunctionFlag).GetValueOrDefault() && functionFlag.HasValue))
                {
                    // A deep copy is marked "D", so the deletion row reaches the register without
                    // changing the caller's entry; it is listed ahead of the new row.
                    var src2 = CommonUtility.DeepCopy(prm.TargetBukenList[1]);
                    src2.UPDATE_CD = "D";
                    buildingList.Add(src2);
                }
                // The source entry itself becomes the new row. Only its name changes, its folder
                // is the one dstFile was built in, and its UPDATE_CD is passed on as given.
                src.BUKEN_NM = prm.PathOrBukenName;
                buildingList.Add(src);

                using (DataBaseAccess dataBaseAccess2 = getDataBaseAccess(typeof(ProcedureConstant.WriteBukenKanri).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, global::K_RC_SERVER.Properties.Settings.Default.DB_BASIC, null))
                {
                    // All rows go in one structured parameter, so the target's deletion and the
                    // new row are written in a single procedure call.
                    dataBaseAccess2.SetParam("UdtBukenKanri", SqlDbType.Structured, DataObjectUtility.List2DataTable(buildingList));
                    dataBaseAccess2.ExecProcedure();
                    // A return value of 0 counts as success. Only then are the target's
                    // moved-aside files removed, with errors ignored as the copy has already
                    // succeeded.
                    if (dataBaseAccess2.ReturnValue == 0)
                    {
                        try
                        {
                            File.Delete(tmp + ".mdf");
                            File.Delete(tmp + ".ldf");
                        }
                        catch
                        {
                        }
                    }
                    else if (DBOperationUtility.ProcDetach(this, prm.DBConnection, src.BUKEN_NM, false, null, false))
                    {
                        // On a register failure the new copy is detached under its new name and
                        // its files deleted. With FunctionFlag, the target's files also come back
                        // from the stamped names and are reattached.
                        try
                        {
                            File.Delete(dstFile + ".mdf");
                            File.Delete(dstFile + ".ldf");
                        }
                        catch
                        {
                        }
                        if (((functionFlag = prm.FunctionFlag).GetValueOrDefault() && functionFlag.HasValue))
                        {
                            File.Move(tmp + ".mdf", dstPath + ".mdf");
                            File.Move(tmp + ".ldf", dstPath + ".ldf");
                            DBOperationUtility.ProcAttach(this, prm.DBConnection, dstPath, null);
                        }
                        base.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                    // The register write failed and so did the detach of the copy: the call
                    // still ends NG.
                    else
                    {
                        base.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                }
                // OK is set only after the register write returned 0.
                base.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                // Any exception ends the call with NG; the catch itself changes no files or
                // attachments.
                base.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            returnResponse();
        }

        /// <summary>
        /// Moves each listed building's database files into the folder PathOrBukenName, relative to
        /// the drive, and records the new folder with UPDATE_CD "U". Entries are handled one at a
        /// time. An entry that cannot be detached or moved is skipped and stays where it was, while
        /// the others still move and the call reports OK.
        /// </summary>
        public void MoveBukenDB(WsBukenOperation prm)
        {
            if (prm.DBConnection.IsReferenceModeServer)
            {
                base.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            try
            {
                string folder = PathUtility.GetDataFolder(prm.DBConnection.InstanceName);
                string drive = PathUtility.GetDrivePath(prm.DBConnection.InstanceName);
                // Here PathOrBukenName is a folder, so it is checked with IsUnderDrive rather than
                // IsFileName. One bad entry rejects the whole request before anything is detached.
                if (!IsUnderDrive(drive, prm.PathOrBukenName) || !prm.TargetBukenList.All(b => IsBukenPath(drive, b)))
                {
                    base.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                IList<UdtBukenKanri> buildingList = new List<UdtBukenKanri>();
                foreach (var i in prm.TargetBukenList)
                {
                    // An entry that cannot be detached is left out of the register update, and its
                    // files stay in place.
                    if (!DBOperationUtility.ProcDetach(this, prm.DBConnection, i.BUKEN_NM, false, null, false))
                    {
                        continue;
                    }
                    var src = Path.Combine(i.BUKEN_FOLDER, "R110_" + i.BUKEN_NM);
                    src = Path.Combine(PathUtility.GetDrivePath(prm.DBConnection.InstanceName), src);
                    // The entry is updated and listed before its files move, and the catch below
                    // takes it out of the list again.
                    i.UPDATE_CD = "U";
                    i.BUKEN_FOLDER = prm.PathOrBukenName;
                    buildingList.Add(i);
                    // dst is built from the entry's new folder and keeps the same file name.
                    var dst = Path.Combine(i.BUKEN_FOLDER, "R110_" + i.BUKEN_NM);
                    dst = Path.Combine(PathUtility.GetDrivePath(prm.DBConnection.InstanceName), dst);
                    // If a move throws (a file already in the folder, or the folder missing), the
                    // .mdf already moved goes back, the database is reattached where it was, and
                    // the entry is left out of the register update like one that cannot be
                    // detached.
                    try
                    {
                        File.Move(src + ".mdf", dst + ".mdf");
                        File.Move(src + ".ldf", dst + ".ldf");
                    }
                    catch (Exception)
                    {
                        // The .mdf is moved back only when it is no longer at its old path, which
                        // happens when the .ldf move threw after the .mdf move succeeded.
                        if (!File.Exists(src + ".mdf"))
                        {
                            File.Move(dst + ".mdf", src + ".mdf");
                        }
                        DBOperationUtility.ProcAttach(this, prm.DBConnection, src, null);
                        buildingList.Remove(i);
                        continue;
                    }
                    // The attach result is not checked; the entry stays in the register update
                    // either way.
                    DBOperationUtility.ProcAttach(this, prm.DBConnection, dst, null);
                }
                // One procedure call writes every entry that moved. With none moved the list is
                // empty and the call still runs, and its return value does not affect the OK
                // status.
                using (DataBaseAccess dataBaseAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteBukenKanri).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, global::K_RC_SERVER.Properties.Settings.Default.DB_BASIC, null))
                {
                    dataBaseAccess.SetParam("UdtBukenKanri", SqlDbType.Structured, DataObjectUtility.List2DataTable(buildingList));
                    dataBaseAccess.ExecProcedure();
                }
                base.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                base.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            returnResponse();
        }

        /// <summary>
        /// Removes each listed building's database. It detaches the database, then either moves its
        /// files into the instance's trash folder (FunctionFlag true) or deletes them, and writes
        /// its register row with UPDATE_CD "D". Entries that cannot be detached are skipped and
        /// stay attached and registered.
        /// </summary>
        public void DeleteBukenDB(WsBukenOperation prm)
        {
            if (prm.DBConnection.IsReferenceModeServer)
            {
                base.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            try
            {
                string trash = PathUtility.GetTrashFolder(prm.DBConnection.InstanceName);
                string drive = PathUtility.GetDrivePath(prm.DBConnection.InstanceName);
                // Every entry is checked before any is detached, so one bad entry stops the whole
                // call.
                if (!prm.TargetBukenList.All(b => IsBukenPath(drive, b)))
                {
                    base.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                IList<UdtBukenKanri> buildingList = new List<UdtBukenKanri>();
                foreach (var i in prm.TargetBukenList)
                {
                    if (!DBOperationUtility.ProcDetach(this, prm.DBConnection, i.BUKEN_NM, false, null, false))
                    {
                        continue;
                    }
                    // The entry is marked and listed right after the detach, before its files are
                    // handled.
                    i.UPDATE_CD = "D";
                    buildingList.Add(i);
                    var src = Path.Combine(i.BUKEN_FOLDER, "R110_" + i.BUKEN_NM);
                    src = Path.Combine(PathUtility.GetDrivePath(prm.DBConnection.InstanceName), src);
                    bool? functionFlag;
                    if ((functionFlag = prm.FunctionFlag).GetValueOrDefault() && functionFlag.HasValue)
                    {
                        // The trash path is the trash folder + "R110_" + name, with no building
                        // folder, so buildings of one name from different folders share one trash
                        // slot. Any earlier pair there is deleted first, since File.Move does not
                        // overwrite.
                        var dst = Path.Combine(trash, "R110_" + i.BUKEN_NM);
                        if (File.Exists(dst + ".mdf"))
                        {
                            File.Delete(dst + ".mdf");
                        }
                        if (File.Exists(dst + ".ldf"))
                        {
                            File.Delete(dst + ".ldf");
                        }
                        // A throw from either move goes to the outer catch. The call then ends NG
                        // and the register write below does not run for any entry.
                        File.Move(src + ".mdf", dst + ".mdf");
                        File.Move(src + ".ldf", dst + ".ldf");
                    }
                    else
                    {
                        try
                        {
                            // Without FunctionFlag the files are deleted outright. Errors are
                            // ignored, so the row is still marked deleted.
                            File.Delete(src + ".mdf");
                            File.Delete(src + ".ldf");
                        }
                        catch
                        {
                        }
                    }
                }
                using (DataBaseAccess dataBaseAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteBukenKanri).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, global::K_RC_SERVER.Properties.Settings.Default.DB_BASIC, null))
                {
                    dataBaseAccess.SetParam("UdtBukenKanri", SqlDbType.Structured, DataObjectUtility.List2DataTable(buildingList));
                    dataBaseAccess.ExecProcedure();
                }
                base.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                base.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            returnResponse();
        }

        /// <summary>
        /// Renames the first listed building's database files within their folder to "R110_" +
        /// PathOrBukenName and attaches them under that name. It then writes the register row with
        /// the new name and UPDATE_CD "U". A failed move or attach puts the files back and
        /// reattaches the old database before reporting NG.
        /// </summary>
        public void RenameBukenDB(WsBukenOperation prm)
        {
            if (prm.DBConnection.IsReferenceModeServer)
            {
                base.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            try
            {
                // Only the first entry is used; an empty list throws here and the outer catch
                // reports NG.
                UdtBukenKanri bukenInfo = prm.TargetBukenList[0];
                if (!IsBukenPath(PathUtility.GetDrivePath(prm.DBConnection.InstanceName), bukenInfo) || !IsFileName(prm.PathOrBukenName))
                {
                    base.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }
                if (DBOperationUtility.ProcDetach(this, prm.DBConnection, bukenInfo.BUKEN_NM, false, null, false))
                {
                    var src = Path.Combine(bukenInfo.BUKEN_FOLDER, "R110_" + bukenInfo.BUKEN_NM);
                    src = Path.Combine(PathUtility.GetDrivePath(prm.DBConnection.InstanceName), src);
                    var dst = Path.Combine(bukenInfo.BUKEN_FOLDER, "R110_" + prm.PathOrBukenName);
                    dst = Path.Combine(PathUtility.GetDrivePath(prm.DBConnection.InstanceName), dst);
                    // If a move throws (a file of the new name already in the folder), the .mdf
                    // already moved goes back and the database is reattached under the old name.
                    try
                    {
                        File.Move(src + ".mdf", dst + ".mdf");
                        File.Move(src + ".ldf", dst + ".ldf");
                    }
                    catch (Exception)
                    {
                        if (!File.Exists(src + ".mdf"))
                        {
                            File.Move(dst + ".mdf", src + ".mdf");
                        }
                        DBOperationUtility.ProcAttach(this, prm.DBConnection, src, null);
                        base.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                    // If the attach under the new name fails, the files are moved back and
                    // reattached under the old name, the register is left unchanged, and the
                    // method reports NG.
                    if (!DBOperationUtility.ProcAttach(this, prm.DBConnection, dst, null))
                    {
                        File.Move(dst + ".mdf", src + ".mdf");
                        File.Move(dst + ".ldf", src + ".ldf");
                        DBOperationUtility.ProcAttach(this, prm.DBConnection, src, null);
                        base.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                    else
                    {
                        bukenInfo.UPDATE_CD = "U";
                        // The register row takes the new name and keeps the folder the files
                        // were renamed within.
                        bukenInfo.BUKEN_NM = prm.PathOrBukenName;
                        List<UdtBukenKanri> buildingList = new List<UdtBukenKanri> { bukenInfo };
                        // The procedure's return value is not checked; the call reports OK once
                        // the attach under the new name has succeeded.
                        using (DataBaseAccess dataBaseAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteBukenKanri).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, global::K_RC_SERVER.Properties.Settings.Default.DB_BASIC, null))
                        {
                            dataBaseAccess.SetParam("UdtBukenKanri", SqlDbType.Structured, DataObjectUtility.List2DataTable(buildingList));
                            dataBaseAccess.ExecProcedure();
                        }
                    }
                }
                else
                {
                    // The database could not be detached, so nothing was moved.
                    base.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }
                base.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                base.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            returnResponse();
        }

        /// <summary>
        /// Packs the first listed building's .mdf and .ldf into a zip in the instance's temp folder
        /// and returns its bytes in prm.ReadAllBytes. With FunctionFlag true the zip also holds the
        /// register entry serialized as XML. When FunctionCd is "2", it also zips the CAD folder
        /// named FusezuNm and returns it in prm.FusezuReadAllBytes. It returns the request object
        /// itself, now carrying the data.
        /// </summary>
        public WsBukenOperation CompressionBukenDB(WsBukenOperation prm)
        {
            if (prm.DBConnection.IsReferenceModeServer)
            {
                base.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(prm);
            }

            try
            {
                string tmpDeliver = PathUtility.GetTempFolder(prm.DBConnection.InstanceName);
                string cadFolder = PathUtility.GetCadFolder(prm.DBConnection.InstanceName, false);
                UdtBukenKanri bukenInfo = prm.TargetBukenList.First();
                if (!IsBukenPath(PathUtility.GetDrivePath(prm.DBConnection.InstanceName), bukenInfo)
                    || (prm.FunctionCd == "2" && !IsFileName(prm.FusezuNm)))
                {
                    base.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return returnResponse(prm);
                }
                if (DBOperationUtility.ProcDetach(this, prm.DBConnection, bukenInfo.BUKEN_NM, false, null, false))
                {
                    var src = Path.Combine(bukenInfo.BUKEN_FOLDER, "R110_" + bukenInfo.BUKEN_NM);
                    src = Path.Combine(PathUtility.GetDrivePath(prm.DBConnection.InstanceName), src);
                    // The zip is written with a .tmp extension under the name R110_<name>, which
                    // the cleanup pattern below also matches.
                    var dst = Path.Combine(tmpDeliver, "R110_" + bukenInfo.BUKEN_NM + ".tmp");
                    try
                    {
                        // ZipArchiveMode.Create throws on an existing file, so any leftover from
                        // an earlier run is deleted first; File.Delete does nothing when the file
                        // is missing.
                        File.Delete(dst);
                        // Entry names are written in Shift_JIS, so the archive must be read with
                        // the same encoding to get the names back.
                        using (ZipArchive zipArchive = ZipFile.Open(dst, ZipArchiveMode.Create, Encoding.GetEncoding("Shift_JIS")))
                        {
                            zipArchive.CreateEntryFromFile(src + ".mdf", "R110_" + bukenInfo.BUKEN_NM + ".mdf", CompressionLevel.Optimal);
                            zipArchive.CreateEntryFromFile(src + ".ldf", "R110_" + bukenInfo.BUKEN_NM + ".ldf", CompressionLevel.Optimal);
                            bool? functionFlag2;
                            if ((functionFlag2 = prm.FunctionFlag).GetValueOrDefault() && functionFlag2.HasValue)
                            {
                                // The XML is written to the temp folder beside the zip, added as
                                // an entry, and then removed with the zip by the cleanup below.
                                var backup = Path.Combine(tmpDeliver, "R110_" + bukenInfo.BUKEN_NM + ".xml");
                                using (StreamWriter streamWriter = new StreamWriter(backup))
                                {
                                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(UdtBukenKanri));
                                    xmlSerializer.Serialize(streamWriter, bukenInfo);
                                }
                                zipArchive.CreateEntryFromFile(backup, "R110_" + bukenInfo.BUKEN_NM + ".xml", CompressionLevel.Optimal);
                            }
                        }
                    }
                    finally
                    {
                        // The database is reattached right after zipping, also when zipping throws,
                        // so it stays offline only while its files are read.
                        DBOperationUtility.ProcAttach(this, prm.DBConnection, src, null);
                    }
                    // The whole zip is read into memory. By this point the database has already
                    // been reattached.
                    using (FileStream fileStream = new FileStream(dst, FileMode.Open, FileAccess.Read))
                    {
                        prm.ReadAllBytes = new byte[fileStream.Length];
                        fileStream.Read(prm.ReadAllBytes, 0, prm.ReadAllBytes.Length);
                    }
                    // Deletes every temp file starting with R110_<name>., which covers the .tmp
                    // zip and the .xml if one was written.
                    string[] files = Directory.GetFiles(tmpDeliver, "R110_" + bukenInfo.BUKEN_NM + ".*");
                    foreach (string path2 in files)
                    {
                        FileInfo fileInfo = new FileInfo(path2);
                        fileInfo.Delete();
                    }
                    if (prm.FunctionCd == "2")
                    {
                        var fusezuTmp = Path.Combine(tmpDeliver, prm.FusezuNm + ".tmp");
                        // ZipFile.CreateFromDirectory throws if its target exists, so a leftover
                        // temp zip is deleted first.
                        File.Delete(fusezuTmp);
                        var fusezuPath = Path.Combine(cadFolder, prm.FusezuNm);
                        // includeBaseDirectory is true, so entries start with the FusezuNm folder
                        // name. A missing folder throws and the outer catch reports NG, even
                        // though the building zip was already read.
                        ZipFile.CreateFromDirectory(fusezuPath, fusezuTmp, CompressionLevel.Optimal, true, Encoding.GetEncoding("Shift_JIS"));
                        using (FileStream fileStream = new FileStream(fusezuTmp, FileMode.Open, FileAccess.Read))
                        {
                            prm.FusezuReadAllBytes = new byte[fileStream.Length];
                            fileStream.Read(prm.FusezuReadAllBytes, 0, prm.FusezuReadAllBytes.Length);
                        }
                        // The same cleanup runs for the CAD zip, matched on FusezuNm + ".*".
                        files = Directory.GetFiles(tmpDeliver, prm.FusezuNm + ".*");
                        foreach (var fusezuDel in files)
                        {
                            FileInfo fileInfo = new FileInfo(fusezuDel);
                            fileInfo.Delete();
                        }
                    }
                    base.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    // The detach failed, so nothing was zipped and ReadAllBytes is not set here.
                    base.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                base.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return returnResponse(prm);
        }

        /// <summary>
        /// Accepts a single name for use inside a folder. It must be non-empty, not "." or "..",
        /// and hold no character that Path.GetInvalidFileNameChars lists, which includes the
        /// directory separator. Example: "A" passes, while ".." or "A/B" fails.
        /// </summary>
        private static bool IsFileName(string name)
        {
            return !string.IsNullOrEmpty(name) && name != "." && name != ".."
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// Resolves the drive and drive + folder to full paths and checks by prefix, ignoring case,
        /// that the second lies at or below the first. A separator is appended to both, so a
        /// sibling such as &lt;drive&gt;2 is not taken for a subfolder. A null or empty folder
        /// resolves to the drive itself and passes, and an empty drivePath makes the current
        /// directory the base. Example: folder "..\x" resolves beside the drive and fails.
        /// </summary>
        private static bool IsUnderDrive(string drivePath, string folder)
        {
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(drivePath) ? "." : drivePath);
            string path = Path.GetFullPath(Path.Combine(drivePath ?? string.Empty, folder ?? string.Empty));
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            return (path + Path.DirectorySeparatorChar).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A building entry passes when its name is a bare file name and its folder stays under the
        /// drive; every public method runs this check before any detach.
        /// </summary>
        private static bool IsBukenPath(string drivePath, UdtBukenKanri buken)
        {
            return IsFileName(buken.BUKEN_NM) && IsUnderDrive(drivePath, buken.BUKEN_FOLDER);
        }
    }
}
