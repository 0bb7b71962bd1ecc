/*
 * Holds the per-run state for the wall calculation. The constructor passes the shared inputs to
 * the base class and stores the wall criteria, wall calculation data, fitting and opening data,
 * and the beam, floor, void, column, underground wall, floor criteria and wall list inputs in this
 * object. The working fields hold gas equipment reinforcement, fitting metal counts, beam joint
 * bar counts, bar placement lists, slit lengths and area formula strings, and clearDataArea resets
 * them to their starting values. The rounded-thickness properties read M, KL and CL each time they
 * are used, so those must be assigned first.
 */
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 壁計算
    /// </summary>
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {
        #region "☆壁計算で使用する外部変数"

        //ガスTP設備補強
        private bool bGasflg = false;
        /// <summary>
        /// Paired with bGasflg; clearDataArea sets it back to 0 together with the flag.
        /// </summary>
        private decimal dGasTgtkasho = 0;

        //摘要金物
        private int iTekinKei = 0;
        /// <summary>
        /// Like the other three fitting metal counters, starts at 0 and is reset by clearDataArea,
        /// so counts do not carry over from an earlier run.
        /// </summary>
        private int iTekinHon = 0;
        private int iTekinKasho = 0;
        private int iTekinBaisu = 0;

        //梁接合部
        private int iRelayjointTatekinHon = 0;  //中間部PC鉄筋中本数
        /// <summary>
        /// The beam joint counters hold vertical (Tatekin) and horizontal (Yokokin) values, each
        /// split into Hon and Kei, and all four are reset together.
        /// </summary>
        private int iRelayjointTatekinKei = 0;
        private int iRelayjointYokokinHon = 0;
        private int iRelayjointYokokinKei = 0;

        /// <summary>
        /// clearDataArea does not reset this or sPCkbnSb, so the last assigned value stays between
        /// runs until it is set again.
        /// </summary>
        private string sPCkbn;
        private string sPCkbnSb;

        //縦筋、横筋、上端、幅止め筋部分鉄筋配置アスペクト比結果
        private List<typeTetsuInfo> lstTatekin;
        /// <summary>
        /// All four lists start as null and get a new empty list only when clearDataArea runs, so
        /// it must be called before anything is added.
        /// </summary>
        private List<typeTetsuInfo> lstYokokin;
        private List<typeTetsuInfo> lstJogeTanbukin;
        private List<typeTetsuInfo> lstHabadomekin;

        //スリット長さ
        private decimal dSlitNagasaL = 0;
        private decimal dSlitNagasaR = 0;
        private decimal dSlitNagasaD = 0;
        /// <summary>
        /// clearDataArea resets this separately from the left, right and D slit lengths.
        /// </summary>
        private decimal dKaikoSlitNagasaD = 0;

        /// <summary>
        /// Starts as an empty string, not null, and clearDataArea sets it back to "", so it can be
        /// appended to without a null check.
        /// </summary>
        private string sKoeMensekiShikiUe = "";
        private string sKoeMensekiShikiYoko = "";

        #endregion
        /// <summary>
        /// 壁計算の共通情報の定義
        /// </summary>
        private K_RC_COMMON_LIB.DataObject.UserDataType.UdtKabeKijun kabeKijun { get; set; }

        /// <summary>
        /// 壁計算の計算情報の定義
        /// </summary>
        private IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKabeKeisanData> kabeKeisanData { get; set; }
        /// <summary>
        /// 壁計算の断面算定解説の定義
        /// </summary>
        private IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKabeKeisanTateguKaikoData> kabeKeisanTateguKaikoData { get; set; }

        /// <summary>
        /// 壁開口ﾜｲﾔ計算書
        /// </summary>
        private List<UdtKeisan> KaikoWiremeshDataList { get; set; }
        /// <summary>
        /// 壁計算の計算情報の定義
        /// </summary>
        K_RC_COMMON_LIB.DataObject.UserDataType.UdtKabeKeisanData M { get; set; }
        /// <summary>
        /// 壁計算の入力情報を保存する定義
        /// </summary>
        K_RC_COMMON_LIB.DataObject.UserDataType.UdtKabeListIndex KL { get; set; }
        /// <summary>
        /// 地中壁入力情報を保存する定義
        /// </summary>
        K_RC_COMMON_LIB.DataObject.UserDataType.UdtChikakabeListIndex CL { get; set; }

        /// <summary>
        /// 縦筋断面算定解説を保存する定義
        /// </summary>
        K_RC_COMMON_LIB.DataObject.UserDataType.UdtKabeKeisanTateguKaikoData TK { get; set; }

        /// <summary>
        /// clearDataArea does not reset this.
        /// </summary>
        typeCal sCal;
        #region "共通変数扱い"  　  

        //外部入力域
        private decimal UCHI_SUNPO_METER_ROUND20 { get { return M.UCHI_SUNPO_METER.MRnd20(); } }
        /// <summary>
        /// Like the other rounded properties, this has no cached value: each read applies MRnd20 to
        /// the current M, so reassigning M changes the result, and reading it while M is null
        /// throws.
        /// </summary>
        private decimal JOIN_MASHI_ATSU_UE_METER_ROUND20 { get { return M.JOIN_MASHI_ATSU_UE_METER.MRnd20(); } }
        private decimal JOIN_MASHI_ATSU_SHITA_METER_ROUND20 { get { return M.JOIN_MASHI_ATSU_SHITA_METER.MRnd20(); } }
        private decimal JOIN_MASHI_ATSU_HIDARI_METER_ROUND20 { get { return M.JOIN_MASHI_ATSU_HIDARI_METER.MRnd20(); } }
        private decimal JOIN_MASHI_ATSU_MIGI_METER_ROUND20 { get { return M.JOIN_MASHI_ATSU_MIGI_METER.MRnd20(); } }
        /// <summary>
        /// Reads the thickness from KL; the two properties below read CL and KL in the same way, so
        /// each needs its source object set first.
        /// </summary>
        private decimal KL_ATSU_METER_ROUND20 { get { return KL.ATSU_METER.MRnd20(); } }
        private decimal CL_ATSU_METER_ROUND20 { get { return CL.ATSU_METER.MRnd20(); } }
        private decimal HALF_PC_ATSU_METER_ROUND20 { get { return KL.HALF_PC_ATSU_METER.MRnd20(); } }
        #endregion

        #region "データエリアクリア"

        /// <summary>
        /// Each numeric field goes back to 0 and each formula string back to "". The lists are
        /// replaced with new instances rather than cleared, so any list handed out earlier keeps
        /// its old contents.
        /// </summary>
        private void clearDataArea()
        {

            bGasflg = false;
            dGasTgtkasho = 0;

            iTekinKei = 0;
            iTekinHon = 0;
            iTekinKasho = 0;
            iTekinBaisu = 0;

            iRelayjointTatekinHon = 0;
            iRelayjointTatekinKei = 0;
            iRelayjointYokokinHon = 0;
            iRelayjointYokokinKei = 0;

            lstTatekin = new List<typeTetsuInfo>();
            lstYokokin = new List<typeTetsuInfo>();
            lstHabadomekin = new List<typeTetsuInfo>();
            lstJogeTanbukin = new List<typeTetsuInfo>();

            dSlitNagasaL = 0;
            dSlitNagasaR = 0;
            dSlitNagasaD = 0;

            dKaikoSlitNagasaD = 0;

            sKoeMensekiShikiUe = "";
            sKoeMensekiShikiYoko = "";
        }
        #endregion

        /// <summary>
        /// The first eight inputs go to the base constructor, which runs before the assignments
        /// below.
        /// </summary>
        public N010_KabeKeisan
               (
               K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisanJoken ikeisan
               , K_RC_COMMON_LIB.DataObject.UserDataType.UdtBukenGaiyo ibuken
               , IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtTekinZaishu> itekin
               , IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtTeiChakuHyo> iteichaku
               , K_RC_COMMON_LIB.DataObject.UserDataType.UdtTsusoku itsusoku
               , IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisanShoTekinNm> itekinnm
               , IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisanShoZatsuTekinNm> izatsutekinnm
               , IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtBuiNm> ibuinm
               , K_RC_COMMON_LIB.DataObject.UserDataType.UdtKabeKijun ikabekijun
               , IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKabeKeisanTateguKaikoData> ikabekeisankaikodata
               , IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKabeKeisanData> ikabekeisanData
               , IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtHariListIndex> iharilistindex
               , IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtYukaListIndex> iyukalistindex
               , IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtVoidListIndex> ivoidlistindex
               , IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtHashiraListIndex> ihashiralistindex
               , IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtChikakabeListIndex> ichikakabelistindex
               , IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKaiKijun> ikaikijun
               , IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKabeListIndex> ikabelistindex
               )
            : base(ikeisan, ibuken, itekin, iteichaku, itsusoku, itekinnm, izatsutekinnm, ibuinm)
        {
            // The references are stored as given, with no null check or copy, so a null input only
            // causes a failure where it is later used.
            this.kabeKijun = ikabekijun;
            this.kabeKeisanData = ikabekeisanData;
            this.kabeKeisanTateguKaikoData = ikabekeisankaikodata;
            // The wall list input is stored in keisanKabe, separate from kabeKeisanData; the
            // remaining lists are stored in their matching keisan members.
            this.keisanKabe = ikabelistindex;
            this.keisanHari = iharilistindex;
            this.keisanYuka = iyukalistindex;
            this.keisanVoid = ivoidlistindex;
            this.keisanHashira = ihashiralistindex;
            this.keisanKaikijun = ikaikijun;
            this.keisanChikakabe = ichikakabelistindex;
        }
    }
}
