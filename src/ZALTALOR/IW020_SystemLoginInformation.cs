using System.ServiceModel;
using System.ServiceModel.Web;
using GARLATIX_COMMON_LIB.DataObject.WebService;

namespace ZALTALOR
{
    /// <summary>
    /// システムログイン情報取得
    /// </summary>
    [ServiceContract]
    public interface IW020_SystemLoginInformation
    {
        /// <summary>
        /// システムログイン情報取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsSystemLoginData ReadSystemLoginData(WsStringData prm);
    }
}
