using K_RC_COMMON_LIB.DataObject.WebService;
using System.ServiceModel;
using System.ServiceModel.Web;

/// <summary>
/// IA020_HaitaClear
/// </summary>
namespace K_RC_SERVER
{
    #region IA020_HaitaClear契約

    /// <summary>
    /// IA020_HaitaClear契約
    /// </summary>
    [ServiceContract]
    public interface IA020_HaitaClear
    {
        #region パブリック メソッド
       /// <summary>
        /// 物件配他をクリアにします
        /// </summary>
        /// <param name="prm">物件相互WebServiceデータオブジェクト</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void ClearHaita(WsHaitaClear prm);
        #endregion
    }
    #endregion
}
