/*
 * Computes anchorage and splice lengths for a wall's vertical and horizontal bars, one face at a
 * time, and writes them into sCal. setKabeTeichakuLen sends the face to the vertical or the
 * horizontal setter. For each bar end, that setter takes the first source that applies: a splice
 * rule (vertical upper end only), then a per-end calculation class or formula, then a list-level
 * formula or length (vertical only), then the standard kabeKijun rule. Which standard rule is used
 * depends on whether KL.TAIKB_KBN is blank. Bar 1 is always computed, and bar 2 only when its
 * diameter is positive; the sCal coefficients and joint sizes are read here, so they must be set
 * beforehand. The splice-count method either returns its count or diverts it into bGasflg and
 * dGasTgtkasho.
 */
using System.Collections.Generic;

using System.ServiceModel;
using System.ServiceModel.Description;

using K_RC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// N010 壁筋計算クラス
    /// </summary>
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {

        #region メソッド

        #region 定着長取得

        /// <summary>
        /// 壁筋定着長を取得する
        /// </summary>
        /// <param name="idx">種類インデックス</param>
        /// <param name="sConcd">コンクリート強度コード</param>
        /// <param name="sZaicd">材料コード</param>
        /// <param name="iKei">筋径</param>
        /// <returns>定着長</returns>
        private decimal getKabeTeichakuTsugiteNagasa(int idx, string sConcd, string sZaicd, int? iKei)
        {
            // The switch has no default, so an idx outside 1 to 18 returns this 0 without any
            // lookup.
            decimal result = 0;
            // A null diameter is passed on as 0, so this method never fails on a missing diameter,
            // unlike the .Value reads in the setters.
            int iKei2 = (iKei != null) ? iKei.GetValueOrDefault() : 0;
            //種類
            switch (idx)
            {
                #region case文
                // Each case hands one kabeKijun rule group (TYPE, KIGO, KBAI, LEN) to
                // CalTeichakuTsugiteNagasa, together with the concrete code, material code and
                // diameter. Each field is read through .Value, so the four fields of the chosen
                // group must hold values. In this file, callers use only cases 1 to 4 and pick the
                // odd case when KL.TAIKB_KBN is blank.
                case 1:
                    result = CalTeichakuTsugiteNagasa(kabeKijun.FUTSU_SHUKIN_TEI_TYPE.Value
                                                    , kabeKijun.FUTSU_SHUKIN_TEI_KIGO.Value
                                                    , kabeKijun.FUTSU_SHUKIN_TEI_KBAI.Value
                                                    , kabeKijun.FUTSU_SHUKIN_TEI_LEN.Value
                                                    , sConcd, sZaicd, iKei2);
                    break;
                case 2:
                    result = CalTeichakuTsugiteNagasa(kabeKijun.TAIKB_SHUKIN_TEI_TYPE.Value
                                                    , kabeKijun.TAIKB_SHUKIN_TEI_KIGO.Value
                                                    , kabeKijun.TAIKB_SHUKIN_TEI_KBAI.Value
                                                    , kabeKijun.TAIKB_SHUKIN_TEI_LEN.Value
                                                    , sConcd, sZaicd, iKei2);
                    break;
                // Cases 3 and 4 (the SHUKIN_TGT groups) are reached only when the upper end of a
                // vertical bar is treated as a splice in setKabeTatekinTeichakuLen.
                case 3:
                    result = CalTeichakuTsugiteNagasa(kabeKijun.FUTSU_SHUKIN_TGT_TYPE.Value
                                                    , kabeKijun.FUTSU_SHUKIN_TGT_KIGO.Value
                                                    , kabeKijun.FUTSU_SHUKIN_TGT_KBAI.Value
                                                    , kabeKijun.FUTSU_SHUKIN_TGT_LEN.Value
                                                    , sConcd, sZaicd, iKei2);
                    break;
                case 4:
                    result = CalTeichakuTsugiteNagasa(kabeKijun.TAIKB_SHUKIN_TGT_TYPE.Value
                                                    , kabeKijun.TAIKB_SHUKIN_TGT_KIGO.Value
                                                    , kabeKijun.TAIKB_SHUKIN_TGT_KBAI.Value
                                                    , kabeKijun.TAIKB_SHUKIN_TGT_LEN.Value
                                                    , sConcd, sZaicd, iKei2);
                    break;
                // Cases 5 to 8 run FUTSU TEI, FUTSU TGT, TAIKB TEI, TAIKB TGT. Cases 1 to 4 and 9
                // to 18 alternate FUTSU and TAIKB instead, so no single odd/even rule maps an
                // index to its group.
                case 5:
                    result = CalTeichakuTsugiteNagasa(kabeKijun.FUTSU_HOKYO_TEI_TYPE.Value
                                                    , kabeKijun.FUTSU_HOKYO_TEI_KIGO.Value
                                                    , kabeKijun.FUTSU_HOKYO_TEI_KBAI.Value
                                                    , kabeKijun.FUTSU_HOKYO_TEI_LEN.Value
                                                    , sConcd, sZaicd, iKei2);
                    break;
                case 6:
                    result = CalTeichakuTsugiteNagasa(kabeKijun.FUTSU_HOKYO_TGT_TYPE.Value
                                                    , kabeKijun.FUTSU_HOKYO_TGT_KIGO.Value
                                                    , kabeKijun.FUTSU_HOKYO_TGT_KBAI.Value
                                                    , kabeKijun.FUTSU_HOKYO_TGT_LEN.Value
                                                    , sConcd, sZaicd, iKei2);
                    break;
                case 7:
                    result = CalTeichakuTsugiteNagasa(kabeKijun.TAIKB_HOKYO_TEI_TYPE.Value
                                                    , kabeKijun.TAIKB_HOKYO_TEI_KIGO.Value
                                                    , kabeKijun.TAIKB_HOKYO_TEI_KBAI.Value
                                                    , kabeKijun.TAIKB_HOKYO_TEI_LEN.Value
                                                    , sConcd, sZaicd, iKei2);
                    break;
                case 8:
                    result = CalTeichakuTsugiteNagasa(kabeKijun.TAIKB_HOKYO_TGT_TYPE.Value
                                                    , kabeKijun.TAIKB_HOKYO_TGT_KIGO.Value
                                                    , kabeKijun.TAIKB_HOKYO_TGT_KBAI.Value
                                                    , kabeKijun.TAIKB_HOKYO_TGT_LEN.Value
                                                    , sConcd, sZaicd, iKei2);
                    break;
                case 9:
                    result = CalTeichakuTsugiteNagasa(kabeKijun.FUTSU_SLIT_HOKYO_TEI_TYPE.Value
                                                    , kabeKijun.FUTSU_SLIT_HOKYO_TEI_KIGO.Value
                                                    , kabeKijun.FUTSU_SLIT_HOKYO_TEI_KBAI.Value
                                                    , kabeKijun.FUTSU_SLIT_HOKYO_TEI_LEN.Value
                                                    , sConcd, sZaicd, iKei2);
                    break;
                case 10:
                    result = CalTeichakuTsugiteNagasa(kabeKijun.TAIKB_SLIT_HOKYO_TEI_TYPE.Value
                                                    , kabeKijun.TAIKB_SLIT_HOKYO_TEI_KIGO.Value
                                                    , kabeKijun.TAIKB_SLIT_HOKYO_TEI_KBAI.Value
                                                    , kabeKijun.TAIKB_SLIT_HOKYO_TEI_LEN.Value
                                                    , sConcd, sZaicd, iKei2);
                    break;
                case 11:
                    result = CalTeichakuTsugiteNagasa(kabeKijun.FUTSU_SLIT_HOKYO_TGT_TYPE.Value
                                                    , kabeKijun.FUTSU_SLIT_HOKYO_TGT_KIGO.Value
                                                    , kabeKijun.FUTSU_SLIT_HOKYO_TGT_KBAI.Value
                                                    , kabeKijun.FUTSU_SLIT_HOKYO_TGT_LEN.Value
                                                    , sConcd, sZaicd, iKei2);
                    break;
                case 12:
                    result = CalTeichakuTsugiteNagasa(kabeKijun.TAIKB_SLIT_HOKYO_TGT_TYPE.Value
                                                    , kabeKijun.TAIKB_SLIT_HOKYO_TGT_KIGO.Value
                                                    , kabeKijun.TAIKB_SLIT_HOKYO_TGT_KBAI.Value
                                                    , kabeKijun.TAIKB_SLIT_HOKYO_TGT_LEN.Value
                                                    , sConcd, sZaicd, iKei2);
                    break;
                case 13:
                    result = CalTeichakuTsugiteNagasa(kabeKijun.FUTSU_TATE_KAIKO_TEI_TYPE.Value
                                                    , kabeKijun.FUTSU_TATE_KAIKO_TEI_KIGO.Value
                                                    , kabeKijun.FUTSU_TATE_KAIKO_TEI_KBAI.Value
                                                    , kabeKijun.FUTSU_TATE_KAIKO_TEI_LEN.Value
                                                    , sConcd, sZaicd, iKei2);
                    break;
                case 14:
                    result = CalTeichakuTsugiteNagasa(kabeKijun.TAIKB_TATE_KAIKO_TEI_TYPE.Value
                                                    , kabeKijun.TAIKB_TATE_KAIKO_TEI_KIGO.Value
                                                    , kabeKijun.TAIKB_TATE_KAIKO_TEI_KBAI.Value
                                                    , kabeKijun.TAIKB_TATE_KAIKO_TEI_LEN.Value
                                                    , sConcd, sZaicd, iKei2);
                    break;
                case 15:
                    result = CalTeichakuTsugiteNagasa(kabeKijun.FUTSU_YOKO_KAIKO_TEI_TYPE.Value
                                                    , kabeKijun.FUTSU_YOKO_KAIKO_TEI_KIGO.Value
                                                    , kabeKijun.FUTSU_YOKO_KAIKO_TEI_KBAI.Value
                                                    , kabeKijun.FUTSU_YOKO_KAIKO_TEI_LEN.Value
                                                    , sConcd, sZaicd, iKei2);
                    break;
                case 16:
                    result = CalTeichakuTsugiteNagasa(kabeKijun.TAIKB_YOKO_KAIKO_TEI_TYPE.Value
                                                    , kabeKijun.TAIKB_YOKO_KAIKO_TEI_KIGO.Value
                                                    , kabeKijun.TAIKB_YOKO_KAIKO_TEI_KBAI.Value
                                                    , kabeKijun.TAIKB_YOKO_KAIKO_TEI_LEN.Value
                                                    , sConcd, sZaicd, iKei2);
                    break;
                case 17:
                    result = CalTeichakuTsugiteNagasa(kabeKijun.FUTSU_NANA_KAIKO_TEI_TYPE.Value
                                                    , kabeKijun.FUTSU_NANA_KAIKO_TEI_KIGO.Value
                                                    , kabeKijun.FUTSU_NANA_KAIKO_TEI_KBAI.Value
                                                    , kabeKijun.FUTSU_NANA_KAIKO_TEI_LEN.Value
                                                    , sConcd, sZaicd, iKei2);
                    break;
                case 18:
                    result = CalTeichakuTsugiteNagasa(kabeKijun.TAIKB_NANA_KAIKO_TEI_TYPE.Value
                                                    , kabeKijun.TAIKB_NANA_KAIKO_TEI_KIGO.Value
                                                    , kabeKijun.TAIKB_NANA_KAIKO_TEI_KBAI.Value
                                                    , kabeKijun.TAIKB_NANA_KAIKO_TEI_LEN.Value
                                                    , sConcd, sZaicd, iKei2);
                    break;
                    #endregion
            }
            //戻り
            return result;
        }

        #endregion



        #region 定着長取得計算

        /// <summary>
        /// 縦定着長設定
        /// </summary>
        /// <param name="stKbn">計算区分</param>
        /// <param name="sLen">定着長式</param>
        /// <param name="sConCd">コンクリート強度コード</param>
        /// <param name="sZai">材料コード</param>
        /// <param name="iKei">筋径</param>
        /// <param name="dJoin">接合部寸法</param>
        private decimal getTatekinTeichakuLen(string stKbn, string sLen, string sConCd, string sZai, int iKei, decimal dJoin)
        {
            // ret holds the base length chosen by the class, and chkdec holds the rounded half
            // joint size used for comparison.
            decimal ret, chkdec;
            // Class "1" gives L2 and "2" gives L2 plus 0.15. Class "3" gives L2h plus a
            // diameter-dependent extra, and "4" gives the larger of L2h and the rounded half joint
            // size, plus the same extra. Class "5" gives the rounded half joint size alone, and
            // any other class, including an empty one, gives 0.
            switch (stKbn)
            {
                case "1":
                    ret = CalTeichakuTsugiteNagasaShiki("L2", sConCd, sZai, iKei);
                    break;
                case "2":
                    ret = CalTeichakuTsugiteNagasaShiki("L2", sConCd, sZai, iKei) + 0.15m;
                    break;
                case "3":
                    // For diameters above 18 the extra is the "8D" formula result. For 18 and
                    // below it is a fixed 0.15, for example L2h 0.35 plus 0.15 gives 0.50.
                    if (iKei > 18)
                    {
                        ret = CalTeichakuTsugiteNagasaShiki("L2h", sConCd, sZai, iKei);
                        ret += CalTeichakuTsugiteNagasaShiki("8D", sConCd, sZai, iKei);
                    }
                    else
                    {
                        ret = CalTeichakuTsugiteNagasaShiki("L2h", sConCd, sZai, iKei) + 0.15m;
                    }
                    break;
                case "4":
                    ret = CalTeichakuTsugiteNagasaShiki("L2h", sConCd, sZai, iKei);
                    // The half joint size is rounded through MRnd20 before the comparison, and the
                    // base switches to it when L2h is not larger. For example, with L2h at 0.40,
                    // MRnd20 returning 0.45 and a diameter of 16, ret becomes 0.45, then 0.60
                    // before the sLen formula is added.
                    chkdec = CommonUtility.MRnd20(dJoin / 2);
                    if (ret <= chkdec)
                        ret = chkdec;
                    if (iKei > 18)
                        ret += CalTeichakuTsugiteNagasaShiki("8D", sConCd, sZai, iKei);
                    else
                        ret += 0.15m;
                    break;
                case "5":
                    // This class ignores the bar formulas entirely and depends only on the joint
                    // size passed in.
                    ret = CommonUtility.MRnd20(dJoin / 2);
                    break;
                default:
                    ret = 0.0m;
                    break;
            }
            // The sLen formula result is added after every class, including the default. An empty
            // class with a non-empty sLen therefore yields only the formula length, and the
            // setters call this method when either value is non-empty.
            ret += CalTeichakuTsugiteNagasaShiki(sLen, sConCd, sZai, iKei);
            return ret;
        }

        /// <summary>
        /// 横定着長設定
        /// </summary>
        /// <param name="stKbn">計算区分</param>
        /// <param name="sLen">定着長式</param>
        /// <param name="sConCd">コンクリート強度コード</param>
        /// <param name="sZai">材料コード</param>
        /// <param name="iKei">筋径</param>
        /// <param name="dJoinX">接合部寸法X</param>
        /// <param name="dJoinY">接合部寸法Y</param>
        private decimal getYokokinTeichakuLen(string stKbn, string sLen, string sConCd, string sZai, int iKei, decimal dJoinX, decimal dJoinY)
        {
            // Follows the same scheme as the vertical method but takes two joint sizes. Classes
            // "4" and "5" compare L2h with the rounded half of dJoinX or of dJoinY, and "6" and
            // "7" use those rounded halves alone. Class "5" therefore differs in meaning from
            // class "5" of getTatekinTeichakuLen.
            decimal ret, chkdec;

            switch (stKbn)
            {
                case "1":
                    ret = CalTeichakuTsugiteNagasaShiki("L2", sConCd, sZai, iKei);
                    break;
                case "2":
                    ret = CalTeichakuTsugiteNagasaShiki("L2", sConCd, sZai, iKei) + 0.15m;
                    break;
                case "3":
                    if (iKei > 18)
                    {
                        ret = CalTeichakuTsugiteNagasaShiki("L2h", sConCd, sZai, iKei);
                        ret += CalTeichakuTsugiteNagasaShiki("8D", sConCd, sZai, iKei);
                    }
                    else
                    {
                        ret = CalTeichakuTsugiteNagasaShiki("L2h", sConCd, sZai, iKei) + 0.15m;
                    }
                    break;
                case "4":
                    ret = CalTeichakuTsugiteNagasaShiki("L2h", sConCd, sZai, iKei);
                    // The base takes the larger of L2h and the rounded half of dJoinX. For
                    // example, if L2h is 0.50 and MRnd20 returns 0.45, the base stays 0.50, and a
                    // diameter of 22 then adds the "8D" result instead of 0.15.
                    chkdec = CommonUtility.MRnd20(dJoinX / 2);
                    if (ret <= chkdec)
                        ret = chkdec;
                    if (iKei > 18)
                        ret += CalTeichakuTsugiteNagasaShiki("8D", sConCd, sZai, iKei);
                    else
                        ret += 0.15m;
                    break;
                case "5":
                    ret = CalTeichakuTsugiteNagasaShiki("L2h", sConCd, sZai, iKei);
                    // Same as class "4" but measured against dJoinY, so the caller must pass both
                    // sizes of the same end.
                    chkdec = CommonUtility.MRnd20(dJoinY / 2);
                    if (ret <= chkdec)
                        ret = chkdec;
                    if (iKei > 18)
                        ret += CalTeichakuTsugiteNagasaShiki("8D", sConCd, sZai, iKei);
                    else
                        ret += 0.15m;
                    break;
                case "6":
                    // Uses only the rounded half of dJoinX, or of dJoinY for class "7", with no
                    // bar formula in the base.
                    ret = CommonUtility.MRnd20(dJoinX / 2);
                    break;
                case "7":
                    ret = CommonUtility.MRnd20(dJoinY / 2);
                    break;
                default:
                    ret = 0.0m;
                    break;
            }
            // As in the vertical method, the sLen formula result is added on top of whatever class
            // was chosen.
            ret += CalTeichakuTsugiteNagasaShiki(sLen, sConCd, sZai, iKei);
            return ret;
        }

        #endregion





        #region 壁筋配筋結果

        /// <summary>
        /// 縦筋定着長を設定する
        /// </summary>
        /// <param name="eNgkbn">内外区分</param>
        private void setKabeTatekinTeichakuLen(NAIGAI eNgkbn)
        {
            // Every length starts at 0, and 0 is what gets stored for any end or bar that no
            // branch fills.
            decimal ue1 = 0, ue2 = 0;
            decimal shita1 = 0, shita2 = 0;
            // The sashiShita values stay 0 unless the lower end is computed and TATEKIN_KBN is "1"
            // or "5", in which case they take over the lower lengths.
            decimal sashiShita1 = 0, sashiShita2 = 0;
            string stKbnUe, sLenUe, stKbnShita, sLenShita, sZai1, sZai2;
            int? iKei1, iKei2;
            // The concrete strength code is shared by both bars and both ends.
            string sConCd = CommonUtility.IsNullSpace(KL.CON_KYODO_CD);

            //内外別の指定
            if (eNgkbn == NAIGAI.O)
            {
                // The outer face (NAIGAI.O) reads the SOTO per-end settings and bars, and any
                // other face reads the UCHI ones. Nothing below depends on the face until the
                // final store.
                stKbnUe = CommonUtility.IsNullSpace(M.SHUKIN_TEI_KBN_UE_SOTO);
                sLenUe = CommonUtility.IsNullSpace(M.SHUKIN_TEI_LEN_UE_SOTO);
                stKbnShita = CommonUtility.IsNullSpace(M.SHUKIN_TEI_KBN_SHITA_SOTO);
                sLenShita = CommonUtility.IsNullSpace(M.SHUKIN_TEI_LEN_SHITA_SOTO);
                sZai1 = KL.SOTO_TATEKIN_ZAI_CD_1;
                iKei1 = KL.SOTO_TATEKIN_KEI_1;
                sZai2 = KL.SOTO_TATEKIN_ZAI_CD_2;
                iKei2 = KL.SOTO_TATEKIN_KEI_2;
            }
            else
            {
                stKbnUe = CommonUtility.IsNullSpace(M.SHUKIN_TEI_KBN_UE_UCHI);
                sLenUe = CommonUtility.IsNullSpace(M.SHUKIN_TEI_LEN_UE_UCHI);
                stKbnShita = CommonUtility.IsNullSpace(M.SHUKIN_TEI_KBN_SHITA_UCHI);
                sLenShita = CommonUtility.IsNullSpace(M.SHUKIN_TEI_LEN_SHITA_UCHI);
                sZai1 = KL.UCHI_TATEKIN_ZAI_CD_1;
                iKei1 = KL.UCHI_TATEKIN_KEI_1;
                sZai2 = KL.UCHI_TATEKIN_ZAI_CD_2;
                iKei2 = KL.UCHI_TATEKIN_KEI_2;
            }

            //上
            if (sCal.tatekinKeisuUe > 0)
            {
                // The upper end is treated as a splice only when TATEKIN_KBN is "1", "2" or "4"
                // and JOIN_BUI_MOJI_UE is neither "S" nor "FS". In that case the splice overrides
                // any per-end class, formula or list setting.
                bool isTsugite = false;
                string tatekinKbn = CommonUtility.IsNullSpace(M.TATEKIN_KBN);
                if (tatekinKbn == "1" || tatekinKbn == "2" || tatekinKbn == "4")
                {
                    string joinBui = CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_UE);
                    if (joinBui != "S" && joinBui != "FS")
                    {
                        isTsugite = true;
                    }
                }

                // A splice uses kabeKijun case 3, or case 4 when KL.TAIKB_KBN is non-blank.
                if (isTsugite)
                {
                    //継手長
                    if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
                    {
                        ue1 = getKabeTeichakuTsugiteNagasa(3, sConCd, sZai1, iKei1);
                        // iKei2 is nullable, so a null second diameter compares as not greater
                        // than 0 and leaves bar 2 at 0.
                        if (iKei2 > 0)
                            ue2 = getKabeTeichakuTsugiteNagasa(3, sConCd, sZai2, iKei2);
                    }
                    else
                    {
                        ue1 = getKabeTeichakuTsugiteNagasa(4, sConCd, sZai1, iKei1);
                        if (iKei2 > 0)
                            ue2 = getKabeTeichakuTsugiteNagasa(4, sConCd, sZai2, iKei2);
                    }
                }
                else if (stKbnUe != "" || sLenUe != "")
                {
                    //計算区分の指定あり
                    ue1 = getTatekinTeichakuLen(stKbnUe, sLenUe, sConCd, sZai1, iKei1.Value, sCal.joinSunpoUe);
                    // This path and the list path read iKei1.Value, so iKei1 must have a value
                    // whenever a per-end or list setting exists. iKei2.Value is reached only after
                    // the positive check.
                    if (iKei2 > 0)
                        ue2 = getTatekinTeichakuLen(stKbnUe, sLenUe, sConCd, sZai2, iKei2.Value, sCal.joinSunpoUe);
                }
                else if (CommonUtility.IsNullSpace(KL.TATEKIN_UE_TEI_LEN_SHIKI) != "" || KL.TATEKIN_UE_TEI_LEN_METER > 0)
                {
                    //リストの定着長指定
                    ue1 = CalTeichakuTsugiteNagasaShiki(KL.TATEKIN_UE_TEI_LEN_SHIKI, sConCd, sZai1, iKei1.Value) + KL.TATEKIN_UE_TEI_LEN_METER.Value;
                    // The list setting applies when its formula is non-blank or its METER value is
                    // positive, and the result is the formula length plus that value. For example,
                    // a formula giving 0.40 plus a METER of 0.10 gives 0.50.
                    if (iKei2 > 0)
                        ue2 = CalTeichakuTsugiteNagasaShiki(KL.TATEKIN_UE_TEI_LEN_SHIKI, sConCd, sZai2, iKei2.Value) + KL.TATEKIN_UE_TEI_LEN_METER.Value;
                }
                else
                {
                    //基準の定着長
                    if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
                    {
                        // With no splice, per-end or list setting, the standard rule is used: case
                        // 1 when KL.TAIKB_KBN is blank, case 2 otherwise.
                        ue1 = getKabeTeichakuTsugiteNagasa(1, sConCd, sZai1, iKei1);
                        if (iKei2 > 0)
                            ue2 = getKabeTeichakuTsugiteNagasa(1, sConCd, sZai2, iKei2);
                    }
                    else
                    {
                        ue1 = getKabeTeichakuTsugiteNagasa(2, sConCd, sZai1, iKei1);
                        if (iKei2 > 0)
                            ue2 = getKabeTeichakuTsugiteNagasa(2, sConCd, sZai2, iKei2);
                    }
                }
            }
            else
            {
                // A non-positive upper coefficient means no upper length for either bar.
                ue1 = 0;
                ue2 = 0;
            }

            //下
            if (sCal.tatekinKeisuShita > 0)
            {
                // TATEKIN_KBN "2" or "3" clears every lower value, including the sashiShita ones,
                // whatever the coefficient.
                if (M.TATEKIN_KBN == "2" || M.TATEKIN_KBN == "3")
                {
                    shita1 = 0;
                    shita2 = 0;
                    sashiShita1 = 0;
                    sashiShita2 = 0;
                }
                else
                {
                    // The per-end class or formula takes precedence over the list setting, and
                    // joinSunpoShitaHarisei is passed as the joint size. This branch also skips
                    // the HARI_SEI addition further down.
                    if (stKbnShita != "" || sLenShita != "")
                    {
                        //計算区分の指定あり
                        shita1 = getTatekinTeichakuLen(stKbnShita, sLenShita, sConCd, sZai1, iKei1.Value, sCal.joinSunpoShitaHarisei);
                        // Bar 2 uses the same class and formula as bar 1, so only the diameter and
                        // material change.
                        if (iKei2 > 0)
                            shita2 = getTatekinTeichakuLen(stKbnShita, sLenShita, sConCd, sZai2, iKei2.Value, sCal.joinSunpoShitaHarisei);
                    }
                    else
                    {
                        if (CommonUtility.IsNullSpace(KL.TATEKIN_SHITA_TEI_LEN_SHIKI) != "" || KL.TATEKIN_SHITA_TEI_LEN_METER > 0)
                        {
                            //リストの定着長指定
                            shita1 = CalTeichakuTsugiteNagasaShiki(KL.TATEKIN_SHITA_TEI_LEN_SHIKI, sConCd, sZai1, iKei1.Value) + KL.TATEKIN_SHITA_TEI_LEN_METER.Value;
                            // Mirrors the upper list setting: formula length plus the METER value,
                            // for each bar that is present.
                            if (iKei2 > 0)
                                shita2 = CalTeichakuTsugiteNagasaShiki(KL.TATEKIN_SHITA_TEI_LEN_SHIKI, sConCd, sZai2, iKei2.Value) + KL.TATEKIN_SHITA_TEI_LEN_METER.Value;
                        }
                        else
                        {
                            //基準の定着長
                            if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
                            {
                                // Standard lower rule, again case 1 or case 2 depending on
                                // KL.TAIKB_KBN.
                                shita1 = getKabeTeichakuTsugiteNagasa(1, sConCd, sZai1, iKei1);
                                if (iKei2 > 0)
                                    shita2 = getKabeTeichakuTsugiteNagasa(1, sConCd, sZai2, iKei2);
                            }
                            else
                            {
                                shita1 = getKabeTeichakuTsugiteNagasa(2, sConCd, sZai1, iKei1);
                                if (iKei2 > 0)
                                    shita2 = getKabeTeichakuTsugiteNagasa(2, sConCd, sZai2, iKei2);
                            }
                        }

                        //梁成加算
                        if (KL.TATEKIN_SHITA_TEI_HARI_SEI_KASAN_FLG == true)
                        {
                            // Applies only to the list and standard results and adds
                            // joinSunpoShitaHarisei to each computed bar. For example, 0.40 plus
                            // 0.60 gives 1.00.
                            shita1 += sCal.joinSunpoShitaHarisei;
                            if (iKei2 > 0)
                                shita2 += sCal.joinSunpoShitaHarisei;
                        }
                    }

                    //差し筋
                    string tatekinKbn = CommonUtility.IsNullSpace(M.TATEKIN_KBN);
                    // For TATEKIN_KBN "1" or "5", the lower lengths move into the sashiShita
                    // values and are then zeroed. A lower length is therefore stored in only one
                    // of the two places.
                    if (tatekinKbn == "1" || tatekinKbn == "5")
                    {
                        // The copy must happen before the zeroing below, or the sashiShita values
                        // would receive 0.
                        sashiShita1 = shita1;
                        sashiShita2 = shita2;
                        shita1 = 0;
                        shita2 = 0;
                    }
                }
            }
            else
            {
                shita1 = 0;
                shita2 = 0;
                sashiShita1 = 0;
                sashiShita2 = 0;
            }

            // The whole outer or inner set in sCal is overwritten, zeros included, so calling
            // again for the same face replaces the earlier results.
            if (eNgkbn == NAIGAI.O)
            {
                sCal.tSotoChuoTatekinTei.ue1 = ue1;
                sCal.tSotoChuoTatekinTei.ue2 = ue2;
                sCal.tSotoChuoTatekinTei.shita1 = shita1;
                sCal.tSotoChuoTatekinTei.shita2 = shita2;
                sCal.sotoChuoSashikinShita1 = sashiShita1;
                sCal.sotoChuoSashikinShita2 = sashiShita2;
            }
            else
            {
                sCal.tUchiChuoTatekinTei.ue1 = ue1;
                sCal.tUchiChuoTatekinTei.ue2 = ue2;
                sCal.tUchiChuoTatekinTei.shita1 = shita1;
                sCal.tUchiChuoTatekinTei.shita2 = shita2;
                sCal.uchiChuoSashikinShita1 = sashiShita1;
                sCal.uchiChuoSashikinShita2 = sashiShita2;
            }
        }

        /// <summary>
        /// 横筋定着長を設定する
        /// </summary>
        /// <param name="eNgkbn">内外区分</param>
        private void setKabeYokokinTeichakuLen(NAIGAI eNgkbn)
        {
            // Left and right lengths for bar 1 and bar 2 start at 0 and stay there for ends or
            // bars that are not computed.
            decimal hidari1 = 0, hidari2 = 0;
            decimal migi1 = 0, migi2 = 0;
            string stKbnHidari, sLenHidari, stKbnMigi, sLenMigi, sZai1, sZai2;
            int? iKei1, iKei2;
            string sConCd = CommonUtility.IsNullSpace(KL.CON_KYODO_CD);

            //内外別の指定
            if (eNgkbn == NAIGAI.O)
            {
                // The outer face uses the SOTO per-end settings and bars, and any other face uses
                // the UCHI ones.
                stKbnHidari = CommonUtility.IsNullSpace(M.SHUKIN_TEI_KBN_HIDARI_SOTO);
                sLenHidari = CommonUtility.IsNullSpace(M.SHUKIN_TEI_LEN_HIDARI_SOTO);
                stKbnMigi = CommonUtility.IsNullSpace(M.SHUKIN_TEI_KBN_MIGI_SOTO);
                sLenMigi = CommonUtility.IsNullSpace(M.SHUKIN_TEI_LEN_MIGI_SOTO);
                sZai1 = KL.SOTO_YOKOKIN_ZAI_CD_1;
                iKei1 = KL.SOTO_YOKOKIN_KEI_1;
                sZai2 = KL.SOTO_YOKOKIN_ZAI_CD_2;
                iKei2 = KL.SOTO_YOKOKIN_KEI_2;
            }
            else
            {
                stKbnHidari = CommonUtility.IsNullSpace(M.SHUKIN_TEI_KBN_HIDARI_UCHI);
                sLenHidari = CommonUtility.IsNullSpace(M.SHUKIN_TEI_LEN_HIDARI_UCHI);
                stKbnMigi = CommonUtility.IsNullSpace(M.SHUKIN_TEI_KBN_MIGI_UCHI);
                sLenMigi = CommonUtility.IsNullSpace(M.SHUKIN_TEI_LEN_MIGI_UCHI);
                sZai1 = KL.UCHI_YOKOKIN_ZAI_CD_1;
                iKei1 = KL.UCHI_YOKOKIN_KEI_1;
                sZai2 = KL.UCHI_YOKOKIN_ZAI_CD_2;
                iKei2 = KL.UCHI_YOKOKIN_KEI_2;
            }

            //左
            if (sCal.yokokinTeiKeisuHidari > 0)
            {
                // Horizontal bars have no splice or list-level path. A per-end class or formula is
                // used when either is non-empty, and otherwise the standard rule by KL.TAIKB_KBN.
                if (stKbnHidari != "" || sLenHidari != "")
                {
                    // Both left joint sizes are passed so that classes "4" to "7" can choose X or
                    // Y, and this path requires iKei1 to have a value.
                    hidari1 = getYokokinTeichakuLen(stKbnHidari, sLenHidari, sConCd, sZai1, iKei1.Value, sCal.joinSunpoHidariX, sCal.joinSunpoHidariY);
                    if (iKei2 > 0)
                        hidari2 = getYokokinTeichakuLen(stKbnHidari, sLenHidari, sConCd, sZai2, iKei2.Value, sCal.joinSunpoHidariX, sCal.joinSunpoHidariY);
                }
                else if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
                {
                    // The standard rule tolerates a null iKei1, because
                    // getKabeTeichakuTsugiteNagasa turns it into 0.
                    hidari1 = getKabeTeichakuTsugiteNagasa(1, sConCd, sZai1, iKei1);
                    if (iKei2 > 0)
                        hidari2 = getKabeTeichakuTsugiteNagasa(1, sConCd, sZai2, iKei2);
                }
                else
                {
                    hidari1 = getKabeTeichakuTsugiteNagasa(2, sConCd, sZai1, iKei1);
                    if (iKei2 > 0)
                        hidari2 = getKabeTeichakuTsugiteNagasa(2, sConCd, sZai2, iKei2);
                }
            }
            else
            {
                // A non-positive left coefficient leaves both bars without a left length.
                hidari1 = 0;
                hidari2 = 0;
            }

            //右
            if (sCal.yokokinTeiKeisuMigi > 0)
            {
                if (stKbnMigi != "" || sLenMigi != "")
                {
                    // The right end works like the left but with the right-end joint sizes, so the
                    // two ends can differ in class and in result.
                    migi1 = getYokokinTeichakuLen(stKbnMigi, sLenMigi, sConCd, sZai1, iKei1.Value, sCal.joinSunpoMigiX, sCal.joinSunpoMigiY);
                    if (iKei2 > 0)
                        migi2 = getYokokinTeichakuLen(stKbnMigi, sLenMigi, sConCd, sZai2, iKei2.Value, sCal.joinSunpoMigiX, sCal.joinSunpoMigiY);
                }
                else if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
                {
                    migi1 = getKabeTeichakuTsugiteNagasa(1, sConCd, sZai1, iKei1);
                    if (iKei2 > 0)
                        migi2 = getKabeTeichakuTsugiteNagasa(1, sConCd, sZai2, iKei2);
                }
                else
                {
                    migi1 = getKabeTeichakuTsugiteNagasa(2, sConCd, sZai1, iKei1);
                    if (iKei2 > 0)
                        migi2 = getKabeTeichakuTsugiteNagasa(2, sConCd, sZai2, iKei2);
                }
            }
            else
            {
                // A non-positive right coefficient leaves both bars without a right length.
                migi1 = 0;
                migi2 = 0;
            }

            // The four results overwrite the outer or inner set in sCal, depending on the face.
            if (eNgkbn == NAIGAI.O)
            {
                sCal.tSotoChuoYokokinTei.hidari1 = hidari1;
                sCal.tSotoChuoYokokinTei.hidari2 = hidari2;
                sCal.tSotoChuoYokokinTei.migi1 = migi1;
                sCal.tSotoChuoYokokinTei.migi2 = migi2;
            }
            else
            {
                sCal.tUchiChuoYokokinTei.hidari1 = hidari1;
                sCal.tUchiChuoYokokinTei.hidari2 = hidari2;
                sCal.tUchiChuoYokokinTei.migi1 = migi1;
                sCal.tUchiChuoYokokinTei.migi2 = migi2;
            }
        }

        /// <summary>
        /// 壁筋定着長を設定する
        /// </summary>
        /// <param name="eTykbn">縦横区分</param>
        /// <param name="eNgkbn">内外区分</param>
        private void setKabeTeichakuLen(TATEYOKO eTykbn, NAIGAI eNgkbn)
        {
            // Any TATEYOKO value other than Tate goes to the horizontal setter.
            if (eTykbn == TATEYOKO.Tate)
                setKabeTatekinTeichakuLen(eNgkbn);    // 縦筋定着長を設定する
            else
                setKabeYokokinTeichakuLen(eNgkbn);    // 横筋定着長を設定する
        }
        #endregion

        #region ガス圧接対応
        /// <summary>
        /// 壁縦筋の継手箇所数を取得する
        /// </summary>
        /// <param name="iKei">筋径</param>
        /// <param name="dTekinLen">鉄筋長</param>
        /// <param name="dTeiLen">定着長</param>
        private decimal getCalKabeTatekinTgtKasho(int iKei, decimal dTekinLen, decimal dTeiLen)
        {
            decimal result = 0;
            // Gas-pressure handling applies only when KABE_GASATSU_FLG is true, the diameter is at
            // least KABE_GASATSU_KEI and TATEKIN_KBN is blank. All three conditions must hold.
            if (keisanJoken.KABE_GASATSU_FLG == true && iKei >= keisanJoken.KABE_GASATSU_KEI && CommonUtility.IsNullSpace(M.TATEKIN_KBN) == "")
            {
                bGasflg = true;
                // The count is tatekinTgtKeisu plus the CalTsugiteKasho result. For example, 2
                // plus 3 gives 5, which goes into dGasTgtkasho while the method returns 0.
                dGasTgtkasho = sCal.tatekinTgtKeisu + CalTsugiteKasho(iKei, dTekinLen, dTeiLen);
                result = 0.0m;
            }
            else
            {
                // bGasflg and dGasTgtkasho are reset on every call that does not meet the
                // condition, so they reflect only the latest call and must be read before the next
                // one.
                bGasflg = false;
                dGasTgtkasho = 0.0m;
                // Outside the gas case, the same sum is returned directly and dGasTgtkasho stays
                // 0.
                result = sCal.tatekinTgtKeisu + CalTsugiteKasho(iKei, dTekinLen, dTeiLen);
            }
            return result;
        }

        /// <summary>
        /// 壁縦筋の継手箇所数を計算結果から取得する
        /// </summary>
        /// <param name="result">計算結果</param>
        private decimal getCalKabeTatekinTgtKashoResult(K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan result)
        {
            // Casts the result's diameter, bar length and anchorage length and passes them to the
            // counting method, which also updates bGasflg and dGasTgtkasho as a side effect.
            return getCalKabeTatekinTgtKasho((int)result.TEKIN_KEI, (decimal)result.TEKIN_LEN, (decimal)result.TEI_LEN);
        }
        #endregion

        #endregion
    }
}
