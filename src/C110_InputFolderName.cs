/*
 * Picks, creates and renames folders under the drive path that PathUtility returns for the
 * request's database instance. GetDefaultFolderName proposes the first unused subfolder name.
 * CreateFolder and RenameFolder first pass their paths through IsInFolder and answer NG for any
 * path that resolves outside the drive path, FAIL when the target already exists, and OK after the
 * file-system call. Every method catches all exceptions as NG and hands its outcome to
 * returnResponse.
 */
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER.Resource;
using K_RC_SERVER.Utility;
using System;
using System.IO;

namespace K_RC_SERVER
{
    /// <summary>
    /// このクラスは画面操作「C110_入力フォルダ名設定」に対応したアンビエントです。
    /// </summary>
    public class C110_InputFolderName : KRcServiceBase, IC110_InputFolderName
    {
        /// <summary>
        /// 画面の初期表示データを取得する
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public WsFolderName GetDefaultFolderName(WsFolderName prm)
        {
            WsFolderName result = null;
            try
            {
                string newFolderName = null;
                result = new WsFolderName();

                string preserveFolderName = Display.TXT_CREATE_SUB_FOLDER;
                // Step 1 tries the bare display name and later steps append the number, so with
                // "X" and "X (2)" present the result is "X (3)". The loop has no bound and ends
                // only at a free name or an exception.
                int step = 1;
                while (true)
                {
                    if (step == 1)
                    {
                        newFolderName = preserveFolderName;
                    }
                    else
                    {
                        newFolderName = preserveFolderName + " (" + step + ")";
                    }

                    string drivePath = PathUtility.GetDrivePath(prm.DBConnection.InstanceName);
                    string buffa = Path.Combine(drivePath, prm.BeforeFolderName, newFolderName);
                    // 入力したパスが存在しない(=Hit：0件の)場合は後続処理を抜ける(=作成可能なフォルダ名からの検索終了)
                    if (Directory.Exists(buffa) == false)
                    {
                        result.NewFolderName = newFolderName;
                        break;
                    }

                    step++;
                }

                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return this.returnResponse(result);
        }

        /// <summary>
        /// 画面操作「新規」ボタン押下で入力したフォルダの作成を行う。
        /// </summary>
        /// <param name="prm"></param>
        public void CreateFolder(WsFolderName prm)
        {
            try
            {
                string drivePath = PathUtility.GetDrivePath(prm.DBConnection.InstanceName);
                // Path.Combine returns a rooted BeforeFolderName unchanged, and GetFullPath
                // resolves "..", so the IsInFolder check below is what holds the folder under the
                // drive path. An empty name yields the drive path itself, which fails because the
                // compared root ends with a separator.
                string folderPath = Path.Combine(drivePath, prm.BeforeFolderName);
                // [入力]に入力したパスが同名フォルダが存在するかを確認
                // 存在する(=入力したパスがHitする)場合はフォルダを作成しない
                if (!IsInFolder(drivePath, folderPath))
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                }
                else if (Directory.Exists(folderPath) == true)
                {
                    // FAIL is reported only for an existing folder, apart from NG for a rejected
                    // path or an exception.
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.FAIL);
                }
                else
                {
                    // 同名フォルダが存在しない場合は[入力]に入力したパスの名前のフォルダを作成する
                    Directory.CreateDirectory(folderPath);
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.OK);
                }
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
            }
            this.returnResponse();
        }

        /// <summary>
        /// フォルダ名を変更する
        /// </summary>
        /// <param name="prm"></param>
        public void RenameFolder(WsFolderName prm)
        {
            string preserveFolderName = null;
            string newFolderName = null;
            try
            {
                string drivePath = PathUtility.GetDrivePath(prm.DBConnection.InstanceName);
                // The folder renamed is the parent of BeforeFolderName's last segment. With drive
                // path D:\R and "A\Old\x", the source is D:\R\A\Old and the target is D:\R\A
                // joined with NewFolderName.
                preserveFolderName = Path.GetDirectoryName(Path.Combine(drivePath, prm.BeforeFolderName));
                newFolderName = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Path.Combine(drivePath, prm.BeforeFolderName))), prm.NewFolderName);

                // [変更先フォルダ名]に入力したパスが同名フォルダが存在するかを確認
                // 存在する(=入力したパスがHitする)場合はフォルダ名を変更しない
                if (!IsInFolder(drivePath, preserveFolderName) || !IsInFolder(drivePath, newFolderName))
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                }
                else if (Directory.Exists(newFolderName) == true)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.FAIL);
                }
                else
                {
                    // 同名フォルダが存在しない場合は選択したフォルダ名を変更する
                    Directory.Move(preserveFolderName, newFolderName);
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.OK);
                }
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
            }
            this.returnResponse();
        }

        /// <summary>
        /// 指定したパスが基準フォルダ配下にあるかを判定する
        /// </summary>
        private static bool IsInFolder(string baseFolder, string path)
        {
            // Trimming and then appending one separator makes "D:\R" and "D:\R\" the same root, so
            // D:\RX\y is rejected while D:\R\y passes. The match ignores case, an empty base means
            // the current directory, and GetFullPath throws on invalid paths, which the callers
            // turn into NG.
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
