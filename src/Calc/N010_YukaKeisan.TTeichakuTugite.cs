/*
 * Fills per-line slab reinforcement figures for twelve lines held in uVTLine, where indices 1 to 6
 * form the X group and 7 to 12 the Y group, each with six bar patterns that carry up to two bars.
 * setCal_T_Teichaku writes each pattern's length dTknLen and the left and right end values of each
 * bar, and setCal_T_Nagasa2 writes only the lengths. setCal_T_Tugite then reads those lengths and
 * end values to produce joint counts and joint lengths, so it depends on one of the other two
 * having filled them first. All three methods read shared state from sCal and uVoidL and write
 * into uVTLine in place. setCalKatakinData passes one text code and one counter through six member
 * checks, may remap the counter and hands both to setCalShukinKatakin.
 */
using System;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 床計算を行います。
    /// </summary>
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 躯体工事数量表[定着長さ]
        /// </summary>
        private void setCal_T_Teichaku()
        {
            for (int i = 1; i <= 12; i++)
            {
                // iPtn is reassigned before each pattern block so that every block below addresses
                // a single uPtn entry.
                int iPtn;

                // row column
                int iColumn = i % 6;

                // Tanbu Side
                iPtn = 1;
                // A bar is processed only when it has both a non-empty sZai1 and a non-zero iKei1.
                // Otherwise its length and end values keep whatever they held before this method
                // ran.
                if (uVTLine[i].uPtn[iPtn].sZai1 != "" && uVTLine[i].uPtn[iPtn].iKei1 != 0)
                {
                    if (i <= 6)
                    {
                        // X1
                        uVTLine[i].uPtn[iPtn].dTknLen = sCal.dUchiTanpen;
                        // For pattern 1, both ends use getVoidCalTeichakuTypeA. The left end
                        // receives the X_1 code and dJoinSunpoX1, and the right end receives the
                        // X_2 code and dJoinSunpoX2, together with the same bar and column.
                        uVTLine[i].uPtn[iPtn].dTeiL1 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_X_1,
                            sCal.dJoinSunpoX1,
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);

                        // X2
                        uVTLine[i].uPtn[iPtn].dTeiR1 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_X_2,
                            sCal.dJoinSunpoX2,
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                    }
                    else
                    {
                        // Y1
                        uVTLine[i].uPtn[iPtn].dTknLen = sCal.dUchiChohen;
                        // The Y group sets pattern 1's length from sCal.dUchiChohen, while the X
                        // group uses sCal.dUchiTanpen.
                        uVTLine[i].uPtn[iPtn].dTeiL1 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_Y_1,
                            sCal.dJoinSunpoY1,
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);

                        // Y2
                        uVTLine[i].uPtn[iPtn].dTeiR1 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_Y_2,
                            sCal.dJoinSunpoY2,
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                    }
                }
                // The second bar writes only dTeiL2 and dTeiR2 and never dTknLen. If a pattern has
                // a second bar but no first bar, its length is left at whatever value it held
                // before.
                if (uVTLine[i].uPtn[iPtn].sZai2 != "" && uVTLine[i].uPtn[iPtn].iKei2 != 0)
                {
                    if (i <= 6)
                    {
                        // X1
                        uVTLine[i].uPtn[iPtn].dTeiL2 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_X_1,
                            sCal.dJoinSunpoX1,
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);

                        // X2
                        uVTLine[i].uPtn[iPtn].dTeiR2 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_X_2,
                            sCal.dJoinSunpoX2,
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                    }
                    else
                    {
                        // Y1
                        uVTLine[i].uPtn[iPtn].dTeiL2 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_Y_1,
                            sCal.dJoinSunpoY1,
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);

                        // Y2
                        uVTLine[i].uPtn[iPtn].dTeiR2 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_Y_2,
                            sCal.dJoinSunpoY2,
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                    }
                }

                // Chuobu 1st Side
                iPtn = 2;
                // Pattern 2 takes its length from uVoidL instead of sCal. Its left end uses
                // getVoidCalTeichakuTypeA with the _1 code and join dimension, and its right end
                // uses getVoidCalTeichakuTypeB, which is given no code or join dimension.
                if (uVTLine[i].uPtn[iPtn].sZai1 != "" && uVTLine[i].uPtn[iPtn].iKei1 != 0)
                {
                    if (i <= 6)
                    {
                        if (0 < iColumn && (iColumn <= 3))
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL1[0];
                        }
                        else
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL1[1];
                        }
                        // Only the left end of pattern 2 uses the _1 code and dJoinSunpoX1. The _2
                        // code is not used in this pattern.
                        uVTLine[i].uPtn[iPtn].dTeiL1 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_X_1,
                            sCal.dJoinSunpoX1,
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                        // getVoidCalTeichakuTypeB receives only the bar's material, diameter and
                        // column.
                        uVTLine[i].uPtn[iPtn].dTeiR1 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                    }
                    else
                    {
                        // The Y group of pattern 2 reads dL3 where the X group reads dL1, with the
                        // same column-half choice.
                        if (0 < iColumn && (iColumn <= 3))
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL3[0];
                        }
                        else
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL3[1];
                        }
                        uVTLine[i].uPtn[iPtn].dTeiL1 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_Y_1,
                            sCal.dJoinSunpoY1,
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                        uVTLine[i].uPtn[iPtn].dTeiR1 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                    }
                }
                // The second bar of pattern 2 mirrors the first bar: TypeA with the _1 code on the
                // left and TypeB on the right, reusing the length already set.
                if (uVTLine[i].uPtn[iPtn].sZai2 != "" && uVTLine[i].uPtn[iPtn].iKei2 != 0)
                {
                    if (i <= 6)
                    {
                        uVTLine[i].uPtn[iPtn].dTeiL2 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_X_1,
                            sCal.dJoinSunpoX1,
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                        uVTLine[i].uPtn[iPtn].dTeiR2 = getVoidCalTeichakuTypeB(
                                uVTLine[i].uPtn[iPtn].sZai2,
                                uVTLine[i].uPtn[iPtn].iKei2,
                                iColumn);
                    }
                    else
                    {
                        uVTLine[i].uPtn[iPtn].dTeiL2 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_Y_1,
                            sCal.dJoinSunpoY1,
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                        uVTLine[i].uPtn[iPtn].dTeiR2 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                    }
                }

                // Chuobu 2nd Side
                iPtn = 3;
                // Pattern 3 has the same end treatment as pattern 2, but its length is the sum of
                // two uVoidL entries from the same column half. For example, dL1[0] = 2000 and
                // dL5[0] = 1500 give 3500.
                if (uVTLine[i].uPtn[iPtn].sZai1 != "" && uVTLine[i].uPtn[iPtn].iKei1 != 0)
                {
                    if (i <= 6)
                    {
                        if (0 < iColumn && (iColumn <= 3))
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL1[0] + uVoidL.dL5[0];
                        }
                        else
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL1[1] + uVoidL.dL5[1];
                        }
                        uVTLine[i].uPtn[iPtn].dTeiL1 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_X_1,
                            sCal.dJoinSunpoX1,
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                        uVTLine[i].uPtn[iPtn].dTeiR1 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                    }
                    else
                    {
                        if (0 < iColumn && (iColumn <= 3))
                        {
                            // In the Y group, dL3 and dL6 replace dL1 and dL5 in the sum.
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL3[0] + uVoidL.dL6[0];
                        }
                        else
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL3[1] + uVoidL.dL6[1];
                        }
                        uVTLine[i].uPtn[iPtn].dTeiL1 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_Y_1,
                            sCal.dJoinSunpoY1,
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                        uVTLine[i].uPtn[iPtn].dTeiR1 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                    }
                }
                // The second bar of pattern 3 keeps the TypeA left and TypeB right arrangement of
                // its first bar.
                if (uVTLine[i].uPtn[iPtn].sZai2 != "" && uVTLine[i].uPtn[iPtn].iKei2 != 0)
                {
                    if (i <= 6)
                    {
                        uVTLine[i].uPtn[iPtn].dTeiL2 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_X_1,
                            sCal.dJoinSunpoX1,
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                        uVTLine[i].uPtn[iPtn].dTeiR2 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                    }
                    else
                    {
                        uVTLine[i].uPtn[iPtn].dTeiL2 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_Y_1,
                            sCal.dJoinSunpoY1,
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                        uVTLine[i].uPtn[iPtn].dTeiR2 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                    }
                }

                // Churetsu Side
                iPtn = 4;
                // Pattern 4 mirrors patterns 2 and 3. TypeB goes on the left end, and TypeA with
                // the _2 code and dJoinSunpoX2 or dJoinSunpoY2 goes on the right end.
                if (uVTLine[i].uPtn[iPtn].sZai1 != "" && uVTLine[i].uPtn[iPtn].iKei1 != 0)
                {
                    if (i <= 6)
                    {
                        if (0 < iColumn && (iColumn <= 3))
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL2[0] + uVoidL.dL5[0];
                        }
                        else
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL2[1] + uVoidL.dL5[1];
                        }
                        uVTLine[i].uPtn[iPtn].dTeiL1 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                        uVTLine[i].uPtn[iPtn].dTeiR1 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_X_2,
                            sCal.dJoinSunpoX2,
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                    }
                    else
                    {
                        if (0 < iColumn && (iColumn <= 3))
                        {
                            // In the Y group, pattern 4's length is dL4 plus dL6.
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL4[0] + uVoidL.dL6[0];
                        }
                        else
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL4[1] + uVoidL.dL6[1];
                        }
                        uVTLine[i].uPtn[iPtn].dTeiL1 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                        uVTLine[i].uPtn[iPtn].dTeiR1 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_Y_2,
                            sCal.dJoinSunpoY2,
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                    }
                }
                // The second bar of pattern 4 follows the first bar's TypeB left and TypeA right
                // arrangement.
                if (uVTLine[i].uPtn[iPtn].sZai2 != "" && uVTLine[i].uPtn[iPtn].iKei2 != 0)
                {
                    if (i <= 6)
                    {
                        uVTLine[i].uPtn[iPtn].dTeiL2 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                        uVTLine[i].uPtn[iPtn].dTeiR2 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_X_2,
                            sCal.dJoinSunpoX2,
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                    }
                    else
                    {
                        uVTLine[i].uPtn[iPtn].dTeiL2 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                        uVTLine[i].uPtn[iPtn].dTeiR2 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_Y_2,
                            sCal.dJoinSunpoY2,
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                    }
                }

                // Pattern 5 has the same ends as pattern 4, with the _2 code on the right, but its
                // length is dL2 alone for X lines or dL4 alone for Y lines, with no second term.
                iPtn = 5;
                if (uVTLine[i].uPtn[iPtn].sZai1 != "" && uVTLine[i].uPtn[iPtn].iKei1 != 0)
                {
                    if (i <= 6)
                    {
                        if (0 < iColumn && (iColumn <= 3))
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL2[0];
                        }
                        else
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL2[1];
                        }
                        uVTLine[i].uPtn[iPtn].dTeiL1 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                        uVTLine[i].uPtn[iPtn].dTeiR1 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_X_2,
                            sCal.dJoinSunpoX2,
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                    }
                    else
                    {
                        if (0 < iColumn && (iColumn <= 3))
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL4[0];
                        }
                        else
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL4[1];
                        }
                        uVTLine[i].uPtn[iPtn].dTeiL1 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                        uVTLine[i].uPtn[iPtn].dTeiR1 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_Y_2,
                            sCal.dJoinSunpoY2,
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                    }
                }
                // The second bar of pattern 5 keeps the TypeB left and TypeA right arrangement.
                if (uVTLine[i].uPtn[iPtn].sZai2 != "" && uVTLine[i].uPtn[iPtn].iKei2 != 0)
                {
                    if (i <= 6)
                    {
                        uVTLine[i].uPtn[iPtn].dTeiL2 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                        uVTLine[i].uPtn[iPtn].dTeiR2 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_X_2,
                            sCal.dJoinSunpoX2,
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                    }
                    else
                    {
                        uVTLine[i].uPtn[iPtn].dTeiL2 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                        uVTLine[i].uPtn[iPtn].dTeiR2 = getVoidCalTeichakuTypeA(
                            H.TEI_KBN_Y_2,
                            sCal.dJoinSunpoY2,
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                    }
                }

                // Churetsu Other Side
                iPtn = 6;
                // Pattern 6 is the only pattern that uses getVoidCalTeichakuTypeB at both ends.
                // Its length comes from dL5 for X lines or dL6 for Y lines.
                if (uVTLine[i].uPtn[iPtn].sZai1 != "" && uVTLine[i].uPtn[iPtn].iKei1 != 0)
                {
                    if (i <= 6)
                    {
                        if (0 < iColumn && (iColumn <= 3))
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL5[0];
                        }
                        else
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL5[1];
                        }
                        // A length of zero or less is replaced by the inner dimension minus two
                        // getCalVoidTanbuSunpoConv("S/4") results. For example, dUchiTanpen 4000
                        // with each call returning 500 gives 3000. A length that is still
                        // non-positive is kept as it is.
                        if (uVTLine[i].uPtn[iPtn].dTknLen <= 0)
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = sCal.dUchiTanpen
                                - getCalVoidTanbuSunpoConv("S/4")
                                - getCalVoidTanbuSunpoConv("S/4");
                        }
                        uVTLine[i].uPtn[iPtn].dTeiL1 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                        // Both ends make the same call with the same arguments, so dTeiL1 and
                        // dTeiR1 receive the value from the same computation.
                        uVTLine[i].uPtn[iPtn].dTeiR1 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                    }
                    else
                    {
                        if (0 < iColumn && (iColumn <= 3))
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL6[0];
                        }
                        else
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL6[1];
                        }
                        // The Y-group fallback uses sCal.dUchiChohen in place of dUchiTanpen, with
                        // the same two subtractions.
                        if (uVTLine[i].uPtn[iPtn].dTknLen <= 0)
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = sCal.dUchiChohen
                                - getCalVoidTanbuSunpoConv("S/4")
                                - getCalVoidTanbuSunpoConv("S/4");
                        }
                        uVTLine[i].uPtn[iPtn].dTeiL1 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                        uVTLine[i].uPtn[iPtn].dTeiR1 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai1,
                            uVTLine[i].uPtn[iPtn].iKei1,
                            iColumn);
                    }
                }
                // The second bar of pattern 6 also uses TypeB at both ends and reuses the length
                // that the first-bar block set or replaced.
                if (uVTLine[i].uPtn[iPtn].sZai2 != "" && uVTLine[i].uPtn[iPtn].iKei2 != 0)
                {
                    if (i <= 6)
                    {
                        uVTLine[i].uPtn[iPtn].dTeiL2 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                        uVTLine[i].uPtn[iPtn].dTeiR2 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                    }
                    else
                    {
                        uVTLine[i].uPtn[iPtn].dTeiL2 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                        uVTLine[i].uPtn[iPtn].dTeiR2 = getVoidCalTeichakuTypeB(
                            uVTLine[i].uPtn[iPtn].sZai2,
                            uVTLine[i].uPtn[iPtn].iKei2,
                            iColumn);
                    }
                }
            }
        }

        /// <summary>
        /// 躯体工事数量表[架設長さ]
        /// </summary>
        private void setCal_T_Nagasa2()
        {
            // Same line and column indexing as setCal_T_Teichaku. This method writes only dTknLen
            // and leaves every end value and the second bars untouched. A length is set only when
            // the pattern's first bar has material and diameter.
            for (int i = 1; i <= 12; i++)
            {
                int iColumn = i % 6;

                // Pattern 1 is addressed by a literal index here. X lines get sCal.dUchiTanpen and
                // Y lines get sCal.dUchiChohen.
                if (uVTLine[i].uPtn[1].sZai1 != "" && uVTLine[i].uPtn[1].iKei1 != 0)
                {
                    if (i <= 6)
                    {
                        uVTLine[i].uPtn[1].dTknLen = sCal.dUchiTanpen;
                    }
                    else
                    {
                        uVTLine[i].uPtn[1].dTknLen = sCal.dUchiChohen;
                    }
                }

                // iPtn is declared at this point because pattern 1 above did not use it.
                int iPtn = 2;
                if (uVTLine[i].uPtn[iPtn].sZai1 != "" && uVTLine[i].uPtn[iPtn].iKei1 != 0)
                {
                    // For pattern 2, only the X group chooses between dL1[0] and dL1[1] by column
                    // half.
                    if (i <= 6)
                    {
                        if (0 < iColumn && (iColumn <= 3))
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL1[0];
                        }
                        else
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL1[1];
                        }
                    }
                    else
                    {
                        // For pattern 2, Y lines take sCal.dUchiChohen regardless of iColumn
                        // rather than a uVoidL entry.
                        uVTLine[i].uPtn[iPtn].dTknLen = sCal.dUchiChohen;
                    }
                }

                iPtn = 3;
                if (uVTLine[i].uPtn[iPtn].sZai1 != "" && uVTLine[i].uPtn[iPtn].iKei1 != 0)
                {
                    if (i <= 6)
                    {
                        // X lines of pattern 3 sum dL1 and dL5 from the column half chosen by
                        // iColumn.
                        if (0 < iColumn && (iColumn <= 3))
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL1[0] + uVoidL.dL5[0];
                        }
                        else
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL1[1] + uVoidL.dL5[1];
                        }
                    }
                    else
                    {
                        // Y lines of pattern 3 sum dL3 and dL6 from the same column half.
                        if (0 < iColumn && (iColumn <= 3))
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL3[0] + uVoidL.dL6[0];
                        }
                        else
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL3[1] + uVoidL.dL6[1];
                        }
                    }
                }

                iPtn = 4;
                if (uVTLine[i].uPtn[iPtn].sZai1 != "" && uVTLine[i].uPtn[iPtn].iKei1 != 0)
                {
                    if (i <= 6)
                    {
                        if (0 < iColumn && (iColumn <= 3))
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL2[0] + uVoidL.dL5[0];
                        }
                        else
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL2[1] + uVoidL.dL5[1];
                        }
                    }
                    else
                    {
                        // Y lines of pattern 4 sum dL3 and dL6 here, the same pair used for
                        // pattern 3's Y lines in this method.
                        if (0 < iColumn && (iColumn <= 3))
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL3[0] + uVoidL.dL6[0];
                        }
                        else
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL3[1] + uVoidL.dL6[1];
                        }
                    }
                }

                iPtn = 5;
                if (uVTLine[i].uPtn[iPtn].sZai1 != "" && uVTLine[i].uPtn[iPtn].iKei1 != 0)
                {
                    if (i <= 6)
                    {
                        // Pattern 5 takes a single entry: dL2 for X lines and dL4 for Y lines.
                        if (0 < iColumn && (iColumn <= 3))
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL2[0];
                        }
                        else
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL2[1];
                        }
                    }
                    else
                    {
                        if (0 < iColumn && (iColumn <= 3))
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL4[0];
                        }
                        else
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL4[1];
                        }
                    }
                }

                iPtn = 6;
                if (uVTLine[i].uPtn[iPtn].sZai1 != "" && uVTLine[i].uPtn[iPtn].iKei1 != 0)
                {
                    if (i <= 6)
                    {
                        if (0 < iColumn && (iColumn <= 3))
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL5[0];
                        }
                        else
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL5[1];
                        }
                        // The same non-positive fallback as in setCal_T_Teichaku applies:
                        // dUchiTanpen minus two getCalVoidTanbuSunpoConv("S/4") results.
                        if (uVTLine[i].uPtn[iPtn].dTknLen <= 0)
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = sCal.dUchiTanpen
                                - getCalVoidTanbuSunpoConv("S/4")
                                - getCalVoidTanbuSunpoConv("S/4");
                        }
                    }
                    else
                    {
                        if (0 < iColumn && (iColumn <= 3))
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL6[0];
                        }
                        else
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = uVoidL.dL6[1];
                        }
                        // Y lines fall back to dUchiChohen minus the same two conversions when dL6
                        // gives zero or less.
                        if (uVTLine[i].uPtn[iPtn].dTknLen <= 0)
                        {
                            uVTLine[i].uPtn[iPtn].dTknLen = sCal.dUchiChohen
                                - getCalVoidTanbuSunpoConv("S/4")
                                - getCalVoidTanbuSunpoConv("S/4");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 躯体工事数量表[継手]
        /// </summary>
        private void setCal_T_Tugite()
        {
            // i walks the lines, j walks patterns 1 to 6, and k is the column value i % 6.
            int i, j, k;
            decimal dTmp, dLen, TgtKeisu3, TgtKeisu2, TgtKeisu1;
            string td_x1, td_x2, td_y1, td_y2;

            // Missing slab standards become 0. TgtKeisu2 is the divisor in the fallback joint
            // formula, so it must be non-zero whenever that branch runs, because decimal division
            // by zero throws DivideByZeroException.
            TgtKeisu3 = uYukaKijun.SLAB_TGT_KEISU_3 ?? 0;
            TgtKeisu2 = uYukaKijun.SLAB_TGT_KEISU_2 ?? 0;
            TgtKeisu1 = uYukaKijun.SLAB_TGT_KEISU_1 ?? 0;

            // The four Tei codes are read once, outside the loops. Only whether each one comes
            // back empty affects the branch choice below.
            td_x1 = CommonUtility.IsNullSpace(H.TEI_KBN_X_1);
            td_x2 = CommonUtility.IsNullSpace(H.TEI_KBN_X_2);
            td_y1 = CommonUtility.IsNullSpace(H.TEI_KBN_Y_1);
            td_y2 = CommonUtility.IsNullSpace(H.TEI_KBN_Y_2);

            // Unlike the methods above, the inner loop visits all six patterns whether or not
            // their bars have material or diameter. Empty patterns therefore also get joint
            // values, computed from whatever their fields hold.
            for (i = 1; i <= 12; i++)
            {
                k = i % 6;

                //Direction All Line
                for (j = 1; j <= 6; j++)
                {
                    // X lines, 1 to 6, test TGT_SHIJI_X with td_x1 and td_x2. Y lines test
                    // TGT_SHIJI_Y with td_y1 and td_y2.
                    if (i <= 6)
                    {
                        // The joint calculation works on the pattern length plus the sum of the
                        // bar's two end values.
                        dTmp = uVTLine[i].uPtn[j].dTeiL1 + uVTLine[i].uPtn[j].dTeiR1;

                        // The fallback formula is chosen when TGT_SHIJI_X is "2", or when this is
                        // pattern 1, TGT_SHIJI_X is empty and at least one X Tei code is empty.
                        // Every other case goes to CalTsugiteKasho.
                        if ((j == 1 && CommonUtility.IsNullSpace(H.TGT_SHIJI_X) == "" && ((td_x1 == "") || (td_x2 == ""))) || CommonUtility.IsNullSpace(H.TGT_SHIJI_X) == "2")
                        {
                            // The length plus both ends is divided by TgtKeisu2 and rounded by
                            // M_Round2. For example, (3000 + 800) / 1000 is 3.8 before rounding.
                            // The rounded value r then gives r × TgtKeisu3 + TgtKeisu1.
                            dLen = CommonUtility.M_Round2(((uVTLine[i].uPtn[j].dTknLen + dTmp) / TgtKeisu2), 0, 2);
                            uVTLine[i].uPtn[j].dTgtKasho1 = dLen * TgtKeisu3 + TgtKeisu1;
                        }
                        else
                        {
                            // CalTsugiteKasho receives the first bar's diameter, the pattern
                            // length and the end sum. The second bar below gets its own diameter
                            // but the same shared length.
                            uVTLine[i].uPtn[j].dTgtKasho1 = CalTsugiteKasho(
                                uVTLine[i].uPtn[j].iKei1,
                                uVTLine[i].uPtn[j].dTknLen,
                                dTmp);
                        }
                        // The second bar's count is computed independently from dTeiL2 and dTeiR2
                        // under the same branch test, and its result goes to dTgtKasho2.
                        dTmp = uVTLine[i].uPtn[j].dTeiL2 + uVTLine[i].uPtn[j].dTeiR2;

                        if ((j == 1 && CommonUtility.IsNullSpace(H.TGT_SHIJI_X) == "" && ((td_x1 == "") || (td_x2 == ""))) || CommonUtility.IsNullSpace(H.TGT_SHIJI_X) == "2")
                        {
                            dLen = CommonUtility.M_Round2(((uVTLine[i].uPtn[j].dTknLen + dTmp) / TgtKeisu2), 0, 2);
                            uVTLine[i].uPtn[j].dTgtKasho2 = dLen * TgtKeisu3 + TgtKeisu1;
                        }
                        else
                        {
                            uVTLine[i].uPtn[j].dTgtKasho2 = CalTsugiteKasho(
                                uVTLine[i].uPtn[j].iKei2,
                                uVTLine[i].uPtn[j].dTknLen,
                                dTmp);
                        }

                    }
                    else
                    {
                        dTmp = uVTLine[i].uPtn[j].dTeiL1 + uVTLine[i].uPtn[j].dTeiR1;

                        // The Y-group test has the same shape but uses TGT_SHIJI_Y and the Y Tei
                        // codes.
                        if ((j == 1 && CommonUtility.IsNullSpace(H.TGT_SHIJI_Y) == "" && ((td_y1 == "") || (td_y2 == ""))) || CommonUtility.IsNullSpace(H.TGT_SHIJI_Y) == "2")
                        {
                            // This is the same fallback formula as for X lines: the rounded
                            // quotient of length plus ends over TgtKeisu2, scaled by TgtKeisu3 and
                            // offset by TgtKeisu1.
                            dLen = CommonUtility.M_Round2(((uVTLine[i].uPtn[j].dTknLen + dTmp) / TgtKeisu2), 0, 2);
                            uVTLine[i].uPtn[j].dTgtKasho1 = dLen * TgtKeisu3 + TgtKeisu1;
                        }
                        else
                        {
                            uVTLine[i].uPtn[j].dTgtKasho1 = CalTsugiteKasho(
                                uVTLine[i].uPtn[j].iKei1,
                                uVTLine[i].uPtn[j].dTknLen,
                                dTmp);
                        }
                        // The Y group's second bar repeats the calculation with dTeiL2, dTeiR2 and
                        // iKei2.
                        dTmp = uVTLine[i].uPtn[j].dTeiL2 + uVTLine[i].uPtn[j].dTeiR2;

                        if ((j == 1 && CommonUtility.IsNullSpace(H.TGT_SHIJI_Y) == "" && ((td_y1 == "") || (td_y2 == ""))) || CommonUtility.IsNullSpace(H.TGT_SHIJI_Y) == "2")
                        {
                            dLen = CommonUtility.M_Round2(((uVTLine[i].uPtn[j].dTknLen + dTmp) / TgtKeisu2), 0, 2);
                            uVTLine[i].uPtn[j].dTgtKasho2 = dLen * TgtKeisu3 + TgtKeisu1;
                        }
                        else
                        {

                            uVTLine[i].uPtn[j].dTgtKasho2 = CalTsugiteKasho(
                                uVTLine[i].uPtn[j].iKei2,
                                uVTLine[i].uPtn[j].dTknLen,
                                dTmp);

                        }
                    }

                    // Joint length depends only on the column half, not on the X or Y group.
                    // Columns 1 to 3 use VOID_UWA_TGT and the rest use VOID_SHITA_TGT, both looked
                    // up with sCal.sLstConkyoCd.
                    if (0 < k && (k <= 3))
                    {
                        // Each bar's material and diameter are looked up separately, so dTgtLen1
                        // and dTgtLen2 can differ within one pattern.
                        uVTLine[i].uPtn[j].dTgtLen1 = getYukaTeichakuTsugiteNagasa(
                            eTEI_TGT.VOID_UWA_TGT,
                            sCal.sLstConkyoCd,
                            uVTLine[i].uPtn[j].sZai1,
                            uVTLine[i].uPtn[j].iKei1);
                        uVTLine[i].uPtn[j].dTgtLen2 = getYukaTeichakuTsugiteNagasa(
                            eTEI_TGT.VOID_UWA_TGT,
                            sCal.sLstConkyoCd,
                            uVTLine[i].uPtn[j].sZai2,
                            uVTLine[i].uPtn[j].iKei2);
                    }
                    else
                    {
                        uVTLine[i].uPtn[j].dTgtLen1 = getYukaTeichakuTsugiteNagasa(
                            eTEI_TGT.VOID_SHITA_TGT,
                            sCal.sLstConkyoCd,
                            uVTLine[i].uPtn[j].sZai1,
                            uVTLine[i].uPtn[j].iKei1);
                        uVTLine[i].uPtn[j].dTgtLen2 = getYukaTeichakuTsugiteNagasa(
                            eTEI_TGT.VOID_SHITA_TGT,
                            sCal.sLstConkyoCd,
                            uVTLine[i].uPtn[j].sZai2,
                            uVTLine[i].uPtn[j].iKei2);

                    }
                }
            }
        }

        /// <summary>
        /// 片木数量を計算します。
        /// </summary>
        private void setCalKatakinData()
        {
            // lineCont and sTekinKbn are accumulators that every chkCalKatakinBui call receives by
            // ref. Both start empty or zero before the first call.
            int lineCont;
            string sTekinKbn;

            // Addtional Void 
            sTekinKbn = "";
            lineCont = 0;
            // When sCal.iSign is zero or negative, nothing is checked and setCalShukinKatakin is
            // not called.
            if (sCal.iSign > 0)
            {
                // The Ue members are checked before the Shita members, each in the order Tanbu,
                // Chuobu, Churetsu. Each call can update the shared code and count that the next
                // call sees.
                chkCalKatakinBui(uUeTanbu, ref sTekinKbn, ref lineCont);
                chkCalKatakinBui(uUeChuobu, ref sTekinKbn, ref lineCont);
                chkCalKatakinBui(uUeChuretsu, ref sTekinKbn, ref lineCont);

                chkCalKatakinBui(uShitaTanbu, ref sTekinKbn, ref lineCont);
                chkCalKatakinBui(uShitaChuobu, ref sTekinKbn, ref lineCont);
                chkCalKatakinBui(uShitaChuretsu, ref sTekinKbn, ref lineCont);

                // Counts of 13 or more skip the remapping and reach setCalShukinKatakin unchanged.
                if (lineCont < 13)
                {
                    // A count of 9 or 10 is raised to 13.
                    if ((lineCont == 9) || (lineCont == 10))
                    {
                        lineCont = 13;
                    }
                    else if (lineCont == 6)
                    {
                        // Only a count of exactly 6 is remapped by the code that GetTekinKbn
                        // derives from the accumulated sTekinKbn.
                        var picType = GetTekinKbn(sTekinKbn);
                        // A null or empty code leaves the count at 6.
                        if (!String.IsNullOrEmpty(picType))
                        {
                            // Code "1" turns 6 into 10 and code "0" turns 6 into 9. Any other code
                            // leaves it at 6.
                            switch (picType)
                            {
                                case "1":
                                    lineCont = 10;
                                    break;
                                case "0":
                                    lineCont = 9;
                                    break;
                            }
                        }
                    }
                }

                // This call receives the accumulated sTekinKbn and the count after remapping. For
                // example, a count of 10 arrives as 13, and 6 with code "0" arrives as 9.
                setCalShukinKatakin(sTekinKbn, lineCont);
            }
        }
    }
}
