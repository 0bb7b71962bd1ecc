using System.ServiceModel;
using System.ServiceModel.Web;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_SERVER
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
