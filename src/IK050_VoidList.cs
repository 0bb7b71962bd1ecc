using System.ServiceModel;
using System.ServiceModel.Web;
using K_RC_SERVER_LIB;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER
{
    /// <summary>
    /// K050:ボイドリスト  導入　共通
    /// 作成日 2014-11-21
    /// </summary>
    [ServiceContract]
    public interface IK050_VoidList
    {
        /// <summary>
        /// ボイドリスト:リスト情報取得
        /// 作成日 2014-10-16
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmVoidList ReadVoidList(VmVoidList prm);

        /// <summary>
        /// ボイドリスト:情報更新処理
        /// 作成日 2014-10-31
        /// </summary>
        /// <param name="prm">リクエストパラメータ</param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsVoidListInf WriteVoidList(WsVoidListInf prm);

    }

}
