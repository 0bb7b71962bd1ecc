/*
 * Computes the two end lengths HIDARI_TEI_LEN and MIGI_TEI_LEN of a ud.UdtKeisan for slab and
 * soban members, in an X or a Y variant and a Typ2 or Typ3 variant. Each setter handles end 1 and
 * then end 2. For each end it reads a code with uti.IsNullSpace(H.TEI_KBN_...) and switches on "1"
 * to "5", "X" or "". setHariInfoData writes buiMoji and hirosa by ref before each end's switch, so
 * each end sees only its own values. getShukinTeiLenCase7 chooses a Typ2 setter from
 * sCal.iLstBuiCd, itcfg and sCal.sTtFlg, then returns the sum of the two ends.
 */
using System.Web;
using System.Web.UI;
using ud = K_RC_COMMON_LIB.DataObject.UserDataType;
using uti = K_RC_COMMON_LIB.Utility.CommonUtility;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 床計算を行うクラス
    /// </summary>
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {

        #region -- シキ長さ系の関数 --

        /// <summary>
        /// シキ長さ左右をタイプ２で取得
        /// </summary>
        /// <param name="sZai">材料</param>
        /// <param name="iKei">径</param>
        /// <param name="uKeisan">計算データ</param>
        private void setShukinSlbTeiLenXTyp2(string sZai, int? iKei, ud.UdtKeisan uKeisan)
        {
            // Each end starts at 0, so a TEI_KBN code that matches no case leaves that end's
            // length at 0 when it is written to uKeisan.
            string buiMoji = "";
            decimal hirosa = 0;
            decimal JoinSunpoLen1 = 0;
            decimal JoinSunpoLen2 = 0;

            // The slab Typ2 setters fix the target to SLAB_SHITA_TEI and the flag to 下筋. Both go
            // to getCalTeiLen, and the target also goes to getYukaTeichakuTsugiteNagasa. The Typ3
            // setters use KATASLB_UWA_TEI and 上筋 instead.
            eTEI_TGT eTgt = eTEI_TGT.SLAB_SHITA_TEI;
            eUD_FLG eUDFlg = eUD_FLG.下筋;

            // This must run before the end-1 switch, because cases "1" and "" read the buiMoji and
            // hirosa values it writes from the X_1 join fields and T.KAI_SEQ.Value.
            setHariInfoData(H.JOIN_BUI_MOJI_X_1, H.JOIN_KIGO_X_1, H.JOIN_SUNPO_X_1_METER, T.KAI_SEQ.Value,
                                ref buiMoji, ref hirosa);
            // In Typ2, "1" uses getCalTeiLen and "2" or "5" use a lookup by target and
            // sCal.sLstConkyoCd. "3" and "4" add a formula result to the stored join size. "X"
            // gives zero, and "" starts from the join size through getCalTeiLenKigo.
            switch (uti.IsNullSpace(H.TEI_KBN_X_1))
            {
                case "1": JoinSunpoLen1 = getCalTeiLen(eTgt, sZai, iKei, H.RINSETSU_YUKA_SHIJI_X_1, buiMoji, hirosa, eUDFlg); break;
                case "2":
                case "5": JoinSunpoLen1 = getYukaTeichakuTsugiteNagasa(eTgt, sCal.sLstConkyoCd, sZai, iKei); break;
                // Codes "3" and "4" differ only in the formula name passed, "L2" or "L4". For
                // example, with dJoinSunpoX1 = 1.5 and a formula result of 0.4, the end length is
                // 1.9.
                case "3": JoinSunpoLen1 = sCal.dJoinSunpoX1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei); break;
                case "4": JoinSunpoLen1 = sCal.dJoinSunpoX1 + CalTeichakuTsugiteNagasaShiki("L4", sCal.sLstConkyoCd, sZai, iKei); break;
                // For the slab Typ2 setters "X" means zero length. The soban setters use
                // SENTAN_ATSU_METER for "X" instead.
                case "X": JoinSunpoLen1 = 0; break;
                case "": JoinSunpoLen1 = getCalTeiLenKigo(sCal.dJoinSunpoX1, H.RINSETSU_YUKA_SHIJI_X_1, buiMoji, hirosa, eUDFlg); break;
            }

            // This overwrites buiMoji and hirosa with the X_2 data, so the end-1 values are gone
            // after this call. Any end-1 work that needs them must stay above this line.
            setHariInfoData(H.JOIN_BUI_MOJI_X_2, H.JOIN_KIGO_X_2, H.JOIN_SUNPO_X_2_METER, T.KAI_SEQ.Value,
                                ref buiMoji, ref hirosa);

            switch (uti.IsNullSpace(H.TEI_KBN_X_2))
            {
                case "1": JoinSunpoLen2 = getCalTeiLen(eTgt, sZai, iKei, H.RINSETSU_YUKA_SHIJI_X_2, buiMoji, hirosa, eUDFlg); break;
                case "2":
                case "5": JoinSunpoLen2 = getYukaTeichakuTsugiteNagasa(eTgt, sCal.sLstConkyoCd, sZai, iKei); break;
                case "3": JoinSunpoLen2 = sCal.dJoinSunpoX2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei); break;
                case "4": JoinSunpoLen2 = sCal.dJoinSunpoX2 + CalTeichakuTsugiteNagasaShiki("L4", sCal.sLstConkyoCd, sZai, iKei); break;
                case "X": JoinSunpoLen2 = 0; break;
                case "": JoinSunpoLen2 = getCalTeiLenKigo(sCal.dJoinSunpoX2, H.RINSETSU_YUKA_SHIJI_X_2, buiMoji, hirosa, eUDFlg); break;
            }

            // Both ends are always written, including zeros. A later sum of the two ends therefore
            // never reads a value left from an earlier call.
            uKeisan.HIDARI_TEI_LEN = JoinSunpoLen1;
            uKeisan.MIGI_TEI_LEN = JoinSunpoLen2;
        }

        /// <summary>
        /// Y-direction twin of the X setter above: same target, flag and case mapping, but it reads
        /// the Y_1/Y_2 join fields, TEI_KBN_Y_1/Y_2 and dJoinSunpoY1/Y2.
        /// </summary>
        private void setShukinSlbTeiLenYTyp2(string sZai, int? iKei, ud.UdtKeisan uKeisan)
        {
            string buiMoji = "";
            decimal hirosa = 0;
            decimal JoinSunpoLen1 = 0;
            decimal JoinSunpoLen2 = 0;

            eTEI_TGT eTgt = eTEI_TGT.SLAB_SHITA_TEI;
            eUD_FLG eUDFlg = eUD_FLG.下筋;

            // As in the X version, this must come before the end-1 switch because cases "1" and ""
            // consume buiMoji and hirosa.
            setHariInfoData(H.JOIN_BUI_MOJI_Y_1, H.JOIN_KIGO_Y_1, H.JOIN_SUNPO_Y_1_METER, T.KAI_SEQ.Value,
                                ref buiMoji, ref hirosa);
            switch (uti.IsNullSpace(H.TEI_KBN_Y_1))
            {
                case "1": JoinSunpoLen1 = getCalTeiLen(eTgt, sZai, iKei, H.RINSETSU_YUKA_SHIJI_Y_1, buiMoji, hirosa, eUDFlg); break;
                case "2":
                case "5": JoinSunpoLen1 = getYukaTeichakuTsugiteNagasa(eTgt, sCal.sLstConkyoCd, sZai, iKei); break;
                case "3": JoinSunpoLen1 = sCal.dJoinSunpoY1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei); break;
                case "4": JoinSunpoLen1 = sCal.dJoinSunpoY1 + CalTeichakuTsugiteNagasaShiki("L4", sCal.sLstConkyoCd, sZai, iKei); break;
                case "X": JoinSunpoLen1 = 0; break;
                case "": JoinSunpoLen1 = getCalTeiLenKigo(sCal.dJoinSunpoY1, H.RINSETSU_YUKA_SHIJI_Y_1, buiMoji, hirosa, eUDFlg); break;
            }

            setHariInfoData(H.JOIN_BUI_MOJI_Y_2, H.JOIN_KIGO_Y_2, H.JOIN_SUNPO_Y_2_METER, T.KAI_SEQ.Value,
                                ref buiMoji, ref hirosa);

            switch (uti.IsNullSpace(H.TEI_KBN_Y_2))
            {
                case "1": JoinSunpoLen2 = getCalTeiLen(eTgt, sZai, iKei, H.RINSETSU_YUKA_SHIJI_Y_2, buiMoji, hirosa, eUDFlg); break;
                case "2":
                case "5": JoinSunpoLen2 = getYukaTeichakuTsugiteNagasa(eTgt, sCal.sLstConkyoCd, sZai, iKei); break;
                case "3": JoinSunpoLen2 = sCal.dJoinSunpoY2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei); break;
                case "4": JoinSunpoLen2 = sCal.dJoinSunpoY2 + CalTeichakuTsugiteNagasaShiki("L4", sCal.sLstConkyoCd, sZai, iKei); break;
                case "X": JoinSunpoLen2 = 0; break;
                case "": JoinSunpoLen2 = getCalTeiLenKigo(sCal.dJoinSunpoY2, H.RINSETSU_YUKA_SHIJI_Y_2, buiMoji, hirosa, eUDFlg); break;
            }

            uKeisan.HIDARI_TEI_LEN = JoinSunpoLen1;
            uKeisan.MIGI_TEI_LEN = JoinSunpoLen2;
        }

        /// <summary>
        /// The soban X setter calls no setHariInfoData, and no case here reads buiMoji or hirosa.
        /// Code "1" is folded into the same lookup as "2" and "5".
        /// </summary>
        private void setShukinSbnTeiLenXTyp2(string sZai, int? iKei, ud.UdtKeisan uKeisan)
        {
            decimal JoinSunpoLen1 = 0;
            decimal JoinSunpoLen2 = 0;
            // SOBAN_SHITA_TEI is the only target used here, and no upper or lower flag is passed
            // by any case in this method.
            eTEI_TGT eTgt = eTEI_TGT.SOBAN_SHITA_TEI;

            switch (uti.IsNullSpace(H.TEI_KBN_X_1))
            {
                case "1":
                case "2":
                case "5": JoinSunpoLen1 = getYukaTeichakuTsugiteNagasa(eTgt, sCal.sLstConkyoCd, sZai, iKei); break;
                case "3": JoinSunpoLen1 = sCal.dJoinSunpoX1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei); break;
                case "4": JoinSunpoLen1 = sCal.dJoinSunpoX1 + CalTeichakuTsugiteNagasaShiki("L4", sCal.sLstConkyoCd, sZai, iKei); break;
                // "X" takes SENTAN_ATSU_METER with null treated as 0. Unlike the Typ3 slab
                // setters, there is no fallback to ATSU_METER when the result is zero.
                case "X": JoinSunpoLen1 = Y.SENTAN_ATSU_METER ?? 0; break;
                // An empty code uses the stored join size as is, with no adjustment through
                // getCalTeiLenKigo.
                case "": JoinSunpoLen1 = sCal.dJoinSunpoX1; break;
            }

            switch (uti.IsNullSpace(H.TEI_KBN_X_2))
            {
                case "1":
                case "2":
                case "5": JoinSunpoLen2 = getYukaTeichakuTsugiteNagasa(eTgt, sCal.sLstConkyoCd, sZai, iKei); break;
                case "3": JoinSunpoLen2 = sCal.dJoinSunpoX2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei); break;
                case "4": JoinSunpoLen2 = sCal.dJoinSunpoX2 + CalTeichakuTsugiteNagasaShiki("L4", sCal.sLstConkyoCd, sZai, iKei); break;
                case "X": JoinSunpoLen2 = Y.SENTAN_ATSU_METER ?? 0; break;
                case "": JoinSunpoLen2 = sCal.dJoinSunpoX2; break;
            }

            uKeisan.HIDARI_TEI_LEN = JoinSunpoLen1;
            uKeisan.MIGI_TEI_LEN = JoinSunpoLen2;
        }

        /// <summary>
        /// Y-direction soban setter. Its case mapping matches the X soban setter, using the Y_1/Y_2
        /// codes and dJoinSunpoY1/Y2.
        /// </summary>
        private void setShukinSbnTeiLenYTyp2(string sZai, int? iKei, ud.UdtKeisan uKeisan)
        {
            string buiMoji = "";
            decimal hirosa = 0;
            decimal JoinSunpoLen1 = 0;
            decimal JoinSunpoLen2 = 0;
            eTEI_TGT eTgt = eTEI_TGT.SOBAN_SHITA_TEI;

            setHariInfoData(H.JOIN_BUI_MOJI_Y_1, H.JOIN_KIGO_Y_1, H.JOIN_SUNPO_Y_1_METER, T.KAI_SEQ.Value,
                                ref buiMoji, ref hirosa);

            switch (uti.IsNullSpace(H.TEI_KBN_Y_1))
            {
                case "1":
                case "2":
                case "5": JoinSunpoLen1 = getYukaTeichakuTsugiteNagasa(eTgt, sCal.sLstConkyoCd, sZai, iKei); break;
                case "3": JoinSunpoLen1 = sCal.dJoinSunpoY1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei); break;
                case "4": JoinSunpoLen1 = sCal.dJoinSunpoY1 + CalTeichakuTsugiteNagasaShiki("L4", sCal.sLstConkyoCd, sZai, iKei); break;
                case "X": JoinSunpoLen1 = Y.SENTAN_ATSU_METER ?? 0; break;
                case "": JoinSunpoLen1 = sCal.dJoinSunpoY1; break;
            }

            setHariInfoData(H.JOIN_BUI_MOJI_Y_2, H.JOIN_KIGO_Y_2, H.JOIN_SUNPO_Y_2_METER, T.KAI_SEQ.Value,
                                ref buiMoji, ref hirosa);

            // End 2 follows the same mapping as end 1. "1", "2" and "5" share the lookup, and "X"
            // falls back to 0 when SENTAN_ATSU_METER is null.
            switch (uti.IsNullSpace(H.TEI_KBN_Y_2))
            {
                case "1":
                case "2":
                case "5": JoinSunpoLen2 = getYukaTeichakuTsugiteNagasa(eTgt, sCal.sLstConkyoCd, sZai, iKei); break;
                case "3": JoinSunpoLen2 = sCal.dJoinSunpoY2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei); break;
                case "4": JoinSunpoLen2 = sCal.dJoinSunpoY2 + CalTeichakuTsugiteNagasaShiki("L4", sCal.sLstConkyoCd, sZai, iKei); break;
                case "X": JoinSunpoLen2 = Y.SENTAN_ATSU_METER ?? 0; break;
                case "": JoinSunpoLen2 = sCal.dJoinSunpoY2; break;
            }

            uKeisan.HIDARI_TEI_LEN = JoinSunpoLen1;
            uKeisan.MIGI_TEI_LEN = JoinSunpoLen2;
        }

        /// <summary>
        /// Fills uKeisan through one of the Typ2 setters and returns HIDARI_TEI_LEN plus
        /// MIGI_TEI_LEN. Members with another sCal.iLstBuiCd get 0, and uKeisan is left untouched.
        /// </summary>
        private decimal getShukinTeiLenCase7(string sZai, int? iKei, int itcfg, ref ud.UdtKeisan uKeisan)
        {
            decimal rtnLen = 0;
            // Only codes 2 and 9 are handled: 2 routes to the soban setters and 9 to the slab
            // setters. The default branch returns the initial 0.
            switch (sCal.iLstBuiCd)
            {
                // 総梁
                case 2:
                    {
                        //小梁
                        if (itcfg == 1 && sCal.sTtFlg == "X") //(1)かつX通り方向
                        {
                            setShukinSbnTeiLenXTyp2(sZai, iKei, uKeisan);
                        }
                        if (itcfg == 1 && sCal.sTtFlg == "Y") //(1)かつY通り方向
                        {
                            setShukinSbnTeiLenYTyp2(sZai, iKei, uKeisan);
                        }
                        // With itcfg 2 the direction is swapped: an X flag uses the Y setter and a
                        // Y flag uses the X setter. The four conditions are mutually exclusive, so
                        // at most one setter runs.
                        if (itcfg == 2 && sCal.sTtFlg == "X") //(2)かつX通り方向
                        {
                            setShukinSbnTeiLenYTyp2(sZai, iKei, uKeisan);
                        }
                        if (itcfg == 2 && sCal.sTtFlg == "Y") //(2)かつY通り方向
                        {
                            setShukinSbnTeiLenXTyp2(sZai, iKei, uKeisan);
                        }
                        // The sum is taken after the setter has written both ends. For example,
                        // 0.35 + 0.2 gives 0.55. If no condition matched, the sum uses whatever
                        // values uKeisan already held.
                        rtnLen = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                    }
                    break;

                // スラブ
                case 9:
                    {
                        //小梁
                        if (itcfg == 1 && sCal.sTtFlg == "X") //(1)かつX通り方向
                        {
                            setShukinSlbTeiLenXTyp2(sZai, iKei, uKeisan);
                        }
                        if (itcfg == 1 && sCal.sTtFlg == "Y") //(1)かつY通り方向
                        {
                            setShukinSlbTeiLenYTyp2(sZai, iKei, uKeisan);
                        }
                        if (itcfg == 2 && sCal.sTtFlg == "X") //(2)かつX通り方向
                        {
                            setShukinSlbTeiLenYTyp2(sZai, iKei, uKeisan);
                        }
                        if (itcfg == 2 && sCal.sTtFlg == "Y") //(2)かつY通り方向
                        {
                            setShukinSlbTeiLenXTyp2(sZai, iKei, uKeisan);
                        }
                        // Same summing step as for code 2, applied to the values written by the
                        // slab setter.
                        rtnLen = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                    }
                    break;
                default: break;
            }

            return rtnLen;
        }

        /// <summary>
        /// Typ3 slab X setter, using the upper-side target KATASLB_UWA_TEI with the 上筋 flag. Its
        /// code mapping differs from Typ2, and it cross-checks both ends when both are "X".
        /// </summary>
        private void setShukinSlbTeiLenXTyp3(string sZai, int? iKei, ud.UdtKeisan uKeisan)
        {
            string buiMoji = "";
            decimal hirosa = 0;
            decimal JoinSunpoLen1 = 0;
            decimal JoinSunpoLen2 = 0;
            int? wLen;
            string wStr;

            eTEI_TGT eTgt = eTEI_TGT.KATASLB_UWA_TEI;
            eUD_FLG eUDFlg = eUD_FLG.上筋;

            setHariInfoData(H.JOIN_BUI_MOJI_X_1, H.JOIN_KIGO_X_1, H.JOIN_SUNPO_X_1_METER, T.KAI_SEQ.Value,
                                ref buiMoji, ref hirosa);

            switch (uti.IsNullSpace(H.TEI_KBN_X_1))
            {
                case "1":
                    // For code "1", a non-empty Y.KATA_UWA_TEI_LEN_SHIKI is used as the formula
                    // name for CalTeichakuTsugiteNagasaShiki. Only an empty one falls back to
                    // getCalTeiLen with the join data.
                    wStr = uti.IsNullSpace(Y.KATA_UWA_TEI_LEN_SHIKI);
                    if (wStr != "") JoinSunpoLen1 = CalTeichakuTsugiteNagasaShiki(wStr, sCal.sLstConkyoCd, sZai, iKei);
                    else JoinSunpoLen1 = getCalTeiLen(eTgt, sZai, iKei, H.RINSETSU_YUKA_SHIJI_X_1, buiMoji, hirosa, eUDFlg);
                    break;
                // In Typ3 code "2" adds the "L2" formula to the join size, and "3" and "4" use the
                // lookup. In Typ2 those roles belong to "3"/"4" and "2"/"5".
                case "2": JoinSunpoLen1 = sCal.dJoinSunpoX1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei); break;
                case "3":
                case "4":
                    JoinSunpoLen1 = getYukaTeichakuTsugiteNagasa(eTgt, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    wLen = keisanJoken.YUKA_TEI_SHIJI_YOT;
                    // YUKA_TEI_SHIJI_YOT is divided by 1000 before uti.MRnd20, so 250 becomes
                    // 0.25m before that call. A null setting passes null to uti.MRnd20.
                    JoinSunpoLen1 = sCal.dJoinSunpoX1 + uti.MRnd20(wLen == null ? (decimal?)null : (decimal)wLen / 1000.0m);
                    break;
                case "X":
                    // "X" uses SENTAN_ATSU_METER, and a null or zero value falls back to
                    // ATSU_METER. End 1 may still be replaced when end 2 is also "X".
                    JoinSunpoLen1 = Y.SENTAN_ATSU_METER ?? 0;
                    if (JoinSunpoLen1 == 0)
                    {
                        JoinSunpoLen1 = Y.ATSU_METER ?? 0;
                    }
                    break;
                case "": JoinSunpoLen1 = getCalTeiLenKigo(sCal.dJoinSunpoX1, H.RINSETSU_YUKA_SHIJI_X_1, buiMoji, hirosa, eUDFlg); break;
            }

            setHariInfoData(H.JOIN_BUI_MOJI_X_2, H.JOIN_KIGO_X_2, H.JOIN_SUNPO_X_2_METER, T.KAI_SEQ.Value,
                                ref buiMoji, ref hirosa);

            switch (uti.IsNullSpace(H.TEI_KBN_X_2))
            {
                case "1":
                    wStr = uti.IsNullSpace(Y.KATA_UWA_TEI_LEN_SHIKI);
                    if (wStr != "") JoinSunpoLen2 = CalTeichakuTsugiteNagasaShiki(wStr, sCal.sLstConkyoCd, sZai, iKei);
                    else JoinSunpoLen2 = getCalTeiLen(eTgt, sZai, iKei, H.RINSETSU_YUKA_SHIJI_X_2, buiMoji, hirosa, eUDFlg);
                    break;
                case "2": JoinSunpoLen2 = sCal.dJoinSunpoX2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei); break;
                case "3":
                case "4":
                    JoinSunpoLen2 = getYukaTeichakuTsugiteNagasa(eTgt, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "X":
                    JoinSunpoLen2 = Y.SENTAN_ATSU_METER ?? 0;
                    if (JoinSunpoLen2 == 0)
                    {
                        JoinSunpoLen2 = Y.ATSU_METER ?? 0;
                    }
                    // When both ends are "X", both lengths are reset to ATSU_METER, which
                    // overwrites the end-1 value from the first switch. This is why the end-2
                    // switch must run second.
                    if (uti.IsNullSpace(H.TEI_KBN_X_1) == "X")
                    {
                        JoinSunpoLen1 = (Y.ATSU_METER ?? 0);
                        JoinSunpoLen2 = JoinSunpoLen1;
                        if ((Y.SENTAN_ATSU_METER ?? 0) != 0)
                        {
                            // If SENTAN_ATSU_METER is non-zero, both ends become the average. For
                            // example, ATSU 0.2 and SENTAN 0.15 give (0.2 + 0.15) / 2 = 0.175 for
                            // each end.
                            JoinSunpoLen1 = (JoinSunpoLen1 + Y.SENTAN_ATSU_METER.Value) / 2;
                            JoinSunpoLen2 = JoinSunpoLen1;
                        }
                    }
                    break;
                case "5":
                    wLen = keisanJoken.YUKA_TEI_SHIJI_YOT;
                    JoinSunpoLen2 = sCal.dJoinSunpoX2 + uti.MRnd20(wLen == null ? (decimal?)null : (decimal)wLen / 1000.0m);
                    break;
                case "": JoinSunpoLen2 = getCalTeiLenKigo(sCal.dJoinSunpoX2, H.RINSETSU_YUKA_SHIJI_X_2, buiMoji, hirosa, eUDFlg); break;
            }

            // Both ends are written, including the shared value from the double-"X" case above.
            uKeisan.HIDARI_TEI_LEN = JoinSunpoLen1;
            uKeisan.MIGI_TEI_LEN = JoinSunpoLen2;
        }

        /// <summary>
        /// Y-direction twin of the Typ3 X setter, using the Y_1/Y_2 join fields, TEI_KBN_Y codes
        /// and dJoinSunpoY1/Y2 with the same upper-side target and flag.
        /// </summary>
        private void setShukinSlbTeiLenYTyp3(string sZai, int? iKei, ud.UdtKeisan uKeisan)
        {
            string buiMoji = "";
            decimal hirosa = 0;
            decimal JoinSunpoLen1 = 0;
            decimal JoinSunpoLen2 = 0;
            int? wLen;
            string wStr;


            eTEI_TGT eTgt = eTEI_TGT.KATASLB_UWA_TEI;
            eUD_FLG eUDFlg = eUD_FLG.上筋;

            setHariInfoData(H.JOIN_BUI_MOJI_Y_1, H.JOIN_KIGO_Y_1, H.JOIN_SUNPO_Y_1_METER, T.KAI_SEQ.Value,
                                ref buiMoji, ref hirosa);

            switch (uti.IsNullSpace(H.TEI_KBN_Y_1))
            {
                case "1":
                    wStr = uti.IsNullSpace(Y.KATA_UWA_TEI_LEN_SHIKI);
                    if (wStr != "") JoinSunpoLen1 = CalTeichakuTsugiteNagasaShiki(wStr, sCal.sLstConkyoCd, sZai, iKei);
                    else JoinSunpoLen1 = getCalTeiLen(eTgt, sZai, iKei, H.RINSETSU_YUKA_SHIJI_Y_1, buiMoji, hirosa, eUDFlg);
                    break;
                case "2": JoinSunpoLen1 = sCal.dJoinSunpoY1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei); break;
                case "3":
                case "4":
                    JoinSunpoLen1 = getYukaTeichakuTsugiteNagasa(eTgt, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    wLen = keisanJoken.YUKA_TEI_SHIJI_YOT;
                    JoinSunpoLen1 = sCal.dJoinSunpoY1 + uti.MRnd20(wLen == null ? (decimal?)null : (decimal)wLen / 1000.0m);
                    break;
                case "X":
                    JoinSunpoLen1 = Y.SENTAN_ATSU_METER ?? 0;
                    if (JoinSunpoLen1 == 0)
                    {
                        JoinSunpoLen1 = Y.ATSU_METER ?? 0;
                    }
                    break;
                case "": JoinSunpoLen1 = getCalTeiLenKigo(sCal.dJoinSunpoY1, H.RINSETSU_YUKA_SHIJI_Y_1, buiMoji, hirosa, eUDFlg); break;
            }

            setHariInfoData(H.JOIN_BUI_MOJI_Y_2, H.JOIN_KIGO_Y_2, H.JOIN_SUNPO_Y_2_METER, T.KAI_SEQ.Value,
                                ref buiMoji, ref hirosa);

            // End-2 switch for Y. Its "X" branch may rewrite end 1, so it must stay after the
            // end-1 switch.
            switch (uti.IsNullSpace(H.TEI_KBN_Y_2))
            {
                case "1":
                    wStr = uti.IsNullSpace(Y.KATA_UWA_TEI_LEN_SHIKI);
                    if (wStr != "") JoinSunpoLen2 = CalTeichakuTsugiteNagasaShiki(wStr, sCal.sLstConkyoCd, sZai, iKei);
                    else JoinSunpoLen2 = getCalTeiLen(eTgt, sZai, iKei, H.RINSETSU_YUKA_SHIJI_Y_2, buiMoji, hirosa, eUDFlg);
                    break;
                case "2": JoinSunpoLen2 = sCal.dJoinSunpoY2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei); break;
                case "3":
                case "4":
                    JoinSunpoLen2 = getYukaTeichakuTsugiteNagasa(eTgt, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    wLen = keisanJoken.YUKA_TEI_SHIJI_YOT;
                    JoinSunpoLen2 = sCal.dJoinSunpoY2 + uti.MRnd20(wLen == null ? (decimal?)null : (decimal)wLen / 1000.0m);
                    break;
                case "X":
                    JoinSunpoLen2 = Y.SENTAN_ATSU_METER ?? 0;
                    if (JoinSunpoLen2 == 0)
                    {
                        JoinSunpoLen2 = Y.ATSU_METER ?? 0;
                    }
                    // The both-"X" check compares TEI_KBN_Y_1 here, mirroring the X version. End 1
                    // is replaced by ATSU_METER, or by its average with a non-zero
                    // SENTAN_ATSU_METER.
                    if (uti.IsNullSpace(H.TEI_KBN_Y_1) == "X")
                    {
                        JoinSunpoLen1 = (Y.ATSU_METER ?? 0);
                        JoinSunpoLen2 = JoinSunpoLen1;
                        if ((Y.SENTAN_ATSU_METER ?? 0) != 0)
                        {
                            JoinSunpoLen1 = (JoinSunpoLen1 + Y.SENTAN_ATSU_METER.Value) / 2;
                            JoinSunpoLen2 = JoinSunpoLen1;
                        }
                    }
                    break;
                case "": JoinSunpoLen2 = getCalTeiLenKigo(sCal.dJoinSunpoY2, H.RINSETSU_YUKA_SHIJI_Y_2, buiMoji, hirosa, eUDFlg); break;
            }

            uKeisan.HIDARI_TEI_LEN = JoinSunpoLen1;
            uKeisan.MIGI_TEI_LEN = JoinSunpoLen2;
        }



        #endregion

    }
}
