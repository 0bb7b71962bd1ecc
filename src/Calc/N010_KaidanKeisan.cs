/*
 * Computes stair quantity records (concrete, formwork and rebar) for each stair input row and
 * stores them through the base class's SetKeisanRecord. CalMain sorts the rows by INPUT_KBN then
 * SEQ and puts the current row in QR. For each row it rebuilds the shared geometry in sCal, then
 * runs the concrete, formwork and rebar passes that the property's flags enable. Every record
 * starts from getNewKaidanKeisanRecord, gets its dimensions filled, and is written. The rebar pass
 * first runs calTetsuInitData for the multipliers and the unfolded step length. Anchorage and
 * joint lengths come from kaidanKijun parameter sets, chosen by bar kind, layer and join code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 階段の数量計算を行います 
    /// </summary>
    public class N010_KaidanKeisan : N000_KeisanKyotsu
    {
        // おもな変数 *********************************************************

        /// <summary>計算刻み式</summary>
        private enum KAIDAN_PROC
        {
            /// <summary>
            /// 上部
            /// </summary>
            STEP1 = 100,
            /// <summary>
            /// 下部
            /// </summary>
            STEP2 = 200
        }

        /// <summary>鉄筋種別</summary>
        private enum E_TEKIN_TYPE
        {
            /// <summary>
            /// 図心金筋本数
            /// </summary>
            TOSHI_KIN = 1,
            /// <summary>
            /// ｲﾅｽﾞﾏ金筋本数
            /// </summary>
            INAZUMA_KIN = 2,
            /// <summary>
            /// 段筋金筋本数
            /// </summary>
            DAN_KIN = 3,
            /// <summary>
            /// 縦補強筋本数
            /// </summary>
            TATE_HOKYO_KIN = 4,
            /// <summary>
            /// 斜補強筋本数
            /// </summary>
            NANAME_HOKYO_KIN = 5,
            /// <summary>
            /// 短補筋本数
            /// </summary>
            TANBU_HOKYO_KIN = 6,
        }

        /// <summary>段定着継ぎ手算出種別</summary>
        private enum DAN_TEI_TUGITE_TYPE
        {
            /// <summary>
            /// 図心金筋上端筋預け
            /// </summary>
            TOSHI_UWA_1 = 1,
            /// <summary>
            /// 図心金筋上端筋継ぎ
            /// </summary>
            TOSHI_UWA_2 = 2,
            /// <summary>
            /// 図心金筋上端主筋預け
            /// </summary>
            TOSHI_UWA_3 = 3,
            /// <summary>
            /// 図心金筋上端主筋継ぎ
            /// </summary>
            TOSHI_UWA_4 = 4,
            /// <summary>
            /// 図心金筋下端筋預け
            /// </summary>
            TOSHI_SHITA_1 = 5,
            /// <summary>
            /// 図心金筋下端筋継ぎ
            /// </summary>
            TOSHI_SHITA_2 = 6,
            /// <summary>
            /// 図心金筋下端主筋預け
            /// </summary>
            TOSHI_SHITA_3 = 7,
            /// <summary>
            /// 図心金筋下端主筋継ぎ
            /// </summary>
            TOSHI_SHITA_4 = 8,
            /// <summary>
            /// ｲﾅｽﾞﾏ金筋上端筋預け
            /// </summary>
            INAZUMA_1 = 9,
            /// <summary>
            /// ｲﾅｽﾞﾏ金筋上端筋継ぎ
            /// </summary>
            INAZUMA_2 = 10,
            /// <summary>
            /// ｲﾅｽﾞﾏ金筋上端主筋預け
            /// </summary>
            INAZUMA_3 = 11,
            /// <summary>
            /// ｲﾅｽﾞﾏ金筋上端主筋継ぎ
            /// </summary>
            INAZUMA_4 = 12,
            /// <summary>
            /// 段筋金筋上端筋預け
            /// </summary>
            DAN_UWA_1 = 13,
            /// <summary>
            /// 段筋金筋上端筋継ぎ
            /// </summary>
            DAN_UWA_2 = 14,
            /// <summary>
            /// 段筋金筋上端主筋預け
            /// </summary>
            DAN_UWA_3 = 15,
            /// <summary>
            /// 段筋金筋上端主筋継ぎ
            /// </summary>
            DAN_UWA_4 = 16,
            /// <summary>
            /// 段筋金筋下端筋預け
            /// </summary>
            DAN_SHITA_1 = 17,
            /// <summary>
            /// 段筋金筋下端筋継ぎ
            /// </summary>
            DAN_SHITA_2 = 18,
            /// <summary>
            /// 段筋金筋下端主筋預け
            /// </summary>
            DAN_SHITA_3 = 19,
            /// <summary>
            /// 段筋金筋下端主筋継ぎ
            /// </summary>
            DAN_SHITA_4 = 20,
            /// <summary>
            /// 斜補強筋筋預け
            /// </summary>
            NANAMEHOKYO_1 = 21,
            /// <summary>
            /// 斜補強筋筋継ぎ
            /// </summary>
            NANAMEHOKYO_2 = 22,
            /// <summary>
            /// 短補強筋預け
            /// </summary>
            TANBUHOKYO_1 = 23,
            /// <summary>
            /// 短補強筋継ぎ
            /// </summary>
            TANBUHOKYO_2 = 24
        }

        /// <summary>スラブ種別</summary>
        private enum KAIDAN_KATA_SLAB_TYPE
        {
            /// <summary>
            /// 段スラブ
            /// </summary>
            DAN = 1,
            /// <summary>
            /// 踊子スラブ
            /// </summary>
            ODORIBA = 2
        }

        /// <summary>型枠計算種別</summary>
        private enum KAIDAN_KATA_KEISAN_TYPE
        {
            /// <summary>
            /// 底型枠
            /// </summary>
            SOKO = 1,
            /// <summary>
            /// 蹴上げ型枠
            /// </summary>
            KEAGE = 2,
            /// <summary>
            /// 上蓋型枠
            /// </summary>
            UWABUTA = 3
        }

        /// <summary>
        /// コンクリート計算種別
        /// </summary>
        private enum KAIDAN_CON_KEISAN_TYPE
        {
            /// <summary>
            /// CON_A and CON_B are the two concrete records written for each stair run. calConDs
            /// uses the value to pick where CON_TAKASA and CON_LEN come from, as traced there.
            /// </summary>
            CON_A=1,
            CON_B=2
        }

        /// <summary>踊場定着継ぎ手算出種別</summary>
        private enum ODO_TEI_TUGITE_TYPE
        {
            /// <summary>
            /// 単版上端筋預け
            /// </summary>
            TANPEN_UWA_1 = 1,
            /// <summary>
            /// 単版上端筋継ぎ
            /// </summary>
            TANPEN_UWA_2 = 2,
            /// <summary>
            /// 単版下端筋預け
            /// </summary>
            TANPEN_SHITA_1 = 3,
            /// <summary>
            /// 単版下端筋継ぎ
            /// </summary>
            TANPEN_SHITA_2 = 4,
            /// <summary>
            /// 長版上端筋預け
            /// </summary>
            CHOHEN_UWA_1 = 5,
            /// <summary>
            /// 長版上端筋継ぎ
            /// </summary>
            CHOHEN_UWA_2 = 6,
            /// <summary>
            /// 長版下端筋預け
            /// </summary>
            CHOHEN_SHITA_1 = 7,
            /// <summary>
            /// 長版下端筋継ぎ
            /// </summary>
            CHOHEN_SHITA_2 = 8,
            /// <summary>
            /// 単版短段補強筋預け
            /// </summary>
            TAN_TANBUHOKYO_1 = 9,
            /// <summary>
            /// 単版短段補強筋継ぎ
            /// </summary>
            TAN_TANBUHOKYO_2 = 10,
            /// <summary>
            /// 長版短段補強筋預け
            /// </summary>
            CHO_TANBUHOKYO_1 = 11,
            /// <summary>
            /// 長版短段補強筋継ぎ
            /// </summary>
            CHO_TANBUHOKYO_2 = 12
        }




        /// <summary>継ぎ手の位置</summary>
        private enum KAIDAN_TEI
        {
            L = 1,
            R = 2
        }

        // 計算用のワーク領域

        /// <summary>計算用の中間データ</summary>
        private struct typeCal
        {
            /// <summary>斜長</summary>
            public decimal ShamenLen;
            /// <summary>段数</summary>
            public int Dansu;
            /// <summary>蹴上</summary>
            public decimal Keage;
            /// <summary>踏面</summary>
            public decimal Fumizura;
            /// <summary>ｲﾅｽﾞﾏ定倍</summary>
            public int InazumaTeibai;
            /// <summary>段鉄筋定倍</summary>
            public int TekinBaisuDs;
            /// <summary>踊り鉄筋定倍</summary>
            public int TekinBaisuOs;
            /// <summary>
            /// 鉄筋定着長
            /// </summary>
            public decimal TekinLenFKD;
        }
        /// <summary>計算用</summary>
        private typeCal sCal;
        /// <summary>計算中の階段計算データ</summary>
        private UdtKaidanKeisanData QR { get; set; }
        /// <summary>階段計算データ</summary>
        private IEnumerable<UdtKaidanKeisanData> kaidanKeisanData { get; set; }
        /// <summary>
        /// Standard parameter set given to the constructor. Its fields choose the anchorage and
        /// joint parameters, the Inazuma multiplier type and the top formwork option. Its nullable
        /// fields are read with .Value, so a null field throws InvalidOperationException when its
        /// case is reached.
        /// </summary>
        private UdtKaidanKijun kaidanKijun { get; set; }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="ikeisan"></param>
        /// <param name="ibuken"></param>
        /// <param name="itekin"></param>
        /// <param name="iteichaku"></param>
        /// <param name="itsusoku"></param>
        /// <param name="itekinnm"></param>
        /// <param name="izatsutekinnm"></param>
        /// <param name="ibuinm"></param>
        /// <param name="ikaidankeisandata"></param>
        public N010_KaidanKeisan(UdtKeisanJoken ikeisan, UdtBukenGaiyo ibuken, IEnumerable<UdtTekinZaishu> itekin,
            IEnumerable<UdtTeiChakuHyo> iteichaku, UdtTsusoku itsusoku, IEnumerable<UdtKeisanShoTekinNm> itekinnm,
            IEnumerable<UdtKeisanShoZatsuTekinNm> izatsutekinnm, IEnumerable<UdtBuiNm> ibuinm, UdtKaidanKijun ikaidankijyun, IEnumerable<UdtKaidanKeisanData> ikaidankeisandata) :
            base(ikeisan, ibuken, itekin, iteichaku, itsusoku, itekinnm, izatsutekinnm, ibuinm)
        {
            // The constructor only stores the parameter set and the stair rows. All calculation
            // happens later in CalMain.
            this.kaidanKijun = ikaidankijyun;
            this.kaidanKeisanData = ikaidankeisandata;
        }



        /// <summary>
        /// 階段数量計算のメインルーチンを表わします
        /// </summary>
        public override bool CalMain()
        {
            // 入力集計情報による計算
            var kdata = this.kaidanKeisanData
                .OrderBy(QR => QR.INPUT_KBN)
                .ThenBy(QR => QR.SEQ)
                .Select(QR => new dp<UdtKaidanKeisanData>(QR))
                .ToArray();

            // Rows are handled in INPUT_KBN then SEQ order, so output records are written in that
            // order. Each row is processed completely (shared geometry, concrete, formwork, rebar)
            // before the next row replaces QR. Every calculation method reads the current row only
            // through QR and sCal, not through parameters.
            foreach (var td in kdata)
            {
                // QR must be assigned before setCalInitData, because that method and all later
                // passes read the current row through this property.
                this.QR = td.QR;
                //共通下地データ作成
                this.setCalInitData();
                //コンクリート計算
                if (this.bukenGaiyo.CON_KEISOKU_FLG == true)
                    this.calConMain();
                //型枠計算
                if (this.bukenGaiyo.WAKU_KEISOKU_FLG == true)
                    this.calKataMain();
                //鉄筋計算
                if (this.bukenGaiyo.TEKIN_KEISOKU_FLG == true)
                    this.calTetsuMain();
            }

            // There is no try/catch, so an exception from any pass propagates to the caller. A
            // normal run always returns true.
            return true;
        }

        /// <summary>
        /// 階段計算結果情報フィールドの作成を行います
        /// </summary>
        /// <returns></returns>
        private UdtKeisan getNewKaidanKeisanRecord()
        {
            // Starts from the base class's new record and overwrites the fields that identify the
            // stair row. Every concrete, formwork and rebar record in this class is created here,
            // so a field set here appears on all of them.
            var result = this.GetNewKeisanRecord();

            // BUI_CD takes the aggregation code SHUKEI_BUI_CD. The row's own BUI_CD is kept below
            // in SHUKEI_MOTO_BUI_CD.
            result.BUI_CD = this.QR.SHUKEI_BUI_CD;
            result.KAI_SEQ = this.QR.KAI_SEQ;

            // hanteiSuichokuSuihei is given result.BUI_CD, so this line must stay after BUI_CD is
            // assigned.
            result.SUICHOKU_SUIHEI_KBN = this.hanteiSuichokuSuihei(result.BUI_CD);

            result.KIGO = this.QR.KIGO;
            result.PROOF_SEQ = this.QR.SEQ;

            result.TORI_NM = this.QR.TORI_NM;
            // These values are fixed for every stair record: TORI_RENSU 1, SHIRYO_HIROI 0,
            // HIROI_YOSHI_NO 9, both PC codes "0" and KOZO_DOMA_FLG false. TORI_BAISU and the
            // print flag come from the row.
            result.TORI_RENSU = 1;
            result.TORI_BAISU = this.QR.TORI_BAISU;
            result.SHIRYO_HIROI = 0;
            result.HIROI_YOSHI_NO = 9;
            result.KIGO_PRINT_FLG = this.QR.KIGO_PRINT_FLG;
            result.SHUKEI_MOTO_BUI_CD = this.QR.BUI_CD;

            result.ID = this.QR.ID;

            result.KUTAI_KBN_CD = this.QR.KUTAI_KBN_CD;

            result.PC_KBN_CD = "0";

            result.PC_KBN_CD_SUB = "0";

            result.KOZO_DOMA_FLG = false;

            // KAI_SEQ_MOTO repeats KAI_SEQ, so the source and target floor sequence are equal on
            // stair records.
            result.KAI_SEQ_MOTO = this.QR.KAI_SEQ;

            return result;
        }

        /// <summary>
        /// 共通下地データを作成します
        /// </summary>
        private void setCalInitData()
        {
            //sCal Initialize
            this.sCal = new typeCal();

            //斜長
            sCal.ShamenLen = CommonUtility.MRnd20((decimal)Math.Sqrt(Math.Pow((double)QR.DAN_LEN_METER, 2) + Math.Pow((double)QR.DAN_TAKASA_METER, 2)));

            // ShamenLen above is the hypotenuse of plan length and height, computed in double and
            // rounded by MRnd20; for example, 3.0 and 4.0 give 5.0. When a step count is entered,
            // riser and tread are height and plan length divided by it; for example, 1.8 / 10 =
            // 0.18 and 2.5 / 10 = 0.25, each rounded by MRnd30.
            if (QR.DAN_DANSU != 0)
            {
                //段数
                sCal.Dansu = QR.DAN_DANSU;

                //蹴上
                sCal.Keage = CommonUtility.MRnd30(QR.DAN_TAKASA_METER / QR.DAN_DANSU);
                //奥行
                sCal.Fumizura = CommonUtility.MRnd30(QR.DAN_LEN_METER / QR.DAN_DANSU);
            }
            else
            {
                // Without an entered step count, the count is rebuilt from height over the entered
                // riser (1.8 / 0.2 = 9, rounded by M_Round), and riser and tread are taken as
                // entered. A riser of 0 leaves Dansu at 0; it does not reach the decimal division,
                // which would throw DivideByZeroException.
                if (QR.KEAGE_METER != 0.0m)
                {
                    //段数
                    sCal.Dansu = (int)CommonUtility.M_Round((QR.DAN_TAKASA_METER / QR.KEAGE_METER), 0, 0);
                }
                else
                {
                    //段数
                    sCal.Dansu = 0;
                }

                //蹴上
                sCal.Keage = QR.KEAGE_METER;
                //踏面
                sCal.Fumizura = QR.FUMIZURA_METER;
            }
        }


        /// <summary>
        /// 鉄筋関連の計算に使用する共通データを作成します
        /// </summary>
        private void calTetsuInitData()
        {
            // --- 鉄筋定倍 --------------- 
            if (CommonUtility.IsNullSpace(QR.JOIN_KBN) == constr.JOIN_KBN_NON)
            {

                // 割れ目無しの場合 
                if (this.kaidanKijun.NIHEN_INAZUMA_TEI_SU_TYPE == 1)
                {
                    // 鉄筋定倍タイプ＝１定倍タイプ
                    sCal.InazumaTeibai = 1;
                }
                else
                {
                    // 鉄筋定倍タイプ＝２定倍タイプ
                    sCal.InazumaTeibai = 2;
                }
            }
            else
            {
                // スリム、セパレート等の割れ目のある場合
                if (this.kaidanKijun.KATA_INAZUMA_TEI_SU_TYPE == 1)
                {
                    // 鉄筋定倍タイプ＝１定倍タイプ
                    sCal.InazumaTeibai = 1;
                }
                else
                {
                    // 鉄筋定倍タイプ＝２定倍タイプ
                    sCal.InazumaTeibai = 2;
                }
            }

            // --- 段鉄筋 定数倍  ----------------  
            if (QR.DAN_KASHO == 0)
            {
                // InazumaTeibai above is 1 or 2. It comes from the NIHEN type field when the join
                // code is empty and from the KATA type field otherwise; any type value other than
                // 1 gives 2. A DAN_KASHO of 0 counts as one location, so stair bar quantities are
                // not multiplied by zero. Any other value is used as it is.
                sCal.TekinBaisuDs = 1;
            }
            else
            {
                sCal.TekinBaisuDs = QR.DAN_KASHO;
            }

            // --- 踊り鉄筋 定数倍  ---------------- 
            if (QR.ODORI_KASHO == 0)
            {
                // The landing multiplier follows the same zero-to-one rule with ODORI_KASHO. Only
                // the landing bars in calTetsuOs read TekinBaisuOs.
                sCal.TekinBaisuOs = 1;
            }
            else
            {
                sCal.TekinBaisuOs = QR.ODORI_KASHO;
            }

            // 定着長基準の計算　定着長＝（蹴上＋踏面）×段数
            sCal.TekinLenFKD = (sCal.Fumizura + sCal.Keage) * sCal.Dansu;
            // TekinLenFKD is the unfolded length of the stepped profile: tread 0.25, riser 0.18
            // and 10 steps give (0.25 + 0.18) × 10 = 4.3 before MRnd20. The main, Inazuma,
            // diagonal and short bars use it as their length, so it must be set before calTetsuDs
            // runs.
            sCal.TekinLenFKD = CommonUtility.MRnd20(sCal.TekinLenFKD);
        }

        /// <summary>
        /// コンクリート計算を行います
        /// </summary>
        private void calConMain()
        {
            //段下地
            if (QR.DAN_LEN_METER > 0)
            {
                //段コンA
                this.calConDs((int)KAIDAN_CON_KEISAN_TYPE.CON_A);

                //段コンB
                this.calConDs((int)KAIDAN_CON_KEISAN_TYPE.CON_B);
            }

            //踊り場関係
            if (QR.ODORI_TANPEN_LEN_METER > 0)
            {
                // The landing is computed only when its short side is positive, and the stair run
                // only when DAN_LEN_METER is positive. The direct-input items are processed for
                // every row.
                this.calConOs();

            }

            //直接入力
            this.calConOther();
        }

        /// <summary>
        /// 段のコンクリート計算を行います
        /// </summary>
        private void calConDs(int idx)
        {
            // Called once per KAIDAN_CON_KEISAN_TYPE. Both records share the concrete strength
            // code, the width DAN_HABA_METER and the multiplier from DAN_KASHO; they differ only
            // in height and length.
            var result = this.getNewKaidanKeisanRecord();

            // --- 部材CD --------------
            result.BUZAI_CD = 1;
            // --- 種別 --------------
            result.CON_SHIKIBETSU = 0;
            // --- 共同CD　--------------
            result.CON_KYODO_CD = QR.CON_KYODO_CD;

            // --- 高さ／厚み ---------------
            if (idx == (int)KAIDAN_CON_KEISAN_TYPE.CON_A)
            {
                // CON_A takes the slab thickness as height.
                result.CON_TAKASA = QR.ATSU_METER;
            }
            else
            {
                // CON_B in an L shape also takes the thickness as height, paired with
                // DAN_TAKASA_METER as length below.
                if (QR.KEIJO_KBN == constr.KEIJO_KBN_L)
                {
                    result.CON_TAKASA = QR.ATSU_METER;
                }
                else
                {
                    // 斜長／高さ／長さ
                    result.CON_TAKASA = sCal.Fumizura;
                }
            }

            // --- 長さ／長さ／幅 ---------
            if (idx == (int)KAIDAN_CON_KEISAN_TYPE.CON_A)
            {
                // CON_A uses the plan length for an L shape and the sloped length ShamenLen for
                // any other shape code.
                result.CON_LEN = (QR.KEIJO_KBN == constr.KEIJO_KBN_L) ? QR.DAN_LEN_METER : sCal.ShamenLen;
            }
            else
            {
                // For a straight stair, CON_B multiplies the tread by half the height. The steps
                // are triangles of riser × tread / 2, and riser × Dansu equals the height. So
                // tread 0.25 and height 1.8 give 0.25 × 0.9 = 0.225 per metre of width, the same
                // as 10 × 0.18 × 0.25 / 2.
                result.CON_LEN = (QR.KEIJO_KBN == constr.KEIJO_KBN_L) ? QR.DAN_TAKASA_METER : CommonUtility.MRound(QR.DAN_TAKASA_METER / 2.0m, 2);
            }

            // CON_LEN is rounded with MRnd20 after either branch, and the width is rounded the
            // same way. CON_TAKASA is stored as it is.
            result.CON_LEN = CommonUtility.MRnd20(result.CON_LEN);


            // --- 長さ／高さ／高さ ---------
            result.CON_HABA = CommonUtility.MRnd20(QR.DAN_HABA_METER);
            // --- 箇所数 ---------
            result.CON_KASHO = 1;
            // --- 倍数 ----------
            result.CON_BAISU = retZeroToOne(QR.DAN_KASHO);
            // --- 数量 ----------
            result.CON_SURYO = SetCalcConSuryo(result);
            // --- 数量記入 --------------------
            this.SetKeisanRecord(result);
        }

        /// <summary>
        /// 踊場のコンクリート計算を行います
        /// </summary>
        private void calConOs()
        {
            // The landing slab uses its own thickness, the short side as CON_HABA, the long side
            // as CON_LEN and ODORI_KASHO as multiplier. It is one record with one location, like
            // each stair concrete record.
            var result = this.getNewKaidanKeisanRecord();

            // --- 部材CD --------------
            result.BUZAI_CD = 1;
            // --- 種別 --------------
            result.CON_SHIKIBETSU = 0;
            // --- 共同CD　--------------
            result.CON_KYODO_CD = QR.CON_KYODO_CD;

            // --- 高さ／厚み ---------------
            result.CON_TAKASA = QR.ODORI_ATSU_METER;
            // --- 長さ／長さ／幅 ---------
            result.CON_HABA = CommonUtility.MRnd20(QR.ODORI_TANPEN_LEN_METER);
            // --- 長さ／高さ／高さ ---------
            result.CON_LEN = CommonUtility.MRnd20(QR.ODORI_CHOHEN_LEN_METER);
            // --- 箇所数 ---------
            result.CON_KASHO = 1;
            // --- 倍数 ----------
            result.CON_BAISU = retZeroToOne(QR.ODORI_KASHO);
            // --- 数量 ----------
            result.CON_SURYO = SetCalcConSuryo(result);
            // --- 数量記入 --------------------
            this.SetKeisanRecord(result);
        }

        /// <summary>
        /// 直接入力情報のコンクリート計算を行います
        /// </summary>
        private void calConOther()
        {
            // Up to four directly entered concrete items are read from the HOKA_1 to HOKA_4
            // columns. An item counts as present only when its height formula string is non-empty.
            // For an absent item a record is still created but never written.
            for (int index = 1; index <= 4; index++)
            {
                // The dictionary maps the symbols T, H, L and W to the stair thickness, height,
                // plan length and width. It is passed with the formula strings to CalOtherCon and
                // is rebuilt on every pass of the loop.
                string szai_cd = "T";
                string szai_hab = "H";
                string szai_nag = "L";
                string szai_wid = "W";
                Dictionary<string, decimal> can_len = new Dictionary<string, decimal>();
                can_len.Add(szai_hab, QR.DAN_TAKASA_METER);
                can_len.Add(szai_wid, QR.DAN_HABA_METER);
                can_len.Add(szai_nag, QR.DAN_LEN_METER);
                can_len.Add(szai_cd, QR.ATSU_METER);

                // A fresh record is built for each item, so the strength code, minus flag and
                // location count set below belong only to that item.
                var result = this.getNewKaidanKeisanRecord();

                // Empty defaults keep the later IsNullOrEmpty check false when the switch fills
                // nothing for this item.
                string ssari_con_kyodo_cd = "";
                string sCon_taka = "";
                string sCon_hab = "";
                string sCon_len = "";
                switch (index)
                {
                    case 1:
                        // The item's strength code, minus flag, three formula strings and location
                        // count are copied only when the height formula exists. The width and
                        // length formulas are not checked here.
                        if (!string.IsNullOrEmpty(QR.HOKA_1_CON_TAKASA_SHIKI))
                        {
                            result.CON_KYODO_CD = QR.HOKA_1_CON_KYODO_CD;
                            ssari_con_kyodo_cd = QR.HOKA_1_CON_MINUS_SHIJI;
                            sCon_taka = QR.HOKA_1_CON_TAKASA_SHIKI;
                            sCon_hab = QR.HOKA_1_CON_HABA_SHIKI;
                            sCon_len = QR.HOKA_1_CON_LEN_SHIKI;
                            result.CON_KASHO = QR.HOKA_1_CON_KASHO;
                        }
                        break;

                    case 2:
                        // Item 2 reads the same set of fields from the HOKA_2 columns under the
                        // same height-formula condition.
                        if (!string.IsNullOrEmpty(QR.HOKA_2_CON_TAKASA_SHIKI))
                        {
                            result.CON_KYODO_CD = QR.HOKA_2_CON_KYODO_CD;
                            ssari_con_kyodo_cd = QR.HOKA_2_CON_MINUS_SHIJI;
                            sCon_taka = QR.HOKA_2_CON_TAKASA_SHIKI;
                            sCon_hab = QR.HOKA_2_CON_HABA_SHIKI;
                            sCon_len = QR.HOKA_2_CON_LEN_SHIKI;
                            result.CON_KASHO = QR.HOKA_2_CON_KASHO;
                        }
                        break;

                    case 3:
                        // Item 3 reads the same set of fields from the HOKA_3 columns.
                        if (!string.IsNullOrEmpty(QR.HOKA_3_CON_TAKASA_SHIKI))
                        {
                            result.CON_KYODO_CD = QR.HOKA_3_CON_KYODO_CD;
                            ssari_con_kyodo_cd = QR.HOKA_3_CON_MINUS_SHIJI;
                            sCon_taka = QR.HOKA_3_CON_TAKASA_SHIKI;
                            sCon_hab = QR.HOKA_3_CON_HABA_SHIKI;
                            sCon_len = QR.HOKA_3_CON_LEN_SHIKI;
                            result.CON_KASHO = QR.HOKA_3_CON_KASHO;
                        }
                        break;

                    case 4:
                        // Item 4 reads the same set of fields from the HOKA_4 columns.
                        if (!string.IsNullOrEmpty(QR.HOKA_4_CON_TAKASA_SHIKI))
                        {
                            result.CON_KYODO_CD = QR.HOKA_4_CON_KYODO_CD;
                            ssari_con_kyodo_cd = QR.HOKA_4_CON_MINUS_SHIJI;
                            sCon_taka = QR.HOKA_4_CON_TAKASA_SHIKI;
                            sCon_hab = QR.HOKA_4_CON_HABA_SHIKI;
                            sCon_len = QR.HOKA_4_CON_LEN_SHIKI;
                            result.CON_KASHO = QR.HOKA_4_CON_KASHO;
                        }
                        break;
                }

                // Every item gets its multiplier from DAN_KASHO through retZeroToOne, like the
                // stair records; .Value reads its nullable result.
                result.CON_BAISU = retZeroToOne(QR.DAN_KASHO).Value;

                // Only items whose height formula was copied are evaluated and written.
                if (!string.IsNullOrEmpty(sCon_taka))
                {
                    // CalOtherCon receives the record, the symbol map, the minus flag and the
                    // three formulas. SetKeisanRecord stores the record only after it returns.
                    this.CalOtherCon(result, can_len, ssari_con_kyodo_cd, sCon_taka, sCon_hab, sCon_len);
                    // --- 数量記入 --------------------
                    this.SetKeisanRecord(result);
                }
            }
        }

        /// <summary>
        /// 型枠計算を行います
        /// </summary>
        private void calKataMain()
        {
            //段下地
            if (QR.DAN_LEN_METER > 0)
            {
                // Stair formwork needs a positive plan length and landing formwork a positive
                // short side, as in calConMain. Direct-input items are processed for every row.
                this.calKataDs();
            }

            //踊り場関係
            if (QR.ODORI_TANPEN_LEN_METER > 0)
            {
                this.calKataOs();
            }
            //直接入力
            this.calKataOther();
        }

        /// <summary>
        /// 段関連の型枠計算を行います
        /// </summary>
        private void calKataDs()
        {
            // The stair run produces formwork A (bottom or riser faces), B (step side faces) and C
            // (slab side faces) in that order. Each may write nothing when its own conditions
            // fail.
            this.calSetKataA((int)KAIDAN_KATA_SLAB_TYPE.DAN);

            this.calSetKataB((int)KAIDAN_KATA_SLAB_TYPE.DAN);

            this.calSetKataC();

        }

        /// <summary>
        /// 踊り場関連の型枠計算を行います
        /// </summary>
        private void calKataOs()
        {
            // Landings have only the A variant (soffit) and the B variant (stop edge). Formwork C
            // is stair-only.
            this.calSetKataA((int)KAIDAN_KATA_SLAB_TYPE.ODORIBA);

            this.calSetKataB((int)KAIDAN_KATA_SLAB_TYPE.ODORIBA);
        }

        /// <summary>
        /// 段型枠Ａ（蹴込底又は蹴上）の型枠計算を行います
        /// </summary>
        /// <param name="itype">作成タイプ（slab）</param>
        private void calSetKataA(int itype)
        {
            // The enum value passed as the third argument of calSetKataData becomes WAKU_KASHO. So
            // SOKO counts one face, KEAGE two faces and 0 none.
            switch (itype)
            {
                case (int)KAIDAN_KATA_SLAB_TYPE.DAN:
                    // Only an empty shape code (after IsNullSpace) or "L" produces stair formwork
                    // here; any other KEIJO_KBN writes nothing.
                    switch (CommonUtility.IsNullSpace(QR.KEIJO_KBN))
                    {
                        case constr.KEIJO_KBN_NON:

                            // For a straight stair, the sloped soffit (width × ShamenLen) is
                            // counted once only when a formwork type other than "0" is set. The
                            // width × height face below is always counted once.
                            if (QR.KATASHU_CD != constr.KATASHU_CD_0)
                            {
                                this.calSetKataData(QR.DAN_HABA_METER, sCal.ShamenLen, (int)KAIDAN_KATA_KEISAN_TYPE.SOKO, QR.DAN_KASHO);
                            }

                            this.calSetKataData(QR.DAN_HABA_METER, QR.DAN_TAKASA_METER, (int)KAIDAN_KATA_KEISAN_TYPE.SOKO, QR.DAN_KASHO);
                            // UWA_WAKU_CALC_TYPE 1 adds a top surface over Dansu − 1 treads; for
                            // example, 0.25 × 9 = 2.25. It calls calSetKataDataBase directly, so
                            // that length keeps its MRnd30 rounding instead of being rounded again
                            // by MRnd20.
                            if (this.kaidanKijun.UWA_WAKU_CALC_TYPE == 1)
                            {
                                this.calSetKataDataBase(CommonUtility.MRnd20(QR.DAN_HABA_METER), CommonUtility.MRnd30(sCal.Fumizura * (sCal.Dansu - 1)), (int)KAIDAN_KATA_KEISAN_TYPE.SOKO, QR.DAN_KASHO);
                            }

                            break;

                        case constr.KEIJO_KBN_L:

                            // For the L shape, the plan-length face is counted two, one or zero
                            // times. With top option 1 it is two with a formwork type and one
                            // without. Otherwise it is one with a type and zero without.
                            int ikasyo;

                            if (this.kaidanKijun.UWA_WAKU_CALC_TYPE == 1)
                            {
                                if (QR.KATASHU_CD != constr.KATASHU_CD_0)
                                {
                                    ikasyo = (int)KAIDAN_KATA_KEISAN_TYPE.KEAGE;
                                }
                                else
                                {
                                    ikasyo = (int)KAIDAN_KATA_KEISAN_TYPE.SOKO;
                                }
                            }
                            else
                            {
                                if (QR.KATASHU_CD != constr.KATASHU_CD_0)
                                {
                                    ikasyo = (int)KAIDAN_KATA_KEISAN_TYPE.SOKO;
                                }
                                else
                                {
                                    // With ikasyo 0 a record is still written, carrying WAKU_KASHO
                                    // 0.
                                    ikasyo = 0;
                                }
                            }

                            this.calSetKataData(QR.DAN_HABA_METER, QR.DAN_LEN_METER, ikasyo, QR.DAN_KASHO);

                            // The height face of an L shape counts twice when a formwork type is
                            // set and once otherwise.
                            this.calSetKataData(QR.DAN_HABA_METER, QR.DAN_TAKASA_METER, QR.KATASHU_CD != constr.KATASHU_CD_0 ? (int)KAIDAN_KATA_KEISAN_TYPE.KEAGE : (int)KAIDAN_KATA_KEISAN_TYPE.SOKO, QR.DAN_KASHO);

                            break;
                    }

                    break;

                case (int)KAIDAN_KATA_SLAB_TYPE.ODORIBA:

                    // A landing soffit (short × long side, ODORI_KASHO multiplier) is counted only
                    // when a formwork type other than "0" is set.
                    if (QR.KATASHU_CD != constr.KATASHU_CD_0)
                    {
                        this.calSetKataData(QR.ODORI_TANPEN_LEN_METER, QR.ODORI_CHOHEN_LEN_METER, (int)KAIDAN_KATA_KEISAN_TYPE.SOKO, QR.ODORI_KASHO);
                    }

                    break;
            }
        }

        /// <summary>段型枠Ｂ（蹴込側面又は踏面）の型枠計算を行います</summary>
        /// <param name="itype">作成タイプ（slab）</param>
        private void calSetKataB(int itype)
        {
            // Formwork B: step sides for the stair run, the stop edge for the landing.
            switch (itype)
            {
                case (int)KAIDAN_KATA_SLAB_TYPE.DAN:

                    // Step side forms exist only for join code "1" or "2". int.Parse turns that
                    // code into WAKU_KASHO, so one or two sides are counted. The check keeps
                    // int.Parse from seeing any other code.
                    if (QR.JOIN_KBN == constr.JOIN_KBN_1 || QR.JOIN_KBN == constr.JOIN_KBN_2)
                    {
                        switch (CommonUtility.IsNullSpace(QR.KEIJO_KBN))
                        {
                            case constr.KEIJO_KBN_NON:
                                // For a straight stair, the step side area is riser × half the
                                // plan length. The triangles riser × tread / 2, summed over Dansu
                                // steps, give riser × DAN_LEN / 2; for example, 0.18 × 3.0 / 2 =
                                // 0.27, with the half length rounded by MRnd20.
                                this.calSetKataData(sCal.Keage, CommonUtility.MRnd20(QR.DAN_LEN_METER / constr.d2), int.Parse(QR.JOIN_KBN), QR.DAN_KASHO);
                                break;

                            case constr.KEIJO_KBN_L:
                                // An L-shaped stair uses slab thickness × plan length instead.
                                this.calSetKataData(QR.ATSU_METER, QR.DAN_LEN_METER, int.Parse(QR.JOIN_KBN), QR.DAN_KASHO);
                                break;
                        }
                    }
                    break;

                case (int)KAIDAN_KATA_SLAB_TYPE.ODORIBA:

                    // The landing stop edge is thickness × ODORI_TOME_LEN_METER, counted once, and
                    // only when that length is positive.
                    if (QR.ODORI_TOME_LEN_METER > 0)
                    {
                        this.calSetKataData(QR.ODORI_ATSU_METER, QR.ODORI_TOME_LEN_METER, (int)KAIDAN_KATA_KEISAN_TYPE.SOKO, QR.ODORI_KASHO);
                    }

                    break;
            }
        }

        /// <summary>
        /// 段型枠Ｃ（段側面）の型枠計算を行います
        /// </summary>
        private void calSetKataC()
        {
            // Slab side forms also count one or two faces from the join code. A straight stair
            // uses thickness × sloped length, an L shape thickness × height; other shape codes
            // write nothing.
            if (QR.JOIN_KBN == constr.JOIN_KBN_1 || QR.JOIN_KBN == constr.JOIN_KBN_2)
            {
                switch (CommonUtility.IsNullSpace(QR.KEIJO_KBN))
                {
                    case constr.KEIJO_KBN_NON:

                        this.calSetKataData(QR.ATSU_METER, sCal.ShamenLen, int.Parse(QR.JOIN_KBN), QR.DAN_KASHO);
                        break;

                    case constr.KEIJO_KBN_L:

                        this.calSetKataData(QR.ATSU_METER, QR.DAN_TAKASA_METER, int.Parse(QR.JOIN_KBN), QR.DAN_KASHO);
                        break;
                }
            }
        }

        /// <summary>
        /// 型枠計算結果に四捨五入して入力します
        /// </summary>
        /// <param name="dhaba">幅</param>
        /// <param name="dnagasa"></param>
        /// <param name="ikasyo"></param>
        /// <param name="ibaisu"></param>
        private void calSetKataData(decimal dhaba, decimal dnagasa, int ikasyo, int ibaisu)
        {
            // Both dimensions are rounded with MRnd20 here. Callers that need a different
            // rounding, such as the top surface in calSetKataA, call calSetKataDataBase directly.
            this.calSetKataDataBase(CommonUtility.MRnd20(dhaba), CommonUtility.MRnd20(dnagasa), ikasyo, ibaisu);
        }

        /// <summary>
        /// 型枠の計算をして結果を記入します（四捨五入無し）
        /// </summary>
        /// <param name="dhaba"></param>
        /// <param name="dnagasa"></param>
        /// <param name="ikasyo"></param>
        /// <param name="ibaisu"></param>
        private void calSetKataDataBase(decimal dhaba, decimal dnagasa, int ikasyo, int ibaisu)
        {
            // Every formwork record gets BUZAI_CD 2 and the row's KATASHU_CD, with "0" replaced by
            // "1". A multiplier of 0 becomes 1 before SetCalcWakuSuryo receives the record.
            var result = this.getNewKaidanKeisanRecord();

            // --- 部材CD --------------
            result.BUZAI_CD = 2;
            // --- 種別 --------------
            result.WAKU_SHIKIBETSU = 0;
            // --- 型枠種別 ---------
            result.KATASHU_CD = QR.KATASHU_CD != constr.KATASHU_CD_0 ? QR.KATASHU_CD : constr.KATASHU_CD_1;
            // --- 幅 ---------
            result.WAKU_HABA = dhaba;
            // --- 長さ ---------
            result.WAKU_LEN = dnagasa;
            // --- 箇所数 ---------
            result.WAKU_KASHO = ikasyo;
            // --- 倍数 ---------
            result.WAKU_BAISU = ibaisu != 0 ? ibaisu : 1;
            // --- 数量 ---------
            result.WAKU_SURYO = SetCalcWakuSuryo(result);
            // --- 数量記入 --------------------
            this.SetKeisanRecord(result);
        }

        /// <summary>
        /// 直接入力情報の型枠計算を行います
        /// </summary>
        private void calKataOther()
        {

            // Four directly entered formwork items, present only when the width formula string is
            // non-empty. Formwork items have width and length formulas but no height formula.
            for (int index = 1; index <= 4; index++)
            {
                // --- 直接入力項目 ----------

                string szai_cd = "T";
                // Same symbol map as the concrete items: T thickness, H height, L plan length, W
                // width. It is rebuilt on each pass.
                string szai_hab = "H";
                string szai_nag = "L";
                string szai_wid = "W";
                Dictionary<string, decimal> can_len = new Dictionary<string, decimal>();
                can_len.Add(szai_hab, QR.DAN_TAKASA_METER);
                can_len.Add(szai_wid, QR.DAN_HABA_METER);
                can_len.Add(szai_nag, QR.DAN_LEN_METER);
                can_len.Add(szai_cd, QR.ATSU_METER);

                // A fresh record per item, so the formwork type and count below belong only to
                // that item.
                var result = this.getNewKaidanKeisanRecord();

                // Empty defaults mean an item whose width formula is empty is skipped by the check
                // after the switch.
                string ssari_waku_kataku_cd = "";
                string sWaku_hab = "";
                string sWaku_len = "";
                switch (index)
                {
                    case 1:
                        // Formwork type, minus flag, both formulas and the count are copied only
                        // for a present item. KATASHU_CD is taken as entered, not remapped from
                        // "0" as in calSetKataDataBase.
                        if (!string.IsNullOrEmpty(QR.HOKA_1_WAKU_HABA_SHIKI))
                        {
                            result.KATASHU_CD = QR.HOKA_1_KATASHU_CD;
                            ssari_waku_kataku_cd = QR.HOKA_1_WAKU_MINUS_SHIJI;
                            sWaku_hab = QR.HOKA_1_WAKU_HABA_SHIKI;
                            sWaku_len = QR.HOKA_1_WAKU_LEN_SHIKI;
                            result.WAKU_KASHO = QR.HOKA_1_WAKU_KASHO;
                        }
                        break;

                    case 2:
                        // Item 2 copies the same fields from the HOKA_2 columns.
                        if (!string.IsNullOrEmpty(QR.HOKA_2_WAKU_HABA_SHIKI))
                        {
                            result.KATASHU_CD = QR.HOKA_2_KATASHU_CD;
                            ssari_waku_kataku_cd = QR.HOKA_2_WAKU_MINUS_SHIJI;
                            sWaku_hab = QR.HOKA_2_WAKU_HABA_SHIKI;
                            sWaku_len = QR.HOKA_2_WAKU_LEN_SHIKI;
                            result.WAKU_KASHO = QR.HOKA_2_WAKU_KASHO;
                        }
                        break;

                    case 3:
                        // Item 3 copies the same fields from the HOKA_3 columns.
                        if (!string.IsNullOrEmpty(QR.HOKA_3_WAKU_HABA_SHIKI))
                        {
                            result.KATASHU_CD = QR.HOKA_3_KATASHU_CD;
                            ssari_waku_kataku_cd = QR.HOKA_3_WAKU_MINUS_SHIJI;
                            sWaku_hab = QR.HOKA_3_WAKU_HABA_SHIKI;
                            sWaku_len = QR.HOKA_3_WAKU_LEN_SHIKI;
                            result.WAKU_KASHO = QR.HOKA_3_WAKU_KASHO;
                        }
                        break;

                    case 4:
                        // Item 4 copies the same fields from the HOKA_4 columns.
                        if (!string.IsNullOrEmpty(QR.HOKA_4_WAKU_HABA_SHIKI))
                        {
                            result.KATASHU_CD = QR.HOKA_4_KATASHU_CD;
                            ssari_waku_kataku_cd = QR.HOKA_4_WAKU_MINUS_SHIJI;
                            sWaku_hab = QR.HOKA_4_WAKU_HABA_SHIKI;
                            sWaku_len = QR.HOKA_4_WAKU_LEN_SHIKI;
                            result.WAKU_KASHO = QR.HOKA_4_WAKU_KASHO;
                        }
                        break;
                }

                // The multiplier follows DAN_KASHO through retZeroToOne for every item, as for
                // concrete.
                result.WAKU_BAISU = retZeroToOne(QR.DAN_KASHO).Value;

                if (!string.IsNullOrEmpty(sWaku_hab))
                {
                    // CalOtherKata receives the record, the symbol map, the minus flag and both
                    // formulas, and the record is stored only after it returns.
                    this.CalOtherKata(result, can_len, ssari_waku_kataku_cd, sWaku_hab, sWaku_len);
                    // --- 数量記入 --------------------
                    this.SetKeisanRecord(result);
                }
            }
        }

        #region 定着長

        /// <summary>
        /// 段鉄筋の継手・定着長さを計算を行います
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private decimal calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE idx, UdtKeisan result)
        {
            // Any enum value not listed in the switch returns 0.
            decimal rtn_nagasa = 0;

            // A record without a diameter passes 0. ZAI_CD and TEKIN_KEI must be set on result
            // before calling, because both are forwarded to CalTeichakuTsugiteNagasa.
            int iTekin_kei = result.TEKIN_KEI ?? 0;


            // Each case forwards the TYPE, KIGO, KBAI and LEN fields of one kijun parameter set,
            // plus the row's concrete strength code, the material code and the diameter. Values
            // ending _1 and _2 read TEI (anchorage) fields; _3 and _4 read TGT (joint) fields. Odd
            // values use NIHEN sets and even values KATA sets. Callers pick between them by
            // whether JOIN_KBN is empty.
            switch (idx)
            {
                // 図心金筋上端筋
                case DAN_TEI_TUGITE_TYPE.TOSHI_UWA_1:
                    // Top main bar anchorage for an empty join code.
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                                    this.kaidanKijun.NIHEN_UWA_TOSHI_TEI_TYPE.Value,
                                                    this.kaidanKijun.NIHEN_UWA_TOSHI_TEI_KIGO.Value,
                                                    this.kaidanKijun.NIHEN_UWA_TOSHI_TEI_KBAI.Value,
                                                    this.kaidanKijun.NIHEN_UWA_TOSHI_TEI_LEN.Value,
                                                    this.QR.CON_KYODO_CD,
                                                    result.ZAI_CD,
                                                    iTekin_kei);
                    break;
                case DAN_TEI_TUGITE_TYPE.TOSHI_UWA_2:
                    // Top main bar anchorage when a join code is set.
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                   this.kaidanKijun.KATA_UWA_TOSHI_TEI_TYPE.Value,
                                   this.kaidanKijun.KATA_UWA_TOSHI_TEI_KIGO.Value,
                                   this.kaidanKijun.KATA_UWA_TOSHI_TEI_KBAI.Value,
                                   this.kaidanKijun.KATA_UWA_TOSHI_TEI_LEN.Value,
                                   this.QR.CON_KYODO_CD,
                                   result.ZAI_CD,
                                   iTekin_kei);
                    break;

                // Top main bar joint parameters; _3 is used for an empty join code.
                case DAN_TEI_TUGITE_TYPE.TOSHI_UWA_3:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                   this.kaidanKijun.NIHEN_UWA_TOSHI_TGT_TYPE.Value,
                                   this.kaidanKijun.NIHEN_UWA_TOSHI_TGT_KIGO.Value,
                                   this.kaidanKijun.NIHEN_UWA_TOSHI_TGT_KBAI.Value,
                                   this.kaidanKijun.NIHEN_UWA_TOSHI_TGT_LEN.Value,
                                   this.QR.CON_KYODO_CD,
                                   result.ZAI_CD,
                                   iTekin_kei);
                    break;
                // Top main bar joint parameters when a join code is set.
                case DAN_TEI_TUGITE_TYPE.TOSHI_UWA_4:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                   this.kaidanKijun.KATA_UWA_TOSHI_TGT_TYPE.Value,
                                   this.kaidanKijun.KATA_UWA_TOSHI_TGT_KIGO.Value,
                                   this.kaidanKijun.KATA_UWA_TOSHI_TGT_KBAI.Value,
                                   this.kaidanKijun.KATA_UWA_TOSHI_TGT_LEN.Value,
                                   this.QR.CON_KYODO_CD,
                                   result.ZAI_CD,
                                   iTekin_kei);
                    break;

                // 図心金筋下端筋
                case DAN_TEI_TUGITE_TYPE.TOSHI_SHITA_1:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                   this.kaidanKijun.NIHEN_SHITA_TOSHI_TEI_TYPE.Value,
                                   this.kaidanKijun.NIHEN_SHITA_TOSHI_TEI_KIGO.Value,
                                   this.kaidanKijun.NIHEN_SHITA_TOSHI_TEI_KBAI.Value,
                                   this.kaidanKijun.NIHEN_SHITA_TOSHI_TEI_LEN.Value,
                                   this.QR.CON_KYODO_CD,
                                   result.ZAI_CD,
                                   iTekin_kei);
                    break;
                case DAN_TEI_TUGITE_TYPE.TOSHI_SHITA_2:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                  this.kaidanKijun.KATA_SHITA_TOSHI_TEI_TYPE.Value,
                                  this.kaidanKijun.KATA_SHITA_TOSHI_TEI_KIGO.Value,
                                  this.kaidanKijun.KATA_SHITA_TOSHI_TEI_KBAI.Value,
                                  this.kaidanKijun.KATA_SHITA_TOSHI_TEI_LEN.Value,
                                  this.QR.CON_KYODO_CD,
                                  result.ZAI_CD,
                                  iTekin_kei);
                    break;

                case DAN_TEI_TUGITE_TYPE.TOSHI_SHITA_3:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                   this.kaidanKijun.NIHEN_SHITA_TOSHI_TGT_TYPE.Value,
                                   this.kaidanKijun.NIHEN_SHITA_TOSHI_TGT_KIGO.Value,
                                   this.kaidanKijun.NIHEN_SHITA_TOSHI_TGT_KBAI.Value,
                                   this.kaidanKijun.NIHEN_SHITA_TOSHI_TGT_LEN.Value,
                                   this.QR.CON_KYODO_CD,
                                   result.ZAI_CD,
                                   iTekin_kei);
                    break;
                case DAN_TEI_TUGITE_TYPE.TOSHI_SHITA_4:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                   this.kaidanKijun.KATA_SHITA_TOSHI_TGT_TYPE.Value,
                                   this.kaidanKijun.KATA_SHITA_TOSHI_TGT_KIGO.Value,
                                   this.kaidanKijun.KATA_SHITA_TOSHI_TGT_KBAI.Value,
                                   this.kaidanKijun.KATA_SHITA_TOSHI_TGT_LEN.Value,
                                   this.QR.CON_KYODO_CD,
                                   result.ZAI_CD,
                                   iTekin_kei);
                    break;

                // ｲﾅｽﾞﾏ筋
                case DAN_TEI_TUGITE_TYPE.INAZUMA_1:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                  this.kaidanKijun.NIHEN_INAZUMA_TEI_TYPE.Value,
                                  this.kaidanKijun.NIHEN_INAZUMA_TEI_KIGO.Value,
                                  this.kaidanKijun.NIHEN_INAZUMA_TEI_KBAI.Value,
                                  this.kaidanKijun.NIHEN_INAZUMA_TEI_LEN.Value,
                                  this.QR.CON_KYODO_CD,
                                  result.ZAI_CD,
                                  iTekin_kei);
                    break;
                case DAN_TEI_TUGITE_TYPE.INAZUMA_2:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                 this.kaidanKijun.KATA_INAZUMA_TEI_TYPE.Value,
                                 this.kaidanKijun.KATA_INAZUMA_TEI_KIGO.Value,
                                 this.kaidanKijun.KATA_INAZUMA_TEI_KBAI.Value,
                                 this.kaidanKijun.KATA_INAZUMA_TEI_LEN.Value,
                                 this.QR.CON_KYODO_CD,
                                 result.ZAI_CD,
                                 iTekin_kei);
                    break;
                case DAN_TEI_TUGITE_TYPE.INAZUMA_3:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                  this.kaidanKijun.NIHEN_INAZUMA_TGT_TYPE.Value,
                                  this.kaidanKijun.NIHEN_INAZUMA_TGT_KIGO.Value,
                                  this.kaidanKijun.NIHEN_INAZUMA_TGT_KBAI.Value,
                                  this.kaidanKijun.NIHEN_INAZUMA_TGT_LEN.Value,
                                  this.QR.CON_KYODO_CD,
                                  result.ZAI_CD,
                                  iTekin_kei);
                    break;

                case DAN_TEI_TUGITE_TYPE.INAZUMA_4:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                  this.kaidanKijun.KATA_INAZUMA_TGT_TYPE.Value,
                                  this.kaidanKijun.KATA_INAZUMA_TGT_KIGO.Value,
                                  this.kaidanKijun.KATA_INAZUMA_TGT_KBAI.Value,
                                  this.kaidanKijun.KATA_INAZUMA_TGT_LEN.Value,
                                  this.QR.CON_KYODO_CD,
                                  result.ZAI_CD,
                                  iTekin_kei);
                    break;

                // 段鉄筋
                case DAN_TEI_TUGITE_TYPE.DAN_UWA_1:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                    this.kaidanKijun.NIHEN_UWA_DANKIN_TEI_TYPE.Value,
                                    this.kaidanKijun.NIHEN_UWA_DANKIN_TEI_KIGO.Value,
                                    this.kaidanKijun.NIHEN_UWA_DANKIN_TEI_KBAI.Value,
                                    this.kaidanKijun.NIHEN_UWA_DANKIN_TEI_LEN.Value,
                                    this.QR.CON_KYODO_CD,
                                    result.ZAI_CD,
                                    iTekin_kei);
                    break;
                case DAN_TEI_TUGITE_TYPE.DAN_UWA_2:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                  this.kaidanKijun.KATA_UWA_DANKIN_TEI_TYPE.Value,
                                  this.kaidanKijun.KATA_UWA_DANKIN_TEI_KIGO.Value,
                                  this.kaidanKijun.KATA_UWA_DANKIN_TEI_KBAI.Value,
                                  this.kaidanKijun.KATA_UWA_DANKIN_TEI_LEN.Value,
                                  this.QR.CON_KYODO_CD,
                                  result.ZAI_CD,
                                  iTekin_kei);
                    break;

                case DAN_TEI_TUGITE_TYPE.DAN_UWA_3:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                  this.kaidanKijun.NIHEN_UWA_DANKIN_TGT_TYPE.Value,
                                  this.kaidanKijun.NIHEN_UWA_DANKIN_TGT_KIGO.Value,
                                  this.kaidanKijun.NIHEN_UWA_DANKIN_TGT_KBAI.Value,
                                  this.kaidanKijun.NIHEN_UWA_DANKIN_TGT_LEN.Value,
                                  this.QR.CON_KYODO_CD,
                                  result.ZAI_CD,
                                  iTekin_kei);
                    break;

                case DAN_TEI_TUGITE_TYPE.DAN_UWA_4:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                  this.kaidanKijun.KATA_UWA_DANKIN_TGT_TYPE.Value,
                                  this.kaidanKijun.KATA_UWA_DANKIN_TGT_KIGO.Value,
                                  this.kaidanKijun.KATA_UWA_DANKIN_TGT_KBAI.Value,
                                  this.kaidanKijun.KATA_UWA_DANKIN_TGT_LEN.Value,
                                  this.QR.CON_KYODO_CD,
                                  result.ZAI_CD,
                                  iTekin_kei);
                    break;

                case DAN_TEI_TUGITE_TYPE.DAN_SHITA_1:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                  this.kaidanKijun.NIHEN_SHITA_DANKIN_TEI_TYPE.Value,
                                  this.kaidanKijun.NIHEN_SHITA_DANKIN_TEI_KIGO.Value,
                                  this.kaidanKijun.NIHEN_SHITA_DANKIN_TEI_KBAI.Value,
                                  this.kaidanKijun.NIHEN_SHITA_DANKIN_TEI_LEN.Value,
                                  this.QR.CON_KYODO_CD,
                                  result.ZAI_CD,
                                  iTekin_kei);

                    break;
                case DAN_TEI_TUGITE_TYPE.DAN_SHITA_2:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                 this.kaidanKijun.KATA_SHITA_DANKIN_TEI_TYPE.Value,
                                 this.kaidanKijun.KATA_SHITA_DANKIN_TEI_KIGO.Value,
                                 this.kaidanKijun.KATA_SHITA_DANKIN_TEI_KBAI.Value,
                                 this.kaidanKijun.KATA_SHITA_DANKIN_TEI_LEN.Value,
                                 this.QR.CON_KYODO_CD,
                                 result.ZAI_CD,
                                 iTekin_kei);
                    break;

                case DAN_TEI_TUGITE_TYPE.DAN_SHITA_3:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                  this.kaidanKijun.NIHEN_SHITA_DANKIN_TGT_TYPE.Value,
                                  this.kaidanKijun.NIHEN_SHITA_DANKIN_TGT_KIGO.Value,
                                  this.kaidanKijun.NIHEN_SHITA_DANKIN_TGT_KBAI.Value,
                                  this.kaidanKijun.NIHEN_SHITA_DANKIN_TGT_LEN.Value,
                                  this.QR.CON_KYODO_CD,
                                  result.ZAI_CD,
                                  iTekin_kei);
                    break;

                case DAN_TEI_TUGITE_TYPE.DAN_SHITA_4:

                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                  this.kaidanKijun.KATA_SHITA_DANKIN_TGT_TYPE.Value,
                                  this.kaidanKijun.KATA_SHITA_DANKIN_TGT_KIGO.Value,
                                  this.kaidanKijun.KATA_SHITA_DANKIN_TGT_KBAI.Value,
                                  this.kaidanKijun.KATA_SHITA_DANKIN_TGT_LEN.Value,
                                  this.QR.CON_KYODO_CD,
                                  result.ZAI_CD,
                                  iTekin_kei);
                    break;

                // 斜補強筋
                case DAN_TEI_TUGITE_TYPE.NANAMEHOKYO_1:

                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                  this.kaidanKijun.DAN_NANA_HOKYO_TEI_TYPE.Value,
                                  this.kaidanKijun.DAN_NANA_HOKYO_TEI_KIGO.Value,
                                  this.kaidanKijun.DAN_NANA_HOKYO_TEI_KBAI.Value,
                                  this.kaidanKijun.DAN_NANA_HOKYO_TEI_LEN.Value,
                                  this.QR.CON_KYODO_CD,
                                  result.ZAI_CD,
                                  iTekin_kei);
                    break;
                case DAN_TEI_TUGITE_TYPE.NANAMEHOKYO_2:

                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                  this.kaidanKijun.DAN_NANA_HOKYO_TGT_TYPE.Value,
                                  this.kaidanKijun.DAN_NANA_HOKYO_TGT_KIGO.Value,
                                  this.kaidanKijun.DAN_NANA_HOKYO_TGT_KBAI.Value,
                                  this.kaidanKijun.DAN_NANA_HOKYO_TGT_LEN.Value,
                                  this.QR.CON_KYODO_CD,
                                  result.ZAI_CD,
                                  iTekin_kei);
                    break;

                // 短補強筋
                case DAN_TEI_TUGITE_TYPE.TANBUHOKYO_1:

                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                  this.kaidanKijun.DAN_TAN_HOKYO_TEI_TYPE.Value,
                                  this.kaidanKijun.DAN_TAN_HOKYO_TEI_KIGO.Value,
                                  this.kaidanKijun.DAN_TAN_HOKYO_TEI_KBAI.Value,
                                  this.kaidanKijun.DAN_TAN_HOKYO_TEI_LEN.Value,
                                  this.QR.CON_KYODO_CD,
                                  result.ZAI_CD,
                                  iTekin_kei);
                    break;
                case DAN_TEI_TUGITE_TYPE.TANBUHOKYO_2:

                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                  this.kaidanKijun.DAN_TAN_HOKYO_TGT_TYPE.Value,
                                  this.kaidanKijun.DAN_TAN_HOKYO_TGT_KIGO.Value,
                                  this.kaidanKijun.DAN_TAN_HOKYO_TGT_KBAI.Value,
                                  this.kaidanKijun.DAN_TAN_HOKYO_TGT_LEN.Value,
                                  this.QR.CON_KYODO_CD,
                                  result.ZAI_CD,
                                  iTekin_kei);
                    break;
                // Unlisted values leave rtn_nagasa at 0.
                default:
                    break;
            }

            return rtn_nagasa;
        }

        /// <summary>
        /// 段鉄筋の継手・定着長さを計算を行います（段鉄筋の継手数が有る場合のみ）
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private decimal calDanTsugiteNagasaZero(DAN_TEI_TUGITE_TYPE idx, UdtKeisan result)
        {
            decimal rtn_nagasa = 0;

            // A joint length is looked up only when TGT_KASHO is positive, so the caller must
            // assign TGT_KASHO from CalTsugiteKashoResult first. Otherwise 0 is returned.
            if (result.TGT_KASHO > 0)
            {
                rtn_nagasa = calDanTeichakuTsugiteNagasa(idx, result);
            }

            return rtn_nagasa;
        }

        /// <summary>
        /// 踊場鉄筋の継手・定着長さを計算を行います
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private decimal calOdoTeichakuTsugiteNagasa(ODO_TEI_TUGITE_TYPE idx, UdtKeisan result)
        {
            decimal rtn_nagasa = 0;

            // As for stair bars, ZAI_CD and TEKIN_KEI must be on result before the call, and a
            // missing diameter passes 0.
            int iTekin_kei = result.TEKIN_KEI ?? 0;

            switch (idx)
            {

                // 短版上端筋
                case ODO_TEI_TUGITE_TYPE.TANPEN_UWA_1:
                // Short-side and long-side landing bars share one parameter set per case, so the
                // TANPEN and CHOHEN values fall through to the same call. Landings have no
                // NIHEN/KATA split.
                case ODO_TEI_TUGITE_TYPE.CHOHEN_UWA_1:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                  this.kaidanKijun.ODORI_UWA_TEI_TYPE.Value,
                                  this.kaidanKijun.ODORI_UWA_TEI_KIGO.Value,
                                  this.kaidanKijun.ODORI_UWA_TEI_KBAI.Value,
                                  this.kaidanKijun.ODORI_UWA_TEI_LEN.Value,
                                  this.QR.CON_KYODO_CD,
                                  result.ZAI_CD,
                                  iTekin_kei);
                    break;

                // The _2 values read the TGT joint fields; the _1 values read the TEI anchorage
                // fields.
                case ODO_TEI_TUGITE_TYPE.TANPEN_UWA_2:
                case ODO_TEI_TUGITE_TYPE.CHOHEN_UWA_2:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                 this.kaidanKijun.ODORI_UWA_TGT_TYPE.Value,
                                 this.kaidanKijun.ODORI_UWA_TGT_KIGO.Value,
                                 this.kaidanKijun.ODORI_UWA_TGT_KBAI.Value,
                                 this.kaidanKijun.ODORI_UWA_TGT_LEN.Value,
                                 this.QR.CON_KYODO_CD,
                                 result.ZAI_CD,
                                 iTekin_kei);
                    break;

                case ODO_TEI_TUGITE_TYPE.TANPEN_SHITA_1:
                case ODO_TEI_TUGITE_TYPE.CHOHEN_SHITA_1:
                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                  this.kaidanKijun.ODORI_SHITA_TEI_TYPE.Value,
                                  this.kaidanKijun.ODORI_SHITA_TEI_KIGO.Value,
                                  this.kaidanKijun.ODORI_SHITA_TEI_KBAI.Value,
                                  this.kaidanKijun.ODORI_SHITA_TEI_LEN.Value,
                                  this.QR.CON_KYODO_CD,
                                  result.ZAI_CD,
                                  iTekin_kei);
                    break;

                case ODO_TEI_TUGITE_TYPE.TANPEN_SHITA_2:
                case ODO_TEI_TUGITE_TYPE.CHOHEN_SHITA_2:

                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                  this.kaidanKijun.ODORI_SHITA_TGT_TYPE.Value,
                                  this.kaidanKijun.ODORI_SHITA_TGT_KIGO.Value,
                                  this.kaidanKijun.ODORI_SHITA_TGT_KBAI.Value,
                                  this.kaidanKijun.ODORI_SHITA_TGT_LEN.Value,
                                  this.QR.CON_KYODO_CD,
                                  result.ZAI_CD,
                                  iTekin_kei);
                    break;

                // Landing short reinforcing bars have their own TAN_HOKYO sets, shared by both
                // sides.
                case ODO_TEI_TUGITE_TYPE.TAN_TANBUHOKYO_1:
                case ODO_TEI_TUGITE_TYPE.CHO_TANBUHOKYO_1:

                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                  this.kaidanKijun.ODORI_TAN_HOKYO_TEI_TYPE.Value,
                                  this.kaidanKijun.ODORI_TAN_HOKYO_TEI_KIGO.Value,
                                  this.kaidanKijun.ODORI_TAN_HOKYO_TEI_KBAI.Value,
                                  this.kaidanKijun.ODORI_TAN_HOKYO_TEI_LEN.Value,
                                  this.QR.CON_KYODO_CD,
                                  result.ZAI_CD,
                                  iTekin_kei);
                    break;

                case ODO_TEI_TUGITE_TYPE.TAN_TANBUHOKYO_2:
                case ODO_TEI_TUGITE_TYPE.CHO_TANBUHOKYO_2:

                    rtn_nagasa = this.CalTeichakuTsugiteNagasa(
                                  this.kaidanKijun.ODORI_TAN_HOKYO_TGT_TYPE.Value,
                                  this.kaidanKijun.ODORI_TAN_HOKYO_TGT_KIGO.Value,
                                  this.kaidanKijun.ODORI_TAN_HOKYO_TGT_KBAI.Value,
                                  this.kaidanKijun.ODORI_TAN_HOKYO_TGT_LEN.Value,
                                  this.QR.CON_KYODO_CD,
                                  result.ZAI_CD,
                                  iTekin_kei);
                    break;
                // Unlisted values return 0.
                default:
                    break;
            }

            return rtn_nagasa;
        }

        /// <summary>
        /// 踊場の継手・定着長さを計算を行います（踊場の継手数が有る場合のみ）
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private decimal calOdoTsugiteNagasaZero(ODO_TEI_TUGITE_TYPE idx, UdtKeisan result)
        {
            decimal rtn_nagasa = 0;

            // Joint length only when TGT_KASHO is positive, as in calDanTsugiteNagasaZero; the
            // count must be computed first.
            if (result.TGT_KASHO > 0)
            {
                rtn_nagasa = calOdoTeichakuTsugiteNagasa(idx, result);
            }

            return rtn_nagasa;
        }

        #endregion

        #region 金筋数量

        /// <summary>
        /// 図心筋の継手長さ計算を行います
        /// </summary>
        /// <param name="idx">上端 or 下端</param>
        /// <returns></returns>
        private decimal calTgtLenToshiKin(KAIDAN_PROC idx, UdtKeisan result)
        {
            decimal dtgt_len = 0;

            // No joint count means no joint length. Otherwise the joint set is chosen by layer
            // (STEP1 top, STEP2 bottom) and by JOIN_KBN: an empty code uses the NIHEN set (_3),
            // any other code the KATA set (_4).
            if (result.TGT_KASHO > 0)
            {
                switch (idx)
                {
                    case KAIDAN_PROC.STEP1:

                        if (CommonUtility.IsNullSpace(this.QR.JOIN_KBN) == "")
                        {
                            dtgt_len = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.TOSHI_UWA_3, result);
                        }
                        else
                        {
                            dtgt_len = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.TOSHI_UWA_4, result);
                        }

                        break;

                    case KAIDAN_PROC.STEP2:

                        if (CommonUtility.IsNullSpace(this.QR.JOIN_KBN) == "")
                        {
                            dtgt_len = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.TOSHI_SHITA_3, result);
                        }
                        else
                        {
                            dtgt_len = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.TOSHI_SHITA_4, result);
                        }

                        break;

                    // Other enum values leave 0.
                    default: break;
                }
            }

            return dtgt_len;
        }

        /// <summary>
        /// ｲﾅｽﾞﾏ筋の継手長さ計算を行います
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private decimal calTgtLenInazumaKin(UdtKeisan result)
        {
            decimal dtgt_len = 0;

            // Same rule as the main bars: INAZUMA_3 for an empty join code, INAZUMA_4 otherwise,
            // and 0 without joints.
            if (result.TGT_KASHO > 0)
            {
                if (CommonUtility.IsNullSpace(this.QR.JOIN_KBN) == "")
                {
                    dtgt_len = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.INAZUMA_3, result);
                }
                else
                {
                    dtgt_len = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.INAZUMA_4, result);
                }
            }
            else
            {
                dtgt_len = 0;
            }

            return dtgt_len;
        }

        /// <summary>
        /// 段鉄筋の継手長さ計算を行います
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private decimal calTgtLenDanKin(DAN_TEI_TUGITE_TYPE idx, UdtKeisan result)
        {
            decimal dtgt_len = 0;

            if (result.TGT_KASHO > 0)
            {
                // Any DAN_UWA value selects the upper step bar joint set and any DAN_SHITA value
                // the lower one. Only JOIN_KBN decides between the _3 and _4 variants, so callers
                // may pass any member of a group.
                switch (idx)
                {
                    case DAN_TEI_TUGITE_TYPE.DAN_UWA_1:
                    case DAN_TEI_TUGITE_TYPE.DAN_UWA_2:
                    case DAN_TEI_TUGITE_TYPE.DAN_UWA_3:
                    case DAN_TEI_TUGITE_TYPE.DAN_UWA_4:

                        if (CommonUtility.IsNullSpace(this.QR.JOIN_KBN) == "")
                        {
                            dtgt_len = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.DAN_UWA_3, result);
                        }
                        else
                        {
                            dtgt_len = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.DAN_UWA_4, result);
                        }

                        break;
                    case DAN_TEI_TUGITE_TYPE.DAN_SHITA_1:
                    case DAN_TEI_TUGITE_TYPE.DAN_SHITA_2:
                    case DAN_TEI_TUGITE_TYPE.DAN_SHITA_3:
                    case DAN_TEI_TUGITE_TYPE.DAN_SHITA_4:

                        if (CommonUtility.IsNullSpace(this.QR.JOIN_KBN) == "")
                        {
                            dtgt_len = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.DAN_SHITA_3, result);
                        }
                        else
                        {
                            dtgt_len = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.DAN_SHITA_4, result);
                        }

                        break;
                    default:
                        break;
                }
            }
            else
            {
                dtgt_len = 0;
            }

            return dtgt_len;
        }

        /// <summary>
        /// 図心筋の本数計算を行います
        /// </summary>
        /// <param name="kstep"></param>
        /// <returns></returns>
        private int calTekinHonToshiKin(KAIDAN_PROC kstep)
        {
            int iTekin_hon = 0;

            decimal dPit;

            // STEP1 spaces bars at the top pitch and STEP2 at the bottom pitch. Any other value
            // returns 0 before counting.
            switch (kstep)
            {
                case KAIDAN_PROC.STEP1:
                    dPit = this.QR.TOSHI_UWA_PITCH_METER;
                    break;

                case KAIDAN_PROC.STEP2:
                    dPit = this.QR.TOSHI_SHITA_PITCH_METER;
                    break;

                default:
                    return 0;
            }

            // The count across the stair width depends on the join code. No join adds one bar,
            // join "1" keeps CalTekinHonsu's value and join "2" removes one. For example, a
            // CalTekinHonsu result of 8 gives 9, 8 or 7. Any other code returns 0.
            switch (CommonUtility.IsNullSpace(QR.JOIN_KBN))
            {
                case "":

                    iTekin_hon = CalTekinHonsu(QR.DAN_HABA_METER, dPit) + 1;
                    break;

                case "1":

                    iTekin_hon = CalTekinHonsu(QR.DAN_HABA_METER, dPit);
                    break;

                case "2":
                    iTekin_hon = CalTekinHonsu(QR.DAN_HABA_METER, dPit) - 1;

                    // Clamped so a narrow stair with join "2" never gets a negative count.
                    if (iTekin_hon < 0)
                    {
                        iTekin_hon = 0;
                    }
                    break;
            }

            return iTekin_hon;
        }

        /// <summary>
        /// 短補強筋の本数計算を行います
        /// </summary>
        /// <param name="sShiji_kbn"></param>
        /// <param name="sJoin_kbn"></param>
        /// <returns></returns>
        private int calTekinHonTanbuHokyoKin(string sShiji_kbn, string sJoin_kbn)
        {
            int iTekin_hon = 0;

            // Support code "S" gives 1 bar for join "1" and 2 for join "2". Any other support code
            // doubles these to 2 and 4. Any other join code, including null, gives 0, because the
            // join code is compared without IsNullSpace.
            if (sShiji_kbn == "S")
            {
                if (sJoin_kbn == constr.JOIN_KBN_1)
                {
                    iTekin_hon = 1;
                }
                else if (sJoin_kbn == constr.JOIN_KBN_2)
                {
                    iTekin_hon = 2;
                }
                else
                {
                    iTekin_hon = 0;
                }
            }
            else
            {
                if (sJoin_kbn == constr.JOIN_KBN_1)
                {
                    iTekin_hon = 2;
                }
                else if (sJoin_kbn == constr.JOIN_KBN_2)
                {
                    iTekin_hon = 4;
                }
                else
                {
                    iTekin_hon = 0;
                }
            }

            return iTekin_hon;
        }

        /// <summary>
        /// 踊場単版筋の本数計算を行います
        /// </summary>
        /// <param name="eStep"></param>
        /// <param name="dPit"></param>
        /// <param name="iKei2"></param>
        /// <returns></returns>
        private int calTekinHonTanSkn(KAIDAN_PROC eStep, decimal dPit, int iKei2)
        {
            int iTekin_hon = 0;

            // Short-side bars are spaced along the long side, so the count uses
            // ODORI_CHOHEN_LEN_METER with the long side's join code. The +1 / 0 / −1 rule matches
            // calTekinHonToshiKin.
            switch (CommonUtility.IsNullSpace(this.QR.ODORI_CHOHEN_JOIN_KBN))
            {
                case "":

                    iTekin_hon = CalTekinHonsu(this.QR.ODORI_CHOHEN_LEN_METER, dPit) + 1;
                    break;

                case "1":
                    iTekin_hon = CalTekinHonsu(this.QR.ODORI_CHOHEN_LEN_METER, dPit);
                    break;

                case "2":
                    iTekin_hon = CalTekinHonsu(this.QR.ODORI_CHOHEN_LEN_METER, dPit) - 1;

                    if (iTekin_hon < 0)
                    {
                        iTekin_hon = 0;
                    }
                    break;

            }

            // When a second layer exists, the count is shared between the layers. STEP1 halves it
            // only if iKei2 is positive and keeps the full count otherwise; STEP2 always halves
            // it. The halves are rounded by M_Round with modes 1 and 2. For example, 16 bars give
            // 8 per layer, and with no second layer all 16 stay in layer one.
            switch (eStep)
            {
                case KAIDAN_PROC.STEP1:

                    if (iKei2 > 0)
                    {
                        iTekin_hon = (int)CommonUtility.M_Round(iTekin_hon / 2.0m, 0, 1);
                    }
                    break;

                case KAIDAN_PROC.STEP2:
                    iTekin_hon = (int)CommonUtility.M_Round(iTekin_hon / 2.0m, 0, 2);
                    break;

            }

            return iTekin_hon;
        }

        /// <summary>
        /// 踊場長版筋の本数計算を行います
        /// </summary>
        /// <param name="istep"></param>
        /// <param name="dPit"></param>
        /// <param name="iKei2"></param>
        /// <returns></returns>
        private int calTekinHonChoSkn(KAIDAN_PROC istep, decimal dPit, int iKei2)
        {
            int iTekin_hon = 0;

            // Mirror of calTekinHonTanSkn: long-side bars are spaced along the short side, using
            // ODORI_TANPEN_LEN_METER and the short side's join code.
            switch (CommonUtility.IsNullSpace(this.QR.ODORI_TANPEN_JOIN_KBN))
            {
                case "":
                    iTekin_hon = CalTekinHonsu(this.QR.ODORI_TANPEN_LEN_METER, dPit) + 1;
                    break;

                case "1":

                    iTekin_hon = CalTekinHonsu(this.QR.ODORI_TANPEN_LEN_METER, dPit);
                    break;

                case "2":

                    iTekin_hon = CalTekinHonsu(this.QR.ODORI_TANPEN_LEN_METER, dPit) - 1;

                    if (iTekin_hon < 0)
                    {
                        iTekin_hon = 0;
                    }
                    break;
            }

            // Layer split as in calTekinHonTanSkn; iKei2 is the long side's slot-2 diameter.
            switch (istep)
            {
                case KAIDAN_PROC.STEP1:

                    if (iKei2 > 0)
                    {
                        iTekin_hon = (int)CommonUtility.M_Round(iTekin_hon / 2.0m, 0, 1);
                    }
                    break;

                case KAIDAN_PROC.STEP2:
                    iTekin_hon = (int)CommonUtility.M_Round(iTekin_hon / 2.0m, 0, 2);
                    break;

            }

            return iTekin_hon;
        }

        #endregion

        // ***************************************************************************************
        //
        //      鉄筋計算
        //
        // ***************************************************************************************

        /// <summary>
        /// 階段の鉄筋集計計算を行います
        /// </summary>
        private void calTetsuMain()
        {
            // calTetsuInitData must run first. It sets the Inazuma multiplier, both location
            // multipliers and TekinLenFKD from the sCal values built by setCalInitData, and every
            // stair and landing bar reads them.
            this.calTetsuInitData();

            //図心筋、ｲﾅｽﾞﾏ筋、段筋、補強筋
            this.calTetsuDs();

            //踊り関係
            this.calTetsuOs();

            //直接入力
            this.calTetsuOther();
        }


        /// <summary>
        /// 鉄筋データ情報フィールドの共通部分の作成を行います
        /// </summary>
        /// <returns></returns>
        private UdtKeisan calInitialTetsuData()
        {
            UdtKeisan result;

            // Rebar records get BUZAI_CD 3 (concrete uses 1, formwork 2) and TEKIN_TYPE 0. All
            // other identifying fields come from getNewKaidanKeisanRecord.
            result = this.getNewKaidanKeisanRecord();
            result.BUZAI_CD = 3;
            result.TEKIN_TYPE = 0;

            return result;
        }

        /// <summary>
        /// 鉄筋計算結果記入の計算を行います
        /// </summary>
        private void setKaidanKeisanRecord(UdtKeisan result)
        {
            // Total length, standard-length conversion and quantity are computed again here, with
            // TEKIN_KASHO forced to 1 and weight 0. Values a caller set for these fields are
            // replaced.
            result.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(result);

            // --- 箇所数 -------------- 
            result.TEKIN_KASHO = 1;
            // --- 定尺換算長 -------------- 
            result.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);
            // --- 数量 -------------- 
            result.TEKIN_SURYO = this.SetCalcTekinSuryo(result);
            // --- 重量 -------------- 
            result.TEKIN_JURYO = 0;

            // A bar group whose computed quantity is 0 leaves no record.
            if (result.TEKIN_SURYO != 0)
            {
                this.SetKeisanRecord(result);
            }
        }

        /// <summary>
        /// 段の鉄筋計算を行います
        /// </summary>
        private void calTetsuDs()
        {
            // Main, Inazuma and step bars, then vertical, diagonal and short reinforcing bars.
            // Each method checks its own conditions and may write nothing.
            this.calSetTetsuDataDsTsk();
            this.calSetTetsuDataDsInzk();
            this.calSetTetsuDataDsDnk();
            this.calSetTetsuDataDsTthkk();
            this.calSetTetsuDataDsNnmhkk();
            this.calSetTetsuDataDsTnbhkk();
        }

        /// <summary>
        /// 段の図心筋の計算を行います
        /// </summary>
        private void calSetTetsuDataDsTsk()
        {
            // Main bars need a positive plan length. The top layer is always tried; the bottom
            // layer only when TOSHI_SHIJI_KBN is "W". Each layer is skipped inside when its
            // diameter is not positive.
            if (QR.DAN_LEN_METER > 0)
            {
                this.calSetTetsuDataDsTskSb(KAIDAN_PROC.STEP1);

                if (QR.TOSHI_SHIJI_KBN == constr.TOSHI_SHIJI_KBN_W)
                {
                    this.calSetTetsuDataDsTskSb(KAIDAN_PROC.STEP2);
                }
            }
        }

        /// <summary>
        /// 段の図心鉄筋の計算を行います（上端筋、下端筋共通の部分）
        /// </summary>
        /// <param name="kstep"></param>
        private void calSetTetsuDataDsTskSb(KAIDAN_PROC kstep)
        {
            UdtKeisan result;

            string sTekin_nm = "";
            string sZai_cd = "";
            int iTekin_kei;

            DAN_TEI_TUGITE_TYPE iKbn;

            // The layer chooses the diameter, the material, the name code (ICON_BUZAI_CD for top,
            // IKATA_BUZAI_CD for bottom) and the anchorage set: NIHEN (_1) for an empty JOIN_KBN
            // and KATA (_2) otherwise.
            switch (kstep)
            {
                case KAIDAN_PROC.STEP1:

                    // --- 鉄筋径 上端  -------------- 
                    iTekin_kei = QR.TOSHI_UWA_KEI;

                    if (iTekin_kei > 0)
                    {
                        // --- 鉄筋名称 -------------- 
                        sTekin_nm = GetTekinNm(this.QR.BUI_CD, constr.ICON_BUZAI_CD);
                        // --- 材料CD -------------- 
                        sZai_cd = this.QR.TOSHI_UWA_ZAI_CD;

                        if (CommonUtility.IsNullSpace(QR.JOIN_KBN) == "")
                        {

                            // 定着長さ算出種別
                            iKbn = DAN_TEI_TUGITE_TYPE.TOSHI_UWA_1;
                        }
                        else
                        {
                            // 定着長さ算出種別
                            iKbn = DAN_TEI_TUGITE_TYPE.TOSHI_UWA_2;
                        }
                    }
                    else
                    {
                        // A layer without a diameter returns before any record is created.
                        return;
                    }

                    break;

                case KAIDAN_PROC.STEP2:

                    // --- 鉄筋径 下端  -------------- 
                    iTekin_kei = QR.TOSHI_SHITA_KEI;

                    if (iTekin_kei > 0)
                    {
                        // --- 鉄筋名称 -------------- 
                        sTekin_nm = GetTekinNm(this.QR.BUI_CD, constr.IKATA_BUZAI_CD);
                        // --- 材料CD -------------- 
                        sZai_cd = this.QR.TOSHI_SHITA_ZAI_CD;

                        if (CommonUtility.IsNullSpace(QR.JOIN_KBN) == "")
                        {
                            // 定着長さ算出種別
                            iKbn = DAN_TEI_TUGITE_TYPE.TOSHI_SHITA_1;
                        }
                        else
                        {
                            // 定着長さ算出種別
                            iKbn = DAN_TEI_TUGITE_TYPE.TOSHI_SHITA_2;
                        }
                    }
                    else
                    {
                        return;
                    }

                    break;

                // Any other step value writes nothing.
                default:
                    return;
            }

            // --- 共通初期化 *******************
            result = calInitialTetsuData();

            // --- 鉄筋名称 --------------
            result.TEKIN_NM = sTekin_nm;

            // --- 材料CD --------------
            result.ZAI_CD = sZai_cd;

            // --- 鉄筋径 --------------
            result.TEKIN_KEI = iTekin_kei;

            // --- (1)鉄筋長さ -------------- 
            result.TEKIN_LEN = this.calTekinNagasaToshiKin();

            // --- (2)両端の定着長さ -------------- 
            result.HIDARI_TEI_LEN = this.calDanTeichakuTsugiteNagasa(iKbn, result);
            // --- 左右を同じにする -------------- 
            result.MIGI_TEI_LEN = result.HIDARI_TEI_LEN;

            // --- (3)定着長さ　-------------- 
            result.TEI_LEN = this.SetCalcTekinTeiLen(result);

            // --- (4)箇所数　-------------- 
            result.TGT_KASHO = this.CalTsugiteKashoResult(result);

            // --- (5)継手長さ-------------- 
            result.TGT_LEN = this.calTgtLenToshiKin(kstep, result);

            // --- (6)鉄筋本数　-------------- 
            result.TEKIN_HON = calTekinHonToshiKin(kstep);

            // --- (7)定倍-------------- 
            result.TEKIN_BAISU = this.sCal.TekinBaisuDs;

            // --- メモ -------------- 
            result.MEMO = constr.TEKIN_MEMO_TOSHIKIN;

            // --- (8)数量算出-------------- 
            result.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(result);
            // The numbered steps depend on each other. Anchorage needs ZAI_CD and TEKIN_KEI,
            // TEI_LEN needs both end lengths, the joint length needs TGT_KASHO, and the totals
            // need all of them, so their order cannot change. Both ends share one anchorage
            // length, and the bar length is TekinLenFKD for an L shape and ShamenLen otherwise.
            result.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);
            result.TEKIN_SURYO = this.SetCalcTekinSuryo(result);

            // --- 数量計算記入 --------------------
            this.setKaidanKeisanRecord(result);
        }

        /// <summary>
        /// 段のｲﾅｽﾞﾏの鉄筋計算を行います
        /// </summary>
        private void calSetTetsuDataDsInzk()
        {
            if (QR.DAN_LEN_METER > 0)
            {
                // Each Inazuma layer is computed only when its diameter is positive, and only for
                // a stair with a positive plan length.
                if (QR.INAZUMA_1_KEI > 0)
                {
                    // --- ｲﾅｽﾞﾏ1段目 --------------
                    calSetTetsuDataDsInzkSb(KAIDAN_PROC.STEP1);
                }

                if (QR.INAZUMA_2_KEI > 0)
                {
                    // --- ｲﾅｽﾞﾏ2段目 --------------
                    calSetTetsuDataDsInzkSb(KAIDAN_PROC.STEP2);
                }
            }
        }

        /// <summary>
        /// 段のｲﾅｽﾞﾏの鉄筋計算を行います（1段目、2段目共通の部分）
        /// </summary>
        /// <param name="kstep"></param>
        private void calSetTetsuDataDsInzkSb(KAIDAN_PROC kstep)
        {
            UdtKeisan result;

            string sZai_cd = "";
            int iTekin_kei;
            decimal dPit;

            // STEP1 and STEP2 mean the first and second Inazuma layers here, each with its own
            // material, diameter and pitch. The count across the width is always CalTekinHonsu +
            // 1, whatever the join code.
            switch (kstep)
            {
                case KAIDAN_PROC.STEP1:

                    sZai_cd = QR.INAZUMA_1_ZAI_CD;
                    iTekin_kei = QR.INAZUMA_1_KEI;
                    dPit = QR.INAZUMA_1_PITCH_METER;
                    break;

                case KAIDAN_PROC.STEP2:

                    sZai_cd = QR.INAZUMA_2_ZAI_CD;
                    iTekin_kei = QR.INAZUMA_2_KEI;
                    dPit = QR.INAZUMA_2_PITCH_METER;
                    break;

                default:
                    return;

            }

            //***共通初期化 *******************
            result = this.calInitialTetsuData();

            // --- 鉄筋名称　--------------
            result.TEKIN_NM = GetTekinNm(this.QR.BUI_CD, 3);
            // --- 材料CD --------------
            result.ZAI_CD = sZai_cd;

            // --- 鉄筋径　 --------------
            result.TEKIN_KEI = iTekin_kei;

            // *** (1)鉄筋長さ -------------- 
            result.TEKIN_LEN = this.sCal.TekinLenFKD;

            // The bar length is TekinLenFKD, the unfolded step profile. The left-end anchorage
            // uses the NIHEN set for an empty JOIN_KBN and the KATA set otherwise.
            if (CommonUtility.IsNullSpace(QR.JOIN_KBN) == "")
            {
                // *** (2)両端の定着長さ  --------------
                result.HIDARI_TEI_LEN = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.INAZUMA_1, result);
            }
            else
            {
                // *** (2)両端の定着長さ -------------- 
                result.HIDARI_TEI_LEN = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.INAZUMA_2, result);
            }

            // *** (3)定着長さ・(4)箇所数 --------------
            result.MIGI_TEI_LEN = result.HIDARI_TEI_LEN * (this.sCal.InazumaTeibai - 1);
            // The right end was set to the left end × (InazumaTeibai − 1). Type 1 gives no right
            // anchorage; type 2 gives the same length as the left, for example 0.4 and 0.4.
            result.TEI_LEN = this.SetCalcTekinTeiLen(result);
            result.TGT_KASHO = this.CalTsugiteKashoResult(result);

            // *** (5)継手長さ --------------
            result.TGT_LEN = this.calTgtLenInazumaKin(result);

            // *** (6)鉄筋本数 --------------
            result.TEKIN_HON = CalTekinHonsu(this.QR.DAN_HABA_METER, dPit) + 1;
            // *** (7)定倍 --------------
            result.TEKIN_BAISU = this.sCal.TekinBaisuDs;

            // --- メモ -------------- 
            result.MEMO = constr.TEKIN_MEMO_INAZUMAKIN;

            // *** (8)数量算出 -------------- 
            result.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(result);
            result.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);
            result.TEKIN_SURYO = this.SetCalcTekinSuryo(result);

            // --- 数量計算記入 --------------------
            this.setKaidanKeisanRecord(result);
        }

        /// <summary>
        /// 段の段鉄筋の定着長さを求めます
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private decimal getCalTetsuDsDnkTeiLen(UdtKeisan result)
        {
            // Sets both end lengths on result as a side effect and returns their sum.
            // calSetTetsuDataDsDnk stores that sum as TEI_LEN directly instead of calling
            // SetCalcTekinTeiLen.
            switch (CommonUtility.IsNullSpace(QR.JOIN_KBN))
            {

                // No join: each end gets the upper step bar anchorage (NIHEN set) plus the wall
                // thickness on its side. For example, 0.3 + 0.15 on the left and 0.3 + 0.12 on the
                // right sum to 0.87.
                case "":
                    // 定着長さ＋壁厚
                    result.HIDARI_TEI_LEN = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.DAN_UWA_1, result) + QR.DAN_KABE_ATSU_HIDARI_METER;
                    result.MIGI_TEI_LEN = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.DAN_UWA_1, result) + QR.DAN_KABE_ATSU_MIGI_METER;
                    break;

                // Join "1": only the left end is anchored (KATA set) plus its wall; the right end
                // is just the right wall thickness.
                case "1":
                    // 定着長さ＋壁厚
                    result.HIDARI_TEI_LEN = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.DAN_UWA_2, result) + QR.DAN_KABE_ATSU_HIDARI_METER;
                    result.MIGI_TEI_LEN = QR.DAN_KABE_ATSU_MIGI_METER;
                    break;

                // Join "2": neither end is anchored, so the sum is 0.
                case "2":
                    result.HIDARI_TEI_LEN = 0;
                    result.MIGI_TEI_LEN = 0;
                    break;
            }

            return (decimal)(result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN);
        }

        /// <summary>
        /// 段の段鉄筋の計算を行います
        /// </summary>
        private void calSetTetsuDataDsDnk()
        {
            UdtKeisan result;
            if (QR.DAN_LEN_METER > 0)
            {
                // Upper step bars exist when either slot has a diameter. Slot 1 is a fixed count
                // per step and wins when set; otherwise slot 2 is spaced by pitch. Material and
                // diameter follow the same choice, and the bar length is the stair width rounded
                // by MRnd20.
                if (QR.DANKIN_UWA_KEI_1 > 0 || QR.DANKIN_UWA_KEI_2 > 0)
                {
                    //***共通初期化 *******************
                    result = this.calInitialTetsuData();

                    // --- 鉄筋名称　--------------
                    result.TEKIN_NM = GetTekinNm(this.QR.BUI_CD, 4);
                    // --- 材料CD --------------
                    result.ZAI_CD = QR.DANKIN_UWA_KEI_1 > 0 ? QR.DANKIN_UWA_ZAI_CD_1 : QR.DANKIN_UWA_ZAI_CD_2;
                    // --- 鉄筋径 --------------
                    result.TEKIN_KEI = QR.DANKIN_UWA_KEI_1 > 0 ? QR.DANKIN_UWA_KEI_1 : QR.DANKIN_UWA_KEI_2;

                    // *** (1)鉄筋長さ -------------- 
                    result.TEKIN_LEN = CommonUtility.MRnd20(QR.DAN_HABA_METER);

                    // *** (2)定着長さ --------------
                    result.TEI_LEN = this.getCalTetsuDsDnkTeiLen(result);
                    // *** (3)箇所数 --------------
                    result.TGT_KASHO = this.CalTsugiteKashoResult(result);
                    // *** (4)継手長さ --------------
                    result.TGT_LEN = this.calTgtLenDanKin(DAN_TEI_TUGITE_TYPE.DAN_UWA_3, result);
                    // *** (5)鉄筋本数 --------------
                    if (QR.DANKIN_UWA_KEI_1 > 0)
                    {
                        // Fixed count per step; for example, 2 bars × 10 steps = 20.
                        result.TEKIN_HON = QR.DANKIN_UWA_HON * sCal.Dansu;
                    }
                    else
                    {
                        // Pitch-based count along the sloped length, plus one bar.
                        result.TEKIN_HON = this.CalTekinHonsu(this.sCal.ShamenLen, this.QR.DANKIN_UWA_PITCH_METER) + 1;
                    }
                    // *** (6)定倍 --------------
                    result.TEKIN_BAISU = this.sCal.TekinBaisuDs;

                    // --- メモ -------------- 
                    result.MEMO = constr.TEKIN_MEMO_DANKIN;

                    // *** (7)数量算出 -------------- 
                    result.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(result);
                    result.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);
                    result.TEKIN_SURYO = this.SetCalcTekinSuryo(result);

                    // --- 数量計算記入 --------------------
                    this.setKaidanKeisanRecord(result);
                }

                // Lower step bars use the same slot choice. Here each end is set in its own
                // switch, and SetCalcTekinTeiLen derives TEI_LEN.
                if (QR.DANKIN_SHITA_KEI_1 > 0 || QR.DANKIN_SHITA_KEI_2 > 0)
                {
                    //***共通初期化 *******************
                    result = this.calInitialTetsuData();

                    // --- 鉄筋名称　--------------
                    result.TEKIN_NM = GetTekinNm(this.QR.BUI_CD, 5);
                    // --- 材料CD --------------
                    result.ZAI_CD = QR.DANKIN_SHITA_KEI_1 > 0 ? QR.DANKIN_SHITA_ZAI_CD_1 : QR.DANKIN_SHITA_ZAI_CD_2;

                    // --- 鉄筋径 --------------
                    result.TEKIN_KEI = QR.DANKIN_SHITA_KEI_1 > 0 ? QR.DANKIN_SHITA_KEI_1 : QR.DANKIN_SHITA_KEI_2;

                    // *** (1)鉄筋長さ -------------- 
                    result.TEKIN_LEN = CommonUtility.MRnd20(this.QR.DAN_HABA_METER);

                    // Left end: anchorage (NIHEN set without a join, KATA set for join "1") plus
                    // the left wall thickness; join "2" gives 0.
                    switch (CommonUtility.IsNullSpace(QR.JOIN_KBN))
                    {
                        case "":
                            // 定着長さ＋壁厚
                            result.HIDARI_TEI_LEN = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.DAN_SHITA_1, result) + QR.DAN_KABE_ATSU_HIDARI_METER;
                            break;

                        case "1":
                            // 定着長さ＋壁厚
                            result.HIDARI_TEI_LEN = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.DAN_SHITA_2, result) + QR.DAN_KABE_ATSU_HIDARI_METER;
                            break;

                        case "2":
                            result.HIDARI_TEI_LEN = 0;
                            break;
                    }

                    // Right end: anchorage plus wall only without a join. Join "1" leaves just the
                    // right wall thickness, and join "2" nothing.
                    switch (CommonUtility.IsNullSpace(QR.JOIN_KBN))
                    {
                        case "":
                            // 定着長さ＋壁厚
                            result.MIGI_TEI_LEN = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.DAN_SHITA_1, result) + QR.DAN_KABE_ATSU_MIGI_METER;
                            break;

                        case "1":
                            // 壁厚
                            result.MIGI_TEI_LEN = QR.DAN_KABE_ATSU_MIGI_METER;
                            break;

                        case "2":
                            result.MIGI_TEI_LEN = 0;
                            break;
                    }

                    result.TEI_LEN = this.SetCalcTekinTeiLen(result);
                    // *** (3)箇所数 --------------
                    result.TGT_KASHO = this.CalTsugiteKashoResult(result);
                    // *** (4)継手長さ --------------
                    result.TGT_LEN = this.calTgtLenDanKin(DAN_TEI_TUGITE_TYPE.DAN_SHITA_3, result);
                    // *** (5)鉄筋本数 --------------
                    if (QR.DANKIN_SHITA_KEI_1 > 0)
                    {
                        // Fixed count per step for slot 1, as for the upper bars.
                        result.TEKIN_HON = QR.DANKIN_SHITA_HON * sCal.Dansu;
                    }
                    else
                    {
                        // Otherwise pitch-based along the sloped length, plus one.
                        result.TEKIN_HON = this.CalTekinHonsu(this.sCal.ShamenLen, this.QR.DANKIN_SHITA_PITCH_METER) + 1;
                    }
                    // *** (6)定倍 --------------
                    result.TEKIN_BAISU = this.sCal.TekinBaisuDs;

                    // --- メモ -------------- 
                    result.MEMO = constr.TEKIN_MEMO_DANKIN;

                    //(7)数量算出
                    result.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(result);
                    result.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);
                    result.TEKIN_SURYO = this.SetCalcTekinSuryo(result);

                    // --- 数量計算記入 --------------------
                    this.setKaidanKeisanRecord(result);
                }
            }

        }

        /// <summary>
        /// 段の縦補強筋計算を行います
        /// </summary>
        private void calSetTetsuDataDsTthkk()
        {
            // Returns early only when the plan length is not positive and JOIN_KBN is exactly "2".
            // Otherwise each layer with a positive diameter is computed.
            if (QR.DAN_LEN_METER <= 0 && QR.JOIN_KBN == "2")
                return;

            if (QR.TTHOKYO_1_KEI > 0)
            {
                // --- 縦補強筋_上端 --------------
                calSetTetsuDataDsTthkkSb(KAIDAN_PROC.STEP1);
            }

            if (QR.TTHOKYO_2_KEI > 0)
            {
                // --- 縦補強筋_下端 --------------
                calSetTetsuDataDsTthkkSb(KAIDAN_PROC.STEP2);
            }

        }

        /// <summary>
        /// Vertical reinforcing bars have an entered length and no anchorage or joints; their count
        /// is per step.
        /// </summary>
        private void calSetTetsuDataDsTthkkSb(KAIDAN_PROC kstep)
        {
            UdtKeisan result;

            string sZai_cd = "";
            int iTekin_kei;
            decimal dPit;
            int iTekin_hon;

            // The LEN_METER value is read into dPit but used as the bar length. HON is the entered
            // number per step.
            switch (kstep)
            {
                case KAIDAN_PROC.STEP1:

                    sZai_cd = QR.TTHOKYO_1_ZAI_CD;
                    iTekin_kei = QR.TTHOKYO_1_KEI;
                    dPit = QR.TTHOKYO_1_LEN_METER;
                    iTekin_hon = QR.TTHOKYO_1_HON;
                    break;

                case KAIDAN_PROC.STEP2:

                    sZai_cd = QR.TTHOKYO_2_ZAI_CD;
                    iTekin_kei = QR.TTHOKYO_2_KEI;
                    dPit = QR.TTHOKYO_2_LEN_METER;
                    iTekin_hon = QR.TTHOKYO_2_HON;
                    break;

                default:
                    return;
            }

            //***共通初期化 *******************
            result = calInitialTetsuData();

            // --- 鉄筋名称　--------------
            result.TEKIN_NM = GetTekinNm(this.QR.BUI_CD, 6);
            // --- 材料CD --------------
            result.ZAI_CD = sZai_cd;

            // --- 鉄筋径　 --------------
            result.TEKIN_KEI = iTekin_kei;

            // *** (1)鉄筋長さ -------------- 
            result.TEKIN_LEN = dPit;
            // *** (2)両端の定着長さ  --------------
            result.HIDARI_TEI_LEN = 0;
            // All anchorage and joint fields are set to zero, so the totals rest on the bare
            // length and count.
            result.MIGI_TEI_LEN = 0;
            // *** (3)定着長さ --------------
            result.TEI_LEN = 0;
            // *** (4)箇所数 --------------
            result.TGT_KASHO = 0;
            // *** (5)継手長さ --------------
            result.TGT_LEN = 0;
            // *** (6)鉄筋本数 --------------
            if (CommonUtility.IsNullSpace(QR.JOIN_KBN) == "")
            {
                // No join: bars per step × steps × 2; for example, 1 × 10 × 2 = 20.
                result.TEKIN_HON = iTekin_hon * sCal.Dansu * 2;
            }
            else if (CommonUtility.IsNullSpace(QR.JOIN_KBN) == "1")
            {
                // Join "1" counts one side: 1 × 10 = 10. Any other join code assigns no TEKIN_HON
                // here.
                result.TEKIN_HON = iTekin_hon * sCal.Dansu;
            }

            // *** (7)定倍 --------------
            result.TEKIN_BAISU = sCal.TekinBaisuDs;

            // --- メモ -------------- 
            result.MEMO = constr.TEKIN_MEMO_TATE_HOKYO;

            // *** (8)数量算出 -------------- 
            result.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(result);
            result.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);
            result.TEKIN_SURYO = this.SetCalcTekinSuryo(result);

            // --- 数量計算記入 --------------------
            this.setKaidanKeisanRecord(result);
        }

        /// <summary>
        /// 段の斜補強鉄筋計算を行います
        /// </summary>
        private void calSetTetsuDataDsNnmhkk()
        {
            // Diagonal bars run when the plan length is positive or JOIN_KBN is not "2", and only
            // when the sloped length is non-zero. Each layer with a positive diameter gets its own
            // record.
            if (QR.DAN_LEN_METER > 0 || QR.JOIN_KBN != "2") 
            {
                //斜長による計算が可能か不可能かの判断
                if (sCal.ShamenLen != 0)
                {
                    if (QR.NANA_HOKYO_1_KEI > 0)
                    {
                        // --- 斜補強筋_上端 --------------
                        calSetTetsuDataDsNnmhkkSb(KAIDAN_PROC.STEP1);
                    }

                    if (QR.NANA_HOKYO_2_KEI > 0)
                    {
                        // --- 斜補強筋_下端 --------------
                        calSetTetsuDataDsNnmhkkSb(KAIDAN_PROC.STEP2);
                    }
                }
            }
        }

        /// <summary>
        /// 段の斜補強鉄筋計算を行います
        /// </summary>
        /// <param name="kstep"></param>
        private void calSetTetsuDataDsNnmhkkSb(KAIDAN_PROC kstep)
        {
            UdtKeisan result;

            string sZai_cd = "";
            int iTekin_kei;
            int iTekin_hon;

            // Each layer supplies material, diameter and the entered bar count.
            switch (kstep)
            {
                case KAIDAN_PROC.STEP1:

                    sZai_cd = QR.NANA_HOKYO_1_ZAI_CD;
                    iTekin_kei = QR.NANA_HOKYO_1_KEI;
                    iTekin_hon = QR.NANA_HOKYO_1_HON;
                    break;

                case KAIDAN_PROC.STEP2:

                    sZai_cd = QR.NANA_HOKYO_2_ZAI_CD;
                    iTekin_kei = QR.NANA_HOKYO_2_KEI;
                    iTekin_hon = QR.NANA_HOKYO_2_HON;
                    break;

                default:
                    return;
            }

            //***共通初期化 *******************
            result = calInitialTetsuData();

            // --- 鉄筋名称　--------------
            result.TEKIN_NM = GetTekinNm(this.QR.BUI_CD, 7);
            // --- 材料CD --------------
            result.ZAI_CD = sZai_cd;

            // --- 鉄筋径　 --------------
            result.TEKIN_KEI = iTekin_kei;

            // *** (1)鉄筋長さ -------------- 
            switch (CommonUtility.IsNullSpace(QR.KEIJO_KBN))
            {
                // The bar length follows the shape: sloped length for a straight stair, the
                // unfolded step profile for an L shape, and 0 for any other code.
                case constr.KEIJO_KBN_NON:
                    result.TEKIN_LEN = sCal.ShamenLen;
                    break;

                case constr.KEIJO_KBN_L:
                    result.TEKIN_LEN = sCal.TekinLenFKD;
                    break;

                default:
                    result.TEKIN_LEN = 0;
                    break;
            }

            // *** (2)両端の定着長さ  --------------
            result.HIDARI_TEI_LEN = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.NANAMEHOKYO_1, result);
            // Both ends use the NANAMEHOKYO_1 anchorage. The joint length uses NANAMEHOKYO_2 and
            // is 0 when no joints were counted.
            result.MIGI_TEI_LEN = result.HIDARI_TEI_LEN;
            // *** (3)定着長さ --------------
            result.TEI_LEN = this.SetCalcTekinTeiLen(result);
            // *** (4)箇所数 --------------
            result.TGT_KASHO = this.CalTsugiteKashoResult(result);
            // *** (5)継手長さ --------------
            result.TGT_LEN = this.calDanTsugiteNagasaZero(DAN_TEI_TUGITE_TYPE.NANAMEHOKYO_2, result);
            // *** (6)鉄筋本数 --------------
            if (CommonUtility.IsNullSpace(QR.JOIN_KBN) == "")
            {
                // The entered count is doubled without a join and taken once for join "1"; other
                // codes assign nothing here.
                result.TEKIN_HON = iTekin_hon * 2;
            }
            else if (CommonUtility.IsNullSpace(QR.JOIN_KBN) == "1")
            {
                result.TEKIN_HON = iTekin_hon;
            }

            // *** (7)定倍 --------------
            result.TEKIN_BAISU = this.sCal.TekinBaisuDs;

            // --- メモ -------------- 
            result.MEMO = constr.TEKIN_MEMO_NANAME_HOKYO;

            // *** (8)数量算出 -------------- 
            result.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(result);
            result.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);
            result.TEKIN_SURYO = this.SetCalcTekinSuryo(result);

            // --- 数量計算記入 --------------------
            this.setKaidanKeisanRecord(result);

        }

        /// <summary>
        /// 段の短補強鉄筋計算を行います
        /// </summary>
        private void calSetTetsuDataDsTnbhkk()
        {
            // Short reinforcing bars are computed only for a positive plan length, a non-empty
            // join code and a non-zero sloped length, and at most one record is written. Their
            // count comes from calTekinHonTanbuHokyoKin with TOSHI_SHIJI_KBN and JOIN_KBN; for
            // example, "W" with join "2" gives 4.
            if (QR.DAN_LEN_METER > 0 && CommonUtility.IsNullSpace(QR.JOIN_KBN) != "") 
            {
                //斜長による計算が可能か不可能かの判断
                if (sCal.ShamenLen != 0)
                {
                    // The layer with the larger main bar diameter is used, the top layer on a tie.
                    // With both diameters 0, nothing is computed.
                    if (QR.TOSHI_UWA_KEI >= QR.TOSHI_SHITA_KEI && QR.TOSHI_UWA_KEI > 0)
                    {
                        calSetTetsuDataDsTnbhkkSb(KAIDAN_PROC.STEP1);
                    }
                    else if (QR.TOSHI_SHITA_KEI >= QR.TOSHI_UWA_KEI && QR.TOSHI_SHITA_KEI > 0)
                    {
                        calSetTetsuDataDsTnbhkkSb(KAIDAN_PROC.STEP2);
                    }
                }
            }
        }

        /// <summary>
        /// 段の短補強鉄筋計算を行います
        /// </summary>
        /// <param name="kstep"></param>
        private void calSetTetsuDataDsTnbhkkSb(KAIDAN_PROC kstep)
        {
            UdtKeisan result;

            string sZai_cd = "";
            int iTekin_kei;

            // Material comes from the chosen main bar layer, and the diameter is remapped by
            // calTekinKeiTanbuHokyoKin; for example, a main bar of 10 gives 13.
            switch (kstep)
            {
                case KAIDAN_PROC.STEP1:
                    sZai_cd = QR.TOSHI_UWA_ZAI_CD;
                    iTekin_kei = calTekinKeiTanbuHokyoKin(sZai_cd, QR.TOSHI_UWA_KEI);
                    break;

                case KAIDAN_PROC.STEP2:

                    sZai_cd = QR.TOSHI_SHITA_ZAI_CD;
                    iTekin_kei = calTekinKeiTanbuHokyoKin(sZai_cd, QR.TOSHI_SHITA_KEI);
                    break;

                default:
                    return;
            }

            //***共通初期化 *******************
            result = calInitialTetsuData();

            // --- 鉄筋名称　--------------
            result.TEKIN_NM = GetTekinNm(this.QR.BUI_CD, 8);
            // --- 材料CD --------------
            result.ZAI_CD = sZai_cd;

            // --- 鉄筋径　 --------------
            result.TEKIN_KEI = iTekin_kei;

            // *** (1)鉄筋長さ -------------- 
            switch (CommonUtility.IsNullSpace(QR.KEIJO_KBN))
            {

                // Length as for the diagonal bars, except that a shape code other than empty or
                // "L" leaves TEKIN_LEN unassigned.
                case "":
                    result.TEKIN_LEN = sCal.ShamenLen;
                    break;

                case constr.KEIJO_KBN_L:
                    result.TEKIN_LEN = this.sCal.TekinLenFKD;
                    break;
            }

            // *** (2)片端の定着長さ  --------------
            result.HIDARI_TEI_LEN = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.TANBUHOKYO_1, result);
            // Both ends use the TANBUHOKYO_1 anchorage.
            result.MIGI_TEI_LEN = result.HIDARI_TEI_LEN;
            // *** (3)定着長さ --------------
            result.TEI_LEN = this.SetCalcTekinTeiLen(result);
            // *** (4)箇所数 --------------
            result.TGT_KASHO = this.CalTsugiteKashoResult(result);

            // *** (5)継手長さ --------------
            if (result.TGT_KASHO > 0)
            {
                // The joint length is looked up only when joints were counted, the same check
                // calDanTsugiteNagasaZero makes.
                result.TGT_LEN = this.calDanTeichakuTsugiteNagasa(DAN_TEI_TUGITE_TYPE.TANBUHOKYO_2, result);
            }
            else
            {
                result.TGT_LEN = 0;
            }

            // *** (6)鉄筋本数 --------------
            result.TEKIN_HON = this.calTekinHonTanbuHokyoKin(QR.TOSHI_SHIJI_KBN, QR.JOIN_KBN);

            // *** (7)定倍 --------------
            result.TEKIN_BAISU = this.sCal.TekinBaisuDs;

            // --- メモ -------------- 
            result.MEMO = constr.TEKIN_MEMO_TANBU_HOKYO;

            // *** (8)数量算出 -------------- 
            result.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(result);
            result.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);
            result.TEKIN_SURYO = this.SetCalcTekinSuryo(result);

            // --- 数量計算記入 --------------------
            this.setKaidanKeisanRecord(result);

        }

        /// <summary>
        /// 短補強筋の鉄筋径を求めます
        /// </summary>
        /// <param name="szai_cd"></param>
        /// <param name="itekin_kei"></param>
        /// <returns></returns>
        private int calTekinKeiTanbuHokyoKin(string szai_cd, int itekin_kei)
        {
            int itekin_kei2;

            // Maps the main bar diameter to the short reinforcing bar diameter. 6 becomes 10 when
            // GetTekinKbn of the material returns "1" and 9 otherwise; 9 and 10 become 13; 7, 8
            // and any other value are kept.
            switch (itekin_kei)
            {
                case 6:
                    if (GetTekinKbn(szai_cd) == "1")
                    {
                        itekin_kei2 = 10;
                    }
                    else
                    {
                        itekin_kei2 = 9;
                    }
                    break;

                case 9:
                case 10:
                    itekin_kei2 = 13;
                    break;

                case 7:
                case 8:
                default:
                    itekin_kei2 = itekin_kei;
                    break;
            }

            return itekin_kei2;
        }

        /// <summary>
        /// 図心筋の鉄筋長さを求めます
        /// </summary>
        /// <returns></returns>
        private decimal calTekinNagasaToshiKin()
        {
            decimal rtn_nagasa = 0;

            // Compares KEIJO_KBN directly with "L". Any other value, including null, gives the
            // sloped length.
            if (QR.KEIJO_KBN == constr.KEIJO_KBN_L)
            {
                rtn_nagasa = this.sCal.TekinLenFKD;
            }
            else
            {
                rtn_nagasa = this.sCal.ShamenLen;
            }

            return rtn_nagasa;
        }

        /// <summary>
        /// 踊り場の計算を行います
        /// </summary>
        private void calTetsuOs()
        {
            // Landing bars: short side top and bottom, long side top and bottom, then the short
            // reinforcing bars of each side. Each method returns without writing when its side
            // length is not positive.
            this.calSetTetsuDataOsTnUsk();
            this.calSetTetsuDataOsTnSsk();
            this.calSetTetsuDataOsChUsk();
            this.calSetTetsuDataOsChSsk();
            this.calSetTetsuDataOsTnTnbhkk();
            this.calSetTetsuDataOsChTnbhkk();
        }

        /// <summary>
        /// 踊場単版上端筋の計算を行います
        /// </summary>
        private void calSetTetsuDataOsTnUsk()
        {
            // Each top layer with a positive diameter gets one record. The Sb method sorts the two
            // slots by diameter, and the count passes the slot-2 diameter so STEP1 knows whether a
            // second layer shares the bars.
            if (QR.ODORI_TANPEN_LEN_METER > 0)
            {
                if (QR.ODORI_TANPEN_UWA_KEI_1 > 0)
                {
                    // --- 鉄筋径１段有る場合のみ計算 --------------
                    calSetTetsuDataOsTnUskSb(KAIDAN_PROC.STEP1);
                }

                if (QR.ODORI_TANPEN_UWA_KEI_2 > 0)
                {

                    // --- 鉄筋径２段有る場合のみ計算 --------------
                    calSetTetsuDataOsTnUskSb(KAIDAN_PROC.STEP2);
                }
            }
        }

        /// <summary>
        /// 踊場単版上端筋の計算を行います（1段目、2段目共通の部分）
        /// </summary>
        /// <param name="kstep"></param>
        private void calSetTetsuDataOsTnUskSb(KAIDAN_PROC kstep)
        {
            UdtKeisan result;

            string sZai_cd;
            int iTekin_kei;

            // On equal diameters slot 1 is layer one and slot 2 is layer two, so STEP1 and STEP2
            // never read the same slot.
            switch (kstep)
            {
                case KAIDAN_PROC.STEP1:

                    // --- 1段目（大きな方の鉄筋径の材料を１段目とする）
                    if (QR.ODORI_TANPEN_UWA_KEI_1 >= QR.ODORI_TANPEN_UWA_KEI_2)
                    {
                        sZai_cd = QR.ODORI_TANPEN_UWA_ZAI_CD_1;
                        iTekin_kei = QR.ODORI_TANPEN_UWA_KEI_1;
                    }
                    else
                    {
                        sZai_cd = QR.ODORI_TANPEN_UWA_ZAI_CD_2;
                        iTekin_kei = QR.ODORI_TANPEN_UWA_KEI_2;
                    }
                    break;

                case KAIDAN_PROC.STEP2:

                    // --- 2段目（小さい方の鉄筋径を2段目とする）
                    if (QR.ODORI_TANPEN_UWA_KEI_1 >= QR.ODORI_TANPEN_UWA_KEI_2)
                    {
                        sZai_cd = QR.ODORI_TANPEN_UWA_ZAI_CD_2;
                        iTekin_kei = QR.ODORI_TANPEN_UWA_KEI_2;
                    }
                    else
                    {
                        sZai_cd = QR.ODORI_TANPEN_UWA_ZAI_CD_1;
                        iTekin_kei = QR.ODORI_TANPEN_UWA_KEI_1;
                    }
                    break;

                default:
                    return;

            }

            // --- 共通初期化 *******************
            result = calInitialTetsuData();

            // --- 鉄筋名称 --------------
            result.TEKIN_NM = GetTekinNm(this.QR.BUI_CD, 9);

            // --- 材料CD --------------
            result.ZAI_CD = sZai_cd;

            // --- 鉄筋径 --------------
            result.TEKIN_KEI = iTekin_kei;

            // --- (1)鉄筋長さ -------------- 
            result.TEKIN_LEN = this.QR.ODORI_TANPEN_LEN_METER;

            // --- (2)両端の定着長さ -------------- 
            switch (CommonUtility.IsNullSpace(QR.ODORI_TANPEN_JOIN_KBN))
            {
                // Left end: the landing top anchorage (TEI set) without a join or with join "1";
                // join "2" uses the landing thickness instead.
                case "":
                case "1":
                    result.HIDARI_TEI_LEN = this.calOdoTeichakuTsugiteNagasa(ODO_TEI_TUGITE_TYPE.TANPEN_UWA_1, result);
                    break;

                case "2":
                    result.HIDARI_TEI_LEN = this.QR.ODORI_ATSU_METER;
                    break;
            }

            // Right end: the same as the left end without a join; the landing thickness with join
            // "1" or "2".
            switch (CommonUtility.IsNullSpace(QR.ODORI_TANPEN_JOIN_KBN))
            {
                case "":
                    result.MIGI_TEI_LEN = result.HIDARI_TEI_LEN;
                    break;

                case "1":
                case "2":
                    result.MIGI_TEI_LEN = this.QR.ODORI_ATSU_METER;
                    break;
            }


            // --- (3)定着長さ --------------
            result.TEI_LEN = this.SetCalcTekinTeiLen(result);

            // --- (4)箇所数 --------------
            result.TGT_KASHO = this.CalTsugiteKashoResult(result);

            // --- (5)継手長さ --------------
            result.TGT_LEN = calOdoTsugiteNagasaZero(ODO_TEI_TUGITE_TYPE.TANPEN_UWA_2, result);

            // --- (6)鉄筋本数 --------------
            result.TEKIN_HON = calTekinHonTanSkn(kstep, QR.ODORI_TANPEN_UWA_PITCH_METER, QR.ODORI_TANPEN_UWA_KEI_2);

            // --- (7)定倍 --------------
            result.TEKIN_BAISU = this.sCal.TekinBaisuOs;

            // --- メモ -------------- 
            result.MEMO = constr.TEKIN_MEMO_TAN_SYUKIN;

            // --- (8)数量算出-------------- 
            result.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(result);
            result.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);
            result.TEKIN_SURYO = this.SetCalcTekinSuryo(result);

            // --- 数量計算記入 --------------------
            this.setKaidanKeisanRecord(result);

        }

        /// <summary>
        /// 踊場単版下端筋の計算を行います
        /// </summary>
        private void calSetTetsuDataOsTnSsk()
        {
            if (QR.ODORI_TANPEN_LEN_METER > 0)
            {
                // Bottom short-side bars are computed only when ODORI_SHIJI_KBN is "W", and per
                // slot with a positive diameter.
                if (QR.ODORI_SHIJI_KBN == constr.TOSHI_SHIJI_KBN_W)
                {
                    if (QR.ODORI_TANPEN_SHITA_KEI_1 > 0)
                    {
                        // --- 鉄筋径１段有る場合のみ計算 --------------
                        calSetTetsuDataOsTnSskSb(KAIDAN_PROC.STEP1);
                    }

                    if (QR.ODORI_TANPEN_SHITA_KEI_2 > 0)
                    {
                        // --- 鉄筋径２段有る場合のみ計算 --------------
                        calSetTetsuDataOsTnSskSb(KAIDAN_PROC.STEP2);
                    }
                }
            }
        }

        /// <summary>
        /// 踊場単版下端筋の計算を行います
        /// </summary>
        /// <param name="kstep"></param>
        private void calSetTetsuDataOsTnSskSb(KAIDAN_PROC kstep)
        {
            UdtKeisan result;

            string sZai_cd;
            int iTekin_kei;

            // Slots are ordered by diameter as for the top bars, slot 1 first on a tie.
            switch (kstep)
            {
                case KAIDAN_PROC.STEP1:

                    // --- 1段目（大きな方の鉄筋径の材料を１段目とする）
                    if (QR.ODORI_TANPEN_SHITA_KEI_1 >= QR.ODORI_TANPEN_SHITA_KEI_2)
                    {
                        sZai_cd = QR.ODORI_TANPEN_SHITA_ZAI_CD_1;
                        iTekin_kei = QR.ODORI_TANPEN_SHITA_KEI_1;
                    }
                    else
                    {
                        sZai_cd = QR.ODORI_TANPEN_SHITA_ZAI_CD_2;
                        iTekin_kei = QR.ODORI_TANPEN_SHITA_KEI_2;
                    }
                    break;

                case KAIDAN_PROC.STEP2:
                    // --- 2段目（小さい方の鉄筋径を2段目とする）
                    if (QR.ODORI_TANPEN_SHITA_KEI_1 >= QR.ODORI_TANPEN_SHITA_KEI_2)
                    {
                        sZai_cd = QR.ODORI_TANPEN_SHITA_ZAI_CD_2;
                        iTekin_kei = QR.ODORI_TANPEN_SHITA_KEI_2;
                    }
                    else
                    {
                        sZai_cd = QR.ODORI_TANPEN_SHITA_ZAI_CD_1;
                        iTekin_kei = QR.ODORI_TANPEN_SHITA_KEI_1;
                    }
                    break;

                default:
                    return;
            }

            // --- 共通初期化 *******************
            result = calInitialTetsuData();

            // --- 鉄筋名称 --------------
            result.TEKIN_NM = GetTekinNm(this.QR.BUI_CD, 11);

            // --- 材料CD --------------
            result.ZAI_CD = sZai_cd;

            // --- 鉄筋径 --------------
            result.TEKIN_KEI = iTekin_kei;

            // --- (1)鉄筋長さ -------------- 
            result.TEKIN_LEN = QR.ODORI_TANPEN_LEN_METER;

            // --- (2)両端の定着長さ -------------- 
            switch (CommonUtility.IsNullSpace(QR.ODORI_TANPEN_JOIN_KBN))
            {
                // Bottom bars anchor with the TANPEN_SHITA set. Join "2" gives 0 at the left end,
                // not the thickness used for top bars.
                case "":
                case "1":
                    result.HIDARI_TEI_LEN = this.calOdoTeichakuTsugiteNagasa(ODO_TEI_TUGITE_TYPE.TANPEN_SHITA_1, result);
                    break;

                case "2":
                    result.HIDARI_TEI_LEN = 0;
                    break;
            }

            switch (CommonUtility.IsNullSpace(QR.ODORI_TANPEN_JOIN_KBN))
            {
                case "":
                    result.MIGI_TEI_LEN = result.HIDARI_TEI_LEN;
                    break;

                // With any join code, the right end of a bottom bar is 0.
                case "1":
                case "2":
                    result.MIGI_TEI_LEN = 0;
                    break;
            }


            // --- (3)定着長さ --------------
            result.TEI_LEN = this.SetCalcTekinTeiLen(result);

            // --- (4)箇所数 --------------
            result.TGT_KASHO = this.CalTsugiteKashoResult(result);

            // --- (5)継手長さ --------------
            result.TGT_LEN = this.calOdoTsugiteNagasaZero(ODO_TEI_TUGITE_TYPE.TANPEN_SHITA_2, result);

            // --- (6)鉄筋本数 --------------
            result.TEKIN_HON = calTekinHonTanSkn(kstep, QR.ODORI_TANPEN_SHITA_PITCH_METER, QR.ODORI_TANPEN_SHITA_KEI_2);

            // --- (7)定倍 --------------
            result.TEKIN_BAISU = this.sCal.TekinBaisuOs;

            // --- メモ -------------- 
            result.MEMO = constr.TEKIN_MEMO_TAN_SYUKIN;

            // --- (8)数量算出-------------- 
            result.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(result);
            result.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);
            result.TEKIN_SURYO = this.SetCalcTekinSuryo(result);

            // --- 数量計算記入 --------------------
            this.setKaidanKeisanRecord(result);

        }

        /// <summary>
        /// 踊場長版上端筋の計算を行います
        /// </summary>
        private void calSetTetsuDataOsChUsk()
        {
            // Long-side top bars mirror the short side: the bar length is the long side, and the
            // count is spaced along the short side by calTekinHonChoSkn.
            if (QR.ODORI_CHOHEN_LEN_METER > 0)
            {
                if (QR.ODORI_CHOHEN_UWA_KEI_1 > 0)
                {
                    // --- 鉄筋径１段有る場合のみ計算 --------------
                    calSetTetsuDataOsChUskSb(KAIDAN_PROC.STEP1);
                }

                if (QR.ODORI_CHOHEN_UWA_KEI_2 > 0)
                {
                    // --- 鉄筋径２段有る場合のみ計算 --------------
                    calSetTetsuDataOsChUskSb(KAIDAN_PROC.STEP2);
                }
            }
        }

        /// <summary>
        /// 踊場長版上端筋の鉄筋計算を行います（1段目、2段目共通の部分）
        /// </summary>
        /// <param name="kstep"></param>
        private void calSetTetsuDataOsChUskSb(KAIDAN_PROC kstep)
        {
            UdtKeisan result;

            string sZai_cd;
            int iTekin_kei;

            // Slots are ordered by diameter, slot 1 first on a tie.
            switch (kstep)
            {
                case KAIDAN_PROC.STEP1:

                    // --- 1段目（大きな方の鉄筋径の材料を１段目とする）
                    if (QR.ODORI_CHOHEN_UWA_KEI_1 >= QR.ODORI_CHOHEN_UWA_KEI_2)
                    {
                        sZai_cd = QR.ODORI_CHOHEN_UWA_ZAI_CD_1;
                        iTekin_kei = QR.ODORI_CHOHEN_UWA_KEI_1;
                    }
                    else
                    {
                        sZai_cd = QR.ODORI_CHOHEN_UWA_ZAI_CD_2;
                        iTekin_kei = QR.ODORI_CHOHEN_UWA_KEI_2;
                    }
                    break;

                case KAIDAN_PROC.STEP2:

                    // --- 2段目（小さい方の鉄筋径を2段目とする）
                    if (QR.ODORI_CHOHEN_UWA_KEI_1 >= QR.ODORI_CHOHEN_UWA_KEI_2)
                    {
                        sZai_cd = QR.ODORI_CHOHEN_UWA_ZAI_CD_2;
                        iTekin_kei = QR.ODORI_CHOHEN_UWA_KEI_2;
                    }
                    else
                    {
                        sZai_cd = QR.ODORI_CHOHEN_UWA_ZAI_CD_1;
                        iTekin_kei = QR.ODORI_CHOHEN_UWA_KEI_1;
                    }
                    break;

                default:
                    return;
            }

            // --- 共通初期化 *******************
            result = calInitialTetsuData();

            // --- 鉄筋名称 --------------
            result.TEKIN_NM = GetTekinNm(this.QR.BUI_CD, 10);

            // --- 材料CD --------------
            result.ZAI_CD = sZai_cd;

            // --- 鉄筋径 --------------
            result.TEKIN_KEI = iTekin_kei;

            // --- (1)鉄筋長さ -------------- 
            result.TEKIN_LEN = this.QR.ODORI_CHOHEN_LEN_METER;

            // --- (2)両端の定着長さ -------------- 
            switch (CommonUtility.IsNullSpace(QR.ODORI_CHOHEN_JOIN_KBN))
            {
                // Anchorage follows the long side's own join code with the CHOHEN_UWA value, which
                // maps to the same parameter set as the short side.
                case "":
                case "1":
                    result.HIDARI_TEI_LEN = this.calOdoTeichakuTsugiteNagasa(ODO_TEI_TUGITE_TYPE.CHOHEN_UWA_1, result);
                    break;

                // Join "2" uses the landing thickness at the left end.
                case "2":
                   result.HIDARI_TEI_LEN = this.QR.ODORI_ATSU_METER;
                    break;
            }

            switch (CommonUtility.IsNullSpace(QR.ODORI_CHOHEN_JOIN_KBN))
            {
                case "":
                    result.MIGI_TEI_LEN = result.HIDARI_TEI_LEN;
                    break;

                // Any join code puts the landing thickness at the right end.
                case "1":
                case "2":
                    result.MIGI_TEI_LEN = this.QR.ODORI_ATSU_METER;
                    break;
            }

            // --- (3)定着長さ --------------
            result.TEI_LEN = this.SetCalcTekinTeiLen(result);

            // --- (4)箇所数 --------------
            result.TGT_KASHO = this.CalTsugiteKashoResult(result);

            // --- (5)継手長さ --------------
            result.TGT_LEN = calOdoTsugiteNagasaZero(ODO_TEI_TUGITE_TYPE.CHOHEN_UWA_2, result);

            // --- (6)鉄筋本数 --------------
            result.TEKIN_HON = calTekinHonChoSkn(kstep, QR.ODORI_CHOHEN_UWA_PITCH_METER, QR.ODORI_CHOHEN_UWA_KEI_2);

            // --- (7)定倍 --------------
            result.TEKIN_BAISU = this.sCal.TekinBaisuOs;

            // --- メモ -------------- 
            result.MEMO = constr.TEKIN_MEMO_CHO_SYUKIN;

            // --- (8)数量算出-------------- 
            result.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(result);
            result.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);
            result.TEKIN_SURYO = this.SetCalcTekinSuryo(result);

            // --- 数量計算記入 --------------------
            this.setKaidanKeisanRecord(result);
        }

        /// <summary>
        /// 踊場長版下端筋の計算を行います
        /// </summary>
        private void calSetTetsuDataOsChSsk()
        {
            if (QR.ODORI_CHOHEN_LEN_METER > 0)
            {
                // Long-side bottom bars also require ODORI_SHIJI_KBN "W" and a positive diameter
                // per slot.
                if (QR.ODORI_SHIJI_KBN == constr.TOSHI_SHIJI_KBN_W)
                {
                    if (QR.ODORI_CHOHEN_SHITA_KEI_1 > 0)
                    {
                        // --- 鉄筋径１段有る場合のみ計算 ------
                        calSetTetsuDataOsChSskSb(KAIDAN_PROC.STEP1);
                    }

                    if (QR.ODORI_CHOHEN_SHITA_KEI_2 > 0)
                    {
                        // --- 鉄筋径２段有る場合のみ計算 --------------
                        calSetTetsuDataOsChSskSb(KAIDAN_PROC.STEP2);
                    }
                }
            }
        }

        /// <summary>
        /// 踊場長版下端筋の計算を行います
        /// </summary>
        /// <param name="kstep"></param>
        private void calSetTetsuDataOsChSskSb(KAIDAN_PROC kstep)
        {
            UdtKeisan result;

            string sZai_cd;
            int iTekin_kei;

            // Slots are ordered by diameter, slot 1 first on a tie.
            switch (kstep)
            {
                case KAIDAN_PROC.STEP1:

                    // --- 1段目（大きな方の鉄筋径の材料を１段目とする）
                    if (QR.ODORI_CHOHEN_SHITA_KEI_1 >= QR.ODORI_CHOHEN_SHITA_KEI_2)
                    {
                        sZai_cd = QR.ODORI_CHOHEN_SHITA_ZAI_CD_1;
                        iTekin_kei = QR.ODORI_CHOHEN_SHITA_KEI_1;
                    }
                    else
                    {
                        sZai_cd = QR.ODORI_CHOHEN_SHITA_ZAI_CD_2;
                        iTekin_kei = QR.ODORI_CHOHEN_SHITA_KEI_2;
                    }
                    break;

                case KAIDAN_PROC.STEP2:

                    // --- 2段目（小さい方の鉄筋径を2段目とする）
                    if (QR.ODORI_CHOHEN_SHITA_KEI_1 >= QR.ODORI_CHOHEN_SHITA_KEI_2)
                    {
                        sZai_cd = QR.ODORI_CHOHEN_SHITA_ZAI_CD_2;
                        iTekin_kei = QR.ODORI_CHOHEN_SHITA_KEI_2;
                    }
                    else
                    {
                        sZai_cd = QR.ODORI_CHOHEN_SHITA_ZAI_CD_1;
                        iTekin_kei = QR.ODORI_CHOHEN_SHITA_KEI_1;
                    }
                    break;

                default:
                    return;
            }

            // --- 共通初期化 *******************
            result = calInitialTetsuData();
            // --- 鉄筋名称 --------------
            result.TEKIN_NM = GetTekinNm(this.QR.BUI_CD, 12);
            // --- 材料CD --------------
            result.ZAI_CD = sZai_cd;
            // --- 鉄筋径 --------------
            result.TEKIN_KEI = iTekin_kei;
            // --- (1)鉄筋長さ -------------- 
            result.TEKIN_LEN = QR.ODORI_CHOHEN_LEN_METER;

            // --- (2)両端の定着長さ -------------- 
            switch (CommonUtility.IsNullSpace(QR.ODORI_CHOHEN_JOIN_KBN))
            {
                // Left end anchored with the CHOHEN_SHITA value for no join or join "1"; join "2"
                // gives 0.
                case "":
                case "1":
                    result.HIDARI_TEI_LEN = this.calOdoTeichakuTsugiteNagasa(ODO_TEI_TUGITE_TYPE.CHOHEN_SHITA_1, result);
                    break;

                case "2":
                    result.HIDARI_TEI_LEN = 0.0m;
                    break;
            }

            switch (CommonUtility.IsNullSpace(QR.ODORI_CHOHEN_JOIN_KBN))
            {
                case "":
                    result.MIGI_TEI_LEN = result.HIDARI_TEI_LEN;
                    break;

                // With any join code, the right end is 0.
                case "1":
                case "2":
                    result.MIGI_TEI_LEN = 0.0m;
                    break;
            }


            // --- (3)定着長さ --------------
            result.TEI_LEN = this.SetCalcTekinTeiLen(result);

            // --- (4)箇所数 --------------
            result.TGT_KASHO = this.CalTsugiteKashoResult(result);

            // --- (5)継手長さ --------------
            result.TGT_LEN = calOdoTsugiteNagasaZero(ODO_TEI_TUGITE_TYPE.CHOHEN_SHITA_2, result);

            // --- (6)鉄筋本数 --------------
            result.TEKIN_HON = calTekinHonChoSkn(kstep, QR.ODORI_CHOHEN_SHITA_PITCH_METER, QR.ODORI_CHOHEN_SHITA_KEI_2);
            // --- (7)定倍 --------------
            result.TEKIN_BAISU = this.sCal.TekinBaisuOs;

            // --- メモ -------------- 
            result.MEMO = constr.TEKIN_MEMO_CHO_SYUKIN;

            // --- (8)数量算出-------------- 
            result.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(result);
            result.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);
            result.TEKIN_SURYO = this.SetCalcTekinSuryo(result);

            // --- 数量計算記入 --------------------
            this.setKaidanKeisanRecord(result);
        }

        /// <summary>
        /// 踊場単版短補強筋の計算を行います
        /// </summary>
        private void calSetTetsuDataOsTnTnbhkk()
        {
            UdtKeisan result;

            // 踊場単版長さが”０”でないとき 
            if (QR.ODORI_TANPEN_LEN_METER > 0 && CommonUtility.IsNullSpace(QR.ODORI_CHOHEN_JOIN_KBN) != "")
            {
                // Runs only for a positive short side and a non-empty long-side join code.
                // Material and remapped diameter come from the larger short-side top slot, slot 1
                // on a tie.
                string sZai_cd;
                int iTekin_kei;

                if (QR.ODORI_TANPEN_UWA_KEI_1 >= QR.ODORI_TANPEN_UWA_KEI_2)
                {
                    sZai_cd = QR.ODORI_TANPEN_UWA_ZAI_CD_1;
                    iTekin_kei = calTekinKeiTanbuHokyoKin(sZai_cd, QR.ODORI_TANPEN_UWA_KEI_1);
                }
                else
                {
                    sZai_cd = QR.ODORI_TANPEN_UWA_ZAI_CD_2;
                    iTekin_kei = calTekinKeiTanbuHokyoKin(sZai_cd, QR.ODORI_TANPEN_UWA_KEI_2);
                }

                //***共通初期化 *******************
                result = calInitialTetsuData();

                // --- 鉄筋名称　--------------
                result.TEKIN_NM = GetTekinNm(this.QR.BUI_CD, 8);
                // --- 材料CD --------------
                result.ZAI_CD = sZai_cd;

                // --- 鉄筋径　 --------------
                result.TEKIN_KEI = iTekin_kei;

                // *** (1)鉄筋長さ -------------- 
                result.TEKIN_LEN = QR.ODORI_TANPEN_LEN_METER;

                // *** (2)片端の定着長さ  --------------
                result.HIDARI_TEI_LEN = this.calOdoTeichakuTsugiteNagasa(ODO_TEI_TUGITE_TYPE.TAN_TANBUHOKYO_1, result);
                // Both ends use the TAN_TANBUHOKYO_1 anchorage. The count comes from
                // ODORI_SHIJI_KBN and the long-side join code; for example, "W" with join "2"
                // gives 4.
                result.MIGI_TEI_LEN = result.HIDARI_TEI_LEN;
                // *** (3)定着長さ --------------
                result.TEI_LEN = this.SetCalcTekinTeiLen(result);
                // *** (4)箇所数 --------------
                result.TGT_KASHO = this.CalTsugiteKashoResult(result);
                // *** (5)継手長さ --------------
                result.TGT_LEN = calOdoTsugiteNagasaZero(ODO_TEI_TUGITE_TYPE.TAN_TANBUHOKYO_2, result);
                // *** (6)鉄筋本数 --------------
                result.TEKIN_HON = calTekinHonTanbuHokyoKin(QR.ODORI_SHIJI_KBN, QR.ODORI_CHOHEN_JOIN_KBN);
                // *** (7)定倍 --------------
                result.TEKIN_BAISU = this.sCal.TekinBaisuOs;
                // --- メモ -------------- 
                result.MEMO = constr.TEKIN_MEMO_TAN_TANBU_HOKYO;

                // *** (8)数量算出 -------------- 
                result.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(result);
                result.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);
                result.TEKIN_SURYO = this.SetCalcTekinSuryo(result);

                // --- 数量計算記入 --------------------
                this.setKaidanKeisanRecord(result);
            }
        }

        /// <summary>
        /// 踊場長版短補強筋の計算を行います
        /// </summary>
        private void calSetTetsuDataOsChTnbhkk()
        {
             UdtKeisan result;

            // 踊場長版長さが”０”でないとき 
            if (QR.ODORI_CHOHEN_LEN_METER > 0 && CommonUtility.IsNullSpace(QR.ODORI_TANPEN_JOIN_KBN) != "")
            {
                // Runs only for a positive long side and a non-empty short-side join code.
                // Material and remapped diameter come from the larger long-side top slot, slot 1
                // on a tie.
                string sZai_cd;
                int iTekin_kei;

                if (QR.ODORI_CHOHEN_UWA_KEI_1 >= QR.ODORI_CHOHEN_UWA_KEI_2)
                {
                    sZai_cd = QR.ODORI_CHOHEN_UWA_ZAI_CD_1;
                    iTekin_kei = calTekinKeiTanbuHokyoKin(sZai_cd, QR.ODORI_CHOHEN_UWA_KEI_1);
                }
                else
                {
                    sZai_cd = QR.ODORI_CHOHEN_UWA_ZAI_CD_2;
                    iTekin_kei = calTekinKeiTanbuHokyoKin(sZai_cd, QR.ODORI_CHOHEN_UWA_KEI_2);
                }

                //***共通初期化 *******************
                result = calInitialTetsuData();

                // --- 鉄筋名称　--------------
                result.TEKIN_NM = GetTekinNm(this.QR.BUI_CD, 8);
                // --- 材料CD --------------
                result.ZAI_CD = sZai_cd;

                // --- 鉄筋径　 --------------
                result.TEKIN_KEI = iTekin_kei;

                // *** (1)鉄筋長さ -------------- 
                result.TEKIN_LEN = QR.ODORI_CHOHEN_LEN_METER;

                // *** (2)片端の定着長さ  -------------
                result.HIDARI_TEI_LEN = this.calOdoTeichakuTsugiteNagasa(ODO_TEI_TUGITE_TYPE.CHO_TANBUHOKYO_1, result);
                // Both ends use the CHO_TANBUHOKYO_1 anchorage. The count uses ODORI_SHIJI_KBN
                // with the short-side join code, and the bar length is the long side.
                result.MIGI_TEI_LEN = result.HIDARI_TEI_LEN;
                // *** (3)定着長さ --------------
                result.TEI_LEN = this.SetCalcTekinTeiLen(result);
                // *** (4)箇所数 --------------
                result.TGT_KASHO = this.CalTsugiteKashoResult(result);
                // *** (5)継手長さ --------------
                result.TGT_LEN = calOdoTsugiteNagasaZero(ODO_TEI_TUGITE_TYPE.CHO_TANBUHOKYO_2, result);
                // *** (6)鉄筋本数 --------------
                result.TEKIN_HON = calTekinHonTanbuHokyoKin(QR.ODORI_SHIJI_KBN, QR.ODORI_TANPEN_JOIN_KBN);
                // *** (7)定倍 --------------
                result.TEKIN_BAISU = this.sCal.TekinBaisuOs;
                // --- メモ -------------- 
                result.MEMO = constr.TEKIN_MEMO_CHO_TANBU_HOKYO;

                // *** (8)数量算出 -------------- 
                result.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(result);
                result.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);
                result.TEKIN_SURYO = this.SetCalcTekinSuryo(result);

                // --- 数量計算記入 --------------------
                this.setKaidanKeisanRecord(result);
            }
        }

        /// <summary>
        /// 直接入力情報の鉄筋計算を行います
        /// </summary>
        private void calTetsuOther()
        {
            // Unlike the concrete and formwork items, the symbol map is built once here and shared
            // by all 16 rebar items.
            string szai_cd = "T";
            string szai_hab = "H";
            string szai_nag = "L";
            string szai_wid = "W";
            Dictionary<string, decimal> can_len = new Dictionary<string, decimal>();
            can_len.Add(szai_hab, QR.DAN_TAKASA_METER);
            can_len.Add(szai_wid, QR.DAN_HABA_METER);
            can_len.Add(szai_nag, QR.DAN_LEN_METER);
            can_len.Add(szai_cd, QR.ATSU_METER);

            // Sixteen directly entered bar items; each is computed only when its diameter is
            // positive.
            for (int iOth = 1; iOth <= 16; iOth++)
            {
                // Per-item defaults: a slot the switch does not fill keeps diameter 0 and is
                // skipped.
                string sTekin_nm = "";
                string sTekin_zai_cd = "";
                int iTekin_kei = 0;
                string sTekin_len = "";
                string sTei_len = "";
                string sTgt_len = "";
                int iTekin_hon = 0;
                string sPitch_len = "";
                decimal dPitch = 0.0m;

                switch (iOth)
                {
                    // Items 1 to 4 read their diameter, count and pitch directly.
                    case 1:

                        sTekin_nm = QR.HOKA_1_NM;
                        sTekin_zai_cd = QR.HOKA_1_ZAI_CD;
                        iTekin_kei = QR.HOKA_1_KEI;
                        sTekin_len = QR.HOKA_1_LEN_SHIKI;
                        sTei_len = QR.HOKA_1_TEI_LEN_SHIKI;
                        sTgt_len = QR.HOKA_1_TGT_LEN_SHIKI;
                        iTekin_hon = QR.HOKA_1_HON;
                        sPitch_len = QR.HOKA_1_PITCH_LEN_SHIKI;
                        dPitch = QR.HOKA_1_PITCH_METER;
                        break;

                    case 2:

                        sTekin_nm = QR.HOKA_2_NM;
                        sTekin_zai_cd = QR.HOKA_2_ZAI_CD;
                        iTekin_kei = QR.HOKA_2_KEI;
                        sTekin_len = QR.HOKA_2_LEN_SHIKI;
                        sTei_len = QR.HOKA_2_TEI_LEN_SHIKI;
                        sTgt_len = QR.HOKA_2_TGT_LEN_SHIKI;
                        iTekin_hon = QR.HOKA_2_HON;
                        sPitch_len = QR.HOKA_2_PITCH_LEN_SHIKI;
                        dPitch = QR.HOKA_2_PITCH_METER;
                        break;

                    case 3:

                        sTekin_nm = QR.HOKA_3_NM;
                        sTekin_zai_cd = QR.HOKA_3_ZAI_CD;
                        iTekin_kei = QR.HOKA_3_KEI;
                        sTekin_len = QR.HOKA_3_LEN_SHIKI;
                        sTei_len = QR.HOKA_3_TEI_LEN_SHIKI;
                        sTgt_len = QR.HOKA_3_TGT_LEN_SHIKI;
                        iTekin_hon = QR.HOKA_3_HON;
                        sPitch_len = QR.HOKA_3_PITCH_LEN_SHIKI;
                        dPitch = QR.HOKA_3_PITCH_METER;
                        break;

                    case 4:

                        sTekin_nm = QR.HOKA_4_NM;
                        sTekin_zai_cd = QR.HOKA_4_ZAI_CD;
                        iTekin_kei = QR.HOKA_4_KEI;
                        sTekin_len = QR.HOKA_4_LEN_SHIKI;
                        sTei_len = QR.HOKA_4_TEI_LEN_SHIKI;
                        sTgt_len = QR.HOKA_4_TGT_LEN_SHIKI;
                        iTekin_hon = QR.HOKA_4_HON;
                        sPitch_len = QR.HOKA_4_PITCH_LEN_SHIKI;
                        dPitch = QR.HOKA_4_PITCH_METER;
                        break;

                    case 5:

                        sTekin_nm = QR.HOKA_5_NM;
                        sTekin_zai_cd = QR.HOKA_5_ZAI_CD;
                        // Items 5 to 16 hold nullable diameter, count and pitch read with .Value,
                        // so a null value in those slots throws InvalidOperationException.
                        iTekin_kei = QR.HOKA_5_KEI.Value;
                        sTekin_len = QR.HOKA_5_LEN_SHIKI;
                        sTei_len = QR.HOKA_5_TEI_LEN_SHIKI;
                        sTgt_len = QR.HOKA_5_TGT_LEN_SHIKI;
                        iTekin_hon = QR.HOKA_5_HON.Value;
                        sPitch_len = QR.HOKA_5_PITCH_LEN_SHIKI;
                        dPitch = QR.HOKA_5_PITCH_METER.Value;
                        break;

                    case 6:

                        sTekin_nm = QR.HOKA_6_NM;
                        sTekin_zai_cd = QR.HOKA_6_ZAI_CD;
                        iTekin_kei = QR.HOKA_6_KEI.Value;
                        sTekin_len = QR.HOKA_6_LEN_SHIKI;
                        sTei_len = QR.HOKA_6_TEI_LEN_SHIKI;
                        sTgt_len = QR.HOKA_6_TGT_LEN_SHIKI;
                        iTekin_hon = QR.HOKA_6_HON.Value;
                        sPitch_len = QR.HOKA_6_PITCH_LEN_SHIKI;
                        dPitch = QR.HOKA_6_PITCH_METER.Value;
                        break;

                    case 7:

                        sTekin_nm = QR.HOKA_7_NM;
                        sTekin_zai_cd = QR.HOKA_7_ZAI_CD;
                        iTekin_kei = QR.HOKA_7_KEI.Value;
                        sTekin_len = QR.HOKA_7_LEN_SHIKI;
                        sTei_len = QR.HOKA_7_TEI_LEN_SHIKI;
                        sTgt_len = QR.HOKA_7_TGT_LEN_SHIKI;
                        iTekin_hon = QR.HOKA_7_HON.Value;
                        sPitch_len = QR.HOKA_7_PITCH_LEN_SHIKI;
                        dPitch = QR.HOKA_7_PITCH_METER.Value;
                        break;

                    case 8:

                        sTekin_nm = QR.HOKA_8_NM;
                        sTekin_zai_cd = QR.HOKA_8_ZAI_CD;
                        iTekin_kei = QR.HOKA_8_KEI.Value;
                        sTekin_len = QR.HOKA_8_LEN_SHIKI;
                        sTei_len = QR.HOKA_8_TEI_LEN_SHIKI;
                        sTgt_len = QR.HOKA_8_TGT_LEN_SHIKI;
                        iTekin_hon = QR.HOKA_8_HON.Value;
                        sPitch_len = QR.HOKA_8_PITCH_LEN_SHIKI;
                        dPitch = QR.HOKA_8_PITCH_METER.Value;
                        break;

                    case 9:

                        sTekin_nm = QR.HOKA_9_NM;
                        sTekin_zai_cd = QR.HOKA_9_ZAI_CD;
                        iTekin_kei = QR.HOKA_9_KEI.Value;
                        sTekin_len = QR.HOKA_9_LEN_SHIKI;
                        sTei_len = QR.HOKA_9_TEI_LEN_SHIKI;
                        sTgt_len = QR.HOKA_9_TGT_LEN_SHIKI;
                        iTekin_hon = QR.HOKA_9_HON.Value;
                        sPitch_len = QR.HOKA_9_PITCH_LEN_SHIKI;
                        dPitch = QR.HOKA_9_PITCH_METER.Value;
                        break;

                    case 10:

                        sTekin_nm = QR.HOKA_10_NM;
                        sTekin_zai_cd = QR.HOKA_10_ZAI_CD;
                        iTekin_kei = QR.HOKA_10_KEI.Value;
                        sTekin_len = QR.HOKA_10_LEN_SHIKI;
                        sTei_len = QR.HOKA_10_TEI_LEN_SHIKI;
                        sTgt_len = QR.HOKA_10_TGT_LEN_SHIKI;
                        iTekin_hon = QR.HOKA_10_HON.Value;
                        sPitch_len = QR.HOKA_10_PITCH_LEN_SHIKI;
                        dPitch = QR.HOKA_10_PITCH_METER.Value;
                        break;
                    case 11:

                        sTekin_nm = QR.HOKA_11_NM;
                        sTekin_zai_cd = QR.HOKA_11_ZAI_CD;
                        iTekin_kei = QR.HOKA_11_KEI.Value;
                        sTekin_len = QR.HOKA_11_LEN_SHIKI;
                        sTei_len = QR.HOKA_11_TEI_LEN_SHIKI;
                        sTgt_len = QR.HOKA_11_TGT_LEN_SHIKI;
                        iTekin_hon = QR.HOKA_11_HON.Value;
                        sPitch_len = QR.HOKA_11_PITCH_LEN_SHIKI;
                        dPitch = QR.HOKA_11_PITCH_METER.Value;
                        break;
                    case 12:

                        sTekin_nm = QR.HOKA_12_NM;
                        sTekin_zai_cd = QR.HOKA_12_ZAI_CD;
                        iTekin_kei = QR.HOKA_12_KEI.Value;
                        sTekin_len = QR.HOKA_12_LEN_SHIKI;
                        sTei_len = QR.HOKA_12_TEI_LEN_SHIKI;
                        sTgt_len = QR.HOKA_12_TGT_LEN_SHIKI;
                        iTekin_hon = QR.HOKA_12_HON.Value;
                        sPitch_len = QR.HOKA_12_PITCH_LEN_SHIKI;
                        dPitch = QR.HOKA_12_PITCH_METER.Value;
                        break;
                    case 13:

                        sTekin_nm = QR.HOKA_13_NM;
                        sTekin_zai_cd = QR.HOKA_13_ZAI_CD;
                        iTekin_kei = QR.HOKA_13_KEI.Value;
                        sTekin_len = QR.HOKA_13_LEN_SHIKI;
                        sTei_len = QR.HOKA_13_TEI_LEN_SHIKI;
                        sTgt_len = QR.HOKA_13_TGT_LEN_SHIKI;
                        iTekin_hon = QR.HOKA_13_HON.Value;
                        sPitch_len = QR.HOKA_13_PITCH_LEN_SHIKI;
                        dPitch = QR.HOKA_13_PITCH_METER.Value;
                        break;
                    case 14:

                        sTekin_nm = QR.HOKA_14_NM;
                        sTekin_zai_cd = QR.HOKA_14_ZAI_CD;
                        iTekin_kei = QR.HOKA_14_KEI.Value;
                        sTekin_len = QR.HOKA_14_LEN_SHIKI;
                        sTei_len = QR.HOKA_14_TEI_LEN_SHIKI;
                        sTgt_len = QR.HOKA_14_TGT_LEN_SHIKI;
                        iTekin_hon = QR.HOKA_14_HON.Value;
                        sPitch_len = QR.HOKA_14_PITCH_LEN_SHIKI;
                        dPitch = QR.HOKA_14_PITCH_METER.Value;
                        break;

                    case 15:

                        sTekin_nm = QR.HOKA_15_NM;
                        sTekin_zai_cd = QR.HOKA_15_ZAI_CD;
                        iTekin_kei = QR.HOKA_15_KEI.Value;
                        sTekin_len = QR.HOKA_15_LEN_SHIKI;
                        sTei_len = QR.HOKA_15_TEI_LEN_SHIKI;
                        sTgt_len = QR.HOKA_15_TGT_LEN_SHIKI;
                        iTekin_hon = QR.HOKA_15_HON.Value;
                        sPitch_len = QR.HOKA_15_PITCH_LEN_SHIKI;
                        dPitch = QR.HOKA_15_PITCH_METER.Value;
                        break;
                    case 16:

                        sTekin_nm = QR.HOKA_16_NM;
                        sTekin_zai_cd = QR.HOKA_16_ZAI_CD;
                        iTekin_kei = QR.HOKA_16_KEI.Value;
                        sTekin_len = QR.HOKA_16_LEN_SHIKI;
                        sTei_len = QR.HOKA_16_TEI_LEN_SHIKI;
                        sTgt_len = QR.HOKA_16_TGT_LEN_SHIKI;
                        iTekin_hon = QR.HOKA_16_HON.Value;
                        sPitch_len = QR.HOKA_16_PITCH_LEN_SHIKI;
                        dPitch = QR.HOKA_16_PITCH_METER.Value;
                        break;
                }

                // Direct items are stored with SetKeisanRecord, not setKaidanKeisanRecord, so the
                // zero-quantity filter does not apply to them.
                if (iTekin_kei > 0)
                {
                    // CalOtherTekin receives the concrete strength code, the symbol map, a
                    // location count of 1, the DAN_KASHO multiplier through retZeroToOne, and
                    // every entered string and number for the item.
                    var result = this.getNewKaidanKeisanRecord();
                    // --- 鉄筋数量共通　*********************************************
                    this.CalOtherTekin(result, QR.CON_KYODO_CD, can_len, 1, retZeroToOne(QR.DAN_KASHO).Value, sTekin_nm,
                        sTekin_zai_cd, iTekin_kei, sTekin_len, sTei_len, sTgt_len, iTekin_hon, sPitch_len, dPitch);
                    // --- 数量記入 --------------------
                    this.SetKeisanRecord(result);
                }

            }
        }

        /// <summary>One stair row of the calculation loop (CalMain sets this.QR from it).</summary>
        private class dp<T>
        {
            /// <summary>
            /// Holds one input row. CalMain builds one per row after sorting and reads QR back from
            /// it.
            /// </summary>
            public dp(T qr) { QR = qr; }
            public T QR { get; }
        }

        /// <summary>
        /// 定数情報をまとめて管理する静的なクラスです。
        /// </summary>
        private static class constr
        {
            /// <summary>
            /// Support code "W" is the value that enables the bottom main bars on the stair and the
            /// bottom bars on the landing.
            /// </summary>
            public const string TOSHI_SHIJI_KBN_W = "W";
            /// <summary>継ぎ手区分</summary>
            public const string JOIN_KBN_NON = "";
            /// <summary>
            /// Join codes "1" and "2" are also parsed as integers to become formwork counts in
            /// calSetKataB and calSetKataC.
            /// </summary>
            public const string JOIN_KBN_1 = "1";
            public const string JOIN_KBN_2 = "2";
            /// <summary>
            /// Memo tags written to each rebar record. The short-side and long-side landing main
            /// bars share "O_MAIN".
            /// </summary>
            public const string TEKIN_MEMO_TOSHIKIN = "MAIN";
            public const string TEKIN_MEMO_INAZUMAKIN = "INA";
            public const string TEKIN_MEMO_DANKIN = "DANKIN";
            public const string TEKIN_MEMO_TATE_HOKYO = "DAN_TATE";
            public const string TEKIN_MEMO_NANAME_HOKYO = "DAN_NANA";
            public const string TEKIN_MEMO_TANBU_HOKYO = "DAN_TANBU";
            public const string TEKIN_MEMO_TAN_SYUKIN = "O_MAIN";
            public const string TEKIN_MEMO_CHO_SYUKIN = "O_MAIN";
            public const string TEKIN_MEMO_TAN_TANBU_HOKYO = "OD_SHORT";
            public const string TEKIN_MEMO_CHO_TANBU_HOKYO = "OD_LONG";

            /// <summary>
            /// Name codes passed to GetTekinNm for the top and bottom main bars; the other bar
            /// kinds pass the literal codes 3 to 12.
            /// </summary>
            public const int ICON_BUZAI_CD = 1;
            public const int IKATA_BUZAI_CD = 2;

            public const string NON = "";
            /// <summary>
            /// KEIJO_KBN_NON and KEIJO_KBN_SPACE are equal, so a switch can carry only one of them
            /// as a case label.
            /// </summary>
            public const string KEIJO_KBN_L = "L";
            public const string KEIJO_KBN_NON = "";
            public const string KEIJO_KBN_SPACE = "";
            /// <summary>
            /// KATASHU_CD "0" suppresses the sloped and landing soffit faces and is replaced by
            /// KATASHU_CD_1 on written formwork records.
            /// </summary>
            public const string KATASHU_CD_0 = "0";
            public const string KATASHU_CD_1 = "1";

            /// <summary>
            /// Divisor that halves the plan length for the step side formwork.
            /// </summary>
            public const decimal d2 = 2.0m;
        }
    }
}
