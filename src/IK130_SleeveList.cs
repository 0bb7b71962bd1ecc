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
    /// K130:スリーブリスト  導入　共通
    /// 作成日 2014-11-03
    /// </summary>
    [ServiceContract]
    public interface IK130_SleeveList
    {
        /// <summary>
        /// スリーブリスト:リスト情報取得
        /// 作成日 2014-11-03
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmSleeveList ReadSleeveList(VmSleeveList prm);

        /// <summary>
        /// スリーブリスト:情報更新処理
        /// 作成日 2014-11-03
        /// </summary>
        /// <param name="prm">リクエストパラメータ</param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsSleeveListInf WriteSleeveList(WsSleeveListInf prm);

    }

}
