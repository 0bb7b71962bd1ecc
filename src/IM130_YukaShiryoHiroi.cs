using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER_LIB;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// M130：床資料拾い
    /// </summary>
    [ServiceContract]
    public interface IM130_YukaShiryoHiroi
    {
        /// <summary>
        /// 床資料拾い情報更新：全て
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsYukaShiryoHiroi WriteYukaShiryoDataAll(WsYukaShiryoHiroi prm);

        /// <summary>
        /// 床資料拾い情報取得：全て
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsYukaShiryoHiroi ReadYukaShiryoDataAll(WsYukaShiryoHiroi prm);
    }
}
