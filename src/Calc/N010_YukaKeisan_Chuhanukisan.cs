/*
 * Turns reinforcement items around openings in walls and slabs into calculation records. Each
 * dispatch method chooses a bar name index and a set of type codes from the work flag sCal.eWsflg
 * and the part code sCal.iLstBuiCd, then calls setCalShukinSb2. That method builds one UdtKeisan
 * record, works out its lengths, counts and quantity, and stores it with SetKeisanRecord. For bars
 * at or above a configured diameter, the opening count is moved into a separate gasatsu record
 * built by setShukinGasuatsuData. The pitch classifiers and the middle-band methods write pitch
 * fields of the shared uTekinKeisan object, with dCYUPIT set just before each record-building
 * call.
 */
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 鉄筋計算、現場流用
    /// </summary>
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
        #region メソッド

        /// <summary>
        /// 中立帯主筋残しの拾い計算（複筋壁）
        /// </summary>
        private void setChuretsuTanpenZan()
        {
            // Top band, first diameter: runs only when its status flag is 0 and a diameter is set.
            // The pitch is doubled when the second diameter also exists, so dPitm 200 with both
            // diameters gives dCYUPIT 400, and with only this diameter gives 200.
            if (uCalChuretsu.iC_STS1 == 0 && uUeChuretsu.iKei1 > 0)
            {
                if (uUeChuretsu.iKei2 == 0) uTekinKeisan.dCYUPIT = uUeChuretsu.dPitm;
                else uTekinKeisan.dCYUPIT = uUeChuretsu.dPitm * 2;
                // With E_HANI_FLG set, the length type depends on the part code: 3 for code 9 and
                // 5 for code 2 on the top band, reversed on the bottom band. Any other code
                // records nothing, even though dCYUPIT has already been written.
                if (Y.E_HANI_FLG == true)
                {
                    if (sCal.iLstBuiCd == 9)
                        setCalShukinSb2(getTekinName(1), uUeChuretsu.sZai1, uUeChuretsu.iKei1, 3, 6, 16, 14, 33, sCal.eWsflg);
                    else if (sCal.iLstBuiCd == 2)
                        setCalShukinSb2(getTekinName(1), uUeChuretsu.sZai1, uUeChuretsu.iKei1, 5, 6, 16, 14, 33, sCal.eWsflg);
                }
                else
                    setCalShukinSb2(getTekinName(1), uUeChuretsu.sZai1, uUeChuretsu.iKei1, 1, 6, 16, 14, 33, sCal.eWsflg);
            }
            // Second top diameter, checked the same way; the doubling test now looks at the first
            // diameter instead.
            if (uCalChuretsu.iC_STS2 == 0 && uUeChuretsu.iKei2 > 0)
            {
                if (uUeChuretsu.iKei1 == 0) uTekinKeisan.dCYUPIT = uUeChuretsu.dPitm;
                else uTekinKeisan.dCYUPIT = uUeChuretsu.dPitm * 2;
                if (Y.E_HANI_FLG == true)
                {
                    if (sCal.iLstBuiCd == 9)
                        setCalShukinSb2(getTekinName(1), uUeChuretsu.sZai2, uUeChuretsu.iKei2, 3, 6, 16, 14, 33, sCal.eWsflg);
                    else if (sCal.iLstBuiCd == 2)
                        setCalShukinSb2(getTekinName(1), uUeChuretsu.sZai2, uUeChuretsu.iKei2, 5, 6, 16, 14, 33, sCal.eWsflg);
                }
                else
                    setCalShukinSb2(getTekinName(1), uUeChuretsu.sZai2, uUeChuretsu.iKei2, 1, 6, 16, 14, 33, sCal.eWsflg);
            }
            // The bottom band uses bar name index 3 and the codes 7, 15 and 34, where the top band
            // uses index 1 and the codes 6, 14 and 33.
            if (uCalChuretsu.iC_SBS1 == 0 && uShitaChuretsu.iKei1 > 0)
            {
                if (uShitaChuretsu.iKei2 == 0) uTekinKeisan.dCYUPIT = uShitaChuretsu.dPitm;
                else uTekinKeisan.dCYUPIT = uShitaChuretsu.dPitm * 2;
                if (Y.E_HANI_FLG == true)
                {
                    if (sCal.iLstBuiCd == 9)
                        setCalShukinSb2(getTekinName(3), uShitaChuretsu.sZai1, uShitaChuretsu.iKei1, 5, 7, 16, 15, 34, sCal.eWsflg);
                    else if (sCal.iLstBuiCd == 2)
                        setCalShukinSb2(getTekinName(3), uShitaChuretsu.sZai1, uShitaChuretsu.iKei1, 3, 7, 16, 15, 34, sCal.eWsflg);
                }
                else
                    setCalShukinSb2(getTekinName(3), uShitaChuretsu.sZai1, uShitaChuretsu.iKei1, 1, 7, 16, 15, 34, sCal.eWsflg);
            }
            // Second bottom diameter; its pitch doubles when the first bottom diameter is present.
            if (uCalChuretsu.iC_SBS2 == 0 && uShitaChuretsu.iKei2 > 0)
            {
                if (uShitaChuretsu.iKei1 == 0) uTekinKeisan.dCYUPIT = uShitaChuretsu.dPitm;
                else uTekinKeisan.dCYUPIT = uShitaChuretsu.dPitm * 2;
                if (Y.E_HANI_FLG == true)
                {
                    if (sCal.iLstBuiCd == 9)
                        setCalShukinSb2(getTekinName(3), uShitaChuretsu.sZai2, uShitaChuretsu.iKei2, 5, 7, 16, 15, 34, sCal.eWsflg);
                    else if (sCal.iLstBuiCd == 2)
                        setCalShukinSb2(getTekinName(3), uShitaChuretsu.sZai2, uShitaChuretsu.iKei2, 3, 7, 16, 15, 34, sCal.eWsflg);
                }
                else
                    setCalShukinSb2(getTekinName(3), uShitaChuretsu.sZai2, uShitaChuretsu.iKei2, 1, 7, 16, 15, 34, sCal.eWsflg);
            }
        }

        /// <summary>
        /// 中立帯配力筋残しの拾い計算（複筋壁）
        /// </summary>
        private void setChuretsuChohenZan()
        {
            // Distribution-bar counterpart of setChuretsuTanpenZan. It has the same four status
            // and diameter checks and the same pitch doubling, but uses name indexes 2 and 4 and
            // length type 1 whatever E_HANI_FLG or the part code is.
            if (uCalChuretsu.iC_LTS1 == 0 && uUeChuretsu.iKei1 > 0)
            {
                if (uUeChuretsu.iKei2 == 0) uTekinKeisan.dCYUPIT = uUeChuretsu.dPitm;
                else uTekinKeisan.dCYUPIT = uUeChuretsu.dPitm * 2;
                setCalShukinSb2(getTekinName(2), uUeChuretsu.sZai1, uUeChuretsu.iKei1, 1, 6, 16, 14, 33, sCal.eWsflg);
            }
            if (uCalChuretsu.iC_LTS2 == 0 && uUeChuretsu.iKei2 > 0)
            {
                if (uUeChuretsu.iKei1 == 0) uTekinKeisan.dCYUPIT = uUeChuretsu.dPitm;
                else uTekinKeisan.dCYUPIT = uUeChuretsu.dPitm * 2;
                setCalShukinSb2(getTekinName(2), uUeChuretsu.sZai2, uUeChuretsu.iKei2, 1, 6, 16, 14, 33, sCal.eWsflg);
            }
            // Bottom distribution bars use the bottom type codes 7, 15 and 34, the same as the
            // bottom main bars.
            if (uCalChuretsu.iC_LBS1 == 0 && uShitaChuretsu.iKei1 > 0)
            {
                if (uShitaChuretsu.iKei2 == 0) uTekinKeisan.dCYUPIT = uShitaChuretsu.dPitm;
                else uTekinKeisan.dCYUPIT = uShitaChuretsu.dPitm * 2;
                setCalShukinSb2(getTekinName(4), uShitaChuretsu.sZai1, uShitaChuretsu.iKei1, 1, 7, 16, 15, 34, sCal.eWsflg);
            }
            if (uCalChuretsu.iC_LBS2 == 0 && uShitaChuretsu.iKei2 > 0)
            {
                if (uShitaChuretsu.iKei1 == 0) uTekinKeisan.dCYUPIT = uShitaChuretsu.dPitm;
                else uTekinKeisan.dCYUPIT = uShitaChuretsu.dPitm * 2;
                setCalShukinSb2(getTekinName(4), uShitaChuretsu.sZai2, uShitaChuretsu.iKei2, 1, 7, 16, 15, 34, sCal.eWsflg);
            }
        }

        /// <summary>
        /// 定着鉄筋拾い計算
        /// </summary>
        /// <param name="uitem"></param>
        private void setCalShukinTS(typeCalVoidBnt uitem)
        {
            // With flag None nothing is recorded. For the short or long side, part code 9 takes
            // the codes 6 and 14, code 2 takes 7 and 15, and any other code is skipped.
            switch (sCal.eWsflg)
            {
                case eWS_FLG.None:
                    break;
                case eWS_FLG.短辺:
                    if (sCal.iLstBuiCd == 9)   //壁筋
                        setCalShukinSb2(getTekinName(1), uitem.sZai, uitem.iKei, 1, 6, 16, 14, 23, sCal.eWsflg);
                    else if (sCal.iLstBuiCd == 2)    //床板筋
                        setCalShukinSb2(getTekinName(3), uitem.sZai, uitem.iKei, 1, 7, 16, 15, 23, sCal.eWsflg);
                    break;
                case eWS_FLG.長辺:
                    if (sCal.iLstBuiCd == 9)  //壁筋
                        setCalShukinSb2(getTekinName(2), uitem.sZai, uitem.iKei, 1, 6, 16, 14, 23, sCal.eWsflg);
                    else if (sCal.iLstBuiCd == 2)    //床板筋
                        setCalShukinSb2(getTekinName(4), uitem.sZai, uitem.iKei, 1, 7, 16, 15, 23, sCal.eWsflg);
                    break;
            }
        }

        /// <summary>
        /// 帯筋拾い計算
        /// </summary>
        /// <param name="uitem"></param>
        private void setCalShukinBB(typeCalVoidBnt uitem)
        {
            // Same dispatch as setCalShukinTS, but with length type 2, count type 24, and name
            // indexes 5 and 6 shared by both part codes.
            switch (sCal.eWsflg)
            {
                case eWS_FLG.None:
                    break;
                case eWS_FLG.短辺:
                    if (sCal.iLstBuiCd == 9) //壁筋
                        setCalShukinSb2(getTekinName(5), uitem.sZai, uitem.iKei, 2, 6, 16, 14, 24, sCal.eWsflg);
                    else if (sCal.iLstBuiCd == 2)  //床板筋
                        setCalShukinSb2(getTekinName(5), uitem.sZai, uitem.iKei, 2, 7, 16, 15, 24, sCal.eWsflg);
                    break;
                case eWS_FLG.長辺:
                    if (sCal.iLstBuiCd == 9)   //壁筋
                        setCalShukinSb2(getTekinName(6), uitem.sZai, uitem.iKei, 2, 6, 16, 14, 24, sCal.eWsflg);
                    else if (sCal.iLstBuiCd == 2) //床板筋
                        setCalShukinSb2(getTekinName(6), uitem.sZai, uitem.iKei, 2, 7, 16, 15, 24, sCal.eWsflg);
                    break;
            }
        }

        /// <summary>
        /// スラブ短スパン補強筋拾い計算
        /// </summary>
        /// <param name="uitem"></param>
        private void setCalShukinTE(typeCalVoidBnt uitem)
        {
            // This switch has no None case, and the slab branch is a plain else, so every part
            // code other than 9 is recorded with the slab codes 12, 19 and 15.
            switch (sCal.eWsflg)
            {
                case eWS_FLG.短辺:
                    if (sCal.iLstBuiCd == 9)   //壁筋
                    {
                        // The short-side wall name switches from index 7 to index 1 when
                        // E_HANI_FLG is set; the long-side wall name is always index 8.
                        string name = Y.E_HANI_FLG == true ? getTekinName(1) : getTekinName(7);
                        setCalShukinSb2(name, uitem.sZai, uitem.iKei, 3, 10, 17, 14, 31, sCal.eWsflg);
                    }
                    else  //床板筋
                        setCalShukinSb2(getTekinName(11), uitem.sZai, uitem.iKei, 5, 12, 19, 15, 31, sCal.eWsflg);
                    break;
                case eWS_FLG.長辺:
                    if (sCal.iLstBuiCd == 9)   //壁筋
                        setCalShukinSb2(getTekinName(8), uitem.sZai, uitem.iKei, 3, 10, 17, 14, 31, sCal.eWsflg);
                    else  //床板筋
                        setCalShukinSb2(getTekinName(12), uitem.sZai, uitem.iKei, 5, 12, 19, 15, 31, sCal.eWsflg);
                    break;
            }
        }

        /// <summary>
        /// スラブ長スパン補強筋拾い計算
        /// </summary>
        /// <param name="uitem"></param>
        private void setCalShukinTC(typeCalVoidBnt uitem)
        {
            // Same shape as setCalShukinTE with length type 4 and count type 26: any code other
            // than 9 takes the slab codes 13 and 15.
            switch (sCal.eWsflg)
            {
                case eWS_FLG.短辺:
                    if (sCal.iLstBuiCd == 9)   //壁筋
                        setCalShukinSb2(getTekinName(9), uitem.sZai, uitem.iKei, 4, 11, 18, 14, 26, sCal.eWsflg);
                    else  //床板筋
                        setCalShukinSb2(getTekinName(13), uitem.sZai, uitem.iKei, 4, 13, 18, 15, 26, sCal.eWsflg);
                    break;
                case eWS_FLG.長辺:
                    if (sCal.iLstBuiCd == 9)   //壁筋
                        setCalShukinSb2(getTekinName(10), uitem.sZai, uitem.iKei, 4, 11, 18, 14, 26, sCal.eWsflg);
                    else  //床板筋
                        setCalShukinSb2(getTekinName(14), uitem.sZai, uitem.iKei, 4, 13, 18, 15, 26, sCal.eWsflg);
                    break;
            }
        }

        /// <summary>
        /// スラブ短スパン梁主筋拾い計算
        /// </summary>
        /// <param name="uitem"></param>
        private void setCalShukinBS(typeCalVoidBnt uitem)
        {
            // Here part code 9 takes the codes 7 and 15 and every other code takes 6 and 14, the
            // reverse of the pairing used by setCalShukinTS.
            switch (sCal.eWsflg)
            {
                case eWS_FLG.短辺:
                    if (sCal.iLstBuiCd == 9) //壁筋
                        setCalShukinSb2(getTekinName(3), uitem.sZai, uitem.iKei, 1, 7, 16, 15, 27, sCal.eWsflg);
                    else  //床板筋
                        setCalShukinSb2(getTekinName(1), uitem.sZai, uitem.iKei, 1, 6, 16, 14, 27, sCal.eWsflg);
                    break;
                case eWS_FLG.長辺:
                    if (sCal.iLstBuiCd == 9) //壁筋
                        setCalShukinSb2(getTekinName(4), uitem.sZai, uitem.iKei, 1, 7, 16, 15, 27, sCal.eWsflg);
                    else //床板筋
                        setCalShukinSb2(getTekinName(2), uitem.sZai, uitem.iKei, 1, 6, 16, 14, 27, sCal.eWsflg);
                    break;
            }
        }

        /// <summary>
        /// スラブ短スパン梁配力筋拾い計算
        /// </summary>
        /// <param name="uitem"></param>
        private void setCalShukinBE(typeCalVoidBnt uitem)
        {
            // Part code 9 gets the slab-style names 11 and 12 with codes 5, 12 and 19; any other
            // code gets names 7 and 8 with codes 3, 10 and 17.
            switch (sCal.eWsflg)
            {
                case eWS_FLG.短辺:
                    if (sCal.iLstBuiCd == 9) //壁筋
                        setCalShukinSb2(getTekinName(11), uitem.sZai, uitem.iKei, 5, 12, 19, 15, 28, sCal.eWsflg);
                    else  //床板筋
                        setCalShukinSb2(getTekinName(7), uitem.sZai, uitem.iKei, 3, 10, 17, 14, 28, sCal.eWsflg);
                    break;
                case eWS_FLG.長辺:
                    if (sCal.iLstBuiCd == 9) //壁筋
                        setCalShukinSb2(getTekinName(12), uitem.sZai, uitem.iKei, 5, 12, 19, 15, 28, sCal.eWsflg);
                    else //床板筋
                        setCalShukinSb2(getTekinName(8), uitem.sZai, uitem.iKei, 3, 10, 17, 14, 28, sCal.eWsflg);
                    break;
            }
        }

        /// <summary>
        /// スラブ長スパン梁主筋拾い計算
        /// </summary>
        /// <param name="uitem"></param>
        private void setCalShukinBC(typeCalVoidBnt uitem)
        {
            // Part code 9 gets names 13 and 14 with codes 13 and 15; any other code gets names 9
            // and 10 with codes 11 and 14.
            switch (sCal.eWsflg)
            {
                case eWS_FLG.短辺:
                    if (sCal.iLstBuiCd == 9) //壁筋
                        setCalShukinSb2(getTekinName(13), uitem.sZai, uitem.iKei, 4, 13, 18, 15, 32, sCal.eWsflg);
                    else  //床板筋
                        setCalShukinSb2(getTekinName(9), uitem.sZai, uitem.iKei, 4, 11, 18, 14, 32, sCal.eWsflg);
                    break;
                case eWS_FLG.長辺:
                    if (sCal.iLstBuiCd == 9) //壁筋
                        setCalShukinSb2(getTekinName(14), uitem.sZai, uitem.iKei, 4, 13, 18, 15, 32, sCal.eWsflg);
                    else  //床板筋
                        setCalShukinSb2(getTekinName(10), uitem.sZai, uitem.iKei, 4, 11, 18, 14, 32, sCal.eWsflg);
                    break;
            }
        }

        /// <summary>
        /// 片持ち筋拾い計算
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        private void setCalShukinKatakin(string sZai, int iKei)
        {
            // Takes material and diameter directly rather than from an opening item. Its name
            // indexes 15 and 16 are the ones setCalShukinSb2 leaves out of the gasatsu diversion.
            switch (sCal.eWsflg)
            {
                case eWS_FLG.None:
                    break;
                case eWS_FLG.短辺:
                    if (sCal.iLstBuiCd == 9)//壁筋
                        setCalShukinSb2(getTekinName(15), sZai, iKei, 1, 6, 16, 14, 30, sCal.eWsflg);
                    else if (sCal.iLstBuiCd == 2)//床板筋
                        setCalShukinSb2(getTekinName(15), sZai, iKei, 1, 7, 16, 15, 30, sCal.eWsflg);
                    break;
                case eWS_FLG.長辺:
                    if (sCal.iLstBuiCd == 9)  //壁筋
                        setCalShukinSb2(getTekinName(16), sZai, iKei, 1, 6, 16, 14, 30, sCal.eWsflg);
                    else if (sCal.iLstBuiCd == 2)//床板筋
                        setCalShukinSb2(getTekinName(16), sZai, iKei, 1, 7, 16, 15, 30, sCal.eWsflg);
                    break;
            }
        }

        /// <summary>
        /// Sorts the top pitch pair dP1/dP2 into dTSP, dTEP and dTCP, and returns the value it
        /// stored in dTEP; this holds in every branch. The ratio tests are reached only when both
        /// pitches are nonzero and unequal, so the branch order matters.
        /// </summary>
        private decimal getCalVoidBntCheck1(typeCalVoidBnt uVoidBnt)
        {
            decimal dEWSW = 0;

            if (uVoidBnt.dP1 == 0 && uVoidBnt.dP2 == 0)
            {
                uTekinKeisan.dTSP = 0;
                uTekinKeisan.dTEP = 0;
                uTekinKeisan.dTCP = 0;
                dEWSW = 0;
            }
            else if (uVoidBnt.dP1 == 0 && uVoidBnt.dP2 != 0)
            {
                uTekinKeisan.dTSP = 0;
                uTekinKeisan.dTEP = 0;
                uTekinKeisan.dTCP = uVoidBnt.dP2;
                dEWSW = 0;
            }
            else if (uVoidBnt.dP1 != 0 && uVoidBnt.dP2 == 0)
            {
                uTekinKeisan.dTSP = 0;
                uTekinKeisan.dTEP = uVoidBnt.dP1;
                uTekinKeisan.dTCP = 0;
                dEWSW = uVoidBnt.dP1;
            }
            else if (uVoidBnt.dP1 != 0 && uVoidBnt.dP2 != 0 && uVoidBnt.dP1 == uVoidBnt.dP2)
            {
                uTekinKeisan.dTSP = uVoidBnt.dP1;
                uTekinKeisan.dTEP = 0;
                uTekinKeisan.dTCP = 0;
                dEWSW = 0;
            }
            else if (uVoidBnt.dP1 * 2 == uVoidBnt.dP2)
            {
                uTekinKeisan.dTSP = uVoidBnt.dP2;
                uTekinKeisan.dTEP = uVoidBnt.dP2;
                uTekinKeisan.dTCP = 0;
                dEWSW = uVoidBnt.dP2;
            }
            else if (uVoidBnt.dP2 * 2 == uVoidBnt.dP1)
            {
                uTekinKeisan.dTSP = uVoidBnt.dP1;
                uTekinKeisan.dTEP = 0;
                uTekinKeisan.dTCP = uVoidBnt.dP1;
                dEWSW = 0;
            }
            else
            {
                // No ratio matches, for example dP1 150 and dP2 200: dTEP gets 150, dTCP gets 200,
                // and the method returns 150.
                uTekinKeisan.dTSP = 0;
                uTekinKeisan.dTEP = uVoidBnt.dP1;
                uTekinKeisan.dTCP = uVoidBnt.dP2;
                dEWSW = uVoidBnt.dP1;
            }

            return dEWSW;
        }
        /// <summary>
        /// Bottom counterpart for dP3/dP4, writing dBSP, dBEP and dBCP. Unlike getCalVoidBntCheck1,
        /// it returns the value stored in dBCP in every branch. For example, dP3 0 and dP4 200
        /// return 200, and dP3 200 with dP4 100 give dBSP 200, dBCP 200 and return 200.
        /// </summary>
        private decimal getCalVoidBntCheck2(typeCalVoidBnt uVoidBnt)
        {
            decimal dEWSW = 0;

            if (uVoidBnt.dP3 == 0 && uVoidBnt.dP4 == 0)
            {
                uTekinKeisan.dBSP = 0;
                uTekinKeisan.dBEP = 0;
                uTekinKeisan.dBCP = 0;
                dEWSW = 0;
            }
            else if (uVoidBnt.dP3 == 0 && uVoidBnt.dP4 != 0)
            {
                uTekinKeisan.dBSP = 0;
                uTekinKeisan.dBEP = 0;
                uTekinKeisan.dBCP = uVoidBnt.dP4;
                dEWSW = uVoidBnt.dP4;
            }
            else if (uVoidBnt.dP3 != 0 && uVoidBnt.dP4 == 0)
            {
                uTekinKeisan.dBSP = 0;
                uTekinKeisan.dBEP = uVoidBnt.dP3;
                uTekinKeisan.dBCP = 0;
                dEWSW = 0;
            }
            else if (uVoidBnt.dP3 != 0 && uVoidBnt.dP4 != 0 && uVoidBnt.dP3 == uVoidBnt.dP4)
            {
                uTekinKeisan.dBSP = uVoidBnt.dP3;
                uTekinKeisan.dBEP = 0;
                uTekinKeisan.dBCP = 0;
                dEWSW = 0;
            }
            else if (uVoidBnt.dP3 * 2 == uVoidBnt.dP4)
            {
                // When dP4 is twice dP3, both dBSP and dBEP get the larger pitch, but dBCP is 0,
                // so the method returns 0.
                uTekinKeisan.dBSP = uVoidBnt.dP4;
                uTekinKeisan.dBEP = uVoidBnt.dP4;
                uTekinKeisan.dBCP = 0;
                dEWSW = 0;
            }
            else if (uVoidBnt.dP4 * 2 == uVoidBnt.dP3)
            {
                uTekinKeisan.dBSP = uVoidBnt.dP3;
                uTekinKeisan.dBEP = 0;
                uTekinKeisan.dBCP = uVoidBnt.dP3;
                dEWSW = uVoidBnt.dP3;
            }
            else
            {
                uTekinKeisan.dBSP = 0;
                uTekinKeisan.dBEP = uVoidBnt.dP3;
                uTekinKeisan.dBCP = uVoidBnt.dP4;
                dEWSW = uVoidBnt.dP4;
            }


            return dEWSW;
        }
        /// <summary>
        /// Sorts the dP5/dP6 pair into dBENDP, dTEP and dBCP in the same branch order as the two
        /// getters, so calling it after them overwrites the dTEP and dBCP they set.
        /// </summary>
        private void setCalVoidBntCheck3(decimal dP5, decimal dP6)
        {
            //2014/01/06 長辺補強はなし
            if (dP5 == 0 && dP6 == 0)           //1 両端なし長辺あり                                        
            {
                uTekinKeisan.dBENDP = 0;
                uTekinKeisan.dTEP = 0;
                uTekinKeisan.dBCP = 0;
            }
            else if (dP5 == 0 && dP6 != 0)     //2 短辺なし長辺あり
            {
                uTekinKeisan.dBENDP = 0;
                uTekinKeisan.dTEP = 0;
                uTekinKeisan.dBCP = dP6;
            }

            else if (dP5 != 0 && dP6 == 0)     //3 短辺あり長辺なし
            {
                uTekinKeisan.dBENDP = 0;
                uTekinKeisan.dTEP = dP5;
                uTekinKeisan.dBCP = 0;
            }
            else if (dP5 != 0 && dP6 != 0 && dP5 == dP6) //4 短辺あり長辺あり短辺＝長辺
            {
                uTekinKeisan.dBENDP = dP5;
                uTekinKeisan.dTEP = 0;
                uTekinKeisan.dBCP = 0;
            }
            else if (dP5 * 2 == dP6)           //5 短辺あり長辺あり　短辺＊２＝長辺
            {
                uTekinKeisan.dBENDP = dP6;
                uTekinKeisan.dTEP = dP6;
                uTekinKeisan.dBCP = 0;
            }
            else if (dP6 * 2 == dP5)           //6 短辺あり長辺あり　長辺＊２＝短辺
            {
                uTekinKeisan.dBENDP = dP5;
                uTekinKeisan.dTEP = 0;
                uTekinKeisan.dBCP = dP5;
            }
            else                              //7 短辺あり長辺あり　補強なし
            {
                // Only dBENDP is reset here; dTEP and dBCP keep whatever they held before. For
                // example, dP5 150 and dP6 200 leave both untouched.
                uTekinKeisan.dBENDP = 0;
            }
        }

        /// <summary>
        /// 鉄筋を集計して計算用ワークに格納する
        /// </summary>
        /// <param name="sTekinNm"></param>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iTypeLen"></param>
        /// <param name="iTypeTei"></param>
        /// <param name="iTypeTgtKasho"></param>
        /// <param name="iTypeTgtLen"></param>
        /// <param name="iTypeHon"></param>
        private void setCalShukinSb2(string sTekinNm, string sZai, int iKei, int iTypeLen, int iTypeTei, int iTypeTgtKasho, int iTypeTgtLen, int iTypeHon, eWS_FLG eTTflg)
        {
            // dGosa and bGasu carry a diverted opening count from the gasatsu check to the end of
            // the method, where a second record is built only if a diversion took place.
            UdtKeisan uKeisan;
            UdtKeisan u611 = null;
            decimal? dGosa = 0;
            bool bGasu = false;

            //■鉄筋データ基本セット
            uKeisan = getYukaKeisanRrecord();
            // Each call starts from a fresh row from getYukaKeisanRrecord tagged with BUZAI_CD 3;
            // the gasatsu record built later uses 4.
            uKeisan.BUZAI_CD = 3;         //基礎筋
            uKeisan.TEKIN_NM = sTekinNm;
            uKeisan.ZAI_CD = sZai;
            uKeisan.TEKIN_KEI = iKei;


            //■鉄筋（定着）長さ計算
            uKeisan.TEKIN_LEN = getCalShukinTekinLen(iTypeLen, sZai, iKei);                     //定着長さセット

            //■鉄筋（定着）鉄筋定尺長さ計算
            uKeisan.TEI_LEN = CommonUtility.MRnd20(getCalShukinTeiLen(iTypeTei,
                sZai, (int?)iKei, (int)eTTflg, ref uKeisan));


            //■鉄筋（定着）空所計算
            if (sCal.iSign != -1)
            {
                // The opening count is derived from the length and stock length just computed. The
                // stock-length helper received the record by reference, so it may already have
                // changed it.
                uKeisan.TGT_KASHO = getCalShukinTgtKasho(iTypeTgtKasho,sZai, (int?)iKei, uKeisan.TEKIN_LEN, uKeisan.TEI_LEN);
                // 205 ガセ12/11/4
                if (sTekinNm != getTekinName(15) && sTekinNm != getTekinName(16))
                {
                    // Only a positive count can be diverted. The switch uses T.BUI_CD, not the
                    // sCal.iLstBuiCd value that the dispatch methods test.
                    if (uKeisan.TGT_KASHO > 0)
                    {
                        switch (T.BUI_CD)
                        {
                            case 9:
                                // When the gasatsu flag for this part is on and the diameter
                                // reaches the threshold, the count moves to dGosa and the record's
                                // count becomes 0. The TGT_LEN computed next therefore sees zero.
                                if (sCal.bKYukaGasatsuFlg && iKei >= sCal.iKYukaGasatsuKei)
                                {
                                    // ガセ鉄筋データ出力
                                    dGosa = uKeisan.TGT_KASHO;
                                    uKeisan.TGT_KASHO = 0;
                                    bGasu = true;
                                }
                                break;
                            case 2:
                                // Same diversion for part code 2, using its own flag and diameter
                                // threshold.
                                if (sCal.bKSobanGasatsuFlg && iKei >= sCal.iKSobanGasatsuKei)
                                {
                                    // ガセ鉄筋データ出力
                                    dGosa = uKeisan.TGT_KASHO;
                                    uKeisan.TGT_KASHO = 0;
                                    bGasu = true;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            else
            {
                // A sign of exactly -1 skips the opening count and sets it to 0.
                uKeisan.TGT_KASHO = 0;
            }


            //2012/10/22 ガセ
            //■鉄筋（定着）対象外長さ
            uKeisan.TGT_LEN = getCalShukinTgtLen(iTypeTgtLen, uKeisan.TGT_KASHO, sZai, (int?)iKei);

            //■鉄筋（定着）鉄筋総長計算
            uKeisan.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(uKeisan);

            // Any negative sign turns the length and the total length negative after the total is
            // computed. The converted length below is therefore taken from the signed total; for
            // example, a total of 3600 becomes -3600.
            if (sCal.iSign < 0)
            {
                uKeisan.TEKIN_LEN = uKeisan.TEKIN_LEN * (-1);
                uKeisan.TEKIN_TOTAL_LEN = uKeisan.TEKIN_TOTAL_LEN * (-1);
            }

            uKeisan.TEKIN_HON = getCalShukinTekinHon2(iTypeHon, sZai, (int?)iKei);
            uKeisan.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(uKeisan.TEKIN_TOTAL_LEN);
            uKeisan.TEKIN_KASHO = sCal.iKashoNot0;
            // TEKIN_KASHO and TEKIN_BAISU are set before the quantity and the gasatsu record are
            // computed from this record.
            uKeisan.TEKIN_BAISU = 1;
            uKeisan.TEKIN_SURYO = SetCalcTekinSuryo(uKeisan);
            uKeisan.TEKIN_JURYO = 0;
            uKeisan.PC_KBN_CD = sCal.sPc;
            uKeisan.PC_KBN_CD_SUB = sCal.sPcsb;

            if (bGasu)
            {
                //ガセ用鉄筋データ
                u611 = setShukinGasuatsuData(dGosa, uKeisan);
            }

            // A record with no positive bar count is dropped, but the gasatsu record is still
            // stored on its own whenever one was built.
            if (uKeisan.TEKIN_HON > 0)
            {
                SetKeisanRecord(uKeisan);   //鉄筋データを計算ワークに格納
            }
            if (u611 != null)
            {
                SetKeisanRecord(u611);   //鉄筋データを計算ワークに格納
            }

        }

        /// <summary>
        /// ガセ用鉄筋データ作成
        /// </summary>
        /// <param name="dHon1">本数</param>
        /// <param name="uKeisan">鉄筋データ</param>
        /// <returns></returns>
        private UdtKeisan setShukinGasuatsuData(decimal? dHon1, UdtKeisan uKeisan)
        {
            // Null fields on the source record count as 0. The quantity is the diverted count
            // times bars, places and multiplier, then passed through MRnd20; for example 2 × 10 ×
            // 3 × 1 = 60. A result that is not positive returns null, which setCalShukinSb2 treats
            // as no record.
            int iKei = uKeisan.TEKIN_KEI ?? 0;
            decimal dHon = uKeisan.TEKIN_HON ?? 0;
            int iKasho = uKeisan.TEKIN_KASHO ?? 0;
            int iBaisu = uKeisan.TEKIN_BAISU ?? 0;
            UdtKeisan u611 = null;
            decimal dGasuSuryo = CommonUtility.MRnd20(dHon1 * dHon * iKasho * iBaisu);
            if (dGasuSuryo > 0)
            {
                u611 = getYukaKeisanRrecord();
                u611.BUZAI_CD = 4;
                // Both the small and large diameter fields take the single bar diameter.
                u611.GASATSU_KEI_SHO = iKei;
                u611.GASATSU_KEI_DAI = iKei;
                // GASATSU_HON_1 receives the count the caller took from TGT_KASHO, and
                // GASATSU_HON_2 receives the bar count.
                u611.GASATSU_HON_1 = dHon1;
                u611.GASATSU_HON_2 = dHon;
                u611.GASATSU_KASHO = iKasho;
                u611.GASATSU_BAISU = iBaisu;
                u611.GASATSU_SURYO = dGasuSuryo;
                u611.PC_KBN_CD = sCal.sPc;
                u611.PC_KBN_CD_SUB = sCal.sPcsb;
            }
            return u611;
        }
        #endregion
    }
}
