using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

/// <summary>
/// IB010_SystemShoriMenu
/// </summary>
namespace K_RC_SERVER
{
    #region IB010_SystemShoriMenu契約

    /// <summary>
    /// IB010_SystemShoriMenu契約
    /// </summary>
    [ServiceContract]
    public interface IB010_SystemShoriMenu
    {
        #region パブリック メソッド

        /// <summary>
        /// 物件管理情報を取得します。
        /// </summary>
        /// <param name="prm">物件一覧Key WebServiceデータオブジェクト</param>
        /// <returns>物件管理WebServiceデータオブジェクト</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        UdtBukenKanri GetBuken(WsBukenListKey prm);

        /// <summary>
        /// 物件一覧を取得します。
        /// </summary>
        /// <param name="prm">物件一覧Key WebServiceデータオブジェクト</param>
        /// <returns>物件管理WebServiceデータオブジェクト</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtBukenKanri> GetBukenList(WsBukenListKey prm);

        /// <summary>
        /// 物件管理情報を更新します。
        /// </summary>
        /// <param name="prm">物件編集Key WebServiceデータオブジェクト</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void UpdateBukenKanriInf(WsBukenHenshuKey prm);

        /// <summary>
        /// 指定されたフォルダーとそのサブフォルダーおよびファイルを削除します
        /// </summary>
        /// <param name="prm">物件編集Key WebServiceデータオブジェクト</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void DeleteFolder(WsStringData prm);

        /// <summary>
        /// 物件基本情報の更新フラグを更新します。
        /// </summary>
        /// <param name="prm">物件編集Key WebServiceデータオブジェクト</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void UpdateKihonInf(WsIntData prm);

        /// <summary>
        /// データーを保管するフォルダーの情報を取得します。
        /// </summary>
        /// <param name="prm">物件変更用情報項目 WebServiceデータオブジェクト</param>
        /// <returns>物件管理WebServiceデータオブジェクト</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        RcWsSystemShoriMenuInit GetDataFolder(string prm);

        /// <summary>
        /// 物件の容量を取得します
        /// </summary>
        /// <param name="prm">WebServiceデータオブジェクト</param>
        /// <returns>物件の容量のデータオブジェクト</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        UdtDataCapacity ReadHDDVolume(RcWsBase prm);

        /// <summary>
        /// 物件ソートファイルを取得します
        /// </summary>
        /// <param name="bukenSequence">物件一覧Key WebServiceデータオブジェクト</param>
        /// <returns>物件ソートファイルのデータオブジェクト</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        WsRCCollection ReadCollectionBukenRecords(WsBukenListKey bukenSequence);

        /// <summary>
        /// SQLサーバーのバージョンを取得します。
        /// </summary>
        /// <param name="prm">WebServiceデータオブジェクト</param>
        /// <returns>SQLサーバーのバージョンのデータオブジェクト</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        UdtStringInf GetSqlServerVersion(RcWsBase prm);

        #endregion
    }

    #endregion
}
