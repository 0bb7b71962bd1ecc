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
    /// K010:基礎（独立基礎リスト） 導入 共通
    /// 作成日 2014-10-14
    /// </summary>
    [ServiceContract]
    public interface IK010_DokuritsuKisoList
    {
        /// <summary>
        /// 独立基礎リスト：情報取得
        /// </summary>
        /// <param name="prm">リクエストパラメータ</param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmDokuritsuKisoList ReadDokuritsuKisoList(VmDokuritsuKisoList prm);

        /// <summary>
        /// 独立基礎リスト:リスト情報更新処理
        /// 作成日 2014-10-31
        /// </summary>
        /// <param name="prm">リクエストパラメータ</param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsDokuritsuKisoListInf WriteDokuritsuKisoList(WsDokuritsuKisoListInf prm);

        /// <summary>
        /// 独立基礎リスト：基準情報取得
        /// </summary>
        /// <param name="prm">リクエストパラメータ</param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmDokuritsuKisoList ReadDokuritsuKisoListKijun(VmDokuritsuKisoList prm);

    }

}
