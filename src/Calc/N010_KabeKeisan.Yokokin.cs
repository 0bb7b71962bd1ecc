/*
 * Builds wall calculation records (UdtKeisan) for horizontal bars and for top/bottom edge bars,
 * plus a welding record derived from the latest horizontal-bar output. For horizontal bars, a
 * processing code iShori from 1 to 15 drives several parallel switches that choose the outer or
 * inner bar spec, pitch, name index, anchorage lengths and location count, and setKabeYokokinData
 * assembles them in a fixed order. setKabeYokokinData also leaves the diameter, count, location
 * and multiplier in class fields, which setKaikoYosetsuData, setRelayjointData and setGasatsuData
 * read afterwards. getCalKabeYokokinTgtKasho likewise writes bGasflg and dGasTgtkasho as shared
 * state on every call. The two comparison methods report whether the outer and inner specs of a
 * bar kind match.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using System.Linq.Expressions;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// [M10]側面　計算クラス
    /// 側面部の集計　主な機能は以下。
    /// 　・計算仕様を元に摘要名を取得、摘要グループ名から計算区分を返す
    ///   前提として側面の摘要を取るものと取らないものがある
    ///   こちらは、摘要を取るもの。
    /// 対象ファイル
    /// 　kabejikken.ind     室用・地上用 側面リストIndexファイル
    ///   t_kaikotuki.txt    室用・地上用用開き・通気溝 計算用ファイル
    ///   t_yosetugaku.txt   室用・地上用用開き・通気溝 集計ファイル
    ///   yosetufu.ind       室用・地上用壁割付集計ファイル
    ///   tekiyo.txt         側・床共通	最大19明細格納可能
    ///   kabetbl.txt	       側面データ格納用ファイル
    /// </summary>
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {

        // 立筋用の計算結果作成
        #region "壁内外立筋用"
        /// <summary>
        /// 壁出力　内外立筋
        /// </summary>
        /// <param name="eTyKbn"></param>
        private void setKaikoYosetsuData(TATEYOKO eTyKbn)
        { 
          // Both branches read iTekinKei, iTekinHon, iTekinKasho and iTekinBaisu, which
          // setKabeYokokinData assigns, so the output reflects the horizontal record most recently
          // written by that method; eTyKbn only picks which TK location count is used.
          switch (eTyKbn)
          {
            case TATEYOKO.T:
              // A record is added only for a positive location count; zero or a negative count
              // writes nothing.
              if (TK.YOSETSU_KASHO_TATE > 0)
              {
                UdtKeisan Ks = getKabeKeisanRrecord();
                Ks.BUZAI_CD = 5;
                Ks.YOSETSU_CD = "D";
                Ks.YOSETSU_KEI = iTekinKei;
                // The bar count is negated, so the quantity takes the opposite sign of the count:
                // count 10, TATE 2, location 2, multiplier 1 gives -10 * 2 * 2 * 1 = -40.
                Ks.YOSETSU_HON_1 = iTekinHon * -1;
                Ks.YOSETSU_HON_2 = TK.YOSETSU_KASHO_TATE;
                Ks.YOSETSU_KASHO = (int)iTekinKasho;  // 用途で項目を使用しているためキャスト不要
                Ks.YOSETSU_BAISU = iTekinBaisu;
                Ks.YOSETSU_SURYO = Ks.YOSETSU_HON_1 * Ks.YOSETSU_HON_2 * Ks.YOSETSU_KASHO * Ks.YOSETSU_BAISU;
                SetKeisanRecord(Ks);
              }
              break;

            // Same record as the T branch, differing only in taking YOSETSU_KASHO_YOKO as the
            // second factor.
            case TATEYOKO.Y:
              if (TK.YOSETSU_KASHO_YOKO > 0)
              {

                  UdtKeisan Ks = getKabeKeisanRrecord();
                  Ks.BUZAI_CD = 5;
                  Ks.YOSETSU_CD = "D";
                  Ks.YOSETSU_KEI = iTekinKei;
                  Ks.YOSETSU_HON_1 = iTekinHon * -1;
                  Ks.YOSETSU_HON_2 = TK.YOSETSU_KASHO_YOKO;
                  Ks.YOSETSU_KASHO = (int)iTekinKasho; // 用途で項目を使用しているためキャスト不要
                  Ks.YOSETSU_BAISU = iTekinBaisu;
                  Ks.YOSETSU_SURYO = Ks.YOSETSU_HON_1 * Ks.YOSETSU_HON_2 * Ks.YOSETSU_KASHO * Ks.YOSETSU_BAISU;
                  SetKeisanRecord(Ks);
              }
              break;
          }
        }

        /// <summary>
        /// 壁 横筋内外判定 
        /// </summary>
        /// <returns></returns>
        private bool chkKabeYokokinNaigaihantei()
        {
          // True when the outer and inner horizontal bars agree on both material codes, both
          // diameters and pitch, and the left and right anchorage kinds and lengths from M also
          // agree; lifted nullable equality treats two nulls as equal.
          bool bRet = false;

          if (KL.SOTO_YOKOKIN_ZAI_CD_1 == KL.UCHI_YOKOKIN_ZAI_CD_1 &&
              KL.SOTO_YOKOKIN_KEI_1 == KL.UCHI_YOKOKIN_KEI_1 &&
              KL.SOTO_YOKOKIN_ZAI_CD_2 == KL.UCHI_YOKOKIN_ZAI_CD_2 &&
              KL.SOTO_YOKOKIN_KEI_2 == KL.UCHI_YOKOKIN_KEI_2 &&
              KL.SOTO_YOKOKIN_PITCH_METER == KL.UCHI_YOKOKIN_PITCH_METER &&
              M.SHUKIN_TEI_KBN_HIDARI_SOTO == M.SHUKIN_TEI_KBN_HIDARI_UCHI &&
              M.SHUKIN_TEI_LEN_HIDARI_SOTO == M.SHUKIN_TEI_LEN_HIDARI_UCHI &&
              M.SHUKIN_TEI_KBN_MIGI_SOTO == M.SHUKIN_TEI_KBN_MIGI_UCHI &&
              M.SHUKIN_TEI_LEN_MIGI_SOTO == M.SHUKIN_TEI_LEN_MIGI_UCHI)
          {
            bRet = true;
          };

          // 判定調整
          if (!bRet)
          {
            // Second chance: the result is also true when the inner material codes come back empty
            // from IsNullSpace, the inner diameters and pitch are zero, and the anchorage settings
            // still match, that is, when no inner bar spec is filled in.
            if (CommonUtility.IsNullSpace(KL.UCHI_YOKOKIN_ZAI_CD_1) == "" &&
                KL.UCHI_YOKOKIN_KEI_1 == 0 &&
                CommonUtility.IsNullSpace(KL.UCHI_YOKOKIN_ZAI_CD_2) == "" &&
                KL.UCHI_YOKOKIN_KEI_2 == 0 &&
                KL.UCHI_YOKOKIN_PITCH_METER == 0 &&
                M.SHUKIN_TEI_KBN_HIDARI_SOTO == M.SHUKIN_TEI_KBN_HIDARI_UCHI &&
                M.SHUKIN_TEI_LEN_HIDARI_SOTO == M.SHUKIN_TEI_LEN_HIDARI_UCHI &&
                M.SHUKIN_TEI_KBN_MIGI_SOTO == M.SHUKIN_TEI_KBN_MIGI_UCHI &&
                M.SHUKIN_TEI_LEN_MIGI_SOTO == M.SHUKIN_TEI_LEN_MIGI_UCHI)
            {
              bRet = true;
            };
          }

          return bRet;
        }

        /// <summary>
        /// 壁 横筋　対象間隔を取得
        /// </summary>
        /// <returns></returns>
        private decimal getCalKabeYokokinTgtKasho(int iKei, decimal dTekinLen, decimal dTeiLen)
        {
          // With gas pressure welding on and the diameter at or above KABE_GASATSU_KEI, the joint
          // count goes into dGasTgtkasho and 0 is returned, so the normal record carries no
          // joints. Otherwise dGasTgtkasho is reset to 0 and the count is returned. For example,
          // with a threshold of 22, diameter 25 takes the gas branch and diameter 19 the normal
          // one.
          if (keisanJoken.KABE_GASATSU_FLG == true &&
              iKei >= keisanJoken.KABE_GASATSU_KEI)
          {
            // ガス圧接入力がＯＮで鉄筋径がガス圧接指定鉄筋径以上の場合は計算不要
            bGasflg = true;
            dGasTgtkasho = CalTsugiteKasho(
                 iKei, // 鉄筋径
                 dTekinLen, // 摘要長さ
                 dTeiLen); // 定着長さ
            return 0;
          }
          else
          {
            bGasflg = false;
            dGasTgtkasho = 0;
            return CalTsugiteKasho(
             iKei, // 鉄筋径
             dTekinLen, // 摘要長さ
             dTeiLen); // 定着長さ
          }
        }
        /// <summary>
        /// 壁 横筋　対象間隔を取得ラッパー
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private decimal getCalKabeYokokinTgtKashoResult(UdtKeisan result)
        {
          // Uses .Value on all three fields, which throws if any is null; setKabeYokokinData
          // assigns TEKIN_KEI, TEKIN_LEN and TEI_LEN before calling this.
          return getCalKabeYokokinTgtKasho(result.TEKIN_KEI.Value, result.TEKIN_LEN.Value, result.TEI_LEN.Value);
        }

        /// <summary>
        /// 壁 横筋　摘要本数を取得
        /// </summary>
        /// <returns></returns>
        private int getCalKabeYokokinTekinHon(int iShori, out int iErr)
        {
          int iRes = 0;
          // Codes 7 to 9 use the inner pitch and all others the outer one. Codes 2, 3, 5, 6, 8, 9,
          // 11 and 12 double the pitch, and 3, 6, 9, 12 and 15 omit yokokinHonsuKeisu. If
          // CalChkTekinHonsu returned 10 and the coefficient were 1, code 1 would give 11, code 15
          // would give 10, and code 13 would give 10 * 2 + 1 = 21.
          switch (iShori)
          {
            case 1:
              iRes = CalChkTekinHonsu(sCal.waritsukeKabedaka, KL.SOTO_YOKOKIN_PITCH_METER.Value, out iErr) + sCal.yokokinHonsuKeisu;
              break;

            case 2:
            case 5:
              iRes = CalChkTekinHonsu(sCal.waritsukeKabedaka, KL.SOTO_YOKOKIN_PITCH_METER.Value * 2, out iErr) + sCal.yokokinHonsuKeisu;
              break;

            case 3:
            case 6:
              iRes = CalChkTekinHonsu(sCal.waritsukeKabedaka, KL.SOTO_YOKOKIN_PITCH_METER.Value * 2, out iErr);
              break;

            case 4:
              iRes = CalChkTekinHonsu(sCal.waritsukeKabedaka, KL.SOTO_YOKOKIN_PITCH_METER.Value, out iErr) + sCal.yokokinHonsuKeisu;
              break;

            case 7:
              iRes = CalChkTekinHonsu(sCal.waritsukeKabedaka, KL.UCHI_YOKOKIN_PITCH_METER.Value, out iErr) + sCal.yokokinHonsuKeisu;
              break;

            case 8:
              iRes = CalChkTekinHonsu(sCal.waritsukeKabedaka, KL.UCHI_YOKOKIN_PITCH_METER.Value * 2, out iErr) + sCal.yokokinHonsuKeisu;
              break;

            case 9:
              iRes = CalChkTekinHonsu(sCal.waritsukeKabedaka, KL.UCHI_YOKOKIN_PITCH_METER.Value * 2, out iErr);
              break;

            case 10:
              iRes = CalChkTekinHonsu(sCal.waritsukeKabedaka, KL.SOTO_YOKOKIN_PITCH_METER.Value, out iErr) + sCal.yokokinHonsuKeisu;
              break;

            case 11:
              iRes = CalChkTekinHonsu(sCal.waritsukeKabedaka, KL.SOTO_YOKOKIN_PITCH_METER.Value * 2, out iErr) + sCal.yokokinHonsuKeisu;
              break;

            case 12:
              iRes = CalChkTekinHonsu(sCal.waritsukeKabedaka, KL.SOTO_YOKOKIN_PITCH_METER.Value * 2, out iErr);
              break;

            case 13:
              iRes = CalChkTekinHonsu(sCal.waritsukeKabedaka, KL.SOTO_YOKOKIN_PITCH_METER.Value, out iErr) * 2 + sCal.yokokinHonsuKeisu;
              break;

            case 14:
              iRes = CalChkTekinHonsu(sCal.waritsukeKabedaka, KL.SOTO_YOKOKIN_PITCH_METER.Value, out iErr) + sCal.yokokinHonsuKeisu;
              break;

            case 15:
              iRes = CalChkTekinHonsu(sCal.waritsukeKabedaka, KL.SOTO_YOKOKIN_PITCH_METER.Value, out iErr);
              break;

            // An unknown code sets iErr to 1 and returns 0. In every other case iErr comes from
            // CalChkTekinHonsu, so callers must check it.
            default:
              iErr = 1;
              break;
          }
          return iRes;
        }

        /// <summary>
        /// 壁 横筋　摘要名称を取得
        /// </summary>
        /// <returns></returns>
        private string getKabeYokokinTekinName(int iShori)
        {
          int iRes = 0;
          // Maps the code to name index 4, 5 or 6 under TEKIO.C; codes outside 1 to 15 leave 0 and
          // yield an empty name.
          switch (iShori)
          {
            case 1:
            case 2:
            case 3:
              iRes = 4;
              break;

            case 4:
            case 5:
            case 6:
              iRes = 5;
              break;

            case 7:
            case 8:
            case 9:
              iRes = 6;
              break;

            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
              iRes = 4;
              break;
          }
          if (iRes != 0)
          {
            return GetTekinNm((int)TEKIO.C, iRes);
          }
          else
          {
            return "";
          }
        }

        /// <summary>
        /// 壁 横筋　材料区分を取得
        /// </summary>
        /// <returns></returns>
        private string getKabeYokokinZaiCd(int iShori)
        {
          string sRes = "";
          // Outer first bar for 1, 2, 4, 5, 10, 11, 13 and 14, outer second bar for 3, 6, 12 and
          // 15, inner first bar for 7 and 8, and inner second bar for 9. Any other code returns an
          // empty string.
          switch (iShori)
          {
            case 1:
            case 2:
            case 4:
            case 5:
            case 10:
            case 11:
            case 13:
            case 14:
              sRes = KL.SOTO_YOKOKIN_ZAI_CD_1;
              break;

            case 3:
            case 6:
            case 12:
            case 15:
              sRes = KL.SOTO_YOKOKIN_ZAI_CD_2;
              break;

            case 7:
            case 8:
              sRes = KL.UCHI_YOKOKIN_ZAI_CD_1;
              break;

            case 9:
              sRes = KL.UCHI_YOKOKIN_ZAI_CD_2;
              break;
          }
          return sRes;
        }

        /// <summary>
        /// 壁 横筋　鉄筋径を取得
        /// </summary>
        /// <returns></returns>
        private int getKabeYokokinTekinKei(int iShori)
        {
          int? iRes = 0;
          // Same grouping as the material code. A null diameter or an unknown code returns 0,
          // which makes setKabeYokokinData write no record.
          switch (iShori)
          {
            case 1:
            case 2:
            case 4:
            case 5:
            case 10:
            case 11:
            case 13:
            case 14:
              iRes = KL.SOTO_YOKOKIN_KEI_1;
              break;

            case 3:
            case 6:
            case 12:
            case 15:
              iRes = KL.SOTO_YOKOKIN_KEI_2;
              break;

            case 7:
            case 8:
              iRes = KL.UCHI_YOKOKIN_KEI_1;
              break;

            case 9:
              iRes = KL.UCHI_YOKOKIN_KEI_2;
              break;
          }
          return iRes == null ? 0 : iRes.Value;
        }


        /// <summary>
        /// 壁 横筋　摘要掲載用径を取得（かっこ書き用）
        /// </summary>
        /// <returns></returns>
        private int getCalKabeYokokinTekinKasho(int iShori)
        {
          int iRes = 0;
          // Location count is 2 for codes 1 to 3, 1 for codes 4 to 15, and 0 for any other code.
          switch (iShori)
          {
            case 1:
            case 2:
            case 3:
              iRes = 2;
              break;

            case 4:
            case 5:
            case 6:
              iRes = 1;
              break;

            case 7:
            case 8:
            case 9:
              iRes = 1;
              break;

            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
              iRes = 1;
              break;
          }
          return iRes;
        }


        /// <summary>
        /// 壁 横筋　定着長さを取得（かっこ書き用）
        /// </summary>
        /// <returns></returns>
        private decimal getKabeYokokinTeiLen(int iShori, UdtKeisan result)
        {
          // Writes HIDARI_TEI_LEN and MIGI_TEI_LEN into the passed record as a side effect, using
          // the same grouping as the diameter, then returns their sum: left 0.5 and right 0.4 give
          // 0.9. If either value is null the sum is null and 0 is returned, and an unknown code
          // leaves the record's fields as they were.
          switch (iShori)
          {
            case 1:
            case 2:
            case 4:
            case 5:
            case 10:
            case 11:
            case 13:
            case 14:
              result.HIDARI_TEI_LEN = sCal.tSotoChuoYokokinTei.hidari1;
              result.MIGI_TEI_LEN = sCal.tSotoChuoYokokinTei.migi1;
              break;

            case 3:
            case 6:
            case 12:
            case 15:
              result.HIDARI_TEI_LEN = sCal.tSotoChuoYokokinTei.hidari2;
              result.MIGI_TEI_LEN = sCal.tSotoChuoYokokinTei.migi2;
              break;

            case 7:
            case 8:
              result.HIDARI_TEI_LEN = sCal.tUchiChuoYokokinTei.hidari1;
              result.MIGI_TEI_LEN = sCal.tUchiChuoYokokinTei.migi1;
              break;

            case 9:
              result.HIDARI_TEI_LEN = sCal.tUchiChuoYokokinTei.hidari2;
              result.MIGI_TEI_LEN = sCal.tUchiChuoYokokinTei.migi2;
              break;
          }
          decimal? tei_len = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
          return tei_len == null ? 0 : tei_len.Value;

        }


        /// <summary>
        /// 壁 横筋　対象長さを取得
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private decimal getCalYokokinTgtLen(UdtKeisan result)
        {
          decimal tgt_len = 0;
          // A lookup is done only when the record has joints; lookup kind 3 is used when TAIKB_KBN
          // is blank and kind 4 otherwise, and no joints gives 0.
          if (result.TGT_KASHO > 0)
          {
            if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
            {
              tgt_len = getKabeTeichakuTsugiteNagasa(3, KL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);
            }
            else
            {
              tgt_len = getKabeTeichakuTsugiteNagasa(4, KL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);
            }
          }
          return tgt_len;

        }

        /// <summary>
        /// 側面　横筋　出力　Keisan追加
        /// </summary>
        /// <param name="iShori"></param>
        private void setKabeYokokinData(int iShori)
        {
          // The diameter and count come first; a record is built only when the diameter is nonzero
          // and the count reported no error.
          int iKei = getKabeYokokinTekinKei(iShori);
          int? tekiho;
          int iErr;
          tekiho = getCalKabeYokokinTekinHon(iShori, out iErr);
          if (iKei != 0 && iErr == 0)
          {
            //摘要
            UdtKeisan Ks = getKabeKeisanRrecord();
            Ks.BUZAI_CD = (int?)TBUZAI.KABE;
            Ks.TEKIN_NM = getKabeYokokinTekinName(iShori);  // 摘要名称:鉄筋径・材料情報から取得
            Ks.TEKIN_TYPE = (int?)TEKITYPE.NORMAL;  // 摘要層
            Ks.ZAI_CD = getKabeYokokinZaiCd(iShori); // 材料区分
            Ks.TEKIN_KEI = iKei;  // 鉄筋径
            Ks.TEKIN_LEN = UCHI_SUNPO_METER_ROUND20; // 定着長計算より
            // Order matters: TEI_LEN must be set before TGT_KASHO reads TEI_LEN.Value, and
            // TGT_KASHO before TGT_LEN, which looks up a length only when TGT_KASHO is positive.
            Ks.TEI_LEN = getKabeYokokinTeiLen(iShori, Ks);
            Ks.TGT_KASHO = getCalKabeYokokinTgtKashoResult(Ks);
            Ks.TGT_LEN = getCalYokokinTgtLen(Ks);
            Ks.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(Ks);
            Ks.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(Ks.TEKIN_TOTAL_LEN);
            Ks.TEKIN_HON = tekiho; // 計算された摘要本数
            Ks.TEKIN_KASHO = getCalKabeYokokinTekinKasho(iShori);
            Ks.TEKIN_BAISU = M.KASHO;
            Ks.TEKIN_SURYO = SetCalcTekinSuryo(Ks);
            Ks.TEKIN_JURYO = 0;
            setCalTetsuPCkbnResult(Ks, PCKBNTYPE.RC);

            // Keisan追加
            // 壁 横筋
            setKabeYokokinGenzanWork(Ks, iShori);


            // 継手ガス圧接併用工法用の判定を覚える変数に、以下の値を設定
            iTekinKei = Ks.TEKIN_KEI.Value;
            iTekinHon = Ks.TEKIN_HON.Value;
            iTekinKasho = Ks.TEKIN_KASHO.Value;
            iTekinBaisu = Ks.TEKIN_BAISU.Value;


            // 継手ガス圧接併用工法用の判定をリセット
            // 摘要部If..setKabeYokokinData(iShori)のときは、Tateはなし
            iRelayjointTatekinKei = 0;
            iRelayjointTatekinHon = 0;

            // 現在出力している摘要の径、本数と倍数から部材長算出に使用する
            // 本数は摘要本数・箇所・倍数を乗算
            iRelayjointYokokinKei = Ks.TEKIN_KEI.Value;
            // The relay-joint count multiplies the count, location and multiplier: 12 bars, 2
            // locations and multiplier 3 give 72.
            iRelayjointYokokinHon = Ks.TEKIN_HON.Value * Ks.TEKIN_KASHO.Value * Ks.TEKIN_BAISU.Value;


            // The record is stored before setRelayjointData and setGasatsuData run, and those run
            // with the fields assigned just above.
            SetKeisanRecord(Ks);

            // Keisan:リレーションジョイント用の摘要を登録
            // リレーションジョイント部分の登録をここで行う
            setRelayjointData();

            // Keisan:ガス圧接用の摘要を登録
            // ガス圧接部分の登録をここで行う
            setGasatsuData();


          }
        }
        #endregion

        /// <summary>
        /// 壁 上下端筋 内外判定
        /// </summary>
        /// <returns></returns>
        private bool chkKabeJogeTanNaigaihantei()
        {
          // True only if kind, material code, diameter, pitch and length all match between outer
          // and inner top/bottom bars.
          bool bRes = false;
          if (KL.SOTO_JOGETAN_KBN == KL.UCHI_JOGETAN_KBN &&
              KL.SOTO_JOGETAN_ZAI_CD == KL.UCHI_JOGETAN_ZAI_CD &&
              KL.SOTO_JOGETAN_KEI == KL.UCHI_JOGETAN_KEI &&
              KL.SOTO_JOGETAN_PITCH_METER == KL.UCHI_JOGETAN_PITCH_METER &&
              KL.SOTO_JOGETAN_LEN_METER == KL.UCHI_JOGETAN_LEN_METER)
          {
            bRes = true;
          }

          return bRes;
        }

        /// <summary>
        /// 壁 上下端筋　対象長さを取得
        /// </summary>
        /// <returns></returns>
        private decimal getCalJogeTankinTgtLen(UdtKeisan result)
        {
          decimal tgt_len = 0;
          // Same rule as the horizontal-bar target length: lookup kind 3 or 4 depending on
          // TAIKB_KBN, and 0 when there are no joints.
          if (result.TGT_KASHO > 0)
          {
            if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
            {
              tgt_len = getKabeTeichakuTsugiteNagasa(3, KL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);
            }
            else
            {
              tgt_len = getKabeTeichakuTsugiteNagasa(4, KL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);
            }
          }
          return tgt_len;

        }

        /// <summary>
        /// 壁 上下端筋　摘要本数を取得
        /// </summary>
        /// <returns></returns>
        private int getCalKabeJogetankinTekinHon(decimal pitch)
        {
          int iRes = 0;
          // A pitch of zero or less returns 0, which keeps setKabeJogeTanbkinSb from storing the
          // record. HON_CALC_TYPE 1 uses the plain count and any other value adds one end bar, so
          // a count of 8 becomes 9.
          if (pitch > 0)
          {
            if (kabeKijun.HON_CALC_TYPE == 1)
            {
              iRes = CalTekinHonsu(sCal.waritsukeKabehaba, pitch);
            }
            else
            {
              // 端部考慮ありの場合は+1
              iRes = CalTekinHonsu(sCal.waritsukeKabehaba, pitch) + 1;
            }
          }
          return iRes;
        }

        /// <summary>
        /// 壁 上下端筋　摘要出力
        /// </summary>
        /// <param name="sTekinKbn"></param>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="dPit"></param>
        /// <param name="dTekinLen"></param>
        /// <param name="iTekinKasho"></param>
        /// <param name="iTgtType"></param>
        private void setKabeJogeTanbkinSb(
          string sTekinKbn, // 摘要区分
          string sZai,      // 材料区分
          int iKei,     // 鉄筋径
          decimal dPit,
          decimal dTekinLen,
          int iTekinKasho,
          int iTgtType = 0  // 継手区分
          )
        {
          // The whole record is computed first; whether it is stored is decided only at the end,
          // from the bar count.
          UdtKeisan Ks = getKabeKeisanRrecord();
          Ks.BUZAI_CD = (int?)TBUZAI.KABE;
          Ks.TEKIN_NM = GetTekinNm((int)TEKIO.C, 7);  // 摘要名称:鉄筋径・材料情報から取得
          Ks.TEKIN_TYPE = (int?)TEKITYPE.NORMAL;  // 摘要層
          Ks.ZAI_CD = sZai; // 材料区分
          Ks.TEKIN_KEI = iKei;  // 鉄筋径
          // If the rounded dTekinLen is not positive, the length falls back to a quarter of the
          // wall height, rounded the same way; with kabedaka 3.0, the value rounded is 0.75.
          Ks.TEKIN_LEN = CommonUtility.MRnd20(dTekinLen) > 0 ? CommonUtility.MRnd20(dTekinLen) : CommonUtility.MRnd20(sCal.kabedaka / 4); // 定着長計算より

          // Only the left anchorage is looked up (kind 1 when TAIKB_KBN is blank, 2 otherwise),
          // the right is set to 0, and TEI_LEN equals the left value.
          if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
          {
            Ks.HIDARI_TEI_LEN = getKabeTeichakuTsugiteNagasa(1, KL.CON_KYODO_CD, sZai, iKei);
          }
          else
          {
            Ks.HIDARI_TEI_LEN = getKabeTeichakuTsugiteNagasa(2, KL.CON_KYODO_CD, sZai, iKei);
          }
          Ks.MIGI_TEI_LEN = 0;

          Ks.TEI_LEN = Ks.HIDARI_TEI_LEN;
          // The joint count is forced to 1 when iTgtType is 1 or sTekinKbn is "1"; otherwise it
          // comes from CalTsugiteKasho, without the gas-welding threshold check used for
          // horizontal bars.
          if (iTgtType == 1)
          {
            Ks.TGT_KASHO = 1;
          }
          else if (sTekinKbn == "1")
          {
            Ks.TGT_KASHO = 1;
          }
          else
          {
            Ks.TGT_KASHO = CalTsugiteKasho(
                 Ks.TEKIN_KEI ?? 0, // 鉄筋径
                 Ks.TEKIN_LEN ?? 0, // 摘要長さ
                 Ks.TEI_LEN ?? 0); // 定着長さ

          }

          Ks.TGT_LEN = getCalJogeTankinTgtLen(Ks);
          Ks.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(Ks);
          Ks.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(Ks.TEKIN_TOTAL_LEN);

          Ks.TEKIN_HON = getCalKabeJogetankinTekinHon(dPit);
          Ks.TEKIN_KASHO = iTekinKasho;
          Ks.TEKIN_BAISU = M.KASHO;
          Ks.TEKIN_SURYO = SetCalcTekinSuryo(Ks);
          Ks.TEKIN_JURYO = 0;
          setCalTetsuPCkbnResult(Ks, PCKBNTYPE.RC);

          // A zero count skips both the deduction work and storage. dTgtKasho is 1 in the same
          // cases that forced TGT_KASHO to 1, and 2 otherwise, and is passed on with the pitch.
          if (Ks.TEKIN_HON != 0)
          {
            // Keisan追加
            // 壁 上下端筋
            int dTgtKasho = (iTgtType == 1 || sTekinKbn == "1") ? 1 : 2;
            setKabeJogeTankinGenzanWork(Ks, dTgtKasho, dPit);


            SetKeisanRecord(Ks);
          }
        }
    }
}
