/*
 * Declares a WCF service contract of POST operations, each taking one wrapper object and returning
 * nothing. Without a UriTemplate, each operation is reached by its method name, so renaming a
 * method changes the URL clients post to. The contract sets no call order; any sequence among the
 * truncate, calculation, sum and check operations is left to the caller.
 */
using System.Data.OleDb;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;


using K_RC_COMMON_LIB.DataObject.WebService;


namespace K_RC_SERVER
{
    [ServiceContract]
    public interface IN010_Keisan
    {
        /// <summary>
        /// No operation here sets IsOneWay, so even with a void result the caller waits for the
        /// reply and receives any fault the service raises.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void TruncateCalData(WsStringData prm);

        /// <summary>
        /// The only operation in this contract that takes a WsIntData; all the others take a
        /// WsStringData.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void UpdateCheckKeisanKbn(WsIntData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CheckInputData(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CreateListIndex(WsStringData prm);

        /// <summary>
        /// The Cal operations from here through CalZatsuShiryo return no data, so their effect
        /// cannot be seen in this reply, only through later calls.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CalKiso(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CalHashira(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CalHari(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CalYuka(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CalYukaShiryo(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CalKabe(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CalKabeShiki(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CalKaidan(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CalZatsu(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CalParapet(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CalZatsuShiryo(WsStringData prm);

        /// <summary>
        /// The Sum operations from here through SumTeijaku share the same shape: one WsStringData
        /// in and no result out.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void SumKoguchi(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void SumBuiKaiBetsu(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void SumBuiBetsu(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void SumKaiBetsu(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void SumTeichakuPlate(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void SumTekinKadai(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void SumKanzashiKin(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void SumBuzaiBetsu(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void SumKutaiZairyoBetsu(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void SumSogoKozoHiritsu(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void SumTeijaku(WsStringData prm);

        /// <summary>
        /// This operation and the Check operations after it also return nothing, so a caller learns
        /// of a failed call only through a fault.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CreateKigoBetsuCheckList(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CheckTanjuUnMatch(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CheckMinusSuryo(WsStringData prm);

        /// <summary>
        /// Same signature as CheckMinusSuryo; the two are told apart only by their method names.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CheckMinusSuryoGaiko(WsStringData prm);

        /// <summary>
        /// The three Tekkotsu sums close the contract with the same shape of WsStringData in and
        /// nothing out.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void SumTekkotsuDai(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void SumTekkotsuBuzaibetsu(WsStringData prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void SumTekkotsuBuibetsu(WsStringData prm);
    }
}
