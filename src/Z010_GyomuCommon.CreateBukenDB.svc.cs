/*
 * Creates and registers a new property database. createBukenDB builds a target path from the first
 * requested property and uses IsInsideFolder to confirm that the path stays under the instance's
 * drive folder. It then attaches the database with DBOperationUtility.ProcAttach, runs
 * WriteBukenDBInit against the new database, and runs WriteBukenKanri against the basic database,
 * in that order. If a step after the attach fails or throws, the method tries to detach the
 * database and delete its .mdf and .ldf files before returning false.
 */
using SYMETEC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

/// <summary>
/// Z010_GyomuCommon(共通メソッド)
/// </summary>
namespace K_RC_SERVER
{
    #region 実装

    /// <summary>
    /// Z010_GyomuCommon1
    /// </summary>
    public partial class Z010_GyomuCommon : KRcServiceBase, IZ010_GyomuCommon
    {
        #region フィールド

        private static string NullToken = "\\N";

        private enum KAI_CD_KBN : int
        {
            SUIHEI = 0,
            SUICHOKU = 1,
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 物件用データベースファイルの新規作成行います
        /// </summary>
        /// <param name="prm">WsBukenOperation</param>
        public bool createBukenDB(WsBukenOperation prm)
        {
            // Becomes true once the attach succeeds; the catch block checks it so that only an
            // attached database is detached and removed.
            var result = false;

            // Only the first listed property is created. First sits outside the try, so an empty
            // TargetBukenList throws InvalidOperationException to the caller instead of returning
            // false.
            UdtBukenKanri buken = prm.TargetBukenList.First();
            string dbFolder = PathUtility.GetDbFolder(prm.DBConnection.InstanceName);
            // Source name passed to ProcAttach: the configured empty database name with the R110_
            // prefix, in the instance's database folder.
            string attachDBName = Path.Combine(dbFolder, "R110_" + Properties.Settings.Default.DB_EMPTY);
            string targetDBName = Path.Combine(buken.BUKEN_FOLDER, "R110_" + buken.BUKEN_NM);

            string driveFolder = PathUtility.GetDrivePath(prm.DBConnection.InstanceName);
            // Path.Combine returns its second argument unchanged when that argument is rooted, so
            // an absolute BUKEN_FOLDER would discard driveFolder, and .. segments can also climb
            // out; the check below rejects both cases before anything is attached.
            targetDBName = Path.Combine(driveFolder, targetDBName);

            if (!IsInsideFolder(driveFolder, targetDBName))
            {
                return false;
            }

            // ProcAttach records the files it has created here, so a failed attach can delete
            // them; each delete is best-effort, and one failed delete does not stop the others.
            List<string> filesAttached = new List<string>();
            try
            {
                if (!DBOperationUtility.ProcAttach(filesAttached, this, prm.DBConnection, attachDBName, targetDBName))
                {
                    foreach (var fileName in filesAttached)
                    {
                        try
                        {
                            File.Delete(fileName);
                        }
                        catch
                        {
                        }
                    }
                    return false;
                }
                result = true;

                #region バージョン情報

                FileVersionInfo ver = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                int major = ver.FileMajorPart;
                int minor = ver.FileMinorPart;
                int revision = ver.FilePrivatePart;

                #endregion

                #region 物件用DBの初期設定

                // Runs against the newly attached database, selected by BUKEN_NM, so it can only
                // follow a successful attach.
                using (var proc = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteBukenDBInit).Name,
                                                    prm.DBConnection.InstanceName,
                                                    prm.DBConnection.UserName,
                                                    prm.DBConnection.Password,
                                                    buken.BUKEN_NM, null
                                                    ))
                {
                    proc.SetParam("BUKEN_DB", System.Data.SqlDbType.NVarChar, string.Empty);
                    proc.SetParam("CREATE_MAJOR_NO", System.Data.SqlDbType.Int, major);
                    proc.SetParam("CREATE_MINOR_NO", System.Data.SqlDbType.Int, minor);
                    proc.SetParam("CREATE_REVISION_NO", System.Data.SqlDbType.Int, revision);
                    proc.SetParam("CALC_KIJUN_CD", System.Data.SqlDbType.Char, prm.FunctionCd);

                    proc.ExecProcedure();

                    // On failure the files are only deleted when the detach succeeds; SQL Server
                    // holds attached files open. Either way the creation fails.
                    if (proc.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                    {
                        if (DBOperationUtility.ProcDetach(this, prm.DBConnection, buken.BUKEN_NM))
                        {
                            try
                            {
                                File.Delete(targetDBName + ".mdf");
                                File.Delete(targetDBName + ".ldf");
                            }
                            catch
                            {
                            }
                        }

                        return false;
                    }

                }

                #endregion

                #region 新規DBの物件管理の初期設定

                // WriteBukenKanri takes a table-valued parameter, so the single property is
                // wrapped in a list and converted with List2DataTable. It writes to the basic
                // database, so the property is only registered after its own database was
                // initialised.
                IList<UdtBukenKanri> bukenInfo = new List<UdtBukenKanri>();
                bukenInfo.Add(buken);

                using (var proc = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteBukenKanri).Name,
                                                    prm.DBConnection.InstanceName,
                                                    prm.DBConnection.UserName,
                                                    prm.DBConnection.Password, Properties.Settings.Default.DB_BASIC, null))
                {
                    proc.SetParam("UdtBukenKanri", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(bukenInfo));

                    proc.ExecProcedure();
                    
                    // A failure here also discards the new database even though its initialisation
                    // succeeded, so success is never reported for a database that was not
                    // registered.
                    if (proc.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                    {
                        if (DBOperationUtility.ProcDetach(this, prm.DBConnection, buken.BUKEN_NM))
                        {
                            try
                            {
                                File.Delete(targetDBName + ".mdf");
                                File.Delete(targetDBName + ".ldf");
                            }
                            catch
                            {
                            }
                        }

                        return false;
                    }
                }

                #endregion

                return true;
            }
            catch (Exception)
            {
                // Any exception after the attach takes the same detach-and-delete path as a
                // procedure failure; an exception before or during the attach only returns false.
                if (result)
                {
                    if (DBOperationUtility.ProcDetach(this, prm.DBConnection, prm.TargetBukenList.First().BUKEN_NM))
                    {
                        try
                        {
                            File.Delete(targetDBName + ".mdf");
                            File.Delete(targetDBName + ".ldf");
                        }
                        catch
                        {
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 指定したパスが基準フォルダー配下にあるか判定します
        /// </summary>
        /// <param name="baseFolder">基準フォルダー</param>
        /// <param name="path">判定するパス</param>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            try
            {
                // An empty or null base resolves to the current directory. The separator is
                // appended so that a base of D:\data does not accept D:\data2\x, which shares the
                // same text prefix.
                string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
                if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    root += Path.DirectorySeparatorChar;
                }
                // GetFullPath resolves .. before comparing: under base D:\data, D:\data\..\x
                // becomes D:\x and is rejected. The comparison ignores case, and the base folder
                // itself, lacking the trailing separator, does not count as inside.
                string full = Path.GetFullPath(path);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Invalid path characters or any other error from GetFullPath count as outside.
                return false;
            }
        }
        #endregion
    }

    #endregion
}
