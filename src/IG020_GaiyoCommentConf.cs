using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// G020:概要・コメント設定
    /// </summary>
    [ServiceContract]
    public interface IG020_GaiyoCommentConf
    {
        /// <summary>
        /// 物件概要を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtBukenGaiyo ReadBukenGaiyo(WsStringData prm);

        /// <summary>
        /// 物件概要・コメントを更新
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteBukenGaiyoComment(VmGaiyoCommentConf prm);
    }
}
