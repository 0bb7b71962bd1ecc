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
    /// K140:床汎用リスト  導入　共通
    /// 作成日 2014-11-07
    /// </summary>
    [ServiceContract]
    public interface IK140_YukaHanyoList
    {
        /// <summary>
        /// 床汎用リスト:情報更新処理
        /// 作成日 2014-11-07
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsYukaHanyoListInf WriteYukaHanyoList(WsYukaHanyoListInf prm);

        /// <summary>
        /// 床汎用リスト:リスト情報取得
        /// 作成日 2014-10-16
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmYukaHanyoList ReadYukaHanyoList(VmYukaHanyoList prm);
    }

}
