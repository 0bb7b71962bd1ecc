/*
 * Serves three operations: reading a management list through a stored-procedure utility, building
 * a folder tree under the data folder, and creating a database from an empty template, optionally
 * replacing an existing one. Each public method records OK or NG with setStatus and ends through
 * returnResponse, turning exceptions inside its try into NG. The tree build shares the instance
 * flag isSelected between CreateDataTree and its recursive helper: CreateDataTree resets it, the
 * recursion sets it when a node matches the requested folder, and the first-level node is selected
 * if nothing matched. CreateBukenDB runs in order: path check, optional detach and backup of the
 * source, attach of the target, an initialization procedure, then registration in the basic
 * database, with most failure steps undoing earlier ones.
 */
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Linq;

namespace K_RC_SERVER
{
    /// <summary>
    /// 工務共通機能システムWCFサービスのインターフェース機能の拡張クラス
    /// </summary>
    public partial class Z010_GyomuCommon : Base.KRcServiceBase, IZ010_GyomuCommon
    {

        #region プロパティ

        /// <summary>
        /// 物件が含まれるか設定
        /// </summary>
        private bool isSelected { get; set; }

        #endregion 


        /// <summary>
        /// 工事図管理取得
        /// </summary>
        /// <param name="prm">検索条件見積情報セット</param>
        /// <returns>工事図管理セット</returns>
        public IEnumerable<UdtFusezuKanri> ReadFusezuKanriData(WsStringData prm)
        {
            // Stays null if the read throws, so the caller then gets null together with NG.
            IEnumerable<UdtFusezuKanri> retDatas = null;

            try
            {
                // A null result counts as NG; an empty but non-null sequence counts as OK.
                retDatas = ExecReadProcedureUtility.ExecReadFusezuKanri(this, prm.DBConnection, prm.data);

                if (retDatas != null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {

                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);

            }

            return returnResponse(retDatas);
        }


        #region 物件選択


        /// <summary>
        /// データ格納フォルダからサブディレクトリを再帰的に検索し、ツリーを作成します。
        /// </summary>
        /// <param name="prm">ドライブID、データ格納フォルダ、選択フォルダ、</param>
        /// <returns>フォルダ区分、サブフォルダ有無、サブフォルダあるディレクトリにサブディレクトリ情報を格納、
        /// サブフォルダ自己参照</returns>
        public ObservableCollection<VmTree<VmTreeData>> CreateDataTree(WsBukenDataTreeInf prm)
        {

            //物件が1件も含まれることがない場合はfalseで初期化する
            isSelected = false;

            // Stays null if anything throws before the collection is built, so a failed call
            // returns null with NG.
            ObservableCollection<VmTree<VmTreeData>> rDatas = null;

            try
            {
                // データ格納フォルダの直下のフォルダパス
                var initBukenFolderPath = string.Format(@"SELVODOR_SS_2_SERVER\RC_SS_SERVER\{0}\DATA\", "R110_");

                // 最初に選択するフォルダが未設定の場合、初期値を代入
                if (prm.InitSelectBukenFolder == null)
                {
                    // The default is written into the caller's parameter object, so every
                    // selection comparison below runs against this string.
                    prm.InitSelectBukenFolder = initBukenFolderPath;
                }

                //ドライブパスを取得
                var drive = PathUtility.GetDrivePath(prm.DBConnection.InstanceName);

                // 第1階層
                VmTree<VmTreeData> Z010Tree = new VmTree<VmTreeData>
                {
                    Tree = new VmTreeData()
                    {
                        Name = K_RC_SERVER.Properties.Settings.Default.DIR_DATA,
                        FolderPath = initBukenFolderPath,
                        Drive = drive,
                    },
                    IsExpanded = true,
                    IsSelected = prm.InitSelectBukenFolder == K_RC_SERVER.Properties.Settings.Default.DIR_DATA,
                };


                // 最初に選択するフォルダがSなしの場合
                if (!isSelected && Z010Tree.IsSelected)
                {

                    // 物件が含まれることがあるためtrueで初期化する
                    isSelected = true;

                }

                // The recursion starts from the instance's data folder. Child nodes get paths with
                // the drive prefix stripped, so a child is selected only when that relative path
                // equals InitSelectBukenFolder exactly.
                createSubFolderTree(Z010Tree, prm.InitSelectBukenFolder, PathUtility.GetDataFolder(prm.DBConnection.InstanceName));

                // 物件が何も含まれなかった場合
                if (!isSelected)
                {
                    // isSelected is false only when neither the first-level node nor any
                    // descendant matched, so after this the tree always holds at least one
                    // selected node.
                    Z010Tree.IsSelected = true;
                }

                // The returned collection has a single element: a wrapper node with no Tree whose
                // only child is the first-level node.
                rDatas = new ObservableCollection<VmTree<VmTreeData>>();

                // 自己参照を回避するため、第０階層で包む
                VmTree<VmTreeData> tree = new VmTree<VmTreeData>()
                {
                    Children = new List<VmTree<VmTreeData>>(new VmTree<VmTreeData>[] { Z010Tree })
                };

                rDatas.Add(tree);


                // OK is set only after the whole tree is built. A missing or unreadable folder
                // makes GetDirectories throw, which ends in NG and a null result.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }

            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return returnResponse(rDatas); ;
        }

        /// <summary>
        /// サブフォルダを再帰的に作成します。
        /// </summary>
        /// <param name="tree">物件ツリー</param>
        /// <param name="initSelectBukenFolder">初期設定物件フォルダ</param>
        /// <param name="serchPath">検索フォルダ</param>
        private void createSubFolderTree(VmTree<VmTreeData> tree, string initSelectBukenFolder, string serchPath)
        {

            // ドライブを再帰的に作成
            IList<VmTree<VmTreeData>> children = new List<VmTree<VmTreeData>>();

            // ディレクトリの一覧を取得
            ObservableCollection<VmTreeData> subFolders = getSubFolderList(serchPath);


            // サブフォルダが存在しない場合
            if (subFolders.Count() == 0)
            {
                // Children is not assigned on this path, so a leaf keeps whatever value VmTree
                // gives it, and its IsExpanded is left unchanged.
                return;
            }

            // ドライブを再帰的に作成
            VmTree<VmTreeData> vmtree = new VmTree<VmTreeData>();

            // 物件が含まれるかフラグ
            bool isTargetBukenPass = false;

            // 各フォルダに対して処理
            foreach (VmTreeData subFolder in subFolders)
            {

                // Each subfolder gets its own node. It is added to children before recursing, so
                // its subtree is filled in place.
                vmtree = new VmTree<VmTreeData>();
                vmtree.Tree = new VmTreeData();

                // ディレクトリ名をツリーのアイテム名に設定
                vmtree.Tree.Name = subFolder.Name;

                // サブフォルダのフルパスをツリーのディレクトリパスに設定
                string drive = PathUtility.GetDrivePath(subFolder.FolderPath) + (isCloud ? Path.DirectorySeparatorChar.ToString() : string.Empty);
                // When the full path begins with the drive prefix, the prefix is removed. The
                // prefix gets an extra separator when isCloud is true. For instance, a prefix of
                // "X:\" and a full path of "X:\DATA\P1\" give "DATA\P1\". Otherwise the full path
                // is kept.
                vmtree.Tree.FolderPath = subFolder.FolderPath.StartsWith(drive) ? subFolder.FolderPath.Substring(drive.Length) : subFolder.FolderPath;
                vmtree.IsExpanded = false;
                // This is a case-sensitive exact comparison, and getSubFolderList adds a trailing
                // separator. The initial folder must therefore end with one too in order to match.
                vmtree.IsSelected = vmtree.Tree.FolderPath == initSelectBukenFolder;
                // Only a direct child's own selection expands this node. A deeper match sets
                // isSelected and expands that match's parent, but the expansion does not spread
                // further up.
                children.Add(vmtree);

                // 再帰的に作成
                createSubFolderTree(vmtree, initSelectBukenFolder, subFolder.FolderPath);

                // 物件のみを含むかつ物件が選択されている場合
                if (!isTargetBukenPass && vmtree.IsSelected)
                {

                    // True 
                    isTargetBukenPass = true;

                    // 物件が含まれるかフラグをTrue
                    isSelected = true;

                }

            }

            // DataFolderにサブフォルダの情報変更を行う
            tree.Children = children;

            // 物件が含まれるとき
            if (isTargetBukenPass)
            {

                //  展開されているパネルを表示する
                tree.IsExpanded = true;

            }

        }

        /// <summary>
        /// 第n階層目のディレクトリの一覧を取得
        /// </summary>
        /// <param name="folderPath">ディレクトリのパス</param>
        /// <returns>第n階層目のディレクトリの一覧</returns>
        private ObservableCollection<VmTreeData> getSubFolderList(string folderPath)
        {

            ObservableCollection<VmTreeData> subFolders = null;

            // ディレクトリが設定できないとき
            if (folderPath == null)
            {
                // A null path gives null, not an empty collection. The caller's Count() on null
                // then throws ArgumentNullException, which CreateDataTree turns into NG.
                return subFolders;
            }

            // サブフォルダの一覧を取得して保持するためのコレクション
            subFolders = new ObservableCollection<VmTreeData>();

            // 第n階層目のディレクトリの一覧を取得する
            DirectoryInfo[] dirInfos = new DirectoryInfo(folderPath).GetDirectories();
            // Each path gets a trailing separator, matching the form of initBukenFolderPath.
            VmTreeData subFolder;

            // 各ド階層目のディレクトリに処理を適用
            foreach (DirectoryInfo dirInfo in dirInfos)
            {
                // ディレクトリ名をツリーのアイテム名に設定
                subFolder = new VmTreeData
                {
                    Name = dirInfo.Name,
                    FolderPath = (dirInfo.FullName + Path.DirectorySeparatorChar)
                };

                // サブフォルダをコレクションに足し込む
                subFolders.Add(subFolder);
            }
            // Empty when the folder has no subdirectories. The order is whatever GetDirectories
            // returns, which is not guaranteed to be sorted.
            return subFolders;
        }


        #endregion


        /// <summary>
        /// <para>物件を作成する。</para>
        /// <para>1. 物件データベースが取得した物件名をデタッチする。</para>
        /// <para>2. 物件データベースのコピーに処理を行う。</para>
        /// <para>3. 物件管理データベースに物件登録・更新をする。</para>
        /// </summary>
        /// <param name="prm">物件管理情報が取得した物件リスト</param>
        public void CreateBukenDB(WsBukenOperation prm)
        {
            // 参照モードサーバー情報の場合は、成功
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // In reference mode nothing is detached, created or registered, yet the call
                // reports OK.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            // CSVインポートをする場合、成功、失敗判定
            var importFlag = false;

            // 物件の最初の入った要素を取得
            var templateBuken = prm.TargetBukenList.First();

            // コピー元物件
            UdtBukenKanri copyBuken = null;

            // 物件フォルダがドライブパス配下にあることを確認
            var bukenDrivePath = PathUtility.GetDrivePath(prm.DBConnection.InstanceName);
            // TargetBukenList must not be empty, and with FunctionFlag true it must hold at least
            // two entries. These calls sit outside the try, so a shorter list throws out of the
            // method.
            if (!isUnderFolder(bukenDrivePath, templateBuken.BUKEN_FOLDER, templateBuken.BUKEN_NM)
                || (prm.FunctionFlag == true && !isUnderFolder(bukenDrivePath, prm.TargetBukenList[1].BUKEN_FOLDER, prm.TargetBukenList[1].BUKEN_NM)))
            {
                // Nothing has changed yet, so NG returns without any cleanup.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                returnResponse();
                return;
            }

            /// 01. 物件DBデタッチ

            // CSVインポートが有効になっている場合
            if (prm.FunctionFlag == true)
            {
                // 物件DBをデタッチする
                if (!DBOperationUtility.ProcDetach(this, prm.DBConnection, prm.TargetBukenList[1].BUKEN_NM, false, null, false))
                {
                    // The detach failed before any file moved, so there is nothing to undo.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                // コピー物件は、引数配列の2番目
                copyBuken = prm.TargetBukenList[1];

            }
            else
            {

                // コピー物件は、引数配列の1番目
                copyBuken = templateBuken;

            }



            /// 02. データベースコピー

            // データベースフォルダパス
            var dbPath = PathUtility.GetDbFolder(prm.DBConnection.InstanceName);

            // A base path without extension. The template's files are expected under the
            // instance's database folder with the R110_ prefix.
            var empty = Path.Combine(dbPath, $"R110_{Properties.Settings.Default.DB_EMPTY}");

            // 作成先の物件フォルダパス
            var toPath = Path.Combine(templateBuken.BUKEN_FOLDER, $"R110_{templateBuken.BUKEN_NM}");
            // Path.Combine drops earlier parts when a later part is rooted. isUnderFolder builds
            // its path the same way, so a rooted folder outside the drive is already rejected
            // above.
            toPath = Path.Combine(PathUtility.GetDrivePath(prm.DBConnection.InstanceName), toPath);

            // コピー候補の物件
            var fromPath = Path.Combine(copyBuken.BUKEN_FOLDER, $"R110_{copyBuken.BUKEN_NM}");
            // Without import, copyBuken is the template, so fromPath equals toPath and the backup
            // files are never created.
            fromPath = Path.Combine(PathUtility.GetDrivePath(prm.DBConnection.InstanceName), fromPath);

            // バックアップファイル名
            var backPath = (fromPath + DateTime.Now.ToString(@"yyyyMMddHHmmss"));


            // The failure paths treat each entry as a file to delete after a failed or interrupted
            // attach.
            var attachFile = new List<string>();

            // backPath is fromPath plus a 14-digit local timestamp to the second, and .mdf or .ldf
            // is appended to it.
            try
            {
                // ※ImportFlagをチェックする時点で 「CSVインポートを利用する　== True」に同意する

                /// 02-01. 必要な場合はデアタッチされた後の物件DBファイルをバックアップ
                if (prm.FunctionFlag == true)
                {
                    // The detached source files are renamed to a timestamped backup and not
                    // deleted, so every failure path below can move them back and reattach. The
                    // .mdf moves first; if the .ldf move then throws, the handler moves back only
                    // the .mdf.
                    File.Move(fromPath + ".mdf", backPath + ".mdf");
                    File.Move(fromPath + ".ldf", backPath + ".ldf");
                }

                /// 02-02. 物件データベースのアタッチ
                if (!DBOperationUtility.ProcAttach(attachFile, this, prm.DBConnection, empty, toPath, null))
                {

                    // エラー時 アタッチで溜まったMDFファイル、LDFファイルを削除
                    foreach (var copyFile in attachFile)
                    {
                        // Delete errors are swallowed so that the remaining files are still
                        // attempted.
                        try
                        {
                            // ファイル削除
                            File.Delete(copyFile);
                        }
                        catch { }
                    }

                    // エラー時 バックアップして利用していた場合、戻す
                    if (prm.FunctionFlag == true)
                    {
                        File.Move(backPath + ".mdf", fromPath + ".mdf");
                        File.Move(backPath + ".ldf", fromPath + ".ldf");
                        // The results of these moves and of the reattach are not checked. If a
                        // move throws, the catch below runs with importFlag still false and
                        // repeats the cleanup under File.Exists guards.
                        DBOperationUtility.ProcAttach(this, prm.DBConnection, fromPath, null);
                    }

                    // エラー終了
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;

                }

                // From here on the new database is attached, so the exception handler knows it
                // must detach and delete it. Before this point it only deletes the copied files
                // and puts the source back.
                importFlag = true;

                /// 02-03. 物件データベースの初期化
                // アセンブリ バージョン取得オブジェクト
                var version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

                var major = version.FileMajorPart;
                var minor = version.FileMinorPart;
                var revision = version.FilePrivatePart;

                // This connection targets the newly attached database named by the template's
                // BUKEN_NM, not the basic database.
                using (var db = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteBukenDBInit).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, templateBuken.BUKEN_NM))
                {
                    db.SetParam("BUKEN_DB", SqlDbType.NVarChar, string.Empty);
                    db.SetParam("CREATE_MAJOR_NO", SqlDbType.Int, major);
                    db.SetParam("CREATE_MINOR_NO", SqlDbType.Int, minor);
                    db.SetParam("CREATE_REVISION_NO", SqlDbType.Int, revision);
                    // FunctionCd is passed as the procedure's CALC_KIJUN_CD parameter.
                    db.SetParam("CALC_KIJUN_CD", SqlDbType.Char, prm.FunctionCd);
                    db.ExecProcedure();

                    // When the initialization procedure fails, the new database's files are
                    // deleted and the source put back only if its detach succeeds; either way
                    // the call ends NG.
                    if (db.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                    {
                        // エラー時 作成先物件DBをデタッチ
                        if (DBOperationUtility.ProcDetach(this, prm.DBConnection, templateBuken.BUKEN_NM, false, null, false))
                        {
                            try
                            {
                                // デタッチ成功時 作成先物件DBファイル消去
                                File.Delete(toPath + ".mdf");
                                // Delete errors are ignored; the restore of the source still
                                // follows.
                                File.Delete(toPath + ".ldf");

                            }
                            catch { }

                            // エラー時 CSVインポート機能してバックアップして利用していた場合、戻す
                            if (prm.FunctionFlag == true)
                            {

                                File.Move(backPath + ".mdf", fromPath + ".mdf");
                                File.Move(backPath + ".ldf", fromPath + ".ldf");
                                // The source goes back under its name and is reattached, so it is
                                // again usable after the failure.
                                DBOperationUtility.ProcAttach(this, prm.DBConnection, fromPath, null);

                            }

                        }

                        // エラー終了
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;

                    }

                }


                /// 03. 物件管理データベースに物件登録・更新

                var garyMBukenList =　new List<UdtBukenKanri>();

                // CSVインポートが有効になっている場合
                if (prm.FunctionFlag == true)
                {
                    // Delete用を作成し、追加（プロシージャでForで回すのでコレクションで格納する）
                    UdtBukenKanri deleteBuken = CommonUtility.DeepCopy(prm.TargetBukenList[1]);
                    // The copy keeps the caller's list unchanged. The delete entry is added before
                    // the new one, so the procedure sees it first.
                    deleteBuken.UPDATE_CD = "D";
                    garyMBukenList.Add(deleteBuken);
                }

                // 作成物件を追加（プロシージャでForで回すのでコレクションで格納する）
                garyMBukenList.Add(templateBuken);


                // 物件管理情報のInsert

                using (var db = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteBukenKanri).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, Properties.Settings.Default.DB_BASIC))
                {
                    // Both entries go in one call as a single table-valued parameter built by
                    // List2DataTable.
                    db.SetParam("UdtBukenKanri", SqlDbType.Structured, DataObjectUtility.List2DataTable(garyMBukenList));
                    db.ExecProcedure();

                    if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                    {

                        try
                        {
                            // 登録成功時 バックアップファイル消去
                            File.Delete(backPath + ".mdf");
                            // Without import these files never existed; File.Delete does not throw
                            // for a missing file.
                            File.Delete(backPath + ".ldf");

                        }
                        catch { }

                    }
                    // エラー時 作成先物件DBをデタッチ
                    else if (DBOperationUtility.ProcDetach(this, prm.DBConnection, templateBuken.BUKEN_NM, false, null, false))
                    {

                        try
                        {
                            // デタッチ成功時 作成先物件DBファイル消去
                            File.Delete(toPath + ".mdf");
                            // The new database's files are removed only after its detach
                            // succeeded.
                            File.Delete(toPath + ".ldf");

                        }
                        catch { }

                        // エラー時 CSVインポート機能してバックアップして利用していた場合、戻す
                        if (prm.FunctionFlag == true)
                        {

                            File.Move(backPath + ".mdf", fromPath + ".mdf");
                            File.Move(backPath + ".ldf", fromPath + ".ldf");
                            DBOperationUtility.ProcAttach(this, prm.DBConnection, fromPath, null);

                        }


                        // エラー終了
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;

                    }
                    // The registration failed and so did the detach: the call still ends NG.
                    else
                    {
                        // On this path the new database stays attached and any backup stays in
                        // place.
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }

                }

                // 成功
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

            }
            catch (Exception)
            {
                // 例外終了
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);

                // 物件データベースのアタッチが
                // 成功していた場合のみ、作成先物件DBをデタッチする
                if (importFlag)
                {

                    // This is the same element as templateBuken, so the detach targets the new
                    // database.
                    var importBuken = prm.TargetBukenList.First();

                    // importFlag is true only after the attach succeeded, so exceptions from
                    // initialization or registration land here.
                    if (DBOperationUtility.ProcDetach(this, prm.DBConnection, importBuken.BUKEN_NM, false, null, false))
                    {
                        try
                        {
                            // デタッチ成功時 作成先物件DBファイル消去
                            File.Delete(toPath + ".mdf");
                            // Delete errors are ignored so that the restore below still runs.
                            File.Delete(toPath + ".ldf");

                        }
                        catch { }

                        // エラー時 CSVインポート機能してバックアップして利用していた場合、戻す
                        if (prm.FunctionFlag == true)
                        {
                            File.Move(backPath + ".mdf", fromPath + ".mdf");
                            File.Move(backPath + ".ldf", fromPath + ".ldf");
                            DBOperationUtility.ProcAttach(this, prm.DBConnection, fromPath, null);
                        }
                    }
                }
                else
                {
                    // The backup move or the attach threw: as when the attach fails, the copied
                    // files are deleted and the source is put back.
                    foreach (var copyFile in attachFile)
                    {
                        try
                        {
                            File.Delete(copyFile);
                        }
                        catch { }
                    }

                    if (prm.FunctionFlag == true)
                    {
                        // Only the files already renamed to the backup go back.
                        if (File.Exists(backPath + ".mdf"))
                        {
                            File.Move(backPath + ".mdf", fromPath + ".mdf");
                        }
                        if (File.Exists(backPath + ".ldf"))
                        {
                            File.Move(backPath + ".ldf", fromPath + ".ldf");
                        }
                        // The reattach runs whether or not both backup files were found.
                        DBOperationUtility.ProcAttach(this, prm.DBConnection, fromPath, null);
                    }
                }
            }

            // Success leaves OK set and every exception sets NG; this single call returns either.
            returnResponse();
        }

        /// <summary>
        /// 物件DBファイルのパスが基準フォルダ配下にあるか判定します。
        /// </summary>
        /// <param name="basePath">基準フォルダ</param>
        /// <param name="folder">物件フォルダ</param>
        /// <param name="name">物件名</param>
        /// <returns>配下にある場合true</returns>
        private static bool isUnderFolder(string basePath, string folder, string name)
        {
            // An empty base falls back to the current directory. The trailing separator keeps
            // "D:\Data" from counting as a prefix of "D:\Database\...".
            var root = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            // GetFullPath resolves ".." segments. For instance, a folder of "..\x" under
            // "C:\base\" becomes "C:\x\R110_name", which fails the check below.
            var full = Path.GetFullPath(Path.Combine(root, Path.Combine(folder, $"R110_{name}")));
            // The comparison is ordinal and ignores case, so paths that differ only in letter case
            // still count as inside the base folder.
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
