/*
 * Works out floor edge reinforcement bars: per-side anchorage lengths, target inner-span lengths,
 * target lengths and bar counts for the N010_YukaKeisan floor calculation. Every method reads
 * shared instance state instead of taking it as arguments: sCal supplies the sign, the part code
 * (iLstBuiCd) and the concrete code, uTekinKeisan holds the working dimensions dW_* and dTSP,
 * uYukaKijun and tsusoku hold coefficients, and uUeChuobu, uShitaChuobu, uUeChuretsu and
 * uShitaChuretsu hold pitches. These must be filled before any call. The length methods choose a
 * case method from a numeric type code and write the per-side anchorage into the ref UdtKeisan.
 * The count methods divide spans by pitches and scale by dW_F. getCalShukinTekinHontype23 also
 * sets flags in uCalChuretsu.
 */
#region //<using>

using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

#endregion //</using>

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 床のガイド機能計算用ClassC#
    /// </summary>
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
        #region <<繰り返し>>

        #region //<private decimal getShukinTeiLenCase13(string sZai, int? iKei,ref UdtKeisan uKeisan)>
        /// <summary>
        /// 床端部補強筋計算(短辺端部)
        /// </summary>
        /// <returns>
        /// uKeisan.HIDARI_TEI_LEN
        /// uKeisan.MIGI_TEI_LEN
        /// </returns>
        private decimal getShukinTeiLenCase13(string sZai, int? iKei, ref UdtKeisan uKeisan)
        {
            // Stays 0, and uKeisan is left untouched, when the part code or the bar class matches
            // none of the cases below.
            decimal dRet = 0;

            // GetTekinKbn classifies the material code. Only CONST_ZATSUKIN and CONST_HYOJUNKIN
            // are handled below; any other class returns 0 without writing either side length.
            string sKbn = GetTekinKbn(sZai);

            // The part code picks the SOBAN or SLAB lookup family, and the bar class picks the _DB
            // or _RB target inside it. All four branches then run the same three steps.
            switch (sCal.iLstBuiCd)
            {
                case BUI_CODE_SOBAN:
                    switch (sKbn)
                    {
                        //雑筋
                        case CONST_ZATSUKIN:
                            // One lookup serves both ends. For example, a looked-up length of 400
                            // gives HIDARI_TEI_LEN 400, MIGI_TEI_LEN 400 and a return value of
                            // 800.
                            dRet = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_YOT_DB, sCal.sLstConkyoCd, sZai, iKei);
                            uKeisan.HIDARI_TEI_LEN = dRet;
                            uKeisan.MIGI_TEI_LEN = dRet;
                            // The return value covers both ends, so it is twice the per-side value
                            // just stored in uKeisan.
                            dRet *= 2;
                            break;
                        //標準筋
                        case CONST_HYOJUNKIN:
                            dRet = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_YOT_RB, sCal.sLstConkyoCd, sZai, iKei);
                            uKeisan.HIDARI_TEI_LEN = dRet;
                            uKeisan.MIGI_TEI_LEN = dRet;
                            dRet *= 2;
                            break;
                    }
                    break;
                // Mirrors the SOBAN branch but uses the SLAB_SHITA_YOT_* targets.
                case BUI_CODE_SLAB:
                    switch (sKbn)
                    {
                        //雑筋
                        case CONST_ZATSUKIN:
                            dRet = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_YOT_DB, sCal.sLstConkyoCd, sZai, iKei);
                            uKeisan.HIDARI_TEI_LEN = dRet;
                            uKeisan.MIGI_TEI_LEN = dRet;
                            dRet *= 2;
                            break;
                        //標準筋
                        case CONST_HYOJUNKIN:
                            dRet = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_YOT_RB, sCal.sLstConkyoCd, sZai, iKei);
                            uKeisan.HIDARI_TEI_LEN = dRet;
                            uKeisan.MIGI_TEI_LEN = dRet;
                            dRet *= 2;
                            break;
                    }
                    break;
            }
            return dRet;
        }
        #endregion //</decimal getShukinTeiLenCase13(string sZai, int? iKei,ref UdtKeisan uKeisan)>

        #region //<decimal getCalShukinTeiLen()>
        /// <summary>
        /// 床端部補強筋設計長さ算出
        /// </summary>
        /// <returns></returns>
        private decimal getCalShukinTeiLen(int iType, string sZai, int? iKei, int itcflg, ref UdtKeisan uKeisan)
        {
            decimal dRet = 0.0M;
            // A null diameter is replaced by 0 here, so the case methods below always receive a
            // non-null iKei.
            iKei = iKei ?? 0;

            int T_sign = sCal.iSign;
            // Only a strictly positive sign runs a calculation. A zero or negative sign takes the
            // else branch, which zeroes both sides.
            if (T_sign > 0)
            {

                // Type codes 6 and 10 share a case method, and so do 7 and 12. Cases 11 and 13 do
                // not take itcflg. An unlisted code returns 0 and leaves uKeisan as it was.
                switch (iType)
                {

                    case 6://床端部補強筋　SLAB小梁
                    case 10://床端部補強筋　SLAB小梁
                        dRet = getShukinTeiLenCase6(sZai, iKei, itcflg, ref uKeisan);
                        break;
                    case 7://床端部補強筋　片持ちスラブ
                    case 12://床端部補強筋　片持ちスラブ
                        dRet = getShukinTeiLenCase7(sZai, iKei, itcflg, ref uKeisan);
                        break;
                    case 8://床端部補強筋　スラブ開口部
                        dRet = getShukinTeiLenCase8(sZai, iKei, itcflg, ref uKeisan);
                        break;
                    case 9://床端部補強筋　取り合い部
                        dRet = getShukinTeiLenCase9(sZai, iKei, itcflg, ref uKeisan);
                        break;
                    case 11://床端部補強筋　単独スラブ
                        dRet = getShukinTeiLenCase11(sZai, iKei, ref uKeisan);
                        break;
                    case 13://床端部補強筋　短辺端部
                        dRet = getShukinTeiLenCase13(sZai, iKei, ref uKeisan);
                        break;

                    default:
                        break;

                }

            }
            else
            {
                // Both per-side lengths are set to 0, so uKeisan agrees with the zero total
                // instead of keeping whatever values it held before.
                uKeisan.HIDARI_TEI_LEN = new decimal?(0.0M);
                uKeisan.MIGI_TEI_LEN = new decimal?(0.0M);
                dRet = 0.0M;

            }

            return dRet;

        }
        #endregion //</decimal getCalShukinTeiLen()>

        #region //<decimal getCalShukinTeiLenUk()>
        /// <summary>
        /// 床端部補強筋設計長さ算出
        /// </summary>
        /// <returns></returns>
        private decimal getCalShukinTeiLenUk(int iType, string sZai, int? iKei, int itcflg, ref UdtKeisan uKeisan)
        {
            decimal dRet = 0.0M;
            // Same null handling as getCalShukinTeiLen: a null diameter becomes 0.
            iKei = iKei ?? 0;

            int T_sign = sCal.iSign;
            // Same sign rule as getCalShukinTeiLen: zero or negative zeroes both sides and returns
            // 0.
            if (T_sign > 0)
            {

                // Only type codes 6 and 10 are handled here, through the Uk case method. Every
                // other code returns 0 and leaves uKeisan unchanged.
                switch (iType)
                {

                    case 6://床端部補強筋　SLAB小梁
                    case 10://床端部補強筋　SLAB小梁
                        dRet = getShukinTeiLenCase6Uk(sZai, iKei, itcflg, ref uKeisan);
                        break;

                    default:
                        break;

                }

            }
            else
            {
                uKeisan.HIDARI_TEI_LEN = new decimal?(0.0M);
                uKeisan.MIGI_TEI_LEN = new decimal?(0.0M);
                dRet = 0.0M;

            }

            return dRet;

        }
        #endregion //</decimal getCalShukinTeiLenUk()>

        #region //<decimal getCalShukinTgtKasho()>
        /// <summary>
        /// 床端部補強筋ターゲット内法計算(触れ試験あり&個別残し)
        /// </summary>
        /// <returns></returns>
        private decimal getCalShukinTgtKasho(int iType, string sZai, int? iKei, decimal? dTekinLen, decimal? dTeiLen)
        {

            decimal dRet = 0.0M;

            int T_sign = sCal.iSign;
            // Unlike the two length methods, only a negative sign returns early here. A zero sign
            // still goes on to compute.
            if (T_sign < 0)
            {
                return new decimal(0);
            }

            // The nullable inputs are turned into 0 so that the .Value reads in the cases below
            // cannot throw.
            iKei = iKei ?? 0;
            dTekinLen = (dTekinLen ?? 0.0M);
            dTeiLen = (dTeiLen ?? 0.0M);

            decimal dYukaUwaTeiLen;
            decimal dYukaUwaYochoLen;
            switch (iType)
            {
                case 16://床端部補強筋ターゲット内法長さ　コーナーSLAB小梁

                    // && binds tighter than ||. The joint-based path is taken when the instruction
                    // is blank and dW_Z is 1, or whenever the instruction is "1". Every other
                    // combination falls to the coefficient formula by part code.
                    if (CommonUtility.IsNullSpace(uTekinKeisan.iTgtSiji) == "" && uTekinKeisan.dW_Z == 1 || CommonUtility.IsNullSpace(uTekinKeisan.iTgtSiji) == "1")
                    {
                        // Uses the supplied bar length and anchorage length directly. There is no
                        // rounding and no dW_F factor here, unlike cases 17 to 19.
                        dRet = CalTsugiteKasho(iKei.Value, dTekinLen.Value, dTeiLen.Value);
                    }
                    else
                    {
                        switch (sCal.iLstBuiCd)
                        {
                            case BUI_CODE_SOBAN:
                                // Worked example: dW_B 1000 and KEISU_2 200 give 5. With KEISU_3 1
                                // and KEISU_1 1 the next line gives 6, and dW_C 2 then gives 12.
                                dRet = CommonUtility.M_Round((uTekinKeisan.dW_B / uYukaKijun.SOBAN_TGT_KEISU_2.Value), 0, 2);
                                dRet = dRet * uYukaKijun.SOBAN_TGT_KEISU_3.Value + uYukaKijun.SOBAN_TGT_KEISU_1.Value;
                                dRet *= uTekinKeisan.dW_C;
                                // The KEISU_5 minimum applies only to SOBAN, and only when dW_B is
                                // at least KEISU_4. A smaller result is then raised to KEISU_5.
                                if (uYukaKijun.SOBAN_TGT_KEISU_4.Value <= uTekinKeisan.dW_B)
                                {
                                    if (uYukaKijun.SOBAN_TGT_KEISU_5.Value > dRet)
                                    {
                                        dRet = uYukaKijun.SOBAN_TGT_KEISU_5.Value;

                                    }

                                }
                                break;
                            case BUI_CODE_SLAB:
                                // Same formula as SOBAN with the SLAB coefficients, but with no
                                // minimum applied. A part code that is neither SOBAN nor SLAB
                                // leaves the result at 0.
                                dRet = CommonUtility.M_Round((uTekinKeisan.dW_B / uYukaKijun.SLAB_TGT_KEISU_2.Value), 0, 2);
                                dRet = dRet * uYukaKijun.SLAB_TGT_KEISU_3.Value + uYukaKijun.SLAB_TGT_KEISU_1.Value;
                                dRet *= uTekinKeisan.dW_C;
                                break;
                        }
                    }
                    break;

                case 17://床端部補強筋ターゲット内法長さ　上
                    dYukaUwaTeiLen = getYukakijunUwaTeiLen(sZai, iKei);
                    // When dW_Z is 1 only the upper anchorage length goes into the joint
                    // calculation. Otherwise the overhang length is added to it, and a tail term
                    // from getCalShukinTgtKashoAlfa is added to the result.
                    if (uTekinKeisan.dW_Z == 1)
                    {
                        // The rounded joint result is doubled for the two ends and multiplied by
                        // dW_F.
                        dRet = CommonUtility.M_Round(CalTsugiteKasho(iKei.Value, uTekinKeisan.dW_X, dYukaUwaTeiLen), 0, 2) * 2 * uTekinKeisan.dW_F;
                    }
                    else
                    {
                        dYukaUwaYochoLen = getYukakijunUwaYochoLen(sZai, iKei);
                        dRet = CommonUtility.M_Round(CalTsugiteKasho(iKei.Value, uTekinKeisan.dW_X, dYukaUwaTeiLen + dYukaUwaYochoLen), 0, 2) * 2 * uTekinKeisan.dW_F;
                        // The tail term is multiplied by (dW_F - 1), so it adds nothing when dW_F
                        // is 1.
                        dRet += getCalShukinTgtKashoAlfa(dYukaUwaYochoLen);
                    }

                    break;

                case 18://床端部補強筋ターゲット内法長さ　左
                    // Uses the caller's bar length and anchorage length, multiplied by dW_F.
                    // Unlike cases 17 and 19 it does no rounding and no doubling.
                    dRet = CalTsugiteKasho(iKei.Value, dTekinLen.Value, dTeiLen.Value) * uTekinKeisan.dW_F;
                    break;


                case 19://床端部補強筋ターゲット内法長さ　下
                    // Same steps as case 17, but the variables named Uwa are filled from the Shita
                    // (lower) getters.
                    dYukaUwaTeiLen = getYukakijunShitaTeiLen(sZai, iKei);
                    if (uTekinKeisan.dW_Z == 1)
                    {
                        dRet = CommonUtility.M_Round(CalTsugiteKasho(iKei.Value, uTekinKeisan.dW_X, dYukaUwaTeiLen), 0, 2) * 2 * uTekinKeisan.dW_F;
                    }
                    else
                    {
                        dYukaUwaYochoLen = getYukakijunShitaYochoLen(sZai, iKei);
                        dRet = CommonUtility.M_Round(CalTsugiteKasho(iKei.Value, uTekinKeisan.dW_X, dYukaUwaTeiLen + dYukaUwaYochoLen), 0, 2) * 2 * uTekinKeisan.dW_F;
                        dRet += getCalShukinTgtKashoAlfa(dYukaUwaYochoLen);
                    }

                    break;

            }

            // Type codes outside 16 to 19 fall through every case and return 0.
            return dRet;

        }
        #endregion //</decimal getCalShukinTgtKasho()>

        #region //<decimal getCalShukinTgtKashoAlfa()>
        /// <summary>
        /// 床端部補強筋ターゲット内法計算(テール部)
        /// </summary>
        /// <param name="dYocho"></param>
        /// <returns></returns>
        private decimal getCalShukinTgtKashoAlfa(decimal dYocho)
        {

            decimal dRet = 0.0M;

            // Worked example: dW_X 100 and overhang 50 give 300. Adding dW_A 500 and subtracting
            // dW_B 300 gives 500. Dividing by a coefficient of 250 gives 2, and with dW_F 3 the
            // result is 2 × 2 = 4.
            dRet = (uTekinKeisan.dW_X + dYocho) * 2;
            dRet = dRet + uTekinKeisan.dW_A - uTekinKeisan.dW_B;
            dRet = CommonUtility.M_Round((dRet / tsusoku.TEKIN_TGT_CONF_KEISU_2.Value), 0, 2);
            // dW_F - 1 makes the result 0 when dW_F is 1, and negative when dW_F is 0.
            dRet *= (uTekinKeisan.dW_F - 1);
            return dRet;
        }
        #endregion //</decimal getCalShukinTgtKashoAlfa()>

        #region //<decimal getCalShukinTgtLen()>
        /// <summary>
        /// 床端部補強筋ターゲット長さ算出
        /// </summary>
        /// <param name="dTgtkasho"></param>
        /// <returns></returns>
        private decimal getCalShukinTgtLen(int iKeisanType, decimal? dTgtkasho, string sZai, int? iKei)
        {

            decimal dRet = 0.0M;
            // Null inputs are turned into 0, so a missing target inner length counts as no target.
            dTgtkasho = (dTgtkasho ?? 0.0M);
            iKei = iKei ?? 0;

            switch (iKeisanType)
            {

                case 14://床端部補強筋ターゲット内法長さ　上
                    // A target length is looked up only when the inner length is positive. When it
                    // is zero or negative, the result stays 0.
                    if (dTgtkasho > 0 && dTgtkasho != null)
                    {
                        // The part code picks the SOBAN or SLAB upper target. Any other part code
                        // returns 0.
                        switch (sCal.iLstBuiCd)
                        {
                            case BUI_CODE_SOBAN:
                                dRet = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_TGT, sCal.sLstConkyoCd, sZai, iKei);
                                break;
                            case BUI_CODE_SLAB:
                                dRet = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_TGT, sCal.sLstConkyoCd, sZai, iKei);
                                break;
                        }
                    }
                    break;

                case 15://床端部補強筋ターゲット内法長さ　下
                    // Lower counterpart of case 14, using the SHITA_TGT lookups. Type codes other
                    // than 14 and 15 return 0.
                    if (dTgtkasho > 0 && dTgtkasho != null)
                    {
                        switch (sCal.iLstBuiCd)
                        {
                            case BUI_CODE_SOBAN:
                                dRet = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_TGT, sCal.sLstConkyoCd, sZai, iKei);
                                break;
                            case BUI_CODE_SLAB:
                                dRet = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_TGT, sCal.sLstConkyoCd, sZai, iKei);
                                break;

                        }

                    }

                    break;

            }

            return dRet;
        }
        #endregion //</decimal getCalShukinTgtLen()>

        #region //<decimal getCalTekinPitmChuo()>
        /// <summary>
        /// 床ガイド機能配筋情報取得
        /// </summary>
        /// <param name="iTancho"></param>
        /// <param name="eUeShita"></param>
        /// <returns></returns>
        private decimal getCalTekinPitmChuo(int iTancho, eUD_FLG eUeShita)
        {
            decimal dRet = 0M;
            // Returns the middle-zone pitch for the upper or lower bars. Any other flag value
            // returns 0, which callers treat as having no bars.
            switch (eUeShita)
            {
                case eUD_FLG.上筋:
                    dRet = uUeChuobu.dPitm;
                    break;
                case eUD_FLG.下筋:
                    dRet = uShitaChuobu.dPitm;
                    break;


            }

            return dRet;
        }
        #endregion //</decimal getCalTekinPitmChuo()>

        #region //<decimal getCalTekinPitmCC()>
        /// <summary>
        /// 床ガイド機能配筋情報取得
        /// </summary>
        /// <param name="iTancho"></param>
        /// <param name="eUeShita"></param>
        /// <returns></returns>
        private decimal getCalTekinPitmCC(int iTancho, eUD_FLG eUeShita, eCT_FLG ePitShu)
        {
            decimal dRet = 0M;
            // The zone flag picks the middle or column-strip pitch records, and the layer flag
            // picks upper or lower within them. An unmatched flag returns 0.
            switch (ePitShu)
            {
                case eCT_FLG.中央:
                    switch (eUeShita)
                    {
                        case eUD_FLG.上筋:
                            dRet = uUeChuobu.dPitm;
                            break;
                        case eUD_FLG.下筋:
                            dRet = uShitaChuobu.dPitm;
                            break;

                    }
                    break;
                case eCT_FLG.柱列:
                    switch (eUeShita)
                    {
                        case eUD_FLG.上筋:
                            dRet = uUeChuretsu.dPitm;
                            break;
                        case eUD_FLG.下筋:
                            dRet = uShitaChuretsu.dPitm;
                            break;

                    }
                    break;
            }

            return dRet;
        }
        #endregion //</decimal getCalTekinPitmCC()>

        #region //<int getCalShukinTekinHontype20()>
        /// <summary>
        /// 鉄筋本数取得　配筋間隔２０のケース２０
        /// </summary>
        /// <param name="iTancho"></param>
        /// <param name="eUeShita"></param>
        /// <param name="eTekinShu"></param>
        /// <param name="eTekinDS"></param>
        /// <returns></returns>
        private int getCalShukinTekinHontype20(eTEKIN_KEI eTekinShu, eTEKIN_KEI eTekinDS, int iTancho, eUD_FLG eUeShita)
        {
            decimal dRet = 0.0M;
            decimal dPitm = getCalTekinPitmChuo(iTancho, eUeShita);

            // A zero pitch returns 0 bars before the division below, so it never divides by zero.
            if (dPitm == 0)
            {
                return (int)(dRet);
            }

            switch (eTekinShu)
            {
                case eTEKIN_KEI.径が1種類:
                    // Spaces plus one gives the bar count. For example, dW_E 1000 and pitch 200
                    // give 5 spaces, so 6 bars; with dW_F 2 the result is 12.
                    dRet = (CommonUtility.M_Round((uTekinKeisan.dW_E / dPitm), 0, 1) + 1) * uTekinKeisan.dW_F;
                    break;
                case eTEKIN_KEI.径が2種類:
                    switch (eTekinDS)
                    {
                        case eTEKIN_KEI.大径:
                            // With two diameters the count is halved between them. The large
                            // diameter rounds the half with mode 1 and the small with mode 2, so
                            // an odd total can split unevenly. An exact half, such as 6 giving 3,
                            // is the same for both.
                            dRet = (CommonUtility.M_Round((uTekinKeisan.dW_E / dPitm), 0, 1) + 1) / 2;
                            dRet = (CommonUtility.M_Round(dRet, 0, 1) * uTekinKeisan.dW_F);
                            break;
                        case eTEKIN_KEI.小径:
                            dRet = (CommonUtility.M_Round((uTekinKeisan.dW_E / dPitm), 0, 1) + 1) / 2;
                            dRet = (CommonUtility.M_Round(dRet, 0, 2) * uTekinKeisan.dW_F);
                            break;
                    }
                    break;
            }

            // The cast drops any fraction that remains in the decimal result.
            return (int)dRet;
        }
        #endregion //</int getCalShukinTekinHontype20()>

        #region //<int getCalShukinTekinHontype21>
        /// <summary>
        /// 鉄筋本数取得　配筋間隔２１のケース２１
        /// </summary>
        /// <param name="eUeShita"></param>
        /// <param name="eTekinDS"></param>
        /// <returns></returns>
        private int getCalShukinTekinHontype21(eCT_FLG ePit, eTEKIN_KEI eTekinKei, eTEKIN_KEI eTekinDS, int iWsflg, eUD_FLG eUeShita)
        {
            decimal dRet = 0.0M;
            // The pitch comes from the middle or column-strip record, as chosen by ePit.
            decimal dPitm = getCalTekinPitmCC(iWsflg, eUeShita, ePit);

            if (dPitm == 0)
            {
                return (int)(dRet);
            }

            switch (eTekinKei)
            {
                case eTEKIN_KEI.径が1種類:
                    switch (ePit)
                    {
                        case eCT_FLG.中央:
                            // The middle zone excludes a dW_X strip at each end, and the end bars
                            // are not counted. For example, dW_E 2000, dW_X 400 and pitch 200 give
                            // 1200 / 200 = 6, so 5 bars per unit of dW_F.
                            dRet = ((uTekinKeisan.dW_E - (2 * uTekinKeisan.dW_X)) / dPitm);
                            dRet = (CommonUtility.M_Round(dRet, 0, 1) - 1) * uTekinKeisan.dW_F;
                            break;

                        case eCT_FLG.柱列:
                            // The column strip dW_X at each end holds spaces plus one bars,
                            // doubled for the two ends. For example, dW_X 400 and pitch 200 give
                            // (2 + 1) × 2 = 6 bars per unit of dW_F.
                            dRet = (CommonUtility.M_Round(uTekinKeisan.dW_X / dPitm, 0, 1) + 1) * 2 * uTekinKeisan.dW_F;
                            break;
                    }

                    break;
                case eTEKIN_KEI.径が2種類:
                    switch (ePit)
                    {
                        case eCT_FLG.中央:
                            dRet = (uTekinKeisan.dW_E - (2 * uTekinKeisan.dW_X)) / dPitm;
                            // The two-diameter split halves the middle count before the
                            // diameter-specific rounding below.
                            dRet = (CommonUtility.M_Round(dRet, 0, 1) - 1) / 2;
                            switch (eTekinDS)
                            {
                                case eTEKIN_KEI.大径:
                                    dRet = (CommonUtility.M_Round(dRet, 0, 1) * uTekinKeisan.dW_F);
                                    break;
                                case eTEKIN_KEI.小径:
                                    dRet = (CommonUtility.M_Round(dRet, 0, 2) * uTekinKeisan.dW_F);
                                    break;
                            }
                            break;

                        case eCT_FLG.柱列:
                            dRet = CommonUtility.M_Round(uTekinKeisan.dW_X / dPitm, 0, 1);
                            // The column-strip count per end is halved between the diameters, then
                            // rounded per diameter and doubled for the two ends.
                            dRet = (dRet + 1) / 2;
                            switch (eTekinDS)
                            {
                                case eTEKIN_KEI.大径:
                                    dRet = (CommonUtility.M_Round(dRet, 0, 1) * 2 * uTekinKeisan.dW_F);
                                    break;
                                case eTEKIN_KEI.小径:
                                    dRet = (CommonUtility.M_Round(dRet, 0, 2) * 2 * uTekinKeisan.dW_F);
                                    break;
                            }
                            break;
                    }
                    break;
            }

            return (int)(dRet);

        }
        #endregion //</CalShukinTekinHontype21>

        #region //<int getCalShukinTekinHontype22>
        /// <summary>
        /// 鉄筋本数取得　配筋間隔２２のケース２２
        /// </summary>
        /// <param name="iTancho"></param>
        /// <param name="eUeShita"></param>
        /// <param name="eKeiShu"></param>
        /// <param name="eDSfg"></param>
        /// <returns></returns>
        private int getCalShukinTekinHontype22(eTEKIN_KEI eKeiShu, eTEKIN_KEI eDSfg, int iTancho, eUD_FLG eUeShita, string sKatamochi)
        {

            decimal dRet = 0.0M;
            int iKeisanPat;
            // A non-numeric or empty pattern string becomes 0. If no pattern constant equals the
            // parsed value, the switches below leave the bare rounded division count, which is not
            // multiplied by dW_F.
            if (!int.TryParse(sKatamochi, out iKeisanPat))
            {
                iKeisanPat = 0;

            }

            decimal dPitm = getCalTekinPitmChuo(iTancho, eUeShita);

            // A zero pitch returns 0 before dividing.
            if (dPitm == 0)
            {
                return (int)(dRet);
            }

            #region //<丁張りあり>
            // Any flag value other than CONST_TANCHOHARIARI takes the second branch, where the
            // patterns adjust the count differently.
            if (iTancho == CONST_TANCHOHARIARI)
            {

                #region ｛径が1種類｝
                if (eKeiShu == eTEKIN_KEI.径が1種類)
                {

                    // Worked example: dW_E 1200 and pitch 200 give 6. Pattern 1 gives 5 × dW_F,
                    // patterns 2, 4 and 5 give 6 × dW_F, and pattern 3 gives 7 × dW_F.
                    dRet = CommonUtility.M_Round((uTekinKeisan.dW_E / dPitm), 0, 1);

                    switch (iKeisanPat)
                    {
                        case CONST_DANIPAT1:
                            dRet = (dRet - 1) * uTekinKeisan.dW_F;
                            break;
                        case CONST_DANIPAT2:
                        case CONST_DANIPAT4:
                        case CONST_DANIPAT5:
                            dRet = dRet * uTekinKeisan.dW_F;
                            break;
                        case CONST_DANIPAT3:
                            dRet = (dRet + 1) * uTekinKeisan.dW_F;
                            break;
                    }
                }

                #endregion

                #region ｛径が2種類｝

                else
                {
                    int iRetType;
                    // The large diameter rounds with CONST_OSTYPE1, and every other diameter flag
                    // rounds with CONST_OSTYPE2.
                    if (eDSfg == eTEKIN_KEI.大径)
                    {
                        iRetType = CONST_OSTYPE1;
                    }
                    else
                    {
                        iRetType = CONST_OSTYPE2;
                    }

                    dRet = CommonUtility.M_Round((uTekinKeisan.dW_E / dPitm), 0, 1);

                    switch (iKeisanPat)
                    {
                        case CONST_DANIPAT1:
                            // The count is adjusted first, then halved, then rounded per diameter
                            // type, then scaled by dW_F.
                            dRet = CommonUtility.M_Round(((dRet - 1) / 2), 0, iRetType) * uTekinKeisan.dW_F; 
                            break;
                        case CONST_DANIPAT2:
                        case CONST_DANIPAT4:
                        case CONST_DANIPAT5:
                            dRet = CommonUtility.M_Round((dRet / 2), 0, iRetType) * uTekinKeisan.dW_F; 
                            break;
                        case CONST_DANIPAT3:
                            dRet = CommonUtility.M_Round(((dRet + 1) / 2), 0, iRetType) * uTekinKeisan.dW_F; 
                            break;
                    }

                }

                #endregion
            }

            #endregion //</丁張りあり>

            #region //<丁張りなし>
            else
            {
                #region ｛径が1種類｝
                if (eKeiShu == eTEKIN_KEI.径が1種類)
                {


                    dRet = CommonUtility.M_Round((uTekinKeisan.dW_E / dPitm), 0, 1);

                    // In this branch patterns 1 to 3 keep the count, 4 subtracts one and 5 adds
                    // one, the reverse of the other branch's mapping for 1, 3 and 4.
                    switch (iKeisanPat)
                    {

                        case CONST_DANIPAT1:
                        case CONST_DANIPAT2:
                        case CONST_DANIPAT3:
                            dRet = dRet * uTekinKeisan.dW_F;
                            break;
                        case CONST_DANIPAT4:
                            dRet = (dRet - 1) * uTekinKeisan.dW_F;
                            break;
                        case CONST_DANIPAT5:
                            dRet = (dRet + 1) * uTekinKeisan.dW_F;
                            break;
                    }

                    #endregion

                    #region ｛径が2種類｝
                }
                else
                {
                    int iRetType;
                    if (eDSfg == eTEKIN_KEI.大径)
                    {
                        iRetType = CONST_OSTYPE1;
                    }
                    else
                    {
                        iRetType = CONST_OSTYPE2;
                    }

                    dRet = CommonUtility.M_Round((uTekinKeisan.dW_E / dPitm), 0, 1);

                    // Same per-pattern adjustment as the one-diameter case above, but halved and
                    // rounded per diameter type before dW_F is applied.
                    switch (iKeisanPat)
                    {
                        case CONST_DANIPAT1:
                        case CONST_DANIPAT2:
                        case CONST_DANIPAT3:
                            dRet = CommonUtility.M_Round((dRet / 2), 0, iRetType) * uTekinKeisan.dW_F; 
                            break;
                        case CONST_DANIPAT4:
                            dRet = CommonUtility.M_Round(((dRet - 1) / 2), 0, iRetType) * uTekinKeisan.dW_F; 
                            break;
                        case CONST_DANIPAT5:
                            dRet = CommonUtility.M_Round(((dRet + 1) / 2), 0, iRetType) * uTekinKeisan.dW_F; 
                            break;
                    }

                }

                #endregion

            }

            #endregion //</丁張りなし>

            return (int)dRet;
        }
        #endregion //</int getCalShukinTekinHontype22()>

        #region //<int getCalShukinTekinHontype23(string sZai, int iKei)>
        /// <summary>
        /// 鉄筋本数取得　配筋間隔２３のケース２３
        /// </summary>
        /// <returns></returns>
        private int getCalShukinTekinHontype23(int iTanChoflg, string sZai, int iKei)
        {

            decimal dRet1 = 0, dRet2 = 0;

            //拡張登録のときだけ行う
            if (!Y.E_HANI_FLG ?? false)
            {
                //■柱列部補強筋加算
                //上が登録されてたら、
                //ＳＣはＳ
                //ＳＳ－　は　Ｓ－
                if (uUeChuretsu.dPitm > 0 && sCal.iLstBuiCd == BUI_CODE_SLAB || uShitaChuretsu.dPitm > 0 && sCal.iLstBuiCd == BUI_CODE_SOBAN)
                {

                    // With the flag set to CONST_TANCHOHARIARI the TANPEN settings are matched,
                    // with CONST_TANCHOHARINASI the CHOHEN settings are matched. Any other flag
                    // value leaves dRet1 at 0.
                    if (iTanChoflg == CONST_TANCHOHARIARI)
                    {
                        if (sCal.iLstBuiCd == BUI_CODE_SLAB)
                        {
                            //SC端-上用部材コード①(X方向)
                            //SC端-上『柱－径①(X方向)』
                            bool addCaseX;
                            // The bar counts only if both its material code and diameter equal the
                            // X-direction setting, or both equal the Y-direction setting.
                            if (sZai == Y.TANPEN_UWA_CHURETSU_ZAI_CD_1 && iKei == Y.TANPEN_UWA_CHURETSU_KEI_1)
                            {
                                addCaseX = true;
                            }
                            else
                            {
                                addCaseX = false;
                            }

                            //SC端-上用部材コード②(Y方向)
                            //SC端-上『柱－径②(Y方向)』
                            bool addCaseY;
                            if (sZai == Y.TANPEN_UWA_CHURETSU_ZAI_CD_2 && iKei == Y.TANPEN_UWA_CHURETSU_KEI_2)
                            {
                                addCaseY = true;
                            }
                            else
                            {
                                addCaseY = false;
                            }

                            if (addCaseX || addCaseY)
                            {

                                // When both X and Y diameters are configured the bars alternate,
                                // so the pitch is doubled. For example, dW_X 800 and pitch 200
                                // give 4 per side alone, but 800 / 400 = 2 when both are
                                // configured. Either count is then doubled for the two ends and
                                // multiplied by dW_F.
                                if (Y.TANPEN_UWA_CHURETSU_KEI_1 > 0 && Y.TANPEN_UWA_CHURETSU_KEI_2 > 0)
                                {
                                    dRet1 = CommonUtility.M_Round(uTekinKeisan.dW_X / (uUeChuretsu.dPitm * 2), 0, 1);
                                    dRet1 = dRet1 * 2 * uTekinKeisan.dW_F;

                                }
                                else
                                {
                                    dRet1 = CommonUtility.M_Round(uTekinKeisan.dW_X / uUeChuretsu.dPitm, 0, 1);
                                    dRet1 = dRet1 * 2 * uTekinKeisan.dW_F;
                                }

                                // Records in uCalChuretsu which configured bar was added. The
                                // flags are only ever set to 1 here and are never cleared by this
                                // method.
                                if (addCaseX)
                                {
                                    uCalChuretsu.iC_STS1 = 1;
                                }

                                if (addCaseY)
                                {
                                    uCalChuretsu.iC_STS2 = 1;
                                }
                            }
                            else
                            {
                                dRet1 = 0;
                            }


                        }
                        else
                        {
                            //SC端-下用部材コード①(X方向)
                            //SC端-下『柱－径①(X方向)』
                            bool addCaseX;
                            // The SOBAN side mirrors the SLAB branch above, using the lower TANPEN
                            // settings, the lower column-strip pitch and the SBS flags.
                            if (sZai == Y.TANPEN_SHITA_CHURETSU_ZAI_CD_1 && iKei == Y.TANPEN_SHITA_CHURETSU_KEI_1)
                            {
                                addCaseX = true;
                            }
                            else
                            {
                                addCaseX = false;
                            }

                            //SC端-下用部材コード②(Y方向)
                            //SC端-下『柱－径②(Y方向)』
                            bool addCaseY;
                            if (sZai == Y.TANPEN_SHITA_CHURETSU_ZAI_CD_2 && iKei == Y.TANPEN_SHITA_CHURETSU_KEI_2)
                            {
                                addCaseY = true;
                            }
                            else
                            {
                                addCaseY = false;
                            }

                            if (addCaseX || addCaseY)
                            {

                                if (Y.TANPEN_SHITA_CHURETSU_KEI_1 > 0 && Y.TANPEN_SHITA_CHURETSU_KEI_2 > 0)
                                {
                                    dRet1 = CommonUtility.M_Round(uTekinKeisan.dW_X / (uShitaChuretsu.dPitm * 2), 0, 1);
                                    dRet1 = dRet1 * 2 * uTekinKeisan.dW_F;

                                }
                                else
                                {
                                    dRet1 = CommonUtility.M_Round(uTekinKeisan.dW_X / uShitaChuretsu.dPitm, 0, 1);
                                    dRet1 = dRet1 * 2 * uTekinKeisan.dW_F;
                                }

                                if (addCaseX)
                                {
                                    uCalChuretsu.iC_SBS1 = 1;
                                }

                                if (addCaseY)
                                {
                                    uCalChuretsu.iC_SBS2 = 1;
                                }
                            }
                            else
                            {
                                dRet1 = 0;
                            }
                        }

                    }
                    else if (iTanChoflg == CONST_TANCHOHARINASI)
                    {
                        if (sCal.iLstBuiCd == BUI_CODE_SLAB)
                        {
                            //SC端-上用部材コード①(X方向)
                            //SC端-上『柱－径①(X方向)』
                            bool addCaseX;
                            // Same matching and counting as the TANPEN branch, using the CHOHEN
                            // upper settings and the LTS flags.
                            if (sZai == Y.CHOHEN_UWA_CHURETSU_ZAI_CD_1 && iKei == Y.CHOHEN_UWA_CHURETSU_KEI_1)
                            {
                                addCaseX = true;
                            }
                            else
                            {
                                addCaseX = false;
                            }

                            //SC端-上用部材コード②(Y方向)
                            //SC端-上『柱－径②(Y方向)』
                            bool addCaseY;
                            if (sZai == Y.CHOHEN_UWA_CHURETSU_ZAI_CD_2 && iKei == Y.CHOHEN_UWA_CHURETSU_KEI_2)
                            {
                                addCaseY = true;
                            }
                            else
                            {
                                addCaseY = false;
                            }

                            if (addCaseX || addCaseY)
                            {

                                if (Y.CHOHEN_UWA_CHURETSU_KEI_1 > 0 && Y.CHOHEN_UWA_CHURETSU_KEI_2 > 0)
                                {
                                    dRet1 = CommonUtility.M_Round(uTekinKeisan.dW_X / (uUeChuretsu.dPitm * 2), 0, 1);
                                    dRet1 = dRet1 * 2 * uTekinKeisan.dW_F;

                                }
                                else
                                {
                                    dRet1 = CommonUtility.M_Round(uTekinKeisan.dW_X / uUeChuretsu.dPitm, 0, 1);
                                    dRet1 = dRet1 * 2 * uTekinKeisan.dW_F;
                                }

                                if (addCaseX)
                                {
                                    uCalChuretsu.iC_LTS1 = 1;
                                }

                                if (addCaseY)
                                {
                                    uCalChuretsu.iC_LTS2 = 1;
                                }
                            }
                            else
                            {
                                dRet1 = 0;
                            }


                        }
                        else
                        {
                            //SC端-下用部材コード①(X方向)
                            //SC端-下『柱－径①(X方向)』
                            bool addCaseX;
                            // Lower CHOHEN counterpart, using the lower column-strip pitch and the
                            // LBS flags.
                            if (sZai == Y.CHOHEN_SHITA_CHURETSU_ZAI_CD_1 && iKei == Y.CHOHEN_SHITA_CHURETSU_KEI_1)
                            {
                                addCaseX = true;
                            }
                            else
                            {
                                addCaseX = false;
                            }

                            //SC端-下用部材コード②(Y方向)
                            //SC端-下『柱－径②(Y方向)』
                            bool addCaseY;
                            if (sZai == Y.CHOHEN_SHITA_CHURETSU_ZAI_CD_2 && iKei == Y.CHOHEN_SHITA_CHURETSU_KEI_2)
                            {
                                addCaseY = true;
                            }
                            else
                            {
                                addCaseY = false;
                            }

                            if (addCaseX || addCaseY)
                            {

                                if (Y.CHOHEN_SHITA_CHURETSU_KEI_1 > 0 && Y.CHOHEN_SHITA_CHURETSU_KEI_2 > 0)
                                {
                                    dRet1 = CommonUtility.M_Round(uTekinKeisan.dW_X / (uShitaChuretsu.dPitm * 2), 0, 1);
                                    dRet1 = dRet1 * 2 * uTekinKeisan.dW_F;

                                }
                                else
                                {
                                    dRet1 = CommonUtility.M_Round(uTekinKeisan.dW_X / uShitaChuretsu.dPitm, 0, 1);
                                    dRet1 = dRet1 * 2 * uTekinKeisan.dW_F;
                                }

                                if (addCaseX)
                                {
                                    uCalChuretsu.iC_LBS1 = 1;
                                }

                                if (addCaseY)
                                {
                                    uCalChuretsu.iC_LBS2 = 1;
                                }
                            }
                            else
                            {
                                dRet1 = 0;
                            }
                        }
                    }
                }
            }

            //■取り合い部補強筋加算
            if (uTekinKeisan.dTSP > 0)
            {
                if (sCal.iLstBuiCd == BUI_CODE_SOBAN || sCal.iLstBuiCd == BUI_CODE_SLAB)
                {
                    // Spaces minus one, with no bar at either edge. For example, dW_W 1000 and
                    // dTSP 200 give 5 - 1 = 4, multiplied by dW_F.
                    dRet2 = CommonUtility.M_Round(uTekinKeisan.dW_W / uTekinKeisan.dTSP, 0, 1);
                    dRet2 = (dRet2 - 1) * uTekinKeisan.dW_F;
                }
            }

            // The column-strip and joint-area counts are added together, and the cast drops any
            // fraction that remains.
            return (int)(dRet1 + dRet2);

        }
        #endregion //</int getCalShukinTekinHontype23(string sZai, int iKei)>

        #endregion  //<<繰り返し>>

    }

}
