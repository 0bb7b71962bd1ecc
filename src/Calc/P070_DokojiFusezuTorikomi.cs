/*
 * Builds the earthwork takeoff rows for one property from the plan data held in the listXML
 * fields, then writes them to the database as a single list header plus its detail rows. The
 * constructor creates the collections. The listXML fields and listXMLSystemEnv must be filled
 * before Main_CalkFusezuTorikomi is called, because it reads them directly.
 * Main_CalkFusezuTorikomi clears the per-run state and stops early when there is no input. It then
 * calls this partial class's create and input methods in a fixed order, first for blinding
 * concrete and then for gravel, with totals and backfill last. Finally it sorts the collected rows
 * and sends them to the WriteDokojiIchiranHiroi procedure as table-valued parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_RC_CAD_CLIENT_LIB;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_CAD_CLIENT_LIB.CEnv;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// P070_DokojiFusezuTorikomi
    /// </summary>
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        #region fePrivate

        #region プロパティ 
        /// <summary>
        /// P070 ビューモデル
        /// </summary>
        private VmDokojiFusezu vmDokojiFusezu { get; set; }

        /// <summary>
        /// P070 DB用DataObjectクラス
        /// </summary>
        private DObjDokojiFusezuDBData dojReadDokojiFusezuData { get; set; }

        /// <summary>
        /// P070 XML用DataObjectクラス
        /// </summary>
        private DObjDokojiFusezuXMLData dojReadDokojiFusezuXMLData { get; set; }

        #region リストクラス(XML)
        /// <summary>
        /// システム環境
        /// </summary>
        private CEnvData listXMLSystemEnv { get; set; }

        /// <summary>
        /// DK環境
        /// </summary>
        private CEnvDataDK listXMLDKEnv
        {
            // Reads through listXMLSystemEnv with no null check, so this property can only be used
            // once the system environment has been assigned.
            get { return listXMLSystemEnv.CDk; }
        }

        /// <summary>
        /// ラップル筋交
        /// </summary>
        private List<CRap> listXMLRappleOutPut { get; set; }

        /// <summary>
        /// 独立基礎伏図情報
        /// </summary>
        private ILookup<string, CFndRt> listXMLDokuritsuKisoOutPut { get; set; }
        
        /// <summary>
        /// 梁伏図情報
        /// </summary>
        private ILookup<string, CBeamRt> listXMLHariOutput { get; set; }

        /// <summary>
        /// 鋤取り情報
        /// </summary>
        private ILookup<string, CPlow> listXMLSukitoriOutput { get; set; }

        /// <summary>
        /// 床伏図情報
        /// </summary>
        private ILookup<string, CDkFlr> listXMLYukaOutput { get; set; }

        /// <summary>
        /// 躯体逆梁情報
        /// </summary>
        private ILookup<string, CDkBFlr> listXMLSobanOutput { get; set; }

        /// <summary>
        /// 連続基礎伏図情報
        /// </summary>
        private ILookup<string, CAFndRt> listXMLRenzokuKisoOutput { get; set; }

        /// <summary>
        ///独立基礎削除情報
        /// </summary>
        private List<CDelFnd> listXMLDokuritsuKisoDelete { get; set; }

        /// <summary>
        /// 基礎梁削除情報
        /// </summary>
        private List<CDelAFnd> listXMLRenzokuKisoDelete { get; set; }

        /// <summary>
        /// 梁削除情報
        /// </summary>
        private List<CDelBeam> listXMLHariDelete { get; set; }

        /// <summary>
        /// 総掘り情報
        /// </summary>
        private ILookup<string, CAlRt> listXMLSohoriOutput { get; set; }

        /// <summary>
        /// 通常梁伏図情報
        /// </summary>
        private ILookup<string, CBm> listXMLNormalHariOutput { get; set; }

        /// <summary>
        ///通常 土台伏図情報
        /// </summary>
        private ILookup<string, CFlr> listXMLNormalSobanOutput { get; set; }

        /// <summary>
        ///通常 床伏図情報
        /// </summary>
        private ILookup<string, CFlr> listXMLNormalYukaOutput { get; set; }

        /// <summary>
        ///通常柱伏図情報
        /// </summary>
        private List<CPlr> listXMLNormalHashiraOutput { get; set; }

        /// <summary>
        ///床外部スパン情報
        /// </summary>
        private List<CSpList> listXMLListYuka { get; set; }

        /// <summary>
        /// 土台外部スパン情報
        /// </summary>
        private List<CSpList> listXMLListSoban { get; set; }

        /// <summary>
        /// 梁外部スパン情報
        /// </summary>
        private List<CSpList> listXMLListHari { get; set; }

        /// <summary>
        /// 通常独立基礎
        /// </summary>
        private List<CFnd> listXMLNormalDokuritsuKiso { get; set; }

        /// <summary>
        /// 通常基礎梁
        /// </summary>
        private List<CAFnd> listXMLNormalRenzokuKiso { get; set; }

        /// <summary>
        /// 根切深さ
        /// </summary>
        private List<decimal> listNegiriFukasa { get; set; }

        /// <summary>
        /// 根切深さ（ラップル筋交用）
        /// </summary>
        private List<decimal> listNegiriFukasa_RAP { get; set; }

        #endregion

        /// <summary>
        /// エラーメッセージ保持用
        /// </summary>
        public List<string> EMessageList { get; set; }

        /// <summary>
        /// Key：事業(捨コン、砂利、本体)
        /// Value：土工事全体をリスト化
        /// </summary>
        private Dictionary<RCjigyo, List<UdtDokojiHiroi>> dicDokojiHiroi = new Dictionary<RCjigyo, List<UdtDokojiHiroi>>();

        /// <summary>
        /// Key：事業(捨コン、砂利、本体)
        /// Value：部材ナシの土工事全体をリスト化
        /// </summary>
        private Dictionary<RCjigyo, List<UdtDokojiHiroi>> dicDokojiHiroi_TMP = new Dictionary<RCjigyo, List<UdtDokojiHiroi>>();

        #endregion

        /// <summary>
        /// 区隊ID（指定がなければ物件IDのみ）
        /// </summary>
        private string kutaiId = string.Empty;
        #endregion

        #region Webメソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="prm">ビューモデル</param>
        /// <param name="dbData">DB用DataObjectクラス</param>
        public P070_DokojiFusezuTorikomi(VmDokojiFusezu prm, DObjDokojiFusezuDBData dbData)
        {
            // The view model and DB data object are kept as given, while the XML data object is
            // always created fresh here.
            this.vmDokojiFusezu = prm;
            this.dojReadDokojiFusezuData = dbData;
            this.dojReadDokojiFusezuXMLData = new DObjDokojiFusezuXMLData();
            // The count and symbol dictionaries for gravel and blinding concrete start empty
            // rather than null.
            this.dojReadDokojiFusezuXMLData.DicJyariAtsuCnt = new Dictionary<int, int>();
            this.dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt = new Dictionary<int, int>();
            this.dojReadDokojiFusezuXMLData.DicJyariKigo = new Dictionary<int, Dictionary<int, string>>();
            this.dojReadDokojiFusezuXMLData.DicSuteConKigo = new Dictionary<int, Dictionary<int, string>>();
            // These lists are also recreated at the start of every Main_CalkFusezuTorikomi call,
            // so the values set here only matter until the first run.
            this.listDokojiHiroi_Boushitsu = new List<UdtDokojiHiroi>();
            this.listDokojiHiroi_Dannetsu = new List<UdtDokojiHiroi>();
            this.EMessageList = new List<string>();
            this.listNegiriFukasa = new List<decimal>();
            this.listNegiriFukasa_RAP = new List<decimal>();
        }

        /// <summary>
        /// 土工事データ取込
        /// </summary>
        /// <param name="retChkError">判定</param>
        /// <param name="prm">ビューモデル</param>
        /// <param name="kutaiId">区隊ID</param>
        /// <returns>インサート結果</returns>
        public UdtDokojiIchiran Main_CalkFusezuTorikomi(out int retChkError, VmDokojiFusezu prm, string kutaiId ,bool insertLoginId)
        {
            #region 参照モード
            // In reference mode nothing is generated or written: status is set to OK and null is
            // returned with retChkError 1, the same flag value as the no-data case below.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                retChkError = 1;
                return null;
            }
            #endregion

            #region 初期化
            // State is reset on each call, so calling Main_CalkFusezuTorikomi again on the same
            // instance does not add to rows from an earlier run.
            this.dicDokojiHiroi = new Dictionary<RCjigyo, List<UdtDokojiHiroi>>();
            this.dicDokojiHiroi_TMP = new Dictionary<RCjigyo, List<UdtDokojiHiroi>>();
            this.listDokojiHiroi_Boushitsu = new List<UdtDokojiHiroi>();
            this.listDokojiHiroi_Dannetsu = new List<UdtDokojiHiroi>();
            this.EMessageList = new List<string>();
            this.listNegiriFukasa = new List<decimal>();
            this.listNegiriFukasa_RAP = new List<decimal>();

            // Kept so it can be parsed later to decide between KUTAI_KBN_CD and LOGIN_ID on the
            // header row.
            this.kutaiId = kutaiId;

            #endregion

            // Because && binds tighter than ||, this is true when the environment is missing or
            // when every listed source is empty. Rapple and the listXMLNormal sources are not
            // checked, so input holding only Rapple data still returns null with retChkError 1.
            if (this.listXMLSystemEnv == null || //環境設定なし
                this.listXMLDokuritsuKisoOutPut.Count() == 0 && //独立基礎一時データなし
                this.listXMLDokuritsuKisoDelete.Count() == 0 && //独立基礎削除データなし
                this.listXMLHariOutput.Count() == 0 && //梁情報一時データなし
                this.listXMLHariDelete.Count() == 0 && //梁情報吸出し削除データなし
                this.listXMLRenzokuKisoOutput.Count() == 0 && //基礎情報一時データなし
                this.listXMLRenzokuKisoDelete.Count() == 0 && //基礎削除データなし
                this.listXMLYukaOutput.Count() == 0 && //床伏図なし（本体）
                this.listXMLSobanOutput.Count() == 0 && //土台伏図なし（本体）
                this.listXMLSukitoriOutput.Count() == 0 &&
                this.listXMLSohoriOutput.Count() == 0 //総掘りなし
                )
            {
                retChkError = 1;
                return null;
            }
            else
            {
                // 0 means generation will go ahead; the return value can still be null if the
                // database write fails.
                retChkError = 0;
            }

            #region 明細生成
            // Takeoff detail generation; createNegiriGokei is called only after every part
            // generator above it, and createSukitori comes last.
            this.createNegiriTitle();
            this.createNegiriSobori();
            this.createNegiriDokuritsuKiso();
            this.createNegiriRenzokuKiso();
            this.createNegiriKiso();
            this.createUmemodoshiNegiriKiso();
            this.createNegiriHari(DOKOJI_BUI.FG);
            this.createNegiriHari(DOKOJI_BUI.FB);
            this.createSobanSukitori();
            this.createRappuru();
            this.createNegiriGokei();
            this.createSukitori();
            #endregion

            #region 明細取込
            // First pass of the business rows, for blinding concrete.
            this.createJigyoTitle();
            this.inputJigyoDokuritsuKiso(RCjigyo.捨コン);
            this.inputJigyoRenzokuKiso(RCjigyo.捨コン);
            this.inputJigyoKisoHari(RCjigyo.捨コン, DOKOJI_BUI.FG);
            this.inputJigyoKisoHari(RCjigyo.捨コン, DOKOJI_BUI.FB);
            this.inputJigyoSoban(RCjigyo.捨コン);
            this.inputJigyoDoma(RCjigyo.捨コン);
            #endregion

            // checkSuteConAtsu chooses between several total rows (createSuteConMultiSumRow) and a
            // single total (createSuteConSum).
            if (this.checkSuteConAtsu())
            {
                this.createSuteConMultiSumRow();
            }
            else
            {
                this.createSuteConSum();
            }

            #region 事業見出し
            // The gravel heading is always created, but the gravel detail rows below are added
            // only when checkJyariJigyouAtsu returns true.
            this.createJyariTitle();
            #endregion

            #region 明細取込
            if (checkJyariJigyouAtsu())
            {
                this.createJigyoTitle();
                this.inputJigyoDokuritsuKiso(RCjigyo.砂利);
                this.inputJigyoRenzokuKiso(RCjigyo.砂利);
                this.inputJigyoKisoHari(RCjigyo.砂利, DOKOJI_BUI.FG);
                this.inputJigyoKisoHari(RCjigyo.砂利, DOKOJI_BUI.FB);
                this.inputJigyoSoban(RCjigyo.砂利);
                this.inputJigyoDoma(RCjigyo.砂利);
            }
            #endregion

            // The stop-formwork rows are added only when the option flag is explicitly true.
            if (dojReadDokojiFusezuData.DokojiOption.SUTE_CON_TOME_CALC_FLG == true)
            {
                this.inputJigyoTomeKatawaku();
            }

            #region 集計部
            this.inputRappleOut();
            this.inputRappleKatawakuOut();
            this.inputGLshitaConcrete();
            this.inputSobanEmpty();
            this.inputMoriTsuchi();
            this.inputYamadome();
            this.inputTsuikaMeisai();

            // The pair returned by whichever gravel total method runs is later passed to
            // mainUmeModoshi, so backfill totals depend on which branch was taken.
            Tuple<bool, bool> upSumCheckFlg;
            // checkJyariJigyouAtsu is evaluated here a second time, after the rows above have been
            // added.
            if (checkJyariJigyouAtsu())
            {
                upSumCheckFlg = this.createJyariJigyoMultiSumRow();
            }
            else
            {
                upSumCheckFlg = this.createJyariJigyoSum();
            }
            // createGLUP_Main runs only after the gravel totals have been built.
            this.createGLUP_Main();

            this.inputJigyoBoshitsu();
            this.inputJigyoDannetsu();
            this.inputYukatsuke();

            #region 梅戻集計
            // Backfill totals run after every input method above, using the flags from the gravel
            // total step.
            this.mainUmeModoshi(upSumCheckFlg);
            #endregion

            this.inputHasseiTsuchi();

            #endregion

            #region 土工事概算データにインサートする
            #region Insert用リスト整形
            // 並び替えたListを取得
            List<UdtDokojiHiroi> listInsertDokojiHiroi = this.SortDokojihiroi();
            // A numeric kutaiId such as "12" gives insertKutaiID 12, which is stored in
            // KUTAI_KBN_CD and forces LOGIN_ID to null. An empty or non-numeric value leaves
            // KUTAI_KBN_CD null, and LOGIN_ID is then the user's login ID only when insertLoginId
            // is true.
            int chekKutaiID = 0;
            int? insertKutaiID = null;
            if (int.TryParse(this.kutaiId, out chekKutaiID))
            {
                insertKutaiID = chekKutaiID;
            }

            var data = new UdtDokojiIchiran()
            {
                LOGIN_ID = insertKutaiID != null ? null : (insertLoginId == false ? null : prm.SelectUserInfo.LOGIN_ID),
                NM = prm.HiroiNm,
                KUTAI_KBN_CD = insertKutaiID,
            };
            // The header is wrapped in a one-element list because the procedure takes it as a
            // table-valued parameter.
            var listInsertDokojiIchiran = new List<UdtDokojiIchiran>();
            listInsertDokojiIchiran.Add(data);
            #endregion

            // resultSet starts as the unsaved header, so if an exception is thrown below, this
            // object is returned even though status is NG.
            var resultSet = data;

            #region DB アクセス
            try
            {
                // The procedure name comes from the constant type's name, and the connection uses
                // the instance, credentials and property name from the view model.
                using (var da = this.getDataBaseAccess(typeof(ProcedureConstant.WriteDokojiIchiranHiroi).Name
                                                    , prm.DBConnection.InstanceName
                                                    , prm.DBConnection.UserName
                                                    , prm.DBConnection.Password
                                                    , prm.SelectedBuken.BUKEN_NM
                       ))
                {
                    // Header and detail rows are converted to DataTables and passed together, so
                    // both are written in one procedure call.
                    da.SetParam("UdtDokojiIchiran",
                                SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(listInsertDokojiIchiran));

                    da.SetParam("UdtDokojiHiroi",
                                SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(listInsertDokojiHiroi));

                    // インサート処理を実行 
                    IEnumerable<UdtDokojiIchiran> resultData =
                        da.ExecProcedure<UdtDokojiIchiran>();

                    // 返り値を代入
                    resultSet = resultData.FirstOrDefault();

                    #region 戻り値判定
                    // Any return value other than OK discards the result and sets status NG, even
                    // if a row came back.
                    if (da.ReturnValue != SqlServerConstant.RETURN_VALUE.OK)
                    {
                        resultSet = null;

                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    #endregion
                }
            }
            catch
            {
                // On an exception only the status changes; resultSet keeps the header built above.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            #endregion

            #endregion

            #region 戻り値を返す
            // The result is null in the failure cases above, otherwise the first row returned by
            // the procedure, or the unsaved header if an exception was caught.
            return resultSet;
            #endregion
        }
        #endregion 

    }
}
