/*
 * Declares a WCF service contract with two POST operations that each take and return a
 * WsSobanShiryoHiroi, one to write the data and one to read it.
 */
using System.Data.OleDb;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;

using SYMETEC_SERVER_LIB;

using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_SERVER
{
    [ServiceContract]
    public interface IM140_SobanShiryoHiroi
    {
        /// <summary>
        /// The same type comes back as the reply, so the caller gets an updated object rather than
        /// a separate status value.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]WsSobanShiryoHiroi WriteSobanShiryoDataAll(WsSobanShiryoHiroi prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]WsSobanShiryoHiroi ReadSobanShiryoDataAll(WsSobanShiryoHiroi prm);
    }
}
