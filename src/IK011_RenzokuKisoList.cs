using System.ServiceModel;
using System.ServiceModel.Web;
using K_RC_SERVER_LIB;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER
{
    /// <summary>
    /// K011:基礎（連続基礎リスト）  導入  共通
    /// 作成日 2014-11-20
    /// </summary>
    [ServiceContract]
    public interface IK011_RenzokuKisoList
    {
        /// <summary>
        /// 連続基礎リスト:リスト情報取得
        /// 作成日 2014-10-16
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmRenzokuKisoList ReadRenzokuKisoList(VmRenzokuKisoList prm);

        /// <summary>
        /// 連続基礎リスト:情報更新処理
        /// 作成日 2014-10-31
        /// </summary>
        /// <param name="prm">リクエストパラメータ</param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsRenzokuKisoListInf WriteRenzokuKisoList(WsRenzokuKisoListInf prm);

        /// <summary>
        /// 連続基礎リスト:基準情報取得
        /// 作成日 2014-10-16
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmRenzokuKisoList ReadRenzokuKisoListKijun(VmRenzokuKisoList prm);

    }

}
