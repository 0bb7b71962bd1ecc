using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER_LIB;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// M110：パラペット拾い
    /// </summary>
    [ServiceContract]
    public interface IM110_ParapetHiroi
    {
        /// <summary>
        /// パラペット拾い情報更新：抽出
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsParapetToriHiroi WriteParapetData(WsParapetToriHiroi prm);

        /// <summary>
        /// パラペット拾い情報取得：抽出
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsParapetToriHiroi ReadParapetData(WsParapetToriHiroi prm);

        /// <summary>
        /// パラペット拾い情報更新：全て
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsParapetToriHiroi WriteParapetDataAll(WsParapetToriHiroi prm);

        /// <summary>
        /// パラペット拾い情報取得：全て
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsParapetToriHiroi ReadParapetDataAll(WsParapetToriHiroi prm);
    }
}
