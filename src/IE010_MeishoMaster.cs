using K_RC_COMMON_LIB.DataObject.ViewModel;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// IE010_MeishoMaster契約 (名称マスタ)
    /// </summary>
    [ServiceContract]
    public interface IE010_MeishoMaster
    {
        /// <summary>
        /// 名称情報を読み込む
        /// </summary>
        /// <param name="prm">名称情報入力のViewModel</param>
        /// <returns>取得した名称情報入力のViewModel</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        VmZairyoSeteiInf ReadMeishoSetei(VmZairyoSeteiInf prm);

        /// <summary>
        /// 名称情報を読み込む
        /// </summary>
        /// <param name="prm">名称情報入力のViewModel</param>
        /// <returns>取得した名称情報入力のViewModel</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        VmMeishoTorokuInf ReadMeishoToroku(VmMeishoTorokuInf prm);

        /// <summary>
        /// 【名称-材料施工條件設定】名称設定情報更新
        /// </summary>
        /// <param name="prm">名称設定情報</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteMeishoSetei(VmZairyoSeteiInf prm);

        /// <summary>
        /// 【名称-材料施工條件設定】名称登録情報更新
        /// </summary>
        /// <param name="prm">名称登録情報</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteMeishoToroku(VmMeishoTorokuInf prm);
    }
}
