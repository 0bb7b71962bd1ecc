/*
 * Works out the left and right end anchorage lengths of main floor bars and stores them in
 * uKeisan.HIDARI_TEI_LEN and MIGI_TEI_LEN. getShukinTeiLenCase6 and getShukinTeiLenCase6Uk choose
 * one setter. sCal.iLstBuiCd picks the family: 2 selects the SOBAN_UWA_TEI setters and 9 the
 * SLAB_UWA_TEI setters. itcfg together with sCal.sTtFlg picks the X or Y setter, and the
 * dispatcher then returns the sum of the two stored lengths. Each setter maps a per-end code from
 * H (TEI_KBN_X_1/X_2 or TEI_KBN_Y_1/Y_2) to a length. It builds that length from class helpers,
 * the join dimensions in sCal, keisanJoken.YUKA_TEI_SHIJI_YOT or a thickness from Y. The Uk
 * setters differ from the plain ones mainly in how a blank end code is handled.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 床筋数量、端部定着長計算クラス
    /// </summary>
    public partial class N010_YukaKeisan:N000_KeisanKyotsu
    {
        /// <summary>
        /// 基礎梁定着長計算
        /// </summary>
        /// <param name="sZai">材料名</param>
        /// <param name="iKei">径</param>
        /// <param name="uKeisan">計算部品情報</param>
        private void setShukinSlbTeiLenXTyp1Uk(string sZai, int? iKei, UdtKeisan uKeisan)
        {
            // This is the Uk SLAB_UWA_TEI setter for the X direction. sHariKigo and dKoukei are
            // filled through ref by setHariInfoData from the join data of one end and then passed
            // to getCalTeiLen. Both are overwritten before the second end is processed.
            string sHariKigo = "";
            decimal dKoukei = 0m;
            decimal dRinTei = 0m, dRinTei2 = 0m;
            eTEI_TGT eTarget = eTEI_TGT.SLAB_UWA_TEI;
            eUD_FLG eUDFlg = eUD_FLG.上筋;

            // This call must come before the switch, because the "" and "1" branches read the
            // sHariKigo and dKoukei it writes. Running it after the switch would feed getCalTeiLen
            // the values left over from the previous end.
            setHariInfoData(H.JOIN_BUI_MOJI_X_1, H.JOIN_KIGO_X_1, H.JOIN_SUNPO_X_1_METER, T.KAI_SEQ.Value, ref sHariKigo, ref dKoukei);
            // The end code is passed through CommonUtility.IsNullSpace so that it can be matched
            // against "". In this Uk variant a blank code is treated exactly like "1". A code not
            // listed here leaves dRinTei at its initial 0.
            switch (CommonUtility.IsNullSpace(H.TEI_KBN_X_1))
            {
                case "":
                case "1":
                    // Delegates to getCalTeiLen with the upper-bar flag, the adjacent-floor
                    // instruction for end 1, and the beam symbol and dKoukei obtained just above.
                    dRinTei = this.getCalTeiLen(eTarget, sZai, iKei, H.RINSETSU_YUKA_SHIJI_X_1, sHariKigo, dKoukei, eUDFlg);
                    break;
                case "2":
                    // Code "2" adds the length given by the "L2" formula, for this material and
                    // diameter under sCal.sLstConkyoCd, to sCal.dJoinSunpoX1.
                    dRinTei = sCal.dJoinSunpoX1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "3":
                case "4":
                    // Codes "3" and "4" share one lookup and, unlike "2" and "5", add no join
                    // dimension to its result.
                    dRinTei = getYukaTeichakuTsugiteNagasa(eTarget, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    // YUKA_TEI_SHIJI_YOT is divided by 1000 before MRnd20 rounds it; for example,
                    // a setting of 350 becomes 0.35 ahead of rounding. The rounded value is then
                    // added to the end-1 join dimension. A null setting stays null through the
                    // cast and division.
                    dRinTei = sCal.dJoinSunpoX1 + CommonUtility.MRnd20((decimal?)this.keisanJoken.YUKA_TEI_SHIJI_YOT / 1000.0m);
                    break;
                case "X":
                    // Code "X" takes the thickness ATSU_METER from Y. .Value throws
                    // InvalidOperationException if that thickness is null.
                    dRinTei = Y.ATSU_METER.Value;
                    break;
            }

            // Reloads the beam data for end 2, overwriting sHariKigo and dKoukei so that
            // getCalTeiLen below sees end 2's beam rather than end 1's.
            setHariInfoData(H.JOIN_BUI_MOJI_X_2, H.JOIN_KIGO_X_2, H.JOIN_SUNPO_X_2_METER, T.KAI_SEQ.Value, ref sHariKigo, ref dKoukei);
            // Uses the same code mapping as end 1, but reads the X_2 fields and sCal.dJoinSunpoX2.
            switch (CommonUtility.IsNullSpace(H.TEI_KBN_X_2))
            {
                case "":
                case "1":
                    dRinTei2 = this.getCalTeiLen(eTarget, sZai, iKei, H.RINSETSU_YUKA_SHIJI_X_2, sHariKigo, dKoukei, eUDFlg);
                    break;
                case "2":
                    dRinTei2 = sCal.dJoinSunpoX2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "3":
                case "4":
                    dRinTei2 = getYukaTeichakuTsugiteNagasa(eTarget, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    dRinTei2 = sCal.dJoinSunpoX2 + CommonUtility.MRnd20((decimal?)this.keisanJoken.YUKA_TEI_SHIJI_YOT / 1000.0m);
                    break;
                case "X":
                    dRinTei2 = Y.ATSU_METER.Value;
                    break;
            }


            // End 1 is stored as the left length and end 2 as the right. The dispatchers below add
            // the two together.
            uKeisan.HIDARI_TEI_LEN = dRinTei;
            uKeisan.MIGI_TEI_LEN = dRinTei2;
        }
        /// <summary>
        /// 基礎梁定着長計算
        /// </summary>
        /// <param name="sZai">材料名</param>
        /// <param name="iKei">径</param>
        /// <param name="uKeisan">計算部品情報</param>
        private void setShukinSbnTeiLenXTyp1(string sZai, int? iKei, UdtKeisan uKeisan)
        {
            // This is the SOBAN_UWA_TEI setter for the X direction. It uses no beam data, so
            // setHariInfoData is not called and sHariKigo and dKoukei do not exist here.
            decimal dRinTei = 0, dRinTei2 = 0m;
            eTEI_TGT eTarget = eTEI_TGT.SOBAN_UWA_TEI;

            // Unlike the SLAB_UWA_TEI setters, "X" gives 0 and a blank code gives the bare join
            // dimension. For example, with dJoinSunpoX1 = 0.3, a blank end contributes 0.3 while
            // "X" contributes nothing. Any unlisted code also leaves 0.
            switch (CommonUtility.IsNullSpace(H.TEI_KBN_X_1))
            {
                case "1":
                case "3":
                case "4":
                    // Code "1" is grouped with "3" and "4" here, whereas the SLAB_UWA_TEI setters
                    // send "1" to getCalTeiLen.
                    dRinTei = getYukaTeichakuTsugiteNagasa(eTarget, this.sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "2":
                    dRinTei = this.sCal.dJoinSunpoX1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    dRinTei = sCal.dJoinSunpoX1 + CommonUtility.MRnd20((decimal?)this.keisanJoken.YUKA_TEI_SHIJI_YOT / 1000.0m);
                    break;
                case "X":
                    dRinTei = 0m;
                    break;
                case "":
                    //未設定の場合は定着長さなしで計算
                    dRinTei = this.sCal.dJoinSunpoX1;
                    break;
            }

            // End 2 repeats the mapping with TEI_KBN_X_2 and sCal.dJoinSunpoX2. Any unlisted code
            // leaves dRinTei2 at 0.
            switch (CommonUtility.IsNullSpace(H.TEI_KBN_X_2))
            {
                case "1":
                case "3":
                case "4":
                    dRinTei2 = getYukaTeichakuTsugiteNagasa(eTarget, this.sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "2":
                    dRinTei2 = this.sCal.dJoinSunpoX2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    dRinTei2 = sCal.dJoinSunpoX2 + CommonUtility.MRnd20((decimal?)this.keisanJoken.YUKA_TEI_SHIJI_YOT / 1000.0m);
                    break;
                case "X":
                    dRinTei2 = 0m;
                    break;
                case "":
                    //未設定の場合は定着長さなしで計算
                    dRinTei2 = this.sCal.dJoinSunpoX2;
                    break;
            }

            // Both ends are always written, even when a code matched no case and its length stayed
            // 0.
            uKeisan.HIDARI_TEI_LEN = dRinTei;
            uKeisan.MIGI_TEI_LEN = dRinTei2;
        }
        /// <summary>
        /// 基礎梁定着長計算
        /// </summary>
        /// <param name="sZai">材料名</param>
        /// <param name="iKei">径</param>
        /// <param name="uKeisan">計算部品情報</param>
        private void setShukinSbnTeiLenXTyp1Uk(string sZai, int? iKei, UdtKeisan uKeisan)
        {
            // This matches setShukinSbnTeiLenXTyp1 except for one case. Here a blank code is
            // grouped with "1", "3" and "4", so it gets the looked-up anchorage length instead of
            // the bare join dimension.
            decimal dRinTei = 0, dRinTei2 = 0m;
            eTEI_TGT eTarget = eTEI_TGT.SOBAN_UWA_TEI;

            // With blank folded into the lookup group, only "2" and "5" add sCal.dJoinSunpoX1, and
            // "X" or an unlisted code gives 0.
            switch (CommonUtility.IsNullSpace(H.TEI_KBN_X_1))
            {
                case "":
                case "1":
                case "3":
                case "4":
                    dRinTei = getYukaTeichakuTsugiteNagasa(eTarget, this.sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "2":
                    dRinTei = this.sCal.dJoinSunpoX1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    dRinTei = sCal.dJoinSunpoX1 + CommonUtility.MRnd20((decimal?)this.keisanJoken.YUKA_TEI_SHIJI_YOT / 1000.0m);
                    break;
                case "X":
                    dRinTei = 0m;
                    break;
            }

            // End 2 uses the same mapping with TEI_KBN_X_2 and sCal.dJoinSunpoX2.
            switch (CommonUtility.IsNullSpace(H.TEI_KBN_X_2))
            {
                case "":
                case "1":
                case "3":
                case "4":
                    dRinTei2 = getYukaTeichakuTsugiteNagasa(eTarget, this.sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "2":
                    dRinTei2 = this.sCal.dJoinSunpoX2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    dRinTei2 = sCal.dJoinSunpoX2 + CommonUtility.MRnd20((decimal?)this.keisanJoken.YUKA_TEI_SHIJI_YOT / 1000.0m);
                    break;
                case "X":
                    dRinTei2 = 0m;
                    break;
            }

            uKeisan.HIDARI_TEI_LEN = dRinTei;
            uKeisan.MIGI_TEI_LEN = dRinTei2;
        }
        /// <summary>
        /// 基礎梁定着長計算
        /// </summary>
        /// <param name="sZai">材料名</param>
        /// <param name="iKei">径</param>
        /// <param name="uKeisan">計算部品情報</param>
        private void setShukinSlbTeiLenYTyp1(string sZai, int? iKei, UdtKeisan uKeisan)
        {
            // This is the plain SLAB_UWA_TEI setter for the Y direction. Here "1" and a blank code
            // take different paths: "1" goes to getCalTeiLen and blank goes to getCalTeiLenKigo.
            // "X" uses Y.SENTAN_ATSU_METER rather than Y.ATSU_METER.
            string sHariKigo = "";
            decimal dKoukei = 0m;
            decimal dRinTei = 0m, dRinTei2 = 0m;
            eTEI_TGT eTarget = eTEI_TGT.SLAB_UWA_TEI;
            eUD_FLG eUDFlg = eUD_FLG.上筋;

            // This call must precede the switch, because the "1" and "" branches both read the
            // sHariKigo and dKoukei it sets.
            setHariInfoData(H.JOIN_BUI_MOJI_Y_1, H.JOIN_KIGO_Y_1, H.JOIN_SUNPO_Y_1_METER, T.KAI_SEQ.Value, ref sHariKigo, ref dKoukei);
            switch (CommonUtility.IsNullSpace(H.TEI_KBN_Y_1))
            {
                case "1":
                    dRinTei = this.getCalTeiLen(eTarget, sZai, iKei, H.RINSETSU_YUKA_SHIJI_Y_1, sHariKigo, dKoukei, eUDFlg);
                    break;
                case "2":
                    dRinTei = sCal.dJoinSunpoY1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "3":
                case "4":
                    dRinTei = getYukaTeichakuTsugiteNagasa(eTarget, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    dRinTei = sCal.dJoinSunpoY1 + CommonUtility.MRnd20((decimal?)this.keisanJoken.YUKA_TEI_SHIJI_YOT / 1000.0m);
                    break;
                case "X":
                    // Uses SENTAN_ATSU_METER rather than the ATSU_METER used by the Uk setters.
                    // .Value throws InvalidOperationException if it is null.
                    dRinTei = Y.SENTAN_ATSU_METER.Value;
                    break;
                case "":
                    //施工指示取れない
                    dRinTei = getCalTeiLenKigo(sCal.dJoinSunpoY1, H.RINSETSU_YUKA_SHIJI_Y_1, sHariKigo, dKoukei, eUDFlg);
                    break;
            }

            // Reloads the beam data for end 2 so that both getCalTeiLen and getCalTeiLenKigo below
            // use end 2's beam symbol and dKoukei.
            setHariInfoData(H.JOIN_BUI_MOJI_Y_2, H.JOIN_KIGO_Y_2, H.JOIN_SUNPO_Y_2_METER, T.KAI_SEQ.Value, ref sHariKigo, ref dKoukei);
            switch (CommonUtility.IsNullSpace(H.TEI_KBN_Y_2))
            {
                case "1":
                    dRinTei2 = this.getCalTeiLen(eTarget, sZai, iKei, H.RINSETSU_YUKA_SHIJI_Y_2, sHariKigo, dKoukei, eUDFlg);
                    break;
                case "2":
                    dRinTei2 = sCal.dJoinSunpoY2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "3":
                case "4":
                    dRinTei2 = getYukaTeichakuTsugiteNagasa(eTarget, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    dRinTei2 = sCal.dJoinSunpoY2 + CommonUtility.MRnd20((decimal?)this.keisanJoken.YUKA_TEI_SHIJI_YOT / 1000.0m);
                    break;
                case "X":
                    dRinTei2 = Y.SENTAN_ATSU_METER.Value;
                    break;
                case "":
                    //施工指示取れない
                    dRinTei2 = getCalTeiLenKigo(sCal.dJoinSunpoY2, H.RINSETSU_YUKA_SHIJI_Y_2, sHariKigo, dKoukei, eUDFlg);
                    break;
            }

            uKeisan.HIDARI_TEI_LEN = dRinTei;
            uKeisan.MIGI_TEI_LEN = dRinTei2;
        }
        /// <summary>
        /// 基礎梁定着長計算
        /// </summary>
        /// <param name="sZai">材料名</param>
        /// <param name="iKei">径</param>
        /// <param name="uKeisan">計算部品情報</param>
        private void setShukinSlbTeiLenYTyp1Uk(string sZai, int? iKei, UdtKeisan uKeisan)
        {
            // This is the Uk SLAB_UWA_TEI setter for Y. It has the same structure as
            // setShukinSlbTeiLenXTyp1Uk but reads the Y_1 and Y_2 join data and codes and
            // sCal.dJoinSunpoY1/Y2.
            string sHariKigo = "";
            decimal dKoukei = 0m;
            decimal dRinTei = 0m, dRinTei2 = 0m;
            eTEI_TGT eTarget = eTEI_TGT.SLAB_UWA_TEI;
            eUD_FLG eUDFlg = eUD_FLG.上筋;

            setHariInfoData(H.JOIN_BUI_MOJI_Y_1, H.JOIN_KIGO_Y_1, H.JOIN_SUNPO_Y_1_METER, T.KAI_SEQ.Value, ref sHariKigo, ref dKoukei);
            // As in the X Uk setter, a blank code is treated like "1", and "X" uses Y.ATSU_METER.
            switch (CommonUtility.IsNullSpace(H.TEI_KBN_Y_1))
            {
                case "":
                case "1":
                    dRinTei = this.getCalTeiLen(eTarget, sZai, iKei, H.RINSETSU_YUKA_SHIJI_Y_1, sHariKigo, dKoukei, eUDFlg);
                    break;
                case "2":
                    dRinTei = sCal.dJoinSunpoY1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "3":
                case "4":
                    dRinTei = getYukaTeichakuTsugiteNagasa(eTarget, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    dRinTei = sCal.dJoinSunpoY1 + CommonUtility.MRnd20((decimal?)this.keisanJoken.YUKA_TEI_SHIJI_YOT / 1000.0m);
                    break;
                case "X":
                    dRinTei = Y.ATSU_METER.Value;
                    break;
            }

            // Reloads the beam data for end 2 before its switch, so getCalTeiLen does not reuse
            // end 1's symbol and dKoukei.
            setHariInfoData(H.JOIN_BUI_MOJI_Y_2, H.JOIN_KIGO_Y_2, H.JOIN_SUNPO_Y_2_METER, T.KAI_SEQ.Value, ref sHariKigo, ref dKoukei);

            switch (CommonUtility.IsNullSpace(H.TEI_KBN_Y_2))
            {
                case "":
                case "1":
                    dRinTei2 = this.getCalTeiLen(eTarget, sZai, iKei, H.RINSETSU_YUKA_SHIJI_Y_2, sHariKigo, dKoukei, eUDFlg);
                    break;
                case "2":
                    dRinTei2 = sCal.dJoinSunpoY2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "3":
                case "4":
                    dRinTei2 = getYukaTeichakuTsugiteNagasa(eTarget, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    dRinTei2 = sCal.dJoinSunpoY2 + CommonUtility.MRnd20((decimal?)this.keisanJoken.YUKA_TEI_SHIJI_YOT / 1000.0m);
                    break;
                case "X":
                    dRinTei2 = Y.ATSU_METER.Value;
                    break;
            }


            // Left takes end 1 and right takes end 2, the same pairing as in every setter here.
            uKeisan.HIDARI_TEI_LEN = dRinTei;
            uKeisan.MIGI_TEI_LEN = dRinTei2;
        }


        /// <summary>
        /// 基礎梁定着長計算
        /// </summary>
        /// <param name="sZai">材料名</param>
        /// <param name="iKei">径</param>
        /// <param name="uKeisan">計算部品情報</param>
        private void setShukinSbnTeiLenYTyp1(string sZai, int? iKei, UdtKeisan uKeisan)
        {
            // Mirrors setShukinSbnTeiLenXTyp1 with the Y fields. There is no beam lookup, "X"
            // gives 0, and a blank code gives sCal.dJoinSunpoY1 or sCal.dJoinSunpoY2 unchanged.
            decimal dRinTei = 0, dRinTei2 = 0;
            eTEI_TGT eTarget = eTEI_TGT.SOBAN_UWA_TEI;

            switch (CommonUtility.IsNullSpace(H.TEI_KBN_Y_1))
            {
                case "1":
                case "3":
                case "4":
                    dRinTei = getYukaTeichakuTsugiteNagasa(eTarget, this.sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "2":
                    dRinTei = this.sCal.dJoinSunpoY1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    dRinTei = sCal.dJoinSunpoY1 + CommonUtility.MRnd20((decimal?)this.keisanJoken.YUKA_TEI_SHIJI_YOT / 1000.0m);
                    break;
                case "X":
                    dRinTei = 0m;
                    break;
                case "":
                    //未設定の場合は定着長さなしで計算
                    dRinTei = this.sCal.dJoinSunpoY1;
                    break;
            }

            // End 2 uses TEI_KBN_Y_2 and sCal.dJoinSunpoY2, and any unlisted code leaves dRinTei2
            // at 0.
            switch (CommonUtility.IsNullSpace(H.TEI_KBN_Y_2))
            {
                case "1":
                case "3":
                case "4":
                    dRinTei2 = getYukaTeichakuTsugiteNagasa(eTarget, this.sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "2":
                    dRinTei2 = this.sCal.dJoinSunpoY2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    dRinTei2 = sCal.dJoinSunpoY2 + CommonUtility.MRnd20((decimal?)this.keisanJoken.YUKA_TEI_SHIJI_YOT / 1000.0m);
                    break;
                case "X":
                    dRinTei2 = 0m;
                    break;
                case "":
                    //未設定の場合は定着長さなしで計算
                    dRinTei2 = this.sCal.dJoinSunpoY2;
                    break;
            }



            uKeisan.HIDARI_TEI_LEN = dRinTei;
            uKeisan.MIGI_TEI_LEN = dRinTei2;
        }
        /// <summary>
        /// 基礎梁定着長計算
        /// </summary>
        /// <param name="sZai">材料名</param>
        /// <param name="iKei">径</param>
        /// <param name="uKeisan">計算部品情報</param>
        private void setShukinSbnTeiLenYTyp1Uk(string sZai, int? iKei, UdtKeisan uKeisan)
        {
            // Mirrors setShukinSbnTeiLenXTyp1Uk with the Y fields. A blank code goes to
            // getYukaTeichakuTsugiteNagasa together with "1", "3" and "4".
            decimal dRinTei = 0, dRinTei2 = 0;
            eTEI_TGT eTarget = eTEI_TGT.SOBAN_UWA_TEI;

            switch (CommonUtility.IsNullSpace(H.TEI_KBN_Y_1))
            {
                case "":
                case "1":
                case "3":
                case "4":
                    dRinTei = getYukaTeichakuTsugiteNagasa(eTarget, this.sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "2":
                    dRinTei = this.sCal.dJoinSunpoY1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    dRinTei = sCal.dJoinSunpoY1 + CommonUtility.MRnd20((decimal?)this.keisanJoken.YUKA_TEI_SHIJI_YOT / 1000.0m);
                    break;
                case "X":
                    dRinTei = 0m;
                    break;
            }

            // End 2 uses the same mapping with TEI_KBN_Y_2 and sCal.dJoinSunpoY2.
            switch (CommonUtility.IsNullSpace(H.TEI_KBN_Y_2))
            {
                case "":
                case "1":
                case "3":
                case "4":
                    dRinTei2 = getYukaTeichakuTsugiteNagasa(eTarget, this.sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "2":
                    dRinTei2 = this.sCal.dJoinSunpoY2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    dRinTei2 = sCal.dJoinSunpoY2 + CommonUtility.MRnd20((decimal?)this.keisanJoken.YUKA_TEI_SHIJI_YOT / 1000.0m);
                    break;
                case "X":
                    dRinTei2 = 0m;
                    break;
            }

            uKeisan.HIDARI_TEI_LEN = dRinTei;
            uKeisan.MIGI_TEI_LEN = dRinTei2;
        }


        /// <summary>
        /// 床筋のみの場合の定着部分の長さを取得
        /// </summary>
        /// <param name="sZai">材料名</param>
        /// <param name="iKei">径</param>
        /// <param name="itcfg">配筋形態</param>
        /// <param name="uKeisan">ユーザーデータ構造体</param>
        /// <returns></returns>
        private decimal getShukinTeiLenCase6(string sZai, int? iKei, int itcfg, ref UdtKeisan uKeisan)
        {
            // Returns 0 and leaves uKeisan untouched when sCal.iLstBuiCd is neither 2 nor 9.
            decimal sTeiLen = 0m;

            // iLstBuiCd picks the setter family: 2 selects the SOBAN_UWA_TEI setters and 9 selects
            // the SLAB_UWA_TEI setters.
            switch (sCal.iLstBuiCd)
            {
                case 2:
                    // The four conditions are mutually exclusive, so at most one setter runs.
                    // itcfg 1 keeps the direction named by sTtFlg and itcfg 2 swaps it. For
                    // example, itcfg 2 with sTtFlg "X" computes from the Y-side codes and join
                    // dimensions.
                    if (itcfg == 1 && sCal.sTtFlg == "X")
                    {
                        setShukinSbnTeiLenXTyp1(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 1 && sCal.sTtFlg == "Y")
                    {
                        setShukinSbnTeiLenYTyp1(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 2 && sCal.sTtFlg == "X")
                    {
                        setShukinSbnTeiLenYTyp1(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 2 && sCal.sTtFlg == "Y")
                    {
                        setShukinSbnTeiLenXTyp1(sZai, iKei, uKeisan);
                    }

                    // If itcfg is not 1 or 2, or sTtFlg is neither "X" nor "Y", no setter runs and
                    // the sum uses whatever uKeisan already holds. If either field is null, .Value
                    // throws InvalidOperationException. For example, a left length of 0.45 and a
                    // right of 0.3 give 0.75.
                    sTeiLen = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                    break;
                case 9:

                    // Uses the same selection as case 2, but routes to the SLAB_UWA_TEI setters,
                    // which also load beam data through setHariInfoData.
                    if (itcfg == 1 && sCal.sTtFlg == "X")
                    {
                        setShukinSlbTeiLenXTyp1(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 1 && sCal.sTtFlg == "Y")
                    {
                        setShukinSlbTeiLenYTyp1(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 2 && sCal.sTtFlg == "X")
                    {
                        setShukinSlbTeiLenYTyp1(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 2 && sCal.sTtFlg == "Y")
                    {
                        setShukinSlbTeiLenXTyp1(sZai, iKei, uKeisan);
                    }

                    // The sum of the left and right lengths is the value returned for this case.
                    sTeiLen = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                    break;
            }

            // The value is 0 unless one of the two cases above ran.
            return sTeiLen;
        }

        /// <summary>
        /// 床筋のみの場合の定着部分の長さを取得
        /// </summary>
        /// <param name="sZai">材料名</param>
        /// <param name="iKei">径</param>
        /// <param name="itcfg">配筋形態</param>
        /// <param name="uKeisan">ユーザーデータ構造体</param>
        /// <returns></returns>
        private decimal getShukinTeiLenCase6Uk(string sZai, int? iKei, int itcfg, ref UdtKeisan uKeisan)
        {
            // Uses the same dispatch as getShukinTeiLenCase6 but routes to the Uk setters. These
            // differ in how a blank end code is handled and, for the Y slab setter, in which
            // thickness "X" uses.
            decimal sTeiLen = 0m;

            switch (sCal.iLstBuiCd)
            {
                case 2:
                    // At most one of these four conditions holds, and itcfg 2 swaps the X and Y
                    // setters exactly as in getShukinTeiLenCase6.
                    if (itcfg == 1 && sCal.sTtFlg == "X")
                    {
                        setShukinSbnTeiLenXTyp1Uk(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 1 && sCal.sTtFlg == "Y")
                    {
                        setShukinSbnTeiLenYTyp1Uk(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 2 && sCal.sTtFlg == "X")
                    {
                        setShukinSbnTeiLenYTyp1Uk(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 2 && sCal.sTtFlg == "Y")
                    {
                        setShukinSbnTeiLenXTyp1Uk(sZai, iKei, uKeisan);
                    }

                    // The same rules apply as in getShukinTeiLenCase6: a null left or right length
                    // throws, and if no setter ran, the existing values are summed.
                    sTeiLen = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                    break;
                case 9:

                    // SLAB_UWA_TEI Uk setters, selected by the same itcfg and sTtFlg pairs.
                    if (itcfg == 1 && sCal.sTtFlg == "X")
                    {
                        setShukinSlbTeiLenXTyp1Uk(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 1 && sCal.sTtFlg == "Y")
                    {
                        setShukinSlbTeiLenYTyp1Uk(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 2 && sCal.sTtFlg == "X")
                    {
                        setShukinSlbTeiLenYTyp1Uk(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 2 && sCal.sTtFlg == "Y")
                    {
                        setShukinSlbTeiLenXTyp1Uk(sZai, iKei, uKeisan);
                    }

                    // Returns the left plus right anchorage lengths that the chosen Uk setter
                    // stored.
                    sTeiLen = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                    break;
            }

            // Stays 0 when iLstBuiCd is neither 2 nor 9.
            return sTeiLen;
        }


    }
}
