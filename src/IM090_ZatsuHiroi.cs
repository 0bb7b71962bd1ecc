using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER_LIB;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// M090：雑拾い
    /// </summary>
    [ServiceContract]
    public interface IM090_ZatsuHiroi
    {
        /// <summary>
        /// 雑拾い情報更新：抽出
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsZatsuToriHiroi WriteZatsuData(WsZatsuToriHiroi prm);

        /// <summary>
        /// 雑拾い情報更新：全て
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsZatsuToriHiroi WriteZatsuDataAll(WsZatsuToriHiroi prm);

        /// <summary>
        /// 雑拾い情報取得：抽出
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsZatsuToriHiroi ReadZatsuData(WsZatsuToriHiroi prm);

        /// <summary>
        /// 雑拾い情報取得：全て
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsZatsuToriHiroi ReadZatsuAllData(WsZatsuToriHiroi prm);

        /// <summary>
        /// 雑拾い：増打情報取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsZatsuMashiuchi ReadTanMashiData(WsZatsuMashiuchi prm);

    }
}
