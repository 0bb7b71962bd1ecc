using System.ServiceModel;
using System.ServiceModel.Web;
using K_RC_COMMON_LIB.DataObject.ViewModel;

namespace K_RC_SERVER
{
    /// <summary>
    /// RC断面算定基準dockingData取得処理
    /// </summary>
    [ServiceContract]
    public interface IW040_RcDocking
    {
        /// <summary>
        /// 開口開口部床開口部算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteKaiKijun(VmRcDocking prm);
        /// <summary>
        /// nbレート値等登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteTekotsuMaster(VmRcDocking prm);
        /// <summary>
        /// 基礎算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteKisoKijun(VmRcDocking prm);

        /// <summary>
        /// 柱算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteHashiraKijun(VmRcDocking prm);
        /// <summary>
        /// 梁算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteHariKijun(VmRcDocking prm);
        /// <summary>
        /// 床算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteYukaKijun(VmRcDocking prm);
        /// <summary>
        /// 壁算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteKabeKijun(VmRcDocking prm);
        /// <summary>
        /// 階段算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteKaidanKijun(VmRcDocking prm);
        /// <summary>
        /// 雑算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteZatsuKijun(VmRcDocking prm);
        /// <summary>
        /// 物件概要登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteBukenGaiyo(VmRcDocking prm);
        /// <summary>
        /// 算定条件登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteKeisanJoken(VmRcDocking prm);
        /// <summary>
        /// 独立基礎リスト算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteDokuritsuKisoListKijun(VmRcDocking prm);
        /// <summary>
        /// 連続基礎リスト算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteRenzokuKisoList(VmRcDocking prm);
        /// <summary>
        /// 柱リスト算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteHashiraList(VmRcDocking prm);
        /// <summary>
        /// 梁リスト算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteHariList(VmRcDocking prm);
        /// <summary>
        /// 床リスト算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteYukaList(VmRcDocking prm);
        /// <summary>
        /// 欠損リスト算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteVoidList(VmRcDocking prm);
        /// <summary>
        /// 壁リスト算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteKabeList(VmRcDocking prm);
        /// <summary>
        /// 地中壁リスト算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteChikakabeList(VmRcDocking prm);
        /// <summary>
        /// たて＿かいリスト算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteTateguKaikoList(VmRcDocking prm);
        /// <summary>
        /// 階段リスト算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteKaidanList(VmRcDocking prm);
        /// <summary>
        /// パラペット算定基準リスト登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteParapetList(VmRcDocking prm);
        /// <summary>
        /// スリーブ算定基準リスト登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteSleeveList(VmRcDocking prm);
        /// <summary>
        /// その他資料算定基準リスト登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteZatsuShiryoList(VmRcDocking prm);
        /// <summary>
        /// 基礎開口補強筋算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteKisoHiroi(VmRcDocking prm);
        /// <summary>
        /// 柱開口補強筋算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteHashiraHiroi(VmRcDocking prm);
        /// <summary>
        /// 梁開口補強筋算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteHariHiroi(VmRcDocking prm);
        /// <summary>
        /// 床開口補強筋算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteYukaHiroi(VmRcDocking prm);
        /// <summary>
        /// 壁開口補強筋算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteKabeHiroi(VmRcDocking prm);
        /// <summary>
        /// ケーブル孔補強筋算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteKbshikiHiroi(VmRcDocking prm);
        /// <summary>
        /// 階段開口補強筋算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteKaidanHiroi(VmRcDocking prm);
        /// <summary>
        /// パラペット開口補強筋算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteParapetHiroi(VmRcDocking prm);
        /// <summary>
        /// 床板リスト算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteYukaHanyoList(VmRcDocking prm);
        /// <summary>
        /// その他資料個別登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteZatsuShiryoHiroi(VmRcDocking prm);
        /// <summary>
        /// その他開口補強筋算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteZatsuHiroi(VmRcDocking prm);
        /// <summary>
        /// 装飾材料開口補強筋算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteSobanShiryoHiroi(VmRcDocking prm);
        /// <summary>
        /// 床材料開口補強筋算定基準登録
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteYukaShiryoHiroi(VmRcDocking prm);
        /// <summary>
        /// RCの断面算定基準dockingData取得処理
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmRcDocking ReadRCDockingData(VmRcDocking prm);
    }
}
