/*
 * Turns each miscellaneous-material input row into calculation, wall-slit and anchor-plate
 * records, handling concrete, formwork and rebar in turn, and hands each record to the base
 * class's setters. CalMain walks the input rows in order. For each row, setHiroiBackup decides
 * whether the row starts a new group, setCalInitData resolves dimensions, signs and codes into the
 * shared sCal struct, and calConMain, calKataMain and calTetsuMain then emit the records. H is the
 * current row. BH is a deep copy of the first row of the group (same TORI_KEY, INPUT_KBN and
 * KAI_SEQ). CONBH is the latest row of that group whose CON_HABA_METER is not zero, and later rows
 * borrow missing dimensions from it. sCal is one field reused for every row, so any member not
 * rewritten for a row keeps the previous row's value, and the setup steps must run before the
 * builders that read it.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 雑材料用計算クラス
    /// </summary>
    public class N010_ZatsuKeisan: N000_KeisanKyotsu
    {
        #region "構造体"
        /// <summary>
        /// 構造体
        /// </summary>
        private struct typeCal
        {
            /// <summary>
            /// Set by setCalInitData when the part text parses as a positive whole number. When
            /// true, every record setter below takes its exterior-works variant instead of the
            /// normal one.
            /// </summary>
            public bool bGaikoCalfg;
            /// <summary>
            /// True only when the trimmed part text was SS. SS is then calculated as S, and this
            /// flag is carried into KOZO_DOMA_FLG of each calculation record.
            /// </summary>
            public bool bKozoDomafg;
            /// <summary>
            /// Part code from GetBuicharToCode. When that lookup gives 0 for a numeric part text,
            /// the parsed number is used instead.
            /// </summary>
            public int iBuiCd;
            public string sBuiMoji;
            /// <summary>
            /// Multiplier of +1 or -1 taken from CON_MINUS_SHIJI. Only the concrete height is
            /// multiplied by it.
            /// </summary>
            public int iConSign;
            /// <summary>
            /// sPc and sPcsb are set together by setPCkbn: "0" and "0" for a blank PC_KBN, "1" and
            /// "3" when it converts to 1, and "1" and "2" for any other non-blank value.
            /// </summary>
            public string sPc;
            public string sPcsb;
            /// <summary>
            /// Multiplier of +1 or -1 taken from WAKU_MINUS_SHIJI. Only the form width is
            /// multiplied by it.
            /// </summary>
            public int iKataSign;
            /// <summary>
            /// 2 for the part codes 3, 4, 7 and 8, otherwise 3. It is written as SHIRYO_HIROI in
            /// every calculation record.
            /// </summary>
            public int iShiryoHiroi;
            /// <summary>
            /// 0 to 3 from SPIRAL_KBN. An unrecognised code leaves the value set for the previous
            /// row.
            /// </summary>
            public int iTekinType;
            /// <summary>
            /// Multiplier of +1 or -1 taken from TEKIN_MINUS_SHIJI. It signs rebar lengths and the
            /// HON_1 counts, and it selects the minus total-length routine.
            /// </summary>
            public int iTetsuSign;
            /// <summary>
            /// Recomputed only when a new group starts, so every row of a group reuses it. It is
            /// never left empty, because an empty result is replaced with "0".
            /// </summary>
            public string sSSshiji;
            /// <summary>
            /// Concrete-strength code. It is taken from the row, or from BH when the row leaves it
            /// blank, and it feeds the material lookups and length formulas.
            /// </summary>
            public string sConKCd;
            public int iSEQ;
            public string sTorinm;
            /// <summary>
            /// Record multiplier, forced to at least 1.
            /// </summary>
            public int iToriBaisu;
            public string sTekin_ZaiCd;
            /// <summary>
            /// Target count, at least 1. It is kept as a decimal because it is multiplied by the
            /// rebar sign into the HON_1 fields.
            /// </summary>
            public decimal dTgtKasho;
            /// <summary>
            /// Places per row, at least 1.
            /// </summary>
            public int iTekinKasho;
            /// <summary>
            /// Bar count, at least 1. It is derived from length and pitch, or taken from HON.
            /// </summary>
            public int iTekinHon;
            /// <summary>
            /// Left anchorage length from TEI_LEN_SHIKI, or 0 when that formula is blank.
            /// </summary>
            public decimal dTeiLen;
        }
        #endregion

        #region "定数"

        /// <summary>
        /// 定数宣言
        /// </summary>
        private static class constr
        {
            //部位種類
            public const string FG = "FG";
            /// <summary>
            /// Part letters. FG, FB, G and B give anchor plates SUICHOKU_SUIHEI_KBN "1"; all other
            /// parts give "0".
            /// </summary>
            public const string G = "G";
            public const string FB = "FB";
            public const string B = "B";
            public const string S = "S";
            public const string W = "W";
            public const string BW = "BW";
            public const string FS = "FS";
            public const string C = "C";
            public const string F = "F";
            //KK020900　丸形柱対応
            public const string R = "R";

            public const string NON = "";

            //部材種別区分
            public const string BSKBN_A = "A";
            /// <summary>
            /// Member-kind codes read from BUZAI_SHUBETSU_KBN. A blank kind means a plain rebar
            /// row. G, A to D, K and Y select option materials, H, I, S and T select wall or slab
            /// slits, and P selects anchor plates.
            /// </summary>
            public const string BSKBN_B = "B";
            public const string BSKBN_C = "C";
            public const string BSKBN_D = "D";
            public const string BSKBN_G = "G";
            public const string BSKBN_H = "H";
            public const string BSKBN_I = "I";
            public const string BSKBN_K = "K";
            public const string BSKBN_P = "P";
            public const string BSKBN_S = "S";
            public const string BSKBN_T = "T";
            public const string BSKBN_Y = "Y";

            //スプラインアークタイプ
            public const string SPL_KBN_NON = "";
            /// <summary>
            /// Spiral kinds. S, R and N map to iTekinType 1, 2 and 3; only N gives type 3 in the
            /// mechanical, weld-target and plate records.
            /// </summary>
            public const string SPL_KBN_S = "S";
            public const string SPL_KBN_R = "R";
            public const string SPL_KBN_N = "N";


            /// <summary>
            /// 汎用文字列
            /// </summary>
            public const string S0 = "0";
            /// <summary>
            /// Generic digit strings. "1" to "6" also serve as the wire-mesh member kinds in
            /// calTetsuOptionData.
            /// </summary>
            public const string S1 = "1";
            public const string S2 = "2";
            public const string S3 = "3";
            public const string S4 = "4";
            public const string S5 = "5";
            public const string S6 = "6";

            //要領
            public const int IYOSHI_NO = 11;

            //ガス圧接用材料名
            public const int IGAS_BUZAI_CD = 4;

            //溶接用材料名
            public const int IYOSETSU_BUZAI_CD = 5;

            //ワイヤメッシュ用
            public const int IWIREMESH_BUZAI_CD = 6;

            //溶接用記号
            public const string SYOSETSU_CODE = "D";

            //機械式定着用部材CD
            public const int IKIKAISHIKI_BUZAI_CD = 7;

            //定着プレート用部材CD
            public const int ITEICHAKU_PLATE_BUZAI_CD = 8;

            //定着プレート用
            public const int IYOSETSU_TGT_BUZAI_CD = 9;

            //鉄筋名用部位
            public const int ITEKIN_NAME_BUI = 10;

            /// <summary>
            /// BUZAI_CD values: 1 for concrete, 2 for formwork, 3 for plain rebar, and the
            /// constants above for the attached materials. The same numbers are compared with
            /// iBuiCd when iShiryoHiroi is chosen.
            /// </summary>
            public const int ITETSU_BUZAI_CD = 3;
            public const int ITEKIN_TYPE = 0;
            public const int ICON_BUZAI_CD = 1;
            public const int IKATA_BUZAI_CD = 2;
        }
        #endregion

        #region "場内変数"
        /// <summary>
        /// 納まり表、要領テーブルから取得した値を格納
        /// </summary>
        private IEnumerable<UdtZatsuKeisanData> ieZatsuKeisanData { get; set; }

        /// <summary>
        /// 構造体
        /// </summary>
        private typeCal sCal;

        /// <summary>
        /// 雑入力_Record
        /// </summary>
        private UdtZatsuKeisanData H { get; set; }

        /// <summary>
        /// 雑入力_Record
        /// </summary>
        private UdtZatsuKeisanData BH { get; set; }

        /// <summary>
        /// Copy 雑入力_Record
        /// </summary>
        private UdtZatsuKeisanData CONBH { get; set; }

        #endregion

        #region "プロパティ"

        #endregion

        #region "ＩＮＩＴ"
        /// <summary>
        /// INIT
        /// </summary>
        /// <param name="ikeisan">計算条件情報更新</param>
        /// <param name="ibuken">物件概要</param>
        /// <param name="itekin">定着材種(今はもちいない)</param>
        /// <param name="iteichaku">TEIｰ定着(今はもちいない)</param>
        /// <param name="itsusoku">通則(今はもちいない)</param>
        /// <param name="itekinnm">適材名称</param>
        /// <param name="izatsutekinnm">雑材適材名称</param>
        /// <param name="ibuinm">部位名称</param>
        /// <param name="izatsukeisandata">雑材入力の値</param>
        /// <param name="ikaikijun">改定基準</param>
        /// <param name="itekinkeibetsuzaishu">適材経別材種</param>
        public N010_ZatsuKeisan(UdtKeisanJoken ikeisan, UdtBukenGaiyo ibuken,
                                IEnumerable<UdtTekinZaishu> itekin, IEnumerable<UdtTeiChakuHyo> iteichaku,
                                UdtTsusoku itsusoku,
                                 IEnumerable<UdtKeisanShoTekinNm> itekinnm, IEnumerable<UdtKeisanShoZatsuTekinNm> izatsutekinnm,
                                 IEnumerable<UdtBuiNm> ibuinm,
                                IEnumerable<UdtZatsuKeisanData> izatsukeisandata,
                                // 20120213　改定基準が追加　↓
                                IEnumerable<UdtKaiKijun> ikaikijun,
                                IEnumerable<UdtTekinKeiBetsuZaishu> itekinkeibetsuzaishu)
            : base(ikeisan, ibuken, itekin, iteichaku, itsusoku, itekinnm, izatsutekinnm, ibuinm)
        {
            // Keeps the input rows and the two extra tables; the base constructor receives the
            // rest. Nothing is computed until CalMain runs, and keisanKaikijun is what
            // getKaikijunConKCd searches.
            ieZatsuKeisanData = izatsukeisandata;   // 雑入力_Record
            keisanKaikijun = ikaikijun;             // 改訂基準_Record
            keisanTekinKeiBetsuZaishu = itekinkeibetsuzaishu;   // 適材経別材種_Record
        }
        #endregion

        #region "メイン"
        /// <summary>
        /// 雑材Ｍａｉｎ関数
        /// </summary>
        /// <returns>
        /// 　true  = 正常終了
        /// 　false = 異常終了
        /// </returns>
        public override bool CalMain()
        {
            // Starts from empty rows, so the first input row is compared against blank group keys
            // in setHiroiBackup.
            BH = new UdtZatsuKeisanData();
            CONBH = new UdtZatsuKeisanData();

            // 物件データ読込み
            foreach (UdtZatsuKeisanData d in ieZatsuKeisanData)
            {
                // H is shared with every helper below. They read its fields and also write to it:
                // setCalInitData stores the resolved lengths, and the count helpers replace null
                // length and pitch with 0.
                H = d;

                // 画面表示項目に対して計算処理用の変数にセット 12/08/21　計算条件情報テーブルは再計算時にのみ使用
                sCal.sBuiMoji = H.BUI_MOJI.Trim();

                // 2016/11/05 計算方法修正
                // 計算上はSSはSと同じ。計算方法もID採番も同じだが、計算にSS仕様が必要な際は後でSSを使用する事。
                if (sCal.sBuiMoji == "SS")
                {
                    // SS is computed exactly as S, including ID numbering. Only bKozoDomafg keeps
                    // the difference for later.
                    sCal.sBuiMoji = constr.S;
                    sCal.bKozoDomafg = true;
                }
                else
                {
                    sCal.bKozoDomafg = false;
                }
                // 雑材入力で使用する値を設定
                sCal.iBuiCd = GetBuicharToCode(sCal.sBuiMoji);    // 半角変換後の部位名を使用

                // 初期設定
                setHiroiBackup(d, sCal.sBuiMoji);

                setCalInitData();     // 雑材初期設定処理

                // Fixed order: concrete, then formwork, then rebar. Each emits its main records
                // only when its estimate flag in bukenGaiyo is on. Slit and plate records from
                // calTetsuMain are the exception.
                calConMain();           //壁ハンチ鉄筋加算本数計算

                calKataMain();          //型枠本数計算

                calTetsuMain();         //鉄筋本数計算
            }

            // Always reports success; this method has no path that returns false.
            return true;
        }
        #endregion

        #region "PC鋼棒区分"
        /// <summary>
        /// Fills sPc and sPcsb from PC_KBN. These values are copied into every calculation record
        /// and anchor-plate record, while wall-slit records always get "0".
        /// </summary>
        private void setPCkbn(string strH_PC_Kbn)
        {
            if (CommonUtility.IsNullSpace(strH_PC_Kbn) != string.Empty)
            {
                if (CommonUtility.ConvStrToInt(strH_PC_Kbn, 0) == 1)
                {
                    sCal.sPc = constr.S1;
                    sCal.sPcsb = constr.S3;
                }
                else
                {
                    sCal.sPc = constr.S1;
                    sCal.sPcsb = constr.S2;
                }
            }
            else
            {
                sCal.sPc = constr.S0;
                sCal.sPcsb = constr.S0;
            }
        }
        #endregion

        #region "壁頭初期設定"

        /// <summary>
        /// 壁頭初期設定
        /// </summary>
        /// <param name="uData">雑入力のデータ</param>
        /// <param name="sBuiChar">部位文字</param>
        private void setHiroiBackup(UdtZatsuKeisanData uData, string sBuiChar)
        {
            //--圧接バックアップ(同一部位且つ、ハンチ以外は前回の値をバックアップ)
            if (uData.TORI_KEY != BH.TORI_KEY ||
                uData.INPUT_KBN != BH.INPUT_KBN ||
                uData.KAI_SEQ != BH.KAI_SEQ)
            {
                //一行目ＭＡＩＮの圧接入力欄の値をバックアップ
                BH = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(uData);
                // Deep copies are taken because setCalInitData writes resolved lengths into H,
                // which is the same object as uData. Without the copies, those writes would also
                // change the stored group rows.
                CONBH = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(uData);
                // hanteiSuichokuSuihei is called only on a group change and works from the part
                // code. An empty answer becomes "0".
                sCal.sSSshiji = hanteiSuichokuSuihei(GetBuicharToCode(sBuiChar));
                if (sCal.sSSshiji == string.Empty)
                {
                    sCal.sSSshiji = constr.S0;
                }
                //--改定基準モードの場合、改定基準の壁ハンチコード
                if (CommonUtility.IsNullSpace(BH.CON_KYODO_CD) == string.Empty)
                {
                    // Filled from the revision standard for the group's KAI_SEQ (null treated as
                    // 0). Later rows of the group with a blank CON_KYODO_CD take this code through
                    // sCal.sConKCd.
                    BH.CON_KYODO_CD = getKaikijunConKCd(uData.KAI_SEQ ?? 0, sCal.sSSshiji);
                }
            }
            else
            {
                // Same group: a row whose CON_HABA_METER differs from zero becomes the new
                // dimension source for later rows. A null width also passes, because a lifted
                // comparison of null with zero gives not-equal. An explicit 0 keeps the earlier
                // source.
                if (uData.CON_HABA_METER != default(decimal))
                {
                    CONBH = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(uData);
                }
            }
        }
        #endregion

        #region "初期設定"
        /// <summary>
        /// 初期設定
        /// </summary>
        private void setCalInitData()
        {
            // Receives the number parsed from the part text by chkNumeric. It is 0 when the text
            // is not numeric.
            int iWk;

            // 枠幅算出
            if (string.IsNullOrEmpty(H.WAKU_HABA_SHIKI) == false)
            {
                // WAKU_HABA_SHIKI picks which concrete dimension becomes the form width: H for
                // height, W for width, L for length. When that dimension is null or zero on this
                // row, CONBH's value is used, and any other code leaves WAKU_HABA_METER as
                // entered. Example: W, with CON_HABA_METER 0 and CONBH.CON_HABA_METER 0.3, gives
                // 0.3.
                switch (H.WAKU_HABA_SHIKI)
                {
                    case "H":
                        if ((H.CON_TAKASA_METER ?? 0) == 0)
                        {
                            H.WAKU_HABA_METER = CONBH.CON_TAKASA_METER;
                        }
                        else
                        {
                            H.WAKU_HABA_METER = H.CON_TAKASA_METER;
                        }
                        break;
                    case "W":
                        if ((H.CON_HABA_METER ?? 0) == 0)
                        {
                            H.WAKU_HABA_METER = CONBH.CON_HABA_METER;
                        }
                        else
                        {
                            H.WAKU_HABA_METER = H.CON_HABA_METER;
                        }
                        break;
                    case "L":
                        if ((H.CON_LEN_METER ?? 0) == 0)
                        {
                            H.WAKU_HABA_METER = CONBH.CON_LEN_METER;
                        }
                        else
                        {
                            H.WAKU_HABA_METER = H.CON_LEN_METER;
                        }
                        break;
                }
            }
            // 枠長さ算出
            if (string.IsNullOrEmpty(H.WAKU_LEN_SHIKI) == false)
            {
                // Same H/W/L rule with CONBH fallback, applied to the form length.
                switch (H.WAKU_LEN_SHIKI)
                {
                    case "H":
                        if ((H.CON_TAKASA_METER ?? 0) == 0)
                        {
                            H.WAKU_LEN_METER = CONBH.CON_TAKASA_METER;;
                        }
                        else
                        {
                            H.WAKU_LEN_METER = H.CON_TAKASA_METER;
                        }
                        break;
                    case "W":
                        if ((H.CON_HABA_METER ?? 0) == 0)
                        {
                            H.WAKU_LEN_METER = CONBH.CON_HABA_METER;;
                        }
                        else
                        {
                            H.WAKU_LEN_METER = H.CON_HABA_METER;
                        }
                        break;
                    case "L":
                        if ((H.CON_LEN_METER ?? 0) == 0)
                        {
                            H.WAKU_LEN_METER = CONBH.CON_LEN_METER;
                        }
                        else
                        {
                            H.WAKU_LEN_METER = H.CON_LEN_METER;
                        }
                        break;
                }
            }
            // 鉄筋長さ算出
            if (string.IsNullOrEmpty(H.TEKIN_LEN_SHIKI) == false)
            {
                // Same rule for the rebar length. That length later signs TEKIN_LEN, the slit LEN
                // and the wire-mesh count for kinds 4 to 6.
                switch (H.TEKIN_LEN_SHIKI)
                {
                    case "H":
                        if ((H.CON_TAKASA_METER ?? 0) == 0)
                        {
                            H.TEKIN_LEN_METER = CONBH.CON_TAKASA_METER;;
                        }
                        else
                        {
                            H.TEKIN_LEN_METER = H.CON_TAKASA_METER;
                        }
                        break;
                    case "W":
                        if ((H.CON_HABA_METER ?? 0) == 0)
                        {
                            H.TEKIN_LEN_METER = CONBH.CON_HABA_METER;
                        }
                        else
                        {
                            H.TEKIN_LEN_METER = H.CON_HABA_METER;
                        }
                        break;
                    case "L":
                        if ((H.CON_LEN_METER ?? 0) == 0)
                        {
                            H.TEKIN_LEN_METER = CONBH.CON_LEN_METER;
                        }
                        else
                        {
                            H.TEKIN_LEN_METER = H.CON_LEN_METER;
                        }
                        break;
                }
            }
            // 本数計算用長さ算出
            if (string.IsNullOrEmpty(H.HON_CALC_LEN_SHIKI) == false)
            {
                // Same rule for the length that is divided by HON_CALC_PITCH_METER to count bars
                // in setCalTetsuInitData and getCalTetsuTeichakuPlateKasho.
                switch (H.HON_CALC_LEN_SHIKI)
                {
                    case "H":
                        if ((H.CON_TAKASA_METER ?? 0) == 0)
                        {
                            H.HON_CALC_LEN_METER = CONBH.CON_TAKASA_METER;;
                        }
                        else
                        {
                            H.HON_CALC_LEN_METER = H.CON_TAKASA_METER;
                        }
                        break;
                    case "W":
                        if ((H.CON_HABA_METER ?? 0) == 0)
                        {
                            H.HON_CALC_LEN_METER = CONBH.CON_HABA_METER;
                        }
                        else
                        {
                            H.HON_CALC_LEN_METER = H.CON_HABA_METER;
                        }
                        break;
                    case "L":
                        if ((H.CON_LEN_METER ?? 0) == 0)
                        {
                            H.HON_CALC_LEN_METER = CONBH.CON_LEN_METER;
                        }
                        else
                        {
                            H.HON_CALC_LEN_METER = H.CON_LEN_METER;
                        }
                        break;
                }
            }

            // 外構計算
            sCal.bGaikoCalfg = chkNumeric(sCal.sBuiMoji, out iWk);
            // 要領変換

            if (sCal.iBuiCd == 0)
            {
                // When the code lookup gave 0, a numeric part text such as "12" supplies 12 as the
                // part code. Such a row is also flagged for exterior-works records.
                sCal.iBuiCd = iWk;
            }

            // Only an exact "-" negates the value; blank or any other text gives +1.
            if (H.CON_MINUS_SHIJI == "-")
            {
                sCal.iConSign = -1;
            }
            else
            {
                sCal.iConSign = 1;
            }

            if (H.WAKU_MINUS_SHIJI == "-")
            {
                sCal.iKataSign = -1;
            }
            else
            {
                sCal.iKataSign = 1;
            }

            // Part codes 8, 3, 4 and 7 give 2. Any other code, including 0, gives 3.
            switch (sCal.iBuiCd)
            {
                case constr.ITEICHAKU_PLATE_BUZAI_CD:
                case constr.ITETSU_BUZAI_CD:
                case constr.IGAS_BUZAI_CD:
                case constr.IKIKAISHIKI_BUZAI_CD:
                    sCal.iShiryoHiroi = 2;
                    break;
                default:
                    sCal.iShiryoHiroi = 3;
                    break;
            }

            // A null SEQ becomes 0. It is written as PROOF_SEQ.
            sCal.iSEQ = H.SEQ ?? 0;
            sCal.sTorinm = H.TORI_NM;
            sCal.iToriBaisu = H.TORI_BAISU ?? 0;
            // Null, zero or negative multipliers become 1, so every quantity product keeps a
            // factor of at least 1.
            if (sCal.iToriBaisu <= 0)
            {
                sCal.iToriBaisu = 1;
            }

            //I018 定着プレート用コード表で壁頭コードが取れなかった際の処理
            if (CommonUtility.IsNullSpace(H.CON_KYODO_CD) != string.Empty)
            {
                // The row's own code takes priority. Otherwise the group's code from BH is used,
                // which setHiroiBackup may have filled from the revision standard.
                sCal.sConKCd = H.CON_KYODO_CD;
            }
            else
            {
                sCal.sConKCd = BH.CON_KYODO_CD;
            }

            // Sets the PC pair for this row. The values are read by setZatsuKeisanKyotsu and by
            // the plate record.
            setPCkbn(H.PC_KBN);
        }
        #endregion

        #region "鉄筋設定"
        /// <summary>
        /// Called for every row from calTetsuMain, even when rebar estimating is off, because the
        /// slit and plate records read the counts and the sign it prepares.
        /// </summary>
        private void setCalTetsuInitData()
        {
            if (H.TEKIN_MINUS_SHIJI == "-")
            {
                sCal.iTetsuSign = -1;
            }
            else
            {
                sCal.iTetsuSign = 1;
            }

            // Blank maps to 0, S to 1, R to 2 and N to 3. Any other value leaves iTekinType as the
            // previous row set it.
            switch (CommonUtility.IsNullSpace(H.SPIRAL_KBN))
            {
                case constr.SPL_KBN_NON:
                    sCal.iTekinType = 0;
                    break;
                case constr.SPL_KBN_S:
                    sCal.iTekinType = 1;
                    break;
                case constr.SPL_KBN_R:
                    sCal.iTekinType = 2;
                    break;
                case constr.SPL_KBN_N:
                    sCal.iTekinType = 3;
                    break;
            }

            // An explicit material code is used first. Otherwise the code is looked up from
            // sConKCd and the first diameter, so sConKCd must already be set.
            sCal.sTekin_ZaiCd = getCalTetsuZaiCd(H.TEKIN_ZAI_CD, H.TEKIN_KEI_1 ?? 0);

            // Null or non-positive counts become 1.
            sCal.dTgtKasho = H.TGT_KASHO ?? 0;              // ※入力文字欄の""仕様
            if (sCal.dTgtKasho <= 0)
            {
                sCal.dTgtKasho = 1;
            }
            // Null or non-positive places become 1.
            sCal.iTekinKasho = H.KASHO ?? 0;              // ※入力文字欄の""仕様
            if (sCal.iTekinKasho <= 0)
            {
                sCal.iTekinKasho = 1;
            }

            // Nulls become 0, so the division below runs only when both values are nonzero.
            H.HON_CALC_LEN_METER = H.HON_CALC_LEN_METER ?? 0;
            H.HON_CALC_PITCH_METER = H.HON_CALC_PITCH_METER ?? 0;
            if (H.HON_CALC_LEN_METER != default(decimal)
                && H.HON_CALC_PITCH_METER != default(decimal))
            {
                // Bars = length / pitch, rounded by M_Round to zero places, plus one. Example: 3.0
                // / 0.2 = 15, which gives 16 bars.
                sCal.iTekinHon = (int)CommonUtility.M_Round((H.HON_CALC_LEN_METER / H.HON_CALC_PITCH_METER) ?? 0, 0, 1) + 1;
            }
            else
            {
                // Without both a length and a pitch, the entered count is used.
                sCal.iTekinHon = H.HON ?? 0;   // ※入力文字欄の""仕様
            }

            // A zero, negative or missing count becomes 1.
            if (sCal.iTekinHon <= 0)
            {
                sCal.iTekinHon = 1;
            }

            // I010_20120229 後回し L3 寸法各重複位置設定　千鳥定着材料計算
            if (CommonUtility.IsNullSpace(H.TEI_LEN_SHIKI) != string.Empty)
            {
                // The anchorage formula text is evaluated with the current concrete code, the
                // material and the first diameter. The result becomes HIDARI_TEI_LEN in
                // setCalTetsuDataSb.
                sCal.dTeiLen = CalTeichakuTsugiteNagasaShiki(H.TEI_LEN_SHIKI, sCal.sConKCd, sCal.sTekin_ZaiCd, H.TEKIN_KEI_1);
            }
            else
            {
                sCal.dTeiLen = 0;
            }
        }
        #endregion

        #region "数値判定"
        /// <summary>
        /// Function 柱型判定
        /// 数値を文字列に変えて格納する
        /// </summary>
        /// <param name="sValue">判定する文字列</param>
        /// <param name="iCd">数値型の戻り値</param>
        /// <returns>ブーリアン</returns>
        private bool chkNumeric(string sValue, out int iCd)
        {
            //　判定する文字列を数値型の文字列に変える
            bool bRet = Int32.TryParse(sValue, out iCd);

            //　正の数値でない場合は数値扱いしない
            if (iCd <= 0)
            {
                // Parsing also accepts "0" or "-5", but only positive numbers count. "12" gives
                // true and 12, "0" gives false and 0, and "FG" gives false and 0.
                bRet = false;
            }

            return bRet;
        }

        #endregion

        #region "計算値ｾｯﾄ"
        /// <summary>
        /// Sub 独自計算結果セット
        /// 計算結果一行目のセット
        /// </summary>
        /// <param name="result"></param>
        private void setZatsuKeisanKyotsu(UdtKeisan result)
        {
            // Common header for every UdtKeisan built here. ID comes from BH, the group's first
            // row, so all rows of a group share it, while KAI_SEQ, KIGO and KUTAI_KBN_CD come from
            // the current row.
            result.BUI_CD = sCal.iBuiCd;
            result.KAI_SEQ = H.KAI_SEQ ?? 0;
            result.SHUKEI_MOTO_BUI_CD = sCal.iBuiCd;
            result.SUICHOKU_SUIHEI_KBN = sCal.sSSshiji;
            result.KIGO = H.KIGO;
            result.PROOF_SEQ = sCal.iSEQ;
            result.TORI_NM = sCal.sTorinm;
            // Fixed at 1. The multiplier goes to TORI_BAISU instead.
            result.TORI_RENSU = 1;
            result.TORI_BAISU = sCal.iToriBaisu;
            result.SHIRYO_HIROI = sCal.iShiryoHiroi;
            // Fixed value 11 for every record of this class.
            result.HIROI_YOSHI_NO = constr.IYOSHI_NO;
            result.SHUKEI_MOTO_BUI_CD = sCal.iBuiCd;
            result.ID = BH.ID;
            result.KUTAI_KBN_CD = H.KUTAI_KBN_CD;
            result.KOZO_DOMA_FLG = sCal.bKozoDomafg;
            result.KAI_SEQ_MOTO = H.KAI_SEQ;
            result.PC_KBN_CD = sCal.sPc;
            result.PC_KBN_CD_SUB = sCal.sPcsb;
        }

        /// <summary>
        /// Function 独自計算テーブルレコード作成
        /// 計算結果一行目のセット
        /// </summary>
        /// <returns>獨自計算テーブルレコード</returns>
        /// 
        private UdtKeisan getZatsuKeisanRrecord()
        {
            // The base class supplies the blank record, and then the shared header is filled.
            // Callers must set BUZAI_CD and their kind-specific fields afterwards.
            UdtKeisan result = GetNewKeisanRecord();

            setZatsuKeisanKyotsu(result);

            return result;
        }

        /// <summary>
        /// 鉄筋材種の計算
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        private string getCalTetsuZaiCd(string sZai,int iKei)
        {
            // An explicit material code wins over the diameter lookup.
            if (CommonUtility.IsNullSpace(sZai) != string.Empty)
            {
               return sZai;
            }
            else
            {
               return GetTekinKeiBetsuZaishu(sCal.sConKCd, iKei);
            }
        }

        /// <summary>
        /// Material for two-diameter records: the explicit code if given, otherwise the lookup for
        /// the larger diameter. Example: 19 and 22 look up 22; 25 and 0 look up 25; equal diameters
        /// look up the first.
        /// </summary>
        private string getCalTetsuKeiTypeZaiCd(string sZai,int? iKei1,int? iKei2)
        {
            string sCalZai = string.Empty;
            iKei1 = iKei1 ?? 0;
            iKei2 = iKei2 ?? 0;
            if (CommonUtility.IsNullSpace(sZai) != string.Empty)
            {
                sCalZai = sZai;
            }
            else if (((int)iKei2) == 0)
            {
                sCalZai = GetTekinKeiBetsuZaishu(sCal.sConKCd, iKei1);
            }
            else if (iKei1 >= iKei2)
            {
                sCalZai = GetTekinKeiBetsuZaishu(sCal.sConKCd, iKei1);
            }
            else
            {
                sCalZai = GetTekinKeiBetsuZaishu(sCal.sConKCd, iKei2);
            }
            return sCalZai;
        }

        /// <summary>
        /// 国土交通用計算テーブルレコード作成
        /// </summary>
        /// <param name="result"></param>
        private void setZatsuKeisanRecord(UdtKeisan result)
        {
            // bGaikoCalfg picks the exterior-works setter or the normal one. The plate and slit
            // versions below follow the same rule for their record types.
            if (sCal.bGaikoCalfg == true)
            {
                //    '外構レコード作成
                SetKeisanToGaikoRecord(result);
            }
            else
            {
                //    '通常レコード作成
                SetKeisanRecord(result);
            }
        }

        /// <summary>
        ///国土交通用計算テーブルレコード作成
        ///国土交通用定着プレート計算テーブルレコードセット 
        /// </summary>
        /// <param name="result"></param>
        private void setZatsuTeichakuPlateRecord(UdtTeichakuPlateKeisan result)
        {
            if (sCal.bGaikoCalfg == true)
            {
                //    '外構レコード作成
                SetTeichakuPlateToGaikoRecord(result);
            }
            else
            {
                //    '通常レコード作成
                SetTeichakuPlateKeisanRecord(result);
            }
        }

        private void setZatsuKabeSlitRecord(UdtKabeSlit result)
        {
            if (sCal.bGaikoCalfg == true)
            {
                //    '外構レコード作成
                SetKabeSlitToGaikoRecord(result);
            }
            else
            {
                //    '通常レコード作成
                SetKabeSlitRecord(result);
            }
        }
        #endregion

        #region "壁頭本数算出"
        /// <summary>
        /// 壁頭本数処理（計算情報で計算チェックありの場合に計算）
        /// </summary>
        private void calConMain()
        {
            // CON_KEISOKU_FLG is a job-wide switch. When it is off, no row gets a concrete record.
            if (bukenGaiyo.CON_KEISOKU_FLG == true)
            {
                setCalConDataSb();
            }
        }

        /// <summary>
        /// 改定基準から壁頭コードをセットする処理
        /// </summary>
        /// <param name="iKaiSeq"></param>
        /// <param name="sSSshiji"></param>
        /// <returns></returns>
        private string getKaikijunConKCd(int iKaiSeq, string sSSshiji)
        {
            string sConKCd = "";

            // 引数で渡された改定SEQをもとに改定基準から該当SEQのレコードを取得する
            K_RC_COMMON_LIB.DataObject.UserDataType.UdtKaiKijun kaiKijunWk =
                keisanKaikijun.FirstOrDefault(x => x.SEQ == iKaiSeq);

            // A missing revision row, or an indicator other than 0 or 1, leaves the code empty.
            // Indicator 0 reads SUICHOKU_KAI_CON_KYODO_CD and 1 reads SUIHEI_KAI_CON_KYODO_CD.
            if (kaiKijunWk != null)
            {
                // SSフラグで切替
                switch (CommonUtility.ConvStrToInt(sSSshiji, 0))
                {
                    case 0:
                        // 0:SSではない
                        sConKCd = kaiKijunWk.SUICHOKU_KAI_CON_KYODO_CD;
                        break;
                    case 1:
                        // 1:SSである
                        sConKCd = kaiKijunWk.SUIHEI_KAI_CON_KYODO_CD;
                        break;
                }
            }
            return sConKCd;
        }

        /// <summary>
        /// 壁頭本数処理
        /// </summary>
        private void setCalConDataSb()
        {
            UdtKeisan result;
            // Only a positive height produces a concrete record. A null or zero height gives none,
            // even if width and length are entered.
            if (H.CON_TAKASA_METER > 0)
            {
                // 壁頭
                result = getZatsuKeisanRrecord();
                result.BUZAI_CD = constr.ICON_BUZAI_CD;
                result.CON_SHIKIBETSU = 0;


                // Unlike sConKCd, a blank row code is refilled straight from the revision standard
                // here, not from BH.
                if (CommonUtility.IsNullSpace(H.CON_KYODO_CD) != string.Empty)
                {
                    result.CON_KYODO_CD = H.CON_KYODO_CD;
                }
                else
                {
                    result.CON_KYODO_CD = getKaikijunConKCd(H.KAI_SEQ ?? 0, sCal.sSSshiji);
                }

                // Only the height carries the sign. Example: 2.5 with CON_MINUS_SHIJI "-" gives
                // -2.5, while width and length stay unsigned.
                result.CON_TAKASA = (H.CON_TAKASA_METER ?? 0) * sCal.iConSign;
                result.CON_HABA = H.CON_HABA_METER ?? 0;
                result.CON_LEN = H.CON_LEN_METER ?? 0;


                result.CON_KASHO = H.CON_KASHO ?? 0;
                if (result.CON_KASHO <= 0)
                {
                    // Places default to 1 when null, zero or negative.
                    result.CON_KASHO = 1;
                }
                result.CON_BAISU = sCal.iToriBaisu;
                // The base class computes the quantity from the fields already set, so it must
                // come last.
                result.CON_SURYO = SetCalcConSuryo(result);

                // 計算テーブルセット
                setZatsuKeisanRecord(result);
            }
        }
        #endregion

        #region "枠本数算出"
        /// <summary>
        /// 枠本数を算出する本体
        /// </summary>
        private void calKataMain()
        {
            // 物件概要テーブルの型枠フラグが偽のときは処理を終了する
            if (bukenGaiyo.WAKU_KEISOKU_FLG == true)
            {
                // 計算処理
                setCalKataDataSb();
            }
        }

        /// <summary>
        /// 型枠本数処理
        /// </summary>
        private void setCalKataDataSb()
        {
            UdtKeisan result;

            // 枠入力値確認
            if (H.WAKU_HABA_METER > 0)
            {
                // 型枠
                result = getZatsuKeisanRrecord();
                // Reached only when the resolved form width is positive. That width may have come
                // from CONBH through setCalInitData.
                result.BUZAI_CD = constr.IKATA_BUZAI_CD;
                result.WAKU_SHIKIBETSU = 0;

                // 2014/10/22 片種コードの部材分類なしに対応
                result.KATASHU_CD = CommonUtility.IsNullSpace(H.KATASHU_CD) != string.Empty ? H.KATASHU_CD : constr.S1;

                // Only the width is signed. A blank KATASHU_CD has already been replaced with "1"
                // on the line above.
                result.WAKU_HABA = (H.WAKU_HABA_METER ?? 0) * sCal.iKataSign;
                result.WAKU_LEN = H.WAKU_LEN_METER ?? 0;
                result.WAKU_KASHO = H.WAKU_KASHO ?? 0;
                if (result.WAKU_KASHO <= 0)
                {
                    // Places default to 1 when null, zero or negative.
                    result.WAKU_KASHO = 1;
                }
                result.WAKU_BAISU = sCal.iToriBaisu;
                // The base class computes the quantity after all form fields are set.
                result.WAKU_SURYO = SetCalcWakuSuryo(result);

                // 計算テーブルセット
                setZatsuKeisanRecord(result);
            }
        }

        #endregion

        #region "鉄筋本数算出"
        /// <summary>
        /// 鉄筋名取得
        /// </summary>
        /// <param name="iTekinId"></param>
        /// <returns></returns>
        private string getTekinName(int iTekinId)
        {
            // Looks up the name with the fixed part 10 and the given rebar id.
            string sTekinName = GetTekinNm(constr.ITEKIN_NAME_BUI, iTekinId);
            return sTekinName;
        }


        /// <summary>
        ///  鉄筋本数を算出する本体
        /// </summary>
        private void calTetsuMain()
        {
            //  画面表示項目に対して計算処理用の変数にセット
            setCalTetsuInitData();

            // 物件概要テーブルの鉄筋フラグが偽のときは本処理を終了する。
            if (bukenGaiyo.TEKIN_KEISOKU_FLG == true)
            {
                // 計算処理
                setCalTetsuDataSb();

                // オプション情報の計算処理
                calTetsuOptionData();
            }

            //付属情報の計算処理
            switch (CommonUtility.IsNullSpace(H.BUZAI_SHUBETSU_KBN))
            {
                // Slit kinds H, I, S and T and plate kind P produce their records even when
                // TEKIN_KEISOKU_FLG is off. They use the sCal values from setCalTetsuInitData.
                case constr.BSKBN_H:
                case constr.BSKBN_I:
                case constr.BSKBN_S:
                case constr.BSKBN_T:
                    setCalTetsuKabeSlitData();
                    break;
                case constr.BSKBN_P:
                    setCalTetsuTeichakuPlateData();
                    break;
            }
        }

        /// <summary>
        /// 計算対象^
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <returns></returns>
        private decimal getCalTetsuTekinTgtLen(string sZai,int? iKei)
        {
            // Target length from TGT_LEN_SHIKI, evaluated with the given material and diameter. A
            // blank formula gives 0.
            decimal dTgtLen = 0;
            if (CommonUtility.IsNullSpace(H.TGT_LEN_SHIKI) != string.Empty)
            {
                dTgtLen = CalTeichakuTsugiteNagasaShiki(H.TGT_LEN_SHIKI, sCal.sConKCd, sZai, iKei);
            }
            return dTgtLen;
        }


        /// <summary>
        /// //スリット設定対象
        /// </summary>
        /// <returns></returns>
        private int getCalTetsuKabeSlitTgtLen()
        {

            // Slit thickness. A numeric TGT_LEN_SHIKI is used directly and non-numeric text gives
            // 0. A blank one takes the automatic thickness from keisanJoken: the horizontal value
            // for H and I, the plain value for S and T. Other kind codes return 0.
            int iTgt = 0;
            switch (H.BUZAI_SHUBETSU_KBN)
            {
                case constr.BSKBN_H:
                    if (CommonUtility.IsNullSpace(H.TGT_LEN_SHIKI) != string.Empty)
                    {
                        if (int.TryParse(H.TGT_LEN_SHIKI, out iTgt))
                        {
                            iTgt = int.Parse(H.TGT_LEN_SHIKI);
                        }
                        else
                        {
                            iTgt = 0;
                        }
                    }
                    else
                    {
                        iTgt = keisanJoken.SLIT_ATSU_AUTO_CALC_ATSU_SUIHEI ?? 0;
                    }
                    break;
                case constr.BSKBN_I:
                    if (CommonUtility.IsNullSpace(H.TGT_LEN_SHIKI) != string.Empty)
                    {
                        if (int.TryParse(H.TGT_LEN_SHIKI, out iTgt))
                        {
                            iTgt = int.Parse(H.TGT_LEN_SHIKI);
                        }
                        else
                        {
                            iTgt = 0;
                        }
                    }
                    else
                    {
                        iTgt = keisanJoken.SLIT_ATSU_AUTO_CALC_ATSU_SUIHEI ?? 0;
                    }
                    break;
                case constr.BSKBN_S:
                case constr.BSKBN_T:
                    if (CommonUtility.IsNullSpace(H.TGT_LEN_SHIKI) != string.Empty)
                    {
                        if (int.TryParse(H.TGT_LEN_SHIKI, out iTgt))
                        {
                            iTgt = int.Parse(H.TGT_LEN_SHIKI);
                        }
                        else
                        {
                            iTgt = 0;
                        }
                    }
                    else
                    {
                        iTgt = keisanJoken.SLIT_ATSU_AUTO_CALC_ATSU ?? 0;
                    }
                    break;

            }

            return iTgt;

            
        }

        /// <summary>
        /// 鉄筋本数の計算
        /// </summary>
        private void setCalTetsuDataSb()
        {
            //空白はオプションへ
            if (CommonUtility.IsNullSpace(H.BUZAI_SHUBETSU_KBN) == string.Empty)
            {

                // Plain rebar records are made only for a blank member kind with a nonzero first
                // diameter. Other kinds go to calTetsuOptionData or to the slit and plate
                // handlers.
                if ((H.TEKIN_KEI_1 ?? 0) != 0)
                {
                    //計算テーブルレコード作成
                    UdtKeisan uKeisan = getZatsuKeisanRrecord();
                    //  計算テーブルレコードへ計算結果一行目を転送
                    int iKei = H.TEKIN_KEI_1 ?? 0;

                    uKeisan.BUZAI_CD = constr.ITETSU_BUZAI_CD;                       // 部材CD　鉄筋
                    uKeisan.TEKIN_TYPE = sCal.iTekinType;
                    uKeisan.TEKIN_NM = GetTekinNmZatsu(H.TEKIN_NM);
                    uKeisan.ZAI_CD = sCal.sTekin_ZaiCd;
                    uKeisan.TEKIN_KEI = iKei;
                    // Signed length. Example: 4.2 with "-" gives -4.2.
                    uKeisan.TEKIN_LEN = (H.TEKIN_LEN_METER ?? 0) * sCal.iTetsuSign;
                    // Only a left anchorage is recorded and the right one is 0, so TEI_LEN equals
                    // dTeiLen.
                    uKeisan.HIDARI_TEI_LEN = sCal.dTeiLen;
                    uKeisan.MIGI_TEI_LEN = 0;
                    uKeisan.TEI_LEN = (uKeisan.HIDARI_TEI_LEN + uKeisan.MIGI_TEI_LEN) ?? 0;
                    uKeisan.TGT_KASHO = sCal.dTgtKasho;
                    // Evaluated with this record's own material code and diameter.
                    uKeisan.TGT_LEN = getCalTetsuTekinTgtLen(uKeisan.ZAI_CD,uKeisan.TEKIN_KEI);
                    // Rows with a negative sign use the minus total-length routine. Both routines
                    // read the fields set above, so TEKIN_LEN, TEI_LEN, TGT_KASHO and TGT_LEN must
                    // already be filled.
                    uKeisan.TEKIN_TOTAL_LEN = sCal.iTetsuSign != -1 ? SetCalcTekinTotalLenNon(uKeisan) : SetCalcTekinTotalMinusLenNon(uKeisan);
                    // Converted from the total length just computed, so this must follow it.
                    uKeisan.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(uKeisan.TEKIN_TOTAL_LEN);
                    uKeisan.TEKIN_HON = sCal.iTekinHon;
                    uKeisan.TEKIN_KASHO = sCal.iTekinKasho;
                    uKeisan.TEKIN_BAISU = sCal.iToriBaisu;
                    // The quantity is computed last, once count, places and multiplier are set.
                    uKeisan.TEKIN_SURYO = SetCalcTekinSuryo(uKeisan);

                    // 通常外構判定
                    setZatsuKeisanRecord(uKeisan);
                }
            }
        }

        /// <summary>
        /// 鉄筋付属情報の計算
        /// </summary>
        private void calTetsuOptionData()
        {
            // Dispatch on the trimmed kind: G for gas pressure welding, A to D for welding, "1" to
            // "6" for wire mesh, K for mechanical anchorage, Y for weld target. Blank, H, I, S, T
            // and P fall to default because they are handled elsewhere.
            switch (H.BUZAI_SHUBETSU_KBN.Trim())
            {
                case constr.BSKBN_G:
                    setCalTetsuGasuAtsuData();      // ガス圧接用材料計算処理
                    break;
                case constr.BSKBN_A:
                case constr.BSKBN_B:
                case constr.BSKBN_C:
                case constr.BSKBN_D:
                    setCalTetsuYosetsuData();       // 溶接用材料計算処理
                    break;
                case constr.S1:
                case constr.S2:
                case constr.S3:
                case constr.S4:
                case constr.S5:
                case constr.S6:
                    setCalTetsuWiremeshData();      // ワイヤメッシュ用計算処理
                    break;
                case constr.BSKBN_K:
                    setCalTetsuKikaiData();         // 機械式定着用計算処理
                    break;
                case constr.BSKBN_Y:
                    setCalTetsuYosetsuTgtData();    // 溶接用材料（対象）用計算処理
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ガス圧接用材料計算処理の鉄筋系径をセットする処理
        /// </summary>
        /// <param name="uKeisan"></param>
        private void setCalTetsuGasuAtsuTekinKei(ref UdtKeisan uKeisan)
        {

            // Orders the two diameters into small and large. A zero second diameter means both
            // equal the first. Example: 22 and 19 give 19 small and 22 large.
            int iKei1 = H.TEKIN_KEI_1 ?? 0;
            int iKei2 = H.TEKIN_KEI_2 ?? 0;

            if (iKei2 == 0)
            {
                uKeisan.GASATSU_KEI_SHO = iKei1;
                uKeisan.GASATSU_KEI_DAI = iKei1;
            }
            else if (iKei2 > iKei1)
            {
                uKeisan.GASATSU_KEI_SHO = iKei1;
                uKeisan.GASATSU_KEI_DAI = iKei2;
            }
            else
            {
                uKeisan.GASATSU_KEI_SHO = iKei2;
                uKeisan.GASATSU_KEI_DAI = iKei1;
            }
        }

        /// <summary>
        /// 機械定着、溶接用材料（対象）の計算式の,小、大径を算出する処理
        /// </summary>
        /// <param name="iKeisho"></param>
        /// <param name="iKeidai"></param>
        private void setCalTetsuKeishoKeidai(out int iKeisho, out int iKeidai)
        {
            // Same ordering as for gas welding, returned through out parameters for the mechanical
            // and weld-target records. Equal diameters give the same value for both.
            int iKei1 = H.TEKIN_KEI_1 ?? 0;
            int iKei2 = H.TEKIN_KEI_2 ?? 0;

            if (iKei2 == 0)
            {
                iKeisho = iKei1;
                iKeidai = iKei1;
            }
            else if (iKei2 <= iKei1)
            {
                iKeisho = iKei2;
                iKeidai = iKei1;
            }
            else
            {
                iKeisho = iKei1;
                iKeidai = iKei2;
            }
        }

        /// <summary>
        /// ガス圧接用材料計算処理
        /// </summary>
        private void setCalTetsuGasuAtsuData()
        {
            //B202 ガス圧接用材料判定
            if ((H.TEKIN_KEI_1 ?? 0) != 0)
            {
                // 計算テーブルレコード作成
                UdtKeisan uKeisan = getZatsuKeisanRrecord();
                // 計算テーブルレコードへ計算結果一行目を転送
                uKeisan.BUZAI_CD = constr.IGAS_BUZAI_CD;
                //ガス圧接のみ、鉄筋系径を小、大に受け渡す
                setCalTetsuGasuAtsuTekinKei(ref uKeisan);

                // HON_1 carries the rebar sign. The quantity is the plain product, for example 2 ×
                // 16 × 1 × 3 = 96, or -96 with a "-" sign.
                uKeisan.GASATSU_HON_1 = sCal.dTgtKasho * sCal.iTetsuSign;
                uKeisan.GASATSU_HON_2 = sCal.iTekinHon;
                uKeisan.GASATSU_KASHO = sCal.iTekinKasho;
                uKeisan.GASATSU_BAISU = sCal.iToriBaisu;
                uKeisan.GASATSU_SURYO = (uKeisan.GASATSU_HON_1 * uKeisan.GASATSU_HON_2 * uKeisan.GASATSU_KASHO * uKeisan.GASATSU_BAISU);

                //通常外構判定
                setZatsuKeisanRecord(uKeisan);

            }
        }

        /// <summary>
        /// 溶接用材料計算処理
        /// </summary>
        private void setCalTetsuYosetsuData()
        {
            int iKei1 = H.TEKIN_KEI_1 ?? 0;
            UdtKeisan uKeisan;
            // B202 溶接用材料判定
            if (iKei1 != 0)
            {
                // 計算テーブルレコード作成
                // 計算テーブルレコードへ計算結果一行目を転送
                uKeisan = getZatsuKeisanRrecord();
                // 部材CD　溶接用材料
                uKeisan.BUZAI_CD = constr.IYOSETSU_BUZAI_CD;                       // 材料（Ｄ）
                // The kind letter A to D is stored as the welding code.
                uKeisan.YOSETSU_CD = H.BUZAI_SHUBETSU_KBN;
                uKeisan.YOSETSU_KEI = iKei1;
                uKeisan.YOSETSU_HON_1 = sCal.dTgtKasho * sCal.iTetsuSign;
                uKeisan.YOSETSU_HON_2 = sCal.iTekinHon;
                uKeisan.YOSETSU_KASHO = sCal.iTekinKasho;
                uKeisan.YOSETSU_BAISU = sCal.iToriBaisu;
                // Same four-factor product as for gas welding.
                uKeisan.YOSETSU_SURYO = uKeisan.YOSETSU_HON_1 * uKeisan.YOSETSU_HON_2 * uKeisan.YOSETSU_KASHO * uKeisan.YOSETSU_BAISU;


                //通常外構判定
                setZatsuKeisanRecord(uKeisan);
            }
        }

        /// <summary>
        /// ワイヤメッシュ用計算処理
        /// </summary>
        /// <param name="iBskbn"></param>
        /// <returns></returns>
        private decimal getCalTetsuWiremeshTekinHon(int iBskbn)
        {
            // Kinds 1 to 3 count one signed piece. Kinds 4 to 6 count by rebar length, for example
            // kind 4 with length 5.0 gives 5.0. Any other value gives 0.
            decimal dTekinHon = 0;
            switch (iBskbn)
            {
                case 1:
                case 2:
                case 3:
                    dTekinHon = sCal.iTetsuSign;
                    break;
                case 4:
                case 5:
                case 6:
                    dTekinHon = (H.TEKIN_LEN_METER ?? 0) * sCal.iTetsuSign;
                    break;
            }
            return dTekinHon;
        }

        /// <summary>
        /// 「ワイヤメッシュ用材料計算処理」計算処理
        /// </summary>
        private void setCalTetsuWiremeshData()
        {
            // B202 ワイヤメッシュ用材料判定
            int iBskbn = CommonUtility.ConvStrToInt(H.BUZAI_SHUBETSU_KBN, -1);
            // A zero result, from an unmatched kind or from kind 4 to 6 with no length, makes no
            // record.
            decimal dblWk = getCalTetsuWiremeshTekinHon(iBskbn);

            if (dblWk != 0)
            {
                // 計算テーブルレコード作成
                // 計算テーブルレコードへ計算結果一行目を転送
                UdtKeisan uKeisan = getZatsuKeisanRrecord();
                uKeisan.BUZAI_CD = constr.IWIREMESH_BUZAI_CD;                       // 材料（Ｊ）
                uKeisan.WIRE_CD = H.BUZAI_SHUBETSU_KBN;
                uKeisan.WIRE_HON_1 = dblWk;
                // <ワイヤーメッシュの本数>
                uKeisan.WIRE_HON_2 = 1;
                // Places and multiplier as prepared for the row. WIRE_HON_2 is fixed at 1 above.
                uKeisan.WIRE_KASHO = sCal.iTekinKasho;
                uKeisan.WIRE_BAISU = sCal.iToriBaisu;
                uKeisan.WIRE_SURYO = SetCalcWiremeshSuryo(uKeisan);
                // 通常外構判定
                setZatsuKeisanRecord(uKeisan);
            }
        }

        /// <summary>
        /// 機械式定着用計算処理
        /// </summary>
        private void setCalTetsuKikaiData()
        {
            // 鉄筋径１が０のときは機械式定着用計算処理は行わない。
            // B202 ＰＣストランド機械式定着設定
            int iKei1 = H.TEKIN_KEI_1 ?? 0;
            if (iKei1 != 0)
            {
                // 計算テーブルレコード作成
                // 計算テーブルレコードへ計算結果一行目を転送
                UdtKeisan uKeisan = getZatsuKeisanRrecord();

                int iKeiSho;
                int iKeiDai;

                setCalTetsuKeishoKeidai(out iKeiSho, out iKeiDai);

                uKeisan.BUZAI_CD = constr.IKIKAISHIKI_BUZAI_CD;                  // 材料（Ｍ）
                // Type 3 only for spiral kind N, otherwise 0. iTekinType, by contrast, also maps S
                // and R.
                uKeisan.KIKAISHIKI_TEKIN_TYPE = CommonUtility.IsNullSpace(H.SPIRAL_KBN) == constr.SPL_KBN_N ? 3 : 0;
                // The explicit material, or the lookup for the larger of the two diameters.
                uKeisan.KIKAISHIKI_ZAI_CD = getCalTetsuKeiTypeZaiCd(H.TEKIN_ZAI_CD,H.TEKIN_KEI_1,H.TEKIN_KEI_2);
                uKeisan.KIKAISHIKI_KEI_SHO = iKeiSho;
                uKeisan.KIKAISHIKI_KEI_DAI = iKeiDai;
                // Signed target count times the bar count, places and multiplier feeds the base
                // quantity routine.
                uKeisan.KIKAISHIKI_HON_1 = sCal.dTgtKasho * sCal.iTetsuSign;
                uKeisan.KIKAISHIKI_HON_2 = sCal.iTekinHon;
                uKeisan.KIKAISHIKI_KASHO = sCal.iTekinKasho;
                uKeisan.KIKAISHIKI_BAISU = sCal.iToriBaisu;
                uKeisan.KIKAISHIKI_SURYO = SetCalcKikaishikiSuryo(uKeisan);
                //通常外構判定
                setZatsuKeisanRecord(uKeisan);
            }
        }

        /// <summary>
        /// 壁、スラブスリット付属情報処理
        /// </summary>
        private void setCalTetsuKabeSlitData()
        {
            //壁付属情報計算テーブルレコード作成
            UdtKabeSlit uKabeSlit = GetNewKabeslitRecord();

            // The slit record takes part, revision sequence, symbol and name directly, without the
            // calculation header.
            uKabeSlit.BUI_CD = sCal.iBuiCd;
            uKabeSlit.KAI_SEQ = H.KAI_SEQ ?? 0;
            uKabeSlit.KIGO = H.KIGO;
            uKabeSlit.TORI_NM = sCal.sTorinm;

            switch (H.BUZAI_SHUBETSU_KBN)
            {
                case constr.BSKBN_S:
                case constr.BSKBN_T:
                    uKabeSlit.SUICHOKU_SUIHEI_TYPE = 0;
                    break;
                case constr.BSKBN_H:
                case constr.BSKBN_I:
                    uKabeSlit.SUICHOKU_SUIHEI_TYPE = 1;
                    break;
            }

            switch (H.BUZAI_SHUBETSU_KBN)
            {
                case constr.BSKBN_S:
                case constr.BSKBN_H:
                    uKabeSlit.SLIT_NAIGAI_SHIJI = constr.S0;
                    break;
                case constr.BSKBN_T:
                case constr.BSKBN_I:
                    uKabeSlit.SLIT_NAIGAI_SHIJI = constr.S1;
                    break;
            }
            // Signed rebar length, resolved through TEKIN_LEN_SHIKI.
            uKabeSlit.LEN = (H.TEKIN_LEN_METER ?? 0) * sCal.iTetsuSign;
            // Places times multiplier, for example 2 × 3 = 6. The bar count is not included.
            uKabeSlit.KASHO = sCal.iTekinKasho * sCal.iToriBaisu; //+D27
            // TEI_LEN_SHIKI is converted to a number here and stored as the wall thickness.
            uKabeSlit.KABE_ATSU = CommonUtility.ConvStrToInt(H.TEI_LEN_SHIKI, 0);
            uKabeSlit.KIGO_PRINT_FLG = false;
            // See getCalTetsuKabeSlitTgtLen for how an explicit and an automatic thickness are
            // chosen.
            uKabeSlit.SLIT_ATSU = getCalTetsuKabeSlitTgtLen();


            // ID comes from the current row, unlike the calculation records, which take BH.ID.
            uKabeSlit.ID = H.ID;
            uKabeSlit.KUTAI_KBN_CD = H.KUTAI_KBN_CD ?? 0;
            // A null, zero or negative code becomes 1.
            if (uKabeSlit.KUTAI_KBN_CD <= 0)
            {
                uKabeSlit.KUTAI_KBN_CD = 1;
            }
            // 未定義の場合は標準で0をセットする。２０１５追加
            uKabeSlit.PC_KBN_CD = constr.S0;
            // The PC pair is fixed at "0" for slits and does not use sPc.
            uKabeSlit.PC_KBN_CD_SUB = constr.S0;
            setZatsuKabeSlitRecord(uKabeSlit);
        }


        /// <summary>
        /// 定着プレート設定対象
        /// </summary>
        /// <returns></returns>
        private int getCalTetsuTeichakuPlateKasho()
        {
            decimal dwTmp;

            // 初期化部分で入力文字="0"として記録しているのを戻す

            H.HON_CALC_LEN_METER = H.HON_CALC_LEN_METER ?? 0;
            H.HON_CALC_PITCH_METER = H.HON_CALC_PITCH_METER ?? 0;
            // Same count rule as iTekinHon, but recomputed here. Only an exact 0 is raised to 1, a
            // negative HON is kept, and the result is multiplied by the rebar sign. Example:
            // length 3.0 and pitch 0.2 give 16, or -16 with "-".
            if (H.HON_CALC_LEN_METER != default(decimal) && H.HON_CALC_PITCH_METER != default(decimal))
            {
                dwTmp = CommonUtility.M_Round((H.HON_CALC_LEN_METER / H.HON_CALC_PITCH_METER) ?? 0, 0, 1);
                dwTmp += 1;
            }
            else
            {
                dwTmp = H.HON ?? 0;
            }

            if (dwTmp == 0)
            {
                dwTmp = 1;
            }

            // The cast to int drops any fraction left from a decimal HON.
            return (int)(dwTmp * sCal.iTetsuSign);
        }

        /// <summary>
        /// 定着プレート付属情報処理
        /// </summary>
        private void setCalTetsuTeichakuPlateData()
        {
            //付属情報計算テーブルレコード作成
            UdtTeichakuPlateKeisan uTeichakuPlate = GetNewTeichakuPlateKeisanRecord();

            uTeichakuPlate.BUZAI_CD = constr.ITEICHAKU_PLATE_BUZAI_CD;
            uTeichakuPlate.BUI_CD = sCal.iBuiCd;
            uTeichakuPlate.KAI_SEQ = H.KAI_SEQ ?? 0;

            // FG, FB, G and B give "1"; every other part, including S for an SS row, gives "0".
            switch (CommonUtility.IsNullSpace(sCal.sBuiMoji))
            {
                case constr.FG:
                case constr.FB:
                case constr.G:
                case constr.B:
                    uTeichakuPlate.SUICHOKU_SUIHEI_KBN = constr.S1;
                    break;
                default:
                    uTeichakuPlate.SUICHOKU_SUIHEI_KBN = constr.S0;
                    break;
            }

            uTeichakuPlate.KIGO = H.KIGO;
            uTeichakuPlate.PROOF_SEQ = sCal.iSEQ;
            uTeichakuPlate.TORI_NM = sCal.sTorinm;
            // Type 3 only for spiral kind N, otherwise 0.
            uTeichakuPlate.TEKIN_TYPE = CommonUtility.IsNullSpace(H.SPIRAL_KBN) == constr.SPL_KBN_N ? 3 : 0;
            uTeichakuPlate.ZAI_CD = sCal.sTekin_ZaiCd;
            uTeichakuPlate.TEKIN_KEI = H.TEKIN_KEI_1 ?? 0;
            // Signed bar count from getCalTetsuTeichakuPlateKasho.
            uTeichakuPlate.KASHO = getCalTetsuTeichakuPlateKasho();
            // Places are folded into the multiplier: 2 places × 3 gives 6, and TOTAL_KOSU = 16 × 6
            // = 96.
            uTeichakuPlate.BAISU = sCal.iTekinKasho * sCal.iToriBaisu;
            uTeichakuPlate.TOTAL_KOSU = uTeichakuPlate.KASHO * uTeichakuPlate.BAISU;
            uTeichakuPlate.KUTAI_KBN_CD = H.KUTAI_KBN_CD ?? 0;
            // A null, zero or negative code becomes 1.
            if (uTeichakuPlate.KUTAI_KBN_CD <= 0)
            {
                uTeichakuPlate.KUTAI_KBN_CD = 1;
            }

            // Unlike slits, plates carry the row's PC pair from setPCkbn.
            uTeichakuPlate.PC_KBN_CD = sCal.sPc;
            uTeichakuPlate.PC_KBN_CD_SUB = sCal.sPcsb;

            setZatsuTeichakuPlateRecord(uTeichakuPlate);
        }

        /// <summary>
        /// 溶接用材料（対象）用計算処理
        /// </summary>
        private void setCalTetsuYosetsuTgtData()
        {
            //　鉄筋径１が０のときは溶接用材料計算処理は行わない。

            int iKei1 = H.TEKIN_KEI_1 ?? 0;

            //      ＢＥ２０３ アブテック溶接用材料判定
            if (iKei1 != 0)
            {
                //計算テーブルレコード作成
                UdtKeisan uKeisan = getZatsuKeisanRrecord();
                int iKeisho;
                int iKeidai;

                setCalTetsuKeishoKeidai(out iKeisho, out iKeidai);

                //　部材CD　溶接用材料
                uKeisan.BUZAI_CD = constr.IYOSETSU_TGT_BUZAI_CD;                     // 材料（Ｙ）
                // Type 3 only for spiral kind N, otherwise 0, as for mechanical anchorage.
                uKeisan.YOSETSU_TGT_TEKIN_TYPE = CommonUtility.IsNullSpace(H.SPIRAL_KBN) == constr.SPL_KBN_N ? 3 : 0;
                // The explicit material, or the lookup for the larger diameter.
                uKeisan.YOSETSU_TGT_ZAI_CD = getCalTetsuKeiTypeZaiCd(H.TEKIN_ZAI_CD,H.TEKIN_KEI_1,H.TEKIN_KEI_2);

                uKeisan.YOSETSU_TGT_KEI_SHO = iKeisho;
                uKeisan.YOSETSU_TGT_KEI_DAI = iKeidai;
                // Signed target count; the base routine turns the four counts into the quantity.
                uKeisan.YOSETSU_TGT_HON_1 = sCal.dTgtKasho * sCal.iTetsuSign;
                uKeisan.YOSETSU_TGT_HON_2 = sCal.iTekinHon;
                uKeisan.YOSETSU_TGT_KASHO = sCal.iTekinKasho;
                uKeisan.YOSETSU_TGT_BAISU = sCal.iToriBaisu;
                // Computed after every weld-target field is set.
                uKeisan.YOSETSU_TGT_SURYO = SetCalcYosetsuTgtSuryo(uKeisan);

                //通常外構判定
                setZatsuKeisanRecord(uKeisan);

            }
        }
        #endregion
    }
}
