using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER_LIB;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// M000：拾い共通
    /// </summary>
    [ServiceContract]
    public interface IM000_HiroiCommon
    {
        /// <summary>
        /// 梁増打条件取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmMashiUchiKijun ReadHariMashiUchiJokenData(VmMashiUchiKijun prm);

        /// <summary>
        /// 梁増打条件更新
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmMashiUchiKijun WriteHariMashiUchiJokenData(VmMashiUchiKijun prm);

        /// <summary>
        /// 躯体区分名取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKutaiKbnNm ReadKutaiKbnNm(WsKutaiKbnNm prm);

        /// <summary>
        /// 外構名取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsGaikoNm ReadGaikoNm(WsGaikoNm prm);

        /// <summary>
        /// M030:梁上増打作成基準値取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmHariUeMashiUchiSakuseiKijunchi ReadHariUeMashiUchiSakuseiKijunchi(VmHariUeMashiUchiSakuseiKijunchi prm);

        /// <summary>
        /// M030:梁上増打作成基準値更新
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmHariUeMashiUchiSakuseiKijunchi WriteHariUeMashiUchiSakuseiKijunchi(VmHariUeMashiUchiSakuseiKijunchi prm);

        /// <summary>
        /// M030:増打データ取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKisoHariUeMashiUchiSakusei ReadSouMashiData(WsKisoHariUeMashiUchiSakusei prm);

        /// <summary>
        /// M000:階基準情報取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKaiKijun ReadKaiKijunData(WsKaiKijun prm);
    }
}
