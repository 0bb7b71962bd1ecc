using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER_LIB;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// M060：壁式拾い
    /// </summary>
    [ServiceContract]
    public interface IM060_KbshikiHiroi
    {
        /// <summary>
        /// 壁式拾い情報更新：抽出
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKbshikiToriHiroi WriteKbshikiData(WsKbshikiToriHiroi prm);

        /// <summary>
        /// 壁式拾い情報取得：抽出
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKbshikiToriHiroi ReadKbshikiData(WsKbshikiToriHiroi prm);

        /// <summary>
        /// 壁式拾い情報更新：全て
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKbshikiToriHiroi WriteKbshikiDataAll(WsKbshikiToriHiroi prm);

        /// <summary>
        /// 壁式拾い情報取得：全て
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKbshikiToriHiroi ReadKbshikiDataAll(WsKbshikiToriHiroi prm);
    }
}
