using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using System.ServiceModel;
using System.ServiceModel.Web;

/// <summary>
/// IB020_BukenShoriMenu
/// </summary>
namespace K_RC_SERVER
{
    #region IB020_BukenShoriMenu契約

    /// <summary>
    /// IB020_BukenShoriMenu契約
    /// </summary>
    [ServiceContract]
    public interface IB020_BukenShoriMenu
    {
        #region パブリック メソッド

        /// <summary>
        /// 物件相互情報を取得します。
        /// </summary>
        /// <param name="prm">物件相互WebServiceデータオブジェクト</param>
        /// <returns>物件相互WebServiceデータオブジェクト</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        WsHaitaStatus CheckHaita(WsHaitaCheckInf prm);

        /// <summary>
        /// 物件配他をクリアにします
        /// </summary>
        /// <param name="prm">物件相互WebServiceデータオブジェクト</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void ClearHaita(WsHaitaCheckInf prm);

        #endregion
    }
    #endregion
}
