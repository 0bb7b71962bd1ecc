using System.ServiceModel;
using System.ServiceModel.Web;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_SERVER
{
    /// <summary>
    /// データリスト不整合解消
    /// </summary>
    [ServiceContract]
    public interface IW010_DataListMismatch
    {
        /// <summary>
        /// データリスト不整合解消
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CheckMismatch(WsStringData prm);
    }
}
