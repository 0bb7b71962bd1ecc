using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using static K_RC_COMMON_LIB.DataObject.WebService.WsCEnvForFusezuTorikomi;

namespace K_RC_SERVER
{
    /// <summary>
    /// 業務共通データ取得処理
    /// </summary>
    [ServiceContract]
    public interface IZ010_GyomuCommon
    {
        /// <summary>
        /// 伏図管理テーブル読込
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtFusezuKanri> ReadFusezuKanriData(WsStringData prm);

        /// <summary>
        /// 物件構成ツリー作成
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        ObservableCollection<VmTree<VmTreeData>> CreateDataTree(WsBukenDataTreeInf prm);

        /// <summary>
        /// 物件の新規作成
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CreateBukenDB(WsBukenOperation prm);

        /// <summary>
        /// 物件のコピー&貼り付け
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CopyBukenDB(WsBukenOperation prm);

        /// <summary>
        /// 物件の切り取り&貼り付け
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void MoveBukenDB(WsBukenOperation prm);

        /// <summary>
        /// 物件の削除
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void DeleteBukenDB(WsBukenOperation prm);

        /// <summary>
        /// 物件の名前変更
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void RenameBukenDB(WsBukenOperation prm);

        /// <summary>
        /// 物件の退避
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsBukenOperation CompressionBukenDB(WsBukenOperation prm);

        /// <summary>
        /// 退避したフォルダの情報と退避元物件情報の取得
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void ReadCompressionBukenDB(WsBukenOperation prm);

        /// <summary>
        /// 退避物件の復元
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void RestoreBukenDB(WsBukenOperation prm);

        /// <summary>
        /// 物件構成縮小間に破損してしまったデータベースの修正
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void RepairBukenDB(WsBukenOperation prm);

        /// <summary>
        /// マスタDBの修復
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void RepairMasterDB(RcWsBase prm);


        #region 伏図

        /// <summary>
        /// 伏図の登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void RegistFusezu(WsFusezuOperation prm);

        /// <summary>
        /// 伏図の新規作成
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void NewFusezu(WsFusezuOperation prm);

        /// <summary>
        /// 伏図のコピー
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CopyFusezu(WsFusezuOperation prm);

        /// <summary>
        /// 伏図の削除
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void DeleteFusezu(WsFusezuOperation prm);

        /// <summary>
        /// 伏図の名前変更
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void RenameFusezu(WsFusezuOperation prm);

        /// <summary>
        /// 伏図の退避
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsFusezuOperation CompressFusezu(WsFusezuOperation prm);

        /// <summary>
        /// 退避したフォルダの情報と退避元伏図情報の取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void ReadCompressFusezu(WsFusezuOperation prm);

        /// <summary>
        /// 指定部位ダイアログで編集中の伏図を占有するメソッド
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsExclusionInfo ExclusionControl(WsExclusionInfo prm);

        ///<summary>
        /// CADフォルダパス取得処理。
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsStringData GetCADFolderPath(WsStringData prm);

        /// <summary>
        /// コンボデータ情報取得処理。
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsComboData GetComboData(WsComboData prm);

        /// <summary>
        /// 更新対象チェック処理。
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void UpdateFusezu(WsFusezuOperation prm);
        /// <summary>
        /// 出力伏図情報取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsOutputFusezuData GetOutputFusezuData(WsOutputFusezuData prm);

        /// <summary>
        /// 付加リスト情報登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void RegistAddList(WsAddList prm);
        #endregion

        /// <summary>
        ///  伏図排他情報削除処理。
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void ClearFusezuHaita(WsFusezuOperation prm);

        /// <summary>
        ///  差分抽出修正処理
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void DBHosei(WsStringData prm);

        /// <summary>
        /// 取込対象データの有無 チェック処理
        /// </summary>
        /// <param name="filePath">入力ファイルパス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void fusezuExistCheckLinq(WsFusezuExistCheck filePath);

        /// <summary>
        /// バイナリ情報を送信
        /// </summary>
        /// <param name="ws">物件情報</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void SendBukenBinaryData(WsBukenOperationInfSplit ws);

        /// <summary>
        /// 物件にあるCADファイルを移動
        /// </summary>
        /// <param name="ws">物件情報</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void MoveCADFile(WsFusezuExistCheck ws);
        /// <summary>
        /// 一括取込情報の取得
        /// </summary>
        /// <param name="settingData"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void convertSettingFile(CEnvData settingData);
        /// <summary>
        /// 図面フォルダ更新
        /// </summary>
        /// <param name="filePath"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void fusezuExistCheck(WsFusezuExistCheck filePath);
        /// <summary>
        /// サーバーに保存されているファイルフォルダのチェック処理
        /// </summary>
        /// <param name="ws"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void fusezuFileExistCheck(WsFusezuExistCheck ws);
        /// <summary>
        /// IFC変換で作成したIfcファイルを物件フォルダ内のCADフォルダに移動
        /// </summary>
        /// <param name="ws"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void MoveCADFileIFC(WsFusezuExistCheck ws);

        /// <summary>
        /// ファイルのバイナリ情報を送信（物件情報取得用）
        /// </summary>
        /// <param name="ws">物件情報</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        byte[] downloadBinaryData(WsBukenOperationInfSplit ws);

        /// <summary>
        /// ファイルのバイナリ情報を送信（開口基準情報取得用）
        /// </summary>
        /// <param name="ws">物件情報</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        byte[] downloadFusezuKaiKijun(WsBukenOperationInfSplit ws);

        /// <summary>
        /// 図面保存フォルダ内の図面情報を保存
        /// </summary>
        /// <param name="ws"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void FusezuCADFolderSave(WsFusezuExistCheck ws);
        /// <summary>
        /// 物件情報修復処理のファイルダウンロード用(k10rファイル)
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsBukenOperationInfSplit downloadk10rFile(WsBukenOperationInfSplit prm);

        /// <summary>
        /// 物件の退避
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsBukenOperation CompressionBukenDBForRCSS(WsBukenOperation prm);

        /// <summary>
        /// BCPコマンド実行
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsBukenOperation RunBcpOutPutCommand(WsBukenOperation prm);
        /// <summary>
        /// BCPコマンド実行
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void RunBcpInPutCommand(WsBukenOperation prm);
    }
}
