using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER_LIB;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// M040：床拾い
    /// </summary>
    [ServiceContract]
    public interface IM040_YukaHiroi
    {
        /// <summary>
        /// 床拾い情報更新：抽出
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsYukaToriHiroi WriteYukaData(WsYukaToriHiroi prm);

        /// <summary>
        /// 床拾い情報取得：抽出
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsYukaToriHiroi ReadYukaData(WsYukaToriHiroi prm);
        
        /// <summary>
        /// 床拾い情報更新：全て
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsYukaToriHiroi WriteYukaDataAll(WsYukaToriHiroi prm);

        /// <summary>
        /// 床拾い情報取得：全て
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsYukaToriHiroi ReadYukaDataAll(WsYukaToriHiroi prm);
    }
}
