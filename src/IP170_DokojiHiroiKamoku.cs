using System.ServiceModel;
using System.ServiceModel.Web;
using K_RC_COMMON_LIB.DataObject.ViewModel;

namespace K_RC_SERVER
{
    /// <summary>
    /// 杭・１スパン内どこ伏図(科目入力単位)データ取得・書込
    /// </summary>
    [ServiceContract]
    public interface IP170_DokojiHiroiKamoku
    {
        /// <summary>
        /// 杭・１スパン内どこ伏図(科目入力単位)データ取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmDokojiHiroiKamokuInf ReadDokojiHiroiKamoku(VmDokojiHiroiKamokuInf prm);

        /// <summary>
        /// 杭・１スパン内どこ伏図(科目入力単位)データ書込
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmDokojiHiroiKamokuInf WriteDokojiHiroiKamoku(VmDokojiHiroiKamokuInf prm);
    }
}
