using System.ServiceModel;
using System.ServiceModel.Web;
using GARLATIX_COMMON_LIB.DataObject.ViewModel;

namespace ZALTALOR
{
    /// <summary>
    /// クイ表データ取得・書込
    /// </summary>
    [ServiceContract]
    public interface IP120_KuiErrList
    {
        /// <summary>
        /// クイエラーリストデータ取得
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmKuiErrListInf ReadKuiErrList(VmKuiErrListInf prm);

        /// <summary>
        /// クイエラーリスト書き込み
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteKuiErrList(VmKuiErrListInf prm);
    }
}
