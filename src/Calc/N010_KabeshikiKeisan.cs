/*
 * Computes wall-type (壁式) quantities for each tori record and its ordered hiroi rows. CalMain
 * stores the record in T, finds its wall entry KL by symbol and floor, and fills the shared state
 * sCal and sCal2 from T, KL and the floor standard. It then runs calKabekigoMain once and
 * calSubMain once for each hiroi row, after reloading the per-row state. Concrete, formwork and
 * rebar extras follow for the record, each only when its measurement flag is set. The init helpers
 * must run in the order CalMain uses, because later steps read fields that earlier steps write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
	/// <summary>
	/// 壁式計算クラス
	/// </summary>
    public partial class N010_KabeshikiKeisan :N000_KeisanKyotsu 
    {
        #region Private Property

        /// <summary>壁式計算用取りデータ</summary>
        private IEnumerable<UdtKbshikiKeisanToriData> ieKbshikiTori { get; set; }

        /// <summary>壁式計算用拾いデータ</summary>
        private IEnumerable<UdtKbshikiKeisanHiroiData> ieKbshikihiroi { get; set; }

        #endregion
        #region Private Parameter

        /// <summary>計算用変数</summary>
        private typeCal sCal;

        /// <summary>壁式計算用変数</summary>
        private typeKabeshiki sCal2;

        /// <summary>対象取りデータ</summary>
        private UdtKbshikiKeisanToriData T { get; set; }

        /// <summary>対象拾いデータ</summary>
        private UdtKbshikiKeisanHiroiData H { get; set; }

        /// <summary>対象壁情報</summary>
        private UdtKabeListIndex KL { get; set; }

        /// <summary>壁基準情報</summary>
        private UdtKabeKijun uKabekijun { get; set; }

        /// <summary>建具リスト</summary>
        private IEnumerable<UdtTateguList> ieTategulist { get; set; }

        /// <summary>階基準情報</summary>
        private UdtKaiKijun uKaikijun { get; set; }

        #endregion

        #region Const
        /// <summary>上下区分</summary>
        public enum eUD
        {
            /// <summary>
            /// 上 picks the upper adjacent slab (JOIN_KIGO_UE, next floor) and 下 the lower one
            /// (JOIN_KIGO_SHITA, previous floor) in getCalJoinBuiData.
            /// </summary>
            上=0,
            下=1
        }
        #endregion

        #region Public Method

        /// <summary>
        /// Only stores references; no calculation happens here. The wall, floor, void, foundation,
        /// beam and floor-standard lists go into the keisan* fields, which CalMain and the lookup
        /// helpers read later.
        /// </summary>
        public N010_KabeshikiKeisan(UdtKeisanJoken ikeisan, UdtBukenGaiyo ibuken, IEnumerable<UdtTekinZaishu> itekin, IEnumerable<UdtTeiChakuHyo> iteichaku, UdtTsusoku itsusoku
            , IEnumerable<UdtKeisanShoTekinNm> itekinnm, IEnumerable<UdtKeisanShoZatsuTekinNm> izatsutekinnm, IEnumerable<UdtBuiNm> ibuinm, UdtKabeKijun ikabekijun, IEnumerable<UdtKbshikiKeisanToriData> ikbshikitoridata
            , IEnumerable<UdtKbshikiKeisanHiroiData> ikbshikihiroidata, IEnumerable<UdtKabeListIndex> ikabelistindex, IEnumerable<UdtTateguList> itategulist, IEnumerable<UdtYukaListIndex> iyukalistindex
            , IEnumerable<UdtVoidListIndex> ivoidlistindex, IEnumerable<UdtDokuritsuKisoListIndex> iDokuritsuKisoListIndex
            , IEnumerable<UdtRenzokuKisoListIndex> iRenzokuKisoListIndex, IEnumerable<UdtHariListIndex> iHariListIndex
            , IEnumerable<UdtTekinKeiBetsuZaishu> iTekinKeiBetsuZaishu, IEnumerable<UdtKaiKijun> ikaikijun)
        :base(ikeisan,ibuken,itekin,iteichaku,itsusoku,itekinnm,izatsutekinnm,ibuinm )
        {
            // Both sets are kept as enumerables: CalMain enumerates the tori set once and builds a
            // new filtered hiroi query for every tori record.
            this.ieKbshikiTori = ikbshikitoridata;
            this.ieKbshikihiroi = ikbshikihiroidata;
            this.keisanKabe = ikabelistindex;
            this.uKabekijun = ikabekijun;
            this.ieTategulist = itategulist;
            this.keisanYuka = iyukalistindex;
            this.keisanVoid = ivoidlistindex;
            this.keisanKaikijun = ikaikijun;
            keisanDokuritsuKiso = iDokuritsuKisoListIndex;
            keisanRenzokuKiso = iRenzokuKisoListIndex;
            keisanHari = iHariListIndex;
            keisanTekinKeiBetsuZaishu = iTekinKeiBetsuZaishu;
        }

  


		/// <summary>
		/// 壁量計算を行います。
		/// </summary>
        public override bool CalMain()
        {
            // Holds the hiroi rows of the current tori record, fixed as an array before the inner
            // loop.
            IEnumerable<UdtKbshikiKeisanHiroiData> drHiroi;
            // 壁計算のメインループ
            // 壁
            foreach (UdtKbshikiKeisanToriData qrtori in this.ieKbshikiTori)
            {
                // T must be set before the wall lookup and setCalInitToriData, since both read the
                // current tori record through this field.
                this.T = qrtori;
                // The wall entry must match both symbol and floor; KL is read without a null check
                // later (for example KL.ATSU_METER), so a matching entry is expected.
                this.KL = this.keisanKabe.FirstOrDefault(x => x.KIGO == qrtori.KIGO && x.KAI_SEQ == qrtori.KAI_SEQ);
                // Loads the floor standard, end offsets, floor height, span, structure codes and
                // multiplier, then runs setCalInitCALData and setCalInitHoseiData.
                this.setCalInitToriData();
                // Picks the rows with the same input kind and tori key, in SEQ order; filtering
                // after sorting gives the same sequence as filtering first.
                var qr = this.ieKbshikihiroi
                     .OrderBy(h => h.SEQ)
                     .Where(h => h.INPUT_KBN == qrtori.INPUT_KBN && h.TORI_KEY == qrtori.TORI_KEY);
                // Fixes the rows once so the loop below runs over a snapshot and does not query
                // the set again.
                drHiroi = qr.ToArray();
                // iHRcnt starts at -1 so the first row's increment makes it a zero-based index;
                // iDataType 2 marks the wall-symbol stage, and setCalInitTypeData later replaces
                // it with a value from 3 to 8 for each row.
                this.sCal.iHRcnt = -1;
                this.sCal.iDataType = 2;
                // Runs once per tori record, before any hiroi row, with the state set up above.
                this.calKabekigoMain();
                foreach (UdtKbshikiKeisanHiroiData qrhiroi in drHiroi)
                {
                    // With three hiroi rows the counter takes the values 0, 1 and 2.
                    this.sCal.iHRcnt += 1;
                    this.H = qrhiroi;

                    // Per-row data comes first: it sets the pitches, the data type and the opening
                    // sizes, and it overwrites sCal2.dTSpanM and dTKaidakaM with the opening width
                    // and height.
                    this.setCalInitHiroiData();
                    // Recomputes wall width, height and length from T itself, not from
                    // sCal2.dTSpanM, so the opening sizes written just before do not change
                    // dKabehaba or dKabecho.
                    this.setCalInitCALData();
                    //壁共通ロジック
                    this.calSubMain();
                }
                //コンクリートを計測する場合
                if (this.bukenGaiyo.CON_KEISOKU_FLG ?? false)
                {
                    //その他コンクリート計算
                    this.calConOther();
                }
                //型枠を計測する場合
                if (this.bukenGaiyo.WAKU_KEISOKU_FLG ?? false)
                {
                    //その他型枠計算
                    this.calKataOther();
                }
                //鉄筋を計測する場合
                if (this.bukenGaiyo.TEKIN_KEISOKU_FLG ?? false)
                {
                    //その他鉄筋計算
                    this.calTetsuOther();
                }
              
            }
            // Returns true on every path; no failure is reported through the return value.
            return true;
        }
        #endregion


        #region Private method

        /// <summary>
        /// その他コンクリートを計算する
        /// </summary>
        private void calConOther()
        {
            // The letters W, H and T are the names that the entered expressions use for the
            // variables wall width, wall height and wall thickness.
            string cx = "W";
            string cy = "H";
            string cz = "T";
            //式の変数（幅・高さ・厚さ）
            var hb = new Dictionary<string, decimal>();
            hb.Add(cx, this.sCal.dKabehaba);
            hb.Add(cy, this.sCal.dKabedaka);
            // .Value throws if the wall thickness is null, so the wall entry needs ATSU_METER set
            // before this runs.
            hb.Add(cz, this.KL.ATSU_METER.Value);

            // The wall entry has four numbered 'other concrete' slots (HOKA_1 to HOKA_4), handled
            // one per pass through the loop.
            for (int i = 1; i <= 4; i++)
            {
                //計算書用レコード
                UdtKeisan usKeisan = this.getKbshikiKeisanRecord();
                // Each pass starts with empty expressions, so values from the previous slot cannot
                // leak into this one.
                string sMd = "";
                string sB = "";
                string sH = "";
                string sL = "";

                switch(i)
                {
                    case 1:
                        usKeisan.CON_KYODO_CD = this.KL.HOKA_1_CON_KYODO_CD;
                        usKeisan.CON_KASHO = this.KL.HOKA_1_CON_KASHO;
                        sMd = this.KL.HOKA_1_CON_MINUS_SHIJI;
                        sB = this.KL.HOKA_1_CON_TAKASA_SHIKI;
                        sH = this.KL.HOKA_1_CON_HABA_SHIKI;
                        sL = this.KL.HOKA_1_CON_LEN_SHIKI;
                        break;
                    case 2:
                        usKeisan.CON_KYODO_CD = this.KL.HOKA_2_CON_KYODO_CD;
                        usKeisan.CON_KASHO = this.KL.HOKA_2_CON_KASHO;
                        sMd = this.KL.HOKA_2_CON_MINUS_SHIJI;
                        sB = this.KL.HOKA_2_CON_TAKASA_SHIKI;
                        sH = this.KL.HOKA_2_CON_HABA_SHIKI;
                        sL = this.KL.HOKA_2_CON_LEN_SHIKI;
                        break;
                    case 3:
                        usKeisan.CON_KYODO_CD = this.KL.HOKA_3_CON_KYODO_CD;
                        usKeisan.CON_KASHO = this.KL.HOKA_3_CON_KASHO;
                        sMd = this.KL.HOKA_3_CON_MINUS_SHIJI;
                        sB = this.KL.HOKA_3_CON_TAKASA_SHIKI;
                        sH = this.KL.HOKA_3_CON_HABA_SHIKI;
                        sL = this.KL.HOKA_3_CON_LEN_SHIKI;
                        break;
                    case 4:
                        usKeisan.CON_KYODO_CD = this.KL.HOKA_4_CON_KYODO_CD;
                        usKeisan.CON_KASHO = this.KL.HOKA_4_CON_KASHO;
                        sMd = this.KL.HOKA_4_CON_MINUS_SHIJI;
                        sB = this.KL.HOKA_4_CON_TAKASA_SHIKI;
                        sH = this.KL.HOKA_4_CON_HABA_SHIKI;
                        sL = this.KL.HOKA_4_CON_LEN_SHIKI;
                        break;
                }
                // The tori multiplier becomes the concrete multiplier; .Value throws if TORI_BAISU
                // is null.
                usKeisan.CON_BAISU = this.retZeroToOne(this.T.TORI_BAISU.Value);
                // Other-concrete records are always written with both PC category codes set to
                // "0".
                usKeisan.PC_KBN_CD = "0";
                usKeisan.PC_KBN_CD_SUB = "0";
                // A slot produces a record only when its sB expression is non-empty; if only slots
                // 1 and 3 have one, two records are written.
                if (!string.IsNullOrEmpty(sB))
                {
                    //その他コンクリートを計算して記録する
                    this.CalOtherCon(usKeisan, hb, sMd, sB, sH, sL);
                    this.SetKeisanRecord(usKeisan);
                }
            }
        }




        /// <summary>
        /// その他型枠を計算する
        /// </summary>
        private void calKataOther()
        {

            // Same variable letters as calConOther: W is the wall width, H the wall height and T
            // the wall thickness.
            string cx = "W";
            string cy = "H";
            string cz = "T";
            //式の変数（幅・高さ・厚さ）
            var hb = new Dictionary<string, decimal>();
            hb.Add(cx, this.sCal.dKabehaba);
            hb.Add(cy, this.sCal.dKabedaka);
            hb.Add(cz, this.KL.ATSU_METER.Value);
            // Goes through the four 'other formwork' slots of the wall entry; each slot has a
            // minus flag and two expressions (width and length).
            for (int i = 1; i <= 4; i++)
            {
                //計算書用レコード
                UdtKeisan usKeisan = this.getKbshikiKeisanRecord();
                string sMd = "";
                string sB = "";
                string sH = "";

                switch (i)
                {
                    case 1:
                        usKeisan.KATASHU_CD = this.KL.HOKA_1_KATASHU_CD;
                        usKeisan.WAKU_KASHO = this.KL.HOKA_1_WAKU_KASHO;
                        sMd = this.KL.HOKA_1_WAKU_MINUS_SHIJI;
                        sB = this.KL.HOKA_1_WAKU_HABA_SHIKI;
                        sH = this.KL.HOKA_1_WAKU_LEN_SHIKI;
                        break;
                    case 2:
                        usKeisan.KATASHU_CD = this.KL.HOKA_2_KATASHU_CD;
                        usKeisan.WAKU_KASHO = this.KL.HOKA_2_WAKU_KASHO;
                        sMd = this.KL.HOKA_2_WAKU_MINUS_SHIJI;
                        sB = this.KL.HOKA_2_WAKU_HABA_SHIKI;
                        sH = this.KL.HOKA_2_WAKU_LEN_SHIKI;
                        break;
                    case 3:
                        usKeisan.KATASHU_CD = this.KL.HOKA_3_KATASHU_CD;
                        usKeisan.WAKU_KASHO = this.KL.HOKA_3_WAKU_KASHO;
                        sMd = this.KL.HOKA_3_WAKU_MINUS_SHIJI;
                        sB = this.KL.HOKA_3_WAKU_HABA_SHIKI;
                        sH = this.KL.HOKA_3_WAKU_LEN_SHIKI;
                        break;
                    case 4:
                        usKeisan.KATASHU_CD = this.KL.HOKA_4_KATASHU_CD;
                        usKeisan.WAKU_KASHO = this.KL.HOKA_4_WAKU_KASHO;
                        sMd = this.KL.HOKA_4_WAKU_MINUS_SHIJI;
                        sB = this.KL.HOKA_4_WAKU_HABA_SHIKI;
                        sH = this.KL.HOKA_4_WAKU_LEN_SHIKI;
                        break;
                }
                //取り倍数（0の場合は1）
                usKeisan.WAKU_BAISU = this.retZeroToOne(this.T.TORI_BAISU.Value);
                // An empty width expression means the slot is unused, and nothing is calculated or
                // recorded for it.
                if (!string.IsNullOrEmpty(sB))
                {
                    //その他型枠を計算して記録する
                    this.CalOtherKata(usKeisan, hb, sMd, sB, sH);
                    this.SetKeisanRecord(usKeisan);
                }
            }
        }


       /// <summary>
        /// 壁計算用変数に各パラメータをセットする
        /// </summary>
        private void setCalInitCALData()
        {
            // Without a floor standard, dKaiKijunSlbAtsu keeps whatever value it had before.
            if (this.uKaikijun != null)
            {
                //スラブ厚
                this.sCal.dKaiKijunSlbAtsu = (decimal)(this.uKaikijun.SLAB_ATSU ?? 0);
                //mm単位をm単位に変換
                this.sCal.dKaiKijunSlbAtsu = this.sCal.dKaiKijunSlbAtsu / 1000.0m;
            }
            //スパン長
            this.sCal.dKabehaba = this.T.SPAN_METER ?? 0;
            //階高が入力されていない場合は、階基準の階高を使用する
            if (this.T.KAIDAKA_METER > 0)
            {
                this.sCal.dKabedaka = this.T.KAIDAKA_METER ?? 0;
            }
            else
            {
                // When T has no height and there is no floor standard, dKabedaka keeps its
                // previous value.
                if (this.uKaikijun != null)
                {
                    this.sCal.dKabedaka = (this.uKaikijun.KAIDAKA ?? 0) / 1000.0m;
                }
            }
            //壁長（スパン長＋左右寸法）
            var sKei = this.sCal.dKabehaba + this.sCal2.dTHidariTnbSunpoM + this.sCal2.dTMigiTnbSunpoM;
            this.sCal.dKabecho = sKei;
        }

        /// <summary>
        /// 壁計算用変数に補正値をセットする
        /// </summary>
        private void setCalInitHoseiData()
        {
            //左右の区分による補正
            if (this.T.HIDARI_KBN == "F")
            {
                if (this.T.MIGI_KBN == "F")
                {
                    // Both sides "F": iHosei1 0 and iHosei2 -1. If neither side is "F", the values
                    // are 2 and 1.
                    this.sCal.iHosei1 = 0;
                    this.sCal.iHosei2 = -1;

                }
                else
                {
                    this.sCal.iHosei1 = 1;
                    this.sCal.iHosei2 = 0;
                }
                this.sCal.bHosei1flg = false;
            }
            else
            {
                if (this.T.MIGI_KBN == "F")
                {
                    this.sCal.iHosei1 = 1;
                    this.sCal.iHosei2 = 0;
                    this.sCal.bHosei1flg = true;
                }
                else
                {
                    this.sCal.iHosei1 = 2;
                    this.sCal.iHosei2 = 1;
                    this.sCal.bHosei1flg = false;
                }
            }
            //本数計算タイプが1の場合
            if (this.uKabekijun.HON_CALC_TYPE.GetValueOrDefault() == 1)
            {
                this.sCal.iTekinHonsuHosei = 0;
                this.sCal.iHosei2 = this.sCal.iHosei2 - 1;
            }
            //上記以外の場合
            else
            {
                this.sCal.iTekinHonsuHosei = 1;
            }
        }

        /// <summary>
        /// 壁計算用変数に補強ピッチをセットする
        /// </summary>
        private void setCalInitHoseipitData()
        {
            //補強ピッチが指定されている場合
            if ((this.H.HOKYO_PITCH_METER ?? 0) != 0)
            {
                this.sCal.dYokokinHoseiPit = this.H.HOKYO_PITCH_METER ?? 0;
                this.sCal.dTatekinHoseiPit = this.H.HOKYO_PITCH_METER ?? 0;
            }
            else
            {
                this.sCal.dYokokinHoseiPit = this.KL.SOTO_YOKOKIN_PITCH_METER ?? 0;
                this.sCal.dTatekinHoseiPit = this.KL.SOTO_TATEKIN_PITCH_METER ?? 0;
            }
        }
         
        /// <summary>
        /// 壁計算用変数にデータ種類をセットする
        /// </summary>
        private void setCalInitTypeData()
        {
            // 建具記号が設定されている場合
            if (CommonUtility.IsNullSpace(this.H.TATEGU_KIGO) != "")
            {
                this.sCal.iDataType = 3;
            }
            // 補強補正区分が"-"の場合
            else if (CommonUtility.IsNullSpace(this.H.HOKYO_HOSEI_KBN) == "-")
            {
                this.sCal.iDataType = 4;
            }
            // 補強補正区分が"C"の場合
            else if (CommonUtility.IsNullSpace(this.H.HOKYO_HOSEI_KBN) == "C")
            {
                this.sCal.iDataType = 5;
            }
            // 補強補正区分が"V"の場合
            else if (CommonUtility.IsNullSpace(this.H.HOKYO_HOSEI_KBN) == "V")
            {
                this.sCal.iDataType = 6;
            }
            // 補強補正区分が"R"の場合
            else if (CommonUtility.IsNullSpace(this.H.HOKYO_HOSEI_KBN) == "R")
            {
                this.sCal.iDataType = 7;
            }
            else
            {
                // Type 8 covers every reinforcement code other than "-", "C", "V" and "R", blank
                // included.
                this.sCal.iDataType = 8;
            }
        }

        /// <summary>
        /// 隣接部位の寸法を取得する
        /// </summary>
        /// <param name="sBui">部位</param>
        /// <param name="eUDKbn">上下区分</param>
        /// <param name="dSunpo">寸法</param>
        /// <returns>寸法</returns>
        private decimal getCalJoinBuiData(string sBui, eUD eUDKbn, decimal? dSunpo)
        {
            // Returns 0 unless the trimmed part code is "S".
            decimal lcalBuiData = 0;
            if (sBui.Trim() == "S")
            {
                switch (eUDKbn)
                {
                    case eUD.上:
                        // A given dimension is used as it is; only a missing one triggers the slab
                        // lookup.
                        if (dSunpo.HasValue)
                        {
                            lcalBuiData = dSunpo ?? 0;
                        }
                        else
                        {
                            // Looks up part code 9 by the upper join symbol on the floor above, so
                            // KAI_SEQ 3 searches floor 4; the 下 case searches floor 2.
                            lcalBuiData = this.getCalSlabHeikinAtsu(9, T.JOIN_KIGO_UE, (T.KAI_SEQ ?? 0) + 1);
                        }
                        break;
                    case eUD.下:
                        if (dSunpo.HasValue)
                        {
                            lcalBuiData = dSunpo ?? 0;
                        }
                        else
                        {
                            lcalBuiData = this.getCalSlabHeikinAtsu(9, T.JOIN_KIGO_SHITA, (T.KAI_SEQ ?? 0) - 1);
                        }
                        break;
                    default:
                        break;
                }
            }
            return lcalBuiData;
        }

        /// <summary>
        /// 壁計算用変数に取りデータのパラメータをセットする
        /// </summary>
        private void setCalInitToriData()
        {
            //階基準取得
            this.uKaikijun = this.GetKaikijyun(this.T.KAI_SEQ ?? 0);
            // These end offsets are read by setCalInitCALData, called at the end of this method,
            // to build the wall length.
            this.sCal2.dTHidariTnbSunpoM = this.T.HIDARI_SUNPO_METER ?? 0;
            this.sCal2.dTMigiTnbSunpoM = this.T.MIGI_SUNPO_METER ?? 0;
            //階高が0の場合は、階基準の階高を使用する
            this.sCal2.dTKaidakaM = this.T.KAIDAKA_METER ?? 0;
            // A zero or missing floor height falls back to the floor standard, converted from
            // millimetres, so 2800 gives 2.8.
            if (this.sCal2.dTKaidakaM == 0 && this.uKaikijun != null)
            {
                this.sCal2.dTKaidakaM = (this.uKaikijun.KAIDAKA ?? 0) / 1000.0m;
            }
            //スパン長
            this.sCal2.dTSpanM = this.T.SPAN_METER ?? 0;
            //隣接寸法取得
            this.sCal2.dTJoinSunpoUe = this.T.JOIN_SUNPO_UE_METER ?? 0;
            // Missing adjacent dimensions become 0 here.
            this.sCal2.dTJoinSunpoShita = this.T.JOIN_SUNPO_SHITA_METER ?? 0;
            //躯体区分取得
            this.sCal2.iTKutaiKbnCd = this.getCalKutaiKbn(this.T.KUTAI_KBN_CD);
            // An unset adjacent structure code falls back to the wall's own code, and that one
            // falls back to 1.
            this.sCal2.iTKutaiKbnCd_L = this.getCalKutaiKbn(this.T.JOIN_KUTAI_KBN_CD_HIDARI, this.sCal2.iTKutaiKbnCd);
            this.sCal2.iTKutaiKbnCd_R = this.getCalKutaiKbn(this.T.JOIN_KUTAI_KBN_CD_MIGI, this.sCal2.iTKutaiKbnCd);
            //取り倍数
            this.sCal2.iTToriBaisu = this.T.TORI_BAISU ?? 0;
            // A null or zero multiplier becomes 1, so any later multiplication by it never gives
            // zero.
            if (this.sCal2.iTToriBaisu == 0)
            {
                this.sCal2.iTToriBaisu = 1;
            }
            //壁厚
            this.sCal.dSlbAtsu = this.KL.ATSU_METER ?? 0;
            //コンクリート強度
            this.sCal.sConKCd = this.KL.CON_KYODO_CD;
            // Must come after the offsets above are set; setCalInitHoseiData also needs uKabekijun
            // to be non-null.
            this.setCalInitCALData();
            this.setCalInitHoseiData();
        }

        /// <summary>
        /// 躯体区分コードを取得する
        /// </summary>
        /// <param name="iKutai">躯体区分コード</param>
        /// <param name="intDef">未設定時の既定値</param>
        /// <returns>躯体区分コード</returns>
        private int getCalKutaiKbn(int? iKutai, int? intDef = 1)
        {
            // The default applies when the code is null or 0; an explicit null default gives 0.
            int rtnKbn = intDef ?? 0;

            if ((iKutai ?? 0) != 0)
            {
                rtnKbn = iKutai ?? 0;
            }
            return rtnKbn;
        }

        /// <summary>
        /// 記号から、建具データを取得する
        /// </summary>
        /// <param name="sKigo">建具記号</param>
        /// <returns>建具データ</returns>
        private UdtTateguList getCalKbTateguList(string sKigo)
        {
            // Returns the first fitting whose KIGO equals the symbol, or null if there is none.
            return this.ieTategulist.FirstOrDefault(x => x.KIGO == sKigo);
        }

         /// <summary>
        /// 壁計算用変数に拾いデータのパラメータをセットする
        /// </summary>
        private void setCalInitHiroiData()
        {
            //補強長さ
            this.sCal2.dHHkkLen = this.H.HOKYO_LEN_METER ?? 0;
            //補強ピッチ
            this.sCal2.dHHkkPit = this.H.HOKYO_PITCH_METER ?? 0;
            //建具箇所数（0の場合は1）
            this.sCal2.iHTKasho = this.H.TATEGU_KASHO ?? 0;
            // A null or zero fitting count becomes 1.
            if (this.sCal2.iHTKasho == 0)
            {
                this.sCal2.iHTKasho = 1;
            }

            // Replaces the tori-level span and height in sCal2 with this row's opening width and
            // height, which become 0 when missing.
            this.sCal2.dTSpanM = this.H.KAIKO_HABA_METER ?? 0;
            this.sCal2.dTKaidakaM = this.H.KAIKO_TAKASA_METER ?? 0;

            // The pitches are set first, then the data type, because the switch below branches on
            // the type that setCalInitTypeData just wrote.
            this.setCalInitHoseipitData();
            //データ種類の設定
            this.setCalInitTypeData();
            switch (this.sCal.iDataType)
            {
                //建具記号が設定されている場合
                case 3:
                    UdtTateguList dr1 = this.getCalKbTateguList(this.H.TATEGU_KIGO);
                    // If no fitting matches, the opening sizes and their _CW copies keep their
                    // previous values.
                    if (dr1 != null)
                    {
                        // 建具寸法をm単位に変換
                        this.sCal.dKaikodakaH = (dr1.SUNPO_H ?? 0) / 1000.0m;
                        this.sCal.dKaikohabaW = (dr1.SUNPO_W ?? 0) / 1000.0m;
                        // The _CW copies keep the latest fitting or "-" opening size so that a
                        // later type-8 row can reuse it.
                        this.sCal.dKaikodakaH_CW = this.sCal.dKaikodakaH;
                        this.sCal.dKaikohabaW_CW = this.sCal.dKaikohabaW;
                    }
                    break;
                //補強補正区分が"-"の場合
                case 4:
                    this.sCal.dKaikodakaH = this.H.KAIKO_TAKASA_METER ?? 0;
                    this.sCal.dKaikohabaW = this.H.KAIKO_HABA_METER ?? 0;
                    this.sCal.dKaikodakaH_CW = this.sCal.dKaikodakaH;
                    this.sCal.dKaikohabaW_CW = this.sCal.dKaikohabaW;
                    break;
                // 上記以外
                case 8:
                    // A type-8 row takes the opening size of the most recent type-3 or type-4 row
                    // handled through this object.
                    this.sCal.dKaikodakaH = this.sCal.dKaikodakaH_CW;
                    this.sCal.dKaikohabaW = this.sCal.dKaikohabaW_CW;
                    break;
                default:
                    // Types 5, 6 and 7 ("C", "V" and "R") set both opening sizes to zero but leave
                    // the _CW copies as they are.
                    this.sCal.dKaikodakaH = 0;
                    this.sCal.dKaikohabaW = 0;
                    break;
            }
        }

        /// <summary>
        /// 部位と記号から、平均厚を取得する
        /// </summary>
        /// <param name="iBui">部位コード</param>
        /// <param name="sKigo">記号</param>
        /// <param name="iKaiSEQ">階(ＳＥＱ)</param>
        /// <returns>平均厚</returns>
        private decimal getCalSlabHeikinAtsu(int iBui, string sKigo, int? iKaiSEQ)
        {
            decimal rtn = 0;
            // The floor list is searched first, then the void list under the same part, symbol and
            // floor, and the floor standard is the last resort.
            UdtYukaListIndex dr = this.GetYukaListidx(this.GetBuiCodeToChar(iBui) , sKigo, iKaiSEQ ?? 0, 0);
            if (dr != null)
            {
                rtn = dr.HEIKIN_ATSU_METER ?? 0;
            }
            else
            {
                UdtVoidListIndex dr2 = this.GetVoidListidx(this.GetBuiCodeToChar(iBui) , sKigo, iKaiSEQ ?? 0, 0);
                if (dr2 != null)
                {
                    rtn = dr2.HEIKIN_ATSU_METER ?? 0;
                }
                else
                {
                    //見つからない場合は階基準のスラブ厚を使用する
                    rtn = (this.uKaikijun.SLAB_ATSU ?? 0) / 1000.0m;
                }
            }
            return rtn;
        }

        #endregion

    }
}
