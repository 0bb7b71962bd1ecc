/*
 * Builds absolute paths to the server's working folders, placed beside the web application's root
 * directory, with each folder name taken from application settings. Every folder getter maps the
 * application root through HttpContext, swaps its drive root for the cloud server name when cloud
 * mode is on, and trims the trailing separator. It then takes the parent directory and appends the
 * configured folder name. GetDrivePath builds on GetDataFolder and returns only the root of that
 * location. Every method needs a current HTTP request, because each one reads HttpContext.Current.
 */
using System;
using System.Web;
using System.IO;
using K_RC_SERVER.Properties;
namespace K_RC_SERVER.Utility
{
    public class PathUtility
    {
        /// <summary>
        /// テンポラリフォルダのパスを取得する
        /// </summary>
        /// <returns>テンポラリフォルダのパス</returns>
        public static string GetTempFolder(string instanceName)
        {

            string path = string.Empty;
            // MapPath("~/") returns a path ending in a separator, and cloud mode swaps its root
            // for the configured server name first.
            string serverPath = getCLOUDFolderPath(HttpContext.Current.Server.MapPath("~/"));
            // Removing the trailing separator makes GetDirectoryName return the parent of the
            // application folder rather than the folder itself. For C:\inetpub\app\ this gives
            // C:\inetpub\app, whose directory name is C:\inetpub.
            string drivePath = serverPath.Substring(0, serverPath.Length - 1);

            // Continuing that example, the result is C:\inetpub combined with the DIR_TEMP
            // setting.
            path = Path.Combine(Path.GetDirectoryName(drivePath), Settings.Default.DIR_TEMP);

            return path;
        }

        /// <summary>
        /// データベースフォルダのパスを取得する
        /// </summary>
        /// <returns>データベースフォルダのパス</returns>
        public static string GetDbFolder(string instanceName)
        {

            string path = string.Empty;
            // Same derivation as GetTempFolder. Only the settings key for the folder name differs.
            string serverPath = getCLOUDFolderPath(HttpContext.Current.Server.MapPath("~/"));
                string drivePath = serverPath.Substring(0, serverPath.Length - 1);

            path = Path.Combine(Path.GetDirectoryName(drivePath), Settings.Default.DIR_DB);

            return path;
        }

        /// <summary>
        /// ログフォルダのパスを取得する
        /// </summary>
        /// <returns>ログフォルダのパス</returns>
        public static string GetLogFolder(string instanceName)
        {

            string path = string.Empty;
            string serverPath = getCLOUDFolderPath(HttpContext.Current.Server.MapPath("~/"));
            string drivePath = serverPath.Substring(0, serverPath.Length - 1);

            path = Path.Combine(Path.GetDirectoryName(drivePath), Settings.Default.DIR_LOG);

            return path;
        }

        /// <summary>
        /// CADフォルダのパスを取得する
        /// </summary>
        /// <returns>CADフォルダのパス</returns>
        public static string GetCadFolder(string instanceName, bool otherMachine = false)
        {

            string path = string.Empty;
            string serverPath = getCLOUDFolderPath(HttpContext.Current.Server.MapPath("~/"));
            string drivePath = serverPath.Substring(0, serverPath.Length - 1);

            // The CAD folder is a sibling of the application directory, named by DIR_CAD.
            path = Path.Combine(Path.GetDirectoryName(drivePath), Settings.Default.DIR_CAD);
            
            return path;
        }

        /// <summary>
        /// DATAフォルダのパスを取得する
        /// </summary>
        /// <returns>DATAフォルダのパス</returns>
        public static string GetDataFolder(string instanceName)
        {

            string path = string.Empty;
            string serverPath = getCLOUDFolderPath(HttpContext.Current.Server.MapPath("~/"));
                string drivePath = serverPath.Substring(0, serverPath.Length - 1);

            // GetDrivePath depends on this result, so changing it also changes the drive root that
            // method returns.
            path = Path.Combine(Path.GetDirectoryName(drivePath), Settings.Default.DIR_DATA);

            return path;
        }
        
        /// <summary>
        /// ゴミ箱フォルダのパスを取得する
        /// </summary>
        /// <returns>ゴミ箱フォルダのパス</returns>
        public static string GetTrashFolder(string instanceName)
        {

            string path = string.Empty;
            string serverPath = getCLOUDFolderPath(HttpContext.Current.Server.MapPath("~/"));
            string drivePath = serverPath.Substring(0, serverPath.Length - 1);

            // The trash folder is a sibling of the application directory, named by DIR_TRASH.
            path = Path.Combine(Path.GetDirectoryName(drivePath), Settings.Default.DIR_TRASH);
                
            return path;
        }
        
        /// <summary>
        /// Mstフォルダのパスを取得する
        /// </summary>
        /// <returns>Mstフォルダのパス</returns>
        public static string GetMstFolder(string instanceName)
        {

            string path = string.Empty;
            string serverPath = getCLOUDFolderPath(HttpContext.Current.Server.MapPath("~/"));
            string drivePath = serverPath.Substring(0, serverPath.Length - 1);

            path = Path.Combine(Path.GetDirectoryName(drivePath), Settings.Default.DIR_MST);

            return path;
        }

        /// <summary>
        /// サーバCドライブのパスを取得する
        /// </summary>
        /// <returns>サーバCドライブのパス</returns>
        public static string GetDrivePath(string instanceName)
        {
            string path = string.Empty;
            // Takes the root of the data folder, which already reflects any cloud-mode
            // substitution.
            path = Path.GetPathRoot(GetDataFolder(instanceName));
            // For UNC roots, which start with two backslashes, everything from the last backslash
            // onward is cut, so a root such as \\srv\share becomes \\srv. Local roots such as C:\
            // are kept as GetPathRoot returns them.
            if (path.StartsWith("\\\\")) path = path.Substring(0, path.LastIndexOf("\\"));

            return path;
        }

        /// <summary>
        /// In cloud mode, replaces the root of val with K_RC_CLOUD_DBSERVER_NAME. string.Replace
        /// swaps every occurrence of that root text, not only the leading one. For C:\inetpub\app\
        /// the result is the setting followed directly by inetpub\app\, with no separator added
        /// between them. When cloud mode is off, val is returned unchanged.
        /// </summary>
        private static string getCLOUDFolderPath(string val)
        {
            string result = val;

            if (Settings.Default.IS_CLOUD_MODULE)
            {
                result = val.Replace(Path.GetPathRoot(val), Settings.Default.K_RC_CLOUD_DBSERVER_NAME);
            }


            return result;
        }
    }

}
