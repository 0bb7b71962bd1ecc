using System.ServiceModel;
using System.ServiceModel.Web;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_SERVER
{
    /// <summary>
    /// バージョン取得
    /// </summary>
    [ServiceContract]
    public interface IW070_Version
    {
        /// <summary>
        /// システムマスタ「版」取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsVersion ReadVersion(WsStringData prm);
    }
}
