/*
 * Finds each distinct bar material and diameter used in the four bar parts uUeTan, uUeChuo,
 * uShitaTan and uShitaChuo, works out which pitch positions that bar serves, and hands each
 * position to its own routine; the class also adds detail records for truss, habadome and
 * Katamochi reinforcement bars. setCalShukinBntData drives the first part. setCnkBntListAdd fills
 * the shared lstVoidBnt list, and setCalBntP1..P4 store each part's pitch on the matching entry.
 * Then, for each entry, getCalVoidBntCheck1, getCalVoidBntCheck2 and setCalVoidBntCheck3 run in
 * that order, writing flags into recYLall.uWS.uTetsuInfo that the dispatch reads. Each record
 * builder fills an UdtKeisan from getKeisanRrecord, derives total length, converted length and
 * quantity in sequence, and passes it to setYSTknMeisaiTbl, all on the caller's recYLall passed by
 * reference.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using System;

namespace K_RC_SERVER.Calc
{
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {
        //順位④　口金の計算（残分の鉄筋の継手部）
        /// <summary>
        ///  口金単金補強筋Length取得
        /// </summary>
        private decimal getCalVoidBntCheck2(_typCalVoidBnt uVoidBnt, ref _typYLall recYLall)
        {
            // Sorts the pair dP3/dP4 of one list entry into dBSP, dBEP and dBCP and returns the
            // value it wrote to dBCP, which setCalShukinBntData passes to setCalVoidBntCheck3 as
            // its second argument. Only an exact zero counts as unset in the first three tests, so
            // a negative value goes on to the later branches.
            decimal yRetVal;
            //'P3=0 P4=0 　ET P3 <= 0 ET P4<=0
            if (uVoidBnt.dP3 == 0 & uVoidBnt.dP4 == 0)
            {
                // Neither pitch set: all three flags are cleared and the result is 0.
                recYLall.uWS.uTetsuInfo.dBSP = 0;
                recYLall.uWS.uTetsuInfo.dBEP = 0;
                recYLall.uWS.uTetsuInfo.dBCP = 0;
                yRetVal = 0;
            }
            //'P3=0 P4>0　　　　　 　    　 　 　 ET  P3 <= 0 ET P4 > 0
            else if (uVoidBnt.dP3 == 0 & uVoidBnt.dP4 != 0)
            {
                // Only dP4 set, e.g. dP3 = 0 and dP4 = 250: dBCP = 250 and 250 is returned.
                recYLall.uWS.uTetsuInfo.dBSP = 0;
                recYLall.uWS.uTetsuInfo.dBEP = 0;
                recYLall.uWS.uTetsuInfo.dBCP = uVoidBnt.dP4;
                yRetVal = uVoidBnt.dP4;
            }
            //'P3>0 P4=0　　 　　　 　 　 　 　 　 ET P3 > 0 ET P4<=0
            else if (uVoidBnt.dP3 != 0 & uVoidBnt.dP4 == 0)
            {
                // Only dP3 set: dBEP takes dP3 while the result stays 0.
                recYLall.uWS.uTetsuInfo.dBSP = 0;
                recYLall.uWS.uTetsuInfo.dBEP = uVoidBnt.dP3;
                recYLall.uWS.uTetsuInfo.dBCP = 0;
                yRetVal = 0;
            }
            //'P3!0 P4=P3
            else if (uVoidBnt.dP3 != 0 & uVoidBnt.dP4 != 0 & uVoidBnt.dP3 == uVoidBnt.dP4)
            {
                // The same nonzero pitch on both, e.g. 200 and 200, sets only dBSP = 200.
                recYLall.uWS.uTetsuInfo.dBSP = uVoidBnt.dP3;
                recYLall.uWS.uTetsuInfo.dBEP = 0;
                recYLall.uWS.uTetsuInfo.dBCP = 0;
                yRetVal = 0;
            }
            //'P3 = 1 / 2 P4
            else if ((uVoidBnt.dP3 * 2) == uVoidBnt.dP4)
            {
                // dP4 is twice dP3, e.g. 100 and 200: dBSP and dBEP both take 200, the larger
                // value.
                recYLall.uWS.uTetsuInfo.dBSP = uVoidBnt.dP4;
                recYLall.uWS.uTetsuInfo.dBEP = uVoidBnt.dP4;
                recYLall.uWS.uTetsuInfo.dBCP = 0;
                yRetVal = 0;
            }
            else if ((uVoidBnt.dP4 * 2) == uVoidBnt.dP3)
            {
                // dP3 is twice dP4, e.g. 200 and 100: dBSP and dBCP both take 200, and 200 is
                // returned.
                recYLall.uWS.uTetsuInfo.dBSP = uVoidBnt.dP3;
                recYLall.uWS.uTetsuInfo.dBEP = 0;
                recYLall.uWS.uTetsuInfo.dBCP = uVoidBnt.dP3;
                yRetVal = uVoidBnt.dP3;
            }

            else
            {
                // Any other pair of nonzero values, e.g. 150 and 200: dBEP = 150, dBCP = 200, and
                // 200 is returned.
                recYLall.uWS.uTetsuInfo.dBSP = 0;
                recYLall.uWS.uTetsuInfo.dBEP = uVoidBnt.dP3;
                recYLall.uWS.uTetsuInfo.dBCP = uVoidBnt.dP4;
                yRetVal = uVoidBnt.dP4;
            }

            // In every branch the returned value equals the dBCP written there.
            return yRetVal;
        }

        //順位④　口金の計算（残分の鉄筋の継手部）
        /// <summary>
        /// 口金単金補強筋Length取得
        /// </summary>
        private void setCalVoidBntCheck3(decimal dP5, decimal dP6, ref _typYLall recYLall)
        {
            // Follows the same pattern as getCalVoidBntCheck2, applied to dP5 (the result of
            // getCalVoidBntCheck1) and dP6 (the result of getCalVoidBntCheck2), writing dBENDP,
            // dTEP and dBCP. It overwrites the dBCP just set by getCalVoidBntCheck2 in every
            // branch except the last; both zero clears all three.
            if (dP5 == 0 & dP6 == 0)
            {
                recYLall.uWS.uTetsuInfo.dBENDP = 0;
                recYLall.uWS.uTetsuInfo.dTEP = 0;
                recYLall.uWS.uTetsuInfo.dBCP = 0;
            }
            //---****************'P5=0 P6>0  ET P5 <= 0 ET P6 > 0
            //TEP=0 BCP=P6
            else if (dP5 == 0 & dP6 != 0)
            {
                recYLall.uWS.uTetsuInfo.dBENDP = 0;
                recYLall.uWS.uTetsuInfo.dTEP = 0;
                // For example, dP5 = 0 and dP6 = 300 give dBCP = 300.
                recYLall.uWS.uTetsuInfo.dBCP = dP6;
            }
            //'P5>0 P6=0　　　　　 　 　 　 　 　 ET P5 > 0 ET P6<=0
            else if (dP5 != 0 & dP6 == 0)
            {
                recYLall.uWS.uTetsuInfo.dBENDP = 0;
                // Only dP5 set: it goes to dTEP.
                recYLall.uWS.uTetsuInfo.dTEP = dP5;
                recYLall.uWS.uTetsuInfo.dBCP = 0;
            }
            //'P5!0 P6=P5
            else if (dP5 != 0 & dP6 != 0 & (dP5 == dP6))
            {
                // Equal nonzero values go to dBENDP alone.
                recYLall.uWS.uTetsuInfo.dBENDP = dP5;
                recYLall.uWS.uTetsuInfo.dTEP = 0;
                recYLall.uWS.uTetsuInfo.dBCP = 0;
            }
            //'P5 = 1 / 2 P6  --- ok
            else if ((dP5 * 2) == dP6)
            {
                // dP6 twice dP5, e.g. 100 and 200: dBENDP and dTEP are both 200.
                recYLall.uWS.uTetsuInfo.dBENDP = dP6;
                recYLall.uWS.uTetsuInfo.dTEP = dP6;
                recYLall.uWS.uTetsuInfo.dBCP = 0;
            }
            else if ((dP6 * 2) == dP5)
            {
                // dP5 twice dP6, e.g. 200 and 100: dBENDP and dBCP are both 200.
                recYLall.uWS.uTetsuInfo.dBENDP = dP5;
                recYLall.uWS.uTetsuInfo.dTEP = 0;
                recYLall.uWS.uTetsuInfo.dBCP = dP5;
            }
            else
            {
                // Only dBENDP is cleared here; dTEP and dBCP keep the values that earlier calls
                // left in uTetsuInfo.
                recYLall.uWS.uTetsuInfo.dBENDP = 0;
            }
        }

        //順位４ 口金の計算（　残分の鉄筋）
        private void setCnkBntListAdd(_typCalBui uBnt)
        {
            // Adds each bar slot of one part (sZai1/iKei1, then sZai2/iKei2) to lstVoidBnt as a
            // new entry, unless an entry with the same material and diameter is already there, so
            // the list holds each pair at most once. A slot with diameter 0 counts as empty and is
            // skipped. New entries start with default pitch fields, which setCalBntP1..P4 fill
            // later.
            int i;
            bool wFlg;
            _typCalVoidBnt uVoidBnt;
            if (uBnt.iKei1 != 0)
            {
                wFlg = false;
                // A linear search that stops at the first match.
                for (i = 0; i < lstVoidBnt.Count; i++)
                {
                    if (uBnt.sZai1 == lstVoidBnt[i].sZai & uBnt.iKei1 == lstVoidBnt[i].iKei)
                    {
                        wFlg = true;
                        break;
                    }
                }

                if (!wFlg)
                {
                    uVoidBnt = new _typCalVoidBnt();
                    uVoidBnt.sZai = uBnt.sZai1;
                    uVoidBnt.iKei = uBnt.iKei1;
                    lstVoidBnt.Add(uVoidBnt);
                }
            }

            // The second slot is checked against the list after the first slot may have been
            // added, so an equal pair in both slots still yields one entry.
            if (uBnt.iKei2 != 0)
            {
                wFlg = false;
                for (i = 0; i < lstVoidBnt.Count; i++)
                {
                    if (uBnt.sZai2 == lstVoidBnt[i].sZai & uBnt.iKei2 == lstVoidBnt[i].iKei)
                    {
                        wFlg = true;
                        break;
                    }
                }

                if (!wFlg)
                {
                    uVoidBnt = new _typCalVoidBnt();
                    uVoidBnt.sZai = uBnt.sZai2;
                    uVoidBnt.iKei = uBnt.iKei2;
                    lstVoidBnt.Add(uVoidBnt);
                }
            }
        }

        /// <summary>
        /// Stores the part's pitch dPitm as dP1 on the list entries that match its bar slots; an
        /// entry is found only if setCnkBntListAdd already added the pair, otherwise nothing
        /// changes. The first slot gets dPitm when the second slot is empty and dPitm * 2 when both
        /// are used; the second slot always gets dPitm * 2. For example, dPitm = 200 with two slots
        /// gives 400 to each.
        /// </summary>
        private void setCalBntP1(ref _typCalBui uBntData)
        {
            int i;

            if (uBntData.iKei1 != 0)
            {
                for (i = 0; i < lstVoidBnt.Count; i++)
                {
                    if (uBntData.sZai1 == lstVoidBnt[i].sZai & uBntData.iKei1 == lstVoidBnt[i].iKei)
                    {
                        // The entry is copied into wV, changed, and written back at the same
                        // index, which is what puts the change into the list when the element type
                        // is a struct.
                        _typCalVoidBnt wV = new _typCalVoidBnt();
                        wV = lstVoidBnt[i];
                        if (uBntData.iKei2 == 0)
                        {
                            wV.dP1 = uBntData.dPitm;
                        }
                        else
                        {
                            wV.dP1 = uBntData.dPitm * 2;
                        }

                        lstVoidBnt[i] = wV;
                        break;
                    }
                }
            }

            if (uBntData.iKei2 != 0)
            {
                for (i = 0; i < lstVoidBnt.Count; i++)
                {
                    if (uBntData.sZai2 == lstVoidBnt[i].sZai & uBntData.iKei2 == lstVoidBnt[i].iKei)
                    {
                        _typCalVoidBnt wV = new _typCalVoidBnt();
                        wV = lstVoidBnt[i];
                        wV.dP1 = uBntData.dPitm * 2;
                        lstVoidBnt[i] = wV;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same rule as setCalBntP1, writing dP2.
        /// </summary>
        private void setCalBntP2(ref _typCalBui uBntData)
        {
            int i;
            if (uBntData.iKei1 != 0)
            {
                for (i = 0; i < lstVoidBnt.Count; i++)
                {
                    if (uBntData.sZai1 == lstVoidBnt[i].sZai & uBntData.iKei1 == lstVoidBnt[i].iKei)
                    {
                        _typCalVoidBnt wV = new _typCalVoidBnt();
                        wV = lstVoidBnt[i];
                        if (uBntData.iKei2 == 0)
                        {
                            wV.dP2 = uBntData.dPitm;
                        }
                        else
                        {
                            wV.dP2 = uBntData.dPitm * 2;
                        }

                        lstVoidBnt[i] = wV;
                        break;
                    }
                }
            }

            if (uBntData.iKei2 != 0)
            {
                for (i = 0; i < lstVoidBnt.Count; i++)
                {
                    if (uBntData.sZai2 == lstVoidBnt[i].sZai & uBntData.iKei2 == lstVoidBnt[i].iKei)
                    {
                        _typCalVoidBnt wV = new _typCalVoidBnt();
                        wV = lstVoidBnt[i];
                        wV.dP2 = uBntData.dPitm * 2;
                        lstVoidBnt[i] = wV;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same rule as setCalBntP1, writing dP3, the first value read by getCalVoidBntCheck2.
        /// </summary>
        private void setCalBntP3(ref _typCalBui uBntData)
        {
            int i;
            if (uBntData.iKei1 != 0)
            {
                for (i = 0; i < lstVoidBnt.Count; i++)
                {
                    if (uBntData.sZai1 == lstVoidBnt[i].sZai & uBntData.iKei1 == lstVoidBnt[i].iKei)
                    {
                        _typCalVoidBnt wV = new _typCalVoidBnt();
                        wV = lstVoidBnt[i];
                        if (uBntData.iKei2 == 0)
                        {
                            wV.dP3 = uBntData.dPitm;
                        }
                        else
                        {
                            wV.dP3 = uBntData.dPitm * 2;
                        }

                        lstVoidBnt[i] = wV;
                        break;
                    }
                }
            }

            if (uBntData.iKei2 != 0)
            {
                for (i = 0; i < lstVoidBnt.Count; i++)
                {
                    if (uBntData.sZai2 == lstVoidBnt[i].sZai & uBntData.iKei2 == lstVoidBnt[i].iKei)
                    {
                        _typCalVoidBnt wV = new _typCalVoidBnt();
                        wV = lstVoidBnt[i];
                        wV.dP3 = uBntData.dPitm * 2;
                        lstVoidBnt[i] = wV;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same rule as setCalBntP1, writing dP4, the second value read by getCalVoidBntCheck2.
        /// </summary>
        private void setCalBntP4(ref _typCalBui uBntData)
        {
            int i;
            if (uBntData.iKei1 != 0)
            {
                for (i = 0; i < lstVoidBnt.Count; i++)
                {
                    if (uBntData.sZai1 == lstVoidBnt[i].sZai & uBntData.iKei1 == lstVoidBnt[i].iKei)
                    {
                        _typCalVoidBnt wV = new _typCalVoidBnt();
                        wV = lstVoidBnt[i];
                        if (uBntData.iKei2 == 0)
                        {
                            wV.dP4 = uBntData.dPitm;
                        }
                        else
                        {
                            wV.dP4 = uBntData.dPitm * 2;
                        }

                        lstVoidBnt[i] = wV;
                        break;
                    }
                }
            }

            if (uBntData.iKei2 != 0)
            {
                for (i = 0; i < lstVoidBnt.Count; i++)
                {
                    if (uBntData.sZai2 == lstVoidBnt[i].sZai & uBntData.iKei2 == lstVoidBnt[i].iKei)
                    {
                        _typCalVoidBnt wV = new _typCalVoidBnt();
                        wV = lstVoidBnt[i];
                        wV.dP4 = uBntData.dPitm * 2;
                        lstVoidBnt[i] = wV;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the two bar slots and the pitch from frmBnt into toBnt; any other fields of toBnt
        /// are left as they were.
        /// </summary>
        private void setCopyBntbui(ref _typCalBui toBnt, _typCalBui frmBnt)
        {
            toBnt.sZai1 = frmBnt.sZai1;
            toBnt.iKei1 = frmBnt.iKei1;
            toBnt.sZai2 = frmBnt.sZai2;
            toBnt.iKei2 = frmBnt.iKei2;
            toBnt.dPitm = frmBnt.dPitm;
        }

        /// <summary>
        /// Rebuilds lstVoidBnt from the four parts of recYLall and records their pitches. Then, for
        /// each distinct bar, it decides from the uTetsuInfo flags which position routines to call:
        /// setCalShukinTS, BB, TE, TC, BS, BE or BC.
        /// </summary>
        private void setCalShukinBntData(ref _typYLall recYLall)
        {
            _typCalBui uBntD = new _typCalBui();
            _typCalBui uBntT = new _typCalBui();
            _typCalBui uBntB = new _typCalBui();
            _typCalBui uBntC = new _typCalBui();

            // Clearing first is required, because setCnkBntListAdd only adds pairs not yet
            // present, so entries from an earlier record would otherwise remain.
            lstVoidBnt.Clear();
            setCnkBntListAdd(recYLall.uWS.uUeTan); //a)上弦段
            setCnkBntListAdd(recYLall.uWS.uUeChuo); //b)上弦中
            setCnkBntListAdd(recYLall.uWS.uShitaTan); //c)下弦段
            setCnkBntListAdd(recYLall.uWS.uShitaChuo); //d)下弦中

            // Chooses which part feeds each of dP1..dP4. For BUI_CD 2 the lower parts give dP1 and
            // dP2 and the upper parts give dP3 and dP4; BUI_CD 9 is the other way round. Any other
            // code leaves all four as fresh records with diameter 0, so no pitch is stored and
            // every entry keeps its default pitches.
            switch (recYLall.uYLI.BUI_CD)
            {
                case 2:
                    //'checkするとき
                    uBntT = recYLall.uWS.uShitaTan;
                    uBntB = recYLall.uWS.uShitaChuo;
                    uBntC = recYLall.uWS.uUeTan;
                    uBntD = recYLall.uWS.uUeChuo;
                    break;
                case 9:
                    uBntT = recYLall.uWS.uUeTan;
                    uBntB = recYLall.uWS.uUeChuo;
                    uBntC = recYLall.uWS.uShitaTan;
                    uBntD = recYLall.uWS.uShitaChuo;
                    break;
            }

            // These calls must follow the setCnkBntListAdd calls, since they only update entries
            // already in the list.
            setCalBntP1(ref uBntT);
            setCalBntP2(ref uBntB);
            setCalBntP3(ref uBntC);
            setCalBntP4(ref uBntD);

            // The uCr counters are zeroed once per record, before the position routines run, not
            // once per bar.
            recYLall.uWS.uCr.iC_STS1 = 0;
            recYLall.uWS.uCr.iC_STS2 = 0;
            recYLall.uWS.uCr.iC_SBS1 = 0;
            recYLall.uWS.uCr.iC_SBS2 = 0;
            recYLall.uWS.uCr.iC_LTS1 = 0;
            recYLall.uWS.uCr.iC_LTS2 = 0;
            recYLall.uWS.uCr.iC_LBS1 = 0;
            recYLall.uWS.uCr.iC_LBS2 = 0;

            // Nothing called inside this loop may change lstVoidBnt, because a List changed during
            // foreach throws InvalidOperationException. Check1, Check2 and Check3 must run in this
            // order, since Check3 takes the results of the other two and mostly overwrites dBCP.
            foreach (_typCalVoidBnt t in lstVoidBnt)
            {
                decimal wP1, wP2;
                wP1 = getCalVoidBntCheck1(t, ref recYLall);
                wP2 = getCalVoidBntCheck2(t, ref recYLall);
                setCalVoidBntCheck3(wP1, wP2, ref recYLall);
                // dTSP is written by neither getCalVoidBntCheck2 nor setCalVoidBntCheck3. When it
                // is not positive, a bar still goes to setCalShukinTS if it matches either slot of
                // uUeChuretsu while E_HANI_FLG is false.
                if (recYLall.uWS.uTetsuInfo.dTSP > 0)
                {
                    setCalShukinTS(t, ref recYLall);
                }

                else if ((recYLall.uWS.uUeChuretsu.sZai1 == t.sZai & recYLall.uWS.uUeChuretsu.iKei1 == t.iKei) &&
                    (recYLall.uYLI.E_HANI_FLG == false))
                {
                    //'重力の場合・・・中筋がなければ次の鉄筋から持って来る。
                    //'pitch鉄筋（上弦）
                    setCalShukinTS(t, ref recYLall);
                }

                else if ((recYLall.uWS.uUeChuretsu.sZai2 == t.sZai & recYLall.uWS.uUeChuretsu.iKei2 == t.iKei) &
                    recYLall.uYLI.E_HANI_FLG == false)
                {
                    //'重力の場合は、エンド端趣も中筋でやる
                    //'pitch鉄筋（上弦）
                    setCalShukinTS(t, ref recYLall);
                }

                // The BB routine runs only when SWE_KBN reads "B" after IsNullSpace; with "E", a
                // positive dBENDP goes to the TE and BC routines below instead.
                if ((recYLall.uWS.uTetsuInfo.dBENDP > 0) && recYLall.uYLI.SWE_KBN.IsNullSpace() == "B")
                {
                    setCalShukinBB(t, ref recYLall);
                }

                if (recYLall.uWS.uTetsuInfo.dTEP > 0)
                {
                    setCalShukinTE(t, ref recYLall);
                }
                else if ((recYLall.uWS.uTetsuInfo.dBENDP > 0) &&
                    (recYLall.uYLI.SWE_KBN.IsNullSpace() == "E"))
                {
                    setCalShukinTE(t, ref recYLall);
                }
                if (recYLall.uWS.uTetsuInfo.dTCP > 0)
                {
                    setCalShukinTC(t, ref recYLall);
                }
                // As in the TS case, a bar that matches either slot of uShitaChuretsu is also sent
                // to setCalShukinBS when E_HANI_FLG is false.
                if (recYLall.uWS.uTetsuInfo.dBSP > 0)
                {
                    setCalShukinBS(t, ref recYLall);
                }
                else if ((recYLall.uWS.uShitaChuretsu.sZai1 == t.sZai & recYLall.uWS.uShitaChuretsu.iKei1 == t.iKei) &&
                    (recYLall.uYLI.E_HANI_FLG == false))
                {
                    //'重力の場合・・・中筋がなければ次の鉄筋から
                    setCalShukinBS(t, ref recYLall);
                }
                else if ((recYLall.uWS.uShitaChuretsu.sZai2 == t.sZai & recYLall.uWS.uShitaChuretsu.iKei2 == t.iKei) &&
                    (recYLall.uYLI.E_HANI_FLG == false))
                {
                    //'重力の場合・・・中筋がなければ次の鉄筋から
                    setCalShukinBS(t, ref recYLall);
                }
                if (recYLall.uWS.uTetsuInfo.dBEP > 0)
                {
                    setCalShukinBE(t, ref recYLall);
                }

                // BC runs when dBCP is positive or, failing that, when dBENDP is positive and
                // SWE_KBN is "E".
                if (recYLall.uWS.uTetsuInfo.dBCP > 0)
                {
                    setCalShukinBC(t, ref recYLall);
                }
                else if ((recYLall.uWS.uTetsuInfo.dBENDP > 0) &&
                    (recYLall.uYLI.SWE_KBN.IsNullSpace() == "E"))
                {
                    setCalShukinBC(t, ref recYLall);
                }
            }

            //'-----------"Ⅲ"専用
            //'順位⑥方立の計算
            //'a)上弦段（表）pitch 引張 LM
            //'b)上弦中（表）pitch 圧縮
            //'c)下弦段（表）pitch 引張 LM
            //'d)下弦中（表）pitch 圧縮
            switch (recYLall.uWS.iTanChoFlg)
            {
                //'＜座屈補強Ver7.6修正＞　短辺・長辺で中筋の扱いが異なる対応（重力式のみ）
                case 1:
                    // Any other iTanChoFlg value skips both routines.
                    setChuretsuTanpenZan(ref recYLall);
                    break;
                case 2:
                    setChuretsuChohenZan(ref recYLall);
                    break;
            }

            //'#1932 add 「付属端趣」項目追加対応 Start
            if (recYLall.uYLI.KATAKIN_FUYO_FLG == false)
            {
                //'追突用端趣等配置計算
                setCalKatakinData(ref recYLall);
            }
            //'#1932 add 「付属端趣」項目追加対応 End
        }

        /// <summary>
        /// トラス・歯止筋用の刃止筋設定
        /// </summary>
        private void setTrussAndHabadomeData(ref _typYLall recYLall)
        {
            // Adds at most one bar record. For BUI_CD 9 it adds a truss bar when HABADOME_KBN is
            // "S" or "W". For BUI_CD 2 it adds the same truss bar, or else a habadome bar built
            // from uYukaKijun settings. Other BUI_CD values add nothing.
            if (recYLall.uYLI.BUI_CD == 9)
            {
                if (recYLall.uYLI.HABADOME_KBN.IsNullSpace().In("S", "W"))
                {
                    setTrusskinSb(ref recYLall);
                }
            }
            else if (recYLall.uYLI.BUI_CD == 2)
            {
                if (recYLall.uYLI.HABADOME_KBN.IsNullSpace().In("S", "W"))
                {
                    setTrusskinSb(ref recYLall);
                }
                else if (uYukaKijun.SOBAN_HABADOME_TYPE == 1 &&
                    (decimal?)uYukaKijun.SOBAN_HABADOME_ATSU <=
                    recYLall.uYLI.ATSU_METER * 10000 / 10 && uYukaKijun.SOBAN_HABADOME_PITCH > 0)
                {
                    // Reached only when SOBAN_HABADOME_TYPE is 1, the pitch is positive, and
                    // SOBAN_HABADOME_ATSU is at most ATSU_METER * 10000 / 10, i.e. times 1000
                    // (0.15 gives 150). A null thickness makes the lifted comparison false and
                    // skips the bar. The positive-pitch test also keeps the division in
                    // setHabadomekinSb away from zero.
                    setHabadomekinSb(ref recYLall);
                }
            }
        }

        /// <summary>
        /// トラス筋（SB鉄筋）シート設定
        /// </summary>
        private void setTrusskinSb(ref _typYLall recYLall)
        {
            // Builds the truss bar record. Its length comes from the concrete thickness, and its
            // count from the inner span in each direction divided by HABADOME_PITCH_METER, times
            // TANPEN_SU and CHOHEN_SU.
            UdtKeisan uKeisan;
            decimal wTR_A_NUM;
            decimal wKariA_LEN;


            // "S" uses the thickness once and "W" uses it twice, before MRnd20; the default 0 is
            // not reached from setTrussAndHabadomeData, which calls this only for "S" or "W".
            switch (recYLall.uYLI.HABADOME_KBN.IsNullSpace())
            {
                case "S":
                    wKariA_LEN = recYLall.uYSK.CON_ATSU.MRnd20();
                    break;

                case "W":
                    wKariA_LEN = CommonUtility.MRnd20((recYLall.uYSK.CON_ATSU ?? 0) * 2);
                    break;

                default:
                    wKariA_LEN = 0;
                    break;
            }

            uKeisan = getKeisanRrecord(recYLall);

            decimal wUchi_Pitch_Tanpen;
            decimal wUchi_Pitch_Chohen;
            wUchi_Pitch_Tanpen = recYLall.uYSK.TANPEN_UCHI_SUNPO_METER ?? 0;
            wUchi_Pitch_Chohen = recYLall.uYSK.CHOHEN_UCHI_SUNPO_METER ?? 0;
            decimal wUchi_Pitch_Suryo_Tanpen;
            decimal wUchi_Pitch_Suryo_Chohen;
            wUchi_Pitch_Suryo_Tanpen = recYLall.uYSK.TANPEN_SU ?? 0;
            wUchi_Pitch_Suryo_Chohen = recYLall.uYSK.CHOHEN_SU ?? 0;
            // With the flag set, each direction counts 1 + round(span / pitch); otherwise
            // round(span / pitch), with halves rounded away from zero. For example, spans 3.0 and
            // 4.5 at pitch 0.3 give 11 * 16 = 176 with the flag and 10 * 15 = 150 without. A zero
            // span or zero pitch gives 0 for that direction, so the product is 0.
            // HABADOME_PITCH_METER must have a value, because .Value throws on null.
            if (keisanJoken.YUKA_HABADOME_HON_KASAN_FLG ?? false)
            {
                //#2415 mod 両端配置で本数に誤差が出る不具合対応
                //ＷＳの仕様書写：＝（椅子筋が出来ている「スパン－椅子筋のピッチ（Max最終筋間隔）」を(程酒転Pitch)で割り +1）x（超過Pitch)
                decimal wTR_A_NUM1, wTR_A_NUM2;
                wTR_A_NUM1 = (wUchi_Pitch_Tanpen == 0 || recYLall.uYLI.HABADOME_PITCH_METER.Value == 0
                    ? 0
                    : 1 + Math.Round(wUchi_Pitch_Tanpen / recYLall.uYLI.HABADOME_PITCH_METER.Value, 0, MidpointRounding.AwayFromZero)
                    );
                wTR_A_NUM2 = (wUchi_Pitch_Chohen == 0 || recYLall.uYLI.HABADOME_PITCH_METER.Value == 0
                    ? 0
                    : 1 + Math.Round(wUchi_Pitch_Chohen / recYLall.uYLI.HABADOME_PITCH_METER.Value, 0, MidpointRounding.AwayFromZero)
                    );
                wTR_A_NUM = wTR_A_NUM1 * wTR_A_NUM2;
            }
            else
            {
                decimal wTR_A_NUM1, wTR_A_NUM2;
                wTR_A_NUM1 = (wUchi_Pitch_Tanpen == 0 || recYLall.uYLI.HABADOME_PITCH_METER.Value == 0
                    ? 0
                    : Math.Round(wUchi_Pitch_Tanpen / recYLall.uYLI.HABADOME_PITCH_METER.Value, 0, MidpointRounding.AwayFromZero)
                    );
                wTR_A_NUM2 = (wUchi_Pitch_Chohen == 0 || recYLall.uYLI.HABADOME_PITCH_METER.Value == 0
                    ? 0
                    : Math.Round(wUchi_Pitch_Chohen / recYLall.uYLI.HABADOME_PITCH_METER.Value, 0, MidpointRounding.AwayFromZero)
                    );
                wTR_A_NUM = wTR_A_NUM1 * wTR_A_NUM2;
            }
            // Multiplies by the two repeat counts, e.g. 176 * 2 * 1 = 352.
            wTR_A_NUM = wTR_A_NUM * wUchi_Pitch_Suryo_Tanpen * wUchi_Pitch_Suryo_Chohen;
            uKeisan.TEKIN_NM = getTekinName(64);
            //'64:トラス筋SB
            uKeisan.ZAI_CD = recYLall.uYLI.HABADOME_ZAI_CD;
            uKeisan.TEKIN_KEI = recYLall.uYLI.HABADOME_KEI;
            uKeisan.TEKIN_LEN = wKariA_LEN;
            uKeisan.MIGI_TEI_LEN = 0;
            uKeisan.HIDARI_TEI_LEN = 0;
            uKeisan.TEI_LEN = 0;
            uKeisan.TGT_KASHO = 0;
            // The int cast drops any fraction left after multiplying by the counts.
            uKeisan.TEKIN_HON = (int)wTR_A_NUM;
            uKeisan.TGT_LEN = 0;
            // These three assignments must stay in this order and after every field above: the
            // total length receives the whole record, the converted length is derived from the
            // total, and the quantity receives the record with both filled.
            uKeisan.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(uKeisan);
            uKeisan.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(uKeisan.TEKIN_TOTAL_LEN);
            uKeisan.TEKIN_SURYO = GetCalcTekinSuryoTM20(uKeisan);
            setYSTknMeisaiTbl(uKeisan, ref recYLall);
        }

        /// <summary>
        ///  歯止め筋シート設定
        /// </summary>
        private void setHabadomekinSb(ref _typYLall recYLall)
        {
            // Builds the habadome bar record from the uYukaKijun material, diameter and pitch.
            // Counting follows setTrusskinSb, but the length is the MRnd20 concrete thickness
            // without doubling.
            UdtKeisan uKeisan;
            decimal wH_A_NUM;
            decimal wA_PITCH;
            decimal wUchi_Pitch_Tanpen;
            decimal wUchi_Pitch_Chohen;
            decimal wUchi_Pitch_Suryo_Tanpen;
            decimal wUchi_Pitch_Suryo_Chohen;
            // SOBAN_HABADOME_PITCH is divided by 100 to match the spans, e.g. 30 gives 0.3.
            wA_PITCH = (uYukaKijun.SOBAN_HABADOME_PITCH ?? 0) / 100m;
            wUchi_Pitch_Tanpen = recYLall.uYSK.TANPEN_UCHI_SUNPO_METER ?? 0;
            wUchi_Pitch_Chohen = recYLall.uYSK.CHOHEN_UCHI_SUNPO_METER ?? 0;
            wUchi_Pitch_Suryo_Tanpen = recYLall.uYSK.TANPEN_SU ?? 0;
            wUchi_Pitch_Suryo_Chohen = recYLall.uYSK.CHOHEN_SU ?? 0;
            uKeisan = getKeisanRrecord(recYLall);
            //'366
            if (keisanJoken.YUKA_HABADOME_HON_KASAN_FLG ?? false)
            {
                decimal wH_A_NUM1, wH_A_NUM2;
                wH_A_NUM1 = (wUchi_Pitch_Tanpen == 0 || wA_PITCH == 0
                    ? 0
                    : 1 + Math.Round(wUchi_Pitch_Tanpen / wA_PITCH, 0, MidpointRounding.AwayFromZero)
                    );
                wH_A_NUM2 = (wUchi_Pitch_Chohen == 0 || wA_PITCH == 0
                    ? 0
                    : 1 + Math.Round(wUchi_Pitch_Chohen / wA_PITCH, 0, MidpointRounding.AwayFromZero)
                    );
                wH_A_NUM = wH_A_NUM1 * wH_A_NUM2;
                wH_A_NUM = wH_A_NUM * wUchi_Pitch_Suryo_Tanpen * wUchi_Pitch_Suryo_Chohen;
            }
            else
            {
                // This branch has no zero test; setTrussAndHabadomeData calls this method only
                // when SOBAN_HABADOME_PITCH is positive, so wA_PITCH is not zero here. For
                // example, spans 3.0 and 4.5 at 0.3 give 10 * 15 = 150 before the repeat counts.
                wH_A_NUM = Math.Round(wUchi_Pitch_Tanpen / wA_PITCH, 0, MidpointRounding.AwayFromZero);
                wH_A_NUM *= Math.Round(wUchi_Pitch_Chohen / wA_PITCH, 0, MidpointRounding.AwayFromZero);
                wH_A_NUM = wH_A_NUM * wUchi_Pitch_Suryo_Tanpen * wUchi_Pitch_Suryo_Chohen;
            }
            //'366
            uKeisan.TEKIN_NM = getTekinName(21);
            //'21:三角スB鉄筋
            uKeisan.ZAI_CD = uYukaKijun.SOBAN_HABADOME_ZAI_CD;
            uKeisan.TEKIN_KEI = uYukaKijun.SOBAN_HABADOME_KEI;
            uKeisan.TEKIN_LEN = recYLall.uYSK.CON_ATSU.MRnd20();
            uKeisan.MIGI_TEI_LEN = 0;
            uKeisan.HIDARI_TEI_LEN = 0;
            uKeisan.TEI_LEN = 0;
            uKeisan.TGT_KASHO = 0;
            uKeisan.TEKIN_HON = (int)wH_A_NUM;
            uKeisan.TGT_LEN = 0;
            // Same ordering rule as in setTrusskinSb.
            uKeisan.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(uKeisan);
            uKeisan.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(uKeisan.TEKIN_TOTAL_LEN);
            uKeisan.TEKIN_SURYO = GetCalcTekinSuryoTM20(uKeisan);
            setYSTknMeisaiTbl(uKeisan, ref recYLall);
        }

        //'順位⑫　方杖補強筋
        private void setKatamochiHokyokinData(ref _typYLall recYLall)
        {
            // Adds a Katamochi reinforcement record only when SWE_KBN is exactly "S" or "W" and
            // KATA_SHIJI_KBN turns into a nonzero number through intStringToNum. A null SWE_KBN
            // falls to the default case and returns.
            var wZai = string.Empty;
            var wKei = 0;

            switch (recYLall.uYLI.SWE_KBN)
            {
                case "S":
                case "W":
                    break;
                default:
                    return;
            }

            //'方杖指示記号
            if (intStringToNum(recYLall.uYLI.KATA_SHIJI_KBN, 0) == 0)
            {
                return;
            }

            // setKatamochiHokyoZaiKei fills wZai and wKei by reference, so it must run before the
            // record is built from them.
            setKatamochiHokyoZaiKei(ref wZai, ref wKei, ref recYLall);
            setKatamochiHokyokinSb(wZai, wKei, ref recYLall);
        }

        //#954 mod 方杖補強筋位置変更に関する修正

        /// <summary>
        /// 方杖補強筋 KeiはNullable
        /// </summary>
        private void setKatamochiHokyokinSb(string sZai, int? iKei, ref _typYLall recYLall)
        {
            // Builds the record with BUZAI_CD 3 and the given material and diameter; iKei may be
            // null and goes into TEKIN_KEI as it is.
            UdtKeisan uKeisan;
            uKeisan = getKeisanRrecord(recYLall);
            uKeisan.BUZAI_CD = 3;
            uKeisan.TEKIN_NM = getTekinName(22);
            uKeisan.ZAI_CD = sZai;
            uKeisan.TEKIN_KEI = iKei;
            uKeisan.HIDARI_TEI_LEN = 0;
            uKeisan.MIGI_TEI_LEN = 0;
            uKeisan.TEI_LEN = 0;
            uKeisan.TGT_KASHO = 0;
            uKeisan.TGT_LEN = 0;
            // The length is computed from the record after material and diameter are set, and the
            // count from recYLall. Total length, converted length and quantity then follow in the
            // same order as in the other records.
            uKeisan.TEKIN_LEN = calYSKatamochiHokyoTekinLen(uKeisan, recYLall);
            uKeisan.TEKIN_HON = calYSKatamochiHokyoTekinHon(recYLall);
            uKeisan.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(uKeisan);
            uKeisan.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(uKeisan.TEKIN_TOTAL_LEN);
            uKeisan.TEKIN_SURYO = GetCalcTekinSuryoTM20(uKeisan);
            setYSTknMeisaiTbl(uKeisan, ref recYLall);
        }
    }
}
