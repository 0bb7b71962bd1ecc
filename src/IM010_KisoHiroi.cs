using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER_LIB;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// M010：基礎拾い
    /// </summary>
    [ServiceContract]
    public interface IM010_KisoHiroi
    {
        /// <summary>
        /// 基礎拾い情報更新：抽出
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKisoToriHiroi WriteKisoData(WsKisoToriHiroi prm);

        /// <summary>
        /// 基礎拾い情報取得：抽出
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKisoToriHiroi ReadKisoData(WsKisoToriHiroi prm);

        /// <summary>
        /// 基礎拾い情報更新：全て
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKisoToriHiroi WriteKisoDataAll(WsKisoToriHiroi prm);

        /// <summary>
        /// 基礎拾い情報取得：全て
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKisoToriHiroi ReadKisoDataAll(WsKisoToriHiroi prm);
    }
}
