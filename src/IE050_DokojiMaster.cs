using K_RC_COMMON_LIB.DataObject.ViewModel;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// IE050_DokojiMaster契約 (土工事マスタ)
    /// </summary>
    [ServiceContract]
    public interface IE050_DokojiMaster
    {
        /// <summary>
        /// When MasterFlg is false, the pick-up data is also read; when it is true, only categories
        /// are read and DokojiHiroiData is left untouched.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        VmDokojiKamokuInf ReadDokojiKamoku(VmDokojiKamokuInf prm);

        /// <summary>
        /// 土工事科目情報　書込み
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteDokojiKamoku(VmDokojiKamokuInf prm);

        /// <summary>
        /// ReadDokojiMeisyo
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        VmDokojiMeisyoInf ReadDokojiMeisyo(VmDokojiMeisyoInf prm);

        /// <summary>
        /// 名称情報　書込み
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteDokojiMeisyo(VmDokojiMeisyoInf prm);

        /// <summary>
        /// Reads business standards (per project), then unit names and extra line items (not per
        /// project), in that order; a failure in either of the first two returns a null payload.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        VmDokojiMasterInf ReadDokojiMaster(VmDokojiMasterInf prm);

        /// <summary>
        /// 土工事マスタ情報　書込み
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteDokojiMaster(VmDokojiMasterInf prm);
    }
}
