using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// IE070_LoginUserMaster契約 (ログインユーザーマスタ)
    /// </summary>
    [ServiceContract]
    public interface IE070_LoginUserMaster
    {
        /// <summary>
        /// ユーザ情報リストを取得する。
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtUserInf> ReadUserInf(RcWsBase prm);

        /// <summary>
        /// ユーザ情報リストを登録する。
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteUserInf(WsUserInf prm);
    }
}
