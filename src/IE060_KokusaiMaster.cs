using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// IE060_KokusaiMaster契約 (国際マスタ)
    /// </summary>
    [ServiceContract]
    public interface IE060_KokusaiMaster
    {
        /// <summary>
        /// 国際基準名を取得する。
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtKuniKijunNm> ReadKuniKijunNm(RcWsBase prm);

        /// <summary>
        /// 国際基準の建物名一覧を取得する。
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        VmKokusaiSknTgtTypeMaster ReadBuiKeiTgtConf(VmKokusaiSknTgtTypeMaster prm);

        /// <summary>
        /// 国際基準の建物名一覧を登録する。
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteBuiKeiTgtConf(VmKokusaiSknTgtTypeMaster prm);
    }
}
