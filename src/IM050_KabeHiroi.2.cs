using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER_LIB;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// M050：壁拾い
    /// </summary>
    [ServiceContract]
    public interface IM050_KabeHiroi
    {
        /// <summary>
        /// 壁拾い情報更新：抽出
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKabeToriHiroiTategu WriteKabeData(WsKabeToriHiroiTategu prm);

        /// <summary>
        /// 壁拾い情報取得：抽出
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKabeToriHiroiTategu ReadKabeData(WsKabeToriHiroiTategu prm);

        /// <summary>
        /// 壁拾い情報更新：全て
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKabeToriHiroiTategu WriteKabeDataAll(WsKabeToriHiroiTategu prm);

        /// <summary>
        /// 壁拾い情報取得：全て
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKabeToriHiroiTategu ReadKabeDataAll(WsKabeToriHiroiTategu prm);
    }
}
