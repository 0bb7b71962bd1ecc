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
    /// K080:地下壁リスト   導入　共通
    /// 作成日 2014-11-03
    /// </summary>
    [ServiceContract]
    public interface IK080_ChikakabeList
    {
        /// <summary>
        /// 地下壁リスト:リスト情報取得
        /// 作成日 2014-11-03
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmChikakabeList ReadChikakabeList(VmChikakabeList prm);

        /// <summary>
        /// 地下壁リスト:情報更新処理
        /// 作成日 2014-11-03
        /// </summary>
        /// <param name="prm">リクエストパラメータ</param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsChikakabeListInf WriteChikakabeList(WsChikakabeListInf prm);

        /// <summary>
        /// 地下壁リスト:基準情報取得
        /// 作成日 2014-11-03
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmChikakabeList ReadChikakabeListKijun(VmChikakabeList prm);

    }

}
