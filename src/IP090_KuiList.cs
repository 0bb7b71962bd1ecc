using System.ServiceModel;
using System.ServiceModel.Web;
using K_RC_COMMON_LIB.DataObject.ViewModel;

namespace K_RC_SERVER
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
