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
    /// K020:柱リスト 導入　共通
    /// 作成日 2014-11-21
    /// </summary>
    [ServiceContract]
    public interface IK020_HashiraList
    {
        /// <summary>
        /// 柱リスト:リスト情報取得
        /// 作成日 2014-10-16
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmHashiraList ReadHashiraList(VmHashiraList prm);

        /// <summary>
        /// 柱リスト:情報更新処理
        /// 作成日 2014-10-31
        /// </summary>
        /// <param name="prm">リクエストパラメータ</param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsHashiraListInf WriteHashiraList(WsHashiraListInf prm);

        /// <summary>
        /// 柱リスト:基準情報取得
        /// 作成日 2014-10-16
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmHashiraList ReadsHashiraListKijun(VmHashiraList prm);

    }

}
