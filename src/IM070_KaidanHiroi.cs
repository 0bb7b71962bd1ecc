using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER_LIB;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// M070：階段拾い
    /// </summary>
    [ServiceContract]
    public interface IM070_KaidanHiroi
    {
        /// <summary>
        /// 階段拾い情報更新：抽出
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKaidanToriHiroi WriteKaidanHiroi(WsKaidanToriHiroi prm);

        /// <summary>
        /// 階段拾い情報取得：抽出
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKaidanToriHiroi ReadKaidanHiroi(WsKaidanToriHiroi prm);

        /// <summary>
        /// 階段拾い情報更新：全て
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKaidanToriHiroi WriteKaidanDataAll(WsKaidanToriHiroi prm);

        /// <summary>
        /// 階段拾い情報取得：全て
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKaidanToriHiroi ReadKaidanDataAll(WsKaidanToriHiroi prm);
    }
}
