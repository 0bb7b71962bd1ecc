using System.ServiceModel;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;

namespace K_RC_SERVER
{
    // メモ: [リファクター] をクリックして、コードおよび config ファイルで同時に "IM050_KabeHiroi" インターフェイス名を変更してください。
    [ServiceContract]
    public interface IM050_KabeHiroi
    {
        /// <summary>
        /// 壁鳥瞰図/壁拾い出し/見積テーブル（１取引先分）の登録処理を行う
        /// </summary>
        /// <param name="prm">クライアント引数データ</param>
        /// <returns>サーバ取得データ</returns>
        [OperationContract(), FaultContract(typeof(ServiceStatusInf))]
        WsKabeToriHiroiTategu WriteKabeData(WsKabeToriHiroiTategu prm);

        /// <summary>
        /// 壁鳥瞰図/壁拾い出し/見積テーブル（１取引先分）の取得処理を行う
        /// </summary>
        /// <param name="prm">クライアント引数データ</param>
        /// <returns>サーバ取得データ</returns>
        [OperationContract(), FaultContract(typeof(ServiceStatusInf))]
        WsKabeToriHiroiTategu ReadKabeData(WsKabeToriHiroiTategu prm);
        #region  add
        /// <summary>
        /// 壁鳥瞰図/壁拾い出し/見積テーブル（全取引先分）の登録処理を行う
        /// </summary>
        /// <param name="prm">クライアント引数データ</param>
        /// <returns>サーバ取得データ</returns>
        [OperationContract(), FaultContract(typeof(ServiceStatusInf))]
        WsKabeToriHiroiTategu WriteKabeDataAll(WsKabeToriHiroiTategu prm);

        /// <summary>
        /// 壁鳥瞰図/壁拾い出し/見積テーブル（全取引先分）の取得処理を行う
        /// </summary>
        /// <param name="prm">クライアント引数データ</param>
        /// <returns>サーバ取得データ</returns>
        [OperationContract(), FaultContract(typeof(ServiceStatusInf))]
        WsKabeToriHiroiTategu ReadKabeDataAll(WsKabeToriHiroiTategu prm);
        #endregion
    }
}
