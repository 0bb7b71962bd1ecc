using K_RC_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// F020:IFC取込
    /// </summary>
    [ServiceContract]
    public interface IF020_ImportIFC
    {
        /// <summary>
        /// 取込に必要なマスタ情報を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsIFCPrm GetIFCPrm(WsIFCPrm prm);

        /// <summary>
        /// 取込んだ情報を登録
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void RegistIFCData(WsIFCRegist prm);
    }
}
