using System.ServiceModel;
using System.ServiceModel.Web;
using K_RC_COMMON_LIB.DataObject.ViewModel;

namespace K_RC_SERVER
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
