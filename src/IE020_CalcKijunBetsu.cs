/*
 * Declares the WCF service contract for the calculation-criteria master. Every operation is called
 * by POST. It offers a list of criteria names, a copy of a criteria set, and a Read and Write pair
 * for each criteria category. Each Read takes and returns the same view-model type, so the request
 * object also carries the reply. Writes return nothing.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// IE020_CalcKijunBetsu契約 (算定基準別マスタ)
    /// </summary>
    [ServiceContract]
    public interface IE020_CalcKijunBetsu
    {
        /// <summary>
        /// Takes only the base request RcWsBase and returns the name rows directly rather than
        /// inside a view model.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtCalcKijunNm> ReadCalcKijunNM(RcWsBase prm);

        /// <summary>
        /// Returns nothing, so the whole copy request, source and target alike, must travel in the
        /// one WsCalcKijunCopyInf argument.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        void CopyCalcKijun(WsCalcKijunCopyInf prm);

        /// <summary>
        /// 日割計算基準[計算基準別]
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        VmHariKijun ReadHariKijun(VmHariKijun prm);

        /// <summary>
        /// 日割計算基準[計算基準別]
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteHariKijun(VmHariKijun prm);

        /// <summary>
        /// 礎地業基準[計算基準別]
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        VmKisoKijun ReadKisoKijun(VmKisoKijun prm);

        /// <summary>
        /// 礎地業基準[計算基準別]
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteKisoKijun(VmKisoKijun prm);

        /// <summary>
        /// 柱･内壁養生基準[計算基準別]
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        VmHashiraKijun ReadHashiraKijun(VmHashiraKijun prm);

        /// <summary>
        /// 柱･内壁養生基準[計算基準別]
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteHashiraKijun(VmHashiraKijun prm);

        /// <summary>
        /// 床･天井養生基準[計算基準別]
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        VmYukaKijun ReadYukaKijun(VmYukaKijun prm);

        /// <summary>
        /// 床･天井養生基準[計算基準別]
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteYukaKijun(VmYukaKijun prm);

        /// <summary>
        /// 壁仕上げ養生基準[計算基準別]
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        VmKabeKijun ReadKabeKijun(VmKabeKijun prm);

        /// <summary>
        /// 壁仕上げ養生基準[計算基準別]
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteKabeKijun(VmKabeKijun prm);

        /// <summary>
        /// 階段養生基準[計算基準別]
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        VmKaidanKijun ReadKaidanKijun(VmKaidanKijun prm);

        /// <summary>
        /// 階段養生基準[計算基準別]
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteKaidanKijun(VmKaidanKijun prm);

        /// <summary>
        /// 雑工種基準[計算基準別]
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        VmZatsuKijun ReadZatsuKijun(VmZatsuKijun prm);

        /// <summary>
        /// 雑工種基準[計算基準別]
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteZatsuKijun(VmZatsuKijun prm);

        /// <summary>
        /// 単位重量及び加重平均[計算基準別] 画面表示データ取得
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        VmTaniJuryoMaintenance ReadTaniJuryoMaintenance(VmTaniJuryoMaintenance prm);

        /// <summary>
        /// Unlike most pairs here, this write does not take the type its read returns
        /// (VmTaniJuryoMaintenance). The client must build a WsTaniJuryoInf before saving.
        /// WriteFook and ReadFookMaintenance pair up the same way.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteTaniJuryo(WsTaniJuryoInf prm);

        /// <summary>
        /// 複層フック単価メインテナンス取得
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        VmFookMaintenance ReadFookMaintenance(VmFookMaintenance prm);

        /// <summary>
        /// 複層フック単価メインテナンス
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteFook(WsFookInf prm);
    }
}
