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
    /// L020:伏図取り込み
    /// </summary>
    [ServiceContract]
    public interface IL020_FusezuTorikomi
    {
        /// <summary>
        /// 伏図取込条件取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmFusezuTorikomiJokenConf ReadFusezuTorikomiJoken(VmFusezuTorikomiJokenConf prm);

        /// <summary>
        /// 伏図取込条件更新
        /// 作成日 2014-10-10
        /// </summary>
        /// <param name="prm">リクエストパラメータ</param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteFusezuTorikomiJoken(VmFusezuTorikomiJokenConf prm);

        /// <summary>
        /// 伏図データ取込
        /// 作成日 2014-10-16
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsStringData InFusezuData(WsFusezuTorikomi prm);


    }

}
