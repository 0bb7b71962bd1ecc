/*
 * Declares a POST service contract whose operations mostly return a WsDokojiIchiran, whatever they
 * take in. The inputs differ: some take RcWsBase, some WsIntData and some WsDokojiIchiran.
 */
using System.Data.OleDb;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;

using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_SERVER
{
    [ServiceContract]
    public interface IP010_DokojiIchiran
    {
        /// <summary>
        /// Takes an RcWsBase rather than a WsDokojiIchiran, so a read needs no list object from the
        /// caller.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsDokojiIchiran ReadDokojiIchiran(RcWsBase prm);

        /// <summary>
        /// Takes only a WsIntData but still answers with a full WsDokojiIchiran.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsDokojiIchiran DokojiExclusionClear(WsIntData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsDokojiIchiran DeleteDokojiIchiran(WsDokojiIchiran prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsDokojiIchiran InsertCopyDokojiIchiran(WsDokojiIchiran prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsDokojiIchiran InsertDokojiIchiran(WsDokojiIchiran prm);

        /// <summary>
        /// The only operation in this contract with no return value.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void DokojiCalcCheck(RcWsBase prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsDokojiIchiran UpdateNameDokojiIchiran(WsDokojiIchiran prm);

        /// <summary>
        /// Has the same signature as DokojiExclusionClear and is told apart from it only by its
        /// method name.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsDokojiIchiran DokojiHaitaWrite(WsIntData prm);

    }
}
