using System.ServiceModel;
using System.ServiceModel.Web;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.ViewModel;

namespace K_RC_SERVER
{
    /// <summary>
    /// 杭・１スパン内どこ伏図データ取得・書込
    /// </summary>
    [ServiceContract]
    public interface IP130_DokojiHiroi
    {
        /// <summary>
        /// どこ伏図データ取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmDokojiHiroi ReadDokojiHiroi(WsIntData prm);

        /// <summary>
        /// どこ伏図データ書込
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteDokojiHiroi(VmDokojiHiroi prm);
    }
}
