/*
 * Builds the formwork records for a floor item from the shared calculation state sCal and the
 * values in H, P, T and Y. setCalKataDataUe and setCalKataDataSokumen write the top-face and
 * side-face records. The partition routines and setCalKataKaikoData add records that carry a
 * negated width. Every UdtKeisan record starts from getYukaKeisanRrecord and is written through
 * SetKeisanRecord, mostly by way of setCalKatawakuData. setKoshoKataData and setKoshoKataSb write
 * UdtKosho records through SetKoshoRecord instead, and getTomekataKoguchiLen and getCalKotuchiLen
 * turn the edge code sCal.iXYTeiShiji into a rounded length.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using System.Web;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// ---------------------------------------------------------------------------
    //  SYSTEM    : K-SOURCE用 積算プログラム
    //  SUB SYSTEM: 床工事
    //  NAME      : 床工事積算項目算出共通モジュール
    //  MODULE NAME   : Yuka_Keisan
    //  FUNCTION  : 積算項目の算出
    // ---------------------------------------------------------------------------
    /// <summary>
	public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        ///     片（壁・巾木）型枠作成
        /// </summary>
        /// <param name="sKatashu"> 片の種別</param>
        /// <param name="dKw">  片の幅</param>
        /// <param name="dKl"> 片の長さ</param>
        private void setCalKataKaikoData(string sKatashu, decimal dKw, decimal dKl)
        {
            decimal dArea;

            // The area is rounded with MRnd20 before the threshold test, so an opening is judged
            // on its rounded size; for example 0.3 by 0.4 gives 0.12, which is compared against
            // tsusoku.GEN_WAKU_KAIKO_BU_KEISU.
            dArea = CommonUtility.MRnd20(dKw * dKl);

            // An opening at or below the threshold adds nothing. A larger one is passed on with
            // its width negated while the length keeps its sign.
            if (dArea > tsusoku.GEN_WAKU_KAIKO_BU_KEISU)
            {
                // 型枠作成
                setCalKatawakuData(sKatashu, dKw * -1, dKl);
            }
        }
        /// <summary>
        /// 床下地工事(床上地)枠
        /// </summary>
        /// <param name="sKataShu">片の種類</param>
        private void setCalKataMashiuchiSoko(string sKatashu)
        {

            // ボイドの場合は終了
            if (sCal.bVoidFlg)
            {
                // A void item gets no partition strips at all, whatever the joint thicknesses are.
                return;
            }
            // 間仕切
            decimal dW1 = 0.0M;
            // dW1 and dW2 stay zero unless the matching X strip is deducted below. The Y strips
            // subtract them, so the X blocks must run before the Y blocks.
            decimal dW2 = 0.0M;
            decimal dLen = 0.0M;

            decimal dKw = 0.0M;
            // Every check in this method reads index 2 of the sCal partition arrays. A strip is
            // deducted only when the joint thickness is positive and the array entry for that side
            // is exactly zero.
            if (H.JOIN_MASHI_ATSU_X_1_METER > 0 && sCal.dX1Mashi[2] == 0)
            {
                dW1 = (decimal)H.JOIN_MASHI_ATSU_X_1_METER;
                // The X strip runs the full inner Y span plus the Y partition total. For example,
                // inner Y 3.0 and dYMashiKei[2] 0.2 give a length of 3.2, and a thickness of 0.1
                // becomes the width -0.1.
                dLen = (decimal)H.UCHI_SUNPO_Y_METER + sCal.dYMashiKei[2];
                setCalKatawakuData(sKatashu, dW1 * -1, dLen);
            }
            if (H.JOIN_MASHI_ATSU_X_2_METER > 0 && sCal.dX2Mashi[2] == 0)
            {
                dW2 = (decimal)H.JOIN_MASHI_ATSU_X_2_METER;
                dLen = (decimal)H.UCHI_SUNPO_Y_METER + sCal.dYMashiKei[2];
                setCalKatawakuData(sKatashu, dW2 * -1, dLen);
            }
            if (H.JOIN_MASHI_ATSU_Y_1_METER > 0 && sCal.dY1Mashi[2] == 0)
            {
                // The Y strip's width is the inner X span plus the X partition total, minus any X
                // strips already deducted, so the crossing squares are not taken twice. For
                // example, 4.0 + 0.2 - 0.1 - 0 gives 3.9, stored as -3.9.
                dKw = (decimal)H.UCHI_SUNPO_X_METER + sCal.dXMashiKei[2] - dW1 - dW2;
                setCalKatawakuData(sKatashu, dKw * -1, (decimal)H.JOIN_MASHI_ATSU_Y_1_METER);
            }
            if (H.JOIN_MASHI_ATSU_Y_2_METER > 0 && sCal.dY2Mashi[2] == 0)
            {
                // The same width as the first Y strip, recomputed from the same values.
                dKw = (decimal)H.UCHI_SUNPO_X_METER + sCal.dXMashiKei[2] - dW1 - dW2;
                setCalKatawakuData(sKatashu, dKw * -1, (decimal)H.JOIN_MASHI_ATSU_Y_2_METER);
            }
        }

        /// <summary>
        /// 床下地工事()床上地)枠　(U枠)
        /// </summary>
        /// <param name="sKataShu">片の種類</param>
        private void setCalKataMashiuchiUe(string sKatashu)
        {

            // ボイドの場合は終了
            if (sCal.bVoidFlg)
            {
                return;
            }

            // 間仕切
            decimal dW1 = 0.0M;
            decimal dW2 = 0.0M;
            decimal dLen = 0.0M;

            decimal dKw = 0.0M;
            // Mirrors setCalKataMashiuchiSoko but reads index 1 of the sCal partition arrays
            // instead of index 2. The same X-before-Y order and the same subtraction of dW1 and
            // dW2 apply.
            if (H.JOIN_MASHI_ATSU_X_1_METER > 0 && sCal.dX1Mashi[1] == 0)
            {
                dW1 = (decimal)H.JOIN_MASHI_ATSU_X_1_METER;
                dLen = (decimal)H.UCHI_SUNPO_Y_METER + sCal.dYMashiKei[1];
                setCalKatawakuData(sKatashu, dW1 * -1, dLen);
            }
            if (H.JOIN_MASHI_ATSU_X_2_METER > 0 && sCal.dX2Mashi[1] == 0)
            {
                dW2 = (decimal)H.JOIN_MASHI_ATSU_X_2_METER;
                dLen = (decimal)H.UCHI_SUNPO_Y_METER + sCal.dYMashiKei[1];
                setCalKatawakuData(sKatashu, dW2 * -1, dLen);
            }
            if (H.JOIN_MASHI_ATSU_Y_1_METER > 0 && sCal.dY1Mashi[1] == 0)
            {
                dKw = (decimal)H.UCHI_SUNPO_X_METER + sCal.dXMashiKei[1] - dW1 - dW2;
                setCalKatawakuData(sKatashu, dKw * -1, (decimal)H.JOIN_MASHI_ATSU_Y_1_METER);
            }
            if (H.JOIN_MASHI_ATSU_Y_2_METER > 0 && sCal.dY2Mashi[1] == 0)
            {
                dKw = (decimal)H.UCHI_SUNPO_X_METER + sCal.dXMashiKei[1] - dW1 - dW2;
                setCalKatawakuData(sKatashu, dKw * -1, (decimal)H.JOIN_MASHI_ATSU_Y_2_METER);
            }

        }
        /// <summary>
        /// 床工事枠編集
        /// </summary>
        /// <param name="sKatashu">片の種類</param>
        /// <param name="dKw">片の幅</param>
        /// <param name="dKl">長さ</param>
        private void setCalKatawakuData(string sKatashu, decimal dKw, decimal dKl)
        {
            // Every record built here has BUZAI_CD 2, WAKU_SHIKIBETSU 0, the location count from
            // H.KASHO and multiplier 1. A negative width from the deduction callers is stored
            // unchanged.
            UdtKeisan rKeisan = getYukaKeisanRrecord();
            rKeisan.BUZAI_CD = 2;
            rKeisan.WAKU_SHIKIBETSU = 0;
            rKeisan.KATASHU_CD = sKatashu;
            rKeisan.WAKU_HABA = dKw;
            rKeisan.WAKU_LEN = dKl;
            rKeisan.WAKU_KASHO = (int)H.KASHO;
            rKeisan.WAKU_BAISU = 1;
            // SetCalcWakuSuryo receives the whole record, so width, length, location count and
            // multiplier must be filled in before this call. The PC codes are set only afterwards.
            rKeisan.WAKU_SURYO = SetCalcWakuSuryo(rKeisan);

            // 型枠品区分の設定
            rKeisan.PC_KBN_CD = sCal.sPc;
            rKeisan.PC_KBN_CD_SUB = sCal.sPcsb;

            // A record whose computed quantity is zero is dropped rather than written.
            if (rKeisan.WAKU_SURYO != 0)
            {
                // 積算項目テーブルの編集
                SetKeisanRecord(rKeisan);
            }
        }




        /// <summary>
        /// 床工事上部枠編集
        /// </summary>
        /// <param name="sYukaShu">床の種類</param>
        /// <param name="iUeSoko">上部・底部区分</param>
        private void setCalKataDataUe(string sYukaShu, int iUeSoko)
        {

            // For iUeSoko 2 with sLstKataShu "5", no top record and no partition deduction is
            // written.
            if (CommonUtility.IsNullSpace(sCal.sLstKataShu) == "5" && iUeSoko == 2)
            {
                return;
            }

            UdtKeisan rKeisan;

            // When a top formwork code is set, a record is written only if sCal.iSign is positive;
            // otherwise this branch writes nothing.
            if (CommonUtility.IsNullSpace(P.KATASHU_CD_UE) != "")
            {
                if (P.KATASHU_CD_UE != "" && sCal.iSign > 0)
                {
                    rKeisan = getYukaKeisanRrecord();
                    rKeisan.BUZAI_CD = 2;
                    rKeisan.WAKU_SHIKIBETSU = 0;
                    rKeisan.KATASHU_CD = P.KATASHU_CD_UE;
                    // The top record covers the inner X by inner Y area, widened by the partition
                    // totals at index iUeSoko. Its quantity is not computed here, and it goes to
                    // SetKeisanRecord without a zero check.
                    rKeisan.WAKU_HABA = H.UCHI_SUNPO_X_METER + sCal.dXMashiKei[iUeSoko];
                    rKeisan.WAKU_LEN = H.UCHI_SUNPO_Y_METER + sCal.dYMashiKei[iUeSoko];
                    rKeisan.WAKU_KASHO = (int)H.KASHO;
                    rKeisan.WAKU_BAISU = 1;

                    // 型枠品区分の設定
                    rKeisan.PC_KBN_CD = sCal.sPc;
                    rKeisan.PC_KBN_CD_SUB = sCal.sPcsb;

                    SetKeisanRecord(rKeisan);
                    // The bottom partition strips (index 2) are then deducted under the last
                    // formwork type in sCal, whatever iUeSoko was.
                    setCalKataMashiuchiSoko(sCal.sLstKataShu);

                }
            }
            else
            {
                // With no top code and a positive iSign, the top record is written with that empty
                // code. Partition strips are then deducted under P.KATASHU_CD_SOKO, and the method
                // returns.
                if (sCal.iSign > 0)
                {

                    rKeisan = getYukaKeisanRrecord();
                    rKeisan.BUZAI_CD = 2;
                    rKeisan.WAKU_SHIKIBETSU = 0;
                    rKeisan.KATASHU_CD = P.KATASHU_CD_UE;
                    rKeisan.WAKU_HABA = H.UCHI_SUNPO_X_METER + sCal.dXMashiKei[iUeSoko];
                    rKeisan.WAKU_LEN = H.UCHI_SUNPO_Y_METER + sCal.dYMashiKei[iUeSoko];
                    rKeisan.WAKU_KASHO = (int)H.KASHO;
                    rKeisan.WAKU_BAISU = 1;
                    // 型枠品区分の設定
                    rKeisan.PC_KBN_CD = sCal.sPc;
                    rKeisan.PC_KBN_CD_SUB = sCal.sPcsb;
                    SetKeisanRecord(rKeisan);

                    setCalKataMashiuchiSoko(P.KATASHU_CD_SOKO);
                    return;
                }
                else
                {
                    rKeisan = getYukaKeisanRrecord();
                    rKeisan.BUZAI_CD = 2;
                    rKeisan.WAKU_SHIKIBETSU = 0;
                    rKeisan.KATASHU_CD = P.KATASHU_CD_UE;
                    // With no top code and any other iSign, the same area is written with the
                    // width negated, and no partition strips are deducted.
                    rKeisan.WAKU_HABA = (H.UCHI_SUNPO_X_METER + sCal.dXMashiKei[iUeSoko]) * -1;
                    rKeisan.WAKU_LEN = (H.UCHI_SUNPO_Y_METER + sCal.dYMashiKei[iUeSoko]);
                    rKeisan.WAKU_KASHO = (int)H.KASHO;
                    rKeisan.WAKU_BAISU = 1;

                    // 型枠品区分の設定
                    rKeisan.PC_KBN_CD = sCal.sPc;
                    rKeisan.PC_KBN_CD_SUB = sCal.sPcsb;

                    SetKeisanRecord(rKeisan);
                }
            }

        }
        /// <summary>
        /// 床工事突合長さ
        /// </summary>
        /// <param name="dXm">壁厚</param>
        /// <param name="dYm">躯体削孔長</param>
        /// <returns>床工事突合長さ</returns>
        private decimal getTomekataKoguchiLen(decimal dXm, decimal dYm)
        {
            decimal functionReturnValue = 0;
            // sCal.iXYTeiShiji is read as four 0/1 digits. Each set digit in the ones or tens
            // place adds one dXm, and each set digit in the hundreds or thousands place adds one
            // dYm. For example, 1101 with dXm 0.2 and dYm 0.5 gives 0.2 + 1.0 = 1.2. Any value
            // outside the listed cases returns 0.
            switch (sCal.iXYTeiShiji)
            {
                case 1:
                case 10:
                    functionReturnValue = CommonUtility.MRnd20(dXm);
                    break;
                case 11:
                    functionReturnValue = CommonUtility.MRnd20(dXm * 2);
                    break;
                case 100:
                    functionReturnValue = CommonUtility.MRnd20(dYm);
                    break;
                case 101:
                case 110:
                    functionReturnValue = CommonUtility.MRnd20(dXm
                                + dYm);
                    break;
                case 111:
                    functionReturnValue = CommonUtility.MRnd20(dYm);
                    // Here each term is rounded on its own before the sum. Case 1111 rounds the
                    // combined sum once, so two cases with the same total can round differently.
                    functionReturnValue += CommonUtility.MRnd20(dXm * 2);
                    break;
                case 1000:
                    functionReturnValue = CommonUtility.MRnd20(dYm);
                    break;
                case 1001:
                case 1010:
                    functionReturnValue = CommonUtility.MRnd20(dXm
                                + dYm);
                    break;
                case 1011:
                    functionReturnValue = CommonUtility.MRnd20(dYm);
                    functionReturnValue += CommonUtility.MRnd20(dXm * 2);
                    break;
                case 1100:
                    functionReturnValue = CommonUtility.MRnd20(dYm * 2);
                    break;
                case 1101:
                case 1110:
                    functionReturnValue = CommonUtility.MRnd20(dXm);
                    functionReturnValue += CommonUtility.MRnd20(dYm
                                * 2);
                    break;
                case 1111:
                    functionReturnValue = CommonUtility.MRnd20((dXm
                                + dYm) * 2);
                    break;
            }
            return functionReturnValue;
        }
        /// <summary>
        /// 床工事側面枠編集
        /// </summary>
        /// <param name="iUeSoko">上部・底部区分</param>
        private void setCalKataDataSokumen(int iUeSoko)
        {
            // setCalKoguchiLen fills koguchi by reference with up to two side pieces. The second
            // piece (dW2, dL2) is used only when koguchi.bfg is set.
            typeKoguchi koguchi = new typeKoguchi();
            // 工事構築イメージ・片寸法等の取得
            setCalKoguchiLen(ref koguchi);

            decimal dW = 0;

            // The two branches differ only in the code used when KATASHU_CD_SOKUMEN is empty: "1"
            // on this branch, sCal.sLstKataShu on the other.
            if (sCal.sLstKataShu == "0")

            {

                // The width is adjusted for omnia thickness and then multiplied by sCal.iSign. A
                // negative iSign therefore gives a negated width, and a zero iSign gives width
                // zero.
                dW = getCalOmniaKatahaba(koguchi.dW1, iUeSoko) * sCal.iSign;

                // An empty side code falls back to the branch default, the code "0" writes no side
                // record, and any other code is used as given.
                if (CommonUtility.IsNullSpace(P.KATASHU_CD_SOKUMEN) == "")
                {
                    setCalKatawakuData("1", dW, koguchi.dL1);
                }
                else if (CommonUtility.IsNullSpace(P.KATASHU_CD_SOKUMEN) != "0")
                {
                    setCalKatawakuData(P.KATASHU_CD_SOKUMEN, dW, koguchi.dL1);
                }
                if (koguchi.bfg)
                {
                    dW = getCalOmniaKatahaba(koguchi.dW2, iUeSoko) * sCal.iSign;
                    if (CommonUtility.IsNullSpace(P.KATASHU_CD_SOKUMEN) == "")
                    {
                        setCalKatawakuData("1", dW, koguchi.dL2);
                    }
                    else if (CommonUtility.IsNullSpace(P.KATASHU_CD_SOKUMEN) != "0")
                    {
                        setCalKatawakuData(P.KATASHU_CD_SOKUMEN, dW, koguchi.dL2);
                    }
                }
            }
            else
            {
                dW = getCalOmniaKatahaba(koguchi.dW1, iUeSoko) * sCal.iSign;

                if (CommonUtility.IsNullSpace(P.KATASHU_CD_SOKUMEN) == "")
                {
                    setCalKatawakuData(sCal.sLstKataShu, dW, koguchi.dL1);
                }
                else if (CommonUtility.IsNullSpace(P.KATASHU_CD_SOKUMEN) != "0")
                {
                    setCalKatawakuData(P.KATASHU_CD_SOKUMEN, dW, koguchi.dL1);
                }
                if (koguchi.bfg)
                {
                    // The second piece gets the same omnia adjustment, sign and code choice as the
                    // first.
                    dW = getCalOmniaKatahaba(koguchi.dW2, iUeSoko) * sCal.iSign;
                    if (CommonUtility.IsNullSpace(P.KATASHU_CD_SOKUMEN) == "")
                    {
                        setCalKatawakuData(sCal.sLstKataShu, dW, koguchi.dL2);
                    }
                    else if (CommonUtility.IsNullSpace(P.KATASHU_CD_SOKUMEN) != "0")
                    {
                        setCalKatawakuData(P.KATASHU_CD_SOKUMEN, dW, koguchi.dL2);
                    }
                }
            }
        }
        /// <summary>
        /// オムニア幅の取得
        /// </summary>
        /// <param name="dw">片の幅</param>
        /// <param name="iUeSoko">上部・底部区分</param>
        /// <returns>オムニア厚を考慮した幅</returns>
        private decimal getCalOmniaKatahaba(decimal dw, int iUeSoko)
        {
            decimal dKw = dw;
            // Only floor kind "5" changes the width. For the upper part the omnia thickness is
            // subtracted; for the bottom part the width becomes that thickness. For example, width
            // 0.25 with thickness 0.06 gives 0.19 upper and 0.06 bottom. Other iUeSoko values and
            // floor kinds return dw unchanged.
            if (sCal.sLstYukaShuKbn == "5")
            {
                if (iUeSoko == 1)
                {
                    dKw -= (decimal)Y.OMNIA_ATSU_METER;
                }
                else if (iUeSoko == 2)
                {
                    dKw = (decimal)Y.OMNIA_ATSU_METER;
                }
            }
            return dKw;
        }

        /// <summary>
        /// 床工事 懐・本体枠
        /// </summary>
        /// <param name="iUeSoko">上部・底部区分</param>
        private void setKoshoKataData(int iUeSoko)
        {
            // With floor kind "5", the upper part writes no work records.
            if (sCal.sLstYukaShuKbn == "5" && iUeSoko == 1)
            {
                return;
            }

            // Only a set, nonzero value reaches the cast; a missing value is skipped.
            if (H.KOSHO_BUN_SOKO_SUNPO_X_METER != 0 && H.KOSHO_BUN_SOKO_SUNPO_X_METER != null)
            {
                // Both records pass multiplier 1 and the location count from H.KASHO.
                // setKoshoKataSb drops any record whose size product is not positive.
                setKoshoKataSb((decimal)H.KOSHO_BUN_SOKO_SUNPO_X_METER, (decimal)H.KOSHO_BUN_SOKO_SUNPO_Y_METER, (int)H.KASHO, 1);
            }

            if (H.KOSHO_BUN_SOKUMEN_ATSU_METER != 0 && H.KOSHO_BUN_SOKUMEN_ATSU_METER != null)
            {
                // The side record pairs the side thickness with the bottom length.
                setKoshoKataSb((decimal)H.KOSHO_BUN_SOKUMEN_ATSU_METER, (decimal)H.KOSHO_BUN_TEIMEN_LEN_METER, (int)H.KASHO, 1);
            }
        }

        /// <summary>
        /// 壁作業床計算メイン
        /// </summary>
        /// <param name="dw">幅</param>
        /// <param name="dlen">長さ</param>
        /// <param name="iKasho">箇所数</param>
        /// <param name="iBaisu">倍数</param>
        private void setKoshoKataSb(decimal dw, decimal dlen, int iKasho, int iBaisu)
        {
            UdtKosho rKosho;
            string sKeisanshi;

            // The product test passes only when both sizes are nonzero and share a sign, so a
            // single negated or zero size never produces a work record.
            if ((dw * dlen) > 0)
            {
                // 計算式の取得
                sKeisanshi = GetKoshoShiki(dw, dlen, iKasho, iBaisu);

                // 工事項目レコードの取得
                rKosho = GetNewKoshoRecord();

                // 工事情報レコードの編集
                rKosho.BUI_CD = sCal.iLstShukeiBuiCd;

                // A nonzero summary floor in T.SHUKEI_KAI_SEQ is used first. Otherwise, when
                // hanteiSuichokuSuihei returns "0" for the summary part code, the record goes one
                // floor down: KAI_SEQ 3 becomes 2, while 1 or null is kept as it is. Any other
                // result keeps T.KAI_SEQ.
                if ((T.SHUKEI_KAI_SEQ ?? 0) != 0)
                {
                    rKosho.KAI_SEQ = T.SHUKEI_KAI_SEQ;
                }
                else if (hanteiSuichokuSuihei(sCal.iLstShukeiBuiCd) == "0")
                {
                    if (T.KAI_SEQ > 1 && T.KAI_SEQ != null)
                    {
                        rKosho.KAI_SEQ = T.KAI_SEQ - 1;
                    }
                    else
                        rKosho.KAI_SEQ = T.KAI_SEQ;
                }
                else
                    rKosho.KAI_SEQ = T.KAI_SEQ;

                rKosho.KIGO = T.KIGO;
                rKosho.TORI_NM = T.TORI_NM;
                // The quantity is the rounded product of all four factors; for example 0.5 by 2.0
                // at 3 locations with multiplier 1 gives 3.0. A zero result is not written.
                rKosho.SURYO = CommonUtility.MRnd20(dw * dlen * (decimal)iKasho * (decimal)iBaisu);
                rKosho.KUTAI_KBN_CD = T.KUTAI_KBN_CD;
                rKosho.WAKU_FLG = true;
                rKosho.CALC_SHIKI = sKeisanshi;

                if (rKosho.SURYO != 0)
                {
                    // 工事情報テーブルの編集
                    SetKoshoRecord(rKosho);
                }
            }
        }

        /// <summary>
        /// 小口長さの取得
        /// </summary>
        /// <returns>小口長さ</returns>
        private decimal getCalKotuchiLen()
        {
            decimal functionReturnValue = 0;
            // Uses the same digit rule as getTomekataKoguchiLen, with P.UCHI_SUNPO_X_METER in
            // place of dXm and P.UCHI_SUNPO_Y_METER in place of dYm. For example, 1111 with 3.0
            // and 4.0 gives 14.0. Unlisted codes return 0.
            switch (sCal.iXYTeiShiji)
            {
                case 1:
                    functionReturnValue = CommonUtility.MRnd20(P.UCHI_SUNPO_X_METER);
                    break;
                case 10:
                    functionReturnValue = CommonUtility.MRnd20(P.UCHI_SUNPO_X_METER);
                    break;
                case 11:
                    functionReturnValue = CommonUtility.MRnd20(P.UCHI_SUNPO_X_METER * 2);
                    break;
                case 100:
                    functionReturnValue = CommonUtility.MRnd20(P.UCHI_SUNPO_Y_METER);
                    break;
                case 101:
                    functionReturnValue = CommonUtility.MRnd20(P.UCHI_SUNPO_Y_METER
                                + P.UCHI_SUNPO_X_METER);
                    break;
                case 110:
                    functionReturnValue = CommonUtility.MRnd20(P.UCHI_SUNPO_Y_METER
                                + P.UCHI_SUNPO_X_METER);
                    break;
                case 111:
                    // As in getTomekataKoguchiLen, the two terms are rounded separately before
                    // they are added.
                    functionReturnValue = CommonUtility
                                .MRnd20(P.UCHI_SUNPO_Y_METER);
                    functionReturnValue += CommonUtility.MRnd20(P.UCHI_SUNPO_X_METER
                                * 2);
                    break;
                case 1000:
                    functionReturnValue = CommonUtility.MRnd20(P.UCHI_SUNPO_Y_METER);
                    break;
                case 1001:
                    functionReturnValue = CommonUtility.MRnd20(P.UCHI_SUNPO_X_METER
                                + P.UCHI_SUNPO_Y_METER);
                    break;
                case 1010:
                    functionReturnValue = CommonUtility.MRnd20(P.UCHI_SUNPO_X_METER
                                + P.UCHI_SUNPO_Y_METER);
                    break;
                case 1011:
                    functionReturnValue = CommonUtility
                                .MRnd20(P.UCHI_SUNPO_Y_METER);
                    functionReturnValue += CommonUtility.MRnd20(P.UCHI_SUNPO_X_METER
                                * 2);
                    break;
                case 1100:
                    functionReturnValue = CommonUtility.MRnd20(P.UCHI_SUNPO_Y_METER
                                * 2);
                    break;
                case 1101:
                    functionReturnValue = CommonUtility.MRnd20(P.UCHI_SUNPO_X_METER);
                    functionReturnValue += CommonUtility.MRnd20(P.UCHI_SUNPO_Y_METER
                                * 2);
                    break;
                case 1110:
                    functionReturnValue = CommonUtility
                                .MRnd20(P.UCHI_SUNPO_X_METER);
                    functionReturnValue += CommonUtility.MRnd20(P.UCHI_SUNPO_Y_METER
                                * 2);
                    break;
                case 1111:
                    functionReturnValue = CommonUtility
                                .MRnd20((P.UCHI_SUNPO_X_METER + P.UCHI_SUNPO_Y_METER)
                                            * 2);
                    break;
            }
            return functionReturnValue;
        }
    }
}
