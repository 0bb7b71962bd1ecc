using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// F030:他物件共通
    /// </summary>
    [ServiceContract]
    public interface IF030_OtherBukenKyotsu
    {
        /// <summary>
        /// 物件台帳一覧を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtBukenKanri> GetBukenList(WsTabukenInf prm);

        /// <summary>
        /// FN中継DBから物件台帳一覧を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtBukenKanri> GetFNBukenList(WsTabukenInf prm);

        /// <summary>
        /// 物件判定用情報を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsBukenHanteiInf ReadBukenHanteiInf(WsTabukenInf prm);

        /// <summary>
        /// RCV9物件読込
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void InputRCV9Buken(WsRCV9InputInf prm);

        /// <summary>
        /// 他物件の建具リストの登録
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void InputFNTategu(WsFNInputInf prm);

        /// <summary>
        /// SS鉄部の他物件の建具リストの登録
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void InputFNSSTategu(WsFNInputInf prm);
    }
}
