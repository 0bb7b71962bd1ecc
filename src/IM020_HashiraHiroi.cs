using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER_LIB;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// M020：柱拾い
    /// </summary>
    [ServiceContract]
    public interface IM020_HashiraHiroi
    {
        /// <summary>
        /// 柱拾い情報更新：抽出
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsHashiraToriHiroi WriteHashiraData(WsHashiraToriHiroi prm);

        /// <summary>
        /// 柱拾い情報取得：抽出
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsHashiraToriHiroi ReadHashiraData(WsHashiraToriHiroi prm);

        /// <summary>
        /// 柱拾い情報更新：全て
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsHashiraToriHiroi WriteHashiraDataAll(WsHashiraToriHiroi prm);
    }
}
