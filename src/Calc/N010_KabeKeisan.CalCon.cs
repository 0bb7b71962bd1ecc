/*
 * Builds the UdtKeisan concrete records (BUZAI_CD 1) for one wall in N010_KabeKeisan.
 * setCalInitData has to run first: it replaces sCal and leaves kabedaka, the join counts and the
 * reduced width and height there for every later step. calConMain then walks SHORI steps 1–5, plus
 * 6–10 when KABE_SHUBETSU_KBN is "3". Each step takes its sizes from getCalConTakasa,
 * getCalConHaba and getCalConLen and is stored through setCalKabeConAdd, and calConOther then adds
 * up to four records driven by formulas held in KL or CL. The opening branch, entered through
 * calConkaikoMain, stores records for sCal.tTategu using the same KABE_SHUBETSU_KBN codes, and
 * every record starts from getKabeKeisanRrecord and ends in SetKeisanRecord.
 */
namespace K_RC_SERVER.Calc
{
    using K_RC_COMMON_LIB.DataObject.UserDataType;
    using K_RC_COMMON_LIB.Utility;
    using System.Collections.Generic;

    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// Prepares sCal for the rest of the calculation, because calConMain, the getCalCon helpers
        /// and calConOther all read kabedaka and the join values it leaves there. sCal is replaced
        /// with a new typeCal, so any values stored in it earlier are dropped.
        /// </summary>
        private void setCalInitData()
        {
            this.sCal = new N010_KabeKeisan.typeCal();
            // The eight join strings and TATEKIN_KBN are written back through
            // CommonUtility.IsNullSpace. The join counts further down compare that same helper's
            // result with "".
            this.M.JOIN_BUI_MOJI_UE = CommonUtility.IsNullSpace(this.M.JOIN_BUI_MOJI_UE);
            this.M.JOIN_BUI_MOJI_SHITA = CommonUtility.IsNullSpace(this.M.JOIN_BUI_MOJI_SHITA);
            this.M.JOIN_BUI_MOJI_HIDARI = CommonUtility.IsNullSpace(this.M.JOIN_BUI_MOJI_HIDARI);
            this.M.JOIN_BUI_MOJI_MIGI = CommonUtility.IsNullSpace(this.M.JOIN_BUI_MOJI_MIGI);
            this.M.JOIN_KIGO_UE = CommonUtility.IsNullSpace(this.M.JOIN_KIGO_UE);
            this.M.JOIN_KIGO_SHITA = CommonUtility.IsNullSpace(this.M.JOIN_KIGO_SHITA);
            this.M.JOIN_KIGO_HIDARI = CommonUtility.IsNullSpace(this.M.JOIN_KIGO_HIDARI);
            this.M.JOIN_KIGO_MIGI = CommonUtility.IsNullSpace(this.M.JOIN_KIGO_MIGI);
            this.M.TATEKIN_KBN = CommonUtility.IsNullSpace(this.M.TATEKIN_KBN);
            // Whichever of KL and CL is set decides which source is trimmed. Every later branch in
            // this class also reads KL when it is not null and falls back to CL otherwise.
            if (this.KL != null)
            {
                this.setKLDataTrim();
            }
            else
            {
                this.setCLDataTrim();
            }
            // The four join setters run before kabedaka is derived, because kabedaka subtracts
            // sCal.joinSunpoUe, which they fill in.
            this.setCalsJoinUe();
            this.setCalsJoinShita();
            this.setCalsJoinHidari();
            this.setCalsJoinMigi();
            // KAIDAKA_METER less joinSunpoUe, rounded with MRnd20. For example, 3.00 less 0.25
            // gives 2.75 before rounding. KAIDAKA_METER.Value throws InvalidOperationException
            // when it holds no value.
            this.sCal.kabedaka = CommonUtility.MRnd20(new decimal?(this.M.KAIDAKA_METER.Value - this.sCal.joinSunpoUe));
            // jogeJoinKeisu counts how many of the UE and SHITA join strings are non-empty: 0 when
            // neither is, 1 when exactly one is, and 2 when both are.
            if (CommonUtility.IsNullSpace(this.M.JOIN_BUI_MOJI_UE) == "")
            {
                if (CommonUtility.IsNullSpace(this.M.JOIN_BUI_MOJI_SHITA) == "")
                {
                    this.sCal.jogeJoinKeisu = 0;
                }
                else
                {
                    this.sCal.jogeJoinKeisu = 1;
                }
            }
            else if (CommonUtility.IsNullSpace(this.M.JOIN_BUI_MOJI_SHITA) == "")
            {
                this.sCal.jogeJoinKeisu = 1;
            }
            else
            {
                this.sCal.jogeJoinKeisu = 2;
            }
            // sayuJoinKeisu counts HIDARI and MIGI the same way, and sayuNotJoinKeisu is the rest
            // out of two, so the pair always adds up to 2. One filled side gives 1 and 1.
            if (CommonUtility.IsNullSpace(this.M.JOIN_BUI_MOJI_HIDARI) == "")
            {
                if (CommonUtility.IsNullSpace(this.M.JOIN_BUI_MOJI_MIGI) == "")
                {
                    this.sCal.sayuJoinKeisu = 0;
                    this.sCal.sayuNotJoinKeisu = 2;
                }
                else
                {
                    this.sCal.sayuJoinKeisu = 1;
                    this.sCal.sayuNotJoinKeisu = 1;
                }
            }
            else if (CommonUtility.IsNullSpace(this.M.JOIN_BUI_MOJI_MIGI) == "")
            {
                this.sCal.sayuJoinKeisu = 1;
                this.sCal.sayuNotJoinKeisu = 1;
            }
            else
            {
                this.sCal.sayuJoinKeisu = 2;
                this.sCal.sayuNotJoinKeisu = 0;
            }
            // UCHI_SUNPO with both the HIDARI and MIGI extra thicknesses removed, rounded again
            // after the subtraction. For example, 4.00 with 0.05 on each side gives 3.90.
            this.sCal.minusMashiKabehaba = this.UCHI_SUNPO_METER_ROUND20 - this.JOIN_MASHI_ATSU_HIDARI_METER_ROUND20 - this.JOIN_MASHI_ATSU_MIGI_METER_ROUND20;
            this.sCal.minusMashiKabehaba = CommonUtility.MRnd20(new decimal?(this.sCal.minusMashiKabehaba));
            // Built from the kabedaka derived above, so it must stay after that line. With
            // kabedaka 2.75 and 0.10 at both UE and SHITA, the result is 2.55.
            this.sCal.minusMashiKabedaka = this.sCal.kabedaka - this.JOIN_MASHI_ATSU_UE_METER_ROUND20 - this.JOIN_MASHI_ATSU_SHITA_METER_ROUND20;
            this.sCal.minusMashiKabedaka = CommonUtility.MRnd20(new decimal?(this.sCal.minusMashiKabedaka));
            // Comes after every sCal value above is in place.
            this.getCalInitKabeSlitatsu();
        }

        /// <summary>
        /// Every record stored by this class starts here: a new record from the base class, with
        /// the shared fields filled in by setKabeKeisanKyotu. Callers then set only the CON fields.
        /// </summary>
        private K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan getKabeKeisanRrecord()
        {
            K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan result = base.GetNewKeisanRecord();
            this.setKabeKeisanKyotu(result);
            return result;
        }

        /// <summary>
        /// For kind "3", steps 1–5 take HALF_PC_CON_KYODO_CD and every other step takes
        /// CON_KYODO_CD, and both reads are on KL with no null check. calConMain only produces "3"
        /// when KL is set.
        /// </summary>
        private string getCalConKyodoCd(string sKabekubn, N010_KabeKeisan.SHORI eShori)
        {
            string result;
            if (sKabekubn == "3")
            {
                switch (eShori)
                {
                    case N010_KabeKeisan.SHORI.STEP1:
                    case N010_KabeKeisan.SHORI.STEP2:
                    case N010_KabeKeisan.SHORI.STEP3:
                    case N010_KabeKeisan.SHORI.STEP4:
                    case N010_KabeKeisan.SHORI.STEP5:
                        result = this.KL.HALF_PC_CON_KYODO_CD;
                        break;
                    default:
                        result = this.KL.CON_KYODO_CD;
                        break;
                }
            }
            else
            {
                // Every kind other than "3" uses KL's code, or CL's code when KL is null.
                result = ((this.KL != null) ? this.KL.CON_KYODO_CD : this.CL.CON_KYODO_CD);
            }
            return result;
        }

        /// <summary>
        /// Returns CON_TAKASA for a step. Step 1 is positive and uses the unrounded ATSU_METER,
        /// while steps 2–5 are the negated ROUND20 value. A null kind, an unknown kind, or a step
        /// the switch does not list all return 0.
        /// </summary>
        private decimal getCalConTakasa(string sKabekubun, N010_KabeKeisan.SHORI eShori)
        {
            decimal result = default(decimal);
            string a;
            if ((a = sKabekubun) != null)
            {
                if (a == "")
                {
                    // Kind "" reads CL. For example, CL_ATSU_METER_ROUND20 of 0.15 gives -0.15 for
                    // steps 2–5.
                    switch (eShori)
                    {
                        case N010_KabeKeisan.SHORI.STEP1:
                            result = this.CL.ATSU_METER.Value;
                            break;
                        case N010_KabeKeisan.SHORI.STEP2:
                        case N010_KabeKeisan.SHORI.STEP3:
                        case N010_KabeKeisan.SHORI.STEP4:
                        case N010_KabeKeisan.SHORI.STEP5:
                            result = this.CL_ATSU_METER_ROUND20 * -1m;
                            break;
                    }
                }
                else if (a == "1" || a == "2")
                {
                    switch (eShori)
                    {
                        case N010_KabeKeisan.SHORI.STEP1:
                            result = this.KL.ATSU_METER.Value;
                            break;
                        case N010_KabeKeisan.SHORI.STEP2:
                        case N010_KabeKeisan.SHORI.STEP3:
                        case N010_KabeKeisan.SHORI.STEP4:
                        case N010_KabeKeisan.SHORI.STEP5:
                            result = this.KL_ATSU_METER_ROUND20 * -1m;
                            break;
                    }
                }
                else if (a == "3")
                {
                    // Kind "3" splits KL's thickness into HALF_PC_ATSU and the remainder. With KL
                    // 0.20 and HALF_PC 0.08, step 1 gives 0.12, steps 2–5 give -0.12, step 6 gives
                    // 0.08 and steps 7–10 give -0.08.
                    switch (eShori)
                    {
                        case N010_KabeKeisan.SHORI.STEP1:
                            result = this.KL.ATSU_METER.Value - this.HALF_PC_ATSU_METER_ROUND20;
                            break;
                        case N010_KabeKeisan.SHORI.STEP2:
                        case N010_KabeKeisan.SHORI.STEP3:
                        case N010_KabeKeisan.SHORI.STEP4:
                        case N010_KabeKeisan.SHORI.STEP5:
                            // The subtraction is rounded with MRnd20 before the sign flips, so
                            // both operands are rounded values and the result is rounded again.
                            result = CommonUtility.MRnd20(new decimal?(this.KL_ATSU_METER_ROUND20 - this.HALF_PC_ATSU_METER_ROUND20)) * -1m;
                            break;
                        case N010_KabeKeisan.SHORI.STEP6:
                            result = this.HALF_PC_ATSU_METER_ROUND20;
                            break;
                        case N010_KabeKeisan.SHORI.STEP7:
                        case N010_KabeKeisan.SHORI.STEP8:
                        case N010_KabeKeisan.SHORI.STEP9:
                        case N010_KabeKeisan.SHORI.STEP10:
                            result = this.HALF_PC_ATSU_METER_ROUND20 * -1m;
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns CON_HABA. Steps 1, 4 and 5 use kabedaka, step 2 uses the UE extra thickness and
        /// step 3 the SHITA one. Kind "3" repeats this pattern for steps 6–10, and unlisted
        /// combinations return 0.
        /// </summary>
        private decimal getCalConHaba(string sKabekubun, N010_KabeKeisan.SHORI eShori)
        {
            decimal result = default(decimal);
            string a;
            if ((a = sKabekubun) != null)
            {
                if (a == "" || a == "1" || a == "2")
                {
                    switch (eShori)
                    {
                        case N010_KabeKeisan.SHORI.STEP1:
                        case N010_KabeKeisan.SHORI.STEP4:
                        case N010_KabeKeisan.SHORI.STEP5:
                            result = this.sCal.kabedaka;
                            break;
                        case N010_KabeKeisan.SHORI.STEP2:
                            result = this.JOIN_MASHI_ATSU_UE_METER_ROUND20;
                            break;
                        case N010_KabeKeisan.SHORI.STEP3:
                            result = this.JOIN_MASHI_ATSU_SHITA_METER_ROUND20;
                            break;
                    }
                }
                else if (a == "3")
                {
                    switch (eShori)
                    {
                        case N010_KabeKeisan.SHORI.STEP1:
                        case N010_KabeKeisan.SHORI.STEP4:
                        case N010_KabeKeisan.SHORI.STEP5:
                        case N010_KabeKeisan.SHORI.STEP6:
                        case N010_KabeKeisan.SHORI.STEP9:
                        case N010_KabeKeisan.SHORI.STEP10:
                            result = this.sCal.kabedaka;
                            break;
                        case N010_KabeKeisan.SHORI.STEP2:
                        case N010_KabeKeisan.SHORI.STEP7:
                            result = this.JOIN_MASHI_ATSU_UE_METER_ROUND20;
                            break;
                        case N010_KabeKeisan.SHORI.STEP3:
                        case N010_KabeKeisan.SHORI.STEP8:
                            result = this.JOIN_MASHI_ATSU_SHITA_METER_ROUND20;
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns CON_LEN. Steps 1–3 use UCHI_SUNPO, step 4 the HIDARI extra thickness and step 5
        /// the MIGI one, and kind "3" repeats this for 6–10. Combined with getCalConHaba, step 1 is
        /// kabedaka by UCHI_SUNPO, steps 2 and 3 are a UE or SHITA thickness by UCHI_SUNPO, and
        /// steps 4 and 5 are kabedaka by a side thickness.
        /// </summary>
        private decimal getCalConLen(string sKabekubun, N010_KabeKeisan.SHORI eShori)
        {
            decimal result = default(decimal);
            string a;
            if ((a = sKabekubun) != null)
            {
                if (a == "" || a == "1" || a == "2")
                {
                    switch (eShori)
                    {
                        case N010_KabeKeisan.SHORI.STEP1:
                        case N010_KabeKeisan.SHORI.STEP2:
                        case N010_KabeKeisan.SHORI.STEP3:
                            result = this.UCHI_SUNPO_METER_ROUND20;
                            break;
                        case N010_KabeKeisan.SHORI.STEP4:
                            result = this.JOIN_MASHI_ATSU_HIDARI_METER_ROUND20;
                            break;
                        case N010_KabeKeisan.SHORI.STEP5:
                            result = this.JOIN_MASHI_ATSU_MIGI_METER_ROUND20;
                            break;
                    }
                }
                else if (a == "3")
                {
                    switch (eShori)
                    {
                        case N010_KabeKeisan.SHORI.STEP1:
                        case N010_KabeKeisan.SHORI.STEP2:
                        case N010_KabeKeisan.SHORI.STEP3:
                        case N010_KabeKeisan.SHORI.STEP6:
                        case N010_KabeKeisan.SHORI.STEP7:
                        case N010_KabeKeisan.SHORI.STEP8:
                            result = this.UCHI_SUNPO_METER_ROUND20;
                            break;
                        case N010_KabeKeisan.SHORI.STEP4:
                        case N010_KabeKeisan.SHORI.STEP9:
                            result = this.JOIN_MASHI_ATSU_HIDARI_METER_ROUND20;
                            break;
                        case N010_KabeKeisan.SHORI.STEP5:
                        case N010_KabeKeisan.SHORI.STEP10:
                            result = this.JOIN_MASHI_ATSU_MIGI_METER_ROUND20;
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Entry point for the step records, and it relies on setCalInitData having run. When only
        /// CL is set, the kind is "", which sends every helper to the CL branch.
        /// </summary>
        private void calConMain()
        {
            string kabekubn = (this.KL != null) ? CommonUtility.IsNullSpace(this.KL.KABE_SHUBETSU_KBN) : "";
            // Steps 1–5 are stored for every kind, with i cast straight to SHORI.
            for (int i = 1; i <= 5; i++)
            {
                this.setCalKabeConData(kabekubn, (N010_KabeKeisan.SHORI)i);
            }
            // Only kind "3" has the second set of pieces, stored as steps 6–10.
            if (kabekubn == "3")
            {
                for (int i = 6; i <= 10; i++)
                {
                    this.setCalKabeConData(kabekubn, (N010_KabeKeisan.SHORI)i);
                }
            }
            // The formula-driven extras are added after all the step records.
            this.calConOther();
        }

        /// <summary>
        /// Stores at most one record for a step. Steps 1 and 6 are always stored. Steps 2, 3, 7 and
        /// 8 are stored only with a positive CON_HABA, and steps 4, 5, 9 and 10 only with a
        /// positive CON_LEN, so a side whose extra thickness is 0 adds no record.
        /// </summary>
        private void setCalKabeConAdd(string sKabekubn, string sPc, string sPcsb, N010_KabeKeisan.SHORI eStep)
        {
            bool flag = false;
            decimal calConHaba = this.getCalConHaba(sKabekubn, eStep);
            decimal calConLen = this.getCalConLen(sKabekubn, eStep);
            switch (eStep)
            {
                case N010_KabeKeisan.SHORI.STEP1:
                case N010_KabeKeisan.SHORI.STEP6:
                    flag = true;
                    break;
                case N010_KabeKeisan.SHORI.STEP2:
                case N010_KabeKeisan.SHORI.STEP3:
                case N010_KabeKeisan.SHORI.STEP7:
                case N010_KabeKeisan.SHORI.STEP8:
                    if (calConHaba > 0m)
                    {
                        flag = true;
                    }
                    break;
                case N010_KabeKeisan.SHORI.STEP4:
                case N010_KabeKeisan.SHORI.STEP5:
                case N010_KabeKeisan.SHORI.STEP9:
                case N010_KabeKeisan.SHORI.STEP10:
                    if (calConLen > 0m)
                    {
                        flag = true;
                    }
                    break;
            }
            if (flag)
            {
                K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan kabeKeisanRrecord = this.getKabeKeisanRrecord();
                // BUZAI_CD 1 and CON_SHIKIBETSU 0 are the same values that setConTateguKaikoAdd
                // writes for opening records.
                kabeKeisanRrecord.BUZAI_CD = new int?(1);
                kabeKeisanRrecord.CON_SHIKIBETSU = new int?(0);
                kabeKeisanRrecord.CON_KYODO_CD = this.getCalConKyodoCd(sKabekubn, eStep);
                kabeKeisanRrecord.CON_TAKASA = new decimal?(this.getCalConTakasa(sKabekubn, eStep));
                kabeKeisanRrecord.CON_HABA = new decimal?(calConHaba);
                kabeKeisanRrecord.CON_LEN = new decimal?(calConLen);
                kabeKeisanRrecord.CON_KASHO = new int?(1);
                // CON_KASHO stays at 1 and the multiplier comes from M.KASHO.
                kabeKeisanRrecord.CON_BAISU = this.M.KASHO;
                // SetCalcConSuryo reads the record itself, so it has to run after the size, count
                // and multiplier fields are filled. The PC codes are set after it.
                kabeKeisanRrecord.CON_SURYO = new decimal?(this.SetCalcConSuryo(kabeKeisanRrecord));
                kabeKeisanRrecord.PC_KBN_CD = sPc;
                kabeKeisanRrecord.PC_KBN_CD_SUB = sPcsb;
                this.SetKeisanRecord(kabeKeisanRrecord);
            }
        }

        /// <summary>
        /// Picks the two PC codes for a kind and step. "" and "1" give "0"/"0", and "2" gives
        /// "1"/"2". Kind "3" gives "0"/"1" for steps 1–5 and "1"/"3" for steps 6–10. A null or
        /// unknown kind stores nothing.
        /// </summary>
        private void setCalKabeConData(string sShubetsuKbn, N010_KabeKeisan.SHORI eStep)
        {
            string text;
            string text2;
            string a;
            if ((a = sShubetsuKbn) != null)
            {
                if (a == "" || a == "1")
                {
                    text = "0";
                    text2 = "0";
                    this.setCalKabeConAdd(sShubetsuKbn, text, text2, eStep);
                    return;
                }
                if (a == "2")
                {
                    text = "1";
                    text2 = "2";
                    this.setCalKabeConAdd(sShubetsuKbn, text, text2, eStep);
                    return;
                }
                if (!(a == "3"))
                {
                    return;
                }
                switch (eStep)
                {
                    case N010_KabeKeisan.SHORI.STEP1:
                    case N010_KabeKeisan.SHORI.STEP2:
                    case N010_KabeKeisan.SHORI.STEP3:
                    case N010_KabeKeisan.SHORI.STEP4:
                    case N010_KabeKeisan.SHORI.STEP5:
                        text = "0";
                        text2 = "1";
                        this.setCalKabeConAdd(sShubetsuKbn, text, text2, eStep);
                        return;
                    case N010_KabeKeisan.SHORI.STEP6:
                    case N010_KabeKeisan.SHORI.STEP7:
                    case N010_KabeKeisan.SHORI.STEP8:
                    case N010_KabeKeisan.SHORI.STEP9:
                    case N010_KabeKeisan.SHORI.STEP10:
                        text = "1";
                        text2 = "3";
                        this.setCalKabeConAdd(sShubetsuKbn, text, text2, eStep);
                        return;
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Entry point for the opening records of sCal.tTategu.
        /// </summary>
        private void calConkaikoMain()
        {
            this.setConTateguKaikoData();
        }

        /// <summary>
        /// Finishes a record whose CON_KYODO_CD, CON_TAKASA and PC codes the caller has already
        /// set, then stores it. CON_HABA comes from getCalTateguKaikoTakasa and CON_LEN from
        /// getCalTateguKaikohaba for the same step, with TK.TATEGU_KASHO as the multiplier.
        /// </summary>
        private void setConTateguKaikoAdd(K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan result, N010_KabeKeisan.SHORI eStep)
        {
            result.BUZAI_CD = new int?(1);
            result.CON_SHIKIBETSU = new int?(0);
            result.CON_HABA = new decimal?(this.getCalTateguKaikoTakasa(eStep));
            result.CON_LEN = new decimal?(this.getCalTateguKaikohaba(eStep));
            result.CON_KASHO = new int?(1);
            result.CON_BAISU = this.TK.TATEGU_KASHO;
            // As in setCalKabeConAdd, the quantity is computed from the filled record.
            result.CON_SURYO = new decimal?(this.SetCalcConSuryo(result));
            if (result.BUI_CD == new int?(10))
            {
                int? buzai_CD = result.BUZAI_CD;
                int valueOrDefault = buzai_CD.GetValueOrDefault();
                // BUZAI_CD was set to 1 above, so only BUI_CD 10 and a non-null TATEGU_KIGO decide
                // whether MEMO gets the symbol.
                if (valueOrDefault == 1 && buzai_CD != null && this.TK.TATEGU_KIGO != null)
                {
                    result.MEMO = this.TK.TATEGU_KIGO;
                }
            }
            this.SetKeisanRecord(result);
        }

        private void setConTateguKaikoData()
        {
            decimal menseki = this.sCal.tTategu.menseki;
            decimal? gen_CON_KEISU = this.tsusoku.GEN_CON_KEISU;
            // Records are stored only when menseki is greater than GEN_CON_KEISU. When
            // GEN_CON_KEISU is null, the null check makes the test false, so nothing is stored.
            // For example, menseki 1.2 against 0.5 stores records, and 0.3 against 0.5 does not.
            if (menseki > gen_CON_KEISU.GetValueOrDefault() && gen_CON_KEISU != null)
            {
                this.setConTateguKaikoMain(N010_KabeKeisan.SHORI.STEP1);
                // STEP2 is requested only for keijoType 1 to 12, so types 0, 13 and any other
                // value get only STEP1.
                if (this.sCal.tTategu.keijoType >= 1 && this.sCal.tTategu.keijoType <= 12)
                {
                    this.setConTateguKaikoMain(N010_KabeKeisan.SHORI.STEP2);
                }
            }
        }

        /// <summary>
        /// Builds CON_HABA from sunpoH and sunpoB according to keijoType and step, then rounds with
        /// MRnd20. With sunpoH 2.0 and sunpoB 0.5: type 1 gives 2.0 and 1.5, type 3 gives 1.5 and
        /// 2.0, type 5 gives 1.5 and 0.5, and type 10 gives 2.0 and 0.5. Unlisted types give 0.
        /// </summary>
        private decimal getCalTateguKaikoTakasa(N010_KabeKeisan.SHORI eShori)
        {
            decimal num = default(decimal);
            switch (this.sCal.tTategu.keijoType)
            {
                // Type 0 gives sunpoH for STEP1 and 0 otherwise. STEP2 is never requested for it.
                case 0:
                    {
                        bool flag = eShori == N010_KabeKeisan.SHORI.STEP1;
                        if (flag)
                        {
                            num = this.sCal.tTategu.sunpoH;
                        }
                        break;
                    }
                case 1:
                case 2:
                case 6:
                case 8:
                    {
                        bool flag = eShori == N010_KabeKeisan.SHORI.STEP1;
                        if (flag)
                        {
                            num = this.sCal.tTategu.sunpoH;
                        }
                        else
                        {
                            num = this.sCal.tTategu.sunpoH - this.sCal.tTategu.sunpoB;
                        }
                        break;
                    }
                case 3:
                case 4:
                    {
                        bool flag = eShori == N010_KabeKeisan.SHORI.STEP1;
                        if (flag)
                        {
                            num = this.sCal.tTategu.sunpoH - this.sCal.tTategu.sunpoB;
                        }
                        else
                        {
                            num = this.sCal.tTategu.sunpoH;
                        }
                        break;
                    }
                case 5:
                case 7:
                case 9:
                case 11:
                    {
                        bool flag = eShori == N010_KabeKeisan.SHORI.STEP1;
                        if (flag)
                        {
                            num = this.sCal.tTategu.sunpoH - this.sCal.tTategu.sunpoB;
                        }
                        else
                        {
                            num = this.sCal.tTategu.sunpoB;
                        }
                        break;
                    }
                case 10:
                case 12:
                    {
                        bool flag = eShori == N010_KabeKeisan.SHORI.STEP1;
                        if (flag)
                        {
                            num = this.sCal.tTategu.sunpoH;
                        }
                        else
                        {
                            num = this.sCal.tTategu.sunpoB;
                        }
                        break;
                    }
                // Type 13 returns the fixed value written in the code for STEP1. Only STEP1
                // reaches it, because setConTateguKaikoData does not request STEP2 for type 13.
                case 13:
                    {
                        bool flag = eShori == N010_KabeKeisan.SHORI.STEP1;
                        if (flag)
                        {
                            num = 3.14m;
                        }
                        break;
                    }
            }
            return CommonUtility.MRnd20(new decimal?(num));
        }

        /// <summary>
        /// Stores one record per layer for the given step. The record uses the same CON_KYODO_CD
        /// and PC codes as the wall records of the same kind, and its CON_TAKASA is negative like
        /// wall steps 2–5. Any kind outside "", "1", "2" and "3" stores nothing.
        /// </summary>
        private void setConTateguKaikoMain(N010_KabeKeisan.SHORI eStep)
        {
            string a = (this.KL != null) ? CommonUtility.IsNullSpace(this.KL.KABE_SHUBETSU_KBN) : "";
            if (a != null)
            {
                if (a == "")
                {
                    K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan kabeKeisanRrecord = this.getKabeKeisanRrecord();
                    kabeKeisanRrecord.CON_KYODO_CD = this.CL.CON_KYODO_CD;
                    // Kind "" reads only CL, which is the source when KL is null.
                    kabeKeisanRrecord.CON_TAKASA = new decimal?(this.CL_ATSU_METER_ROUND20 * -1m);
                    kabeKeisanRrecord.PC_KBN_CD = "0";
                    kabeKeisanRrecord.PC_KBN_CD_SUB = "0";
                    this.setConTateguKaikoAdd(kabeKeisanRrecord, eStep);
                    return;
                }
                if (a == "1")
                {
                    K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan kabeKeisanRrecord2 = this.getKabeKeisanRrecord();
                    kabeKeisanRrecord2.CON_KYODO_CD = this.KL.CON_KYODO_CD;
                    kabeKeisanRrecord2.CON_TAKASA = new decimal?(this.KL_ATSU_METER_ROUND20 * -1m);
                    kabeKeisanRrecord2.PC_KBN_CD = "0";
                    kabeKeisanRrecord2.PC_KBN_CD_SUB = "0";
                    this.setConTateguKaikoAdd(kabeKeisanRrecord2, eStep);
                    return;
                }
                // "2" differs from "1" only in its PC codes, "1"/"2".
                if (a == "2")
                {
                    K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan kabeKeisanRrecord3 = this.getKabeKeisanRrecord();
                    kabeKeisanRrecord3.CON_KYODO_CD = this.KL.CON_KYODO_CD;
                    kabeKeisanRrecord3.CON_TAKASA = new decimal?(this.KL_ATSU_METER_ROUND20 * -1m);
                    kabeKeisanRrecord3.PC_KBN_CD = "1";
                    kabeKeisanRrecord3.PC_KBN_CD_SUB = "2";
                    this.setConTateguKaikoAdd(kabeKeisanRrecord3, eStep);
                    return;
                }
                if (a == "3")
                {
                    K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan kabeKeisanRrecord4 = this.getKabeKeisanRrecord();
                    kabeKeisanRrecord4.CON_KYODO_CD = this.KL.HALF_PC_CON_KYODO_CD;
                    // The first record pairs HALF_PC_CON_KYODO_CD with the rounded remainder of
                    // KL's thickness, matching wall steps 1–5. The second pairs CON_KYODO_CD with
                    // HALF_PC_ATSU, matching steps 6–10. With 0.20 and 0.08 the values are -0.12
                    // and -0.08.
                    kabeKeisanRrecord4.CON_TAKASA = new decimal?(CommonUtility.MRnd20(new decimal?(this.KL_ATSU_METER_ROUND20 - this.HALF_PC_ATSU_METER_ROUND20)) * -1m);
                    kabeKeisanRrecord4.PC_KBN_CD = "0";
                    kabeKeisanRrecord4.PC_KBN_CD_SUB = "1";
                    this.setConTateguKaikoAdd(kabeKeisanRrecord4, eStep);
                    K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan kabeKeisanRrecord5 = this.getKabeKeisanRrecord();
                    kabeKeisanRrecord5.CON_KYODO_CD = this.KL.CON_KYODO_CD;
                    kabeKeisanRrecord5.CON_TAKASA = new decimal?(this.HALF_PC_ATSU_METER_ROUND20 * -1m);
                    kabeKeisanRrecord5.PC_KBN_CD = "1";
                    kabeKeisanRrecord5.PC_KBN_CD_SUB = "3";
                    this.setConTateguKaikoAdd(kabeKeisanRrecord5, eStep);
                    return;
                }
            }
        }

        /// <summary>
        /// Selects which source's HOKA_1 to HOKA_4 formulas are read: KL when it is set, CL
        /// otherwise.
        /// </summary>
        private void calConOther()
        {
            if (this.KL != null)
            {
                this.calConKabeOther();
                return;
            }
            this.calConChikakabeOther();
        }

        /// <summary>
        /// Adds up to four records from KL's HOKA formulas. An entry counts only when its
        /// TAKASA_SHIKI is non-empty, and its HABA and LEN formulas, MINUS_SHIJI, CON_KYODO_CD and
        /// CON_KASHO are then taken along with it.
        /// </summary>
        private void calConKabeOther()
        {
            for (int i = 1; i <= 4; i++)
            {
                // A new dictionary is built each round, holding T, W and H, which CalOtherCon
                // receives together with the formulas.
                Dictionary<string, decimal> dictionary = new Dictionary<string, decimal>();
                dictionary.Add("T", this.KL_ATSU_METER_ROUND20);
                dictionary.Add("W", this.UCHI_SUNPO_METER_ROUND20);
                dictionary.Add("H", this.sCal.kabedaka);
                // A record is fetched on every round, including rounds whose entry turns out to be
                // empty, and it is stored only further down.
                K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan kabeKeisanRrecord = this.getKabeKeisanRrecord();
                string minus_SHIJI = "";
                string text = "";
                string habasiki = "";
                string lensiki = "";
                switch (i)
                {
                    case 1:
                        // An empty TAKASA_SHIKI leaves text empty, and that empty text is what
                        // makes the round skip storing.
                        if (!string.IsNullOrEmpty(this.KL.HOKA_1_CON_TAKASA_SHIKI))
                        {
                            kabeKeisanRrecord.CON_KYODO_CD = this.KL.HOKA_1_CON_KYODO_CD;
                            minus_SHIJI = this.KL.HOKA_1_CON_MINUS_SHIJI;
                            text = this.KL.HOKA_1_CON_TAKASA_SHIKI;
                            habasiki = this.KL.HOKA_1_CON_HABA_SHIKI;
                            lensiki = this.KL.HOKA_1_CON_LEN_SHIKI;
                            kabeKeisanRrecord.CON_KASHO = this.KL.HOKA_1_CON_KASHO;
                        }
                        break;
                    case 2:
                        if (!string.IsNullOrEmpty(this.KL.HOKA_2_CON_TAKASA_SHIKI))
                        {
                            kabeKeisanRrecord.CON_KYODO_CD = this.KL.HOKA_2_CON_KYODO_CD;
                            minus_SHIJI = this.KL.HOKA_2_CON_MINUS_SHIJI;
                            text = this.KL.HOKA_2_CON_TAKASA_SHIKI;
                            habasiki = this.KL.HOKA_2_CON_HABA_SHIKI;
                            lensiki = this.KL.HOKA_2_CON_LEN_SHIKI;
                            kabeKeisanRrecord.CON_KASHO = this.KL.HOKA_2_CON_KASHO;
                        }
                        break;
                    case 3:
                        if (!string.IsNullOrEmpty(this.KL.HOKA_3_CON_TAKASA_SHIKI))
                        {
                            kabeKeisanRrecord.CON_KYODO_CD = this.KL.HOKA_3_CON_KYODO_CD;
                            minus_SHIJI = this.KL.HOKA_3_CON_MINUS_SHIJI;
                            text = this.KL.HOKA_3_CON_TAKASA_SHIKI;
                            habasiki = this.KL.HOKA_3_CON_HABA_SHIKI;
                            lensiki = this.KL.HOKA_3_CON_LEN_SHIKI;
                            kabeKeisanRrecord.CON_KASHO = this.KL.HOKA_3_CON_KASHO;
                        }
                        break;
                    case 4:
                        if (!string.IsNullOrEmpty(this.KL.HOKA_4_CON_TAKASA_SHIKI))
                        {
                            kabeKeisanRrecord.CON_KYODO_CD = this.KL.HOKA_4_CON_KYODO_CD;
                            minus_SHIJI = this.KL.HOKA_4_CON_MINUS_SHIJI;
                            text = this.KL.HOKA_4_CON_TAKASA_SHIKI;
                            habasiki = this.KL.HOKA_4_CON_HABA_SHIKI;
                            lensiki = this.KL.HOKA_4_CON_LEN_SHIKI;
                            kabeKeisanRrecord.CON_KASHO = this.KL.HOKA_4_CON_KASHO;
                        }
                        break;
                }
                // CON_BAISU is M.KASHO passed through retZeroToOne. M.KASHO.Value is read even on
                // skipped rounds and throws when KASHO is null.
                kabeKeisanRrecord.CON_BAISU = new int?(this.retZeroToOne(new int?(this.M.KASHO.Value)).Value);
                // With only HOKA_1 and HOKA_3 filled, for example, two records are stored.
                if (!string.IsNullOrEmpty(text))
                {
                    this.CalOtherCon(kabeKeisanRrecord, dictionary, minus_SHIJI, text, habasiki, lensiki);
                    this.SetKeisanRecord(kabeKeisanRrecord);
                }
            }
        }

        /// <summary>
        /// Does the same as calConKabeOther with CL as the source. T comes from
        /// CL_ATSU_METER_ROUND20, while W and H are shared with the KL version.
        /// </summary>
        private void calConChikakabeOther()
        {
            for (int i = 1; i <= 4; i++)
            {
                Dictionary<string, decimal> dictionary = new Dictionary<string, decimal>();
                dictionary.Add("T", this.CL_ATSU_METER_ROUND20);
                dictionary.Add("W", this.UCHI_SUNPO_METER_ROUND20);
                dictionary.Add("H", this.sCal.kabedaka);
                K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan kabeKeisanRrecord = this.getKabeKeisanRrecord();
                string minus_SHIJI = "";
                string text = "";
                string habasiki = "";
                string lensiki = "";
                switch (i)
                {
                    case 1:
                        if (!string.IsNullOrEmpty(this.CL.HOKA_1_CON_TAKASA_SHIKI))
                        {
                            kabeKeisanRrecord.CON_KYODO_CD = this.CL.HOKA_1_CON_KYODO_CD;
                            minus_SHIJI = this.CL.HOKA_1_CON_MINUS_SHIJI;
                            text = this.CL.HOKA_1_CON_TAKASA_SHIKI;
                            habasiki = this.CL.HOKA_1_CON_HABA_SHIKI;
                            lensiki = this.CL.HOKA_1_CON_LEN_SHIKI;
                            kabeKeisanRrecord.CON_KASHO = this.CL.HOKA_1_CON_KASHO;
                        }
                        break;
                    case 2:
                        if (!string.IsNullOrEmpty(this.CL.HOKA_2_CON_TAKASA_SHIKI))
                        {
                            kabeKeisanRrecord.CON_KYODO_CD = this.CL.HOKA_2_CON_KYODO_CD;
                            minus_SHIJI = this.CL.HOKA_2_CON_MINUS_SHIJI;
                            text = this.CL.HOKA_2_CON_TAKASA_SHIKI;
                            habasiki = this.CL.HOKA_2_CON_HABA_SHIKI;
                            lensiki = this.CL.HOKA_2_CON_LEN_SHIKI;
                            kabeKeisanRrecord.CON_KASHO = this.CL.HOKA_2_CON_KASHO;
                        }
                        break;
                    case 3:
                        if (!string.IsNullOrEmpty(this.CL.HOKA_3_CON_TAKASA_SHIKI))
                        {
                            kabeKeisanRrecord.CON_KYODO_CD = this.CL.HOKA_3_CON_KYODO_CD;
                            minus_SHIJI = this.CL.HOKA_3_CON_MINUS_SHIJI;
                            text = this.CL.HOKA_3_CON_TAKASA_SHIKI;
                            habasiki = this.CL.HOKA_3_CON_HABA_SHIKI;
                            lensiki = this.CL.HOKA_3_CON_LEN_SHIKI;
                            kabeKeisanRrecord.CON_KASHO = this.CL.HOKA_3_CON_KASHO;
                        }
                        break;
                    case 4:
                        if (!string.IsNullOrEmpty(this.CL.HOKA_4_CON_TAKASA_SHIKI))
                        {
                            kabeKeisanRrecord.CON_KYODO_CD = this.CL.HOKA_4_CON_KYODO_CD;
                            minus_SHIJI = this.CL.HOKA_4_CON_MINUS_SHIJI;
                            text = this.CL.HOKA_4_CON_TAKASA_SHIKI;
                            habasiki = this.CL.HOKA_4_CON_HABA_SHIKI;
                            lensiki = this.CL.HOKA_4_CON_LEN_SHIKI;
                            kabeKeisanRrecord.CON_KASHO = this.CL.HOKA_4_CON_KASHO;
                        }
                        break;
                }
                kabeKeisanRrecord.CON_BAISU = new int?(this.retZeroToOne(new int?(this.M.KASHO.Value)).Value);
                // The skip rule is the same here: rounds with an empty TAKASA_SHIKI store nothing.
                if (!string.IsNullOrEmpty(text))
                {
                    this.CalOtherCon(kabeKeisanRrecord, dictionary, minus_SHIJI, text, habasiki, lensiki);
                    this.SetKeisanRecord(kabeKeisanRrecord);
                }
            }
        }
    }
}
