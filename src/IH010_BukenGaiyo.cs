using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// H010:建物概要
    /// </summary>
    [ServiceContract]
    public interface IH010_BukenGaiyo
    {
        /// <summary>
        /// 建物概要情報を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmBukenGaiyo ReadBukenGaiyo(VmBukenGaiyo prm);

        /// <summary>
        /// 検討事項項目名情報を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtCalcKijunNm> ReadCalcKijunNm(RcWsBase prm);

        /// <summary>
        /// 材料設定の情報を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmZairyoSeteiInf ReadZairyoSetei(VmZairyoSeteiInf prm);

        /// <summary>
        /// 鉄筋定着表の情報を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmTeiChakuHyo ReadTeiChakuHyoInf(VmTeiChakuHyo prm);

        /// <summary>
        /// 鉄筋径別材料の情報を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmTekinKeiBetsuZaishu ReadTekinKeiBetsuZaishuInf(VmTekinKeiBetsuZaishu prm);

        /// <summary>
        /// 通則の情報を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmTsusoku ReadTsusoku(WsKokusaiTekinFlg prm);

        /// <summary>
        /// 建物概要情報を更新
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteBukenGaiyo(VmBukenGaiyo prm);

        /// <summary>
        /// 材料設定情報を更新
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteZairyoSetei(VmZairyoSeteiInf prm);

        /// <summary>
        /// 鉄筋定着表情報を更新
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteTeiChakuHyo(WsTeiChakuHyo prm);

        /// <summary>
        /// 鉄筋径別材料情報を更新
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteTekinKeiBetsuZaishu(WsTekinKeiBetsuZaishu prm);

        /// <summary>
        /// 通則情報を更新
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteTsusoku(WsTsusoku prm);

        /// <summary>
        /// 躯体区分の名前情報を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtKutaiKbnNm> ReadKutaiKbnNm(RcWsBase prm);

        /// <summary>
        /// 躯体区分の名前情報を更新
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteKutaiKbnNm(WsKutaiKbnNm prm);

        /// <summary>
        /// 国別基準名の名前情報を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtKuniKijunNm> ReadKuniKijunNm(RcWsBase prm);

        /// <summary>
        /// 外装名情報を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtGaikoNm> ReadGaikoNm(RcWsBase prm);

        /// <summary>
        /// 外装名情報を更新
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteGaikoNm(WsGaikoNm prm);

        /// <summary>
        /// 鉄筋呼び名情報を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmTekinYobina ReadTekinYobina(WsKokusaiTekinFlg prm);

        /// <summary>
        /// 鉄筋呼び名情報を更新
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteTekinYobina(VmTekinYobina prm);

        /// <summary>
        /// 部位名称情報を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtBuiNm> ReadBuiNm(RcWsBase prm);

        /// <summary>
        /// 部位名称情報を更新
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteBuiNm(WsBuiNm prm);

        /// <summary>
        /// 外部建物情報を参照
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtExtraBukenListInf> ReadExtraBukenList(WsReadExtraBukenList wsBukenListKey);

        /// <summary>
        /// 外部建物概要情報を取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtBukenGaiyo> GetGaiyo1Inf(WsExtraGaiyo request);
    }
}
