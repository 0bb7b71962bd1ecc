using System.Data.OleDb;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;

using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.ViewModel;

namespace K_RC_SERVER
{
    [ServiceContract]
    public interface IO010_PrintOutput
    {
        /// <summary>
        /// 物件概要書
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsBukenGaiyoChohyoData GetBukenGaiyoChohyoData(WsBukenGaiyoChohyoData prm);

        /// <summary>
        /// エラーリスト
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsErrorListChohyoData GetErrorListChohyoData(WsErrorListChohyoData prm);

        /// <summary>
        /// 部位別基準リスト
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsBuibetsuKijunListData GetBuibetukijunListChohyoData(WsBuibetsuKijunListData prm);

        /// <summary>
        /// 記号別チェックリスト
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKigoCheckListChohyoData GetKigoCheckChohyoData(WsKigoCheckListChohyoData prm);

        /// <summary>
        /// 断面リスト
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsDanmenListChohyoData GetDanmenListChohyoData(WsDanmenListChohyoData prm);

        /// <summary>
        /// 部位別集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsBuibetsuShukeiChohyoData GetBuibetuShukeChohyoData(WsBuibetsuShukeiChohyoData prm);

        /// <summary>
        /// 部位別比較表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsBuibetsuHikakuChohyoData GetBuibetuHikakuChohyoData(WsBuibetsuHikakuChohyoData prm);

        /// <summary>
        /// 階別集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKaibetsuShukeiChohyoData GetKaibetuShukeChohyoData(WsKaibetsuShukeiChohyoData prm);

        /// <summary>
        /// 階別比較表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKaibetsuHikakuChohyoData GetKaibetsuHikakuChohyoData(WsKaibetsuHikakuChohyoData prm);

        /// <summary>
        /// 部位概集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsBuikaishukeiChohyoData GetBuikaishukeiChohyoData(WsBuikaishukeiChohyoData prm);

        /// <summary>
        /// 階概集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKaibuishukeiChohyoData GetKaibuishukeiChohyoData(WsKaibuishukeiChohyoData prm);

        /// <summary>
        /// 定着プレート集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsTeichakuplateCalcChohyoData GetTeichakuplateCalcChohyoData(WsTeichakuplateCalcChohyoData prm);

        /// <summary>
        /// 定着プレート算出概要
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsTeichakuplateShukeiChohyoData GetTeichakuplateShukeiChohyoData(WsTeichakuplateShukeiChohyoData prm);

        /// <summary>
        /// PC集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsPcShukeiChohyoData GetPcShukeiChohyoData(WsPcShukeiChohyoData prm);

        /// <summary>
        /// 総合構造比集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsSogokozoRatioshukeiChohyoData GetSogokozoRatioshukeiChohyoData(WsSogokozoRatioshukeiChohyoData prm);

        /// <summary>
        /// 総合構造比階別集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKaiSogokozoRatioshukeiChohyoData GetKaiSogokozoRatioshukeiChohyoData(WsKaiSogokozoRatioshukeiChohyoData prm);

        /// <summary>
        /// PC総合構造比集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsPcSogokozoRatioshukeiChohyoData GetPcSogokozoRatioshukeiChohyoData(WsPcSogokozoRatioshukeiChohyoData prm);

        /// <summary>
        /// RC工法別集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsRcKutaizairyoShukeiChohyoData GetRcKutaizairyoShukeiChohyoData(WsRcKutaizairyoShukeiChohyoData prm);

        /// <summary>
        /// 部位別集計表（定着）
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsBuibetsuShukeiChohyoData GetBuibetsushukeiTeijakuChohyoData(WsBuibetsuShukeiChohyoData prm);

        /// <summary>
        /// 階別集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKaibetsuShukeiChohyoData GetKaishukeiTeijakuChohyoData(WsKaibetsuShukeiChohyoData prm);

        /// <summary>
        /// 部位概集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsBuikaishukeiChohyoData GetBuikaishukeiTeijakuChohyoData(WsBuikaishukeiChohyoData prm);

        /// <summary>
        /// 総合定着比集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsTeijakuShukeiChohyoData GetTeijakuShukeiChohyoData(WsTeijakuShukeiChohyoData prm);

        /// <summary>
        /// グラウト集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsGroutChohyoData GetGroutChohyoData(WsGroutChohyoData prm);

        /// <summary>
        /// PC鋼材一覧
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsPchashirateichakuMeisaiChohyoData GetPchashirateichakuMeisaiChohyoData(WsPchashirateichakuMeisaiChohyoData prm);

        /// <summary>
        /// リレー式定着具・継手集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsRelayJointChohyoData GetRelayJointChohyoData(WsRelayJointChohyoData prm);

        /// <summary>
        /// 留式定着具・鉄筋集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsTomeKatawakuChohyoData GetTomeKatawakuChohyoData(WsTomeKatawakuChohyoData prm);

        /// <summary>
        /// 校正計算書リストの取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsProofListOutputInf ReadProofList(WsProofListOutputInf prm);

        /// <summary>
        /// 出力対象が配列で送られて来た場合の出力情報を送る
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmPrintChohyo GetChohyoOutputData(VmPrintChohyo prm);

        /// <summary>
        /// 出力対象が配列で送られて来た場合の送信された出力情報を保存する
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void SetChohyoOutputData(VmPrintChohyo prm);

    /// <summary>
    /// 床主筋設計リスト
    /// </summary>
    /// <param name="prm"></param>
    /// <returns></returns>
    [OperationContract]
        [WebInvoke(Method = "POST")]
        WsYukaShiryoListChohyoData GetYukaShiryoListChohyoData(WsYukaShiryoListChohyoData prm);

        /// <summary>
        /// 雑主筋設計リスト
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsZatsuShiryoListChohyoData GetZatsuShiryoListChohyoData(WsZatsuShiryoListChohyoData prm);

        /// <summary>
        /// 小口型枠種別集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKoguchiKataWakuShukeihyoChohyoData GetKoguchiKataWakuShukeihyoChohyoData(WsKoguchiKataWakuShukeihyoChohyoData prm);

        /// <summary>
        /// 壁スリット筋算出書
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKabeSlitKeisanshoChohyoData GetKabeSlitKeisanshoChohyoData(WsKabeSlitKeisanshoChohyoData prm);

        /// <summary>
        /// 壁スリット筋種別集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKabeSlitShukeihyoChohyoData GetKabeSlitShukeihyoChohyoData(WsKabeSlitShukeihyoChohyoData prm);

        /// <summary>
        /// 階記号別集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKaikigobetsuShukeihyoChohyoData GetKaikigobetsuShukeihyoChohyoData(WsKaikigobetsuShukeihyoChohyoData prm);

        /// <summary>
        /// 記号別階別集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKigobetsuKaibetsuShukeihyoChohyoData GetKigobetsuKaibetsuShukeihyoChohyoData(WsKigobetsuKaibetsuShukeihyoChohyoData prm);

        /// <summary>
        /// SRC柱間柱柱脚算出書
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsSRCKanzashikinKeisanshoChohyoData GetSRCKanzasikinKeisanshoChohyoData(WsSRCKanzashikinKeisanshoChohyoData prm);

        /// <summary>
        /// SRC柱間柱柱脚種別集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsSRCKanzasikinShukeihyoChohyoData GetSRCKanzasikinShukeihyoChohyoData(WsSRCKanzasikinShukeihyoChohyoData prm);

        /// <summary>
        /// stメタル柱脚算出書
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsTekinKadaiKeisanshoChohyoData GetTekinKadaiKeisanshoChohyoData(WsTekinKadaiKeisanshoChohyoData prm);

        /// <summary>
        /// stメタル柱脚種別集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsTekinKadaiShukeihyoChohyoData GetTekinKadaiShukeihyoChohyoData(WsTekinKadaiShukeihyoChohyoData prm);

        /// <summary>
        /// 小梁型枠種別集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKoshoKataWakuShukeihyoChohyoData GetKoshoKataWakuShukeihyoChohyoData(WsKoshoKataWakuShukeihyoChohyoData prm);

        /// <summary>
        /// 計算書印刷
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKeisanshoChohyoData GetKeisanshoChohyoData(WsKeisanshoChohyoData prm);

        /// <summary>
        /// 計算書印刷マックス連番
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKeisanshoChohyoData GetKeisanshoChohyoDataMaxRenban(WsKeisanshoChohyoData prm);

        /// <summary>
        /// 雑種別集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsGaikoShukeihyoChohyoData GetGaikoShukeihyoChohyoData(WsGaikoShukeihyoChohyoData prm);

        /// <summary>
        /// 雑計算書印刷
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKeisanshoChohyoData GetGaikoKeisanshoChohyoData(WsKeisanshoChohyoData prm);

        /// <summary>
        /// 柱梁本数調査表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsHasiraHariDaisuChohyoData GetHasiraHariDaisuChohyoData(WsHasiraHariDaisuChohyoData prm);

        /// <summary>
        /// スリーブ本数調査表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsSleeveDaisuChohyoData GetSleeveDaisuChohyoData(WsSleeveDaisuChohyoData prm);

        /// <summary>
        /// 帳表印刷共通データの取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmPrintChohyo GetChohyoKyotsuData(VmPrintChohyo prm);

        /// <summary>
        /// 鉄骨代表図集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsDaiShukeiChohyoData GetTekotsuDaiShukeiChohyoData(WsDaiShukeiChohyoData prm);

        /// <summary>
        /// 鉄骨部位別集計表
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsTekotsuBuibetsuShukeiChohyoData GetTekotsuBuibetsuShukeiChohyoData(WsTekotsuBuibetsuShukeiChohyoData prm);

        /// <summary>
        /// 鉄骨算定書
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsTekotsuKeisanChohyoData GetTekotsuKeisanChohyoData(WsTekotsuKeisanChohyoData prm);
    }
}
