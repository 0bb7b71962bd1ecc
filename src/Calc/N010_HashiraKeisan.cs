/*
 * Works out the per-pillar quantities for every take-off group: CalMain sorts the group rows by
 * INPUT_KBN then SEQ and, for each group, walks the matching pillar rows in SEQ order while
 * keeping the previous row (HD), the current row (H) and the next row (HU). For each row,
 * setCalInitData fills the sCal work area. Then one or two passes, set by the pillar kind, run the
 * concrete, grout, formwork, steel-ladder and rebar steps, and a final set of "other" steps
 * follows. Most helpers read the shared fields H, T, sCal and sCal2 instead of taking parameters,
 * so these must be set first and the call order matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
   /// <summary>
   /// 柱プラン計算クラス
   /// </summary>
   public partial class N010_HashiraKeisan : N000_KeisanKyotsu
   {

      #region 計算用作業領域

      /// <summary>
      /// Rebuilt for each group in CalMain, so values like dHariseiLow and sKataX1Low carry from
      /// one pillar row to the next only within the same group.
      /// </summary>
      private typeCal sCal;
      /// <summary>
      /// Per-group processing state, including the row counter, the PC codes written by setPCkbn
      /// and the coupler length that setCalInitData resets.
      /// </summary>
      private typeCalPrc sCal2;

      #endregion

      #region プロパティ

      /// <summary>柱プラン計算基準</summary>
      private UdtHashiraKijun uHashiraKijun { get; set; }

      /// <summary>柱配置計算登録鳥図データ</summary>
      private IEnumerable<UdtHashiraKeisanToriData> uHashiraTori { get; set; }

      /// <summary>柱配置計算登録広域柱データ</summary>
      private IEnumerable<UdtHashiraKeisanHiroiData> uHashiraHiroi { get; set; }

      /// <summary>階基準</summary>
      private IEnumerable<UdtKaiKijun> uKaikijun { get; set; }

      /// <summary>広域柱データ(現在)</summary>
      private UdtHashiraKeisanHiroiData H { get; set; }

      /// <summary>広域柱データ(上)</summary>
      private UdtHashiraKeisanHiroiData HU { get; set; }

      /// <summary>広域柱データ(下)</summary>
      private UdtHashiraKeisanHiroiData HD { get; set; }

      /// <summary>柱配置計算登録鳥図データ(現在)</summary>
      private UdtHashiraKeisanToriData T { get; set; }

      #endregion

      #region プロパティ(メソッド)

      /// <summary>
      /// 計算部位コードを取得
      /// </summary>
      /// <returns>部位コード、取得出来ない場合は0</returns>
      private int getHiroiBuiCd()
      {
         // SHUKEI_BUI_CD wins over BUI_CD. For example, SHUKEI 20 with BUI 10 gives 20, and if
         // both are null the result is 0.
         return H.SHUKEI_BUI_CD ?? H.BUI_CD ?? 0;
      }

      /// <summary>
      /// 計算階SEQを取得
      /// </summary>
      /// <returns>階SEQ、取得出来ない場合は0</returns>
      private int getHiroiKaiSeq()
      {
         // SHUKEI_KAI_SEQ is used only when it is non-zero, so null or 0 falls back to KAI_SEQ.
         // For example, SHUKEI 0 with KAI 3 gives 3, SHUKEI 5 gives 5, and both null gives 0.
         return ((H.SHUKEI_KAI_SEQ ?? 0) == 0 ? H.KAI_SEQ : H.SHUKEI_KAI_SEQ) ?? 0;
      }

      /// <summary>
      /// 計算記録共通部データの設定を行います。
      /// </summary>
      /// <param name="result"></param>
      private void setHashiraKeisanKyotu(UdtKeisan result)
      {
         //部位
         result.BUI_CD = getHiroiBuiCd();

         //階
         result.KAI_SEQ = getHiroiKaiSeq();

         //水直水平区分
         result.SUICHOKU_SUIHEI_KBN = hanteiSuichokuSuihei(result.BUI_CD);

         //記号
         result.KIGO = H.KIGO;

         //鳥ＳＥＱ
         result.PROOF_SEQ = T.SEQ;

         //取り名
         result.TORI_NM = T.TORI_NM;

         //取れ数
         result.TORI_RENSU = 1;

         //取り倍数
         result.TORI_BAISU = T.TORI_BAISU;

         //添付広域階
         result.SHIRYO_HIROI = H.KAI_SEQ == null ? null : (int?)(H.KAI_SEQ + 100);

         //配置予詞
         result.HIROI_YOSHI_NO = 2;

         //記号印刷ＦＬＧ
         result.KIGO_PRINT_FLG = H.KIGO_PRINT_FLG;

         //集計基準部位
         result.SHUKEI_MOTO_BUI_CD = H.BUI_CD;

         //ＩＤ
         result.ID = H.ID;

         //工区区分
         result.KUTAI_KBN_CD = H.KUTAI_KBN_CD;

         //詳細コーナーフラグ　[0-単独]
         result.KOZO_DOMA_FLG = false;

         //指摘事項打込IDに使用する階
         result.KAI_SEQ_MOTO = H.KAI_SEQ;

         //PC区分コード
         result.PC_KBN_CD = "0";
         // Both PC codes come out of this method as "0" whatever sCal2.sPc currently holds.
         result.PC_KBN_CD_SUB = "0";
      }


      #endregion

      #region 鉄骨計算用内部配列構造体
      //カム、塔　二次元配列  [(X,Y),(1,2)]
      private typeCalTetsuBui[,] uTCurKai = new typeCalTetsuBui[2, 4];
      /// <summary>
      /// Same 2×4 shape as uTCurKai.
      /// </summary>
      private typeCalTetsuBui[,] uTCurKaiSave = new typeCalTetsuBui[2, 4];
      /// <summary>
      /// One element per index 0 and 1; uKCUe below has the same shape.
      /// </summary>
      private typeCalTetsuBui[] uKCCur = new typeCalTetsuBui[2];
      private typeCalTetsuBui[] uKCUe = new typeCalTetsuBui[2];
      //カム、塔　二次元配列
      private typeCalTetsuBui[,] uTCurKaiShin = new typeCalTetsuBui[2, 4];
      //ｺｱｱﾚ,棟特記種別ﾁｪｯｸ用
      private typeShukinTypeCheck[,] uTChk = new typeShukinTypeCheck[8, 3];
      #endregion


      #region コンストラクタ
      /// <summary>
      /// 引数がオブジェクト変数の場合に使用します
      /// </summary>
      ///<param name="ikeisan">計算条件のレコード</param>
      ///<param name="ibuken">物件概要のレコード</param>
      ///<param name="itekin">適用材種のレコード</param>
      ///<param name="iteichaku">定着表のレコード</param>
      ///<param name="itsusoku">通則のレコード</param>
      ///<param name="itekinnm">計算書適用名のレコード</param>
      ///<param name="izatsutekinnm">計算書雑適用名のレコード</param>
      ///<param name="ibuinm">部位名のレコード</param>
      ///<param name="ihashirakijun">柱プラン計算基準のレコード</param>
      ///<param name="ihashirakeisantoridata">柱配置計算登録鳥図データのレコード</param>
      ///<param name="ihashirakeisanhiroidata">柱配置計算登録広域柱データのレコード</param>
      ///<param name="iKaikijun">階基準のレコード</param>
      ///<param name="iharilistindex">ハリListインデックスのレコード</param>
      ///<param name="iBuiKeiTgtConf">部位系詳細設定のレコード</param>
      ///<param name="iFook">フックのレコード</param>
      ///<param name="iTaniJuryo">単位重量のレコード</param>
      ///<param name="iSJidotanju">S寺社自動短柱のレコード</param>
      ///<param name="iSZairyo">S柱梁材料記憶テーブルのレコード</param>
      public N010_HashiraKeisan(UdtKeisanJoken ikeisan,
                                UdtBukenGaiyo ibuken,
                                IEnumerable<UdtTekinZaishu> itekin,
                                IEnumerable<UdtTeiChakuHyo> iteichaku,
                                UdtTsusoku itsusoku,
                                IEnumerable<UdtKeisanShoTekinNm> itekinnm,
                                IEnumerable<UdtKeisanShoZatsuTekinNm> izatsutekinnm,
                                IEnumerable<UdtBuiNm> ibuinm,
                                UdtHashiraKijun ihashirakijun,
                                IEnumerable<UdtHashiraKeisanToriData> ihashirakeisantoridata,
                                IEnumerable<UdtHashiraKeisanHiroiData> ihashirakeisanhiroidata,
                                IEnumerable<UdtKaiKijun> iKaikijun,
                                IEnumerable<UdtHariListIndex> iharilistindex,
                                IEnumerable<UdtBuiKeiTgtConf> iBuiKeiTgtConf,
                                IEnumerable<UdtFook> iFook,
                                IEnumerable<UdtTaniJuryo> iTaniJuryo,
                                UdtSJidotanju iSJidotanju,
                                IEnumerable<UdtSZairyo> iSZairyo)
                                : base(ikeisan, ibuken, itekin, iteichaku, itsusoku, itekinnm, izatsutekinnm, ibuinm)
      {
         //柱プラン計算基準
         this.uHashiraKijun = ihashirakijun;
         //柱配置計算登録鳥図データ
         this.uHashiraTori = ihashirakeisantoridata;
         //柱配置計算登録広域柱データ
         this.uHashiraHiroi = ihashirakeisanhiroidata;
         //階毎ルール情報
         this.keisanKaikijun = iKaikijun;
         //ハリListインデックス
         this.keisanHari = iharilistindex;
         //部位系詳細設定
         this.keisanBuiKeiTgtConf = iBuiKeiTgtConf;
         //単位重量
         this.keisanTaniJuryo = iTaniJuryo;
         //フック
         this.keisanFook = iFook;
         //S寺社自動短柱
         this.tekotsuJidotanju = iSJidotanju;
         //S柱梁材料記憶テーブル
         this.tekotsuZairyo = iSZairyo;
      }
      #endregion

      #region 基本構造系メソッド

      /// <summary>
      /// コーナーの合算を計算します
      /// </summary>
      /// <returns>True-成功 False-失敗</returns>
      public override bool CalMain()
      {
         //全体の取り順でソートする。
         IOrderedEnumerable<UdtHashiraKeisanToriData> shoribody = from t in uHashiraTori
                                                                  orderby t.INPUT_KBN, t.SEQ
                                                                  select t;

         //初期設定
         setCalInitShukinTypeCheckData();

         // Groups are processed in INPUT_KBN order, then SEQ order within each INPUT_KBN.
         foreach (var tori in shoribody)
         {
            // T stays fixed for the whole inner loop, and setCalInitData and setHashiraKeisanKyotu
            // read it as the current group.
            T = tori;

            //該当する広域とりを抽出しソートする。(SEQ昇順)
            var shorilist = from h in uHashiraHiroi
                            where h.INPUT_KBN == tori.INPUT_KBN && h.TORI_KEY == tori.TORI_KEY
                            orderby h.SEQ
                            select h;

            //ArrayL_h に移し替え、次の広域柱を参照できるようにする
            var ArrayL_h = shorilist.ToArray();

            // New work areas per group keep one group's previous-row values from leaking into the
            // next group.
            sCal = new typeCal();
            sCal2 = new typeCalPrc();
            // iTop is the index of the last row. For example, 3 rows give 2, and no rows give -1,
            // in which case the inner loop does not run.
            sCal.iTop = (shorilist.Count()) - 1;
            // Starts at -1 so the first increment makes it the 0-based index of the current row.
            sCal2.iHiroiCounter = -1;
            // A blank record, so that on the first row HD is empty rather than the last row of the
            // previous group.
            H = new UdtHashiraKeisanHiroiData();
            foreach (var hrCust in ArrayL_h)
            {
               sCal2.iHiroiCounter++;
               // The row handled on the previous iteration becomes HD before H moves on.
               HD = H;

               H = hrCust;

               // True for every row except the last, so HU is the following row in SEQ order.
               if (sCal2.iHiroiCounter < sCal.iTop)
               {
                  HU = ArrayL_h[sCal2.iHiroiCounter + 1];
                  // The next row's section sizes, with null read as 0. On the last row these are
                  // not reset and keep the values set on the previous iteration.
                  sCal.dXNext = HU.X_DANMEN_SUNPO_METER ?? new decimal(0);
                  sCal.dYNext = HU.Y_DANMEN_SUNPO_METER ?? new decimal(0);
               }
               else
               {
                  // On the last row HU is a blank record, so no next-row data is available.
                  HU = new UdtHashiraKeisanHiroiData();
               }


               // Must run after H, HD and HU are set, because it trims H and derives every sCal
               // value from the current row.
               setCalInitData();

               int k;
               // Kind "3" gives 2 passes, kinds "1", "2", "4" and "5" give 1, and any other value
               // gives 0. With 0 passes the loop is skipped, but the "other" steps below still
               // run.
               int ShoriCount = getShoriCount(H.HASHIRA_SHUBETSU_KBN);

               for (k = 1; k <= ShoriCount; k++)
               {
                  // Besides returning iPcKbn, setPCkbn writes sCal2.sPc and sCal2.sPcsb for this
                  // pass, which the next four lines copy.
                  sCal2.iPcKbn = setPCkbn(H.HASHIRA_SHUBETSU_KBN, k);

                  // The SF and KZ code pairs both start each pass equal to this pass's PC codes.
                  sCal2.sSfPc = sCal2.sPc;
                  sCal2.sSfPcsb = sCal2.sPcsb;
                  sCal2.sKzPc = sCal2.sPc;
                  sCal2.sKzPcsb = sCal2.sPcsb;

                  //適用名称等の設定
                  calConMain(k);

                  //部位指定が従属の場合は以降の処理を行わない。
                  if (CommonUtility.IsNullSpace(H.HASHIRA_SHUBETSU_KBN) == "5")
                  {
                     // A kind "5" row stops right after calConMain, so grout, formwork, the steel
                     // ladder and rebar are skipped for it.
                     break;
                  }

                  //グラウトの計算
                  setGroutData(k);

                  //型枠計算
                  bool? bHan = bukenGaiyo.WAKU_KEISOKU_FLG;
                  // Formwork runs only when WAKU_KEISOKU_FLG is true; null counts as false.
                  if (bHan.GetValueOrDefault() && bHan.HasValue)
                  {
                     calKataMain(k);
                  }

                  //鋼柱逆ハシゴ計算
                  if (k == ShoriCount)
                  {
                     // The check sits inside k == ShoriCount so a two-pass mix row gets the steel
                     // ladder only once, on its last pass.
                     decimal? dKosyouTakasa = H.KOSHO_BUN_TAKASA_METER;
                     // Requires a height greater than 0, and a kind "5" row never reaches this
                     // point.
                     if (dKosyouTakasa > new decimal(0) && dKosyouTakasa != null && CommonUtility.IsNullSpace(H.HASHIRA_SHUBETSU_KBN) != "5")
                     {
                        // Runs only when the height is positive and the row is not kind "5".
                        setKoshoMain();
                     }
                  }

                  //鉄筋の計算
                  bool? bNen = bukenGaiyo.TEKIN_KEISOKU_FLG;
                  // Rebar runs only when TEKIN_KEISOKU_FLG is true.
                  if (bNen.GetValueOrDefault() && bNen.HasValue)
                  {
                     // 数量計算対象
                     calTetsuMain(k);
                  }

               }
               // Resets the PC state to pass 1 so the "other" steps use it. For a mix row this is
               // sPc "1", sPcsb "3" and iPcKbn 2.
               sCal2.iPcKbn = setPCkbn(H.HASHIRA_SHUBETSU_KBN, 1);

               //その他の計算
               bool? tct1 = bukenGaiyo.CON_KEISOKU_FLG;
               // Each of the three "other" steps is gated by its own flag, independently of the
               // others.
               if (tct1.GetValueOrDefault() && tct1.HasValue)
               {
                  // RC数量計算対象
                  calConOther();
               }

               //その他の計算
               bool? kata1 = bukenGaiyo.WAKU_KEISOKU_FLG;
               if (kata1.GetValueOrDefault() && kata1.HasValue)
               {
                  calKataOther();
               }
               //その他の計算
               bool? tet1 = bukenGaiyo.TEKIN_KEISOKU_FLG;
               if (tet1.GetValueOrDefault() && tet1.HasValue)
               {
                  // 鉄筋数量計算対象
                  calTetsuOther();
               }
            }
         }
         // Returns true whenever the loops finish.
         return true;
      }

      #endregion


      #region 計算メソッド

      /// <summary>
      /// 計算記録レコードを取得する。
      /// </summary>
      private UdtKeisan getHashiraKeisanRrecord()
      {
         // Starts from the shared empty record and then fills in the pillar-specific common
         // fields.
         UdtKeisan rec = GetNewKeisanRecord();
         // Reads the current H and T, so both must already point at the row being recorded. For
         // example, the attached level SHIRYO_HIROI is KAI_SEQ + 100, so 3 becomes 103, while a
         // null KAI_SEQ stays null.
         setHashiraKeisanKyotu(rec);

         return rec;
      }

      /// <summary>
      /// 広域柱データのトリム処理
      /// </summary>
      private void setHiroiDataTrim()
      {
         // Writes the IsNullSpace form back into H, so later comparisons such as == "" or == "5"
         // work on the stored values directly.
         H.INPUT_KBN = CommonUtility.IsNullSpace(H.INPUT_KBN);
         H.KIGO = CommonUtility.IsNullSpace(H.KIGO);
         H.HARI_BUI_MOJI = CommonUtility.IsNullSpace(H.HARI_BUI_MOJI);
         H.HARI_KIGO = CommonUtility.IsNullSpace(H.HARI_KIGO);
         H.HASHIRA_SHUBETSU_KBN = CommonUtility.IsNullSpace(H.HASHIRA_SHUBETSU_KBN);
         H.HASHIRA_KEIJO_KBN = CommonUtility.IsNullSpace(H.HASHIRA_KEIJO_KBN);
      }

      /// <summary>
      /// 地下計算に必要情報 B1Fの有無 A,B,C,D 取得
      /// </summary>
      private bool getCalChikakaiInfo()
      {
         //*************************
         //地下情報チェック・設定
         bool bChikakaiInfo = false;

         // Any level with SUICHOKU_KAI_CD "B1" marks a first basement as present.
         UdtKaiKijun rddd = (from x in keisanKaikijun where x.SUICHOKU_KAI_CD == "B1" select x).FirstOrDefault();
         if (rddd != null)
         {
            bChikakaiInfo = true;
         }

         // Stores the largest level SEQ. This needs at least one 階基準 row with a non-null SEQ,
         // because otherwise Max yields null and .Value throws.
         sCal.iMaxKai = (from x in keisanKaikijun orderby x.SEQ descending select x.SEQ).Max().Value;

         return bChikakaiInfo;
      }

      /// <summary>
      /// 計算用の値の初期化を行います。
      /// </summary>
      private void setCalInitData()
      {
         //広域柱データのトリム処理
         setHiroiDataTrim();

         //今の張り低い方を保存しておく。
         sCal.dHariseiLow = sCal.dHarisei;
         // The preceding line must run first, so that dHariseiLow keeps the previous row's beam
         // depth before this line overwrites it.
         sCal.dHarisei = getCalHarisei(H.HARI_BUI_MOJI, H.HARI_SEI_SUNPO_METER, H.KAI_SEQ);
         sCal.dKisodaka = H.KISO_DAKA_METER ?? new decimal(0);
         sCal.dKaidaka = H.KAIDAKA_METER ?? new decimal(0);
         // A null or 0 multiplier gives 0, and for example 4 gives 4.
         sCal.iDaisu = (T.TORI_BAISU != null && T.TORI_BAISU != 0) ? (int)T.TORI_BAISU : 0;
         sCal.sKataShu = CommonUtility.IsNullSpace(H.KATASHU_CD);
         // An empty formwork kind defaults to "1".
         if (sCal.sKataShu == "")
            sCal.sKataShu = "1";
         // Joins the mark and group name, for example "C1" and "A" give "C1A".
         sCal.sKigoTMei = CommonUtility.IsNullSpace(H.KIGO) + CommonUtility.IsNullSpace(T.TORI_NM);
         // Saves the previous row's four formwork codes before they are replaced by the current
         // row's codes.
         sCal.sKataX1Low = sCal.sKataX1;
         sCal.sKataX2Low = sCal.sKataX2;
         sCal.sKataY1Low = sCal.sKataY1;
         sCal.sKataY2Low = sCal.sKataY2;
         sCal.sKataX1 = getKatawakuShu(H.KATASHU_CD_X_1);
         sCal.sKataX2 = getKatawakuShu(H.KATASHU_CD_X_2);
         sCal.sKataY1 = getKatawakuShu(H.KATASHU_CD_Y_1);
         sCal.sKataY2 = getKatawakuShu(H.KATASHU_CD_Y_2);
         sCal.dXm = H.X_DANMEN_SUNPO_METER ?? new decimal(0);
         sCal.dYm = H.Y_DANMEN_SUNPO_METER ?? new decimal(0);
         // dLH takes the larger of foundation height and beam depth. For example, 0.5 and 0.8 give
         // 0.8, and equal values take the foundation height.
         if (sCal.dKisodaka >= sCal.dHarisei)
         {
            sCal.dLH = sCal.dKisodaka;
         }
         else
         {
            sCal.dLH = sCal.dHarisei;
         }

         // For example, a storey height of 3.5 minus a beam depth of 0.8 gives 2.7.
         sCal.dHO = sCal.dKaidaka - sCal.dHarisei; //コンクリートの高さ	 -- 床下高さの基礎高からの高さ
         // Non-zero only for kind "3" rows that have a panel-zone height.
         sCal.dPanelZoneHM = getPanelZoneHm();              //高さ取得

         sCal.dJnA = uHashiraKijun.TGT_KEISU_1 ?? new decimal(0);
         sCal.dJnB = uHashiraKijun.TGT_KEISU_2 ?? new decimal(0);
         sCal.dJnC = uHashiraKijun.TGT_KEISU_3 ?? new decimal(0);
         // The coefficient is converted to decimal, with null treated as 0.
         sCal.dJnD = (decimal)(tsusoku.TEKIN_TGT_CONF_KEISU_1 ?? 0);
         sCal.dJnE = tsusoku.TEKIN_TGT_CONF_KEISU_2 ?? new decimal(0);
         sCal.dJnF = tsusoku.TEKIN_TGT_CONF_KEISU_4 ?? new decimal(0);  //鉄筋外周付着強度で計算する際の 付着比(α0)
         sCal.dJnG = uHashiraKijun.TGT_KEISU_4 ?? new decimal(0);
         //***************************
         //計算に必要情報 B1Fの有無 A,B,C,D 取得
         sCal.bB1fg = getCalChikakaiInfo();
         //***********************************************
         //柱主筋　上・下出寸法優先設定
         if (CommonUtility.IsNullSpace(H.PLATE_CHUTO_SHIJI) == "")
         {
            // The row's own value has priority, and the group's value is copied into H only when
            // the row's value is blank.
            H.PLATE_CHUTO_SHIJI = T.PLATE_CHUTO_SHIJI;
         }
         sCal.iPlateTS = CommonUtility.ConvStrToInt(H.PLATE_CHUTO_SHIJI, 0);
         //***********************************************
         //柱わく筋　上・下出寸法優先設定
         if (CommonUtility.IsNullSpace(H.PLATE_CHUKYAKU_SHIJI) == "")
         {
            // Same priority rule as the row above, applied to the other plate setting.
            H.PLATE_CHUKYAKU_SHIJI = T.PLATE_CHUKYAKU_SHIJI;
         }
         sCal.iPlateKS = CommonUtility.ConvStrToInt(H.PLATE_CHUKYAKU_SHIJI, 0);
         //***********************************************
         sCal2.dCouplerLen = new decimal(0);

      }

      /// <summary>
      ///  鉄骨の計算用の値の初期化を行います。
      /// </summary>
      private void setCalInitTetsuData(string sZai, int? iKei)
      {
         //定着長さの取得
         sCal2.dL1 = getCalTei_L1(sZai, iKei);
         // The anchorage lengths depend on material and diameter. The lookups just below use
         // sCal.dHO, so setCalInitData must already have run for the current row.
         sCal2.dL2 = getCalTei_L2(sZai, iKei);
         sCal2.dL3 = getCalTei_L3(sZai, iKei);

         //鉄骨用デバイド時計算前処理
         sCal.dAAA = getSaikakaiTomekinLen(sZai, iKei, sCal.dHO);
         // The lower-floor anchorage and the general anchorage are fetched separately for the
         // steel divide pre-processing.
         sCal.dSaikaTei = getSaikakaiTeiLen(sZai, iKei);
         sCal.dIppanTei = getHashiraTeichakuTsugiteNagasa(eTEI_TGT.SAIKA_TEI_IPAN, sZai, iKei);

         //フックの長さ取得
         sCal2.dHookL = getFookLen(sZai, iKei);
      }

      /// <summary>
      /// パネルゾーン高取得
      /// </summary>
      /// <returns>絶対値に変換した高さ　0-なし</returns>
      private decimal getPanelZoneHm()
      {

         decimal dRet = (decimal)0;
         // Only kind "3" rows can have a panel zone.
         if (CommonUtility.IsNullSpace(H.HASHIRA_SHUBETSU_KBN) == "3")
         {
            // A null or 0 height leaves the result at 0.
            if (H.PANEL_ZONE_TAKASA_METER != null && H.PANEL_ZONE_TAKASA_METER != (decimal)0)
            {
               // The stored height is returned as is.
               dRet = (decimal)H.PANEL_ZONE_TAKASA_METER;
            }
         }
         return dRet;
      }

      /// <summary>
      /// 階のG高さを取得する
      /// </summary>
      /// <param name="intKai">階</param>
      /// <returns>計算用高さの値 相対値(1.00 1.30 その他(開始レベル指定)) 見つからなかった時は 0.00</returns>
      private decimal getKaikijunGSunpoM(int intKai)
      {
         // Looks up the 階基準 row for the given level. If none is found, the method returns 0.
         UdtKaiKijun kijun = GetKaikijyun(intKai);
         if (kijun != null)
         {
            // Divides G_SUNPO by 1000 (the decimal built here is 1000.0). For example, 1300 gives
            // 1.3, and a null G_SUNPO gives 0.
            return Convert.ToDecimal(kijun.G_SUNPO ?? 0) / new decimal(10000, 0, 0, false, 1);
         }
         return new decimal(0);
      }

      /// <summary>
      /// 棟、コア、アレ幅の為の根伏データの初期化を行う
      /// </summary>
      private void setCalInitShukinTypeCheckData()
      {
         // Replaces the whole 8×3 table, so no earlier values remain.
         uTChk = new typeShukinTypeCheck[8, 3];

         //棟アレフラグのテーブル
         int[,] iFlgTbl ={
				 { 0 , 0 }   , // 0
				 { 0 , 0 }   , // 1
				 { 0 , 0 }   , // 2
				 { 0 , 0 }   , // 3
				 { 1 , 0 }   , // 4
				 { 1 , 0 }   , // 5
				 { 1 , 0 }   , // 6
				 { 1 , 0 }     // 7
		 };
         //コアフラグのテーブル(棟アレフラグ+コアフラグ)
         int[,] iFlgTbl_core ={
				 { 0 , 1 }   , // 0			0
				 { 0 , 1 }   , // 1			1
				 { 1 , 1 }   , // 2			3
				 { 1 , 1 }   , // 3			4
				 { 0 , 1 }   , // 4			4
				 { 0 , 1 }   , // 5			5
				 { 1 , 1 }   , // 6			7
				 { 1 , 1 }     // 7			8
		};
         //ABCDフラグのテーブル
         int[,] iFlgTbl_Other ={
				 { 0 , 2 }   , // 0
				 { 1 , 2 }   , // 1
				 { 0 , 2 }   , // 2
				 { 1 , 2 }   , // 3
				 { 0 , 2 }   , // 4
				 { 1 , 2 }   , // 5
				 { 0 , 2 }   , // 6
				 { 1 , 2 }     // 7
		};

         // For each row index 0 to 7, columns 0, 1 and 2 take their iK/iABC pairs from the three
         // tables in order. For example, index 2 gives (0,0), (1,1) and (0,2).
         for (int i = 0; i <= 7; i++)
         {
            uTChk[i, 0].iK = iFlgTbl[i, 0];
            uTChk[i, 0].iABC = iFlgTbl[i, 1];
            uTChk[i, 1].iK = iFlgTbl_core[i, 0];
            uTChk[i, 1].iABC = iFlgTbl_core[i, 1];
            uTChk[i, 2].iK = iFlgTbl_Other[i, 0];
            uTChk[i, 2].iABC = iFlgTbl_Other[i, 1];
         }

      }

      /// <summary>
      /// 行われる計算部位のカウントを行う。
      /// </summary>
      /// <param name="sHashiraShu">計算対象の柱種別</param>
      /// <returns>ミックスの場合2</returns>
      private int getShoriCount(string sHashiraShu)
      {
         // The result is the number of passes CalMain's inner loop makes for this pillar kind.
         int iCount;
         switch (CommonUtility.IsNullSpace(sHashiraShu))
         {
            case "3":
               iCount = 2;
               break;
            case "1":
            case "2":
            case "4":
               iCount = 1;
               break;
            case "5":
               iCount = 1;
               break;
            default:
               iCount = 0;
               break;
         }
         return iCount;
      }

      /// <summary>
      /// 行う計算の柱種によるPC区分を設定する
      /// </summary>
      /// <param name="sHashiraShu">計算対象の柱種別</param>
      /// <param name="iShori">処理対象 1-大きい方 2-小さい方</param>
      /// <returns>ミックスの処理対象2の場合1、それ以外は2を戻します。</returns>
      private int setPCkbn(string sHashiraShu, int iShori)
      {
         // Only pass 2 of a mix row returns 1, and every other case returns 2.
         int ret = 2;
         switch (CommonUtility.IsNullSpace(sHashiraShu))
         {
            // Pass 1 of a mix row gets codes "1"/"3" and pass 2 gets "0"/"1". Any other pass
            // number leaves sPc and sPcsb unchanged.
            case "3": //ミックスの場合上の長さが大きければPC
               switch (iShori)
               {
                  case 1:
                     sCal2.sPc = "1";
                     sCal2.sPcsb = "3";
                     break;
                  case 2:
                     sCal2.sPc = "0";
                     sCal2.sPcsb = "1";
                     ret = 1;
                     break;
               }
               break;
            // Kind "2" always gets "1"/"2".
            case "2":
               sCal2.sPc = "1";
               sCal2.sPcsb = "2";
               break;
            default:
               // Every other kind, including blank, gets "0"/"0".
               sCal2.sPc = "0";
               sCal2.sPcsb = "0";
               break;
         }
         return ret;
      }


      /// <summary>
      /// PC区分に対応するPC区分コードを設定する
      /// </summary>
      /// <param name="ePC">PC区分</param>
      /// <param name="sPC">PC区分コード</param>
      /// <param name="sPCsb">PC区分サブコード</param>
      private void setHalfPckbnCode(ePCKBN ePC, ref string sPC, ref string sPCsb)
      {
         // PC and RC give the same code pairs as passes 1 and 2 of a mix row. Any other value
         // leaves both ref arguments unchanged.
         switch (ePC)
         {
            case ePCKBN.PC:
               sPC = "1";
               sPCsb = "3";
               break;
            case ePCKBN.RC:
               sPC = "0";
               sPCsb = "1";
               break;
            default:
               break;
         }
      }


      /// <summary>
      /// 柱のハリ成を求める
      /// </summary>
      /// <param name="sHariBuiMoji">配置予定_部位略号</param>
      /// <param name="dHariseiSunpoM">張芯寸法</param>
      /// <param name="kaiSeq">階SEQ</param>
      /// <returns>Decimal ハリ芯高さ</returns>
      private decimal getCalHarisei(string sHariBuiMoji, decimal? dHariseiSunpoM, int? kaiSeq)
      {
         decimal harisei = new decimal(0);
         decimal kaikijun_sunpo;
         UdtHariListIndex hari;
         // For example, level 3 becomes 4 after the next line, while level 1 stays 1 and a null or
         // 0 level also becomes 1.
         int kaicurrent = kaiSeq ?? 0;

         if (kaicurrent != 1)
            kaicurrent++;

         //部位略号が未設定の場合概要 物件概要の寸法攻めを使用
         if (CommonUtility.IsNullSpace(sHariBuiMoji) == "")
         {
            // Without a part code, an explicit depth comes first. Otherwise the G height of the
            // unadjusted level is used, and a result of 0 keeps the depth at 0.
            if (dHariseiSunpoM != null)
            {
               harisei = (decimal)dHariseiSunpoM;
            }
            else
            {
               kaikijun_sunpo = getKaikijunGSunpoM(kaiSeq ?? 0);
               if (kaikijun_sunpo != (decimal)0)
               {
                  harisei = kaikijun_sunpo;
               }
            }
         }
         else
         {
            // Looks up with the adjusted level and H.HARI_KIGO, so H must be the current row. If
            // nothing is found, the depth stays 0.
            hari = GetHariListidx(sHariBuiMoji, H.HARI_KIGO, kaicurrent, 0);
            if (hari != null)
            {
               harisei = hari.HARI_SEI_METER ?? new decimal(0);
            }
         }
         return harisei;
      }


      #endregion
   }
}
