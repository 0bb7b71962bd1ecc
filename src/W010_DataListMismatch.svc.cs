/*
 * Reconciles a server's project databases with the R110_ .mdf files under its data folder and with
 * the management table that lists them, then does the same for the subfolders of the CAD folder.
 * CheckMismatch reduces each attached database to a drive-relative folder ending in a separator
 * and a name without the R110_ prefix. It attaches any .mdf file not yet attached and reads the
 * list again. It then builds D (delete), U (update) and I (insert) rows and sends them to a stored
 * procedure as one table-valued parameter. After that it removes duplicate rows for the same name
 * and folder and calls CheckFusezu; each exit sets a status before returnResponse.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_COMMON_LIB.Constant;
using K_RC_SERVER_LIB.Constant.Procedure;

namespace K_RC_SERVER
{
    public class W010_DataListMismatch : KRcServiceBase, IW010_DataListMismatch
    {
        /// <summary>
        /// prm.data is an optional folder without its drive; when empty, the whole data folder is
        /// searched, including every subfolder.
        /// </summary>
        public void CheckMismatch(WsStringData prm)
        {
            // In reference mode nothing is attached or written, and the result is reported as OK.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                //参照モードの場合は何もしない
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                //処理終了
                this.returnResponse();
                return;
            }
            try
            {
                string WK_CheckFolder = prm.data;
                bool isPath = false;

                //DB照合処理
                if (String.IsNullOrEmpty(WK_CheckFolder))
                {
                    //CADﾌｫﾙﾀﾞ情報取得
                    WK_CheckFolder = PathUtility.GetDataFolder(prm.DBConnection.InstanceName);

                    //ドライブを取り除く
                    string drivePath = PathUtility.GetDrivePath(WK_CheckFolder);
                    // A separator is added if the drive path lacks one, so that the cut also
                    // removes it; for example, drive "D:\" and folder "D:\Data\K" leave "Data\K".
                    // No trailing separator is added here, which is why this case matches database
                    // folders by prefix rather than exactly.
                    if (!drivePath.EndsWith(Path.DirectorySeparatorChar.ToString())) { drivePath += Path.DirectorySeparatorChar; };
                    WK_CheckFolder = WK_CheckFolder.StartsWith(drivePath) ? WK_CheckFolder.Substring(drivePath.Length) : WK_CheckFolder;

                    // CADフォルダをチェックした場合は存在確認も行うために、パスをチェックする
                    isPath = true;
                }

                //データベース建設管理情報を取得する
                IEnumerable<UdtBukenKanri> dblist = ExecReadProcedureUtility.ExecReadDatabaseList(this, prm.DBConnection, Properties.Settings.Default.DB_BASIC);

                // A null list means the read failed; the method stops as NG before anything is
                // attached or written.
                if (dblist == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }

                foreach (UdtBukenKanri db in dblist)
                {
                    // BUKEN_FOLDER arrives as a file path; keeping only its folder turns
                    // "D:\Data\K\R110_A.mdf" into "D:\Data\K", and the lines below make that
                    // "Data\K\".
                    db.BUKEN_FOLDER = Path.GetDirectoryName(db.BUKEN_FOLDER);

                    //ドライブを取り除く
                    string drivePath = PathUtility.GetDrivePath(db.BUKEN_FOLDER);
                    if (!drivePath.EndsWith(Path.DirectorySeparatorChar.ToString())) { drivePath += Path.DirectorySeparatorChar; };
                    // The trailing separator is appended so a folder entry matches a folder-form
                    // WK_CheckFolder; "Data\P1" and "Data\P10" stay distinct under an exact
                    // compare.
                    db.BUKEN_FOLDER = (db.BUKEN_FOLDER.StartsWith(drivePath) ? db.BUKEN_FOLDER.Substring(drivePath.Length) : db.BUKEN_FOLDER) + Path.DirectorySeparatorChar;

                    // Names are compared without their prefix from here on, so "R110_A" becomes
                    // "A"; a name shorter than the prefix throws and ends in the catch as NG.
                    db.BUKEN_NM = db.BUKEN_NM.Substring("R110_".Length);
                }

                IEnumerable<UdtBukenKanri> dblist_tmp;

                // A given folder must equal the database folder exactly; the data folder matches
                // every database whose folder starts with it.
                if (!isPath)
                {
                    //指定フォルダ以下にDBが存在しているかを確認
                    dblist_tmp = dblist.Where(x => x.BUKEN_FOLDER == WK_CheckFolder);
                }
                else
                {
                    dblist_tmp = dblist.Where(x => x.BUKEN_FOLDER.StartsWith(WK_CheckFolder));
                }

                //ファイルフォルダにて、MDFファイルを確認し、データベースで未登録のものがあれば接続する
                DirectoryInfo di = new DirectoryInfo
                    (Path.Combine(PathUtility.GetDrivePath(prm.DBConnection.InstanceName), WK_CheckFolder));

                // 指定フォルダはデータフォルダ以下に限る
                if (!isPath && !IsInsideFolder(di.FullName, PathUtility.GetDataFolder(prm.DBConnection.InstanceName)))
                {
                    // The resolved folder lies outside the data folder, for example through ".."
                    // segments or a rooted prm.data, which Path.Combine returns unchanged. The
                    // method stops as NG.
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }

                FileInfo[] fiDB;

                if (!isPath)
                {
                    // A given folder is searched only at its top level; the data folder is
                    // searched through all its subfolders.
                    fiDB = di.GetFiles("R110_*.mdf", SearchOption.TopDirectoryOnly);
                }
                else
                {
                    fiDB = di.GetFiles("R110_*.mdf", SearchOption.AllDirectories);
                }

                bool isNotResistDb = false;

                foreach (FileInfo file in fiDB)
                {
                    // The lookup compares names only, so in the recursive case a file counts as
                    // attached if a database with the same name is attached from any folder under
                    // the data folder.
                    UdtBukenKanri dbitem = dblist_tmp.Where(x => x.BUKEN_NM == Path.GetFileNameWithoutExtension(file.Name).Substring("R110_".Length)).FirstOrDefault();

                    if (dbitem == null)
                    {
                        // 未登録DBのアタッチ処理を行う
                        if (!DBOperationUtility.ProcAttach(this, prm.DBConnection, file.FullName))
                        {
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                            this.returnResponse();
                            return;
                        }
                        isNotResistDb = true;
                    }
                }

                // The list is read again so that databases attached above appear in dblist_tmp.
                // The normalisation below must stay identical to the first pass, or later name and
                // folder compares would stop matching.
                if (isNotResistDb)
                {
                    //データベース建設管理情報を再取得する
                    dblist = ExecReadProcedureUtility.ExecReadDatabaseList(this, prm.DBConnection, Properties.Settings.Default.DB_BASIC);

                    if (dblist == null)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        this.returnResponse();
                        return;
                    }

                    foreach (UdtBukenKanri db in dblist)
                    {
                        db.BUKEN_FOLDER = System.IO.Path.GetDirectoryName(db.BUKEN_FOLDER);

                        //ドライブを取り除く
                        string drivePath = PathUtility.GetDrivePath(db.BUKEN_FOLDER);
                        if (!drivePath.EndsWith(Path.DirectorySeparatorChar.ToString())) { drivePath += Path.DirectorySeparatorChar; };
                        db.BUKEN_FOLDER = (db.BUKEN_FOLDER.StartsWith(drivePath) ? db.BUKEN_FOLDER.Substring(drivePath.Length) : db.BUKEN_FOLDER) + Path.DirectorySeparatorChar;

                        db.BUKEN_NM = db.BUKEN_NM.Substring("R110_".Length);
                    }

                    if (!isPath)
                    {
                        //指定フォルダ以下にDBが存在しているかを確認
                        dblist_tmp = dblist.Where(x => x.BUKEN_FOLDER == WK_CheckFolder);
                    }
                    else
                    {
                        dblist_tmp = dblist.Where(x => x.BUKEN_FOLDER.StartsWith(WK_CheckFolder));
                    }
                }

                //DBに付いているが、データベース建設履歴で未登録のものがあれば登録する
                //データベース建設管理テーブルに登録されている全データを取得する
                IEnumerable<UdtBukenKanri> backlist =
                    ExecReadProcedureUtility.ExecReadBukenKanri(this, prm.DBConnection, null, null, null);

                // A failed read of the management table stops the method as NG; any attaches
                // already made are kept.
                if (backlist == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }

                IList<UdtBukenKanri> odr_dbfoldrtlist;

                // Table rows are compared as stored, without normalisation, so they match only
                // when their folder is kept in the same drive-relative form that ends in a
                // separator.
                if (!isPath)
                {
                    //指定フォルダ以下にDBが存在しているかを確認
                    odr_dbfoldrtlist = backlist.Where(x => x.BUKEN_FOLDER == WK_CheckFolder).ToList();
                }
                else
                {
                    odr_dbfoldrtlist = backlist.Where(x => x.BUKEN_FOLDER.StartsWith(WK_CheckFolder)).ToList();
                }

                //DBにアタッチされていない履歴は削除対象とする
                foreach (UdtBukenKanri bukenkanri in odr_dbfoldrtlist)
                {
                    // A row is marked for deletion when no attached database has both its name and
                    // its folder.
                    UdtBukenKanri bukenitem = dblist_tmp.Where(x => x.BUKEN_NM == bukenkanri.BUKEN_NM && x.BUKEN_FOLDER == bukenkanri.BUKEN_FOLDER).FirstOrDefault();

                    if (bukenitem == null)
                    {
                        bukenkanri.UPDATE_CD = "D";
                    }
                }

                // Move detection runs only for the whole data folder. With a given folder,
                // IS_SELECTED stays unset, so each attached database there whose file was found is
                // sent below as an insert.
                if (String.IsNullOrEmpty(prm.data))
                {
                    foreach (UdtBukenKanri item in backlist)
                    {
                        UdtBukenKanri item_tmp = dblist_tmp.Where(x => x.BUKEN_NM == item.BUKEN_NM).FirstOrDefault();

                        if (item_tmp != null)
                        {
                            // For example, row A stored under "Data\K\" while database A is
                            // attached from "Data\M\" becomes an update whose folder is "Data\M\".
                            if (item.BUKEN_FOLDER != item_tmp.BUKEN_FOLDER)
                            {
                                item.UPDATE_CD = "U";
                                item.BUKEN_FOLDER = item_tmp.BUKEN_FOLDER;
                                odr_dbfoldrtlist.Add(item);
                            }
                            // Marking the attached entry keeps the insert loop below from adding a
                            // second row for it.
                            item_tmp.IS_SELECTED = true;
                        }
                    }
                }

                // fileのみに保存されていたデータは追加
                foreach (UdtBukenKanri dbitem in dblist_tmp.Where(x => true != x.IS_SELECTED))
                {
                    // The insert needs the file found on disk; its last write time becomes
                    // UPDATE_DT.
                    FileInfo file = fiDB.Where(x => x.Name == "R110_" + dbitem.BUKEN_NM + ".mdf").FirstOrDefault();

                    if (file != null)
                    {
                        UdtBukenKanri bukenitem = new UdtBukenKanri();
                        bukenitem.UPDATE_CD = "I";
                        bukenitem.BUKEN_NM = dbitem.BUKEN_NM;
                        bukenitem.BUKEN_FOLDER = dbitem.BUKEN_FOLDER;
                        bukenitem.UPDATE_DT = file.LastWriteTime;
                        odr_dbfoldrtlist.Add(bukenitem);
                    }
                }

                // Rows in the folder that matched and were not moved keep a null code and are left
                // out of the write.
                var updatelist = odr_dbfoldrtlist.Where(x => x.UPDATE_CD != null);
                bool isHistoryWriteOk = true;

                if (updatelist.Count() <= 0)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    // The outcome of this write sets the status; the duplicate cleanup and
                    // CheckFusezu below still run and can only turn it to NG.
                    using (DataBaseAccess db = getDataBaseAccess(
                       typeof(ProcedureConstant.WriteBukenKanri).Name,
                       prm.DBConnection.InstanceName,
                       prm.DBConnection.UserName,
                       prm.DBConnection.Password,
                       Properties.Settings.Default.DB_BASIC))
                    {
                        db.SetParam("UdtBukenKanri", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtBukenKanri>(updatelist));
                        db.ExecProcedure();
                        if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                        {
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                        }
                        else
                        {
                            isHistoryWriteOk = false;
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        }
                    }
                }

                // DBに情報が残ってしまっているｹｰｽに対応する為に履歴削除処理を行う
                IList<UdtBukenKanri> delBukenKanriList = new List<UdtBukenKanri>();

                // The table is read again so that this step sees the rows just written; only rows
                // whose folder equals WK_CheckFolder exactly are considered.
                IEnumerable<UdtBukenKanri> resistBukenKanriList = ExecReadProcedureUtility.ExecReadBukenKanri(this, prm.DBConnection, null, null, null)
                    .Where(x => x.BUKEN_FOLDER == WK_CheckFolder);

                //Key:建物名 + 建設フォルダ
                IEnumerable<IGrouping<Tuple<string, string>, UdtBukenKanri>> bukenGroup =
                    resistBukenKanriList.OrderBy(x => x.BUKEN_NO).GroupBy(x => new Tuple<string, string>(x.BUKEN_NM, x.BUKEN_FOLDER)).Where(y => 1 < y.Count()); // ゴミデータの対象が2件以上の物

                // ゴミデータ情報か正常ﾃﾞｰﾀのどちらか一つが残る筈なのでFirstで情報を取り出す
                IEnumerable<UdtBukenKanri> bukenGroupList = bukenGroup.Select(g => g.FirstOrDefault());

                // DBに登録されているが、登録上表示されないデータが残ってしまっているケースが存在しているので
                // そのデータをDBから削除する
                if (0 < bukenGroupList.Count())
                {
                    // OrderBy before GroupBy keeps each group in BUKEN_NO order, so the kept first
                    // entry has the lowest number. For example, rows numbered 3, 7 and 9 for the
                    // same name and folder keep 3 and delete 7 and 9.
                    foreach (UdtBukenKanri delbukenkanri in resistBukenKanriList)
                    {
                        if (0 < bukenGroupList.Where(x => x.BUKEN_NM == delbukenkanri.BUKEN_NM && x.BUKEN_FOLDER == delbukenkanri.BUKEN_FOLDER && x.BUKEN_NO != delbukenkanri.BUKEN_NO).Count())
                        {
                            delbukenkanri.UPDATE_CD = "D";
                            delBukenKanriList.Add(delbukenkanri);
                        }
                    }

                    using (DataBaseAccess db = getDataBaseAccess(
                       typeof(ProcedureConstant.WriteBukenKanri).Name,
                       prm.DBConnection.InstanceName,
                       prm.DBConnection.UserName,
                       prm.DBConnection.Password,
                       Properties.Settings.Default.DB_BASIC))
                    {
                        db.SetParam("UdtBukenKanri", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtBukenKanri>(delBukenKanriList));
                        db.ExecProcedure();
                        // OK is reported only if both this delete and the earlier write succeeded.
                        if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL && isHistoryWriteOk)
                        {
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        }
                    }
                }

                // 不整合 付属図版ﾃﾞｰﾀ 登録・削除
                bool isSuccess = this.CheckFusezu(prm);

                // A failure here turns the status to NG but does not stop the response below.
                if (!isSuccess)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch
            {
                // Any exception in the steps above, including one from CheckFusezu, ends here as
                // NG; work already done is not undone.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                this.returnResponse();
                return;
            }

            //処理終了
            this.returnResponse();
        }

        /// <summary>
        /// パスが基準フォルダ以下にあるかを確認する
        /// </summary>
        private static bool IsInsideFolder(string path, string baseFolder)
        {
            // Both paths are made full and given one trailing separator so "Data2" does not count
            // as inside "Data"; the compare ignores case as Windows paths do.
            string basePath = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // For example, base "D:\Data" and path "D:\Data\..\Other" resolve to "D:\Data\" and
            // "D:\Other\", which gives false. A path equal to the base folder counts as inside it.
            string targetPath = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// CADフォルダ以下にファイルが存在し、データベース上に存在しないかを確認し、逆にデータベース上に
        /// 存在し、ファイルに存在しない場合、データベース上の履歴から削除する
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        private bool CheckFusezu(WsStringData prm)
        {
            // CADフォルダ情報を取得する
            string CADFolder = PathUtility.GetCadFolder(prm.DBConnection.InstanceName, false);

            // 付属図版管理テーブルから全ての付属図版情報を取得する
            IEnumerable<UdtFusezuKanri> savedFusezuList = ExecReadProcedureUtility.ExecReadFusezuKanri(this, prm.DBConnection, null);

            // Only the immediate subfolders of the CAD folder are compared against the table;
            // files in it and deeper folders are not.
            DirectoryInfo fusezuDir = new DirectoryInfo(CADFolder);

            // CADフォルダ以下のフォルダを取得する
            DirectoryInfo[] filelist = fusezuDir.GetDirectories();

            // Names are compared with Japanese culture rules and with case counted, since the
            // ignoreCase argument is false.
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("ja-JP");

            // 繰り返し、データベースに登録されているが、CADフォルダ以下に存在しない物を探す
            List<UdtFusezuKanri> delfusezi = new List<UdtFusezuKanri>();
            foreach (UdtFusezuKanri kanri in savedFusezuList)
            {
                // A table row with no subfolder of the same name is collected for deletion.
                if (filelist.Where(x => string.Compare(x.Name, kanri.FUSEZU_NM, false, ci) == 0).Count() < 1)
                {
                    delfusezi.Add(kanri);
                }
            }

            if (delfusezi.Count > 0)
            {
                // 削除するデータが見つかった場合は削除処理を行う
                using (DataBaseAccess db = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteFusezuKanri).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    Properties.Settings.Default.DB_BASIC))
                {
                    // 1:削除
                    db.SetParam("ShoriKbn", System.Data.SqlDbType.Int, 1);
                    // The delete runs before the insert step, and a failure returns false without
                    // trying any inserts.
                    db.SetParam("UdtFusezuKanri", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtFusezuKanri>(delfusezi));
                    db.ExecProcedure();
                    if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        return false;
                    }
                }

            }

            // 繰り返し、CADフォルダ以下にあるが、データベースに登録されていない物を探す
            List<UdtFusezuKanri> insfusezi = new List<UdtFusezuKanri>();
            foreach (DirectoryInfo file in filelist)
            {
                // The insert check uses the list read before the deletes, which is sufficient
                // because a deleted row has no matching subfolder.
                if (savedFusezuList.Where(x => string.Compare(x.FUSEZU_NM, file.Name, false, ci) == 0).Count() < 1)
                {
                    UdtFusezuKanri kanri = new UdtFusezuKanri();
                    // The stored name goes through GetFileNameWithoutExtension, so a folder named
                    // "Plan.v2" is stored as "Plan".
                    kanri.FUSEZU_NM = Path.GetFileNameWithoutExtension(file.Name);
                    kanri.UPDATE_DATETIME = file.LastWriteTime;
                    insfusezi.Add(kanri);
                }
            }

            if (insfusezi.Count > 0)
            {
                // DBに登録するデータが見つかった場合は登録処理を行う
                using (DataBaseAccess db = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteFusezuKanri).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    Properties.Settings.Default.DB_BASIC))
                {
                    // 0:書込み
                    db.SetParam("ShoriKbn", System.Data.SqlDbType.Int, 0);
                    db.SetParam("UdtFusezuKanri", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtFusezuKanri>(insfusezi));
                    db.ExecProcedure();
                    if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        return false;
                    }
                }
            }

            // The method returns true also when neither list had entries; exceptions, including
            // one from a null table read, pass to the caller's catch.
            return true;
        }
    }
}
