using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

/// <summary>
/// IA010_Login
/// </summary>
namespace K_RC_SERVER
{
    #region IA010_Login契約

    /// <summary>
    /// IA010_Login契約
    /// </summary>
    [ServiceContract]
    public interface IA010_Login
    {
        /// <summary>
        /// サーバーの接続チェック処理です(主にVPNを使用している拠点での自動接続のチェック向け)
        /// </summary>
        /// <param name="prm">プログラム起動情報項目用WebServiceデータオブジェクト</param>
        /// <returns>初期化用データオブジェクト</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        UdtKihonInf CheckConnection(WsQueryUser prm);

        /// <summary>
        /// ユーザー名一覧を取得します。(ログイン画面初期化時に使用)
        /// </summary>
        /// <param name="prm">プログラム起動情報項目用WebServiceデータオブジェクト</param>
        /// <returns>ユーザー名一覧</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<string> GetUserNameList(WsQueryUser prm);

        /// <summary>
        /// ログインチェック処理を行います。
        /// </summary>
        /// <param name="prm">プログラム起動情報項目用WebServiceデータオブジェクト</param>
        /// <returns>ユーザー情報データオブジェクト</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        UdtUserInf CheckUser(WsQueryUser prm);

        /// <summary>
        /// サービスの起動を行います。
        /// </summary>
        /// <param name="prm">WebServiceデータオブジェクト</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void StartService(WsStringData prm);

        /// <summary>
        /// データベースファイルの状態を確認し、リストア中だったらリストアを完了させます
        /// </summary>
        /// <param name="prm">プログラム起動情報項目用WebServiceデータオブジェクト</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void CheckDataBaseState(WsQueryUser prm);

        /// <summary>
        /// ログアウト処理
        /// </summary>
        /// <param name="query">プログラム起動情報項目用WebServiceデータオブジェクト</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void Logout(WsQueryUser query);

    }

    #endregion
}
