using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using System.ServiceModel;
using System.ServiceModel.Web;

/// <summary>
/// IC150_SelectTrashBuken
/// </summary>
namespace K_RC_SERVER
{
    #region IC150_SelectTrashBuken契約

    /// <summary>
    /// IC150_SelectTrashBuken契約
    /// </summary>
    [ServiceContract]
    public interface IC150_SelectTrashBuken
    {
        #region パブリック メソッド

        /// <summary>
        /// 削除した物件のファイルGUIDリストとResourceJsonファイルGUIDリストを取得します。
        /// </summary>
        /// <param name="prm">削除した物件一覧データ</param>
        /// <returns>削除した物件WebServiceデータオブジェクト</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        WsTrashBukenInf GetTrashFileList(WsTrashBukenInf prm);

        /// <summary>
        /// 削除した物件のファイルGUIDリストとResourceJsonファイルGUIDリストを指定した物件のフォルダから削除します。
        /// </summary>
        /// <param name="prm">削除した物件一覧データ</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void DeleteTrashFiles(WsTrashBukenInf prm);

        #endregion
    }

    #endregion
}
