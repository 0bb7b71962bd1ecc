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
    /// K120:パラペットリスト  導入　共通
    /// 作成日 2014-11-03
    /// </summary>
    [ServiceContract]
    public interface IK120_ParapetList
    {
        /// <summary>
        /// パラペットリスト:リスト情報取得
        /// 作成日 2014-11-03
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmParapetList ReadParapetList(VmParapetList prm);

        /// <summary>
        /// パラペットリスト:情報更新処理
        /// 作成日 2014-11-03
        /// </summary>
        /// <param name="prm">リクエストパラメータ</param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsParapetListInf WriteParapetList(WsParapetListInf prm);

        /// <summary>
        /// パラペットリスト:基準情報取得
        /// 作成日 2014-11-03
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmParapetList ReadParapetListKijun(VmParapetList prm);

    }

}
