

/*
 * Turns reinforcing bar counts held in three typeCalTetsuBui tallies, uCK, uCT and uJK, into
 * calculation records, with one rule for each subtype of Define.eSHUKIN_TYPE. Each
 * setShukinCalTypeN method compares counts, checks material and diameter with
 * getShukinZaiKeiCheck, and tests joins to uJK with chkShukinJoinTekinKei and
 * chkShukinJoinJokaiKC. It then picks a bar count, writes records through setShukinDataSb or
 * setShukinDataSaijokaiSb, and subtracts that count from the iHon and iHonUse fields passed by
 * ref. Because every method reduces the same counts, the order in which callers run them decides
 * which subtype receives bars. setShukinDataSb fills each record from shared state in sCal and
 * sCal2, may add a target record and a plate record, and puts at most four hooked bars into one
 * SB_2 record.
 */
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Define;


namespace K_RC_SERVER.Calc
{
    public partial class N010_HashiraKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// Pairs bars between uCK and uCT. The count is the smaller of the two iHon values. It is
        /// written as SB_1 when itype1 is 0 and as SB_2 otherwise, then taken off iHon and iHonUse
        /// on both sides. For example, uCK.iHon 5 and uCT.iHon 3 write 3 bars and leave 2 and 0.
        /// With a nonzero itype1 nothing is written when chkShukinJoinTekinKei matches uCT to uJK,
        /// and the counts stay untouched.
        /// </summary>
        private void setShukinCalType2(ref typeCalTetsuBui uCK, ref typeCalTetsuBui uCT, ref typeCalTetsuBui uJK, int itype1)
        {
            // Stays 0 unless the material check passes, and a 0 here skips all writing below.
            int ihon_len = 0;

            // A positive product needs both counts nonzero and of the same sign; as long as counts
            // never go negative, this means both sides still have bars.
            if ((uCK.iHon * uCT.iHon) > 0) // 条件１＆２
            {
                if (getShukinZaiKeiCheck(uCK, uCT)) // 採用チェック
                {
                    // 部材本数チェック
                    if (uCK.iHon < uCT.iHon)
                    {
                        ihon_len = uCK.iHon;
                    }
                    else
                    {
                        ihon_len = uCT.iHon;
                    }
                    // 条件１＆条件３＆３
                    if (chkShukinJoinTekinKei(uCT, uJK, 0))
                    {
                        // Only the SB_2 mode drops the pair when uCT joins uJK; in SB_1 mode the
                        // join check has no effect.
                        if (itype1 > 0)
                        {
                            ihon_len = 0;
                        }
                    }
                }
                if (ihon_len > 0)
                {
                    if (itype1 == 0)
                    {
                        // setShukinDataSb only changes the count for SB_2, so here the full
                        // ihon_len is deducted after the write.
                        setShukinDataSb((int)Define.eSHUKIN_TYPE.SB_1, uCK, ref ihon_len);
                        uCK.iHon = uCK.iHon - ihon_len; // 金物の材と径の本数から差し引き
                        uCK.iHonUse = uCK.iHonUse - ihon_len; // 金物の材と径の本数から差し引き
                        uCT.iHon = uCT.iHon - ihon_len; // 手刻みの材と径の本数から差し引き
                        uCT.iHonUse = uCT.iHonUse - ihon_len; // 手刻みの材と径の本数から差し引き
                    }
                    else
                    {
                        int ihon_req = ihon_len;
                        setShukinDataSb((int)Define.eSHUKIN_TYPE.SB_2, uCK, ref ihon_len);
                        // setShukinDataSb may zero ihon_len after splitting hook bars and writing
                        // them itself. The requested count is restored then, so all written bars
                        // are taken off both sides.
                        ihon_len = ihon_req;
                        if (ihon_len != 0)
                        {
                            uCK.iHon = uCK.iHon - ihon_len; // 金物の本数から差し引き
                            uCT.iHon = uCT.iHon - ihon_len; // 手刻みの本数から差し引き
                            uCK.iHonUse = uCK.iHonUse - ihon_len; // 金物の使用本数から差し引き
                            uCT.iHonUse = uCT.iHonUse - ihon_len; // 手刻みの使用本数から差し引き
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles bars where uCK carries a separate KC material and diameter. Any pending
        /// uCK.iHonKC is first written as SB_3, using a temporary record with the KC and main
        /// fields swapped, and is then cleared. Next, at most uCK.iHonUseKC of the requested ihon
        /// is written under the subtype that goes with iShukinType. That amount is taken off iHon
        /// and iHonUse on both sides, off uCK.iHonUseKC and off ihon. The remainder left in ihon
        /// tells the caller whether to run again.
        /// </summary>
        private void setShukinDataSbKC(int iShukinType, ref typeCalTetsuBui uCK, ref typeCalTetsuBui uCT, ref typeCalTetsuBui uJK, ref int ihon)
        {
            int itemp = uCK.iHonUseKC;

            if (uCK.iHonKC > 0)
            {
                typeCalTetsuBui uKeisan1 = new typeCalTetsuBui();
                // Main and KC fields are swapped because setShukinDataSb reads sZai and iKei of
                // the record it gets, so the SB_3 record carries the KC material and diameter.
                uKeisan1.sZaiKC = uCK.sZai;
                uKeisan1.iKeiKC = uCK.iKei;
                uKeisan1.sZai = uCK.sZaiKC;
                uKeisan1.iKei = uCK.iKeiKC;
                uKeisan1.iTknType = uCK.iTknType;
                setShukinDataSb((int)Define.eSHUKIN_TYPE.SB_3, uKeisan1, ref uCK.iHonKC);
                // Subtracting the field from itself leaves it at zero, whatever count
                // setShukinDataSb left in it.
                uCK.iHonKC = uCK.iHonKC - uCK.iHonKC;
            }

            // itemp becomes min(ihon, iHonUseKC). With ihon 5 and iHonUseKC 2, only 2 bars are
            // handled here and ihon returns as 3.
            if (ihon < itemp)
            {
                itemp = ihon;
            }

            // SB_5 writes SB_4 for uCK, SB_7 writes SB_6 for uCT, and SB_11 writes SB_10 for uCT.
            // SB_6 and any unlisted type write nothing, but the deductions below still apply.
            switch (iShukinType)
            {
                case (int)Define.eSHUKIN_TYPE.SB_5:
                    setShukinDataSb((int)Define.eSHUKIN_TYPE.SB_4, uCK, ref itemp);
                    break;
                case (int)Define.eSHUKIN_TYPE.SB_7:
                    setShukinDataSb((int)Define.eSHUKIN_TYPE.SB_6, uCT, ref itemp);
                    break;
                case (int)Define.eSHUKIN_TYPE.SB_11:
                    setShukinDataSaijokaiSb((int)Define.eSHUKIN_TYPE.SB_10, uCT, ref itemp);
                    break;
                case (int)Define.eSHUKIN_TYPE.SB_6:
                    break;
            }
            // The deductions use itemp as capped above. The SB_4 and SB_6 writes cannot change it,
            // because setShukinDataSb only alters the count for SB_2.
            uCT.iHon = uCT.iHon - itemp;
            uCT.iHonUse = uCT.iHonUse - itemp;
            uCK.iHon = uCK.iHon - itemp;
            uCK.iHonUse = uCK.iHonUse - itemp;
            uCK.iHonUseKC = uCK.iHonUseKC - itemp;
            ihon = ihon - itemp;
        }

        /// <summary>
        /// Writes SB_5 bars when uCT joins uJK, either through the direct join check or through the
        /// KC join. The count is the smallest of uCK.iHonUse, uCK.iHon, uCT.iHon and the matching
        /// uJK stock: iHon for the direct join, iHonKC otherwise. The bars used are also booked
        /// against uJK through setShukinJokaiHon. The method calls itself while bars remain, so one
        /// call can emit several records.
        /// </summary>
        private void setShukinCalType5(ref typeCalTetsuBui uCK, ref typeCalTetsuBui uCT, ref typeCalTetsuBui uJK)
        {
            int ihon_use = 0;
            int ifg_loop = 0;
            bool bJoinsa;
            bool bJoinKc;

            if (uCK.iHon > 0 && uCT.iHon > 0)
            {
                // Either uJK pool is enough to go on here; which pool caps the count is chosen
                // after the join checks.
                if (uJK.iHon > 0 || uJK.iHonKC > 0)
                {

                    if (getShukinZaiKeiCheck(uCK, uCT)) // 採用チェック
                    {
                        // 部材本数チェック
                        if (uCK.iHonUse > 0)
                        {
                            // The count starts as min(uCK.iHonUse, uCK.iHon). A zero or negative
                            // use count ends the method at once without writing.
                            if (uCK.iHonUse <= uCK.iHon)
                            {
                                ihon_use = uCK.iHonUse;
                            }
                            else
                            {
                                ihon_use = uCK.iHon;
                            }
                        }
                        else
                        {
                            return;
                        }
                        if (uCT.iHon < ihon_use)
                        {
                            ihon_use = uCT.iHon;
                        }

                        bJoinsa = chkShukinJoinTekinKei(uCT, uJK, 0);
                        bJoinKc = chkShukinJoinJokaiKC(uCT, uJK);

                        // When both checks hold, the direct join wins, so uJK.iHon caps the count
                        // even if iHonKC is larger.
                        if (bJoinsa || bJoinKc)
                        {
                            if (bJoinsa)
                            {
                                // For example, uCK.iHon 6, uCK.iHonUse 4, uCT.iHon 5 and uJK.iHon
                                // 3 give min(4, 6) = 4, then min(4, 5) = 4, then 3.
                                if (uJK.iHon < ihon_use)
                                {
                                    ihon_use = uJK.iHon;
                                }
                            }
                            else
                            {
                                if (uJK.iHonKC < ihon_use)
                                {
                                    ihon_use = uJK.iHonKC;
                                }
                            }

                            if (uCK.iHonUseKC > 0) // j個別常設対応 2013/2/5
                            {
                                // This is the count before the KC split. The difference after the
                                // call is the number of bars setShukinDataSbKC used, and only that
                                // many are charged to uJK.
                                int iktemp = ihon_use;

                                setShukinDataSbKC((int)Define.eSHUKIN_TYPE.SB_5, ref uCK, ref uCT, ref uJK, ref ihon_use);
                                setShukinJokaiHon(bJoinsa, bJoinKc, ref uJK, iktemp - ihon_use);
                                // A nonzero remainder means itemp was capped by uCK.iHonUseKC,
                                // which is now 0. The next pass therefore takes the plain SB_5
                                // branch.
                                if (ihon_use != 0)
                                {
                                    ifg_loop = 1;
                                }
                            }
                            else
                            {
                                setShukinDataSb((int)Define.eSHUKIN_TYPE.SB_5, uCK, ref ihon_use);
                                uCK.iHon = uCK.iHon - ihon_use;
                                uCK.iHonUse = uCK.iHonUse - ihon_use;
                                uCT.iHon = uCT.iHon - ihon_use;
                                setShukinJokaiHon(bJoinsa, bJoinKc, ref uJK, ihon_use);
                                // In the example above, uJK.iHon falls to 0, so no further pass
                                // runs, and uCK keeps 3 bars with iHonUse 1.
                                if ((uCK.iHon > 0) && (uCT.iHon > 0) && (uJK.iHon > 0))
                                {
                                    ifg_loop = 1;
                                }
                            }



                        }
                    }
                }
            }

            if (ifg_loop == 1)
            {
                setShukinCalType5(ref uCK, ref uCT, ref uJK);
            }
        }

        /// <summary>
        /// Moves ihon bars of uJK from its stock to its use count. With bSK, the direct pool pays
        /// first, and if bKC is also set, the KC pool covers the shortfall. For example, uJK.iHon 2
        /// and ihon 5 give iHon 0, iHonUse +2, iHonKC -3 and iHonUseKC +3. With bKC alone, only the
        /// KC pool pays, clamped at its stock. With neither flag, nothing changes.
        /// </summary>
        private void setShukinJokaiHon(bool bSK, bool bKC, ref typeCalTetsuBui uJK, int ihon)
        {
            int itemp;

            if (bSK)
            {
                if (uJK.iHon >= ihon)
                {
                    uJK.iHon = uJK.iHon - ihon;
                    uJK.iHonUse = uJK.iHonUse + ihon;
                }
                else
                {
                    // Without bKC, only the stock on hand is booked, and the remaining ihon -
                    // itemp is not recorded in any field.
                    itemp = uJK.iHon;
                    uJK.iHon = 0;
                    uJK.iHonUse = uJK.iHonUse + itemp;

                    if (bKC)
                    {
                        uJK.iHonKC = uJK.iHonKC - (ihon - itemp);
                        uJK.iHonUseKC = uJK.iHonUseKC + (ihon - itemp);
                    }
                }
            }
            else
            {
                if (bKC)
                {
                    if (uJK.iHonKC >= ihon)
                    {
                        uJK.iHonKC = uJK.iHonKC - ihon;
                        uJK.iHonUseKC = uJK.iHonUseKC + ihon;
                    }
                    else
                    {
                        // The KC pool is clamped at zero, and only what it held is added to
                        // iHonUseKC.
                        itemp = uJK.iHonKC;
                        uJK.iHonKC = 0;
                        uJK.iHonUseKC = uJK.iHonUseKC + itemp;
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when both join checks fail, the reverse of setShukinCalType5. The count is
        /// min(uCK.iHon, uCT.iHon, uCK.iHonUse). It is written as SB_7, or routed through
        /// setShukinDataSbKC when uCK has a KC diameter and a KC use count; on that path the method
        /// repeats while a remainder is left.
        /// </summary>
        private void setShukinCalType7(ref typeCalTetsuBui uCK, ref typeCalTetsuBui uCT, ref typeCalTetsuBui uJK)
        {
            int ihon_len = 0;
            int ifg_loop = 0;

            // In this method uJK is only read by these two checks; setShukinDataSbKC receives it
            // but does not read it.
            if (!chkShukinJoinTekinKei(uCT, uJK, 0) && !chkShukinJoinJokaiKC(uCT, uJK))
            {
                if ((uCK.iHon * uCT.iHon) > 0) // 条件１＆条件２ 
                {
                    if (uCK.iHonUse > 0) // 条件３
                    {
                        if (getShukinZaiKeiCheck(uCK, uCT)) // 採用チェック
                        {
                            // 部材本数チェック
                            if (uCK.iHon < uCT.iHon)
                            {
                                ihon_len = uCK.iHon;
                            }
                            else
                            {
                                ihon_len = uCT.iHon;
                            }
                            if (uCK.iHonUse < ihon_len)
                            {
                                ihon_len = uCK.iHonUse;
                            }

                            if (ihon_len > 0)
                            {
                                // Unlike the SB_5 path, this one also needs a KC diameter above
                                // zero before it uses the KC split.
                                if (uCK.iKeiKC > 0 && uCK.iHonUseKC > 0) // j個別常設対応 2013/2/5
                                {
                                    setShukinDataSbKC((int)Define.eSHUKIN_TYPE.SB_7, ref uCK, ref uCT, ref uJK, ref ihon_len);
                                    if (ihon_len != 0)
                                    {
                                        ifg_loop = 1;
                                    }
                                }
                                else
                                {
                                    // The plain path writes once and does not repeat. Only
                                    // uCK.iHon, uCK.iHonUse and uCT.iHon are reduced.
                                    setShukinDataSb((int)Define.eSHUKIN_TYPE.SB_7, uCK, ref ihon_len);
                                    uCK.iHon = uCK.iHon - ihon_len;
                                    uCK.iHonUse = uCK.iHonUse - ihon_len;
                                    uCT.iHon = uCT.iHon - ihon_len;
                                }
                            }
                        }
                    }
                }
            }

            if (ifg_loop == 1)
            {
                setShukinCalType7(ref uCK, ref uCT, ref uJK);
            }
        }

        /// <summary>
        /// True only when chkShukinJoinTekinKei passes in mode 1 and uJoin2 still has KC stock, so
        /// an emptied KC pool turns this join off.
        /// </summary>
        private bool chkShukinJoinJokaiKC(typeCalTetsuBui uJoin1, typeCalTetsuBui uJoin2)
        {
            if (chkShukinJoinTekinKei(uJoin1, uJoin2, 1))
            {
                if (uJoin2.iHonKC > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes SB_8 bars shared by uCK and uCT that join uJK, capped by the pool the join checks
        /// choose, and books them against uJK. Only the iHon fields of uCK and uCT are reduced. It
        /// runs once without repeating. With no join the count is set to 0 and nothing is written.
        /// </summary>
        private void setShukinCalType8(ref typeCalTetsuBui uCK, ref typeCalTetsuBui uCT, ref typeCalTetsuBui uJK)
        {
            int ihon_len = 0;
            bool bJoinsa;
            bool bJoinKc;

            if (uCK.iHon * uCT.iHon > 0)
            {

                if (getShukinZaiKeiCheck(uCK, uCT)) // 採用チェック
                {
                    // 部材本数チェック
                    if (uCK.iHon < uCT.iHon)
                    {
                        ihon_len = uCK.iHon;
                    }
                    else
                    {
                        ihon_len = uCT.iHon;
                    }
                    // 条件１＆条件３＆３
                    bJoinsa = chkShukinJoinTekinKei(uCT, uJK, 0);
                    bJoinKc = chkShukinJoinJokaiKC(uCT, uJK);

                    // The direct join takes precedence over the KC join, as in setShukinCalType5.
                    // For example, counts of 4 and 6 with uJK.iHon 2 give 2 bars.
                    if (bJoinsa)
                    {
                        if (uJK.iHon < ihon_len)
                        {
                            ihon_len = uJK.iHon;
                        }
                    }
                    else if (bJoinKc)
                    {
                        if (uJK.iHonKC < ihon_len)
                        {
                            ihon_len = uJK.iHonKC;
                        }
                    }
                    else
                    {
                        ihon_len = 0;
                    }

                    if (ihon_len > 0)
                    {
                        setShukinDataSb((int)Define.eSHUKIN_TYPE.SB_8, uCK, ref ihon_len);
                        uCK.iHon = uCK.iHon - ihon_len;
                        uCT.iHon = uCT.iHon - ihon_len;

                        setShukinJokaiHon(bJoinsa, bJoinKc, ref uJK, ihon_len);
                    }
                }
            }
        }

        /// <summary>
        /// Handles bars with no planned use (uCK.iHonUse is 0) and no join to uJK. The full
        /// min(uCK.iHon, uCT.iHon) is taken off both sides and written as SB_9.
        /// </summary>
        private void setShukinCalType9(ref typeCalTetsuBui uCK, ref typeCalTetsuBui uCT, ref typeCalTetsuBui uJK)
        {
            int ihon_len = 0;

            if ((uCK.iHon * uCT.iHon) > 0)
            {
                if (uCK.iHonUse == 0) // 条件４
                {
                    if (!chkShukinJoinTekinKei(uCT, uJK, 0) && !chkShukinJoinJokaiKC(uCT, uJK))
                    {
                        if (getShukinZaiKeiCheck(uCK, uCT)) // 採用チェック
                        {
                            // 部材本数チェック
                            if (uCK.iHon < uCT.iHon)
                            {
                                ihon_len = uCK.iHon;

                            }
                            else
                            {
                                ihon_len = uCT.iHon;
                            }
                            if (ihon_len > 0)
                            {
                                // Here the counts are reduced before the write. setShukinDataSb
                                // does not alter the count for SB_9, so this order does not change
                                // the amount written.
                                uCK.iHon = uCK.iHon - ihon_len;
                                uCT.iHon = uCT.iHon - ihon_len;
                                setShukinDataSb((int)Define.eSHUKIN_TYPE.SB_9, uCK, ref ihon_len);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes min(uCK.iHon, uCT.iHon, uCK.iHonUse) bars as SB_11 through
        /// setShukinDataSaijokaiSb, with no join check. When uCK has a KC use count, the bars go
        /// through setShukinDataSbKC instead and are written there as SB_10. Both paths can call
        /// the method again, and a later pass stops once one of the three counts has reached zero.
        /// </summary>
        private void setShukinCalType11(ref typeCalTetsuBui uCK, ref typeCalTetsuBui uCT, ref typeCalTetsuBui uJK)
        {
            int ihon_len = 0;
            int ifg_loop = 0;

            if ((uCK.iHon * uCT.iHon) > 0)
            {
                if (uCK.iHonUse > 0)
                {
                    if (getShukinZaiKeiCheck(uCK, uCT)) // 採用チェック
                    {
                        // 部材本数チェック
                        if (uCK.iHon < uCT.iHon)
                        {
                            ihon_len = uCK.iHon;
                        }
                        else
                        {
                            ihon_len = uCT.iHon;
                        }
                        if (ihon_len > uCK.iHonUse)
                        {
                            ihon_len = uCK.iHonUse;
                        }
                        if (ihon_len > 0)
                        {
                            // j個別常設対応 2013/2/5
                            if (uCK.iHonUseKC > 0)
                            {
                                setShukinDataSbKC((int)Define.eSHUKIN_TYPE.SB_11, ref uCK, ref uCT, ref uJK, ref ihon_len);
                                if (ihon_len != 0)
                                {
                                    ifg_loop = 1;
                                }
                            }
                            else
                            {
                                setShukinDataSaijokaiSb((int)Define.eSHUKIN_TYPE.SB_11, uCK, ref ihon_len);
                                uCK.iHon = uCK.iHon - ihon_len;
                                uCK.iHonUse = uCK.iHonUse - ihon_len;
                                uCT.iHon = uCT.iHon - ihon_len;

                                // The plain path repeats every time. Since the count was the
                                // minimum of the three, one of them is zero after the deductions,
                                // provided the write kept ihon_len. The next pass then finds
                                // nothing to write.
                                ifg_loop = 1;
                            }
                        }
                    }
                }
            }
            if (ifg_loop == 1)
            {
                setShukinCalType11(ref uCK, ref uCT, ref uJK);
            }
        }

        /// <summary>
        /// For bars with no planned use, writes min(uCK.iHon, uCT.iHon) through
        /// setShukinDataSaijokaiSb and reduces both iHon counts. No join check applies.
        /// </summary>
        private void setShukinCalType12(ref typeCalTetsuBui uCK, ref typeCalTetsuBui uCT, ref typeCalTetsuBui uJK)
        {
            int ihon_len = 0;

            if ((uCK.iHon * uCT.iHon) > 0)
            {
                if (uCK.iHonUse == 0)
                {
                    if (getShukinZaiKeiCheck(uCK, uCT)) // 採用チェック
                    {
                        // 部材本数チェック
                        if (uCK.iHon < uCT.iHon)
                        {
                            ihon_len = uCK.iHon;
                        }
                        else
                        {
                            ihon_len = uCT.iHon;
                        }
                        if (ihon_len > 0)
                        {
                            // SB_19 is used only when both sCal2.iHiroiCounter and sCal.iTop are
                            // 0; any other combination gives SB_12.
                            if (sCal2.iHiroiCounter == 0 && sCal2.iHiroiCounter == sCal.iTop)
                            {
                                setShukinDataSaijokaiSb((int)Define.eSHUKIN_TYPE.SB_19, uCK, ref ihon_len);
                                uCK.iHon = uCK.iHon - ihon_len;
                                uCT.iHon = uCT.iHon - ihon_len;
                            }
                            else
                            {
                                setShukinDataSaijokaiSb((int)Define.eSHUKIN_TYPE.SB_12, uCK, ref ihon_len);
                                uCK.iHon = uCK.iHon - ihon_len;
                                uCT.iHon = uCT.iHon - ihon_len;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when getShukinZaiKeiCheck fails, so uCT is not paired here. It writes
        /// min(uCK.iHon, uCK.iHonUse) bars of uCK alone as SB_13 and reduces both uCK counts by
        /// that amount.
        /// </summary>
        private void setShukinCalType13(ref typeCalTetsuBui uCK, ref typeCalTetsuBui uCT, ref typeCalTetsuBui uJK)
        {
            int ihon_len = 0;

            if (uCK.iHon > 0 && uCK.iHonUse > 0)
            {
                if (!getShukinZaiKeiCheck(uCK, uCT)) // 採用チェック
                {
                    // 部材本数チェック
                    if (uCK.iHon < uCK.iHonUse)
                    {
                        ihon_len = uCK.iHon;
                    }
                    else
                    {
                        ihon_len = uCK.iHonUse;
                    }
                    if (ihon_len > 0)
                    {
                        setShukinDataSb((int)Define.eSHUKIN_TYPE.SB_13, uCK, ref ihon_len);
                        uCK.iHon = uCK.iHon - ihon_len;
                        uCK.iHonUse = uCK.iHonUse - ihon_len;
                    }
                }
            }
        }

        /// <summary>
        /// With a failed material check and no planned use, all of uCK.iHon is written as SB_14 and
        /// cleared, and iHonUse stays 0.
        /// </summary>
        private void setShukinCalType14(ref typeCalTetsuBui uCK, ref typeCalTetsuBui uCT, ref typeCalTetsuBui uJK)
        {
            int ihon_len = 0;

            if (uCK.iHon > 0 && uCK.iHonUse == 0)
            {
                if (!getShukinZaiKeiCheck(uCK, uCT)) // 採用チェック
                {
                    //部材本数
                    ihon_len = uCK.iHon;
                    if (ihon_len > 0)
                    {
                        setShukinDataSb((int)Define.eSHUKIN_TYPE.SB_14, uCK, ref ihon_len);
                        uCK.iHon = uCK.iHon - ihon_len;
                    }
                }
            }
        }

        /// <summary>
        /// With a failed material check, writes the uCT bars that join uJK as SB_15 under uCT's own
        /// material and diameter. The count is capped by uJK.iHon for the direct join or by
        /// uJK.iHonKC otherwise, and the bars are then booked against uJK. uCK is only read by the
        /// material check.
        /// </summary>
        private void setShukinCalType15(ref typeCalTetsuBui uCK, ref typeCalTetsuBui uCT, ref typeCalTetsuBui uJK)
        {
            int ihon_len = 0;

            if (uCT.iHon > 0)
            {
                if (!getShukinZaiKeiCheck(uCK, uCT)) // 採用チェック
                {
                    bool bJoinsa = chkShukinJoinTekinKei(uCT, uJK, 0);
                    bool bJoinKc = chkShukinJoinJokaiKC(uCT, uJK);

                    // 上階常設抽出条件
                    if (bJoinsa || bJoinKc)
                    {
                        // 部材本数チェック
                        if (bJoinsa)
                        {
                            // For example, uCT.iHon 5 and uJK.iHon 3 give 3 bars, and uCT keeps 2.
                            if (uCT.iHon < uJK.iHon)
                            {
                                ihon_len = uCT.iHon;
                            }
                            else
                            {
                                ihon_len = uJK.iHon;
                            }
                        }
                        else
                        {
                            if (uCT.iHon < uJK.iHonKC)
                            {
                                ihon_len = uCT.iHon;
                            }
                            else
                            {
                                ihon_len = uJK.iHonKC;
                            }
                        }

                        if (ihon_len > 0)
                        {
                            setShukinDataSb((int)Define.eSHUKIN_TYPE.SB_15, uCT, ref ihon_len);
                            uCT.iHon = uCT.iHon - ihon_len;
                            setShukinJokaiHon(bJoinsa, bJoinKc, ref uJK, ihon_len);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Complement of setShukinCalType15: with a failed material check and no join of either
        /// kind, all of uCT.iHon is written as SB_16 and cleared.
        /// </summary>
        private void setShukinCalType16(ref typeCalTetsuBui uCK, ref typeCalTetsuBui uCT, ref typeCalTetsuBui uJK)
        {
            int ihon_len = 0;

            // 条件にチックボックスが存在しない場合上階からは抽出しない
            if (uCT.iHon > 0 && !chkShukinJoinTekinKei(uCT, uJK, 0) && !chkShukinJoinJokaiKC(uCT, uJK))
            {
                if (!getShukinZaiKeiCheck(uCK, uCT)) // 採用チェック
                {
                    // 部材本数
                    ihon_len = uCT.iHon;
                    if (ihon_len > 0)
                    {
                        setShukinDataSb((int)Define.eSHUKIN_TYPE.SB_16, uCT, ref ihon_len);
                        uCT.iHon = uCT.iHon - ihon_len;
                    }
                }
            }
        }

        /// <summary>
        /// Writes all uCT bars as SB_17 through setShukinDataSaijokaiSb when the material check
        /// fails. The check is called with uCT first, the reverse of the other types, and the join
        /// to uJK is not tested.
        /// </summary>
        private void setShukinCalType17(ref typeCalTetsuBui uCK, ref typeCalTetsuBui uCT, ref typeCalTetsuBui uJK)
        {
            int ihon_len = 0;

            if (uCT.iHon > 0)
            {
                if (!getShukinZaiKeiCheck(uCT, uCK)) // 採用チェック
                {
                    // 部材本数
                    ihon_len = uCT.iHon;
                    if (ihon_len > 0)
                    {
                        setShukinDataSaijokaiSb((int)Define.eSHUKIN_TYPE.SB_17, uCT, ref ihon_len);
                        uCT.iHon = uCT.iHon - ihon_len;
                    }
                }
            }
        }

        /// <summary>
        /// When the material check fails, writes all of uCK.iHon as SB_18 and takes the same count
        /// off both iHon and iHonUse. The count is not capped by iHonUse or by uCT.
        /// </summary>
        private void setShukinCalType18(ref typeCalTetsuBui uCK, ref typeCalTetsuBui uCT, ref typeCalTetsuBui uJK)
        {
            int ihon_len = 0;

            if (uCK.iHon > 0)
            {
                if (!getShukinZaiKeiCheck(uCK, uCT)) // 採用チェック
                {
                    // 部材本数
                    ihon_len = uCK.iHon;
                    if (ihon_len > 0)
                    {
                        setShukinDataSb((int)Define.eSHUKIN_TYPE.SB_18, uCK, ref ihon_len);
                        uCK.iHon = uCK.iHon - ihon_len;
                        uCK.iHonUse = uCK.iHonUse - ihon_len;
                    }
                }
            }
        }


        /// <summary>
        /// Sets the target position and length on a record. Flags 1 to 3 clear both fields. Any
        /// other flag takes iTgtKasho as given and looks up the length by material and diameter,
        /// unless the position is 0. On both paths TEKIN_TOTAL_LEN is computed again after the
        /// target fields are set, so the total comes from the updated record.
        /// </summary>
        private void setShukinTgtInfo(int iTgtKasho, int iTgtfg, int iType, ref UdtKeisan uKeian)
        {
            switch (iTgtfg)
            {
                case 1: // ストレートタイプ計上
                case 2: // ストレートタイプ非計上
                case 3: // 八角タイプ計上
                    uKeian.TGT_KASHO = 0;
                    uKeian.TGT_LEN = 0;
                    uKeian.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen30(uKeian);
                    return;
                default: // 通常
                    uKeian.TGT_KASHO = iTgtKasho;

                    // A position of 0 means no target, so the length is set to 0 instead of being
                    // looked up.
                    if (uKeian.TGT_KASHO == 0 && uKeian.TGT_KASHO != null)
                    {
                        uKeian.TGT_LEN = 0;
                    }
                    else
                    {
                        // ターゲット長さを返す
                        uKeian.TGT_LEN = getHashiraTeichakuTsugiteNagasa(eTEI_TGT.TGT, uKeian.ZAI_CD, uKeian.TEKIN_KEI);
                    }
                    uKeian.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen30(uKeian);
                    return;
            }
        }

        /// <summary>
        /// Follows the same split as setShukinTgtInfo, but the position comes from
        /// getMahashiraTgtKasho for the record's diameter. TEKIN_TOTAL_LEN is not computed again
        /// here.
        /// </summary>
        private void setMahashiraTgtInfo(int iTgtfg, ref UdtKeisan uKeian)
        {
            switch (iTgtfg)
            {
                case 1: // ストレートタイプ計上
                case 2: // ストレートタイプ非計上
                case 3: // 八角タイプ計上
                    uKeian.TGT_KASHO = 0;
                    uKeian.TGT_LEN = 0;
                    return;
                default: // 通常
                    uKeian.TGT_KASHO = getMahashiraTgtKasho(uKeian.TEKIN_KEI);
                    if (uKeian.TGT_KASHO == 0 && uKeian.TGT_KASHO != null)
                    {
                        uKeian.TGT_LEN = 0;
                        return;
                    }
                    else
                    {
                        // ターゲット長さを返す
                        uKeian.TGT_LEN = getHashiraTeichakuTsugiteNagasa(eTEI_TGT.TGT, uKeian.ZAI_CD, uKeian.TEKIN_KEI);
                    }
                    return;
            }
        }

        /// <summary>
        /// Builds one plate record and stores it with SetTeichakuPlateKeisanRecord. A null diameter
        /// or null dH becomes 0. KASHO depends on the two plate flags in sCal2: both set gives dH
        /// times 2, one set gives dH, neither gives 0. Each result is cast to int, which truncates
        /// toward zero, so dH 2.5 gives 5 with both flags and 2 with one.
        /// </summary>
        private void setCalTetsuPlateData(string sZai, int? iKei, decimal? dH, int? iKasho, int iTekintype)
        {
            iKei = iKei ?? 0;
            dH = dH ?? 0;

            UdtTeichakuPlateKeisan uKeian = GetNewTeichakuPlateKeisanRecord();

            uKeian.BUI_CD = 6;
            // SHUKEI_KAI_SEQ is used unless it is null or 0, in which case KAI_SEQ is used.
            uKeian.KAI_SEQ = (H.SHUKEI_KAI_SEQ ?? 0) == 0 ? H.KAI_SEQ : H.SHUKEI_KAI_SEQ;
            uKeian.SUICHOKU_SUIHEI_KBN = "0";
            uKeian.KIGO = H.KIGO;
            uKeian.PROOF_SEQ = T.SEQ;
            uKeian.TORI_NM = T.TORI_NM;
            uKeian.BUZAI_CD = 8;
            if (iTekintype == 3)
            {
                uKeian.TEKIN_TYPE = 3; // ZK原点からの対称に取付けるプレートの抽出はタイプ３を設定する
            }
            else
            {
                uKeian.TEKIN_TYPE = 0;
            }

            uKeian.ZAI_CD = sZai;
            uKeian.TEKIN_KEI = iKei;

            if (sCal2.bPlateCK)
            {
                if (sCal2.bPlateCT)
                {
                    uKeian.KASHO = ((int?)(dH * 2)).Value;
                }
                else
                {
                    uKeian.KASHO = ((int?)dH).Value;
                }
            }
            else
            {
                if (sCal2.bPlateCT)
                {
                    uKeian.KASHO = ((int?)dH).Value;
                }
                else
                {
                    uKeian.KASHO = 0;
                }
            }

            // For example, KASHO 8, iKasho 1 and sCal.iDaisu 3 give BAISU 3 and TOTAL_KOSU 24.
            uKeian.BAISU = iKasho * sCal.iDaisu;
            uKeian.TOTAL_KOSU = uKeian.KASHO * uKeian.BAISU;
            uKeian.KUTAI_KBN_CD = H.KUTAI_KBN_CD;
            uKeian.PC_KBN_CD = sCal2.sPc;
            uKeian.PC_KBN_CD_SUB = sCal2.sPcsb;

            SetTeichakuPlateKeisanRecord(uKeian);
        }

        /// <summary>
        /// Builds and stores the calculation record for iTekinhon bars of subtype iShukinType,
        /// using uTC's material and diameter. The record gets anchorage lengths for both ends, bar
        /// length, name, type, totals and quantity, plus an optional target record and a plate
        /// record. Only the SB_2 case at sCal.iTop 0 can split the bars and change iTekinhon.
        /// iType2 set to 1 marks the inner call of that split.
        /// </summary>
        private void setShukinDataSb(int iShukinType, typeCalTetsuBui uTC, ref int iTekinhon, int iType2 = 0)
        {
            int istep_cnt = 0;

            // A zero count returns before any shared state is touched.
            if (iTekinhon == 0) return;

            setCalInitTetsuData(uTC.sZai, uTC.iKei);
            // The plate flags are cleared on each call so that a value from an earlier bar does
            // not reach the hook and plate steps below.
            sCal2.bPlateCT = false;
            sCal2.bPlateCK = false;

            sCal2.ptn19Flg = false; // 柱脚金物用♯１９ＰＬの原点位置を調整

            // 計算データ初期セット
            UdtKeisan uKeian = getHashiraKeisanRrecord();
            uKeian.TEKIN_HON = iTekinhon;

            decimal dTeiLenLeft = getShukinTeiLen(iShukinType, eTEI_TYPE.L, 0);
            decimal dTeiLenRight = getShukinTeiLen(iShukinType, eTEI_TYPE.R, 0);

            uKeian.HIDARI_TEI_LEN = dTeiLenLeft;
            uKeian.MIGI_TEI_LEN = dTeiLenRight;

            uKeian.TEI_LEN = dTeiLenLeft + dTeiLenRight;
            // 部材のセット
            uKeian.ZAI_CD = uTC.sZai;
            uKeian.TEKIN_KEI = uTC.iKei;
            uKeian.TEKIN_LEN = getShukinTekinLen(iShukinType, uTC.sZai, uTC.iKei);

            // Plate材面原点寸法をセットする ♯１６はＺＫ原点計算では使用しない
            getCheckTetsuPlateTeiLen(iShukinType, uTC.iKei, uKeian);

            // 柱脚☆の場合はフックを釣り足　ﾀｲﾌﾟ設定は関係なくOK
            if (iShukinType == (int)Define.eSHUKIN_TYPE.SB_2 && sCal.iTop == 0 && iType2 == 0)
            {
                // A hook length is added only when sCal2.bPlateCT is set; otherwise dFook stays 0
                // and the lengths below do not change.
                decimal dFook = 0;
                if (sCal2.bPlateCT)
                {
                    dFook = getFookLen(uKeian.ZAI_CD, uKeian.TEKIN_KEI);
                }
                // Hook types other than L and R leave the lengths unchanged.
                switch (uHashiraKijun.SAIJO_FOOK_TYPE)
                {
                    case (int)Define.eFOOK_TYPE.L:
                        {
                            // The hook length is added to the right end and to the total anchorage
                            // length.
                            uKeian.MIGI_TEI_LEN = uKeian.MIGI_TEI_LEN + dFook;
                            uKeian.TEI_LEN = uKeian.TEI_LEN + dFook;
                            break;
                        }
                    case (int)Define.eFOOK_TYPE.R:
                        {
                            // With 4 or more bars, this record keeps 4 hooked bars, and the rest
                            // is written by a second call without hooks. For example, 7 bars give
                            // a record of 4 with hooks and istep_cnt 3.
                            if (uKeian.TEKIN_HON >= 4 && uKeian.TEKIN_HON != null)
                            {
                                int iFookHon = 4;
                                uKeian.TEKIN_HON = iFookHon;
                                istep_cnt = iTekinhon - iFookHon;
                                uKeian.MIGI_TEI_LEN = uKeian.MIGI_TEI_LEN + dFook;
                                uKeian.TEI_LEN = uKeian.TEI_LEN + dFook;
                            }
                            else
                            {
                                uKeian.MIGI_TEI_LEN = uKeian.MIGI_TEI_LEN + dFook;
                                uKeian.TEI_LEN = uKeian.TEI_LEN + dFook;
                            }
                            break;
                        }
                }
            }

            // 個数の計算はいらない
            uKeian.BUZAI_CD = 3;
            uKeian.TEKIN_NM = getShukinName(iShukinType, uTC.iTknType);

            // タイプ取得
            int iTekinType = getShukinTekinType();

            // The type is set and the total is computed after the hook step, so the total is taken
            // from the lengths that include dFook.
            uKeian.TEKIN_TYPE = iTekinType;

            // 集計計算合計を求める
            uKeian.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen30(uKeian);

            uKeian.TEKIN_KASHO = 1;
            // This may return null, in which case only the main record is stored.
            UdtKeisan uKeian2 = getShukinTgtData(iShukinType, ref uKeian, uTC);

            // 定着材の計算
            uKeian.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(uKeian.TEKIN_TOTAL_LEN);

            // ガセットプレート計算用
            uKeian.TEKIN_BAISU = sCal.iDaisu;
            uKeian.TEKIN_SURYO = SetCalcTekinSuryo(uKeian);

            uKeian.TEKIN_JURYO = 0;
            uKeian.PC_KBN_CD = sCal2.sPc;
            uKeian.PC_KBN_CD_SUB = sCal2.sPcsb;
            uKeian.MEMO = iShukinType.ToString();

            // Records with a zero quantity are not stored; a null quantity is still stored.
            if (uKeian.TEKIN_SURYO != 0 || uKeian.TEKIN_SURYO == null)
            {
                SetKeisanRecord(uKeian);
            }

            // TGT計算データがあればセット処理
            if (uKeian2 != null)
            {
                SetKeisanRecord(uKeian2);
            }

            //プレート積算書作成用計算データセット
            if (sCal2.bPlateCK || sCal2.bPlateCT)
            {
                // TEKIN_HON, which is 4 in the split case, is passed as dH, so the plate KASHO
                // follows the bar count of this record, with one location.
                setCalTetsuPlateData(uTC.sZai, uTC.iKei, (decimal?)uKeian.TEKIN_HON, 1, iTekinType);
            }

            // 再帰で必要な処理 フックは計上
            if (iShukinType == (int)Define.eSHUKIN_TYPE.SB_2 && sCal.iTop == 0 && iType2 == 0 && istep_cnt > 0)
            {
                // The inner call gets iType2 1, which skips the hook step. The caller's count is
                // then set to 0 because the remaining bars were written here, and
                // setShukinCalType2 restores its own request.
                setShukinDataSb(iShukinType, uTC, ref istep_cnt, 1);
                iTekinhon = 0;
            }
        }
    }
}
