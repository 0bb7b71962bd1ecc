/*
 * Works out floor-slab rebar for one record and declares the working types, constants and enums
 * that the rest of N010_YukaKeisan shares. setCalYukaSyukinData picks a routine from Y.SWE_KBN,
 * Y.KATA_SHIJI_KBN and uUeChuretsu.iKei1. It runs that routine twice, once after
 * setCalShukinInitData(eTT_FLG.SX) and once after setCalShukinInitData(eTT_FLG.LY), so each init
 * call must come before the routine it prepares. calTetsuOther works through the numbered HOKA
 * slots, 16 on Y for a slab and 4 on V for a void. Each slot with a positive diameter fills a
 * record through CalOtherTekin, and SetKeisanRecord stores it. These methods share state through
 * the sCal working struct and the H, Y and V members rather than through return values.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using K_RC_COMMON_LIB.Utility;
using Microsoft.VisualBasic.CompilerServices;
namespace K_RC_SERVER.Calc
{
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// Adds nothing when it returns early. This happens in three cases: a negative sign whose
        /// dUchisunpoTC is within the GEN_TEKIN_KEISU limit, both inner dimensions zero, or an
        /// SWE_KBN outside S, W, E and B. Otherwise it runs one calculation for eTT_FLG.SX and then
        /// one for eTT_FLG.LY.
        /// </summary>
        private void setCalYukaSyukinData(int intRcPc)
        {
            // A null GEN_TEKIN_KEISU counts as 0. Example: iSign -1 and dUchisunpoTC 0 give 0 <=
            // 0, so the method returns. With dUchisunpoTC 0.5 it goes on. A non-negative iSign
            // never stops here.
            if (sCal.iSign < 0 && sCal.dUchisunpoTC <= (tsusoku.GEN_TEKIN_KEISU ?? 0m))
            {
                return;
            }
            // A missing X or Y dimension counts as 0. Only when both are 0 does the else branch
            // return without calculating, so one non-zero side is enough to continue.
            decimal num = (H.UCHI_SUNPO_X_METER.HasValue ? H.UCHI_SUNPO_X_METER.GetValueOrDefault() : 0m);
            decimal num2 = (H.UCHI_SUNPO_Y_METER.HasValue ? H.UCHI_SUNPO_Y_METER.GetValueOrDefault() : 0m);
            if (num != 0m || num2 != 0m)
            {
                if (CommonUtility.IsNullSpace(Y.SWE_KBN) == "S")
                {
                    // The S path skips the record when the floor kind from Y is "5" and intRcPc is
                    // 1. The E/B path below makes the same check against sCal.sLstYukaShuKbn
                    // instead. The W path has no such check.
                    if (CommonUtility.IsNullSpace(Y.YUKA_SHUBETSU_KBN) == "5" & intRcPc == 1)
                    {
                        return;
                    }
                    // setCalShukinInitData runs before iKei1 is read. So the routine is chosen
                    // again after each direction's init, and SX and LY can end up on different
                    // routines. The mapping is as follows. KATA_SHIJI_KBN "0" with iKei1 0 gives
                    // S1, and "0" with non-zero iKei1 gives S2. Any other value with iKei1 0 gives
                    // S3, and otherwise S4.
                    setCalShukinInitData(eTT_FLG.SX);
                    if (CommonUtility.IsNullSpace(Y.KATA_SHIJI_KBN) == "0")
                    {
                        if (uUeChuretsu.iKei1 == 0)
                        {
                            setShukinTypeS1();
                        }
                        else
                        {
                            setShukinTypeS2();
                        }
                    }
                    else if (uUeChuretsu.iKei1 == 0)
                    {
                        setShukinTypeS3();
                    }
                    else
                    {
                        setShukinTypeS4();
                    }
                    // Makes the same four-way choice as for SX, now for the LY direction. Leaving
                    // out this block would leave LY with no calculation.
                    setCalShukinInitData(eTT_FLG.LY);
                    if (CommonUtility.IsNullSpace(Y.KATA_SHIJI_KBN) == "0")
                    {
                        if (uUeChuretsu.iKei1 == 0)
                        {
                            setShukinTypeS1();
                        }
                        else
                        {
                            setShukinTypeS2();
                        }
                    }
                    else if (uUeChuretsu.iKei1 == 0)
                    {
                        setShukinTypeS3();
                    }
                    else
                    {
                        setShukinTypeS4();
                    }
                }
                else if (CommonUtility.IsNullSpace(Y.SWE_KBN) == "W")
                {
                    // The W routines follow the same four-way choice as the S ones. W1 to W3 also
                    // receive intRcPc, but W4 is called without it.
                    setCalShukinInitData(eTT_FLG.SX);
                    if (CommonUtility.IsNullSpace(Y.KATA_SHIJI_KBN) == "0")
                    {
                        if (uUeChuretsu.iKei1 == 0)
                        {
                            setShukinTypeW1(intRcPc);
                        }
                        else
                        {
                            setShukinTypeW2(intRcPc);
                        }
                    }
                    else if (uUeChuretsu.iKei1 == 0)
                    {
                        setShukinTypeW3(intRcPc);
                    }
                    else
                    {
                        setShukinTypeW4();
                    }
                    setCalShukinInitData(eTT_FLG.LY);
                    if (CommonUtility.IsNullSpace(Y.KATA_SHIJI_KBN) == "0")
                    {
                        if (uUeChuretsu.iKei1 == 0)
                        {
                            setShukinTypeW1(intRcPc);
                        }
                        else
                        {
                            setShukinTypeW2(intRcPc);
                        }
                    }
                    else if (uUeChuretsu.iKei1 == 0)
                    {
                        setShukinTypeW3(intRcPc);
                    }
                    else
                    {
                        setShukinTypeW4();
                    }
                }
                else
                {
                    // After S and W, only E and B go on. Any other value returns here with nothing
                    // computed, including T, which constr also lists and an empty value.
                    if (!(CommonUtility.IsNullSpace(Y.SWE_KBN) == "E" | CommonUtility.IsNullSpace(Y.SWE_KBN) == "B"))
                    {
                        return;
                    }
                    if (sCal.sLstYukaShuKbn == "5" && intRcPc == 1)
                    {
                        return;
                    }
                    // E and B use a single routine for both directions. It ignores KATA_SHIJI_KBN
                    // and iKei1, but still needs the SX and LY init calls before it.
                    setCalShukinInitData(eTT_FLG.SX);
                    setCalShukinBntData();
                    setCalShukinInitData(eTT_FLG.LY);
                    setCalShukinBntData();
                }
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Handles slab records. It reads Y's 16 HOKA slots in order from 1 to 16 and adds one
        /// record per slot whose diameter is above zero.
        /// </summary>
        private void calTetsuSlbOther()
        {
            // The keys X, Y and T match constr.SKEY_X, SKEY_Y and SKEY_T. The X and Y dimensions
            // use .Value, so a null there throws InvalidOperationException, unlike the zero
            // default in setCalYukaSyukinData. The one dictionary instance is passed to every
            // CalOtherTekin call in the loop.
            Dictionary<string, decimal> dictionary = new Dictionary<string, decimal>();
            dictionary.Add("X", H.UCHI_SUNPO_X_METER.Value);
            dictionary.Add("Y", H.UCHI_SUNPO_Y_METER.Value);
            dictionary.Add("T", sCal.dLstAtsu_Meter);

            // Every slot's KEI, HON and PITCH_METER are read with .Value before the keina test. So
            // even an unused slot needs these values set, or the read throws. The locals are reset
            // to empty and zero on every pass.
            for (var intIdx = 1; intIdx <= 16; intIdx++)
            {
                string tekinNM = "";
                string zaiCD = "";
                int keina = 0;
                string lenShiki = "";
                string teiShiki = "";
                string tgtShiki = "";
                int hon = 0;
                string pitShiki = "";
                decimal pitY = 0m;
                switch (intIdx)
                {
                    case 1:
                        tekinNM = Y.HOKA_1_NM;
                        zaiCD = Y.HOKA_1_ZAI_CD;
                        keina = Y.HOKA_1_KEI.Value;
                        lenShiki = Y.HOKA_1_LEN_SHIKI;
                        teiShiki = Y.HOKA_1_TEI_LEN_SHIKI;
                        tgtShiki = Y.HOKA_1_TGT_LEN_SHIKI;
                        hon = Y.HOKA_1_HON.Value;
                        pitShiki = Y.HOKA_1_PITCH_LEN_SHIKI;
                        pitY = Y.HOKA_1_PITCH_METER.Value;
                        break;
                    case 2:
                        tekinNM = Y.HOKA_2_NM;
                        zaiCD = Y.HOKA_2_ZAI_CD;
                        keina = Y.HOKA_2_KEI.Value;
                        lenShiki = Y.HOKA_2_LEN_SHIKI;
                        teiShiki = Y.HOKA_2_TEI_LEN_SHIKI;
                        tgtShiki = Y.HOKA_2_TGT_LEN_SHIKI;
                        hon = Y.HOKA_2_HON.Value;
                        pitShiki = Y.HOKA_2_PITCH_LEN_SHIKI;
                        pitY = Y.HOKA_2_PITCH_METER.Value;
                        break;
                    case 3:
                        tekinNM = Y.HOKA_3_NM;
                        zaiCD = Y.HOKA_3_ZAI_CD;
                        keina = Y.HOKA_3_KEI.Value;
                        lenShiki = Y.HOKA_3_LEN_SHIKI;
                        teiShiki = Y.HOKA_3_TEI_LEN_SHIKI;
                        tgtShiki = Y.HOKA_3_TGT_LEN_SHIKI;
                        hon = Y.HOKA_3_HON.Value;
                        pitShiki = Y.HOKA_3_PITCH_LEN_SHIKI;
                        pitY = Y.HOKA_3_PITCH_METER.Value;
                        break;
                    case 4:
                        tekinNM = Y.HOKA_4_NM;
                        zaiCD = Y.HOKA_4_ZAI_CD;
                        keina = Y.HOKA_4_KEI.Value;
                        lenShiki = Y.HOKA_4_LEN_SHIKI;
                        teiShiki = Y.HOKA_4_TEI_LEN_SHIKI;
                        tgtShiki = Y.HOKA_4_TGT_LEN_SHIKI;
                        hon = Y.HOKA_4_HON.Value;
                        pitShiki = Y.HOKA_4_PITCH_LEN_SHIKI;
                        pitY = Y.HOKA_4_PITCH_METER.Value;
                        break;
                    case 5:
                        tekinNM = Y.HOKA_5_NM;
                        zaiCD = Y.HOKA_5_ZAI_CD;
                        keina = Y.HOKA_5_KEI.Value;
                        lenShiki = Y.HOKA_5_LEN_SHIKI;
                        teiShiki = Y.HOKA_5_TEI_LEN_SHIKI;
                        tgtShiki = Y.HOKA_5_TGT_LEN_SHIKI;
                        hon = Y.HOKA_5_HON.Value;
                        pitShiki = Y.HOKA_5_PITCH_LEN_SHIKI;
                        pitY = Y.HOKA_5_PITCH_METER.Value;
                        break;
                    case 6:
                        tekinNM = Y.HOKA_6_NM;
                        zaiCD = Y.HOKA_6_ZAI_CD;
                        keina = Y.HOKA_6_KEI.Value;
                        lenShiki = Y.HOKA_6_LEN_SHIKI;
                        teiShiki = Y.HOKA_6_TEI_LEN_SHIKI;
                        tgtShiki = Y.HOKA_6_TGT_LEN_SHIKI;
                        hon = Y.HOKA_6_HON.Value;
                        pitShiki = Y.HOKA_6_PITCH_LEN_SHIKI;
                        pitY = Y.HOKA_6_PITCH_METER.Value;
                        break;
                    case 7:
                        tekinNM = Y.HOKA_7_NM;
                        zaiCD = Y.HOKA_7_ZAI_CD;
                        keina = Y.HOKA_7_KEI.Value;
                        lenShiki = Y.HOKA_7_LEN_SHIKI;
                        teiShiki = Y.HOKA_7_TEI_LEN_SHIKI;
                        tgtShiki = Y.HOKA_7_TGT_LEN_SHIKI;
                        hon = Y.HOKA_7_HON.Value;
                        pitShiki = Y.HOKA_7_PITCH_LEN_SHIKI;
                        pitY = Y.HOKA_7_PITCH_METER.Value;
                        break;
                    case 8:
                        tekinNM = Y.HOKA_8_NM;
                        zaiCD = Y.HOKA_8_ZAI_CD;
                        keina = Y.HOKA_8_KEI.Value;
                        lenShiki = Y.HOKA_8_LEN_SHIKI;
                        teiShiki = Y.HOKA_8_TEI_LEN_SHIKI;
                        tgtShiki = Y.HOKA_8_TGT_LEN_SHIKI;
                        hon = Y.HOKA_8_HON.Value;
                        pitShiki = Y.HOKA_8_PITCH_LEN_SHIKI;
                        pitY = Y.HOKA_8_PITCH_METER.Value;
                        break;
                    case 9:
                        tekinNM = Y.HOKA_9_NM;
                        zaiCD = Y.HOKA_9_ZAI_CD;
                        keina = Y.HOKA_9_KEI.Value;
                        lenShiki = Y.HOKA_9_LEN_SHIKI;
                        teiShiki = Y.HOKA_9_TEI_LEN_SHIKI;
                        tgtShiki = Y.HOKA_9_TGT_LEN_SHIKI;
                        hon = Y.HOKA_9_HON.Value;
                        pitShiki = Y.HOKA_9_PITCH_LEN_SHIKI;
                        pitY = Y.HOKA_9_PITCH_METER.Value;
                        break;
                    case 10:
                        tekinNM = Y.HOKA_10_NM;
                        zaiCD = Y.HOKA_10_ZAI_CD;
                        keina = Y.HOKA_10_KEI.Value;
                        lenShiki = Y.HOKA_10_LEN_SHIKI;
                        teiShiki = Y.HOKA_10_TEI_LEN_SHIKI;
                        tgtShiki = Y.HOKA_10_TGT_LEN_SHIKI;
                        hon = Y.HOKA_10_HON.Value;
                        pitShiki = Y.HOKA_10_PITCH_LEN_SHIKI;
                        pitY = Y.HOKA_10_PITCH_METER.Value;
                        break;
                    case 11:
                        tekinNM = Y.HOKA_11_NM;
                        zaiCD = Y.HOKA_11_ZAI_CD;
                        keina = Y.HOKA_11_KEI.Value;
                        lenShiki = Y.HOKA_11_LEN_SHIKI;
                        teiShiki = Y.HOKA_11_TEI_LEN_SHIKI;
                        tgtShiki = Y.HOKA_11_TGT_LEN_SHIKI;
                        hon = Y.HOKA_11_HON.Value;
                        pitShiki = Y.HOKA_11_PITCH_LEN_SHIKI;
                        pitY = Y.HOKA_11_PITCH_METER.Value;
                        break;
                    case 12:
                        tekinNM = Y.HOKA_12_NM;
                        zaiCD = Y.HOKA_12_ZAI_CD;
                        keina = Y.HOKA_12_KEI.Value;
                        lenShiki = Y.HOKA_12_LEN_SHIKI;
                        teiShiki = Y.HOKA_12_TEI_LEN_SHIKI;
                        tgtShiki = Y.HOKA_12_TGT_LEN_SHIKI;
                        hon = Y.HOKA_12_HON.Value;
                        pitShiki = Y.HOKA_12_PITCH_LEN_SHIKI;
                        pitY = Y.HOKA_12_PITCH_METER.Value;
                        break;
                    case 13:
                        tekinNM = Y.HOKA_13_NM;
                        zaiCD = Y.HOKA_13_ZAI_CD;
                        keina = Y.HOKA_13_KEI.Value;
                        lenShiki = Y.HOKA_13_LEN_SHIKI;
                        teiShiki = Y.HOKA_13_TEI_LEN_SHIKI;
                        tgtShiki = Y.HOKA_13_TGT_LEN_SHIKI;
                        hon = Y.HOKA_13_HON.Value;
                        pitShiki = Y.HOKA_13_PITCH_LEN_SHIKI;
                        pitY = Y.HOKA_13_PITCH_METER.Value;
                        break;
                    case 14:
                        tekinNM = Y.HOKA_14_NM;
                        zaiCD = Y.HOKA_14_ZAI_CD;
                        keina = Y.HOKA_14_KEI.Value;
                        lenShiki = Y.HOKA_14_LEN_SHIKI;
                        teiShiki = Y.HOKA_14_TEI_LEN_SHIKI;
                        tgtShiki = Y.HOKA_14_TGT_LEN_SHIKI;
                        hon = Y.HOKA_14_HON.Value;
                        pitShiki = Y.HOKA_14_PITCH_LEN_SHIKI;
                        pitY = Y.HOKA_14_PITCH_METER.Value;
                        break;
                    case 15:
                        tekinNM = Y.HOKA_15_NM;
                        zaiCD = Y.HOKA_15_ZAI_CD;
                        keina = Y.HOKA_15_KEI.Value;
                        lenShiki = Y.HOKA_15_LEN_SHIKI;
                        teiShiki = Y.HOKA_15_TEI_LEN_SHIKI;
                        tgtShiki = Y.HOKA_15_TGT_LEN_SHIKI;
                        hon = Y.HOKA_15_HON.Value;
                        pitShiki = Y.HOKA_15_PITCH_LEN_SHIKI;
                        pitY = Y.HOKA_15_PITCH_METER.Value;
                        break;
                    case 16:
                        tekinNM = Y.HOKA_16_NM;
                        zaiCD = Y.HOKA_16_ZAI_CD;
                        keina = Y.HOKA_16_KEI.Value;
                        lenShiki = Y.HOKA_16_LEN_SHIKI;
                        teiShiki = Y.HOKA_16_TEI_LEN_SHIKI;
                        tgtShiki = Y.HOKA_16_TGT_LEN_SHIKI;
                        hon = Y.HOKA_16_HON.Value;
                        pitShiki = Y.HOKA_16_PITCH_LEN_SHIKI;
                        pitY = Y.HOKA_16_PITCH_METER.Value;
                        break;
                }

                // A slot with diameter 0 or less adds no record. Example: with KEI 13 in slot 1
                // and 10 in slot 3 and 0 elsewhere, two records are stored, in slot order.
                if (keina > 0)
                {
                    // Each used slot gets a new record from getYukaKeisanRrecord, filled by
                    // CalOtherTekin and then handed to SetKeisanRecord. Storing before the next
                    // pass keeps one record per slot. The fourth argument is always 1 here.
                    // H.KASHO is read with .Value on every call.
                    var S = getYukaKeisanRrecord();
                    CalOtherTekin(S, sCal.sLstConkyoCd, dictionary, 1, retZeroToOne(H.KASHO.Value).Value, 
                        tekinNM, zaiCD, keina, lenShiki, teiShiki, tgtShiki, hon, pitShiki, pitY);
                    SetKeisanRecord(S);
                }
            }
        }
        /// <summary>
        /// Handles void records. It follows calTetsuSlbOther step for step but reads V's four HOKA
        /// slots. It still takes the X, Y and T values from H and sCal, and the count from H.KASHO.
        /// </summary>
        private void calTetsuVoidOther()
        {
            Dictionary<string, decimal> dictionary = new Dictionary<string, decimal>();
            dictionary.Add("X", H.UCHI_SUNPO_X_METER.Value);
            dictionary.Add("Y", H.UCHI_SUNPO_Y_METER.Value);
            dictionary.Add("T", sCal.dLstAtsu_Meter);

            // The loop only covers V slots 1 to 4. Each slot's KEI, HON and PITCH_METER must be
            // non-null for the same reason as in the slab loop.
            for (var intIdx = 1; intIdx <= 4; intIdx++)
            {
                string tekinNM = "";
                string zaiCD = "";
                int keina = 0;
                string lenShiki = "";
                string teiShiki = "";
                string tgtShiki = "";
                int hon = 0;
                string pitShiki = "";
                decimal pitY = 0m;
                switch (intIdx)
                {
                    case 1:
                        tekinNM = V.HOKA_1_NM;
                        zaiCD = V.HOKA_1_ZAI_CD;
                        keina = V.HOKA_1_KEI.Value;
                        lenShiki = V.HOKA_1_LEN_SHIKI;
                        teiShiki = V.HOKA_1_TEI_LEN_SHIKI;
                        tgtShiki = V.HOKA_1_TGT_LEN_SHIKI;
                        hon = V.HOKA_1_HON.Value;
                        pitShiki = V.HOKA_1_PITCH_LEN_SHIKI;
                        pitY = V.HOKA_1_PITCH_METER.Value;
                        break;
                    case 2:
                        tekinNM = V.HOKA_2_NM;
                        zaiCD = V.HOKA_2_ZAI_CD;
                        keina = V.HOKA_2_KEI.Value;
                        lenShiki = V.HOKA_2_LEN_SHIKI;
                        teiShiki = V.HOKA_2_TEI_LEN_SHIKI;
                        tgtShiki = V.HOKA_2_TGT_LEN_SHIKI;
                        hon = V.HOKA_2_HON.Value;
                        pitShiki = V.HOKA_2_PITCH_LEN_SHIKI;
                        pitY = V.HOKA_2_PITCH_METER.Value;
                        break;
                    case 3:
                        tekinNM = V.HOKA_3_NM;
                        zaiCD = V.HOKA_3_ZAI_CD;
                        keina = V.HOKA_3_KEI.Value;
                        lenShiki = V.HOKA_3_LEN_SHIKI;
                        teiShiki = V.HOKA_3_TEI_LEN_SHIKI;
                        tgtShiki = V.HOKA_3_TGT_LEN_SHIKI;
                        hon = V.HOKA_3_HON.Value;
                        pitShiki = V.HOKA_3_PITCH_LEN_SHIKI;
                        pitY = V.HOKA_3_PITCH_METER.Value;
                        break;
                    case 4:
                        tekinNM = V.HOKA_4_NM;
                        zaiCD = V.HOKA_4_ZAI_CD;
                        keina = V.HOKA_4_KEI.Value;
                        lenShiki = V.HOKA_4_LEN_SHIKI;
                        teiShiki = V.HOKA_4_TEI_LEN_SHIKI;
                        tgtShiki = V.HOKA_4_TGT_LEN_SHIKI;
                        hon = V.HOKA_4_HON.Value;
                        pitShiki = V.HOKA_4_PITCH_LEN_SHIKI;
                        pitY = V.HOKA_4_PITCH_METER.Value;
                        break;
                }

                // As in the slab loop, only slots with a positive diameter add a record.
                if (keina > 0)
                {
                    var S = getYukaKeisanRrecord();
                    CalOtherTekin(S, sCal.sLstConkyoCd, dictionary, 1, retZeroToOne(H.KASHO.Value).Value,
                        tekinNM, zaiCD, keina, lenShiki, teiShiki, tgtShiki, hon, pitShiki, pitY);
                    SetKeisanRecord(S);
                }
            }
        }
        /// <summary>
        /// sCal.bVoidFlg picks exactly one of the two loops, so a record never gets both slab and
        /// void HOKA rows from this method.
        /// </summary>
        private void calTetsuOther()
        {
            if (!sCal.bVoidFlg)
            {
                calTetsuSlbOther();
            }
            else
            {
                calTetsuVoidOther();
            }
        }
        /// <summary>
        /// Working state for one calculation. As a struct with no constructor, a new instance has
        /// zero numbers, false flags, null strings and null arrays, and eWsflg is None. The arrays
        /// stay null until initMashi runs. Copying the struct copies the array references, so both
        /// copies then share the same arrays.
        /// </summary>
        private struct typeCal
        {
            /// <summary>
            /// Read by calTetsuOther to choose the void loop (true) or the slab loop (false).
            /// </summary>
            public bool bVoidFlg;

            /// <summary>
            /// Only its sign matters in this file. A negative value, together with the dUchisunpoTC
            /// test, lets setCalYukaSyukinData skip the record.
            /// </summary>
            public int iSign;

            public decimal dHarihaba_X1;

            public decimal dHarihaba_X2;

            public decimal dHarihaba_Y1;

            public decimal dHarihaba_Y2;

            public string sHariS_X1;

            public string sHariS_X2;

            public string sHariS_Y1;

            public string sHariS_Y2;

            public decimal[] dX1Mashi;

            public decimal[] dX2Mashi;

            public decimal[] dY1Mashi;

            public decimal[] dY2Mashi;

            public decimal[] dXMashiKei;

            public decimal[] dYMashiKei;

            public decimal[] dXDirection;

            public decimal[] dYDirection;

            public int iKashoNot0;

            public int iXYTeiShiji;

            public int iRinsetsuYukaUmu;

            public string sTtFlg;

            public string sKataShuSoko;

            public string sKataShuUe;

            public string sKataShuSokumen;

            public decimal dKijyunKobai;

            public decimal dX1GenCon;

            public decimal dY1GenCon;

            public decimal dX2GenCon;

            public decimal dY2GenCon;

            public decimal dUchiTanpen;

            public decimal dUchiChohen;

            public decimal dShinTanpen;

            public decimal dShinChohen;

            public decimal dJoinSunpoX1;

            public decimal dJoinSunpoX2;

            public decimal dJoinSunpoY1;

            public decimal dJoinSunpoY2;

            public decimal dXJoinSunpoGokei;

            public decimal dYJoinSunpoGokei;

            public decimal dHanchiTanpen;

            public decimal dHanchiChohen;

            public eWS_FLG eWsflg;

            public int iJoinTanpen;

            public int iJoinChohen;

            public string sTgtshijiTanpen;

            public string sTgtshijiChohen;

            /// <summary>
            /// Compared with tsusoku.GEN_TEKIN_KEISU, and counts only when iSign is negative.
            /// </summary>
            public decimal dUchisunpoTC;

            public int iTanpenRenzoku;

            public int iChohenRenzoku;

            public string sPc;

            public string sPcsb;

            public decimal dWM_CalW;

            public decimal dWM_CalL;

            public int iXAreaflg;

            public bool bKYukaGasatsuFlg;

            public int iKYukaGasatsuKei;

            public bool bKSobanGasatsuFlg;

            public int iKSobanGasatsuKei;

            public int iKutaiKbnCd;

            public decimal dLstKakarim;

            public string sLstKataShu;

            /// <summary>
            /// Passed unchanged as the second argument of every CalOtherTekin call in both HOKA
            /// loops.
            /// </summary>
            public string sLstConkyoCd;

            public int iLstBuiCd;

            public int iLstShukeiBuiCd;

            /// <summary>
            /// Tested for "5" on the E/B path of setCalYukaSyukinData, together with intRcPc 1.
            /// </summary>
            public string sLstYukaShuKbn;

            /// <summary>
            /// Stored under key T in the dictionary that CalOtherTekin receives.
            /// </summary>
            public decimal dLstAtsu_Meter;

            /// <summary>
            /// Creates the eight arrays with three zeroed elements each, giving indexes 0 to 2.
            /// Calling it again swaps in new arrays and drops any values gathered before. Any other
            /// copy of the struct keeps the old arrays.
            /// </summary>
            public void initMashi()
            {
                dX1Mashi = new decimal[3];
                dX2Mashi = new decimal[3];
                dY1Mashi = new decimal[3];
                dY2Mashi = new decimal[3];
                dXMashiKei = new decimal[3];
                dYMashiKei = new decimal[3];
                dXDirection = new decimal[3];
                dYDirection = new decimal[3];
            }
        }

        /// <summary>
        /// Six decimal arrays, null until init runs, plus an int.
        /// </summary>
        private struct typeCalVoidL
        {
            public int iKaikoPos;

            public decimal[] dL1;

            public decimal[] dL2;

            public decimal[] dL3;

            public decimal[] dL4;

            public decimal[] dL5;

            public decimal[] dL6;

            /// <summary>
            /// Gives each of dL1 to dL6 two zeroed elements, indexes 0 and 1. Calling it again
            /// throws the old values away.
            /// </summary>
            public void init()
            {
                dL1 = new decimal[2];
                dL2 = new decimal[2];
                dL3 = new decimal[2];
                dL4 = new decimal[2];
                dL5 = new decimal[2];
                dL6 = new decimal[2];
            }
        }

        /// <summary>
        /// uPtn is null until init runs.
        /// </summary>
        private struct typeCalVTLine
        {
            public typeCalVtwk[] uPtn;

            /// <summary>
            /// Builds seven entries, indexes 0 to 6. It sets both material names to empty strings
            /// and both diameters and counts to 0, so later string tests do not meet a null name.
            /// </summary>
            public void init()
            {
                uPtn = new typeCalVtwk[7];
                for (int i = 0; i <= 6; i++)
                {
                    uPtn[i].sZai1 = "";
                    uPtn[i].sZai2 = "";
                    uPtn[i].iKei1 = 0;
                    uPtn[i].iKei2 = 0;
                    uPtn[i].iHon1 = 0;
                    uPtn[i].iHon2 = 0;
                }
            }
        }

        /// <summary>
        /// Named values whose text or number matches the literals used above. "S", "W", "E" and "B"
        /// match SWE_S, SWE_W, SWE_E and SWE_B. "0" and "5" match S0 and S5. Because the code above
        /// uses the literals, changing a constant here does not change that code.
        /// </summary>
        private static class constr
        {
            public const string SWE_W = "W";

            public const string SWE_S = "S";

            public const string SWE_T = "T";

            public const string SWE_E = "E";

            public const string SWE_B = "B";

            /// <summary>
            /// The empty string, the value that empty or unset text fields are compared with.
            /// </summary>
            public const string NON = "";

            public const string FG = "FG";

            public const string G = "G";

            public const string FB = "FB";

            public const string B = "B";

            public const string S = "S";

            public const string W = "W";

            public const string BW = "BW";

            public const string FS = "FS";

            public const string C = "C";

            public const string X = "X";

            public const int I_U = 1;

            public const int I_S = 2;

            /// <summary>
            /// IRC is 1, the value intRcPc is tested against in setCalYukaSyukinData. IPC is 2.
            /// </summary>
            public const int IRC = 1;

            public const int IPC = 2;

            public const int IPC_CODE = 1;

            public const int IPCSB_CODE = 2;

            public const string S0 = "0";

            public const string S1 = "1";

            public const string S2 = "2";

            public const string S3 = "3";

            public const string S4 = "4";

            public const string S5 = "5";

            public const string S6 = "6";

            public const string S7 = "7";

            public const string SKAIKO = "開口";

            public const int YOSHI_NO = 4;

            public const int IWIREMESH_BUZAI_CD = 6;

            public const int ITEKIN_BUZAI_CD = 3;

            public const int ITEKIN_NAME_BUI = 9;

            public const string XX = "X";

            public const string YY = "Y";

            public const string SL2 = "L2";

            public const string SL4 = "L4";

            /// <summary>
            /// The same letters as the dictionary keys built in calTetsuSlbOther and
            /// calTetsuVoidOther. A lookup with a different key would not find those entries.
            /// </summary>
            public const string SKEY_X = "X";

            public const string SKEY_Y = "Y";

            public const string SKEY_T = "T";

            public const decimal d1000 = 1000.0m;
        }

        /// <summary>
        /// Nine members numbered from 0 (A) to 8 (I).
        /// </summary>
        private enum ePOS_AREA
        {
            A,
            B,
            C,
            D,
            E,
            F,
            G,
            H,
            I
        }

        /// <summary>
        /// Numbered 1 to 30 in declaration order, with only the first value set. Putting a new
        /// member anywhere but the end renumbers every member after it, including any value that is
        /// stored or compared as a number.
        /// </summary>
        private enum eTEI_TGT
        {
            SLAB_UWA_TGT = 1,
            SOBAN_UWA_TGT,
            SLAB_SHITA_TGT,
            SOBAN_SHITA_TGT,
            KAIKO_TEI,
            KAIKO_TGT,
            KATASLB_HOKYO_TEI,
            KATASLB_HOKYO_TGT,
            SLAB_SHITA_TEI,
            SOBAN_SHITA_TEI,
            VOID_UWA_TEI,
            VOID_SHITA_TEI,
            VOID_UWA_TGT,
            VOID_SHITA_TGT,
            VOID_UWA_YOT_DB,
            VOID_SHITA_YOT_DB,
            VOID_UWA_YOT_RB,
            VOID_SHITA_YOT_RB,
            SLAB_UWA_TEI,
            SOBAN_UWA_TEI,
            KATASLB_UWA_TEI,
            KATASLB_SHITA_TEI,
            SLAB_UWA_YOT_DB,
            SLAB_UWA_YOT_RB,
            SOBAN_UWA_YOT_DB,
            SOBAN_UWA_YOT_RB,
            SLAB_SHITA_YOT_DB,
            SLAB_SHITA_YOT_RB,
            SOBAN_SHITA_YOT_DB,
            SOBAN_SHITA_YOT_RB
        }

        /// <summary>
        /// None is 0, so a new typeCal starts with eWsflg at None. The other two members are 1 and
        /// 2.
        /// </summary>
        private enum eWS_FLG
        {
            None = 0,
            短辺 = 1,
            長辺
        }

        /// <summary>
        /// The first member is 0, so a zero-filled field holds it.
        /// </summary>
        private enum ePARENT
        {
            初期,
            親,
            子
        }

        /// <summary>
        /// Five members numbered 1 to 5. Zero is not a named member.
        /// </summary>
        private enum eCT_FLG
        {
            短辺 = 1,
            長辺,
            端部,
            中央,
            柱列
        }

        /// <summary>
        /// Four members numbered 1 to 4.
        /// </summary>
        private enum eY_TNB
        {
            U = 1,
            D,
            L,
            R
        }

        private enum eSW
        {
            ｽﾗﾌﾞ = 1,
            開口
        }

        private enum eTYPE_KEI
        {
            径1 = 1,
            径2
        }

        /// <summary>
        /// Five members numbered 1 to 5. The first two tell apart one and two diameters, and the
        /// last three tell apart large, small, and both.
        /// </summary>
        private enum eTEKIN_KEI
        {
            径が1種類 = 1,
            径が2種類,
            大径,
            小径,
            大小径
        }

        /// <summary>
        /// Unset members follow the one before them. LTS, SBS and LBS are 2 to 4, LHB is 18, LU is
        /// 24, N47 is 47 and N66 is 66. The gaps are left between the explicit values.
        /// </summary>
        private enum eTEKIN_NM
        {
            STS = 1,
            LTS,
            SBS,
            LBS,
            SHB = 17,
            LHB,
            SU = 23,
            LU,
            N28 = 28,
            N40 = 40,
            N41 = 41,
            N46 = 46,
            N47,
            N65 = 65,
            N66
        }

        /// <summary>
        /// setCalYukaSyukinData passes SX (1) before LY (2) on every path that calculates.
        /// </summary>
        private enum eTT_FLG
        {
            SX = 1,
            LY
        }

        /// <summary>
        /// Two members, 1 and 2. Zero is not a named member.
        /// </summary>
        private enum eUD_FLG
        {
            上筋 = 1,
            下筋
        }

        /// <summary>
        /// Two members, 1 and 2.
        /// </summary>
        private enum eT_SHU
        {
            O = 1,
            T
        }

        /// <summary>
        /// Section codes (BUI_CD) of the foundation slab and of the slab, as the other pieces of
        /// this class test them (2 and 9).
        /// </summary>
        private const int BUI_CODE_SOBAN = 2;
        private const int BUI_CODE_SLAB = 9;

        /// <summary>
        /// Bar classes of GetTekinKbn: "1" takes the DB extra lengths and "0" the RB ones.
        /// </summary>
        private const string CONST_ZATSUKIN = "1";
        private const string CONST_HYOJUNKIN = "0";

        /// <summary>
        /// Side flags: 1 is the short side (TANPEN columns), 2 the long side (CHOHEN columns).
        /// </summary>
        private const int CONST_TANCHOHARIARI = 1;
        private const int CONST_TANCHOHARINASI = 2;

        /// <summary>
        /// Bar-count patterns 1 to 5 of the cantilever indication (KATA_SHIJI_KBN).
        /// </summary>
        private const int CONST_DANIPAT1 = 1;
        private const int CONST_DANIPAT2 = 2;
        private const int CONST_DANIPAT3 = 3;
        private const int CONST_DANIPAT4 = 4;
        private const int CONST_DANIPAT5 = 5;

        /// <summary>
        /// Rounding of M_Round for the two halves of a two-diameter count: 1 rounds the large
        /// diameter up, 2 rounds the small one down.
        /// </summary>
        private const int CONST_OSTYPE1 = 1;
        private const int CONST_OSTYPE2 = 2;

        /// <summary>
        /// Member kinds (BUZAI_CD) of the result rows: 3 rebar, 6 wire mesh.
        /// </summary>
        private enum eBUZAI_CD
        {
            TEKIN = 3,
            WIREMESH = 6
        }

        /// <summary>
        /// Bar-name ids of the slab section (GetTekinNm(9, id)), the same ids as eTEKIN_NM and
        /// the getTekinName calls of this class: top 1/2, bottom 3/4, haunch 17/18, support
        /// 23/24, haunch diagonal 65/66.
        /// </summary>
        private enum E_Yuka
        {
            XT1 = 1,
            YT1 = 2,
            XT2 = 3,
            YT2 = 4,
            MET1 = 17,
            MET2 = 18,
            XS = 23,
            YS = 24,
            XNEK = 65,
            YNEK = 66
        }

        /// <summary>
        /// Section code whose bar names the void bars take (the slab's, 9, as GetTekinNm(9, 27)
        /// of the void reinforcement).
        /// </summary>
        private enum E_Rebar
        {
            Void_Yuka = 9
        }

        /// <summary>
        /// Bar-name ids of the void bars: the 36 names that getVoidTekinName reads, line by line
        /// (X then Y, three variants each), numbered from 28.
        /// </summary>
        private enum E_VoidYuka
        {
            /// <summary>
            /// Only XA1 has an explicit value. The other 35 count on from it, so the 36 names cover
            /// 28 to 63. For example, XO is 40, XA1S is 46 and YORS is 63. Reordering a line shifts
            /// every id after it.
            /// </summary>
            XA1 = 28, XA1X, XAR1,
            YA1, YA1X, YAR1,
            XA2, XA2X, XAR2,
            YA2, YA2X, YAR2,
            XO, XOW, XOR,
            YO, YOW, YOR,
            XA1S, XA1W, XA1R,
            YA1S, YA1W, YA1R,
            XA2S, XA2W, XA2R,
            YA2S, YA2W, YA2R,
            XOS, XOWS, XORS,
            YOS, YOWS, YORS
        }

        /// <summary>
        /// Per-direction bar setup: two materials and diameters, one count and a decimal pitch. It
        /// has no constructor, so new instances are zeroed and the strings are null.
        /// </summary>
        private struct typeCalBui
        {
            public string sZai1;

            public int iKei1;

            public int iHon1;

            public string sZai2;

            public int iKei2;

            public decimal dPitm;
        }

        /// <summary>
        /// Eight int counts in pairs numbered 1 and 2. All are 0 in a new instance.
        /// </summary>
        private struct typeCalChuretsu
        {
            public int iC_STS1;

            public int iC_STS2;

            public int iC_SBS1;

            public int iC_SBS2;

            public int iC_LTS1;

            public int iC_LTS2;

            public int iC_LBS1;

            public int iC_LBS2;
        }

        /// <summary>
        /// Nineteen fields: seventeen decimals and two strings. iTgtSiji is declared as a string,
        /// so the code treats it as text and not as a number.
        /// </summary>
        private struct typeCalTetsu
        {
            public decimal dW_A;

            public decimal dW_B;

            public decimal dW_C;

            public decimal dW_D;

            public decimal dW_E;

            public decimal dW_F;

            public decimal dW_X;

            public decimal dW_W;

            public decimal dW_Z;

            public decimal dTSP;

            public decimal dTEP;

            public decimal dTCP;

            public decimal dBSP;

            public decimal dBEP;

            public decimal dBCP;

            public decimal dBENDP;

            public decimal dCYUPIT;

            public string sTekinName;

            public string iTgtSiji;
        }

        /// <summary>
        /// One material and one diameter with four decimal values. No constructor, so it starts
        /// zeroed with a null material.
        /// </summary>
        private struct typeCalVoidBnt
        {
            public string sZai;

            public int iKei;

            public decimal dP1;

            public decimal dP2;

            public decimal dP3;

            public decimal dP4;
        }

        /// <summary>
        /// Two material and diameter pairs with their counts and pitch, plus a separate width group
        /// of material, diameter, count and pitch. dSkinHon is a decimal while the other counts are
        /// int.
        /// </summary>
        private struct typeCalVoidBui
        {
            public string sZai1;

            public int iKei1;

            public int iHon1;

            public string sZai2;

            public int iKei2;

            public int iHon2;

            public decimal dPitm;

            public decimal dSkinHon;

            public string sHabaZai;

            public int iHabaKei;

            public int iHabaHon;

            public decimal dHabaPitm;
        }

        /// <summary>
        /// Two int fields, both 0 in a new instance.
        /// </summary>
        private struct typeCalVoidShukinTypeChk
        {
            public int iABC;

            public int iK;
        }
    }
}
