using System.Collections.Generic;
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
    /// H020:階数・基準選択　導入 共通 
    /// </summary>
    [ServiceContract]
    public interface IH020_KaiKijun
    {
        /// <summary>
        /// コンクリート強度取得
        /// </summary>
        /// <param name="prm">リクエストパラメータ</param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtConKyodo> ReadConKyodo(RcWsBase prm);

        /// <summary>
        /// 概要全般画面：階数・基準取得
        /// </summary>
        /// <param name="prm">リクエストパラメータ</param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtKaiKijun> ReadKaiKijun(RcWsBase prm);

        /// <summary>
        /// 概要全般画面：階数・基準選択決定
        /// </summary>
        /// <param name="prm">リクエストパラメータ</param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteKaiKijun(WsKaiKijun prm);

        /// <summary>
        /// 建物概要画面：建物概要取得
        /// </summary>
        /// <param name="prm">リクエストパラメータ</param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtBukenGaiyo ReadBukenGaiyo(RcWsBase prm);

        /// <summary>
        /// 建物概要画面：建物概要書込
        /// </summary>
        /// <param name="prm">リクエストパラメータ</param>
        /// <returns>レスポンスメッセージ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteBukenGaiyo(VmBukenGaiyo prm);

    }


}
