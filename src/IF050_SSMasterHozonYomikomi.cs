using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// IF050_SSMasterHozonYomikomi契約 (SSマスタ保存読込)
    /// </summary>
    [ServiceContract]
    public interface IF050_SSMasterHozonYomikomi
    {
        /// <summary>
        /// マスタ一式圧縮ファイルを作成します。
        /// </summary>
        /// <param name="prm">パラメータ</param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        byte[] GetMasterInf(VmMasterHozonYomikomiSS prm);

        /// <summary>
        /// 名称系マスタをDBに登録を行います。
        /// </summary>
        /// <param name="prm">パラメータ</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteNmMaster(WsNmMasterFileInfSS prm);

        /// <summary>
        /// 計算基準別マスタをDBに登録を行います。
        /// </summary>
        /// <param name="prm">パラメータ</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteKeisanKijunBetsuMaster(WsKeisanKijunBetsuMasterFileInfSS prm);

        /// <summary>
        /// 鉄筋径別材種マスタをDBに登録を行います。
        /// </summary>
        /// <param name="prm">パラメータ</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteTekinKeiBetsuZaishuMaster(WsTekinKeiBetsuZaishuMasterFileInfSS prm);

        /// <summary>
        /// ロス率マスタをDBに登録を行います。
        /// </summary>
        /// <param name="prm">パラメータ</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteLossRtMaster(WsLossRtMasterFileInfSS prm);

        /// <summary>
        /// ゼネマスタをDBに登録を行います。
        /// </summary>
        /// <param name="prm">パラメータ</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteDokojiMaster(WsDokojiMasterFileInfSS prm);

        /// <summary>
        /// ゼネマスタ科目表をDBに登録を行います。
        /// </summary>
        /// <param name="prm">パラメータ</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteDokojiKamokuMaster(WsDokojiKamokuMasterFileInfSS prm);

        /// <summary>
        /// ゼネマスタ規格名、材料名をDBに登録を行います。
        /// </summary>
        /// <param name="prm">パラメータ</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteDokojiNmMaster(WsDokojiNmMasterFileInfSS prm);

        /// <summary>
        /// 国際マスタをDBに登録を行います。
        /// </summary>
        /// <param name="prm">パラメータ</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteKokusaiMaster(WsKokusaiMasterFileInfSS prm);

        /// <summary>
        /// Imports the calculation-condition settings: the conditions, the calculation-sheet rebar
        /// names, and the added-bar standards. A read-only connection reports OK without writing.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteKeisanJokenSetei(WsKeisanJokenSeteiFileInfSS prm);
    }
}
