/*
 * Manages drawing folders under an instance's CAD folder: it creates, copies, deletes and renames
 * them, zips one for export and unpacks an imported zip. Each public method gets the folder from
 * PathUtility, builds every path under it through combineInFolder, and does the file work first.
 * Most operations then write rows through the WriteFusezuKanri procedure, with ShoriKbn 1 where
 * the code's comments say a row is removed and ShoriKbn 0 where a new row is written. Any
 * exception is caught and only turns the status to NG. Every method sets OK or NG with setStatus
 * and then calls returnResponse. Copy, delete, rename and import return OK with no work when the
 * connection is in reference mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Text;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_SERVER.Utility;

namespace K_RC_SERVER
{
    /// <summary>
    /// 図画管理機能に使用する共通処理を提供します。
    /// </summary>
    public partial class Z010_GyomuCommon : KRcServiceBase, IZ010_GyomuCommon
    {
        #region 図画管理の共通処理
        /// <summary>
        /// 図画を新規登録します。
        /// </summary>
        /// <param name="prm">図画新規登録 リクエストパラメータオブジェクト</param>
        public void NewFusezu(WsFusezuOperation prm)
        {
            try
            {
                // 対象図画ファイルの保持フォルダパスを取得する。
                string fusezuFolder = PathUtility.GetCadFolder(prm.DBConnection.InstanceName);
                // 対象応力校正のデータを取得する。
                UdtFusezuKanri udtFusezuKanri = prm.TargetFusezuList.First();

                // 図画の登録先フォルダを作成する。
                string folder = combineInFolder(fusezuFolder, udtFusezuKanri.FUSEZU_NM);

                // Only the folder is created and no management row is written. CreateDirectory
                // does nothing when the folder already exists, so an existing name still reports
                // OK. An empty TargetFusezuList makes First() throw, which ends in NG.
                Directory.CreateDirectory(folder);

                // 無事に終了したら終了コード=0にして戻り値を返す
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                // Every failure ends here with the same NG status, including a name that
                // combineInFolder rejects for pointing outside the CAD folder. The exception
                // itself is not passed back.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // This runs on both the OK and the NG path, so a response is always sent after the
            // status is set.
            this.returnResponse();
        }


        /// <summary>
        /// 図画をコピーします。
        /// </summary>
        /// <param name="prm">図画新規登録 リクエストパラメータオブジェクト</param>
        public void CopyFusezu(WsFusezuOperation prm)
        {
            // In reference mode the method reports OK and returns before touching any file or the
            // database.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            try
            {
                // 対象図画ファイルの保持フォルダパスを取得する。
                string fusezuFolder = PathUtility.GetCadFolder(prm.DBConnection.InstanceName);

                // 対象応力校正のデータを取得する。
                UdtFusezuKanri udtFusezuKanri = prm.TargetFusezuList.First();
                // The source folder comes from the first target's name and the destination from
                // prm.FusezuName. Both go through combineInFolder, so a name such as "..\x" throws
                // before anything is created.
                string folder = combineInFolder(fusezuFolder, udtFusezuKanri.FUSEZU_NM);
                string copyFolder = combineInFolder(fusezuFolder, prm.FusezuName);

                // コピー先フォルダを作成する。
                Directory.CreateDirectory(copyFolder);
                // The source folder's attributes are copied onto the new folder. If the source
                // does not exist, GetAttributes throws and the result is NG, but the destination
                // folder created just before stays in place.
                File.SetAttributes(copyFolder, File.GetAttributes(folder));

                // 各ファイルを取得
                foreach (string srcFile in Directory.GetFiles(folder))
                {
                    string fileName = Path.GetFileName(srcFile);
                    // Every occurrence of the old name in the file name is replaced. For example,
                    // copying "A" to "B" turns "A.k10r" into "B.k10r", and "AA_A.txt" into
                    // "BB_B.txt". GetFiles lists only the top level of the folder, so subfolders
                    // are not copied.
                    string copyFileName = fileName.Replace(udtFusezuKanri.FUSEZU_NM, prm.FusezuName);
                    string destFile = combineInFolder(copyFolder, copyFileName);

                    // Overwrite is true, so a file of the same name already in the destination is
                    // replaced rather than causing NG.
                    File.Copy(srcFile, destFile, true);
                }

                // 図画管理テーブが書き込み処理で、更新日付が更新するので、
                // 一度削除してから再登録とする。
                {
                    // Only the name and the date are set; other fields keep their defaults.
                    // DateTime.Now.Date drops the time, so the stored value is midnight of the
                    // current day.
                    UdtFusezuKanri udtNew = new UdtFusezuKanri();

                    udtNew.FUSEZU_NM = prm.FusezuName;
                    udtNew.UPDATE_DATETIME = DateTime.Now.Date;

                    // A new connection is opened for each procedure call and disposed by the using
                    // block when the call ends.
                    using (DataBaseAccess dataBase = getDataBaseAccess(
                        typeof(ProcedureConstant.WriteFusezuKanri).Name,
                        prm.DBConnection.InstanceName,
                        prm.DBConnection.UserName,
                        prm.DBConnection.Password,
                        K_RC_SERVER.Properties.Settings.Default.DB_BASIC)
                    )
                    {
                        // パラメータの設定
                        dataBase.SetParam("ShoriKbn", SqlDbType.Int, 0);
                        // The single row is passed as a structured table parameter built from a
                        // one-element list.
                        dataBase.SetParam("UdtFusezuKanri", SqlDbType.Structured,
                            DataObjectUtility.List2DataTable(new List<UdtFusezuKanri> { udtNew })
                        );
                        dataBase.ExecProcedure();
                    }
                }
                // 無事に終了したら終了コード=0にして戻り値を返す
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            this.returnResponse();
        }


        /// <summary>
        /// 図画を削除します。
        /// </summary>
        /// <param name="prm">図画新規登録 リクエストパラメータオブジェクト</param>
        public void DeleteFusezu(WsFusezuOperation prm)
        {
            // As in the other methods, reference mode reports OK without deleting anything.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            try
            {
                // 対象図画ファイルの保持フォルダパスを取得する。
                string fusezuFolder = PathUtility.GetCadFolder(prm.DBConnection.InstanceName);
                // 対象応力校正のデータを取得する。

                // フォルダ削除でエラーになっても、後続は絶対に実行する
                foreach (UdtFusezuKanri udtFusezuKanri in prm.TargetFusezuList)
                {
                    // combineInFolder sits outside the inner try. An invalid name therefore stops
                    // the whole loop with NG, and the targets processed before it stay deleted.
                    string folder = combineInFolder(fusezuFolder, udtFusezuKanri.FUSEZU_NM);
                    // Errors from the folder delete are swallowed, so the row is still removed
                    // when the folder is missing or locked.
                    try
                    {
                        // フォルダごと図画を削除する
                        Directory.Delete(folder, true);
                    }
                    catch
                    {
                        //エラーが起きても後続の処理を行うので、無視
                    }

                    using (DataBaseAccess dataBase = getDataBaseAccess(
                        typeof(ProcedureConstant.WriteFusezuKanri).Name,
                        prm.DBConnection.InstanceName,
                        prm.DBConnection.UserName,
                        prm.DBConnection.Password,
                        K_RC_SERVER.Properties.Settings.Default.DB_BASIC)
                    )
                    {
                        // パラメータの設定
                        dataBase.SetParam("ShoriKbn", SqlDbType.Int, 1);
                        dataBase.SetParam("UdtFusezuKanri", SqlDbType.Structured,
                            DataObjectUtility.List2DataTable(new List<UdtFusezuKanri> { udtFusezuKanri })
                        );
                        // Each target is removed in its own procedure call. A database error stops
                        // the loop, and the remaining targets are left untouched.
                        dataBase.ExecProcedure();
                    }
                }
                // 無事に終了したら終了コード=0にして戻り値を返す
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            this.returnResponse();
        }

        /// <summary>
        /// 図画をリネームします。
        /// </summary>
        /// <param name="prm">図画新規登録 リクエストパラメータオブジェクト</param>
        public void RenameFusezu(WsFusezuOperation prm)
        {
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            try
            {
                // 対象図画ファイルの保持フォルダパスを取得する。
                string fusezuFolder = PathUtility.GetCadFolder(prm.DBConnection.InstanceName);

                // 対象応力校正のデータを取得する。
                UdtFusezuKanri udtFusezuKanri = prm.TargetFusezuList.First();

                // The copy steps match CopyFusezu; the original folder is deleted afterwards.
                string folder = combineInFolder(fusezuFolder, udtFusezuKanri.FUSEZU_NM);
                string copyFolder = combineInFolder(fusezuFolder, prm.FusezuName);

                // コピー先フォルダを作成する。
                Directory.CreateDirectory(copyFolder);
                File.SetAttributes(copyFolder, File.GetAttributes(folder));

                // 各ファイルを取得
                foreach (string srcFile in Directory.GetFiles(folder))
                {
                    string fileName = Path.GetFileName(srcFile);
                    string copyFileName = fileName.Replace(udtFusezuKanri.FUSEZU_NM, prm.FusezuName);
                    string destFile = combineInFolder(copyFolder, copyFileName);

                    File.Copy(srcFile, destFile, true);
                }

                // 更新成功した場合のみ元の図画を削除する
                {
                    // This is the same path as the source folder. It is reached only when every
                    // file copy succeeded, because any copy exception jumps straight to the catch.
                    string deleteFolder = combineInFolder(fusezuFolder, udtFusezuKanri.FUSEZU_NM);
                    Directory.Delete(deleteFolder, true);
                }

                // 図画管理から名称変更前の図画を削除する
                using (DataBaseAccess dataBase = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteFusezuKanri).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    K_RC_SERVER.Properties.Settings.Default.DB_BASIC)
                )
                {
                    // パラメータの設定
                    dataBase.SetParam("ShoriKbn", SqlDbType.Int, 1);
                    dataBase.SetParam("UdtFusezuKanri", SqlDbType.Structured,
                        DataObjectUtility.List2DataTable(new List<UdtFusezuKanri> { udtFusezuKanri })
                    );
                    // The row under the old name is removed first. A new row under prm.FusezuName
                    // is then written with today's date.
                    dataBase.ExecProcedure();
                }

                // 図画管理テーブルが書き込み処理のため更新日時が上書きされてしまうため、
                // 登録処理から先に消して最後のここで書く
                {
                    UdtFusezuKanri udtNew = new UdtFusezuKanri();

                    udtNew.FUSEZU_NM = prm.FusezuName;
                    udtNew.UPDATE_DATETIME = DateTime.Now.Date;

                    using (DataBaseAccess dataBase = getDataBaseAccess(
                        typeof(ProcedureConstant.WriteFusezuKanri).Name,
                        prm.DBConnection.InstanceName,
                        prm.DBConnection.UserName,
                        prm.DBConnection.Password,
                        K_RC_SERVER.Properties.Settings.Default.DB_BASIC)
                    )
                    {
                        // パラメータの設定
                        dataBase.SetParam("ShoriKbn", SqlDbType.Int, 0);
                        dataBase.SetParam("UdtFusezuKanri", SqlDbType.Structured,
                            DataObjectUtility.List2DataTable(new List<UdtFusezuKanri> { udtNew })
                        );
                        dataBase.ExecProcedure();
                    }
                }
                // 無事に終了したら終了コード=0にして戻り値を返す
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            this.returnResponse();
        }
        #endregion

        #region 図画管理のエクスポート/インポートの共通処理
        /// <summary>
        /// 圧縮した図画を返します。
        /// </summary>
        /// <param name="prm">図画新規登録 リクエストパラメータオブジェクト</param>
        public WsFusezuOperation CompressFusezu(WsFusezuOperation prm)
        {
            // The drawing is zipped into the temp folder, read back into prm.FusezuFileInf, and
            // prm is returned with the status.
            try
            {
                // 仮登録フォルダパス
                string tempFolder = PathUtility.GetTempFolder(prm.DBConnection.InstanceName);

                // 対象図画ファイルの保持フォルダパスを取得する。
                string fusezuFolder = PathUtility.GetCadFolder(prm.DBConnection.InstanceName);

                // 対象応力校正のデータを取得する。
                UdtFusezuKanri udtFusezuKanri = prm.TargetFusezuList.First();

                // 一時圧縮ファイルのパスを取得し、既存のものを削除する。
                string tempFile = combineInFolder(tempFolder, udtFusezuKanri.FUSEZU_NM + ".tmp");

                // File.Delete does not throw when the file is absent. This clears any leftover
                // archive with the same name before the archive is created again.
                File.Delete(tempFile);

                // ファイルをコピーして、圧縮
                string folder = combineInFolder(fusezuFolder, udtFusezuKanri.FUSEZU_NM);

                // includeBaseDirectory is true, so entries begin with the drawing folder's name,
                // such as "A/A.k10r". ReadCompressFusezu depends on this single top-level folder.
                // Entry names use code page 932, the same as the extraction.
                ZipFile.CreateFromDirectory(folder, tempFile, CompressionLevel.Optimal, true, Encoding.GetEncoding(932));

                using (FileStream compressFile = new FileStream(tempFile, FileMode.Open, FileAccess.Read))
                {
                    // バイト配列に入れる。
                    prm.FusezuFileInf = new byte[compressFile.Length];
                    // The buffer is sized to the whole archive length, and its bytes are what the
                    // caller receives.
                    compressFile.Read(prm.FusezuFileInf, 0, prm.FusezuFileInf.Length);
                }

                // 一時作業をすべて削除
                foreach (string file in Directory.GetFiles(tempFolder, udtFusezuKanri.FUSEZU_NM + ".*"))
                {
                    // The pattern name + ".*" matches the ".tmp" archive and any other temp file
                    // named after the drawing plus an extension. For drawing "A", it removes
                    // "A.tmp".
                    FileInfo fileInfo = new FileInfo(file);
                    fileInfo.Delete();
                }
                // 無事に終了したら終了コード=0にして戻り値を返す
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // The same prm object is returned, whether the status is OK or NG.
            return this.returnResponse(prm);
        }
        /// <summary>
        /// 圧縮した図画から図画を展開する。
        /// </summary>
        /// <param name="prm">図画新規登録 リクエストパラメータオブジェクト</param>
        public void ReadCompressFusezu(WsFusezuOperation prm)
        {
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            // This is declared outside the try so that the catch can remove the working folder.
            string tempFolder = null;

            try
            {
                // 仮登録フォルダパス
                tempFolder = Path.Combine(PathUtility.GetTempFolder(prm.DBConnection.InstanceName), DateTime.Now.Ticks.ToString());
                // 対象図画ファイルの保持フォルダパスを取得する。
                string fusezuFolder = PathUtility.GetCadFolder(prm.DBConnection.InstanceName);

                // 対象応力校正のデータを取得する。
                UdtFusezuKanri udtFusezuKanri = prm.TargetFusezuList.First();

                // 図画の登録先フォルダを作成する。
                string tempFile = combineInFolder(tempFolder, udtFusezuKanri.FUSEZU_NM);

                // The working folder is a subfolder named after the current tick count, which
                // keeps concurrent imports apart, for example Temp\638000000000000000.
                if (Directory.Exists(tempFolder))
                {
                    Directory.Delete(tempFolder, true);
                }
                else
                {
                    Directory.CreateDirectory(tempFolder);
                }

                // 圧縮ファイルを出力
                File.WriteAllBytes(tempFile + ".F01", prm.FusezuFileInf);

                // 一時保存した圧縮ファイルを展開する。
                // 展開すると、展開先に指定したフォルダの下に、フォルダが作成される。
                ZipFile.ExtractToDirectory(tempFile + ".F01", tempFolder, Encoding.GetEncoding(932));

                // The archive holds one top-level folder, so the first subdirectory is taken as
                // the extracted drawing. For example, "A/A.k10r" extracts to tempFolder\A, which
                // gives the name "A". That name replaces FUSEZU_NM on the first target.
                string originalFusezu = Directory.GetDirectories(tempFolder).FirstOrDefault();

                string fileName = Path.GetFileName(originalFusezu);

                // 図画名をセットする。
                udtFusezuKanri.FUSEZU_NM = fileName;

                #region コンバート用の処理
                if (prm.ConvertFusezu == RcCommonConstant.ConvertVersionType.VER4)
                {
                    // さくら+
                    if (File.Exists(Path.Combine(originalFusezu, fileName + ".k10r")))
                    {
                        File.Move(Path.Combine(originalFusezu, fileName + ".k10r"), Path.Combine(originalFusezu, fileName + ".k10r"));
                    }

                    // さくら+でコメント設定で出力されるプロジェクトア
                    if (File.Exists(Path.Combine(originalFusezu, fileName + ".k10d")))
                    {
                        File.Move(Path.Combine(originalFusezu, fileName + ".k10d"), Path.Combine(originalFusezu, fileName + ".k10d"));
                    }
                }
                #endregion

                // The destination is named after the folder inside the archive. The last target
                // names an existing drawing that the import replaces; with a single target,
                // First() and Last() are the same item.
                string fusezuFullPath = combineInFolder(fusezuFolder, udtFusezuKanri.FUSEZU_NM);
                var srcFusezu = prm.TargetFusezuList.Last();
                string srcFusezuFullPath = combineInFolder(fusezuFolder, srcFusezu.FUSEZU_NM);

                // 仮登録先フォルダに存在するファイルを移動する
                if (srcFusezuFullPath != null && Directory.Exists(srcFusezuFullPath))
                {
                    // The drawing being replaced is removed before the move.
                    Directory.Delete(srcFusezuFullPath, true);
                }
                if (Directory.Exists(fusezuFullPath))
                {
                    // Directory.Move throws when the destination exists, so a folder already
                    // carrying the archive's name is removed first.
                    Directory.Delete(fusezuFullPath, true);
                }

                // The extracted folder moves from the temp area into the CAD folder. The next line
                // then removes the working folder, together with the written ".F01" archive.
                Directory.Move(originalFusezu, fusezuFullPath);
                Directory.Delete(tempFolder, true);

                // 図画管理DBに登録する
                // エクスポート時と状態を合わせるため、一度削除する
                using (DataBaseAccess dataBase = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteFusezuKanri).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    K_RC_SERVER.Properties.Settings.Default.DB_BASIC)
                )
                {
                    // パラメータの設定
                    dataBase.SetParam("ShoriKbn", SqlDbType.Int, 1);
                    // The row for the drawing being replaced (the last target) is removed.
                    dataBase.SetParam("UdtFusezuKanri", SqlDbType.Structured,
                        DataObjectUtility.List2DataTable(new List<UdtFusezuKanri> { prm.TargetFusezuList.Last() })
                    );
                    dataBase.ExecProcedure();
                }

                // 展開した図画名の図画管理も削除する
                using (DataBaseAccess dataBase = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteFusezuKanri).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    K_RC_SERVER.Properties.Settings.Default.DB_BASIC)
                )
                {
                    // パラメータの設定
                    dataBase.SetParam("ShoriKbn", SqlDbType.Int, 1);
                    // The row for the name read from the archive is also removed, so no row is
                    // left under either old name.
                    dataBase.SetParam("UdtFusezuKanri", SqlDbType.Structured,
                        DataObjectUtility.List2DataTable(new List<UdtFusezuKanri> { udtFusezuKanri })
                    );
                    dataBase.ExecProcedure();
                }

                // ユーザが入力した名称に修正
                {
                    // A single new row is written under prm.FusezuName, with today's date at
                    // midnight.
                    UdtFusezuKanri udtNew = new UdtFusezuKanri();

                    udtNew.FUSEZU_NM = prm.FusezuName;
                    udtNew.UPDATE_DATETIME = DateTime.Now.Date;

                    using (DataBaseAccess dataBase = getDataBaseAccess(
                        typeof(ProcedureConstant.WriteFusezuKanri).Name,
                        prm.DBConnection.InstanceName,
                        prm.DBConnection.UserName,
                        prm.DBConnection.Password,
                        K_RC_SERVER.Properties.Settings.Default.DB_BASIC)
                    )
                    {
                        // パラメータの設定
                        dataBase.SetParam("ShoriKbn", SqlDbType.Int, 0);
                        dataBase.SetParam("UdtFusezuKanri", SqlDbType.Structured,
                            DataObjectUtility.List2DataTable(new List<UdtFusezuKanri> { udtNew })
                        );
                        dataBase.ExecProcedure();
                    }
                }

                // 無事に終了したら終了コード=0にして戻り値を返す
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                // On failure the tick-named working folder is removed, so extracted files do not
                // build up in the temp folder.
                if (!string.IsNullOrEmpty(tempFolder) && Directory.Exists(tempFolder))
                {
                    Directory.Delete(tempFolder, true);
                }
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            this.returnResponse();
        }


        #endregion

        /// <summary>
        /// 指定フォルダ配下のパスを結合します。フォルダ外を指す場合は例外とします。
        /// </summary>
        private static string combineInFolder(string baseFolder, string name)
        {
            // If name is an absolute path, Path.Combine returns it unchanged, so the prefix check
            // below also rejects absolute names.
            string path = Path.Combine(baseFolder, name);
            // An empty base folder is measured against the current directory.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            // A trailing separator is ensured so that the base "C:\Cad" does not accept
            // "C:\Cad2\x" as being inside it.
            string prefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? basePath : basePath + Path.DirectorySeparatorChar;
            // The check compares full paths without regard to case. For example, with base
            // "C:\Cad", "A" resolves to "C:\Cad\A" and passes, while "..\x" resolves to "C:\x" and
            // throws. "." resolves to "C:\Cad" itself, which lacks the separator and also throws.
            if (!Path.GetFullPath(path).StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Invalid name.", nameof(name));
            }
            // The combined path is returned as built, not the normalized full path used for the
            // check.
            return path;
        }
    }
}
