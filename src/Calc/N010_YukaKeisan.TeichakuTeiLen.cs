/*
 * Works out the left and right anchorage or splice lengths of slab reinforcement for one
 * calculation record. setShukinSlbTeiLenXTyp1 reads the anchorage class of each end. It gets the
 * joining beam's type code and width through setHariInfoData, then builds each length in one of
 * three ways: a criteria-table lookup through getYukaTeichakuTsugiteNagasa, a beam-kind rule in
 * getCalTeiLen or getCalTeiLenKigo, or a sum built on the joint dimension. The beam-kind rules all
 * branch on sCal.sLstYukaShuKbn: "5" and "6" get special handling, and any other value falls
 * through to the plain lookup or the passed dimension. The lookup reads its criteria from
 * uYukaKijun or uVoidKijun, so sCal and those criteria objects must be filled before any of these
 * methods run.
 */
using System;
using System.ServiceModel;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using CommonUtility = K_RC_COMMON_LIB.Utility.CommonUtility;

namespace K_RC_SERVER.Calc
{
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {

        #region　private処理

        /// <summary>
        /// 梁鉄筋定着接続長さの取得
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="sConcd"></param>
        /// <param name="sZaicd"></param>
        /// <param name="iKei"></param>
        /// <returns></returns>
        private decimal getYukaTeichakuTsugiteNagasa(eTEI_TGT idx, string sConcd, string sZaicd, int? iKei)
        {
            // Stays 0 when idx matches none of the cases below, so a target that is not listed
            // yields a length of 0 rather than an error.
            decimal d = 0;
            // A missing bar diameter is passed on as 0; for example, iKei null gives l = 0 for
            // every case.
            int l = iKei ?? 0;

            // Each case reads one target's type, symbol, multiplier and fixed length from a
            // criteria object and hands them, with the concrete and material codes, to
            // CalTeichakuTsugiteNagasa, so those four criteria must be set for whatever target the
            // caller requests.
            switch (idx)
            {
                case eTEI_TGT.SLAB_UWA_TGT:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.SLAB_UWA_TGT_TYPE.Value, uYukaKijun.SLAB_UWA_TGT_KIGO.Value, uYukaKijun.SLAB_UWA_TGT_KBAI.Value, uYukaKijun.SLAB_UWA_TGT_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.SOBAN_UWA_TGT:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.SOBAN_UWA_TGT_TYPE.Value, uYukaKijun.SOBAN_UWA_TGT_KIGO.Value, uYukaKijun.SOBAN_UWA_TGT_KBAI.Value, uYukaKijun.SOBAN_UWA_TGT_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.SLAB_SHITA_TGT:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.SLAB_SHITA_TGT_TYPE.Value, uYukaKijun.SLAB_SHITA_TGT_KIGO.Value, uYukaKijun.SLAB_SHITA_TGT_KBAI.Value, uYukaKijun.SLAB_SHITA_TGT_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.SOBAN_SHITA_TGT:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.SOBAN_SHITA_TGT_TYPE.Value, uYukaKijun.SOBAN_SHITA_TGT_KIGO.Value, uYukaKijun.SOBAN_SHITA_TGT_KBAI.Value, uYukaKijun.SOBAN_SHITA_TGT_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.KAIKO_TEI:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.KAIKO_TEI_TYPE.Value, uYukaKijun.KAIKO_TEI_KIGO.Value, uYukaKijun.KAIKO_TEI_KBAI.Value, uYukaKijun.KAIKO_TEI_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.KAIKO_TGT:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.KAIKO_TGT_TYPE.Value, uYukaKijun.KAIKO_TGT_KIGO.Value, uYukaKijun.KAIKO_TGT_KBAI.Value, uYukaKijun.KAIKO_TGT_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.KATASLB_HOKYO_TEI:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.KATASLB_HOKYO_TEI_TYPE.Value, uYukaKijun.KATASLB_HOKYO_TEI_KIGO.Value, uYukaKijun.KATASLB_HOKYO_TEI_KBAI.Value, uYukaKijun.KATASLB_HOKYO_TEI_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.KATASLB_HOKYO_TGT:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.KATASLB_HOKYO_TGT_TYPE.Value, uYukaKijun.KATASLB_HOKYO_TGT_KIGO.Value, uYukaKijun.KATASLB_HOKYO_TGT_KBAI.Value, uYukaKijun.KATASLB_HOKYO_TGT_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.SLAB_SHITA_TEI:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.SLAB_SHITA_TEI_TYPE.Value, uYukaKijun.SLAB_SHITA_TEI_KIGO.Value, uYukaKijun.SLAB_SHITA_TEI_KBAI.Value, uYukaKijun.SLAB_SHITA_TEI_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.SOBAN_SHITA_TEI:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.SOBAN_SHITA_TEI_TYPE.Value, uYukaKijun.SOBAN_SHITA_TEI_KIGO.Value, uYukaKijun.SOBAN_SHITA_TEI_KBAI.Value, uYukaKijun.SOBAN_SHITA_TEI_LEN.Value, sConcd, sZaicd, l);
                    break;
                // The VOID_ targets read from uVoidKijun instead of uYukaKijun, so that criteria
                // object must also be loaded before any of these targets is requested.
                case eTEI_TGT.VOID_UWA_TEI:
                    d = CalTeichakuTsugiteNagasa(uVoidKijun.VOID_UWA_TEI_TYPE.Value, uVoidKijun.VOID_UWA_TEI_KIGO.Value, uVoidKijun.VOID_UWA_TEI_KBAI.Value, uVoidKijun.VOID_UWA_TEI_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.VOID_SHITA_TEI:
                    d = CalTeichakuTsugiteNagasa(uVoidKijun.VOID_SHITA_TEI_TYPE.Value, uVoidKijun.VOID_SHITA_TEI_KIGO.Value, uVoidKijun.VOID_SHITA_TEI_KBAI.Value, uVoidKijun.VOID_SHITA_TEI_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.VOID_UWA_TGT:
                    d = CalTeichakuTsugiteNagasa(uVoidKijun.VOID_UWA_TGT_TYPE.Value, uVoidKijun.VOID_UWA_TGT_KIGO.Value, uVoidKijun.VOID_UWA_TGT_KBAI.Value, uVoidKijun.VOID_UWA_TGT_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.VOID_SHITA_TGT:
                    d = CalTeichakuTsugiteNagasa(uVoidKijun.VOID_SHITA_TGT_TYPE.Value, uVoidKijun.VOID_SHITA_TGT_KIGO.Value, uVoidKijun.VOID_SHITA_TGT_KBAI.Value, uVoidKijun.VOID_SHITA_TGT_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.VOID_UWA_YOT_DB:
                    d = CalTeichakuTsugiteNagasa(uVoidKijun.VOID_UWA_YOT_DB_TYPE.Value, uVoidKijun.VOID_UWA_YOT_DB_TYPE.Value, uVoidKijun.VOID_UWA_YOT_DB_KBAI.Value, uVoidKijun.VOID_UWA_YOT_DB_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.VOID_SHITA_YOT_DB:
                    d = CalTeichakuTsugiteNagasa(uVoidKijun.VOID_SHITA_YOT_DB_TYPE.Value, uVoidKijun.VOID_SHITA_YOT_DB_TYPE.Value, uVoidKijun.VOID_SHITA_YOT_DB_KBAI.Value, uVoidKijun.VOID_SHITA_YOT_DB_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.VOID_UWA_YOT_RB:
                    // In this case and in every YOT case from here to the end of the switch, the
                    // symbol argument is the literal 0 rather than a value taken from the
                    // criteria.
                    d = CalTeichakuTsugiteNagasa(uVoidKijun.VOID_UWA_YOT_RB_TYPE.Value, 0, uVoidKijun.VOID_UWA_YOT_RB_KBAI.Value, uVoidKijun.VOID_UWA_YOT_RB_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.VOID_SHITA_YOT_RB:
                    d = CalTeichakuTsugiteNagasa(uVoidKijun.VOID_SHITA_YOT_RB_TYPE.Value, 0, uVoidKijun.VOID_SHITA_YOT_RB_KBAI.Value, uVoidKijun.VOID_SHITA_YOT_RB_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.SLAB_UWA_TEI:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.SLAB_UWA_TEI_TYPE.Value, uYukaKijun.SLAB_UWA_TEI_KIGO.Value, uYukaKijun.SLAB_UWA_TEI_KBAI.Value, uYukaKijun.SLAB_UWA_TEI_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.SOBAN_UWA_TEI:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.SOBAN_UWA_TEI_TYPE.Value, uYukaKijun.SOBAN_UWA_TEI_KIGO.Value, uYukaKijun.SOBAN_UWA_TEI_KBAI.Value, uYukaKijun.SOBAN_UWA_TEI_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.KATASLB_UWA_TEI:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.KATASLB_UWA_TEI_TYPE.Value, uYukaKijun.KATASLB_UWA_TEI_KIGO.Value, uYukaKijun.KATASLB_UWA_TEI_KBAI.Value, uYukaKijun.KATASLB_UWA_TEI_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.KATASLB_SHITA_TEI:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.KATASLB_SHITA_TEI_TYPE.Value, uYukaKijun.KATASLB_SHITA_TEI_KIGO.Value, uYukaKijun.KATASLB_SHITA_TEI_KBAI.Value, uYukaKijun.KATASLB_SHITA_TEI_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.SLAB_UWA_YOT_DB:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.SLAB_UWA_YOT_DB_TYPE.Value, 0, uYukaKijun.SLAB_UWA_YOT_DB_KBAI.Value, uYukaKijun.SLAB_UWA_YOT_DB_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.SLAB_UWA_YOT_RB:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.SLAB_UWA_YOT_RB_TYPE.Value, 0, uYukaKijun.SLAB_UWA_YOT_RB_KBAI.Value, uYukaKijun.SLAB_UWA_YOT_RB_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.SOBAN_UWA_YOT_DB:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.SOBAN_UWA_YOT_DB_TYPE.Value, 0, uYukaKijun.SOBAN_UWA_YOT_DB_KBAI.Value, uYukaKijun.SOBAN_UWA_YOT_DB_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.SOBAN_UWA_YOT_RB:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.SOBAN_UWA_YOT_RB_TYPE.Value, 0, uYukaKijun.SOBAN_UWA_YOT_RB_KBAI.Value, uYukaKijun.SOBAN_UWA_YOT_RB_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.SLAB_SHITA_YOT_DB:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.SLAB_SHITA_YOT_DB_TYPE.Value, 0, uYukaKijun.SLAB_SHITA_YOT_DB_KBAI.Value, uYukaKijun.SLAB_SHITA_YOT_DB_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.SLAB_SHITA_YOT_RB:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.SLAB_SHITA_YOT_RB_TYPE.Value, 0, uYukaKijun.SLAB_SHITA_YOT_RB_KBAI.Value, uYukaKijun.SLAB_SHITA_YOT_RB_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.SOBAN_SHITA_YOT_DB:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.SOBAN_SHITA_YOT_DB_TYPE.Value, 0, uYukaKijun.SOBAN_SHITA_YOT_DB_KBAI.Value, uYukaKijun.SOBAN_SHITA_YOT_DB_LEN.Value, sConcd, sZaicd, l);
                    break;
                case eTEI_TGT.SOBAN_SHITA_YOT_RB:
                    d = CalTeichakuTsugiteNagasa(uYukaKijun.SOBAN_SHITA_YOT_RB_TYPE.Value, 0, uYukaKijun.SOBAN_SHITA_YOT_RB_KBAI.Value, uYukaKijun.SOBAN_SHITA_YOT_RB_LEN.Value, sConcd, sZaicd, l);
                    break;
            }

            return d;
        }


        /// <summary>
        /// 梁鉄筋定着接続長さ値
        /// </summary>
        /// <param name="eTgtIdx">index</param>
        /// <param name="sZai">鉄筋材種programID</param>
        /// <param name="iKei">鉄筋径</param>
        /// <param name="iHariCode">端部定着方法（梁）FROM文中T.TEI_HOHO_XX</param>
        /// <param name="dHarihaba">Q_HARI_HABA.HARI_HABA_METER</param>
        /// <param name="sJoinFloor">キー.取込仕様・接合部キー.階情報</param>
        /// <param name="iTfg">取込FG</param>
        private decimal getYukaTeityaku1(
            eTEI_TGT eTgtIdx,
            string sZai,
            int iKei,
            int iHariCode,
            decimal dHarihaba,
            string sJoinFloor,
            int iTfg
            )
        {
            // Starts at 0 and is returned unchanged when kind "5" comes with an iTfg other than 1
            // or 2.
            decimal d = 0;

            // The kind code held in sCal chooses the rule; any value other than "5" or "6" goes to
            // the default table lookup.
            switch (sCal.sLstYukaShuKbn)
            {
                case "5":// 小梁
                    // For kind "5", iTfg 1 takes the criteria-table length, while iTfg 2 takes the
                    // fixed sCal.dLstKakarim without any lookup.
                    if (iTfg == 1)
                    {
                        d = getYukaTeichakuTsugiteNagasa(eTgtIdx, sCal.sLstConkyoCd, sZai, iKei);
                    }
                    else if (iTfg == 2)
                    {
                        d = sCal.dLstKakarim;
                    }
                    break;
                case "6":// 洋梁
                    // Beam code 5 replaces the table length with the beam width. When sJoinFloor
                    // is "1", a width of 0.6 is halved to 0.3 and then passed to MRnd30; otherwise
                    // the whole width is used.
                    if (iHariCode == 5)
                    {
                        if (sJoinFloor == "1")
                        {
                            d = CommonUtility.MRnd30(dHarihaba / 2);
                        }
                        else
                        {
                            d = dHarihaba;
                        }
                    }
                    else
                    {
                        // Any other beam code under kind "6" falls back to the criteria-table
                        // length.
                        d = getYukaTeichakuTsugiteNagasa(eTgtIdx, sCal.sLstConkyoCd, sZai, iKei);
                    }
                    break;
                default: // 普通
                    d = getYukaTeichakuTsugiteNagasa(eTgtIdx, sCal.sLstConkyoCd, sZai, iKei);
                    break;
            }
            return d;
        }

        /// <summary>
        /// 梁鉄筋定着接続長さ値
        /// </summary>
        /// <param name="iHariCode">端部定着方法（梁）FROM文中T.TEI_HOHO_XX</param>
        /// <param name="dHarihaba">Q_HARI_HABA.HARI_HABA_METER</param>
        /// <param name="sJoinFloor">キー.取込仕様⇒接合部キー.階情報</param>
        /// <param name="iTfg">取込FG</param>
        /// <param name="dXYSunpo">梁配筋情報値 X,Y寸法</param>
        private decimal getYukaTeityakuNon(
            int iHariCode,
            decimal dHarihaba,
            string sJoinFloor,
            int iTfg,
            decimal dXYSunpo)
        {
            // Starts at 0 and is returned unchanged when kind "5" comes with an iTfg other than 1
            // or 2.
            decimal d = 0;

            // Uses the same branching as getYukaTeityaku1, but every branch that would do a table
            // lookup there returns the caller's dXYSunpo here, so no criteria object is read.
            switch (sCal.sLstYukaShuKbn)
            {
                case "5":// 小梁
                    if (iTfg == 1)
                    {
                        // Kind "5" with iTfg 1 takes the passed dimension as it stands.
                        d = dXYSunpo;
                    }
                    else if (iTfg == 2)
                    {
                        d = sCal.dLstKakarim;
                    }
                    break;
                case "6":// 洋梁
                    if (iHariCode == 5)
                    {
                        // As in getYukaTeityaku1, beam code 5 uses the beam width, halved and
                        // passed to MRnd30 only when sJoinFloor is "1".
                        if (sJoinFloor == "1")
                        {
                            d = CommonUtility.MRnd30(dHarihaba / 2);
                        }
                        else
                        {
                            d = dHarihaba;
                        }
                    }
                    else
                    {
                        d = dXYSunpo;
                    }
                    break;
                default: // 普通
                    d = dXYSunpo;
                    break;
            }
            return d;
        }

        /// <summary>
        /// Q_HARI_HABAから端部定着区分(＝梁端部情報の定着方法②の値のセット値)と梁幅を取得して返す
        /// </summary>
        /// <param name="sBui">フル配筋情報部位</param>
        /// <param name="sKigo">フル配筋情報記号</param>
        /// <param name="dKigoSunpo">フル配筋情報長さ</param>
        /// <param name="iKaiCode">配筋情報配列1周目？２周目？</param>
        /// <param name="sHariCode">Q_HARI_HABA.HARI_SHUBETSU_KBN→出力</param>
        /// <param name="dHarihaba">使用：Q_HARI_HABA.HARI_HABA_METER→出力</param>
        private void setHariInfoData(string sBui, string sKigo, decimal? dKigoSunpo, int iKaiCode, ref string sHariCode, ref decimal dHarihaba)
        {
            // The part text is normalised before it is mapped to a code; a code of 0 from
            // GetBuicharToCode is treated as an unknown part.
            string sBuiMoji = CommonUtility.IsNullSpace(sBui);
            int i = GetBuicharToCode(sBuiMoji);

            // There are three outcomes. A known part with a non-blank symbol is looked up in the
            // beam list. An unknown part with a non-zero length is treated as beam code "1" with
            // that length as its width. Anything else clears both outputs.
            if (i != 0 && CommonUtility.IsNullSpace(sKigo) != "")
            {
                // For FG and FB parts the second pass (iKaiCode 2) reuses key 1, so both passes
                // find the same beam entry; every other part uses iKaiCode as given.
                int key = iKaiCode;
                switch (sBuiMoji)
                {
                    case "FG":
                    case "FB":
                        if (iKaiCode == 2)
                        {
                            key = 1;
                        }
                        break;
                }

                UdtHariListIndex w_udtHari = GetHariListidx(sBui, sKigo, key, 0);

                // When no entry is found, both outputs are reset rather than left holding the
                // caller's earlier values.
                if (w_udtHari != null)
                {
                    sHariCode = w_udtHari.HARI_SHUBETSU_KBN;
                    // A null width in the beam entry is reported as 0.
                    dHarihaba = w_udtHari.HARI_HABA_METER ?? 0;
                }
                else
                {
                    sHariCode = "";
                    dHarihaba = 0;
                }
            }
            else if (i == 0 && (dKigoSunpo ?? 0) != 0)
            {
                // For example, an unknown part with a length of 0.25 gives code "1" and a width of
                // MRnd30(0.25); a null length counts as 0 and falls to the clearing branch.
                sHariCode = "1";
                dHarihaba = CommonUtility.MRnd30(dKigoSunpo);
            }
            else
            {
                sHariCode = "";
                dHarihaba = 0;
            }
        }


        /// <summary>
        /// 鉄筋定着接続長さ
        /// </summary>
        /// <param name="eIdx"></param>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="sRinsetsuUmu"></param>
        /// <param name="sHaricode"></param>
        /// <param name="dHarihaba"></param>
        /// <param name="eUDfg"></param>
        /// <returns></returns>
        private decimal getCalTeiLen(eTEI_TGT eIdx, string sZai, int? iKei, string sRinsetsuUmu, string sHaricode, decimal dHarihaba, eUD_FLG eUDfg)
        {
            // Stays 0 for kind "5" when eUDfg is neither top bar nor bottom bar.
            decimal d = 0;
            switch (sCal.sLstYukaShuKbn)
            {
                case "5":// 小梁
                    // For kind "5" the bar position decides the result: top bars take the
                    // criteria-table length, bottom bars the fixed sCal.dLstKakarim.
                    switch (eUDfg)
                    {
                        case eUD_FLG.上筋:
                            d = getYukaTeichakuTsugiteNagasa(eIdx, sCal.sLstConkyoCd, sZai, iKei);
                            break;
                        case eUD_FLG.下筋:
                            d = sCal.dLstKakarim;// ※要変数：小梁の場合、呼出しで変数を指定する。
                            break;
                    }
                    break;
                case "6":// 洋梁
                    // The beam code is trimmed before the comparison, so a padded " 5" also
                    // matches.
                    if (sHaricode.Trim() == "5")
                    {
                        // The neighbour flag "1" halves the width before rounding with M_Round(…,
                        // 3, 0); for example, a width of 0.5 goes in as 0.25.
                        if (CommonUtility.IsNullSpace(sRinsetsuUmu) == "1")
                        {
                            d = (decimal)CommonUtility.M_Round(dHarihaba / 2, 3, 0);
                        }
                        else
                        {
                            d = dHarihaba;
                        }
                    }
                    else
                    {
                        // Any other beam code falls back to the criteria-table length, just as the
                        // default kind does.
                        d = getYukaTeichakuTsugiteNagasa(eIdx, sCal.sLstConkyoCd, sZai, iKei);
                    }
                    break;
                default: // 普通
                    d = getYukaTeichakuTsugiteNagasa(eIdx, sCal.sLstConkyoCd, sZai, iKei);
                    break;
            }
            return d;
        }


        /// <summary>
        /// 鉄筋定着接続長さ
        /// </summary>
        /// <param name="dSunpo"></param>
        /// <param name="sRinsetsuUmu"></param>
        /// <param name="sHaricode"></param>
        /// <param name="dHarihaba"></param>
        /// <param name="eUDfg"></param>
        private decimal getCalTeiLenKigo(decimal? dSunpo, string sRinsetsuUmu, string sHaricode, decimal dHarihaba, eUD_FLG eUDfg)
        {
            // Starts at 0 and stays 0 for kind "5" when eUDfg is neither top bar nor bottom bar.
            decimal? d = 0;
            // A null dimension is treated as 0, so every branch that returns the dimension returns
            // 0 for it.
            dSunpo = dSunpo ?? 0;

            // Mirrors getCalTeiLen, but wherever that method does a table lookup this one returns
            // the passed dimension. Here the beam code must equal "5" exactly, with no trimming.
            switch (sCal.sLstYukaShuKbn)
            {
                case "5":// 小梁
                    switch (eUDfg)
                    {
                        case eUD_FLG.上筋:
                            d = dSunpo;
                            break;
                        case eUD_FLG.下筋:
                            d = sCal.dLstKakarim;// ※要変数：小梁の場合、呼出しで変数を指定する。
                            break;
                    }
                    break;
                case "6":// 洋梁
                    if (sHaricode == "5")
                    {
                        // The neighbour flag "1" halves the width and rounds it with M_Round(…, 3,
                        // 0); any other flag uses the whole width.
                        if (CommonUtility.IsNullSpace(sRinsetsuUmu) == "1")
                        {
                            d = (decimal)CommonUtility.M_Round(dHarihaba / 2, 3, 0);
                        }
                        else
                        {
                            d = dHarihaba;
                        }
                    }
                    else
                    {
                        d = dSunpo;
                    }
                    break;
                default: // 普通
                    d = dSunpo;
                    break;
            }
            return d ?? 0;
        }


        /// <summary>
        ///「鉄筋定着接続長さ」左・右を取得（普通・スット型スラブ用）
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="uKeisan"></param>
        private void setShukinSlbTeiLenXTyp1(string sZai, int? iKei, UdtKeisan uKeisan)
        {

            string g_sHariCode1 = "";
            decimal g_dHarihaba1 = 0;
            decimal g_dTeTeiLen = 0;
            decimal g_dMiTeiLen = 0;

            // Both ends use the top-bar slab target and the top-bar flag, so only the joint, beam
            // and class data differ between the two halves below.
            eTEI_TGT g_TgtIdx = eTEI_TGT.SLAB_UWA_TEI;

            eUD_FLG g_UDfg = eUD_FLG.上筋;

            // The beam code and width for the first end are filled from the X_1 joint fields
            // before the class switch, because classes "1" and "" both depend on them.
            setHariInfoData(H.JOIN_BUI_MOJI_X_1, H.JOIN_KIGO_X_1, H.JOIN_SUNPO_X_1_METER, T.KAI_SEQ.Value, ref g_sHariCode1, ref g_dHarihaba1);
            // The anchorage class of the first end picks how the left length is built; a class
            // that is not listed leaves it at 0.
            switch (CommonUtility.IsNullSpace(H.TEI_KBN_X_1))
            {
                case "1":
                    g_dTeTeiLen = getCalTeiLen(g_TgtIdx, sZai, iKei, H.RINSETSU_YUKA_SHIJI_X_1, g_sHariCode1, g_dHarihaba1, g_UDfg);
                    break;
                case "2":// モルタル定着長さ
                    // Class "2" adds the joint dimension dJoinSunpoX1 to the L2 formula length
                    // from CalTeichakuTsugiteNagasaShiki.
                    g_dTeTeiLen = sCal.dJoinSunpoX1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "3":
                case "4":
                    // Classes "3" and "4" ignore the joint and beam data and take the plain
                    // criteria-table length.
                    g_dTeTeiLen = getYukaTeichakuTsugiteNagasa(g_TgtIdx, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    // Class "5" adds the joint dimension to keisanJoken.YUKA_TEI_SHIJI_YOT divided
                    // by 1000 and rounded by MRnd20; for example, 50 becomes 0.05 before rounding.
                    g_dTeTeiLen = sCal.dJoinSunpoX1 + CommonUtility.MRnd20((decimal?)keisanJoken.YUKA_TEI_SHIJI_YOT / 1000);// エア管厚み
                    break;
                case "X":
                    // Class "X" uses Y.SENTAN_ATSU_METER directly, so that value must be set
                    // whenever this class appears.
                    g_dTeTeiLen = Y.SENTAN_ATSU_METER.Value;
                    break;
                case "":
                    // A blank class starts from the joint dimension, which getCalTeiLenKigo can
                    // still replace with the fixed value or the beam width depending on the kind
                    // and beam code.
                    g_dTeTeiLen = getCalTeiLenKigo(sCal.dJoinSunpoX1, H.RINSETSU_YUKA_SHIJI_X_1, g_sHariCode1, g_dHarihaba1, g_UDfg);
                    break;
            }

            string g_sHariCode2 = "";
            decimal g_dHarihaba2 = 0;
            // The second end repeats the same steps with the X_2 joint fields and dJoinSunpoX2,
            // keeping its beam code and width in separate locals.
            setHariInfoData(H.JOIN_BUI_MOJI_X_2, H.JOIN_KIGO_X_2, H.JOIN_SUNPO_X_2_METER, T.KAI_SEQ.Value, ref g_sHariCode2, ref g_dHarihaba2);
            switch (CommonUtility.IsNullSpace(H.TEI_KBN_X_2))
            {
                case "1":
                    g_dMiTeiLen = getCalTeiLen(g_TgtIdx, sZai, iKei, H.RINSETSU_YUKA_SHIJI_X_2, g_sHariCode2, g_dHarihaba2, g_UDfg);
                    break;
                case "2":// モルタル定着長さ
                    g_dMiTeiLen = sCal.dJoinSunpoX2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "3":
                case "4":
                    g_dMiTeiLen = getYukaTeichakuTsugiteNagasa(g_TgtIdx, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    g_dMiTeiLen = (sCal.dJoinSunpoX2 + CommonUtility.MRnd20((decimal?)keisanJoken.YUKA_TEI_SHIJI_YOT / 1000));// エア管厚み
                    break;
                case "X":
                    g_dMiTeiLen = Y.SENTAN_ATSU_METER.Value;
                    break;
                case "":
                    g_dMiTeiLen = getCalTeiLenKigo(sCal.dJoinSunpoX2, H.RINSETSU_YUKA_SHIJI_X_2, g_sHariCode2, g_dHarihaba2, g_UDfg);
                    break;
            }
            // Results are written only at the end: the first end goes to HIDARI_TEI_LEN and the
            // second to MIGI_TEI_LEN. Both are overwritten even when an unlisted class left a
            // length at 0.
            uKeisan.HIDARI_TEI_LEN = g_dTeTeiLen;
            uKeisan.MIGI_TEI_LEN = g_dMiTeiLen;

        }

        #endregion　private処理

    }
}
