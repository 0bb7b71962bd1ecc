/*
 * Works out the two end lengths of one bar run, left and right, stores them in HIDARI_TEI_LEN and
 * MIGI_TEI_LEN of the passed UdtKeisan, and returns their sum from the getShukinTeiLenCase8, Case9
 * and Case11 methods. Case8 and Case9 branch on sCal.iLstBuiCd (2 or 9), then on itcfg and
 * sCal.sTtFlg, and call one setter. That setter reads a per-side code from H.TEI_KBN_X_1/X_2 or
 * Y_1/Y_2 and picks a length formula for each side. The setters only read sCal, H, Y, T and
 * keisanJoken and write only to uKeisan, so a dispatcher must read uKeisan after its setter has
 * run.
 */
#region using宣言
using System.Data.SqlClient;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.ServiceModel;
using System.Security.Cryptography.X509Certificates;
#endregion using宣言

namespace K_RC_SERVER.Calc {
    public partial class N010_YukaKeisan : N000_KeisanKyotsu {

        /// <summary>
        /// 出巾節点左・長期:出巾ケース３(端部片寄せ)のとき使用(SUB)
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="uKeisan"></param>
        private void setShukinSbnTeiLenXTyp3(string sZai, int? iKei, UdtKeisan uKeisan) {

            // dHl and dHr are assigned on every branch of their switch, default included, so both
            // are always set before being stored at the end.
            decimal dHl;
            decimal dHr;
            string sChk;
            string sJks;
            string sJkyo;

            // Every table lookup in this method uses the upper-bar target KATASLB_UWA_TEI, on both
            // sides.
            var e = eTEI_TGT.KATASLB_UWA_TEI;

            //---------------------
            //左側
            sChk = H.TEI_KBN_X_1.IsNullSpace();
            // The left length depends only on the code in H.TEI_KBN_X_1: a formula or table
            // lookup, the X1 join dimension plus an evaluated formula, zero, or the join dimension
            // alone; codes not listed fall to default and give 0.
            switch (sChk) {
                case "1":
                    //下面断面止め
                    sJks = Y.KATA_UWA_TEI_LEN_SHIKI.IsNullSpace();
                    // A non-empty formula string in Y.KATA_UWA_TEI_LEN_SHIKI takes priority and is
                    // evaluated; otherwise the length comes from the table lookup for target e.
                    // Both sides read this same formula field.
                    if (sJks != "") {
                        dHl = CalTeichakuTsugiteNagasaShiki(sJks, sCal.sLstConkyoCd, sZai, iKei);
                    } else {
                        dHl = getYukaTeichakuTsugiteNagasa(e, sCal.sLstConkyoCd, sZai, iKei);
                    }
                    break;
                // Example: with sCal.dJoinSunpoX1 = 0.30 and formula L2 evaluating to 0.40, dHl =
                // 0.70.
                case "2":
                    //ユーザー任意入力
                    dHl = sCal.dJoinSunpoX1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                // Codes 3 and 4 share the plain table lookup, with no join dimension added.
                case "3":
                case "4":
                    //ハンチ上筋・ハンチ下筋
                    dHl = getYukaTeichakuTsugiteNagasa(e, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                // YUKA_TEI_SHIJI_YOT is divided by 1000 before MRnd20 is applied, so a setting of
                // 450 enters as 0.45, and the result is added to the join dimension. When the
                // setting is null, null itself is passed to MRnd20 and whatever it returns is
                // added.
                case "5":
                    //梁成指示優先(上筋定着指示(梁成)指示がスラブに無い、もしくは有りで端部納まりが梁IN以外)
                    if (keisanJoken.YUKA_TEI_SHIJI_YOT == null) {
                        dHl = sCal.dJoinSunpoX1 + CommonUtility.MRnd20(null);
                    } else {
                        dHl = sCal.dJoinSunpoX1 + CommonUtility.MRnd20((keisanJoken.YUKA_TEI_SHIJI_YOT / 1000.0M));
                    }
                    break;
                case "X":
                    //長さ"0"
                    dHl = 0.0M;
                    break;
                // An empty code uses the join dimension alone, with no anchorage added.
                case "":
                    dHl = sCal.dJoinSunpoX1;
                    break;
                // Any code not listed above yields 0 rather than an error.
                default:
                    dHl = 0.0M;
                    break;
            }

            //---------------------
            //右側
            sChk = H.TEI_KBN_X_2.IsNullSpace();
            // The right side repeats the left-side rules with H.TEI_KBN_X_2 and sCal.dJoinSunpoX2;
            // sJkyo plays the role sJks played on the left.
            switch (sChk) {
                case "1":
                    //下面断面止め
                    sJkyo = Y.KATA_UWA_TEI_LEN_SHIKI.IsNullSpace();
                    if (sJkyo != "") {
                        dHr = CalTeichakuTsugiteNagasaShiki(sJkyo, sCal.sLstConkyoCd, sZai, iKei);
                    } else {
                        dHr = getYukaTeichakuTsugiteNagasa(e, sCal.sLstConkyoCd, sZai, iKei);
                    }
                    break;
                case "2":
                    //ユーザー任意入力
                    dHr = sCal.dJoinSunpoX2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "3":
                case "4":
                    //ハンチ上筋・ハンチ下筋
                    dHr = getYukaTeichakuTsugiteNagasa(e, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    //梁成指示優先(上筋定着指示(梁成)指示がスラブに無い、もしくは有りで端部納まりが梁IN以外)
                    if (keisanJoken.YUKA_TEI_SHIJI_YOT == null) {
                        dHr = sCal.dJoinSunpoX2 + CommonUtility.MRnd20(null);
                    } else {
                        dHr = sCal.dJoinSunpoX2 + CommonUtility.MRnd20((keisanJoken.YUKA_TEI_SHIJI_YOT / 1000.0M));
                    }
                    break;
                case "X":
                    //長さ"0"
                    dHr = 0.0M;
                    break;
                case "":
                    dHr = sCal.dJoinSunpoX2;
                    break;
                default:
                    dHr = 0.0M;
                    break;
            }

            // Both fields are written only here, so they are always overwritten together, zeros
            // included.
            uKeisan.HIDARI_TEI_LEN = dHl;
            uKeisan.MIGI_TEI_LEN = dHr;
        }

        /// <summary>
        /// 出巾節点Y・長期:出巾ケース３(端部片寄せ)のとき使用(SUB)
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="uKeisan"></param>
        private void setShukinSbnTeiLenYTyp3(string sZai, int? iKei, UdtKeisan uKeisan) {

            decimal dHl;
            decimal dHr;
            string sChk;
            string sJks;
            string sJkyo;

            // Same target and formula field as setShukinSbnTeiLenXTyp3; only the codes and join
            // dimensions differ.
            var e = eTEI_TGT.KATASLB_UWA_TEI;

            //---------------------
            //左側
            sChk = H.TEI_KBN_Y_1.IsNullSpace();
            // Left rules match the X version but read H.TEI_KBN_Y_1 and sCal.dJoinSunpoY1.
            switch (sChk) {
                case "1":
                    //下面断面止め
                    sJks = Y.KATA_UWA_TEI_LEN_SHIKI.IsNullSpace();
                    if (sJks != "") {
                        dHl = CalTeichakuTsugiteNagasaShiki(sJks, sCal.sLstConkyoCd, sZai, iKei);
                    } else {
                        dHl = getYukaTeichakuTsugiteNagasa(e, sCal.sLstConkyoCd, sZai, iKei);
                    }
                    break;
                case "2":
                    //ユーザー任意入力
                    dHl = sCal.dJoinSunpoY1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "3":
                case "4":
                    //ハンチ上筋・ハンチ下筋
                    dHl = getYukaTeichakuTsugiteNagasa(e, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    //梁成指示優先(上筋定着指示(梁成)指示がスラブに無い、もしくは有りで端部納まりが梁IN以外)
                    if (keisanJoken.YUKA_TEI_SHIJI_YOT == null) {
                        dHl = sCal.dJoinSunpoY1 + CommonUtility.MRnd20(null);
                    } else {
                        dHl = sCal.dJoinSunpoY1 + CommonUtility.MRnd20((keisanJoken.YUKA_TEI_SHIJI_YOT / 1000.0M));
                    }
                    break;
                case "X":
                    //長さ"0"
                    dHl = 0.0M;
                    break;
                case "":
                    dHl = sCal.dJoinSunpoY1;
                    break;
                default:
                    dHl = 0.0M;
                    break;
            }

            //---------------------
            //右側
            sChk = H.TEI_KBN_Y_2.IsNullSpace();
            // Right rules read H.TEI_KBN_Y_2 and sCal.dJoinSunpoY2.
            switch (sChk) {
                case "1":
                    //下面断面止め
                    sJkyo = Y.KATA_UWA_TEI_LEN_SHIKI.IsNullSpace();
                    if (sJkyo != "") {
                        dHr = CalTeichakuTsugiteNagasaShiki(sJkyo, sCal.sLstConkyoCd, sZai, iKei);
                    } else {
                        dHr = getYukaTeichakuTsugiteNagasa(e, sCal.sLstConkyoCd, sZai, iKei);
                    }
                    break;
                case "2":
                    //ユーザー任意入力
                    dHr = sCal.dJoinSunpoY2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "3":
                case "4":
                    //ハンチ上筋・ハンチ下筋
                    dHr = getYukaTeichakuTsugiteNagasa(e, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "5":
                    //梁成指示優先(上筋定着指示(梁成)指示がスラブに無い、もしくは有りで端部納まりが梁IN以外)
                    if (keisanJoken.YUKA_TEI_SHIJI_YOT == null) {
                        dHr = sCal.dJoinSunpoY2 + CommonUtility.MRnd20(null);
                    } else {
                        dHr = sCal.dJoinSunpoY2 + CommonUtility.MRnd20((keisanJoken.YUKA_TEI_SHIJI_YOT / 1000.0M));
                    }
                    break;
                case "X":
                    //長さ"0"
                    dHr = 0.0M;
                    break;
                case "":
                    dHr = sCal.dJoinSunpoY2;
                    break;
                default:
                    dHr = 0.0M;
                    break;
            }

            // As in the X version, both fields are overwritten together.
            uKeisan.HIDARI_TEI_LEN = dHl;
            uKeisan.MIGI_TEI_LEN = dHr;
        }

        /// <summary>
        /// 出巾節点のみ筋長計
        /// 出巾ケース３(端部片寄せ)のとき用(基本定着X/Y)
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="uKeisan"></param>
        /// <returns></returns>
        private decimal getShukinTeiLenCase8(string sZai, int? iKei, int itcfg, ref UdtKeisan uKeisan) {

            // nReturn stays 0 when sCal.iLstBuiCd is neither 2 nor 9, and uKeisan is then left
            // unchanged.
            decimal nReturn = 0.0M;

            // Code 2 routes to the setShukinSbn setters and code 9 to the setShukinSlb setters,
            // each behind the same four itcfg/axis checks.
            switch (sCal.iLstBuiCd) {
                case 2:
                    // The four checks are independent ifs; with itcfg 1 or 2 and sTtFlg X or Y
                    // exactly one matches. For itcfg 2 the axis is crossed: an X flag runs the Y
                    // setter and a Y flag the X setter.
                    if (itcfg == 1 && sCal.sTtFlg == "X") {
                        //X軸通芯の左定着長を求める
                        setShukinSbnTeiLenXTyp3(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 1 && sCal.sTtFlg == "Y") {
                        //Y軸通芯の左定着長を求める
                        setShukinSbnTeiLenYTyp3(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 2 && sCal.sTtFlg == "X") {
                        //X軸通芯の右定着長を求める
                        setShukinSbnTeiLenYTyp3(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 2 && sCal.sTtFlg == "Y") {
                        //Y軸通芯の右定着長を求める
                        setShukinSbnTeiLenXTyp3(sZai, iKei, uKeisan);
                    }
                    // The sum is taken even if no check matched, in which case it reflects
                    // whatever uKeisan held on entry. Example: left 0.70 and right 0.45 return
                    // 1.15.
                    nReturn = (decimal)uKeisan.HIDARI_TEI_LEN + (decimal)uKeisan.MIGI_TEI_LEN;     //Hl + Hr
                    break;
                case 9:
                    if (itcfg == 1 && sCal.sTtFlg == "X") {
                        //X軸通芯の左定着長を求める
                        setShukinSlbTeiLenXTyp3(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 1 && sCal.sTtFlg == "Y") {
                        //Y軸通芯の左定着長を求める
                        setShukinSlbTeiLenYTyp3(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 2 && sCal.sTtFlg == "X") {
                        //X軸通芯の右定着長を求める
                        setShukinSlbTeiLenYTyp3(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 2 && sCal.sTtFlg == "Y") {
                        //Y軸通芯の右定着長を求める
                        setShukinSlbTeiLenXTyp3(sZai, iKei, uKeisan);
                    }
                    // Same sum as for code 2, over the values the slab setter just wrote.
                    nReturn = (decimal)uKeisan.HIDARI_TEI_LEN + (decimal)uKeisan.MIGI_TEI_LEN;     //Hl + Hr
                    break;
            }

            return nReturn;
        }

        /// <summary>
        /// 出巾節点左・長期:出巾ケース９(端部基準位置揃え)のとき使用(SUB)
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="uKeisan"></param>
        private void setShukinSlbTeiLenXTyp9(string sZai, int? iKei, UdtKeisan uKeisan) {

            string sBui = "";
            decimal nTyoku = 0.0M;
            decimal dHl = 0.0M;
            decimal dHr = 0.0M;

            // Unlike the Typ3 setters, lookups here use the lower-bar target KATASLB_SHITA_TEI
            // together with the lower-bar flag sUd.
            var e = eTEI_TGT.KATASLB_SHITA_TEI;
            // setHariInfoData fills sBui and nTyoku through ref from the X1 join fields and
            // T.KAI_SEQ, whose Value must be present. The right side refills them from the X2
            // fields, so each side's switch must run straight after its own call.
            eUD_FLG sUd = eUD_FLG.下筋;

            //筋径・ピッチを求める
            setHariInfoData(H.JOIN_BUI_MOJI_X_1, H.JOIN_KIGO_X_1, H.JOIN_SUNPO_X_1_METER, T.KAI_SEQ.Value, ref sBui, ref nTyoku);

            //左節点
            switch (H.TEI_KBN_X_1.IsNullSpace()) {
                // Code 1 computes the length from this side's neighbouring floor setting together
                // with sBui, nTyoku and the lower-bar flag.
                case "1":
                    //下面断面止め
                    dHl = getCalTeiLen(e, sZai, iKei, H.RINSETSU_YUKA_SHIJI_X_1, sBui, nTyoku, sUd);
                    break;
                // Codes 2 and 5 share the plain table lookup; falling through from 2 is legal
                // because case 2 has no statements of its own.
                case "2":
                //ユーザー任意入力
                case "5":
                    //梁成指示優先(上筋定着指示(梁成)指示がスラブに無い、もしくは有りで端部納まりが梁IN以外)
                    dHl = getYukaTeichakuTsugiteNagasa(e, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                // Codes 3 and 4 differ only in the formula added to the join dimension: L2 for 3
                // and L4 for 4.
                case "3":
                    //ハンチ上筋
                    dHl = sCal.dJoinSunpoX1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "4":
                    //ハンチ下筋
                    dHl = sCal.dJoinSunpoX1 + CalTeichakuTsugiteNagasaShiki("L4", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "X":
                    dHl = 0.0M;    //長さ"0"
                    break;
                // An empty code turns the X1 join dimension into a length through
                // getCalTeiLenKigo, using the same sBui and nTyoku. With no default branch, an
                // unlisted code leaves dHl at its initial 0.
                case "":
                    //計算記号指定の定着長を計算する
                    dHl = getCalTeiLenKigo(sCal.dJoinSunpoX1, H.RINSETSU_YUKA_SHIJI_X_1, sBui, nTyoku, sUd);
                    break;
            }

            //右節点
            setHariInfoData(H.JOIN_BUI_MOJI_X_2, H.JOIN_KIGO_X_2, H.JOIN_SUNPO_X_2_METER, T.KAI_SEQ.Value, ref sBui, ref nTyoku);
            // The right node mirrors the left with the X2 fields; sBui and nTyoku now hold the
            // values from the second setHariInfoData call.
            switch (H.TEI_KBN_X_2.IsNullSpace()) {
                case "1":
                    //下面断面止め
                    dHr = getCalTeiLen(e, sZai, iKei, H.RINSETSU_YUKA_SHIJI_X_2, sBui, nTyoku, sUd);
                    break;
                case "2":
                //ユーザー任意入力
                case "5":
                    //梁成指示優先(上筋定着指示(梁成)指示がスラブに無い、もしくは有りで端部納まりが梁IN以外)
                    dHr = getYukaTeichakuTsugiteNagasa(e, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "3":
                    //ハンチ上筋
                    dHr = sCal.dJoinSunpoX2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "4":
                    //ハンチ下筋
                    dHr = sCal.dJoinSunpoX2 + CalTeichakuTsugiteNagasaShiki("L4", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "X":
                    dHr = 0.0M;    //長さ"0"
                    break;
                case "":
                    //計算記号指定の定着長を計算する
                    dHr = getCalTeiLenKigo(sCal.dJoinSunpoX2, H.RINSETSU_YUKA_SHIJI_X_2, sBui, nTyoku, sUd);
                    break;
            }

            // The results are stored only after both sides are done, so a side that matched no
            // case is stored as 0.
            uKeisan.HIDARI_TEI_LEN = dHl;
            uKeisan.MIGI_TEI_LEN = dHr;
        }

        /// <summary>
        /// 出巾節点Y・長期:出巾ケース９(端部基準位置揃え)のとき使用(SUB)
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="uKeisan"></param>
        private void setShukinSlbTeiLenYTyp9(string sZai, int? iKei, UdtKeisan uKeisan) {

            string sBui = "";
            decimal nTyoku = 0.0M;
            decimal dHl = 0.0M;
            decimal dHr = 0.0M;

            // Same rules as setShukinSlbTeiLenXTyp9, using the Y1/Y2 join fields, codes and
            // neighbouring floor settings.
            var e = eTEI_TGT.KATASLB_SHITA_TEI;
            eUD_FLG sUd = eUD_FLG.下筋;

            //筋径・ピッチを求める
            setHariInfoData(H.JOIN_BUI_MOJI_Y_1, H.JOIN_KIGO_Y_1, H.JOIN_SUNPO_Y_1_METER, T.KAI_SEQ.Value, ref sBui, ref nTyoku);

            //左節点
            switch (H.TEI_KBN_Y_1.IsNullSpace()) {
                case "1":
                    //下面断面止め
                    dHl = getCalTeiLen(e, sZai, iKei, H.RINSETSU_YUKA_SHIJI_Y_1, sBui, nTyoku, sUd);
                    break;
                case "2":
                //ユーザー任意入力
                case "5":
                    //梁成指示優先(上筋定着指示(梁成)指示がスラブに無い、もしくは有りで端部納まりが梁IN以外)
                    dHl = getYukaTeichakuTsugiteNagasa(e, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "3":
                    //ハンチ上筋
                    dHl = sCal.dJoinSunpoY1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "4":
                    //ハンチ下筋
                    dHl = sCal.dJoinSunpoY1 + CalTeichakuTsugiteNagasaShiki("L4", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "X":
                    dHl = 0.0M;    //長さ"0"
                    break;
                case "":
                    //計算記号指定の定着長を計算する
                    dHl = getCalTeiLenKigo(sCal.dJoinSunpoY1, H.RINSETSU_YUKA_SHIJI_Y_1, sBui, nTyoku, sUd);
                    break;
            }

            //右節点
            setHariInfoData(H.JOIN_BUI_MOJI_Y_2, H.JOIN_KIGO_Y_2, H.JOIN_SUNPO_Y_2_METER, T.KAI_SEQ.Value, ref sBui, ref nTyoku);
            // Right node: the Y2 values that setHariInfoData has just written replace those used
            // for the left.
            switch (H.TEI_KBN_Y_2.IsNullSpace()) {
                case "1":
                    //下面断面止め
                    dHr = getCalTeiLen(e, sZai, iKei, H.RINSETSU_YUKA_SHIJI_Y_2, sBui, nTyoku, sUd);
                    break;
                case "2":
                //ユーザー任意入力
                case "5":
                    //梁成指示優先(上筋定着指示(梁成)指示がスラブに無い、もしくは有りで端部納まりが梁IN以外)
                    dHr = getYukaTeichakuTsugiteNagasa(e, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "3":
                    //ハンチ上筋
                    dHr = sCal.dJoinSunpoY2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "4":
                    //ハンチ下筋
                    dHr = sCal.dJoinSunpoY2 + CalTeichakuTsugiteNagasaShiki("L4", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "X":
                    dHr = 0.0M;    //長さ"0"
                    break;
                case "":
                    //計算記号指定の定着長を計算する
                    dHr = getCalTeiLenKigo(sCal.dJoinSunpoY2, H.RINSETSU_YUKA_SHIJI_Y_2, sBui, nTyoku, sUd);
                    break;
            }

            // Both fields are overwritten together.
            uKeisan.HIDARI_TEI_LEN = dHl;
            uKeisan.MIGI_TEI_LEN = dHr;
        }


        /// <summary>
        /// 出巾節点のみ筋長計
        /// 出巾ケース９(端部基準位置揃え)のとき用(基本定着X)
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="uKeisan"></param>
        private void setShukinSbnTeiLenXTyp9(string sZai, int? iKei, UdtKeisan uKeisan) {
            // hTou and uTou start at 0, which the empty default branches keep for unlisted codes.
            decimal hTou = 0.0M;
            decimal uTou = 0.0M;
            
            // This setter makes no setHariInfoData call; every length comes from the table, a
            // formula plus join dimension, or the depths held in Y.
            eTEI_TGT e = eTEI_TGT.KATASLB_SHITA_TEI;

            switch (H.TEI_KBN_X_1.IsNullSpace()) {
                // Code 1 here takes the same table lookup as 2 and 5, whereas the slab setters
                // give it its own calculation.
                case "1":
                case "2":          //ユーザー任意入力
                case "5":
                    hTou = getYukaTeichakuTsugiteNagasa(e, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "3":          //ハンチ上筋
                    hTou = sCal.dJoinSunpoX1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "4":          //ハンチ下筋
                    hTou = sCal.dJoinSunpoX1 + CalTeichakuTsugiteNagasaShiki("L4", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                // Code X takes Y.SENTAN_ATSU_METER and falls back to Y.ATSU_METER when the former
                // is null or zero; both null gives 0.
                case "X":
                    hTou = Y.SENTAN_ATSU_METER ?? 0.0M;
                    if (hTou == 0.0M) {
                        hTou = Y.ATSU_METER ?? 0.0M;
                    }
                    break;
                case "":
                    hTou = sCal.dJoinSunpoX1;
                    break;
                default:
                    break;
            }
            //右節点
            switch (H.TEI_KBN_X_2.IsNullSpace()) {
                case "1":
                case "2":          //ユーザー任意入力
                case "5":
                    uTou = getYukaTeichakuTsugiteNagasa(e, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "3":          //ハンチ上筋
                    uTou = sCal.dJoinSunpoX2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "4":          //ハンチ下筋
                    uTou = sCal.dJoinSunpoX2 + CalTeichakuTsugiteNagasaShiki("L4", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "X":
                    uTou = Y.SENTAN_ATSU_METER ?? 0.0M;
                    if (uTou == 0.0M) {
                        uTou = Y.ATSU_METER ?? 0.0M;
                    }
                    break;
                case "":
                    uTou = sCal.dJoinSunpoX2;
                    break;
                default:
                    break;
            }

            // When both ends are X, the per-side results are replaced. Both sides get
            // Y.ATSU_METER, or the mean of ATSU_METER and SENTAN_ATSU_METER when the latter is
            // non-zero. Example: ATSU 0.60 and SENTAN 0.40 give 0.50 per side, whereas a single X
            // end would take 0.40.
            if (H.TEI_KBN_X_1.IsNullSpace() == "X" && H.TEI_KBN_X_2.IsNullSpace() == "X") {
                hTou = Y.ATSU_METER ?? 0.0M;
                uTou = hTou;   //親梁の情報をセット 2008/11/08
                // The cast on SENTAN_ATSU_METER inside this block is reached only after the ??
                // check has shown it is non-null.
                if ((Y.SENTAN_ATSU_METER ?? 0.0M) != 0.0M) {
                    //親梁に先端形状情報がある場合は片側梁成の半分を採用する
                    hTou = (hTou + (decimal)Y.SENTAN_ATSU_METER) / 2;
                    uTou = hTou;
                }
            }

            // The stored values reflect the both-ends-X override when it applied.
            uKeisan.HIDARI_TEI_LEN = hTou;
            uKeisan.MIGI_TEI_LEN = uTou;
        }

        /// <summary>
        /// 出巾節点Y・長期:出巾ケース９(端部基準位置揃え)のとき使用(SUB)
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="uKeisan"></param>
        private void setShukinSbnTeiLenYTyp9(string sZai, int? iKei, UdtKeisan uKeisan) {

            string sBui = "";
            decimal nTyoku = 0.0M;
            decimal dHl = 0.0M;
            decimal dHr = 0.0M;

            // Same per-side rules as setShukinSbnTeiLenXTyp9, read from the Y1/Y2 codes and join
            // dimensions, with the same fallback from SENTAN_ATSU_METER to ATSU_METER for code X.
            var e = eTEI_TGT.KATASLB_SHITA_TEI;

            //筋径・ピッチを求める
            setHariInfoData(H.JOIN_BUI_MOJI_Y_1, H.JOIN_KIGO_Y_1, H.JOIN_SUNPO_Y_1_METER, T.KAI_SEQ.Value, ref sBui, ref nTyoku);

            //左側
            switch (H.TEI_KBN_Y_1.IsNullSpace()) {
                case "1":
                case "2":          //ユーザー任意入力
                case "5":
                    dHl = getYukaTeichakuTsugiteNagasa(e, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "3":          //ハンチ上筋
                    dHl = sCal.dJoinSunpoY1 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "4":          //ハンチ下筋
                    dHl = sCal.dJoinSunpoY1 + CalTeichakuTsugiteNagasaShiki("L4", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "X":
                    dHl = Y.SENTAN_ATSU_METER ?? 0.0M;
                    if (dHl == 0.0M) {
                        dHl = Y.ATSU_METER ?? 0.0M;
                    }
                    break;
                case "":
                    dHl = sCal.dJoinSunpoY1;
                    break;
                default:
                    break;
            }

            //右側
            setHariInfoData(H.JOIN_BUI_MOJI_Y_2, H.JOIN_KIGO_Y_2, H.JOIN_SUNPO_Y_2_METER, T.KAI_SEQ.Value, ref sBui, ref nTyoku);
            switch (H.TEI_KBN_Y_2.IsNullSpace()) {
                case "1":
                case "2":          //ユーザー任意入力
                case "5":
                    dHr = getYukaTeichakuTsugiteNagasa(e, sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "3":          //ハンチ上筋
                    dHr = sCal.dJoinSunpoY2 + CalTeichakuTsugiteNagasaShiki("L2", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "4":          //ハンチ下筋
                    dHr = sCal.dJoinSunpoY2 + CalTeichakuTsugiteNagasaShiki("L4", sCal.sLstConkyoCd, sZai, iKei);
                    break;
                case "X":
                    dHr = Y.SENTAN_ATSU_METER ?? 0.0M;
                    if (dHr == 0.0M) {
                        dHr = Y.ATSU_METER ?? 0.0M;
                    }
                    break;
                case "":
                    dHr = sCal.dJoinSunpoY2;
                    break;
                default:
                    break;
            }
            // Both-ends-X override as in the X version: the mean of ATSU_METER and a non-zero
            // SENTAN_ATSU_METER, otherwise ATSU_METER alone, applied to both sides.
            if (H.TEI_KBN_Y_1.IsNullSpace() == "X" && H.TEI_KBN_Y_2.IsNullSpace() == "X") {
                dHl = Y.ATSU_METER ?? 0.0M;
                dHr = dHl;   //親梁の情報をセット 2008/11/08
                if ((Y.SENTAN_ATSU_METER ?? 0.0M) != 0.0M) {
                    //親梁に先端形状情報がある場合は片側梁成の半分を採用する
                    dHl = (dHl + (decimal)Y.SENTAN_ATSU_METER) / 2;
                    dHr = dHl;
                }
            }

            uKeisan.HIDARI_TEI_LEN = dHl;
            uKeisan.MIGI_TEI_LEN = dHr;
        }

        /// <summary>
        /// 出巾節点のみ筋長計
        /// 出巾ケース９(端部基準位置揃え)のとき用(基本定着X/Y)
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="uKeisan"></param>
        /// <returns></returns>
        private decimal getShukinTeiLenCase9(string sZai, int? iKei, int itcfg, ref UdtKeisan uKeisan) {

            // Same routing as getShukinTeiLenCase8, but through the Typ9 setters: code 2 to the
            // setShukinSbn ones, code 9 to the setShukinSlb ones.
            decimal nReturn = 0.0M;

            switch (sCal.iLstBuiCd) {
                case 2:
                    if (itcfg == 1 && sCal.sTtFlg == "X") {
                        //X軸通芯の左定着長を求める
                        setShukinSbnTeiLenXTyp9(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 1 && sCal.sTtFlg == "Y") {
                        //Y軸通芯の左定着長を求める
                        setShukinSbnTeiLenYTyp9(sZai, iKei, uKeisan);
                    }
                    // As in case 8, itcfg 2 crosses the axis: the X flag runs the Y setter and the
                    // Y flag the X setter.
                    if (itcfg == 2 && sCal.sTtFlg == "X") {
                        //X軸通芯の右定着長を求める
                        setShukinSbnTeiLenYTyp9(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 2 && sCal.sTtFlg == "Y") {
                        //Y軸通芯の右定着長を求める
                        setShukinSbnTeiLenXTyp9(sZai, iKei, uKeisan);
                    }
                    // If no check matched, the sum uses the values uKeisan held on entry.
                    nReturn = (decimal)uKeisan.HIDARI_TEI_LEN + (decimal)uKeisan.MIGI_TEI_LEN;      //Hl + Hr
                    break;
                case 9:
                    if (itcfg == 1 && sCal.sTtFlg == "X") {
                        //X軸通芯の左定着長を求める
                        setShukinSlbTeiLenXTyp9(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 1 && sCal.sTtFlg == "Y") {
                        //Y軸通芯の左定着長を求める
                        setShukinSlbTeiLenYTyp9(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 2 && sCal.sTtFlg == "X") {
                        //X軸通芯の右定着長を求める
                        setShukinSlbTeiLenYTyp9(sZai, iKei, uKeisan);
                    }
                    if (itcfg == 2 && sCal.sTtFlg == "Y") {
                        //Y軸通芯の右定着長を求める
                        setShukinSlbTeiLenXTyp9(sZai, iKei, uKeisan);
                    }
                    nReturn = (decimal)uKeisan.HIDARI_TEI_LEN + (decimal)uKeisan.MIGI_TEI_LEN;      //Hl + Hr
                    break;
            }

            return nReturn;
        }

        /// <summary>
        /// 出巾節点のみ筋長計
        /// 出巾ケース11(位置揃え)のとき用
        /// </summary>
        /// <param name="sZai">材料名</param>
        /// <param name="iKei">径</param>
        /// <param name="uKeisan">欠損値</param>
        /// <returns>出巾節点のみ筋長計</returns>
        private decimal getShukinTeiLenCase11(string sZai, int? iKei, ref UdtKeisan uKeisan) {

            // Returns 0 and leaves uKeisan untouched when iLstBuiCd is not 2 or 9, or when
            // GetTekinKbn returns anything other than "1" or "0".
            decimal nReturn = 0.0M;
            decimal nTei;

            string sTe;

            // The value GetTekinKbn returns for the material chooses between the DB and RB lookup
            // targets.
            sTe = GetTekinKbn(sZai);

            // Code 2 uses the SOBAN targets and code 9 the SLAB targets; itcfg and sTtFlg play no
            // part in this case.
            switch (sCal.iLstBuiCd) {
                case 2:
                    switch(sTe){
                        case "1":
                            //梁主筋
                            nTei = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_YOT_DB, sCal.sLstConkyoCd, sZai, iKei);
                            // Both ends get the same length, so the total is twice that length: a
                            // lookup of 0.35 returns 0.70.
                            uKeisan.HIDARI_TEI_LEN = nTei;
                            uKeisan.MIGI_TEI_LEN = nTei;
                            nReturn = nTei * 2;
                            break;
                        case "0":
                            //梁主筋
                            nTei = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_YOT_RB, sCal.sLstConkyoCd, sZai, iKei);
                            uKeisan.HIDARI_TEI_LEN = nTei;
                            uKeisan.MIGI_TEI_LEN = nTei;
                            nReturn = nTei * 2;
                            break;
                    }
                    break;
                case 9:
                    switch (sTe) {
                        case "1":
                            //梁主筋
                            nTei = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_YOT_DB, sCal.sLstConkyoCd, sZai, iKei);
                            uKeisan.HIDARI_TEI_LEN = nTei;
                            uKeisan.MIGI_TEI_LEN = nTei;
                            nReturn = nTei * 2;
                            break;
                        case "0":
                            //梁主筋
                            nTei = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_YOT_RB, sCal.sLstConkyoCd, sZai, iKei);
                            uKeisan.HIDARI_TEI_LEN = nTei;
                            uKeisan.MIGI_TEI_LEN = nTei;
                            nReturn = nTei * 2;
                            break;
                    }
                    break;
            }

            // nReturn is 0 on every path where no lookup ran.
            return nReturn;

        }

    }
}
