/*
 * Builds main-bar calculation records for several layout types, with one record for each bar
 * diameter in each strip group and face. Each setShukinType method chooses which groups to emit
 * from uUeChuobu, uUeChuretsu, uShitaChuobu and uShitaChuretsu. When a group has two diameters,
 * the method sends the larger first as 大径 and the smaller as 小径 to its matching Sb helper. Each
 * helper fills a fresh record from getYukaKeisanRrecord using dimensions in uTekinKeisan and
 * settings in sCal, then derives length, count, anchorage length, TGT_KASHO and TGT_LEN in that
 * order, because each step reads fields set before it. Records with a zero count or zero diameter
 * are dropped, and the rest go to setCalTetsuKeisanGasRecord.
 */
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject;
using K_RC_SERVER.Utility;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 主筋の情報を作成する
        /// </summary>
        private void setShukinTypeS4()
        {
            // The bar name comes from uTekinKeisan here, while the W variants ask
            // getTetsuUeShukinName or getTetsuShitaShukinName for it.
            string sTekinName = uTekinKeisan.sTekinName;
            // An iKei2 of 0 marks a group with a single diameter, so only sZai1 and iKei1 are
            // emitted, flagged 径が1種類 and 大径.
            if (uUeChuobu.iKei2 == 0)
            {
                setShukinTypeS4Sb(sTekinName, uUeChuobu.sZai1, uUeChuobu.iKei1, eCT_FLG.中央, eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径);
            }
            else
            {
                // With two diameters the larger is always sent first as 大径. On a tie such as 13
                // and 13, iKei1 >= iKei2 holds, so sZai1 becomes 大径 and sZai2 becomes 小径.
                if (uUeChuobu.iKei1 >= uUeChuobu.iKei2)
                {
                    setShukinTypeS4Sb(sTekinName, uUeChuobu.sZai1, uUeChuobu.iKei1, eCT_FLG.中央, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径);
                    setShukinTypeS4Sb(sTekinName, uUeChuobu.sZai2, uUeChuobu.iKei2, eCT_FLG.中央, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径);
                }
                else
                {
                    // Here the second slot holds the larger diameter (for example iKei1 10 and
                    // iKei2 13), so sZai2 and iKei2 are emitted as 大径 and the first slot follows
                    // as 小径.
                    setShukinTypeS4Sb(sTekinName, uUeChuobu.sZai2, uUeChuobu.iKei2, eCT_FLG.中央, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径);
                    setShukinTypeS4Sb(sTekinName, uUeChuobu.sZai1, uUeChuobu.iKei1, eCT_FLG.中央, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径);
                }
            }
            // The 柱列 group uses the same ordering. This type emits only the two upper groups, and
            // the 中央 records are saved before the 柱列 ones.
            if (uUeChuretsu.iKei2 == 0)
            {
                setShukinTypeS4Sb(sTekinName, uUeChuretsu.sZai1, uUeChuretsu.iKei1, eCT_FLG.柱列, eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径);
            }
            else
            {

                if (uUeChuretsu.iKei1 >= uUeChuretsu.iKei2)
                {
                    setShukinTypeS4Sb(sTekinName, uUeChuretsu.sZai1, uUeChuretsu.iKei1, eCT_FLG.柱列, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径);
                    setShukinTypeS4Sb(sTekinName, uUeChuretsu.sZai2, uUeChuretsu.iKei2, eCT_FLG.柱列, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径);
                }
                else
                {
                    setShukinTypeS4Sb(sTekinName, uUeChuretsu.sZai2, uUeChuretsu.iKei2, eCT_FLG.柱列, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径);
                    setShukinTypeS4Sb(sTekinName, uUeChuretsu.sZai1, uUeChuretsu.iKei1, eCT_FLG.柱列, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径);
                }
            }
        }
        /// <summary>
        /// 主筋の情報を作成する補助
        /// </summary>
        private void setShukinTypeS4Sb(string sTName, string sZai, int? iKei,
            eCT_FLG ePit, eTEKIN_KEI eTekinShu, eTEKIN_KEI eTekinDS)
        {
            // Each call gets its own record and fills it field by field. Nothing is handed on
            // until setCalTetsuKeisanGasRecord at the end.
            UdtKeisan r = getYukaKeisanRrecord();
            r.BUZAI_CD = 3;
            r.TEKIN_NM = sTName;
            r.ZAI_CD = sZai;
            r.TEKIN_KEI = iKei;
            // The length is dW_A * dW_C minus (dW_A - dW_B), which equals dW_A * (dW_C - 1) +
            // dW_B, before MRnd20. For dW_A 1000, dW_B 800 and dW_C 3 the raw value is 3000 - 200
            // = 2800. It depends only on uTekinKeisan, so every record from one caller run gets
            // the same length.
            r.TEKIN_LEN = CommonUtility.MRnd20(uTekinKeisan.dW_A * uTekinKeisan.dW_C - (uTekinKeisan.dW_A - uTekinKeisan.dW_B));
            // The count helper also receives the strip flag. S4 always asks for the 上筋 count,
            // whichever group is being processed.
            r.TEKIN_HON = (int?)getCalShukinTekinHontype21(ePit, eTekinShu, eTekinDS, (int)sCal.eWsflg, eUD_FLG.上筋);
            // A zero count or zero diameter leaves nothing to place, so the record is discarded
            // unsaved. A null value compares unequal to 0 and does not return here.
            if (r.TEKIN_HON == 0 || r.TEKIN_KEI == 0)
            {
                return;
            }
            // Selector 8 picks the anchorage rule for this type. r is passed by ref, so the helper
            // may change fields of the record or replace it before it is saved.
            decimal dT1 = getCalShukinTeiLen(8, sZai, iKei, (int)sCal.eWsflg, ref r);
            r.TEI_LEN = CommonUtility.MRnd20(dT1);
            // TEKIN_LEN and TEI_LEN must already be set, because the TGT_KASHO value is derived
            // from them with selector 16.
            decimal kasho = getCalShukinTgtKasho(16, sZai,
                            iKei, r.TEKIN_LEN, r.TEI_LEN);
            r.TGT_KASHO = kasho;
            // TGT_LEN reads TGT_KASHO, ZAI_CD and TEKIN_KEI back from the record, so it has to
            // come after those assignments.
            decimal dTL = getCalShukinTgtLen(14, r.TGT_KASHO, r.ZAI_CD, r.TEKIN_KEI);
            r.TGT_LEN = dTL;
            // The closing fields copy sCal settings and a fixed multiplier of 1 before the record
            // is handed on.
            r.TEKIN_KASHO = sCal.iKashoNot0;
            r.TEKIN_BAISU = 1;
            r.PC_KBN_CD = sCal.sPc;
            r.PC_KBN_CD_SUB = sCal.sPcsb;
            setCalTetsuKeisanGasRecord(r);

        }

        /// <summary>
        /// 主筋の情報を作成する
        /// </summary>
        /// <param name="intRcPc">1:RC 2:PC</param>
        private void setShukinTypeW1(int intRcPc)
        {
            // When sLstYukaShuKbn is "5", an RC call (intRcPc 1) emits only upper bars and a PC
            // call (intRcPc 2) emits only lower bars. Any other value emits both faces in either
            // call.
            if (!(sCal.sLstYukaShuKbn == "5"
                                    && intRcPc == 2))
            {
                string sTekinName;
                // The upper name depends on sCal.eWsflg and H.TANCHO_GYAKU_SHIJI. It is computed
                // once and shared by the one or two records of the group.
                sTekinName = getTetsuUeShukinName(sCal.eWsflg, H.TANCHO_GYAKU_SHIJI);
                // W1 uses only the 中央 groups, so it produces no 柱列 records.
                if (uUeChuobu.iKei2 == 0)
                {
                    setShukinTypeW1Sb(sTekinName, uUeChuobu.sZai1, uUeChuobu.iKei1,
                                eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径, eUD_FLG.上筋);
                }
                else
                {
                    if (uUeChuobu.iKei1 >= uUeChuobu.iKei2)
                    {
                        setShukinTypeW1Sb(sTekinName, uUeChuobu.sZai1, uUeChuobu.iKei1,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.上筋);
                        setShukinTypeW1Sb(sTekinName, uUeChuobu.sZai2, uUeChuobu.iKei2,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.上筋);
                    }
                    else
                    {
                        setShukinTypeW1Sb(sTekinName, uUeChuobu.sZai2, uUeChuobu.iKei2,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.上筋);
                        setShukinTypeW1Sb(sTekinName, uUeChuobu.sZai1, uUeChuobu.iKei1,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.上筋);
                    }
                }
            }

            // Lower bars use the same test paired with the other intRcPc value, so with "5" each
            // call yields exactly one face.
            if (!(sCal.sLstYukaShuKbn == "5"
                                    && intRcPc == 1))
            {
                string sTekinName;
                sTekinName = getTetsuShitaShukinName(sCal.eWsflg, H.TANCHO_GYAKU_SHIJI);
                // Same diameter ordering as the upper group, now flagged 下筋 so the helper picks
                // the lower-bar selectors.
                if (uShitaChuobu.iKei2 == 0)
                {
                    setShukinTypeW1Sb(sTekinName, uShitaChuobu.sZai1, uShitaChuobu.iKei1,
                                     eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径, eUD_FLG.下筋);
                }
                else
                {
                    if (uShitaChuobu.iKei1 >= uShitaChuobu.iKei2)
                    {
                        setShukinTypeW1Sb(sTekinName, uShitaChuobu.sZai1, uShitaChuobu.iKei1,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.下筋);
                        setShukinTypeW1Sb(sTekinName, uShitaChuobu.sZai2, uShitaChuobu.iKei2,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.下筋);
                    }
                    else
                    {
                        setShukinTypeW1Sb(sTekinName, uShitaChuobu.sZai2, uShitaChuobu.iKei2,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.下筋);
                        setShukinTypeW1Sb(sTekinName, uShitaChuobu.sZai1, uShitaChuobu.iKei1,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.下筋);
                    }
                }
            }
        }

        /// <summary>
        /// 主筋の情報を作成する補助
        /// </summary>
        private void setShukinTypeW1Sb( string sTName, string sZai, int? iKei,
            eTEKIN_KEI eTekinShu, eTEKIN_KEI eTekinDS, eUD_FLG eUdfg)
        {
            // The face flag picks the selector pair for the anchorage and TGT_LEN helpers: 6 and
            // 14 for 上筋, 7 and 15 for 下筋.
            int iT1, iTL;
            if (eUdfg == eUD_FLG.上筋)
            {
                iT1 = 6;
                iTL = 14;
            }
            else
            {
                iT1 = 7;
                iTL = 15;
            }

            UdtKeisan r = getYukaKeisanRrecord();
            r.BUZAI_CD = 3;
            r.TEKIN_NM = sTName;
            r.ZAI_CD = sZai;
            r.TEKIN_KEI = iKei;
            r.TEKIN_LEN = CommonUtility.MRnd20(uTekinKeisan.dW_A * uTekinKeisan.dW_C - (uTekinKeisan.dW_A - uTekinKeisan.dW_B));
            // W1 counts through getCalShukinTekinHontype20, which takes no strip flag. The count
            // depends on the diameter flags, sCal.eWsflg and the face.
            r.TEKIN_HON = (int?)getCalShukinTekinHontype20(eTekinShu, eTekinDS, (int)sCal.eWsflg, eUdfg);
            if (r.TEKIN_HON == 0 || r.TEKIN_KEI == 0)
            {
                return;
            }
            // Unlike S4Sb, this reads the diameter back from r.TEKIN_KEI rather than the
            // parameter. Both hold iKei at this point.
            decimal dT1 = getCalShukinTeiLen(iT1, sZai, r.TEKIN_KEI, (int)sCal.eWsflg, ref r);
            r.TEI_LEN = CommonUtility.MRnd20(dT1);
            decimal kasho = getCalShukinTgtKasho(16, r.ZAI_CD, (int)r.TEKIN_KEI, r.TEKIN_LEN, r.TEI_LEN);
            // Only this helper rounds the joint count with M_Round2(kasho, 2) before TGT_LEN uses
            // it. It also stores that rounded value, so TGT_KASHO and the value TGT_LEN was
            // derived from are the same.
            decimal dTL = getCalShukinTgtLen(iTL, CommonUtility.M_Round2(kasho, 2), r.ZAI_CD, r.TEKIN_KEI);

            r.TGT_KASHO = CommonUtility.M_Round2(kasho, 2);
            r.TGT_LEN = dTL;

            r.TEKIN_KASHO = sCal.iKashoNot0;
            r.TEKIN_BAISU = 1;
            r.PC_KBN_CD = sCal.sPc;
            r.PC_KBN_CD_SUB = sCal.sPcsb;
            setCalTetsuKeisanGasRecord(r);

        }

        /// <summary>
        /// 主筋の情報を作成する
        /// </summary>
        /// <param name="intRcPc">1:RC 2:PC</param>
        private void setShukinTypeW2(int intRcPc)
        {
            // W2 reads Y.YUKA_SHUBETSU_KBN through IsNullSpace rather than sCal.sLstYukaShuKbn. A
            // "5" together with intRcPc 2 skips the upper block.
            if (!(CommonUtility.IsNullSpace(Y.YUKA_SHUBETSU_KBN) == "5"
                                    && intRcPc == 2))
            {
                string sTekinName;

                // One name serves every upper record of both the 中央 and 柱列 groups.
                sTekinName = getTetsuUeShukinName(sCal.eWsflg, H.TANCHO_GYAKU_SHIJI);
                if (uUeChuobu.iKei2 == 0)
                {
                    setShukinTypeW2Sb(sTekinName, uUeChuobu.sZai1, uUeChuobu.iKei1, eCT_FLG.中央,
                                eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径, eUD_FLG.上筋);
                }
                else
                {
                    if (uUeChuobu.iKei1 >= uUeChuobu.iKei2)
                    {
                        setShukinTypeW2Sb(sTekinName, uUeChuobu.sZai1, uUeChuobu.iKei1, eCT_FLG.中央,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.上筋);
                        setShukinTypeW2Sb(sTekinName, uUeChuobu.sZai2, uUeChuobu.iKei2, eCT_FLG.中央,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.上筋);
                    }
                    else
                    {
                        setShukinTypeW2Sb(sTekinName, uUeChuobu.sZai2, uUeChuobu.iKei2, eCT_FLG.中央,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.上筋);
                        setShukinTypeW2Sb(sTekinName, uUeChuobu.sZai1, uUeChuobu.iKei1, eCT_FLG.中央,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.上筋);
                    }
                }

                // Unlike W1 and W3, W2 also emits the 柱列 group on each face, after that face's 中央
                // group.
                if (uUeChuretsu.iKei2 == 0)
                {
                    setShukinTypeW2Sb(sTekinName, uUeChuretsu.sZai1, uUeChuretsu.iKei1, eCT_FLG.柱列,
                                eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径, eUD_FLG.上筋);
                }
                else
                {
                    if (uUeChuretsu.iKei1 >= uUeChuretsu.iKei2)
                    {
                        setShukinTypeW2Sb(sTekinName, uUeChuretsu.sZai1, uUeChuretsu.iKei1, eCT_FLG.柱列,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.上筋);
                        setShukinTypeW2Sb(sTekinName, uUeChuretsu.sZai2, uUeChuretsu.iKei2, eCT_FLG.柱列,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.上筋);
                    }
                    else
                    {
                        setShukinTypeW2Sb(sTekinName, uUeChuretsu.sZai2, uUeChuretsu.iKei2, eCT_FLG.柱列,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.上筋);
                        setShukinTypeW2Sb(sTekinName, uUeChuretsu.sZai1, uUeChuretsu.iKei1, eCT_FLG.柱列,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.上筋);
                    }
                }
            }

            // With "5" and intRcPc 1 the lower block is skipped, so each face appears in only one
            // of the RC and PC calls.
            if (!(CommonUtility.IsNullSpace(Y.YUKA_SHUBETSU_KBN) == "5"
                                    && intRcPc == 1))
            {
                string sTekinName;
                sTekinName = getTetsuShitaShukinName(sCal.eWsflg, H.TANCHO_GYAKU_SHIJI);
                if (uShitaChuobu.iKei2 == 0)
                {
                    setShukinTypeW2Sb(sTekinName, uShitaChuobu.sZai1, uShitaChuobu.iKei1, eCT_FLG.中央,
                                eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径, eUD_FLG.下筋);
                }
                else
                {
                    if (uShitaChuobu.iKei1 >= uShitaChuobu.iKei2)
                    {
                        setShukinTypeW2Sb(sTekinName, uShitaChuobu.sZai1, uShitaChuobu.iKei1, eCT_FLG.中央,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.下筋);
                        setShukinTypeW2Sb(sTekinName, uShitaChuobu.sZai2, uShitaChuobu.iKei2, eCT_FLG.中央,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.下筋);
                    }
                    else
                    {
                        setShukinTypeW2Sb(sTekinName, uShitaChuobu.sZai2, uShitaChuobu.iKei2, eCT_FLG.中央,
                                   eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.下筋);
                        setShukinTypeW2Sb(sTekinName, uShitaChuobu.sZai1, uShitaChuobu.iKei1, eCT_FLG.中央,
                                   eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.下筋);
                    }
                }

                // The lower 柱列 group follows with the same diameter ordering, sharing the lower
                // name computed above.
                if (uShitaChuretsu.iKei2 == 0)
                {
                    setShukinTypeW2Sb(sTekinName, uShitaChuretsu.sZai1, uShitaChuretsu.iKei1, eCT_FLG.柱列,
                                eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径, eUD_FLG.下筋);
                }
                else
                {
                    if (uShitaChuretsu.iKei1 >= uShitaChuretsu.iKei2)
                    {
                        setShukinTypeW2Sb(sTekinName, uShitaChuretsu.sZai1, uShitaChuretsu.iKei1, eCT_FLG.柱列,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.下筋);
                        setShukinTypeW2Sb(sTekinName, uShitaChuretsu.sZai2, uShitaChuretsu.iKei2, eCT_FLG.柱列,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.下筋);
                    }
                    else
                    {
                        setShukinTypeW2Sb(sTekinName, uShitaChuretsu.sZai2,uShitaChuretsu.iKei2, eCT_FLG.柱列,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.下筋);
                        setShukinTypeW2Sb(sTekinName, uShitaChuretsu.sZai1, uShitaChuretsu.iKei1, eCT_FLG.柱列,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.下筋);
                    }
                }
            }
        }


        /// <summary>
        /// 主筋の情報を作成する補助
        /// </summary>
        private void setShukinTypeW2Sb(string sTName, string sZai, int? iKei,
            eCT_FLG ePit, eTEKIN_KEI eTekinShu, eTEKIN_KEI eTekinDS, eUD_FLG eUdfg)
        {
            // The selectors match W1Sb: 6 and 14 for 上筋, 7 and 15 for 下筋.
            int iT1, iTL;
            if (eUdfg == eUD_FLG.上筋)
            {
                iT1 = 6;
                iTL = 14;
            }
            else
            {
                iT1 = 7;
                iTL = 15;
            }
            UdtKeisan r = getYukaKeisanRrecord();
            r.BUZAI_CD = 3;
            r.TEKIN_NM = sTName;
            r.ZAI_CD = sZai;
            r.TEKIN_KEI = iKei;
            r.TEKIN_LEN = CommonUtility.MRnd20(uTekinKeisan.dW_A * uTekinKeisan.dW_C - (uTekinKeisan.dW_A - uTekinKeisan.dW_B));
            // Like S4Sb, W2 counts through getCalShukinTekinHontype21 with the strip flag, but it
            // passes the actual face instead of a fixed 上筋.
            r.TEKIN_HON = (int?)getCalShukinTekinHontype21(ePit, eTekinShu, eTekinDS, (int)sCal.eWsflg, eUdfg);
            if (r.TEKIN_HON == 0 || r.TEKIN_KEI == 0)
            {
                return;
            }

            decimal dT1 = getCalShukinTeiLen(iT1, sZai, r.TEKIN_KEI, (int)sCal.eWsflg, ref r);
            r.TEI_LEN = CommonUtility.MRnd20(dT1);

            // The joint count is stored as returned, without the two-place rounding of W1Sb, and
            // TGT_LEN is derived from that stored value.
            decimal kasho = getCalShukinTgtKasho(16, r.ZAI_CD, (int)r.TEKIN_KEI, r.TEKIN_LEN, r.TEI_LEN);
            r.TGT_KASHO = kasho;
            decimal dTL = getCalShukinTgtLen(iTL, r.TGT_KASHO, r.ZAI_CD, r.TEKIN_KEI);
            r.TGT_LEN = dTL;
            r.TEKIN_KASHO = sCal.iKashoNot0;
            r.TEKIN_BAISU = 1;
            r.PC_KBN_CD = sCal.sPc;
            r.PC_KBN_CD_SUB = sCal.sPcsb;
            setCalTetsuKeisanGasRecord(r);
        }


        /// <summary>
        /// 主筋の情報を作成する
        /// </summary>
        /// <param name="intRcPc">1:RC 2:PC</param>
        private void setShukinTypeW3(int intRcPc)
        {
            // W3 has the same structure as W1, using only the 中央 groups, but its "5" test reads
            // Y.YUKA_SHUBETSU_KBN as W2 does.
            if (!(CommonUtility.IsNullSpace(Y.YUKA_SHUBETSU_KBN) == "5"
                                    && intRcPc == 2))
            {
                string sTekinName;
                sTekinName = getTetsuUeShukinName(sCal.eWsflg, H.TANCHO_GYAKU_SHIJI);
                if (uUeChuobu.iKei2 == 0)
                {
                    setShukinTypeW3Sb(sTekinName, uUeChuobu.sZai1, uUeChuobu.iKei1,
                                eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径, eUD_FLG.上筋);
                }
                else
                {
                    if (uUeChuobu.iKei1 >= uUeChuobu.iKei2)
                    {
                        setShukinTypeW3Sb(sTekinName, uUeChuobu.sZai1, uUeChuobu.iKei1,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.上筋);
                        setShukinTypeW3Sb(sTekinName, uUeChuobu.sZai2, uUeChuobu.iKei2,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.上筋);
                    }
                    else
                    {
                        setShukinTypeW3Sb(sTekinName, uUeChuobu.sZai2, uUeChuobu.iKei2,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.上筋);
                        setShukinTypeW3Sb(sTekinName, uUeChuobu.sZai1, uUeChuobu.iKei1,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.上筋);
                    }
                }
            }

            // Lower 中央 bars are skipped only for "5" together with an RC call.
            if (!(CommonUtility.IsNullSpace(Y.YUKA_SHUBETSU_KBN) == "5"
                                    && intRcPc == 1))
            {
                string sTekinName;
                sTekinName = getTetsuShitaShukinName(sCal.eWsflg, H.TANCHO_GYAKU_SHIJI);
                if (uShitaChuobu.iKei2 == 0)
                {
                    setShukinTypeW3Sb(sTekinName, uShitaChuobu.sZai1, uShitaChuobu.iKei1,
                                eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径, eUD_FLG.下筋);
                }
                else
                {
                    if (uShitaChuobu.iKei1 >= uShitaChuobu.iKei2)
                    {
                        setShukinTypeW3Sb(sTekinName, uShitaChuobu.sZai1, uShitaChuobu.iKei1,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.下筋);
                        setShukinTypeW3Sb(sTekinName, uShitaChuobu.sZai2, uShitaChuobu.iKei2,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.下筋);
                    }
                    else
                    {
                        setShukinTypeW3Sb(sTekinName, uShitaChuobu.sZai2, uShitaChuobu.iKei2,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.下筋);
                        setShukinTypeW3Sb(sTekinName, uShitaChuobu.sZai1, uShitaChuobu.iKei1,
                                eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.下筋);
                    }
                }
            }
        }

        /// <summary>
        /// 主筋の情報を作成する補助
        /// </summary>
        private void setShukinTypeW3Sb(string sTName, string sZai, int? iKei,
            eTEKIN_KEI eTekinShu, eTEKIN_KEI eTekinDS, eUD_FLG eUdfg)
        {
            // The anchorage selectors differ from those of W1Sb and W2Sb, while the TGT_LEN
            // selectors stay 14 and 15.
            int iT1, iTL;
            if (eUdfg == eUD_FLG.上筋)
            {
                iT1 = 8;
                iTL = 14;
            }
            else
            {
                iT1 = 9;
                iTL = 15;
            }

            UdtKeisan r = getYukaKeisanRrecord();
            r.BUZAI_CD = 3;
            r.TEKIN_NM = sTName;
            r.ZAI_CD = sZai;
            r.TEKIN_KEI = iKei;
            r.TEKIN_LEN = CommonUtility.MRnd20(uTekinKeisan.dW_A * uTekinKeisan.dW_C - (uTekinKeisan.dW_A - uTekinKeisan.dW_B));
            // This is the only counting call in these helpers that also passes Y.KATA_SHIJI_KBN,
            // so the 上筋 and 下筋 counts here can depend on that setting.
            r.TEKIN_HON = (int?)getCalShukinTekinHontype22(eTekinShu, eTekinDS,
                                          (int)sCal.eWsflg, eUdfg,Y.KATA_SHIJI_KBN);
            if (r.TEKIN_HON == 0 || r.TEKIN_KEI == 0)
            {
                return;
            }

            // Anchorage here uses rules 8 for upper and 9 for lower bars. As in the other
            // helpers, a zero bar count or diameter returns above and saves no record.
            decimal dT1 = getCalShukinTeiLen(iT1, sZai, iKei, (int)sCal.eWsflg, ref r);
            r.TEI_LEN = CommonUtility.MRnd20(dT1);
           
            // kasho is kept unrounded, and the same value is passed to TGT_LEN and stored in
            // TGT_KASHO.
            decimal kasho = getCalShukinTgtKasho(16, r.ZAI_CD, (int)r.TEKIN_KEI, r.TEKIN_LEN, r.TEI_LEN);
            decimal dTL = getCalShukinTgtLen(iTL, kasho, r.ZAI_CD, r.TEKIN_KEI);

            r.TGT_KASHO = kasho;
            r.TGT_LEN = dTL;

            // As in the other helpers, the closing fields come from sCal with a multiplier of 1,
            // and the record is saved only after every derived field is set.
            r.TEKIN_KASHO = sCal.iKashoNot0;
            r.TEKIN_BAISU = 1;
            r.PC_KBN_CD = sCal.sPc;
            r.PC_KBN_CD_SUB = sCal.sPcsb;
            setCalTetsuKeisanGasRecord(r);

        }

    }
}
