using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER
{
    /// <summary>
    /// 他システム連携共通処理
    /// </summary>
    [ServiceContract]
    public interface IZ020_OtherSystemKyotsu
    {
        /// <summary>
        /// 基本情報取得
        /// </summary>
        /// <param name="wsQueryKihon"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtKihonInf GetKihonInf(WsQueryKihon wsQueryKihon);

        /// <summary>
        /// 物件情報取得
        /// </summary>
        /// <param name="wsBukenListKey"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<WsBukenKanriToFN> GetBukenList(WsBukenListKeyFromFN wsBukenListKey);

        /// <summary>
        /// ＲＣ建具開口ｖ１０情報取得
        /// </summary>
        /// <param name="wsQueryBukenBase"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtRcTateguKaikoV10Inf> GetRCTateguV10(WsQueryBukenBase wsQueryBukenBase);
    }
}
