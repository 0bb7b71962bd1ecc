/*
 * Looks up four settings on uHariKijun for the position named by an eTEI_TGT value: its _TYPE,
 * _KIGO, _KBAI and _LEN members. It passes them, with the caller's sZai, iKei and iCalType, to
 * getCalHariTeiTgtNagasaPlus and returns that helper's decimal result unchanged. The method does
 * no arithmetic of its own, so every length rule lives in the helper and in the settings it
 * receives. uHariKijun is the shared state, read afresh on each call and never copied here. Cases
 * whose names contain YOT send 0 in place of a _KIGO value, and a selector with no case yields 0.
 */
namespace K_RC_SERVER.Calc
{
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {

        #region 梁定着継手長さ

        /// <summary>
        /// 梁定着継手長さ
        /// </summary>
        private decimal getHariTeichakuTsugiteNagasa(eTEI_TGT eIdx, string sZai, int iKei, int iCalType = 0)
        {
            // dRet starts at 0 because C# requires definite assignment before the return. A
            // selector that matches no case therefore falls through default and returns 0. As a
            // result, a caller cannot tell an unmapped selector from a helper result that happens
            // to be 0.
            decimal dRet = 0;

            // Each case label is a distinct constant, so the order of the cases has no effect on
            // which branch runs, and a repeated label would not compile. Every branch follows one
            // pattern: the four uHariKijun members whose prefix matches the case name, in the
            // fixed order _TYPE, _KIGO, _KBAI, _LEN, then sZai, iKei and iCalType unchanged. A new
            // eTEI_TGT member needs its own case here, or it silently lands in default and yields
            // 0.
            switch (eIdx)
            {
                // For IBARI_HARA_TEI with iCalType omitted, the helper receives
                // IBARI_HARA_TEI_TYPE, IBARI_HARA_TEI_KIGO, IBARI_HARA_TEI_KBAI and
                // IBARI_HARA_TEI_LEN, then sZai, iKei and 0. If that _LEN member held 35, the
                // fourth argument would be 35m.
                case eTEI_TGT.IBARI_HARA_TEI:
                    // The (int) casts fit the first three settings to the helper's integer
                    // parameters, and the (decimal) cast fits the length. If a setting is stored
                    // as a floating-point value, (int) truncates toward zero, so 2.9 becomes 2. A
                    // floating-point value outside decimal's range makes the (decimal) conversion
                    // throw OverflowException before the helper is reached.
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.IBARI_HARA_TEI_TYPE,
                            (int)uHariKijun.IBARI_HARA_TEI_KIGO,
                            (int)uHariKijun.IBARI_HARA_TEI_KBAI,
                            (decimal)uHariKijun.IBARI_HARA_TEI_LEN,
                            sZai, iKei, iCalType);

                    // C# forbids falling from one non-empty case into the next, so removing this
                    // break would stop the method compiling. Each branch makes exactly one helper
                    // call and then leaves the switch.
                    break;
                // The _TGT variant of the same prefix reads a separate set of four members. The
                // TEI and TGT results for one position can therefore differ even when sZai, iKei
                // and iCalType are identical.
                case eTEI_TGT.IBARI_HARA_TGT:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.IBARI_HARA_TGT_TYPE,
                            (int)uHariKijun.IBARI_HARA_TGT_KIGO,
                            (int)uHariKijun.IBARI_HARA_TGT_KBAI,
                            (decimal)uHariKijun.IBARI_HARA_TGT_LEN,
                            sZai, iKei, iCalType);

                    break;
                // The KBARI cases mirror the IBARI pair above but draw on their own KBARI_HARA_
                // members. Editing one pair's settings leaves the other pair's results untouched.
                case eTEI_TGT.KBARI_HARA_TEI:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.KBARI_HARA_TEI_TYPE,
                            (int)uHariKijun.KBARI_HARA_TEI_KIGO,
                            (int)uHariKijun.KBARI_HARA_TEI_KBAI,
                            (decimal)uHariKijun.KBARI_HARA_TEI_LEN,
                            sZai, iKei, iCalType);

                    break;
                // KBARI_HARA_TGT closes the four HARA entries. With the same caller arguments, the
                // IBARI and KBARI versions differ only through the uHariKijun members each reads.
                case eTEI_TGT.KBARI_HARA_TGT:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.KBARI_HARA_TGT_TYPE,
                            (int)uHariKijun.KBARI_HARA_TGT_KIGO,
                            (int)uHariKijun.KBARI_HARA_TGT_KBAI,
                            (decimal)uHariKijun.KBARI_HARA_TGT_LEN,
                            sZai, iKei, iCalType);

                    break;
                // The G_, B_, FB_ and FG_ groups each have four TEI cases, crossing SHU or SUI
                // with UWA or SHITA. Each case reads members named for its exact combination, so
                // G_SHU_UWA_TEI and G_SUI_UWA_TEI take their values from different members.
                case eTEI_TGT.G_SHU_UWA_TEI:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.G_SHU_UWA_TEI_TYPE,
                            (int)uHariKijun.G_SHU_UWA_TEI_KIGO,
                            (int)uHariKijun.G_SHU_UWA_TEI_KBAI,
                            (decimal)uHariKijun.G_SHU_UWA_TEI_LEN,
                            sZai, iKei, iCalType);

                    break;
                case eTEI_TGT.G_SUI_UWA_TEI:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.G_SUI_UWA_TEI_TYPE,
                            (int)uHariKijun.G_SUI_UWA_TEI_KIGO,
                            (int)uHariKijun.G_SUI_UWA_TEI_KBAI,
                            (decimal)uHariKijun.G_SUI_UWA_TEI_LEN,
                            sZai, iKei, iCalType);

                    break;
                // Within the G_ TEI group, the SHITA cases follow the UWA ones, and reordering the
                // labels would change nothing. The argument order inside each call must stay
                // _TYPE, _KIGO, _KBAI, _LEN, because all four are passed by position. Swapping
                // _KIGO with _KBAI would still compile but would feed the helper the wrong
                // setting.
                case eTEI_TGT.G_SHU_SHITA_TEI:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.G_SHU_SHITA_TEI_TYPE,
                            (int)uHariKijun.G_SHU_SHITA_TEI_KIGO,
                            (int)uHariKijun.G_SHU_SHITA_TEI_KBAI,
                            (decimal)uHariKijun.G_SHU_SHITA_TEI_LEN,
                            sZai, iKei, iCalType);

                    break;
                case eTEI_TGT.G_SUI_SHITA_TEI:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.G_SUI_SHITA_TEI_TYPE,
                            (int)uHariKijun.G_SUI_SHITA_TEI_KIGO,
                            (int)uHariKijun.G_SUI_SHITA_TEI_KBAI,
                            (decimal)uHariKijun.G_SUI_SHITA_TEI_LEN,
                            sZai, iKei, iCalType);

                    break;
                // The B_ TEI cases repeat the G_ pattern with B_-prefixed members. A result for
                // B_SHU_UWA_TEI changes only when a B_SHU_UWA_TEI_ member, sZai, iKei or iCalType
                // changes.
                case eTEI_TGT.B_SHU_UWA_TEI:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.B_SHU_UWA_TEI_TYPE,
                            (int)uHariKijun.B_SHU_UWA_TEI_KIGO,
                            (int)uHariKijun.B_SHU_UWA_TEI_KBAI,
                            (decimal)uHariKijun.B_SHU_UWA_TEI_LEN,
                            sZai, iKei, iCalType);

                    break;
                case eTEI_TGT.B_SUI_UWA_TEI:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.B_SUI_UWA_TEI_TYPE,
                            (int)uHariKijun.B_SUI_UWA_TEI_KIGO,
                            (int)uHariKijun.B_SUI_UWA_TEI_KBAI,
                            (decimal)uHariKijun.B_SUI_UWA_TEI_LEN,
                            sZai, iKei, iCalType);

                    break;
                // B_SHU_SHITA_TEI and B_SUI_SHITA_TEI share the caller's three arguments. Within
                // one call, only their own _TYPE, _KIGO, _KBAI and _LEN members set them apart.
                case eTEI_TGT.B_SHU_SHITA_TEI:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.B_SHU_SHITA_TEI_TYPE,
                            (int)uHariKijun.B_SHU_SHITA_TEI_KIGO,
                            (int)uHariKijun.B_SHU_SHITA_TEI_KBAI,
                            (decimal)uHariKijun.B_SHU_SHITA_TEI_LEN,
                            sZai, iKei, iCalType);

                    break;
                case eTEI_TGT.B_SUI_SHITA_TEI:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.B_SUI_SHITA_TEI_TYPE,
                            (int)uHariKijun.B_SUI_SHITA_TEI_KIGO,
                            (int)uHariKijun.B_SUI_SHITA_TEI_KBAI,
                            (decimal)uHariKijun.B_SUI_SHITA_TEI_LEN,
                            sZai, iKei, iCalType);

                    break;
                // Each FB_ case must read FB_-prefixed members only. A copied block left with
                // another prefix would compile and quietly return that other position's length.
                case eTEI_TGT.FB_SHU_UWA_TEI:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FB_SHU_UWA_TEI_TYPE,
                            (int)uHariKijun.FB_SHU_UWA_TEI_KIGO,
                            (int)uHariKijun.FB_SHU_UWA_TEI_KBAI,
                            (decimal)uHariKijun.FB_SHU_UWA_TEI_LEN,
                            sZai, iKei, iCalType);

                    break;
                case eTEI_TGT.FB_SUI_UWA_TEI:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FB_SUI_UWA_TEI_TYPE,
                            (int)uHariKijun.FB_SUI_UWA_TEI_KIGO,
                            (int)uHariKijun.FB_SUI_UWA_TEI_KBAI,
                            (decimal)uHariKijun.FB_SUI_UWA_TEI_LEN,
                            sZai, iKei, iCalType);

                    break;
                case eTEI_TGT.FB_SHU_SHITA_TEI:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FB_SHU_SHITA_TEI_TYPE,
                            (int)uHariKijun.FB_SHU_SHITA_TEI_KIGO,
                            (int)uHariKijun.FB_SHU_SHITA_TEI_KBAI,
                            (decimal)uHariKijun.FB_SHU_SHITA_TEI_LEN,
                            sZai, iKei, iCalType);

                    break;
                case eTEI_TGT.FB_SUI_SHITA_TEI:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FB_SUI_SHITA_TEI_TYPE,
                            (int)uHariKijun.FB_SUI_SHITA_TEI_KIGO,
                            (int)uHariKijun.FB_SUI_SHITA_TEI_KBAI,
                            (decimal)uHariKijun.FB_SUI_SHITA_TEI_LEN,
                            sZai, iKei, iCalType);

                    break;
                // The FG_ TEI cases close the four-group block. Between them, the groups give each
                // prefix one SHU_UWA, one SUI_UWA, one SHU_SHITA and one SUI_SHITA entry.
                case eTEI_TGT.FG_SHU_UWA_TEI:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FG_SHU_UWA_TEI_TYPE,
                            (int)uHariKijun.FG_SHU_UWA_TEI_KIGO,
                            (int)uHariKijun.FG_SHU_UWA_TEI_KBAI,
                            (decimal)uHariKijun.FG_SHU_UWA_TEI_LEN,
                            sZai, iKei, iCalType);

                    break;
                case eTEI_TGT.FG_SUI_UWA_TEI:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FG_SUI_UWA_TEI_TYPE,
                            (int)uHariKijun.FG_SUI_UWA_TEI_KIGO,
                            (int)uHariKijun.FG_SUI_UWA_TEI_KBAI,
                            (decimal)uHariKijun.FG_SUI_UWA_TEI_LEN,
                            sZai, iKei, iCalType);

                    break;
                case eTEI_TGT.FG_SHU_SHITA_TEI:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FG_SHU_SHITA_TEI_TYPE,
                            (int)uHariKijun.FG_SHU_SHITA_TEI_KIGO,
                            (int)uHariKijun.FG_SHU_SHITA_TEI_KBAI,
                            (decimal)uHariKijun.FG_SHU_SHITA_TEI_LEN,
                            sZai, iKei, iCalType);

                    break;
                case eTEI_TGT.FG_SUI_SHITA_TEI:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FG_SUI_SHITA_TEI_TYPE,
                            (int)uHariKijun.FG_SUI_SHITA_TEI_KIGO,
                            (int)uHariKijun.FG_SUI_SHITA_TEI_KBAI,
                            (decimal)uHariKijun.FG_SUI_SHITA_TEI_LEN,
                            sZai, iKei, iCalType);

                    break;
                // KATA_HARI has only UWA and SHITA TEI entries, with no SHU/SUI split. Its two
                // cases read the KATA_HARI_UWA_TEI_ and KATA_HARI_SHITA_TEI_ members directly, and
                // each still passes its _KIGO member.
                case eTEI_TGT.KATA_HARI_UWA_TEI:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.KATA_HARI_UWA_TEI_TYPE,
                            (int)uHariKijun.KATA_HARI_UWA_TEI_KIGO,
                            (int)uHariKijun.KATA_HARI_UWA_TEI_KBAI,
                            (decimal)uHariKijun.KATA_HARI_UWA_TEI_LEN,
                            sZai, iKei, iCalType);

                    break;
                case eTEI_TGT.KATA_HARI_SHITA_TEI:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.KATA_HARI_SHITA_TEI_TYPE,
                            (int)uHariKijun.KATA_HARI_SHITA_TEI_KIGO,
                            (int)uHariKijun.KATA_HARI_SHITA_TEI_KBAI,
                            (decimal)uHariKijun.KATA_HARI_SHITA_TEI_LEN,
                            sZai, iKei, iCalType);

                    break;
                // From here on, the YOT cases pass the literal 0 as the second argument where
                // other cases pass a _KIGO member, so no uHariKijun setting reaches that argument.
                // For G_UWA_1DAN_YOT_DB with iCalType 1, the call is (G_UWA_1DAN_YOT_DB_TYPE, 0,
                // G_UWA_1DAN_YOT_DB_KBAI, G_UWA_1DAN_YOT_DB_LEN, sZai, iKei, 1).
                case eTEI_TGT.G_UWA_1DAN_YOT_DB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.G_UWA_1DAN_YOT_DB_TYPE,
                            0,
                            (int)uHariKijun.G_UWA_1DAN_YOT_DB_KBAI,
                            (decimal)uHariKijun.G_UWA_1DAN_YOT_DB_LEN,
                            sZai, iKei, iCalType);

                    break;
                // The DB and RB variants of one position read different members, so they can give
                // different lengths for the same sZai and iKei. Both still pass 0 as the second
                // argument.
                case eTEI_TGT.G_UWA_1DAN_YOT_RB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.G_UWA_1DAN_YOT_RB_TYPE,
                            0,
                            (int)uHariKijun.G_UWA_1DAN_YOT_RB_KBAI,
                            (decimal)uHariKijun.G_UWA_1DAN_YOT_RB_LEN,
                            sZai, iKei, iCalType);

                    break;
                // The 2DAN cases follow the 1DAN pair with their own 2DAN_ members. Which DAN a
                // caller picks decides which _TYPE, _KBAI and _LEN the helper sees.
                case eTEI_TGT.G_UWA_2DAN_YOT_DB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.G_UWA_2DAN_YOT_DB_TYPE,
                            0,
                            (int)uHariKijun.G_UWA_2DAN_YOT_DB_KBAI,
                            (decimal)uHariKijun.G_UWA_2DAN_YOT_DB_LEN,
                            sZai, iKei, iCalType);

                    break;
                // The second argument is fixed in code for these cases. Making a YOT length depend
                // on a uHariKijun symbol setting would take changing this literal, not only the
                // settings.
                case eTEI_TGT.G_UWA_2DAN_YOT_RB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.G_UWA_2DAN_YOT_RB_TYPE,
                            0,
                            (int)uHariKijun.G_UWA_2DAN_YOT_RB_KBAI,
                            (decimal)uHariKijun.G_UWA_2DAN_YOT_RB_LEN,
                            sZai, iKei, iCalType);
                    break;
                // In each YOT group, the SHITA cases are listed 2DAN before 1DAN, the reverse of
                // the UWA order. Labels are matched by value, so this listing order affects
                // nothing at run time.
                case eTEI_TGT.G_SHITA_2DAN_YOT_DB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.G_SHITA_2DAN_YOT_DB_TYPE,
                            0,
                            (int)uHariKijun.G_SHITA_2DAN_YOT_DB_KBAI,
                            (decimal)uHariKijun.G_SHITA_2DAN_YOT_DB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.G_SHITA_2DAN_YOT_RB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.G_SHITA_2DAN_YOT_RB_TYPE,
                            0,
                            (int)uHariKijun.G_SHITA_2DAN_YOT_RB_KBAI,
                            (decimal)uHariKijun.G_SHITA_2DAN_YOT_RB_LEN,
                            sZai, iKei, iCalType);
                    break;
                // G_SHITA_1DAN closes the G_ YOT block of eight cases: UWA or SHITA, 1DAN or 2DAN,
                // DB or RB.
                case eTEI_TGT.G_SHITA_1DAN_YOT_DB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.G_SHITA_1DAN_YOT_DB_TYPE,
                            0,
                            (int)uHariKijun.G_SHITA_1DAN_YOT_DB_KBAI,
                            (decimal)uHariKijun.G_SHITA_1DAN_YOT_DB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.G_SHITA_1DAN_YOT_RB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.G_SHITA_1DAN_YOT_RB_TYPE,
                            0,
                            (int)uHariKijun.G_SHITA_1DAN_YOT_RB_KBAI,
                            (decimal)uHariKijun.G_SHITA_1DAN_YOT_RB_LEN,
                            sZai, iKei, iCalType);
                    break;
                // The B_ YOT block repeats the eight-case G_ layout with B_ members. It likewise
                // passes 0 as the second argument in every one of its calls.
                case eTEI_TGT.B_UWA_1DAN_YOT_DB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.B_UWA_1DAN_YOT_DB_TYPE,
                            0,
                            (int)uHariKijun.B_UWA_1DAN_YOT_DB_KBAI,
                            (decimal)uHariKijun.B_UWA_1DAN_YOT_DB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.B_UWA_1DAN_YOT_RB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.B_UWA_1DAN_YOT_RB_TYPE,
                            0,
                            (int)uHariKijun.B_UWA_1DAN_YOT_RB_KBAI,
                            (decimal)uHariKijun.B_UWA_1DAN_YOT_RB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.B_UWA_2DAN_YOT_DB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.B_UWA_2DAN_YOT_DB_TYPE,
                            0,
                            (int)uHariKijun.B_UWA_2DAN_YOT_DB_KBAI,
                            (decimal)uHariKijun.B_UWA_2DAN_YOT_DB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.B_UWA_2DAN_YOT_RB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.B_UWA_2DAN_YOT_RB_TYPE,
                            0,
                            (int)uHariKijun.B_UWA_2DAN_YOT_RB_KBAI,
                            (decimal)uHariKijun.B_UWA_2DAN_YOT_RB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.B_SHITA_2DAN_YOT_DB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.B_SHITA_2DAN_YOT_DB_TYPE,
                            0,
                            (int)uHariKijun.B_SHITA_2DAN_YOT_DB_KBAI,
                            (decimal)uHariKijun.B_SHITA_2DAN_YOT_DB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.B_SHITA_2DAN_YOT_RB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.B_SHITA_2DAN_YOT_RB_TYPE,
                            0,
                            (int)uHariKijun.B_SHITA_2DAN_YOT_RB_KBAI,
                            (decimal)uHariKijun.B_SHITA_2DAN_YOT_RB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.B_SHITA_1DAN_YOT_DB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.B_SHITA_1DAN_YOT_DB_TYPE,
                            0,
                            (int)uHariKijun.B_SHITA_1DAN_YOT_DB_KBAI,
                            (decimal)uHariKijun.B_SHITA_1DAN_YOT_DB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.B_SHITA_1DAN_YOT_RB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.B_SHITA_1DAN_YOT_RB_TYPE,
                            0,
                            (int)uHariKijun.B_SHITA_1DAN_YOT_RB_KBAI,
                            (decimal)uHariKijun.B_SHITA_1DAN_YOT_RB_LEN,
                            sZai, iKei, iCalType);
                    break;
                // The FG_ YOT cases come before the FB_ ones here, the reverse of the TEI block,
                // where FB_ precedes FG_. Only the labels matter, not their position.
                case eTEI_TGT.FG_UWA_1DAN_YOT_DB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FG_UWA_1DAN_YOT_DB_TYPE,
                            0,
                            (int)uHariKijun.FG_UWA_1DAN_YOT_DB_KBAI,
                            (decimal)uHariKijun.FG_UWA_1DAN_YOT_DB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.FG_UWA_1DAN_YOT_RB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FG_UWA_1DAN_YOT_RB_TYPE,
                            0,
                            (int)uHariKijun.FG_UWA_1DAN_YOT_RB_KBAI,
                            (decimal)uHariKijun.FG_UWA_1DAN_YOT_RB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.FG_UWA_2DAN_YOT_DB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FG_UWA_2DAN_YOT_DB_TYPE,
                            0,
                            (int)uHariKijun.FG_UWA_2DAN_YOT_DB_KBAI,
                            (decimal)uHariKijun.FG_UWA_2DAN_YOT_DB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.FG_UWA_2DAN_YOT_RB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FG_UWA_2DAN_YOT_RB_TYPE,
                            0,
                            (int)uHariKijun.FG_UWA_2DAN_YOT_RB_KBAI,
                            (decimal)uHariKijun.FG_UWA_2DAN_YOT_RB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.FG_SHITA_2DAN_YOT_DB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FG_SHITA_2DAN_YOT_DB_TYPE,
                            0,
                            (int)uHariKijun.FG_SHITA_2DAN_YOT_DB_KBAI,
                            (decimal)uHariKijun.FG_SHITA_2DAN_YOT_DB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.FG_SHITA_2DAN_YOT_RB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FG_SHITA_2DAN_YOT_RB_TYPE,
                            0,
                            (int)uHariKijun.FG_SHITA_2DAN_YOT_RB_KBAI,
                            (decimal)uHariKijun.FG_SHITA_2DAN_YOT_RB_LEN,
                            sZai, iKei, iCalType);
                    break;
                // FG_SHITA_1DAN_YOT_DB and _RB receive the same sZai, iKei and iCalType from the
                // caller. Within one call, only their uHariKijun members set them apart.
                case eTEI_TGT.FG_SHITA_1DAN_YOT_DB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FG_SHITA_1DAN_YOT_DB_TYPE,
                            0,
                            (int)uHariKijun.FG_SHITA_1DAN_YOT_DB_KBAI,
                            (decimal)uHariKijun.FG_SHITA_1DAN_YOT_DB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.FG_SHITA_1DAN_YOT_RB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FG_SHITA_1DAN_YOT_RB_TYPE,
                            0,
                            (int)uHariKijun.FG_SHITA_1DAN_YOT_RB_KBAI,
                            (decimal)uHariKijun.FG_SHITA_1DAN_YOT_RB_LEN,
                            sZai, iKei, iCalType);
                    break;
                // The FB_ YOT block is the last of the four eight-case blocks and uses
                // FB_-prefixed members with the fixed 0 second argument.
                case eTEI_TGT.FB_UWA_1DAN_YOT_DB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FB_UWA_1DAN_YOT_DB_TYPE,
                            0,
                            (int)uHariKijun.FB_UWA_1DAN_YOT_DB_KBAI,
                            (decimal)uHariKijun.FB_UWA_1DAN_YOT_DB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.FB_UWA_1DAN_YOT_RB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FB_UWA_1DAN_YOT_RB_TYPE,
                            0,
                            (int)uHariKijun.FB_UWA_1DAN_YOT_RB_KBAI,
                            (decimal)uHariKijun.FB_UWA_1DAN_YOT_RB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.FB_UWA_2DAN_YOT_DB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FB_UWA_2DAN_YOT_DB_TYPE,
                            0,
                            (int)uHariKijun.FB_UWA_2DAN_YOT_DB_KBAI,
                            (decimal)uHariKijun.FB_UWA_2DAN_YOT_DB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.FB_UWA_2DAN_YOT_RB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FB_UWA_2DAN_YOT_RB_TYPE,
                            0,
                            (int)uHariKijun.FB_UWA_2DAN_YOT_RB_KBAI,
                            (decimal)uHariKijun.FB_UWA_2DAN_YOT_RB_LEN,
                            sZai, iKei, iCalType);
                    break;
                // For FB_SHITA_2DAN_YOT_DB, an iCalType left at its default reaches the helper as
                // 0, exactly like an explicit 0. The helper cannot distinguish the two.
                case eTEI_TGT.FB_SHITA_2DAN_YOT_DB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FB_SHITA_2DAN_YOT_DB_TYPE,
                            0,
                            (int)uHariKijun.FB_SHITA_2DAN_YOT_DB_KBAI,
                            (decimal)uHariKijun.FB_SHITA_2DAN_YOT_DB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.FB_SHITA_2DAN_YOT_RB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FB_SHITA_2DAN_YOT_RB_TYPE,
                            0,
                            (int)uHariKijun.FB_SHITA_2DAN_YOT_RB_KBAI,
                            (decimal)uHariKijun.FB_SHITA_2DAN_YOT_RB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.FB_SHITA_1DAN_YOT_DB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FB_SHITA_1DAN_YOT_DB_TYPE,
                            0,
                            (int)uHariKijun.FB_SHITA_1DAN_YOT_DB_KBAI,
                            (decimal)uHariKijun.FB_SHITA_1DAN_YOT_DB_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.FB_SHITA_1DAN_YOT_RB:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FB_SHITA_1DAN_YOT_RB_TYPE,
                            0,
                            (int)uHariKijun.FB_SHITA_1DAN_YOT_RB_KBAI,
                            (decimal)uHariKijun.FB_SHITA_1DAN_YOT_RB_LEN,
                            sZai, iKei, iCalType);
                    break;
                // The CENTER_YOT cases have no DAN or DB/RB split: there is one UWA and one SHITA
                // entry per group (G_, B_, FG_, FB_). Each also sends 0 as the second argument.
                case eTEI_TGT.G_UWA_CENTER_YOT:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.G_UWA_CENTER_YOT_TYPE,
                            0,
                            (int)uHariKijun.G_UWA_CENTER_YOT_KBAI,
                            (decimal)uHariKijun.G_UWA_CENTER_YOT_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.G_SHITA_CENTER_YOT:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.G_SHITA_CENTER_YOT_TYPE,
                            0,
                            (int)uHariKijun.G_SHITA_CENTER_YOT_KBAI,
                            (decimal)uHariKijun.G_SHITA_CENTER_YOT_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.B_UWA_CENTER_YOT:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.B_UWA_CENTER_YOT_TYPE,
                            0,
                            (int)uHariKijun.B_UWA_CENTER_YOT_KBAI,
                            (decimal)uHariKijun.B_UWA_CENTER_YOT_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.B_SHITA_CENTER_YOT:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.B_SHITA_CENTER_YOT_TYPE,
                            0,
                            (int)uHariKijun.B_SHITA_CENTER_YOT_KBAI,
                            (decimal)uHariKijun.B_SHITA_CENTER_YOT_LEN,
                            sZai, iKei, iCalType);
                    break;
                // FG_UWA_CENTER_YOT reads only FG_UWA_CENTER_YOT_ members. A change to any FG_
                // 1DAN or 2DAN YOT setting leaves its result unchanged.
                case eTEI_TGT.FG_UWA_CENTER_YOT:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FG_UWA_CENTER_YOT_TYPE,
                            0,
                            (int)uHariKijun.FG_UWA_CENTER_YOT_KBAI,
                            (decimal)uHariKijun.FG_UWA_CENTER_YOT_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.FG_SHITA_CENTER_YOT:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FG_SHITA_CENTER_YOT_TYPE,
                            0,
                            (int)uHariKijun.FG_SHITA_CENTER_YOT_KBAI,
                            (decimal)uHariKijun.FG_SHITA_CENTER_YOT_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.FB_UWA_CENTER_YOT:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FB_UWA_CENTER_YOT_TYPE,
                            0,
                            (int)uHariKijun.FB_UWA_CENTER_YOT_KBAI,
                            (decimal)uHariKijun.FB_UWA_CENTER_YOT_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.FB_SHITA_CENTER_YOT:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FB_SHITA_CENTER_YOT_TYPE,
                            0,
                            (int)uHariKijun.FB_SHITA_CENTER_YOT_KBAI,
                            (decimal)uHariKijun.FB_SHITA_CENTER_YOT_LEN,
                            sZai, iKei, iCalType);
                    break;
                // The plain _TGT cases go back to passing each position's _KIGO member. Unlike the
                // YOT cases, a change to G_UWA_TGT_KIGO and similar members reaches the helper.
                case eTEI_TGT.G_UWA_TGT:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.G_UWA_TGT_TYPE,
                            (int)uHariKijun.G_UWA_TGT_KIGO,
                            (int)uHariKijun.G_UWA_TGT_KBAI,
                            (decimal)uHariKijun.G_UWA_TGT_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.G_SHITA_TGT:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.G_SHITA_TGT_TYPE,
                            (int)uHariKijun.G_SHITA_TGT_KIGO,
                            (int)uHariKijun.G_SHITA_TGT_KBAI,
                            (decimal)uHariKijun.G_SHITA_TGT_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.B_UWA_TGT:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.B_UWA_TGT_TYPE,
                            (int)uHariKijun.B_UWA_TGT_KIGO,
                            (int)uHariKijun.B_UWA_TGT_KBAI,
                            (decimal)uHariKijun.B_UWA_TGT_LEN,
                            sZai, iKei, iCalType);
                    break;
                // B_SHITA_TGT reads B_SHITA_TGT_ members, which are separate from those of
                // B_SHU_SHITA_TEI and B_SUI_SHITA_TEI. The TEI and TGT lengths for the B_ lower
                // side therefore come from different settings.
                case eTEI_TGT.B_SHITA_TGT:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.B_SHITA_TGT_TYPE,
                            (int)uHariKijun.B_SHITA_TGT_KIGO,
                            (int)uHariKijun.B_SHITA_TGT_KBAI,
                            (decimal)uHariKijun.B_SHITA_TGT_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.FG_UWA_TGT:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FG_UWA_TGT_TYPE,
                            (int)uHariKijun.FG_UWA_TGT_KIGO,
                            (int)uHariKijun.FG_UWA_TGT_KBAI,
                            (decimal)uHariKijun.FG_UWA_TGT_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.FG_SHITA_TGT:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FG_SHITA_TGT_TYPE,
                            (int)uHariKijun.FG_SHITA_TGT_KIGO,
                            (int)uHariKijun.FG_SHITA_TGT_KBAI,
                            (decimal)uHariKijun.FG_SHITA_TGT_LEN,
                            sZai, iKei, iCalType);
                    break;
                // The FB_ TGT cases close the per-group TGT entries. Across G_, B_, FG_ and FB_,
                // each group has exactly one UWA_TGT case and one SHITA_TGT case.
                case eTEI_TGT.FB_UWA_TGT:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FB_UWA_TGT_TYPE,
                            (int)uHariKijun.FB_UWA_TGT_KIGO,
                            (int)uHariKijun.FB_UWA_TGT_KBAI,
                            (decimal)uHariKijun.FB_UWA_TGT_LEN,
                            sZai, iKei, iCalType);
                    break;
                case eTEI_TGT.FB_SHITA_TGT:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.FB_SHITA_TGT_TYPE,
                            (int)uHariKijun.FB_SHITA_TGT_KIGO,
                            (int)uHariKijun.FB_SHITA_TGT_KBAI,
                            (decimal)uHariKijun.FB_SHITA_TGT_LEN,
                            sZai, iKei, iCalType);
                    break;
                // IBARI_CHUO_ST_TGT is the last mapped selector. Like the other TGT cases it
                // passes its _KIGO member, and it belongs to no UWA/SHITA pair.
                case eTEI_TGT.IBARI_CHUO_ST_TGT:
                    dRet = getCalHariTeiTgtNagasaPlus(
                            (int)uHariKijun.IBARI_CHUO_ST_TGT_TYPE,
                            (int)uHariKijun.IBARI_CHUO_ST_TGT_KIGO,
                            (int)uHariKijun.IBARI_CHUO_ST_TGT_KBAI,
                            (decimal)uHariKijun.IBARI_CHUO_ST_TGT_LEN,
                            sZai, iKei, iCalType);
                    break;
                // Selectors with no case end here without calling the helper, leaving dRet at 0.
                // This includes any integer cast into eTEI_TGT that matches no member.
                default:
                    break;
            }
            // The helper's result is returned as is, with no rounding or clamping here. A zero or
            // negative length passes straight to the caller, and an exception from the helper or
            // from a conversion above propagates out of this method.
            return dRet;
        }

        #endregion

    }
}
