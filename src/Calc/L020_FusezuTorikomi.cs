/*
 * Imports one drawing's CAD member data and fills the registration object with per-member take-off
 * lists. The constructor stores the request and creates the message lists. FusezuTorikomiMain then
 * loads every member XML file through readFusezuXML and runs the extraction steps in a fixed
 * order: foundation, column, beam, floor, wall, stair, parapet, misc. Each step runs only when its
 * request flag is set and every earlier step succeeded. Sansho and RegistData are dereferenced but
 * never created here, so the caller must assign both before calling FusezuTorikomiMain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using CadCalc = K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_CAD_CLIENT_LIB;
using K_RC_COMMON_LIB;


namespace K_RC_SERVER.Calc
{
    /// <summary>
    ///-------------------------------<br />
    /// 概　要　図面取込処理クラス<br />
    /// コール元　図面取込ファクトリ層<br />
    /// 機　能　図面取込処理を行う<br />
    ///-------------------------------<br />
    /// </summary>
    public partial class L020_FusezuTorikomi
    {
        /*--------------------------------------------------------------------*/
        /*  定数                                                              */
        /*--------------------------------------------------------------------*/
        private const string cKISO_XML = "_基礎.xml";
        /// <summary>
        /// Each suffix is appended to the drawing name to form one XML file name that is read from
        /// Sansho.CadFolder.
        /// </summary>
        private const string cRENZOKUKISO_XML = "_連続基礎.xml";
        private const string cHASHIRA_XML = "_柱.xml";
        private const string cHARI_XML = "_梁.xml";
        private const string cKABE_XML = "_壁.xml";
        private const string cPARAPET_XML = "_パラペット.xml";
        private const string cKAIDAN_XML = "_階段.xml";
        private const string cYUKA_XML = "_床.xml";
        private const string cSOBAN_XML = "_礎版.xml";
        private const string cZATSU_XML = "_雑.xml";

        /*--------------------------------------------------------------------*/
        /*  ファイル名                                                        */
        /*--------------------------------------------------------------------*/
        private string kisoXML { get { return target.FusezuName + cKISO_XML; } }
        /// <summary>
        /// These properties read target.FusezuName on each access, so target must be set first. For
        /// example, a FusezuName of "A" gives "A_連続基礎.xml". The floor (床) and base-slab (礎版) names
        /// both feed the single cadYuka list.
        /// </summary>
        private string renzokuXML { get { return target.FusezuName + cRENZOKUKISO_XML; } }
        private string hashiraXML { get { return target.FusezuName + cHASHIRA_XML; } }
        private string hariXML { get { return target.FusezuName + cHARI_XML; } }
        private string kabeXML { get { return target.FusezuName + cKABE_XML; } }
        private string parapetXML { get { return target.FusezuName + cPARAPET_XML; } }
        private string kaidanXML { get { return target.FusezuName + cKAIDAN_XML; } }
        private string yukaXML { get { return target.FusezuName + cYUKA_XML; } }
        private string sobanXML { get { return target.FusezuName + cSOBAN_XML; } }
        private string zatsuXML { get { return target.FusezuName + cZATSU_XML; } }

        /*--------------------------------------------------------------------*/
        /*  変数定義                                                          */
        /*--------------------------------------------------------------------*/
        // 基礎作図部材リスト
        private List<CadCalc.CFnd> cadKiso { get; set; }
        // 連続基礎作図部材リスト
        private List<CadCalc.CAFnd> cadRenzokuKiso { get; set; }
        // 柱作図部材リスト
        private List<CadCalc.CPlr> cadHashira { get; set; }
        // 梁作図部材リスト
        private List<CadCalc.CBm> cadHari { get; set; }
        // 壁作図部材リスト
        private List<CadCalc.CWl> cadKabe { get; set; }
        // パラペット作図部材リスト
        private List<CadCalc.CPara> cadParapet { get; set; }
        // 階段作図部材リスト
        private List<CadCalc.CStair> cadKaidan { get; set; }
        // 床作図部材リスト
        private List<CadCalc.CFlr> cadYuka { get; set; }
        // 雑作図部材リスト
        private List<CadCalc.CZatu> cadZatsu { get; set; }

        /// <summary>引数情報クラス</summary>
        private WsFusezuTorikomi target { get; set; }

        /// <summary>参照情報クラス</summary>
        public DObjFusezuTorikomi Sansho { get; set; }

        /// <summary>登録情報クラス</summary>
        public DObjFusezuTorikomiRegistHiroi RegistData { get; set; }

        /// <summary>WARNINGメッセージリスト</summary>
        public List<string> WMessageList { get; set; }

        /// <summary>ERRORメッセージリスト</summary>
        public List<string> EMessageList { get; set; }

        /// <summary>
        /// 梁芯判定テーブル
        /// </summary>
        Dictionary<HARI_LR, int> autoMashiuchiInfo { get; set; }

        /// <summary>
        /// 床情報集合
        /// </summary>
        List<DObjYukaMashiUchiData> yukaMashiUchiDataList { get; set; }


        // 基礎データを設計符番単位で保持
        Dictionary<CFnd, string> sameKisoDic = new Dictionary<CFnd, string>();

        // 連続基礎データを配筋符番単位で保持
        Dictionary<string, UdtRenzokuKisoList> renzokuKisoListDic = new Dictionary<string, UdtRenzokuKisoList>();

        // 柱データを配筋符番単位で保持
        Dictionary<string, UdtHashiraList> hashiraListDic = new Dictionary<string, UdtHashiraList>();

        /// <summary>
        /// 梁情報集合
        /// </summary>
        Dictionary<string, UdtHariList> hariListDic = new Dictionary<string, UdtHariList>();

        /// <summary>
        /// 床情報集合
        /// </summary>
        Dictionary<string, UdtYukaList> yukaListDic = new Dictionary<string, UdtYukaList>();

        /// <summary>
        /// 開口情報集合
        /// </summary>
        Dictionary<string, UdtVoidList> voidListDic = new Dictionary<string, UdtVoidList>();

        /// <summary>
        /// 地中壁情報集合
        /// </summary>
        Dictionary<string, UdtChikakabeList> chikakabeListDic = new Dictionary<string, UdtChikakabeList>();

        /// <summary>
        /// 段差集合
        /// </summary>
        Dictionary<YUKA_JOIN, ATSU_HABA> okiSlabKojoInfo { get; set; }

        /// <summary>
        /// 処理概要　初期処理
        /// </summary>
        public L020_FusezuTorikomi(WsFusezuTorikomi targetJoken)
        {
            // The request object drives both the file names and the In* flags that select which
            // extraction steps run.
            target = targetJoken;

            // The lists are created before any loading so readFusezuXML and later steps can add
            // messages. A failure is reported by a false return value plus an entry in
            // EMessageList.
            WMessageList = new List<string>();
            EMessageList = new List<string>();
        }

        #region CAD図面情報取込

        /// <summary>
        /// 図面取込メイン処理
        /// </summary>
        public bool FusezuTorikomiMain()
        {
            // Starts true, and the first step that returns false makes every later step's guard
            // fail. The lists for those later steps are then not even created.
            bool rtn = true;

            //CADデータの読込
            if (readFusezuXML())
            {
                // The misc lists are created before any other step, so they exist even if a later
                // step fails before createZatsuHiroi is reached at the end.
                if (target.InZatsu)
                {
                    RegistData.ZatsuTori = new List<UdtZatsuToriInfo>();
                    RegistData.ZatsuHiroi = new List<UdtZatsuHiroi>();
                }

                //基礎情報の抽出
                if (rtn && target.InKiso)
                {
                    RegistData.KisoTori = new List<UdtKisoToriInfo>();
                    RegistData.KisoHiroi = new List<UdtKisoHiroi>();

                    // Each step's Tori/Hiroi lists are replaced with fresh empty ones right before
                    // the step runs, so a repeated call does not accumulate earlier results.
                    rtn = createKisoHiroi();
                }

                //柱情報の抽出
                if (rtn && target.InHashira)
                {
                    RegistData.HashiraTori = new List<UdtHashiraToriInfo>();
                    RegistData.HashiraHiroi = new List<UdtHashiraHiroi>();

                    // Runs only if the foundation step succeeded or was not requested.
                    rtn = createHashiraHiroi();
                }

                //梁情報の抽出
                if (rtn && target.InHari)
                {
                    RegistData.HariTori = new List<UdtHariToriInfo>();
                    RegistData.HariHiroi = new List<UdtHariHiroi>();
                    // The beam step also collects sleeve data into HariSleeve.
                    RegistData.HariSleeve = new List<UdtHariSleeve>();

                    // This list is created only when beams are requested and stays null otherwise.
                    // The beam step runs before the floor step's registYukaMashiuchi call.
                    yukaMashiUchiDataList = new List<DObjYukaMashiUchiData>();

                    rtn = createHariHiroi();
                }

                //床情報の抽出
                if (rtn && target.InYuka)
                {
                    RegistData.YukaShiryoHiroi = new List<UdtYukaShiryoHiroi>();
                    RegistData.SobanShiryoHiroi = new List<UdtSobanShiryoHiroi>();
                    RegistData.YukaTori = new List<UdtYukaToriInfo>();
                    RegistData.YukaHiroi = new List<UdtYukaHiroi>();

                    //設計入力を選択した場合はそのまま取込境界配置リストに登録する
                    if(Sansho.FusezuTorikomiJoken.YUKA_TORIKOMI_SAKI == true)
                    {
                        rtn = createYukaShiryoHiroi();
                        if(rtn)
                        {
                            // The base-slab list is built only if the floor material list
                            // succeeded.
                            rtn = createSobanShiryoHiroi();
                        }
                    }

                    //それ以外の場合は床リストを登録
                    else
                    {
                        rtn = createYukaHiroi();

                        // registYukaMashiuchi runs only after createYukaHiroi succeeds.
                        if (rtn)
                        {
                            // 梁を床Sで芯つき計算
                            rtn = registYukaMashiuchi();
                        }
                    }
                }

                //壁情報の抽出
                if (rtn && target.InKabe)
                {
                    RegistData.KabeTori = new List<UdtKabeToriInfo>();
                    RegistData.KabeHiroi = new List<UdtKabeHiroi>();
                    RegistData.KabeTategu = new List<UdtKabeTategu>();

                    // Like every later step, this is skipped once any earlier step has returned
                    // false.
                    rtn = createKabeHiroi();
                }

                //階段情報の抽出
                if (rtn && target.InKaidan)
                {
                    RegistData.KaidanTori = new List<UdtKaidanToriInfo>();
                    RegistData.KaidanHiroi = new List<UdtKaidanHiroi>();

                    rtn = createKaidanHiroi();
                }

                //パラペット情報の抽出
                if (rtn && target.InParapet)
                {
                    RegistData.ParapetTori = new List<UdtParapetToriInfo>();
                    RegistData.ParapetHiroi = new List<UdtParapetHiroi>();

                    rtn = createParapetHiroi();
                }

                //雑情報の抽出
                if (rtn && target.InZatsu)
                {
                    // RegistData.ZatsuTori and ZatsuHiroi were already created at the start of the
                    // method.
                    rtn = createZatsuHiroi();
                }
            }
            else
            {
                // A read failure skips every extraction step. EMessageList already holds the
                // reason recorded by readFusezuXML.
                rtn = false;
            }

            // True only when the files loaded and every requested step returned true.
            return rtn;
        }


        /// <summary>
        /// 図面ファイルを読込む
        /// </summary>
        /// <returns>TRUE=正常,FALSE=異常</returns>
        private bool readFusezuXML()
        {
            // Only the catch block changes this, so any exception during loading makes the method
            // return false.
            bool rtn = true;

            // All loads share one try block. An exception stops the remaining loads; lists
            // assigned before it keep their new values, and the rest keep whatever they held
            // before (null on a first call).
            try
            {
                // 基礎
                cadKiso = CommonUtility.LoadXML<CadCalc.CFnd>(Sansho.CadFolder, kisoXML) ?? new List<CadCalc.CFnd>();

                // 連続基礎
                cadRenzokuKiso = CommonUtility.LoadXML<CadCalc.CAFnd>(Sansho.CadFolder, renzokuXML) ?? new List<CadCalc.CAFnd>();

                // 柱
                cadHashira = CommonUtility.LoadXML<CadCalc.CPlr>(Sansho.CadFolder, hashiraXML) ?? new List<CadCalc.CPlr>();

                // 梁
                cadHari = CommonUtility.LoadXML<CadCalc.CBm>(Sansho.CadFolder, hariXML) ?? new List<CadCalc.CBm>();

                // 壁
                cadKabe = CommonUtility.LoadXML<CadCalc.CWl>(Sansho.CadFolder, kabeXML) ?? new List<CadCalc.CWl>();

                // パラペット
                cadParapet = CommonUtility.LoadXML<CadCalc.CPara>(Sansho.CadFolder, parapetXML) ?? new List<CadCalc.CPara>();

                // 階段
                cadKaidan = CommonUtility.LoadXML<CadCalc.CStair>(Sansho.CadFolder, kaidanXML) ?? new List<CadCalc.CStair>();

                // 床
                cadYuka = CommonUtility.LoadXML<CadCalc.CFlr>(Sansho.CadFolder, sobanXML) ?? new List<CadCalc.CFlr>();
                // Base-slab entries come first, followed by floor-file entries. Union also drops
                // any element equal to one already seen under CFlr's default equality. An empty
                // result from either file leaves just the other file's entries.
                cadYuka = cadYuka.Union(CommonUtility.LoadXML<CadCalc.CFlr>(Sansho.CadFolder, yukaXML) ?? new List<CadCalc.CFlr>()).ToList();

                // 雑
                cadZatsu = CommonUtility.LoadXML<CadCalc.CZatu>(Sansho.CadFolder, zatsuXML) ?? new List<CadCalc.CZatu>();
            }
            catch (Exception e)
            {
                // The message uses the MSG_ERR template filled with the XML-read label and the
                // exception text. Only one message is added, because loading stops at the first
                // exception.
                EMessageList.Add(string.Format(K_RC_SERVER.Resource.Display.MSG_ERR, K_RC_SERVER.Resource.Display.TXT_GET_XML, e.Message));
                rtn = false;
            }

            // The caller treats false as fatal and runs no extraction steps.
            return rtn;
        }



        #endregion

    }
}
