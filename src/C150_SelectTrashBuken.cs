/*
 * Lists and deletes the database files kept in the trash folder that PathUtility returns for the
 * request's instance. GetTrashFileList fills the request object with one entry per .mdf file and
 * returns it. DeleteTrashFiles takes that list back and removes the .mdf and .ldf pair for every
 * entry marked selected. Both set OK or NG and swallow every exception.
 */
using SYMETEC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;

namespace K_RC_SERVER
{
    /// <summary>
    /// このクラスは画面操作「C150_選択物件リスト廃棄」に対応したアンビエントです。
    /// </summary>
    public class C150_SelectTrashBuken : KRcServiceBase, IC150_SelectTrashBuken
    {
        /// <summary>
        /// 画面の初期表示データを取得する
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public WsTrashBukenInf GetTrashFileList(WsTrashBukenInf prm)
        {
            try
            {
                ObservableCollection<VmTrashFileInf> lst = new ObservableCollection<VmTrashFileInf>();
                string trashfolderpath = PathUtility.GetTrashFolder(prm.DBConnection.InstanceName); //廃棄フォルダのパスを取得する

                // ゴミ箱フォルダ内にあるファイルリストを取得
                List<FileInfo> trashfilelist = new List<FileInfo>();
                // Only the trash folder itself is searched, and only the .mdf file of each database is listed.
                // Its .ldf partner is not listed on its own.
                string[] filelist = Directory.GetFiles(trashfolderpath, "*.mdf", SearchOption.TopDirectoryOnly);
                foreach (string file in filelist)
                {
                    FileInfo newfileinf = new FileInfo(file);       //システムのファイル情報を取得
                    trashfilelist.Add(newfileinf);                  //ファイル一覧に格納
                }

                // VMオブジェクトにファイル情報を格納
                foreach (FileInfo fileinf in trashfilelist)
                {
                    VmTrashFileInf myvm = new VmTrashFileInf();
                    myvm.FileName = Path.GetFileNameWithoutExtension(fileinf.Name);
                    myvm.UpdateDate = fileinf.LastWriteTime;
                    // Drops as many leading characters as "R110_" has, without checking what they
                    // are: "R110_Sample" gives "Sample". A name shorter than five characters makes
                    // Substring throw, and the whole call ends in NG with no list set.
                    myvm.BukenName = myvm.FileName.Substring("R110_".Length);   //物件名を追加する
                    myvm.IsSelected = false;
                    lst.Add(myvm);
                }

                prm.TrashBukenList = lst;
                prm.TrashFolderPath = trashfolderpath;

                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // The request object itself is the response, so on NG it carries whatever list and
            // path it arrived with.
            return this.returnResponse<WsTrashBukenInf>(prm);
        }

        /// <summary>
        /// 選択したマスタDBを消去する
        /// </summary>
        /// <param name="prm"></param>
        public void DeleteTrashFiles(WsTrashBukenInf prm)
        {
            try
            {
                string trashfolderpath = PathUtility.GetTrashFolder(prm.DBConnection.InstanceName); //廃棄フォルダのパスを取得する
                //選択されているファイルを消去する
                foreach (VmTrashFileInf trashfile in prm.TrashBukenList.Where(x => x.IsSelected == true))
                {
                    // FileName has no extension here, so the containment check runs on the bare
                    // name before both extensions are appended. A name such as "..\x" resolves
                    // outside the trash folder, and the ArgumentException sends the call to NG.
                    string filepath = Path.Combine(trashfolderpath, trashfile.FileName);
                    if (!IsInFolder(trashfolderpath, filepath))
                    {
                        throw new ArgumentException("FileName");
                    }
                    //ファイルの削除
                    File.Delete(filepath + ".mdf");
                    // File.Delete does not throw for a missing file, so an absent .ldf is passed
                    // over. An exception partway through leaves the earlier selected entries
                    // already deleted.
                    File.Delete(filepath + ".ldf");
                }

                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            this.returnResponse();
        }

        /// <summary>
        /// 指定したパスが基準フォルダ配下にあるかを判定する
        /// </summary>
        private static bool IsInFolder(string baseFolder, string path)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

    }
}
