/*
 * Declares a POST service contract for an error list. ReadErrorList takes a VmErrorList and
 * returns one, while WriteErrorList takes one and returns nothing.
 */
using System.Data.OleDb;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.Web;

using K_RC_COMMON_LIB.DataObject.ViewModel;

namespace K_RC_SERVER
{
    [ServiceContract]
    public interface IN030_ErrorList
    {
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmErrorList ReadErrorList(VmErrorList prm);

        /// <summary>
        /// Even with no return value, the caller still waits for the reply because IsOneWay is not
        /// set.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteErrorList(VmErrorList prm);

    }

}
