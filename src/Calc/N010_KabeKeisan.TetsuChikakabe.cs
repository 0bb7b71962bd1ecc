/*
 * Builds a wall slit record and the reinforcement-bar records for a wall within the
 * N010_KabeKeisan calculation class. setSlitKabeSb fills a slit record from the current wall data
 * M, from KL or CL, and from the precomputed dimensions in sCal, then stores it through
 * SetKabeSlitRecord. calTetsuChikakabe runs the bar generators in a fixed order: vertical bars,
 * horizontal bars, top and bottom end bars, width-stop bars when that diameter is set, and finally
 * calTetsuChikakabeOther. The vertical and horizontal generators pick numbered cases from which
 * diameters in CL are zero or positive, and follow each bar call with a welding-data call. The
 * end-bar generator chooses span lengths and split codes before each call.
 */
using U = K_RC_COMMON_LIB.Utility.CommonUtility;

using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;


namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 壁
    /// </summary>
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 壁スリット作成
        /// </summary>
        private void setSlitKabeSb(KABESLIT eType)
        {
            // Builds and stores one slit record for the side given by eType. Length and slit
            // thickness come from the matching M fields, and a computed length is used when no
            // explicit one is set.
            UdtKabeSlit udtKabeSlit;
            // dLEN starts at 0, so an eType outside the three handled cases stores a record with
            // LEN 0, slit thickness 0 and type 0.
            decimal? dLEN = 0;
            int nSUICHOKU_SUIHEI_TYPE = 0;
            int? nSLIT_ATSU = 0;

            udtKabeSlit = GetNewKabeslitRecord();
            // KL takes priority over CL for the location code, wall thickness and print flag, so
            // CL must be non-null whenever KL is null.
            if (KL != null)
            {
                udtKabeSlit.BUI_CD = KL.SHUKEI_BUI_CD;
                // Converts the rounded thickness from metres to millimetres. For example, 0.18
                // becomes 180; the int cast drops any fraction of a millimetre.
                udtKabeSlit.KABE_ATSU = (int)(KL_ATSU_METER_ROUND20 * 1000.0m);
                udtKabeSlit.KIGO_PRINT_FLG = KL.KIGO_PRINT_FLG;
            }
            else
            {
                udtKabeSlit.BUI_CD = CL.SHUKEI_BUI_CD;
                udtKabeSlit.KABE_ATSU = (int)(CL_ATSU_METER_ROUND20 * 1000.0m);
                udtKabeSlit.KIGO_PRINT_FLG = CL.KIGO_PRINT_FLG;
            }
            udtKabeSlit.KAI_SEQ = M.SHUKEI_KAI_SEQ;
            udtKabeSlit.KIGO = M.KIGO;
            udtKabeSlit.TORI_NM = M.TORI_NM;
            switch (eType)
            {
                case KABESLIT.HIDARI:
                    // A null length fails the lifted > 0 comparison, so null, zero and negative
                    // lengths all take the computed path.
                    if (M.SLIT_LEN_HIDARI_METER > 0 && M.SLIT_LEN_HIDARI_METER != null)
                    {
                        dLEN = U.MRnd20(M.SLIT_LEN_HIDARI_METER);
                    }
                    else
                    {
                        // The computed length is the deducted wall height times M.KASHO, less the
                        // rounded joint-fitting length on the left side. For example, 2.7 × 1 −
                        // 0.9 gives 1.8. If either factor is null, the result is null.
                        decimal? sLEN_KABE = sCal.minusMashiKabedaka * M.KASHO;
                        decimal dJOINTATEGULEN = U.MRnd20(getCalJoinTateguLen(JOINTATEGULEN.HIDARI));

                        dLEN = sLEN_KABE - dJOINTATEGULEN;
                    }
                    // The second argument is true for the left and right slits and false for the
                    // bottom slit.
                    nSLIT_ATSU = getCalKabeSlit_atsu(M.SLIT_ATSU_HIDARI, true);
                    break;
                case KABESLIT.MIGI:
                    if (M.SLIT_LEN_MIGI_METER > 0 && M.SLIT_LEN_MIGI_METER != null)
                    {
                        dLEN = U.MRnd20(M.SLIT_LEN_MIGI_METER);
                    }
                    else
                    {
                        decimal? sLEN_KABE = sCal.minusMashiKabedaka * M.KASHO;
                        decimal dJOINTATEGULEN = U.MRnd20(getCalJoinTateguLen(JOINTATEGULEN.MIGI));

                        dLEN = sLEN_KABE - dJOINTATEGULEN;
                    }
                    nSLIT_ATSU = getCalKabeSlit_atsu(M.SLIT_ATSU_MIGI, true);
                    break;
                case KABESLIT.SHITA:
                    if (M.SLIT_LEN_SHITA_METER > 0 && M.SLIT_LEN_SHITA_METER != null)
                    {
                        dLEN = U.MRnd20(M.SLIT_LEN_SHITA_METER);
                    }
                    else
                    {
                        // The bottom slit is measured along the deducted wall width, not the
                        // height, and subtracts the bottom joint-fitting length.
                        decimal? sLEN_KABE = sCal.minusMashiKabehaba * M.KASHO;
                        decimal dJOINTATEGULEN = U.MRnd20(getCalJoinTateguLen(JOINTATEGULEN.SHITA));

                        dLEN = sLEN_KABE - dJOINTATEGULEN;
                    }
                    // Only the bottom slit sets type 1; left and right keep the initial 0.
                    nSUICHOKU_SUIHEI_TYPE = 1;
                    nSLIT_ATSU = getCalKabeSlit_atsu(M.SLIT_ATSU_SHITA, false);
                    break;
                default:
                    break;
            }
            udtKabeSlit.SUICHOKU_SUIHEI_TYPE = nSUICHOKU_SUIHEI_TYPE;
            // .Value throws InvalidOperationException on null, so the computed-path factors must
            // be non-null whenever that path is taken.
            udtKabeSlit.LEN = dLEN.Value;
            // The count is fixed at 1, while a computed length already includes the M.KASHO
            // multiplier. An explicit length is stored without it.
            udtKabeSlit.KASHO = 1;
            udtKabeSlit.SLIT_ATSU = nSLIT_ATSU;
            udtKabeSlit.ID = M.ID;
            udtKabeSlit.KUTAI_KBN_CD = M.KUTAI_KBN_CD;
            udtKabeSlit.PC_KBN_CD = sPCkbn;
            udtKabeSlit.PC_KBN_CD_SUB = sPCkbnSb;
            udtKabeSlit.SLIT_NAIGAI_SHIJI = M.SLIT_NAIGAI_SHIJI;
            SetKabeSlitRecord(udtKabeSlit);
        }

        /// <summary>
        /// Generates all bar records for this wall. The width-stop bars are skipped when their
        /// diameter is zero or null.
        /// </summary>
        private void calTetsuChikakabe()
        {
            //建用
            setTetsuChikakabeTatekinData();
            //横用
            setTetsuChikakabeYokokinData();
            //上下端部用
            setTetsuChikakabeJogetanbukinData();
            // A null diameter fails this test the same way zero does.
            if (CL.HABADOME_KEI > 0)
            {
                setTetsuChikakabeHabadomekinData();
            }
            calTetsuChikakabeOther();
        }

        /// <summary>
        /// Emits the vertical-bar records for the outer face (cases 1–9) and the inner face (cases
        /// 10–18), each followed by a vertical welding entry. A face with a zero end diameter gets
        /// centre bars only. A face with both diameters positive gets end bars and then centre
        /// bars. A face with an end diameter but no centre diameter gets nothing.
        /// </summary>
        private void setTetsuChikakabeTatekinData()
        {
            // Only centre bars exist on the outer face. A zero second diameter means a single
            // record (case 1), and otherwise the bars are split into two records (cases 2 and 3).
            if (CL.SOTO_TAN_TATEKIN_KEI_1 == 0 && CL.SOTO_CHUO_TATEKIN_KEI_1 > 0)
            {
                if (CL.SOTO_CHUO_TATEKIN_KEI_2 == 0)
                {
                    setChikakabeTatekinSb(1);
                    setKabeYosetsuData(TATEYOKO.T);
                }
                else
                {
                    setChikakabeTatekinSb(2);
                    setKabeYosetsuData(TATEYOKO.T);
                    setChikakabeTatekinSb(3);
                    setKabeYosetsuData(TATEYOKO.T);
                }
            }
            // Both outer diameters are set, so end bars are emitted first (case 4, or cases 5 and
            // 6) and centre bars second (case 7, or cases 8 and 9).
            if (CL.SOTO_TAN_TATEKIN_KEI_1 > 0 && CL.SOTO_CHUO_TATEKIN_KEI_1 > 0)
            {
                if (CL.SOTO_TAN_TATEKIN_KEI_2 == 0)
                {
                    setChikakabeTatekinSb(4);
                    setKabeYosetsuData(TATEYOKO.T);
                }
                else
                {
                    setChikakabeTatekinSb(5);
                    setKabeYosetsuData(TATEYOKO.T);
                    setChikakabeTatekinSb(6);
                    setKabeYosetsuData(TATEYOKO.T);
                }
                if (CL.SOTO_CHUO_TATEKIN_KEI_2 == 0)
                {
                    setChikakabeTatekinSb(7);
                    setKabeYosetsuData(TATEYOKO.T);
                }
                else
                {
                    setChikakabeTatekinSb(8);
                    setKabeYosetsuData(TATEYOKO.T);
                    setChikakabeTatekinSb(9);
                    setKabeYosetsuData(TATEYOKO.T);
                }
            }   
            // The inner face mirrors the outer face with case numbers shifted by 9.
            if (CL.UCHI_TAN_TATEKIN_KEI_1 == 0 && CL.UCHI_CHUO_TATEKIN_KEI_1 > 0)
            {
                //単筋交点に入れる
                if (CL.UCHI_CHUO_TATEKIN_KEI_2 == 0)
                {
                    setChikakabeTatekinSb(10);
                    setKabeYosetsuData(TATEYOKO.T);
                }
                else
                {
                    setChikakabeTatekinSb(11);
                    setKabeYosetsuData(TATEYOKO.T);
                    setChikakabeTatekinSb(12);
                    setKabeYosetsuData(TATEYOKO.T);
                }
            }
            // Both inner diameters are set: end bars use cases 13 or 14 and 15, and centre bars
            // use cases 16 or 17 and 18.
            if (CL.UCHI_TAN_TATEKIN_KEI_1 > 0 && CL.UCHI_CHUO_TATEKIN_KEI_1 > 0)
            {
                //中段交点側
                if (CL.UCHI_TAN_TATEKIN_KEI_2 == 0)
                {
                    setChikakabeTatekinSb(13);
                    setKabeYosetsuData(TATEYOKO.T);
                }
                else
                {
                    setChikakabeTatekinSb(14);
                    setKabeYosetsuData(TATEYOKO.T);
                    setChikakabeTatekinSb(15);
                    setKabeYosetsuData(TATEYOKO.T);
                }
                //単交点側
                if (CL.UCHI_CHUO_TATEKIN_KEI_2 == 0)
                {
                    setChikakabeTatekinSb(16);
                    setKabeYosetsuData(TATEYOKO.T);
                }
                else
                {
                    setChikakabeTatekinSb(17);
                    setKabeYosetsuData(TATEYOKO.T);
                    setChikakabeTatekinSb(18);
                    setKabeYosetsuData(TATEYOKO.T);
                }
            }
        }

        /// <summary>
        /// Emits the horizontal-bar records with the same case table as the vertical bars: outer
        /// face 1–9, inner face 10–18. Each is followed by a horizontal welding entry instead of a
        /// vertical one.
        /// </summary>
        private void setTetsuChikakabeYokokinData()
        {
            if (CL.SOTO_TAN_YOKOKIN_KEI_1 == 0 && CL.SOTO_CHUO_YOKOKIN_KEI_1 > 0)
            {
                //単交点に入れる
                if (CL.SOTO_CHUO_YOKOKIN_KEI_2 == 0)
                {
                    setChikakabeYokokinSb(1);
                    setKabeYosetsuData(TATEYOKO.Y);
                }
                else
                {
                    setChikakabeYokokinSb(2);
                    setKabeYosetsuData(TATEYOKO.Y);
                    setChikakabeYokokinSb(3);
                    setKabeYosetsuData(TATEYOKO.Y);
                }
            }
            // Outer face with both diameters set: end bars (case 4, or 5 and 6), then centre bars
            // (case 7, or 8 and 9).
            if (CL.SOTO_TAN_YOKOKIN_KEI_1 > 0 && CL.SOTO_CHUO_YOKOKIN_KEI_1 > 0)
            {
                //中段交点側
                if (CL.SOTO_TAN_YOKOKIN_KEI_2 == 0)
                {
                    setChikakabeYokokinSb(4);
                    setKabeYosetsuData(TATEYOKO.Y);
                }
                else
                {
                    setChikakabeYokokinSb(5);
                    setKabeYosetsuData(TATEYOKO.Y);
                    setChikakabeYokokinSb(6);
                    setKabeYosetsuData(TATEYOKO.Y);
                }
                //単交点側
                if (CL.SOTO_CHUO_YOKOKIN_KEI_2 == 0)
                {
                    setChikakabeYokokinSb(7);
                    setKabeYosetsuData(TATEYOKO.Y);
                }
                else
                {
                    setChikakabeYokokinSb(8);
                    setKabeYosetsuData(TATEYOKO.Y);
                    setChikakabeYokokinSb(9);
                    setKabeYosetsuData(TATEYOKO.Y);
                }
            }
            // Inner face with centre bars only: case 10 for a single diameter, cases 11 and 12
            // when a second diameter is set.
            if (CL.UCHI_TAN_YOKOKIN_KEI_1 == 0 && CL.UCHI_CHUO_YOKOKIN_KEI_1 > 0)
            {
                //単交点に入れる
                if (CL.UCHI_CHUO_YOKOKIN_KEI_2 == 0)
                {
                    setChikakabeYokokinSb(10);
                    setKabeYosetsuData(TATEYOKO.Y);
                }
                else
                {
                    setChikakabeYokokinSb(11);
                    setKabeYosetsuData(TATEYOKO.Y);
                    setChikakabeYokokinSb(12);
                    setKabeYosetsuData(TATEYOKO.Y);
                }
            }
            // Inner face with both diameters set: end bars (case 13, or 14 and 15), then centre
            // bars (case 16, or 17 and 18).
            if (CL.UCHI_TAN_YOKOKIN_KEI_1 > 0 && CL.UCHI_CHUO_YOKOKIN_KEI_1 > 0)
            {
                //中段交点側
                if (CL.UCHI_TAN_YOKOKIN_KEI_2 == 0)
                {
                    setChikakabeYokokinSb(13);
                    setKabeYosetsuData(TATEYOKO.Y);
                }
                else
                {
                    setChikakabeYokokinSb(14);
                    setKabeYosetsuData(TATEYOKO.Y);
                    setChikakabeYokokinSb(15);
                    setKabeYosetsuData(TATEYOKO.Y);
                }
                //単交点側
                if (CL.UCHI_CHUO_YOKOKIN_KEI_2 == 0)
                {
                    setChikakabeYokokinSb(16);
                    setKabeYosetsuData(TATEYOKO.Y);
                }
                else
                {
                    setChikakabeYokokinSb(17);
                    setKabeYosetsuData(TATEYOKO.Y);
                    setChikakabeYokokinSb(18);
                    setKabeYosetsuData(TATEYOKO.Y);
                }
            }
        }

        /// <summary>
        /// Emits the top and bottom end-bar records for the outer face and then the inner face.
        /// Each call gets a case code (1 for centre bars only, 2 for end bars, 3 for centre bars
        /// alongside end bars), a split code, the bar material and diameter, the pitch, a span and
        /// a width.
        /// </summary>
        private void setTetsuChikakabeJogetanbukinData()
        {
            decimal dSPAN;
            decimal dSPAN2;
            // dSPAN is the centre bars' span and dSPAN2 the end bars' span. Each falls back to the
            // face's end height from sCal when the explicit length is null, zero or negative.
            if (CL.SOTO_CHUO_TANBUKIN_LEN_METER > 0 && CL.SOTO_CHUO_TANBUKIN_LEN_METER != null)
            {
                dSPAN = CL.SOTO_CHUO_TANBUKIN_LEN_METER.Value;
            }
            else
            {
                dSPAN = sCal.tKabedaka.sotoTanbu;
            }

            if (CL.SOTO_TAN_TANBUKIN_LEN_METER > 0 && CL.SOTO_TAN_TANBUKIN_LEN_METER != null)
            {
                dSPAN2 = CL.SOTO_TAN_TANBUKIN_LEN_METER.Value;
            }
            else
            {
                dSPAN2 = sCal.tKabedaka.sotoTanbu;
            }
            // With no end-bar diameter, only centre bars are emitted under case 1. Nothing is
            // emitted unless the centre diameter is positive.
            if (CL.SOTO_TAN_TANBUKIN_KEI == 0)
            {
                if (CL.SOTO_CHUO_TANBUKIN_KEI > 0)
                {
                    // A split code of "1" or "2" gives one call with that code. Any other value,
                    // including null, gives two calls: "2" first, then "1".
                    if (CL.SOTO_TANBUKIN_KBN == "1" || CL.SOTO_TANBUKIN_KBN == "2")
                    {
                        // Case 1 passes UCHI_SUNPO_METER_ROUND20 as the width on both faces. The
                        // pitch's .Value requires a non-null pitch on every path that reaches a
                        // call.
                        setChikakabeJogetanbukinSb(1, CL.SOTO_TANBUKIN_KBN, CL.SOTO_CHUO_TANBUKIN_ZAI_CD, CL.SOTO_CHUO_TANBUKIN_KEI.Value, CL.SOTO_CHUO_TANBUKIN_PITCH_METER.Value, dSPAN, CL.SOTO_ANCHOR_KBN,UCHI_SUNPO_METER_ROUND20);
                    }
                    else
                    {
                        setChikakabeJogetanbukinSb(1, "2", CL.SOTO_CHUO_TANBUKIN_ZAI_CD, CL.SOTO_CHUO_TANBUKIN_KEI.Value, CL.SOTO_CHUO_TANBUKIN_PITCH_METER.Value, dSPAN, CL.SOTO_ANCHOR_KBN, UCHI_SUNPO_METER_ROUND20);
                        setChikakabeJogetanbukinSb(1, "1", CL.SOTO_CHUO_TANBUKIN_ZAI_CD, CL.SOTO_CHUO_TANBUKIN_KEI.Value, CL.SOTO_CHUO_TANBUKIN_PITCH_METER.Value, dSPAN, CL.SOTO_ANCHOR_KBN, UCHI_SUNPO_METER_ROUND20);
                    }
                }
            }
            // End bars are emitted only when centre bars are also present. End bars (case 2) use
            // dSPAN2 and the end width, and centre bars (case 3) use dSPAN and the centre width.
            if (CL.SOTO_TAN_TANBUKIN_KEI > 0)
            {
                if (CL.SOTO_CHUO_TANBUKIN_KEI > 0)
                {
                    if (CL.SOTO_TANBUKIN_KBN == "1" || CL.SOTO_TANBUKIN_KBN == "2")
                    {
                        setChikakabeJogetanbukinSb(2, CL.SOTO_TANBUKIN_KBN, CL.SOTO_TAN_TANBUKIN_ZAI_CD, CL.SOTO_TAN_TANBUKIN_KEI.Value, CL.SOTO_TAN_TANBUKIN_PITCH_METER.Value, dSPAN2,CL.SOTO_ANCHOR_KBN, sCal.tKabehaba.sotoTanbu);
                        setChikakabeJogetanbukinSb(3, CL.SOTO_TANBUKIN_KBN, CL.SOTO_CHUO_TANBUKIN_ZAI_CD, CL.SOTO_CHUO_TANBUKIN_KEI.Value, CL.SOTO_CHUO_TANBUKIN_PITCH_METER.Value, dSPAN,CL.SOTO_ANCHOR_KBN, sCal.tKabehaba.sotoChuo);
                    }
                    else
                    {
                        // When the split code is neither "1" nor "2", every group gets both codes,
                        // "2" before "1". That gives four calls here, in the order end "2", end
                        // "1", centre "2", centre "1".
                        setChikakabeJogetanbukinSb(2, "2", CL.SOTO_TAN_TANBUKIN_ZAI_CD, CL.SOTO_TAN_TANBUKIN_KEI.Value, CL.SOTO_TAN_TANBUKIN_PITCH_METER.Value, dSPAN2, CL.SOTO_ANCHOR_KBN, sCal.tKabehaba.sotoTanbu);
                        setChikakabeJogetanbukinSb(2, "1", CL.SOTO_TAN_TANBUKIN_ZAI_CD, CL.SOTO_TAN_TANBUKIN_KEI.Value, CL.SOTO_TAN_TANBUKIN_PITCH_METER.Value, dSPAN2, CL.SOTO_ANCHOR_KBN, sCal.tKabehaba.sotoTanbu);
                        setChikakabeJogetanbukinSb(3, "2", CL.SOTO_CHUO_TANBUKIN_ZAI_CD, CL.SOTO_CHUO_TANBUKIN_KEI.Value, CL.SOTO_CHUO_TANBUKIN_PITCH_METER.Value, dSPAN, CL.SOTO_ANCHOR_KBN, sCal.tKabehaba.sotoChuo);
                        setChikakabeJogetanbukinSb(3, "1", CL.SOTO_CHUO_TANBUKIN_ZAI_CD, CL.SOTO_CHUO_TANBUKIN_KEI.Value, CL.SOTO_CHUO_TANBUKIN_PITCH_METER.Value, dSPAN, CL.SOTO_ANCHOR_KBN, sCal.tKabehaba.sotoChuo);
                    }
                }
            }
            // The spans are recomputed for the inner face, overwriting the outer-face values,
            // which have all been used by this point.
            if (CL.UCHI_CHUO_TANBUKIN_LEN_METER > 0 && CL.UCHI_CHUO_TANBUKIN_LEN_METER != null)
            {
                dSPAN = CL.UCHI_CHUO_TANBUKIN_LEN_METER.Value;
            }
            else
            {
                dSPAN = sCal.tKabedaka.uchiTanbu;
            }
            // The inner end-bar span falls back to the inner end height, the same fallback used
            // for the inner centre span.
            if (CL.UCHI_TAN_TANBUKIN_LEN_METER > 0 && CL.UCHI_TAN_TANBUKIN_LEN_METER != null)
            {
                dSPAN2 = CL.UCHI_TAN_TANBUKIN_LEN_METER.Value;
            }
            else
            {
                dSPAN2 = sCal.tKabedaka.uchiTanbu;
            }
            // Inner face with no end-bar diameter: only centre bars under case 1, with the same
            // split-code rule as the outer face.
            if (CL.UCHI_TAN_TANBUKIN_KEI == 0)
            {
                if (CL.UCHI_CHUO_TANBUKIN_KEI > 0)
                {
                    if (CL.UCHI_TANBUKIN_KBN == "1" || CL.UCHI_TANBUKIN_KBN == "2")
                    {
                        setChikakabeJogetanbukinSb(1, CL.UCHI_TANBUKIN_KBN, CL.UCHI_CHUO_TANBUKIN_ZAI_CD, CL.UCHI_CHUO_TANBUKIN_KEI.Value, CL.UCHI_CHUO_TANBUKIN_PITCH_METER.Value, dSPAN, CL.UCHI_ANCHOR_KBN,UCHI_SUNPO_METER_ROUND20);
                    }
                    else
                    {
                        setChikakabeJogetanbukinSb(1, "2", CL.UCHI_CHUO_TANBUKIN_ZAI_CD, CL.UCHI_CHUO_TANBUKIN_KEI.Value, CL.UCHI_CHUO_TANBUKIN_PITCH_METER.Value, dSPAN, CL.UCHI_ANCHOR_KBN, UCHI_SUNPO_METER_ROUND20);
                        setChikakabeJogetanbukinSb(1, "1", CL.UCHI_CHUO_TANBUKIN_ZAI_CD, CL.UCHI_CHUO_TANBUKIN_KEI.Value, CL.UCHI_CHUO_TANBUKIN_PITCH_METER.Value, dSPAN, CL.UCHI_ANCHOR_KBN, UCHI_SUNPO_METER_ROUND20);
                    }
                }
            }
            // Inner face with both diameters positive: case 2 for end bars with the inner end
            // width, and case 3 for centre bars with the inner centre width.
            if (CL.UCHI_TAN_TANBUKIN_KEI > 0)
            {
                if (CL.UCHI_CHUO_TANBUKIN_KEI > 0)
                {
                    if (CL.UCHI_TANBUKIN_KBN == "1" || CL.UCHI_TANBUKIN_KBN == "2")
                    {
                        setChikakabeJogetanbukinSb(2, CL.UCHI_TANBUKIN_KBN, CL.UCHI_TAN_TANBUKIN_ZAI_CD, CL.UCHI_TAN_TANBUKIN_KEI.Value, CL.UCHI_TAN_TANBUKIN_PITCH_METER.Value, dSPAN2, CL.UCHI_ANCHOR_KBN, sCal.tKabehaba.uchiTanbu);
                        setChikakabeJogetanbukinSb(3, CL.UCHI_TANBUKIN_KBN, CL.UCHI_CHUO_TANBUKIN_ZAI_CD, CL.UCHI_CHUO_TANBUKIN_KEI.Value, CL.UCHI_CHUO_TANBUKIN_PITCH_METER.Value, dSPAN, CL.UCHI_ANCHOR_KBN, sCal.tKabehaba.uchiChuo);
                    }
                    else
                    {
                        // Four calls in the order end "2", end "1", centre "2", centre "1" when
                        // the inner split code is neither "1" nor "2".
                        setChikakabeJogetanbukinSb(2, "2", CL.UCHI_TAN_TANBUKIN_ZAI_CD, CL.UCHI_TAN_TANBUKIN_KEI.Value, CL.UCHI_TAN_TANBUKIN_PITCH_METER.Value, dSPAN2, CL.UCHI_ANCHOR_KBN, sCal.tKabehaba.uchiTanbu);
                        setChikakabeJogetanbukinSb(2, "1", CL.UCHI_TAN_TANBUKIN_ZAI_CD, CL.UCHI_TAN_TANBUKIN_KEI.Value, CL.UCHI_TAN_TANBUKIN_PITCH_METER.Value, dSPAN2, CL.UCHI_ANCHOR_KBN, sCal.tKabehaba.uchiTanbu);
                        setChikakabeJogetanbukinSb(3, "2", CL.UCHI_CHUO_TANBUKIN_ZAI_CD, CL.UCHI_CHUO_TANBUKIN_KEI.Value, CL.UCHI_CHUO_TANBUKIN_PITCH_METER.Value, dSPAN, CL.UCHI_ANCHOR_KBN, sCal.tKabehaba.uchiChuo);
                        setChikakabeJogetanbukinSb(3, "1", CL.UCHI_CHUO_TANBUKIN_ZAI_CD, CL.UCHI_CHUO_TANBUKIN_KEI.Value, CL.UCHI_CHUO_TANBUKIN_PITCH_METER.Value, dSPAN, CL.UCHI_ANCHOR_KBN, sCal.tKabehaba.uchiChuo);
                    }
                }
            }
        }
    }
}
