/*
 * Works out reinforcement parameters for a floor record and passes them to setCalShukinSb2, one
 * call per qualifying bar group. The record travels by ref through every method, and some methods
 * write fields of uWS.uTetsuInfo just before or instead of the call. Each routine picks its
 * arguments from the same few inputs: uWS.iTanChoFlg (1 or 2), uYLI.BUI_CD (9, 2 or other), and,
 * in the first methods, uYLI.E_HANI_FLG and the uWS.uCr status fields. setCalKatakinData first
 * finds the largest size across six bar groups, then hands it to setCalShukinKatakin.
 * getCalVoidBntCheck1 classifies two pitches and returns a value the caller uses separately.
 */
using Microsoft.VisualBasic;
using static K_RC_SERVER.Calc.N010_YukaShiryoKeisan;
using System.Runtime;

namespace K_RC_SERVER.Calc
{
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// Handles four groups in a fixed order: upper slot 1, upper slot 2, lower slot 1, lower
        /// slot 2. A group is sent to setCalShukinSb2 only when its uCr status field is 0 and its
        /// count is above zero. A null count is treated as 0, so that group is skipped. dCYUPIT is
        /// written right before each call, and each later group overwrites it, so afterwards it
        /// holds the value from the last group that ran.
        /// </summary>
        private void setChuretsuTanpenZan(ref _typYLall recYLall)
        {
            if (recYLall.uWS.uCr.iC_STS1 == 0)
            {
                if ((recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_1 ?? 0) > 0)
                {
                    // The pitch doubles when the other slot of the same layer also has a count.
                    // For example, a 0.2 pitch with both upper counts set gives 0.4. KEI_2 is
                    // compared without ??, so a null KEI_2 is not equal to 0 and takes the doubled
                    // branch.
                    if (recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_2 == 0)
                    {
                        recYLall.uWS.uTetsuInfo.dCYUPIT = (decimal)recYLall.uYLI.TANPEN_UWA_CHURETSU_PITCH_METER;
                    }
                    else
                    {
                        recYLall.uWS.uTetsuInfo.dCYUPIT = (decimal)recYLall.uYLI.TANPEN_UWA_CHURETSU_PITCH_METER * 2;
                    }

                    // A null E_HANI_FLG counts as false and leads to the fourth argument 1. When
                    // the flag is true, only BUI_CD 9 and 2 make a call, and any other code sends
                    // nothing for this group.
                    if ((recYLall.uYLI.E_HANI_FLG ?? false))
                    {
                        if (recYLall.uYLI.BUI_CD == 9)
                        {
                            // For upper groups, BUI_CD 9 gives the fourth argument 3 and BUI_CD 2
                            // gives 5. The lower groups below swap these values.
                            setCalShukinSb2(getTekinName(1), recYLall.uYLI.TANPEN_UWA_CHURETSU_ZAI_CD_1, (int)recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_1, 3, 6, 16, 14, 33, ref recYLall);
                        }
                        else if (recYLall.uYLI.BUI_CD == 2)
                        {
                            setCalShukinSb2(getTekinName(1), recYLall.uYLI.TANPEN_UWA_CHURETSU_ZAI_CD_1, (int)recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_1, 5, 6, 16, 14, 33, ref recYLall);
                        }
                    }
                    else
                    {
                        setCalShukinSb2(getTekinName(1), recYLall.uYLI.TANPEN_UWA_CHURETSU_ZAI_CD_1, (int)recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_1, 1, 6, 16, 14, 33, ref recYLall);
                    }
                }
            }

            // The second upper slot mirrors the first with the slots reversed. Here KEI_1 goes
            // through ??, so a null KEI_1 counts as empty and keeps the single pitch.
            if (recYLall.uWS.uCr.iC_STS2 == 0)
            {
                if ((recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_2 ?? 0) > 0)
                {
                    if ((recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_1 ?? 0) == 0)
                    {
                        recYLall.uWS.uTetsuInfo.dCYUPIT = (decimal)recYLall.uYLI.TANPEN_UWA_CHURETSU_PITCH_METER;
                    }
                    else
                    {
                        recYLall.uWS.uTetsuInfo.dCYUPIT = (decimal)recYLall.uYLI.TANPEN_UWA_CHURETSU_PITCH_METER * 2;
                    }

                    if ((recYLall.uYLI.E_HANI_FLG ?? false))
                    {
                        if (recYLall.uYLI.BUI_CD == 9)
                        {
                            setCalShukinSb2(getTekinName(1), recYLall.uYLI.TANPEN_UWA_CHURETSU_ZAI_CD_2, (int)recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_2, 3, 6, 16, 14, 33, ref recYLall);
                        }
                        else if (recYLall.uYLI.BUI_CD == 2)
                        {
                            setCalShukinSb2(getTekinName(1), recYLall.uYLI.TANPEN_UWA_CHURETSU_ZAI_CD_2, (int)recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_2, 5, 6, 16, 14, 33, ref recYLall);
                        }
                    }
                    else
                    {
                        setCalShukinSb2(getTekinName(1), recYLall.uYLI.TANPEN_UWA_CHURETSU_ZAI_CD_2, (int)recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_2, 1, 6, 16, 14, 33, ref recYLall);
                    }
                }
            }

            // Lower groups use name index 3 with the argument bundle 7, 16, 15 and the last
            // argument 34. Upper groups use index 1 with 6, 16, 14 and 33.
            if (recYLall.uWS.uCr.iC_SBS1 == 0)
            {
                if ((recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_1 ?? 0) > 0)
                {
                    if (recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_2 == 0)
                    {
                        recYLall.uWS.uTetsuInfo.dCYUPIT = (decimal)recYLall.uYLI.TANPEN_SHITA_CHURETSU_PITCH_METER;
                    }
                    else
                    {
                        recYLall.uWS.uTetsuInfo.dCYUPIT = (decimal)recYLall.uYLI.TANPEN_SHITA_CHURETSU_PITCH_METER * 2;
                    }

                    if ((recYLall.uYLI.E_HANI_FLG ?? false))
                    {
                        // The values are reversed from the upper groups: BUI_CD 9 takes 5 and
                        // BUI_CD 2 takes 3.
                        if (recYLall.uYLI.BUI_CD == 9)
                        {
                            setCalShukinSb2(getTekinName(3), recYLall.uYLI.TANPEN_SHITA_CHURETSU_ZAI_CD_1, (int)recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_1, 5, 7, 16, 15, 34, ref recYLall);
                        }
                        else if (recYLall.uYLI.BUI_CD == 2)
                        {
                            setCalShukinSb2(getTekinName(3), recYLall.uYLI.TANPEN_SHITA_CHURETSU_ZAI_CD_1, (int)recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_1, 3, 7, 16, 15, 34, ref recYLall);
                        }
                    }
                    else
                    {
                        setCalShukinSb2(getTekinName(3), recYLall.uYLI.TANPEN_SHITA_CHURETSU_ZAI_CD_1, (int)recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_1, 1, 7, 16, 15, 34, ref recYLall);
                    }
                }
            }

            if (recYLall.uWS.uCr.iC_SBS2 == 0)
            {
                if ((recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_2 ?? 0) > 0)
                {
                    // No ?? is used here, unlike the upper second slot, so a null KEI_1 compares
                    // unequal to 0 and doubles the pitch.
                    if (recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_1 == 0)
                    {
                        recYLall.uWS.uTetsuInfo.dCYUPIT = (decimal)recYLall.uYLI.TANPEN_SHITA_CHURETSU_PITCH_METER;
                    }
                    else
                    {
                        recYLall.uWS.uTetsuInfo.dCYUPIT = (decimal)recYLall.uYLI.TANPEN_SHITA_CHURETSU_PITCH_METER * 2;
                    }

                    if ((recYLall.uYLI.E_HANI_FLG ?? false))
                    {
                        if (recYLall.uYLI.BUI_CD == 9)
                        {
                            setCalShukinSb2(getTekinName(3), recYLall.uYLI.TANPEN_SHITA_CHURETSU_ZAI_CD_2, (int)recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_2, 5, 7, 16, 15, 34, ref recYLall);
                        }
                        else if (recYLall.uYLI.BUI_CD == 2)
                        {
                            setCalShukinSb2(getTekinName(3), recYLall.uYLI.TANPEN_SHITA_CHURETSU_ZAI_CD_2, (int)recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_2, 3, 7, 16, 15, 34, ref recYLall);
                        }
                    }
                    else
                    {
                        setCalShukinSb2(getTekinName(3), recYLall.uYLI.TANPEN_SHITA_CHURETSU_ZAI_CD_2, (int)recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_2, 1, 7, 16, 15, 34, ref recYLall);
                    }
                }
            }
        }

        /// <summary>
        /// Raises iK_Kei and sZai to the larger size held in either slot of one group. A slot with
        /// size 0 counts as empty. The comparison is strict, so a tie keeps what is already held,
        /// and slot 1 is checked before slot 2.
        /// </summary>
        private void chkCalKatakinBui(_typCalBui uCalBui, ref string sK_Zai, ref int iK_Kei)
        {
            if ((uCalBui.iKei1 != 0) && (uCalBui.iKei1 > iK_Kei))
            {
                sK_Zai = uCalBui.sZai1;
                iK_Kei = uCalBui.iKei1;
            }

            if ((uCalBui.iKei2 != 0) && (uCalBui.iKei2 > iK_Kei))
            {
                sK_Zai = uCalBui.sZai2;
                iK_Kei = uCalBui.iKei2;
            }
        }
        /// <summary>
        /// Finds the largest size across the six upper and lower groups and adjusts small sizes. It
        /// then hands the size and its material code to setCalShukinKatakin.
        /// </summary>
        private void setCalKatakinData(ref _typYLall recYLall)
        {
            // Both start empty. If every group has size 0, "" and 0 reach setCalShukinKatakin
            // unchanged, because 0 matches none of the adjustment cases.
            var sKzai = "";
            var iKkei = 0;
            // The order of these calls decides which material wins a tie, since an equal size
            // found later does not replace one found earlier.
            chkCalKatakinBui(recYLall.uWS.uUeTan, ref sKzai, ref iKkei);
            chkCalKatakinBui(recYLall.uWS.uUeChuo, ref sKzai, ref iKkei);
            chkCalKatakinBui(recYLall.uWS.uUeChuretsu, ref sKzai, ref iKkei);
            chkCalKatakinBui(recYLall.uWS.uShitaTan, ref sKzai, ref iKkei);
            chkCalKatakinBui(recYLall.uWS.uShitaChuo, ref sKzai, ref iKkei);
            chkCalKatakinBui(recYLall.uWS.uShitaChuretsu, ref sKzai, ref iKkei);

            // Sizes of 13 and above pass through unchanged. Sizes 9 and 10 become 13. Size 6
            // becomes 10 or 9 depending on GetTekinKbn. Any other size below 13 is kept.
            if (iKkei < 13)
            {
                if (iKkei == 9 || iKkei == 10)
                {
                    iKkei = 13;
                }
                else if (iKkei == 6)
                {
                    // This runs a single pass, so a 6 mapped to 9 or 10 here is not raised again
                    // to 13. A code other than "1" or "0" leaves the size at 6.
                    switch (GetTekinKbn(sKzai))
                    {
                        case "1":
                            iKkei = 10;
                            break;
                        case "0":
                            iKkei = 9;
                            break;
                    }
                }
            }

            setCalShukinKatakin(sKzai, iKkei, ref recYLall);
        }
        /// <summary>
        /// Sends one call whose name index is 15 for iTanChoFlg 1 and 16 for iTanChoFlg 2. BUI_CD 9
        /// takes the bundle 6, 16, 14 and BUI_CD 2 takes 7, 16, 15, both with the last argument 30.
        /// Any other flag or code sends nothing.
        /// </summary>
        private void setCalShukinKatakin(string sZai, int iKei, ref _typYLall recYLall)
        {
            switch (recYLall.uWS.iTanChoFlg) {
            case 1:
                if (recYLall.uYLI.BUI_CD == 9)
                {
                    setCalShukinSb2(getTekinName(15), sZai, iKei, 1, 6, 16, 14, 30, ref recYLall);
                }
                else if (recYLall.uYLI.BUI_CD == 2)
                {
                    setCalShukinSb2(getTekinName(15), sZai, iKei, 1, 7, 16, 15, 30, ref recYLall);
                }
                break;
            case 2:
                if (recYLall.uYLI.BUI_CD == 9)
                {
                    setCalShukinSb2(getTekinName(16), sZai, iKei, 1, 6, 16, 14, 30, ref recYLall);
                }
                else if (recYLall.uYLI.BUI_CD == 2)
                {
                    setCalShukinSb2(getTekinName(16), sZai, iKei, 1, 7, 16, 15, 30, ref recYLall);
                }
                break;
            }
        }
        /// <summary>
        /// Repeats the lower slot 2 call of setChuretsuTanpenZan without the status check, the
        /// count check or the dCYUPIT update. The (int) cast on the nullable count throws if it is
        /// null, so the caller must ensure it has a value.
        /// </summary>
        private void setChuretsuChohenZanSb(_typYLall recYLall)
        {
            // BUI_CD 9 gives 5 and BUI_CD 2 gives 3. With the flag true and any other code,
            // nothing is sent. A false or null flag gives 1.
            if ((recYLall.uYLI.E_HANI_FLG ?? false))
            {
                if (recYLall.uYLI.BUI_CD == 9)
                {
                    setCalShukinSb2(getTekinName(3), recYLall.uYLI.TANPEN_SHITA_CHURETSU_ZAI_CD_2, (int)recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_2, 5, 7, 16, 15, 34, ref recYLall);
                }
                else if (recYLall.uYLI.BUI_CD == 2)
                {
                    setCalShukinSb2(getTekinName(3), recYLall.uYLI.TANPEN_SHITA_CHURETSU_ZAI_CD_2, (int)recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_2, 3, 7, 16, 15, 34, ref recYLall);
                }
            }
            else
            {
                setCalShukinSb2(getTekinName(3), recYLall.uYLI.TANPEN_SHITA_CHURETSU_ZAI_CD_2, (int)recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_2, 1, 7, 16, 15, 34, ref recYLall);
            }
        }

        /// <summary>
        /// Has the same four-group structure as setChuretsuTanpenZan, using the CHOHEN fields and
        /// the iC_L* status fields, and it has no E_HANI_FLG or BUI_CD branching. Every call uses
        /// the fourth argument 1.
        /// </summary>
        private void setChuretsuChohenZan(ref _typYLall recYLall)
        {
            if (recYLall.uWS.uCr.iC_LTS1 == 0)
            {
                if ((recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_1 ?? 0) > 0)
                {
                    if (recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_2 == 0)
                    {
                        recYLall.uWS.uTetsuInfo.dCYUPIT = (decimal)recYLall.uYLI.CHOHEN_UWA_CHURETSU_PITCH_METER;
                    }
                    else
                    {
                        recYLall.uWS.uTetsuInfo.dCYUPIT = (decimal)recYLall.uYLI.CHOHEN_UWA_CHURETSU_PITCH_METER * 2;
                    }
                    // Upper groups use name index 2 with the bundle 6, 16, 14. Lower groups use
                    // index 4 with 7, 16, 15.
                    setCalShukinSb2(getTekinName(2), recYLall.uYLI.CHOHEN_UWA_CHURETSU_ZAI_CD_1, (int)recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_1, 1, 6, 16, 14, 33, ref recYLall);
                }
            }

            if (recYLall.uWS.uCr.iC_LTS2 == 0)
            {
                if ((recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_2 ?? 0) > 0)
                {
                    if (recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_1 == 0)
                    {
                        recYLall.uWS.uTetsuInfo.dCYUPIT = (decimal)recYLall.uYLI.CHOHEN_UWA_CHURETSU_PITCH_METER;
                    }
                    else
                    {
                        recYLall.uWS.uTetsuInfo.dCYUPIT = (decimal)recYLall.uYLI.CHOHEN_UWA_CHURETSU_PITCH_METER * 2;
                    }
                    setCalShukinSb2(getTekinName(2), recYLall.uYLI.CHOHEN_UWA_CHURETSU_ZAI_CD_2, (int)recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_2, 1, 6, 16, 14, 33, ref recYLall);
                }
            }

            if (recYLall.uWS.uCr.iC_LBS1 == 0)
            {
                if ((recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_1 ?? 0) > 0)
                {
                    if (recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_2 == 0)
                    {
                        recYLall.uWS.uTetsuInfo.dCYUPIT = (decimal)recYLall.uYLI.CHOHEN_SHITA_CHURETSU_PITCH_METER;
                    }
                    else
                    {
                        recYLall.uWS.uTetsuInfo.dCYUPIT = (decimal)recYLall.uYLI.CHOHEN_SHITA_CHURETSU_PITCH_METER * 2;
                    }
                    setCalShukinSb2(getTekinName(4), recYLall.uYLI.CHOHEN_SHITA_CHURETSU_ZAI_CD_1, (int)recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_1, 1, 7, 16, 15, 34, ref recYLall);
                }
            }

            if (recYLall.uWS.uCr.iC_LBS2 == 0)
            {
                if ((recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_2 ?? 0) > 0)
                {
                    if (recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_1 == 0)
                    {
                        recYLall.uWS.uTetsuInfo.dCYUPIT = (decimal)recYLall.uYLI.CHOHEN_SHITA_CHURETSU_PITCH_METER;
                    }
                    else
                    {
                        recYLall.uWS.uTetsuInfo.dCYUPIT = (decimal)recYLall.uYLI.CHOHEN_SHITA_CHURETSU_PITCH_METER * 2;
                    }
                    setCalShukinSb2(getTekinName(4), recYLall.uYLI.CHOHEN_SHITA_CHURETSU_ZAI_CD_2, (int)recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_2, 1, 7, 16, 15, 34, ref recYLall);
                }
            }
        }
        /// <summary>
        /// In this file each name index is tied to one argument bundle: 1 and 2 go with 6, 16, 14;
        /// 3 and 4 with 7, 16, 15; 7 and 8 with 10, 17, 14; 9 and 10 with 11, 18, 14; 11 and 12
        /// with 12, 19, 15; 13 and 14 with 13, 18, 15. iTanChoFlg 1 picks the odd index and
        /// iTanChoFlg 2 the next even one. Keep these pairings when editing any of these calls.
        /// </summary>
        private void setCalShukinTS(_typCalVoidBnt uitem, ref _typYLall recYLall)
        {
            // For this item, BUI_CD 9 takes the 1/2 pair and BUI_CD 2 takes the 3/4 pair, with the
            // last argument 23. Any other code, or a flag other than 1 or 2, sends nothing.
            switch (recYLall.uWS.iTanChoFlg)
            {
                case 1:
                    if (recYLall.uYLI.BUI_CD == 9)
                    {
                        setCalShukinSb2(getTekinName(1), uitem.sZai, uitem.iKei, 1, 6, 16, 14, 23, ref recYLall);
                    }
                    else if (recYLall.uYLI.BUI_CD == 2)
                    {
                        setCalShukinSb2(getTekinName(3), uitem.sZai, uitem.iKei, 1, 7, 16, 15, 23, ref recYLall);
                    }
                    break;
                case 2:
                    if (recYLall.uYLI.BUI_CD == 9)
                    {
                        setCalShukinSb2(getTekinName(2), uitem.sZai, uitem.iKei, 1, 6, 16, 14, 23, ref recYLall);
                    }
                    else if (recYLall.uYLI.BUI_CD == 2)
                    {
                        setCalShukinSb2(getTekinName(4), uitem.sZai, uitem.iKei, 1, 7, 16, 15, 23, ref recYLall);
                    }
                    break;
            }
        }
        /// <summary>
        /// Uses the 5/6 name pair with the fourth argument 2, the last argument 24 and the same
        /// bundle per BUI_CD as setCalShukinTS. Only codes 9 and 2 produce a call.
        /// </summary>
        private void setCalShukinBB(_typCalVoidBnt uitem, ref _typYLall recYLall)
        {
            switch (recYLall.uWS.iTanChoFlg)
            {
                case 1:
                    if (recYLall.uYLI.BUI_CD == 9)
                    {
                        setCalShukinSb2(getTekinName(5), uitem.sZai, uitem.iKei, 2, 6, 16, 14, 24, ref recYLall);
                    }
                    else if (recYLall.uYLI.BUI_CD == 2)
                    {
                        setCalShukinSb2(getTekinName(5), uitem.sZai, uitem.iKei, 2, 7, 16, 15, 24, ref recYLall);
                    }
                    break;
                case 2:
                    if (recYLall.uYLI.BUI_CD == 9)
                    {
                        setCalShukinSb2(getTekinName(6), uitem.sZai, uitem.iKei, 2, 6, 16, 14, 24, ref recYLall);
                    }
                    else if (recYLall.uYLI.BUI_CD == 2)
                    {
                        setCalShukinSb2(getTekinName(6), uitem.sZai, uitem.iKei, 2, 7, 16, 15, 24, ref recYLall);
                    }
                    break;
            }
        }
        /// <summary>
        /// Here the branch is 9 versus everything else, not 9 versus 2, so every BUI_CD other than
        /// 9 takes the 11/12 pair. BUI_CD 9 takes the 7/8 pair with the fourth argument 3. The last
        /// argument is 31.
        /// </summary>
        private void setCalShukinTE(_typCalVoidBnt uitem, ref _typYLall recYLall)
        {
            string cName;
            switch (recYLall.uWS.iTanChoFlg)
            {
                case 1:
                    if (recYLall.uYLI.BUI_CD == 9)
                    {
                        cName = getTekinName(7);
                        setCalShukinSb2(cName, uitem.sZai, uitem.iKei, 3, 10, 17, 14, 31, ref recYLall);

                    }
                    else
                    {
                        setCalShukinSb2(getTekinName(11), uitem.sZai, uitem.iKei, 5, 12, 19, 15, 31, ref recYLall);
                    }
                    break;
                case 2:
                    if (recYLall.uYLI.BUI_CD == 9)
                    {
                        setCalShukinSb2(getTekinName(8), uitem.sZai, uitem.iKei, 3, 10, 17, 14, 31, ref recYLall);
                    }
                    else
                    {
                        setCalShukinSb2(getTekinName(12), uitem.sZai, uitem.iKei, 5, 12, 19, 15, 31, ref recYLall);
                    }
                    break;
            }
        }
        /// <summary>
        /// BUI_CD 9 takes the 9/10 pair and every other code takes the 13/14 pair, both with the
        /// fourth argument 4 and the last argument 26.
        /// </summary>
        private void setCalShukinTC(_typCalVoidBnt uitem, ref _typYLall recYLall)
        {
            switch (recYLall.uWS.iTanChoFlg)
            {
                case 1:
                    if (recYLall.uYLI.BUI_CD == 9)
                    {
                        setCalShukinSb2(getTekinName(9), uitem.sZai, uitem.iKei, 4, 11, 18, 14, 26, ref recYLall);
                    }
                    else
                    {
                        setCalShukinSb2(getTekinName(13), uitem.sZai, uitem.iKei, 4, 13, 18, 15, 26, ref recYLall);
                    }
                    break;
                case 2:
                    if (recYLall.uYLI.BUI_CD == 9)
                    {
                        setCalShukinSb2(getTekinName(10), uitem.sZai, uitem.iKei, 4, 11, 18, 14, 26, ref recYLall);
                    }
                    else
                    {
                        setCalShukinSb2(getTekinName(14), uitem.sZai, uitem.iKei, 4, 13, 18, 15, 26, ref recYLall);
                    }
                    break;
            }
        }
        /// <summary>
        /// Swaps setCalShukinTS's choice by BUI_CD: code 9 gets the 3/4 pair and every other code
        /// gets the 1/2 pair, with the last argument 27.
        /// </summary>
        private void setCalShukinBS(_typCalVoidBnt uitem, ref _typYLall recYLall)
        {
            switch (recYLall.uWS.iTanChoFlg)
            {
                case 1:
                    if (recYLall.uYLI.BUI_CD == 9)
                    {
                        setCalShukinSb2(getTekinName(3), uitem.sZai, uitem.iKei, 1, 7, 16, 15, 27, ref recYLall);
                    }
                    else
                    {
                        setCalShukinSb2(getTekinName(1), uitem.sZai, uitem.iKei, 1, 6, 16, 14, 27, ref recYLall);
                    }
                    break;
                case 2:
                    if (recYLall.uYLI.BUI_CD == 9)
                    {
                        setCalShukinSb2(getTekinName(4), uitem.sZai, uitem.iKei, 1, 7, 16, 15, 27, ref recYLall);
                    }
                    else
                    {
                        setCalShukinSb2(getTekinName(2), uitem.sZai, uitem.iKei, 1, 6, 16, 14, 27, ref recYLall);
                    }
                    break;
            }
        }
        /// <summary>
        /// Swaps setCalShukinTE's choice: code 9 gets the 11/12 pair with 5, and every other code
        /// gets the 7/8 pair with 3. The last argument is 28.
        /// </summary>
        private void setCalShukinBE(_typCalVoidBnt uitem, ref _typYLall recYLall)
        {
            switch (recYLall.uWS.iTanChoFlg)
            {
                case 1:
                    if (recYLall.uYLI.BUI_CD == 9)
                    {
                        setCalShukinSb2(getTekinName(11), uitem.sZai, uitem.iKei, 5, 12, 19, 15, 28, ref recYLall);
                    }
                    else
                    {
                        setCalShukinSb2(getTekinName(7), uitem.sZai, uitem.iKei, 3, 10, 17, 14, 28, ref recYLall);
                    }
                    break;
                case 2:
                    if (recYLall.uYLI.BUI_CD == 9)
                    {
                        setCalShukinSb2(getTekinName(12), uitem.sZai, uitem.iKei, 5, 12, 19, 15, 28, ref recYLall);
                    }
                    else
                    {
                        setCalShukinSb2(getTekinName(8), uitem.sZai, uitem.iKei, 3, 10, 17, 14, 28, ref recYLall);
                    }
                    break;
            }
        }
        /// <summary>
        /// Swaps setCalShukinTC's choice: code 9 gets the 13/14 pair and every other code gets the
        /// 9/10 pair. The last argument is 32.
        /// </summary>
        private void setCalShukinBC(_typCalVoidBnt uitem, ref _typYLall recYLall)
        {
            switch (recYLall.uWS.iTanChoFlg)
            {
                case 1:
                    if (recYLall.uYLI.BUI_CD == 9)
                    {
                        setCalShukinSb2(getTekinName(13), uitem.sZai, uitem.iKei, 4, 13, 18, 15, 32, ref recYLall);
                    }
                    else
                    {
                        setCalShukinSb2(getTekinName(9), uitem.sZai, uitem.iKei, 4, 11, 18, 14, 32, ref recYLall);
                    }
                    break;
                case 2:
                    if (recYLall.uYLI.BUI_CD == 9)
                    {
                        setCalShukinSb2(getTekinName(14), uitem.sZai, uitem.iKei, 4, 13, 18, 15, 32, ref recYLall);
                    }
                    else
                    {
                        setCalShukinSb2(getTekinName(10), uitem.sZai, uitem.iKei, 4, 11, 18, 14, 32, ref recYLall);
                    }
                    break;
            }
        }
        /// <summary>
        /// Sorts the two pitches into dTSP, dTEP and dTCP. The returned value always equals what is
        /// written to dTEP, so it is nonzero only in the dP1-only case, the dP2 = 2 × dP1 case and
        /// the fallback.
        /// </summary>
        private decimal getCalVoidBntCheck1(_typCalVoidBnt uVoidBnt, ref _typYLall recYLall)
        {
            decimal dKaizan = 0;
            // Branch order matters: the doubling tests below are reached only when both pitches
            // are nonzero and unequal.
            if ((uVoidBnt.dP1 == 0) && (uVoidBnt.dP2 == 0))
            {
                recYLall.uWS.uTetsuInfo.dTSP = 0;
                recYLall.uWS.uTetsuInfo.dTEP = 0;
                recYLall.uWS.uTetsuInfo.dTCP = 0;
                dKaizan = 0;
            }
            else if ((uVoidBnt.dP1 == 0) && (uVoidBnt.dP2 != 0))
            {
                recYLall.uWS.uTetsuInfo.dTSP = 0;
                recYLall.uWS.uTetsuInfo.dTEP = 0;
                // With dP1 0 and dP2 0.2, only dTCP gets 0.2 and the method returns 0.
                recYLall.uWS.uTetsuInfo.dTCP = uVoidBnt.dP2;
                dKaizan = 0;
            }
            else if ((uVoidBnt.dP1 != 0) && (uVoidBnt.dP2 == 0))
            {
                recYLall.uWS.uTetsuInfo.dTSP = 0;
                // With dP1 0.2 and dP2 0, dTEP gets 0.2 and 0.2 is returned.
                recYLall.uWS.uTetsuInfo.dTEP = uVoidBnt.dP1;
                recYLall.uWS.uTetsuInfo.dTCP = 0;
                dKaizan = uVoidBnt.dP1;
            }
            else if ((uVoidBnt.dP1 != 0) && (uVoidBnt.dP2 != 0) && (uVoidBnt.dP1 == uVoidBnt.dP2))
            {
                // With equal pitches, for example 0.2 and 0.2, only dTSP gets 0.2 and 0 is
                // returned.
                recYLall.uWS.uTetsuInfo.dTSP = uVoidBnt.dP1;
                recYLall.uWS.uTetsuInfo.dTEP = 0;
                recYLall.uWS.uTetsuInfo.dTCP = 0;
                dKaizan = 0;
            }
            else if ((uVoidBnt.dP1 * 2) == uVoidBnt.dP2)
            {
                // With dP1 0.1 and dP2 0.2, dTSP and dTEP both get 0.2 and 0.2 is returned.
                recYLall.uWS.uTetsuInfo.dTSP = uVoidBnt.dP2;
                recYLall.uWS.uTetsuInfo.dTEP = uVoidBnt.dP2;
                recYLall.uWS.uTetsuInfo.dTCP = 0;
                dKaizan = uVoidBnt.dP2;
            }
            else if ((uVoidBnt.dP2 * 2) == uVoidBnt.dP1)
            {
                // With dP1 0.2 and dP2 0.1, dTSP and dTCP both get 0.2 and 0 is returned.
                recYLall.uWS.uTetsuInfo.dTSP = uVoidBnt.dP1;
                recYLall.uWS.uTetsuInfo.dTEP = 0;
                recYLall.uWS.uTetsuInfo.dTCP = uVoidBnt.dP1;
                dKaizan = 0;
            }
            else
            {
                // Any other pair, for example 0.15 and 0.2, puts dP1 in dTEP and dP2 in dTCP and
                // returns 0.15.
                recYLall.uWS.uTetsuInfo.dTSP = 0;
                recYLall.uWS.uTetsuInfo.dTEP = uVoidBnt.dP1;
                recYLall.uWS.uTetsuInfo.dTCP = uVoidBnt.dP2;
                dKaizan = uVoidBnt.dP1;
            }

            return dKaizan;
        }
    }
}
