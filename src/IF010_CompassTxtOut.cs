using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// F010:Compassテキスト出力
    /// </summary>
    [ServiceContract]
    public interface IF010_CompassTxtOut
    {
        /// <summary>
        /// Compassテキスト出力データを取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsCompassTxtOutputInf ReadCompassTxtData(WsCompassTxtOutputInf prm);

        /// <summary>
        /// 物件概要のコメントを更新
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteBukenGaiyoComment(VmGaiyoCommentConf prm);
    }
}
