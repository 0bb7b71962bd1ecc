using K_RC_COMMON_LIB.DataObject.WebService;
using System.ServiceModel;
using System.ServiceModel.Web;
/// <summary>
/// IC110_InputFolderName
/// </summary>
namespace K_RC_SERVER
{
    #region IC110_InputFolderName契約

    /// <summary>
    /// IC110_InputFolderName契約
    /// </summary>
    [ServiceContract]
    public interface IC110_InputFolderName
    {
        #region パブリック メソッド

        /// <summary>
        /// フォルダー名のデフォルト値を取得します。
        /// </summary>
        /// <param name="prm">WebServiceデータオブジェクト</param>
        /// <returns>フォルダー名WebServiceデータオブジェクト</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        WsFolderName GetDefaultFolderName(WsFolderName prm);

        /// <summary>
        /// 指定されたパスにフォルダを作成します。
        /// </summary>
        /// <param name="prm">WebServiceデータオブジェクト</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void CreateFolder(WsFolderName prm);

        /// <summary>
        /// 指定されたパスのフォルダ名を変更します。
        /// </summary>
        /// <param name="prm">WebServiceデータオブジェクト</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void RenameFolder(WsFolderName prm);

        #endregion
    }

    #endregion
}
