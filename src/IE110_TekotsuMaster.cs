using K_RC_COMMON_LIB.DataObject.ViewModel;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// IE110_TekotsuMaster契約 (鉄骨マスタ)
    /// </summary>
    [ServiceContract]
    public interface IE110_TekotsuMaster
    {
        /// <summary>
        /// 手動単価を取得する。
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        VmTekotsuMaster ReadTekotsuMaster(VmTekotsuMaster prm);

        /// <summary>
        /// 手動単価を設定する。
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteTekotsuMaster(VmTekotsuMaster prm);
    }
}
