using System.ServiceModel;
using System.ServiceModel.Web;
using GARLATIX_COMMON_LIB.DataObject.WebService;
using GARLATIX_COMMON_LIB.DataObject.ViewModel;

namespace ZALTALOR
{
    /// <summary>
    /// クイサイズリスト
    /// </summary>
    [ServiceContract]
    public interface IP090_KuiList
    {
        /// <summary>
        /// クイ表データ基本階と一貫解析結果
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [WebInvoke(Method = "POST")]
        [OperationContract]
        VmKuiListInf ReadKuiList(VmKuiListInf prm);

        /// <summary>
        /// クイ表データをデータベースへ格納する
        /// </summary>
        /// <param name="prm"></param>
        [WebInvoke(Method = "POST")]
        [OperationContract]
        void WriteKuiList(VmKuiListInf prm);
    }
}
