/*
 * Declares a POST service contract with three operations that differ in what they return: a
 * VmDokojiFusezu, a UdtDokojiIchiran, and nothing.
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
    public interface IP070_DokojiFusezuInput
    {
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmDokojiFusezu ReadDokojiOption(VmDokojiFusezu prm);

        /// <summary>
        /// Takes a VmDokojiFusezu but returns a UdtDokojiIchiran, a different type.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtDokojiIchiran WhiteDokojiFusezuInput(VmDokojiFusezu prm);

        /// <summary>
        /// Takes no parameters, so the POST request carries no body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CheckFusezuInput();
    }

}
