/*
 * Builds the rebar and weld takeoff records for a wall's horizontal bars, width-stop bars and
 * opening-reinforcement bars. Each record follows the same steps: take one from
 * getKbshikiKeisanRecord, fill its fields, then store it with SetKeisanRecord. The W2, S2 and T2
 * methods read material, diameter and pitch from KL's outer and inner horizontal-bar settings, get
 * a bar count, and pass them to setCalTetsuYokoShukinDataSb2. That method stores a negative length
 * equal to the opening width, then a matching weld record. setCalTetsuYokokinHoseiGen dispatches
 * on KL.SWT_KBN to the W3, S3 and T3 methods, which feed setCalTetsuYokoShukinDataSb3; it stores a
 * negative span length and writes no weld record. A zero or null pitch skips a whole bar group,
 * and a zero or null second diameter means only the first bar is written.
 */
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER.Utility;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    public partial class N010_KabeshikiKeisan : N000_KeisanKyotsu
    {
        #region 【施工部位別計算クラス】鉄筋工
        /// <summary>
        /// Chooses its layout with getCalTetsuYokokinNaigaiCheck. When it is true, only the outer
        /// horizontal bars are taken, each with a location count of twice sCal2.iHTKasho. Otherwise
        /// the outer and inner groups are taken separately, and every record on that path is
        /// written with sCal2.iHTKasho itself. All records go through setCalTetsuYokoShukinDataSb2.
        /// </summary>
        private void setCalTetsuYokokinW2()
        {
            string sZai;
            int iKei, iHon, iKasho;
            decimal dPitch;

            //外部足場の場合の横筋取り
            if (getCalTetsuYokokinNaigaiCheck() == true)
            {
                dPitch = KL.SOTO_YOKOKIN_PITCH_METER ?? 0;
                // A null pitch was turned into zero above, so an unset pitch and a zero pitch both
                // skip the whole outer group and write nothing.
                if (dPitch != 0)
                {
                    //第1鉄筋を持ってその他をカウント
                    if ((KL.SOTO_YOKOKIN_KEI_2 ?? 0) == 0)
                    {
                        //径1かつ片面一段
                        sZai = KL.SOTO_YOKOKIN_ZAI_CD_1;
                        iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0;
                        // The first argument picks the counting case. It is 2 when only the first
                        // bar exists; it is 3 and 4 for the first and second bars when a second
                        // diameter is set.
                        iHon = getCalTetsuTateguKaikoYokokinTekinHon(2, dPitch);
                        //2020/04/01 KASHO 修正
                        iKasho = 2 * sCal2.iHTKasho;
                        // Example: with sCal2.iHTKasho = 3 this record gets 6 locations; the
                        // inner-scaffold path gives 3 for the same wall.
                        setCalTetsuYokoShukinDataSb2(getTekinName(iTI_YOKOKIN_B_SOTO_1), sZai, iKei, iHon, iKasho);
                    }
                    else
                    {
                        //径1かつ片面二段
                        sZai = KL.SOTO_YOKOKIN_ZAI_CD_1;
                        iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0;
                        iHon = getCalTetsuTateguKaikoYokokinTekinHon(3, dPitch);
                        //2020/04/01 KASHO 修正
                        iKasho = 2 * sCal2.iHTKasho;
                        // Both records in this branch use the same display name,
                        // iTI_YOKOKIN_B_SOTO_1. They differ only in material code, diameter and
                        // the count returned for case 3 or case 4.
                        setCalTetsuYokoShukinDataSb2(getTekinName(iTI_YOKOKIN_B_SOTO_1), sZai, iKei, iHon, iKasho);

                        //径2かつ二段分
                        sZai = KL.SOTO_YOKOKIN_ZAI_CD_2;
                        iKei = KL.SOTO_YOKOKIN_KEI_2 ?? 0;
                        iHon = getCalTetsuTateguKaikoYokokinTekinHon(4, dPitch);
                        //2020/04/01 KASHO 修正
                        iKasho = 2 * sCal2.iHTKasho;
                        // If KL.SOTO_YOKOKIN_ZAI_CD_2 is null while the diameter is set, the
                        // record is still written with a null material code. The nonzero-diameter
                        // check is the only gate.
                        setCalTetsuYokoShukinDataSb2(getTekinName(iTI_YOKOKIN_B_SOTO_1), sZai, iKei, iHon, iKasho);
                    }
                }
            }
            //内部足場の場合の横筋取り
            else
            {
                //外部横筋
                dPitch = KL.SOTO_YOKOKIN_PITCH_METER ?? 0;
                // The outer and inner groups are checked independently. Either one can be skipped
                // by its own zero pitch while the other is still written.
                if (dPitch != 0)
                {
                    //第1鉄筋を持ってその他をカウント
                    if ((KL.SOTO_YOKOKIN_KEI_2 ?? 0) == 0)
                    {
                        //径1かつ片面一段
                        sZai = KL.SOTO_YOKOKIN_ZAI_CD_1;
                        iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0;
                        iHon = getCalTetsuTateguKaikoYokokinTekinHon(2, dPitch);
                        //2020/04/01 KASHO 修正
                        iKasho = 2 * sCal2.iHTKasho;
                        // Uses the name iTI_YOKOKIN_B_SOTO_2 rather than iTI_YOKOKIN_B_SOTO_1, so
                        // outer bars on this path are labelled differently from the
                        // external-scaffold path.
                        setCalTetsuYokoShukinDataSb2(getTekinName(iTI_YOKOKIN_B_SOTO_2), sZai, iKei, iHon, sCal2.iHTKasho);
                    }
                    else
                    {
                        //径1かつ片面一段
                        sZai = KL.SOTO_YOKOKIN_ZAI_CD_1;
                        iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0;
                        iHon = getCalTetsuTateguKaikoYokokinTekinHon(3, dPitch);
                        //2020/04/01 KASHO 修正
                        iKasho = sCal2.iHTKasho;
                        setCalTetsuYokoShukinDataSb2(getTekinName(iTI_YOKOKIN_B_SOTO_2), sZai, iKei, iHon, iKasho);

                        //径2かつ二段分
                        sZai = KL.SOTO_YOKOKIN_ZAI_CD_2;
                        iKei = KL.SOTO_YOKOKIN_KEI_2 ?? 0;
                        iHon = getCalTetsuTateguKaikoYokokinTekinHon(4, dPitch);
                        //2020/04/01 KASHO 修正
                        iKasho = sCal2.iHTKasho;
                        setCalTetsuYokoShukinDataSb2(getTekinName(iTI_YOKOKIN_B_SOTO_2), sZai, iKei, iHon, iKasho);
                    }
                }

                //内部横筋
                dPitch = KL.UCHI_YOKOKIN_PITCH_METER ?? 0;
                // The inner group reads only the KL.UCHI_YOKOKIN_* settings. A second inner
                // diameter of zero gives a single record, even when the outer group has two.
                if (dPitch != 0)
                {
                    //第1鉄筋を持ってその他をカウント
                    if ((KL.UCHI_YOKOKIN_KEI_2 ?? 0) == 0)
                    {
                        //径1かつ片面一段
                        sZai = KL.UCHI_YOKOKIN_ZAI_CD_1;
                        iKei = KL.UCHI_YOKOKIN_KEI_1 ?? 0;
                        iHon = getCalTetsuTateguKaikoYokokinTekinHon(2, dPitch);
                        //2020/04/01 KASHO 修正
                        iKasho = sCal2.iHTKasho;
                        // Inner bars are recorded under iTI_YOKOKIN_V_UCH_1, with the same
                        // counting cases 2, 3 and 4 as the outer bars.
                        setCalTetsuYokoShukinDataSb2(getTekinName(iTI_YOKOKIN_V_UCH_1), sZai, iKei, iHon, iKasho);
                    }
                    else
                    {
                        //径1かつ片面一段
                        sZai = KL.UCHI_YOKOKIN_ZAI_CD_1;
                        iKei = KL.UCHI_YOKOKIN_KEI_1 ?? 0;
                        iHon = getCalTetsuTateguKaikoYokokinTekinHon(3, dPitch);
                        //2020/04/01 KASHO 修正
                        iKasho = sCal2.iHTKasho;
                        setCalTetsuYokoShukinDataSb2(getTekinName(iTI_YOKOKIN_V_UCH_1), sZai, iKei, iHon, iKasho);

                        //径2かつ二段分
                        sZai = KL.UCHI_YOKOKIN_ZAI_CD_2;
                        iKei = KL.UCHI_YOKOKIN_KEI_2 ?? 0;
                        iHon = getCalTetsuTateguKaikoYokokinTekinHon(4, dPitch);
                        //2020/04/01 KASHO 修正
                        iKasho = sCal2.iHTKasho;
                        setCalTetsuYokoShukinDataSb2(getTekinName(iTI_YOKOKIN_V_UCH_1), sZai, iKei, iHon, iKasho);
                    }
                }
            }
        }
        /// <summary>
        /// Outer bars only, with no internal or external check. Every record gets the single
        /// location count sCal2.iHTKasho and goes through setCalTetsuYokoShukinDataSb2, so each one
        /// is followed by a weld record.
        /// </summary>
        private void setCalTetsuYokokinS2()
        {
            string sZai;
            int iKei, iHon, iKasho;
            decimal dPitch;
            dPitch = KL.SOTO_YOKOKIN_PITCH_METER ?? 0;
            // Zero or null pitch ends the method without writing any record.
            if (dPitch != 0)
            {
                //第1鉄筋を持ってその他をカウント
                if ((KL.SOTO_YOKOKIN_KEI_2 ?? 0) == 0)
                {
                    //径1かつ片面一段
                    sZai = KL.SOTO_YOKOKIN_ZAI_CD_1;
                    iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0;
                    // Case 2 is the single-bar count. It is the same call as in
                    // setCalTetsuYokokinW2, so both methods give equal counts for the same pitch.
                    iHon = getCalTetsuTateguKaikoYokokinTekinHon(2, dPitch);
                    //2020/04/01 KASHO 修正
                    iKasho = sCal2.iHTKasho;
                    setCalTetsuYokoShukinDataSb2(getTekinName(iTI_YOKOKIN_B_SOTO_1), sZai, iKei, iHon, iKasho);
                }
                else
                {
                    //径1かつ片面一段
                    sZai = KL.SOTO_YOKOKIN_ZAI_CD_1;
                    iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0;
                    iHon = getCalTetsuTateguKaikoYokokinTekinHon(3, dPitch);
                    //2020/04/01 KASHO 修正
                    iKasho = sCal2.iHTKasho;
                    setCalTetsuYokoShukinDataSb2(getTekinName(iTI_YOKOKIN_B_SOTO_1), sZai, iKei, iHon, iKasho);

                    //径2かつ二段分
                    sZai = KL.SOTO_YOKOKIN_ZAI_CD_2;
                    iKei = KL.SOTO_YOKOKIN_KEI_2 ?? 0;
                    iHon = getCalTetsuTateguKaikoYokokinTekinHon(4, dPitch);
                    //2020/04/01 KASHO 修正
                    iKasho = sCal2.iHTKasho;
                    setCalTetsuYokoShukinDataSb2(getTekinName(iTI_YOKOKIN_B_SOTO_1), sZai, iKei, iHon, iKasho);
                }
            }
        }
        /// <summary>
        /// Same shape as setCalTetsuYokokinS2, but the pitch is halved before counting. The
        /// single-bar case also uses counting case 1 instead of 2.
        /// </summary>
        private void setCalTetsuYokokinT2()
        {
            string sZai;
            int iKei, iHon, iKasho;
            decimal dPitch;
            dPitch = KL.SOTO_YOKOKIN_PITCH_METER ?? 0;
            if (dPitch != 0)
            {
                //第1鉄筋を持ってその他をカウント
                if ((KL.SOTO_YOKOKIN_KEI_2 ?? 0) == 0)
                {
                    //径1かつ片面一段
                    sZai = KL.SOTO_YOKOKIN_ZAI_CD_1;
                    iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0;
                    // Example: a pitch of 0.2 is passed as 0.1. The decimal literal 2.0m keeps the
                    // division in decimal, so no rounding to an integer happens here.
                    iHon = getCalTetsuTateguKaikoYokokinTekinHon(1, dPitch / 2.0m);
                    //2020/04/01 KASHO 修正
                    iKasho = sCal2.iHTKasho;
                    setCalTetsuYokoShukinDataSb2(getTekinName(iTI_YOKOKIN_B_SOTO_1), sZai, iKei, iHon, iKasho);
                }
                else
                {
                    //径1かつ片面一段
                    sZai = KL.SOTO_YOKOKIN_ZAI_CD_1;
                    iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0;
                    // The two-bar cases still use 3 and 4, also with the halved pitch.
                    iHon = getCalTetsuTateguKaikoYokokinTekinHon(3, dPitch / 2.0m);
                    //2020/04/01 KASHO 修正
                    iKasho = sCal2.iHTKasho;
                    setCalTetsuYokoShukinDataSb2(getTekinName(iTI_YOKOKIN_B_SOTO_1), sZai, iKei, iHon, iKasho);

                    //径2かつ二段分
                    sZai = KL.SOTO_YOKOKIN_ZAI_CD_2;
                    iKei = KL.SOTO_YOKOKIN_KEI_2 ?? 0;
                    iHon = getCalTetsuTateguKaikoYokokinTekinHon(4, dPitch / 2.0m);
                    //2020/04/01 KASHO 修正
                    iKasho = sCal2.iHTKasho;
                    setCalTetsuYokoShukinDataSb2(getTekinName(iTI_YOKOKIN_B_SOTO_1), sZai, iKei, iHon, iKasho);
                }
            }
        }
        /// <summary>
        /// Writes one rebar record and then, when the weld gate passes, one weld record. A zero
        /// diameter writes nothing, which is how a missing second bar or an unset diameter drops
        /// out of every caller.
        /// </summary>
        private void setCalTetsuYokoShukinDataSb2(string sTknName, string sZai, int iKei, int iHon, int iKasho)
        {
            if (iKei != 0)
            {
                UdtKeisan U = getKbshikiKeisanRecord();
                // The record is marked as rebar through eBUZAI_CD. The weld record written later
                // uses a different eBUZAI_CD value.
                U.BUZAI_CD = (int)eBUZAI_CD.鉄筋;
                U.TEKIN_TYPE = 0;
                U.TEKIN_NM = sTknName;
                U.ZAI_CD = sZai;
                U.TEKIN_KEI = iKei;
                // The length is the opening width with its sign flipped. Example: sCal.dKaikohabaW
                // = 1.2 gives TEKIN_LEN = -1.2, so this record reduces the totals instead of
                // adding to them.
                U.TEKIN_LEN = sCal.dKaikohabaW * -1;

                // Both end lengths and their sum are zero, so no end allowance is added to the
                // negative length.
                U.HIDARI_TEI_LEN = 0;
                U.MIGI_TEI_LEN = 0;
                U.TEI_LEN = 0;

                U.TEKIN_HON = iHon;
                // Each helper receives the partly filled record, so diameter, length and count
                // must already be set. The joint count and joint length are assigned before the
                // total length, and the total before TEIJAKU_KANSAN_LEN, which is computed from
                // TEKIN_TOTAL_LEN.
                U.TGT_KASHO = CalTsugiteKashoResult(U);
                U.TGT_LEN = getCalTetsuShukinTgtLenResult(U);
                // SetCalcTekinTotalMinusLen is used here rather than SetCalcTekinTotalLen,
                // matching the negative TEKIN_LEN.
                U.TEKIN_TOTAL_LEN = SetCalcTekinTotalMinusLen(U);
                U.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(U.TEKIN_TOTAL_LEN);

                // The multiplier and location count are set before SetCalcTekinSuryo, which
                // receives the whole record.
                U.TEKIN_BAISU = sCal2.iTToriBaisu;
                U.TEKIN_KASHO = iKasho;
                U.TEKIN_SURYO = SetCalcTekinSuryo(U);
                // Weight is stored as zero and the memo as empty for every record written here.
                U.TEKIN_JURYO = 0;
                U.MEMO = "";

                typeYosetsuTbl dYosetsuTbl;
                // Copies diameter, count, multiplier and location count into the weld table after
                // they are final, with any null read as zero.
                setCalTetsuKeisanToYosetsu(U, out dYosetsuTbl);

                // The rebar record is stored before the weld record, so the two appear in that
                // order.
                SetKeisanRecord(U);
                int iKashoYoko = getCalTetsuYosetsuKashoYoko();
                // The count from getCalTetsuYosetsuKashoYoko becomes the weld record's second
                // count. setCalYosetsuDataB writes nothing when that count is zero or negative.
                setCalYosetsuDataB(dYosetsuTbl, iKashoYoko);
            }
        }
        /// <summary>
        /// Maps a finished rebar record onto a new weld table. Each nullable field defaults to
        /// zero, so a missing value gives a zero weld field and never an exception.
        /// </summary>
        private void setCalTetsuKeisanToYosetsu(UdtKeisan uKeisan, out typeYosetsuTbl uYosetsu)
        {
            uYosetsu = new typeYosetsuTbl();

            uYosetsu.iYOSETSU_KEI = uKeisan.TEKIN_KEI ?? 0;
            uYosetsu.dYOSETSU_HON_1 = uKeisan.TEKIN_HON ?? 0;
            uYosetsu.iYOSETSU_BAISU = uKeisan.TEKIN_BAISU ?? 0;
            uYosetsu.iYOSETSU_KASHO = uKeisan.TEKIN_KASHO ?? 0;
        }
        /// <summary>
        /// Writes a weld record only when iHon2 is positive and the first count is nonzero. Both
        /// counts keep the signs they arrive with.
        /// </summary>
        private void setCalYosetsuDataA(typeYosetsuTbl uYosetsuData, int? iHon2)
        {
            // A null iHon2 is read as 0 and fails the test, as does a zero bar count from the
            // rebar record.
            if ((iHon2 ?? 0) > 0 && uYosetsuData.dYOSETSU_HON_1 != 0)
            {
                uYosetsuData.dYOSETSU_HON_2 = iHon2 ?? 0;
                setCalYosetsuDataSb(uYosetsuData);
            }
        }
        /// <summary>
        /// Same gate as setCalYosetsuDataA, but it flips the sign of the first count before
        /// writing. Example: a bar count of 5 is written as -5, matching the negative-length rebar
        /// record from setCalTetsuYokoShukinDataSb2.
        /// </summary>
        private void setCalYosetsuDataB(typeYosetsuTbl uYosetsuData, int? iHon2)
        {
            if ((iHon2 ?? 0) > 0 && uYosetsuData.dYOSETSU_HON_1 != 0)
            {
                uYosetsuData.dYOSETSU_HON_2 = iHon2 ?? 0;
                // The sign flip is applied to the uYosetsuData value this method received, just
                // before it is handed to setCalYosetsuDataSb.
                uYosetsuData.dYOSETSU_HON_1 = uYosetsuData.dYOSETSU_HON_1 * -1;
                setCalYosetsuDataSb(uYosetsuData);
            }
        }
        /// <summary>
        /// Turns a weld table into a stored weld record with code "D". SetCalcYosetsuSuryo receives
        /// the record only after every count, diameter and multiplier field is set.
        /// </summary>
        private void setCalYosetsuDataSb(typeYosetsuTbl uYsData)
        {
            UdtKeisan U = getKbshikiKeisanRecord();
            U.BUZAI_CD = (int)eBUZAI_CD.溶接;
            U.YOSETSU_CD = "D";
            U.YOSETSU_KEI = uYsData.iYOSETSU_KEI;
            U.YOSETSU_HON_1 = uYsData.dYOSETSU_HON_1;
            U.YOSETSU_HON_2 = uYsData.dYOSETSU_HON_2;
            U.YOSETSU_KASHO = uYsData.iYOSETSU_KASHO;
            U.YOSETSU_BAISU = uYsData.iYOSETSU_BAISU;
            U.YOSETSU_SURYO = SetCalcYosetsuSuryo(U);
            SetKeisanRecord(U);
        }

        /// <summary>
        /// Writes width-stop bars only when sCal.bPKabe_habadomekinfg is true, the diameter is
        /// above zero and the pitch is nonzero. A null diameter or pitch counts as zero and writes
        /// nothing.
        /// </summary>
        private void setCalTetsuHabadomeData2()
        {
            if (sCal.bPKabe_habadomekinfg == true)
            {
                int iKei;
                decimal dPitch;
                int num;
                iKei = KL.HABADOME_KEI ?? 0;
                dPitch = KL.HABADOME_PITCH_METER ?? 0;
                if (iKei > 0 && dPitch != 0)
                {
                    //2019/06/12 上部枚数を左右合算ではなく左右の本数の掛け算とする
                    num = CalTekinHonsu(sCal.dKaikodakaH_CW, dPitch) * CalTekinHonsu(sCal.dKaikohabaW_CW, dPitch);
                    // The length passed is the value CommonUtility.MRnd20 returns for
                    // KL.ATSU_METER, with its sign flipped, together with the single location
                    // count sCal2.iHTKasho.
                    setCalTetsuHabadomeDataSb(CommonUtility.MRnd20(KL.ATSU_METER) * -1, sCal2.iHTKasho, dPitch, num);
                }
            }
        }
        /// <summary>
        /// Runs only when KL.SWT_KBN is cSOTO_TYPE.W, and otherwise writes nothing. It takes its
        /// material, diameter and pitch from the outer horizontal-bar settings.
        /// </summary>
        private void setCalTetsuKanzashikinData1()
        {
            if (KL.SWT_KBN == cSOTO_TYPE.W)
            {
                string sZai;
                int iKei, iHon;
                decimal dPitch;
                dPitch = KL.SOTO_YOKOKIN_PITCH_METER ?? 0;
                // A zero or null outer pitch skips these bars as well, so they are written only
                // where outer horizontal bars are.
                if (dPitch != 0)
                {
                    //第1鉄筋を持ってその他をカウント
                    if ((KL.SOTO_YOKOKIN_KEI_2 ?? 0) == 0)
                    {
                        //２列しかないので１個目と２個目しかいれない
                        //開口補強１本目以外は２列の片面ペア
                        sZai = KL.SOTO_YOKOKIN_ZAI_CD_1;
                        iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0;

                        // Uses counting case 1 when there is only a first bar, and cases 2 and 3
                        // for the first and second bars. All calls use the opening type
                        // eKNZ_TYPE.開口.
                        iHon = getCalTetsuKanzashikinTekinHon(eKNZ_TYPE.開口, 1, dPitch);
                        setCalTetsuKanzashikinDataSb1(sZai, iKei, iHon);
                    }
                    else
                    {
                        //片側２本なら開口補強は１本づつの両面
                        //開口補強１本目以外は２列の片面ペア
                        sZai = KL.SOTO_YOKOKIN_ZAI_CD_1;
                        iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0;
                        iHon = getCalTetsuKanzashikinTekinHon(eKNZ_TYPE.開口, 2, dPitch);
                        setCalTetsuKanzashikinDataSb1(sZai, iKei, iHon);

                        //開口補強１本目以外は２列の片面ペア
                        sZai = KL.SOTO_YOKOKIN_ZAI_CD_2;
                        iKei = KL.SOTO_YOKOKIN_KEI_2 ?? 0;
                        // The second bar is written only if its diameter is nonzero, because
                        // setCalTetsuKanzashikinDataSb1 drops a zero diameter.
                        iHon = getCalTetsuKanzashikinTekinHon(eKNZ_TYPE.開口, 3, dPitch);
                        setCalTetsuKanzashikinDataSb1(sZai, iKei, iHon);
                    }
                }
            }
        }
        /// <summary>
        /// Stores one opening-reinforcement rebar record under the fixed name
        /// iTI_KNZ_KOHOKIN_OUTER. Unlike the horizontal-bar records, its length is positive and it
        /// uses SetCalcTekinTotalLen.
        /// </summary>
        private void setCalTetsuKanzashikinDataSb1(string sZai, int iKei, int iHon)
        {
            if (iKei != 0)
            {
                UdtKeisan U = getKbshikiKeisanRecord();
                U.BUZAI_CD = (int)eBUZAI_CD.鉄筋;
                U.TEKIN_TYPE = 0;
                U.TEKIN_NM = getTekinName(iTI_KNZ_KOHOKIN_OUTER);
                U.ZAI_CD = sZai;
                U.TEKIN_KEI = iKei;
                // The bar length is KL.ATSU_METER as given, with no sign change.
                U.TEKIN_LEN = KL.ATSU_METER;
                // The right end length is copied from the left, so TEI_LEN is twice the left
                // value. Example: a left value of 0.15 gives TEI_LEN = 0.30.
                U.HIDARI_TEI_LEN = getCalTetsuKanzashikinTeiLenL(U.ZAI_CD, U.TEKIN_KEI);
                U.MIGI_TEI_LEN = U.HIDARI_TEI_LEN;
                U.TEI_LEN = U.HIDARI_TEI_LEN + U.MIGI_TEI_LEN;

                U.TEKIN_HON = iHon;
                //2019/04/16 修正 開口補強は調整長さも担保長もないため
                U.TGT_KASHO = 0;
                U.TGT_LEN = 0;
                U.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(U);
                U.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(U.TEKIN_TOTAL_LEN);

                U.TEKIN_BAISU = sCal2.iTToriBaisu;
                // The location count comes from getCalTetsuKanzashikinTekinKasho for the opening
                // type, not from sCal2.iHTKasho as in the horizontal-bar records.
                U.TEKIN_KASHO = getCalTetsuKanzashikinTekinKasho(eKNZ_TYPE.開口);
                U.TEKIN_SURYO = SetCalcTekinSuryo(U);
                U.TEKIN_JURYO = 0;
                U.MEMO = "";
                SetKeisanRecord(U);
            }
        }

        /// <summary>
        /// Dispatches on KL.SWT_KBN to the W3, S3 or T3 method. Any value other than W, S or T
        /// falls through the switch and writes nothing.
        /// </summary>
        private void setCalTetsuYokokinHoseiGen()
        {
            switch (KL.SWT_KBN)
            {
                case cSOTO_TYPE.W:
                    setCalTetsuYokokinW3();
                    break;
                case cSOTO_TYPE.S:
                    setCalTetsuYokokinS3();
                    break;
                case cSOTO_TYPE.T:
                    setCalTetsuYokokinT3();
                    break;
            }
        }
        /// <summary>
        /// Same layout as setCalTetsuYokokinW2: the internal or external choice, outer and inner
        /// groups, and counting cases 2, 3 and 4. Here the counts come from
        /// getCalTetsuYokokinGenTekinHon and records go through setCalTetsuYokoShukinDataSb3, so no
        /// weld record is written.
        /// </summary>
        private void setCalTetsuYokokinW3()
        {
            string sZai;
            int iKei, iHon, iKasho;
            decimal dPitch;

            //外部足場の場合の横筋取り
            if (getCalTetsuYokokinNaigaiCheck() == true)
            {
                dPitch = KL.SOTO_YOKOKIN_PITCH_METER ?? 0;
                if (dPitch != 0)
                {
                    //第1鉄筋を持ってその他をカウント
                    if ((KL.SOTO_YOKOKIN_KEI_2 ?? 0) == 0)
                    {
                        //径1かつ片面一段
                        sZai = KL.SOTO_YOKOKIN_ZAI_CD_1;
                        iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0;
                        // On the external-scaffold path every record gets twice sCal2.iHTKasho as
                        // its location count.
                        iHon = getCalTetsuYokokinGenTekinHon(2, dPitch);
                        //2020/04/01 KASHO 修正
                        iKasho = 2 * sCal2.iHTKasho;
                        setCalTetsuYokoShukinDataSb3(getTekinName(iTI_YOKOKIN_B_SOTO_1), sZai, iKei, iHon, iKasho);
                    }
                    else
                    {
                        //径1かつ片面一段
                        sZai = KL.SOTO_YOKOKIN_ZAI_CD_1;
                        iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0;
                        iHon = getCalTetsuYokokinGenTekinHon(3, dPitch);
                        //2020/04/01 KASHO 修正
                        iKasho = 2 * sCal2.iHTKasho;
                        setCalTetsuYokoShukinDataSb3(getTekinName(iTI_YOKOKIN_B_SOTO_1), sZai, iKei, iHon, iKasho);

                        //径2かつ二段分
                        sZai = KL.SOTO_YOKOKIN_ZAI_CD_2;
                        iKei = KL.SOTO_YOKOKIN_KEI_2 ?? 0;
                        iHon = getCalTetsuYokokinGenTekinHon(4, dPitch);
                        // iKasho is not reassigned before this call. The second bar reuses the
                        // value set for the first bar in this branch, twice sCal2.iHTKasho.
                        setCalTetsuYokoShukinDataSb3(getTekinName(iTI_YOKOKIN_B_SOTO_1), sZai, iKei, iHon, iKasho);
                    }
                }
            }
            //内部足場の場合の横筋取り
            else
            {
                //外部横筋
                dPitch = KL.SOTO_YOKOKIN_PITCH_METER ?? 0;
                if (dPitch != 0)
                {
                    //第1鉄筋を持ってその他をカウント
                    if ((KL.SOTO_YOKOKIN_KEI_2 ?? 0) == 0)
                    {
                        //径1かつ片面一段
                        sZai = KL.SOTO_YOKOKIN_ZAI_CD_1;
                        iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0;
                        // On the internal-scaffold path the outer records use the name
                        // iTI_YOKOKIN_B_SOTO_2 and a single sCal2.iHTKasho.
                        iHon = getCalTetsuYokokinGenTekinHon(2, dPitch);
                        //2020/04/01 KASHO 修正
                        iKasho = sCal2.iHTKasho;
                        setCalTetsuYokoShukinDataSb3(getTekinName(iTI_YOKOKIN_B_SOTO_2), sZai, iKei, iHon, iKasho);
                    }
                    else
                    {
                        //径1かつ片面一段
                        sZai = KL.SOTO_YOKOKIN_ZAI_CD_1;
                        iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0;
                        iHon = getCalTetsuYokokinGenTekinHon(3, dPitch);
                        //2020/04/01 KASHO 修正
                        iKasho = sCal2.iHTKasho;
                        setCalTetsuYokoShukinDataSb3(getTekinName(iTI_YOKOKIN_B_SOTO_2), sZai, iKei, iHon, iKasho);

                        //径2かつ二段分
                        sZai = KL.SOTO_YOKOKIN_ZAI_CD_2;
                        iKei = KL.SOTO_YOKOKIN_KEI_2 ?? 0;
                        // This call also reuses the iKasho value set for the first bar just above.
                        iHon = getCalTetsuYokokinGenTekinHon(4, dPitch);
                        //2020/04/01 KASHO 修正
                        setCalTetsuYokoShukinDataSb3(getTekinName(iTI_YOKOKIN_B_SOTO_2), sZai, iKei, iHon, iKasho);
                    }
                }

                //内部横筋
                dPitch = KL.UCHI_YOKOKIN_PITCH_METER ?? 0;
                // The inner group is independent of the outer one and is skipped only by its own
                // zero or null pitch.
                if (dPitch != 0)
                {
                    //第1鉄筋を持ってその他をカウント
                    if ((KL.UCHI_YOKOKIN_KEI_2 ?? 0) == 0)
                    {
                        //径1かつ片面一段
                        sZai = KL.UCHI_YOKOKIN_ZAI_CD_1;
                        iKei = KL.UCHI_YOKOKIN_KEI_1 ?? 0;
                        iHon = getCalTetsuYokokinGenTekinHon(2, dPitch);
                        //2020/04/01 KASHO 修正
                        iKasho = sCal2.iHTKasho;
                        setCalTetsuYokoShukinDataSb3(getTekinName(iTI_YOKOKIN_V_UCH_1), sZai, iKei, iHon, iKasho);
                    }
                    else
                    {
                        //径1かつ片面一段
                        sZai = KL.UCHI_YOKOKIN_ZAI_CD_1;
                        iKei = KL.UCHI_YOKOKIN_KEI_1 ?? 0;
                        iHon = getCalTetsuYokokinGenTekinHon(3, dPitch);
                        //2020/04/01 KASHO 修正
                        iKasho = sCal2.iHTKasho;
                        setCalTetsuYokoShukinDataSb3(getTekinName(iTI_YOKOKIN_V_UCH_1), sZai, iKei, iHon, iKasho);

                        //径2かつ二段分
                        sZai = KL.UCHI_YOKOKIN_ZAI_CD_2;
                        iKei = KL.UCHI_YOKOKIN_KEI_2 ?? 0;
                        iHon = getCalTetsuYokokinGenTekinHon(4, dPitch);
                        //2020/04/01 KASHO 修正
                        iKasho = sCal2.iHTKasho;
                        setCalTetsuYokoShukinDataSb3(getTekinName(iTI_YOKOKIN_V_UCH_1), sZai, iKei, iHon, iKasho);
                    }
                }
            }
        }
        /// <summary>
        /// Outer bars only, with a single sCal2.iHTKasho location count. The counts come from
        /// getCalTetsuYokokinGenTekinHon and the records go through setCalTetsuYokoShukinDataSb3.
        /// </summary>
        private void setCalTetsuYokokinS3()
        {
            string sZai;
            int iKei, iHon, iKasho;
            decimal dPitch;
            dPitch = KL.SOTO_YOKOKIN_PITCH_METER ?? 0;
            // A zero or null pitch ends the method with no record written.
            if (dPitch != 0)
            {
                //第1鉄筋を持ってその他をカウント
                if ((KL.SOTO_YOKOKIN_KEI_2 ?? 0) == 0)
                {
                    //径1かつ片面一段
                    sZai = KL.SOTO_YOKOKIN_ZAI_CD_1;
                    iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0;
                    iHon = getCalTetsuYokokinGenTekinHon(2, dPitch);
                    //2020/04/01 KASHO 修正
                    iKasho = sCal2.iHTKasho;
                    setCalTetsuYokoShukinDataSb3(getTekinName(iTI_YOKOKIN_B_SOTO_1), sZai, iKei, iHon, iKasho);
                }
                else
                {
                    //径1かつ片面一段
                    sZai = KL.SOTO_YOKOKIN_ZAI_CD_1;
                    iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0;
                    iHon = getCalTetsuYokokinGenTekinHon(3, dPitch);
                    //2020/04/01 KASHO 修正
                    iKasho = sCal2.iHTKasho;
                    setCalTetsuYokoShukinDataSb3(getTekinName(iTI_YOKOKIN_B_SOTO_1), sZai, iKei, iHon, iKasho);

                    //径2かつ二段分
                    sZai = KL.SOTO_YOKOKIN_ZAI_CD_2;
                    iKei = KL.SOTO_YOKOKIN_KEI_2 ?? 0;
                    iHon = getCalTetsuYokokinGenTekinHon(4, dPitch);
                    //2020/04/01 KASHO 修正
                    iKasho = sCal2.iHTKasho;
                    setCalTetsuYokoShukinDataSb3(getTekinName(iTI_YOKOKIN_B_SOTO_1), sZai, iKei, iHon, iKasho);
                }
            }
        }
        /// <summary>
        /// The pitch is halved as in setCalTetsuYokokinT2. Counts come from
        /// getCalTetsuYokokinTekinHon rather than getCalTetsuYokokinGenTekinHon, using case 1 for a
        /// single bar and cases 3 and 4 for two bars.
        /// </summary>
        private void setCalTetsuYokokinT3()
        {
            string sZai;
            int iKei, iHon, iKasho;
            decimal dPitch;
            dPitch = KL.SOTO_YOKOKIN_PITCH_METER ?? 0;
            if (dPitch != 0)
            {
                //第1鉄筋を持ってその他をカウント
                if ((KL.SOTO_YOKOKIN_KEI_2 ?? 0) == 0)
                {
                    //径1かつ片面一段
                    sZai = KL.SOTO_YOKOKIN_ZAI_CD_1;
                    iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0;
                    // Example: a pitch of 0.3 is passed as 0.15 to the count helper.
                    iHon = getCalTetsuYokokinTekinHon(1, dPitch / 2.0m);
                    //2020/04/01 KASHO 修正
                    iKasho = sCal2.iHTKasho;
                    setCalTetsuYokoShukinDataSb3(getTekinName(iTI_YOKOKIN_B_SOTO_1), sZai, iKei, iHon, iKasho);
                }
                else
                {
                    //径1かつ片面一段
                    sZai = KL.SOTO_YOKOKIN_ZAI_CD_1;
                    iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0;
                    iHon = getCalTetsuYokokinTekinHon(3, dPitch / 2.0m);
                    //2020/04/01 KASHO 修正
                    iKasho = sCal2.iHTKasho;
                    setCalTetsuYokoShukinDataSb3(getTekinName(iTI_YOKOKIN_B_SOTO_1), sZai, iKei, iHon, iKasho);

                    //径2かつ二段分
                    sZai = KL.SOTO_YOKOKIN_ZAI_CD_2;
                    iKei = KL.SOTO_YOKOKIN_KEI_2 ?? 0;
                    iHon = getCalTetsuYokokinTekinHon(4, dPitch / 2.0m);
                    //2020/04/01 KASHO 修正
                    iKasho = sCal2.iHTKasho;
                    setCalTetsuYokoShukinDataSb3(getTekinName(iTI_YOKOKIN_B_SOTO_1), sZai, iKei, iHon, iKasho);
                }
            }
        }
        //胴縁対応縦筋の場合の有効長さ算出
        private decimal getCalTetsuYokokinGenTeiLenResult(UdtKeisan uKeisan)
        {
            // Besides returning a value, this call sets the record's left end length and forces
            // its right end length to zero. The returned end length therefore covers the left end
            // only, and a null left value returns 0.
            uKeisan.HIDARI_TEI_LEN = getCalTetsuYokokinGenTeiLenL(uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
            uKeisan.MIGI_TEI_LEN = 0;
            return uKeisan.HIDARI_TEI_LEN ?? 0;
        }
        /// <summary>
        /// Stores a horizontal-bar rebar record with no weld record. As in
        /// setCalTetsuYokoShukinDataSb2, a zero diameter writes nothing.
        /// </summary>
        private void setCalTetsuYokoShukinDataSb3(string sTknName, string sZai, int iKei, int iHon, int iKasho)
        {
            if (iKei != 0)
            {
                UdtKeisan U = getKbshikiKeisanRecord();
                U.BUZAI_CD = (int)eBUZAI_CD.鉄筋;
                U.TEKIN_TYPE = 0;
                U.TEKIN_NM = sTknName;
                U.ZAI_CD = sZai;
                U.TEKIN_KEI = iKei;
                // The length is the span sCal2.dTSpanM with its sign flipped. Example: a span of
                // 0.9 gives TEKIN_LEN = -0.9.
                U.TEKIN_LEN = sCal2.dTSpanM * -1;
                // getCalTetsuYokokinGenTeiLenResult sets HIDARI_TEI_LEN and MIGI_TEI_LEN on U
                // before TEI_LEN is assigned, so all three end-length fields are filled by this
                // one line.
                U.TEI_LEN = getCalTetsuYokokinGenTeiLenResult(U);
                
                U.TEKIN_HON = iHon;
                // Joint count and joint length are zero here, unlike setCalTetsuYokoShukinDataSb2,
                // which computes them from the record.
                U.TGT_KASHO = 0;
                U.TGT_LEN = 0;
                // The total is computed by SetCalcTekinTotalMinusLen after the end length is set,
                // and TEIJAKU_KANSAN_LEN is then computed from that total.
                U.TEKIN_TOTAL_LEN = SetCalcTekinTotalMinusLen(U);
                U.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(U.TEKIN_TOTAL_LEN);

                //2019/09/17 要領修正
                U.TEKIN_BAISU = sCal2.iTToriBaisu;
                // The location count is the caller's value, and both the multiplier and this count
                // are set before SetCalcTekinSuryo computes the quantity.
                U.TEKIN_KASHO = iKasho;
                U.TEKIN_SURYO = SetCalcTekinSuryo(U);
                U.TEKIN_JURYO = 0;
                U.MEMO = "";
                // Only the rebar record is stored. No weld table is built, so these bars add no
                // weld record.
                SetKeisanRecord(U);
            }
        }
        #endregion
    }
}
