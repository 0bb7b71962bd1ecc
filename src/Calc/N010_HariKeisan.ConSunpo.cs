using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        #region メソッド
        private void setInitShukin_LR_Setup()
        {
            if (sCal.iToriHarisu == 1)
            {
                this.iS1U1[0] = 0;
                this.iS1U2[0] = 0;
                this.iS1U3[0] = 0;
                this.iS1S3[0] = 0;
                this.iS1S2[0] = 0;
                this.iS1S1[0] = 0;
                this.iS2U1[0] = 0;
                this.iS2U2[0] = 0;
                this.iS2U3[0] = 0;
                this.iS2S3[0] = 0;
                this.iS2S2[0] = 0;
                this.iS2S1[0] = 0;
            }
            else
            {
                setInitRenzokubariStart();
            }

            if (sCal.iToriHarisu == 1)
            {
                this.iS1U1[4] = 0;
                this.iS1U2[4] = 0;
                this.iS1U3[4] = 0;
                this.iS1S3[4] = 0;
                this.iS1S2[4] = 0;
                this.iS1S1[4] = 0;
                this.iS2U1[4] = 0;
                this.iS2U2[4] = 0;
                this.iS2U3[4] = 0;
                this.iS2S3[4] = 0;
                this.iS2S2[4] = 0;
                this.iS2S1[4] = 0;
            }
            else
            {
                setInitRenzokubariEnd();
            }
        }

        /// <summary>
        /// H.LIST_KBN decides which e取込元 source fills each e取込先 target (左, 中央, 右) through
        /// setInitStirrupInfo. The loop at the end then clears counts that do not apply to each
        /// slot's form. The "" case is handled exactly like "0". Any value other than "" or "0" to
        /// "4" makes no setInitStirrupInfo call, and control goes straight to the cleanup loop.
        /// </summary>
        private void setInitStirrupReSetup()
        {
            switch (CommonUtility.IsNullSpace(H.LIST_KBN))
            {
                case "":
                case "0":
                    // A non-zero sCal2.iHcnt equal to sCal.iEnd selects the mirrored order, with
                    // 内端 on 左 and 外端 on 右. With iHcnt at 0, or not at iEnd, the 外端 / 中央 / 内端 order
                    // is used instead.
                    if (this.sCal2.iHcnt != 0 && this.sCal2.iHcnt == this.sCal.iEnd)
                    {
                        //     上筋
                        //内端外端
                        //外端内端
                        //     端中央
                        setInitStirrupInfo(e取込先.左, e取込元.内端);
                        setInitStirrupInfo(e取込先.中央, e取込元.中央);

                        // Each length override comes after the setInitStirrupInfo call for the
                        // same position. If that call writes dST_LEN, the L meter value wins, and
                        // a null meter value becomes 0.
                        this.dST_LEN[2] = (decimal)(this.L.GAI_GAISHU_ST_LEN_METER ?? 0);

                        setInitStirrupInfo(e取込先.右, e取込元.外端);
                        this.dST_LEN[3] = (decimal)(this.L.CHUO_GAISHU_ST_LEN_METER ?? 0);


                    }
                    else
                    {
                        //       上筋
                        //  外端内端
                        //内端外端
                        //  端中央
                        setInitStirrupInfo(e取込先.左, e取込元.外端);
                        setInitStirrupInfo(e取込先.中央, e取込元.中央);
                        setInitStirrupInfo(e取込先.右, e取込元.内端);
                    }
                    break;
                // "1" uses the same mirrored mapping as the matching "0" branch, but overrides no
                // lengths.
                case "1":
                    //     上筋
                    //内端外端
                    //外端内端
                    //     端中央
                    setInitStirrupInfo(e取込先.左, e取込元.内端);
                    setInitStirrupInfo(e取込先.中央, e取込元.中央);
                    setInitStirrupInfo(e取込先.右, e取込元.外端);

                    break;
                // "2" takes 内端 for both 左 and 右, and only dST_LEN[2] is overridden from L.
                case "2":
                    //     上筋
                    //内端外端
                    //外端内端
                    //     端中央
                    setInitStirrupInfo(e取込先.左, e取込元.内端);
                    setInitStirrupInfo(e取込先.中央, e取込元.中央);
                    // This override is placed after the 中央 call and before the 右 call, the same
                    // position as in the "0" branch.
                    this.dST_LEN[2] = (decimal)(this.L.GAI_GAISHU_ST_LEN_METER ?? 0);
                    setInitStirrupInfo(e取込先.右, e取込元.内端);

                    break;
                // "3" takes 外端 for both ends, the counterpart of "2".
                case "3":
                    //       上筋
                    //  外端内端
                    //内端外端
                    //  端中央
                    setInitStirrupInfo(e取込先.左, e取込元.外端);
                    setInitStirrupInfo(e取込先.中央, e取込元.中央);
                    setInitStirrupInfo(e取込先.右, e取込元.外端);

                    break;
                // "4" gives the same mapping as the non-matching "0" branch.
                case "4":
                    //内端外端
                    //外端内端
                    //端中央
                    setInitStirrupInfo(e取込先.左, e取込元.外端);
                    setInitStirrupInfo(e取込先.中央, e取込元.中央);
                    setInitStirrupInfo(e取込先.右, e取込元.内端);

                    break;
            }

            // Only slots 1 to 3 are visited, so slot 0 of iST_HON and iST_YOSETSU_KASHO is never
            // cleared here. Each array needs at least four elements.
            for (int i = 1; i <= 3; i++)
            {
                // Forms "2", "3" and "4" have iST_HON reset to 0. Any other form, including a null
                // entry, keeps its value.
                switch (this.sST_KEISHIKI[i])
                {
                    case "2":
                    case "3":
                    case "4":
                        this.iST_HON[i] = 0;
                        break;
                }
                // Every form except "5" has iST_YOSETSU_KASHO cleared, so only form "5" can keep a
                // non-zero value there.
                if (this.sST_KEISHIKI[i] != "5")
                {
                    iST_YOSETSU_KASHO[i] = 0;
                }
            }
        }



        /// <summary>
        /// The three numbered 上 levels collapse to 上段 and the three numbered 下 levels to 下段. Every
        /// other value goes to the default branch, which returns 上段.
        /// </summary>
        private eDAN_KBN getDanKbn(eDAN_KBN eDanKbn)
        {
            switch (eDanKbn)
            {
                case eDAN_KBN.上1段:
                case eDAN_KBN.上2段:
                case eDAN_KBN.上3段:
                    return eDAN_KBN.上段;
                case eDAN_KBN.下2段:
                case eDAN_KBN.下1段:
                case eDAN_KBN.下3段:
                    return eDAN_KBN.下段;
                default:
                    return eDAN_KBN.上段;
            }
        }

        /// <summary>
        /// For any type code other than "3", the result is sCal.dHarisei, plus half of
        /// L.HANCHI_SEI_METER when either side code is "F". For "3", a getRcOrPcInfo answer of 1
        /// returns sCal.dTopconAtsum alone; otherwise the same height is built and dTopconAtsum is
        /// subtracted. Example: dHarisei 0.8, HANCHI_SEI_METER 0.2, HIDARI_KBN "F", dTopconAtsum
        /// 0.15, answer 2 gives 0.8 + 0.1 − 0.15 = 0.75.
        /// </summary>
        private decimal getCalConH(string sHariShu, int iShori)
        {
            decimal dResult = 0;
            decimal dHanchiH = this.L.HANCHI_SEI_METER ?? 0;

            if (sHariShu != "3")
            {
                if (this.H.HIDARI_KBN == "F" || this.H.MIGI_KBN == "F")
                {
                    // A null HANCHI_SEI_METER became 0 above, so "F" then adds nothing.
                    dResult = this.sCal.dHarisei + dHanchiH / 2;
                }
                else
                {
                    dResult = this.sCal.dHarisei;
                }
            }
            else
            {

                //通常
                if (getRcOrPcInfo(sHariShu, iShori) == 1)
                {
                    dResult = this.sCal.dTopconAtsum;
                }
                else
                {
                    if (this.H.HIDARI_KBN == "F" || this.H.MIGI_KBN == "F")
                    {
                        dResult = this.sCal.dHarisei + dHanchiH / 2;
                    }
                    else
                    {
                        dResult = this.sCal.dHarisei;
                    }

                    // The subtraction applies to both the "F" and the plain height.
                    dResult -= this.sCal.dTopconAtsum;
                }

            }

            return dResult;



        }

        /// <summary>
        /// For the given side, code "B" yields that side's H_METER and code "C" yields
        /// sCal.dHarisei. Any other code, or an eLR value other than 左/右, leaves 0.
        /// </summary>
        private decimal getCalConSuichokuHanchiH(eLR eType)
        {
            decimal dResult = 0;
            switch (eType)
            {
                case eLR.左:
                    switch (this.H.HIDARI_KBN)
                    {
                        case "B":
                            // H_METER is halved only when IsNullSpace(HANCHI_KEIJO_KBN) is empty;
                            // otherwise it is taken whole. Example: HIDARI_H_METER 0.6 with that
                            // field blank gives 0.3.
                            dResult = CommonUtility.IsNullSpace(this.L.HANCHI_KEIJO_KBN) == "" ? (this.H.HIDARI_H_METER ?? 0) / 2 : this.H.HIDARI_H_METER ?? 0;
                            break;
                        case "C":
                            dResult = this.sCal.dHarisei;
                            break;
                    }
                    break;
                case eLR.右:
                    switch (this.H.MIGI_KBN)
                    {
                        case "B":
                            dResult = CommonUtility.IsNullSpace(this.L.HANCHI_KEIJO_KBN) == "" ? (this.H.MIGI_H_METER ?? 0) / 2 : this.H.MIGI_H_METER ?? 0;
                            break;
                        case "C":
                            dResult = this.sCal.dHarisei;
                            break;
                    }
                    break;
            }
            return dResult;
        }

        /// <summary>
        /// Here the type code is read from L.HARI_SHUBETSU_KBN (normalised by IsNullSpace) instead
        /// of being passed in. Unmatched side codes give 0.
        /// </summary>
        private decimal getCalConSuiheiHanchiH(eLR eType, int iShori)
        {
            decimal dResult = 0;
            string sHariShu = CommonUtility.IsNullSpace(this.L.HARI_SHUBETSU_KBN);

            if (sHariShu != "3")
            {
                switch (eType)
                {

                    case eLR.左:
                        switch (this.H.HIDARI_KBN)
                        {
                            case "B":
                                // Unlike getCalConSuichokuHanchiH, code "B" always halves the
                                // side's H_METER, whatever HANCHI_KEIJO_KBN holds.
                                dResult = (this.H.HIDARI_H_METER ?? 0) / 2;
                                break;
                            case "C":
                                dResult = this.sCal.dHarisei;
                                break;
                        }
                        break;
                    case eLR.右:
                        switch (this.H.MIGI_KBN)
                        {
                            case "B":
                                dResult = (this.H.MIGI_H_METER ?? 0) / 2;
                                break;
                            case "C":
                                dResult = this.sCal.dHarisei;
                                break;
                        }
                        break;

                }
            }
            else
            {
                switch (eType)
                {
                    case eLR.左:
                        switch (this.H.HIDARI_KBN)
                        {
                            case "B":
                                dResult = (this.H.HIDARI_H_METER ?? 0) / 2;
                                break;
                            case "C":
                                // For type "3", only code "C" depends on getRcOrPcInfo. An answer
                                // of 1 returns dTopconAtsum; any other answer returns dHarisei
                                // minus dTopconAtsum. Code "B" stays the same as for the other
                                // types.
                                if (getRcOrPcInfo(sHariShu, iShori) == 1)
                                {
                                    //ｺﾝｸﾘｰﾄ
                                    dResult = this.sCal.dTopconAtsum;
                                }
                                else
                                {
                                    //鉄筋
                                    dResult = this.sCal.dHarisei - this.sCal.dTopconAtsum;
                                }
                                break;
                        }
                        break;
                    case eLR.右:
                        switch (this.H.MIGI_KBN)
                        {
                            case "B":
                                dResult = (this.H.MIGI_H_METER ?? 0) / 2;
                                break;
                            case "C":
                                if (getRcOrPcInfo(sHariShu, iShori) == 1)
                                {
                                    //ｺﾝｸﾘｰﾄ
                                    dResult = this.sCal.dTopconAtsum;
                                }
                                else
                                {
                                    //鉄筋
                                    dResult = this.sCal.dHarisei - this.sCal.dTopconAtsum;
                                }
                                break;
                        }
                        break;
                }


            }
            return dResult;
        }

        /// <summary>
        /// For codes "D" and "E", a signed height adjustment is built from the side's J, K and H
        /// meter values (BWD, BWD1, BWhe, with null as 0). The result is rounded with MRnd20,
        /// returned, and also written to sCal2.dLCh for 左 or sCal2.dRCh for 右. Those two fields
        /// only hold this result after the method has run for that side.
        /// </summary>
        private decimal getCalKisoJoinZogenConH(eLR eType)
        {
            decimal dResult = 0;
            switch (eType)
            {
                case eLR.左:
                    if (this.H.HIDARI_KBN == "D")
                    {
                        // The same three-value layout is repeated in every "D"/"E" branch of this
                        // method and of getCalSentanbuMashiConH.
                        decimal BWD = this.H.HIDARI_J_METER ?? 0;
                        decimal BWD1 = this.H.HIDARI_K_METER ?? 0;
                        decimal BWhe = this.H.HIDARI_H_METER ?? 0;
                        // When BWD1 ≥ BWD, the case depends on where dx = dHarisei + BWD falls
                        // relative to BWD1 and to dx1 = BWD1 + BWhe.
                        if (BWD1 >= BWD)
                        {
                            decimal dx = this.sCal.dHarisei + BWD;
                            decimal dx1 = BWD1 + BWhe;

                            // If BWD1 reaches dx, the result is simply −dHarisei.
                            if (BWD1 >= dx)
                            {
                                dResult = this.sCal.dHarisei * -1;
                            }
                            else if (BWD1 < dx && dx < dx1)
                            {
                                // In the middle band, a quadratic term is subtracted from
                                // dHarisei. BWhe cannot be 0 here, because BWD1 < dx < BWD1 + BWhe
                                // forces BWhe > 0. Example: dHarisei 0.8, BWD 0.1, BWD1 0.5, BWhe
                                // 0.6 give dx 0.9 and dx1 1.1; then 0.16 / 1.2 ≈ 0.1333, so the
                                // result is ≈ −0.6667 before rounding.
                                dResult = (dx - BWD1) * (dx - BWD1);
                                dResult = dResult / (BWhe * 2);
                                dResult = (sCal.dHarisei - dResult) * -1;
                            }
                            else if (dx1 <= dx)
                            {
                                // Once dx reaches dx1, BWhe may be 0, so the half-BWhe term is
                                // added only when BWhe is non-zero. With BWhe 0, both branches
                                // produce the same number.
                                if (BWhe != 0)
                                {
                                    dResult = (BWD1 - BWD + BWhe / 2) * -1;
                                }
                                else
                                {
                                    dResult = (BWD1 - BWD) * -1;
                                }

                            }
                        }
                        else
                        {
                            // When BWD1 < BWD, the result is the positive gap BWD − BWD1 less half
                            // of BWhe. Example: 0.5 − 0.2 − 0.1 = 0.2.
                            if (BWhe != 0)
                            {
                                dResult = BWD - BWD1 - BWhe / 2;
                            }
                            else
                            {
                                dResult = BWD - BWD1;
                            }

                        }
                    }
                    else if (this.H.HIDARI_KBN == "E")
                    {

                        decimal BWD = this.H.HIDARI_J_METER ?? 0;
                        decimal BWD1 = this.H.HIDARI_K_METER ?? 0;
                        decimal BWhe = this.H.HIDARI_H_METER ?? 0;

                        // Code "E" has no quadratic band: −dHarisei when BWD1 reaches dHarisei +
                        // BWD, otherwise −BWhe. When BWD1 < BWD it is the plain gap BWD − BWD1,
                        // with no BWhe term.
                        if (BWD1 >= BWD)
                        {
                            decimal dx = this.sCal.dHarisei + BWD;
                            if (BWD1 >= dx)
                            {
                                dResult = this.sCal.dHarisei * -1;
                            }
                            else
                            {
                                dResult = BWhe * -1;
                            }
                        }
                        else
                        {
                            dResult = BWD - BWD1;
                        }

                    }

                    // Rounding covers every path, including the 0 left when HIDARI_KBN is neither
                    // "D" nor "E". That rounded 0 is still cached in dLCh.
                    dResult = CommonUtility.MRnd20(dResult);
                    this.sCal2.dLCh = dResult;
                    break;
                // Mirrors the 左 branch using the MIGI_* values, and caches the result in
                // sCal2.dRCh.
                case eLR.右:
                    if (this.H.MIGI_KBN == "D")
                    {
                        decimal BWD = this.H.MIGI_J_METER ?? 0;
                        decimal BWD1 = this.H.MIGI_K_METER ?? 0;
                        decimal BWhe = this.H.MIGI_H_METER ?? 0;

                        if (BWD1 >= BWD)
                        {
                            decimal dx = this.sCal.dHarisei + BWD;
                            decimal dx1 = BWD1 + BWhe;

                            if (BWD1 >= dx)
                            {
                                dResult = this.sCal.dHarisei * -1;
                            }
                            else if (BWD1 < dx && dx < dx1)
                            {
                                dResult = (dx - BWD1) * (dx - BWD1);
                                dResult = dResult / (BWhe * 2);
                                dResult = (sCal.dHarisei - dResult) * -1;
                            }
                            else if (dx1 <= dx)
                            {
                                if (BWhe != 0)
                                {
                                    dResult = (BWD1 - BWD + BWhe / 2) * -1;
                                }
                                else
                                {
                                    dResult = (BWD1 - BWD) * -1;
                                }

                            }
                        }
                        else
                        {
                            if (BWhe != 0)
                            {
                                dResult = BWD - BWD1 - BWhe / 2;
                            }
                            else
                            {
                                dResult = BWD - BWD1;
                            }

                        }

                    }
                    else if (this.H.MIGI_KBN == "E")
                    {
                        decimal BWD = this.H.MIGI_J_METER ?? 0;
                        decimal BWD1 = this.H.MIGI_K_METER ?? 0;
                        decimal BWhe = this.H.MIGI_H_METER ?? 0;

                        if (BWD1 >= BWD)
                        {
                            decimal dx = this.sCal.dHarisei + BWD;
                            if (BWD1 >= dx)
                            {
                                dResult = this.sCal.dHarisei * -1;
                            }
                            else
                            {
                                dResult = BWhe * -1;
                            }
                        }
                        else
                        {
                            dResult = BWD - BWD1;
                        }

                    }

                    // As on the left, the rounded value is both cached and returned.
                    dResult = CommonUtility.MRnd20(dResult);
                    this.sCal2.dRCh = dResult;
                    break;
            }
            return dResult;


        }

        /// <summary>
        /// The starting height is sCal.dHarisei, shifted by the side's J/K/H values for codes "D"
        /// and "E"; any other code keeps dHarisei unchanged. The value is then clamped at 0,
        /// adjusted by dTopconAtsum when L.HARI_SHUBETSU_KBN is exactly "3", and returned negated.
        /// Unlike the other getters, it applies no MRnd20 rounding.
        /// </summary>
        private decimal getCalSentanbuMashiConH(eLR eType, int iShori)
        {
            decimal dResult = 0;
            switch (eType)
            {
                case eLR.左:
                    if (this.H.HIDARI_KBN == "D")
                    {
                        decimal BWD = this.H.HIDARI_J_METER ?? 0;
                        decimal BWD1 = this.H.HIDARI_K_METER ?? 0;
                        decimal BWHE = this.H.HIDARI_H_METER ?? 0;
                        if (BWD1 >= BWD)
                        {
                            // Example: dHarisei 0.8, BWD 0.1, BWD1 0.3, BWHE 0.2 give 0.8 − (0.2 +
                            // 0.3 − 0.1) = 0.4, returned as −0.4.
                            dResult = this.sCal.dHarisei - (BWHE + BWD1 - BWD);
                        }
                        else
                        {
                            dResult = this.sCal.dHarisei + (BWD - BWHE - BWD1);
                        }
                    }
                    else if (this.H.HIDARI_KBN == "E")
                    {
                        decimal BWD = this.H.HIDARI_J_METER ?? 0;
                        decimal BWD1 = this.H.HIDARI_K_METER ?? 0;
                        decimal BWHE = this.H.HIDARI_H_METER ?? 0;
                        if (BWD1 >= BWD)
                        {
                            // Code "E" drops the J/K gap when BWD1 ≥ BWD and subtracts only BWHE.
                            dResult = this.sCal.dHarisei - BWHE;
                        }
                        else
                        {
                            dResult = this.sCal.dHarisei + (BWD - BWD1);
                        }
                    }
                    else
                    {
                        dResult = this.sCal.dHarisei;
                    }
                    break;
                case eLR.右:
                    if (this.H.MIGI_KBN == "D")
                    {
                        decimal BWD = this.H.MIGI_J_METER ?? 0;
                        decimal BWD1 = this.H.MIGI_K_METER ?? 0;
                        decimal BWHE = this.H.MIGI_H_METER ?? 0;
                        if (BWD1 >= BWD)
                        {
                            dResult = this.sCal.dHarisei - (BWHE + BWD1 - BWD);
                        }
                        else
                        {
                            dResult = this.sCal.dHarisei + (BWD - BWHE - BWD1);
                        }
                    }
                    else if (this.H.MIGI_KBN == "E")
                    {
                        decimal BWD = this.H.MIGI_J_METER ?? 0;
                        decimal BWD1 = this.H.MIGI_K_METER ?? 0;
                        decimal BWHE = this.H.MIGI_H_METER ?? 0;
                        if (BWD1 >= BWD)
                        {
                            dResult = this.sCal.dHarisei - BWHE;
                        }
                        else
                        {
                            dResult = this.sCal.dHarisei + (BWD - BWD1);
                        }
                    }
                    else
                    {
                        dResult = this.sCal.dHarisei;
                    }
                    break;
            }

            // The clamp applies only to the side-adjusted height. The dTopconAtsum step below runs
            // after it.
            if (dResult < 0)
            {
                dResult = 0;
            }

            // HARI_SHUBETSU_KBN is compared here without IsNullSpace. A getRcOrPcInfo answer of 1
            // replaces the value with dTopconAtsum; any other answer subtracts dTopconAtsum from
            // it.
            if (this.L.HARI_SHUBETSU_KBN == "3")
            {
                //通常
                if (getRcOrPcInfo(this.L.HARI_SHUBETSU_KBN, iShori) == 1)
                {
                    dResult = this.sCal.dTopconAtsum;
                }
                else
                {
                    dResult -= this.sCal.dTopconAtsum;
                }
            }
            // The result is returned negated, so a positive height comes back as a negative
            // number.
            return dResult * -1;

        }

        /// <summary>
        /// A null L.HARI_HABA_METER yields 0.
        /// </summary>
        private decimal getCalConWidth()
        {
            return this.L.HARI_HABA_METER ?? 0;
        }

        /// <summary>
        /// Code "B" uses L.HARI_HABA_METER for either side, and code "C" uses that side's H_METER.
        /// Other codes give 0.
        /// </summary>
        private decimal getCalConSuichokuHanchiWidth(eLR eType)
        {
            decimal dResult = 0;

            switch (eType)
            {
                case eLR.左:
                    switch (this.H.HIDARI_KBN)
                    {
                        case "B":
                            dResult = this.L.HARI_HABA_METER ?? 0;
                            break;
                        case "C":
                            dResult = this.H.HIDARI_H_METER ?? 0;
                            break;
                    }
                    break;
                case eLR.右:
                    switch (this.H.MIGI_KBN)
                    {
                        case "B":
                            dResult = this.L.HARI_HABA_METER ?? 0;
                            break;
                        case "C":
                            dResult = this.H.MIGI_H_METER ?? 0;
                            break;
                    }
                    break;
            }
            return dResult;
        }

        /// <summary>
        /// Code "B" uses L.HARI_HABA_METER, and unmatched codes give 0.
        /// </summary>
        private decimal getCalConSuiheiHanchiWidth(eLR eType)
        {
            decimal dResult = 0;

            switch (eType)
            {
                case eLR.左:
                    switch (this.H.HIDARI_KBN)
                    {
                        case "B":
                            dResult = (this.L.HARI_HABA_METER ?? 0);
                            break;
                        case "C":
                            // For code "C", the side's H_METER is scaled by the pair of fields: ×1
                            // when HANCHI_KEIJO_KBN and HANCHI_KATA_KBN are both blank, ×½ when
                            // only KATA is set, ×2 when only KEIJO is set, and ×1 when both are
                            // set. Example: H_METER 0.4 with KEIJO blank and KATA set gives 0.2.
                            if (CommonUtility.IsNullSpace(this.L.HANCHI_KEIJO_KBN) == "")
                            {
                                if (CommonUtility.IsNullSpace(this.L.HANCHI_KATA_KBN) == "")
                                {
                                    dResult = this.H.HIDARI_H_METER ?? 0;
                                }
                                else
                                {
                                    dResult = this.H.HIDARI_H_METER ?? 0;
                                    dResult /= 2;
                                }

                            }
                            else
                            {
                                if (CommonUtility.IsNullSpace(this.L.HANCHI_KATA_KBN) == "")
                                {

                                    dResult = this.H.HIDARI_H_METER ?? 0;
                                    dResult *= 2;
                                }
                                else
                                {
                                    dResult = this.H.HIDARI_H_METER ?? 0;
                                }
                            }
                            break;
                    }
                    break;
                case eLR.右:
                    switch (this.H.MIGI_KBN)
                    {
                        case "B":
                            dResult = (this.L.HARI_HABA_METER ?? 0);
                            break;
                        case "C":
                            if (CommonUtility.IsNullSpace(this.L.HANCHI_KEIJO_KBN) == "")
                            {
                                if (CommonUtility.IsNullSpace(this.L.HANCHI_KATA_KBN) == "")
                                {
                                    dResult = this.H.MIGI_H_METER ?? 0;
                                }
                                else
                                {
                                    dResult = this.H.MIGI_H_METER ?? 0;
                                    dResult /= 2;
                                }

                            }
                            else
                            {
                                if (CommonUtility.IsNullSpace(this.L.HANCHI_KATA_KBN) == "")
                                {

                                    dResult = this.H.MIGI_H_METER ?? 0;
                                    dResult *= 2;
                                }
                                else
                                {
                                    dResult = this.H.MIGI_H_METER ?? 0;
                                }
                            }
                            break;
                    }
                    break;
            }
            return dResult;
        }

        /// <summary>
        /// Applies the same ×1 / ×½ / ×2 / ×1 scaling to L.HANCHI_HABA_METER, with no side code
        /// involved.
        /// </summary>
        private decimal getCalKisobariConW()
        {

            decimal dResult = this.L.HANCHI_HABA_METER ?? 0;
            if (CommonUtility.IsNullSpace(this.L.HANCHI_KEIJO_KBN) == "")
            {
                if (CommonUtility.IsNullSpace(this.L.HANCHI_KATA_KBN) != "")
                {
                    // Both blank leaves the width unchanged, and both set also leaves it
                    // unchanged.
                    dResult /= 2;
                }
            }
            else
            {
                if (CommonUtility.IsNullSpace(this.L.HANCHI_KATA_KBN) == "")
                {
                    dResult *= 2;
                }
            }

            return dResult;
        }

        /// <summary>
        /// With HANCHI_KEIJO_KBN blank, a width w is widened in proportion to how far dHanchiLen
        /// exceeds dTnb_I_Meter: w + (w / len)·(len − I). The result is then halved when
        /// HANCHI_KATA_KBN is set. When len is at most I, w is used unchanged. When
        /// HANCHI_KEIJO_KBN is set, the lengths are ignored: w is doubled if KATA is blank,
        /// otherwise kept as is.
        /// </summary>
        private decimal getCalKisotoriConW(decimal dHanchiWidth, decimal dHanchiLen, decimal dTnb_I_Meter)
        {
            decimal dResult = 0;

            if (CommonUtility.IsNullSpace(this.L.HANCHI_KEIJO_KBN) == "")
            {
                if (CommonUtility.IsNullSpace(this.L.HANCHI_KATA_KBN) == "")
                {
                    if (dHanchiLen > dTnb_I_Meter)
                    {
                        // Example: w 0.3, len 2.0, I 1.5 give 0.3 / 2.0 = 0.15, × 0.5 = 0.075, +
                        // 0.3 = 0.375.
                        dResult = dHanchiWidth / dHanchiLen;
                        dResult *= dHanchiLen - dTnb_I_Meter;
                        dResult += dHanchiWidth;
                    }
                    else
                    {
                        dResult = dHanchiWidth;
                    }
                }
                else
                {
                    if (dHanchiLen > dTnb_I_Meter)
                    {
                        dResult = dHanchiWidth / dHanchiLen;
                        dResult *= dHanchiLen - dTnb_I_Meter;
                        dResult += dHanchiWidth;
                    }
                    else
                    {
                        dResult = dHanchiWidth;
                    }
                    // The halving applies to both the widened and the unchanged width.
                    dResult /= 2;
                }
            }
            else
            {
                if (CommonUtility.IsNullSpace(this.L.HANCHI_KATA_KBN) == "")
                {
                    dResult = dHanchiWidth * 2;
                }
                else
                {
                    dResult = dHanchiWidth;
                }
            }
            return dResult;
        }

        /// <summary>
        /// The value is sCal.dHariLen minus sCal.dJointL, rounded with MRnd20.
        /// </summary>
        private decimal getCalConLen()
        {
            return CommonUtility.MRnd20(this.sCal.dHariLen - this.sCal.dJointL);
        }

        private decimal getCalKisotoriConLen(decimal dHanchiLen, decimal dTnb_I_Meter)
        {
            decimal dResult = 0;
            if (dHanchiLen > dTnb_I_Meter)
            {
                dResult = CommonUtility.MRnd20(dTnb_I_Meter);
            }
            else
            {
                dResult = dHanchiLen;
            }
            return dResult;
        }
        #endregion
    }
}
