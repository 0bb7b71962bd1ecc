using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// IE080_MasterHozonYomikomi契約 (マスタ保存読込)
    /// </summary>
    [ServiceContract]
    public interface IE080_MasterHozonYomikomi
    {
        /// <summary>
        /// マスタ情報を取得する。
        /// </summary>
        /// <param name="prm">[I] ViewModel</param>
        /// <returns>圧縮データバイト変換</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        byte[] GetMasterInf(VmMasterHozonYomikomi prm);

        /// <summary>
        /// 名称マスタを保存する
        /// </summary>
        /// <param name="prm">[I] WsNmMasterFileInf情報</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteNmMaster(WsNmMasterFileInf prm);

        /// <summary>
        /// 計算基準別マスタを保存する
        /// </summary>
        /// <param name="prm">[I] WsKeisanKijunBetsuMasterFileInf情報</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteKeisanKijunBetsuMaster(WsKeisanKijunBetsuMasterFileInf prm);

        /// <summary>
        /// 適材計区分別材料マスタを保存する
        /// </summary>
        /// <param name="prm">[I] WsTekinKeiBetsuZaishuMasterFileInf情報</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteTekinKeiBetsuZaishuMaster(WsTekinKeiBetsuZaishuMasterFileInf prm);

        /// <summary>
        /// ロス率マスタを保存する
        /// </summary>
        /// <param name="prm">[I] WsLossRtMasterFileInf情報</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteLossRtMaster(WsLossRtMasterFileInf prm);

        /// <summary>
        /// 土工マスタを保存する
        /// </summary>
        /// <param name="prm">[I] WsDokojiMasterFileInf情報</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteDokojiMaster(WsDokojiMasterFileInf prm);

        /// <summary>
        /// 土工科目マスタを保存する
        /// </summary>
        /// <param name="prm">[I] WsDokojiKamokuMasterFileInf情報</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteDokojiKamokuMaster(WsDokojiKamokuMasterFileInf prm);

        /// <summary>
        /// 土工名称マスタを保存する
        /// </summary>
        /// <param name="prm">[I] WsDokojiNmMasterFileInf情報</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteDokojiNmMaster(WsDokojiNmMasterFileInf prm);

        /// <summary>
        /// 国際基準、フックマスタを保存する
        /// </summary>
        /// <param name="prm">[I] WsKokusaiMasterFileInf情報</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteKokusaiMaster(WsKokusaiMasterFileInf prm);

        /// <summary>
        /// 計算条件設定を保存する
        /// </summary>
        /// <param name="prm">[I] WsKeisanJokenSeteiFileInf情報</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteKeisanJokenSetei(WsKeisanJokenSeteiFileInf prm);

        /// <summary>
        /// H2O特記仕様書取込条件を保存する
        /// </summary>
        /// <param name="prm">[I] WsFusezuTorikomiJokenFileInf情報</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteFusezuTorikomiJoken(WsFusezuTorikomiJokenFileInf prm);

        /// <summary>
        /// 鉄骨サービスマスタマスタを保存する
        /// </summary>
        /// <param name="prm">[I] VmTekotsuMaster情報</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteTekotsuMaster(VmTekotsuMaster prm);
    }
}
