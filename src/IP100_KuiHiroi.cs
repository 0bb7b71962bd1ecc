using System.ServiceModel;
using System.ServiceModel.Web;
using K_RC_COMMON_LIB.DataObject.ViewModel;

namespace K_RC_SERVER
{
    /// <summary>
    /// クイ表データ取得・書込
    /// </summary>
    [ServiceContract]
    public interface IP100_KuiHiroi
    {
        /// <summary>
        /// クイ表データ取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmKuiHiroiInf ReadKuiHiroi(VmKuiHiroiInf prm);

        /// <summary>
        /// クイ表データ書込
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteKuiHiroi(VmKuiHiroiInf prm);
    }
}
