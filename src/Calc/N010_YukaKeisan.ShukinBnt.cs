/*
 * Builds rebar tallies for the main-bar calculation and groups bars for the T-shaped anchorage
 * lines. setCalShukinBntData clears the shared list lstVoidBnt and fills it with one entry per
 * distinct material and diameter pair found in the four arrangement regions. It then writes each
 * region's pitch into the P1 to P4 fields of the matching entries, and calls the per-bar
 * calculations for each entry according to the uTekinKeisan values and the Y flags. chkCal_T_Type
 * works on its own: it reads uVoidArea in groups of three and pairs bars of matching material and
 * diameter into uVTLine. The two getVoidCalTeichakuType methods choose where an anchorage length
 * comes from.
 */
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB;


namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 有筋タンダード計算
    /// </summary>
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
		#region 配筋詳細編集（CAL_BNT_P　中間データ編集）

        /// <summary>
        /// 鉄筋数量リストへ追加（重複チェック）
        /// </summary>
        /// <param name="uBnt"></param>
        /// <param name="eK"></param>
        private void setCnkBntListAdd_old(typeCalBui uBnt, eTYPE_KEI eK)
        {
            // Only one slot is handled per call, chosen by eK, and any other eK value leaves the
            // list as it is. The duplicate check is a linear scan that needs both the material and
            // the diameter to match.
            switch (eK)
            {
                case eTYPE_KEI.径1:
                    // A diameter of 0 marks the slot as unused, so nothing is registered for it.
                    if (uBnt.iKei1 != 0)
                    {
                        bool ck = false;
                        foreach (typeCalVoidBnt VB in lstVoidBnt)
                        {
                            if (uBnt.sZai1 == VB.sZai && uBnt.iKei1 == VB.iKei)
                            {
                                ck = true;
                                break;
                            }
                        }

                        // The pair is appended only when the scan found no entry already holding
                        // it, so the list keeps each material and diameter pair at most once.
                        if (ck == false)
                        {
                            typeCalVoidBnt bData = new typeCalVoidBnt();
                            bData.sZai = uBnt.sZai1;
                            bData.iKei = uBnt.iKei1;
                            lstVoidBnt.Add(bData);
                        }
                    }
                    break;

                case eTYPE_KEI.径2:
                    if (uBnt.iKei2 != 0)
                    {
                        bool ck = false;
                        foreach (typeCalVoidBnt VB in lstVoidBnt)
                        {
                            if (uBnt.sZai2 == VB.sZai && uBnt.iKei2 == VB.iKei)
                            {
                                ck = true;
                                break;
                            }
                        }

                        if (ck == false)
                        {
                            typeCalVoidBnt bData = new typeCalVoidBnt();
                            bData.sZai = uBnt.sZai2;
                            bData.iKei = uBnt.iKei2;
                            lstVoidBnt.Add(bData);
                        }
                    }
                    break;
            }
			return;
        }

        //20210804243 ADD START
        /// <summary>
        /// 鉄筋数量リストへ追加（重複チェック）
        /// </summary>
        /// <param name="uBnt"></param>
        private void setCnkBntListAdd(typeCalBui uBnt)
        {
            // Both slots are handled in one call, slot 1 first. If slot 2 holds the same pair as
            // slot 1, the second scan finds the entry that was just added and adds nothing. New
            // entries carry only sZai and iKei; the P1 to P4 values are filled in later by
            // setCalBntP1 to setCalBntP4.
            if (uBnt.iKei1 != 0)
            {
                bool ck = false;
                foreach (typeCalVoidBnt VB in lstVoidBnt)
                {
                    if (uBnt.sZai1 == VB.sZai && uBnt.iKei1 == VB.iKei)
                    {
                        ck = true;
                        break;
                    }
                }

                if (ck == false)
                {
                    typeCalVoidBnt bData = new typeCalVoidBnt();
                    bData.sZai = uBnt.sZai1;
                    bData.iKei = uBnt.iKei1;
                    lstVoidBnt.Add(bData);
                }
            }
            if (uBnt.iKei2 != 0)
            {
                bool ck = false;
                foreach (typeCalVoidBnt VB in lstVoidBnt)
                {
                    if (uBnt.sZai2 == VB.sZai && uBnt.iKei2 == VB.iKei)
                    {
                        ck = true;
                        break;
                    }
                }

                if (ck == false)
                {
                    typeCalVoidBnt bData = new typeCalVoidBnt();
                    bData.sZai = uBnt.sZai2;
                    bData.iKei = uBnt.iKei2;
                    lstVoidBnt.Add(bData);
                }
            }
        }
        //20210804243 ADD END

        /// <summary>
        /// 主筋（P1）へ集計反映
        /// </summary>
        /// <param name="uBntData"></param>
        private void setCalBntP1(ref typeCalBui uBntData)
        {
            // Only entries already in lstVoidBnt are updated, so setCnkBntListAdd must run first
            // for the same region. A pair with no entry is skipped without notice. The write
            // overwrites dP1 rather than adding to it, and the loop stops at the first match.
            if (uBntData.iKei1 != 0)
            {
                for (int ii = 0; ii < lstVoidBnt.Count; ii++)
                {
                    if (uBntData.sZai1 == lstVoidBnt[ii].sZai && uBntData.iKei1 == lstVoidBnt[ii].iKei)
                    {
                        typeCalVoidBnt bData = lstVoidBnt[ii];

                        // When only slot 1 is used, the pitch is taken as it is; when slot 2 is
                        // also used, it is doubled. For example, dPitm 200 with iKei2 0 gives dP1
                        // = 200, while dPitm 200 with iKei2 16 gives dP1 = 400.
                        if (uBntData.iKei2 == 0)
                        {
                            bData.dP1 = uBntData.dPitm;
                        }
                        else
                        {
                            bData.dP1 = uBntData.dPitm * 2;
                        }

                        // The element is read into a local, changed and stored back at the same
                        // index, so the list entry itself holds the new value.
                        lstVoidBnt[ii] = bData;
                        break;
                    }
                }
            }

            // The slot 2 bar always gets twice the pitch. If slot 2 holds the same pair as slot 1,
            // the same entry is found again and gets the same doubled value.
            if (uBntData.iKei2 != 0)
            {
                for (int ii = 0; ii < lstVoidBnt.Count; ii++)
                {
                    if (uBntData.sZai2 == lstVoidBnt[ii].sZai && uBntData.iKei2 == lstVoidBnt[ii].iKei)
                    {
                        typeCalVoidBnt bData = lstVoidBnt[ii];

                        bData.dP1 = uBntData.dPitm * 2;

                        lstVoidBnt[ii] = bData;
                        break;
                    }
                }
            }
        }

		/// <summary>
		/// 主筋（P2）へ集計反映
		/// </summary>
		/// <param name="uBntData"></param>
		private void setCalBntP2(ref typeCalBui uBntData)
		{
			// Same matching and doubling rule as setCalBntP1, but writing dP2. Its caller passes
			// the upper center region here.
			if (uBntData.iKei1 != 0)
			{
				for (int ii = 0; ii < lstVoidBnt.Count; ii++)
				{
					if (uBntData.sZai1 == lstVoidBnt[ii].sZai && uBntData.iKei1 == lstVoidBnt[ii].iKei)
					{
						typeCalVoidBnt bData = lstVoidBnt[ii];

						if (uBntData.iKei2 == 0)
						{
							bData.dP2 = uBntData.dPitm;
						}
						else
						{
							bData.dP2 = uBntData.dPitm * 2;
						}

						lstVoidBnt[ii] = bData;
						break;
					}
				}
			}

			if (uBntData.iKei2 != 0)
			{
				for (int ii = 0; ii < lstVoidBnt.Count; ii++)
				{
					if (uBntData.sZai2 == lstVoidBnt[ii].sZai && uBntData.iKei2 == lstVoidBnt[ii].iKei)
					{
						typeCalVoidBnt bData = lstVoidBnt[ii];

						bData.dP2 = uBntData.dPitm * 2;

						lstVoidBnt[ii] = bData;
						break;
					}
				}
			}
		}

		/// <summary>
		/// 主筋（P3）へ集計反映
		/// </summary>
		/// <param name="uBntData"></param>
		private void setCalBntP3(ref typeCalBui uBntData)
		{
			// Same matching and doubling rule as setCalBntP1, but writing dP3. Its caller passes
			// the lower end region here.
			if (uBntData.iKei1 != 0)
			{
				for (int ii = 0; ii < lstVoidBnt.Count; ii++)
				{
					if (uBntData.sZai1 == lstVoidBnt[ii].sZai && uBntData.iKei1 == lstVoidBnt[ii].iKei)
					{
						typeCalVoidBnt bData = lstVoidBnt[ii];

						if (uBntData.iKei2 == 0)
						{
							bData.dP3 = uBntData.dPitm;
						}
						else
						{
							bData.dP3 = uBntData.dPitm * 2;
						}

						lstVoidBnt[ii] = bData;
						break;
					}
				}
			}

			if (uBntData.iKei2 != 0)
			{
				for (int ii = 0; ii < lstVoidBnt.Count; ii++)
				{
					if (uBntData.sZai2 == lstVoidBnt[ii].sZai && uBntData.iKei2 == lstVoidBnt[ii].iKei)
					{
						typeCalVoidBnt bData = lstVoidBnt[ii];

						bData.dP3 = uBntData.dPitm * 2;

						lstVoidBnt[ii] = bData;
						break;
					}
				}
			}
		}

		/// <summary>
		/// 主筋（P4）へ集計反映
		/// </summary>
		/// <param name="uBntData"></param>
		private void setCalBntP4(ref typeCalBui uBntData)
		{
			// Same matching and doubling rule as setCalBntP1, but writing dP4. Its caller passes
			// the lower center region here.
			if (uBntData.iKei1 != 0)
			{
				for (int ii = 0; ii < lstVoidBnt.Count; ii++)
				{
					if (uBntData.sZai1 == lstVoidBnt[ii].sZai && uBntData.iKei1 == lstVoidBnt[ii].iKei)
					{
						typeCalVoidBnt bData = lstVoidBnt[ii];

						if (uBntData.iKei2 == 0)
						{
							bData.dP4 = uBntData.dPitm;
						}
						else
						{
							bData.dP4 = uBntData.dPitm * 2;
						}

						lstVoidBnt[ii] = bData;
						break;
					}
				}
			}

			if (uBntData.iKei2 != 0)
			{
				for (int ii = 0; ii < lstVoidBnt.Count; ii++)
				{
					if (uBntData.sZai2 == lstVoidBnt[ii].sZai && uBntData.iKei2 == lstVoidBnt[ii].iKei)
					{
						typeCalVoidBnt bData = lstVoidBnt[ii];

						bData.dP4 = uBntData.dPitm * 2;

						lstVoidBnt[ii] = bData;
						break;
					}
				}
			}
		}

        /// <summary>
        /// Cal_bnt_pへ配筋をコピー
        /// </summary>
        /// <param name="toBnt"></param>
        /// <param name="frmBnt"></param>
        private void setCopyBntbui(ref typeCalBui toBnt, typeCalBui frmBnt)
        {
            // Only the two material and diameter slots and the pitch are copied; every other field
            // of toBnt keeps its value.
            toBnt.sZai1 = frmBnt.sZai1;
            toBnt.iKei1 = frmBnt.iKei1;
            toBnt.sZai2 = frmBnt.sZai2;
            toBnt.iKei2 = frmBnt.iKei2;
            toBnt.dPitm = frmBnt.dPitm;
        }

        /// <summary>
        /// 主筋（P1～P4）集計 
        /// </summary>
        private void setCalShukinBntData()
        {
            typeCalBui ueTanbu = new typeCalBui();    // 上端部
            typeCalBui ueChuobu = new typeCalBui();   // 上中央部
            typeCalBui shitaTanbu = new typeCalBui();    // 下端部
            typeCalBui shitaChuobu = new typeCalBui();   // 下中央部

            // The list is emptied first, so entries and P values from an earlier run cannot mix
            // into this one.
            lstVoidBnt.Clear();

            // All four regions are registered before any P method runs, so every pair used by any
            // region already has an entry when the pitches are written.
            setCnkBntListAdd(uUeTanbu);
            setCnkBntListAdd(uUeChuobu);
            setCnkBntListAdd(uShitaTanbu);
            setCnkBntListAdd(uShitaChuobu);
            // Code 2 swaps top and bottom: the upper locals take the lower regions and the lower
            // locals take the upper ones. Code 9 maps each region straight across. For any other
            // code the locals stay freshly constructed, so the P methods act only if those new
            // objects hold a nonzero diameter.
            switch (sCal.iLstBuiCd)
            {
                case 2:// 上端部（東)
                    ueTanbu = uShitaTanbu;
                    ueChuobu = uShitaChuobu;
                    shitaTanbu = uUeTanbu;
                    shitaChuobu = uUeChuobu;
                    break;
                case 9:// 下端部（西)
                    ueTanbu = uUeTanbu;
                    ueChuobu = uUeChuobu;
                    shitaTanbu = uShitaTanbu;
                    shitaChuobu = uShitaChuobu;
                    break;
            }

            // P1 takes the upper end, P2 the upper center, P3 the lower end and P4 the lower
            // center, after the mapping above. Each P field is written by only one region.
            setCalBntP1(ref ueTanbu);
            setCalBntP2(ref ueChuobu);
            setCalBntP3(ref shitaTanbu);
            setCalBntP4(ref shitaChuobu);

            // These eight counters are zeroed before the per-bar loop, so values left from an
            // earlier run do not carry over into the calls made inside it.
            uCalChuretsu.iC_STS1 = 0;
            uCalChuretsu.iC_STS2 = 0;
            uCalChuretsu.iC_SBS1 = 0;
            uCalChuretsu.iC_SBS2 = 0;
            uCalChuretsu.iC_LTS1 = 0;
            uCalChuretsu.iC_LTS2 = 0;
            uCalChuretsu.iC_LBS1 = 0;
            uCalChuretsu.iC_LBS2 = 0;

            // The loop runs once for each distinct pair. It enumerates lstVoidBnt directly, so the
            // methods it calls should not add entries to the list or remove them while it runs.
            foreach (typeCalVoidBnt VB in lstVoidBnt)
            {
                // Both checks run for every entry before any of the per-bar calls, whichever
                // branches follow.
                decimal dP1 = getCalVoidBntCheck1(VB); // 主筋check1
                decimal dP2 = getCalVoidBntCheck2(VB); // 主筋check2

                setCalVoidBntCheck3(dP1, dP2);

                // 上端筋
                if (uTekinKeisan.dTSP > 0)
                {
                    setCalShukinTS(VB);
                }
                else
                {
                    // With no dTSP value, the upper calculation runs only for the pair that
                    // matches slot 1 or slot 2 of uUeChuretsu, and only when E_HANI_FLG is false.
                    // The else-if tests slot 2 only when slot 1 does not match, which gives the
                    // same result for either slot.
                    if (uUeChuretsu.sZai1 == VB.sZai && uUeChuretsu.iKei1 == VB.iKei)
                    {
                        if (Y.E_HANI_FLG == false)
                        {
                            setCalShukinTS(VB);
                        }
                    }
                    else if (uUeChuretsu.sZai2 == VB.sZai && uUeChuretsu.iKei2 == VB.iKei)
                    {
                        if (Y.E_HANI_FLG == false)
                        {
                            setCalShukinTS(VB);
                        }
                    }
                }

                // This runs independently of the branch above, and only when both dBENDP is
                // positive and SWE_KBN gives "B".
                if (uTekinKeisan.dBENDP > 0 && CommonUtility.IsNullSpace(Y.SWE_KBN) == "B")
                {
                    setCalShukinBB(VB);
                }

                // 上端筋
                if (uTekinKeisan.dTEP > 0)
                {
                    // When dTEP is not positive, this calculation can still run through the dBENDP
                    // and "E" branch. With SWE_KBN "E" and a positive dBENDP, both setCalShukinTE
                    // and setCalShukinBC below run for the same pair even when dTEP and dBCP are
                    // 0.
                    setCalShukinTE(VB);
                }
                else if (uTekinKeisan.dBENDP > 0 && CommonUtility.IsNullSpace(Y.SWE_KBN) == "E")
                {
                    setCalShukinTE(VB);
                }

                // 上あばら筋
                if (uTekinKeisan.dTCP > 0)
                {
                    setCalShukinTC(VB);
                }

                // 下端筋
                if (uTekinKeisan.dBSP > 0)
                {
                    // The lower bars follow the same rule as the upper ones above, using
                    // uShitaChuretsu in place of uUeChuretsu and the same E_HANI_FLG test.
                    setCalShukinBS(VB);
                }
                else
                {
                    if (uShitaChuretsu.sZai1 == VB.sZai && uShitaChuretsu.iKei1 == VB.iKei)
                    {
                        if (Y.E_HANI_FLG == false)
                        {
                            setCalShukinBS(VB);
                        }
                    }
                    else if (uShitaChuretsu.sZai2 == VB.sZai && uShitaChuretsu.iKei2 == VB.iKei)
                    {
                        if (Y.E_HANI_FLG == false)
                        {
                            setCalShukinBS(VB);
                        }
                    }
                }

				// 下端筋追加
				if (uTekinKeisan.dBEP > 0)
                {
                    // This step depends on dBEP alone and has no fallback.
                    setCalShukinBE(VB);
                }

                // 下あばら筋
                if (uTekinKeisan.dBCP > 0)
                {
                    // Like setCalShukinTE, this falls back to dBENDP with SWE_KBN "E" when its own
                    // value dBCP is not positive.
                    setCalShukinBC(VB);
                }
                else if (uTekinKeisan.dBENDP > 0 && CommonUtility.IsNullSpace(Y.SWE_KBN) == "E")
                {
                    setCalShukinBC(VB);
                }
			}

            // The side-specific step runs once, after all entries are processed. A flag value
            // other than these two runs neither method.
            switch (sCal.eWsflg)
            {
                case eWS_FLG.短辺:
                    setChuretsuTanpenZan();
                    break;
                case eWS_FLG.長辺:
                    setChuretsuChohenZan();
                    break;
            }

            // This runs last, after the side-specific step.
            if (Y.KATAKIN_FUYO_FLG == false)//片持梁付有り
            {
                setCalKatakinData();
            }
        }

        /// <summary>
        /// 片持梁スラブ／スラブ端部配筋では最大Ｄ、最大ｍｍを設定する。
        /// </summary>
        /// <param name="uCalBui"></param>
        /// <param name="sK_Zai"></param>
        /// <param name="iK_Kei"></param>
        private void chkCalKatakinBui(typeCalBui uCalBui, ref string sK_Zai, ref int iK_Kei)
		{
			// The caller passes in the current maximum, and a slot replaces it only when its
			// diameter is strictly larger, so a tie keeps the existing material. For example,
			// starting at 13 with slot 1 at 16 and slot 2 at 10, the result is slot 1's material
			// with 16. Unused slots with diameter 0 are skipped.
			if (uCalBui.iKei1 != 0)// 端部配筋1有り
			{
				if (uCalBui.iKei1 > iK_Kei)
				{
					sK_Zai = uCalBui.sZai1;
					iK_Kei = uCalBui.iKei1;
				}
			}

			if (uCalBui.iKei2 != 0)// 端部配筋2有り
			{
				if (uCalBui.iKei2 > iK_Kei)
				{
					sK_Zai = uCalBui.sZai2;
					iK_Kei = uCalBui.iKei2;
				}
			}
		}

        /// <summary>
        /// Ｔ形（①～⑫）チェック
        /// </summary>
        /// <remarks>
        /// パターン１は上端筋＋下端筋で使用したものは使用不可とする。
        /// パターン３は上端筋＋上中筋＋下中筋＋下端筋で使用したものは使用不可とする。
        /// パターン４はパターン３で残ったものが対象。
        /// パターン５は上中筋１、２、３＋上端筋（径２）＋下端筋（径２）
        /// パターン６はパターン５で残ったもの
        /// </remarks>
        private void chkCal_T_Type()
        {
            int i;
            int iStep, iY;
            // Rows 1 to 8 list every triple that takes one position from {1,4}, one from {2,5} and
            // one from {3,6}. Positions 1 to 3 are slot 1 of the three areas and positions 4 to 6
            // are their slot 2. Row 0 and column 0 are not read.
            int[,] iV = 
            { 
                { 0, 0, 0, 0 }, 
                { 0, 1, 2, 3 }, 
                { 0, 1, 2, 6 },  
                { 0, 1, 5, 3 },  
                { 0, 1, 5, 6 },  
                { 0, 4, 2, 3 },  
                { 0, 4, 2, 6 },  
                { 0, 4, 5, 3 },  
                { 0, 4, 5, 6 }
            };

            // Only indices 1 to 6 are used. The array is reused across steps, and each step
            // overwrites sZai1, iKei1 and iHon1 at all six positions before the patterns run.
            typeCalBui[] uWk = new typeCalBui[7];

            // Indices 1 to 12 are filled, one for each step of three areas. Index 0 is cleared
            // with the rest but is not written by the loop.
            uVTLine = new typeCalVTLine[13];

            // 定着Ｔクリアー
            for (i = 0; i <= 12; i++)
            {
                uVTLine[i].init();
            }

            // iStep takes the values 1, 4, …, 34, so the twelve steps together read uVoidArea
            // indices 1 to 36.
            for (iStep = 1; iStep <= 36; iStep += 3)
            {
                // ワーク編集
                for (i = 1; i <= 3; i++)
                {
                    // A null material becomes "" so that the equality checks below compare strings
                    // rather than null.
                    uWk[i].sZai1 = uVoidArea[iStep + i - 1].sZai1 ?? "";
                    uWk[i].iKei1 = uVoidArea[iStep + i - 1].iKei1;
                    uWk[i].iHon1 = uVoidArea[iStep + i - 1].iHon1;
                    uWk[i + 3].sZai1 = uVoidArea[iStep + i - 1].sZai2 ?? "";
                    uWk[i + 3].iKei1 = uVoidArea[iStep + i - 1].iKei2;
                    uWk[i + 3].iHon1 = uVoidArea[iStep + i - 1].iHon2;
                }

                // Despite its name, iMax ends up at the position with the smallest remaining
                // count. iX is always overwritten before it is read.
                int iMax;
                int iX=1;

                #region パターン１

                // Pattern 1 fills uPtn[1] for triples where all three positions hold the same
                // material and diameter with counts above zero. The patterns run in order and each
                // one subtracts the counts it takes, so later patterns see only what is left.
                iY = 1;
                for (i = 1; i <= 8; i++)
                {
                    if (uWk[iV[i, 1]].sZai1 == uWk[iV[i, 2]].sZai1 && uWk[iV[i, 1]].iKei1 == uWk[iV[i, 2]].iKei1 &&
                        uWk[iV[i,2]].sZai1 == uWk[iV[i, 3]].sZai1 && uWk[iV[i, 2]].iKei1 == uWk[iV[i, 3]].iKei1 &&
                        uWk[iV[i, 1]].iHon1 > 0 && uWk[iV[i,2]].iHon1 > 0 && uWk[iV[i,3]].iHon1 > 0)
                    {
                        // For example, with counts 5, 3 and 4 the smallest is 3. That 3 is added
                        // to the line and the positions are left with 2, 0 and 1.
                        iMax = iV[i, 1];
                        if (uWk[iMax].iHon1 > uWk[iV[i,2]].iHon1) iMax = iV[i, 2];
                        if (uWk[iMax].iHon1 > uWk[iV[i,3]].iHon1) iMax = iV[i, 3];

                        if (uWk[iMax].iHon1 > 0)
                        {
                            // The step maps to a line number: iStep 1 gives 1, 4 gives 2, and 34
                            // gives 12.
                            int iN = iStep / 3 + 1;

                            // Because && binds tighter than ||, slot 1 is used when it is empty or
                            // already holds this bar. Otherwise the material and diameter are
                            // written to slot 2 and the count is added to iHon2.
                            if (uVTLine[iN].uPtn[iY].sZai1 == "" && uVTLine[iN].uPtn[iY].iKei1 == 0 ||
                               (uVTLine[iN].uPtn[iY].sZai1 == uWk[iV[i, 1]].sZai1 && uVTLine[iN].uPtn[iY].iKei1 == uWk[iV[i, 1]].iKei1))
                            {
                                uVTLine[iN].uPtn[iY].sZai1 = uWk[iV[i, 1]].sZai1;
                                uVTLine[iN].uPtn[iY].iKei1 = uWk[iV[i, 1]].iKei1;
                                uVTLine[iN].uPtn[iY].iHon1 += uWk[iMax].iHon1;
                            }
                            else
                            {
                                uVTLine[iN].uPtn[iY].sZai2 = uWk[iV[i, 1]].sZai1;
                                uVTLine[iN].uPtn[iY].iKei2 = uWk[iV[i, 1]].iKei1;
                                uVTLine[iN].uPtn[iY].iHon2 += uWk[iMax].iHon1;
                            }

                            iX = uWk[iMax].iHon1;
                            uWk[iV[i, 1]].iHon1 -= iX;
                            uWk[iV[i, 2]].iHon1 -= iX;
                            uWk[iV[i, 3]].iHon1 -= iX;
                        }
                    }
                }

                #endregion

                #region パターン２

                // Pattern 2 is stored at uPtn[3]. It takes pairs where the first two positions of
                // a triple match and both still have bars.
                iY = 3;
                for (i = 1; i <= 8; i++)
                {
                    if (uWk[iV[i, 1]].sZai1 == uWk[iV[i, 2]].sZai1 && uWk[iV[i, 1]].iKei1 == uWk[iV[i, 2]].iKei1 &&
                        uWk[iV[i, 1]].iHon1 > 0 && uWk[iV[i, 2]].iHon1 > 0)
                    {
                        // The pair counts only when the third position holds a different bar or
                        // has none left; full triples were already handled by pattern 1.
                        if (uWk[iV[i, 2]].sZai1 != uWk[iV[i, 3]].sZai1 || uWk[iV[i, 2]].iKei1 != uWk[iV[i, 3]].iKei1 || uWk[iV[i, 3]].iHon1 == 0)
                        {
                            iMax = iV[i, 1];
                            if (uWk[iMax].iHon1 > uWk[iV[i, 2]].iHon1) iMax = iV[i, 2];
                            // The smaller of the two counts is moved to the line and subtracted
                            // from both positions.
                            if (uWk[iMax].iHon1 > 0)
                            {
                                int iN = iStep / 3 + 1;

                                if (uVTLine[iN].uPtn[iY].sZai1 == "" && uVTLine[iN].uPtn[iY].iKei1 == 0 ||
                                   (uVTLine[iN].uPtn[iY].sZai1 == uWk[iV[i, 1]].sZai1 && uVTLine[iN].uPtn[iY].iKei1 == uWk[iV[i, 1]].iKei1))
                                {
                                    uVTLine[iN].uPtn[iY].sZai1 = uWk[iV[i, 1]].sZai1;
                                    uVTLine[iN].uPtn[iY].iKei1 = uWk[iV[i, 1]].iKei1;
                                    uVTLine[iN].uPtn[iY].iHon1 += uWk[iMax].iHon1;
                                }
                                else
                                {
                                    uVTLine[iN].uPtn[iY].sZai2 = uWk[iV[i, 1]].sZai1;
                                    uVTLine[iN].uPtn[iY].iKei2 = uWk[iV[i, 1]].iKei1;
                                    uVTLine[iN].uPtn[iY].iHon2 += uWk[iMax].iHon1;
                                }

                                iX = uWk[iMax].iHon1;
                                uWk[iV[i, 1]].iHon1 -= iX;
                                uWk[iV[i, 2]].iHon1 -= iX;
                            }
                        }
                    }
                }

                #endregion

                #region パターン３

                // Pattern 3 is stored at uPtn[2]. It checks positions 1 and 4 against positions 2
                // and 5 and moves the whole remaining count of the unpaired position.
                iY = 2;

                for (i = 1; i <= 2; i++)
                {
                    int iA;
                    if (i == 1)
                    {
                        iA = 1;
                    }
                    else
                    {
                        iA = 4;
                    }
                    // The position qualifies when its bar differs from position 2, or when it is
                    // the same bar but position 2 has no count left while this one still does. A
                    // similar test against position 5 follows.
                    if (uWk[iA].sZai1 != uWk[2].sZai1 || uWk[iA].iKei1 != uWk[2].iKei1 ||
                       (uWk[iA].sZai1 == uWk[2].sZai1 && uWk[iA].iKei1 == uWk[2].iKei1 && uWk[iA].iHon1 > 0 && uWk[2].iHon1 == 0))
                    {
                        if (uWk[iA].sZai1 != uWk[5].sZai1 || uWk[iA].iKei1 != uWk[5].iKei1 ||
                           ((uWk[iA].sZai1 == uWk[5].sZai1 || uWk[iA].iKei1 == uWk[5].iKei1) && uWk[iA].iHon1 > 0 && uWk[5].iHon1 == 0))
                        {
                            if (uWk[iA].iHon1 > 0)
                            {
                                int iN = iStep / 3 + 1;

                                if (uVTLine[iN].uPtn[iY].sZai1 == "" && uVTLine[iN].uPtn[iY].iKei1 == 0 ||
                                   (uVTLine[iN].uPtn[iY].sZai1 == uWk[iA].sZai1 && uVTLine[iN].uPtn[iY].iKei1 == uWk[iA].iKei1))
                                {
                                    uVTLine[iN].uPtn[iY].sZai1 = uWk[iA].sZai1;
                                    uVTLine[iN].uPtn[iY].iKei1 = uWk[iA].iKei1;
                                    uVTLine[iN].uPtn[iY].iHon1 += uWk[iA].iHon1;
                                }
                                else
                                {
                                    uVTLine[iN].uPtn[iY].sZai2 = uWk[iA].sZai1;
                                    uVTLine[iN].uPtn[iY].iKei2 = uWk[iA].iKei1;
                                    uVTLine[iN].uPtn[iY].iHon2 += uWk[iA].iHon1;
                                }

                                // The whole count has moved to the line, so the position is
                                // emptied and later patterns do not count it again.
                                uWk[iA].iHon1 = 0;
                            }
                        }
                    }
                }

                #endregion

                #region パターン４

                // Pattern 4 is stored at uPtn[4]. It takes positions 2 and 3 of a triple when they
                // match and both have bars, provided position 1 differs from position 2 or has no
                // count left.
                iY = 4;
                for (i = 1; i <= 8; i++)
                {
                    if (uWk[iV[i, 1]].sZai1 != uWk[iV[i, 2]].sZai1 || uWk[iV[i, 1]].iKei1 != uWk[iV[i, 2]].iKei1 || uWk[iV[i, 1]].iHon1 == 0)
                    {
                        if (uWk[iV[i, 2]].sZai1 == uWk[iV[i, 3]].sZai1 && uWk[iV[i, 2]].iKei1 == uWk[iV[i, 3]].iKei1 &&
                            uWk[iV[i, 2]].iHon1 > 0 && uWk[iV[i, 3]].iHon1 > 0)
                        {
                            iMax = iV[i, 2];
                            if (uWk[iMax].iHon1 > uWk[iV[i, 3]].iHon1) iMax = iV[i, 3];
                            if (uWk[iMax].iHon1 > 0)
                            {
                                int iN = iStep / 3 + 1;

                                if (uVTLine[iN].uPtn[iY].sZai1 == "" && uVTLine[iN].uPtn[iY].iKei1 == 0 ||
                                   (uVTLine[iN].uPtn[iY].sZai1 == uWk[iV[i, 2]].sZai1 && uVTLine[iN].uPtn[iY].iKei1 == uWk[iV[i, 2]].iKei1))
                                {
                                    uVTLine[iN].uPtn[iY].sZai1 = uWk[iV[i, 2]].sZai1;
                                    uVTLine[iN].uPtn[iY].iKei1 = uWk[iV[i, 2]].iKei1;
                                    uVTLine[iN].uPtn[iY].iHon1 += uWk[iMax].iHon1;
                                }
                                else
                                {
                                    uVTLine[iN].uPtn[iY].sZai2 = uWk[iV[i, 2]].sZai1;
                                    uVTLine[iN].uPtn[iY].iKei2 = uWk[iV[i, 2]].iKei1;
                                    uVTLine[iN].uPtn[iY].iHon2 += uWk[iMax].iHon1;
                                }

                                iX = uWk[iMax].iHon1;
                                uWk[iV[i, 2]].iHon1 -= iX;
                                uWk[iV[i, 3]].iHon1 -= iX;
                            }
                        }
                    }
                }

                #endregion

                #region パターン５

                // Pattern 5 is stored at uPtn[5]. It checks positions 3 and 6 against positions 2
                // and 5 and moves the whole remaining count of a position that has no matching
                // partner with bars left.
                iY = 5;
                for (i = 1; i <= 2; i++)
                {
                    int iA;
                    if (i == 1)
                    {
                        iA = 3;
                    }
                    else
                    {
                        iA = 6;
                    }
                    if (uWk[2].sZai1 != uWk[iA].sZai1 || uWk[2].iKei1 != uWk[iA].iKei1 ||
                       (uWk[2].sZai1 == uWk[iA].sZai1 && uWk[2].iKei1 == uWk[iA].iKei1 && uWk[iA].iHon1 > 0 && uWk[2].iHon1 == 0))
                    {
                        if (uWk[5].sZai1 != uWk[iA].sZai1 || uWk[5].iKei1 != uWk[iA].iKei1 ||
                           (uWk[5].sZai1 == uWk[iA].sZai1 && uWk[5].iKei1 == uWk[iA].iKei1 && uWk[iA].iHon1 > 0 && uWk[5].iHon1 == 0))
                        {
                            if (uWk[iA].iHon1 > 0)
                            {
                                int iN = iStep / 3 + 1;

                                if (uVTLine[iN].uPtn[iY].sZai1 == "" && uVTLine[iN].uPtn[iY].iKei1 == 0 ||
                                   (uVTLine[iN].uPtn[iY].sZai1 == uWk[iA].sZai1 && uVTLine[iN].uPtn[iY].iKei1 == uWk[iA].iKei1))
                                {
                                    uVTLine[iN].uPtn[iY].sZai1 = uWk[iA].sZai1;
                                    uVTLine[iN].uPtn[iY].iKei1 = uWk[iA].iKei1;
                                    uVTLine[iN].uPtn[iY].iHon1 += uWk[iA].iHon1;
                                }
                                else
                                {
                                    uVTLine[iN].uPtn[iY].sZai2 = uWk[iA].sZai1;
                                    uVTLine[iN].uPtn[iY].iKei2 = uWk[iA].iKei1;
                                    uVTLine[iN].uPtn[iY].iHon2 += uWk[iA].iHon1;
                                }

                                uWk[iA].iHon1 = 0;
                            }
                        }
                    }
                }

                #endregion

                #region パターン６

                // Pattern 6 is stored at uPtn[6]. It moves whatever is still left at positions 2
                // and 5, provided no matching bar with a remaining count sits at positions 1, 3, 4
                // or 6.
                iY = 6;
                for (i = 1; i <= 2; i++)
                {
                    int iA;
                    if (i == 1)
                    {
                        iA = 2;
                    }
                    else
                    {
                        iA = 5;
                    }
                    if (uWk[iA].sZai1 != uWk[1].sZai1 || uWk[iA].iKei1 != uWk[1].iKei1 || uWk[1].iHon1 == 0)
                    {
                        if (uWk[iA].sZai1 != uWk[3].sZai1 || uWk[iA].iKei1 != uWk[3].iKei1 || uWk[3].iHon1 == 0)
                        {
                            if (uWk[iA].sZai1 != uWk[4].sZai1 || uWk[iA].iKei1 != uWk[4].iKei1 || uWk[4].iHon1 == 0)
                            {
                                if (uWk[iA].sZai1 != uWk[6].sZai1 || uWk[iA].iKei1 != uWk[6].iKei1 || uWk[6].iHon1 == 0)
                                {
                                    if (uWk[iA].iHon1 > 0)
                                    {
                                        int iN = iStep / 3 + 1;

                                        if (uVTLine[iN].uPtn[iY].sZai1 == "" && uVTLine[iN].uPtn[iY].iKei1 == 0 ||
                                           (uVTLine[iN].uPtn[iY].sZai1 == uWk[iA].sZai1 && uVTLine[iN].uPtn[iY].iKei1 == uWk[iA].iKei1))
                                        {
                                            uVTLine[iN].uPtn[iY].sZai1 = uWk[iA].sZai1;
                                            uVTLine[iN].uPtn[iY].iKei1 = uWk[iA].iKei1;
                                            uVTLine[iN].uPtn[iY].iHon1 += uWk[iA].iHon1;
                                        }
                                        else
                                        {
                                            uVTLine[iN].uPtn[iY].sZai2 = uWk[iA].sZai1;
                                            uVTLine[iN].uPtn[iY].iKei2 = uWk[iA].iKei1;
                                            uVTLine[iN].uPtn[iY].iHon2 += uWk[iA].iHon1;
                                        }

                                        uWk[iA].iHon1 = 0;
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// 定着長さ取得
        /// A：結合部位文字による
        /// </summary>
        /// <param name="sJoinBuiMoji"></param>
        /// <param name="dSunpo"></param>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iMod"></param>
        /// <returns></returns>
        private decimal getVoidCalTeichakuTypeA(string sJoinBuiMoji, decimal dSunpo, string sZai, int? iKei, int iMod)
        {
            decimal get_dP;

            // A null diameter is passed on to the lookup as 0.
            iKei = iKei ?? 0;
            // A null sJoinBuiMoji matches no case and falls to the default, which returns dSunpo.
            switch (sJoinBuiMoji)
            {
                case "1":   // 定着等（Ｔ形）
                case "2":   // 定着等（カンチレバー）
                case "3":   // 定着等（両支持梁）
                case "4":   // 定着等（Ｔ形）
                case "5":   // 定着等（Ｔ形）
                    // An iMod of 1 to 3 selects the upper table. Any other value, including 0,
                    // negatives and 4 or more, selects the lower table.
                    if (iMod > 0 && iMod <= 3)   // modが1,2,3
                    {
                        get_dP = getYukaTeichakuTsugiteNagasa(eTEI_TGT.VOID_UWA_TEI, sCal.sLstConkyoCd, sZai, iKei);
                    }
                    else
                    {
                        get_dP = getYukaTeichakuTsugiteNagasa(eTEI_TGT.VOID_SHITA_TEI, sCal.sLstConkyoCd, sZai, iKei);
                    }
                    break;
                case "X":    // スラブ厚
                    // If the slab thickness is null, the result is 0.
                    get_dP = V.SLAB_ATSU_METER ?? 0;
                    break;
                default:    // 梁せい
                    get_dP = dSunpo;
                    break;
            }

            return get_dP;
        }

        /// <summary>
        /// 定着長さ取得
        /// B：鉄筋区分による
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iMod"></param>
        /// <returns></returns>
        private decimal getVoidCalTeichakuTypeB(string sZai, int? iKei, int iMod)
        {
            decimal get_dP;
            string para;

            // The bar category of the material decides the table: "1" selects one table and any
            // other value, including an empty result, selects the other.
            para = CommonUtility.IsNullSpace(GetTekinKbn(sZai));
            iKei = iKei ?? 0;
            // As in getVoidCalTeichakuTypeA, an iMod of 1 to 3 selects the upper tables and every
            // other value selects the lower ones.
            if (iMod > 0 && iMod <= 3)   // modが1,2,3
            {
                if (para == "1")
                {
                    get_dP = getYukaTeichakuTsugiteNagasa(eTEI_TGT.VOID_UWA_YOT_DB, sCal.sLstConkyoCd, sZai, iKei);
                }
                else
                {
                    get_dP = getYukaTeichakuTsugiteNagasa(eTEI_TGT.VOID_UWA_YOT_RB, sCal.sLstConkyoCd, sZai, iKei);
                }
            }
            else
            {
                if (para == "1")
                {
                    get_dP = getYukaTeichakuTsugiteNagasa(eTEI_TGT.VOID_SHITA_YOT_DB, sCal.sLstConkyoCd, sZai, iKei);
                }
                else
                {
                    get_dP = getYukaTeichakuTsugiteNagasa(eTEI_TGT.VOID_SHITA_YOT_RB, sCal.sLstConkyoCd, sZai, iKei);
                }
            }

            return get_dP;
        }

		#endregion
    }
}
