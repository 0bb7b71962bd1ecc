/*
 * Turns beam fields read from H, L, T, sCal, sCal2 and keisanJoken into calculation records for
 * the N010_HariKeisan partial class. Each set… method checks the HIDARI side (eLR.左) and then the
 * MIGI side (eLR.右) on its own, works out a width and a length, and passes them to a …Sb detail
 * method. That method fills a record from getHariKeisanRrecord with BUZAI_CD 2, the count from
 * H.HARI_SU and the multiplier T.TORI_BAISU, takes the quantity from SetCalcWakuSuryo and hands
 * the record to SetKeisanRecord. The detail methods differ in when they drop a record whose
 * quantity is zero. getCalKoguchiKataMenseki returns an area and getCalKoguchiKataMensekiShiki
 * returns the same area as a text formula; both branch on the same codes, so a case changed in one
 * must also be changed in the other.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using System;
using UdtRecord     = K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan;
namespace K_RC_SERVER.Calc
{
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 梁矩座繋ぎ計算(既)
        /// </summary>
        private void setCalKataKBJoinZGData()
        {
            // These locals are shared by the left and right blocks, and each block reassigns every
            // value before using it.
            int iSlabToriaiN = 0;
            int iSobanToriaiM = 0;
            decimal dW = 0;
            decimal dL = 0;
            decimal dHidariJMeter;
            decimal dHidariKMeter;
            decimal dHariHabaMeter;
            string sZai = "";

            // The left block runs only when HIDARI_KBN is "D" or "E". The right block below
            // repeats the same steps with the MIGI fields and eLR.右, and both blocks can run in
            // one call.
            if (H.HIDARI_KBN == "D" || H.HIDARI_KBN == "E")
            {
                // When neither side-face code is set, one record covers both faces, using
                // L.KATASHU_CD, sCal.iN and sCal.iM with e材種.無. When sCal2.dLCh is 0, neither
                // branch writes a face record.
                if (CommonUtility.IsNullSpace(H.KATASHU_CD_SOKUMEN_1) == "" && CommonUtility.IsNullSpace(H.KATASHU_CD_SOKUMEN_2) == "" && sCal2.dLCh != 0)
                {
                    dW = getCalKataKisoJoinMashiWidth(eLR.左, sCal.iN, sCal.iM, e材種.無);
                    dL = CommonUtility.MRnd20(H.HIDARI_I_METER);
                    setCalKataKBJoinZGDataSb(L.KATASHU_CD, dW, dL);
                }
                else if (sCal2.dLCh != 0)
                {
                    // When a side-face code is set, face 1 and face 2 each get a record with their
                    // own N and M counts and their own code from getCalKatashuCd, and the width is
                    // taken with e材種.有.
                    iSlabToriaiN = getKataSlabToriaiN(1);
                    iSobanToriaiM = getKataSobanToriaiM(1);
                    sZai = getCalKatashuCd(H.KATASHU_CD_SOKUMEN_1, L.KATASHU_CD);
                    dW = getCalKataKisoJoinMashiWidth(eLR.左, iSlabToriaiN, iSobanToriaiM, e材種.有);
                    dL = CommonUtility.MRnd20(H.HIDARI_I_METER);
                    setCalKataKBJoinZGDataSb(sZai, dW, dL);

                    // This overwrites face 1's counts and code, so face 1's record has to be
                    // written before this point.
                    iSlabToriaiN = getKataSlabToriaiN(2);
                    iSobanToriaiM = getKataSobanToriaiM(2);
                    sZai = getCalKatashuCd(H.KATASHU_CD_SOKUMEN_2, L.KATASHU_CD);
                    dW = getCalKataKisoJoinMashiWidth(eLR.左, iSlabToriaiN, iSobanToriaiM, e材種.有);
                    dL = CommonUtility.MRnd20(H.HIDARI_I_METER);
                    setCalKataKBJoinZGDataSb(sZai, dW, dL);
                }

                // A null J or K becomes 0. For example, J 0.5 and K 0.3 give a length of
                // MRnd20(0.2) at the beam width. When K is equal to or larger than J, or both are
                // null, no record is written.
                dHidariJMeter = H.HIDARI_J_METER ?? 0;
                dHidariKMeter = H.HIDARI_K_METER ?? 0;
                dHariHabaMeter = L.HARI_HABA_METER ?? 0;
                if (dHidariKMeter < dHidariJMeter)
                {
                    dL = CommonUtility.MRnd20(dHidariJMeter - dHidariKMeter);
                    // Passing 1 as iChktotal makes the detail method drop this record if its
                    // quantity comes out as 0.
                    setCalKataKBJoinZGDataSb(L.KATASHU_CD, dHariHabaMeter, dL, 1);
                }

                // When chkKisoJoinSokoKataMinus returns true, a record for the KATASHU_CD_SOKO
                // code is written with the beam width negated, e.g. HARI_HABA_METER 0.3 gives a
                // width of -0.3, so the quantity taken from it goes against the records above.
                if (chkKisoJoinSokoKataMinus())
                {
                    sZai = getCalKatashuCd(H.KATASHU_CD_SOKO, L.KATASHU_CD);
                    dW = dHariHabaMeter * -1;
                    dL = CommonUtility.MRnd20(H.HIDARI_I_METER);
                    setCalKataKBJoinZGDataSb(sZai, dW, dL);
                }
            }

            // The right side uses the same decision order as the left block, with sCal2.dRCh, the
            // MIGI meters and eLR.右.
            if (H.MIGI_KBN == "D" || H.MIGI_KBN == "E")
            {
                if (CommonUtility.IsNullSpace(H.KATASHU_CD_SOKUMEN_1) == "" && CommonUtility.IsNullSpace(H.KATASHU_CD_SOKUMEN_2) == "" && sCal2.dRCh != 0)
                {
                    dW = getCalKataKisoJoinMashiWidth(eLR.右, sCal.iN, sCal.iM, e材種.無);
                    dL = CommonUtility.MRnd20(H.MIGI_I_METER);
                    setCalKataKBJoinZGDataSb(L.KATASHU_CD, dW, dL);
                }
                else if (sCal2.dRCh != 0)
                {
                    iSlabToriaiN = getKataSlabToriaiN(1);
                    iSobanToriaiM = getKataSobanToriaiM(1);
                    sZai = getCalKatashuCd(H.KATASHU_CD_SOKUMEN_1, L.KATASHU_CD);
                    dW = getCalKataKisoJoinMashiWidth(eLR.右, iSlabToriaiN, iSobanToriaiM, e材種.有);
                    dL = CommonUtility.MRnd20(H.MIGI_I_METER);
                    setCalKataKBJoinZGDataSb(sZai, dW, dL);

                    iSlabToriaiN = getKataSlabToriaiN(2);
                    iSobanToriaiM = getKataSobanToriaiM(2);
                    sZai = getCalKatashuCd(H.KATASHU_CD_SOKUMEN_2, L.KATASHU_CD);
                    dW = getCalKataKisoJoinMashiWidth(eLR.右, iSlabToriaiN, iSobanToriaiM, e材種.有);
                    dL = CommonUtility.MRnd20(H.MIGI_I_METER);
                    setCalKataKBJoinZGDataSb(sZai, dW, dL);
                }

                // The dHidari* variables are reused here to hold the MIGI J and K values.
                dHidariJMeter = H.MIGI_J_METER ?? 0;
                dHidariKMeter = H.MIGI_K_METER ?? 0;
                dHariHabaMeter = L.HARI_HABA_METER ?? 0;

                if (dHidariKMeter < dHidariJMeter)
                {
                    dL = CommonUtility.MRnd20((dHidariJMeter - dHidariKMeter));
                    setCalKataKBJoinZGDataSb(L.KATASHU_CD, dHariHabaMeter, dL, 1);
                }

                if (chkKisoJoinSokoKataMinus())
                {
                    sZai = getCalKatashuCd(H.KATASHU_CD_SOKO, L.KATASHU_CD);
                    dW = dHariHabaMeter * -1;
                    dL = CommonUtility.MRnd20(H.MIGI_I_METER);
                    setCalKataKBJoinZGDataSb(sZai, dW, dL);
                }
            }
        }

        /// <summary>
        /// 梁矩座繋ぎ計算詳細(既)
        /// </summary>
        /// <param name="sZai">材</param>
        /// <param name="dw">幅</param>
        /// <param name="dl">長</param>
        private void setCalKataKBJoinZGDataSb(string sZai, decimal dw, decimal dl, int iChktotal = 0)
        {
            // Each call starts from a fresh record from getHariKeisanRrecord and then overwrites
            // the fields below.
            UdtRecord uRec = getHariKeisanRrecord();
            uRec.BUZAI_CD = 2;
            uRec.WAKU_SHIKIBETSU = 0;
            uRec.KATASHU_CD = sZai;
            uRec.WAKU_HABA = dw;
            uRec.WAKU_LEN = dl;
            uRec.WAKU_KASHO = H.HARI_SU ?? 0;
            uRec.WAKU_BAISU = T.TORI_BAISU;
            // The quantity is computed after width, length, count and multiplier are set, so
            // moving this call earlier would work from the record's earlier values.
            uRec.WAKU_SURYO = SetCalcWakuSuryo(uRec);
            uRec.PC_KBN_CD = "0";
            uRec.PC_KBN_CD_SUB = "0";
            // With the default iChktotal of 0, every record is written, even one with a quantity
            // of 0; only a nonzero iChktotal drops zero-quantity records.
            if (uRec.WAKU_SURYO != 0 || iChktotal == 0)
            {
                SetKeisanRecord(uRec);
            }
        }
        /// <summary>
        /// 梁箱抜き土台繋ぎ専単計算(既)
        /// </summary>
        private void setCalKataHakoHanchiSentanData()
        {
            // The whole method does nothing unless HANCHI_HABA_METER is above 0, and a null value
            // counts as 0.
            if ((L.HANCHI_HABA_METER ?? 0) > 0)
            {
                if (H.HIDARI_KBN == "D" || H.HIDARI_KBN == "E")
                {
                    if (CommonUtility.IsNullSpace(L.HANCHI_KEIJO_KBN) != "")
                    {
                        // Only calc types 1 and 2 write a record, with sCal.dHarisei as its
                        // length; any other type writes nothing. Each side decides on its own, so
                        // D or E on both sides writes two identical records.
                        switch (keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE)
                        {
                            case 1:
                            case 2:
                                setCalHakoHanchiSentanDataSb(sCal.dHarisei); break;
                        }
                    }
                }

                if (H.MIGI_KBN == "D" || H.MIGI_KBN == "E")
                {
                    if (CommonUtility.IsNullSpace(L.HANCHI_KEIJO_KBN) != "")
                    {
                        switch (keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE)
                        {
                            case 1:
                            case 2:
                                setCalHakoHanchiSentanDataSb(sCal.dHarisei); break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 梁箱抜き土台繋ぎ専単計算(既)
        /// </summary>
        private void setCalKataHakoHanchiSentanData2()
        {
            // brendoflg is reset to false for each side so that one side's result never carries
            // over to the other.
            bool brendoflg;
            if ((L.HANCHI_HABA_METER ?? 0) > 0)
            {
                if (H.HIDARI_KBN == "D" || H.HIDARI_KBN == "E")
                {
                    if (CommonUtility.IsNullSpace(L.HANCHI_KEIJO_KBN) != "")
                    {
                        brendoflg = false;
                        switch (keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE)
                        {
                            case 1:
                                if (sCal.dHanchiLenMeter <= H.HIDARI_I_METER ||
                                    sCal2.dLCh > 0)
                                {
                                    brendoflg = true;
                                }
                                break;
                            case 2:
                                // Type 2 always qualifies, and calc types other than 1 and 2 never
                                // do.
                                brendoflg = true; break;
                        }

                        if (brendoflg)
                        {
                            // Here the length is the side's sCal2 value (dLCh), whereas
                            // setCalKataHakoHanchiSentanData uses sCal.dHarisei.
                            setCalHakoHanchiSentanDataSb(sCal2.dLCh);
                        }
                    }
                }

                if (H.MIGI_KBN == "D" || H.MIGI_KBN == "E")
                {
                    if (CommonUtility.IsNullSpace(L.HANCHI_KEIJO_KBN) != "")
                    {
                        brendoflg = false;
                        switch (keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE)
                        {
                            case 1:
                                if (sCal.dHanchiLenMeter <= H.MIGI_I_METER ||
                                    sCal2.dRCh > 0)
                                {
                                    brendoflg = true;
                                }
                                break;
                            case 2:
                                brendoflg = true; break;
                        }

                        if (brendoflg)
                        {
                            setCalHakoHanchiSentanDataSb(sCal2.dRCh);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 梁箱抜き土台繋ぎ専単計算詳細(既)
        /// </summary>
        /// <param name="dl">長</param>
        private void setCalHakoHanchiSentanDataSb(decimal dl)
        {
            UdtRecord uRec = getHariKeisanRrecord();
            decimal dw;
            dw = L.HANCHI_HABA_METER ?? 0;

            uRec.BUZAI_CD = 2;
            uRec.WAKU_SHIKIBETSU = 0;
            uRec.KATASHU_CD = L.KATASHU_CD;
            // When HANCHI_KATA_KBN is empty the width is doubled, e.g. HANCHI_HABA_METER 0.15
            // becomes 0.3; otherwise it is used as is.
            uRec.WAKU_HABA = (CommonUtility.IsNullSpace(L.HANCHI_KATA_KBN) == "") ? dw * 2 : dw;
            uRec.WAKU_LEN = dl;
            uRec.WAKU_KASHO = H.HARI_SU ?? 0;
            uRec.WAKU_BAISU = T.TORI_BAISU;
            uRec.WAKU_SURYO = SetCalcWakuSuryo(uRec);
            uRec.PC_KBN_CD = "0";
            uRec.PC_KBN_CD_SUB = "0";
            // Unlike the other detail methods in this class, this one writes the record whatever
            // its quantity is.
            SetKeisanRecord(uRec);
        }
        /// <summary>
        /// 梁型枠計算-見附内マイナス(既)
        /// </summary>
        private void setCalKataMashiuchiMinusData()
        {

            // Each side runs only when its JOIN_HASHIRA meter is above 0, so a null skips that
            // side. That meter becomes the length of every record written for the side.
            if ((H.MASHI_ATSU_HIDARI_JOIN_HASHIRA_METER ?? 0) > 0)
            {
                setCalKataMashiuchiMinusProc(
                    eLR.左
                    , H.HIDARI_KBN
                    , H.MASHI_ATSU_HIDARI_JOIN_HASHIRA_METER ?? 0);
            }
            if ((H.MASHI_ATSU_MIGI_JOIN_HASHIRA_METER ?? 0) > 0)
            {
                setCalKataMashiuchiMinusProc(
                    eLR.右
                    , H.MIGI_KBN
                    , H.MASHI_ATSU_MIGI_JOIN_HASHIRA_METER ?? 0);
            }
        }
        /// <summary>
        /// 梁型枠計算-見附内マイナス(既)
        /// </summary>
        /// <param name="sTnbKbn"></param>
        /// <param name="dl"></param>
        private void setCalKataMashiuchiMinusProc(eLR eLRKbn,string sTnbKbn, decimal dl)
        {
            decimal dwidth;
            string sZai;
            int iSlabToriaiN = 0;
            int iSobanToriaiM = 0;
            // When all three codes are empty, every record uses L.KATASHU_CD with the face
            // argument set to 1.
            if (CommonUtility.IsNullSpace(H.KATASHU_CD_SOKUMEN_1) == ""
                && CommonUtility.IsNullSpace(H.KATASHU_CD_SOKUMEN_2) == ""
                && CommonUtility.IsNullSpace(H.KATASHU_CD_SOKO) == "")
            {   //外周両面込
                // setPCkbn is called with 1, or with 2 for the extra pass, before each width is
                // taken and each record written.
                setPCkbn(L.HARI_SHUBETSU_KBN, 1);
                dwidth = getCalKataMashiuchiMinusWidth(eLRKbn,sTnbKbn, 1);
                setCalKataMashiuchiMinusDataSb(L.KATASHU_CD, dwidth, dl);
                // HARI_SHUBETSU_KBN "3" adds a second record built with argument 2; any other
                // value writes only one.
                if (L.HARI_SHUBETSU_KBN == "3")
                {
                    setPCkbn(L.HARI_SHUBETSU_KBN, 2);
                    dwidth = getCalKataMashiuchiMinusWidth(eLRKbn, sTnbKbn, 2);
                    setCalKataMashiuchiMinusDataSb(L.KATASHU_CD, dwidth, dl);
                }
            }
            else
            {
                // Face 1 and then face 2 each fetch their own counts and code, and each writes one
                // record, or two when HARI_SHUBETSU_KBN is "3".
                iSlabToriaiN = getKataSlabToriaiN(1);
                iSobanToriaiM = getKataSobanToriaiM(1);

                setPCkbn(L.HARI_SHUBETSU_KBN, 1);
                sZai = getCalKatashuCd(H.KATASHU_CD_SOKUMEN_1, L.KATASHU_CD);
                // The fourth argument is the face number, and the last argument matches the value
                // just passed to setPCkbn.
                dwidth = getCalKataMUchiMinusMen1Width(eLRKbn, sTnbKbn, 1, iSlabToriaiN, iSobanToriaiM,1);
                setCalKataMashiuchiMinusDataSb(sZai, dwidth, dl);
                if (CommonUtility.IsNullSpace(L.HARI_SHUBETSU_KBN) == "3")
                {
                    setPCkbn(L.HARI_SHUBETSU_KBN, 2);
                    dwidth = getCalKataMUchiMinusMen1Width(eLRKbn, sTnbKbn, 1, iSlabToriaiN, iSobanToriaiM, 2);
                    setCalKataMashiuchiMinusDataSb(sZai, dwidth, dl);
                }

                iSlabToriaiN = getKataSlabToriaiN(2);
                iSobanToriaiM = getKataSobanToriaiM(2);

                setPCkbn(L.HARI_SHUBETSU_KBN, 1);
                sZai = getCalKatashuCd(H.KATASHU_CD_SOKUMEN_2, L.KATASHU_CD);
                dwidth = getCalKataMUchiMinusMen1Width(eLRKbn, sTnbKbn, 2, iSlabToriaiN, iSobanToriaiM,1);
                setCalKataMashiuchiMinusDataSb(sZai, dwidth, dl);

                if (L.HARI_SHUBETSU_KBN == "3")
                {
                    setPCkbn(L.HARI_SHUBETSU_KBN, 2);
                    dwidth = getCalKataMUchiMinusMen1Width(eLRKbn, sTnbKbn, 2, iSlabToriaiN, iSobanToriaiM, 2);
                    setCalKataMashiuchiMinusDataSb(sZai, dwidth, dl);
                }

                // The KATASHU_CD_SOKO step is skipped only when IsNullSpace of that code returns
                // "0". Whether a record follows then depends on sCal.sHariBuiCdToBuiMoji.
                if (CommonUtility.IsNullSpace(H.KATASHU_CD_SOKO) != "0")
                {
                    bool bflg = false;
                    switch (sCal.sHariBuiCdToBuiMoji)
                    {
                        // For "G" or "B" the record is written after setPCkbn(…, 2), even when
                        // KATASHU_CD_SOKO is empty.
                        case "G":
                        case "B":
                            setPCkbn(L.HARI_SHUBETSU_KBN, 2);
                            bflg = true;
                            break;
                        default:
                            // For any other value a record is written only when the code is not
                            // empty, and both PC codes are set to "0" directly on sCal2, where the
                            // detail method reads them.
                            if (CommonUtility.IsNullSpace(H.KATASHU_CD_SOKO) != "")
                            {
                                sCal2.sPc = "0";
                                sCal2.sPcsb = "0";
                                bflg = true;
                            }
                            break;
                    }

                    if (bflg)
                    {
                        // The width is 0 when sTnbKbn is "D" or "E", and the beam width (0 if
                        // null) otherwise.
                        switch (sTnbKbn)
                        {
                            case "D":
                            case "E":
                                dwidth = 0;
                                break;
                            default:
                                dwidth = L.HARI_HABA_METER ?? 0;
                                break;
                        }

                        sZai = getCalKatashuCd(H.KATASHU_CD_SOKO, L.KATASHU_CD);
                        setCalKataMashiuchiMinusDataSb(sZai, dwidth, dl);
                    }
                }
            }
        }

        /// <summary>
        /// 梁型枠計算-見附内マイナス-詳細(既)
        /// </summary>
        /// <param name="sZai">材</param>
        /// <param name="dw">幅</param>
        /// <param name="dl">長</param>
        private void setCalKataMashiuchiMinusDataSb(string sZai, decimal dw, decimal dl)
        {
            UdtRecord uRec = getHariKeisanRrecord();

            uRec.BUZAI_CD = 2;
            uRec.WAKU_SHIKIBETSU = 0;
            uRec.KATASHU_CD = sZai;
            uRec.WAKU_HABA = dw;
            uRec.WAKU_LEN = dl;
            uRec.WAKU_KASHO = H.HARI_SU ?? 0;
            uRec.WAKU_BAISU = T.TORI_BAISU;
            uRec.WAKU_SURYO = SetCalcWakuSuryo(uRec);
            // The PC codes are copied from sCal2.sPc and sCal2.sPcsb as the caller last left them,
            // so the caller has to set them before each call.
            uRec.PC_KBN_CD = sCal2.sPc;
            uRec.PC_KBN_CD_SUB = sCal2.sPcsb;
            // Unlike setCalKataKBJoinZGDataSb, this method always drops a record whose quantity is
            // 0.
            if (uRec.WAKU_SURYO != 0)
            {
                SetKeisanRecord(uRec);
            }
        }

        /// <summary>
        /// 梁型枠計算用-小口幅・見附面積(梁型枠計算用　基本・付加共通)
        /// </summary>
        /// <param name="sTnbType"></param>
        /// <param name="iType"></param>
        /// <param name="dH"></param>
        /// <param name="dI"></param>
        /// <param name="dJ"></param>
        /// <param name="dK"></param>
        /// <returns></returns>
        private string getCalKoguchiKataMensekiShiki(string sTnbType, int iType, decimal dH, decimal dI, decimal dJ, decimal dK)
        {
            // Builds the text form of the area that getCalKoguchiKataMenseki computes for the same
            // arguments, without its rounding. Any sTnbType or iType it does not match returns an
            // empty string.
            string retstr = "";
            decimal dHariHabaMeter;
            decimal dMTemp;

            dHariHabaMeter = L.HARI_HABA_METER ?? 0;
            switch (sTnbType)
            {
                case "A":
                    // For example, dHarisei 0.6 and a beam width of 0.3 give "0.6x0.3".
                    // decimal.ToString follows the current culture's decimal separator.
                    retstr = sCal.dHarisei.ToString() + "x" + dHariHabaMeter.ToString();
                    break;
                case "B":
                    retstr = "(" + sCal.dHarisei.ToString() + "+" + dH.ToString() + ")x" + dHariHabaMeter.ToString();
                    break;
                case "C":
                    retstr = sCal.dHarisei.ToString() + "x(" + dHariHabaMeter.ToString() + "+(" + dH.ToString() + "x2))";
                    break;
                case "D":
                    switch (iType)
                    {
                        case 0:
                            retstr = "(" + sCal.dHarisei.ToString() + "+" + dJ.ToString() + "-" + dK.ToString() + "-" + dH.ToString() + ")x" + dHariHabaMeter.ToString();
                            break;
                        case 1:
                            // H 0.3, I 0.4 and a width of 0.3 give "√(0.3^2+0.4^2)x0.3"; the int 2
                            // is turned into the text "2" by the concatenation.
                            retstr = "√(" + dH.ToString() + "^" + 2 + "+" + dI.ToString() + "^2)x" + dHariHabaMeter.ToString();
                            break;
                        case 2:
                        case 3:
                            // Types 2 and 3 put K minus J in front of the root, e.g. K 0.5 and J
                            // 0.2 give a prefix of "0.3".
                            dMTemp = dK - dJ;
                            retstr = "(" + dMTemp.ToString() + "+√(" + dH.ToString() + "^2+" + dI.ToString() + "^" + 2 + "))x" + dHariHabaMeter.ToString();
                            break;
                        case 4:
                        case 6:
                            retstr = sCal.dHarisei.ToString() + "x" + dHariHabaMeter.ToString();
                            break;
                        case 5:
                            retstr = "(" + dK.ToString() + "-" + dJ.ToString() + ")x" + dHariHabaMeter.ToString();
                            break;
                    }
                    break;
                case "E":
                    switch (iType)
                    {
                        case 0:
                            retstr = "(" + sCal.dHarisei.ToString() + "+" + dJ.ToString() + "-" + dK.ToString() + ")x" + dHariHabaMeter.ToString();
                            break;
                        case 1:
                            retstr = sCal.dHarisei.ToString() + "x" + dHariHabaMeter.ToString();
                            break;
                        case 2:
                            retstr = "(" + dK.ToString() + "-" + dJ.ToString() + ")x" + dHariHabaMeter.ToString();
                            break;
                    }
                    break;
            }
            return retstr;
        }
        /// <summary>
        /// 梁型枠計算用-小口幅・見附面積
        /// </summary>
        /// <param name="sTnbType"></param>
        /// <param name="iType"></param>
        /// <param name="dH"></param>
        /// <param name="dI"></param>
        /// <param name="dJ"></param>
        /// <param name="dK"></param>
        /// <returns></returns>
        private decimal getCalKoguchiKataMenseki(string sTnbType, int iType, decimal dH, decimal dI, decimal dJ, decimal dK)
        {
            // When sTnbType or iType matches no case, the method returns 0.
            decimal dretVal = 0;
            double dMenseki, dTemp1, dTemp2;
            decimal dHariHabaMeter;

            dHariHabaMeter = L.HARI_HABA_METER ?? 0;
            switch (sTnbType)
            {
                case "A":
                    // For example, dHarisei 0.6 times a width of 0.3 gives 0.18 before MRnd20.
                    dretVal = CommonUtility.MRnd20(sCal.dHarisei * dHariHabaMeter);
                    break;
                case "B":
                    dretVal = CommonUtility.MRnd20((sCal.dHarisei + dH) * dHariHabaMeter);
                    break;
                case "C":
                    dretVal = CommonUtility.MRnd20(sCal.dHarisei * (dHariHabaMeter + (dH * 2)));
                    break;
                case "D":
                    switch (iType)
                    {
                        case 0:
                            // For example, dHarisei 0.6, J 0.1, K 0.2 and H 0.1 give 0.4, which
                            // times a width of 0.3 gives 0.12.
                            dretVal = CommonUtility.MRnd20((sCal.dHarisei + dJ - dK - dH) * dHariHabaMeter);
                            break;
                        case 1:
                            // Math.Sqrt and Math.Pow work on double, so the values are converted
                            // there and back. H 0.3 and I 0.4 give a root of 0.5, which times a
                            // width of 0.3 gives about 0.15, and the binary result may carry a
                            // tiny error before MRnd20.
                            dTemp1 = (double)dH;
                            dTemp2 = (double)dI;
                            dMenseki = Math.Sqrt(Math.Pow(dTemp1, 2) + Math.Pow(dTemp2, 2)) * (double)dHariHabaMeter;
                            dretVal = CommonUtility.MRnd20((decimal)dMenseki);
                            break;
                        case 2:
                        case 3:
                            dTemp1 = (double)dH;
                            dTemp2 = (double)dI;
                            // K minus J is added to the root, e.g. 0.3 plus 0.5 gives 0.8, which
                            // times a width of 0.3 gives 0.24.
                            double dTemp3 = (double)(dK - dJ);
                            dMenseki = (dTemp3 + Math.Sqrt(Math.Pow(dTemp1, 2) + Math.Pow(dTemp2, 2))) * (double)dHariHabaMeter;
                            dretVal = CommonUtility.MRnd20((decimal)dMenseki);
                            break;
                        case 4:
                        case 6:
                            dretVal = CommonUtility.MRnd20(sCal.dHarisei * dHariHabaMeter);
                            break;
                        case 5:
                            dretVal = CommonUtility.MRnd20((dK - dJ) * dHariHabaMeter);
                            break;
                    }
                    break;
                case "E":
                    switch (iType)
                    {
                        case 0:
                            // Unlike type 0 under "D", this does not subtract dH.
                            dretVal = CommonUtility.MRnd20((sCal.dHarisei + dJ - dK) * dHariHabaMeter);
                            break;
                        case 1:
                            dretVal = CommonUtility.MRnd20((sCal.dHarisei) * dHariHabaMeter);
                            break;
                        case 2:
                            dretVal = CommonUtility.MRnd20((dK - dJ) * dHariHabaMeter);
                            break;
                    }
                    break;
            }

            return dretVal;
        }

        /// <summary>
        /// 梁型枠計算"－"小口用-有効区体区分
        /// </summary>
        /// <param name="eLRKbn"></param>
        /// <param name="iShukeiBui"></param>
        /// <returns></returns>
        private int getCalKoguchiKataKutaiKbn(eLR eLRKbn, int iShukeiBui)
        {
            // When eLRKbn is neither eLR.左 nor eLR.右, the method returns 0.
            int retval = 0;
            switch (eLRKbn)
            {
                case eLR.左:
                    switch (iShukeiBui)
                    {
                        // For iShukeiBui 1 the KISO code is used when it is nonzero; a null or 0
                        // falls back to KUTAI_KBN_CD, e.g. KISO 0 and KUTAI_KBN_CD 5 give 5.
                        case 1:
                            if ((H.KUTAI_KBN_CD_HIDARI_KISO ?? 0) == 0)
                            {
                                retval = H.KUTAI_KBN_CD ?? 0;
                            }
                            else
                            {
                                retval = H.KUTAI_KBN_CD_HIDARI_KISO ?? 0;
                            }
                            break;
                        // Values 3, 4, 6, 7 and 8 use the HASHIRA code in the same way; every
                        // other value, including 2 and 5, uses KUTAI_KBN_CD directly.
                        case 3:
                        case 4:
                        case 6:
                        case 7:
                        case 8:
                            if ((H.KUTAI_KBN_CD_HIDARI_HASHIRA ?? 0) == 0)
                            {
                                retval = H.KUTAI_KBN_CD ?? 0;
                            }
                            else
                            {
                                retval = H.KUTAI_KBN_CD_HIDARI_HASHIRA ?? 0;
                            }
                            break;
                        default:
                            retval = H.KUTAI_KBN_CD ?? 0;
                            break;
                    }
                    break;
                case eLR.右:
                    switch (iShukeiBui)
                    {
                        case 1:
                            if ((H.KUTAI_KBN_CD_MIGI_KISO ?? 0) == 0)
                            {
                                retval = H.KUTAI_KBN_CD ?? 0;
                            }
                            else
                            {
                                retval = H.KUTAI_KBN_CD_MIGI_KISO ?? 0;
                            }
                            break;
                        case 3:
                        case 4:
                        case 6:
                        case 7:
                        case 8:
                            if ((H.KUTAI_KBN_CD_MIGI_HASHIRA ?? 0) == 0)
                            {
                                retval = H.KUTAI_KBN_CD ?? 0;
                            }
                            else
                            {
                                retval = H.KUTAI_KBN_CD_MIGI_HASHIRA ?? 0;
                            }
                            break;
                        default:
                            retval = H.KUTAI_KBN_CD ?? 0;
                            break;
                    }
                    break;
            }
            return retval;
        }

        /// <summary>
        /// 梁型枠計算-小口幅計算シート(既)
        /// </summary>
        private void setCalKoguchiKataData()
        {
            // Handles the eLR.左 side first and then the eLR.右 side, each through
            // setCalHariKoguchiKata.
            setCalHariKoguchiKata(eLR.左);
            setCalHariKoguchiKata(eLR.右);
        }
    }
}
