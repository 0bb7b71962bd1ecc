using System.ServiceModel;
using System.ServiceModel.Web;
using GARLATIX_COMMON_LIB.DataObject.ViewModel;

namespace ZALTALOR
{
    /// <summary>
    /// クイ表データ作成
    /// </summary>
    [ServiceContract]
    public interface IP110_KuiDataMake
    {
        /// <summary>
        /// クイ表データ作成
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmKuiDataMake WriteKuiDataMake(VmKuiDataMake prm);
    }
}
