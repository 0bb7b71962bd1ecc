/*
 * Declares a one-operation POST service contract that takes a VmTanJuUnmatchList and returns one
 * of the same type.
 */
using System.Data.OleDb;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;

using K_RC_COMMON_LIB.DataObject.ViewModel;

namespace K_RC_SERVER
{
    [ServiceContract]
    public interface IN040_TanJuUnmatchList
    {
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmTanJuUnmatchList ReadTaniJuryoUnmatchList(VmTanJuUnmatchList prm);
    }

}
