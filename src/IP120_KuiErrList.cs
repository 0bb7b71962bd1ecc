using System.ServiceModel;
using System.ServiceModel.Web;
using K_RC_COMMON_LIB.DataObject.ViewModel;

namespace K_RC_SERVER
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
