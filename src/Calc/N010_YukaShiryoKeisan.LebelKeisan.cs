/*
 * Turns the floor ("yuka") material settings into calculation records (UdtKeisan) for concrete,
 * formwork and rebar. calLebel1Keisan and calLebel2Keisan each look up the UdtYukaShiryoKeisan row
 * for a member and floor, then call setCalConMain, setCalKataMain and setCalTetsuMain. Each of
 * those three calls runs only when its bukenGaiyo measurement flag is set. Those three builders
 * each start from a fresh record filled by setKeisanKyotsu, and they pass it to SetKeisanRecord
 * only when its quantity is non-zero. For member code 9, calTetsuHokyoMain adds reinforcement bars
 * read from ieYukaShiryoHiroi through setCalTetsuHokyoSb.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {
        // LEBEL１構成部材計算部
        private void calLebel1Keisan(int iKai, decimal dLebelMen, List<_typHead> lHd1, List<_typHead> lHd5)
        {
            // Takes the first settings row matching the head's member code and symbol whose floor
            // range KAI_SEQ_S..KAI_SEQ_E (inclusive) contains iKai. Only lHd1[0] is used as the
            // level-1 head.
            UdtYukaShiryoKeisan recYSK = keisanYukaShiryoKeisan.Where(ys => ys.BUI_CD == lHd1[0].iBuiCd && ys.KIGO == lHd1[0].uYSH.KIGO
                                && ys.KAI_SEQ_S <= iKai && iKai <= ys.KAI_SEQ_E).FirstOrDefault();
            // With no matching row, nothing is recorded for this level.
            if (recYSK != null)
            {

                if (bukenGaiyo.CON_KEISOKU_FLG == true)
                {
                    decimal dMensekiR = 0;
                    decimal dRet = 0;
                    dMensekiR = recYSK.CON_MENSEKI_RATIO ?? 0;

                    // Each listKeisan1 row gives one concrete record with quantity ratio × X × Y ×
                    // count, passed through MRound with 2.
                    foreach (var ks in listKeisan1)
                    {
                        dRet = CommonUtility.MRound((dMensekiR * ks.dM_X * ks.dM_Y * ks.dM_KS), 2);
                        // Passing 1 as ifg makes setCalConMain store dRet as the quantity instead
                        // of recomputing it.
                        setCalConMain(iKai, 0, dMensekiR, ks.dM_X, ks.dM_Y, (int)ks.dM_KS, dRet, 1, recYSK, lHd1[0]);
                    }

                    // Deductions are added only for member codes 2 and 9; other codes get no
                    // concrete deductions.
                    switch (lHd1[0].iBuiCd)
                    {
                        case 2:
                            if (lHd1[0].M3 > 0)
                            {
                                // For code 2 with ratio 0.5 and M3 3.2, dRet = MRound(-1.6, 2).
                                // setCalConMain then flips width -1 to 1 and height 0.5 to -0.5,
                                // so the record carries a negative quantity.
                                dRet = CommonUtility.MRound((dMensekiR * -1 * lHd1[0].M3), 2);
                                setCalConMain(iKai, 0, dMensekiR, -1, lHd1[0].M3, 1, dRet, 1, recYSK, lHd1[0]);
                            }
                            foreach (var hd in lHd5)
                            {
                                if (hd.M5 > 0)
                                {
                                    dRet = CommonUtility.MRound((dMensekiR * -1 * hd.M5), 2);
                                    setCalConMain(iKai, 0, dMensekiR, -1, hd.M5, 1, dRet, 1, recYSK, lHd1[0]);
                                }
                            }
                            break;
                        // Code 9 deducts M4 of each level-5 head instead of M5, and has no M3
                        // deduction.
                        case 9:
                            foreach (var hd in lHd5)
                            {
                                if (hd.M4 > 0)
                                {
                                    dRet = CommonUtility.MRound((dMensekiR * -1 * hd.M4), 2);
                                    setCalConMain(iKai, 0, dMensekiR, -1, hd.M4, 1, dRet, 1, recYSK, lHd1[0]);
                                }
                            }
                            break;
                    }
                }
                if (bukenGaiyo.WAKU_KEISOKU_FLG == true)
                {
                    // Formwork is recorded only when the formwork area ratio is positive.
                    // dLebelMen is used as the length.
                    if ((recYSK.YUKA_WAKU_MENSEKI_RATIO ?? 0) > 0)
                    {
                        setCalKataMain(iKai, recYSK.KATASHU_CD, recYSK.YUKA_WAKU_MENSEKI_RATIO ?? 0, dLebelMen, recYSK, lHd1[0]);
                    }
                }

                if (bukenGaiyo.TEKIN_KEISOKU_FLG == true)
                {
                    _typCalYST ty = new _typCalYST();
                    // Scans up to 34 rebar slots and stops at the first slot whose quantity
                    // dShiryo is zero or less. Later slots are not read even if filled.
                    for (int i = 0; i < 34; i++)
                    {
                        getYSKeisanTekinType(i, recYSK, ref ty);
                        if (ty.dShiryo <= 0) break;

                        // dShiryo goes in as the bar length and dLebelMen as the bar count (dHon).
                        // With ifg 0, the quantity is length × dLebelMen.
                        setCalTetsuMain(iKai, getTekinName(25), ty.sZai, ty.iKei, ty.dShiryo, 0, 0, 0, dLebelMen, 1, 1, 0, recYSK, lHd1[0]);
                    }
                    // 2号腹起しの場合は、鉄筋補強材（14）に計算する
                    if (lHd1[0].iBuiCd == 9)
                        calTetsuHokyoMain(iKai, (lHd1[0].uYSH.KEY ?? 0), recYSK, lHd1[0]);
                }

            }

        }
        // LEBEL２構成部材計算部
        private void calLebel2Keisan(int iKai, int iBuicd, List<_typHead> lHd5)
        {
            // Only member code 2 sets this from M6. For other codes it stays 0, so no deduction is
            // made and the sign test compares M5 with 0.
            decimal dSsreRatio = 0;
            int iBunkatsuNums = lHd5.Count();
            UdtYukaShiryoKeisan recYSK;
            for (int i = 0; i < iBunkatsuNums; i++)
            {
                if (iBuicd == 2)
                {
                    dSsreRatio = lHd5[i].M6;
                }
                // Unlike level 1, this lookup uses the head's SHUKEI_BUI_CD as the member code.
                recYSK = keisanYukaShiryoKeisan.Where(ys => ys.BUI_CD == lHd5[i].uYSH.SHUKEI_BUI_CD
                            && ys.KIGO == lHd5[i].uYSH.KIGO
                            && ys.KAI_SEQ_S <= iKai && iKai <= ys.KAI_SEQ_E).FirstOrDefault();
                if (recYSK != null)
                {
                    decimal dRet = 0;
                    decimal dMensekiR = 0;

                    if (bukenGaiyo.CON_KEISOKU_FLG == true)
                    {
                        // M5 - dSsreRatio >= 0 の場合は面積比は正、< 0 の場合は負の数(面積比x-1)
                        if (lHd5[i].M5 - dSsreRatio >= 0) 
                            dMensekiR = recYSK.CON_MENSEKI_RATIO ?? 0;
                        else
                            dMensekiR = -(recYSK.CON_MENSEKI_RATIO ?? 0);

                        // With M5 1.2 and M6 1.5, 1.2 - 1.5 < 0, so a ratio of 0.4 becomes -0.4
                        // and every concrete record for this head is negative.
                        foreach (var ky in listKeisan5)
                        {
                            dRet = CommonUtility.MRound((dMensekiR * ky.dM_X * ky.dM_Y * ky.dM_KS), 2);
                            setCalConMain(iKai, 0, dMensekiR, ky.dM_X, ky.dM_Y, (int)ky.dM_KS, dRet, 1, recYSK, lHd5[i]);
                        }
                        // Deducts M6 once per head. The -1 width flips the sign again inside
                        // setCalConMain.
                        if (dSsreRatio > 0)
                        {
                            dRet = CommonUtility.MRound((dMensekiR * -1 * dSsreRatio), 2);
                            setCalConMain(iKai, 0, dMensekiR, -1, dSsreRatio, 1, dRet, 1, recYSK, lHd5[i]);
                        }
                    }

                    if (bukenGaiyo.WAKU_KEISOKU_FLG == true)
                    {
                        if ((recYSK.YUKA_WAKU_MENSEKI_RATIO ?? 0) > 0)
                        {
                            // M5 is the formwork length. A negative M5 makes setCalKataMain move
                            // the sign onto the width.
                            setCalKataMain(iKai, recYSK.KATASHU_CD, recYSK.YUKA_WAKU_MENSEKI_RATIO ?? 0, lHd5[i].M5, recYSK, lHd5[i]);
                        }
                    }

                    if (bukenGaiyo.TEKIN_KEISOKU_FLG == true)
                    {
                        _typCalYST ty = new _typCalYST();
                        for (int ii = 0; ii < 34; ii++)
                        {
                            getYSKeisanTekinType(ii, recYSK, ref ty);
                            if (ty.dShiryo <= 0) break;

                            // M5 is the bar count here. A negative M5 negates the total length
                            // inside setCalTetsuMain.
                            setCalTetsuMain(iKai, getTekinName(25), ty.sZai, ty.iKei, ty.dShiryo, 0, 0, 0, lHd5[i].M5, 1, 1, 0, recYSK, lHd5[i]);
                        }
                        // 2号腹起しの場合は、鉄筋補強材（14）を計算する
                        if (iBuicd == 9)
                            calTetsuHokyoMain(iKai, (lHd5[i].uYSH.KEY ?? 0), recYSK, lHd5[i]);
                    }

                }
            }

        }

        /// <summary>
        /// Fills the fields shared by every record type. The floor sequence is derived from
        /// recHd.iKai, so callers set iKai before calling this.
        /// </summary>
        private void setKeisanKyotsu(_typHead recHd, UdtYukaShiryoKeisan ysk, ref UdtKeisan result)
        {
            result.BUI_CD = ysk.SHUKEI_BUI_CD;
            result.SUICHOKU_SUIHEI_KBN = hanteiSuichokuSuihei(result.BUI_CD);
            result.KAI_SEQ = getYukaKaiSEQ(result.SUICHOKU_SUIHEI_KBN, recHd.iKai, recHd.uYSH.SHUKEI_KAI_CD);
            result.KIGO = recHd.uYSH.KIGO;
            result.PROOF_SEQ = recHd.uYSH.SEQ ?? 0;
            result.TORI_NM = recHd.uYSH.TORI_NM ?? string.Empty;

            result.TORI_RENSU = 1;
            result.TORI_BAISU = 1;
            result.SHIRYO_HIROI = 0;
            // Member code 9 gets form number 6 and source member code 9. Any other code gets 5 and
            // 2.
            result.HIROI_YOSHI_NO = (recHd.iBuiCd == 9) ? 6 : 5;
            result.KIGO_PRINT_FLG = ysk.KIGO_PRINT_FLG;
            result.SHUKEI_MOTO_BUI_CD = (recHd.iBuiCd == 9) ? 9 : 2;
            result.ID = recHd.uYSH.ID;
            // A missing KUTAI_KBN_CD defaults to 1 and a missing KOZO_DOMA_FLG to false.
            result.KUTAI_KBN_CD = recHd.uYSH.KUTAI_KBN_CD ?? 1;
            result.KOZO_DOMA_FLG = ysk.KOZO_DOMA_FLG ?? false;
            result.KAI_SEQ_MOTO = calKaiSeq(result.SUICHOKU_SUIHEI_KBN, recHd.iKai);
            result.PC_KBN_CD = "0";
            result.PC_KBN_CD_SUB = "0";
        }


        //構成部材ごとの項目、部材ごとにクリアするように変更された
        private UdtKeisan getKeisanRrecord(_typHead recHd, UdtYukaShiryoKeisan ysk)
        {
            // A new record per call keeps fields set for one material type from carrying over into
            // the next.
            UdtKeisan result = this.GetNewKeisanRecord();
            setKeisanKyotsu(recHd, ysk, ref result);
            return result;
        }

        //コンクリート
        private void setCalConMain(int iKai, int iConSK, decimal dCt, decimal dCh, decimal dCn, int dCc, decimal dSryo, int ifg, UdtYukaShiryoKeisan ysk, _typHead recHd)
        {
            // Writes the floor onto the shared head object before the common fields are filled, so
            // KAI_SEQ reflects this call's floor.
            recHd.iKai = iKai;
            UdtKeisan result = getKeisanRrecord(recHd, ysk);
            // A negative width marks a deduction. Both height and width are negated, so width is
            // stored positive and the sign sits on the height.
            if (dCh < 0)
            {
                dCt *= -1;
                dCh *= -1;
            }
            result.BUZAI_CD = 1;
            result.CON_SHIKIBETSU = iConSK;
            result.CON_KYODO_CD = ysk.CON_KYODO_CD;
            result.CON_TAKASA = dCt;
            result.CON_HABA = dCh;
            result.CON_LEN = dCn;
            result.CON_KASHO = dCc;
            result.CON_BAISU = 1;
            result.SHIRYO_HIROI = 1;
            // Every caller here passes 1, so the precomputed dRet is stored. With 0,
            // SetCalcConSuryo would compute the quantity from the record.
            if (ifg == 0)
                result.CON_SURYO = SetCalcConSuryo(result);
            else
                result.CON_SURYO = dSryo;
            // Zero-quantity rows, such as those with a zero area ratio, are not saved.
            if (result.CON_SURYO != 0)
            {
                SetKeisanRecord(result);
            }
            return;
        }

        //加工型形
        private void setCalKataMain(int iKai, string sKs, decimal dKh, decimal dKn, UdtYukaShiryoKeisan ysk, _typHead recHd)
        {
            recHd.iKai = iKai;
            UdtKeisan result = getKeisanRrecord(recHd, ysk);

            result.BUZAI_CD = 2;
            result.WAKU_SHIKIBETSU = 0;
            result.KATASHU_CD = sKs;
            // The sign of dKn alone decides both fields. With ratio 0.3 and dKn -2.0, the width
            // becomes -0.3 and the length 2.0.
            if (dKn < 0)
            {
                result.WAKU_HABA = dKh * -1;
            }
            else
            {
                result.WAKU_HABA = dKh;
            }
            if (dKn < 0)
            {
                result.WAKU_LEN = dKn * -1;
            }
            else
            {
                result.WAKU_LEN = dKn;
            }
            result.WAKU_KASHO = 1;
            result.WAKU_BAISU = 1;
            // The quantity comes from SetCalcWakuSuryo and is saved only when non-zero.
            result.WAKU_SURYO = SetCalcWakuSuryo(result);
            result.SHIRYO_HIROI = 1;
            if (result.WAKU_SURYO != 0)
            {
                SetKeisanRecord(result);
            }
            return;
        }
        //鉄筋
        private void setCalTetsuMain(int iKai, string sM, string sZ, int iK, decimal dL, decimal dT, decimal dN, decimal dJ, decimal dHon, int iTK, int iTB, int ifg, UdtYukaShiryoKeisan ysk, _typHead recHd)
        {
            //今回のチケット、沈埋函でも度々問題になった複数区分配列の鉄筋が空で登録されているケースが存在するので、コード継続条件の確認時は、ここでも配列情報の確認を行います
            if (iK > 0)
            {
                // Reached only for diameter iK above 0, so empty rebar slots create no record.
                recHd.iKai = iKai;
                UdtKeisan result = getKeisanRrecord(recHd, ysk);

                result.BUZAI_CD = 3;
                result.TEKIN_NM = sM;
                result.TEKIN_TYPE = 0;
                result.ZAI_CD = sZ;
                result.TEKIN_KEI = iK;
                result.TEKIN_LEN = CommonUtility.MRnd20(dL);
                result.TEI_LEN = CommonUtility.MRnd20(dT);
                // Half of the anchorage length is stored on each side, or null on both sides if
                // TEI_LEN is null.
                result.HIDARI_TEI_LEN = (result.TEI_LEN == null) ? (decimal?)null : result.TEI_LEN / 2;
                result.MIGI_TEI_LEN = (result.TEI_LEN == null) ? (decimal?)null : result.TEI_LEN / 2;
                result.TGT_KASHO = CommonUtility.M_Round(dN, 1);
                result.TGT_LEN = CommonUtility.MRnd20(dJ);
                // Total length is bar length + anchorage + joint count × joint length. For
                // example, 3.0 + 0.8 + 1 × 0.6 = 4.4, before MRnd20.
                result.TEKIN_TOTAL_LEN = CommonUtility.MRnd20(dL + dT + (dN * dJ));
                //逆符号は、合計長のみ別途記録とのこと。
                if (dHon < 0)
                {
                    // A negative count carries its sign onto the total length only.
                    result.TEKIN_TOTAL_LEN *= -1;
                }

                // With ifg 0 (main bars), the equivalent length is 0 for calc type 0 and the total
                // length otherwise. With ifg 1 (reinforcement bars), it comes from
                // CalTeijakuKanzanNagasa.
                if (ifg == 0)
                {
                    if (keisanJoken.TEIJAKU_CALC_TYPE == 0)
                        result.TEIJAKU_KANSAN_LEN = 0;
                    else
                        result.TEIJAKU_KANSAN_LEN = result.TEKIN_TOTAL_LEN;
                }
                else
                {
                    result.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);
                }
                // #33557 データ対応 - その上でそれを元に計算する仕様とのこと
                if (dHon < 0 && recHd.uYSH.MINUS_SHIJI == "-")
                {
                    // The count becomes positive only when MINUS_SHIJI is "-". The quantity then
                    // stays negative through the negated total length. Otherwise, both the length
                    // and the count stay negative and their product is positive.
                    dHon = (-1.0m) * dHon;
                }
                // A fractional count such as 2.5 is stored as TEKIN_HON 250 and marked in MEMO.
                // The quantity below still uses 2.5.
                if (dHon - Math.Floor(dHon) != 0)
                {
                    result.TEKIN_HON = (int)(dHon * 100);
                    result.MEMO = "HOSEI*100";
                }
                else
                {
                    result.TEKIN_HON = (int)dHon;
                }
                result.TEKIN_KASHO = iTK;
                result.TEKIN_BAISU = (iTB == 0) ? 1 : iTB;
                // Calc type 0 uses the total length, any other type the equivalent length. The
                // result is multiplied by count, places and multiplier (0 is treated as 1), then
                // passed through MRound with 2.
                decimal m = keisanJoken.TEIJAKU_CALC_TYPE == 0 ? result.TEKIN_TOTAL_LEN.Value : result.TEIJAKU_KANSAN_LEN.Value;
                m = (m * dHon) * result.TEKIN_KASHO.Value * result.TEKIN_BAISU.Value;
                result.TEKIN_SURYO = CommonUtility.MRound(m, 2);
                result.TEKIN_JURYO = 0;
                result.SHIRYO_HIROI = 1;
                if (result.TEKIN_SURYO != 0)
                {
                    SetKeisanRecord(result);
                }
            }
            return;
        }

        //鉄筋補強材計算
        private void calTetsuHokyoMain(int iKai, int iKey, UdtYukaShiryoKeisan ysk, _typHead recHd)
        {
            // Rows with symbol "**" are excluded, and the rest are ordered by SEQ so that row
            // adjacency below follows SEQ.
            List<UdtYukaShiryoHiroi> recHiroiList = ieYukaShiryoHiroi
                .Where(sh => CommonUtility.IsNullSpace(sh.KIGO) != "**") // KIGOが**の部材は、輪荷符号用の部材(荷重増加鉄筋補強材などの本来像の部材にしないレコード)
                .OrderBy(sh=>sh.SEQ)
                                    .ToList();
            int iShNums = recHiroiList.Count();
            int iIndex = 0;
            // Finds the first row whose KEY equals iKey. If none matches, the index ends at the
            // count and nothing is recorded.
            for (; iIndex < iShNums; iIndex++)
            {
                if (recHiroiList[iIndex].KEY == iKey)
                {
                    break;
                }
            }
            if (iIndex == iShNums) return;
            setCalTetsuHokyoSb(iKai, ysk, recHiroiList[iIndex], recHd);
            // Also processes the rows that follow while their LEVEL is blank. For example, with
            // keys in SEQ order A (matched), B and C (blank LEVEL), then D (LEVEL set), rows A, B
            // and C are recorded.
            while (iIndex + 1 < iShNums)
            {
                if (CommonUtility.IsNullSpace(recHiroiList[iIndex + 1].LEVEL) != "") return;
                iIndex++;
                setCalTetsuHokyoSb(iKai, ysk, recHiroiList[iIndex], recHd);
            }
            return;
        }

        private void setCalTetsuHokyoSb(int iKai, UdtYukaShiryoKeisan rec_yk, UdtYukaShiryoHiroi ysh, _typHead recHd)
        {
            decimal dLn = 0, dConT = 0;
            int dKei = ysh.KAIKO_KEI ?? 0;
            // A missing or non-positive opening diameter produces no records.
            if (dKei <= 0) return;
            string sTeki = getTekinName(26);
            string sZai;
            // A non-blank KAIKO_ZAI_CD is used as the material. Otherwise the material is looked
            // up from the concrete strength and the diameter.
            if (CommonUtility.IsNullSpace(ysh.KAIKO_ZAI_CD) != "")
            {
                sZai = CommonUtility.IsNullSpace(ysh.KAIKO_ZAI_CD);
            }
            else
            {
                sZai = GetTekinKeiBetsuZaishu(rec_yk.CON_KYODO_CD, dKei); // 補強筋の材種を取得 H.28.2.29 変更
            }

            int sg=1;
            decimal M5 = 0, MA = 0;

            // The X, Y and diagonal directions are handled separately. Each creates one rebar
            // record when its count is positive.
            if (ysh.KAIKO_HOKYO_HON_X > 0)
            {
                dLn = getYSTeichakuTsugiteNagasa(eTEI_TGT.KAIKO_TEI, rec_yk.CON_KYODO_CD, sZai, dKei) * 2;//定着
                dConT = getYSTeichakuTsugiteNagasa(eTEI_TGT.KAIKO_TGT, rec_yk.CON_KYODO_CD, sZai, dKei);//対象長
                // The size is truncated to an integer and divided by 1000, so X_SUNPO 2500.7 gives
                // a length of 2.5.
                M5 = (int)(ysh.X_SUNPO ?? 0) / 1000.0m;//任意値変数③
                MA = (int)CalTsugiteKasho(dKei, M5, dLn);

                // With no joints, the joint length is zeroed so that it adds nothing to the total
                // length.
                if (MA <= 0)
                {
                    MA = 0;
                    dConT = 0;
                }
                if ((ysh.KASHO ?? 0) > 0)
                    sg = ysh.KASHO ?? 0;

                // Arguments map to length M5, anchorage dLn (two anchorage lengths), joint count
                // MA, joint length dConT, count = X bars and multiplier sg. ifg 1 selects the
                // equivalent-length routine.
                this.setCalTetsuMain(iKai, sTeki, sZai, dKei, M5, dLn, MA, dConT, ysh.KAIKO_HOKYO_HON_X ?? 0, 1, sg, 1, rec_yk, recHd);
            }
            if (ysh.KAIKO_HOKYO_HON_Y > 0)
            {
                dLn = getYSTeichakuTsugiteNagasa(eTEI_TGT.KAIKO_TEI, rec_yk.CON_KYODO_CD, sZai, dKei) * 2;//定着
                dConT = getYSTeichakuTsugiteNagasa(eTEI_TGT.KAIKO_TGT, rec_yk.CON_KYODO_CD, sZai, dKei);//対象長
                M5 = (int)(ysh.Y_SUNPO ?? 0) / 1000.0m;//任意値変数③
                MA = (int)CalTsugiteKasho(dKei, M5, dLn);
                if (MA <= 0)
                {
                    MA = 0;
                    dConT = 0;
                }
                if ((ysh.KASHO ?? 0) > 0)
                    sg = ysh.KASHO ?? 0;
                else
                    sg = 1;

                this.setCalTetsuMain(iKai, sTeki, sZai, dKei, M5, dLn, MA, dConT, ysh.KAIKO_HOKYO_HON_Y ?? 0, 1, sg, 1, rec_yk, recHd);
            }

            // Diagonal bars have no span length, so their total is only anchorage plus any joints.
            if (ysh.KAIKO_HOKYO_NANA > 0)
            {
                dLn = getYSTeichakuTsugiteNagasa(eTEI_TGT.KAIKO_TEI, rec_yk.CON_KYODO_CD, sZai, dKei) * 2;//定着
                dConT = getYSTeichakuTsugiteNagasa(eTEI_TGT.KAIKO_TGT, rec_yk.CON_KYODO_CD, sZai, dKei);//対象長   
                M5 = 0;
               
                MA = (int)CalTsugiteKasho(dKei, M5, dLn);
                if (MA <= 0)
                {
                    MA = 0;
                    dConT = 0;
                }
                if ((ysh.KASHO ?? 0) > 0)
                    sg = ysh.KASHO ?? 0;
                else
                    sg = 1;

                // Counts come from KAIKO_HOKYO_NANA, with the same places and multiplier rule as X
                // and Y.
                this.setCalTetsuMain(iKai, sTeki, sZai, dKei, M5, dLn, MA, dConT, ysh.KAIKO_HOKYO_NANA ?? 0, 1, sg, 1, rec_yk, recHd);
            }
            return;
        }

    }
}
