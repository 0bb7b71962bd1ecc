/*
 * Builds the anchorage and lap lengths of reinforcing bars for the floor material tally and turns
 * each computed bar into a row of the applied-detail list keisanYukaShiryoTekinMeisai.
 * setYSTetsuKeisanGasRecord fills the derived totals on a UdtKeisan and then hands it to
 * setYSTknMeisaiTbl, which copies it into a new detail row and advances the shared branch counter
 * in recYLall. The length helpers choose a formula or a lookup key from the bar type, the part
 * code BUI_CD (2 or 9) and the material class from GetTekinKbn. Every lookup goes through
 * getYSTeichakuTsugiteNagasa, which reads the matching TYPE, KIGO, KBAI and LEN settings from
 * uYukaKijun. The type 6, 7 and 8sb helpers also write the left and right anchorage lengths back
 * into the caller's UdtKeisan.
 */
using System;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using K_RC_SERVER_LIB;

namespace K_RC_SERVER.Calc
{
    // 流用設計
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {

        #region 流用資料集計_積算データ作成部

        #region "T:#YUKA_SHIRYO_TEKIN_MEISAI"

        /// <summary>
        /// （T:#流用資料適用明細）のデータセットをセットする
        /// </summary>
        /// <param name="uKeisan"></param>
        ///  <param name="recYLall"></param>
        private void setYSTknMeisaiTbl(UdtKeisan uKeisan, ref _typYLall recYLall)
        {
            // A new row is built on every call, so rows already added to the list are never
            // changed by later calls.
            UdtYukaShiryoTekinMeisai tkiEdt = new UdtYukaShiryoTekinMeisai();
            // Common fields are filled from recYLall first, so the assignments below override
            // anything the initializer set for the same fields.
            setInitYSTekinMeisaiRecord(recYLall, ref tkiEdt);

            // recYLall comes by ref, so the caller's branch counter moves forward with each row; a
            // counter of 3 gives this row EDABAN 4 and leaves 4 for the next call.
            recYLall.iEdaban = recYLall.iEdaban + 1;
            tkiEdt.EDABAN = recYLall.iEdaban;          //−＞適用枝番
            tkiEdt.TEKIN_NM = uKeisan.TEKIN_NM;              //−＞適用名称
            // The type is always stored as 0 here, whatever bar type the lengths were computed
            // for.
            tkiEdt.TEKIN_TYPE = 0;                           //−＞適用種別
            tkiEdt.ZAI_CD = uKeisan.ZAI_CD;                  //−＞材料コード
            tkiEdt.TEKIN_KEI = uKeisan.TEKIN_KEI;            //−＞適用径
            tkiEdt.TEKIN_LEN = uKeisan.TEKIN_LEN;            //−＞適用長さ
            tkiEdt.TEKIN_HON = uKeisan.TEKIN_HON;            //−＞適用本数
            tkiEdt.TEI_LEN = uKeisan.TEI_LEN;                //−＞定着長さ

            // The left and right anchorage lengths come from HIDARI_TEI_LEN and MIGI_TEI_LEN,
            // which the type 6, 7 and 8sb helpers fill; if none of them ran for this bar, whatever
            // the caller left in those fields is copied.
            tkiEdt.TEI_LEN_HIDARI = uKeisan.HIDARI_TEI_LEN;//−＞定着長さ左
            tkiEdt.TEI_LEN_MIGI = uKeisan.MIGI_TEI_LEN;    //−＞定着長さ右

            tkiEdt.TGT_KASHO = uKeisan.TGT_KASHO;            //−＞定着トータル加算項
            tkiEdt.TGT_LEN = uKeisan.TGT_LEN;                //−＞定着トータル値
            // These three totals are only correct if setYSTetsuKeisanGasRecord, or some other
            // step, computed them on uKeisan before this call.
            tkiEdt.TEKIN_TOTAL_LEN = uKeisan.TEKIN_TOTAL_LEN;
            tkiEdt.TEIJAKU_KANSAN_LEN = uKeisan.TEIJAKU_KANSAN_LEN;
            tkiEdt.TEKIN_TOTAL_SURYO = uKeisan.TEKIN_SURYO;
            tkiEdt.KIGO_PRINT_FLG = recYLall.uYLI.KIGO_PRINT_FLG;

            // setCalYSTotal runs after all length and quantity fields are in place and before the
            // sequence range is set, so it sees the complete measurements of this row.
            setCalYSTotal(tkiEdt);

            // The start and end sequence values come from recYLall and are not changed by this
            // method.
            tkiEdt.KAI_SEQ_S = recYLall.iKaiSeq1;
            tkiEdt.KAI_SEQ_E = recYLall.iKaiSeq2;

            // DeepCopy of the finished row is appended rather than tkiEdt itself.
            this.keisanYukaShiryoTekinMeisai.Add(SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(tkiEdt));
        }
        #endregion


        /// <summary>
        /// 鉄筋データセット
        /// </summary>
        /// <param name="uKeisan"></param>
        /// <param name="recYLall"></param>
        private void setYSTetsuKeisanGasRecord(UdtKeisan uKeisan, ref _typYLall recYLall)
        {
            // Order matters: the converted anchorage length on the next line is derived from this
            // total, so the total must be written first.
            uKeisan.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(uKeisan);         // －＞計算材料総長
            uKeisan.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(uKeisan.TEKIN_TOTAL_LEN);
            // All three derived values are written onto uKeisan before the row is built, because
            // setYSTknMeisaiTbl copies them from uKeisan into the detail row.
            uKeisan.TEKIN_SURYO = GetCalcTekinSuryoTM20(uKeisan);       // －＞計算材料総数(四捨五入丸め)

            // recYLall is passed on by ref so that the branch number advanced inside reaches the
            // original caller.
            setYSTknMeisaiTbl(uKeisan, ref recYLall);    // （適用明細）テーブルセット
        }

        #endregion

        #region 種別に対する鉄筋長さを求める
        //---------------------------------------------------------------
        //--- 種別に対する鉄筋長さを求める
        //---------------------------------------------------------------
        //    引 数  iPTekinType      - 適用種別  :I-
        //           sPZai            - 材料      :I-
        //           iPKei            - 径        :I-
        //    戻り値 Decimal          - 鉄筋長
        //---------------------------------------------------------------
        /// <summary>
        /// 種別に対する鉄筋長さを求める
        /// </summary>
        /// <param name="iTekinType"></param>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="recYLall"></param>
        /// <returns></returns>
        private decimal getCalShukinTekinLen(int iTekinType, string sZai, int iKei, _typYLall recYLall)
        {
            // A type outside 1 to 5 matches no case, so 0 goes to the rounding step.
            decimal rtn = 0;

            switch (iTekinType)
            {
                case 1:
                    rtn = getCalTeiLenCase1(recYLall);
                    break;
                case 2:
                    rtn = getCalTeiLenCase2(recYLall);
                    break;
                case 3:
                    rtn = getCalTeiLenCase3(sZai, iKei, recYLall);
                    break;
                case 4:
                    rtn = getCalTeiLenCase4(recYLall);
                    break;
                case 5:
                    rtn = getCalTeiLenCase5(sZai, iKei, recYLall);
                    break;
            }

            // Only this dispatcher rounds with MRnd20; each case helper returns its unrounded
            // value.
            return CommonUtility.MRnd20(rtn);
        }
        /// <summary>
        /// Type 1 uses only the bar info A, B and C: with A=1000, B=200, C=3 the result is 1000*3 -
        /// (1000-200) = 2200.
        /// </summary>
        private decimal getCalTeiLenCase1(_typYLall recYLall) {

            decimal rtn;
            _typCalTetsuInfo uTetsuInfo = recYLall.uWS.uTetsuInfo;     //   - 鉄筋情報
            //    定着 = A ＊ Ｃ－(Ａ－Ｂ)
            rtn = uTetsuInfo.dW_A * uTetsuInfo.dW_C - (uTetsuInfo.dW_A - uTetsuInfo.dW_B);

            return rtn;
        }

        /// <summary>
        /// Type 2 is the type 1 value plus ATSU_METER times C; with A=1000, B=200, C=3 and
        /// ATSU_METER=150 it gives 2200 + 450 = 2650, and a null ATSU_METER adds nothing.
        /// </summary>
        private decimal getCalTeiLenCase2(_typYLall recYLall) {

            decimal rtn;
            _typCalTetsuInfo uTetsuInfo = recYLall.uWS.uTetsuInfo;     //   - 鉄筋情報
            //    定着 = A ＊ Ｃ－(Ａ－Ｂ)
            rtn = uTetsuInfo.dW_A * uTetsuInfo.dW_C - (uTetsuInfo.dW_A - uTetsuInfo.dW_B);
            //        定着 = A ＊ Ｃ－(Ａ－Ｂ) ＋ fsYLIn.pnIn->ATSU_METER ＊ Ｃ
            rtn = rtn + (recYLall.uYLI.ATSU_METER ?? 0) * uTetsuInfo.dW_C;

            return rtn;
        }
        /// <summary>
        /// Type 3 doubles the sum of X and an upper-side anchorage lookup, then multiplies by C.
        /// </summary>
        private decimal getCalTeiLenCase3(string sZai, int iKei, _typYLall recYLall) {
            decimal rtn = 0;

            // A class of "1" selects the DB variant of the lookup, "0" the RB variant; any other
            // class, or a BUI_CD other than 2 or 9, leaves the lookup at 0, so the result becomes
            // 2*X*C.
            string wKBN = GetTekinKbn(sZai);
            _typCalTetsuInfo uTetsuInfo = recYLall.uWS.uTetsuInfo;     //   - 鉄筋情報
            //    定着 = 2 * (１.５Ｄ ＋ 外短定着)＊ Ｃ }
            if (recYLall.uYLI.BUI_CD == 2) {
                if (wKBN == "1") {
                    rtn = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_YOT_DB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                } else if (wKBN == "0") {
                    rtn = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_YOT_RB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                }
            } else if (recYLall.uYLI.BUI_CD == 9) {
                if (wKBN == "1") {
                    rtn = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_YOT_DB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                } else if (wKBN == "0") {
                    rtn = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_YOT_RB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                }

            }
            // With X=30, a lookup of 400 and C=2: 2 * (30 + 400) * 2 = 1720.
            rtn = 2 * (uTetsuInfo.dW_X + rtn) * uTetsuInfo.dW_C;
            return rtn;
        }

        /// <summary>
        /// Type 4 needs no lookup: with B=1000, X=30 and C=2 the result is (1000 - 60) * 2 = 1880,
        /// and it turns negative when B is less than 2X.
        /// </summary>
        private decimal getCalTeiLenCase4(_typYLall recYLall) {

            decimal rtn;
            _typCalTetsuInfo uTetsuInfo = recYLall.uWS.uTetsuInfo;     //   - 鉄筋情報
            //    定着 = (Ｂ － 2 * x) * Ｃ }
            rtn = (uTetsuInfo.dW_B - 2 * uTetsuInfo.dW_X) * uTetsuInfo.dW_C;

            return rtn;
        }


        /// <summary>
        /// Type 5 uses the same formula as type 3 but looks up the lower-side (SHITA) anchorage
        /// instead of the upper side.
        /// </summary>
        private decimal getCalTeiLenCase5(string sZai, int iKei, _typYLall recYLall) {
            decimal rtn = 0;

            string wKBN = GetTekinKbn(sZai);
            _typCalTetsuInfo uTetsuInfo = recYLall.uWS.uTetsuInfo;     //   - 鉄筋情報
            //    定着 = 2 * (１.５Ｄ ＋ 外短定着)＊ Ｃ }
            if (recYLall.uYLI.BUI_CD == 2) {
                if (wKBN == "1") {
                    rtn = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_YOT_DB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                } else if (wKBN == "0") {
                    rtn = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_YOT_RB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                }
            } else if (recYLall.uYLI.BUI_CD == 9) {
                if (wKBN == "1") {
                    rtn = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_YOT_DB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                } else if (wKBN == "0") {
                    rtn = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_YOT_RB, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                }

            }
            // An unmatched part code or class leaves the lookup at 0 here too, so only 2*X*C
            // remains.
            rtn = 2 * (uTetsuInfo.dW_X + rtn) * uTetsuInfo.dW_C;
            return rtn;
        }

        /// <summary>
        /// 定着継手長を取得(指定種別直接取得)
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="sConcd"></param>
        /// <param name="sZaicd"></param>
        /// <param name="iKei"></param>
        /// <returns></returns>
        private decimal getYSTeichakuTsugiteNagasa(eTEI_TGT idx, string sConcd, string sZaicd, int? iKei)
        {
            // A null diameter is passed on as 0, and an enum value with no case below returns 0
            // without calling CalTeichakuTsugiteNagasa.
            decimal rtn = 0;
            int kei = iKei ?? 0;

            switch (idx)
            {
                case eTEI_TGT.SLAB_UWA_TGT:    //--- スラブ上端帯筋
                    // Each case reads four settings from uYukaKijun through .Value, so the
                    // settings for the chosen key must hold values when it is used.
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.SLAB_UWA_TGT_TYPE.Value, uYukaKijun.SLAB_UWA_TGT_KIGO.Value, uYukaKijun.SLAB_UWA_TGT_KBAI.Value, uYukaKijun.SLAB_UWA_TGT_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.SOBAN_UWA_TGT:    //--- 側梁上端帯筋
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.SOBAN_UWA_TGT_TYPE.Value, uYukaKijun.SOBAN_UWA_TGT_KIGO.Value, uYukaKijun.SOBAN_UWA_TGT_KBAI.Value, uYukaKijun.SOBAN_UWA_TGT_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.SLAB_SHITA_TGT:    //--- スラブ下端帯筋
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.SLAB_SHITA_TGT_TYPE.Value, uYukaKijun.SLAB_SHITA_TGT_KIGO.Value, uYukaKijun.SLAB_SHITA_TGT_KBAI.Value, uYukaKijun.SLAB_SHITA_TGT_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.SOBAN_SHITA_TGT:    //--- 側梁下端帯筋
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.SOBAN_SHITA_TGT_TYPE.Value, uYukaKijun.SOBAN_SHITA_TGT_KIGO.Value, uYukaKijun.SOBAN_SHITA_TGT_KBAI.Value, uYukaKijun.SOBAN_SHITA_TGT_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.KAIKO_TEI:    //--- 開口定着筋
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.KAIKO_TEI_TYPE.Value, uYukaKijun.KAIKO_TEI_KIGO.Value, uYukaKijun.KAIKO_TEI_KBAI.Value, uYukaKijun.KAIKO_TEI_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.KAIKO_TGT:    //--- 開口帯筋
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.KAIKO_TGT_TYPE.Value, uYukaKijun.KAIKO_TGT_KIGO.Value, uYukaKijun.KAIKO_TGT_KBAI.Value, uYukaKijun.KAIKO_TGT_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.KATASLB_HOKYO_TEI:    //--- 片持補強定着筋
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.KATASLB_HOKYO_TEI_TYPE.Value, uYukaKijun.KATASLB_HOKYO_TEI_KIGO.Value, uYukaKijun.KATASLB_HOKYO_TEI_KBAI.Value, uYukaKijun.KATASLB_HOKYO_TEI_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.KATASLB_HOKYO_TGT:    //--- 片持補強帯筋
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.KATASLB_HOKYO_TGT_TYPE.Value, uYukaKijun.KATASLB_HOKYO_TGT_KIGO.Value, uYukaKijun.KATASLB_HOKYO_TGT_KBAI.Value, uYukaKijun.KATASLB_HOKYO_TGT_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.SLAB_SHITA_TEI:    //--- スラブ下定着
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.SLAB_SHITA_TEI_TYPE.Value, uYukaKijun.SLAB_SHITA_TEI_KIGO.Value, uYukaKijun.SLAB_SHITA_TEI_KBAI.Value, uYukaKijun.SLAB_SHITA_TEI_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.SOBAN_SHITA_TEI:    //--- 側梁下定着
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.SOBAN_SHITA_TEI_TYPE.Value, uYukaKijun.SOBAN_SHITA_TEI_KIGO.Value, uYukaKijun.SOBAN_SHITA_TEI_KBAI.Value, uYukaKijun.SOBAN_SHITA_TEI_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.SLAB_UWA_TEI:    //--- スラブ上定着
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.SLAB_UWA_TEI_TYPE.Value, uYukaKijun.SLAB_UWA_TEI_KIGO.Value, uYukaKijun.SLAB_UWA_TEI_KBAI.Value, uYukaKijun.SLAB_UWA_TEI_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.SOBAN_UWA_TEI: //--- 側梁上定着
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.SOBAN_UWA_TEI_TYPE.Value, uYukaKijun.SOBAN_UWA_TEI_KIGO.Value, uYukaKijun.SOBAN_UWA_TEI_KBAI.Value, uYukaKijun.SOBAN_UWA_TEI_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.KATASLB_UWA_TEI:   //--- 片持スラブ上定着
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.KATASLB_UWA_TEI_TYPE.Value, uYukaKijun.KATASLB_UWA_TEI_KIGO.Value, uYukaKijun.KATASLB_UWA_TEI_KBAI.Value, uYukaKijun.KATASLB_UWA_TEI_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.KATASLB_SHITA_TEI:   //--- 片持スラブ下定着
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.KATASLB_SHITA_TEI_TYPE.Value, uYukaKijun.KATASLB_SHITA_TEI_KIGO.Value, uYukaKijun.KATASLB_SHITA_TEI_KBAI.Value, uYukaKijun.KATASLB_SHITA_TEI_LEN.Value, sConcd, sZaicd, kei);
                    break;
                // The outer short anchorage (YOT) cases pass 0 as the KIGO argument instead of
                // reading a KIGO setting.
                case eTEI_TGT.SLAB_UWA_YOT_DB:   //--- スラブ上端主筋外短定着
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.SLAB_UWA_YOT_DB_TYPE.Value, 0, uYukaKijun.SLAB_UWA_YOT_DB_KBAI.Value, uYukaKijun.SLAB_UWA_YOT_DB_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.SLAB_UWA_YOT_RB:   //--- スラブ上端主筋外短定着
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.SLAB_UWA_YOT_RB_TYPE.Value, 0, uYukaKijun.SLAB_UWA_YOT_RB_KBAI.Value, uYukaKijun.SLAB_UWA_YOT_RB_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.SOBAN_UWA_YOT_DB:  //---Ｇ外短定着側梁上端主筋
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.SOBAN_UWA_YOT_DB_TYPE.Value, 0, uYukaKijun.SOBAN_UWA_YOT_DB_KBAI.Value, uYukaKijun.SOBAN_UWA_YOT_DB_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.SOBAN_UWA_YOT_RB:  //---Ｇ外短定着側梁上端主筋
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.SOBAN_UWA_YOT_RB_TYPE.Value, 0, uYukaKijun.SOBAN_UWA_YOT_RB_KBAI.Value, uYukaKijun.SOBAN_UWA_YOT_RB_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.SLAB_SHITA_YOT_DB: //--- スラブ下端主筋外短定着
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.SLAB_SHITA_YOT_DB_TYPE.Value, 0, uYukaKijun.SLAB_SHITA_YOT_DB_KBAI.Value, uYukaKijun.SLAB_SHITA_YOT_DB_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.SLAB_SHITA_YOT_RB: //--- スラブ下端主筋外短定着
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.SLAB_SHITA_YOT_RB_TYPE.Value, 0, uYukaKijun.SLAB_SHITA_YOT_RB_KBAI.Value, uYukaKijun.SLAB_SHITA_YOT_RB_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.SOBAN_SHITA_YOT_DB:    //--- 側梁下端主筋外短定着
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.SOBAN_SHITA_YOT_DB_TYPE.Value, 0, uYukaKijun.SOBAN_SHITA_YOT_DB_KBAI.Value, uYukaKijun.SOBAN_SHITA_YOT_DB_LEN.Value, sConcd, sZaicd, kei);
                    break;
                case eTEI_TGT.SOBAN_SHITA_YOT_RB:    //--- 側梁下端主筋外短定着
                    rtn = CalTeichakuTsugiteNagasa(uYukaKijun.SOBAN_SHITA_YOT_RB_TYPE.Value, 0, uYukaKijun.SOBAN_SHITA_YOT_RB_KBAI.Value, uYukaKijun.SOBAN_SHITA_YOT_RB_LEN.Value, sConcd, sZaicd, kei);
                    break;
                // This key ignores uYukaKijun and passes the fixed arguments 1, 2, 0, 0; the
                // haunch cases in the type 7 and 8sb helpers add it to a beam width value.
                case eTEI_TGT.TYP1_2_0_0:
                    rtn = CalTeichakuTsugiteNagasa(1, 2, 0, 0, sConcd, sZaicd, kei);
                    break;

            }

            return rtn;
        }
        #endregion
        #region 手動配筋専用部            手動連続種別７に対する鉄筋長さを求める
        //---------------------------------------------------------------
        //--- 連続種別７に対する鉄筋長さを求める
        //    連続7                   左・右分できちんと計算する。
        //---------------------------------------------------------------
        //    引 数  sPZai            - 材料      :I-
        //           iPKei            - 径        :I-
        //    戻り値 Decimal          -
        //---------------------------------------------------------------
        /// <summary>
        /// 連続種別７に対する鉄筋長さを求める
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="recYLall"></param>
        /// <returns></returns>
        private decimal getShukinTeiLenCase6(string sZai, int? iKei, _typYLall recYLall, ref UdtKeisan uKeisan)
        {
            // With BUI_CD 2 the upper anchorage key for side beams is used and with 9 the one for
            // slabs; any other part code returns 0 and leaves the left and right lengths on
            // uKeisan as they were.
            decimal rtn = 0;
            // 梁ふかし以外(通常の梁)
            if (recYLall.uYLI.BUI_CD == 2)
            {
                uKeisan.HIDARI_TEI_LEN = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_TEI, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                // Both ends get the same anchorage, so a lookup of 400 gives left 400, right 400
                // and a result of 800.
                uKeisan.MIGI_TEI_LEN = uKeisan.HIDARI_TEI_LEN;
                rtn = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
            }
            else if (recYLall.uYLI.BUI_CD == 9)
            {
                uKeisan.HIDARI_TEI_LEN = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_TEI, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                uKeisan.MIGI_TEI_LEN = uKeisan.HIDARI_TEI_LEN;
                rtn = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
            }
            return rtn;
        }
        #endregion
        #region 手動配筋専用部            手動連続種別８に対する鉄筋長さを求める

        private decimal getShukinTeiLenCase7(string sZai, int? iKei, _typYLall recYLall, ref UdtKeisan uKeisan)
        {
            // Like type 6 but with lower anchorage keys; for BUI_CD 2 the
            // SOBAN_SHITA_TEI_HARI_HABA_KASAN_FLG setting decides whether the beam width is added.
            decimal rtn = 0;
            if (recYLall.uYLI.BUI_CD == 2)
            {
                // When the flag is false the plain lower anchorage from the settings is used on
                // both ends.
                if (uFusezuToriJoken.SOBAN_SHITA_TEI_HARI_HABA_KASAN_FLG == false)
                {
                    // 梁ふかし以外(通常の梁)
                    uKeisan.HIDARI_TEI_LEN = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_TEI, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                    uKeisan.MIGI_TEI_LEN = uKeisan.HIDARI_TEI_LEN;
                    rtn = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                }
                else if (recYLall.uWS.iTanChoFlg == 1)
                {
                    // rtn first holds the fixed-argument lookup and is then overwritten by the
                    // total of both sides.
                    rtn = getYSTeichakuTsugiteNagasa(eTEI_TGT.TYP1_2_0_0, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                    // With dTanKasoHariw=300 and a lookup of 200, each side is 500 and the result
                    // is 1000.
                    uKeisan.HIDARI_TEI_LEN = recYLall.dTanKasoHariw + rtn;
                    uKeisan.MIGI_TEI_LEN = recYLall.dTanKasoHariw + rtn;
                    rtn = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                }
                else
                {
                    // This path is taken whenever iTanChoFlg is not 1, and it uses dChoKasoHariw
                    // instead of dTanKasoHariw.
                    rtn = getYSTeichakuTsugiteNagasa(eTEI_TGT.TYP1_2_0_0, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                    uKeisan.HIDARI_TEI_LEN = recYLall.dChoKasoHariw + rtn;
                    uKeisan.MIGI_TEI_LEN = recYLall.dChoKasoHariw + rtn;
                    rtn = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                }
            }
            else if (recYLall.uYLI.BUI_CD == 9)
            {
                // Slabs ignore the flag and use the lower slab anchorage on both ends.
                uKeisan.HIDARI_TEI_LEN = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_TEI, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                uKeisan.MIGI_TEI_LEN = uKeisan.HIDARI_TEI_LEN;
                rtn = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
            }
            // Any other part code returns 0 and leaves uKeisan's left and right lengths unchanged.
            return rtn;
        }
        #endregion

        #region KatasuraBuiCd
        //---------------------------------------------------------------
        //--- 花あざし用補強帯筋種別に対する鉄筋長さを求める部品コード用
        //--- 片持部の定着長を計算するとき、通常、上下主筋を別に算出します
        //    引 数  iPTekinType      - 適用種別  :I-
        //           sPZai            - 材料      :I-
        //           iPKei            - 径        :I-
        //    戻り値 Decimal          - 鉄筋長
        //---------------------------------------------------------------
        /// <summary>
        /// 花あざし用補強帯筋種別に対する鉄筋長さを求める部品コード用
        /// </summary>
        /// <param name="iCalType">適用種別</param>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="recYLall"></param>
        /// <returns></returns>
        private decimal calShukinTeilenCase8sb(int iCalType, string sZai, int? iKei, _typYLall recYLall, ref UdtKeisan uKeisan)
        {
            // Only the codes 1, 2, 3, 11, 12, 21 and 22 are handled; any other code returns 0 and
            // assigns nothing to uKeisan.
            decimal rtn = 0;
            switch (iCalType)
            {
                case 1:
                    // 上下主筋バラ 梁ふかしじゃない部品 つまり通常
                    uKeisan.HIDARI_TEI_LEN = getYSTeichakuTsugiteNagasa(eTEI_TGT.KATASLB_UWA_TEI, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                    // The right end takes ATSU_METER as it is, so a null value stays null on
                    // uKeisan and counts as 0 in the sum.
                    uKeisan.MIGI_TEI_LEN = recYLall.uYLI.ATSU_METER;
                    rtn = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                    break;
                case 2:
                    // Code 2 performs no lookup: both ends are ATSU_METER, so ATSU_METER=150 gives
                    // 300.
                    uKeisan.HIDARI_TEI_LEN = recYLall.uYLI.ATSU_METER;
                    uKeisan.MIGI_TEI_LEN = recYLall.uYLI.ATSU_METER;
                    rtn = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                    break;
                case 3:
                    // Code 3 uses the cantilever slab upper anchorage on both ends, so a lookup of
                    // 400 gives 800.
                    uKeisan.HIDARI_TEI_LEN = getYSTeichakuTsugiteNagasa(eTEI_TGT.KATASLB_UWA_TEI, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                    uKeisan.MIGI_TEI_LEN = uKeisan.HIDARI_TEI_LEN;
                    rtn = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                    break;
                // In the two-digit codes the tens digit picks the left base: 1 adds dTanKasoHariw
                // and 2 adds dChoKasoHariw to the fixed-argument lookup; a units digit of 1 puts
                // ATSU_METER on the right, and 2 copies the left value.
                case 11:
                    //--- 上下主筋バラ 梁ふかし用
                    uKeisan.HIDARI_TEI_LEN = recYLall.dTanKasoHariw + getYSTeichakuTsugiteNagasa(eTEI_TGT.TYP1_2_0_0, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                    uKeisan.MIGI_TEI_LEN = recYLall.uYLI.ATSU_METER;
                    rtn = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                    break;
                case 12:
                    //--- 上下主筋バラ 梁ふかし用
                    uKeisan.HIDARI_TEI_LEN = recYLall.dTanKasoHariw + getYSTeichakuTsugiteNagasa(eTEI_TGT.TYP1_2_0_0, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                    // The right end copies the left, so with the same numbers the result is 1000.
                    uKeisan.MIGI_TEI_LEN = uKeisan.HIDARI_TEI_LEN;
                    rtn = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                    break;
                case 21:
                    // Same as code 11 but based on dChoKasoHariw.
                    uKeisan.HIDARI_TEI_LEN = recYLall.dChoKasoHariw + getYSTeichakuTsugiteNagasa(eTEI_TGT.TYP1_2_0_0, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                    uKeisan.MIGI_TEI_LEN = recYLall.uYLI.ATSU_METER;
                    rtn = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                    break;
                case 22:
                    // Same as code 12 but based on dChoKasoHariw.
                    uKeisan.HIDARI_TEI_LEN = recYLall.dChoKasoHariw + getYSTeichakuTsugiteNagasa(eTEI_TGT.TYP1_2_0_0, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
                    uKeisan.MIGI_TEI_LEN = uKeisan.HIDARI_TEI_LEN;
                    rtn = (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
                    break;
            }

            // Unlike getCalShukinTekinLen, this total is returned without MRnd20 rounding.
            return rtn;
        }
        #endregion

    }
}
