/*
 * Builds reinforcement-bar calculation records (UdtKeisan) for the wall calculation: horizontal
 * and vertical correction bars, opening-reinforcement bars and corner bars. Each entry method
 * reads pitch, diameter and material from KL or H, decides whether one or two diameters apply, and
 * calls a matching Sb helper once per diameter, passing a bar count from a getter that is given a
 * pattern index. Each Sb helper takes a record from getKbshikiKeisanRecord, fills material,
 * diameter, length, anchorage and count, then derives total length, converted anchorage length and
 * quantity in that order, and stores the record with SetKeisanRecord. Values shared across methods
 * come from sCal and sCal2.
 */
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using CU = K_RC_COMMON_LIB.Utility.CommonUtility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 壁式【横筋基本補正鉄筋〜/扉補強筋の計算】
    /// </summary>
    public partial class N010_KabeshikiKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 横鉄筋の計算【SW,T矩形開口】
        /// </summary>
        private void setCalTetsuKanzashikinData3()
        {
            // Records are produced only when SWT_KBN is "W"; any other value, null included, adds
            // nothing here.
            if (KL.SWT_KBN == "W")
            {
                decimal dConx;
                // A null pitch becomes 0, and a zero pitch skips all output; a nonzero pitch is
                // passed to getCalTetsuKanzashikinTekinHon to derive the bar count.
                dConx = (decimal)(KL.SOTO_YOKOKIN_PITCH_METER ?? 0);
                if (dConx != 0)
                {
                    // A null or zero second diameter means a single record with count pattern 1;
                    // otherwise one record per diameter, with patterns 2 and 3.
                    if ((KL.SOTO_YOKOKIN_KEI_2 ?? 0) == 0)
                    {
                        // A null KEI_1 is cast to 0, which the helper treats as no bar and skips.
                        setCalTetsuKanzashikinDataSb3(KL.SOTO_YOKOKIN_ZAI_CD_1, (int)(KL.SOTO_YOKOKIN_KEI_1 ?? 0),
                              getCalTetsuKanzashikinTekinHon(eKNZ_TYPE.横筋補正, 1, dConx));
                    }
                    else
                    {
                        setCalTetsuKanzashikinDataSb3(KL.SOTO_YOKOKIN_ZAI_CD_1, (int)(KL.SOTO_YOKOKIN_KEI_1 ?? 0),
                              getCalTetsuKanzashikinTekinHon(eKNZ_TYPE.横筋補正, 2, dConx));
                        // Second diameter with its own material code and count pattern 3.
                        setCalTetsuKanzashikinDataSb3(KL.SOTO_YOKOKIN_ZAI_CD_2, (int)(KL.SOTO_YOKOKIN_KEI_2 ?? 0),
                              getCalTetsuKanzashikinTekinHon(eKNZ_TYPE.横筋補正, 3, dConx));
                    }
                }
            }
        }

        /// <summary>
        /// 横鉄筋の計算【SW,T矩形開口】
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iHon"></param>
        private void setCalTetsuKanzashikinDataSb3(string sZai, int iKei, int iHon)
        {
            // A zero diameter writes no record; callers turn a null diameter into 0, so this check
            // also covers missing data.
            if (iKei != 0)
            {
                UdtKeisan rKeiRec;
                // Fields not assigned below keep whatever getKbshikiKeisanRecord put in the
                // record.
                rKeiRec = getKbshikiKeisanRecord();

                rKeiRec.BUZAI_CD = 3;                               //補強筋
                rKeiRec.TEKIN_TYPE = 0;                             //鉄筋本体
                rKeiRec.TEKIN_NM = getTekinName(17);                //KNZ補正筋
                rKeiRec.ZAI_CD = sZai;
                rKeiRec.TEKIN_KEI = iKei;
                // The length is stored negated, and this record is totalled with
                // SetCalcTekinTotalMinusLen below; records with positive lengths in this file use
                // SetCalcTekinTotalLen instead.
                rKeiRec.TEKIN_LEN = (KL.ATSU_METER ?? 0) * (-1);    //定着長さは壁厚
                // Reads ZAI_CD and TEKIN_KEI from the record, so it has to come after they are
                // set.
                rKeiRec.HIDARI_TEI_LEN = getCalTetsuKanzashikinTeiLenL(rKeiRec.ZAI_CD, rKeiRec.TEKIN_KEI);
                // Both ends take the same anchorage, so TEI_LEN is twice the left value; a left
                // value of 0.4 gives TEI_LEN 0.8.
                rKeiRec.MIGI_TEI_LEN = rKeiRec.HIDARI_TEI_LEN;
                rKeiRec.TEI_LEN = rKeiRec.HIDARI_TEI_LEN + rKeiRec.MIGI_TEI_LEN;

                rKeiRec.TEKIN_HON = iHon;
                // No TGT count or length is charged for these bars.
                rKeiRec.TGT_KASHO = 0;
                rKeiRec.TGT_LEN = 0;
                // Total length is derived from the record as filled so far, so length, anchorage
                // and count must already be set.
                rKeiRec.TEKIN_TOTAL_LEN = SetCalcTekinTotalMinusLen(rKeiRec);
                // Converted anchorage length depends on the total just computed.
                rKeiRec.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(rKeiRec.TEKIN_TOTAL_LEN);
                rKeiRec.TEKIN_BAISU = sCal2.iTToriBaisu;            //トリ筋位置を使用
                // The location count comes from the same getter family as the count, keyed by the
                // same type.
                rKeiRec.TEKIN_KASHO = getCalTetsuKanzashikinTekinKasho(eKNZ_TYPE.横筋補正);
                // Quantity is computed last because it reads the record after total length,
                // multiplier and location count are in place.
                rKeiRec.TEKIN_SURYO = SetCalcTekinSuryo(rKeiRec);
                rKeiRec.TEKIN_JURYO = 0;
                rKeiRec.MEMO = "";

                // Appends the finished record; nothing is written if an earlier guard skipped this
                // helper.
                SetKeisanRecord(rKeiRec);
            }
        }

        /// <summary>
        /// 横鉄筋の計算【開口補強筋】
        /// </summary>
        private void setCalTetsuYokokinHosei()
        {
            // A zero horizontal correction pitch means no horizontal correction bars are added.
            if (sCal.dYokokinHoseiPit != 0)
            {
                decimal dConx;
                // The count is derived from sCal2.dTKaidakaM together with the pitch.
                dConx = sCal2.dTKaidakaM;

                // A positive H.HOKYO_KEI takes priority over the KL diameters: one record with
                // count pattern 0, and material looked up from sCal.sConKCd and that diameter.
                if ((H.HOKYO_KEI ?? 0) > 0)
                {
                    setCalTetsuYokokinHoseiSb(GetTekinKeiBetsuZaishu(sCal.sConKCd, H.HOKYO_KEI), (int)(H.HOKYO_KEI ?? 0),
                        getCalTetsuHoseikinTekinHon(0, dConx, sCal.dYokokinHoseiPit));
                }
                else if ((KL.SOTO_YOKOKIN_KEI_2 ?? 0) == 0)
                {
                    // No H diameter and no second KL diameter: a single record with count pattern
                    // 1.
                    setCalTetsuYokokinHoseiSb(KL.SOTO_YOKOKIN_ZAI_CD_1, (int)(KL.SOTO_YOKOKIN_KEI_1 ?? 0),
                        getCalTetsuHoseikinTekinHon(1, dConx, sCal.dYokokinHoseiPit));
                }
                else
                {
                    // Two KL diameters: one record each, with count patterns 2 and 3.
                    setCalTetsuYokokinHoseiSb(KL.SOTO_YOKOKIN_ZAI_CD_1, (int)(KL.SOTO_YOKOKIN_KEI_1 ?? 0),
                        getCalTetsuHoseikinTekinHon(2, dConx, sCal.dYokokinHoseiPit));
                    setCalTetsuYokokinHoseiSb(KL.SOTO_YOKOKIN_ZAI_CD_2, (int)(KL.SOTO_YOKOKIN_KEI_2 ?? 0),
                        getCalTetsuHoseikinTekinHon(3, dConx, sCal.dYokokinHoseiPit));
                }
            }
        }

        /// <summary>
        /// 横鉄筋の計算【開口補強筋】
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iHon"></param>
        private void setCalTetsuYokokinHoseiSb(string sZai, int iKei, int iHon)
        {
            // Same zero-diameter guard as the other helpers.
            if (iKei != 0)
            {
                UdtKeisan rKeiRec;
                rKeiRec = getKbshikiKeisanRecord();
                decimal dHokyo_Hokyolen;
                // A null length becomes 0, which selects the fallback length below.
                dHokyo_Hokyolen = (decimal)(H.HOKYO_LEN_METER ?? 0);

                rKeiRec.BUZAI_CD = 3;                               //補強筋
                rKeiRec.TEKIN_TYPE = 0;                             //鉄筋本体
                rKeiRec.TEKIN_NM = getTekinName(16);                //補強横補正筋
                // A non-blank H.HOKYO_ZAI_CD, as judged by IsNullSpace, replaces the material
                // passed in; otherwise sZai is used.
                rKeiRec.ZAI_CD = CU.IsNullSpace(H.HOKYO_ZAI_CD) != "" ? H.HOKYO_ZAI_CD : sZai;
                rKeiRec.TEKIN_KEI = iKei;

                // The given length is used only when positive; otherwise twice sCal2.dTSpanM, so a
                // span of 1.2 with no given length yields 2.4.
                rKeiRec.TEKIN_LEN = dHokyo_Hokyolen > 0 ? dHokyo_Hokyolen : sCal2.dTSpanM * 2;
                // The getter receives the record by ref, so it can change fields on it before the
                // totals below are derived.
                rKeiRec.TEI_LEN = getCalTetsuYokoHoseikinTeiLen(sZai, iKei, ref rKeiRec);

                rKeiRec.TEKIN_HON = iHon;
                // TGT count is derived from the filled record, so it depends on the fields set
                // above.
                rKeiRec.TGT_KASHO = getCalTetsuHoseikinTgtKashoResult(rKeiRec);
                rKeiRec.TGT_LEN = getCalTetsuHoseikinTgtLen(sZai, iKei);
                // Positive length here, so the plain SetCalcTekinTotalLen is used rather than the
                // Minus variant.
                rKeiRec.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(rKeiRec);
                rKeiRec.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(rKeiRec.TEKIN_TOTAL_LEN);
                rKeiRec.TEKIN_BAISU = sCal2.iTToriBaisu;            //トリ筋位置を使用
                // Location count is taken as is from sCal2.iHTKasho.
                rKeiRec.TEKIN_KASHO = sCal2.iHTKasho;
                rKeiRec.TEKIN_SURYO = SetCalcTekinSuryo(rKeiRec);
                rKeiRec.TEKIN_JURYO = 0;
                rKeiRec.MEMO = "";

                SetKeisanRecord(rKeiRec);
            }
        }

        /// <summary>
        /// 立鉄筋の計算【開口補強筋】S-10
        /// </summary>
        private void setCalTetsuTatekinHoseiGen()
        {
            // Dispatches on SWT_KBN; a value other than "W", "S" or "T", null included, adds no
            // vertical bars.
            switch (KL.SWT_KBN)
            {
                case "W":
                    setCalTetsuTatekinHoseiGenW();
                    break;
                case "S":
                    setCalTetsuTatekinHoseiGenS();
                    break;
                case "T":
                    setCalTetsuTatekinHoseiGenT();
                    break;
            }
        }
        /// <summary>
        /// 立鉄筋の計算【開口補強筋】[W]
        /// </summary>
        private void setCalTetsuTatekinHoseiGenW()
        {
            //【立筋（開口補強筋)】W-20
            if (getCalTetsuTatekinNaigaiCheck())
            {
                // When getCalTetsuNaigaiCheck is true only the outer bars are added, with name 1
                // and a doubled location count; otherwise outer bars get name 2 and inner bars
                // name 3, each at the single count.
                decimal dConx;
                dConx = (decimal)(KL.SOTO_TATEKIN_PITCH_METER ?? 0);
                if (dConx != 0)
                {
                    if ((KL.SOTO_TATEKIN_KEI_2 ?? 0) == 0)
                    {
                        // Single diameter uses count pattern 2 here; with iHTKasho of 2 the
                        // location count becomes 4.
                        setCalTetsuTatekinHoseiGenSb(getTekinName(1),
                            KL.SOTO_TATEKIN_ZAI_CD_1, (int)(KL.SOTO_TATEKIN_KEI_1 ?? 0),
                            getCalTetsuTatekinGenHoseiTekinHon(2, dConx), 2 * sCal2.iHTKasho);
                    }
                    else
                    {
                        // Two diameters use count patterns 3 and 4, one record each.
                        setCalTetsuTatekinHoseiGenSb(getTekinName(1),
                            KL.SOTO_TATEKIN_ZAI_CD_1, (int)(KL.SOTO_TATEKIN_KEI_1 ?? 0),
                            getCalTetsuTatekinGenHoseiTekinHon(3, dConx), 2 * sCal2.iHTKasho);

                        setCalTetsuTatekinHoseiGenSb(getTekinName(1),
                            KL.SOTO_TATEKIN_ZAI_CD_2, (int)(KL.SOTO_TATEKIN_KEI_2 ?? 0),
                            getCalTetsuTatekinGenHoseiTekinHon(4, dConx), 2 * sCal2.iHTKasho);
                    }
                }
            }
            else
            {
                // Outer bars when the check is false: same pattern choice, but the location count
                // is not doubled.
                decimal dConx;
                dConx = (decimal)(KL.SOTO_TATEKIN_PITCH_METER ?? 0);
                if (dConx != 0)
                {
                    if ((KL.SOTO_TATEKIN_KEI_2 ?? 0) == 0)
                    {
                        setCalTetsuTatekinHoseiGenSb(getTekinName(2),
                            KL.SOTO_TATEKIN_ZAI_CD_1, (int)(KL.SOTO_TATEKIN_KEI_1 ?? 0),
                            getCalTetsuTatekinGenHoseiTekinHon(2, dConx), (int)sCal2.iHTKasho);
                    }
                    else
                    {
                        setCalTetsuTatekinHoseiGenSb(getTekinName(2),
                            KL.SOTO_TATEKIN_ZAI_CD_1, (int)(KL.SOTO_TATEKIN_KEI_1 ?? 0),
                            getCalTetsuTatekinGenHoseiTekinHon(3, dConx), (int)sCal2.iHTKasho);
                        setCalTetsuTatekinHoseiGenSb(getTekinName(2),
                            KL.SOTO_TATEKIN_ZAI_CD_2, (int)(KL.SOTO_TATEKIN_KEI_2 ?? 0),
                            getCalTetsuTatekinGenHoseiTekinHon(4, dConx), (int)sCal2.iHTKasho);
                    }
                }

                //【立筋(対住宅用）】W-21
                dConx = (decimal)(KL.UCHI_TATEKIN_PITCH_METER ?? 0);
                // dConx has just been replaced by the inner pitch, so inner bars depend only on
                // their own pitch; a zero inner pitch skips them while the outer bars above are
                // kept.
                if (dConx != 0)
                {
                    if ((KL.UCHI_TATEKIN_KEI_2 ?? 0) == 0)
                    {
                        // Inner bars use the UCHI material and diameter fields with the same count
                        // patterns as the outer bars.
                        setCalTetsuTatekinHoseiGenSb(getTekinName(3),
                            KL.UCHI_TATEKIN_ZAI_CD_1, (int)(KL.UCHI_TATEKIN_KEI_1 ?? 0),
                            getCalTetsuTatekinGenHoseiTekinHon(2, dConx), (int)sCal2.iHTKasho);
                    }
                    else
                    {
                        setCalTetsuTatekinHoseiGenSb(getTekinName(3),
                            KL.UCHI_TATEKIN_ZAI_CD_1, (int)(KL.UCHI_TATEKIN_KEI_1 ?? 0),
                            getCalTetsuTatekinGenHoseiTekinHon(3, dConx), (int)sCal2.iHTKasho);

                        setCalTetsuTatekinHoseiGenSb(getTekinName(3),
                            KL.UCHI_TATEKIN_ZAI_CD_2, (int)(KL.UCHI_TATEKIN_KEI_2 ?? 0),
                            getCalTetsuTatekinGenHoseiTekinHon(4, dConx), (int)sCal2.iHTKasho);
                    }
                }
            }
        }
        /// <summary>
        /// 立鉄筋の計算【開口補強筋】[S]
        /// </summary>
        private void setCalTetsuTatekinHoseiGenS()
        {
            //【立筋（開口補強筋)】S-20
            decimal dConx;
            // Outer bars only, with name 1 and the single location count; no inner bars are added.
            dConx = (decimal)(KL.SOTO_TATEKIN_PITCH_METER ?? 0);
            if (dConx != 0)
            {
                if ((KL.SOTO_TATEKIN_KEI_2 ?? 0) == 0)
                {
                    // Single diameter uses count pattern 2, two diameters use 3 and 4, as in the W
                    // case.
                    setCalTetsuTatekinHoseiGenSb(getTekinName(1),
                        KL.SOTO_TATEKIN_ZAI_CD_1, (int)(KL.SOTO_TATEKIN_KEI_1 ?? 0),
                        getCalTetsuTatekinGenHoseiTekinHon(2, dConx), (int)sCal2.iHTKasho);
                }
                else
                {
                    setCalTetsuTatekinHoseiGenSb(getTekinName(1),
                        KL.SOTO_TATEKIN_ZAI_CD_1, (int)(KL.SOTO_TATEKIN_KEI_1 ?? 0),
                        getCalTetsuTatekinGenHoseiTekinHon(3, dConx), (int)sCal2.iHTKasho);
                    setCalTetsuTatekinHoseiGenSb(getTekinName(1),
                        KL.SOTO_TATEKIN_ZAI_CD_2, (int)(KL.SOTO_TATEKIN_KEI_2 ?? 0),
                        getCalTetsuTatekinGenHoseiTekinHon(4, dConx), (int)sCal2.iHTKasho);
                }
            }
        }
        /// <summary>
        /// 立鉄筋の計算【開口補強筋】[T]
        /// </summary>
        private void setCalTetsuTatekinHoseiGenT()
        {
            //【立筋（開口補強筋)】S-20
            decimal dConx;
            // Unlike W and S, the count getters below receive half the pitch, so a pitch of 0.2 is
            // passed as 0.1.
            dConx = (decimal)(KL.SOTO_TATEKIN_PITCH_METER ?? 0);
            if (dConx != 0)
            {
                if ((KL.SOTO_TATEKIN_KEI_2 ?? 0) == 0)
                {
                    // Single diameter uses count pattern 1 here, not 2 as in W and S.
                    setCalTetsuTatekinHoseiGenSb(getTekinName(1),
                        KL.SOTO_TATEKIN_ZAI_CD_1, (int)(KL.SOTO_TATEKIN_KEI_1 ?? 0),
                        getCalTetsuTatekinGenHoseiTekinHon(1, dConx / 2), (int)sCal2.iHTKasho);
                }
                else
                {
                    setCalTetsuTatekinHoseiGenSb(getTekinName(1),
                        KL.SOTO_TATEKIN_ZAI_CD_1, (int)(KL.SOTO_TATEKIN_KEI_1 ?? 0),
                        getCalTetsuTatekinGenHoseiTekinHon(3, dConx / 2), (int)sCal2.iHTKasho);
                    setCalTetsuTatekinHoseiGenSb(getTekinName(1),
                        KL.SOTO_TATEKIN_ZAI_CD_2, (int)(KL.SOTO_TATEKIN_KEI_2 ?? 0),
                        getCalTetsuTatekinGenHoseiTekinHon(4, dConx / 2), (int)sCal2.iHTKasho);
                }
            }
        }
        /// <summary>
        /// 立鉄筋の計算【開口補強筋】
        /// </summary>
        /// <param name="sTknName"></param>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iHon"></param>
        /// <param name="iKasho"></param>
        private void setCalTetsuTatekinHoseiGenSb(string sTknName, string sZai, int iKei, int iHon, int iKasho)
        {
            // Zero diameter writes no record.
            if (iKei != 0)
            {
                UdtKeisan rKeiRec;
                rKeiRec = getKbshikiKeisanRecord();

                rKeiRec.BUZAI_CD = 3;                   //補強筋
                rKeiRec.TEKIN_TYPE = 0;                 //鉄筋本体
                rKeiRec.TEKIN_NM = sTknName;            //対住宅などの名称(W)   
                rKeiRec.ZAI_CD = sZai;
                rKeiRec.TEKIN_KEI = iKei;
                // Length is the negated sCal2.dTKaidakaM, paired with SetCalcTekinTotalMinusLen
                // below.
                rKeiRec.TEKIN_LEN = sCal2.dTKaidakaM * (-1);
                // Left and right anchorage come from separate getters and may differ.
                rKeiRec.HIDARI_TEI_LEN = getCalTetsuTatekinGenHoseiTeiLenL(sZai, iKei);
                rKeiRec.MIGI_TEI_LEN = getCalTetsuTatekinGenHoseiTeiLenR(sZai, iKei);
                // Reads .Value from both sides, so both getters must return a value here.
                rKeiRec.TEI_LEN = rKeiRec.HIDARI_TEI_LEN.Value + rKeiRec.MIGI_TEI_LEN.Value;

                rKeiRec.TEKIN_HON = iHon;
                // TGT count is 1 only when H.HOKYO_CALC_KBN is exactly "D", and 0 otherwise, null
                // included.
                rKeiRec.TGT_KASHO = (decimal)(H.HOKYO_CALC_KBN == "D" ? 1 : 0);
                rKeiRec.TGT_LEN = getCalTetsuTatekinGenHoseiTgtLen(sZai, iKei);
                rKeiRec.TEKIN_TOTAL_LEN = SetCalcTekinTotalMinusLen(rKeiRec);
                rKeiRec.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(rKeiRec.TEKIN_TOTAL_LEN);
                rKeiRec.TEKIN_BAISU = sCal2.iTToriBaisu;            //トリ筋位置を使用
                // The location count comes from the caller, which is where W doubles it.
                rKeiRec.TEKIN_KASHO = iKasho;
                rKeiRec.TEKIN_SURYO = SetCalcTekinSuryo(rKeiRec);
                rKeiRec.TEKIN_JURYO = 0;
                rKeiRec.MEMO = "";

                SetKeisanRecord(rKeiRec);
            }
        }
        
        /// <summary>
        /// 立鉄筋の計算【開口補強筋】S-30
        /// </summary>
        private void setCalTetsuTatekinHosei()
        {
            // A zero vertical correction pitch means no vertical correction bars are added.
            if (sCal.dTatekinHoseiPit != 0)
            {
                decimal dConx;
                // The count uses the span with sCal.dTatekinHoseiPit, whereas the horizontal
                // counterpart uses sCal2.dTKaidakaM.
                dConx = sCal2.dTSpanM;          //壁スパン

                // Same priority as the horizontal case: a positive H diameter gives one record
                // with pattern 0, otherwise one or two KL diameters with patterns 1, or 2 and 3.
                if ((H.HOKYO_KEI ?? 0) > 0)
                {
                    //開口補正があれば、径を開口補強筋側に変更しておく
                    setCalTetsuTatekinHoseiSb(GetTekinKeiBetsuZaishu(sCal.sConKCd, H.HOKYO_KEI), (int)(H.HOKYO_KEI ?? 0),
                              getCalTetsuHoseikinTekinHon(0, dConx, sCal.dTatekinHoseiPit));
                }
                else if ((KL.SOTO_TATEKIN_KEI_2 ?? 0) == 0)
                {
                    setCalTetsuTatekinHoseiSb(KL.SOTO_TATEKIN_ZAI_CD_1, (int)(KL.SOTO_TATEKIN_KEI_1 ?? 0),
                              getCalTetsuHoseikinTekinHon(1, dConx, sCal.dTatekinHoseiPit));
                }
                else
                {
                    //外側立筋１
                    setCalTetsuTatekinHoseiSb(KL.SOTO_TATEKIN_ZAI_CD_1, (int)(KL.SOTO_TATEKIN_KEI_1 ?? 0),
                              getCalTetsuHoseikinTekinHon(2, dConx, sCal.dTatekinHoseiPit));
                    //外側立筋２
                    setCalTetsuTatekinHoseiSb(KL.SOTO_TATEKIN_ZAI_CD_2, (int)(KL.SOTO_TATEKIN_KEI_2 ?? 0),
                              getCalTetsuHoseikinTekinHon(3, dConx, sCal.dTatekinHoseiPit));
                }
            }
        }

        /// <summary>
        /// 立鉄筋の計算【開口補強筋】
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iHon"></param>
        private void setCalTetsuTatekinHoseiSb(string sZai, int iKei, int iHon)
        {
            // Zero diameter writes no record.
            if (iKei != 0)
            {
                UdtKeisan rKeiRec;
                rKeiRec = getKbshikiKeisanRecord();
                decimal dHa;
                // A null length becomes 0 and selects the fallback below.
                dHa = (decimal)(H.HOKYO_LEN_METER ?? 0);

                //KB-S-5
                if(CU.IsNullSpace(H.HOKYO_ZAI_CD) != "")
                {
                    // The parameter itself is replaced, so ZAI_CD and the anchorage and TGT
                    // getters below all see the H material.
                    sZai = H.HOKYO_ZAI_CD;
                }

                rKeiRec.BUZAI_CD = 3;                   //補強筋
                rKeiRec.TEKIN_TYPE = 0;                 //鉄筋本体
                rKeiRec.TEKIN_NM = getTekinName(18);    //補強立補正筋
                rKeiRec.ZAI_CD = sZai;
                rKeiRec.TEKIN_KEI = iKei;
                // The given length is used only when positive; otherwise twice sCal2.dTKaidakaM,
                // so 2.0 yields 4.0.
                rKeiRec.TEKIN_LEN = dHa > 0 ? dHa : sCal2.dTKaidakaM * 2;
                // The record is passed by ref, so the getter can change fields before the totals
                // are derived.
                rKeiRec.TEI_LEN = getCalTetsuTateHoseikinTeiLen(sZai, iKei, ref rKeiRec);

                rKeiRec.TEKIN_HON = iHon;
                // TGT count depends on the record filled above.
                rKeiRec.TGT_KASHO = getCalTetsuHoseikinTgtKashoResult(rKeiRec);
                rKeiRec.TGT_LEN = getCalTetsuHoseikinTgtLen(sZai, iKei);
                // Positive length, so the plain total is used.
                rKeiRec.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(rKeiRec);
                rKeiRec.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(rKeiRec.TEKIN_TOTAL_LEN);
                rKeiRec.TEKIN_BAISU = sCal2.iTToriBaisu;            //トリ筋位置を使用
                rKeiRec.TEKIN_KASHO = sCal2.iHTKasho;
                rKeiRec.TEKIN_SURYO = SetCalcTekinSuryo(rKeiRec);
                rKeiRec.TEKIN_JURYO = 0;
                rKeiRec.MEMO = "";

                SetKeisanRecord(rKeiRec);
            }
        }

        /// <summary>
        /// 鉄筋の計算【開口補強筋】S-40
        /// </summary>
        private void setCalTetsuHkkinData()
        {
            string sTName;
            string sZai;
            int iKei;
            int iHon;
            //コーナ筋[注意]v1.0.0はコーナー１とコーナー２の判定は関係ない
            iKei = (int)(H.HOKYO_KEI ?? 0);
            // Only "V" and "C" add a corner record; any other value, null included, adds nothing.
            switch (H.HOKYO_KEIJO_KBN)
            {
                case "V":
                    sTName = getTekinName(8);   //補正コーナ筋２
                    // A nonzero H.HOKYO_KEI wins; otherwise the KOSA corner diameter is used, and
                    // the material getter is given the resolved diameter.
                    iKei = iKei == 0 ? (int)(KL.KOSA_CORNER_KEI ?? 0) : iKei;
                    sZai = getCalTetsuHkkinZaiCd(KL.KOSA_CORNER_ZAI_CD, iKei);
                    // This count can still be replaced in the helper by a nonzero H.HOKYO_HON.
                    iHon = (int)(KL.KOSA_CORNER_HON ?? 0);
                    setCalTetsuHkkinDataSb(sTName, sZai, iKei, iHon);
                    break;
                case "C":
                    sTName = getTekinName(9);   //補正コーナ筋１
                    // Same resolution as "V", using the JOBU corner fields.
                    iKei = iKei == 0 ? (int)(KL.JOBU_CORNER_KEI ?? 0) : iKei;
                    sZai = getCalTetsuHkkinZaiCd(KL.JOBU_CORNER_ZAI_CD, iKei);
                    iHon = (int)(KL.JOBU_CORNER_HON ?? 0);
                    setCalTetsuHkkinDataSb(sTName, sZai, iKei, iHon);
                    break;
            }
        }

        /// <summary>
        /// 角補強筋の長さ
        /// </summary>
        /// <returns></returns>
        private decimal getCalTetsuHkkinTekinLen()
        {
            // Stays 0 when neither kind matches, or when the calc kind is neither "1" nor blank.
            decimal dTemp = 0;
            // Both levels compare what CU.IsNullSpace returns, so a blank calc kind is matched by
            // the "" case.
            switch (CU.IsNullSpace(H.HOKYO_KEIJO_KBN))
            {
                case "V":
                    switch (CU.IsNullSpace(H.HOKYO_CALC_KBN))
                    {
                        // For "V", calc kind "1" takes sCal.dKabedaka, a blank calc kind takes
                        // sCal2.dHHkkLen, and anything else gives 0.
                        case "1":
                            dTemp = sCal.dKabedaka;
                            break;
                        case "":
                            dTemp = sCal2.dHHkkLen;
                            break;
                        default:
                            dTemp = 0;
                            break;
                    }
                    break;
                case "C":
                    switch (CU.IsNullSpace(H.HOKYO_CALC_KBN))
                    {
                        // For "C", calc kind "1" takes sCal.dKabehaba, blank takes sCal2.dHHkkLen,
                        // and anything else gives 0.
                        case "1":
                            dTemp = sCal.dKabehaba;
                            break;
                        case "":
                            dTemp = sCal2.dHHkkLen;
                            break;
                        default:
                            dTemp = 0;
                            break;
                    }
                    break;
            }
            return dTemp;
        }

        /// <summary>
        /// 角補強筋の配置
        /// </summary>
        /// <param name="sTName"></param>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iHon"></param>
        private void setCalTetsuHkkinDataSb(string sTName, string sZai, int iKei, int iHon)
        {
            // This helper has no zero-diameter check; it writes a record each time it is called.
            UdtKeisan rKeiRec;
            rKeiRec = getKbshikiKeisanRecord();

            rKeiRec.BUZAI_CD = 3;           //補強筋
            rKeiRec.TEKIN_TYPE = 0;         //鉄筋本体
            rKeiRec.TEKIN_NM = sTName;      //補正コーナー筋
            rKeiRec.ZAI_CD = sZai;
            rKeiRec.TEKIN_KEI = iKei;
            // The length getter reads H directly rather than the parameters passed in.
            rKeiRec.TEKIN_LEN = getCalTetsuHkkinTekinLen();
            // The record is passed by ref, so the anchorage getter can change fields before the
            // totals are derived.
            rKeiRec.TEI_LEN = getCalTetsuHkkinTeiLen(sZai, iKei, ref rKeiRec);

            // A nonzero H.HOKYO_HON replaces the count passed in: with iHon 4, a null HOKYO_HON
            // gives 4 and a HOKYO_HON of 2 gives 2.
            rKeiRec.TEKIN_HON = (H.HOKYO_HON ?? 0) == 0 ? iHon : (int)H.HOKYO_HON;
            // TGT count depends on the record filled above.
            rKeiRec.TGT_KASHO = getCalTetsuHkkinTgtKashoResult(rKeiRec);
            rKeiRec.TGT_LEN = getCalTetsuHkkinTgtLen(sZai, iKei);
            // Total length, converted anchorage length and quantity follow in that order, each
            // depending on the one before.
            rKeiRec.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(rKeiRec);
            rKeiRec.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(rKeiRec.TEKIN_TOTAL_LEN);
            rKeiRec.TEKIN_BAISU = sCal2.iTToriBaisu;  //トリ筋位置を使用
            rKeiRec.TEKIN_KASHO = sCal2.iHTKasho;
            rKeiRec.TEKIN_SURYO = SetCalcTekinSuryo(rKeiRec);
            rKeiRec.TEKIN_JURYO = 0;
            rKeiRec.MEMO = "";

            // Appends the corner record.
            SetKeisanRecord(rKeiRec);
        }
    }
}
