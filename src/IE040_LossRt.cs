/*
 * Declares the WCF contract for the loss-rate master: two POST operations, one read and one write.
 */
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// IE040_LossRt契約 (ロス率マスタ)
    /// </summary>
    [ServiceContract]
    public interface IE040_LossRt
    {
        /// <summary>
        /// ReadLossRtMaintenance
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        VmLossRtMaintenance ReadLossRtMaintenance(VmLossRtMaintenance prm);

        /// <summary>
        /// The write takes WsLossRtInf, not the VmLossRtMaintenance that the read returns.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteLossRt(WsLossRtInf prm);
    }
}
