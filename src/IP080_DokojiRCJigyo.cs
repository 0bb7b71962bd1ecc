/*
 * Declares a POST service contract with two operations, a read and a write, that both take a
 * VmRCJigyoDataMake.
 */
using System.Data.OleDb;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;

using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER
{
    [ServiceContract]
    public interface IP080_DokojiRCJigyo
    {
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmRCJigyoDataMake ReadRCJigyoData(VmRCJigyoDataMake prm);

        /// <summary>
        /// Returns a UdtDokojiIchiran, not the VmRCJigyoDataMake that was sent.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtDokojiIchiran WriteRCJigyoData(VmRCJigyoDataMake prm);
    }
}
