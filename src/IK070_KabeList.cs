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
    /// K070:壁リスト  導入　共通
    /// 作成日 2014-11-03
    /// </summary>
    [ServiceContract]
    public interface IK070_KabeList
    {
        /// <summary>
        /// 壁リスト:リスト情報取得
        /// 作成日 2014-11-03
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmKabeList ReadKabeList(VmKabeList prm);

        /// <summary>
        /// 壁リスト:情報更新処理
        /// 作成日 2014-11-03
        /// </summary>
        /// <param name="prm">リクエストパラメータ</param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKabeListInf WriteKabeList(WsKabeListInf prm);

        /// <summary>
        /// 壁リスト:基準情報取得
        /// 作成日 2014-11-03
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmKabeList ReadKabeListKijun(VmKabeList prm);

    }

}
