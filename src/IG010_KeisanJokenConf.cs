using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// G010:計算条件設定
    /// </summary>
    [ServiceContract]
    public interface IG010_KeisanJokenConf
    {
        /// <summary>
        /// 柱の増打ち条件を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmMashiUchiKijun ReadHashiraMashiUchiJokenData(VmMashiUchiKijun prm);

        /// <summary>
        /// 床の増打ち条件を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmMashiUchiKijun ReadYukaMashiUchiJokenData(VmMashiUchiKijun prm);

        /// <summary>
        /// 壁の増打ち条件を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmMashiUchiKijun ReadKabeMashiUchiJokenData(VmMashiUchiKijun prm);

        /// <summary>
        /// 増打ち条件を更新
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMashiUchiJokenData(VmMashiUchiKijun prm);

        /// <summary>
        /// 計算条件を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmKeisanJokenConfDefault ReadKeisanJoken(VmKeisanJokenConfDefault prm);

        /// <summary>
        /// 計算条件を更新
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteKeisanJoken(VmKeisanJokenConfDefault prm);

        /// <summary>
        /// 計算書特記を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmKeisanShoTekinNmConf ReadKeisanshoTekinNm(VmKeisanShoTekinNmConf prm);

        /// <summary>
        /// 計算書特記を更新
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteKeisanshoTekinNm(VmKeisanShoTekinNmConf prm);

        /// <summary>
        /// 物件概要を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtBukenGaiyo ReadBukenGaiyo(WsStringData prm);
    }
}
