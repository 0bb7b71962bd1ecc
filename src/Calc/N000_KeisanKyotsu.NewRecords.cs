/*
 * Computes rebar counts and lengths and creates the rows of several internal calculation tables
 * for this abstract calculation base class. Most GetNew...Record factories build a record with
 * default field values and a RENBAN taken from the shared renban counter. The matching Set...
 * methods append a filled record to this class's list for that table. CalOtherTekin fills one
 * UdtKeisan rebar row from formula strings, each resolved through kigoDic or parsed as a whole
 * number of millimetres. Plate and wall-slit rows can be copied into their Gaiko counterparts,
 * which keep the source row's RENBAN instead of drawing a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject.UserDataType;

using K_RC_SERVER_LIB;


using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.Constant;
using K_RC_SERVER.Utility;

namespace K_RC_SERVER.Calc
{
  /// <summary>
  /// 計算共通クラス
  /// </summary>
  public abstract partial class N000_KeisanKyotsu
  {
    /// <summary>
    /// Tekin本数計算処理
    /// </summary>
    /// <param name="tekinNagasa"></param>
    /// <param name="pitch"></param>
    /// <param name="intErr"></param>
    /// <returns></returns>
    protected int CalChkTekinHonsu(decimal tekinNagasa, decimal pitch, out int intErr)
    {
      decimal dectmp;
      int intTekinHonsu = 0;

      /// Pitchは0割りエラー
      if (pitch != 0)
      {
        /// 小数点第２位以下は切り捨て
        dectmp = tekinNagasa / pitch;
        // Cutting the ratio to one decimal before rounding up means a remainder under a tenth of a
        // pitch adds no bar. For example, 10 / 0.3 = 33.33… becomes 33.3 and then 34, while 6.02 /
        // 2 = 3.01 becomes 3.0 and stays 3.
        dectmp = (Math.Floor(dectmp * 10) / 10);

        /// 小数点第1位以下切り上げ
        intTekinHonsu = (int)Math.Ceiling(dectmp);

        // intErr 0 tells the caller that the count was computed.
        intErr = 0;
      }
      else
      {
        intTekinHonsu = 0;
        // A zero pitch does not throw. The method returns a count of 0 and sets intErr to 1, so
        // callers must check intErr to tell this apart from a real count of zero.
        intErr = 1;
      }
      return intTekinHonsu;
    }

    protected string GetTekinKbn(string tekinZaishuCd)
    {
      // Takes the first entry in tekinZaishuList whose ZAI_CD equals the code. Later entries with
      // the same code are ignored.
      var tekinzai = tekinZaishuList.FirstOrDefault(x => x.ZAI_CD == tekinZaishuCd);
      if (tekinzai != null)
      {
        return tekinzai.TEKIN_KBN;
      }
      else
      {
        // An unknown material code yields an empty string, not null.
        return "";
      }
    }

    /// <summary>
    /// 登録テーブルへのセット
    /// </summary>
    /// <param name="keisan"></param>
    /// <param name="conKyodoCd"></param>
    /// <param name="kigoDic"></param>
    /// <param name="tekinKasho"></param>
    /// <param name="tekinBaisu"></param>
    /// <param name="tekinNm"></param>
    /// <param name="tekinZaishuCd"></param>
    /// <param name="tekinKei"></param>
    /// <param name="tekinNagasaShiki"></param>
    /// <param name="tekinTeichakuNagasaShiki"></param>
    /// <param name="tekinTsugiteNagasaShiki"></param>
    /// <param name="tekinHonsu"></param>
    /// <param name="pitchWariNagasaShiki"></param>
    /// <param name="pitch"></param>
    protected void CalOtherTekin(UdtKeisan keisan, string conKyodoCd, Dictionary<string, decimal> kigoDic,
                                 int tekinKasho, int tekinBaisu, string tekinNm, string tekinZaishuCd, int tekinKei,
                                 string tekinNagasaShiki, string tekinTeichakuNagasaShiki, string tekinTsugiteNagasaShiki, int tekinHonsu,
                                 string pitchWariNagasaShiki, decimal pitch)
    {
      // Fields are assigned in dependency order. TEKIN_LEN and TEI_LEN feed the splice count,
      // which decides TGT_LEN. All three feed TEKIN_TOTAL_LEN, which then feeds TEKIN_SURYO, so
      // reordering these steps changes the results.
      keisan.BUZAI_CD = 3;
      keisan.TEKIN_NM = GetZatsuTekinNm(tekinNm);
      keisan.TEKIN_TYPE = 0;
      keisan.ZAI_CD = tekinZaishuCd;
      keisan.TEKIN_KEI = tekinKei;

      // A formula that is a key in kigoDic supplies its value directly. An empty formula gives 0.
      // Any other text must parse as an integer number of millimetres; it is divided by 1000 and
      // rounded with MRnd20, so "2500" becomes 2.5. Non-numeric text makes int.Parse throw.
      if (kigoDic.ContainsKey(tekinNagasaShiki))
      {
        keisan.TEKIN_LEN = kigoDic[tekinNagasaShiki];
      }
      else if (string.IsNullOrEmpty(tekinNagasaShiki))
      {
        keisan.TEKIN_LEN = 0;
      }
      else
      {
        keisan.TEKIN_LEN = CommonUtility.MRnd20((decimal)int.Parse(tekinNagasaShiki) / 1000);
      }
      // Only a left anchorage length is computed (already rounded by
      // CalTeichakuTsugiteNagasaShiki). The right one is fixed at 0, so TEI_LEN equals the left
      // length.
      keisan.HIDARI_TEI_LEN = CalTeichakuTsugiteNagasaShiki(tekinTeichakuNagasaShiki, conKyodoCd, tekinZaishuCd, tekinKei);
      keisan.MIGI_TEI_LEN = 0;
      keisan.TEI_LEN = keisan.HIDARI_TEI_LEN + keisan.MIGI_TEI_LEN;
      keisan.TGT_KASHO = CalTsugiteKasho(tekinKei, (decimal)keisan.TEKIN_LEN, (decimal)keisan.TEI_LEN);
      // The splice length is looked up only when at least one splice was counted. A null count
      // fails the > 0 test, so TGT_LEN becomes 0.
      if ((keisan.TGT_KASHO > 0) && (keisan.TGT_KASHO != null))
      {
        keisan.TGT_LEN = CalTeichakuTsugiteNagasaShiki(tekinTsugiteNagasaShiki, conKyodoCd, tekinZaishuCd, tekinKei);
      }
      else
      {
        keisan.TGT_LEN = 0;
      }

      // For example, a 5.0 bar with 0.4 anchorage and one splice of 0.5 gives 5.0 + 0.4 + 0.5 × 1
      // = 5.9 before MRnd20 rounding.
      keisan.TEKIN_TOTAL_LEN = keisan.TEKIN_LEN + keisan.TEI_LEN + (keisan.TGT_LEN * keisan.TGT_KASHO);
      keisan.TEKIN_TOTAL_LEN = CommonUtility.MRnd20(keisan.TEKIN_TOTAL_LEN);
      keisan.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(keisan.TEKIN_TOTAL_LEN);
      // An explicit bar count above zero takes precedence. Otherwise the count comes from a
      // pitch-divided length, resolved like the bar length formula (kigoDic value, or millimetres
      // / 1000), with one added to CalTekinHonsu's result.
      if (tekinHonsu > 0)
      {
        keisan.TEKIN_HON = tekinHonsu;
      }
      else if (kigoDic.ContainsKey(pitchWariNagasaShiki))
      {
        keisan.TEKIN_HON = CalTekinHonsu(kigoDic[pitchWariNagasaShiki], pitch) + 1;
      }
      else
      {
        keisan.TEKIN_HON = CalTekinHonsu((decimal)int.Parse(pitchWariNagasaShiki) / 1000, pitch) + 1;
      }
      keisan.TEKIN_KASHO = tekinKasho;
      keisan.TEKIN_BAISU = tekinBaisu;
      // A TEIJAKU_CALC_TYPE of 0 multiplies the rounded total length by the bar count; any other
      // value uses the converted length instead. The ?? 0 turns a null product into zero.
      decimal kansanLenHon = (keisanJoken.TEIJAKU_CALC_TYPE == 0 ? keisan.TEKIN_TOTAL_LEN : keisan.TEIJAKU_KANSAN_LEN) * keisan.TEKIN_HON ?? 0;
      // The quantity is per-bar length × bars × places × multiplier. For example, 5.9 × 10 × 2 × 1
      // = 118, which is then rounded. Weight is left at 0 for these rows.
      keisan.TEKIN_SURYO = kansanLenHon * keisan.TEKIN_KASHO * keisan.TEKIN_BAISU;
      keisan.TEKIN_SURYO = CommonUtility.MRnd20(keisan.TEKIN_SURYO);
      keisan.TEKIN_JURYO = 0;
      keisan.MEMO = "";
    }

    /// <summary>
    /// 鉄筋の継手を含む長さを計算します
    /// </summary>
    /// <param name="nagasaShiki">長さの算式</param>
    /// <param name="conKyodoCd">コン区分</param>
    /// <param name="tekinZaiCd">鉄筋コード</param>
    /// <param name="tekinKei">鉄筋径</param>
    /// <returns></returns>
    protected decimal CalTeichakuTsugiteNagasaShikiNR(string nagasaShiki, string conKyodoCd, string tekinZaiCd, int? tekinKei)
    {
      // Passes the formula straight to CalcUtility with the teichakuHyoList table and returns the
      // value unrounded.
      decimal returnValue = CalcUtility.CalTeichakuTsugiteNagasaShikiNR(nagasaShiki, conKyodoCd, tekinZaiCd, tekinKei, teichakuHyoList);
      return returnValue;
    }
    /// <summary>
    /// 鉄筋の継手を含む長さを計算します
    /// </summary>
    /// <param name="nagasaShiki">長さの算式</param>
    /// <param name="conKyodoCd">コン区分</param>
    /// <param name="tekinZaiCd">鉄筋コード</param>
    /// <param name="tekinKei">鉄筋径</param>
    /// <returns></returns>
    protected decimal CalTeichakuTsugiteNagasaShiki(string nagasaShiki, string conKyodoCd, string tekinZaiCd, int? tekinKei)
    {
      // Makes the same CalcUtility call as the NR variant but rounds the result with MRnd20.
      // CalOtherTekin relies on this rounded form for both anchorage and splice lengths.
      decimal returnValue = CalcUtility.CalTeichakuTsugiteNagasaShikiNR(nagasaShiki, conKyodoCd, tekinZaiCd, tekinKei, teichakuHyoList);
      returnValue = CommonUtility.MRnd20(returnValue);
      return returnValue;
    }

    #region D0010_JuryoInputForm.cs　壁筋スライドレコード
    protected UdtKoguchiKatawaku GetNewKoguchiKtRecord()
    {
      UdtKoguchiKatawaku newRecord = new UdtKoguchiKatawaku();

      // The pre-increment draws from one counter shared by the factories here, so numbering
      // continues across record types within an instance.
      newRecord.RENBAN = ++renban;
      newRecord.SHUKEI_SAKI_BUI_CD = 0;
      newRecord.KAI_SEQ = 0;
      newRecord.JOIN_BUI_CD = 0;
      newRecord.KATASHU_CD = "";
      newRecord.TORI_NM = "";
      newRecord.PROOF_SEQ = 0;
      newRecord.CHO_MENSEKI = 0;
      newRecord.CHO_MENSEKI_KEISANSHIKI = "";
      newRecord.KASHO = 0;
      newRecord.BAISU = 0;
      newRecord.TOTAL_MENSEKI = 0;
      newRecord.KIGO = "";
      newRecord.KUTAI_KBN_CD = 0;
      // This record's PC codes default to "0", whereas the plate and slit factories default them
      // to an empty string.
      newRecord.PC_KBN_CD = "0";
      newRecord.PC_KBN_CD_SUB = "0";
      // Each factory stamps its own fixed BUZAI_CD: 2 here, then 13, 8, 11, 12, 15 and 10 in the
      // later factories. The tomekata and PC column factories set none.
      newRecord.BUZAI_CD = 2;

      return newRecord;

    }

    protected void SetKoguchiKtRecord(UdtKoguchiKatawaku keisanKoguchikata)
    {
      // Appends without any check, so adding the same record twice stores it twice.
      keisanKoguchi.Add(keisanKoguchikata);
    }
    #endregion

    #region D0010_JuryoInputForm.cs　止め型枠スライドレコード
    protected UdtTomeKatawaku GetNewTomekataRecord()
    {
      UdtTomeKatawaku newRecord = new UdtTomeKatawaku();
      // This factory sets no BUZAI_CD, unlike most others here.
      newRecord.RENBAN = ++renban;
      newRecord.KUTAI_KBN_CD = 0;
      newRecord.BUI_CD = 0;
      newRecord.KAI_SEQ = 0;
      newRecord.KIGO = "";
      newRecord.TORI_NM = "";
      newRecord.X_SUNPO = 0;
      newRecord.Y_SUNPO = 0;
      newRecord.SHUCHO = 0;
      newRecord.KOGUCHI_LEN = 0;
      newRecord.KASHO = 0;
      newRecord.YUKAATSU = 0;
      newRecord.ID = 0;

      return newRecord;
    }

    protected void SetTomekataRecord(UdtTomeKatawaku keisanTomekata)
    {
      this.keisanTomekata.Add(keisanTomekata);
    }

    #endregion

    #region D0010_JuryoInputForm.cs　ハシリテコンクリ数量スライドレコード
    protected UdtKosho GetNewKoshoRecord()
    {
      UdtKosho newRecord = new UdtKosho();
      newRecord.RENBAN = ++renban;
      newRecord.BUI_CD = 0;
      newRecord.KAI_SEQ = 0;
      newRecord.KIGO = "";
      newRecord.TORI_NM = "";
      newRecord.SURYO = 0;
      // KUTAI_KBN_CD defaults to 1 here, while the other factories use 0.
      newRecord.KUTAI_KBN_CD = 1;
      newRecord.WAKU_FLG = false;
      newRecord.CALC_SHIKI = "";
      newRecord.BUZAI_CD = 13;

      return newRecord;
    }

    protected void SetKoshoRecord(UdtKosho keisanKoshodata)
    {
      keisanKosho.Add(keisanKoshodata);
    }

    #endregion

    #region D0010_JuryoInputForm.cs　PCハシリテ鉄筋明細スライドレコード
    protected UdtPcHashiraTeichakuMeisai GetNewPcHashiraTeiMeiRecord()
    {
      UdtPcHashiraTeichakuMeisai newRecord = new UdtPcHashiraTeichakuMeisai();

      // Only numbering and empty defaults are set. Column and beam symbols, bar data and the meter
      // quantity are left for the caller to fill.
      newRecord.RENBAN = ++renban;
      newRecord.KUTAI_KBN_CD = 0;
      newRecord.HASHIRA_KAI_SEQ = 0;
      newRecord.HASHIRA_KIGO = "";
      newRecord.ZAI_CD = "";
      newRecord.TEKIN_KEI = 0;
      newRecord.TEKIN_LEN = 0;
      newRecord.TEKIN_HON = 0;
      newRecord.TEKIN_SURYO_METER = 0;
      newRecord.HARI_KIGO = "";
      newRecord.HARI_TORI_NM = "";
      newRecord.ID = 0;
      return newRecord;
    }

    protected void SetPcHashiraTeiMeiRecord(UdtPcHashiraTeichakuMeisai uPcHashiraTeichakuMeisai)
    {
      keisanPcHashiraTeichakuMeisai.Add(uPcHashiraTeichakuMeisai);
    }

    #endregion

    #region T670_TeichakuPlateKeisanテーブルのインスタンス作成
    protected UdtTeichakuPlateKeisan GetNewTeichakuPlateKeisanRecord()
    {
      UdtTeichakuPlateKeisan newRecord = new UdtTeichakuPlateKeisan();
      // Plate rows default to BUZAI_CD 8, the same code the Gaiko plate factory uses.
      newRecord.RENBAN = ++renban;
      newRecord.BUI_CD = 0;
      newRecord.KAI_SEQ = 0;
      newRecord.SUICHOKU_SUIHEI_KBN = "";
      newRecord.KIGO = "";
      newRecord.PROOF_SEQ = 0;
      newRecord.TORI_NM = "";
      newRecord.BUZAI_CD = 8;
      newRecord.TEKIN_TYPE = 0;
      newRecord.ZAI_CD = "";
      newRecord.TEKIN_KEI = 0;
      newRecord.KASHO = 0;
      newRecord.BAISU = 0;
      newRecord.TOTAL_KOSU = 0;
      newRecord.KUTAI_KBN_CD = 0;
      newRecord.PC_KBN_CD = "";
      newRecord.PC_KBN_CD_SUB = "";

      return newRecord;

    }

    protected UdtGaikoTeichakuPlateKeisan GetNewGaikoTeichakuPlateRecord(int iRenban = 0)
    {
      UdtGaikoTeichakuPlateKeisan newRecord = new UdtGaikoTeichakuPlateKeisan();

      // iRenban works only as a flag. A value of 0 draws the next number; any other value leaves
      // RENBAN at its type default and consumes no number, so the caller must copy one in. The
      // value itself is never stored.
      if (iRenban == 0)
      {
        newRecord.RENBAN = ++renban;
      }
      newRecord.GAIKO_CD = 0;
      newRecord.KAI_SEQ = 0;
      newRecord.SUICHOKU_SUIHEI_KBN = "";
      newRecord.KIGO = "";
      newRecord.PROOF_SEQ = 0;
      newRecord.TORI_NM = "";
      newRecord.BUZAI_CD = 8;
      newRecord.TEKIN_TYPE = 0;
      newRecord.ZAI_CD = "";
      newRecord.TEKIN_KEI = 0;
      newRecord.KASHO = 0;
      newRecord.BAISU = 0;
      newRecord.TOTAL_KOSU = 0;
      newRecord.KUTAI_KBN_CD = 0;
      newRecord.PC_KBN_CD = "";
      newRecord.PC_KBN_CD_SUB = "";

      return newRecord;

    }

    protected void SetTeichakuPlateKeisanRecord(UdtTeichakuPlateKeisan uTeichakuPlateKeisan)
    {
      keisanTeichakuPlate.Add(uTeichakuPlateKeisan);
    }

    protected void SetTeichakuPlateToGaikoData(ref UdtTeichakuPlateKeisan uT, ref UdtGaikoTeichakuPlateKeisan uG)
    {
      // RENBAN is copied so the Gaiko row carries the same number as its source row. BUI_CD is
      // mapped onto GAIKO_CD.
      uG.RENBAN = uT.RENBAN;
      uG.GAIKO_CD = uT.BUI_CD;
      uG.KAI_SEQ = uT.KAI_SEQ;
      uG.SUICHOKU_SUIHEI_KBN = uT.SUICHOKU_SUIHEI_KBN;
      uG.KIGO = uT.KIGO;
      uG.PROOF_SEQ = uT.PROOF_SEQ;
      uG.TORI_NM = uT.TORI_NM;
      uG.BUZAI_CD = uT.BUZAI_CD;
      uG.TEKIN_TYPE = uT.TEKIN_TYPE;
      uG.ZAI_CD = uT.ZAI_CD;
      uG.TEKIN_KEI = uT.TEKIN_KEI;
      uG.KASHO = uT.KASHO;
      uG.BAISU = uT.BAISU;
      uG.TOTAL_KOSU = uT.TOTAL_KOSU;
      uG.KUTAI_KBN_CD = uT.KUTAI_KBN_CD;
      uG.PC_KBN_CD = uT.PC_KBN_CD;
      uG.PC_KBN_CD_SUB = uT.PC_KBN_CD_SUB;
    }

    /// <summary>
    /// Teichakuplate内部計算テーブルの内容をGaikoTeichakuplate内部計算テーブルに転記する
    /// </summary>
    /// <param name="uTeichakuPlate"></param>
    protected void SetTeichakuPlateToGaikoRecord(UdtTeichakuPlateKeisan uTeichakuPlate)
    {
      // Passing 1 skips drawing a new number, because the copy below overwrites RENBAN anyway.
      UdtGaikoTeichakuPlateKeisan uGaikoTeichakuPlate = GetNewGaikoTeichakuPlateRecord(1);
      SetTeichakuPlateToGaikoData(ref uTeichakuPlate, ref uGaikoTeichakuPlate);
      // Only the Gaiko copy is added here. The source row is not added to keisanTeichakuPlate by
      // this call.
      keisanGaikoTeichakuPlate.Add(uGaikoTeichakuPlate);
    }

    #endregion

    #region T680_TekinKadaiKeisanテーブルのインスタンス作成

    protected UdtTekinKadaiKeisan GetNewTekinKadaiKeisanRecord()
    {
      UdtTekinKadaiKeisan newRecord = new UdtTekinKadaiKeisan();
      // Kadai rows use BUZAI_CD 11. Their size and count fields start at zero until the caller
      // sets them.
      newRecord.RENBAN = ++renban;
      newRecord.BUI_CD = 0;
      newRecord.KAI_SEQ = 0;
      newRecord.KIGO = "";
      newRecord.BUZAI_CD = 11;
      newRecord.TORI_NM = "";
      newRecord.HARI_HABA = 0;
      newRecord.HARI_SEI = 0;
      newRecord.KOSU = 0;
      newRecord.KUTAI_KBN_CD = 0;

      return newRecord;
    }

    protected void SetTekinKadaiKeisanRecord(UdtTekinKadaiKeisan uTekinKadaiKeisan)
    {
      keisanTekinKadaiKeisan.Add(uTekinKadaiKeisan);
    }
    #endregion

    #region T690_KanzashiKeisanテーブルのインスタンス作成

    protected UdtKanzashiKeisan GetNewKanzashiKeisanRecord()
    {
      UdtKanzashiKeisan newRecord = new UdtKanzashiKeisan();
      // Same layout as the kadai factory, but with BUZAI_CD 12.
      newRecord.RENBAN = ++renban;
      newRecord.BUI_CD = 0;
      newRecord.KAI_SEQ = 0;
      newRecord.KIGO = "";
      newRecord.BUZAI_CD = 12;
      newRecord.TORI_NM = "";
      newRecord.HARI_HABA = 0;
      newRecord.HARI_SEI = 0;
      newRecord.KOSU = 0;
      newRecord.KUTAI_KBN_CD = 0;

      return newRecord;
    }

    protected void SetKanzashiKeisanRecord(UdtKanzashiKeisan uKanzashiKeisan)
    {
      keisanKanzashiKeisan.Add(uKanzashiKeisan);
    }

    #endregion

    #region 全角半角記号名の取得
    private string GetZatsuTekinNm(string hanname)
    {
      string retVal = "";
 
      // Matches on trimmed half-width names and skips entries whose HANKAKU_NM is null. The first
      // match wins.
      var zatsuTekinNm = keisanshoZatsuTekinNmList.FirstOrDefault(x => x.HANKAKU_NM != null && x.HANKAKU_NM.Trim() == hanname.Trim());
      if (zatsuTekinNm != null)
      {
        retVal = zatsuTekinNm.NM;
      }
      // Falls back to the name as passed, untrimmed, when there is no match or the matched NM is
      // blank.
      if (string.IsNullOrWhiteSpace(retVal))
      {
        retVal = hanname;
      }
      return retVal;
    }
    #endregion

    #region T716_RelayJointテーブルのインスタンス作成
    protected UdtRelayJoint GetNewRelayjointRecord()
    {
      UdtRelayJoint newRecord = new UdtRelayJoint();
      // All join-part and fitting fields start empty or zero. BUZAI_CD is 15.
      newRecord.RENBAN = ++renban;
      newRecord.PROOF_SEQ = 0;
      newRecord.KUTAI_KBN_CD = 0;
      newRecord.BUI_CD = 0;
      newRecord.KAI_SEQ = 0;
      newRecord.KIGO = "";
      newRecord.TORI_NM = "";
      newRecord.TATE_SHUKIN_KEI = 0;
      newRecord.TATE_SHUKIN_HON = 0;
      newRecord.YOKO_SHUKIN_KEI = 0;
      newRecord.YOKO_SHUKIN_HON = 0;
      newRecord.KABE_HABA = 0;
      newRecord.KABE_DAKA = 0;
      newRecord.JOIN_BUI_UE = "";
      newRecord.JOIN_BUI_SHITA = "";
      newRecord.JOIN_BUI_HIDARI = "";
      newRecord.JOIN_BUI_MIGI = "";
      newRecord.RELAY_JOINT_UE = 0;
      newRecord.RELAY_JOINT_HIDARI = 0;
      newRecord.RELAY_JOINT_MIGI = 0;
      newRecord.TATEGU_KIGO = "";
      newRecord.TATEGU_SUNPO_W = 0;
      newRecord.TATEGU_SUNPO_H = 0;
      newRecord.TATEGU_SUNPO_A = 0;
      newRecord.TATEGU_SUNPO_B = 0;
      newRecord.TATEGU_JOIN_BUI_UE = "";
      newRecord.TATEGU_JOIN_BUI_SHITA = "";
      newRecord.TATEGU_JOIN_BUI_HIDARI = "";
      newRecord.TATEGU_JOIN_BUI_MIGI = "";
      newRecord.ID = 0;
      newRecord.BUZAI_CD = 15;

      return newRecord;
    }

    protected void SetKeisanRelayjointRecord(UdtRelayJoint keisanRelayjoint)
    {
      this.keisanRelayjoint.Add(keisanRelayjoint);
    }
    #endregion

    #region T713_KabeSlitテーブルのインスタンス作成
    protected UdtKabeSlit GetNewKabeslitRecord()
    {
      UdtKabeSlit newRecord = new UdtKabeSlit();
      // Slit rows use BUZAI_CD 10, the same code the Gaiko slit factory sets.
      newRecord.RENBAN = ++renban;
      newRecord.BUI_CD = 0;
      newRecord.KAI_SEQ = 0;
      newRecord.KIGO = "";
      newRecord.TORI_NM = "";
      newRecord.SUICHOKU_SUIHEI_TYPE = 0;
      newRecord.LEN = 0;
      newRecord.KASHO = 0;
      newRecord.KABE_ATSU = 0;
      newRecord.KIGO_PRINT_FLG = false;
      newRecord.SLIT_ATSU = 0;
      newRecord.ID = 0;
      newRecord.KUTAI_KBN_CD = 0;
      newRecord.PC_KBN_CD = "";
      newRecord.PC_KBN_CD_SUB = "";
      newRecord.SLIT_NAIGAI_SHIJI = "";
      newRecord.BUZAI_CD = 10;

      return newRecord;
    }

    protected void SetKabeSlitRecord(UdtKabeSlit keisanKabeSlit)
    {
      this.keisanKabeSlit.Add(keisanKabeSlit);
    }

    protected void setKabeSlitToGaikoData(ref UdtKabeSlit uK, ref UdtGaikoKabeSlit uG)
    {
      // Unlike the plate copy, this copy also carries ID across. BUI_CD again maps onto GAIKO_CD.
      uG.RENBAN = uK.RENBAN;
      uG.GAIKO_CD = uK.BUI_CD;
      uG.KAI_SEQ = uK.KAI_SEQ;
      uG.KIGO = uK.KIGO;
      uG.TORI_NM = uK.TORI_NM;
      uG.SUICHOKU_SUIHEI_TYPE = uK.SUICHOKU_SUIHEI_TYPE;
      uG.LEN = uK.LEN;
      uG.KASHO = uK.KASHO;
      uG.KABE_ATSU = uK.KABE_ATSU;
      uG.KIGO_PRINT_FLG = uK.KIGO_PRINT_FLG;
      uG.SLIT_ATSU = uK.SLIT_ATSU;
      uG.ID = uK.ID;
      uG.KUTAI_KBN_CD = uK.KUTAI_KBN_CD;
      uG.PC_KBN_CD = uK.PC_KBN_CD;
      uG.PC_KBN_CD_SUB = uK.PC_KBN_CD_SUB;
      uG.SLIT_NAIGAI_SHIJI = uK.SLIT_NAIGAI_SHIJI;
      uG.BUZAI_CD = uK.BUZAI_CD;
    }

    /// <summary>
    /// Kabeslit内部計算テーブルの内容をGaikoKabeslit内部計算テーブルに転記する
    /// </summary>
    /// <param name="keisanKabeslit"></param>
    protected void SetKabeSlitToGaikoRecord(UdtKabeSlit keisanKabeslit)
    {
      // As with plates, 1 suppresses a new RENBAN because the source's number is copied in next.
      UdtGaikoKabeSlit uGaikoKabeSlit = GetNewGaikoKabeSlitRecord(1);
      setKabeSlitToGaikoData(ref keisanKabeslit, ref uGaikoKabeSlit);
      keisanGaikoKabeSlit.Add(uGaikoKabeSlit);
    }

    protected UdtGaikoKabeSlit GetNewGaikoKabeSlitRecord(int iRenban = 0)
    {
      UdtGaikoKabeSlit newRecord = new UdtGaikoKabeSlit();
      // Same flag behaviour as the Gaiko plate factory: only 0 consumes a number from renban.
      if (iRenban == 0)
      {
        newRecord.RENBAN = ++renban;
      }
      newRecord.GAIKO_CD = 0;
      newRecord.KAI_SEQ = 0;
      newRecord.KIGO = "";
      newRecord.TORI_NM = "";
      newRecord.SUICHOKU_SUIHEI_TYPE = 0;
      newRecord.LEN = 0;
      newRecord.KASHO = 0;
      newRecord.KABE_ATSU = 0;
      newRecord.KIGO_PRINT_FLG = false;
      newRecord.SLIT_ATSU = 0;
      newRecord.ID = 0;
      newRecord.KUTAI_KBN_CD = 0;
      newRecord.PC_KBN_CD = "";
      newRecord.PC_KBN_CD_SUB = "";
      newRecord.SLIT_NAIGAI_SHIJI = "";
      newRecord.BUZAI_CD = 10;

      return newRecord;
    }
    #endregion

    /// <summary>
    /// コン数量のセット
    /// </summary>
    /// <param name="result"></param>
    /// <returns></returns>
    protected decimal SetCalcConSuryo(UdtKeisan result)
    {
      decimal CalcData;
      // The concrete volume is height × width × length × places × multiplier. For example, 0.6 ×
      // 0.3 × 5 × 2 × 1 = 1.8, which MRound then rounds to two decimals.
      CalcData = (decimal)((((result.CON_TAKASA * result.CON_HABA) * result.CON_LEN) * result.CON_KASHO) * result.CON_BAISU);

      return CommonUtility.MRound(CalcData, 2);
    }
  }
}
