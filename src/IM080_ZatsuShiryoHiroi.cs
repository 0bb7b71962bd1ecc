using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER_LIB;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// M080：雑資料拾い
    /// </summary>
    [ServiceContract]
    public interface IM080_ZatsuShiryoHiroi
    {
        /// <summary>
        /// 雑資料拾い情報更新：全て
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsZatsuShiryoToriHiroi WriteZatsuShiryoDataAll(WsZatsuShiryoToriHiroi prm);

        /// <summary>
        /// 雑資料拾い情報取得：全て
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsZatsuShiryoToriHiroi ReadZatsuShiryoDataAll(WsZatsuShiryoToriHiroi prm);
    }
}
