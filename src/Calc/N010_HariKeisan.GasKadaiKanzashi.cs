/*
 * Builds calculation records for one member from the shared state in sCal, sCal2, H, L and T and
 * the keisanJoken settings. There are mechanical and welded joint records for a bar entry, and
 * per-member count records for two kinds of bars placed along the length. Joint counts come from
 * getCalTetsuShukinGasAtsuHon1, which either derives a count from a length and the target
 * thresholds in sCal or passes the work to CalTsugiteKasho. setCalTetsuGasKikaiData and
 * setCalTetsuGasYosetsuData combine that count with the entry's bar count, places and multiplier
 * into a record for SetKeisanRecord. setCalTekinKadaiMain and setCalKanzashiMain run only when
 * their auto-calc flags are set; each count spaces bars at a pitch over the length less two end
 * offsets, then scales by HARI_SU and TORI_BAISU. Every method reads the current member's state,
 * and the mechanical ones may also write sCal2.dCouplerLen.
 */
using System.Data.SqlTypes;
using SYMETEC_COMMON_LIB;
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// Returns a joint count for one bar entry. The length rule applies when
        /// RBARI_RYOGAWA_TGT_TYPE is 1 and iType is 2 to 4, or under any other setting when iType
        /// is 1 to 4 and sCal.iEnd is above zero. Every other case goes to CalTsugiteKasho. Under
        /// the rule, a zero dTgtHaricho1 gives dTgtKasho1 outright. Otherwise a length at or above
        /// dTgtHaricho2 gives dTgtKasho3, and a shorter one gives M_Round2(length / dTgtHaricho1) *
        /// dTgtKasho2 + dTgtKasho1.
        /// </summary>
        private decimal getCalTetsuShukinGasAtsuHon1(int iType, decimal dNaga1, decimal dNaga2, int iKei)
        {
            decimal dKosu = 0;

            switch (keisanJoken.RBARI_RYOGAWA_TGT_TYPE)
            {
                case 1:
                    switch (iType)
                    {
                        case 2:
                        case 3:
                        case 4:
                            // A zero first threshold would make the division below throw
                            // DivideByZeroException, so the flat dTgtKasho1 is used and the break
                            // leaves the inner switch at once.
                            if (sCal.dTgtHaricho1 == 0)
                            {
                                dKosu = sCal.dTgtKasho1; //1コスで計上
                                break;
                            }

                            // Type "0" measures against the whole length sCal.dHariLen; any other
                            // type uses the sum of the two lengths passed in from the bar entry.
                            if (sCal.sTgtHarichoType == "0")
                            {
                                if (sCal.dHariLen >= sCal.dTgtHaricho2)
                                {
                                    dKosu = sCal.dTgtKasho3; //3コスで計上
                                }
                                else if (sCal.dTgtHaricho1 != 0)
                                {
                                    // Example: a length of 5 and dTgtHaricho1 of 2 send 2.5 to
                                    // M_Round2; if that yields 3, then with dTgtKasho2 and
                                    // dTgtKasho1 both 1 the count is 3 * 1 + 1 = 4.
                                    dKosu = CommonUtility.M_Round2(sCal.dHariLen / sCal.dTgtHaricho1);
                                    dKosu = dKosu * sCal.dTgtKasho2 + sCal.dTgtKasho1;
                                }
                                else
                                {
                                    //なし
                                }
                            }
                            else //LT/LS
                            {
                                // Same threshold test on dNaga1 + dNaga2, so two short lengths
                                // that together reach dTgtHaricho2 still take dTgtKasho3.
                                if (dNaga1 + dNaga2 >= sCal.dTgtHaricho2)
                                {
                                    dKosu = sCal.dTgtKasho3; //3コスで計上
                                }
                                else if (sCal.dTgtHaricho1 != 0)
                                {
                                    dKosu = CommonUtility.M_Round2((dNaga1 + dNaga2) / sCal.dTgtHaricho1);
                                    dKosu = dKosu * sCal.dTgtKasho2 + sCal.dTgtKasho1;
                                }
                                else
                                {
                                    //なし
                                }
                            }
                            break;
                        default:
                            //繋ぎ筋違
                            dKosu = CalTsugiteKasho(iKei, dNaga1, dNaga2);
                            break;
                    }
                    break;
                default:
                    // Set to 1 when the length rule applies; here iType 1 joins 2 to 4, but only
                    // while sCal.iEnd is above zero.
                    int iRetsuCheck = 0;
                    switch (iType)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            if (sCal.iEnd > 0)
                            {
                                iRetsuCheck = 1;
                            }
                            break;
                    }

                    if (iRetsuCheck == 1)
                    {
                        // Same rule as in the case 1 branch, written with nested if/else instead
                        // of an early break.
                        if (sCal.dTgtHaricho1 == 0)
                        {
                            dKosu = sCal.dTgtKasho1; //1コスで計上
                        }
                        else
                        {
                            if (sCal.sTgtHarichoType == "0")
                            {
                                if (sCal.dHariLen >= sCal.dTgtHaricho2)
                                {
                                    dKosu = sCal.dTgtKasho3; //3コスで計上
                                }
                                else if (sCal.dTgtHaricho1 != 0)
                                {
                                    dKosu = CommonUtility.M_Round2(sCal.dHariLen / sCal.dTgtHaricho1);
                                    dKosu = dKosu * sCal.dTgtKasho2 + sCal.dTgtKasho1;
                                }
                                else
                                {
                                    //なし
                                }
                            }
                            else //LT/LS
                            {
                                if (dNaga1 + dNaga2 >= sCal.dTgtHaricho2)
                                {
                                    dKosu = sCal.dTgtKasho3; //3コスで計上
                                }
                                else if (sCal.dTgtHaricho1 != 0)
                                {
                                    dKosu = CommonUtility.M_Round2((dNaga1 + dNaga2) / sCal.dTgtHaricho1);
                                    dKosu = dKosu * sCal.dTgtKasho2 + sCal.dTgtKasho1;
                                }
                                else
                                {
                                    //なし
                                }
                            }
                        }
                    }
                    else
                    {
                        //繋ぎ筋違
                        dKosu = CalTsugiteKasho(iKei, dNaga1, dNaga2);
                    }
                    break;
            }

            // Zero comes back when the rule applies but yields nothing, and the callers treat zero
            // as no record.
            return dKosu;
        }

        //機械式継手
        private void setCalTetsuGasKikaiData(int iType, typeTetsuInfo uTetsu, int iHon=0)
        {
            //切梁寸法(大)
            decimal lTekinLen = uTetsu.tekin_len ?? 0;
            //切梁寸法(小)
            decimal lTeiLen = uTetsu.tei_len ?? 0;
            // A non-zero iHon is used as given. Zero, the default, makes the count come from
            // getCalTetsuShukinGasAtsuHon1 with the two lengths, where tekin_kei.Value throws
            // InvalidOperationException if the diameter is null.
            decimal dHon = iHon;

            //本数(1)
            if (dHon == 0)
                dHon = getCalTetsuShukinGasAtsuHon1(iType, lTekinLen, lTeiLen, uTetsu.tekin_kei.Value);

            // No record is written when the count is zero, whether it was passed in or computed.
            if (dHon == 0) return;


            // Quantity is count × bars × places × multiplier, with a null factor read as 0; for
            // example 4 × 2 × 3 × 1 = 24.
            decimal dSuryo = dHon * (uTetsu.tekin_hon ?? 0) * (uTetsu.tekin_kasho ?? 0) * (uTetsu.baisu ?? 0);

            UdtKeisan k = getHariKeisanRrecord();

            // When the substitution flag is set, the entry's own type is replaced by the common
            // type, so all such records share one type.
            if (keisanJoken.HARI_KIKAISHIKI_TGT_ZAI_CHIKAN_FLG ?? false)
                k.KIKAISHIKI_TEKIN_TYPE = (int)KIKAISHIKI_TEKIN_KBN.COMMON;
            else
                k.KIKAISHIKI_TEKIN_TYPE = uTetsu.tekin_type;
            k.BUZAI_CD = (int)BUZAI.KIKAI;
            k.KIKAISHIKI_ZAI_CD = uTetsu.zai_cd;
            k.KIKAISHIKI_KEI_SHO = uTetsu.tekin_kei ?? 0;
            // An entry has one diameter, so the large and small diameters are set equal.
            k.KIKAISHIKI_KEI_DAI = k.KIKAISHIKI_KEI_SHO;
            k.KIKAISHIKI_HON_1 = dHon;
            k.KIKAISHIKI_HON_2 = uTetsu.tekin_hon;
            k.KIKAISHIKI_KASHO = uTetsu.tekin_kasho;
            k.KIKAISHIKI_BAISU = uTetsu.baisu;
            k.KIKAISHIKI_SURYO = dSuryo;
            k.KUTAI_KBN_CD = H.KUTAI_KBN_CD;
            k.PC_KBN_CD = sCal2.sPc; //PC区分
            k.PC_KBN_CD_SUB = sCal2.sPcsb; //PCサブ区分

            // When this flag is set and sCal2 has no coupler length yet, the length becomes the
            // diameter's coupler length times the count. Because the test is <= 0, only the first
            // record that finds it unset fills it, and later calls keep that value.
            bool isOnlyHon = keisanJoken.HASHIRA_HOOP_HARI_ST_KIKAISHIKI_TGTB_CHOSEI_FLG ?? false;
            if (isOnlyHon && sCal2.dCouplerLen <= 0)
            {
                //指示ファイルでは本数が0になっているので計算した本数を使用して計算
                sCal2.dCouplerLen = GetCouplerKeiToLen(uTetsu.tekin_kei ?? 0) * dHon;
            }

            // The record is passed on only after every field has been set.
            SetKeisanRecord(k);
        }

        /// <summary>
        /// Variant of the record builder above that takes the count as given instead of computing
        /// it; iType is not read, and a zero count writes nothing.
        /// </summary>
        private void setCalTetsuGasKikaiPcData(int iType, int iHon, typeTetsuInfo uTetsu)
        {
            if (iHon == 0) return;

            UdtKeisan k = getHariKeisanRrecord();

            if (keisanJoken.HARI_KIKAISHIKI_TGT_ZAI_CHIKAN_FLG ?? false)
                k.KIKAISHIKI_TEKIN_TYPE = (int)KIKAISHIKI_TEKIN_KBN.COMMON;
            else
                k.KIKAISHIKI_TEKIN_TYPE = uTetsu.tekin_type;
            k.BUZAI_CD = (int)BUZAI.KIKAI;
            k.KIKAISHIKI_ZAI_CD = uTetsu.zai_cd;
            k.KIKAISHIKI_KEI_SHO = uTetsu.tekin_kei ?? 0;
            k.KIKAISHIKI_KEI_DAI = k.KIKAISHIKI_KEI_SHO;
            //本数(1)
            k.KIKAISHIKI_HON_1 = iHon;
            k.KIKAISHIKI_HON_2 = uTetsu.tekin_hon;
            k.KIKAISHIKI_KASHO = uTetsu.tekin_kasho;
            k.KIKAISHIKI_BAISU = uTetsu.baisu;
            // Unlike the method above, the quantity is multiplied from the record's own fields,
            // not from the entry's values with nulls replaced by 0.
            k.KIKAISHIKI_SURYO = k.KIKAISHIKI_HON_1 * k.KIKAISHIKI_HON_2 * k.KIKAISHIKI_KASHO * k.KIKAISHIKI_BAISU;
            k.KUTAI_KBN_CD = H.KUTAI_KBN_CD; //工区区分
            k.PC_KBN_CD = sCal2.sPc; //PC区分
            k.PC_KBN_CD_SUB = sCal2.sPcsb; //PCサブ区分

            bool isOnlyHon = keisanJoken.HASHIRA_HOOP_HARI_ST_KIKAISHIKI_TGTB_CHOSEI_FLG ?? false;
            // Same one-time fill of sCal2.dCouplerLen as above, using the given count.
            if (isOnlyHon && sCal2.dCouplerLen <= 0)
            {
                //指示ファイルでは本数が0になっているので計算した本数を使用して計算
                sCal2.dCouplerLen = GetCouplerKeiToLen(uTetsu.tekin_kei ?? 0) * iHon;
            }
            SetKeisanRecord(k);
        }

        //溶接式継手
        private void setCalTetsuGasYosetsuData(int iType, typeTetsuInfo uTetsu)
        {
            //切梁寸法(大)
            decimal lTekinLen = uTetsu.tekin_len ?? 0;
            //切梁寸法(小)
            decimal lTeiLen = uTetsu.tei_len ?? 0;
            // The count is always computed here, with no caller-supplied override as in the
            // mechanical version; tekin_kei.Value throws if the diameter is null.
            decimal dHon;

            //本数(1)
            dHon = getCalTetsuShukinGasAtsuHon1(iType, lTekinLen, lTeiLen, uTetsu.tekin_kei.Value);
            // The quantity is worked out before the zero check but is only used when a record is
            // written.
            decimal dSuryo = dHon * (uTetsu.tekin_hon ?? 0) * (uTetsu.tekin_kasho ?? 0) * (uTetsu.baisu ?? 0);

            if (dHon != 0)
            {
                UdtKeisan k = getHariKeisanRrecord();
                // Welded records keep the entry's own type, and no common-type substitution or
                // coupler length is applied.
                k.BUZAI_CD = (int)BUZAI.YOSETSU;
                k.YOSETSU_TGT_TEKIN_TYPE = uTetsu.tekin_type;
                k.YOSETSU_TGT_ZAI_CD = uTetsu.zai_cd;
                k.YOSETSU_TGT_KEI_SHO = uTetsu.tekin_kei ?? 0;
                k.YOSETSU_TGT_KEI_DAI = k.YOSETSU_TGT_KEI_SHO;
                k.YOSETSU_TGT_HON_1 = dHon;
                k.YOSETSU_TGT_HON_2 = uTetsu.tekin_hon;
                k.YOSETSU_TGT_KASHO = uTetsu.tekin_kasho;
                k.YOSETSU_TGT_BAISU = uTetsu.baisu;
                k.YOSETSU_TGT_SURYO = dSuryo;
                k.KUTAI_KBN_CD = H.KUTAI_KBN_CD; //工区区分
                k.PC_KBN_CD = sCal2.sPc; //PC区分
                k.PC_KBN_CD_SUB = sCal2.sPcsb; //PCサブ区分
                SetKeisanRecord(k);
            }
        }

        //見積り項目 躯体作図の寄り筋自動計上分を自動計上か項目から取得したものに切り替える
        private void setCalTekinKadaiMain()
        {
            // Without the flag no record is produced for this member.
            if (keisanJoken.TEKIN_KADAI_AUTO_CALC_FLG ?? false)
            {
                setCalTetsuTekinKadaiData();
            }
        }

        //躯体せん断補強筋積算数値取得
        private decimal getCalTekinKadaiKosu()
        {
            decimal dKosu = 0;
            // Usable length is the member length less the end offset at each end, with the offset
            // divided by 1000 to match dHariLen; for example 6.0 less 2 × 100 / 1000 gives 5.8.
            decimal dFile = (sCal.dHariLen - (decimal)(keisanJoken.TEKIN_KADAI_TAN_SUNPO ?? 0) / 1000.0m * 2);

            // When the offsets use up the whole length, the count falls back to 2 whatever the
            // type, type 3 included.
            if (dFile > 0)
            {
                // Types 0 and any unknown value give 2 + M_Round(length / pitch); 1 gives M_Round
                // + 1; 2 gives 2 + M_Round(x, 0, 2); 3 takes the fixed TEKIN_KADAI_DAISU; 4
                // divides the full length, not the usable one, by the pitch and adds 1. A pitch of
                // zero or less leaves the count at 0. With 5.8 and pitch 200, 5.8 / 0.2 = 29, so
                // type 0 gives 31 if M_Round keeps 29, and type 1 gives 30.
                switch (keisanJoken.TEKIN_KADAI_AUTO_CALC_TYPE ?? 0) //(0:一律端寸法,1:端寸法+,2:一律端寸法+小数点),(3:配置平米・端寸法なし）4:配置ピッチ取なし
                {
                    case 0:
                        if (keisanJoken.TEKIN_KADAI_KANKAKU_PITCH > 0)
                        {
                            dKosu = dFile / ((decimal)keisanJoken.TEKIN_KADAI_KANKAKU_PITCH / 1000.0m);
                            dKosu = 2 + CommonUtility.M_Round(dKosu);
                        }
                        break;
                    case 1:
                        if (keisanJoken.TEKIN_KADAI_KANKAKU_PITCH > 0)
                        {
                            dKosu = dFile / ((decimal)keisanJoken.TEKIN_KADAI_KANKAKU_PITCH / 1000.0m);
                            dKosu = CommonUtility.M_Round(dKosu) + 1;
                        }
                        break;
                    case 2:
                        if (keisanJoken.TEKIN_KADAI_KANKAKU_PITCH > 0)
                        {
                            dKosu = dFile / ((decimal)keisanJoken.TEKIN_KADAI_KANKAKU_PITCH / 1000.0m);
                            dKosu = 2 + CommonUtility.M_Round(dKosu, 0, 2);
                        }
                        break;
                    case 3:
                        dKosu = keisanJoken.TEKIN_KADAI_DAISU ?? 0;
                        break;
                    case 4:
                        if (keisanJoken.TEKIN_KADAI_KANKAKU_PITCH > 0)
                        {
                            dKosu = sCal.dHariLen / ((decimal)keisanJoken.TEKIN_KADAI_KANKAKU_PITCH / 1000.0m);
                            dKosu = CommonUtility.M_Round(dKosu) + 1;
                        }
                        break;
                    default:
                        if (keisanJoken.TEKIN_KADAI_KANKAKU_PITCH > 0)
                        {
                            dKosu = dFile / ((decimal)keisanJoken.TEKIN_KADAI_KANKAKU_PITCH / 1000.0m);
                            dKosu = 2 + CommonUtility.M_Round(dKosu);
                        }
                        break;
                }
            }
            else
            {
                //躯体切梁の寄り筋追加端配置数
                dKosu = 2;
            }

            // The count per member is scaled by HARI_SU and TORI_BAISU, and a null in either makes
            // the result 0; for example 31 × 2 × 1 = 62.
            return dKosu * (H.HARI_SU ?? 0) * (T.TORI_BAISU ?? 0);
        }


        private void setCalTetsuTekinKadaiData()
        {
            // A record is made only when sCal.sHariBuiCdToBuiMoji is neither "G" nor "B".
            if (((sCal.sHariBuiCdToBuiMoji != "G") && (sCal.sHariBuiCdToBuiMoji != "B")))
            {
                UdtTekinKadaiKeisan k = GetNewTekinKadaiKeisanRecord();
                k.BUI_CD = H.BUI_CD;
                k.KAI_SEQ = L.KAI_SEQ;
                k.KIGO = H.KIGO;
                k.TORI_NM = sCal.sToriNm;
                // Width and depth are stored as the metre values times 1000, with the cast
                // dropping any fraction and a null giving 0. The count below is likewise cut to an
                // int.
                k.HARI_HABA = (int)((L.HARI_HABA_METER ?? 0) * 1000.0m);
                k.HARI_SEI = (int)((L.HARI_SEI_METER ?? 0) * 1000.0m);

                //おさめ筋として計上する数値
                k.KOSU = (int)getCalTekinKadaiKosu();

                k.KUTAI_KBN_CD = H.KUTAI_KBN_CD;

                SetTekinKadaiKeisanRecord(k);
            }
        }

        //見積項目 躯体作図の火打自動計上分を自動計上か項目から取得したものに切り替える
        private void setCalKanzashiMain()
        {
            // Without the flag no record is produced for this member.
            if (keisanJoken.KANZASHI_AUTO_CALC_FLG ?? false)
            {
                setCalTetsuKanzashikinData();
            }
        }

        //躯体火打金物積算数値取得
        private decimal getCalKanzashikinKosu()
        {
            decimal dKosu = 0;
            decimal dFile;

            // Same usable-length rule as the count above, using KANZASHI_TAN_SUNPO for the end
            // offsets.
            dFile = (sCal.dHariLen - (decimal)(keisanJoken.KANZASHI_TAN_SUNPO ?? 0) / 1000.0m * 2);

            if (dFile > 0)
            {
                // Same type table as the count above, with KANZASHI_KANKAKU_PITCH and
                // KANZASHI_DAISU in place of the TEKIN_KADAI settings; type 4 again uses the full
                // length and not the usable one.
                switch (keisanJoken.KANZASHI_AUTO_CALC_TYPE ?? 0) //(0:一律端寸法,1:端寸法+,2:一律端寸法+小数点),(4：端寸法なし),(3:配置平米・端寸法なし)
                {
                    case 0:
                        if (keisanJoken.KANZASHI_KANKAKU_PITCH > 0)
                        {
                            dKosu = dFile / ((decimal)keisanJoken.KANZASHI_KANKAKU_PITCH / 1000.0m);
                            dKosu = 2 + CommonUtility.M_Round(dKosu);
                        }
                        break;
                    case 1:
                        if (keisanJoken.KANZASHI_KANKAKU_PITCH > 0)
                        {
                            dKosu = dFile / ((decimal)keisanJoken.KANZASHI_KANKAKU_PITCH / 1000.0m);
                            dKosu = CommonUtility.M_Round(dKosu) + 1;
                        }
                        break;
                    case 2:
                        if (keisanJoken.KANZASHI_KANKAKU_PITCH > 0)
                        {
                            dKosu = dFile / ((decimal)keisanJoken.KANZASHI_KANKAKU_PITCH / 1000.0m);
                            // As in the matching type in the count above, type 2 adds the two
                            // end bars.
                            dKosu = 2 + CommonUtility.M_Round(dKosu, 0, 2);
                        }
                        break;
                    case 3:
                        dKosu = keisanJoken.KANZASHI_DAISU ?? 0;
                        break;
                    case 4:
                        if (keisanJoken.KANZASHI_KANKAKU_PITCH > 0)
                        {
                            dKosu = sCal.dHariLen / ((decimal)keisanJoken.KANZASHI_KANKAKU_PITCH / 1000.0m);
                            dKosu = CommonUtility.M_Round(dKosu) + 1;
                        }
                        break;
                    default:
                        if (keisanJoken.KANZASHI_KANKAKU_PITCH > 0)
                        {
                            dKosu = dFile / ((decimal)keisanJoken.KANZASHI_KANKAKU_PITCH / 1000.0m);
                            dKosu = 2 + CommonUtility.M_Round(dKosu);
                        }
                        break;
                }
            }
            else
            {
                // Offsets that use up the length fall back to 2 here too.
                dKosu = 2;
            }

            // Scaled the same way by HARI_SU and TORI_BAISU, so a null in either gives 0.
            return dKosu * (H.HARI_SU ?? 0) * (T.TORI_BAISU ?? 0);
        }

        private void setCalTetsuKanzashikinData()
        {
            // Only members whose HARI_SHUBETSU_KBN is "4" get a record; all others are skipped.
            if (L.HARI_SHUBETSU_KBN == "4")
            {
                UdtKanzashiKeisan k = GetNewKanzashiKeisanRecord();

                k.BUI_CD = H.BUI_CD;
                k.KAI_SEQ = L.KAI_SEQ;
                k.KIGO = H.KIGO;
                k.TORI_NM = sCal.sToriNm;
                // Same ×1000 conversion and int truncation as in the record above, and the count
                // is also cut to an int.
                k.HARI_HABA = (int)((L.HARI_HABA_METER ?? 0) * 1000.0m);
                k.HARI_SEI= (int)((L.HARI_SEI_METER ?? 0) * 1000.0m);

                //火打筋として計上する数値
                k.KOSU = (int)getCalKanzashikinKosu();
                k.KUTAI_KBN_CD = H.KUTAI_KBN_CD; //工区区分

                SetKanzashiKeisanRecord(k);
            }
        }


    }
}
