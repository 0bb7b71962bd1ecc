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
    /// K030:梁リスト  導入　共通
    /// 作成日 2014-11-21
    /// </summary>
    [ServiceContract]
    public interface IK030_HariList
    {
        /// <summary>
        /// 梁リスト:リスト情報取得
        /// 作成日 2014-10-16
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmHariList ReadHariList(VmHariList prm);

        /// <summary>
        /// 梁リスト:情報更新処理
        /// 作成日 2014-10-31
        /// </summary>
        /// <param name="prm">リクエストパラメータ</param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsHariListInf WriteHariList(WsHariListInf prm);

        /// <summary>
        /// 梁リスト:基準情報取得
        /// 作成日 2014-10-16
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmHariList ReadsHariListKijun(VmHariList prm);

    }

}
