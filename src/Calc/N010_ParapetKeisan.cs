/*
 * Computes UdtKeisan quantity records from UdtParapetKeisanData rows. CalMain left-joins each row
 * to the UdtParapetListIndex rows named by its JOIN_KIGO_HIDARI and JOIN_KIGO_MIGI, then processes
 * the rows one at a time. The methods share state instead of taking parameters: M, L and R hold
 * the current row and its joined neighbours, and sCal holds values derived from them. For that
 * reason setCalInitData must run first for each row, and setCalTetsuInitData must run before any
 * TEKIN count. Depending on the CON, WAKU and TEKIN flags of bukenGaiyo, calConMain, calKataMain
 * and calTetsuMain start records with getNewParapetKeisanRecord, fill them according to KEIJO_KBN,
 * SWT_KBN and the zatsuKijun settings, and hand them to SetKeisanRecord.
 */
using System;
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using System.Linq;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// Derives from N000_KeisanKyotsu. Its constructor receives the shared inputs, and its helpers
    /// (GetNewKeisanRecord, SetKeisanRecord, CalTekinHonsu, CalTsugiteKasho and the other Cal and
    /// SetCalc methods) do the record creation and quantity arithmetic. This class only decides
    /// which records to make and which lengths, counts and codes go into them. Instances hold
    /// state: CalMain overwrites M, L, R and sCal for every row, so one instance cannot run two
    /// calculations at the same time.
    /// </summary>
    public class N010_ParapetKeisan : N000_KeisanKyotsu
    {
        #region 計算用構造体の定義...

        /// <summary>
        /// Scratch values for the current row. setCalInitData resets it to default and fills the
        /// end offsets and AgoTakasa. setCalTetsuInitData then adds the TEKIN widths, factors and
        /// counts. Any field that a branch does not set stays zero until the next row resets it.
        /// </summary>
        private typeCal sCal;

        #endregion

        #region 定数の用途別宣言

        /// <summary>
        /// Literal codes compared against row and master fields. They are const, so the switch
        /// statements below can use them as case labels.
        /// </summary>
        private static class constr
        {
            public const string NON = "";   // 用途と設定値別で宣言

            /// <summary>
            /// BUI_CD values that getNewParapetKeisanRecord maps to the SHIRYO_HIROI values 30 and
            /// 32. Any other BUI_CD gets 0.
            /// </summary>
            public const int IBUI_CD_KABE = 10;
            public const int IBUI_CD_ZATSU = 12;

            /// <summary>
            /// Values of M.KEIJO_KBN. In most methods, A, C and E take both the KABE and AGO paths,
            /// B takes only the KABE path and D only the AGO path. Any other value yields zero
            /// dimensions from the helper methods.
            /// </summary>
            public const string KEIJO_KBN_A = "A";
            public const string KEIJO_KBN_B = "B";
            public const string KEIJO_KBN_C = "C";
            public const string KEIJO_KBN_D = "D";
            public const string KEIJO_KBN_E = "E";
            /// <summary>
            /// Values of M.AGO_TATEKIN_KBN. They choose the length formula in calAgoTateKinNagasa
            /// and the anchorage factor in setCalTetsuInitData: 1 and 2 give factor 1, and 3 gives
            /// factor 2.
            /// </summary>
            public const string AGO_TATEKIN_KBN_1 = "1";
            public const string AGO_TATEKIN_KBN_2 = "2";
            public const string AGO_TATEKIN_KBN_3 = "3";
            /// <summary>
            /// Values of M.SWT_KBN. calTetsuTateMain dispatches on them to calTetsuTateW,
            /// calTetsuTateS and calTetsuTateT, and calTateShukinNagasa reads them as well. Any
            /// other value produces no records from calTetsuTateMain.
            /// </summary>
            public const string SWT_KBN_W = "W";
            public const string SWT_KBN_S = "S";
            public const string SWT_KBN_T = "T";
            /// <summary>
            /// Values of M.TATEKIN_SHIJI_KBN. In calTateShukinNagasa, 1 keeps the length at
            /// TAKASA_METER, 2 adds ATSU_METER and AGO_HABA_1_METER, and 3 also adds
            /// AGO_TAKASA_1_METER.
            /// </summary>
            public const string TATEKIN_SHIJI_KBN_1 = "1";
            public const string TATEKIN_SHIJI_KBN_2 = "2";
            public const string TATEKIN_SHIJI_KBN_3 = "3";
            /// <summary>
            /// Each TEKIN builder writes one of these to UdtKeisan.MEMO: MEMO_TATE from
            /// setTetsuTateKyotsu, MEMO_YOKO from setTetsuYokoKyotsu, the UE and SHITA values from
            /// the two HOKYO builders, MEMO_AGOTATE and MEMO_AGOYOKO from the AGO builders, and
            /// MEMO_CORNERHOKYO from setTetsuCornerHokyoKyotsu.
            /// </summary>
            public const string MEMO_TATE = "PR_VB";
            public const string MEMO_YOKO = "PR CB";
            public const string MEMO_UEYOOKHOKYO = "PR U";
            public const string MEMO_SHITAYOOKHOKYO = "PR D";
            public const string MEMO_AGOTATE = "PR AV";
            public const string MEMO_AGOYOKO = "PR AC";
            public const string MEMO_CORNERHOKYO = "PR CN";
            /// <summary>
            /// BUZAI_CD values for CON records (calConKabe, calConAgo) and WAKU records
            /// (calKataKabe, calKataAgo). TEKIN records use the literal 3 instead.
            /// </summary>
            public const int ICON_BUZAI_CD = 1;
            public const int IKATA_BUZAI_CD = 2;
        }

        #endregion

        #region パラペットの計算用列挙型の定義 -----------------------------------
        /// <summary>
        /// Only ONE is compared. When zatsuKijun.KOSA_CALC_TYPE equals 1, setCalInitData sets all
        /// eight end offsets to zero, whatever the neighbours are.
        /// </summary>
        private enum ZK_KOSA_CALC_TYPE
        {
            ONE = 1
        }

        /// <summary>
        /// Compared with zatsuKijun.AGO_TATEKIN_HON_WARI_HANI_TYPE in setCalTetsuInitData. ZERO
        /// widens SPAN_METER by both TanbuB values, ONE keeps it, TWO subtracts TanbuB, THREE
        /// subtracts TanbuC. Every other value, FOUR included, falls to the default, which
        /// subtracts TanbuA.
        /// </summary>
        private enum PK_AGO_TATEKIN_HON_WARI_HANI_TYPE
        {
            ZERO,
            ONE,
            TWO,
            THREE,
            FOUR
        }

        /// <summary>
        /// Compared with zatsuKijun.TATEKIN_HON_WARI_HANI_TYPE to pick WaritukeHaba: SPAN_METER
        /// plus both TanbuB values, SPAN_METER alone, or SPAN_METER minus them. A value outside 0
        /// to 2 leaves WaritukeHaba at zero.
        /// </summary>
        private enum ZK_TATEKIN_HON_WARI_HANI_TYPE
        {
            ZERO,
            ONE,
            TWO
        }

        /// <summary>
        /// ZERO is the only value tested. When no neighbour row was found,
        /// HIROI_JOIN_KIGO_NON_INPUT_TYPE 0 makes setCalInitData derive that end's offsets from M
        /// itself, and any other value zeroes them.
        /// </summary>
        private enum ZK_HIROI_JOIN_KIGO_NON_INPUT_TYPE
        {
            ZERO
        }

        /// <summary>
        /// Compared with M.CORNER_KASHO. 0 and 1 pick CORNER_HOSEI_HON_0 and CORNER_HOSEI_HON_1;
        /// every other value, negative ones included, picks CORNER_HOSEI_HON_2.
        /// </summary>
        private enum PK_CORNER_KASHO
        {
            ZERO,
            ONE
        }
        /// <summary>
        /// zatsuKijun.CORNER_LEN_TYPE choices for CornerHokyoLen. ZERO uses TAKASA_METER, ONE adds
        /// ATSU_METER and AGO_HABA_1_METER, and TWO also adds AGO_TAKASA_1_METER. Anything else
        /// falls back to TAKASA_METER.
        /// </summary>
        private enum PK_CORNER_LEN_TYPE
        {
            ZERO,
            ONE,
            TWO
        }

        private enum PK_AGO_TATEKIN_KESU
        {
            K0 = 0,
            K1 = 1,
            K2 = 2
        }

        /// <summary>
        /// zatsuKijun.YOKOKIN_YKHOKYO_LEN_TYPE choices in calYokoShukinNagasa, shared by the
        /// YOKOKIN, JOBU and KABU sets. ZERO adds both TanbuB values to SPAN_METER, ONE uses
        /// SPAN_METER and TWO subtracts them. Other values also use SPAN_METER.
        /// </summary>
        private enum ZK_YOKOKIN_YKHOKYO_LEN_TYPE
        {
            ZERO,
            ONE,
            TWO
        }

        /// <summary>
        /// zatsuKijun.AGO_YOKO_LEN_TYPE choices in calAgoYokoKinNagasa. ZERO adds TanbuB; TWO,
        /// THREE and FOUR subtract TanbuB, TanbuC or TanbuA. A value outside 0 to 4 gives length
        /// zero, and KEIJO_KBN D ignores the setting.
        /// </summary>
        private enum ZK_AGO_YOKO_LEN_TYPE
        {
            ZERO,
            ONE,
            TWO,
            THREE,
            FOUR
        }

        /// <summary>
        /// Selects which part a helper measures. KABE and AGO are passed to calParapetTakasa,
        /// calParapetHaba, calParapetNagasa and the WAKU helpers. AGO_TOME is handled only by
        /// calParapetWakuHaba and calParapetWakuNagasa, so the CON helpers return 0 for it.
        /// </summary>
        private enum PARA_BUI
        {
            KABE = 1,
            AGO = 2,
            AGO_TOME = 3
        }

        /// <summary>
        /// Case labels for calKataKabe. MEN1_1 writes one record for both faces with the width
        /// doubled. MEN2_1 and MEN2_2 write one record per face, with KATASHU_CD from
        /// calKATASHU_CD_MEN(1) or calKATASHU_CD_MEN(2).
        /// </summary>
        private enum PARA_KATA_MEN
        {
            MEN1_1 = 11,
            MEN2_1 = 21,
            MEN2_2 = 22
        }

        #region パラペットの計算で使用されるユーザ定義型のデータ・・・

        /// <summary>
        /// 残余計算の構造体
        /// </summary>
        private UdtZatsuKijun zatsuKijun { get; set; }

        /// <summary>
        /// パラペット計算の構造体
        /// </summary>
        /// <remarks></remarks>
        private IEnumerable<UdtParapetKeisanData> parapetKeisanData { get; set; }
        /// <summary>
        /// The row being processed. CalMain assigns it before each setCalInitData call. Almost
        /// every method reads it directly instead of taking a parameter, so a helper called outside
        /// the CalMain loop uses whatever row was set last.
        /// </summary>
        private UdtParapetKeisanData M { get; set; }
        /// <summary>
        /// The keisanParapet row joined on BUI_CD, KAI_SEQ and M.JOIN_KIGO_HIDARI, or null when
        /// none matched. setCalInitData uses it for the TanbuA_L to TanbuD_L offsets.
        /// </summary>
        private UdtParapetListIndex L { get; set; }
        /// <summary>
        /// The same join on M.JOIN_KIGO_MIGI, null when absent. It feeds TanbuA_R to TanbuD_R.
        /// </summary>
        private UdtParapetListIndex R { get; set; }
        #endregion

        #endregion

        #region パラペット計算で使われる構造体の定義・・・

        /// <summary>
        /// 内外種別
        /// </summary>
        /// <remarks></remarks>
        private enum NAIGAI
        {
            O = 0,
            I = 1
        }

        /// <summary>
        /// 計算用構造体
        /// </summary>
        /// <remarks></remarks>
        private struct typeCal
        {
            /// <summary>
            /// Start-end offsets, taken from L, or from M when L is absent. With ATSU_METER 0.15
            /// and AGO_HABA_1_METER 0.10: A = (0.15 + 0.10) / 2 = 0.125, B = 0.075, C = 0.075 +
            /// 0.10 = 0.175, D = 0.10. B drives the SPAN_METER adjustments for wall widths and bar
            /// lengths; A and C drive those of the AGO lengths and widths.
            /// </summary>
            public decimal TanbuA_L;
            public decimal TanbuB_L;
            public decimal TanbuC_L;
            public decimal TanbuD_L;
            /// <summary>
            /// The same four offsets for the end side, computed from R, or from M when R is absent.
            /// </summary>
            public decimal TanbuA_R;
            public decimal TanbuB_R;
            public decimal TanbuC_R;
            public decimal TanbuD_R;
            /// <summary>
            /// Height used for the AGO CON record. It is the mean of AGO_TAKASA_1_METER and
            /// AGO_TAKASA_2_METER when they differ, otherwise the first of them.
            /// </summary>
            public decimal AgoTakasa;
            /// <summary>
            /// Width over which the calTetsuTate counts are taken, chosen by
            /// TATEKIN_HON_WARI_HANI_TYPE. It is divided by the SOTO and UCHI pitches into the
            /// WariDiv counts.
            /// </summary>
            public decimal WaritukeHaba;
            /// <summary>
            /// Count added to several calTateShukinHonsu results. It is read from
            /// zatsuKijun.CORNER_HOSEI_HON_0, _1 or _2 according to M.CORNER_KASHO. It is declared
            /// decimal, so the sums are cast back to int.
            /// </summary>
            public decimal ConerHonsu;
            /// <summary>
            /// Multiplier on the AGO_TATEKIN anchorage length. It is 0 when an explicit length is
            /// given or the KBN is unknown, 1 for KBN 1 and 2, and 2 for KBN 3.
            /// </summary>
            public decimal AgoTateshukinKeisu;
            /// <summary>
            /// Width over which AGO_TATEKIN bars are counted in calAgoTatekinHonsu. It is
            /// SPAN_METER for KEIJO_KBN D and is otherwise chosen by
            /// AGO_TATEKIN_HON_WARI_HANI_TYPE.
            /// </summary>
            public decimal AgoTateshukinHaba;
            /// <summary>
            /// Length given to corner TEKIN records, chosen by CORNER_LEN_TYPE.
            /// </summary>
            public decimal CornerHokyoLen;
            /// <summary>
            /// CalTekinHonsu results for WaritukeHaba over the SOTO pitch and over twice that
            /// pitch. Both stay zero when the pitch is zero.
            /// </summary>
            public int WariDivSotoTatePit;
            public int WariDivSotoTatePit2;
            /// <summary>
            /// The same pair for the UCHI pitch.
            /// </summary>
            public int WariDivUchiTatePit;
            public int WariDivUchiTatePit2;
        }

        #endregion

        #region 計算初期処理 -----------------------------------------------
        /// <summary>
        /// 計算初期処理
        /// </summary>
        /// <remarks></remarks>
        public N010_ParapetKeisan(UdtKeisanJoken ikeisan, UdtBukenGaiyo ibuken, IEnumerable<UdtTekinZaishu> itekin,
                                   IEnumerable<UdtTeiChakuHyo> iteichaku, UdtTsusoku itsusoku,
                                   IEnumerable<UdtKeisanShoTekinNm> itekinnm, IEnumerable<UdtKeisanShoZatsuTekinNm> izatsutekinnm,
                                   IEnumerable<UdtBuiNm> ibuinm,
                                   UdtZatsuKijun izatsukijun,
                                   IEnumerable<UdtParapetKeisanData> iparapetkeisanData,
                                   IEnumerable<UdtParapetListIndex> iparapetlistindex)
                                  : base(ikeisan, ibuken, itekin, iteichaku, itsusoku, itekinnm, izatsutekinnm, ibuinm)  // 基底クラスのコンストラクタへ
        {
            // The constructor only stores the inputs; no calculation runs until CalMain is called.
            zatsuKijun = izatsukijun;
            parapetKeisanData = iparapetkeisanData;
            // Stored in keisanParapet, which CalMain joins against twice to find L and R.
            keisanParapet = iparapetlistindex;
        }
        #endregion

        #region 配列要素ごとに毎回実行される初期化処理------------------------------
        /// <summary>
        /// 配列要素ごとに毎回実行される初期化処理
        /// </summary>
        /// <remarks></remarks>
        private void setCalInitData()
        {
            // Resetting to default clears every field, including the TEKIN values that
            // setCalTetsuInitData set for the previous row. Values therefore never carry over from
            // one row to the next, and a branch that sets nothing leaves 0.
            sCal = default(typeCal);

            //' 起点側端部
            if (zatsuKijun.KOSA_CALC_TYPE == (int)ZK_KOSA_CALC_TYPE.ONE)
            {
                // KOSA_CALC_TYPE 1 zeroes the start offsets whatever L holds, so later lengths use
                // SPAN_METER unadjusted at this end.
                sCal.TanbuA_L = 0;
                sCal.TanbuB_L = 0;
                sCal.TanbuC_L = 0;
                sCal.TanbuD_L = 0;
            }
            else if (L == null)
            {
                // No row matched JOIN_KIGO_HIDARI. With HIROI_JOIN_KIGO_NON_INPUT_TYPE 0, the
                // current row's own thickness stands in for the missing neighbour.
                if (zatsuKijun.HIROI_JOIN_KIGO_NON_INPUT_TYPE == (int)ZK_HIROI_JOIN_KIGO_NON_INPUT_TYPE.ZERO)
                {
                    // The nullable sums need both ATSU_METER and AGO_HABA_1_METER present, since
                    // .Value on a null sum throws InvalidOperationException.
                    sCal.TanbuA_L = ((M.ATSU_METER + M.AGO_HABA_1_METER) / 2).Value;
                    sCal.TanbuB_L = M.ATSU_METER.Value / 2;
                    sCal.TanbuC_L = (M.ATSU_METER / 2 + M.AGO_HABA_1_METER).Value;
                    sCal.TanbuD_L = M.AGO_HABA_1_METER.Value;
                }
                else
                {
                    // Any other setting treats a missing neighbour as contributing nothing at this
                    // end.
                    sCal.TanbuA_L = 0;
                    sCal.TanbuB_L = 0;
                    sCal.TanbuC_L = 0;
                    sCal.TanbuD_L = 0;
                }
            }
            else
            {
                // With a neighbour present, the offsets come from its ATSU_METER and
                // AGO_HABA_1_METER rather than from M, so joined rows of different thickness
                // change this row's lengths.
                sCal.TanbuA_L = (L.ATSU_METER + L.AGO_HABA_1_METER).Value / 2;
                sCal.TanbuB_L = L.ATSU_METER.Value / 2;
                sCal.TanbuC_L = (L.ATSU_METER / 2 + L.AGO_HABA_1_METER).Value;
                sCal.TanbuD_L = L.AGO_HABA_1_METER.Value;
            }

            //' 終点側端部
            if (zatsuKijun.KOSA_CALC_TYPE == (int)ZK_KOSA_CALC_TYPE.ONE)
            {
                // Mirror of the start-side logic for the end side, driven by R and JOIN_KIGO_MIGI.
                sCal.TanbuA_R = 0;
                sCal.TanbuB_R = 0;
                sCal.TanbuC_R = 0;
                sCal.TanbuD_R = 0;
            }
            else if (R == null)
            {
                if (zatsuKijun.HIROI_JOIN_KIGO_NON_INPUT_TYPE == (int)ZK_HIROI_JOIN_KIGO_NON_INPUT_TYPE.ZERO)
                {
                    sCal.TanbuA_R = (M.ATSU_METER + M.AGO_HABA_1_METER).Value / 2;
                    sCal.TanbuB_R = M.ATSU_METER.Value / 2;
                    sCal.TanbuC_R = (M.ATSU_METER / 2 + M.AGO_HABA_1_METER).Value;
                    sCal.TanbuD_R = M.AGO_HABA_1_METER.Value;
                }
                else
                {
                    sCal.TanbuA_R = 0;
                    sCal.TanbuB_R = 0;
                    sCal.TanbuC_R = 0;
                    sCal.TanbuD_R = 0;
                }
            }
            else
            {
                // Example: R.ATSU_METER 0.20 and R.AGO_HABA_1_METER 0.12 give TanbuA_R 0.16,
                // TanbuB_R 0.10, TanbuC_R 0.22 and TanbuD_R 0.12.
                sCal.TanbuA_R = (R.ATSU_METER + R.AGO_HABA_1_METER).Value / 2;
                sCal.TanbuB_R = R.ATSU_METER.Value / 2;
                sCal.TanbuC_R = (R.ATSU_METER / 2 + R.AGO_HABA_1_METER).Value;
                sCal.TanbuD_R = R.AGO_HABA_1_METER.Value;
            }

            //' 庇高さ計算
            if (M.AGO_TAKASA_1_METER != M.AGO_TAKASA_2_METER)
            {
                // Unequal heights are averaged and passed through MRound with 2. For example, 0.10
                // and 0.25 average to 0.175 before MRound.
                sCal.AgoTakasa = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound((M.AGO_TAKASA_1_METER + M.AGO_TAKASA_2_METER).Value / 2, 2);
            }
            else
            {
                // Equal heights skip the averaging and are used as they are.
                sCal.AgoTakasa = M.AGO_TAKASA_1_METER.Value;
            }
        }
        #endregion

        #region パラペットの高さを引数1，2で返す関数
        /// <summary>
        /// パラペットの高さを引数1，2で返す関数
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private decimal calParapetTakasa(PARA_BUI idx)
        {
            // Returns 0 unless the KEIJO_KBN has the requested part. KABE height is TAKASA_METER
            // for A, B, C and E; AGO height is sCal.AgoTakasa for A, C, D and E, so setCalInitData
            // must already have run. AGO_TOME always gives 0.
            decimal retval = 0;

            switch (idx)
            {
                case PARA_BUI.KABE:
                    if (M.KEIJO_KBN == constr.KEIJO_KBN_A || M.KEIJO_KBN == constr.KEIJO_KBN_B || M.KEIJO_KBN == constr.KEIJO_KBN_C
                        || M.KEIJO_KBN == constr.KEIJO_KBN_E)
                    {
                        retval = M.TAKASA_METER.Value;
                    }
                    break;
                case PARA_BUI.AGO:
                    if (M.KEIJO_KBN == constr.KEIJO_KBN_A || M.KEIJO_KBN == constr.KEIJO_KBN_C || M.KEIJO_KBN == constr.KEIJO_KBN_D
                        || M.KEIJO_KBN == constr.KEIJO_KBN_E)
                    {
                        retval = sCal.AgoTakasa;
                    }
                    break;
            }

            return retval;
        }

        #endregion

        #region パラペットの幅を引数1，2で返す関数
        /// <summary>
        /// パラペットの幅を引数1，2で返す関数
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private decimal calParapetHaba(PARA_BUI idx)
        {
            // Width of the requested part, or 0 when the KEIJO_KBN lacks it. AGO_TOME always gives
            // 0, and D has no KABE width.
            decimal retval = 0;

            switch (idx)
            {
                case PARA_BUI.KABE:

                    if (M.KEIJO_KBN == constr.KEIJO_KBN_A || M.KEIJO_KBN == constr.KEIJO_KBN_B || M.KEIJO_KBN == constr.KEIJO_KBN_C)
                    {
                        retval = M.ATSU_METER.Value;
                    }
                    else if (M.KEIJO_KBN == constr.KEIJO_KBN_E)
                    {
                        // For E the wall width is reduced: ret = (ATSU_METER + AGO_HABA_1_METER −
                        // AGO_HABA_2_METER) / 2, and the width is ATSU_METER − ret. For example,
                        // 0.20, 0.10 and 0.06 give ret 0.12 and width 0.08 before MRound.
                        var ret = (M.ATSU_METER + M.AGO_HABA_1_METER - M.AGO_HABA_2_METER) / 2;
                        retval = (M.ATSU_METER - ret).Value;
                        retval = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound(retval, 2);
                    }

                    break;
                case PARA_BUI.AGO:
                    // The AGO width is AGO_HABA_1_METER for every KEIJO_KBN that has an AGO part.
                    if (M.KEIJO_KBN == constr.KEIJO_KBN_A || M.KEIJO_KBN == constr.KEIJO_KBN_C || M.KEIJO_KBN == constr.KEIJO_KBN_D
                        || M.KEIJO_KBN == constr.KEIJO_KBN_E)
                    {
                        retval = M.AGO_HABA_1_METER.Value;
                    }
                    break;
            }

            return retval;
        }

        #endregion

        #region パラペットの長さ1，2を返す関数
        /// <summary>
        /// パラペットの長さ1，2を返す関数
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private decimal calParapetNagasa(PARA_BUI idx)
        {
            // Length of the requested part. calParapetWakuNagasa reuses it, so a change here moves
            // both the CON and the WAKU records.
            decimal retval = 0;

            switch (idx)
            {
                case PARA_BUI.KABE:
                    if (M.KEIJO_KBN == constr.KEIJO_KBN_A || M.KEIJO_KBN == constr.KEIJO_KBN_B || M.KEIJO_KBN == constr.KEIJO_KBN_C
                        || M.KEIJO_KBN == constr.KEIJO_KBN_E)
                    {
                        retval = M.SPAN_METER.Value;
                    }

                    break;
                case PARA_BUI.AGO:
                    // D rows use the full SPAN_METER for the AGO length, with no end offsets.
                    if (M.KEIJO_KBN == constr.KEIJO_KBN_D)
                    {
                        retval = M.SPAN_METER.Value;
                    }
                    else if (M.KEIJO_KBN == constr.KEIJO_KBN_A || M.KEIJO_KBN == constr.KEIJO_KBN_C || M.KEIJO_KBN == constr.KEIJO_KBN_E)
                    {
                        // Other AGO lengths lose the TanbuA offset at each end. SPAN_METER 5.00
                        // with TanbuA_L and TanbuA_R of 0.125 gives 4.75. When the offsets were
                        // zeroed, the full span remains.
                        retval = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound((M.SPAN_METER - sCal.TanbuA_L - sCal.TanbuA_R).Value, 2);
                    }
                    break;
            }

            return retval;
        }


        #endregion

        #region 躯体と笠その他
        /// <summary>
        /// 躯体と笠　その他
        /// </summary>
        /// <remarks></remarks>
        private void calConOther()
        {

            // Runs up to four user-defined CON entries from the row's HOKA_1 to HOKA_4 fields. An
            // entry is used only when its HOKA_n_CON_TAKASA_SHIKI is non-empty. Its height, width
            // and length expressions and its minus flag are handed to CalOtherCon together with
            // the row's T, H and L values.
            int I;
            for (I = 1; I <= 4; I++)
            {

                const string sTS = "T";
                const string sHS = "H";
                const string sLS = "L";
                // Rebuilt on every pass, mapping T, H and L to ATSU_METER, TAKASA_METER and
                // SPAN_METER for CalOtherCon.
                var aPos = new Dictionary<string, decimal>();
                aPos.Add(sTS, M.ATSU_METER.Value);
                aPos.Add(sHS, M.TAKASA_METER.Value);
                aPos.Add(sLS, M.SPAN_METER.Value);

                // A record is created on each pass, but it reaches SetKeisanRecord only when the
                // slot supplied a height expression.
                UdtKeisan udtKeisan = getNewParapetKeisanRecord();
                var strMinus = "";
                var strList = "";
                var strConKeisanX = "";
                var strConKeisanY = "";

                switch (I)
                {
                    case 1:
                        if (!string.IsNullOrEmpty(M.HOKA_1_CON_TAKASA_SHIKI))
                        {
                            udtKeisan.CON_KYODO_CD = M.HOKA_1_CON_KYODO_CD;
                            strMinus = M.HOKA_1_CON_MINUS_SHIJI;
                            strList = M.HOKA_1_CON_TAKASA_SHIKI;
                            strConKeisanX = M.HOKA_1_CON_HABA_SHIKI;
                            strConKeisanY = M.HOKA_1_CON_LEN_SHIKI;
                            udtKeisan.CON_KASHO = M.HOKA_1_CON_KASHO;
                        }

                        break;
                    case 2:
                        if (!string.IsNullOrEmpty(M.HOKA_2_CON_TAKASA_SHIKI))
                        {
                            udtKeisan.CON_KYODO_CD = M.HOKA_2_CON_KYODO_CD;
                            strMinus = M.HOKA_2_CON_MINUS_SHIJI;
                            strList = M.HOKA_2_CON_TAKASA_SHIKI;
                            strConKeisanX = M.HOKA_2_CON_HABA_SHIKI;
                            strConKeisanY = M.HOKA_2_CON_LEN_SHIKI;
                            udtKeisan.CON_KASHO = M.HOKA_2_CON_KASHO;
                        }

                        break;
                    case 3:
                        if (!string.IsNullOrEmpty(M.HOKA_3_CON_TAKASA_SHIKI))
                        {
                            udtKeisan.CON_KYODO_CD = M.HOKA_3_CON_KYODO_CD;
                            strMinus = M.HOKA_3_CON_MINUS_SHIJI;
                            strList = M.HOKA_3_CON_TAKASA_SHIKI;
                            strConKeisanX = M.HOKA_3_CON_HABA_SHIKI;
                            strConKeisanY = M.HOKA_3_CON_LEN_SHIKI;
                            udtKeisan.CON_KASHO = M.HOKA_3_CON_KASHO;


                        }

                        break;
                    case 4:
                        if (!string.IsNullOrEmpty(M.HOKA_4_CON_TAKASA_SHIKI))
                        {
                            udtKeisan.CON_KYODO_CD = M.HOKA_4_CON_KYODO_CD;
                            strMinus = M.HOKA_4_CON_MINUS_SHIJI;
                            strList = M.HOKA_4_CON_TAKASA_SHIKI;
                            strConKeisanX = M.HOKA_4_CON_HABA_SHIKI;
                            strConKeisanY = M.HOKA_4_CON_LEN_SHIKI;
                            udtKeisan.CON_KASHO = M.HOKA_4_CON_KASHO;
                        }
                        break;
                }
                //'倍数代入
                udtKeisan.CON_BAISU = retZeroToOne(M.PR_KASHO);

                // Slots without a height expression produce nothing, even when their width or
                // length expressions are filled.
                if (!string.IsNullOrEmpty(strList))
                {
                    CalOtherCon(udtKeisan, aPos, strMinus, strList, strConKeisanX, strConKeisanY);
                    SetKeisanRecord(udtKeisan);
                }
            }
        }
        #endregion

        #region パラペット計算のメイン処理 ----------------------------------------------------
        /// <summary>
        /// パラペット計算のメイン処理
        /// </summary>
        /// <remarks></remarks>
        public override bool CalMain()
        {
            // Left outer join. Each row of parapetKeisanData, ordered by INPUT_KBN and SEQ, is
            // paired with the keisanParapet rows whose BUI_CD, KAI_SEQ and KIGO match its
            // JOIN_KIGO_HIDARI (L) and JOIN_KIGO_MIGI (R). DefaultIfEmpty yields null when nothing
            // matches. If several keisanParapet rows share a key, the row appears once per
            // combination and is calculated that many times.
            var p = from m in parapetKeisanData
                    orderby m.INPUT_KBN,m.SEQ
                    join l in keisanParapet on new { a=m.BUI_CD,b=m.KAI_SEQ,c=m.JOIN_KIGO_HIDARI} equals new { a = l.BUI_CD, b=l.KAI_SEQ,c = l.KIGO} into ltmp
                    from lleft in ltmp.DefaultIfEmpty()
                    join r in keisanParapet on new { a=m.BUI_CD,b=m.KAI_SEQ,c = m.JOIN_KIGO_MIGI} equals new { a= r.BUI_CD,b=r.KAI_SEQ,c=r.KIGO } into rtmp
                    from rleft in rtmp.DefaultIfEmpty()
                    select new {
                        M = m,
                        L = lleft,
                        R = rleft
                    };
            // ToArray runs the query once before the loop, so the join is not re-evaluated during
            // iteration.
            var tmp = p.ToArray();
            foreach (var n in tmp)
            {
                // M, L and R must be set before setCalInitData, which reads all three. Every
                // calculation method after it reads the same shared fields.
                M = n.M;
                L = n.L;
                R = n.R;
                // Must precede the three families below, because they all read the end offsets and
                // AgoTakasa from sCal.
                setCalInitData();

                // Each flag enables one family independently. Only calTetsuMain runs
                // setCalTetsuInitData, so the TEKIN-only sCal fields stay zero when that flag is
                // off.
                if (bukenGaiyo.CON_KEISOKU_FLG == true)
                {
                    calConMain();
                }
                if (bukenGaiyo.WAKU_KEISOKU_FLG == true)
                {
                    calKataMain();
                }
                if (bukenGaiyo.TEKIN_KEISOKU_FLG == true)
                {
                    calTetsuMain();
                }
            }
            // Always returns true once every row has been processed; there is no false path.
            return true;
        }
        #endregion

        #region パラの計算結果を新規レコード--------------------------------
        /// <summary>
        /// パラの計算結果を新規レコード
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private UdtKeisan getNewParapetKeisanRecord()
        {
            // Base record from GetNewKeisanRecord, stamped with the row's identity. Every CON,
            // WAKU and TEKIN record starts here.
            UdtKeisan udtKeisan = GetNewKeisanRecord();
            //'---------  集計部分

            if (M.SHUKEI_BUI_CD == 0)
            {
                // SHUKEI_BUI_CD 0 means no override, so the row's own BUI_CD is used; any other
                // value regroups the record. SHUKEI_MOTO_BUI_CD keeps the original code either
                // way.
                udtKeisan.BUI_CD = M.BUI_CD;
            }
            else
            {
                udtKeisan.BUI_CD = M.SHUKEI_BUI_CD;
            }

            if (M.SHUKEI_KAI_SEQ == 0)
            {
                // The same override rule applies to KAI_SEQ, and KAI_SEQ_MOTO keeps the original
                // value.
                udtKeisan.KAI_SEQ = M.KAI_SEQ;
            }
            else
            {
                udtKeisan.KAI_SEQ = M.SHUKEI_KAI_SEQ;
            }

            // Must follow the BUI_CD choice above, because hanteiSuichokuSuihei is given the
            // overridden code.
            udtKeisan.SUICHOKU_SUIHEI_KBN = hanteiSuichokuSuihei(udtKeisan.BUI_CD);

            udtKeisan.KIGO = M.KIGO;
            udtKeisan.PROOF_SEQ = M.SEQ;
            udtKeisan.TORI_NM = M.TORI_NM;
            udtKeisan.TORI_BAISU = M.TORI_BAISU;

            // Keyed on the resolved BUI_CD, so an override changes SHIRYO_HIROI too. A null BUI_CD
            // is treated as 0 and gets 0.
            switch (udtKeisan.BUI_CD ?? 0)
            {
                case constr.IBUI_CD_KABE:
                    udtKeisan.SHIRYO_HIROI = 30;
                    break;
                case constr.IBUI_CD_ZATSU:
                    udtKeisan.SHIRYO_HIROI = 32;
                    break;
                default:
                    udtKeisan.SHIRYO_HIROI = 0;
                    break;
            }

            // HIROI_YOSHI_NO has the same fixed value on every record this class builds.
            udtKeisan.HIROI_YOSHI_NO = 14;

            udtKeisan.KIGO_PRINT_FLG = M.KIGO_PRINT_FLG;

            udtKeisan.SHUKEI_MOTO_BUI_CD = M.BUI_CD;

            udtKeisan.ID = M.ID;           //'データID
            udtKeisan.KUTAI_KBN_CD = M.KUTAI_KBN_CD;  //'軀体区分コード

            // The PC_KBN_CD fields are strings, so 0.ToString() stores the text "0".
            udtKeisan.PC_KBN_CD = 0.ToString();              //'プレキャスト区分コード
            udtKeisan.PC_KBN_CD_SUB = 0.ToString();          //'プレキャスト区分サブコード

            udtKeisan.KOZO_DOMA_FLG = false;               //'構造用ドーマーフラグ

            udtKeisan.KAI_SEQ_MOTO = M.KAI_SEQ;

            return udtKeisan;
        }
        #endregion

        #region 型種コードの取得
        /// <summary>
        /// 面ごとの型種コードを返す（未入力時は共通の型種コード）
        /// </summary>
        /// <param name="imen"></param>
        /// <returns></returns>
        public string calKATASHU_CD_MEN(int imen)
        {
            // Returns the face-specific KATASHU_CD_MEN_1 or KATASHU_CD_MEN_2 when it is set,
            // otherwise the common KATASHU_CD; any imen other than 1 or 2 also gets KATASHU_CD.
            // The method is public but reads the current M, so it only gives meaningful results
            // inside CalMain's loop.
            if (imen == 1)
            {
                // A face code for which IsNullSpace returns an empty string falls back to
                // KATASHU_CD.
                if (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.KATASHU_CD_MEN_1) == string.Empty)
                {
                    return M.KATASHU_CD;
                }
                return M.KATASHU_CD_MEN_1;
            }
            if (imen == 2)
            {
                if (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.KATASHU_CD_MEN_2) == string.Empty)
                {
                    return M.KATASHU_CD;
                }
                return M.KATASHU_CD_MEN_2;
            }
            return M.KATASHU_CD;
        }
        #endregion

        #region 笠のコンクリート計算------------------------------------------------
        /// <summary>
        /// 笠のコンクリート計算
        /// </summary>
        /// <remarks></remarks>
        private void calConMain()
        {
            // Two independent switches, so A, C and E rows get both a KABE and an AGO CON record,
            // B rows only the KABE one, and D rows only the AGO one. calConOther runs for every
            // KEIJO_KBN, including values that neither switch lists.
            switch (M.KEIJO_KBN)
            {
                case constr.KEIJO_KBN_A: //'水準点
                case constr.KEIJO_KBN_B: //'屋上
                case constr.KEIJO_KBN_C: //'カサ
                case constr.KEIJO_KBN_E: //'手摺
                    calConKabe();
                    break;
            }
            switch (M.KEIJO_KBN)
            {
                case constr.KEIJO_KBN_A: //'水準点
                case constr.KEIJO_KBN_C: //'カサ
                case constr.KEIJO_KBN_D: //'庇
                case constr.KEIJO_KBN_E: //'手摺
                    calConAgo();
                    break;
            }
            calConOther();
        }
        #endregion

        #region 笠のコンクリート計算（壁部）

        /// <summary>
        /// 笠のコンクリート計算（壁部）
        /// </summary>
        /// <remarks></remarks>
        private void calConKabe()
        {
            // One CON record per row for the wall. Height, width and length come from the helpers,
            // which return zero for any KEIJO_KBN they do not cover.
            UdtKeisan udtKeisan = getNewParapetKeisanRecord();

            udtKeisan.BUZAI_CD = constr.ICON_BUZAI_CD;
            udtKeisan.CON_SHIKIBETSU = 0;
            udtKeisan.CON_KYODO_CD = M.CON_KYODO_CD;
            udtKeisan.CON_TAKASA = calParapetTakasa(PARA_BUI.KABE);
            udtKeisan.CON_HABA = calParapetHaba(PARA_BUI.KABE);
            udtKeisan.CON_LEN = calParapetNagasa(PARA_BUI.KABE);
            // CON_KASHO is fixed at 1; repetition comes through CON_BAISU, taken from PR_KASHO.
            udtKeisan.CON_KASHO = 1;

            udtKeisan.CON_BAISU = retZeroToOne(M.PR_KASHO);

            // SetCalcConSuryo is given the filled record, so it must run after the dimension,
            // count and multiplier fields are set.
            udtKeisan.CON_SURYO = SetCalcConSuryo(udtKeisan);

            SetKeisanRecord(udtKeisan);
        }
        #endregion

        #region 笠のコンクリート計算（庇部）

        /// <summary>
        /// 笠のコンクリート計算（庇部）
        /// </summary>
        /// <remarks></remarks>

        private void calConAgo()
        {
            // Same as calConKabe but with PARA_BUI.AGO: height sCal.AgoTakasa, width
            // AGO_HABA_1_METER, and a length shortened by TanbuA_L and TanbuA_R except for D.
            UdtKeisan udtKeisan = getNewParapetKeisanRecord();

            udtKeisan.BUZAI_CD = constr.ICON_BUZAI_CD;
            udtKeisan.CON_SHIKIBETSU = 0;
            udtKeisan.CON_KYODO_CD = M.CON_KYODO_CD;
            udtKeisan.CON_TAKASA = calParapetTakasa(PARA_BUI.AGO);
            udtKeisan.CON_HABA = calParapetHaba(PARA_BUI.AGO);
            udtKeisan.CON_LEN = calParapetNagasa(PARA_BUI.AGO);
            udtKeisan.CON_KASHO = 1;

            udtKeisan.CON_BAISU = retZeroToOne(M.PR_KASHO);

            udtKeisan.CON_SURYO = SetCalcConSuryo(udtKeisan);

            SetKeisanRecord(udtKeisan);
        }
        #endregion

        #region 立筋の本数計算

        /// <summary>
        /// 立筋本数計算
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private int calTateShukinHonsu(int idx)
        {
            // Maps each call site's index to a count built from the WariDiv values and ConerHonsu.
            // With WariDivSotoTatePit 20, WariDivSotoTatePit2 10 and ConerHonsu 1, index 1 gives
            // 21, index 2 gives 11, index 3 gives 10 and index 19 gives 41. Indices not listed
            // return 0.
            int retN = 0;
            switch (idx)
            {
                case 1:
                case 4:
                case 7:
                case 10:
                case 16:
                case 20:
                case 22:
                case 24:
                    // Indices for single-size SOTO layouts and for the first size of the T
                    // layouts: the full pitch count plus the corner correction.
                    retN = (int)(sCal.WariDivSotoTatePit + sCal.ConerHonsu);
                    break;
                case 2:
                case 5:
                case 8:
                case 11:
                case 17:
                    // First of two SOTO sizes: the double-pitch count plus the corner correction.
                    retN = (int)(sCal.WariDivSotoTatePit2 + sCal.ConerHonsu);
                    break;
                case 3:
                case 6:
                case 9:
                case 12:
                case 18:
                    // Second of the two sizes: the double-pitch count only, so the correction is
                    // added once per pair.
                    retN = sCal.WariDivSotoTatePit2;
                    break;
                case 13:
                    // Indices 13 to 15 repeat the 1/2/3 pattern with the UCHI counts.
                    retN = (int)(sCal.WariDivUchiTatePit + sCal.ConerHonsu);
                    break;
                case 14:
                    retN = (int)(sCal.WariDivUchiTatePit2 + sCal.ConerHonsu);
                    break;
                case 15:
                    retN = sCal.WariDivUchiTatePit2;
                    break;
                case 19:
                    // Index 19 is the single-size T case with TATEKIN_SHIJI_KBN 1: the full count
                    // doubled, plus one correction.
                    retN = (int)((sCal.WariDivSotoTatePit * 2) + sCal.ConerHonsu);
                    break;
                case 21:
                case 23:
                case 25:
                    // Indices 21, 23 and 25 give the full SOTO count without the correction.
                    retN = sCal.WariDivSotoTatePit;
                    break;
            }

            return retN;
        }

        #endregion

        #region 立筋定着長

        /// <summary>
        /// 立筋定着長
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private decimal calTateShukinTeiNagasa(UdtKeisan result)
        {
            // With no formula and a zero TATEKIN_TEI_LEN_METER, the zatsuKijun length at index 1
            // of calParapetTeichakuTsugiteNagasa is used. Otherwise the result is
            // CalTeichakuTsugiteNagasaShiki on the formula, plus TATEKIN_TEI_LEN_METER.
            decimal retN = 0;
            string valT;

            if (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.TATEKIN_TEI_LEN_SHIKI) == string.Empty
                    && M.TATEKIN_TEI_LEN_METER == 0)
            {
                retN = calParapetTeichakuTsugiteNagasa(1, result);
            }
            else
            {
                // result must already hold ZAI_CD and a non-null TEKIN_KEI, which
                // setTetsuTateKyotsu fills before calling.
                valT = GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.TATEKIN_TEI_LEN_SHIKI);
                retN = CalTeichakuTsugiteNagasaShiki(valT, M.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI.Value) + M.TATEKIN_TEI_LEN_METER.Value;
            }
            return retN;
        }

        #endregion

        /// <summary>
        /// 対象部材ごとの定着長・継手長の計算
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private decimal calParapetTeichakuTsugiteNagasa(int idx, UdtKeisan result)
        {
            // Reads zatsuKijun's type, symbol, multiplier and length settings for one bar role and
            // passes them, with the row's CON_KYODO_CD and the record's ZAI_CD and size, to
            // CalTeichakuTsugiteNagasa. Indices come in pairs per role (1–2, 3–4, … 13–14). An
            // index outside 1 to 14 returns 0.
            decimal retN = 0;
            int naA;

            // A null TEKIN_KEI is passed as size 0 instead of throwing.
            if (result.TEKIN_KEI == null)
            {
                naA = 0;
            }
            else
            {
                naA = (int)result.TEKIN_KEI;
            }

            switch (idx)
            {
                // Each zatsuKijun setting is read with .Value, so every setting used by the
                // requested role must be present.
                case 1: //  立筋 定着
                    retN = CalTeichakuTsugiteNagasa(zatsuKijun.TATEKIN_TEI_TYPE.Value, zatsuKijun.TATEKIN_TEI_KIGO.Value, zatsuKijun.TATEKIN_TEI_KBAI.Value,
                        zatsuKijun.TATEKIN_TEI_LEN_METER.Value, M.CON_KYODO_CD, result.ZAI_CD, naA);
                    break;
                case 2: //  立筋 継手
                    retN = CalTeichakuTsugiteNagasa(zatsuKijun.TATEKIN_TGT_TYPE.Value, zatsuKijun.TATEKIN_TGT_KIGO.Value, zatsuKijun.TATEKIN_TGT_KBAI.Value,
                        zatsuKijun.TATEKIN_TGT_LEN.Value, M.CON_KYODO_CD, result.ZAI_CD, naA);
                    break;
                case 3: //  横筋 定着
                    retN = CalTeichakuTsugiteNagasa(zatsuKijun.YOKOKIN_TEI_TYPE.Value, zatsuKijun.YOKOKIN_TEI_KIGO.Value, zatsuKijun.YOKOKIN_TEI_KBAI.Value,
                        zatsuKijun.YOKOKIN_TEI_LEN.Value, M.CON_KYODO_CD, result.ZAI_CD, naA);
                    break;
                case 4: //  横筋 継手
                    retN = CalTeichakuTsugiteNagasa(zatsuKijun.YOKOKIN_TGT_TYPE.Value, zatsuKijun.YOKOKIN_TGT_KIGO.Value, zatsuKijun.YOKOKIN_TGT_KBAI.Value,
                        zatsuKijun.YOKOKIN_TGT_LEN.Value, M.CON_KYODO_CD, result.ZAI_CD, naA);
                    break;
                case 5:
                    //-- 上端補強 定着
                    retN = CalTeichakuTsugiteNagasa(zatsuKijun.JOBU_YOKO_HOKYO_TEI_TYPE.Value,
                        zatsuKijun.JOBU_YOKO_HOKYO_TEI_KIGO.Value,
                        zatsuKijun.JOBU_YOKO_HOKYO_TEI_KBAI.Value,
                        zatsuKijun.JOBU_YOKO_HOKYO_TEI_LEN.Value,
                        M.CON_KYODO_CD, result.ZAI_CD, naA);
                    break;
                case 6:
                    //-- 上端補強 継手
                    retN = CalTeichakuTsugiteNagasa(zatsuKijun.JOBU_YOKO_HOKYO_TGT_TYPE.Value,
                        zatsuKijun.JOBU_YOKO_HOKYO_TGT_KIGO.Value,
                        zatsuKijun.JOBU_YOKO_HOKYO_TGT_KBAI.Value,
                        zatsuKijun.JOBU_YOKO_HOKYO_TGT_LEN.Value,
                        M.CON_KYODO_CD, result.ZAI_CD, naA);
                    break;
                case 7:
                    //-- 下端補強 定着
                    retN = CalTeichakuTsugiteNagasa(zatsuKijun.KABU_YOKO_HOKYO_TEI_TYPE.Value,
                        zatsuKijun.KABU_YOKO_HOKYO_TEI_KIGO.Value,
                        zatsuKijun.KABU_YOKO_HOKYO_TEI_KBAI.Value,
                        zatsuKijun.KABU_YOKO_HOKYO_TEI_LEN.Value,
                        M.CON_KYODO_CD, result.ZAI_CD, naA);
                    break;
                case 8:
                    //-- 下端補強 継手
                    retN = CalTeichakuTsugiteNagasa(zatsuKijun.KABU_YOKO_HOKYO_TGT_TYPE.Value,
                        zatsuKijun.KABU_YOKO_HOKYO_TGT_KIGO.Value,
                        zatsuKijun.KABU_YOKO_HOKYO_TGT_KBAI.Value,
                        zatsuKijun.KABU_YOKO_HOKYO_TGT_LEN.Value,
                        M.CON_KYODO_CD, result.ZAI_CD, naA);

                    break;
                case 9:
                    //-- アゴ立筋 定着
                    retN = CalTeichakuTsugiteNagasa(zatsuKijun.AGO_TATEKIN_TEI_TYPE.Value,
                        zatsuKijun.AGO_TATEKIN_TEI_KIGO.Value,
                        zatsuKijun.AGO_TATEKIN_TEI_KBAI.Value,
                        zatsuKijun.AGO_TATEKIN_TEI_LEN.Value,
                        M.CON_KYODO_CD, result.ZAI_CD, naA);
                    break;
                case 10:
                    //-- アゴ立筋 継手
                    retN = CalTeichakuTsugiteNagasa(zatsuKijun.AGO_TATEKIN_TGT_TYPE.Value,
                        zatsuKijun.AGO_TATEKIN_TGT_KIGO.Value,
                        zatsuKijun.AGO_TATEKIN_TGT_KBAI.Value,
                        zatsuKijun.AGO_TATEKIN_TGT_LEN.Value,
                        M.CON_KYODO_CD, result.ZAI_CD, naA);

                    break;
                case 11:
                    //-- アゴ横筋 定着
                    retN = CalTeichakuTsugiteNagasa(zatsuKijun.AGO_YOKO_TEI_TYPE.Value,
                            zatsuKijun.AGO_YOKO_TEI_KIGO.Value,
                            zatsuKijun.AGO_YOKO_TEI_KBAI.Value,
                            zatsuKijun.AGO_YOKO_TEI_LEN.Value,
                            M.CON_KYODO_CD, result.ZAI_CD, naA);
                    break;
                case 12:
                    //-- アゴ横筋 継手
                    retN = CalTeichakuTsugiteNagasa(zatsuKijun.AGO_YOKO_TGT_TYPE.Value,
                            zatsuKijun.AGO_YOKO_TGT_KIGO.Value,
                            zatsuKijun.AGO_YOKO_TGT_KBAI.Value,
                            zatsuKijun.AGO_YOKO_TGT_LEN.Value,
                            M.CON_KYODO_CD, result.ZAI_CD, naA);
                    break;
                case 13:
                    //-- コーナー補強 定着
                    retN = CalTeichakuTsugiteNagasa(zatsuKijun.CORNER_TEI_TYPE.Value,
                            zatsuKijun.CORNER_TEI_KIGO.Value,
                            zatsuKijun.CORNER_TEI_KBAI.Value,
                            zatsuKijun.CORNER_TEI_LEN_METER.Value,
                            M.CON_KYODO_CD, result.ZAI_CD, naA);
                    break;
                case 14:
                    //-- コーナー補強 継手
                    retN = CalTeichakuTsugiteNagasa(zatsuKijun.CORNER_TGT_TYPE.Value,
                            zatsuKijun.CORNER_TGT_KIGO.Value,
                            zatsuKijun.CORNER_TGT_KBAI.Value,
                            zatsuKijun.CORNER_TGT_LEN.Value,
                            M.CON_KYODO_CD, result.ZAI_CD, naA);

                    break;
            }

            return retN;
        }

        /// <summary>
        /// 対象部材ごとの継手長の計算
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private decimal calTsugiteNagasa(int idx, UdtKeisan result)
        {
            // Returns a joint length only when CalTsugiteKasho found at least one joint, otherwise
            // 0, even though the zatsuKijun setting exists.
            decimal retV = 0;

            if (result.TGT_KASHO > 0)
            {
                retV = calParapetTeichakuTsugiteNagasa(idx, result);
            }

            return retV;
        }

        /// <summary>
        /// 横筋長さの計算
        /// </summary>
        /// <returns></returns>
        private decimal calYokoShukinNagasa()
        {
            // Length for the YOKOKIN, JOBU and KABU sets, chosen by YOKOKIN_YKHOKYO_LEN_TYPE. With
            // SPAN_METER 5.00 and both TanbuB values 0.075, type 0 gives 5.15, type 1 gives 5.00
            // and type 2 gives 4.85, before MRound. Other types use 5.00.
            decimal retV = 0;

            if (zatsuKijun.YOKOKIN_YKHOKYO_LEN_TYPE == (Int32)ZK_YOKOKIN_YKHOKYO_LEN_TYPE.ZERO)
            {
                retV = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound((M.SPAN_METER + sCal.TanbuB_L + sCal.TanbuB_R).Value, 2);
            }
            else if (zatsuKijun.YOKOKIN_YKHOKYO_LEN_TYPE == (Int32)ZK_YOKOKIN_YKHOKYO_LEN_TYPE.ONE)
            {
                retV = M.SPAN_METER.Value;
            }
            else if (zatsuKijun.YOKOKIN_YKHOKYO_LEN_TYPE == (Int32)ZK_YOKOKIN_YKHOKYO_LEN_TYPE.TWO)
            {
                retV = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound((M.SPAN_METER - sCal.TanbuB_L - sCal.TanbuB_R).Value, 2);
            }
            else
            {
                retV = M.SPAN_METER.Value;
            }

            return retV;
        }

        /// <summary>
        /// アゴ立筋長さの計算
        /// </summary>
        /// <returns></returns>
        private decimal calAgoTateKinNagasa()
        {
            decimal retV = 0;

            // An explicit AGO_TATEKIN_LEN_METER above zero wins. A null or zero value compares
            // false and falls through to the KBN formulas.
            if (M.AGO_TATEKIN_LEN_METER > 0)
            {
                retV = M.AGO_TATEKIN_LEN_METER.Value;
            }
            else if (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.AGO_TATEKIN_KBN) == constr.AGO_TATEKIN_KBN_1)
            {
                // With ATSU_METER 0.15, AGO_HABA_1_METER 0.10 and AGO_TAKASA_1_METER 0.20, KBN 1
                // gives 0.45 and KBN 2 gives 0.25.
                retV = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound((M.ATSU_METER + M.AGO_HABA_1_METER
                        + M.AGO_TAKASA_1_METER).Value, 2);
            }
            else if (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.AGO_TATEKIN_KBN) == constr.AGO_TATEKIN_KBN_2)
            {
                retV = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound((M.ATSU_METER + M.AGO_HABA_1_METER).Value, 2);
            }
            else if (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.AGO_TATEKIN_KBN) == constr.AGO_TATEKIN_KBN_3)
            {
                // KBN 3 adds AGO_HABA_1_METER twice: the same inputs give 0.55. A blank or unknown
                // KBN leaves the length at 0.
                retV = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound((M.ATSU_METER + M.AGO_HABA_1_METER + M.AGO_TAKASA_1_METER
                        + M.AGO_HABA_1_METER).Value, 2);
            }

            return retV;
        }

        /// <summary>
        /// 本数の計算
        /// アゴ立筋本数計算
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        private int calAgoTatekinHonsu(int idx)
        {
            // Counts AGO_TATEKIN bars over sCal.AgoTateshukinHaba with CalTekinHonsu. Index 1 uses
            // the pitch and adds one, index 2 uses twice the pitch and adds one, and index 3 uses
            // twice the pitch with nothing added. calTetsuAgoTate passes 1 for a single size and 2
            // and 3 for two sizes, so only one of a pair gets the +1. Other indices return 0.
            int retN = 0;

            switch (idx)
            {
                case 1:
                    retN = CalTekinHonsu(sCal.AgoTateshukinHaba, M.AGO_TATEKIN_PITCH_METER.Value) + 1;
                    break;
                case 2:
                    retN = CalTekinHonsu(sCal.AgoTateshukinHaba, (M.AGO_TATEKIN_PITCH_METER.Value) * 2) + 1;

                    break;
                case 3:
                    retN = CalTekinHonsu(sCal.AgoTateshukinHaba, (M.AGO_TATEKIN_PITCH_METER.Value) * 2);
                    break;
            }

            return retN;
        }

        /// <summary>
        /// アゴ横筋の長さ
        /// </summary>
        /// <returns></returns>
        private decimal calAgoYokoKinNagasa()
        {
            // AGO_YOKOKIN length. With SPAN_METER 5.00 and offsets A 0.125, B 0.075 and C 0.175 at
            // both ends, types 0 to 4 give 5.15, 5.00, 4.85, 4.65 and 4.75 before MRound. Other
            // types give 0.
            decimal retV = 0;

            // D rows take the plain SPAN_METER whatever AGO_YOKO_LEN_TYPE says.
            if (M.KEIJO_KBN == constr.KEIJO_KBN_D)
            {
                retV = M.SPAN_METER.Value;
            }
            else
            {
                if (zatsuKijun.AGO_YOKO_LEN_TYPE == (Int32)ZK_AGO_YOKO_LEN_TYPE.ZERO)
                {
                    retV = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound(M.SPAN_METER.Value + sCal.TanbuB_L + sCal.TanbuB_R, 2);
                }
                else if (zatsuKijun.AGO_YOKO_LEN_TYPE == (Int32)ZK_AGO_YOKO_LEN_TYPE.ONE)
                {
                    retV = M.SPAN_METER.Value;
                }
                else if (zatsuKijun.AGO_YOKO_LEN_TYPE == (Int32)ZK_AGO_YOKO_LEN_TYPE.TWO)
                {
                    retV = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound(M.SPAN_METER.Value - sCal.TanbuB_L - sCal.TanbuB_R, 2);
                }
                else if (zatsuKijun.AGO_YOKO_LEN_TYPE == (Int32)ZK_AGO_YOKO_LEN_TYPE.THREE)
                {
                    retV = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound(M.SPAN_METER.Value - sCal.TanbuC_L - sCal.TanbuC_R, 2);
                }
                else if (zatsuKijun.AGO_YOKO_LEN_TYPE == (Int32)ZK_AGO_YOKO_LEN_TYPE.FOUR)
                {
                    retV = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound(M.SPAN_METER.Value - sCal.TanbuA_L - sCal.TanbuA_R, 2);
                }
            }

            return retV;
        }

        /// <summary>
        /// アゴ立筋定着長
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private decimal calAgoTateKinTeiNagasa(UdtKeisan result)
        {
            // Same rule as calTateShukinTeiNagasa, but using AGO_TATEKIN_TEI_LEN_SHIKI,
            // AGO_TATEKIN_TEI_LEN_METER and zatsuKijun index 9. setTetsuAgoTateKyotsu multiplies
            // the result by sCal.AgoTateshukinKeisu.
            decimal retN = 0;

            if (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.AGO_TATEKIN_TEI_LEN_SHIKI) == string.Empty
                    && M.AGO_TATEKIN_TEI_LEN_METER == 0)
            {
                retN = calParapetTeichakuTsugiteNagasa(9, result);
            }
            else
            {
                retN = CalTeichakuTsugiteNagasaShiki(GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.AGO_TATEKIN_TEI_LEN_SHIKI), M.CON_KYODO_CD,
                                                        result.ZAI_CD, result.TEKIN_KEI.Value) + M.AGO_TATEKIN_TEI_LEN_METER.Value;
            }

            return retN;
        }

        /// <summary>
        /// 鉄筋計算
        /// </summary>
        /// <remarks></remarks>
        private void calTetsuMain()
        {
            // setCalTetsuInitData must come first, because it fills WaritukeHaba, ConerHonsu, the
            // AGO factor and width, CornerHokyoLen and the WariDiv counts that the later steps
            // read. The later steps do not depend on one another, and each writes its own records.
            setCalTetsuInitData();
            //'立筋
            calTetsuTateMain();
            //'横筋
            calTetsuYoko();
            //'上端補強横筋
            calTetsuUeYokoHokyo();
            //'下端補強横筋
            calTetsuShitaYokoHokyo();

            //'アゴ立筋
            calTetsuAgoTate();
            //'アゴ横筋
            calTetsuAgoYoko();
            //'コーナ補強
            calTetsuCornerHokyo();
            //'その他
            calTetsuOther();

        }

        #region 鉄筋立筋

        /// <summary>
        /// 鉄筋計算の初期処理
        /// </summary>
        /// <remarks></remarks>
        private void setCalTetsuInitData()
        {
            //'割付幅
            switch (zatsuKijun.TATEKIN_HON_WARI_HANI_TYPE)
            {
                // With SPAN_METER 5.00 and TanbuB 0.075 at each end, ZERO gives 5.15, ONE 5.00 and
                // TWO 4.85. Unlike the AGO width, these values are not passed through MRound.
                case (int)ZK_TATEKIN_HON_WARI_HANI_TYPE.ZERO:
                    //'有効値： Ｌ ＋ 両端部厚さ／２
                    sCal.WaritukeHaba = (M.SPAN_METER + sCal.TanbuB_L + sCal.TanbuB_R).Value;
                    break;
                case (int)ZK_TATEKIN_HON_WARI_HANI_TYPE.ONE:
                    //'有効値：Ｌ
                    sCal.WaritukeHaba = M.SPAN_METER.Value;
                    break;
                case (int)ZK_TATEKIN_HON_WARI_HANI_TYPE.TWO:
                    //'有効値： Ｌ － 両端部厚さ／２
                    sCal.WaritukeHaba = (M.SPAN_METER - sCal.TanbuB_L - sCal.TanbuB_R).Value;
                    break;
            }

            //'コーナー補正本数
            switch (M.CORNER_KASHO)
            {
                // 0 and 1 pick their own zatsuKijun count; 2 or more, and negative values, use
                // CORNER_HOSEI_HON_2. The chosen value is read with .Value, so it must be present.
                case (int)PK_CORNER_KASHO.ZERO:
                    sCal.ConerHonsu = zatsuKijun.CORNER_HOSEI_HON_0.Value;
                    break;
                case (int)PK_CORNER_KASHO.ONE:
                    sCal.ConerHonsu = zatsuKijun.CORNER_HOSEI_HON_1.Value;
                    break;
                default:
                    sCal.ConerHonsu = zatsuKijun.CORNER_HOSEI_HON_2.Value;
                    break;
            }

            //'アゴ立筋定着係数
            if (M.AGO_TATEKIN_LEN_METER > 0)
            {
                // An explicit length adds no anchorage, because setTetsuAgoTateKyotsu multiplies
                // calAgoTateKinTeiNagasa by this factor.
                sCal.AgoTateshukinKeisu = 0;
            }
            else
            {
                // KBN 3 doubles the anchorage. A blank or unknown KBN gives 0, matching
                // calAgoTateKinNagasa, which also returns length 0 in that case.
                switch (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.AGO_TATEKIN_KBN))
                {
                    case constr.AGO_TATEKIN_KBN_1:
                        sCal.AgoTateshukinKeisu = 1;
                        break;
                    case constr.AGO_TATEKIN_KBN_2:
                        sCal.AgoTateshukinKeisu = 1;
                        break;
                    case constr.AGO_TATEKIN_KBN_3:
                        sCal.AgoTateshukinKeisu = 2;
                        break;
                    default:
                        sCal.AgoTateshukinKeisu = 0;
                        break;
                }
            }

            //'アゴ立筋割付幅
            if (M.KEIJO_KBN == constr.KEIJO_KBN_D)
            {
                // D rows count AGO_TATEKIN over the full SPAN_METER, matching their AGO lengths.
                sCal.AgoTateshukinHaba = M.SPAN_METER.Value;
            }
            else
            {
                switch (zatsuKijun.AGO_TATEKIN_HON_WARI_HANI_TYPE)
                {
                    // ZERO adds TanbuB, ONE keeps SPAN_METER, TWO subtracts TanbuB and THREE
                    // subtracts TanbuC; every other value subtracts TanbuA. Every branch except
                    // ONE passes through MRound with 2.
                    case (int)PK_AGO_TATEKIN_HON_WARI_HANI_TYPE.ZERO:
                        sCal.AgoTateshukinHaba = M.SPAN_METER.Value + sCal.TanbuB_L + sCal.TanbuB_R;
                        sCal.AgoTateshukinHaba = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound(sCal.AgoTateshukinHaba, 2);
                        break;
                    case (int)PK_AGO_TATEKIN_HON_WARI_HANI_TYPE.ONE:
                        sCal.AgoTateshukinHaba = M.SPAN_METER.Value;
                        break;
                    case (int)PK_AGO_TATEKIN_HON_WARI_HANI_TYPE.TWO:
                        sCal.AgoTateshukinHaba = M.SPAN_METER.Value - sCal.TanbuB_L - sCal.TanbuB_R;
                        sCal.AgoTateshukinHaba = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound(sCal.AgoTateshukinHaba, 2);
                        break;
                    case (int)PK_AGO_TATEKIN_HON_WARI_HANI_TYPE.THREE:
                        sCal.AgoTateshukinHaba = M.SPAN_METER.Value - sCal.TanbuC_L - sCal.TanbuC_R;
                        sCal.AgoTateshukinHaba = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound(sCal.AgoTateshukinHaba, 2);
                        break;
                    default:
                        sCal.AgoTateshukinHaba = M.SPAN_METER.Value - sCal.TanbuA_L - sCal.TanbuA_R;
                        sCal.AgoTateshukinHaba = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound(sCal.AgoTateshukinHaba, 2);
                        break;
                }
            }

            //'コーナー補強筋長さ
            switch (zatsuKijun.CORNER_LEN_TYPE)
            {
                // Corner bar length. With TAKASA_METER 0.60, ATSU_METER 0.15, AGO_HABA_1_METER
                // 0.10 and AGO_TAKASA_1_METER 0.20, ZERO gives 0.60, ONE gives 0.85 and TWO gives
                // 1.05.
                case (int)PK_CORNER_LEN_TYPE.ZERO:
                    sCal.CornerHokyoLen = M.TAKASA_METER.Value;
                    break;
                case (int)PK_CORNER_LEN_TYPE.ONE:
                    sCal.CornerHokyoLen = (M.TAKASA_METER + M.ATSU_METER + M.AGO_HABA_1_METER).Value;
                    sCal.CornerHokyoLen = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound(sCal.CornerHokyoLen, 2);
                    break;
                case (int)PK_CORNER_LEN_TYPE.TWO:
                    sCal.CornerHokyoLen = (M.TAKASA_METER + M.ATSU_METER + M.AGO_HABA_1_METER + M.AGO_TAKASA_1_METER).Value;
                    sCal.CornerHokyoLen = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound(sCal.CornerHokyoLen, 2);
                    break;
                default:
                    sCal.CornerHokyoLen = M.TAKASA_METER.Value;
                    break;
            }

            //'外立筋の割付本数
            if (M.SOTO_TATEKIN_PITCH_METER != 0)
            {
                // The double-pitch count feeds the two-size layouts. A zero pitch skips both
                // divisions, leaving the counts zero from the reset in setCalInitData; the
                // calTetsuTate methods also check the pitch before adding records.
                sCal.WariDivSotoTatePit = CalTekinHonsu(sCal.WaritukeHaba, M.SOTO_TATEKIN_PITCH_METER.Value);
                sCal.WariDivSotoTatePit2 = CalTekinHonsu(sCal.WaritukeHaba, M.SOTO_TATEKIN_PITCH_METER.Value * 2);
            }

            //'内立筋の割付本数
            if (M.UCHI_TATEKIN_PITCH_METER != 0)
            {
                // The UCHI counts are computed even when chkNaigaiDoitsu later lets the SOTO
                // values govern. Only indices 13 to 15 read them.
                sCal.WariDivUchiTatePit = CalTekinHonsu(sCal.WaritukeHaba, M.UCHI_TATEKIN_PITCH_METER.Value);
                sCal.WariDivUchiTatePit2 = CalTekinHonsu(sCal.WaritukeHaba, M.UCHI_TATEKIN_PITCH_METER.Value * 2);
            }
        }

        /// <summary>
        /// Dispatches on SWT_KBN as stored, without IsNullSpace, so a blank or unknown value
        /// creates no records here.
        /// </summary>
        private void calTetsuTateMain()
        {
            switch (M.SWT_KBN)
            {
                case constr.SWT_KBN_W:
                    calTetsuTateW();
                    break;
                case constr.SWT_KBN_S:
                    calTetsuTateS();
                    break;
                case constr.SWT_KBN_T:
                    calTetsuTateT();
                    break;
            }
        }

        private void calTetsuTateW()
        {
            if (chkNaigaiDoitsu() == true)
            {
                if (M.TATEKIN_SHIJI_KBN == constr.TATEKIN_SHIJI_KBN_1)
                {
                    if (M.SOTO_TATEKIN_KEI_2 == 0)
                    {
                        if (M.SOTO_TATEKIN_PITCH_METER != 0)
                        {
                            // Single size with SHIJI 1: one two-face record, counted by index 1.
                            setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 1), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.O),
                                calTateShukinHonsu(1), 2);
                        }
                    }
                    else if (M.SOTO_TATEKIN_PITCH_METER != 0)
                    {
                        // Two sizes: the larger KEI takes the count with the corner correction
                        // (index 2) and the smaller takes the double-pitch count (index 3). On a
                        // tie, KEI_2 comes first.
                        if (M.SOTO_TATEKIN_KEI_1 <= M.SOTO_TATEKIN_KEI_2)
                        {
                            setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 1), M.SOTO_TATEKIN_ZAI_CD_2, M.SOTO_TATEKIN_KEI_2.Value, calTateShukinNagasa(NAIGAI.O),
                                calTateShukinHonsu(2), 2);
                            setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 1), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.O),
                                calTateShukinHonsu(3), 2);
                        }
                        else
                        {
                            setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 1), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.O),
                                calTateShukinHonsu(2), 2);
                            setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 1), M.SOTO_TATEKIN_ZAI_CD_2, M.SOTO_TATEKIN_KEI_2.Value, calTateShukinNagasa(NAIGAI.O),
                                calTateShukinHonsu(3), 2);
                        }
                    }
                }
                else if (M.SOTO_TATEKIN_PITCH_METER != 0)
                {
                    if (M.SOTO_TATEKIN_KEI_2 == 0)
                    {
                        // Single size: one record per face with kasho 1. Indices 4 and 7 both give
                        // the full SOTO count plus the correction.
                        setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 2), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.O),
                        calTateShukinHonsu(4), 1);
                        setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 3), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.I),
                        calTateShukinHonsu(7), 1);
                    }
                    else
                    {
                        // Two sizes per face: indices 5 and 8 give the larger size the
                        // double-pitch count plus the correction, and indices 6 and 9 give the
                        // smaller size the double-pitch count.
                        if (M.SOTO_TATEKIN_KEI_1 <= M.SOTO_TATEKIN_KEI_2)
                        {
                            setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 2), M.SOTO_TATEKIN_ZAI_CD_2, M.SOTO_TATEKIN_KEI_2.Value, calTateShukinNagasa(NAIGAI.O),
                                calTateShukinHonsu(5), 1);
                            setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 2), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.O),
                            calTateShukinHonsu(6), 1);
                            setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 3), M.SOTO_TATEKIN_ZAI_CD_2, M.SOTO_TATEKIN_KEI_2.Value, calTateShukinNagasa(NAIGAI.I),
                                calTateShukinHonsu(8), 1);
                            setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 3), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.I),
                            calTateShukinHonsu(9), 1);
                        }
                        else
                        {
                            setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 2), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.O),
                                calTateShukinHonsu(5), 1);
                            setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 2), M.SOTO_TATEKIN_ZAI_CD_2, M.SOTO_TATEKIN_KEI_2.Value, calTateShukinNagasa(NAIGAI.O),
                                calTateShukinHonsu(6), 1);
                            setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 3), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.I),
                                calTateShukinHonsu(8), 1);
                            setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 3), M.SOTO_TATEKIN_ZAI_CD_2, M.SOTO_TATEKIN_KEI_2.Value, calTateShukinNagasa(NAIGAI.I),
                                calTateShukinHonsu(9), 1);
                        }
                    }
                }
            }
            else
            {
                //'内外一致していない場合
                if (M.SOTO_TATEKIN_KEI_2 == 0)
                {
                    // SOTO side of a row whose faces differ; its counts 10 to 12 come from the
                    // SOTO pitch.
                    if (M.SOTO_TATEKIN_PITCH_METER != 0)
                    {
                        setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 2), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.O),
                            calTateShukinHonsu(10), 1);
                    }
                }
                else if (M.SOTO_TATEKIN_PITCH_METER != 0)
                {
                    if (M.SOTO_TATEKIN_KEI_1 <= M.SOTO_TATEKIN_KEI_2)
                    {
                        setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 2), M.SOTO_TATEKIN_ZAI_CD_2, M.SOTO_TATEKIN_KEI_2.Value, calTateShukinNagasa(NAIGAI.O),
                            calTateShukinHonsu(11), 1);
                        setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 2), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.O),
                            calTateShukinHonsu(12), 1);
                    }
                    else
                    {
                        setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 2), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.O),
                            calTateShukinHonsu(11), 1);
                        setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 2), M.SOTO_TATEKIN_ZAI_CD_2, M.SOTO_TATEKIN_KEI_2.Value, calTateShukinNagasa(NAIGAI.O),
                            calTateShukinHonsu(12), 1);
                    }
                }

                if (M.UCHI_TATEKIN_KEI_2 == 0)
                {
                    if (M.UCHI_TATEKIN_PITCH_METER != 0)
                    {
                        setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 3), M.UCHI_TATEKIN_ZAI_CD_1, M.UCHI_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.I),
                            calTateShukinHonsu(13), 1);
                    }
                }
                else if (M.UCHI_TATEKIN_PITCH_METER != 0)
                {
                    if (M.UCHI_TATEKIN_KEI_1 <= M.UCHI_TATEKIN_KEI_2)
                    {
                        setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 3), M.UCHI_TATEKIN_ZAI_CD_2, M.UCHI_TATEKIN_KEI_2.Value, calTateShukinNagasa(NAIGAI.I),
                            calTateShukinHonsu(14), 1);
                        setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 3), M.UCHI_TATEKIN_ZAI_CD_1, M.UCHI_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.I),
                            calTateShukinHonsu(15), 1);
                    }
                    else
                    {
                        setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 3), M.UCHI_TATEKIN_ZAI_CD_1, M.UCHI_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.I),
                            calTateShukinHonsu(14), 1);
                        setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 3), M.UCHI_TATEKIN_ZAI_CD_2, M.UCHI_TATEKIN_KEI_2.Value, calTateShukinNagasa(NAIGAI.I),
                            calTateShukinHonsu(15), 1);
                    }
                }
            }
        }

        /// <summary>
        /// 立筋計算（S）
        /// </summary>
        /// <remarks></remarks>
        private void calTetsuTateS()
        {
            // S rows write only SOTO records, with name index 1 and kasho 1. UCHI fields are
            // ignored, and calTateShukinNagasa ignores the face for S, so the NAIGAI.O argument
            // does not change the length.
            if (M.SOTO_TATEKIN_KEI_2 == 0)
            {
                if (M.SOTO_TATEKIN_PITCH_METER != 0)
                {
                    setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 1), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.O),
                        calTateShukinHonsu(16), 1);
                }
            }
            else
            {
                if (M.SOTO_TATEKIN_PITCH_METER != 0)
                {
                    if (M.SOTO_TATEKIN_KEI_1 <= M.SOTO_TATEKIN_KEI_2)
                    {
                        setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 1), M.SOTO_TATEKIN_ZAI_CD_2, M.SOTO_TATEKIN_KEI_2.Value, calTateShukinNagasa(NAIGAI.O),
                            calTateShukinHonsu(17), 1);
                        setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 1), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.O),
                            calTateShukinHonsu(18), 1);
                    }
                    else
                    {
                        setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 1), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.O),
                            calTateShukinHonsu(17), 1);
                        setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 1), M.SOTO_TATEKIN_ZAI_CD_2, M.SOTO_TATEKIN_KEI_2.Value, calTateShukinNagasa(NAIGAI.O),
                            calTateShukinHonsu(18), 1);
                    }
                }
            }
        }

        /// <summary>
        /// 立筋計算（T）
        /// </summary>
        /// <remarks></remarks>
        private void calTetsuTateT()
        {
            if (M.SOTO_TATEKIN_PITCH_METER != 0)
            {
                switch (M.TATEKIN_SHIJI_KBN)
                {
                    case constr.TATEKIN_SHIJI_KBN_1:
                        if (M.SOTO_TATEKIN_KEI_2 == 0)
                        {
                            setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 1), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.O),
                                calTateShukinHonsu(19), 1);
                        }
                        else
                        {
                            // Two sizes with SHIJI 1: the larger gets the full count plus the
                            // correction (index 20) and the other gets the full count (index 21).
                            // A tie puts KEI_2 first.
                            if (M.SOTO_TATEKIN_KEI_1 <= M.SOTO_TATEKIN_KEI_2)
                            {
                                setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 1), M.SOTO_TATEKIN_ZAI_CD_2, M.SOTO_TATEKIN_KEI_2.Value, calTateShukinNagasa(NAIGAI.O),
                                    calTateShukinHonsu(20), 1);
                                setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 1), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.O),
                                    calTateShukinHonsu(21), 1);

                            }
                            else
                            {
                                setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 1), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.O),
                                    calTateShukinHonsu(20), 1);
                                setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 1), M.SOTO_TATEKIN_ZAI_CD_2, M.SOTO_TATEKIN_KEI_2.Value, calTateShukinNagasa(NAIGAI.O),
                                    calTateShukinHonsu(21), 1);
                            }
                        }
                        break;
                    case constr.TATEKIN_SHIJI_KBN_3:
                    case constr.TATEKIN_SHIJI_KBN_2:
                        if (M.SOTO_TATEKIN_KEI_2 == 0)
                        {
                            setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 2), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.O),
                                calTateShukinHonsu(22), 1);

                            setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 3), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.I),
                                calTateShukinHonsu(23), 1);
                        }
                        else
                        {
                            if (M.SOTO_TATEKIN_KEI_1 <= M.SOTO_TATEKIN_KEI_2)
                            {
                                setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 2), M.SOTO_TATEKIN_ZAI_CD_2, M.SOTO_TATEKIN_KEI_2.Value, calTateShukinNagasa(NAIGAI.O),
                                    calTateShukinHonsu(24), 1);
                                setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 3), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.I),
                                    calTateShukinHonsu(25), 1);
                            }
                            else
                            {
                                setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 2), M.SOTO_TATEKIN_ZAI_CD_1, M.SOTO_TATEKIN_KEI_1.Value, calTateShukinNagasa(NAIGAI.O),
                                    calTateShukinHonsu(24), 1);
                                setTetsuTateKyotsu(GetTekinNm(M.BUI_CD.Value, 3), M.SOTO_TATEKIN_ZAI_CD_2, M.SOTO_TATEKIN_KEI_2.Value, calTateShukinNagasa(NAIGAI.I),
                                    calTateShukinHonsu(25), 1);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 鉄筋立筋 共通計算
        /// </summary>
        /// <param name="nm"></param>
        /// <param name="zaishu"></param>
        /// <param name="kei"></param>
        /// <param name="nagasa"></param>
        /// <param name="honsu"></param>
        /// <param name="kasho"></param>
        /// <remarks></remarks>
        private void setTetsuTateKyotsu(string nm, string zaishu, int kei, decimal nagasa, int honsu, int kasho)
        {
            // A zero size returns without writing a record, so callers can pass an unset second
            // size.
            if (kei != 0)
            {
                UdtKeisan udtKeisan = getNewParapetKeisanRecord();

                udtKeisan.BUZAI_CD = 3;
                udtKeisan.TEKIN_NM = nm;
                udtKeisan.TEKIN_TYPE = 0;
                udtKeisan.ZAI_CD = zaishu;
                udtKeisan.TEKIN_KEI = kei;
                // The raw length goes through MRnd20 before anchorage and joints are derived from
                // it.
                udtKeisan.TEKIN_LEN = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRnd20(nagasa);


                // Anchorage is charged at one end only, so MIGI_TEI_LEN stays 0.
                udtKeisan.HIDARI_TEI_LEN = calTateShukinTeiNagasa(udtKeisan);
                udtKeisan.MIGI_TEI_LEN = 0;
                udtKeisan.TEI_LEN = udtKeisan.HIDARI_TEI_LEN + udtKeisan.MIGI_TEI_LEN;

                // CalTsugiteKasho needs TEKIN_LEN and TEI_LEN, so both must be set first. TGT_LEN
                // then reads the joint setting at index 2.
                udtKeisan.TGT_KASHO = CalTsugiteKasho(udtKeisan.TEKIN_KEI.Value, udtKeisan.TEKIN_LEN.Value, udtKeisan.TEI_LEN.Value);
                udtKeisan.TGT_LEN = calParapetTeichakuTsugiteNagasa(2, udtKeisan);

                // The total is taken from the record after every length field is filled, and
                // TEIJAKU_KANSAN_LEN is derived from that total.
                udtKeisan.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(udtKeisan);
                udtKeisan.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(udtKeisan.TEKIN_TOTAL_LEN);

                // Count and kasho come from the caller. Kasho 2 marks the combined two-face record
                // from calTetsuTateW.
                udtKeisan.TEKIN_HON = honsu;
                udtKeisan.TEKIN_KASHO = kasho;
                udtKeisan.TEKIN_BAISU = retZeroToOne(M.PR_KASHO);

                udtKeisan.TEKIN_SURYO = SetCalcTekinSuryo(udtKeisan);
                udtKeisan.TEKIN_JURYO = 0;

                udtKeisan.MEMO = constr.MEMO_TATE;

                SetKeisanRecord(udtKeisan);

            }
        }

        # endregion
        #region 鉄筋 横筋
        /// <summary>
        /// Skips KEIJO_KBN D. Each of the two YOKOKIN sets is written only when its KEI is above
        /// zero; a null KEI compares false.
        /// </summary>
        private void calTetsuYoko()
        {
            switch (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.KEIJO_KBN))
            {
                case constr.KEIJO_KBN_D: break;
                default:
                    if (M.YOKOKIN_1_KEI > 0)
                    {
                        setTetsuYokoKyotsu(M.YOKOKIN_1_ZAI_CD, M.YOKOKIN_1_KEI.Value, M.YOKOKIN_1_HON.Value, M.YOKOKIN_1_PITCH_METER);
                    }
                    if (M.YOKOKIN_2_KEI > 0)
                    {
                        setTetsuYokoKyotsu(M.YOKOKIN_2_ZAI_CD, M.YOKOKIN_2_KEI.Value, M.YOKOKIN_2_HON.Value, M.YOKOKIN_2_PITCH_METER);
                    }
                    break;
            }
        }

        /// <summary>
        /// 鉄筋横筋 共通計算
        /// </summary>
        /// <param name="zaishu"></param>
        /// <param name="kei"></param>
        /// <param name="honsu"></param>
        /// <remarks></remarks>
        private void setTetsuYokoKyotsu(string zaishu, int kei, int honsu, decimal? pitch)
        {
            // Record for one YOKOKIN set. Its length comes from calYokoShukinNagasa, anchorage
            // from zatsuKijun index 3 and joints from index 4.
            UdtKeisan udtKeisan = getNewParapetKeisanRecord();

            udtKeisan.BUZAI_CD = 3;
            udtKeisan.TEKIN_NM = GetTekinNm(M.BUI_CD.Value, 4);
            udtKeisan.TEKIN_TYPE = 0;
            udtKeisan.ZAI_CD = zaishu;
            udtKeisan.TEKIN_KEI = kei;
            udtKeisan.TEKIN_LEN = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRnd20(calYokoShukinNagasa());

            udtKeisan.HIDARI_TEI_LEN = calParapetTeichakuTsugiteNagasa(3, udtKeisan);
            // Both ends get the same anchorage, so TEI_LEN is twice HIDARI_TEI_LEN.
            udtKeisan.MIGI_TEI_LEN = udtKeisan.HIDARI_TEI_LEN;

            udtKeisan.TEI_LEN = udtKeisan.HIDARI_TEI_LEN + udtKeisan.MIGI_TEI_LEN;

            udtKeisan.TGT_KASHO = CalTsugiteKasho(udtKeisan.TEKIN_KEI.Value, udtKeisan.TEKIN_LEN.Value, udtKeisan.TEI_LEN.Value);
            udtKeisan.TGT_LEN = calParapetTeichakuTsugiteNagasa(4, udtKeisan);

            udtKeisan.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(udtKeisan);
            udtKeisan.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(udtKeisan.TEKIN_TOTAL_LEN);

            udtKeisan.TEKIN_HON = honsu;
            // A zero count with a non-zero pitch derives the count from the wall height:
            // CalTekinHonsu(calParapetTakasa(KABE), pitch) + 1. A zero count with a null or zero
            // pitch leaves TEKIN_HON at 0.
            if (honsu == 0)
            {
                if ((pitch ?? 0) != 0)
                {
                    udtKeisan.TEKIN_HON = CalTekinHonsu(calParapetTakasa(PARA_BUI.KABE), pitch.Value) + 1;
                }
            }

            udtKeisan.TEKIN_KASHO = 1;
            udtKeisan.TEKIN_BAISU = retZeroToOne(M.PR_KASHO);

            udtKeisan.TEKIN_SURYO = SetCalcTekinSuryo(udtKeisan);
            udtKeisan.TEKIN_JURYO = 0;

            udtKeisan.MEMO = constr.MEMO_YOKO;

            SetKeisanRecord(udtKeisan);
        }
        #endregion

        #region 鉄筋 上端補強横筋
        /// <summary>
        /// Same gate as calTetsuYoko, applied to the two JOBU_YKHOKYO sets. Their count is taken as
        /// given, with no pitch fallback.
        /// </summary>
        private void calTetsuUeYokoHokyo()
        {
            switch (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.KEIJO_KBN))
            {
                case constr.KEIJO_KBN_D: break;
                default:

                    if (M.JOBU_YKHOKYO_1_KEI > 0)
                    {
                        setTetsuUeYokoHokyoKyotsu(M.JOBU_YKHOKYO_1_ZAI_CD, M.JOBU_YKHOKYO_1_KEI.Value, M.JOBU_YKHOKYO_1_HON.Value);

                    }
                    if (M.JOBU_YKHOKYO_2_KEI > 0)
                    {
                        setTetsuUeYokoHokyoKyotsu(M.JOBU_YKHOKYO_2_ZAI_CD, M.JOBU_YKHOKYO_2_KEI.Value, M.JOBU_YKHOKYO_2_HON.Value);
                    }
                    break;
            }
        }

        /// <summary>
        /// 鉄筋上端横筋 共通計算
        /// </summary>
        /// <param name="zaishu"></param>
        /// <param name="kei"></param>
        /// <param name="honsu"></param>
        /// <remarks></remarks>
        private void setTetsuUeYokoHokyoKyotsu(string zaishu, int kei, int honsu)
        {
            // Shares calYokoShukinNagasa with YOKOKIN, so YOKOKIN_YKHOKYO_LEN_TYPE governs this
            // length too. Anchorage and joints use zatsuKijun indices 5 and 6, with anchorage at
            // both ends.
            UdtKeisan udtKeisan = getNewParapetKeisanRecord();

            udtKeisan.BUZAI_CD = 3;
            udtKeisan.TEKIN_NM = GetTekinNm(M.BUI_CD.Value, 5);
            udtKeisan.TEKIN_TYPE = 0;
            udtKeisan.ZAI_CD = zaishu;
            udtKeisan.TEKIN_KEI = kei;
            udtKeisan.TEKIN_LEN = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRnd20(calYokoShukinNagasa());

            udtKeisan.HIDARI_TEI_LEN = calParapetTeichakuTsugiteNagasa(5, udtKeisan);
            udtKeisan.MIGI_TEI_LEN = udtKeisan.HIDARI_TEI_LEN;

            udtKeisan.TEI_LEN = udtKeisan.HIDARI_TEI_LEN + udtKeisan.MIGI_TEI_LEN;

            udtKeisan.TGT_KASHO = CalTsugiteKasho(udtKeisan.TEKIN_KEI.Value, udtKeisan.TEKIN_LEN.Value, udtKeisan.TEI_LEN.Value);
            udtKeisan.TGT_LEN = calParapetTeichakuTsugiteNagasa(6, udtKeisan);

            udtKeisan.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(udtKeisan);
            udtKeisan.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(udtKeisan.TEKIN_TOTAL_LEN);

            udtKeisan.TEKIN_HON = honsu;
            udtKeisan.TEKIN_KASHO = 1;
            udtKeisan.TEKIN_BAISU = retZeroToOne(M.PR_KASHO);

            udtKeisan.TEKIN_SURYO = SetCalcTekinSuryo(udtKeisan);
            udtKeisan.TEKIN_JURYO = 0;

            udtKeisan.MEMO = constr.MEMO_UEYOOKHOKYO;

            SetKeisanRecord(udtKeisan);
        }

        #endregion

        #region 鉄筋 下端補強横筋
        /// <summary>
        /// Same as calTetsuUeYokoHokyo, for the two KABU_YKHOKYO sets.
        /// </summary>
        private void calTetsuShitaYokoHokyo()
        {
            switch (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.KEIJO_KBN))
            {
                case constr.KEIJO_KBN_D: break;

                default:
                    if (M.KABU_YKHOKYO_1_KEI > 0)
                    {
                        setTetsuShitaYokoHokyoKyotsu(M.KABU_YKHOKYO_1_ZAI_CD, M.KABU_YKHOKYO_1_KEI.Value, M.KABU_YKHOKYO_1_HON.Value);
                    }
                    if (M.KABU_YKHOKYO_2_KEI > 0)
                    {
                        setTetsuShitaYokoHokyoKyotsu(M.KABU_YKHOKYO_2_ZAI_CD, M.KABU_YKHOKYO_2_KEI.Value, M.KABU_YKHOKYO_2_HON.Value);
                    }
                    break;
            }
        }

        /// <summary>
        /// 鉄筋 下端補強横筋 共通計算
        /// </summary>
        /// <param name="zaishu"></param>
        /// <param name="kei"></param>
        /// <param name="honsu"></param>
        /// <remarks></remarks>
        private void setTetsuShitaYokoHokyoKyotsu(string zaishu, int kei, int honsu)
        {
            // Same build as setTetsuUeYokoHokyoKyotsu, with name index 6, zatsuKijun indices 7 and
            // 8, and MEMO_SHITAYOOKHOKYO.
            UdtKeisan udtKeisan = getNewParapetKeisanRecord();

            udtKeisan.BUZAI_CD = 3;
            udtKeisan.TEKIN_NM = GetTekinNm(M.BUI_CD.Value, 6);
            udtKeisan.TEKIN_TYPE = 0;
            udtKeisan.ZAI_CD = zaishu;
            udtKeisan.TEKIN_KEI = kei;
            udtKeisan.TEKIN_LEN = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRnd20(calYokoShukinNagasa());

            udtKeisan.HIDARI_TEI_LEN = calParapetTeichakuTsugiteNagasa(7, udtKeisan);
            udtKeisan.MIGI_TEI_LEN = udtKeisan.HIDARI_TEI_LEN;

            udtKeisan.TEI_LEN = udtKeisan.HIDARI_TEI_LEN + udtKeisan.MIGI_TEI_LEN;

            udtKeisan.TGT_KASHO = CalTsugiteKasho(udtKeisan.TEKIN_KEI.Value, udtKeisan.TEKIN_LEN.Value, udtKeisan.TEI_LEN.Value);
            udtKeisan.TGT_LEN = calParapetTeichakuTsugiteNagasa(8, udtKeisan);

            udtKeisan.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(udtKeisan);
            udtKeisan.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(udtKeisan.TEKIN_TOTAL_LEN);

            udtKeisan.TEKIN_HON = honsu;
            udtKeisan.TEKIN_KASHO = 1;
            udtKeisan.TEKIN_BAISU = retZeroToOne(M.PR_KASHO);

            udtKeisan.TEKIN_SURYO = SetCalcTekinSuryo(udtKeisan);
            udtKeisan.TEKIN_JURYO = 0;

            udtKeisan.MEMO = constr.MEMO_SHITAYOOKHOKYO;

            SetKeisanRecord(udtKeisan);
        }

        #endregion

        #region 鉄筋 アゴ立筋
        /// <summary>
        /// Skips KEIJO_KBN B. With one size, the count uses index 1. With two, the larger KEI
        /// (KEI_1 on a tie) takes index 2 and the other takes index 3.
        /// </summary>
        private void calTetsuAgoTate()
        {
            switch (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.KEIJO_KBN))
            {
                case constr.KEIJO_KBN_B: break;

                default:
                    if (M.AGO_TATEKIN_KEI_2 == 0)
                    {
                        setTetsuAgoTateKyotsu(M.AGO_TATEKIN_ZAI_CD_1, M.AGO_TATEKIN_KEI_1.Value, 1);
                    }
                    else
                    {
                        if (M.AGO_TATEKIN_KEI_1 >= M.AGO_TATEKIN_KEI_2)
                        {
                            setTetsuAgoTateKyotsu(M.AGO_TATEKIN_ZAI_CD_1, M.AGO_TATEKIN_KEI_1.Value, 2);
                            setTetsuAgoTateKyotsu(M.AGO_TATEKIN_ZAI_CD_2, M.AGO_TATEKIN_KEI_2.Value, 3);
                        }
                        else
                        {
                            setTetsuAgoTateKyotsu(M.AGO_TATEKIN_ZAI_CD_2, M.AGO_TATEKIN_KEI_2.Value, 2);
                            setTetsuAgoTateKyotsu(M.AGO_TATEKIN_ZAI_CD_1, M.AGO_TATEKIN_KEI_1.Value, 3);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 鉄筋 アゴ立筋 共通計算
        /// </summary>
        /// <param name="zaishu"></param>
        /// <param name="kei"></param>
        /// <param name="ihonsuidx"></param>
        /// <remarks></remarks>
        private void setTetsuAgoTateKyotsu(string zaishu, int kei, int ihonsuidx)
        {
            // Nothing is written for a zero size or a zero pitch, so calAgoTatekinHonsu is never
            // called with a zero AGO_TATEKIN_PITCH_METER.
            if (kei != 0)
            {
                if (M.AGO_TATEKIN_PITCH_METER != 0)
                {
                    UdtKeisan udtKeisan = getNewParapetKeisanRecord();

                    udtKeisan.BUZAI_CD = 3;
                    udtKeisan.TEKIN_NM = GetTekinNm(M.BUI_CD.Value, 7);
                    udtKeisan.TEKIN_TYPE = 0;
                    udtKeisan.ZAI_CD = zaishu;
                    udtKeisan.TEKIN_KEI = kei;
                    udtKeisan.TEKIN_LEN = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRnd20(calAgoTateKinNagasa());

                    // The anchorage is scaled by AgoTateshukinKeisu and charged at the left end
                    // only. For example, an anchorage of 0.40 becomes 0, 0.40 or 0.80 for factors
                    // 0, 1 and 2.
                    udtKeisan.HIDARI_TEI_LEN = calAgoTateKinTeiNagasa(udtKeisan) * sCal.AgoTateshukinKeisu;
                    udtKeisan.MIGI_TEI_LEN = 0;

                    udtKeisan.TEI_LEN = udtKeisan.HIDARI_TEI_LEN + udtKeisan.MIGI_TEI_LEN;

                    udtKeisan.TGT_KASHO = CalTsugiteKasho(udtKeisan.TEKIN_KEI.Value, udtKeisan.TEKIN_LEN.Value, udtKeisan.TEI_LEN.Value);
                    udtKeisan.TGT_LEN = calParapetTeichakuTsugiteNagasa(10, udtKeisan);

                    udtKeisan.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(udtKeisan);
                    udtKeisan.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(udtKeisan.TEKIN_TOTAL_LEN);
                    // ihonsuidx picks the pitch rule in calAgoTatekinHonsu; the count depends only
                    // on it and on AgoTateshukinHaba.
                    udtKeisan.TEKIN_HON = calAgoTatekinHonsu(ihonsuidx);
                    udtKeisan.TEKIN_KASHO = 1;
                    udtKeisan.TEKIN_BAISU = retZeroToOne(M.PR_KASHO);

                    udtKeisan.TEKIN_SURYO = SetCalcTekinSuryo(udtKeisan);
                    udtKeisan.TEKIN_JURYO = 0;

                    udtKeisan.MEMO = constr.MEMO_AGOTATE;

                    SetKeisanRecord(udtKeisan);
                }
            }
        }

        #endregion

        #region 鉄筋 アゴ横筋
        /// <summary>
        /// Compares KEIJO_KBN directly rather than through IsNullSpace. B rows are skipped, and
        /// each AGO_YOKOKIN set with KEI above zero gets a record.
        /// </summary>
        private void calTetsuAgoYoko()
        {
            switch (M.KEIJO_KBN)
            {
                case constr.KEIJO_KBN_B: break;

                default:
                    if (M.AGO_YOKOKIN_1_KEI > 0)
                    {
                        setTetsuAgoYokoKyotsu(M.AGO_YOKOKIN_1_ZAI_CD, M.AGO_YOKOKIN_1_KEI.Value, M.AGO_YOKOKIN_1_HON.Value);
                    }
                    if (M.AGO_YOKOKIN_2_KEI > 0)
                    {
                        setTetsuAgoYokoKyotsu(M.AGO_YOKOKIN_2_ZAI_CD, M.AGO_YOKOKIN_2_KEI.Value, M.AGO_YOKOKIN_2_HON.Value);
                    }
                    break;
            }
        }

        /// <summary>
        /// 鉄筋アゴ横筋 共通計算
        /// </summary>
        /// <param name="zaishu"></param>
        /// <param name="kei"></param>
        /// <param name="honsu"></param>
        /// <remarks></remarks>
        private void setTetsuAgoYokoKyotsu(string zaishu, int kei, int honsu)
        {
            // Length from calAgoYokoKinNagasa, anchorage at both ends from zatsuKijun index 11,
            // and joints from index 12. The count is taken as given.
            UdtKeisan udtKeisan = getNewParapetKeisanRecord();

            udtKeisan.BUZAI_CD = 3;
            udtKeisan.TEKIN_NM = GetTekinNm(M.BUI_CD.Value, 8);
            udtKeisan.TEKIN_TYPE = 0;
            udtKeisan.ZAI_CD = zaishu;
            udtKeisan.TEKIN_KEI = kei;
            udtKeisan.TEKIN_LEN = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRnd20(calAgoYokoKinNagasa());

            udtKeisan.HIDARI_TEI_LEN = calParapetTeichakuTsugiteNagasa(11, udtKeisan);
            udtKeisan.MIGI_TEI_LEN = udtKeisan.HIDARI_TEI_LEN;

            udtKeisan.TEI_LEN = udtKeisan.HIDARI_TEI_LEN + udtKeisan.MIGI_TEI_LEN;

            udtKeisan.TGT_KASHO = CalTsugiteKasho(udtKeisan.TEKIN_KEI.Value, udtKeisan.TEKIN_LEN.Value, udtKeisan.TEI_LEN.Value);
            udtKeisan.TGT_LEN = calParapetTeichakuTsugiteNagasa(12, udtKeisan);

            udtKeisan.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(udtKeisan);
            udtKeisan.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(udtKeisan.TEKIN_TOTAL_LEN);

            udtKeisan.TEKIN_HON = honsu;
            udtKeisan.TEKIN_KASHO = 1;
            udtKeisan.TEKIN_BAISU = retZeroToOne(M.PR_KASHO);

            udtKeisan.TEKIN_SURYO = SetCalcTekinSuryo(udtKeisan);
            udtKeisan.TEKIN_JURYO = 0;

            udtKeisan.MEMO = constr.MEMO_AGOYOKO;

            SetKeisanRecord(udtKeisan);
        }

        #endregion

        #region 鉄筋 コーナー補強
        /// <summary>
        /// Corner records are written only when CORNER_KASHO is above zero and KEIJO_KBN is not D.
        /// Each CORNER set with KEI above zero gets a record.
        /// </summary>
        private void calTetsuCornerHokyo()
        {
            if (M.CORNER_KASHO > 0)
            {
                switch (M.KEIJO_KBN)
                {
                    case constr.KEIJO_KBN_D: break;
                    default:
                        if (M.CORNER_1_KEI > 0)
                        {
                            setTetsuCornerHokyoKyotsu(M.CORNER_1_ZAI_CD, M.CORNER_1_KEI.Value, M.CORNER_1_HON.Value);
                        }
                        if (M.CORNER_2_KEI > 0)
                        {
                            setTetsuCornerHokyoKyotsu(M.CORNER_2_ZAI_CD, M.CORNER_2_KEI.Value, M.CORNER_2_HON.Value);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 鉄筋コーナー補強 共通計算
        /// </summary>
        /// <param name="zaishu"></param>
        /// <param name="kei"></param>
        /// <param name="honsu"></param>
        /// <remarks></remarks>
        private void setTetsuCornerHokyoKyotsu(string zaishu, int kei, int honsu)
        {
            // Length is sCal.CornerHokyoLen, anchorage is charged only at the left end (index 13),
            // and joints use index 14.
            UdtKeisan udtKeisan = getNewParapetKeisanRecord();

            udtKeisan.BUZAI_CD = 3;
            udtKeisan.TEKIN_NM = GetTekinNm(M.BUI_CD.Value, 9);
            udtKeisan.TEKIN_TYPE = 0;
            udtKeisan.ZAI_CD = zaishu;
            udtKeisan.TEKIN_KEI = kei;
            udtKeisan.TEKIN_LEN = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRnd20(new decimal?(sCal.CornerHokyoLen));
            udtKeisan.HIDARI_TEI_LEN = calParapetTeichakuTsugiteNagasa(13, udtKeisan);
            udtKeisan.MIGI_TEI_LEN = 0;
            udtKeisan.TEI_LEN = udtKeisan.HIDARI_TEI_LEN + udtKeisan.MIGI_TEI_LEN;

            udtKeisan.TGT_KASHO = CalTsugiteKasho(udtKeisan.TEKIN_KEI.Value, udtKeisan.TEKIN_LEN.Value, udtKeisan.TEI_LEN.Value);
            udtKeisan.TGT_LEN = calParapetTeichakuTsugiteNagasa(14, udtKeisan);

            udtKeisan.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(udtKeisan);
            udtKeisan.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(udtKeisan.TEKIN_TOTAL_LEN);

            udtKeisan.TEKIN_HON = honsu;
            // TEKIN_KASHO is the row's CORNER_KASHO rather than a fixed value.
            udtKeisan.TEKIN_KASHO = M.CORNER_KASHO;
            udtKeisan.TEKIN_BAISU = retZeroToOne(M.PR_KASHO);

            udtKeisan.TEKIN_SURYO = SetCalcTekinSuryo(udtKeisan);
            udtKeisan.TEKIN_JURYO = 0;

            udtKeisan.MEMO = constr.MEMO_CORNERHOKYO;

            SetKeisanRecord(udtKeisan);
        }

        #endregion

        #region 鉄筋 その他
        /// <summary>
        /// Walks the sixteen HOKA_n slots of user-defined TEKIN entries. Each slot's fields are
        /// copied into locals and passed to CalOtherTekin with the row's T, H and L values,
        /// CON_KYODO_CD and multiplier. A slot is used only when its KEI is above zero.
        /// </summary>
        private void calTetsuOther()
        {

            int I;
            // Built once and shared by all sixteen slots, unlike the per-pass dictionaries in
            // calConOther and calKataOther.
            var dict = new Dictionary<string, decimal>();
            dict.Add("T", M.ATSU_METER.Value);
            dict.Add("H", M.TAKASA_METER.Value);
            dict.Add("L", M.SPAN_METER.Value);

            // Every slot's KEI, HON and PITCH_METER are read with .Value before the KEI test, so
            // those fields must be non-null for all sixteen slots, unused ones included.
            for (I = 1; I <= 16; I++)
            {
                string strKyodo = "";
                string strMinus = "";
                int naEKEI = 0;
                string strList = "";
                string strTeiShiki = "";
                string strTgtShiki = "";
                int naEHon = 0;
                string strPichLenShiki = "";
                decimal naEPich = 0;

                switch (I)
                {
                    case 1:
                        // strKyodo receives HOKA_n_NM and strMinus receives HOKA_n_ZAI_CD. The
                        // locals go to CalOtherTekin by position, so what matters is the argument
                        // order, not the local names.
                        strKyodo = M.HOKA_1_NM;
                        strMinus = M.HOKA_1_ZAI_CD;
                        naEKEI = M.HOKA_1_KEI.Value;
                        strList = M.HOKA_1_LEN_SHIKI;
                        strTeiShiki = M.HOKA_1_TEI_LEN_SHIKI;
                        strTgtShiki = M.HOKA_1_TGT_LEN_SHIKI;
                        naEHon = M.HOKA_1_HON.Value;
                        strPichLenShiki = M.HOKA_1_PITCH_LEN_SHIKI;
                        naEPich = M.HOKA_1_PITCH_METER.Value;
                        break;
                    case 2:
                        strKyodo = M.HOKA_2_NM;
                        strMinus = M.HOKA_2_ZAI_CD;
                        naEKEI = M.HOKA_2_KEI.Value;
                        strList = M.HOKA_2_LEN_SHIKI;
                        strTeiShiki = M.HOKA_2_TEI_LEN_SHIKI;
                        strTgtShiki = M.HOKA_2_TGT_LEN_SHIKI;
                        naEHon = M.HOKA_2_HON.Value;
                        strPichLenShiki = M.HOKA_2_PITCH_LEN_SHIKI;
                        naEPich = M.HOKA_2_PITCH_METER.Value;
                        break;
                    case 3:
                        strKyodo = M.HOKA_3_NM;
                        strMinus = M.HOKA_3_ZAI_CD;
                        naEKEI = M.HOKA_3_KEI.Value;
                        strList = M.HOKA_3_LEN_SHIKI;
                        strTeiShiki = M.HOKA_3_TEI_LEN_SHIKI;
                        strTgtShiki = M.HOKA_3_TGT_LEN_SHIKI;
                        naEHon = M.HOKA_3_HON.Value;
                        strPichLenShiki = M.HOKA_3_PITCH_LEN_SHIKI;
                        naEPich = M.HOKA_3_PITCH_METER.Value;
                        break;
                    case 4:
                        strKyodo = M.HOKA_4_NM;
                        strMinus = M.HOKA_4_ZAI_CD;
                        naEKEI = M.HOKA_4_KEI.Value;
                        strList = M.HOKA_4_LEN_SHIKI;
                        strTeiShiki = M.HOKA_4_TEI_LEN_SHIKI;
                        strTgtShiki = M.HOKA_4_TGT_LEN_SHIKI;
                        naEHon = M.HOKA_4_HON.Value;
                        strPichLenShiki = M.HOKA_4_PITCH_LEN_SHIKI;
                        naEPich = M.HOKA_4_PITCH_METER.Value;
                        break;
                    case 5:
                        strKyodo = M.HOKA_5_NM;
                        strMinus = M.HOKA_5_ZAI_CD;
                        naEKEI = M.HOKA_5_KEI.Value;
                        strList = M.HOKA_5_LEN_SHIKI;
                        strTeiShiki = M.HOKA_5_TEI_LEN_SHIKI;
                        strTgtShiki = M.HOKA_5_TGT_LEN_SHIKI;
                        naEHon = M.HOKA_5_HON.Value;
                        strPichLenShiki = M.HOKA_5_PITCH_LEN_SHIKI;
                        naEPich = M.HOKA_5_PITCH_METER.Value;
                        break;
                    case 6:
                        strKyodo = M.HOKA_6_NM;
                        strMinus = M.HOKA_6_ZAI_CD;
                        naEKEI = M.HOKA_6_KEI.Value;
                        strList = M.HOKA_6_LEN_SHIKI;
                        strTeiShiki = M.HOKA_6_TEI_LEN_SHIKI;
                        strTgtShiki = M.HOKA_6_TGT_LEN_SHIKI;
                        naEHon = M.HOKA_6_HON.Value;
                        strPichLenShiki = M.HOKA_6_PITCH_LEN_SHIKI;
                        naEPich = M.HOKA_6_PITCH_METER.Value;
                        break;
                    case 7:
                        strKyodo = M.HOKA_7_NM;
                        strMinus = M.HOKA_7_ZAI_CD;
                        naEKEI = M.HOKA_7_KEI.Value;
                        strList = M.HOKA_7_LEN_SHIKI;
                        strTeiShiki = M.HOKA_7_TEI_LEN_SHIKI;
                        strTgtShiki = M.HOKA_7_TGT_LEN_SHIKI;
                        naEHon = M.HOKA_7_HON.Value;
                        strPichLenShiki = M.HOKA_7_PITCH_LEN_SHIKI;
                        naEPich = M.HOKA_7_PITCH_METER.Value;
                        break;
                    case 8:
                        strKyodo = M.HOKA_8_NM;
                        strMinus = M.HOKA_8_ZAI_CD;
                        naEKEI = M.HOKA_8_KEI.Value;
                        strList = M.HOKA_8_LEN_SHIKI;
                        strTeiShiki = M.HOKA_8_TEI_LEN_SHIKI;
                        strTgtShiki = M.HOKA_8_TGT_LEN_SHIKI;
                        naEHon = M.HOKA_8_HON.Value;
                        strPichLenShiki = M.HOKA_8_PITCH_LEN_SHIKI;
                        naEPich = M.HOKA_8_PITCH_METER.Value;
                        break;
                    case 9:
                        strKyodo = M.HOKA_9_NM;
                        strMinus = M.HOKA_9_ZAI_CD;
                        naEKEI = M.HOKA_9_KEI.Value;
                        strList = M.HOKA_9_LEN_SHIKI;
                        strTeiShiki = M.HOKA_9_TEI_LEN_SHIKI;
                        strTgtShiki = M.HOKA_9_TGT_LEN_SHIKI;
                        naEHon = M.HOKA_9_HON.Value;
                        strPichLenShiki = M.HOKA_9_PITCH_LEN_SHIKI;
                        naEPich = M.HOKA_9_PITCH_METER.Value;
                        break;
                    case 10:
                        strKyodo = M.HOKA_10_NM;
                        strMinus = M.HOKA_10_ZAI_CD;
                        naEKEI = M.HOKA_10_KEI.Value;
                        strList = M.HOKA_10_LEN_SHIKI;
                        strTeiShiki = M.HOKA_10_TEI_LEN_SHIKI;
                        strTgtShiki = M.HOKA_10_TGT_LEN_SHIKI;
                        naEHon = M.HOKA_10_HON.Value;
                        strPichLenShiki = M.HOKA_10_PITCH_LEN_SHIKI;
                        naEPich = M.HOKA_10_PITCH_METER.Value;
                        break;
                    case 11:
                        strKyodo = M.HOKA_11_NM;
                        strMinus = M.HOKA_11_ZAI_CD;
                        naEKEI = M.HOKA_11_KEI.Value;
                        strList = M.HOKA_11_LEN_SHIKI;
                        strTeiShiki = M.HOKA_11_TEI_LEN_SHIKI;
                        strTgtShiki = M.HOKA_11_TGT_LEN_SHIKI;
                        naEHon = M.HOKA_11_HON.Value;
                        strPichLenShiki = M.HOKA_11_PITCH_LEN_SHIKI;
                        naEPich = M.HOKA_11_PITCH_METER.Value;
                        break;
                    case 12:
                        strKyodo = M.HOKA_12_NM;
                        strMinus = M.HOKA_12_ZAI_CD;
                        naEKEI = M.HOKA_12_KEI.Value;
                        strList = M.HOKA_12_LEN_SHIKI;
                        strTeiShiki = M.HOKA_12_TEI_LEN_SHIKI;
                        strTgtShiki = M.HOKA_12_TGT_LEN_SHIKI;
                        naEHon = M.HOKA_12_HON.Value;
                        strPichLenShiki = M.HOKA_12_PITCH_LEN_SHIKI;
                        naEPich = M.HOKA_12_PITCH_METER.Value;
                        break;
                    case 13:
                        strKyodo = M.HOKA_13_NM;
                        strMinus = M.HOKA_13_ZAI_CD;
                        naEKEI = M.HOKA_13_KEI.Value;
                        strList = M.HOKA_13_LEN_SHIKI;
                        strTeiShiki = M.HOKA_13_TEI_LEN_SHIKI;
                        strTgtShiki = M.HOKA_13_TGT_LEN_SHIKI;
                        naEHon = M.HOKA_13_HON.Value;
                        strPichLenShiki = M.HOKA_13_PITCH_LEN_SHIKI;
                        naEPich = M.HOKA_13_PITCH_METER.Value;
                        break;
                    case 14:
                        strKyodo = M.HOKA_14_NM;
                        strMinus = M.HOKA_14_ZAI_CD;
                        naEKEI = M.HOKA_14_KEI.Value;
                        strList = M.HOKA_14_LEN_SHIKI;
                        strTeiShiki = M.HOKA_14_TEI_LEN_SHIKI;
                        strTgtShiki = M.HOKA_14_TGT_LEN_SHIKI;
                        naEHon = M.HOKA_14_HON.Value;
                        strPichLenShiki = M.HOKA_14_PITCH_LEN_SHIKI;
                        naEPich = M.HOKA_14_PITCH_METER.Value;
                        break;
                    case 15:
                        strKyodo = M.HOKA_15_NM;
                        strMinus = M.HOKA_15_ZAI_CD;
                        naEKEI = M.HOKA_15_KEI.Value;
                        strList = M.HOKA_15_LEN_SHIKI;
                        strTeiShiki = M.HOKA_15_TEI_LEN_SHIKI;
                        strTgtShiki = M.HOKA_15_TGT_LEN_SHIKI;
                        naEHon = M.HOKA_15_HON.Value;
                        strPichLenShiki = M.HOKA_15_PITCH_LEN_SHIKI;
                        naEPich = M.HOKA_15_PITCH_METER.Value;
                        break;
                    case 16:
                        strKyodo = M.HOKA_16_NM;
                        strMinus = M.HOKA_16_ZAI_CD;
                        naEKEI = M.HOKA_16_KEI.Value;
                        strList = M.HOKA_16_LEN_SHIKI;
                        strTeiShiki = M.HOKA_16_TEI_LEN_SHIKI;
                        strTgtShiki = M.HOKA_16_TGT_LEN_SHIKI;
                        naEHon = M.HOKA_16_HON.Value;
                        strPichLenShiki = M.HOKA_16_PITCH_LEN_SHIKI;
                        naEPich = M.HOKA_16_PITCH_METER.Value;
                        break;
                }

                // A KEI of 0 skips the slot, and no record is created for it.
                if (naEKEI > 0)
                {
                    UdtKeisan udtKeisan = getNewParapetKeisanRecord();

                    // The literal 1 fills the kasho argument. The multiplier comes from
                    // retZeroToOne on PR_KASHO, unwrapped with .Value.
                    CalOtherTekin(udtKeisan, M.CON_KYODO_CD, dict, 1, retZeroToOne(M.PR_KASHO.Value).Value, strKyodo, strMinus, naEKEI, strList,
                                strTeiShiki, strTgtShiki, naEHon, strPichLenShiki, naEPich);
                    SetKeisanRecord(udtKeisan);
                }
            }

        }
        #endregion

        #region 型枠計算

        /// <summary>
        /// 型枠計算
        /// </summary>
        /// <remarks></remarks>
        private void calKataMain()
        {
            // Same part selection as calConMain. When both face codes are equal (both null, or the
            // same text), one record covers both faces with doubled width; otherwise each face
            // gets its own record and code.
            switch (M.KEIJO_KBN)
            {
                case constr.KEIJO_KBN_A:
                case constr.KEIJO_KBN_B:
                case constr.KEIJO_KBN_C:
                case constr.KEIJO_KBN_E:
                    if (M.KATASHU_CD_MEN_1 == M.KATASHU_CD_MEN_2)
                    {
                        calKataKabe(PARA_KATA_MEN.MEN1_1);

                    }
                    else
                    {
                        calKataKabe(PARA_KATA_MEN.MEN2_1);
                        calKataKabe(PARA_KATA_MEN.MEN2_2);
                    }
                    break;
            }

            // D rows add an AGO_TOME record when AGO_TOME_KASHO is above zero, and B rows get no
            // AGO record. calKataOther runs for every row.
            switch (M.KEIJO_KBN)
            {
                case constr.KEIJO_KBN_A:
                case constr.KEIJO_KBN_C:
                case constr.KEIJO_KBN_E:
                    calKataAgo(PARA_BUI.AGO);
                    break;
                case constr.KEIJO_KBN_D:
                    calKataAgo(PARA_BUI.AGO);
                    if (M.AGO_TOME_KASHO > 0)
                    {
                        calKataAgo(PARA_BUI.AGO_TOME);
                    }
                    break;
            }

            calKataOther();
        }
        #endregion
        #region 壁の型枠

        /// <summary>
        /// 壁の型枠
        /// </summary>
        /// <remarks></remarks>
        private void calKataKabe(PARA_KATA_MEN imen)
        {
            // WAKU record for the wall faces. The code comes from calKATASHU_CD_MEN, so blank face
            // codes fall back to KATASHU_CD.
            UdtKeisan udtKeisan = getNewParapetKeisanRecord();

            udtKeisan.BUZAI_CD = constr.IKATA_BUZAI_CD;
            udtKeisan.WAKU_SHIKIBETSU = 0;

            switch (imen)
            {
                case PARA_KATA_MEN.MEN1_1:
                case PARA_KATA_MEN.MEN2_1:
                    udtKeisan.KATASHU_CD = calKATASHU_CD_MEN(1);
                    break;
                case PARA_KATA_MEN.MEN2_2:
                    udtKeisan.KATASHU_CD = calKATASHU_CD_MEN(2);
                    break;
            }

            switch (imen)
            {
                case PARA_KATA_MEN.MEN1_1:
                    // MEN1_1 covers both faces at once: with TAKASA_METER 0.60 the width is 1.20.
                    udtKeisan.WAKU_HABA = calParapetWakuHaba(PARA_BUI.KABE) * 2;
                    break;
                case PARA_KATA_MEN.MEN2_1:
                case PARA_KATA_MEN.MEN2_2:
                    udtKeisan.WAKU_HABA = calParapetWakuHaba(PARA_BUI.KABE);
                    break;
            }

            // The length is calParapetNagasa(KABE), which is SPAN_METER for A, B, C and E.
            udtKeisan.WAKU_LEN = calParapetWakuNagasa(PARA_BUI.KABE);
            udtKeisan.WAKU_KASHO = 1;

            udtKeisan.WAKU_BAISU = retZeroToOne(M.PR_KASHO);

            udtKeisan.WAKU_SURYO = SetCalcWakuSuryo(udtKeisan);

            SetKeisanRecord(udtKeisan);
        }

        #endregion

        #region 庇の型枠

        /// <summary>
        /// 庇の型枠
        /// </summary>
        /// <remarks></remarks>
        private void calKataAgo(PARA_BUI intbui)
        {
            // AGO and AGO_TOME records always use face 1's code.
            UdtKeisan udtKeisan = getNewParapetKeisanRecord();

            udtKeisan.BUZAI_CD = constr.IKATA_BUZAI_CD;
            udtKeisan.WAKU_SHIKIBETSU = 0;

            udtKeisan.KATASHU_CD = calKATASHU_CD_MEN(1);

            udtKeisan.WAKU_HABA = calParapetWakuHaba(intbui);
            udtKeisan.WAKU_LEN = calParapetWakuNagasa(intbui);
            udtKeisan.WAKU_KASHO = 1;

            udtKeisan.WAKU_BAISU = retZeroToOne(M.PR_KASHO);

            udtKeisan.WAKU_SURYO = SetCalcWakuSuryo(udtKeisan);

            SetKeisanRecord(udtKeisan);
        }

        #endregion
        #region 笠、庇

        /// <summary>
        /// 型枠の幅の計算
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private decimal calParapetWakuHaba(PARA_BUI idx)
        {
            // WAKU width per part. KABE uses TAKASA_METER for A, B, C and E. AGO for D passes
            // AGO_TAKASA_1_METER + AGO_HABA_1_METER through MRnd20 (for example 0.20 + 0.10 =
            // 0.30), while A, C and E use AGO_HABA_1_METER alone. AGO_TOME exists only for D and
            // uses AGO_HABA_1_METER. Other combinations return 0.
            decimal retV = 0;

            switch (idx)
            {
                case PARA_BUI.KABE:
                    if (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.KEIJO_KBN) == constr.KEIJO_KBN_A
                        || GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.KEIJO_KBN) == constr.KEIJO_KBN_B
                        || GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.KEIJO_KBN) == constr.KEIJO_KBN_C
                        || GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.KEIJO_KBN) == constr.KEIJO_KBN_E)
                    {
                        retV = M.TAKASA_METER.Value;
                    }
                    break;
                case PARA_BUI.AGO:
                    if (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.KEIJO_KBN) == constr.KEIJO_KBN_D)
                    {
                        retV = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRnd20(new decimal?((M.AGO_TAKASA_1_METER + M.AGO_HABA_1_METER).Value));

                    }
                    else if (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.KEIJO_KBN) == constr.KEIJO_KBN_A
                        || GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.KEIJO_KBN) == constr.KEIJO_KBN_C
                        || GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.KEIJO_KBN) == constr.KEIJO_KBN_E)
                    {
                        retV = M.AGO_HABA_1_METER.Value;
                    }
                    break;
                case PARA_BUI.AGO_TOME:
                    if (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.KEIJO_KBN) == constr.KEIJO_KBN_D)
                    {
                        retV = M.AGO_HABA_1_METER.Value;
                    }
                    break;
            }

            return retV;
        }

        /// <summary>
        /// 型枠の長さの計算
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private decimal calParapetWakuNagasa(PARA_BUI idx)
        {
            // KABE and AGO reuse calParapetNagasa, so the WAKU and CON lengths stay equal.
            // AGO_TOME for D uses AGO_TAKASA_1_METER.
            decimal retV = 0;

            switch (idx)
            {
                case PARA_BUI.KABE:
                case PARA_BUI.AGO:
                    retV = calParapetNagasa(idx);
                    break;
                case PARA_BUI.AGO_TOME:
                    if (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.KEIJO_KBN) == constr.KEIJO_KBN_D)
                    {
                        retV = M.AGO_TAKASA_1_METER.Value;
                    }
                    break;
            }

            return retV;
        }

        /// <summary>
        /// 型枠 その他
        /// </summary>
        /// <remarks></remarks>
        private void calKataOther()
        {
            // Up to four user-defined WAKU entries, mirroring calConOther. A slot is used when
            // HOKA_n_WAKU_HABA_SHIKI is non-empty, and CalOtherKata receives its minus flag and
            // its width and length expressions together with T, H and L.
            int I;

            for (I = 1; I <= 4; I++)
            {
                var aPos = new Dictionary<string, decimal>();
                aPos.Add("T", M.ATSU_METER.Value);
                aPos.Add("H", M.TAKASA_METER.Value);
                aPos.Add("L", M.SPAN_METER.Value);

                // Created on each pass but handed to SetKeisanRecord only when strList is filled;
                // WAKU_BAISU is set on it either way.
                UdtKeisan udtKeisan = getNewParapetKeisanRecord();
                string strMinus = "";
                string strList = "";
                string strKey = "";

                switch (I)
                {
                    case 1:
                        if (!string.IsNullOrEmpty(M.HOKA_1_WAKU_HABA_SHIKI))
                        {
                            udtKeisan.KATASHU_CD = M.HOKA_1_KATASHU_CD;
                            strMinus = M.HOKA_1_WAKU_MINUS_SHIJI;
                            strList = M.HOKA_1_WAKU_HABA_SHIKI;
                            // strKey carries the length expression to CalOtherKata's last
                            // argument.
                            strKey = M.HOKA_1_WAKU_LEN_SHIKI;
                            udtKeisan.WAKU_KASHO = M.HOKA_1_WAKU_KASHO;
                        }
                        break;
                    case 2:
                        if (!string.IsNullOrEmpty(M.HOKA_2_WAKU_HABA_SHIKI))
                        {
                            udtKeisan.KATASHU_CD = M.HOKA_2_KATASHU_CD;
                            strMinus = M.HOKA_2_WAKU_MINUS_SHIJI;
                            strList = M.HOKA_2_WAKU_HABA_SHIKI;
                            strKey = M.HOKA_2_WAKU_LEN_SHIKI;
                            udtKeisan.WAKU_KASHO = M.HOKA_2_WAKU_KASHO;
                        }
                        break;
                    case 3:
                        if (!string.IsNullOrEmpty(M.HOKA_3_WAKU_HABA_SHIKI))
                        {
                            udtKeisan.KATASHU_CD = M.HOKA_3_KATASHU_CD;
                            strMinus = M.HOKA_3_WAKU_MINUS_SHIJI;
                            strList = M.HOKA_3_WAKU_HABA_SHIKI;
                            strKey = M.HOKA_3_WAKU_LEN_SHIKI;
                            udtKeisan.WAKU_KASHO = M.HOKA_3_WAKU_KASHO;
                        }
                        break;
                    case 4:
                        if (!string.IsNullOrEmpty(M.HOKA_4_WAKU_HABA_SHIKI))
                        {
                            udtKeisan.KATASHU_CD = M.HOKA_4_KATASHU_CD;
                            strMinus = M.HOKA_4_WAKU_MINUS_SHIJI;
                            strList = M.HOKA_4_WAKU_HABA_SHIKI;
                            strKey = M.HOKA_4_WAKU_LEN_SHIKI;
                            udtKeisan.WAKU_KASHO = M.HOKA_4_WAKU_KASHO;
                        }
                        break;
                }

                udtKeisan.WAKU_BAISU = retZeroToOne(M.PR_KASHO);
                if (!string.IsNullOrEmpty(strList))
                {
                    CalOtherKata(udtKeisan, aPos, strMinus, strList, strKey);
                    SetKeisanRecord(udtKeisan);
                }
            }
        }
        #endregion

        #region 立筋長さ

        /// <summary>
        /// 立筋長さの計算
        /// </summary>
        /// <param name="naigai"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private decimal calTateShukinNagasa(NAIGAI naigai)
        {
            decimal retV = 0;

            switch (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.KEIJO_KBN))
            {
                case constr.KEIJO_KBN_A:
                case constr.KEIJO_KBN_E:
                    switch (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.SWT_KBN))
                    {
                        case constr.SWT_KBN_W:
                            switch (naigai)
                            {
                                case NAIGAI.O:
                                    switch (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.TATEKIN_SHIJI_KBN))
                                    {
                                        case constr.TATEKIN_SHIJI_KBN_1:
                                            retV = M.TAKASA_METER.Value;
                                            break;
                                        case constr.TATEKIN_SHIJI_KBN_2:
                                            // With TAKASA_METER 0.60, ATSU_METER 0.15,
                                            // AGO_HABA_1_METER 0.10 and AGO_TAKASA_1_METER 0.20,
                                            // SHIJI 1 gives 0.60, 2 gives 0.85 and 3 gives 1.05
                                            // before MRound.
                                            retV = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound((M.TAKASA_METER + M.ATSU_METER + M.AGO_HABA_1_METER).Value, 2);
                                            break;
                                        case constr.TATEKIN_SHIJI_KBN_3:
                                            retV = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound((M.TAKASA_METER + M.ATSU_METER + M.AGO_HABA_1_METER + M.AGO_TAKASA_1_METER).Value, 2);
                                            break;
                                    }
                                    break;
                                case NAIGAI.I:
                                    retV = M.TAKASA_METER.Value;
                                    break;
                            }
                            break;
                        // S has no face switch, so the NAIGAI.O argument from calTetsuTateS makes
                        // no difference.
                        case constr.SWT_KBN_S:
                            switch (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.TATEKIN_SHIJI_KBN))
                            {
                                case constr.TATEKIN_SHIJI_KBN_1:
                                    retV = M.TAKASA_METER.Value;
                                    break;
                                case constr.TATEKIN_SHIJI_KBN_2:
                                    retV = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound((M.TAKASA_METER + M.ATSU_METER + M.AGO_HABA_1_METER).Value, 2);
                                    break;
                                case constr.TATEKIN_SHIJI_KBN_3:
                                    retV = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound((M.TAKASA_METER + M.ATSU_METER + M.AGO_HABA_1_METER + M.AGO_TAKASA_1_METER).Value, 2);
                                    break;
                            }
                            break;
                        case constr.SWT_KBN_T:
                            switch (naigai)
                            {
                                case NAIGAI.O:
                                    switch (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.TATEKIN_SHIJI_KBN))
                                    {
                                        case constr.TATEKIN_SHIJI_KBN_1:
                                            retV = M.TAKASA_METER.Value;
                                            break;
                                        case constr.TATEKIN_SHIJI_KBN_2:
                                            retV = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound((M.TAKASA_METER + M.ATSU_METER + M.AGO_HABA_1_METER).Value, 2);
                                            break;
                                        case constr.TATEKIN_SHIJI_KBN_3:
                                            retV = GARLATIX_COMMON_LIB.Utility.CommonUtility.MRound((M.TAKASA_METER + M.ATSU_METER + M.AGO_HABA_1_METER + M.AGO_TAKASA_1_METER).Value, 2);
                                            break;
                                    }
                                    break;

                                case NAIGAI.I:
                                    retV = M.TAKASA_METER.Value;
                                    break;
                            }
                            break;
                    }
                    break;
                // B and C keep the plain height whatever SWT_KBN or SHIJI say.
                case constr.KEIJO_KBN_B:
                case constr.KEIJO_KBN_C:
                    retV = M.TAKASA_METER.Value;
                    break;
            }

            return retV;
        }
        #endregion

        #region 内外が同じ部材かを判定

        /// <summary>
        /// 内外が同じ部材かを判定
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool chkNaigaiDoitsu()
        {
            // True when the SOTO and UCHI sizes, material codes and pitch all match, or when the
            // UCHI side is entirely empty (both material codes blank, both sizes and the pitch
            // zero). calTetsuTateW then writes both faces from the SOTO fields.
            bool retN = false;
            // The comparisons are exact. Nullable values are equal only when both are null or both
            // hold the same value, and strings must match character for character.
            if (M.SOTO_TATEKIN_ZAI_CD_1 == M.UCHI_TATEKIN_ZAI_CD_1
                && M.SOTO_TATEKIN_KEI_1 == M.UCHI_TATEKIN_KEI_1
                && M.SOTO_TATEKIN_ZAI_CD_2 == M.UCHI_TATEKIN_ZAI_CD_2
                && M.SOTO_TATEKIN_KEI_2 == M.UCHI_TATEKIN_KEI_2
                && M.SOTO_TATEKIN_PITCH_METER == M.UCHI_TATEKIN_PITCH_METER)
            {
                retN = true;

            }

            // Checked only when the first test failed. An UCHI value that is null rather than 0
            // does not equal 0, so such a row takes the separate-faces path.
            if (retN == false && GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.UCHI_TATEKIN_ZAI_CD_1) == string.Empty)
            {
                if (M.UCHI_TATEKIN_KEI_1 == 0 && GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(M.UCHI_TATEKIN_ZAI_CD_2) == string.Empty)
                {
                    if (M.UCHI_TATEKIN_KEI_2 == 0 && M.UCHI_TATEKIN_PITCH_METER == 0)
                    {
                        retN = true;
                    }
                }
            }
            return retN;


        }

        #endregion
    }
}
