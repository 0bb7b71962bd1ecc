/*
 * Turns a column's main-bar reduction data into calculation records for one floor pass.
 * setTetsuShukinData uses the floor counter and the column kind to pick one of three walk routines
 * (setShukinSaikakai, setShukinIppankai or setShukinSaijyoKai), then runs it with type 1 and
 * afterwards with type 0. Each walk reads rows of uTChk as three (iK, iABC) coordinates into
 * uTCurKai. It passes those three entries by ref to numbered handlers in a fixed phase order and
 * ends with setShukinTerminate. setShukinDataSaijokaiSb builds one UdtKeisan record for a bar
 * group, draws hooked bars from the shared counter sCal2.iHookC, and calls itself again for any
 * bars left over. State is shared through sCal, sCal2, uTCurKai and uTChk, so the order of calls
 * matters throughout.
 */
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    public partial class N010_HashiraKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 柱計算(縮筋)の集計処理を行います。
        /// </summary>
        /// <param name="iShukinType">縮筋タイプ</param>
        private void setShukinDataSaijokaiSb(int iShukinType, typeCalTetsuBui uTC, ref int iTekinhon)
        {
            // Bars written into this record. It starts as all incoming bars and, for the hooked
            // types, is cut down to the remaining hook budget.
            int iPlateTekin = iTekinhon;
            // Bars left over once the hook budget runs out; a nested call at the end records them.
            // It stays 0 for type 18, when no budget is left, or when the record is dropped.
            int iSbKei = 0;
            // Set only for types 10, 12, 17 and 19 when hooked bars were taken, and then handed to
            // getCheckTetsuPlateTeiLen.
            bool bHookJohoFlg = false;

            setCalInitTetsuData(uTC.sZai, uTC.iKei);

            // The plate flags are cleared for every record, so plate data is written at the end
            // only if something called after this point sets them again.
            sCal2.bPlateCT = false;
            sCal2.bPlateCK = false;
            sCal2.ptn19Flg = false;

            UdtKeisan uTekin = getHashiraKeisanRrecord();

            // Default left and right anchorage lengths. Type 11 replaces both below; the other
            // types keep these values.
            decimal dTeiL = getShukinTeiLen(iShukinType, eTEI_TYPE.L);
            decimal dTeiR = getShukinTeiLen(iShukinType, eTEI_TYPE.R);

            switch (iShukinType)
            {
                case 11:
                    // For type 11 the left length is dropped. The right length is the hook length
                    // only while hook budget remains; with none left, both lengths are zero.
                    if (sCal2.iHookC != 0)
                    {
                        dTeiL = 0;
                        dTeiR = sCal2.dHookL;
                    }
                    else
                    {
                        dTeiL = 0;
                        dTeiR = 0;
                    }

                    // Takes up to iHookC bars as hooked and subtracts them from the shared budget.
                    // Example: a budget of 4 with 6 bars puts 4 bars here, leaves a budget of 0
                    // and 2 bars over. A budget of 4 with 3 bars puts all 3 here and leaves a
                    // budget of 1 for the next call.
                    if (sCal2.iHookC == 0)
                    {
                        iPlateTekin = iTekinhon;
                    }
                    else
                    {
                        if (iTekinhon >= sCal2.iHookC)
                        {
                            iPlateTekin = sCal2.iHookC;
                            sCal2.iHookC = 0;
                        }
                        else
                        {
                            iPlateTekin = iTekinhon;
                            sCal2.iHookC = sCal2.iHookC - iTekinhon;
                        }
                    }
                    break;
                case 10:
                case 12:
                case 17:
                case 19:
                    // Same budget draw as type 11, but the lengths are not changed. When the
                    // budget is already 0, all bars stay in this record and the hook flag stays
                    // false.
                    if (1 <= sCal2.iHookC)
                    {
                        if (iTekinhon >= sCal2.iHookC)
                        {
                            iPlateTekin = sCal2.iHookC;
                            sCal2.iHookC = 0;
                        }
                        else
                        {
                            iPlateTekin = iTekinhon;
                            sCal2.iHookC = sCal2.iHookC - iPlateTekin;
                        }
                        bHookJohoFlg = true;
                    }
                    break;
                // Type 18 keeps the default lengths and all bars, and never touches the budget.
                case 18:
                    break;
            }

            // 定着長さ
            uTekin.HIDARI_TEI_LEN = CommonUtility.MRnd20(dTeiL);
            uTekin.MIGI_TEI_LEN = CommonUtility.MRnd20(dTeiR);
            // Total anchorage is the sum of the two sides, which were already rounded, so the
            // total is not rounded again.
            uTekin.TEI_LEN = uTekin.HIDARI_TEI_LEN + uTekin.MIGI_TEI_LEN;

            uTekin.BUZAI_CD = 3;
            uTekin.ZAI_CD = uTC.sZai;
            uTekin.TEKIN_KEI = uTC.iKei;

            uTekin.TEKIN_LEN = getShukinTekinLen(iShukinType, uTC.sZai, uTC.iKei);
            uTekin.TEKIN_HON = iPlateTekin;
            uTekin.TGT_LEN = getHashiraTeichakuTsugiteNagasa(eTEI_TGT.TGT, uTekin.ZAI_CD, uTekin.TEKIN_KEI);
            // getShukinTgtKasho receives the record only after length, bar count and lap length
            // are filled in, so these assignments must stay ahead of it.
            uTekin.TGT_KASHO = getShukinTgtKasho(iShukinType, uTekin);

            // Runs after TEKIN_HON holds the hooked count, so its check sees only the bars of this
            // record, together with the hook flag chosen above.
            getCheckTetsuPlateTeiLen(iShukinType, uTC.iKei, uTekin, bHookJohoFlg);

            uTekin.TEKIN_NM = getShukinName(iShukinType, uTC.iTknType);
            int iTekinType = getShukinTekinType();
            // The same type value is passed to setCalTetsuPlateData further down, so the record
            // and the plate data agree.
            uTekin.TEKIN_TYPE = iTekinType;

            // 主筋定着総長さ＝柱主筋定着長さ
            uTekin.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen30(uTekin);

            // 補足
            uTekin.TEKIN_KASHO = 1;

            // uTekin is passed by ref, so this call may change it before the converted length and
            // quantity are set. Any companion record it returns is saved after uTekin.
            UdtKeisan uTgt = getShukinTgtData(iShukinType, ref uTekin, uTC);

            // 始筋考慮長さ＝柱主筋定着長さ
            uTekin.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(uTekin.TEKIN_TOTAL_LEN);

            uTekin.TEKIN_BAISU = sCal.iDaisu;
            // SetCalcTekinSuryo receives the record with every field above, including the
            // multiplier, already filled in.
            uTekin.TEKIN_SURYO = SetCalcTekinSuryo(uTekin);
            uTekin.TEKIN_JURYO = 0;

            uTekin.PC_KBN_CD = sCal2.sPc;
            uTekin.PC_KBN_CD_SUB = sCal2.sPcsb;
            uTekin.MEMO = ((int)iShukinType).ToString();

            // The record is saved unless the quantity is exactly zero; a null quantity still
            // counts. When the record is dropped, iTekinhon is left as it came in and no leftover
            // is recorded.
            if (uTekin.TEKIN_SURYO != 0 || uTekin.TEKIN_SURYO == null)
            {
                SetKeisanRecord(uTekin);

                switch (iShukinType)
                {
                    case 10:
                    case 11:
                    case 12:
                    case 17:
                    case 19:
                        // A leftover exists only when the budget ran out in this call, which also
                        // set iHookC to 0. Example: 6 bars with a budget of 4 give iSbKei 2.
                        if (iTekinhon > iPlateTekin)
                        {
                            iSbKei = iTekinhon - iPlateTekin;
                        }
                        break;

                    case 18:
                        break;
                }

                // The caller's count becomes the number of bars actually written here; the nested
                // call below adds the leftover back.
                iTekinhon = iPlateTekin;
            }

            if (sCal2.bPlateCK || sCal2.bPlateCT)
            {
                // Plate data receives the bar count of this record only, before any leftover is
                // added.
                setCalTetsuPlateData(uTC.sZai, uTC.iKei, iTekinhon, 1, iTekinType);
            }

            if (uTgt != null)
            {
                SetKeisanRecord(uTgt);
            }

            // 縮筋始筋継ぎ筋拾いロジック
            if (iSbKei > 0)
            {
                // The leftover goes through the same steps under the budget as it then stands. If
                // iHookC is still 0 there, the nested call keeps all leftover bars in one record
                // and produces no further leftover.
                setShukinDataSaijokaiSb(iShukinType, uTC, ref iSbKei);
                // Restores the caller's total: 4 bars written here plus 2 from the nested call
                // give 6 again.
                iTekinhon = iTekinhon + iSbKei;
            }
        }

        /// <summary>
        /// 柱計算(鉄筋拾い)のメイン集計処理を行います。
        /// </summary>
        private void setTetsuShukinData()
        {
            // Columns marked "M" go to a separate routine and skip the reduction walks entirely.
            if (CommonUtility.IsNullSpace(T.MAHASHIRA_KBN) == "M")
            {
                setMahashiraData();
            }
            else
            {
                // Step 0 runs the chosen walk with type 1, covering rows 0 to 7 of uTChk; step 1
                // runs it with type 0, covering rows 0 to 3.
                for (int iShukinStep = 0; iShukinStep <= 1; iShukinStep++)
                {
                    // The checks run in this order, so a counter equal to iTop wins even when both
                    // are 0. Example with iTop 3: counter 3 gives the final-floor walk and counter
                    // 1 or 2 the normal walk. Counter 0 gives the normal walk for "P" columns and
                    // the outermost walk otherwise.
                    if (sCal.iTop == sCal2.iHiroiCounter)
                    {
                        setShukinSaijyoKai(1 - iShukinStep);
                    }
                    else if (sCal2.iHiroiCounter != 0)
                    {
                        setShukinIppankai(1 - iShukinStep);
                    }
                    else if (CommonUtility.IsNullSpace(T.MAHASHIRA_KBN) == "P")
                    {
                        setShukinIppankai(1 - iShukinStep);
                    }
                    else
                    {
                        setShukinSaikakai(1 - iShukinStep);
                    }
                    //縮筋フック入りのパターンで下部の縮筋拾いが省略されている
                    if (H.SHIN_TEKIN_HON == 0 && HU.SHIN_TEKIN_HON == 0)
                    {
                        // When both H and HU report no bars after the first step, the type-0 step
                        // is skipped.
                        break; 
                    }
                }
            }
        }

        /// <summary>
        /// 柱計算(縮筋)の最外拾い集計処理を行います。
        /// </summary>
        /// <param name="iTekinType">鉄筋タイプ</param>
        private void setShukinSaikakai(
            int iTekinType
            )
        {
            // ib is shared by every row loop below, and each loop resets it.
            int ib;
            // Sum of the setShukinCalType1 results. It is never reset between row groups, so the
            // setShukinCalType2 calls for rows 4 to 7 receive the total of all type-1 calls made
            // so far.
            int iSbKei = 0;

            // Type 1 and type 0 start from different initial bar data. They also differ in the row
            // groups walked and in the value setShukinTerminate receives.
            if (iTekinType == 1)
            {
                setShukinInitTekinZaiHon();
            }
            else
            {
                setShinTetsuInitZaiHon();
            }

            // For type 1 this loop runs twice, over rows 0 to 3 and then rows 4 to 7; for type 0
            // it covers only rows 0 to 3. Each row names three uTCurKai entries through the (iK,
            // iABC) pairs in columns 0, 1 and 2 of uTChk.
            for (int iTekinTypeStep = 0; iTekinTypeStep <= iTekinType; iTekinTypeStep++)
            {
                int iStart = 0;
                int iEnd = 3;

                if (iTekinTypeStep == 1)
                {
                    iStart = 4;
                    iEnd = 7;
                }

                // 主筋縮小
                for (ib = iStart; ib <= iEnd; ib++)
                {
                    // Entries are passed by ref, so each call sees whatever earlier calls left in
                    // any entry they share.
                    iSbKei = iSbKei + setShukinCalType1(
                       ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                       ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                       ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                }

                // 主筋定着
                for (ib = iStart; ib <= iEnd; ib++)
                {
                    setShukinCalType2(
                       ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                       ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                       ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC],
                       iSbKei);
                }
            }

            // The hook, straight and type-16 handlers start only after both row groups have
            // finished their type-1 and type-2 calls.
            for (int iTekinTypeStep = 0; iTekinTypeStep <= iTekinType; iTekinTypeStep++)
            {
                int iStart = 0;
                int iEnd = 3;

                if (iTekinTypeStep == 1)
                {
                    iStart = 4;
                    iEnd = 7;
                }

                // フック
                for (ib = iStart; ib <= iEnd; ib++)
                {
                    setShukinCalType18(
                       ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                       ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                       ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                }

                // 直線
                for (ib = iStart; ib <= iEnd; ib++)
                {
                    setShukinCalType15(
                       ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                       ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                       ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                }

                // にてきし
                for (ib = iStart; ib <= iEnd; ib++)
                {
                    setShukinCalType16(
                       ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                       ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                       ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                }
            }

            // Called last, after every handler in this walk has run.
            setShukinTerminate(iTekinType);

        }

        /// <summary>
        /// 柱計算(縮筋)の通常集計処理を行います。
        /// </summary>
        /// <param name="iTekinType">鉄筋タイプ</param>
        private void setShukinIppankai(
            int iTekinType
            )
        {
            int ib;

            if (iTekinType == 1)
            {
                setShukinInitTekinZaiHon();
            }
            else
            {
                setShinTetsuInitZaiHon();
            }

            for (int iTekinTypeStep = 0; iTekinTypeStep <= iTekinType; iTekinTypeStep++)
            {
                int iStart = 0;
                int iEnd = 3;

                if (iTekinTypeStep == 1)
                {
                    iStart = 4;
                    iEnd = 7;
                }

                // 主筋
                for (ib = iStart; ib <= iEnd; ib++)
                {
                    // This first pass handles only rows where all three entries still have bars
                    // (iHonKC > 0). The next loop visits every row, so these rows are handled
                    // twice, and the second call works on what the first one left.
                    if (uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC].iHonKC > 0 &&
                       uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC].iHonKC > 0 &&
                       uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC].iHonKC > 0)
                    {
                        setShukinCalType5(
                             ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                             ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                             ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                    }
                }

                // 副筋有
                for (ib = iStart; ib <= iEnd; ib++)
                {
                    setShukinCalType5(
                            ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                            ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                            ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                }

                // 主筋定着
                for (ib = iStart; ib <= iEnd; ib++)
                {
                    // Z筋無
                    if (uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC].iHonKC > 0 &&
                       uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC].iHonKC > 0)
                    {
                        // Same two-pass pattern with setShukinCalType7, except that only the first
                        // two entries must have bars.
                        setShukinCalType7(
                                 ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                                 ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                                 ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                    }
                }

                // Z筋有
                for (ib = iStart; ib <= iEnd; ib++)
                {
                    setShukinCalType7(
                            ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                            ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                            ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                }

                // 中
                for (ib = iStart; ib <= iEnd; ib++)
                {
                    // Types 8 and 9 run once per row, after both type-7 passes of the same group
                    // have finished.
                    setShukinCalType8(
                            ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                            ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                            ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                }

                // 主筋間
                for (ib = iStart; ib <= iEnd; ib++)
                {
                    setShukinCalType9(
                            ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                            ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                            ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                }
            }

            // The second phase starts only after every row group has finished types 5 to 9.
            for (int iTekinTypeStep = 0; iTekinTypeStep <= iTekinType; iTekinTypeStep++)
            {
                int iStart = 0;
                int iEnd = 3;

                if (iTekinTypeStep == 1)
                {
                    iStart = 4;
                    iEnd = 7;
                }

                // 直線
                for (ib = iStart; ib <= iEnd; ib++)
                {
                    setShukinCalType13(
                       ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                       ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                       ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                }

                // にてきし
                for (ib = iStart; ib <= iEnd; ib++)
                {
                    setShukinCalType14(
                       ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                       ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                       ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                }

                // フック
                for (ib = iStart; ib <= iEnd; ib++)
                {
                    setShukinCalType15(
                       ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                       ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                       ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                }

                // にてきし
                for (ib = iStart; ib <= iEnd; ib++)
                {
                    setShukinCalType16(
                       ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                       ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                       ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                }
            }

            setShukinTerminate(iTekinType);
        }

        /// <summary>
        /// 柱計算(縮筋)の最終拾い集計処理を行います。
        /// </summary>
        /// <param name="iTekinType">鉄筋タイプ</param>
        private void setShukinSaijyoKai(
            int iTekinType
            )
        {
            int ib;

            // Sets the hook budget that setShukinDataSaijokaiSb draws down for types 10, 11, 12,
            // 17 and 19. It is reset on every call, so the type-0 step starts with a fresh budget.
            if (CommonUtility.IsNullSpace(T.MAHASHIRA_KBN) == "P"
            && sCal.iTop == 0)
            {
                sCal2.iHookC = 0;
            }
            else
            {
                // Otherwise the budget comes from SAIJO_FOOK_TYPE: 1 gives 99, 3 gives 0, and any
                // other value gives 4.
                if (uHashiraKijun.SAIJO_FOOK_TYPE == 1)
                {
                    sCal2.iHookC = 99;
                }
                else if (uHashiraKijun.SAIJO_FOOK_TYPE == 3)
                {
                    sCal2.iHookC = 0;
                }
                else
                {
                    sCal2.iHookC = 4;
                }
            }

            if (iTekinType == 1)
            {
                setShukinInitTekinZaiHon();
            }
            else
            {
                setShinTetsuInitZaiHon();
            }

            // 主筋
            for (int iTekinTypeStep = 0; iTekinTypeStep <= iTekinType; iTekinTypeStep++)
            {
                int iStart = 0;
                int iEnd = 3;

                if (iTekinTypeStep == 1)
                {
                    iStart = 4;
                    iEnd = 7;
                }

                // 主筋
                for (ib = iStart; ib <= iEnd; ib = ib + 2)
                {
                    // 副筋(無)
                    if (uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC].iHonKC > 0 &&
                       uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC].iHonUseKC > 0 &&
                       uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC].iHonKC > 0)
                    {
                        // Rows step by 2, so only rows 0 and 2, or 4 and 6, are visited. This
                        // first pass needs bars in entry 0 (both iHonKC and iHonUseKC) and in
                        // entry 1; the unconditional pass below then revisits the same rows.
                        setShukinCalType11(
                           ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                           ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                           ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                    }
                }

                // 主筋
                for (ib = iStart; ib <= iEnd; ib = ib + 2)
                {
                    // 副筋(有)
                    setShukinCalType11(
                       ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                       ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                       ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                }

                // Z筋
                for (ib = iStart; ib <= iEnd; ib++)
                {
                    // Type 12 covers every row of the group, odd rows included.
                    setShukinCalType12(
                       ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                       ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                       ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                }
            }
            // 直線
            for (int iTekinTypeStep = 0; iTekinTypeStep <= iTekinType; iTekinTypeStep++)
            {
                // The straight, type-14 and auxiliary handlers start only after types 11 and 12
                // have finished for every row group.
                int iStart = 0;
                int iEnd = 3;

                if (iTekinTypeStep == 1)
                {
                    iStart = 4;
                    iEnd = 7;
                }

                for (ib = iStart; ib <= iEnd; ib++)
                {
                    setShukinCalType13(
                       ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                       ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                       ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                }

                // にてきし
                for (ib = iStart; ib <= iEnd; ib++)
                {
                    setShukinCalType14(
                       ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                       ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                       ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                }

                // 補助
                for (ib = iStart; ib <= iEnd; ib++)
                {
                    setShukinCalType17(
                       ref uTCurKai[uTChk[ib, 0].iK, uTChk[ib, 0].iABC],
                       ref uTCurKai[uTChk[ib, 1].iK, uTChk[ib, 1].iABC],
                       ref uTCurKai[uTChk[ib, 2].iK, uTChk[ib, 2].iABC]);
                }
            }
            setShukinTerminate(iTekinType);

            // Runs only in the type-1 step, and only if ptn19Flg is false once the walk is done;
            // this method never sets the flag itself.
            if (iTekinType == 1 && !sCal2.ptn19Flg)
            {
                setCalTetsuKanzashiData();
            }
        }

    }
}
