/*
 * Builds UdtKeisan records for several kinds of Hpkin bar and, where they apply, their welding
 * entries, all in the same way. Each record starts from getHashiraKeisanRrecord, is filled with
 * BUZAI_CD 3 and values from H, sCal and sCal2, and is saved through SetKeisanRecord. Most
 * builders compute TEKIN_TOTAL_LEN from the unrounded TEKIN_LEN first, then round TEKIN_LEN with
 * MRnd20, then derive TEIJAKU_KANSAN_LEN and TEKIN_SURYO. The ippan and Sp gaishu builders also
 * fill a scratch UdtKeisan with welding fields. That scratch record goes by ref to
 * setHpIppanNakagoData, which overwrites YOSETSU_KEI and YOSETSU_HON_2. It becomes a BUZAI_CD 5
 * record through setKeisanYosetsuData only when its YOSETSU_SURYO is positive.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using System.Collections.Generic;

namespace K_RC_SERVER.Calc
{
    public partial class N010_HashiraKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// Builds one hokyokin record and, when the plate flag allows, a plate record. The caller
        /// picks the left or right variant with "H" or "L". A null iKei, iHon or dHokyoLen counts
        /// as 0. These are value parameters, so the reassignments below stay local. Nothing is
        /// written when iKei is 0 or less, or when sHokyokinKbn is anything other than "H" or "L".
        /// </summary>
        private void setHokyokinData(string sHokyokinKbn, string sZai, int? iKei, decimal? dHokyoLen, int? iHon)
        {
            UdtKeisan udtKeisan;
            int? num = iKei;
            iKei = new int?((num.HasValue ? num.GetValueOrDefault() : 0));
            num = iHon;
            int? num1 = new int?((num.HasValue ? num.GetValueOrDefault() : 0));
            iHon = num1;
            decimal? nullable = dHokyoLen;
            decimal? nullable1 = new decimal?((nullable.HasValue ? nullable.GetValueOrDefault() : new decimal(0)));
            dHokyoLen = nullable1;
            num = iKei;
            // Written as a ternary, this reads as iKei > 0. After the normalisation above iKei
            // always has a value, so a null input ends up here as 0 and is skipped.
            if ((num.GetValueOrDefault() <= 0 ? false : num.HasValue))
            {
                string str = sHokyokinKbn;
                if ((str == "H" ? false : str != "L"))
                {
                    return;
                }
                udtKeisan = this.getHashiraKeisanRrecord();
                udtKeisan.BUZAI_CD = new int?(3);
                udtKeisan.TEKIN_NM = this.getChutoChukyakuHkkTekinName(sHokyokinKbn);
                udtKeisan.TEKIN_TYPE = new int?(0);
                udtKeisan.ZAI_CD = sZai;
                udtKeisan.TEKIN_KEI = iKei;
                // The length helper gets the normalised dHokyoLen, so a null input reaches it as 0
                // rather than null.
                udtKeisan.TEKIN_LEN = new decimal?(this.getChutoChukyakuHkkTekinLen(dHokyoLen, sZai, iKei));
                udtKeisan.TEKIN_HON = iHon;
                udtKeisan.TEKIN_BAISU = new int?(this.sCal.iDaisu);
                udtKeisan.TEKIN_KASHO = new int?(1);
                nullable = dHokyoLen;
                decimal? nullable2 = new decimal();
                decimal? num3 = nullable;
                decimal? nullable3 = nullable2;
                // Only an exact zero dHokyoLen takes this branch. That includes a null input,
                // which was turned into 0 above. The branch derives the end lengths and the TGT
                // values from the helpers. Any other length, negative ones included, takes the
                // else branch, where every TEI and TGT field is 0.
                if ((num3.GetValueOrDefault() != nullable3.GetValueOrDefault() ? false : num3.HasValue))
                {
                    udtKeisan.HIDARI_TEI_LEN = new decimal?(this.getChutoChukyakuHkkTeilenL(sZai, iKei, sHokyokinKbn));
                    udtKeisan.MIGI_TEI_LEN = new decimal?(this.getChutoChukyakuHkkTeilenR(sZai, iKei, sHokyokinKbn));
                    UdtKeisan udtKeisan1 = udtKeisan;
                    decimal? hIDARITEILEN = udtKeisan.HIDARI_TEI_LEN;
                    decimal? mIGITEILEN = udtKeisan.MIGI_TEI_LEN;
                    // TEI_LEN is the sum of the left and right lengths, and it is null if either
                    // one is null. For example, left 0.3 and right 0.25 give 0.55.
                    // getTekinTgtKasho then reads this sum together with TEKIN_KEI and the still
                    // unrounded TEKIN_LEN.
                    if (hIDARITEILEN.HasValue & mIGITEILEN.HasValue)
                    {
                        nullable = new decimal?(hIDARITEILEN.GetValueOrDefault() + mIGITEILEN.GetValueOrDefault());
                    }
                    else
                    {
                        nullable1 = new decimal?();
                        nullable = nullable1;
                    }
                    udtKeisan1.TEI_LEN = nullable;
                    udtKeisan.TGT_KASHO = new decimal?(this.getTekinTgtKasho(udtKeisan.TEKIN_KEI, udtKeisan.TEKIN_LEN, udtKeisan.TEI_LEN));
                    udtKeisan.TGT_LEN = new decimal?(this.getTgtLen(udtKeisan.TGT_KASHO, udtKeisan.ZAI_CD, udtKeisan.TEKIN_KEI));
                }
                else
                {
                    udtKeisan.HIDARI_TEI_LEN = new decimal?(new decimal(0));
                    udtKeisan.MIGI_TEI_LEN = new decimal?(new decimal(0));
                    udtKeisan.TEI_LEN = new decimal?(new decimal(0));
                    udtKeisan.TGT_KASHO = new decimal?(new decimal(0));
                    udtKeisan.TGT_LEN = new decimal?(new decimal(0));
                }
                // The total is computed before TEKIN_LEN is rounded, so it uses the exact helper
                // length. The stored TEKIN_LEN is the MRnd20 value. Swapping these two lines would
                // change TEKIN_TOTAL_LEN.
                udtKeisan.TEKIN_TOTAL_LEN = new decimal?(this.SetCalcTekinTotalLen30(udtKeisan));
                udtKeisan.TEKIN_LEN = new decimal?(CommonUtility.MRnd20(udtKeisan.TEKIN_LEN));
                // TEIJAKU_KANSAN_LEN is taken from the total before the sign fix below. A negative
                // total therefore keeps its sign here.
                udtKeisan.TEIJAKU_KANSAN_LEN = new decimal?(this.CalTeijakuKanzanNagasa(udtKeisan.TEKIN_TOTAL_LEN));
                decimal? tEKINTOTALLEN = udtKeisan.TEKIN_TOTAL_LEN;
                nullable2 = new decimal();
                nullable3 = tEKINTOTALLEN;
                decimal? num4 = nullable2;
                // A total below zero is negated. For example, -12.5 becomes 12.5, so
                // SetCalcTekinSuryo on the next line always gets a total of zero or more. A total
                // of zero or null is left as is.
                if ((nullable3.GetValueOrDefault() >= num4.GetValueOrDefault() ? false : nullable3.HasValue))
                {
                    UdtKeisan udtKeisan2 = udtKeisan;
                    nullable2 = udtKeisan2.TEKIN_TOTAL_LEN;
                    decimal? nullable4 = new decimal(-1);
                    decimal? num5 = nullable2;
                    decimal? nullable5 = nullable4;
                    if (num5.HasValue & nullable5.HasValue)
                    {
                        nullable = new decimal?(num5.GetValueOrDefault() * nullable5.GetValueOrDefault());
                    }
                    else
                    {
                        nullable1 = new decimal?();
                        nullable = nullable1;
                    }
                    udtKeisan2.TEKIN_TOTAL_LEN = nullable;
                }
                // Unlike the ippan and Sp builders, this record is saved even when TEKIN_SURYO is
                // zero.
                udtKeisan.TEKIN_SURYO = new decimal?(this.SetCalcTekinSuryo(udtKeisan));
                udtKeisan.PC_KBN_CD = this.sCal2.sPc;
                udtKeisan.PC_KBN_CD_SUB = this.sCal2.sPcsb;
                this.SetKeisanRecord(udtKeisan);
                bool? hASHITEIPLATEHOKYOFLG = this.keisanJoken.HASHIRA_TEI_PLATE_HOKYO_FLG;
                // A plate record is added only when keisanJoken.HASHIRA_TEI_PLATE_HOKYO_FLG is
                // true (null counts as false) and either iPlateTS or iPlateKS equals 1.
                if ((!hASHITEIPLATEHOKYOFLG.GetValueOrDefault() ? false : hASHITEIPLATEHOKYOFLG.HasValue))
                {
                    if ((this.sCal.iPlateTS == 1 ? true : this.sCal.iPlateKS == 1))
                    {
                        // These sCal2 flags are shared state. They are set before
                        // setCalTetsuPlateData runs and are not restored afterwards. The plate
                        // call gets the same zai and kei, the bar count converted to decimal, and
                        // the fixed arguments 2 and 0.
                        this.sCal2.bPlateCK = true;
                        this.sCal2.bPlateCT = false;
                        string str1 = sZai;
                        int? nullable6 = iKei;
                        num = iHon;
                        decimal? nullable7 = (num.HasValue ? new decimal?((decimal)num.GetValueOrDefault()) : new decimal?());
                        this.setCalTetsuPlateData(str1, nullable6, nullable7, new int?(2), 0);
                    }
                }
            }
        }

        /// <summary>
        /// Picks how many ippan gaishu records to build from sCal2.dCouplerLen. At zero or below,
        /// one pass uses the hon derived from HOOP_IPAN_GAISHU_PITCH_METER. Above zero, there are
        /// two passes with coupler hon for positions 1 and 2.
        /// </summary>
        private void setIppanHpkinData()
        {
            int num;
            if (this.sCal2.dCouplerLen <= new decimal(0))
            {
                num = this.getIpanHpkinTekinHon(this.H.HASHIRA_SHUBETSU_KBN, this.H.HOOP_IPAN_GAISHU_PITCH_METER);
                // GAISHU_KEI goes through unchanged, so a null or non-positive value produces
                // nothing, because setIppanHpkinDataSb checks iKei > 0.
                this.setIppanHpkinDataSb(this.H.HOOP_IPAN_GAISHU_KEI, new int?(num), 1);
            }
            else
            {
                int? hOOPIPANGAISHUKEI = this.H.HOOP_IPAN_GAISHU_KEI;
                // A null GAISHU_KEI becomes 0 here. That makes the first pass a no-op, but
                // TekinKeiSizeOchiHosei still receives 0 for the second pass.
                int num1 = (hOOPIPANGAISHUKEI.HasValue ? hOOPIPANGAISHUKEI.GetValueOrDefault() : 0);
                num = this.getHpkinCouplerTekinHon(this.H.HASHIRA_SHUBETSU_KBN, 1);
                int? nullable = new int?(num1);
                this.setIppanHpkinDataSb(nullable, new int?(num), 1);
                num = this.getHpkinCouplerTekinHon(this.H.HASHIRA_SHUBETSU_KBN, 2);
                // The second pass uses a kei adjusted by TekinKeiSizeOchiHosei with argument 1 and
                // the KOKUSAI_TEKIN_FLG value, and iShori 2. KOKUSAI_TEKIN_FLG must not be null,
                // because .Value on an empty nullable throws InvalidOperationException.
                int num2 = CommonUtility.TekinKeiSizeOchiHosei(new int?(num1), 1, this.bukenGaiyo.KOKUSAI_TEKIN_FLG.Value);
                int? nullable1 = new int?(num2);
                this.setIppanHpkinDataSb(nullable1, new int?(num), 2);
            }
        }

        /// <summary>
        /// Adds the nakago bar record and writes its kei and bar count into the caller's welding
        /// record through ref. The caller's later setKeisanYosetsuData and SetCalcYosetsuSuryo
        /// calls then see the nakago values, which replace those copied from the gaishu record.
        /// </summary>
        private void setHpIppanNakagoData(ref UdtKeisan uYosetsuData, int? iKei, int? iHon)
        {
            UdtKeisan udtKeisan = this.getHashiraKeisanRrecord();
            int? hOOPIPANNAKAGOXHON = this.H.HOOP_IPAN_NAKAGO_X_HON;
            // Null X and Y hon counts both count as 0.
            decimal num = new decimal((hOOPIPANNAKAGOXHON.HasValue ? hOOPIPANNAKAGOXHON.GetValueOrDefault() : 0));
            int? hOOPIPANNAKAGOYHON = this.H.HOOP_IPAN_NAKAGO_Y_HON;
            decimal num1 = new decimal((hOOPIPANNAKAGOYHON.HasValue ? hOOPIPANNAKAGOYHON.GetValueOrDefault() : 0));
            udtKeisan.BUZAI_CD = new int?(3);
            udtKeisan.TEKIN_NM = this.getTekinName(10);
            udtKeisan.TEKIN_TYPE = new int?(0);
            udtKeisan.ZAI_CD = this.H.HOOP_IPAN_NAKAGO_ZAI_CD;
            udtKeisan.TEKIN_KEI = iKei;
            // If either count is non-zero, the length comes from the sCal factors. For example,
            // with dXm 0.5, X 2, dYm 0.4 and Y 3, the length is 0.5*2 + 0.4*3 = 2.2. If both
            // counts are zero, HOOP_IPAN_NAKAGO_LEN_METER is used as given, and it may be null.
            if ((num != new decimal(0) ? true : num1 != new decimal(0)))
            {
                udtKeisan.TEKIN_LEN = new decimal?(this.sCal.dXm * num + this.sCal.dYm * num1);
            }
            else
            {
                udtKeisan.TEKIN_LEN = this.H.HOOP_IPAN_NAKAGO_LEN_METER;
            }
            udtKeisan.TEKIN_HON = iHon;
            udtKeisan.TEKIN_BAISU = new int?(this.sCal.iDaisu);
            udtKeisan.TEKIN_KASHO = new int?(1);
            udtKeisan.HIDARI_TEI_LEN = new decimal?(new decimal(0));
            udtKeisan.MIGI_TEI_LEN = new decimal?(new decimal(0));
            udtKeisan.TEI_LEN = new decimal?(new decimal(0));
            udtKeisan.TGT_KASHO = new decimal?(new decimal(0));
            udtKeisan.TGT_LEN = new decimal?(new decimal(0));
            // As elsewhere, the total is taken from the unrounded length, and MRnd20 is applied
            // afterwards.
            udtKeisan.TEKIN_TOTAL_LEN = new decimal?(this.SetCalcTekinTotalLen30(udtKeisan));
            udtKeisan.TEKIN_LEN = new decimal?(CommonUtility.MRnd20(udtKeisan.TEKIN_LEN));
            udtKeisan.TEIJAKU_KANSAN_LEN = new decimal?(this.CalTeijakuKanzanNagasa(udtKeisan.TEKIN_TOTAL_LEN));
            udtKeisan.TEKIN_SURYO = new decimal?(this.SetCalcTekinSuryo(udtKeisan));
            udtKeisan.PC_KBN_CD = this.sCal2.sPc;
            udtKeisan.PC_KBN_CD_SUB = this.sCal2.sPcsb;
            // The welding fields are written before the quantity check, so they reach the caller
            // even when the nakago record itself is not saved.
            uYosetsuData.YOSETSU_KEI = udtKeisan.TEKIN_KEI;
            UdtKeisan udtKeisan1 = uYosetsuData;
            int? tEKINHON = udtKeisan.TEKIN_HON;
            udtKeisan1.YOSETSU_HON_2 = (tEKINHON.HasValue ? new decimal?((decimal)tEKINHON.GetValueOrDefault()) : new decimal?());
            decimal? tEKINSURYO = udtKeisan.TEKIN_SURYO;
            // The record is dropped only when TEKIN_SURYO is exactly zero. A null quantity still
            // saves it.
            if ((tEKINSURYO.GetValueOrDefault() != new decimal(0) ? true : !tEKINSURYO.HasValue))
            {
                this.SetKeisanRecord(udtKeisan);
            }
        }

        /// <summary>
        /// Saves a nakago record copied from a ready-made uNakago. TEKIN_TOTAL_LEN comes from
        /// SetCalcTekinTotalLen, not the 30 variant, and TEKIN_LEN keeps the length copied from
        /// uNakago with no MRnd20 step. uNakago is only read here, even though it is passed by ref.
        /// </summary>
        private void setHpShiguchiNakagoDataPrm(ref UdtKeisan uNakago, int iMode = 0)
        {
            UdtKeisan udtKeisan = this.getHashiraKeisanRrecord();
            udtKeisan.BUZAI_CD = new int?(3);
            udtKeisan.TEKIN_NM = this.getTekinName(10);
            udtKeisan.TEKIN_TYPE = new int?(0);
            udtKeisan.ZAI_CD = uNakago.ZAI_CD;
            udtKeisan.TEKIN_KEI = uNakago.TEKIN_KEI;
            udtKeisan.TEKIN_LEN = uNakago.TEKIN_LEN;
            udtKeisan.TEKIN_HON = uNakago.TEKIN_HON;
            udtKeisan.TEKIN_BAISU = new int?(this.sCal.iDaisu);
            udtKeisan.TEKIN_KASHO = new int?(1);
            udtKeisan.HIDARI_TEI_LEN = new decimal?(new decimal(0));
            udtKeisan.MIGI_TEI_LEN = new decimal?(new decimal(0));
            udtKeisan.TEI_LEN = new decimal?(new decimal(0));
            udtKeisan.TGT_KASHO = new decimal?(new decimal(0));
            udtKeisan.TGT_LEN = new decimal?(new decimal(0));
            udtKeisan.TEKIN_TOTAL_LEN = new decimal?(this.SetCalcTekinTotalLen(udtKeisan));
            udtKeisan.TEIJAKU_KANSAN_LEN = new decimal?(this.CalTeijakuKanzanNagasa(udtKeisan.TEKIN_TOTAL_LEN));
            udtKeisan.TEKIN_SURYO = new decimal?(this.SetCalcTekinSuryo(udtKeisan));
            udtKeisan.PC_KBN_CD = this.sCal2.sPc;
            udtKeisan.PC_KBN_CD_SUB = this.sCal2.sPcsb;
            decimal? tEKINSURYO = udtKeisan.TEKIN_SURYO;
            // A zero quantity skips the save unless iMode is 1, which forces a zero-quantity
            // record to be saved. A null quantity is always saved.
            if ((tEKINSURYO.GetValueOrDefault() != new decimal(0) ? false : tEKINSURYO.HasValue))
            {
                if (iMode != 1)
                {
                    return;
                }
            }
            this.SetKeisanRecord(udtKeisan);
        }

        /// <summary>
        /// Turns the collected welding data into its own record with BUZAI_CD 5. TORI_BAISU comes
        /// from sCal.iDaisu, and KUTAI_KBN_CD comes from H. Every YOSETSU field is copied
        /// unchanged, so callers must set the code, counts and quantity beforehand.
        /// </summary>
        private void setKeisanYosetsuData(UdtKeisan uYosetsuData)
        {
            UdtKeisan udtKeisan = this.getHashiraKeisanRrecord();
            udtKeisan.BUZAI_CD = new int?(5);
            udtKeisan.TORI_BAISU = new int?(this.sCal.iDaisu);
            udtKeisan.YOSETSU_CD = uYosetsuData.YOSETSU_CD;
            udtKeisan.YOSETSU_KEI = uYosetsuData.YOSETSU_KEI;
            udtKeisan.YOSETSU_HON_1 = uYosetsuData.YOSETSU_HON_1;
            udtKeisan.YOSETSU_HON_2 = uYosetsuData.YOSETSU_HON_2;
            udtKeisan.YOSETSU_KASHO = uYosetsuData.YOSETSU_KASHO;
            udtKeisan.YOSETSU_BAISU = uYosetsuData.YOSETSU_BAISU;
            udtKeisan.YOSETSU_SURYO = uYosetsuData.YOSETSU_SURYO;
            udtKeisan.KUTAI_KBN_CD = this.H.KUTAI_KBN_CD;
            udtKeisan.PC_KBN_CD = this.sCal2.sPc;
            udtKeisan.PC_KBN_CD_SUB = this.sCal2.sPcsb;
            this.SetKeisanRecord(udtKeisan);
        }

        /// <summary>
        /// Builds one ippan gaishu pass: the gaishu bar, an optional nakago bar, and a welding
        /// record. iShori 2 marks the second coupler pass, which also adjusts the nakago kei.
        /// Nothing at all happens when iKei is 0 or less, or null.
        /// </summary>
        private void setIppanHpkinDataSb(int? iKei, int? iHon, int iShori = 1)
        {
            // The scratch welding record collects YOSETSU_KEI and YOSETSU_HON_2 from the gaishu
            // bar and then from the nakago bar. It is saved at the end only if its quantity is
            // positive.
            UdtKeisan udtKeisan1 = new UdtKeisan();
            int? nullable = iKei;
            if ((nullable.GetValueOrDefault() <= 0 ? false : nullable.HasValue))
            {
                // When HOOP_IPAN_GAISHU_TYPE_KBN gives "H", or sCal.dHO is 0 or less, the whole
                // method returns. The nakago and welding steps are skipped along with the gaishu
                // bar. "H" is the exact case that setSpHpkinData requires, so for any given type
                // code at most one of the two builds gaishu records.
                if ((CommonUtility.IsNullSpace(this.H.HOOP_IPAN_GAISHU_TYPE_KBN) == "H" ? true : !(this.sCal.dHO > new decimal(0))))
                {
                    return;
                }
                else
                {
                    UdtKeisan hashiraKeisanRrecord = this.getHashiraKeisanRrecord();
                    hashiraKeisanRrecord.BUZAI_CD = new int?(3);
                    hashiraKeisanRrecord.TEKIN_NM = this.getTekinName(4);
                    hashiraKeisanRrecord.TEKIN_TYPE = new int?(0);
                    hashiraKeisanRrecord.ZAI_CD = this.H.HOOP_IPAN_GAISHU_ZAI_CD;
                    hashiraKeisanRrecord.TEKIN_KEI = iKei;
                    // The length comes from getHpkinTekinLen with the type code,
                    // HOOP_IPAN_GAISHU_LEN_METER and 0. The bar count is the caller's iHon.
                    hashiraKeisanRrecord.TEKIN_LEN = new decimal?(this.getHpkinTekinLen(this.H.HOOP_IPAN_GAISHU_TYPE_KBN, this.H.HOOP_IPAN_GAISHU_LEN_METER, 0));
                    hashiraKeisanRrecord.TEKIN_HON = iHon;
                    hashiraKeisanRrecord.TEKIN_BAISU = new int?(this.sCal.iDaisu);
                    hashiraKeisanRrecord.TEKIN_KASHO = new int?(1);
                    hashiraKeisanRrecord.HIDARI_TEI_LEN = new decimal?(new decimal(0));
                    hashiraKeisanRrecord.MIGI_TEI_LEN = new decimal?(new decimal(0));
                    hashiraKeisanRrecord.TEI_LEN = new decimal?(new decimal(0));
                    hashiraKeisanRrecord.TGT_KASHO = new decimal?(new decimal(0));
                    hashiraKeisanRrecord.TGT_LEN = new decimal?(new decimal(0));
                    hashiraKeisanRrecord.TEKIN_TOTAL_LEN = new decimal?(this.SetCalcTekinTotalLen30(hashiraKeisanRrecord));
                    hashiraKeisanRrecord.TEKIN_LEN = new decimal?(CommonUtility.MRnd20(hashiraKeisanRrecord.TEKIN_LEN));
                    hashiraKeisanRrecord.TEIJAKU_KANSAN_LEN = new decimal?(this.CalTeijakuKanzanNagasa(hashiraKeisanRrecord.TEKIN_TOTAL_LEN));
                    hashiraKeisanRrecord.TEKIN_SURYO = new decimal?(this.SetCalcTekinSuryo(hashiraKeisanRrecord));
                    hashiraKeisanRrecord.PC_KBN_CD = this.sCal2.sPc;
                    hashiraKeisanRrecord.PC_KBN_CD_SUB = this.sCal2.sPcsb;
                    udtKeisan1.YOSETSU_KEI = hashiraKeisanRrecord.TEKIN_KEI;
                    UdtKeisan udtKeisan = udtKeisan1;
                    nullable = hashiraKeisanRrecord.TEKIN_HON;
                    udtKeisan.YOSETSU_HON_2 = (nullable.HasValue ? new decimal?((decimal)nullable.GetValueOrDefault()) : new decimal?());
                    decimal? tEKINSURYO = hashiraKeisanRrecord.TEKIN_SURYO;
                    // A gaishu record with zero quantity is not saved. Its kei and hon are still
                    // kept in the welding record.
                    if ((tEKINSURYO.GetValueOrDefault() != new decimal(0) ? true : !tEKINSURYO.HasValue))
                    {
                        this.SetKeisanRecord(hashiraKeisanRrecord);
                    }
                }
                nullable = this.H.HOOP_IPAN_NAKAGO_KEI;
                if ((nullable.GetValueOrDefault() <= 0 ? false : nullable.HasValue))
                {
                    bool hashTminXy;
                    decimal? hOOPIPANNAKAGOLENMETER = this.H.HOOP_IPAN_NAKAGO_LEN_METER;
                    // The nakago bar is added only when its kei is positive and at least one
                    // length source is positive: LEN_METER, X_HON or Y_HON. This matches the two
                    // ways setHpIppanNakagoData derives the length.
                    if ((hOOPIPANNAKAGOLENMETER.GetValueOrDefault() <= new decimal(0) ? false : hOOPIPANNAKAGOLENMETER.HasValue))
                    {
                        hashTminXy = true;
                    }
                    else
                    {
                        int? hOOPIPANNAKAGOXHON = this.H.HOOP_IPAN_NAKAGO_X_HON;
                        if ((hOOPIPANNAKAGOXHON.GetValueOrDefault() <= 0 ? false : hOOPIPANNAKAGOXHON.HasValue))
                        {
                            hashTminXy = true;
                        }
                        else
                        {
                            int? hOOPIPANNAKAGOYHON = this.H.HOOP_IPAN_NAKAGO_Y_HON;
                            hashTminXy = (hOOPIPANNAKAGOYHON.GetValueOrDefault() <= 0 ? false : hOOPIPANNAKAGOYHON.HasValue);
                        }
                    }
                    if (hashTminXy)
                    {
                        nullable = this.H.HOOP_IPAN_NAKAGO_KEI;
                        // In the second coupler pass, the nakago kei goes through the same
                        // TekinKeiSizeOchiHosei adjustment as the gaishu kei. Again
                        // KOKUSAI_TEKIN_FLG must have a value.
                        if (iShori == 2)
                        {
                            int? hOOPIPANNAKAGOKEI = this.H.HOOP_IPAN_NAKAGO_KEI;
                            int num = CommonUtility.TekinKeiSizeOchiHosei(hOOPIPANNAKAGOKEI, 1, this.bukenGaiyo.KOKUSAI_TEKIN_FLG.Value);
                            nullable = new int?(num);
                        }
                        // The nakago bar uses the same bar count as the gaishu bar, iHon.
                        this.setHpIppanNakagoData(ref udtKeisan1, nullable, iHon);
                    }
                }
                udtKeisan1.YOSETSU_CD = "A";
                UdtKeisan udtKeisan2 = udtKeisan1;
                int? hOOPIPANGAISHUYOSETSUKASHO = this.H.HOOP_IPAN_GAISHU_YOSETSU_KASHO;
                // YOSETSU_HON_1 comes from HOOP_IPAN_GAISHU_YOSETSU_KASHO, and it stays null when
                // that value is null. Code "A", one place and iDaisu as the multiplier complete
                // the input for SetCalcYosetsuSuryo.
                udtKeisan2.YOSETSU_HON_1 = (hOOPIPANGAISHUYOSETSUKASHO.HasValue ? new decimal?((decimal)hOOPIPANGAISHUYOSETSUKASHO.GetValueOrDefault()) : new decimal?());
                udtKeisan1.YOSETSU_KASHO = new int?(1);
                udtKeisan1.YOSETSU_BAISU = new int?(this.sCal.iDaisu);
                udtKeisan1.YOSETSU_SURYO = new decimal?(this.SetCalcYosetsuSuryo(udtKeisan1));
                decimal? yOSETSUSURYO = udtKeisan1.YOSETSU_SURYO;
                // Only a quantity above zero writes the welding record. Zero, negative or null
                // quantities are dropped.
                if (!(yOSETSUSURYO.GetValueOrDefault() > new decimal(0)) ? false : yOSETSUSURYO.HasValue)
                {
                    this.setKeisanYosetsuData(udtKeisan1);
                }
            }
        }

        /// <summary>
        /// Builds the Sp gaishu bar, an optional nakago bar and the welding record. It runs only
        /// when HOOP_IPAN_GAISHU_KEI is positive, the type code gives "H", and sCal.dHO is
        /// positive. Every other case returns before any record is written.
        /// </summary>
        private void setSpHpkinData()
        {
            UdtKeisan udtKeisan1 = new UdtKeisan();
            decimal num;
            int? nullable = this.H.HOOP_IPAN_GAISHU_KEI;
            if (nullable.GetValueOrDefault() <= 0 ? false : nullable.HasValue)
            {
                if ((CommonUtility.IsNullSpace(this.H.HOOP_IPAN_GAISHU_TYPE_KBN) != "H" ? false : this.sCal.dHO > new decimal(0)))
                {
                    // When dKaidaka, dKisodaka and dHarisei are all equal, the method returns, so
                    // no gaishu, nakago or welding record is written. If any one of them differs,
                    // processing continues.
                    if (this.sCal.dKaidaka == this.sCal.dKisodaka && this.sCal.dKisodaka == this.sCal.dHarisei)
                    {
                        return;
                    }
                    else
                    {
                        UdtKeisan hashiraKeisanRrecord = this.getHashiraKeisanRrecord();
                        hashiraKeisanRrecord.BUZAI_CD = new int?(3);
                        hashiraKeisanRrecord.TEKIN_NM = this.getSpHpkinTekinName(this.H.HASHIRA_KEIJO_KBN);
                        // TEKIN_TYPE is 2 when HASHIRA_KEIJO_KBN gives "R", and 1 otherwise,
                        // including null or blank codes. TEKIN_NAME is picked from the same code.
                        hashiraKeisanRrecord.TEKIN_TYPE = new int?(CommonUtility.IsNullSpace(this.H.HASHIRA_KEIJO_KBN) != "R" ? 1 : 2);
                        hashiraKeisanRrecord.ZAI_CD = this.H.HOOP_IPAN_GAISHU_ZAI_CD;
                        hashiraKeisanRrecord.TEKIN_KEI = this.H.HOOP_IPAN_GAISHU_KEI;
                        // getSpHpkinTekinLen also returns num through out. Every path that reaches
                        // the welding step below passes through this call, so num is always
                        // assigned by the time it is read.
                        hashiraKeisanRrecord.TEKIN_LEN = new decimal?(this.getSpHpkinTekinLen(this.H.HASHIRA_SHUBETSU_KBN, this.H.HASHIRA_KEIJO_KBN, this.H.HOOP_IPAN_GAISHU_PITCH_METER, out num));
                        hashiraKeisanRrecord.TEKIN_HON = new int?(1);
                        hashiraKeisanRrecord.TEKIN_BAISU = new int?(this.sCal.iDaisu);
                        hashiraKeisanRrecord.TEKIN_KASHO = new int?(1);
                        hashiraKeisanRrecord.HIDARI_TEI_LEN = new decimal?(new decimal(0));
                        hashiraKeisanRrecord.MIGI_TEI_LEN = new decimal?(new decimal(0));
                        hashiraKeisanRrecord.TEI_LEN = new decimal?(new decimal(0));
                        // The TGT values are derived here from ZAI_CD, kei, the unrounded length
                        // and a TEI_LEN of 0, instead of being zeroed as in the ippan builder.
                        hashiraKeisanRrecord.TGT_KASHO = new decimal?(this.getSpHpkinTgtKasho(hashiraKeisanRrecord.ZAI_CD, hashiraKeisanRrecord.TEKIN_KEI, hashiraKeisanRrecord.TEKIN_LEN, hashiraKeisanRrecord.TEI_LEN));
                        hashiraKeisanRrecord.TGT_LEN = new decimal?(this.getSpHpkinTgtLen(hashiraKeisanRrecord.TGT_KASHO, hashiraKeisanRrecord.TEKIN_KEI));
                        hashiraKeisanRrecord.TEKIN_TOTAL_LEN = new decimal?(this.SetCalcTekinTotalLen30(hashiraKeisanRrecord));
                        hashiraKeisanRrecord.TEKIN_LEN = new decimal?(CommonUtility.MRnd20(hashiraKeisanRrecord.TEKIN_LEN));
                        hashiraKeisanRrecord.TEIJAKU_KANSAN_LEN = new decimal?(this.CalTeijakuKanzanNagasa(hashiraKeisanRrecord.TEKIN_TOTAL_LEN));
                        hashiraKeisanRrecord.TEKIN_SURYO = new decimal?(this.SetCalcTekinSuryo(hashiraKeisanRrecord));
                        hashiraKeisanRrecord.PC_KBN_CD = this.sCal2.sPc;
                        hashiraKeisanRrecord.PC_KBN_CD_SUB = this.sCal2.sPcsb;
                        udtKeisan1.YOSETSU_KEI = hashiraKeisanRrecord.TEKIN_KEI;
                        UdtKeisan udtKeisan = udtKeisan1;
                        nullable = hashiraKeisanRrecord.TEKIN_HON;
                        udtKeisan.YOSETSU_HON_2 = (nullable.HasValue ? new decimal?((decimal)nullable.GetValueOrDefault()) : new decimal?());
                        decimal? tEKINSURYO = hashiraKeisanRrecord.TEKIN_SURYO;
                        // A record with zero quantity is skipped. A null quantity is still saved.
                        if ((tEKINSURYO.GetValueOrDefault() != new decimal(0) ? true : !tEKINSURYO.HasValue))
                        {
                            this.SetKeisanRecord(hashiraKeisanRrecord);
                        }
                    }
                }
                else
                {
                    return;
                }
                nullable = this.H.HOOP_IPAN_NAKAGO_KEI;
                // Unlike the ippan path, the nakago bar is added whenever its kei is positive,
                // with a bar count of 1 and no check on length or X/Y counts.
                if ((nullable.GetValueOrDefault() <= 0 ? false : nullable.HasValue))
                {
                    this.setHpIppanNakagoData(ref udtKeisan1, this.H.HOOP_IPAN_NAKAGO_KEI, new int?(1));
                }
                udtKeisan1.YOSETSU_CD = "A";
                UdtKeisan udtKeisan2 = udtKeisan1;
                int? hOOPIPANGAISHUYOSETSUKASHO = this.H.HOOP_IPAN_GAISHU_YOSETSU_KASHO;
                udtKeisan2.YOSETSU_HON_1 = (hOOPIPANGAISHUYOSETSUKASHO.HasValue ? new decimal?((decimal)hOOPIPANGAISHUYOSETSUKASHO.GetValueOrDefault()) : new decimal?());
                // YOSETSU_HON_2 is replaced by the num returned from getSpHpkinTekinLen. This
                // overrides the values written from the gaishu bar and from setHpIppanNakagoData.
                udtKeisan1.YOSETSU_HON_2 = new decimal?(num);
                udtKeisan1.YOSETSU_KASHO = new int?(1);
                udtKeisan1.YOSETSU_BAISU = new int?(this.sCal.iDaisu);
                udtKeisan1.YOSETSU_SURYO = new decimal?(this.SetCalcYosetsuSuryo(udtKeisan1));
                decimal? yOSETSUSURYO = udtKeisan1.YOSETSU_SURYO;
                // As in the ippan path, only a positive welding quantity is saved.
                if (!(yOSETSUSURYO.GetValueOrDefault() > new decimal(0)) ? false : yOSETSUSURYO.HasValue)
                {
                    this.setKeisanYosetsuData(udtKeisan1);
                }
            }
        }

        /// <summary>
        /// Builds one SP_SUB bar record. Length, bar count and number of places all come from their
        /// own helpers. The record needs SP_SUB_KEI &gt; 0, sCal.dHO &gt; 0, an SP_SUB_TYPE_KBN
        /// other than "X", and a gaishu type of "H". It is saved without a quantity check, and no
        /// welding record is produced.
        /// </summary>
        private void setSpSbHpkinData()
        {
            UdtKeisan hashiraKeisanRrecord;
            int? sPSUBKEI = this.H.SP_SUB_KEI;
            if ((sPSUBKEI.GetValueOrDefault() <= 0 ? false : sPSUBKEI.HasValue))
            {
                // This chained ternary returns if any one of its three conditions holds: dHO is 0
                // or less, the sub type code is "X", or the gaishu type code is not "H".
                if ((this.sCal.dHO <= new decimal(0) ? true : CommonUtility.IsNullSpace(this.H.SP_SUB_TYPE_KBN) == "X" ? true : CommonUtility.IsNullSpace(this.H.HOOP_IPAN_GAISHU_TYPE_KBN) != "H"))
                {
                    return;
                }
                hashiraKeisanRrecord = this.getHashiraKeisanRrecord();
                hashiraKeisanRrecord.BUZAI_CD = new int?(3);
                hashiraKeisanRrecord.TEKIN_NM = this.getTekinName(9);
                hashiraKeisanRrecord.TEKIN_TYPE = new int?(0);
                hashiraKeisanRrecord.ZAI_CD = this.H.SP_SUB_ZAI_CD;
                hashiraKeisanRrecord.TEKIN_KEI = this.H.SP_SUB_KEI;
                hashiraKeisanRrecord.TEKIN_LEN = new decimal?(this.getSpSbHpkinTekinLen());
                hashiraKeisanRrecord.TEKIN_HON = new int?(this.getSpSbHpkinTekinHon());
                hashiraKeisanRrecord.TEKIN_BAISU = new int?(this.sCal.iDaisu);
                hashiraKeisanRrecord.TEKIN_KASHO = new int?(this.getSpSbHpkinTekinKasho());
                hashiraKeisanRrecord.HIDARI_TEI_LEN = new decimal?(new decimal(0));
                hashiraKeisanRrecord.MIGI_TEI_LEN = new decimal?(new decimal(0));
                hashiraKeisanRrecord.TEI_LEN = new decimal?(new decimal(0));
                hashiraKeisanRrecord.TGT_KASHO = new decimal?(new decimal(0));
                hashiraKeisanRrecord.TGT_LEN = new decimal?(new decimal(0));
                hashiraKeisanRrecord.TEKIN_TOTAL_LEN = new decimal?(this.SetCalcTekinTotalLen30(hashiraKeisanRrecord));
                hashiraKeisanRrecord.TEKIN_LEN = new decimal?(CommonUtility.MRnd20(hashiraKeisanRrecord.TEKIN_LEN));
                hashiraKeisanRrecord.TEIJAKU_KANSAN_LEN = new decimal?(this.CalTeijakuKanzanNagasa(hashiraKeisanRrecord.TEKIN_TOTAL_LEN));
                hashiraKeisanRrecord.TEKIN_SURYO = new decimal?(this.SetCalcTekinSuryo(hashiraKeisanRrecord));
                hashiraKeisanRrecord.PC_KBN_CD = this.sCal2.sPc;
                hashiraKeisanRrecord.PC_KBN_CD_SUB = this.sCal2.sPcsb;
                this.SetKeisanRecord(hashiraKeisanRrecord);
            }
        }

        /// <summary>
        /// Builds one DAIYA bar record in the same way as the SP_SUB builder. The length, count and
        /// place helpers are DAIYA ones. The record needs DAIYA_KEI &gt; 0, a DAIYA_TYPE_KBN other
        /// than "X", and sCal.dHO &gt; 0. It does not depend on the gaishu type code. The record is
        /// always saved, even with zero quantity.
        /// </summary>
        private void setDaiyaHpkinData()
        {
            UdtKeisan udtKeisan;
            int? dAIYAKEI = this.H.DAIYA_KEI;
            if ((dAIYAKEI.GetValueOrDefault() <= 0 ? false : dAIYAKEI.HasValue))
            {
                if ((CommonUtility.IsNullSpace(this.H.DAIYA_TYPE_KBN) == "X" ? true : this.sCal.dHO <= new decimal(0)))
                {
                    return;
                }
                udtKeisan = this.getHashiraKeisanRrecord();
                udtKeisan.BUZAI_CD = new int?(3);
                udtKeisan.TEKIN_NM = this.getTekinName(8);
                udtKeisan.TEKIN_TYPE = new int?(0);
                udtKeisan.ZAI_CD = this.H.DAIYA_ZAI_CD;
                udtKeisan.TEKIN_KEI = this.H.DAIYA_KEI;
                udtKeisan.TEKIN_LEN = new decimal?(this.getDaiyaHpkinTekinLen());
                udtKeisan.TEKIN_HON = new int?(this.getDaiyaHpkinTekinHon());
                udtKeisan.TEKIN_BAISU = new int?(this.sCal.iDaisu);
                udtKeisan.TEKIN_KASHO = new int?(this.getDaiyaHpkinTekinKasho());
                udtKeisan.HIDARI_TEI_LEN = new decimal?(new decimal(0));
                udtKeisan.MIGI_TEI_LEN = new decimal?(new decimal(0));
                udtKeisan.TEI_LEN = new decimal?(new decimal(0));
                udtKeisan.TGT_KASHO = new decimal?(new decimal(0));
                udtKeisan.TGT_LEN = new decimal?(new decimal(0));
                // The total uses the unrounded helper length. TEKIN_LEN is rounded with MRnd20
                // only afterwards, which is the same order as the other builders.
                udtKeisan.TEKIN_TOTAL_LEN = new decimal?(this.SetCalcTekinTotalLen30(udtKeisan));
                udtKeisan.TEKIN_LEN = new decimal?(CommonUtility.MRnd20(udtKeisan.TEKIN_LEN));
                udtKeisan.TEIJAKU_KANSAN_LEN = new decimal?(this.CalTeijakuKanzanNagasa(udtKeisan.TEKIN_TOTAL_LEN));
                udtKeisan.TEKIN_SURYO = new decimal?(this.SetCalcTekinSuryo(udtKeisan));
                udtKeisan.PC_KBN_CD = this.sCal2.sPc;
                udtKeisan.PC_KBN_CD_SUB = this.sCal2.sPcsb;
                this.SetKeisanRecord(udtKeisan);
            }
        }

    }
}
