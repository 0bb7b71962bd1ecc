using System.ServiceModel;
using System.ServiceModel.Web;
using GARLATIX_COMMON_LIB.DataObject.ViewModel;

namespace ZALTALOR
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
