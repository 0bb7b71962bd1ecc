/*
 * An abstract base for the building-quantity calculations. The constructor stores the input data
 * it receives and creates an empty list for every result type, and derived classes implement
 * CalMain to fill those lists. The shared helpers turn dimension strings into decimal values on a
 * result record, either by looking them up in a symbol dictionary or by parsing them as integers
 * and dividing by 1000, and then set the record's quantity. New result records come from
 * GetNewKeisanRecord, which numbers each one from the shared renban counter, so every record
 * created on one instance gets a distinct, increasing serial.
 */
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc {
    /// <summary>集計ロジックの共通部分</summary>

    public abstract partial class N000_KeisanKyotsu {

        #region 変数

        /// <summary>条件データ</summary>
        protected UdtKeisanJoken keisanJoken { get; set; }
        /// <summary>物件基本データ</summary>
        protected UdtBukenGaiyo bukenGaiyo { get; set; }
        /// <summary>摘要在株データ</summary>
        protected IEnumerable<UdtTekinZaishu> tekinZaishuList { get; set; }
        /// <summary>定着表データ</summary>
        protected IEnumerable<UdtTeiChakuHyo> teichakuHyoList { get; set; }
        /// <summary>通則データ</summary>
        protected UdtTsusoku tsusoku { get; set; }
        /// <summary>摘要名称一覧</summary>
        protected IEnumerable<UdtKeisanShoTekinNm> keisanshoTekinNmList { get; set; }
        /// <summary>雑摘要名称一覧</summary>
        protected IEnumerable<UdtKeisanShoZatsuTekinNm> keisanshoZatsuTekinNmList { get; set; }
        /// <summary>独立基礎</summary>
        protected IEnumerable<UdtDokuritsuKisoListIndex> keisanDokuritsuKiso { get; set; }
        /// <summary>連続基礎</summary>
        protected IEnumerable<UdtRenzokuKisoListIndex> keisanRenzokuKiso { get; set; }
        /// <summary>基礎</summary>
        protected IEnumerable<UdtKisoKeisanData> keisanKiso { get; set; }
        /// <summary>柱</summary>
        protected IEnumerable<UdtHashiraListIndex> keisanHashira { get; set; }
        /// <summary>梁</summary>
        protected IEnumerable<UdtHariListIndex> keisanHari { get; set; }
        /// <summary>床</summary>
        protected IEnumerable<UdtYukaListIndex> keisanYuka { get; set; }
        /// <summary>ボイド</summary>
        protected IEnumerable<UdtVoidListIndex> keisanVoid { get; set; }
        /// <summary>壁</summary>
        protected IEnumerable<UdtKabeListIndex> keisanKabe { get; set; }
        /// <summary>地下壁</summary>
        protected IEnumerable<UdtChikakabeListIndex> keisanChikakabe { get; set; }
        /// <summary>階段</summary>
        protected IEnumerable<UdtKaidanListIndex> keisanKaidan { get; set; }
        /// <summary>パラペット</summary>
        protected IEnumerable<UdtParapetListIndex> keisanParapet { get; set; }
        /// <summary>改基準</summary>
        protected IEnumerable<UdtKaiKijun> keisanKaikijun { get; set; }
	    /// <summary>部位名称結果格納用のパブリック変数</summary>
        protected IEnumerable<UdtBuiNm> buiNmList { get; set; }
        /// <summary>フックデータ</summary>
        protected IEnumerable<UdtFook> keisanFook { get; set; }
        /// <summary>摘要在株別躯体数量</summary>
        protected IEnumerable<UdtTekinKeiBetsuZaishu> keisanTekinKeiBetsuZaishu { get; set; }
        /// <summary>部位計算対象設定</summary>
        protected IEnumerable<UdtBuiKeiTgtConf> keisanBuiKeiTgtConf { get; set; }
        /// <summary>単位重量</summary>
        protected IEnumerable<UdtTaniJuryo> keisanTaniJuryo { get; set; }
        /// <summary>コン強度</summary>
        protected IEnumerable<UdtConKyodo> keisanConKyodo { get; set; }
        /// <summary>S造地盤・杭データ</summary>
        protected UdtSJidotanju tekotsuJidotanju { get; set; }
        /// <summary>S造材料データ</summary>
        protected IEnumerable<UdtSZairyo> tekotsuZairyo { get; set; }
        /// <summary>行番</summary>
        protected int renban { get; set; }
        /// <summary>集計結果格納用のパブリック変数</summary>
        protected List<UdtKeisan> keisanKeka { get; set; }
        /// <summary>S造集計結果格納用のパブリック変数</summary>
        protected List<UdtSCalc> tekotsuKeisanKeka { get; set; }
        /// <summary>外構集計結果格納用のパブリック変数</summary>
        protected List<UdtGaikoKeisan> keisanKekaGaiko { get; set; }
        /// <summary>小口型枠結果格納用のパブリック変数</summary>
        protected List<UdtKoguchiKatawaku> keisanKoguchi { get; set; }
        /// <summary>小梁結果格納用のパブリック変数</summary>
        protected List<UdtKosho> keisanKosho { get; set; }
        /// <summary>留め型結果格納用のパブリック変数</summary>
        protected List<UdtTomeKatawaku> keisanTomekata { get; set; }
        /// <summary>リレージョイント結果格納用のパブリック変数</summary>
        protected List<UdtRelayJoint> keisanRelayjoint { get; set; }
        /// <summary>壁スリット結果格納用のパブリック変数</summary>
        protected List<UdtKabeSlit> keisanKabeSlit { get; set; }
        /// <summary>外構壁スリット結果格納用のパブリック変数</summary>
        protected List<UdtGaikoKabeSlit> keisanGaikoKabeSlit { get; set; }
        /// <summary>グラウトモルタル材結果格納用のパブリック変数</summary>
        protected List<UdtGrout> keisanGrout { get; set; }
        /// <summary>PC柱定着明細結果格納用のパブリック変数</summary>
        protected List<UdtPcHashiraTeichakuMeisai> keisanPcHashiraTeichakuMeisai { get; set; }
        /// <summary>鉄骨の柱脚の定着PLのパブリック変数</summary>
        protected List<UdtTeichakuPlateKeisan> keisanTeichakuPlate { get; set; }
        /// <summary>鉄骨の外構の定着PLパブリック変数</summary>
        protected List<UdtGaikoTeichakuPlateKeisan> keisanGaikoTeichakuPlate { get; set; }
        /// <summary>摘要在株別躯体数量集計結果格納用のパブリック変数</summary>
        protected List<UdtTekinKadaiKeisan> keisanTekinKadaiKeisan { get; set; }
        /// <summary>かんざし筋集計結果格納用のパブリック変数</summary>
        protected List<UdtKanzashiKeisan> keisanKanzashiKeisan { get; set; }
        /// <summary>雑資料摘要在株別躯体数量集計結果格納用のパブリック変数</summary>
        protected List<UdtZatsuShiryoKeisan> keisanZatsuShiryoKeisan { get; set; }
        /// <summary>雑資料摘要在株別躯体数量明細結果格納用のパブリック変数</summary>
        protected List<UdtZatsuShiryoTekinMeisai> keisanZatsuShiryoTekinMeisai { get; set; }
        /// <summary>雑資料床摘要在株別躯体数量集計結果格納用のパブリック変数</summary>
        protected List<UdtYukaShiryoKeisan> keisanYukaShiryoKeisan { get; set; }
        /// <summary>雑資料床摘要在株別躯体数量明細結果格納用のパブリック変数</summary>
        protected List<UdtYukaShiryoTekinMeisai> keisanYukaShiryoTekinMeisai { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// A private parameterless constructor cannot be called by derived classes, so every
        /// subclass has to chain to the public constructor below. That is what guarantees the
        /// result lists exist and renban starts from a known value.
        /// </summary>
        private N000_KeisanKyotsu() {
        }
        /// <summary>コンストラクタ</summary>
        public N000_KeisanKyotsu(UdtKeisanJoken ikeisan, UdtBukenGaiyo ibuken, IEnumerable<UdtTekinZaishu> itekin, IEnumerable<UdtTeiChakuHyo> iteichaku, UdtTsusoku itsusoku, IEnumerable<UdtKeisanShoTekinNm> itekinnm, IEnumerable<UdtKeisanShoZatsuTekinNm> izatsutekinnm, IEnumerable<UdtBuiNm> ibuinm) {
            // The counter starts at 0 and SetInitKeisanRecord pre-increments it, so the first
            // record created gets RENBAN 1, the second gets 2, and so on.
            renban = 0;
            // Only the eight constructor arguments are stored here. The other input properties,
            // such as keisanHashira or keisanFook, are not assigned by this constructor and stay
            // null until something sets them.
            keisanJoken = ikeisan;                  //UdtKeisanJoken の値のコピー
            bukenGaiyo = ibuken;                    //UdtBukenGaiyo の値のコピー
            tekinZaishuList = itekin;               //UdtTekinZaishu の値のコピー
            teichakuHyoList = iteichaku;            //UdtTeiChakuHyo の値のコピー
            tsusoku = itsusoku;                     //UdtTsusoku の値のコピー
            keisanshoTekinNmList = itekinnm;        //UdtKeisanShoTekinNm の値のコピー
            keisanshoZatsuTekinNmList = izatsutekinnm;  //UdtKeisanShoZatsuTekinNm の値のコピー
            buiNmList = ibuinm;                     //UdtBuiNm の値のコピー
            // Every result list is created empty at this point, so derived code can call Add on
            // any of them without a null check, even before CalMain has produced anything.
            keisanKeka = new List<UdtKeisan>();
            tekotsuKeisanKeka = new List<UdtSCalc>();
            keisanKekaGaiko = new List<UdtGaikoKeisan>();
            keisanKoguchi = new List<UdtKoguchiKatawaku>();
            keisanKosho = new List<UdtKosho>();
            keisanTomekata = new List<UdtTomeKatawaku>();
            keisanRelayjoint = new List<UdtRelayJoint>();
            keisanKabeSlit = new List<UdtKabeSlit>();
            keisanGaikoKabeSlit = new List<UdtGaikoKabeSlit>();
            keisanGrout = new List<UdtGrout>();
            keisanPcHashiraTeichakuMeisai = new List<UdtPcHashiraTeichakuMeisai>();
            keisanTeichakuPlate = new List<UdtTeichakuPlateKeisan>();
            keisanGaikoTeichakuPlate = new List<UdtGaikoTeichakuPlateKeisan>();
            keisanTekinKadaiKeisan = new List<UdtTekinKadaiKeisan>();
            keisanKanzashiKeisan = new List<UdtKanzashiKeisan>();
            keisanZatsuShiryoKeisan = new List<UdtZatsuShiryoKeisan>();
            keisanZatsuShiryoTekinMeisai = new List<UdtZatsuShiryoTekinMeisai>();
            keisanYukaShiryoKeisan = new List<UdtYukaShiryoKeisan>();
            // If nothing is added during calculation, each of these lists stays empty rather than
            // null.
            keisanYukaShiryoTekinMeisai = new List<UdtYukaShiryoTekinMeisai>();

        }

        #endregion

        #region 抽象メソッド

        /// <summary>メインメソッド：集計処理</summary>
        public abstract bool CalMain();

        #endregion

        #region 共用メソッド

        /// <summary>
        /// その他コン系の計算
        /// </summary>
        protected void CalOtherCon(UdtKeisan keisan, Dictionary<string, decimal> kigoDic, string minusShiji, string takasa, string haba, string len) {

            //取得したデータを型変換してセットする。記号が入っていたら記号表を参照する
            if (takasa != null && kigoDic.ContainsKey(takasa)) {
                // The symbol lookup comes before the empty check, so a dictionary key that is an
                // empty string would be used here instead of zero. A null takasa skips the lookup
                // and reaches the null guard below.
                keisan.CON_TAKASA = kigoDic[takasa];
            } else {
                //入力間違いNULLエラー防止
                if (string.IsNullOrEmpty(takasa)) {
                    // Both null and empty input become a zero height instead of reaching
                    // int.Parse, which would throw on either.
                    keisan.CON_TAKASA = 0;
                } else {
                    // Input that is not a symbol is parsed as a whole number and divided by 1000
                    // before rounding. For example, "1500" becomes 1500 / 1000.0m = 1.5, which is
                    // then passed to MRnd20. Text that is neither a symbol nor an integer, such as
                    // "1.5" or "H1", makes int.Parse throw a FormatException.
                    keisan.CON_TAKASA = CommonUtility.MRnd20((decimal)int.Parse(takasa) / 1000.0m);
                }
            }
            // The sign is applied after the lookup or parse, so values taken from the symbol
            // dictionary are negated as well. Only height is negated: width and length keep their
            // sign.
            if (minusShiji == "-") {
                // This runs before SetCalcConSuryo at the end of the method, so the quantity is
                // computed from the already negative height.
                keisan.CON_TAKASA = keisan.CON_TAKASA * -1;
            }
            // The null test must come first, because Dictionary.ContainsKey throws
            // ArgumentNullException for a null key. kigoDic itself must not be null whenever any
            // dimension string is non-null.
            if (haba != null && kigoDic.ContainsKey(haba)) {
                // Dictionary values are stored as they are, without the division by 1000 that
                // parsed input receives.
                keisan.CON_HABA = kigoDic[haba];
            } else {
                //入力間違いNULLエラー防止
                if (string.IsNullOrEmpty(haba)) {
                    keisan.CON_HABA = 0;
                } else {
                    // Width follows the same rule as height. For example, "200" becomes 0.2 before
                    // rounding.
                    keisan.CON_HABA = CommonUtility.MRnd20((decimal)int.Parse(haba) / 1000.0m);
                }
            }
            // Length gets the same lookup, null check and parse as height and width, but the minus
            // marker never applies to it.
            if (len != null && kigoDic.ContainsKey(len)) {
                keisan.CON_LEN = kigoDic[len];
            } else {
                //入力間違いNULLエラー防止
                if (string.IsNullOrEmpty(len)) {
                    keisan.CON_LEN = 0;
                } else {
                    // For example, "3000" becomes 3.0 before rounding.
                    keisan.CON_LEN = CommonUtility.MRnd20((decimal)int.Parse(len) / 1000.0m);
                }
            }
            // The two helpers write different codes: 1 here and 2 in CalOtherKata.
            keisan.BUZAI_CD = 1;      //部材コード
            // Because this helper always writes 0, records filled by CalOtherCon are never marked
            // with the gross value 1.
            keisan.CON_SHIKIBETSU = 0;      //識別をセット。1=グロス指定
            // The quantity is calculated last, after height, width and length are all set, because
            // SetCalcConSuryo reads them back from the same record.
            keisan.CON_SURYO = SetCalcConSuryo(keisan);     //躯体数量をセットする

        }

        /// <summary>
        /// その他型枠系の計算
        /// </summary>
        protected void CalOtherKata(UdtKeisan keisan, Dictionary<string, decimal> kigoDic, string minusShiji, string haba, string len) {

            //取得したデータを型変換してセットする。記号が入っていたら記号表を参照する
            if (haba != null && kigoDic.ContainsKey(haba)) {
                // As in CalOtherCon, values from the symbol dictionary are used without dividing
                // by 1000.
                keisan.WAKU_HABA = kigoDic[haba];
            } else {
                //入力間違いNULLエラー防止
                if (string.IsNullOrEmpty(haba)) {
                    // Null or empty width becomes zero, which avoids the exception int.Parse would
                    // throw.
                    keisan.WAKU_HABA = 0;
                } else {
                    // For example, width "600" becomes 0.6 before MRnd20 is applied. Non-integer
                    // text throws a FormatException.
                    keisan.WAKU_HABA = CommonUtility.MRnd20((decimal)int.Parse(haba) / 1000.0m);
                }
            }

            // For formwork the minus marker negates the width, not a height, because this method
            // has no height input.
            if (minusShiji == "-") {
                keisan.WAKU_HABA = keisan.WAKU_HABA * -1;
            }

            // Checking for null before ContainsKey avoids an ArgumentNullException when no length
            // is given.
            if (len != null && kigoDic.ContainsKey(len)) {
                keisan.WAKU_LEN = kigoDic[len];
            } else {
                //入力間違いNULLエラー防止
                if (string.IsNullOrEmpty(len)) {
                    // An empty length gives zero, so the resulting formwork quantity depends on
                    // how SetCalcWakuSuryo treats a zero length.
                    keisan.WAKU_LEN = 0;
                } else {
                    // For example, "2500" becomes 2.5 before rounding.
                    keisan.WAKU_LEN = CommonUtility.MRnd20((decimal)int.Parse(len) / 1000.0m);
                }
            }
            // Code 2 is what separates these records from the code 1 records written by
            // CalOtherCon.
            keisan.BUZAI_CD = 2;      //部材コード
            // As in the concrete helper, the identifier is always 0 here, never the gross value 1.
            keisan.WAKU_SHIKIBETSU = 0;      //識別をセット。1=グロス指定
            // Width and length must already be on the record, because SetCalcWakuSuryo receives
            // the whole record.
            keisan.WAKU_SURYO = SetCalcWakuSuryo(keisan);     //型枠数量をセットする

        }

        /// <summary>
        /// 計算結果新規取得
        /// </summary>
        /// <returns></returns>
        protected UdtKeisan GetNewKeisanRecord() {
            // Each call builds a fresh instance, so records returned by separate calls never share
            // state.
            UdtKeisan KeisanRecord = new UdtKeisan();
            // Initialization also takes the next serial number, so each call advances renban by
            // one.
            SetInitKeisanRecord(KeisanRecord);
            return KeisanRecord;
        }
        /// <summary>
        /// 計算結果初期値をインスタンスに設定
        /// </summary>
        /// <param name="NewKeisan">初期化する計算結果</param>
        protected void SetInitKeisanRecord(UdtKeisan NewKeisan) {
            // Pre-increment means the counter is updated before it is assigned. Calling this again
            // on an existing record gives it a new serial and resets all its other fields.
            NewKeisan.RENBAN = ++renban;
            // From here on every field is given its default, so a reused record carries nothing
            // over from earlier calculations.
            NewKeisan.BUI_CD = INT_ZERO;                // 部位コード
            NewKeisan.KAI_SEQ = INT_ZERO;               // 階コード
            NewKeisan.SUICHOKU_SUIHEI_KBN = STR_EMPTY;  // 集計区分
            NewKeisan.KIGO = STR_EMPTY;                 // 記号
            NewKeisan.PROOF_SEQ = INT_ZERO;             // 章番
            NewKeisan.TORI_NM = STR_EMPTY;              // 対象名称
            NewKeisan.TORI_RENSU = INT_ZERO;            // 対象連数
            NewKeisan.TORI_BAISU = INT_ZERO;            // 対象倍数
            NewKeisan.BUZAI_CD = INT_ZERO;              // 部材コード
            NewKeisan.CON_SHIKIBETSU = INT_ZERO;        // コン識別
            NewKeisan.CON_KYODO_CD = STR_EMPTY;         // コン強度コード
            NewKeisan.CON_TAKASA = ZERO;                // コン高さ
            NewKeisan.CON_HABA = ZERO;                  // コン幅
            NewKeisan.CON_LEN = ZERO;                   // コン長さ
            NewKeisan.CON_KASHO = INT_ZERO;             // コン箇所
            NewKeisan.CON_BAISU = INT_ZERO;             // コン倍数
            NewKeisan.CON_SURYO = ZERO;                 // コン数量
            NewKeisan.WAKU_SHIKIBETSU = INT_ZERO;       // 型枠識別
            NewKeisan.KATASHU_CD = STR_EMPTY;           // 型種コード
            NewKeisan.WAKU_HABA = ZERO;                 // 型枠幅
            NewKeisan.WAKU_LEN = ZERO;                  // 型枠長さ
            NewKeisan.WAKU_KASHO = INT_ZERO;            // 型枠箇所
            NewKeisan.WAKU_BAISU = INT_ZERO;            // 型枠倍数
            NewKeisan.WAKU_SURYO = ZERO;                // 型枠数量
            NewKeisan.TEKIN_NM = STR_EMPTY;             // 摘要名称
            NewKeisan.TEKIN_TYPE = INT_ZERO;            // 摘要区分
            NewKeisan.ZAI_CD = STR_EMPTY;               // 在株コード
            NewKeisan.TEKIN_KEI = INT_ZERO;             // 摘要外径
            NewKeisan.TEKIN_LEN = ZERO;                 // 摘要長さ
            NewKeisan.TEI_LEN = ZERO;                   // 摘要定尺長さ
            NewKeisan.TGT_LEN = ZERO;                   // 摘要長さ
            NewKeisan.TGT_KASHO = ZERO;                 // 摘要箇所
            NewKeisan.TEKIN_TOTAL_LEN = ZERO;           // 摘要総長さ
            NewKeisan.TEKIN_HON = INT_ZERO;             // 摘要本数
            NewKeisan.TEKIN_KASHO = INT_ZERO;           // 摘要箇所
            NewKeisan.TEKIN_BAISU = INT_ZERO;           // 摘要倍数
            NewKeisan.TEKIN_SURYO = ZERO;               // 摘要数量
            NewKeisan.TEKIN_JURYO = ZERO;               // 摘要重量
            NewKeisan.TEIJAKU_KANSAN_LEN = ZERO;        // 定着換算長さ
            NewKeisan.GASATSU_KEI_SHO = INT_ZERO;       // ガス圧接径小
            NewKeisan.GASATSU_KEI_DAI = INT_ZERO;       // ガス圧接径大
            NewKeisan.GASATSU_HON_1 = ZERO;             // ガス圧接本数1
            NewKeisan.GASATSU_HON_2 = ZERO;             // ガス圧接本数2
            NewKeisan.GASATSU_KASHO = INT_ZERO;         // ガス圧接箇所
            NewKeisan.GASATSU_BAISU = INT_ZERO;         // ガス圧接倍数
            NewKeisan.GASATSU_SURYO = ZERO;             // ガス圧接数量（ガス圧接シートに出力する場合のみ使用可能。隅・在株一覧には使用不可）
            NewKeisan.YOSETSU_CD = STR_EMPTY;           // 溶接コード
            NewKeisan.YOSETSU_KEI = INT_ZERO;           // 溶接径
            NewKeisan.YOSETSU_HON_1 = ZERO;             // 溶接本数1
            NewKeisan.YOSETSU_HON_2 = ZERO;             // 溶接本数2
            NewKeisan.YOSETSU_KASHO = INT_ZERO;         // 溶接箇所
            NewKeisan.YOSETSU_BAISU = INT_ZERO;         // 溶接倍数
            NewKeisan.YOSETSU_SURYO = ZERO;             // 溶接数量（溶接シートに出力する場合のみ使用可能。隅・在株一覧には使用不可）
            NewKeisan.WIRE_CD = STR_EMPTY;              // ワイヤスペーサーコード
            NewKeisan.WIRE_HON_1 = ZERO;                // ワイヤスペーサー本数1
            NewKeisan.WIRE_HON_2 = ZERO;                // ワイヤスペーサー本数2
            NewKeisan.WIRE_KASHO = INT_ZERO;            // ワイヤスペーサー箇所
            NewKeisan.WIRE_BAISU = INT_ZERO;            // ワイヤスペーサー倍数
            NewKeisan.WIRE_SURYO = ZERO;                // ワイヤスペーサー数量（ワイヤスペーサーシートに出力する場合のみ使用可能。隅・在株一覧には使用不可）
            NewKeisan.MEMO = STR_EMPTY;                 // メモ
            NewKeisan.SHIRYO_HIROI = INT_ZERO;          // 資料拾い
            NewKeisan.HIROI_YOSHI_NO = INT_ZERO;        // 拾い要素番号
            NewKeisan.HIDARI_TEI_LEN = ZERO;            // 左定着長さ
            NewKeisan.MIGI_TEI_LEN = ZERO;              // 右定着長さ
            // Both flags start false, so any record that needs them on must set them explicitly.
            NewKeisan.KIGO_PRINT_FLG = false;           // 記号拾い出しフラグ
            NewKeisan.SHUKEI_MOTO_BUI_CD = INT_ZERO;    // 集計元部位コード
            NewKeisan.KIKAISHIKI_TEKIN_TYPE = INT_ZERO; //機械式継ぎ手区分
            NewKeisan.KIKAISHIKI_ZAI_CD = STR_EMPTY; //機械式在株コード
            NewKeisan.KIKAISHIKI_KEI_SHO = INT_ZERO; //機械式継ぎ手　ガス圧接径小
            NewKeisan.KIKAISHIKI_KEI_DAI = INT_ZERO; //機械式継ぎ手　ガス圧接径大
            NewKeisan.KIKAISHIKI_HON_1 = ZERO; //機械式継ぎ手　ガス圧接本数1
            NewKeisan.KIKAISHIKI_HON_2 = ZERO; //機械式継ぎ手　ガス圧接本数2
            NewKeisan.KIKAISHIKI_KASHO = INT_ZERO; //機械式継ぎ手　ガス圧接箇所
            NewKeisan.KIKAISHIKI_BAISU = INT_ZERO; //機械式継ぎ手　ガス圧接倍数
            NewKeisan.KIKAISHIKI_SURYO = ZERO; //機械式継ぎ手　数量
            NewKeisan.YOSETSU_TGT_TEKIN_TYPE = INT_ZERO;  //対象在株摘要区分
            NewKeisan.YOSETSU_TGT_ZAI_CD = STR_EMPTY;//対象在株コード
            NewKeisan.YOSETSU_TGT_KEI_SHO = INT_ZERO;//対象在株範囲下限
            NewKeisan.YOSETSU_TGT_KEI_DAI = INT_ZERO;//対象在株範囲上限
            NewKeisan.YOSETSU_TGT_HON_1 = ZERO;//対象在株１面の本数
            NewKeisan.YOSETSU_TGT_HON_2 = ZERO;//対象在株２面の本数
            NewKeisan.YOSETSU_TGT_KASHO = INT_ZERO;//対象在株箇所
            NewKeisan.YOSETSU_TGT_BAISU = INT_ZERO;//対象在株部位倍数
            NewKeisan.YOSETSU_TGT_SURYO = ZERO;//対象在株数量
            NewKeisan.ID = INT_ZERO;//要素ID
            // The PC frame fields use literal zeros and the string "0", not the shared empty or
            // zero constants used for the other fields.
            NewKeisan.KUTAI_KBN_CD = 0;//PCフレーム用躯体区分コードを0にセットする
            // This is the string "0", not an empty string, so code that compares it against "0"
            // treats a fresh record as category 0.
            NewKeisan.PC_KBN_CD = "0";//PCフレーム用躯体区分コード
            NewKeisan.PC_KBN_CD_SUB = "0";//PCフレーム用躯体区分コードサブ
            NewKeisan.KOZO_DOMA_FLG = false;//構造躯体に加算するかどうかのフラグ
            NewKeisan.KAI_SEQ_MOTO = INT_ZERO; //コピー元階
        }
        /// <summary>
        /// 外構計算結果新規取得
        /// </summary>
        /// <returns></returns>
        protected UdtGaikoKeisan GetNewGaikoKeisanRecord(int iRenban = 0) {
            // Unlike GetNewKeisanRecord, this does not touch renban itself. The serial is supplied
            // by the caller as iRenban, which defaults to 0.
            UdtGaikoKeisan KeisanRecord = new UdtGaikoKeisan();
            // The instance and the caller's serial are both handed to SetInitGaikoKeisanRecord for
            // initialization.
            SetInitGaikoKeisanRecord(KeisanRecord, iRenban);
            return KeisanRecord;
        }

        #endregion

    }
}
