using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
/// <summary>
/// IC180_KakuninUser
/// </summary>
namespace K_RC_SERVER
{
    #region IC180_KakuninUser契約

    /// <summary>
    /// IC180_KakuninUser契約
    /// </summary>
    [ServiceContract]
    public interface IC180_KakuninUser
    {
        #region パブリック メソッド

        /// <summary>
        /// 指定したユーザーを確認者とした物件の、物件相互データリストを取得します。
        /// </summary>
        /// <param name="prm">メニュー端末のユーザーコード</param>
        /// <returns>物件相互WebServiceデータオブジェクト</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtBukenHaita> GetUserList(WsStringData prm);

        #endregion
    }

    #endregion
}
