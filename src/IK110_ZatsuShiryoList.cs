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
    /// K110:雑資料リスト  導入　共通
    /// 作成日 2014-11-05
    /// </summary>
    [ServiceContract]
    public interface IK110_ZatsuShiryoList
    {
        /// <summary>
        /// 雑資料リスト:情報更新処理
        /// 作成日 2014-11-05
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsZatsuShiryoListInf WriteZatsuShiryoList(WsZatsuShiryoListInf prm);

        /// <summary>
        /// 雑資料リスト：表示情報取得
        /// 作成日 2014-11-05
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmZatsuShiryoList ReadZatsuShiryoListDisp(VmZatsuShiryoList prm);

    }

}
