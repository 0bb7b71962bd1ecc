/*
 * Computes beam rebar records. CalMain walks the tori records in INPUT_KBN then SEQ order and
 * joins each tori's bones to list-index rows by BUI_CD, KAI_SEQ and KIGO. It then runs the
 * calculation steps on each bone in SEQ order. The step methods take no parameters: they read the
 * current tori, bone and index (T, H, L), their neighbours and the counters in sCal/sCal2, so
 * these must be set before each step runs. getHariKeisanRrecord fills the columns shared by every
 * beam record, and the PC helpers then derive PC_KBN_CD and its sub code from the beam type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{

  /// <summary>
  /// 鉄筋計算（梁）クラス
  /// </summary>
  public partial class N010_HariKeisan : N000_KeisanKyotsu
  {

    /// <summary>
    /// Per-tori state: iEnd is the last bone index and iToriHarisu is the summed HARI_SU used for
    /// TORI_RENSU.
    /// </summary>
    typeCal sCal;

    /// <summary>
    /// Per-bone state: the previous, current and next bone indexes, the coupler length and the PC
    /// codes (sPc, sPcsb) that the PC helpers write for later steps to read.
    /// </summary>
    typeCal2 sCal2;

    /// <summary>
    /// 梁鉄筋計算(梁基準データ)
    /// </summary>
    private UdtHariKijun uHariKijun
    {
      get;
      set;
    }

    private typeSlvTbl[] uSlvTbl = new typeSlvTbl[10];

    /// <summary>
    /// 止め筋関係計算用配列変数エリアU1
    /// </summary>
    private int[] iS1U1 = new int[5];
    /// <summary>
    /// 止め筋関係計算用配列変数エリアU2
    /// </summary>
    private int[] iS1U2 = new int[5];
    /// <summary>
    /// 止め筋関係計算用配列変数エリアS2
    /// </summary>
    private int[] iS1S2 = new int[5];
    /// <summary>
    /// 止め筋関係計算用配列変数エリアS1
    /// </summary>
    private int[] iS1S1 = new int[5];

    /// <summary>
    /// 止め筋関係計算用配列変数エリアU1
    /// </summary>
    private int[] iS2U1 = new int[5];
    /// <summary>
    /// 止め筋関係計算用配列変数エリアU2
    /// </summary>
    private int[] iS2U2 = new int[5];
    /// <summary>
    /// 止め筋関係計算用配列変数エリアS2
    /// </summary>
    private int[] iS2S2 = new int[5];
    /// <summary>
    /// 止め筋関係計算用配列変数エリアS1
    /// </summary>
    private int[] iS2S1 = new int[5];

    /// <summary>
    /// 止め筋関係計算用配列変数U3
    /// </summary>
    private int[] iS1U3 = new int[5];
    /// <summary>
    /// 止め筋関係計算用配列変数S3
    /// </summary>
    private int[] iS1S3 = new int[5];

    /// <summary>
    /// 止め筋関係計算用配列変数U3
    /// </summary>
    private int[] iS2U3 = new int[5];
    /// <summary>
    /// 止め筋関係計算用配列変数S3
    /// </summary>
    private int[] iS2S3 = new int[5];

    /// <summary>
    /// 斜め筋関係計算用変数（鉄筋材質）
    /// </summary>
    private string[] sST_ZAI = new string[4];
    /// <summary>
    /// 斜め筋関係計算用変数（本数別鉄筋材質）
    /// </summary>
    private string[] sSTN_ZAI = new string[4];
    /// <summary>
    /// 斜め筋関係計算用変数（用途コード）
    /// </summary>
    private int[] iST_KEI = new int[4];
    /// <summary>
    /// 斜め筋関係計算用変数（用途コード・本数別）
    /// </summary>
    private int[] iSTN_KEI = new int[4];
    // 斜め筋形式コード
    /// <summary>
    /// 斜め筋関係計算用変数（形式コード(横筋)
    /// </summary>
    private string[] sST_KEISHIKI = new string[4];
    // 斜め筋本数
    /// <summary>
    /// 斜め筋関係計算用変数（本数）
    /// </summary>
    private int[] iST_HON = new int[4];
    // 斜め筋上ピッチ
    /// <summary>
    /// 斜め筋関係計算用変数
    /// </summary>
    private decimal[] dST_PIT = new decimal[4];
    // 余長加減算回り
    /// <summary>
    /// 斜め筋関係計算用変数（斜め筋余長加減算回数）
    /// </summary>
    private int[] iST_YOSETSU_KASHO = new int[4];
    // 斜め筋長
    /// <summary>
    /// 斜め筋関係計算用変数（斜め筋長）
    /// </summary>
    private decimal[] dST_LEN = new decimal[4];
    /// <summary>
    /// 斜め筋関係計算用変数（長さ（端部））
    /// </summary>
    private decimal[] dSTN_LEN = new decimal[4];

    /// <summary>
    /// 梁（鳥）情報
    /// </summary>
    private IEnumerable<UdtHariKeisanToriData> ieHariTori
    {
      get;
      set;
    }

    /// <summary>
    /// 梁（骨）情報
    /// </summary>
    private IEnumerable<UdtHariKeisanHiroiData> ieHariHiroi
    {
      get;
      set;
    }

    /// <summary>
    /// スリーブ情報
    /// </summary>
    private IEnumerable<UdtSleeveList> ieSleeveList
    {
      get;
      set;
    }

    /// <summary>
    /// スリーブ情報（計算用）
    /// </summary>
    private IEnumerable<UdtHariKeisanSleeveData> ieHariSleeve
    {
      get;
      set;
    }

    /// <summary>
    /// 梁階基準情報
    /// </summary>
    private IEnumerable<UdtKaiKijun> ieKaikijun
    {
      get;
      set;
    }

    /// <summary>
    /// 梁基礎基準情報
    /// </summary>
    private UdtKisoKijun uKisoKijun
    {
      get;
      set;
    }

    /// <summary>
    /// (骨＋Index）情報
    /// </summary>
    private UdtHariKeisanHiroiData H { get; set; }

    /// <summary>
    /// （前骨＋Index）情報
    /// </summary>
    private UdtHariKeisanHiroiData HPrev { get; set; }

    /// <summary>
    /// （次骨＋Index）情報
    /// </summary>
    private UdtHariKeisanHiroiData HNext { get; set; }

    /// <summary>
    /// （前骨＋Index）情報
    /// </summary>
    private UdtHariListIndex LPrev { get; set; }

    /// <summary>
    /// （次骨＋Index）情報
    /// </summary>
    private UdtHariListIndex LNext { get; set; }

    /// <summary>
    /// （現骨＋Index）情報
    /// </summary>
    private UdtHariListIndex L { get; set; }

    /// <summary>
    /// 物理的なひとつ前の梁
    /// </summary>
    private UdtHariKeisanHiroiData BH { get; set; }

    /// <summary>
    /// (鳥）情報
    /// </summary>
    private UdtHariKeisanToriData T { get; set; }
    private UdtHariKeisanToriData BT { get; set; }

    /// <summary>
    /// (Sleeve List）情報
    /// </summary>
    private UdtSleeveList SL { get; set; }

    private int getHiroiBuiCd()
    {
      // Prefers the list index's SHUKEI_BUI_CD when it is non-null and non-zero, otherwise the
      // bone's own BUI_CD; null becomes 0, e.g. SHUKEI_BUI_CD null with BUI_CD 12 gives 12.
      var iBuiCd = (this.L.SHUKEI_BUI_CD ?? 0) != 0 ? this.L.SHUKEI_BUI_CD : H.BUI_CD;
      return iBuiCd ?? 0;
    }

    /// <summary>
    /// Picks the first non-zero of H.SHUKEI_KAI_SEQ and T.SHUKEI_KAI_SEQ, else falls back to
    /// T.KAI_SEQ, then lowers it by one for horizontal bars.
    /// </summary>
    private int getHiroiKaiSeq(string suichokuSuiheiKbn)
    {
      //具体的な骨の出力される段がわからないので取鳥に記録してある段を使用
      var iKaiSeq = (H.SHUKEI_KAI_SEQ ?? 0) != 0 ? H.SHUKEI_KAI_SEQ :
        T.SHUKEI_KAI_SEQ == null || T.SHUKEI_KAI_SEQ == 0 ? T.KAI_SEQ :  T.SHUKEI_KAI_SEQ;

      if (suichokuSuiheiKbn == "0")//水平筋のみ
      {
        // Floor 1 is never decremented, so T.KAI_SEQ 3 with kbn "0" gives 2, while 1 stays 1; a
        // null result returns 0.
        if (iKaiSeq > 1 && iKaiSeq != null)
        {
          iKaiSeq = iKaiSeq -1  ;
        }
      }

      return iKaiSeq ?? 0;
    }

    /// <summary>
    /// Reads H, T, L and sCal, so it is only meaningful inside the bone loop of CalMain after those
    /// are assigned.
    /// </summary>
    private void setHariKeisanKyotsu(UdtKeisan result)
    {
      // Order matters: the vertical/horizontal class is derived from BUI_CD, and KAI_SEQ depends
      // on that class.
      result.BUI_CD = getHiroiBuiCd();
      result.SUICHOKU_SUIHEI_KBN = hanteiSuichokuSuihei(result.BUI_CD);
      result.KAI_SEQ = getHiroiKaiSeq(result.SUICHOKU_SUIHEI_KBN);
      result.KIGO = H.KIGO;
      result.PROOF_SEQ = H.SEQ;
      result.TORI_NM = T.TORI_NM;
      // A summed HARI_SU of 0 (no bones or all null) would give zero repetitions, so 1 is used
      // instead.
      result.TORI_RENSU = sCal.iToriHarisu != 0 ? sCal.iToriHarisu : 1;
      result.TORI_BAISU = getHariToribaisu();
      result.SHIRYO_HIROI = 0;
      result.HIROI_YOSHI_NO = 3;
      result.KIGO_PRINT_FLG = L.KIGO_PRINT_FLG;
      // The raw BUI_CD and L.KAI_SEQ are kept alongside the substituted BUI_CD and KAI_SEQ, so the
      // source location stays visible after aggregation.
      result.SHUKEI_MOTO_BUI_CD = H.BUI_CD;
      result.ID = H.ID;
      result.KUTAI_KBN_CD = H.KUTAI_KBN_CD;
      result.KOZO_DOMA_FLG = false;
      result.KAI_SEQ_MOTO = L.KAI_SEQ;
      // Defaults to the non-PC code; the PC helpers overwrite these afterwards for PC beam types.
      result.PC_KBN_CD = "0";
      result.PC_KBN_CD_SUB = "0";
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="ikeisan"></param>
    /// <param name="ibuken"></param>
    /// <param name="itekin"></param>
    /// <param name="iteichaku"></param>
    /// <param name="itsusoku"></param>
    /// <param name="itekinnm"></param>
    /// <param name="izatsutekinnm"></param>
    /// <param name="ibuinm"></param>
    /// <param name="iharikijun"></param>
    /// <param name="iharikeisantoridata"></param>
    /// <param name="iharikeisanhiroidata"></param>
    /// <param name="iharikeisansleevedata"></param>
    /// <param name="iharilistindex"></param>
    /// <param name="ikaikijun"></param>
    /// <param name="isleevelist"></param>
    /// <param name="ikisokijun"></param>
    /// <param name="ihashiralistindex"></param>
    /// <param name="iyukalistindex"></param>
    /// <param name="ivoidlistindex"></param>
    /// <param name="iBuiKeiTgtConf"></param>
    /// <param name="iTekinKeiBetsuZaishu"></param>
    public N010_HariKeisan(

      UdtKeisanJoken ikeisan
      , UdtBukenGaiyo ibuken
      , IEnumerable<UdtTekinZaishu> itekin
      , IEnumerable<UdtTeiChakuHyo> iteichaku
      , UdtTsusoku itsusoku
      , IEnumerable<UdtKeisanShoTekinNm> itekinnm
      , IEnumerable<UdtKeisanShoZatsuTekinNm> izatsutekinnm
      , IEnumerable<UdtBuiNm> ibuinm
      , UdtHariKijun iharikijun
      , IEnumerable<UdtHariKeisanToriData> iharikeisantoridata
      , IEnumerable<UdtHariKeisanHiroiData> iharikeisanhiroidata
      , IEnumerable<UdtHariKeisanSleeveData> iharikeisansleevedata
      , IEnumerable<UdtHariListIndex> iharilistindex
      , IEnumerable<UdtKaiKijun> ikaikijun
      , IEnumerable<UdtSleeveList> isleevelist
      , UdtKisoKijun ikisokijun
      , IEnumerable<UdtHashiraListIndex> ihashiralistindex
      , IEnumerable<UdtYukaListIndex> iyukalistindex
      , IEnumerable<UdtVoidListIndex> ivoidlistindex
      , IEnumerable<UdtBuiKeiTgtConf> iBuiKeiTgtConf
      , IEnumerable<UdtTekinKeiBetsuZaishu> iTekinKeiBetsuZaishu
      , IEnumerable<UdtFook> iFook
      , IEnumerable<UdtTaniJuryo> iTaniJuryo
      , IEnumerable<UdtConKyodo> iConKyodo
      , UdtSJidotanju iSJidotanju
      , IEnumerable<UdtSZairyo> iSZairyo
      
    )
      : base(
        ikeisan
        , ibuken
        , itekin
        , iteichaku
        , itsusoku
        , itekinnm
        , izatsutekinnm
        , ibuinm)
    {
      //梁テーブル関連
      uHariKijun = iharikijun;
      ieHariTori = iharikeisantoridata;
      ieHariHiroi = iharikeisanhiroidata;
      ieHariSleeve = iharikeisansleevedata;
      // keisanHari and the other keisan/tekotsu members are inherited, so base-class routines see
      // the same tables as this class.
      keisanHari = iharilistindex;
      keisanKaikijun = ikaikijun;
      ieSleeveList = isleevelist;
      uKisoKijun = ikisokijun;
      keisanYuka = iyukalistindex;
      keisanVoid = ivoidlistindex;
      keisanHashira = ihashiralistindex;
      keisanBuiKeiTgtConf = iBuiKeiTgtConf;
      keisanTekinKeiBetsuZaishu = iTekinKeiBetsuZaishu;
      keisanFook = iFook;
      keisanTaniJuryo = iTaniJuryo;
      keisanConKyodo = iConKyodo;
      tekotsuJidotanju = iSJidotanju;
      tekotsuZairyo = iSZairyo;
    }

    /// <summary>
    /// 鉄筋情報計算処理
    /// </summary>
    /// <returns>計算結果</returns>
    public override bool CalMain()
    {
      // トリの集計用キーでソート
      var ieOrderedHariTori = from T in ieHariTori orderby T.INPUT_KBN, T.SEQ ascending select T;
      // Empty objects rather than null, so steps that look at the previous bone work on the very
      // first one; they are not reset per tori, so the first bone of a later tori sees the last
      // bone of the tori before it.
      HPrev = new UdtHariKeisanHiroiData();
      LPrev = new UdtHariListIndex();

      //梁トリごとに処理
      foreach (var T in ieOrderedHariTori)
      {
        // The loop variable shadows the property, and the property is what setInitHaritoriInfo and
        // the steps read.
        this.T = T;
        // 梁共通(鳥・骨・Listindex)を全部消して鳥から情報を再設定
        setInitHaritoriInfo();

        //梁骨（鳥に紐づくため）
        var ieOrderedHariHiroi = from h in ieHariHiroi where (h.TORI_KEY == T.TORI_KEY && h.INPUT_KBN == T.INPUT_KBN) orderby h.SEQ ascending select h;

        // 骨と Listindexの結合データを作成
        var ar = from h in ieOrderedHariHiroi join l in keisanHari on new { h.BUI_CD, T.KAI_SEQ, h.KIGO } equals new { l.BUI_CD, l.KAI_SEQ, l.KIGO } select new { h, l };
        // Each ToArray runs the join again, giving two arrays with the same rows: arr is indexed
        // to look ahead at the next bone and ard is iterated.
        var arr = ar.ToArray();
        var ard = ar.ToArray();
        // Holds the last index, e.g. 3 joined bones give iEnd 2.
        sCal.iEnd = arr.Count() - 1;  // 梁主筋の段数
        // Starts at -1 so the first increment below makes the current index 0.
        sCal2.iHcnt = -1;
        sCal2.dCouplerLen = 0;
        sCal.iToriHarisu = ard.Sum(x => x.h.HARI_SU) ?? 1;

        // 単数計算（骨ループ）
        foreach (var iter in ard)
        {
          // The coupler length is cleared for every bone so one bone's value does not carry into
          // the next.
          sCal2.dCouplerLen = 0;
          sCal2.iHPrev = sCal2.iHcnt; // 前の骨
          sCal2.iHcnt++;
          // For the second bone iHPrev becomes 0, iHcnt 1 and iHNext 2; the first bone gets iHPrev
          // -1.
          sCal2.iHNext = sCal2.iHcnt + 1;

          // 次の骨がある場合
          if (sCal2.iHNext <= sCal.iEnd)
          {
            // HNext and LNext are only assigned when a following bone exists within this tori.
            HNext = arr[sCal2.iHNext].h;
            LNext = arr[sCal2.iHNext].l;
          }

          // 梁骨
          H = iter.h;

          // BH is a DeepCopy of H taken before any calculation step runs for this bone.
          BH = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(H);

          // 梁のIndex生成
          L = iter.l;
          // H and L must already be set, because the bone initialisation and every step below read
          // them.
          setInitHariHiroiData();

          //  連結材計算（骨ループ）
          calConMain();

          // 肩筋計算
          if (bukenGaiyo.WAKU_KEISOKU_FLG == true)
          {
            // Only runs when the property's WAKU_KEISOKU_FLG is true; the rebar calculation below
            // is gated the same way by TEKIN_KEISOKU_FLG.
            calKataMain();
          }

          //梁かご筋計算（骨ループ）
          setCalKoshoData();

          // 鉄筋計算
          if (bukenGaiyo.TEKIN_KEISOKU_FLG == true)
          {
            CalTetsuMain();
          }

          // 孔縁補強筋の算出（骨ループ）
          setCalTekinKadaiMain();

          // かんざし筋計算
          setCalKanzashiMain();

          // Hプリフに値を保存
          HPrev = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(iter.h);
          // Copies taken after all steps, so the next bone sees this bone's final state as
          // HPrev/LPrev.
          LPrev = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(iter.l);
        }
      }
      // Returns true unconditionally once every tori has been processed.
      return true;
    }

    /// <summary>
    /// 梁鉄筋計算結果を取得する
    /// </summary>
    /// <returns></returns>
    private UdtKeisan getHariKeisanRrecord()
    {
      // Each call builds a new record from the base class and stamps it with the current bone's
      // shared columns.
      var result = GetNewKeisanRecord();

      setHariKeisanKyotsu(result);

      return result;
    }

    /// <summary>
    /// 処理回数
    /// </summary>
    /// <param name="sHariShu"></param>
    /// <returns></returns>

    private int getShoriCount(string sHariShu)
    {
      // Number of passes per beam type: "3" needs two passes, "1", "2" and "4" one, anything else
      // none.
      switch (CommonUtility.IsNullSpace(sHariShu))
      {
        case "3":
          return 2;
        case "1":
        case "2":
        case "4":
          return 1;
        default:
          return 0;
      }

    }

    /// <summary>
    /// 段骨再セットフラグ
    /// </summary>
    /// <param name="sHariShu"></param>
    /// <param name="iShori"></param>

    private int getRcOrPcInfo(string sHariShu, int iShori)
    {
      // Maps type and pass to a code: "3" gives 1 on pass 1 and 2 on pass 2, "2" gives 2 on pass
      // 1, other types give 1 on pass 1, and any other pass gives 0.
      int retVal = 0;
      switch (sHariShu)
      {
        case "3":
          switch (iShori)
          {
            case 1: retVal = 1; break;
            case 2: retVal = 2; break;
            default: break;
          }
          break;
        case "2":
          // The break is outside the if, so type "2" on any pass other than 1 falls to return 0.
          if (iShori == 1) retVal = 2; break;
        default: if (iShori == 1) retVal = 1; break;
      }
      return retVal;
    }


    /// <summary>
    /// SH_KBN
    /// </summary>
    /// <param name="sHariShu"></param>
    /// <param name="iShori"></param>

    private void setPCkbn(string sHariShu, int iShori)
    {
      // Writes the PC codes into sCal2 for later steps; type "3" sets "0"/"1" on pass 1 and
      // "1"/"3" on pass 2, and leaves the previous codes untouched on any other pass.
      string sType = CommonUtility.IsNullSpace(sHariShu);
      switch (sType)
      {
        case "3":
          switch (iShori)
          {
            case 1:
              sCal2.sPc = "0";
              sCal2.sPcsb = "1";
              break;
            case 2:
              sCal2.sPc = "1";
              sCal2.sPcsb = "3";
              break;
            default:
              break;
          }
          break;
        case "2":
          sCal2.sPc = "1";
          sCal2.sPcsb = "2";
          break;
        default:
          sCal2.sPc = "0";
          sCal2.sPcsb = "0";
          break;
      }
    }

    /// <summary>
    /// PCで出す鉄筋の種類を取得(梁上下筋)
    /// </summary>
    /// <param name="sHariShu">梁種別</param>
    /// <param name="eDanKbn">段情報</param>
    private void setShukinPCKbn(string sHariShu, eDAN_KBN eDanKbn)
    {
      // For type "3" the upper rows follow the upper-main-bar flag ("1"/"3" when set, else
      // "0"/"1") while the lower rows are always "1"/"3"; other row values leave sCal2 unchanged.
      switch (CommonUtility.IsNullSpace(sHariShu))
      {
        case "3":
          switch (eDanKbn)
          {
            case eDAN_KBN.上2段:
            case eDAN_KBN.上1段:
            case eDAN_KBN.上3段:
              if (keisanJoken.HARI_HALF_PC_SHUKIN_UWA_PC_SHUKEI_FLG == true)
              {
                sCal2.sPc = "1";
                sCal2.sPcsb = "3";
              }
              else
              {
                sCal2.sPc = "0";
                sCal2.sPcsb = "1";
              }
              break;
            case eDAN_KBN.下1段:
            case eDAN_KBN.下2段:
            case eDAN_KBN.下3段:
              sCal2.sPc = "1";
              sCal2.sPcsb = "3";
              break;
            default:
              break;
          }
          break;
        case "2":
          sCal2.sPc = "1";
          sCal2.sPcsb = "2";
          break;
        default:
          sCal2.sPc = "0";
          sCal2.sPcsb = "0";
          break;
      }
    }

    /// <summary>
    /// PCで出す鉄筋の種類を取得（梁の主筋段数骨が集計時のとき利用）
    /// </summary>
    private void setPCKbn_PC()
    {
      // Reads the type straight from L, without the null/space normalisation the other helpers
      // apply, and gives type "3" "1"/"3" without checking any flag.
      switch (L.HARI_SHUBETSU_KBN)
      {
        case "3":
          sCal2.sPc = "1";
          sCal2.sPcsb = "3";
          break;
        case "2":
          sCal2.sPc = "1";
          sCal2.sPcsb = "2";
          break;
        default:
          sCal2.sPc = "0";
          sCal2.sPcsb = "0";
          break;
      }
    }

    /// <summary>
    /// Numbering starts at 3, so 主筋下2段 is 4, 主筋下3段 5 and 主筋上3段 6; the alias shares 5, so it matches
    /// the 主筋下3段 case in a switch.
    /// </summary>
    private enum eNIDAN_KBN
    {
      主筋上2段 = 3,
      主筋下2段,
      主筋下3段,
      主筋上3段,
      /// <summary>
      /// The first third-row value: getCalNidanUkekinName names the second rows (before it) 18
      /// and the third rows 20.
      /// </summary>
      回転不能 = 主筋下3段,
    }

    /// <summary>
    /// Same rules as setShukinPCKbn, but applied to the second-row support bar record passed in and
    /// controlled by the NIDANUKE flag.
    /// </summary>
    private void setNidanUkkinPCKbn(string sHariShu, eNIDAN_KBN eNidanKbn, UdtKeisan uKeisan)
    {
      switch (CommonUtility.IsNullSpace(sHariShu))
      {
        case "3":
          switch (eNidanKbn)
          {
            case eNIDAN_KBN.主筋上2段:
            case eNIDAN_KBN.主筋上3段:
              if (keisanJoken.HARI_HALF_PC_NIDANUKE_PC_SHUKEI_FLG == true)
              {
                uKeisan.PC_KBN_CD = "1";
                uKeisan.PC_KBN_CD_SUB = "3";
              }
              else
              {
                uKeisan.PC_KBN_CD = "0";
                uKeisan.PC_KBN_CD_SUB = "1";
              }
              break;
            case eNIDAN_KBN.主筋下2段:
            case eNIDAN_KBN.主筋下3段:
              uKeisan.PC_KBN_CD = "1";
              uKeisan.PC_KBN_CD_SUB = "3";
              break;
            default:
              break;
          }
          break;
        case "2":
          uKeisan.PC_KBN_CD = "1";
          uKeisan.PC_KBN_CD_SUB = "2";
          break;
        default:
          uKeisan.PC_KBN_CD = "0";
          uKeisan.PC_KBN_CD_SUB = "0";
          break;
      }
    }

    private void setStirrupPCKbn(string sHariShu, int iJointfg, UdtKeisan uKeisan)
    {
      switch (CommonUtility.IsNullSpace(sHariShu))
      {
        case "3":
          // Only a joint flag of exactly 1 with the stirrup flag off gives "0"/"1"; e.g. iJointfg
          // 0 gives "1"/"3" whatever the flag.
          if (iJointfg != 1 || keisanJoken.HARI_HALF_PC_ST_PC_SHUKEI_FLG == true)
          {
            uKeisan.PC_KBN_CD = "1";
            uKeisan.PC_KBN_CD_SUB = "3";
          }
          else
          {
            uKeisan.PC_KBN_CD = "0";
            uKeisan.PC_KBN_CD_SUB = "1";
          }
          break;
        case "2":
          uKeisan.PC_KBN_CD = "1";
          uKeisan.PC_KBN_CD_SUB = "2";
          break;
        default:
          uKeisan.PC_KBN_CD = "0";
          uKeisan.PC_KBN_CD_SUB = "0";
          break;
      }
    }
  }
}
